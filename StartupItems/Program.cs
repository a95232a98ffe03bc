/*
 * Launches the MusicFM player and keeps its files current from an update server. If no MusicFM
 * process is running, Main first applies staged program files, refreshes the menu file, starts the
 * player, then compares the server's Config MD5 with the local Config.dat and downloads a new
 * Programconfig.dat into the AppData folder for the next start. If the player is already running,
 * Main only starts it again with the same arguments. Local state is shared through Config.dat and
 * MenumdConfig.dat next to the executable and Programconfig.dat under Path.
 */
using System;
using SerializerDeserialize;
using Menuconfig;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;

namespace StartupItems
{
    static class Program
    {
        static Deserializeclass _Deserializeclass = new Deserializeclass();
        static Serializerclass _Serializerclass = new Serializerclass();
        /// <summary>
        /// Ends in a backslash, so file names are appended directly, for example Path +
        /// "Programconfig.dat".
        /// </summary>
        public static string Path = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\MusicFM\\";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The process count picks the branch: update work is done only when no MusicFM
            // instance exists.
            Process[] myproc = Process.GetProcessesByName("MusicFM");
            string arguments = null;
            // Joins the arguments with commas, so ["a","b"] becomes "a,b"; with no arguments,
            // arguments stays null.
            foreach (var arg in args)
            {
                if (arguments != null)
                {
                    arguments += ",";
                }
                arguments += arg;
            }
            if (myproc.Length == 0)
            {
                // UpMethod runs before the player starts, so staged files are written while
                // MusicFM.exe is not holding them; its result is reused below for the MD5
                // comparison.
                Config localConfig = UpMethod();
                Updatemenu();
                string path = System.Windows.Forms.Application.StartupPath + "\\MusicFM.exe";
                if (File.Exists(path))
                {
                    System.Diagnostics.Process.Start(path, arguments);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("程序包损坏");
                }
                try
                {
                    // The update is skipped only when a local config exists and either the server
                    // gave nothing or the MD5 values match; a missing local config always forces a
                    // download.
                    bool needUpdate = true;
                    Config serverConfig = (Config)Getobject("http://musicfm-update.example/UpMusicFM/Config.dat");
                    if (localConfig != null)
                    {
                        if (serverConfig == null || localConfig.MD5 == serverConfig.MD5)
                        {
                            needUpdate = false;
                        }
                    }
                    if (needUpdate)
                    {
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                        }
                        // The downloaded Programconfig.dat is only staged here; UpMethod writes
                        // its contents on a later start.
                        NewCreate(serverConfig, Path, "http://musicfm-update.example/UpMusicFM/Programconfig.dat");
                        // The server config becomes the local Config.dat, so the next check
                        // compares against it and the next UpMethod reads its IsUpdates flag.
                        _Serializerclass.PathSerialize(serverConfig, System.Windows.Forms.Application.StartupPath + "\\Config.dat");
                    }
                }
                catch (Exception ex)
                {
                }
                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\ServerProcess.exe"))
                {
                    System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\ServerProcess.exe");
                }
            }
            else
            {
                string path = System.Windows.Forms.Application.StartupPath + "\\MusicFM.exe";
                if (File.Exists(path))
                {
                    System.Diagnostics.Process.Start(path, arguments);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("程序包损坏");
                }
            }
        }
        /// <summary>
        /// Returns the local config, or null when Config.dat is absent or cannot be read; any
        /// exception is swallowed.
        /// </summary>
        static Config UpMethod()
        {
            Config startitems = null;
            try
            {
                if (File.Exists(Application.StartupPath + "\\Config.dat"))
                {
                    startitems = (Config)_Deserializeclass.PathDeserialize(Application.StartupPath + "\\Config.dat");
                    // Staged files are written only while IsUpdates is set; the flag is cleared
                    // only after every item has been written.
                    if (startitems.IsUpdates)
                    {
                        string programconfigPath = Path + "Programconfig.dat";
                        if (File.Exists(programconfigPath))
                        {
                            // Each Programconfig carries a target name in Text and the full file
                            // content in bytes.
                            BindingList<Programconfig> bindinglist = (BindingList<Programconfig>)_Deserializeclass.PathDeserialize(programconfigPath);
                            bool written = true;
                            foreach (Programconfig item in bindinglist)
                            {
                                try
                                {
                                    //只写进程序目录,不随当前目录或文件名里的路径走
                                    using (Stream stream = new FileStream(Application.StartupPath + "\\" + System.IO.Path.GetFileName(item.Text), FileMode.Create, FileAccess.Write, FileShare.None))
                                    {
                                        using (BinaryWriter binarywriter = new BinaryWriter(stream))
                                        {
                                            binarywriter.Write(item.bytes);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failed item does not stop the loop; the other files are
                                    // still written.
                                    written = false;
                                }
                            }
                            //有文件没写成(被占用或无权限)就留到下次启动再试
                            startitems.IsUpdates = !written;
                            _Serializerclass.PathSerialize(startitems, Application.StartupPath + "\\Config.dat");
                        }
                        else
                        {
                            // Without the staged list, the local config is removed, so Main sees
                            // no local config on the next start and downloads again; the already
                            // loaded object is still returned for this run.
                            File.Delete(Application.StartupPath + "\\Config.dat");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return startitems;
        }
        static void Updatemenu()
        {
            bool needUpdate = true;
            try
            {
                // If the server gives no object, reading MD5 throws and the whole menu refresh is
                // skipped by the catch.
                Config menuconfig = (Config)Getobject("http://musicfm-update.example/UpMusicFM/MenumdConfig.dat");
                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\MenumdConfig.dat"))
                {
                    Config mdconfig = (Config)_Deserializeclass.PathDeserialize(System.Windows.Forms.Application.StartupPath + "\\MenumdConfig.dat");
                    if (menuconfig.MD5 == mdconfig.MD5)
                    {
                        needUpdate = false;
                    }
                }
                if (needUpdate)
                {
                    // The menu data is written straight into the program folder, unlike the
                    // program files, which are staged first.
                    NewCreate(menuconfig, System.Windows.Forms.Application.StartupPath + "\\", "http://musicfm-update.example/UpMusicFM/Menuconfig.dat");
                    // The marker is saved only after the download succeeds, so a failed download
                    // is retried on the next start.
                    _Serializerclass.PathSerialize(menuconfig, Application.StartupPath + "\\MenumdConfig.dat");
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Streams the response body into dir plus the file name part of config.Text;
        /// FileMode.Create truncates any existing file.
        /// </summary>
        static void NewCreate(Config config, string dir, string url)
        {
            HttpWebRequest MyWebRequest = (HttpWebRequest)WebRequest.Create(url);
            // Timeout is 10000 ms; setting Proxy to null sends the request without a proxy.
            MyWebRequest.Timeout = 10000;
            MyWebRequest.Proxy = null;
            using (HttpWebResponse MyWebResponse = (HttpWebResponse)MyWebRequest.GetResponse())
            {
                Stream MyResponseStream = MyWebResponse.GetResponseStream();
                byte[] thebyte = new byte[128];
                int count = 0;
                using (Stream MyFileStream = File.Open(dir + System.IO.Path.GetFileName(config.Text), FileMode.Create))
                {
                    // Copies in 128-byte chunks until Read returns 0 at the end of the body.
                    while ((count = MyResponseStream.Read(thebyte, 0, 128)) > 0)
                    {
                        MyFileStream.Write(thebyte, 0, count);
                    }
                }
                MyWebResponse.Close();
            }
            MyWebRequest.Abort();
        }
        /// <summary>
        /// Buffers the whole response in memory, then deserializes it with Deserializeclass;
        /// network or deserialization errors propagate to the caller.
        /// </summary>
        static object Getobject(string url)
        {
            object _objects = null;
            HttpWebRequest MyWebRequest = (HttpWebRequest)WebRequest.Create(url);
            MyWebRequest.Proxy = null;
            MyWebRequest.Timeout = 10000;
            using (HttpWebResponse MyWebResponse = (HttpWebResponse)MyWebRequest.GetResponse())
            {
                Stream MyResponseStream = MyWebResponse.GetResponseStream();
                byte[] thebyte = new byte[128];
                int count = 0;
                using (MemoryStream memory = new MemoryStream())
                {
                    while ((count = MyResponseStream.Read(thebyte, 0, 128)) > 0)
                    {
                        memory.Write(thebyte, 0, count);
                    }
                    _objects = _Deserializeclass.Deserialize(memory.ToArray());
                }
                MyWebResponse.Close();
            }
            MyWebRequest.Abort();
            return _objects;
        }
    }
}
