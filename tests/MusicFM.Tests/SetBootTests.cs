/*
 * Runs SetBoot.exe under mono and reads the machine Run key back: an argument must write a MusicFM
 * entry, and none must delete it.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace MusicFM.Tests
{
    /// <summary>SetBoot.exe against Mono's registry, whose Run key a test creates first, as Windows has it.</summary>
    public class SetBootTests
    {
        [Fact]
        public void ArgumentAddsRunEntryAndNoneRemovesIt()
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").Close();
            string dir = Path.GetFullPath(Services.Bin);

            StartupItemsTests.Run(dir, "SetBoot.exe", "-s");
            Assert.Equal(dir + "\\StartupItems.exe -s", RunValue());

            Assert.Equal("", StartupItemsTests.Run(dir, "SetBoot.exe", ""));
            Assert.Null(RunValue());
            // Removing again, once the value is gone, must print output containing an exception.
            Assert.Contains("Exception", StartupItemsTests.Run(dir, "SetBoot.exe", ""));
        }

        static object RunValue()
        {
            using (RegistryKey run = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
            {
                // GetValue gives null for an absent value, which the removal check relies on.
                return run.GetValue("MusicFM");
            }
        }
    }
}
