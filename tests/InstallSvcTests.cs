/*
 * Runs InstallSvc's Main twice, with the stubs folder first on PATH and SC_STATE_DIR set to a
 * fresh folder, where the service commands leave one file per setting under a folder named after
 * the service. The first run should create plinksvc with its binary path, automatic start,
 * dependency and display name, start it, and write no Installsvc.txt. The second run finds the
 * service already in place and should log the CreateService failure in Installsvc.txt beside the
 * exe.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class InstallSvcTests
    {
        [Fact]
        public void CreatesAndStartsTheServiceThenLogsThatItExists()
        {
            string state = Helpers.TempDir();
            string exeFolder = Path.GetDirectoryName(typeof(InstallSvc.Program).Assembly.Location);
            string log = Path.Combine(exeFolder, "Installsvc.txt");
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("SC_STATE_DIR", state);
            Environment.SetEnvironmentVariable("PATH", Helpers.RepoPath("stubs") + Path.PathSeparator + path);
            File.Delete(log);
            try
            {
                Helpers.RunMain(typeof(InstallSvc.Program));

                string service = Path.Combine(state, "plinksvc");
                Assert.Equal(exeFolder + @"\plinksvc.exe -service", File.ReadAllText(Path.Combine(service, "binPath")).Trim());
                Assert.Equal("auto", File.ReadAllText(Path.Combine(service, "start")).Trim());
                Assert.Equal("rpcss", File.ReadAllText(Path.Combine(service, "depend")).Trim());
                Assert.Equal("Talrotro Pricelink IO Service", File.ReadAllText(Path.Combine(service, "DisplayName")).Trim());
                Assert.Equal("RUNNING", File.ReadAllText(Path.Combine(service, "STATE")).Trim());
                Assert.False(File.Exists(log));

                Helpers.RunMain(typeof(InstallSvc.Program));

                Assert.Contains("Service Install error--[SC] CreateService FAILED 1073: The specified service already exists.", File.ReadAllText(log));
            }
            finally
            {
                // PATH is restored even when an assertion fails, because all tests share the
                // process environment.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
