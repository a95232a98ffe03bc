using System;
using System.IO;
using System.Runtime.InteropServices;

namespace MusicFM
{
    /// <summary>
    /// Windows messages that the second instance sends to the running window, and the path of the
    /// user's play list.
    /// </summary>
    public class Win32
    {
        public const int WM_COPYDATA = 0x004A;

        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// PlayList.xml in AppData\MusicFM, the folder StartupItems uses; the folder is created when
        /// missing.
        /// </summary>
        public static string getApplicationPlayListPath()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MusicFM");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return Path.Combine(dir, "PlayList.xml");
        }
    }
}
