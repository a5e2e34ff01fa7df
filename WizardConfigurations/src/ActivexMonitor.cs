namespace WizardConfigurations
{
    /// <summary>
    /// Each option has a Yes flag and a No flag, both false by default, so a pair that is still
    /// false/false means the user has not chosen yet.
    /// </summary>
    class ActivexMonitor
    {
        //Radio Button  yes or No are used to decide to show and hide with specified Equities and Commodities Monitor
        public static bool blnrdbActivexBMYes = false;
        public static bool blnrdbActivexBMNo = false;

        public static bool blnrdbActivexSortBSYes = false;
        public static bool blnrdbActivexSortBSNo = false;

        public static bool blnrdbActivexClearMonitorYes = false;
        public static bool blnrdbActivexClearMonitorNo = false;

        public static bool blnrdbActivexMFullYes = false;
        public static bool blnrdbActivexMFullNo = false;
    }
}
