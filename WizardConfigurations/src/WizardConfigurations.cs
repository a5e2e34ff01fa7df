/*
 * Declares the callback types that wizard pages use to switch their Next buttons on and off. It
 * also reads transaction-type metadata from a native library into static lists and defaults that
 * other wizard classes read. getRecIdSecId calls the library, splits the result on '#', and hands
 * each segment to a parser that splits it further on ':' and ';' and stores the result in a public
 * static array. The defaults string is parsed last and copied into Monitor and Digital static
 * fields. Any failure that reaches getRecIdSecId sets LaunchScreen.dataDriverCheck, which is how
 * the rest of the program learns the data is missing.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.CodeDom;
using Microsoft.Win32; 
using Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Drawing.Drawing2D;

namespace WizardConfigurations
{
   #region Delegates

   /// <summary>
   /// All these delegates take no arguments and return nothing, except saveProfileManagement, which
   /// returns a bool, and the two image delegates, which take a string.
   /// </summary>
   public delegate void disableNextDigitalHistoryPrice();
   public delegate void enableNextDigitalHistoryPrice();
   public delegate void disableNextDigitalCurrentDayRadio();
   public delegate void enableNextDigitalCurrentDayRadio();
   public delegate void disableNextDigitalCurrentDayText();
   public delegate void enableNextDigitalCurrentDayText();
   public delegate void disableNextDigitalHistoricRadio();
   public delegate void enableNextDigitalHistoricRadio();
   public delegate void disableNextDigitalHistoricText();
   public delegate void enableNextDigitalHistoricText();
   public delegate void disableNext();
   public delegate void enableNext();

   public delegate bool saveProfileManagement();

   public delegate void enableNextUserDefinedCategories();
   public delegate void disableNextUserDefinedCategories();

   public delegate void enableNextWizardType();

   /// <summary>
   /// These two image delegates are the only ones that take an argument, a string passed through as
   /// given.
   /// </summary>
   public delegate void enableCategoryImage(string strCheckedStatus);
   public delegate void enableExcelWizardImage(string strCheckedStatus);

   public delegate void disableNextMonitorBenchmarkSecurityText();
   public delegate void enableNextMonitorBenchmarkSecurityText();

   public delegate void enableNextMonitorText();
   public delegate void disableNextMonitorText();

   public delegate void enableNextMonitorBenchmarkText();
   public delegate void disableNextMonitorBenchmarkText();

   //Activex Wizard Delegates
    public delegate void disableNextActivexMonitorFuntions();
    public delegate void enableNextActivexMonitorFuntions();

   public delegate void disableNextActivexMonitorBenchMarkSec();
   public delegate void enableNextActivexMonitorBenchMarkSec();

   public delegate void disableNextActivexDefinedCategories();
   public delegate void enableNextActivexDefinedCategories();

    public delegate void disableNextActivexPage();
    public delegate void enableNextActivexPage();

    #endregion

    #region Methods to connect to DDP System
    public static class ConnectingtoDDP
    {
        #region Variables declaration

        /// <summary>
        /// All these arrays stay null until getRecIdSecId runs. A parser that fails keeps the array
        /// it replaced, so readers must handle null and possibly stale contents.
        /// </summary>
        public static string[] arrSecIDType;
        public static string[] arrRecIDType;
        public static string[] arrTransName;
        public static string[] arrAccessType;
        public static string[] arrSlotType;
        public static string[] arrYellowKey;
        public static string[] arrLoadIndicator;

        /// <summary>
        /// These are filled by getRecSecDefaults. If the defaults string is malformed they may stay
        /// null, or only strDefaultRecID may be set.
        /// </summary>
        public static string strDefaultSecID;
        public static string strDefaultRecID;
        public static string strDefaultDecimalDigits;

        /// <summary>
        /// Each import takes a string and returns a string, and the callers in this class pass "0".
        /// If the library cannot be loaded, the call throws, and each caller's catch absorbs it.
        /// </summary>
        [DllImport("C:\\blp\\Pricelnk\\Plink.dll", EntryPoint = "GetALLTransactionTypes")]
        internal static extern string GetALLTransactionTypes(string a);

        [DllImport("C:\\blp\\Pricelnk\\Plink.dll", EntryPoint = "GetDefaultTransactionTypes")]
        internal static extern string GetDefaultTransactionTypes(string a);

        [DllImport("C:\\blp\\Pricelnk\\Plink.dll", EntryPoint = "GetExcelName")]
        internal static extern string GetExcelName(string a);
        #endregion

        #region Method to Obtain Labels

        /// <summary>
        /// Must run before any of the arrays or defaults are read.
        /// </summary>
        public static void getRecIdSecId()
        {
            try
            {
               
                string strAllTransactionTypes = "";                
                string strDefaultTransactionTypes =  "";

                // If the native call returns null, the empty-string test below is false, Split
                // then throws, and the catch sets the flag.
                strAllTransactionTypes = ConnectingtoDDP.GetALLTransactionTypes("0");
               
                strDefaultTransactionTypes = ConnectingtoDDP.GetDefaultTransactionTypes("0");

                //Check whether data is retrieved from PriceLink API
                if (strAllTransactionTypes == string.Empty  || strDefaultTransactionTypes == string.Empty)
                {
                    // Parsing is not skipped here. An empty defaults string still lets the lists
                    // parse, while getRecSecDefaults quietly fails on it and leaves the defaults
                    // unset.
                    LaunchScreen.dataDriverCheck = true;
                }

                 // Index 0 feeds the record ID types and index 1 the security ID types, so the
                 // segment order is not the call order. The string needs at least seven
                 // '#'-separated segments. With fewer, or none at all, the exception ends every
                 // parse after it, including the defaults, and the data counts as not retrieved.
                 string[] arrTransactionTypes = strAllTransactionTypes.Split('#');

                // Each parser swallows its own exceptions, so a malformed segment leaves only that
                // array unchanged without setting the flag. Only a missing '#' segment reaches the
                // catch below.
                getSecIDType(arrTransactionTypes[1]);
                getRecIDType(arrTransactionTypes[0]);
                getTransNames(arrTransactionTypes[2]);
                getAccessTypes(arrTransactionTypes[3]);
                getSlotTypes(arrTransactionTypes[4]);
                getYellowKeys(arrTransactionTypes[5]);
                getLoadIndicators(arrTransactionTypes[6]);
                getRecSecDefaults(strDefaultTransactionTypes);
            }
            catch (Exception)
            {
                LaunchScreen.dataDriverCheck = true;
            }

        }

        #endregion

        #region Method to retreive Excel Name

        /// <summary>
        /// Returns the upper-cased name, or null if the call throws or returns null, because
        /// ToUpper on null throws and lands in the catch.
        /// </summary>
        public static string getExcelName()
       {
           string excelName = "";
           try
           {
               excelName = ConnectingtoDDP.GetExcelName("0");
               excelName = excelName.ToUpper();
               return excelName;
           }
           catch (Exception)
           {
               return null;
           }
       }
        #endregion

        #region Method to get Default Values from Returned String

        /// <summary>
        /// Expects three ';' segments. From the first it takes the third ':' field, and from the
        /// second and third it takes the second field. For "a:b:R;c:4;d:S" this gives RecID "R",
        /// decimal digits "4" and SecID "S".
        /// </summary>
        private static void getRecSecDefaults(string strDefaults)
        {
            try
            {
                string[] arrDefaults = strDefaults.Split(';');
                string[] arrDefaultRecID = arrDefaults[0].Split(':');
                // Assigned before the later segments are checked, so a string with only one
                // segment sets this field and nothing else.
                strDefaultRecID = arrDefaultRecID[2];

                string[] arrDefaultDecimalDigits = arrDefaults[1].Split(':');
                strDefaultDecimalDigits = arrDefaultDecimalDigits[1];

                string[] arrDefaultSecID = arrDefaults[2].Split(':');
                strDefaultSecID = arrDefaultSecID[1];
                // The Monitor and Digital fields are updated only when all three segments parsed.
                // Because errors are swallowed, a bad defaults string never sets dataDriverCheck.
                Monitor.strMonitorSecIDType = strDefaultSecID;
                Digital.strRecIDType = strDefaultRecID;
                Digital.strSecIDType = strDefaultSecID;
                Digital.strHistoricSecIDType = strDefaultSecID;
                Digital.strDecimalDigits = strDefaultDecimalDigits;

            }
            catch (Exception ex)
            { 
            
            }
        }
        #endregion

        #region Method to retreive RecIDType


        /// <summary>
        /// Unlike the other parsers, this one reads the third ':' field and does not strip '|'
        /// suffixes. For "x:y:A;B", arrRecIDType becomes ["A","B"].
        /// </summary>
        public static void getRecIDType(string recList)
        {
            try
            {
                string[] arrRecID = recList.Split(':');

                arrRecIDType = arrRecID[2].Split(';');
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Method to retreive SecIDType

        /// <summary>
        /// Takes the second ':'-separated field, splits it on ';' and stores the security ID types.
        /// A trailing ';' yields an empty last entry, stored as an empty type.
        /// </summary>
        public static void getSecIDType(string secList)
        {
            try
            {
                string[] arrSecID = secList.Split(':');
                // Only the second ':' field is used, so any text after a further ':' is dropped.
                string[] arrSec = arrSecID[1].Split(';');
                // The array is allocated from the split length, so the loop below cannot run out
                // of range.
                arrSecIDType = new string[arrSec.Length];

                for (int intValue = 0; intValue < arrSec.Length; intValue++)
                {
                    // Keeps only the text before the first '|' in each entry, or the whole entry
                    // when it has no '|'.
                    arrSecIDType[intValue] = arrSec[intValue].Split('|')[0];
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #region Method to retreive TransactionName

        /// <summary>
        /// Reads the second ':' field and splits it on ';'. For "n:A;B;", arrTransName becomes
        /// ["A","B",""].
        /// </summary>
        public static void getTransNames(string transNames)
        {
            try
            {
                string[] arrTransNames = transNames.Split(':');
                string[] arrTrans = arrTransNames[1].Split(';');
                arrTransName = new string[arrTrans.Length];

                for (int intValue = 0; intValue < arrTrans.Length; intValue++)
                {
                    arrTransName[intValue] = arrTrans[intValue];
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion


        /// <summary>
        /// Works like getTransNames on its own segment. A failure keeps the earlier arrAccessType.
        /// </summary>
        public static void getAccessTypes(string accessType)
        {
            try
            {
                string[] arrAccessTypes = accessType.Split(':');
                string[] arrAccess = arrAccessTypes[1].Split(';');
                arrAccessType = new string[arrAccess.Length];

                for (int intValue = 0; intValue < arrAccess.Length; intValue++)
                {
                    arrAccessType[intValue] = arrAccess[intValue];
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Works like getTransNames. An entry that itself contains ':' would be cut short by the
        /// first split.
        /// </summary>
        public static void getSlotTypes(string slotType)
        {
            try
            {
                string[] arrSlotTypes = slotType.Split(':');
                string[] arrSlot = arrSlotTypes[1].Split(';');
                arrSlotType = new string[arrSlot.Length];


                for (int intValue = 0; intValue < arrSlot.Length; intValue++)
                {
                    arrSlotType[intValue] = arrSlot[intValue];
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Works like getTransNames and fills arrYellowKey. A missing ':' throws and is swallowed,
        /// leaving the earlier value.
        /// </summary>
        public static void getYellowKeys(string yellowKey)
        {
            try
            {
                string[] arrYellowKeys = yellowKey.Split(':');
                string[] arrKeys = arrYellowKeys[1].Split(';');
                arrYellowKey = new string[arrKeys.Length];

                for (int intValue = 0; intValue < arrKeys.Length; intValue++)
                {
                    arrYellowKey[intValue] = arrKeys[intValue];
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Works like getTransNames and fills arrLoadIndicator from the last of the seven segments.
        /// </summary>
        public static void getLoadIndicators(string loadIndicator)
        {
            try
            {
                string[] arrLoadIndicators = loadIndicator.Split(':');
                string[] arrLoad = arrLoadIndicators[1].Split(';');
                arrLoadIndicator = new string[arrLoad.Length];

                for (int intValue = 0; intValue < arrLoad.Length; intValue++)
                {
                    arrLoadIndicator[intValue] = arrLoad[intValue];
                }
            }
            catch (Exception ex)
            {
            }
        }
    }

    #endregion

    #region UserDefined Categories 

    /// <summary>
    /// Holds four static flags, all false at start, and nothing in this file changes them.
    /// </summary>
    class UserDefinedCategories
    {
        public static bool digital = false;
        public static bool page = false;
        public static bool monitor = false;

        public static bool blnLoadImage = false;
    }

    #endregion
}
