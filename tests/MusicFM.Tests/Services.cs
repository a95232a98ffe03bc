using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using StandInServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MusicFM.Tests
{
    /// <summary>
    /// Starts the stand-in web server once, on port 80 (the host names are mapped to this machine),
    /// and points AppData at a folder of the tests' own.
    /// </summary>
    public static class Services
    {
        public static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Bin = Path.GetFullPath(Path.Combine(Root, "..", "..", "..", "bin"));
        public static readonly string Config = Path.Combine(Path.GetTempPath(), "musicfm-tests-config");
        public static readonly WebServer Server;

        static Services()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Config);
            Server = new WebServer(Path.Combine(Root, "StandIn"));
            Server.Start("http://*:80/");
            // MusicFM reads its data files from its own folder, which under the test host is the host's.
            foreach (string file in new[] { "Channels.xml", "PlayList.xml" })
            {
                string target = Path.Combine(Application.StartupPath, file);
                if (!File.Exists(target))
                {
                    File.Copy(Path.Combine(Root, file), target);
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => File.Delete(target);
                }
            }
        }

        public static void Init()
        {
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }
    }
}
