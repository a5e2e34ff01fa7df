/*
 * Keeps two host addresses and their ports, read either from a key under HKEY_LOCAL_MACHINE or
 * from a Key:Value text file in a folder under the user's Personal folder, and writes a
 * timestamped log file in the same folder. The constructor builds the folder and paths.
 * SetConfigType or SetInputType chooses the source, which LoadConfig, StoreConfig and
 * GetConfigString all consult. LoadConfig fills the public fields, and for the registry source
 * also static members of CUIHandler. StoreConfig rewrites the file and reloads, while GetHost and
 * GetConfigString read what was loaded. File access goes through ReadData and WriteData, and most
 * errors are caught and passed to Log, which appends through WriteData.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NetworkUtilityDLL
{
    /// <summary>
    /// Only TYPE_REGISTRY and TYPE_CONFIGFILE are set or tested in this file. Inside this namespace
    /// the name Type refers to this enum rather than System.Type.
    /// </summary>
    public enum Type
    {
        TYPE_NONE = 0x0000,
        TYPE_PING = 0x0001,
        TYPE_TRACEROUTE = 0x0002,
        TYPE_CONNECT = 0x0003,
        TYPE_REGISTRY = 0x0004,
        TYPE_CONFIGFILE = 0x0005
    };
    
    public class CFileHandler
    {
        /// <summary>
        /// After LoadConfig these hold only the host part. A ':port' suffix read from the registry
        /// is split off into CUIHandler's static members.
        /// </summary>
        public string pricelink_primary_ip;
        public string pricelink_secondary_ip;

        /// <summary>
        /// Filled only from the config file's PrimaryPort and SecondaryPort lines; they stay null
        /// until such a line has been read.
        /// </summary>
        public string configPriPort;
        public string configSecPort;

        private string configFilePath;
        private string logFilePath;
        private string ipFilePath;
        private string configDirPath;
        
        private string registryPath;

        /// <summary>
        /// Stays TYPE_NONE until SetConfigType or SetInputType runs; any value other than
        /// TYPE_REGISTRY makes LoadConfig read the text file.
        /// </summary>
        private Type configType;

        public CFileHandler()
        {
            // Any failure here, such as a folder that cannot be created, is swallowed and leaves
            // the path fields null.
            try
            {
                pricelink_primary_ip = "";
                pricelink_secondary_ip = "";

                registryPath = "SOFTWARE/Bloomberg L.P./PriceLink/Traders/1";
                
                // The config, log and IP files all live in NTS_files, which is created on first
                // use if it does not exist.
                configDirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\NTS_files";

                if (!Directory.Exists(configDirPath))
                {
                    Directory.CreateDirectory(configDirPath);
                }
                
                configFilePath = configDirPath + @"\PLConfig" + @".txt";
                logFilePath = configDirPath + @"\LogFile" + @".txt";
                ipFilePath = configDirPath + @"\IPPorts" + @".txt";
            }
            catch (Exception)
            {
            }
        }

        public void SetConfigType(Type type)
        {
            configType = type;
        }

        public void LoadConfig()
        {
            // The IPs are cleared first so that a missing key or line yields "" rather than an
            // earlier value; the two port fields are not cleared here and keep whatever they held.
            pricelink_primary_ip = "";
            pricelink_secondary_ip = "";

            string strLine;
            string[] strArray;
            string[] strArray1;

            if (configType == Type.TYPE_REGISTRY)
            {
                pricelink_primary_ip = ReadRegistry(registryPath, "PrimaryDataDriver", "");
                pricelink_secondary_ip = ReadRegistry(registryPath, "BackupDataDriver", "");
                
                strArray = pricelink_primary_ip.Split(':');
                pricelink_primary_ip = strArray[0];

                CUIHandler.PrimaryRegistryIP = strArray[0];
                CUIHandler.PrimaryRegistryPort = strArray.Length > 1 ? strArray[1] : "";
                
                strArray1 = pricelink_secondary_ip.Split(':');
                pricelink_secondary_ip = strArray1[0];

                CUIHandler.SecondaryRegistryIP = strArray1[0];
                CUIHandler.SecondaryRegistryPort = strArray1.Length > 1 ? strArray1[1] : "";
            }
            else
            {
                try
                {
                    StreamReader sreader = new StreamReader(configFilePath);

                    while ((strLine = sreader.ReadLine()) != null)
                    {
                        // Each line is Key:Value, and the key part is matched with Contains, so
                        // "PrimaryPort:9000" sets configPriPort to "9000". Text after a second
                        // colon is dropped, and a line whose key contains several names goes to
                        // the first test that matches.
                        strArray = strLine.Split(':');

                        if (strArray[0].Contains("PrimaryIp") & strArray.Length>1)
                        {
                            pricelink_primary_ip = strArray[1];
                        }
                        else if (strArray[0].Contains("SecondaryIp") & strArray.Length > 1)
                        {
                            pricelink_secondary_ip = strArray[1];
                        }
                        else if (strArray[0].Contains("PrimaryPort") & strArray.Length > 1)
                        {
                            configPriPort = strArray[1];
                        }
                        else if (strArray[0].Contains("SecondaryPort") & strArray.Length > 1)
                        {
                            configSecPort = strArray[1];
                        }
                    }
                    sreader.Close();
                }
                catch (FileNotFoundException e)
                {
                    // A missing config file is created empty so later loads, and StoreConfig's
                    // Truncate write, find it; the IP fields stay cleared.
                    FileStream fs = new FileStream(e.FileName, FileMode.Create, FileAccess.Write);
                    fs.Close();
                }
                catch (Exception e)
                {
                    Log(e.Message + "  in CFileHandler::loadConfig");
                }
            }
        }

        /// <summary>
        /// Builds the Key:Value text, rewrites the config file, then calls LoadConfig so the public
        /// fields again reflect the chosen source.
        /// </summary>
        public void StoreConfig(string primary_ip,string secondary_ip,string priPort,string secPort)
        {
            string storeData = "";
            
            // In registry mode all four values are written to the text file, not to the registry,
            // and the reload that follows reads the registry again.
            if (configType == Type.TYPE_REGISTRY)
            {
                storeData += "PrimaryIp:" + primary_ip;
                storeData += "\r\n";                
                storeData += "PrimaryPort:" + priPort;
                storeData += "\r\n";
                storeData += "SecondaryIp:" + secondary_ip;
                storeData += "\r\n";
                storeData += "SecondaryPort:" + secPort;                

                if (storeData.Length > 0)
                {
                    WriteData(storeData,configFilePath,FileMode.Truncate);
                }
            }
            else
            {
                try
                {
                    if (primary_ip.Length == 0 & secondary_ip.Length > 0)
                    {
                        if (pricelink_primary_ip.Length > 0)
                        {
                            storeData += "PrimaryIp:" + pricelink_primary_ip;
                            storeData += "\r\n";
                            storeData += "PrimaryPort:" + configPriPort;
                            storeData += "\r\n";
                        }

                        storeData += "SecondaryIp:" + secondary_ip;
                        storeData += "\r\n";
                        storeData += "SecondaryPort:" + secPort;
                    }
                    else if (primary_ip.Length > 0 & secondary_ip.Length == 0)
                    {
                        storeData += "PrimaryIp:" + primary_ip;
                        storeData += "\r\n";
                        storeData += "PrimaryPort:" + priPort;

                        if (pricelink_secondary_ip.Length > 0)
                        {
                            storeData += "\r\n";
                            storeData += "SecondaryIp:" + pricelink_secondary_ip;
                            storeData += "\r\n";
                            storeData += "SecondaryPort:" + configSecPort;
                        }
                    }
                    

                    if (storeData.Length > 0)
                    {
                        WriteData(storeData, configFilePath, FileMode.Truncate);
                    }
                }
                catch (Exception e)
                {
                    Log(e.Message + "  in CFileHandler::StoreConfig");
                }
            }
            
            LoadConfig();
        }

        /// <summary>
        /// Case-sensitive: 'P' and 'S' return the loaded hosts, and any other character returns "".
        /// </summary>
        public string GetHost(char type)
        {
            string str = "";

            if (type == 'P')
            {
                str = pricelink_primary_ip;
            }
            else if (type == 'S')
            {
                str = pricelink_secondary_ip;
            }

            return str;
        }

        /// <summary>
        /// Returns every line followed by "\n", so a file with lines a and b gives "a\nb\n". A
        /// missing file is created empty and "" is returned.
        /// </summary>
        public string ReadData(string filePath)
        {
            string strLine = "";
            string data = "";

            try
            {
                if (!File.Exists(filePath))
                {
                    FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                    fs.Close();
                }
                else
                {
                    StreamReader sreader = new StreamReader(filePath);
                    while ((strLine = sreader.ReadLine()) != null)
                    {
                        data += strLine;
                        data += "\n";
                    }
                    sreader.Close();
                }
                return data;
            }
            catch (Exception e)
            {
                Log(e.Message + "  in CFileHandler::ReadData");
                // FileMode.OpenOrCreate keeps an existing file as it is, and a file that cannot be
                // opened is left alone. The text gathered before the error is returned.
                try
                {
                    FileStream fs = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write);
                    fs.Close();
                }
                catch (Exception)
                {
                }
                
                return data;
            }
        }

        /// <summary>
        /// Truncate and Append need the file to exist beforehand, so it is created first. WriteLine
        /// adds a line break after the data; empty data still opens the file, which with Truncate
        /// leaves it empty.
        /// </summary>
        public void WriteData(string data,string filePath,FileMode mode)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    FileStream f1 = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                    f1.Close();
                }

                FileStream fs = new FileStream(filePath, mode, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);

                if (data.Length > 0)
                {
                    sw.WriteLine(data);
                }
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                // A failure to write the log itself is not logged again, or Log and WriteData
                // would call each other without end.
                if (filePath != logFilePath)
                {
                    Log(e.Message + "  in CFileHandler::WriteData");
                }
            }
        }

        /// <summary>
        /// Each entry is the local time in the current culture's format, then " : ", then the
        /// message, appended to the log file as one line.
        /// </summary>
        public void Log(string logData)
        {
            try
            {
                string str = DateTime.Now.ToString() + " : ";
                str += logData;
                WriteData(str, logFilePath, FileMode.Append);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// RegPath is split on '/' and walked down from HKEY_LOCAL_MACHINE read-only. Each parent
        /// is closed after its child is opened, and the last key after its value is read. A
        /// missing segment makes OpenSubKey return null, so the next step throws; the error is
        /// logged and "" is returned. A value that is not a string also throws on the cast.
        /// </summary>
        public string ReadRegistry(string RegPath, string KeyName,string DefaultValue)
        {
            string[] Paths;
            string value="";
            RegistryKey [] key;

            try
            {
                Paths = RegPath.Split('/');

                key = new RegistryKey[RegPath.Length + 1];

                key[0] = Registry.LocalMachine;

                for (int j = 0; j < Paths.Length; j++)
                {
                    key[j + 1] = key[j].OpenSubKey(Paths[j]);

                    if (j == Paths.Length - 1)
                    {
                        // GetValue returns DefaultValue when KeyName is absent under the final
                        // key.
                        value = (string)key[j + 1].GetValue(KeyName, DefaultValue);
                    }


                    key[j].Close();
                }
                key[Paths.Length].Close();
            }
            catch (Exception e)
            {
                Log(e.Message + "  in CFileHandler::ReadRegistry");
                return value;
            }
            return value;
        }

        /// <summary>
        /// Opens each segment below HKEY_LOCAL_MACHINE read-only except the last, which is opened
        /// writable, and calls CreateSubKey for any segment that does not open. On failure the
        /// message is shown in an error dialog and logged, and false is returned.
        /// </summary>
        private bool WriteRegistry(string RegPath, string KeyName, string KeyValue)
        {
            string[] Paths;
            RegistryKey[] key;

            try
            {
                Paths = RegPath.Split('/');

                key = new RegistryKey[RegPath.Length + 1];

                key[0] = Registry.LocalMachine;

                for (int j = 0; j < Paths.Length; j++)
                {
                    if (j == Paths.Length - 1)
                    {
                        key[j + 1] = key[j].OpenSubKey(Paths[j], true);
                    }
                    else
                    {
                        key[j + 1] = key[j].OpenSubKey(Paths[j]);
                    }

                    if (key[j + 1] == null)
                    {
                        key[j + 1] = key[j].CreateSubKey(Paths[j]);
                    }
                }
                key[Paths.Length].SetValue(KeyName, KeyValue);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log(e.Message + "  in CFileHandler::WriteRegistry");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 'C', 'L' and 'I' select the config, log and IP file paths; any other character gives "".
        /// </summary>
        public string GetFilePath(char type)
        {
            string str;
            try
            {
                str = "";

                switch (type)
                {
                    case 'C':
                        str = configFilePath;
                        break;
                    case 'L':
                        str = logFilePath;
                        break;
                    case 'I':
                        str = ipFilePath;
                        break;
                }
            }
            catch
            {
                str = "";
            }

            return str;
        }

        /// <summary>
        /// true selects the registry source and false the text file; the choice takes effect at the
        /// next LoadConfig or StoreConfig.
        /// </summary>
        public void SetInputType(bool PriceLinkFlag)
        {
            try
            {
                if (PriceLinkFlag == true)
                {
                    configType = Type.TYPE_REGISTRY;
                }
                else
                {
                    configType = Type.TYPE_CONFIGFILE;
                }
            }
            catch
            {

            }
        }

        public string GetConfigString()
        {
            try
            {
                // configType is switched to TYPE_CONFIGFILE so that LoadConfig reads the text
                // file, then restored from pricelinkflag at the end. The public fields are
                // therefore left holding the file's values even in registry mode.
                bool pricelinkflag = false;
                
                if (configType == Type.TYPE_REGISTRY)
                {
                    pricelinkflag = true;
                    configType = Type.TYPE_CONFIGFILE;
                }
                
                LoadConfig();
                
                string strData = "";

                // An empty IP is reported as "Not Configured", and a port line is added only under
                // a configured IP.
                if (pricelink_primary_ip.Length == 0)
                {
                    strData += "Primary IP      : Not Configured";
                    strData += "\r\n";
                }
                else
                {
                    strData += "Primary IP      : " + pricelink_primary_ip;

                    if (configType == Type.TYPE_REGISTRY)
                    {
                        strData += "\r\n";
                        strData += "Primary Port    : " + CUIHandler.PrimaryRegistryPort;
                        strData += "\r\n";
                    }
                    else
                    {
                        strData += "\r\n";
                        strData += "Primary Port    : " + configPriPort;
                        strData += "\r\n";
                    }
                }
                if (pricelink_secondary_ip.Length == 0)
                {
                    strData += "Secondary IP : Not Configured";
                }
                else
                {
                    strData += "Secondary IP : " + pricelink_secondary_ip;

                    if (configType == Type.TYPE_REGISTRY)
                    {
                        strData += "\r\n";
                        strData += "Secondary Port  : " + CUIHandler.SecondaryRegistryPort;
                        strData += "\r\n";
                    }
                    else
                    {
                        strData += "\r\n";
                        strData += "Secondary Port    :" + configSecPort;
                        strData += "\r\n";
                    }
                }

                if (pricelinkflag == true)
                {
                    configType = Type.TYPE_REGISTRY;
                }

                return strData;
            }
            catch
            {
                return "";
            }
        }
    }
}
