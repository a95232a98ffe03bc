using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using Menuconfig;
using SerializerDeserialize;
using Xunit;

namespace MusicFM.Tests
{
    /// <summary>StartupItems.exe run as it is installed, against the stand-in update server.</summary>
    public class StartupItemsTests
    {
        static readonly string Probe = Path.Combine(Services.Root, "..", "..", "ArgsProbe", "bin", "MusicFM.exe");
        /// <summary>
        /// A new GUID folder per instance; xUnit makes one instance per test, so the tests share no
        /// files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "musicfm-startup-" + Guid.NewGuid().ToString("N"));
        readonly Deserializeclass deserialize = new Deserializeclass();

        public StartupItemsTests()
        {
            Services.Init();
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Services.Bin, "StartupItems.exe"), Path.Combine(dir, "StartupItems.exe"));
            File.Copy(Path.Combine(Services.Bin, "Menuconfig.dll"), Path.Combine(dir, "Menuconfig.dll"));
            File.Copy(Probe, Path.Combine(dir, "MusicFM.exe"));
        }

        string Local(string name) { return Path.Combine(dir, name); }
        string AppData(string name) { return Path.Combine(dir, "config", "MusicFM", name); }
        Config Read(string path) { return (Config)deserialize.PathDeserialize(path); }
        Config ServerConfig { get { return Read(Path.Combine(Services.Root, "StandIn", "UpMusicFM", "Config.dat")); } }

        internal static string Run(string dir, string exe, string args, string cwd = null)
        {
            // WorkingDirectory defaults to the test folder, but the login test passes another
            // folder to check that paths are not taken from the current directory.
            ProcessStartInfo info = new ProcessStartInfo("mono", exe + " " + args) { WorkingDirectory = cwd ?? dir, UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(dir, "config");
            using (Process p = Process.Start(info))
            {
                // Output is read to the end before waiting, so a child that fills the pipe cannot
                // block the wait.
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000), exe + " did not finish");
                return output;
            }
        }

        string Started(string exe)
        {
            string file = Local(exe + ".args");
            // Waits up to 200 × 50 ms, about ten seconds, for the file; the extra 200 ms lets its
            // contents be written before they are read.
            for (int i = 0; i < 200 && !File.Exists(file); i++) Thread.Sleep(50);
            Thread.Sleep(200);
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        [Fact]
        public void FirstStartDownloadsUpdateAndMenuAndStartsPlayerWithJoinedArguments()
        {
            File.Copy(Probe, Local("ServerProcess.exe"));
            Run(dir, "StartupItems.exe", "-s x");

            // The arguments "-s x" must arrive at the player as the single recorded line "-s,x".
            Assert.Equal("-s,x\n", Started("MusicFM.exe"));
            Assert.NotNull(Started("ServerProcess.exe"));
            Assert.True(File.Exists(AppData("Programconfig.dat")));
            Config config = Read(Local("Config.dat"));
            Assert.True(config.IsUpdates);
            Assert.Equal(ServerConfig.MD5, config.MD5);
            Assert.True(File.Exists(Local("Menuconfig.dat")));
            Assert.Equal("Menuconfig.dat", Read(Local("MenumdConfig.dat")).Text);
        }

        [Fact]
        public void NextStartAppliesPendingUpdateAndFetchesNothingThatMatches()
        {
            // Started from the Run key at login, in another folder than the program's.
            string login = Directory.CreateDirectory(Local("login")).FullName;
            Run(dir, Local("StartupItems.exe"), "", login);
            Assert.True(File.Exists(Local("Menuconfig.dat")));
            File.Delete(Local("Menuconfig.dat"));
            DateTime downloaded = File.GetLastWriteTimeUtc(AppData("Programconfig.dat"));
            // More than a second passes, so that a second download would change the write time
            // even where it is stored to the second.
            Thread.Sleep(1100);
            Run(dir, Local("StartupItems.exe"), "", login);

            Assert.True(File.Exists(Local("UpdateNotes.txt")));
            Assert.False(Read(Local("Config.dat")).IsUpdates);
            // An unchanged write time shows that the matching update was not fetched again.
            Assert.Equal(downloaded, File.GetLastWriteTimeUtc(AppData("Programconfig.dat")));
            Assert.False(File.Exists(Local("Menuconfig.dat")));
        }

        [Fact]
        public void ConfigFilesHoldingOtherTypesAreRefused()
        {
            new Serializerclass().PathSerialize(new Version(1, 0), Local("Config.dat"));
            // A file holding a Version instead of a Config must make PathDeserialize throw.
            Assert.Throws<SerializationException>(() => deserialize.PathDeserialize(Local("Config.dat")));
        }

        [Fact]
        public void PendingUpdateWithoutProgramFileDropsConfig()
        {
            // The pending update has no Programconfig.dat in AppData, so the run must delete
            // Config.dat and download nothing.
            new Serializerclass().PathSerialize(new Config { Text = "Programconfig.dat", MD5 = ServerConfig.MD5, IsUpdates = true }, Local("Config.dat"));
            Run(dir, "StartupItems.exe", "");

            Assert.False(File.Exists(Local("Config.dat")));
            Assert.False(File.Exists(AppData("Programconfig.dat")));
        }

        [Fact]
        public void DifferentMd5DownloadsTheNewUpdate()
        {
            // An MD5 of "old" never matches the server's, so the update must be fetched and the
            // stored MD5 replaced.
            new Serializerclass().PathSerialize(new Config { Text = "Programconfig.dat", MD5 = "old" }, Local("Config.dat"));
            Run(dir, "StartupItems.exe", "");

            Assert.True(File.Exists(AppData("Programconfig.dat")));
            Assert.Equal(ServerConfig.MD5, Read(Local("Config.dat")).MD5);
        }
    }
}
