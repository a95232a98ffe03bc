/*
 * Starts the MusicFM player while keeping it to one running copy, and reports a machine
 * fingerprint in the background. Main first starts a thread that gathers the MAC address, CPU id,
 * C: volume serial, baseboard serial and a Windows version label and posts them as a form. It then
 * counts processes with its own name. A lone process opens PlayForm. Otherwise it reads a window
 * handle from shared memory, sends that window a "-t" command and a show message, and brings the
 * other copies' main windows to the front.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Media;
using System.Threading;
using System.IO;
using System.Web;
using System.Management;
using System.Net;

namespace MusicFM
{
    static class Program
    {
        private const int WM_SHOW = 0x450;


        [DllImport("User32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd); //设置为前端window
        [DllImport("user32.dll")]//窗口置前
        public static extern bool BringWindowToTop(IntPtr hwnd);

        [DllImport("user32.dll")]//窗口置前
        static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        [DllImport("User32.dll")]
        static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);


        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public static bool NeedInfoDlg = true;

        /// <summary>
        /// Returns the MAC of the first adapter whose IPEnabled reads "True", or an empty string
        /// when none does; unlike the helpers below it has no try/catch, so a WMI error propagates
        /// to setupCounter's catch.
        /// </summary>
        static string getMac()
        {
            string NewMacAddress = "";
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");//用WMI的类Win32_NetworkAdapterConfiguration得到网卡实例
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if (mo["IPEnabled"].ToString() == "True")
                //MAC地址是与IP绑定的，只有用IPEnabled为True的那个才能得到正确的MAC地址。
                {
                    NewMacAddress = mo["MacAddress"].ToString();
                    break;
                }
            }
            return NewMacAddress;

        }

        static string getHardDisk()
        {
            ManagementClass mc;
            string disk = "";
            try
            {
                mc = new ManagementClass("win32_logicaldisk");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {


                    // The loop does not break, so the C: serial survives later drives only because
                    // no other drive matches this test; any failure, such as a null property,
                    // yields "".
                    if (mo["DeviceID"].ToString() == "C:")//对硬盘进行循环，直到找到C盘，也就是系统属性所对应的序列号。 
                    {
                        disk = mo["VolumeSerialNumber"].ToString().Trim();
                    }

                }
                return disk;
            }
            catch
            {
                return "";
            }


        }

        static string GetCPUID()
        {

            ManagementClass mc;
            string CPUInfo = "";
            try
            {
                mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Each processor overwrites CPUInfo, so on a multi-socket machine the last one
                    // enumerated wins; a null ProcessorId throws and is caught, returning "".
                    CPUInfo = mo.Properties["ProcessorId"].Value.ToString();

                }
                return CPUInfo;
            }
            catch
            {
                return "";
            }
        }
        static string GetBios()
        {
            ManagementClass mc;
            string biosSN = "";
            try
            {
                mc = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // As with the CPU, the last board enumerated wins.
                    biosSN = mo.Properties["SerialNumber"].Value.ToString();
                }
                return biosSN;
            }
            catch
            {
                return "";
            }
        }
        static string GetOS()
        {
            OperatingSystem osInfo = Environment.OSVersion;
            // Matches on major.minor only: 6.1 gives "win7", and any 6.x from 6.2 upward gives
            // "win8"; versions with no branch, such as major 10, fall through to "未知".
            if (osInfo.Version.Major == 5 && osInfo.Version.Minor == 1)//判断操作系统版本
            {
                return "xp";
            }
            else if (osInfo.Version.Major == 6 && osInfo.Version.Minor == 0)
            {
                return "vista";
            }
            else if (osInfo.Version.Major == 6 && osInfo.Version.Minor == 1)
            {
                return "win7";
            }
            else if (osInfo.Version.Major == 5 && osInfo.Version.Minor == 0)
            {
                return "win2000";
            }
            else if (osInfo.Version.Major == 6 && osInfo.Version.Minor >= 2)
            {
                return "win8";
            }

            return "未知";
        }
        /// <summary>
        /// Runs on its own thread from Main; every failure, whether WMI, network or HTTP status,
        /// ends silently in the empty catch, so the player never waits on or sees the result.
        /// </summary>
        public static void setupCounter()
        {
            string mac = getMac();
            string cpu = GetCPUID();
            string hd = getHardDisk();
            string board = GetBios();//主机板
            string os = GetOS();//操作系统

            // Values are joined without URL encoding, so a value containing & or = would split
            // into extra form fields.
            string postData = "type=2&MAC=" + mac + "&CPU=" + cpu + "&HD=" + hd + "&BIOS=" + board + "&OS=" + os;
            string url = "http://stats.example/index.php";

            try
            {
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                httpRequest.Method = "POST";//使用Post来发送请求
                httpRequest.ContentType = "application/x-www-form-urlencoded";//加入发送post背景数据的类型头
                byte[] postdatabytes = System.Text.Encoding.ASCII.GetBytes(postData);//转化数据
                Stream stream = httpRequest.GetRequestStream();
                stream.Write(postdatabytes, 0, postdatabytes.Length);
                stream.Close();

                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                // Only the status matters; the body is never read, and closing frees the
                // connection.
                httpResponse.Close();


            }
            catch (Exception)
            {
            }
        }

        [STAThread]
        static void Main(string[] args)
        {

            // Threads are foreground by default, so the process stays alive until this report
            // finishes or fails, even after the form closes.
            Thread counterThread = new Thread(new ThreadStart(setupCounter));//开启监视线程
            counterThread.Start();
            // Finding any process named SearchTool turns the info dialog off for this run.
            Process[] searchToolProcesses = System.Diagnostics.Process.GetProcessesByName("SearchTool");//是否还有搜索器
            if (searchToolProcesses.Length != 0)
            {
                Program.NeedInfoDlg = false;
            }
            bool createdNew;
            Mutex mutex = new Mutex(true, "MusicMX", out createdNew);
            Process currentProcess = Process.GetCurrentProcess();
            // Whether this is the first copy is decided by counting same-named processes, which
            // includes this one, rather than by createdNew.
            Process[] processCollection = System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName);
            if (processCollection.Length <= 1)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                if (args.Length == 0)
                {
                    Application.Run(new PlayForm());
                }
                else
                {
                    // Command-line arguments go to PlayForm only when this is the sole instance; a
                    // second instance does not forward them.
                    Application.Run(new PlayForm(args));
                }
            }
            else
            {

                int PrevwinHwnd = 0;
               
                try
                {
                    ControlFolder.ShareMem myShareMem = new ControlFolder.ShareMem();
                    // Opens the 128-byte shared block named MusicFMdata; its content is read as
                    // Unicode text holding a decimal window handle.
                    myShareMem.Init("MusicFMdata", 128);
                    int length = myShareMem.GetLength();
                    if (length > 0)
                    {
                        byte[] buffer = new byte[length];
                        myShareMem.Read(ref buffer);

                        // A block that is not a valid number makes Convert throw, and the catch
                        // falls back to 0 so no message is sent.
                        PrevwinHwnd = Convert.ToInt32(System.Text.Encoding.Unicode.GetString(buffer));
                    }
                    
                }
                catch (Exception)
                {
                    PrevwinHwnd = 0;
                }

                if (PrevwinHwnd != 0)
                {
                    byte[] bytes = System.Text.Encoding.Default.GetBytes("-t");
                    int len = bytes.Length;
                    Win32.COPYDATASTRUCT cds;
                    cds.lpData = "-t";
                    cds.dwData = (IntPtr)12; //可以是任意值
                    // "-t" encodes to 2 bytes in the default code page, so cbData is 3, counting a
                    // terminating byte after the text.
                    cds.cbData = len + 1;    //指定lpData内存区域的字节数
                    Win32.SendMessage(PrevwinHwnd, Win32.WM_COPYDATA, 0, ref cds);
                }


                 // Every other same-named process gets its window raised, but the 0x590 message
                 // always goes to the shared-memory handle, and when that handle is 0 it is still
                 // sent.
                 foreach (Process p in processCollection)
                {
                    if (p.Id != currentProcess.Id)
                    {
                        BringWindowToTop(p.MainWindowHandle);//窗口置顶
                        SetForegroundWindow(p.MainWindowHandle);//窗口设置为前端
                        Win32.SendMessage(PrevwinHwnd, 0x590, 0, 0);//显示主窗口
                    }
                }
                 
                 
            }



        }
    }
}
