using System;
using System.Diagnostics;

namespace InstallSvc
{
    class Program
    {
        static void Main(string[] args)
        {
            // The service must be created before it can be started, so the create call runs first
            // and the start call second.
            CreateService(false);
            CreateService(true);
        }

        public static void CreateService(bool bStart)
        {
            string strLogPath = string.Empty;
            try
            {
                string strArguments = "";
                string uriString = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                strLogPath = System.IO.Path.GetDirectoryName(uriString);
                strLogPath = strLogPath + "\\";
                // CodeBase is a URI; after GetDirectoryName it starts with "file:\" on Windows and
                // "file:" under Mono, which is stripped to leave a plain path used for both
                // binPath and the log.
                strLogPath = strLogPath.Replace("file:", "").TrimStart('\\');
                if (!bStart)
                {
                    // sc.exe needs a space after each "name=" and none before it, so "binPath= ",
                    // "start= " and the others must keep that shape; the path is quoted so a
                    // folder with spaces stays one argument.
                    strArguments = "create plinksvc" + @" binPath= " + "\"" + strLogPath + @"plinksvc.exe -service" + "\"" + " start= auto depend= \"rpcss\" DisplayName= \"Talrotro Pricelink IO Service\"";
                }
                else
                {
                    strArguments = "start plinksvc";
                }


                Process svc_process = new Process();
                svc_process.StartInfo.FileName = "sc.exe";
                svc_process.StartInfo.Arguments = strArguments;
                svc_process.StartInfo.RedirectStandardOutput = true;
                svc_process.StartInfo.RedirectStandardError = true ;
                // update the process variable not to use command prompt box.
                svc_process.StartInfo.UseShellExecute = false;
                svc_process.StartInfo.CreateNoWindow = true ;
                
                svc_process.StartInfo.ErrorDialog = true;
                svc_process.Start();
                svc_process.WaitForExit();

                // sc.exe reports a failure on standard output with a non-zero exit code, so both
                // outputs reach the log when either shows a failure.
                string strError = svc_process.StandardError.ReadToEnd();
                string strOutput = svc_process.StandardOutput.ReadToEnd();

                svc_process.WaitForExit();

                if (strError != string.Empty || svc_process.ExitCode != 0)
                {
                    System.IO.StreamWriter logFile = new System.IO.StreamWriter(strLogPath + "Installsvc.txt", true);
                    logFile.Write(DateTime.Now);
                    logFile.Write("Service Install error--" + strError + strOutput + "\n");
                    logFile.Close();
                    return;
                }

            }
            catch (Exception ex)
            {
                // strLogPath stays empty if the failure happens before it is set, so the log then
                // lands in the working directory.
                System.IO.StreamWriter logFile = new System.IO.StreamWriter(strLogPath + "Installsvc.txt", true);
                logFile.Write(DateTime.Now);
                logFile.Write("Service Install error--" + ex.Message + "--" + ex.StackTrace + "--" + ex.Source + "\n");
                logFile.Close();
            }
        }
    }
}
