namespace NetworkUtilityDLL
{
    /// <summary>
    /// The addresses read from the registry in registry mode, each "ip:port" value split into its
    /// IP and its port. CFileHandler.LoadConfig fills them.
    /// </summary>
    public class CUIHandler
    {
        public static string PrimaryRegistryIP;
        public static string PrimaryRegistryPort;
        public static string SecondaryRegistryIP;
        public static string SecondaryRegistryPort;
    }
}
