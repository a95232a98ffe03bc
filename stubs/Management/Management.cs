// Stand-in for System.Management (WMI), which Mono does not implement: its GetInstances() throws
// and would end MusicFM's counter thread. Only the members Program.getMac/GetCPUID/getHardDisk/
// GetBios call. Win32_NetworkAdapterConfiguration is answered from the machine's network adapters
// as .NET reports them; a class it has no source for has no instances.
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    public class ManagementClass
    {
        readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            if (string.Equals(path, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
                    bool ipv4 = false;
                    foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                    {
                        ipv4 |= address.Address.AddressFamily == AddressFamily.InterNetwork;
                    }
                    ManagementObject mo = new ManagementObject();
                    // WMI writes the MAC as AA:BB:CC:DD:EE:FF and leaves it null for adapters without one.
                    mo.Properties.Set("MacAddress", mac.Length == 0 ? null : BitConverter.ToString(mac).Replace('-', ':'));
                    mo.Properties.Set("IPEnabled", mac.Length > 0 && ipv4 && adapter.OperationalStatus == OperationalStatus.Up);
                    list.Add(mo);
                }
            }
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        readonly PropertyDataCollection properties = new PropertyDataCollection();

        public PropertyDataCollection Properties
        {
            get { return properties; }
        }

        public object this[string name]
        {
            get { return properties[name].Value; }
        }
    }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, PropertyData> values = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        internal void Set(string name, object value)
        {
            values[name] = new PropertyData { Value = value };
        }

        public PropertyData this[string name]
        {
            get
            {
                PropertyData data;
                if (!values.TryGetValue(name, out data)) throw new ManagementException("Not found");
                return data;
            }
        }
    }

    public class PropertyData
    {
        public object Value { get; internal set; }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
