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
        public static string Path = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\MusicFM\\";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Process[] myproc = Process.GetProcessesByName("MusicFM");
            string ma = null;
            foreach (var arg in args)
            {
                if (ma != null)
                {
                    ma += ",";
                }
                ma += arg;
            }
            if (myproc.Length == 0)
            {
                Config upmethodConfig = UpMethod();
                Updatemenu();
                string path = System.Windows.Forms.Application.StartupPath + "\\MusicFM.exe";
                if (File.Exists(path))
                {
                    System.Diagnostics.Process.Start(path, ma);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("程序包损坏");
                }
                try
                {
                    bool istrue = true;
                    Config Config1221 = (Config)Getobject("http://musicfm-update.example/UpMusicFM/Config.dat");
                    if (upmethodConfig != null)
                    {
                        if (Config1221 == null || upmethodConfig.MD5 == Config1221.MD5)
                        {
                            istrue = false;
                        }
                    }
                    if (istrue)
                    {
                        if (!Directory.Exists(Path))
                        {
                            Directory.CreateDirectory(Path);
                        }
                        NewCreate(Config1221, Path, "http://musicfm-update.example/UpMusicFM/Programconfig.dat");
                        _Serializerclass.PathSerialize(Config1221, System.Windows.Forms.Application.StartupPath + "\\Config.dat");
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
                    System.Diagnostics.Process.Start(path, ma);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("程序包损坏");
                }
            }
        }
        static Config UpMethod()
        {
            Config startitems = null;
            try
            {
                if (File.Exists(Application.StartupPath + "\\Config.dat"))
                {
                    startitems = (Config)_Deserializeclass.PathDeserialize(Application.StartupPath + "\\Config.dat");
                    if (startitems.IsUpdates)
                    {
                        string Path2 = Path + "Programconfig.dat";
                        if (File.Exists(Path2))
                        {
                            BindingList<Programconfig> bindinglist = (BindingList<Programconfig>)_Deserializeclass.PathDeserialize(Path2);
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
                                    written = false;
                                }
                            }
                            //有文件没写成(被占用或无权限)就留到下次启动再试
                            startitems.IsUpdates = !written;
                            _Serializerclass.PathSerialize(startitems, Application.StartupPath + "\\Config.dat");
                        }
                        else
                        {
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
            bool istrue = true;
            try
            {
                Config menuconfig = (Config)Getobject("http://musicfm-update.example/UpMusicFM/MenumdConfig.dat");
                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\MenumdConfig.dat"))
                {
                    Config mdconfig = (Config)_Deserializeclass.PathDeserialize(System.Windows.Forms.Application.StartupPath + "\\MenumdConfig.dat");
                    if (menuconfig.MD5 == mdconfig.MD5)
                    {
                        istrue = false;
                    }
                }
                if (istrue)
                {
                    NewCreate(menuconfig, System.Windows.Forms.Application.StartupPath + "\\", "http://musicfm-update.example/UpMusicFM/Menuconfig.dat");
                    _Serializerclass.PathSerialize(menuconfig, Application.StartupPath + "\\MenumdConfig.dat");
                }
            }
            catch (Exception ex)
            {
            }
        }
        static void NewCreate(Config MenumdConfig, string nl, string url)
        {
            HttpWebRequest MyWebRequet = (HttpWebRequest)WebRequest.Create(url);
            MyWebRequet.Timeout = 10000;
            MyWebRequet.Proxy = null;
            using (HttpWebResponse MyWebResponse = (HttpWebResponse)MyWebRequet.GetResponse())
            {
                Stream Myswm = MyWebResponse.GetResponseStream();
                byte[] thebyte = new byte[128];
                int ia = 0;
                using (Stream Myxczs = File.Open(nl + System.IO.Path.GetFileName(MenumdConfig.Text), FileMode.Create))
                {
                    while ((ia = Myswm.Read(thebyte, 0, 128)) > 0)
                    {
                        Myxczs.Write(thebyte, 0, ia);
                    }
                }
                MyWebResponse.Close();
            }
            MyWebRequet.Abort();
        }
        static object Getobject(string url)
        {
            object _objects = null;
            HttpWebRequest MyWebRequet = (HttpWebRequest)WebRequest.Create(url);
            MyWebRequet.Proxy = null;
            MyWebRequet.Timeout = 10000;
            using (HttpWebResponse MyWebResponse = (HttpWebResponse)MyWebRequet.GetResponse())
            {
                Stream Myswm = MyWebResponse.GetResponseStream();
                byte[] thebyte = new byte[128];
                int ia = 0;
                using (MemoryStream memory = new MemoryStream())
                {
                    while ((ia = Myswm.Read(thebyte, 0, 128)) > 0)
                    {
                        memory.Write(thebyte, 0, ia);
                    }
                    _objects = _Deserializeclass.Deserialize(memory.ToArray());
                }
                MyWebResponse.Close();
            }
            MyWebRequet.Abort();
            return _objects;
        }
    }
}
