/*
 * Adds or removes a machine-wide autostart entry under the Run registry key: any command-line
 * argument writes it, none deletes it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SetBoot
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
       [STAThread]
	   static void Main( string[] args )
		{
			try
			{
				// Only the argument count matters; argument values are never read.
				if( args.Length > 0)
				{
					SetSelfStarting();
				}
                else
                {
                    CancelSelfStarting();
                }
			}
			catch(Exception ex)
			{                
			}
		}

		public static bool SetSelfStarting()
		{
			try
			{
				// The stored command is StartupItems.exe in the application directory, followed by
				// -s.
				string command = Application.StartupPath + "\\StartupItems.exe -s";
				RegistryKey local = Microsoft.Win32.Registry.LocalMachine;
				// Registry key names are case-insensitive, and only Run is opened writable, since
				// only it is changed.
				using (RegistryKey software = local.OpenSubKey("SOFTWARE"))
				using (RegistryKey microsoft = software.OpenSubKey("Microsoft"))
				using (RegistryKey windows = microsoft.OpenSubKey("Windows"))
				using (RegistryKey currentVersion = windows.OpenSubKey("CurrentVersion"))
				using (RegistryKey run = currentVersion.OpenSubKey("Run",true))
				{
					run.SetValue("MusicFM",command);
				}
				return true;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
				// A missing intermediate key (OpenSubKey returns null) or lacking write access to
				// HKLM ends here as false.
				return false;
			}
		}

		public static bool CancelSelfStarting()
		{
			try
			{
				RegistryKey local = Microsoft.Win32.Registry.LocalMachine;
				using (RegistryKey software = local.OpenSubKey("Software"))
				using (RegistryKey microsoft = software.OpenSubKey("Microsoft"))
				using (RegistryKey windows = microsoft.OpenSubKey("Windows"))
				using (RegistryKey currentVersion = windows.OpenSubKey("CurrentVersion"))
				using (RegistryKey run = currentVersion.OpenSubKey("Run",true))
				{
					// DeleteValue throws when the value is absent, so cancelling twice returns
					// false the second time.
					run.DeleteValue("MusicFM");
				}
				return true;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
				return false;
			}
		}
    }
}
