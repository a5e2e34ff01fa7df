/*
 * Runs InstallExe's Main against a prepared current-user registry, then checks the registry and
 * InstallExe.txt, the log written beside the assembly. When an Excel Options value names an older
 * plink.xla, that value should come to name the exe folder's plink.xla under the same value name,
 * and the other values should stay unchanged. When there is no Office key, Main should log the
 * failure and create no key. Each test first removes the Office key and the log, so neither test
 * sees what the other left behind.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class InstallExeTests
    {
        const string OfficeKey = @"Software\Microsoft\Office";
        const string OptionsKey = OfficeKey + @"\12.0\Excel\Options";

        static string ExeFolder
        {
            get { return Path.GetDirectoryName(typeof(InstallExe.Program).Assembly.Location); }
        }

        [Fact]
        public void ReplacesTheOldAddInAndLogsBesideTheExe()
        {
            // With false as its second argument, DeleteSubKeyTree does not throw when the key is
            // already absent, as it is on a first run.
            Registry.CurrentUser.DeleteSubKeyTree(OfficeKey, false);
            using (RegistryKey options = Registry.CurrentUser.CreateSubKey(OptionsKey))
            {
                options.SetValue("OPEN", @"C:\AddIns\other.xla");
                // Only this value names plink.xla, and the assertions below expect it to be
                // replaced in place, keeping the name OPEN1 and its position between the other
                // two.
                options.SetValue("OPEN1", @"C:\Old\plink.xla");
                options.SetValue("OPEN2", @"C:\AddIns\third.xla");
            }
            using (RegistryKey app = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\excel.exe"))
            {
                app.SetValue("Path", @"C:\Program Files\Microsoft Office\Office12\");
            }
            File.Delete(Path.Combine(ExeFolder, "InstallExe.txt"));

            Helpers.RunMain(typeof(InstallExe.Program));

            using (RegistryKey options = Registry.CurrentUser.OpenSubKey(OptionsKey))
            {
                // Three names remain, which shows the old value was rewritten rather than a fourth
                // value being added.
                Assert.Equal(3, options.GetValueNames().Length);
                Assert.Equal(@"C:\AddIns\other.xla", options.GetValue("OPEN"));
                Assert.Equal(ExeFolder + @"\plink.xla", options.GetValue("OPEN1"));
                Assert.Equal(@"C:\AddIns\third.xla", options.GetValue("OPEN2"));
            }
            // The log joins the old path and the deletion notice with no separator between them.
            Assert.Contains(@"Value exists:C:\Old\plink.xlaDeleting Now", File.ReadAllText(Path.Combine(ExeFolder, "InstallExe.txt")));
        }

        [Fact]
        public void WithoutOfficeKeysLogsTheFailure()
        {
            Registry.CurrentUser.DeleteSubKeyTree(OfficeKey, false);
            File.Delete(Path.Combine(ExeFolder, "InstallExe.txt"));

            Helpers.RunMain(typeof(InstallExe.Program));

            Assert.Contains("CheckRegistryEntries", File.ReadAllText(Path.Combine(ExeFolder, "InstallExe.txt")));
            // OpenSubKey gives null for a key that does not exist, so this shows a failed run
            // created nothing.
            Assert.Null(Registry.CurrentUser.OpenSubKey(OfficeKey));
        }
    }
}
