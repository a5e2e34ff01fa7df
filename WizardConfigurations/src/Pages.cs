/*
 * Holds page settings as static fields shared across the whole program; neither class keeps
 * instance state.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace WizardConfigurations
{
    class ActivexPage
    {
        public static bool blnrdbActivexPageClearYes = false;
        public static bool blnrdbActivexPageClearNo = false;
        public static bool blnrdbActivexWholeYes = false;
        public static bool blnrdbActivexWholeNo = false;
    }

    class Page
    {
        /// <summary>
        /// These strings have no initializers, so each is null until assigned, while the flags
        /// above start false.
        /// </summary>
        public static string area;
        public static string menuOption;
        public static string pageNumber;
        //Extra
        public static string strPageDisplayFunction;
    }
}
