using System;
using Microsoft.Win32;

namespace NetworkUtilityDLL
{
    /// <summary>
    /// Facts of the running operating system, read each time they are asked for.
    /// </summary>
    public class COSInfo
    {
        public static string Name
        {
            get { return Environment.OSVersion.Platform.ToString(); }
        }

        /// <summary>
        /// The Windows edition from the registry; empty where the system keeps none there.
        /// </summary>
        public static string Edition
        {
            get { return (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "EditionID", "") ?? ""; }
        }

        public static string ServicePack
        {
            get { return Environment.OSVersion.ServicePack; }
        }

        public static string VersionString
        {
            get { return Environment.OSVersion.VersionString; }
        }

        public static int Bits
        {
            get { return Environment.Is64BitOperatingSystem ? 64 : 32; }
        }
    }
}
