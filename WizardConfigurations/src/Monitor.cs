/*
 * Holds monitor settings as public static fields, so every part of the program reads and writes
 * one shared copy rather than per-instance values.
 */
namespace WizardConfigurations
{
    class Monitor
    {
        public static string strMonitorSecID = "";
        public static string strMonitorID = "";
        public static string strMonitorNumber = "";
        public static string strMonitorPage = "";
        public static string strMonitorLine = "";
        /// <summary>
        /// Unlike the string fields above, this one has no initializer, so it stays null rather
        /// than empty until something assigns it.
        /// </summary>
        public static string strMonitorSecIDType;
        /// <summary>
        /// Creating an instance adds no state, because all data lives in the static fields.
        /// </summary>
        public Monitor()
        {
        }
        //Monitor tab
        public static bool blnMonSecTypeCUSIPYes = false;
        /// <summary>
        /// Each Yes/No pair starts with both flags false, and nothing here keeps a pair mutually
        /// exclusive.
        /// </summary>
        public static bool blnMonSecTypeCUSIPNo = false;
        public static bool blnMonBenchmarkYes = false;
        public static bool blnMonBenchmarkNo = false;
        public static string strMonitorYellowKey = "";
        public static string strMonitorAccessType = "";
        public static string strMonitorSlot = "";
        public static string strMonitorLoadIndicator = "";
        public static string strMonitorShortName = "";
        public static string strMonitorComments = "";

        //Monitor side of the tab
        public static string strMonitorBenchmarkID = "";
        public static string strMonitorBenchmarkAccessType = "";
        public static string strMonitorBenchmarkDesc = "";

        //Extra 
        public static string strMonitorDisplayFunction = "";

        //bottom of the monitor tab -> check boxes
        public static bool blnActivateMonitorText = false;
        public static bool blnInActivateMonitorRadio = false;

        //Extra
        public static bool blnInActivateBenchText = false;
        public static bool blnActivateBenchText = false;
        public static bool blnInActivateBenchSecurityText = false;


    }
}
