/*
 * Removes and then re-adds an Excel add-in registration for the current user. Main first runs
 * CheckRegistryEntries. It writes a fresh InstallExe.txt log beside the executable and deletes
 * every value whose name contains OPEN and whose text contains plink.xla, under the Excel Options
 * keys of versions 11.0, 12.0 and 14.0. It then runs GetCurrentExcelVersion, which registers
 * plink.xla from that same folder for the one version named by the Excel install path. Because old
 * entries are deleted first, the new entry goes into the first free OPEN slot.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace InstallExe
{
    class Program
    {
        public static string[] objExistingKeys;
        static void Main(string[] args)
        {
            objExistingKeys = Enumerable.Repeat(String.Empty, 20).ToArray();
            // The cleanup must finish and close its log before the registration counts free OPEN
            // slots and appends to the same log.
            CheckRegistryEntries();
            GetCurrentExcelVersion();
        }

        public static void CheckRegistryEntries()
        {
            
                string path = Assembly.GetExecutingAssembly().CodeBase;
                string libCodePath = Path.GetDirectoryName(path);
                // CodeBase is a file URI. After GetDirectoryName the scheme is left at the front,
                // as "file:\" on Windows and "file:" under Mono; removing "file:" and then a
                // leading backslash leaves a plain directory path.
                libCodePath = libCodePath.Replace("file:", "").TrimStart('\\');
                // A trailing backslash is added so the log name can be appended directly;
                // GetCurrentExcelVersion leaves it off and adds its own.
                libCodePath += "\\";
                string strKey = "\\Excel\\";
                // Constructing a StreamWriter from a path overwrites any existing InstallExe.txt,
                // so each run's log starts empty.
                StreamWriter writeLog = new StreamWriter(libCodePath + "InstallExe.txt");
                // These are the same three versions GetCurrentExcelVersion handles by the folder
                // names Office11, Office12 and Office14.
                string[] strlist = { "11.0", "12.0", "14.0" };

                try
                {

                    // If any key in this chain is missing, OpenSubKey returns null and the next
                    // call throws; the outer catch logs it and no version is scanned.
                    RegistryKey officeVersionList = Registry.CurrentUser.OpenSubKey("Software", true).OpenSubKey("Microsoft", true).OpenSubKey("Office", true);

                    for (int i = 0; i < strlist.Count(); i++)
                    {
                       writeLog.WriteLine(DateTime.Now);
                       writeLog.WriteLine("Checking Registry key:" + officeVersionList + "\\" + strlist[i] + strKey);
                        objExistingKeys = Enumerable.Repeat(String.Empty, 20).ToArray();
                        // Registry.GetValue returns null when the key is absent, and returns the
                        // default EXISTS when the key exists but has no value named Options. For
                        // 12.0 the key checked is
                        // HKEY_CURRENT_USER\Software\Microsoft\Office\12.0\Excel\.
                        if ((String)Registry.GetValue(officeVersionList + "\\" + strlist[i] + strKey, "Options", "EXISTS") == "EXISTS")
                        {
                            writeLog.WriteLine(DateTime.Now);
                            writeLog.WriteLine("Key Exists:" + officeVersionList + "\\" + strlist[i] + strKey);
                            // A failure within one version, such as a missing Options subkey or a
                            // non-string OPEN value failing the cast, is logged here and the loop
                            // moves on to the next version.
                            try
                            {
                                using (RegistryKey ExcelOptions = officeVersionList.OpenSubKey(strlist[i], true).OpenSubKey("Excel", true).OpenSubKey("Options", true))
                                {
                                    // GetValueNames returns an array, so deleting values inside
                                    // this loop does not disturb the enumeration.
                                    foreach (var item in ExcelOptions.GetValueNames())
                                    {


                                        // The match is case-sensitive and accepts any name
                                        // containing OPEN, such as OPEN, OPEN1 or OPEN12.
                                        if (item.Contains("OPEN"))
                                        {
                                            string strValue = (String)ExcelOptions.GetValue(item);
                                            // The entry is removed whatever folder the add-in path
                                            // points to, as long as the text contains plink.xla.
                                            if (strValue.Contains("plink.xla"))
                                            {
                                                writeLog.WriteLine(DateTime.Now);
                                                writeLog.WriteLine("Value exists:" + strValue + "Deleting Now");

                                                ExcelOptions.DeleteValue(item);

                                                writeLog.WriteLine(DateTime.Now);
                                                writeLog.WriteLine("Deleted value");
                                            }
                                        }


                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                writeLog.WriteLine(DateTime.Now);
                                writeLog.WriteLine(ex.Message + ex.StackTrace);
                            }
                        }


                    }
                }

                catch (Exception ex)
                {
                    writeLog.WriteLine(DateTime.Now);
                    writeLog.WriteLine(ex.Message + ex.StackTrace);
                }
                // Closing releases the file so the later File.AppendAllText in
                // GetCurrentExcelVersion can open it.
                writeLog.Close();
            
        }
        /// <summary>
        /// Looks up the installed Excel folder from the machine-wide App Paths entry and adds
        /// plink.xla from this program's folder under the first free OPEN slot of that version's
        /// user Options key. A failure, such as a missing key or value, ends the method with
        /// nothing registered and is added to the log.
        /// </summary>
        public static void GetCurrentExcelVersion()
        {

                string path = Assembly.GetExecutingAssembly().CodeBase;
                string libCodePath = Path.GetDirectoryName(path);
                // No trailing backslash is added here, so the add-in path and the log name below
                // each supply their own.
                libCodePath = libCodePath.Replace("file:", "").TrimStart('\\');
                // This is the number of the first free OPEN slot, where 0 stands for the
                // unnumbered name OPEN.
                int iCnt = 0;
                try
                {

                    // These keys are opened read-only; a missing key makes OpenSubKey return null,
                    // and the next call throws into the catch.
                    RegistryKey excelAppPath = Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Microsoft").OpenSubKey("Windows").OpenSubKey("CurrentVersion").OpenSubKey("App Paths").OpenSubKey("excel.exe");
                    // A missing Path value makes GetValue return null, so ToString throws and
                    // nothing is registered.
                    string strVersionFolder = excelAppPath.GetValue("Path").ToString();
                    strVersionFolder = strVersionFolder.TrimEnd('\\');
                    // If the path has no \Office segment, IndexOf returns -1 and Substring throws,
                    // which the catch logs. For a path ending in \Office12\ the steps
                    // leave "Office12".
                    int iIndex = strVersionFolder.IndexOf(@"\Office");
                    strVersionFolder = strVersionFolder.Substring(iIndex);
                    strVersionFolder = strVersionFolder.TrimStart('\\');
                    // The three branches differ only in the version key. Any other folder name
                    // matches none of them, and the method ends without writing or logging
                    // anything.
                    if (strVersionFolder == "Office11")
                        using (RegistryKey officeKey = Registry.CurrentUser.OpenSubKey("Software", true).OpenSubKey("Microsoft", true).OpenSubKey("Office", true).OpenSubKey("11.0", true).OpenSubKey("Excel", true).OpenSubKey("Options", true))
                        {

                            // The loop runs once per value, so the count can't exceed the number
                            // of values. With OPEN, OPEN1 and two unrelated values it stops at 2.
                            foreach (var item in officeKey.GetValueNames())
                            {
                                // Each pass moves the count past a slot that is taken, so it ends at
                                // the first free one: with OPEN and OPEN2 present it is 1 and the new
                                // entry is written as OPEN1, which also closes the gap.
                                if (officeKey.GetValue(iCnt == 0 ? "OPEN" : "OPEN" + iCnt) != null)
                                {
                                    iCnt++;
                                }
                            }
                            // The first slot has no number, so a count of 0 maps to OPEN and any
                            // other count to OPEN followed by that number.
                            if (iCnt == 0)
                            {
                                // For a program folder C:\Tools this writes C:\Tools\plink.xla.
                                officeKey.SetValue("OPEN", libCodePath + @"\plink.xla");
                            }
                            else
                            {
                                officeKey.SetValue("OPEN" + iCnt, libCodePath + @"\plink.xla");

                            }
                        }

                    else if (strVersionFolder == "Office12")
                        using (RegistryKey officeKey = Registry.CurrentUser.OpenSubKey("Software", true).OpenSubKey("Microsoft", true).OpenSubKey("Office", true).OpenSubKey("12.0", true).OpenSubKey("Excel", true).OpenSubKey("Options", true))
                        {
                            // This is the same slot search as the Office11 branch, run against the
                            // 12.0 Options key.
                            foreach (var item in officeKey.GetValueNames())
                            {
                                if (officeKey.GetValue(iCnt == 0 ? "OPEN" : "OPEN" + iCnt) != null)
                                {
                                    iCnt++;
                                }
                            }
                            if (iCnt == 0)
                            {
                                officeKey.SetValue("OPEN", libCodePath + @"\plink.xla");
                            }
                            else
                            {
                                officeKey.SetValue("OPEN" + iCnt, libCodePath + @"\plink.xla");

                            }
                        }

                    else if (strVersionFolder == "Office14")
                    {
                        // This is the same slot search and write as the other branches, run
                        // against the 14.0 Options key.
                        using (RegistryKey officeKey = Registry.CurrentUser.OpenSubKey("Software", true).OpenSubKey("Microsoft", true).OpenSubKey("Office", true).OpenSubKey("14.0", true).OpenSubKey("Excel", true).OpenSubKey("Options", true))
                        {
                            
                            foreach (var item in officeKey.GetValueNames())
                            {
                                if (officeKey.GetValue(iCnt == 0 ? "OPEN" : "OPEN" + iCnt) != null)
                                {
                                    iCnt++;
                                }
                            }
                            if (iCnt == 0)
                            {
                                officeKey.SetValue("OPEN", libCodePath + @"\plink.xla");
                            }
                            else
                            {
                                officeKey.SetValue("OPEN" + iCnt, libCodePath + @"\plink.xla");
                                
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only failures are logged by this method; the entry is appended after
                    // whatever CheckRegistryEntries wrote.
                    File.AppendAllText(libCodePath + "\\InstallExe.txt", DateTime.Now + Environment.NewLine + ex.Message + ex.StackTrace + Environment.NewLine);
                }
            
        }


        




    }


}
