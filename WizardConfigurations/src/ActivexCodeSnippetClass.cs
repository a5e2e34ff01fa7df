/*
 * Holds reference text for a set of session calls as public static strings, two per call: one
 * whose example is written in C# and one whose example is written in Visual Basic. Each value
 * follows the same layout: a short description, a dashed rule, the call signature, the parameter
 * notes, then an example. The example sets every argument, declares the session variable as empty,
 * creates the session object, and only then makes the call. No method in the class reads, builds
 * or changes these strings. Static field initializers set them before first use, and callers read
 * a field directly without creating an instance.
 */
using System;
using System.Linq;

namespace WizardConfigurations
{
    /// <summary>
    /// No access modifier is given, so the class is internal and only code in the same assembly (or
    /// a friend assembly) can reach its fields. Every member apart from the constructor is a static
    /// field, so instances carry no state of their own. The fields are neither readonly nor const,
    /// so an assignment from anywhere in the assembly replaces that text for every later reader in
    /// the process. The C# and Visual Basic texts for one call are separate fields, so an edit to
    /// one does not reach its partner.
    /// </summary>
    class ActivexCodeSnippetClass
    {
        #region Constructor

        /// <summary>
        /// The body is empty and sets nothing. The static string fields below are filled by their
        /// own initializers when the type is first used, not by this constructor. Reading any of
        /// them needs no instance, so calling this only produces an object with no state. Declaring
        /// it explicitly gives the same public parameterless constructor the compiler would
        /// otherwise supply.
        /// </summary>
        public ActivexCodeSnippetClass()
        {
        }

        #endregion

        #region ClassFunctions

        /// <summary>
        /// This is a verbatim string, so each doubled quote in the source becomes one quote in the
        /// value. For example, ""123"" in the source reads as "123" in the text. Line breaks are
        /// embedded with whatever line-ending characters the source file uses. The run of spaces
        /// after the opening quote forms a first line of blanks. Spaces at the end of text lines
        /// are part of the value too, so an editor that trims whitespace changes the string. The
        /// closing quote sits on its own line, so the value ends with a line break after the last
        /// dashed rule. The documented call takes two arguments: a string ProductCode and an int
        /// PageNumber.
        /// </summary>
        public static string strClearPageCsharpCode = @"                                                                              
The ClearPage function allows contributor to delete the entire contents       
of a single page.                                           
                                                           
---------------------------------------------------------------------------
                                                           
ClearPage(string ProductCode, int PageNumber);
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
*  ProductCode: This is the same monitor number. Your Bloomberg representative 
   will provide this number to you.                        
                                                           
*  PageNumber: This is the page number whose contents you want to clear.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for ClearPage function :
                                                           
---------------------------------------------------------------------------
                                                           
//For a Product Code ""123""
string ProductCode=""123"";
//For a Page Number ""111""
int PageNumber=111;
//first, initialise the session 
PriceLink.PriceLinkSession _session = null;
//create the session handler 
_session = new PriceLink.PriceLinkSessionClass();
                                                                            
//This method will delete the entire contents of a single page
_session.ClearPage(ProductCode,PageNumber);
                                                           
---------------------------------------------------------------------------
";
        /// <summary>
        /// The Visual Basic partner of the C# ClearPage text, with the same two parameters,
        /// ProductCode As String and PageNumber As Integer, in the same order. Inside this verbatim
        /// C# string, the apostrophes that start Visual Basic comments are ordinary characters and
        /// need no escaping. Only the doubled quotes collapse, so ""123"" appears as "123" in the
        /// value. The example declares the session variable as Nothing and then assigns a new
        /// session object before calling ClearPage. The call fits on one line, so no
        /// line-continuation marker is needed.
        /// </summary>
        public static string strClearPageVBCode = @"                                                                              
The ClearPage function allows contributor to delete the entire contents       
of a single page.                                           
                                                           
---------------------------------------------------------------------------
                                                           
ClearPage(ProductCode As String , PageNumber As Integer)
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
*  ProductCode: This is the same monitor number. Your Bloomberg representative 
   will provide this number to you.                        
                                                           
*  PageNumber: This is the page number whose contents you want to clear.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for ClearPage function :
                                                           
---------------------------------------------------------------------------
                                                           
'For a Product Code ""123""
Dim ProductCode As String =""123""
'For a Page Number ""111""
Dim PageNumber As Integer  =111
                                                                            
' first, initialise the session 
Dim _session As PriceLink.PriceLinkSession = Nothing
                                                                            
' create the session handler 
_session = New PriceLink.PriceLinkSessionClass()
                                                                            
'This method will delete the entire contents of a single page
_session.ClearPage(ProductCode, PageNumber)
                                                           
---------------------------------------------------------------------------
";
        /// <summary>
        /// Documents a six-argument call: ProductCode, PageNumber, Data, TotalRows, TotalColumns
        /// and ForceThrough. By the parameter notes, TotalColumns sets how many characters of Data
        /// go on each row, and TotalRows sets how many rows there are. The notes' own case: 80
        /// characters with TotalColumns 40 and TotalRows 2 puts characters 1 to 40 on row 1 and 41
        /// to 80 on row 2. Under that rule, the example's TotalRows 24 and TotalColumns 80 allow up
        /// to 24 × 80 = 1920 characters. The signature spans two text lines, while the example call
        /// is a single line.
        /// </summary>
        public static string strUpdateWholePageCSharpCode = @"                                                                              
The UpdateWholePage function allows contributor to update the page beginning  
in row 0, column 0.                                          
                                                           
---------------------------------------------------------------------------
                                                           
UpdateWholePage(string ProductCode, int PageNumber, string Data, 
 int TotalRows, int TotalColumns, bool ForceThrough);
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
                                                                            
*  ProductCode: This is the same monitor number. Your Bloomberg representative 
   will provide this number to you.                        
                                                           
*  PageNumber: This is the page number where you want the update to appear.
                                                           
*  Data: This is the actual string of text you want to publish to the page.
                                                           
*  TotalRows: This field specifies the number of rows in the update. Pricelink 
   uses this parameter internally to split up the Data parameter into a series 
   of rows. This value should be between 1 and the maximum number of row that 
   a page will accept.                             
                                                           
*  TotalColumns: This field indicates the number of columns in each row.
   Pricelink uses this parameter internally to split up the Data parameter
   into a series of rows. This value should be between 1 and the maximum 
   number of columns that a page will accept. For instance, if contributor
   send a string of text that is 80 characters long and you 
   TotalColumns parameter is 40, the first 40 characters in your string
   will appear in row 1, and the following 40 characters will appear 
   in row 2 (assuming you sent a 2 in your TotalRows parameter)
                                                           
* ForceThrough: This Boolean field defines whether the update should be sent 
  even if the data being published is not different from what is already 
  displayed in the Bloomberg monitor. If this field is set to True, the update
  will flow through even if it is a duplicate update.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for UpdateWholePage function :
                                                           
---------------------------------------------------------------------------
                                                           
//For a Product Code ""123""
string ProductCode=""123"";
//For a Page Number ""111""
int PageNumber=111;
//For a Data ""12/25/2010""
string Data=""12/25/2010"";
//For a Total Rows ""24""
int TotalRows=24;
//For a Total Columns ""80""
int TotalColumns=80;
//For a ForceThrough ""false""
bool ForceThrough=false;
                                                                            
// first, initialise the session 
PriceLink.PriceLinkSession _session = null;
                                                                            
// create the session handler 
_session = new PriceLink.PriceLinkSessionClass();
                                                                            
//Whole page will be updated 
_session.UpdateWholePage(ProductCode,PageNumber,Data,TotalRows,TotalColumns,ForceThrough);
                                                           
---------------------------------------------------------------------------
";
        /// <summary>
        /// The Visual Basic partner of the C# UpdateWholePage text, with the same six parameters in
        /// the same order. Whitespace at the start of a line is kept exactly in a verbatim string.
        /// The space before "Dim ForceThrough" is therefore part of the value and shows when the
        /// text is displayed or pasted. The example call fits on one line, so unlike the longer
        /// Visual Basic examples below it needs no " _" continuation marker.
        /// </summary>
        public static string strUpdateWholePageVBCode = @"                                                                              
The UpdateWholePage function allows contributor to update the page beginning  
in row 0, column 0.                                          
                                                           
---------------------------------------------------------------------------
                                                           
UpdateWholePage(ProductCode As String ,PageNumber As Integer ,Data As String ,
TotalRows As Integer ,TotalColumns As Integer ,ForceThrough As Boolean)
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
                                                                            
*  ProductCode: This is the same monitor number. Your Bloomberg representative 
   will provide this number to you.                        
                                                           
*  PageNumber: This is the page number where you want the update to appear.
                                                           
*  Data: This is the actual string of text you want to publish to the page.
                                                           
*  TotalRows: This field specifies the number of rows in the update. Pricelink 
   uses this parameter internally to split up the Data parameter into a series 
   of rows. This value should be between 1 and the maximum number of row that 
   a page will accept.                             
                                                           
*  TotalColumns: This field indicates the number of columns in each row.
   Pricelink uses this parameter internally to split up the Data parameter
   into a series of rows. This value should be between 1 and the maximum 
   number of columns that a page will accept. For instance, if contributor
   send a string of text that is 80 characters long and you 
   TotalColumns parameter is 40, the first 40 characters in your string
   will appear in row 1, and the following 40 characters will appear 
   in row 2 (assuming you sent a 2 in your TotalRows parameter)
                                                           
* ForceThrough: This Boolean field defines whether the update should be sent 
  even if the data being published is not different from what is already 
  displayed in the Bloomberg monitor. If this field is set to True, the update
  will flow through even if it is a duplicate update.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for UpdateWholePage function :
                                                           
---------------------------------------------------------------------------
                                                           
'For a Product Code ""123""
Dim ProductCode As String =""123""
'For a Page Number ""111""
Dim PageNumber As Integer =111
'For a Data ""12/25/2010""
Dim Data As String =""12/25/2010""
'For a Total Rows ""24""
Dim TotalRows As Integer =24
'For a Total Columns ""80""
Dim TotalColumns As Integer =80
'For a ForceThrough ""false""
 Dim ForceThrough As Boolean =false
                                                                            
' first, initialise the session 
Dim _session As PriceLink.PriceLinkSession = Nothing
                                                                            
' create the session handler 
_session = New PriceLink.PriceLinkSessionClass()
                                                                            
' Whole page will be updated 
_session.UpdateWholePage(ProductCode,PageNumber,Data,TotalRows,TotalColumns,ForceThrough)
                                            
---------------------------------------------------------------------------
";
        /// <summary>
        /// Documents an eight-argument call. It has the six UpdateWholePage parameters, plus Rows
        /// and Columns inserted after Data to give the starting cell. By the notes, Rows counts
        /// from 0 within a 23-row page that includes the header, so it ranges from 0 to 22. With
        /// the example's Rows 4 and Columns 8, the text would start at row 4, column 8 instead of
        /// at row 0, column 0. The signature line runs straight into the dashed rule without a
        /// blank line between them. The C# call spans two lines with no marker, because the
        /// statement ends only at its semicolon.
        /// </summary>
        public static string strUpdatePartialPageCSharpCode = @"                                                                              
The UpdatePartialPage function allows contributor to update any section
of the page.                                          
                                                           
---------------------------------------------------------------------------
                                                           
UpdatePartialPage(string ProductCode, int PageNumber, string Data, int Rows, int Columns, int TotalRows, int TotalColumns, bool ForceThrough);                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
                                                                            
*  ProductCode: This is the same monitor number. Your Bloomberg representative 
   will provide this number to you.                        
                                                           
*  PageNumber: This is the page number where you want the update to appear.
                                                           
*  Data: This is the actual string of text you want to publish to the page.
                                                           
*  Rows: This is the row number where you want the string of text to start.
   Typically, a Bloomberg page will have 23 rows including the header. This 
   parameter can have a value between 0 and 22.
                                                           
*   Columns:This is the column number where you want the string of text 
   to start. Typically, a Bloomberg page will have 79 columns. This 
   parameter can have a value between 0 and 79.
                                                           
*  TotalRows: This field should be left empty as it is reserved for 
   future development.
                                                           
*  TotalColumns: This field should be left empty as it is reserved for
   future development.
                                                           
* ForceThrough: This Boolean field defines whether the update should be sent 
  even if the data being published is not different from what is already 
  displayed in the Bloomberg monitor. If this field is set to True, the update
  will flow through even if it is a duplicate update.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for UpdateWholePage function :
                                                           
---------------------------------------------------------------------------
                                                           
//For a Product Code ""123""
string ProductCode=""123"";
//For a Page Number ""111""
int PageNumber=111;
//For a Data ""12/25/2010""
string Data=""12/25/2010"";
//For a Rows ""4""
int Rows=4;
//For a Columns ""8""
int Columns=8;
//For a Total Rows ""24""
int TotalRows=24;
//For a Total Columns ""80""
int TotalColumns=80;
//For a ForceThrough ""false""
bool ForceThrough=false;
                                                                            
// first, initialise the session 
PriceLink.PriceLinkSession _session = null;
                                                                            
// create the session handler 
_session = new PriceLink.PriceLinkSessionClass();
                                                                            
// Only the partial section of page will be updated 
_session.UpdatePartialPage(ProductCode,PageNumber,Data,Rows,Columns,TotalRows,
TotalColumns,ForceThrough);
                                                           
---------------------------------------------------------------------------
";
        /// <summary>
        /// The Visual Basic partner of the C# UpdatePartialPage text, with the same eight
        /// parameters in the same order. The example call is split across two lines, and the first
        /// line ends in " _", which Visual Basic needs to join the two lines into one statement.
        /// Any edit that reflows this call must keep that marker at the end of each line except the
        /// last. Otherwise the snippet no longer compiles when pasted as shown. The signature above
        /// is prose, not code, so its three lines carry no marker.
        /// </summary>
        public static string strUpdatePartialPageVBCode = @"                                                                              
The UpdatePartialPage function allows contributor to update any section
of the page.                                          
                                                           
---------------------------------------------------------------------------
                                                           
UpdatePartialPage(ProductCode As String , PageNumber As Integer , Data As String ,
Rows As Integer ,Columns As Integer , TotalRows As Integer , TotalColumns As Integer ,
ForceThrough As Boolean)                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
                                                                            
*  ProductCode: This is the same monitor number. Your Bloomberg representative 
   will provide this number to you.                        
                                                           
*  PageNumber: This is the page number where you want the update to appear.
                                                           
*  Data: This is the actual string of text you want to publish to the page.
                                                           
*  Rows: This is the row number where you want the string of text to start.
   Typically, a Bloomberg page will have 23 rows including the header. This 
   parameter can have a value between 0 and 22.
                                                           
*   Columns:This is the column number where you want the string of text 
   to start. Typically, a Bloomberg page will have 79 columns. This 
   parameter can have a value between 0 and 79.
                                                           
*  TotalRows: This field should be left empty as it is reserved for 
   future development.
                                                           
*  TotalColumns: This field should be left empty as it is reserved for
   future development.
                                                           
* ForceThrough: This Boolean field defines whether the update should be sent 
  even if the data being published is not different from what is already 
  displayed in the Bloomberg monitor. If this field is set to True, the update
  will flow through even if it is a duplicate update.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for UpdateWholePage function :
                                                           
---------------------------------------------------------------------------
                                                           
'For a Product Code ""123""
Dim ProductCode As String =""123""
'For a Page Number ""111""
Dim PageNumber As Integer =111
'For a Data ""12/25/2010""
Dim Data As String =""12/25/2010""
'For a Rows ""4""
Dim Rows As Integer =4
'For a Columns ""8""
Dim Columns As Integer =8
'For a Total Rows ""24""
Dim TotalRows As Integer =24
'For a Total Columns ""80""
Dim TotalColumns As Integer =80
'For a ForceThrough ""false""
 Dim ForceThrough As Boolean =false
                                                                            
' first, initialise the session 
Dim _session As PriceLink.PriceLinkSession = Nothing
                                                                            
' create the session handler 
_session = New PriceLink.PriceLinkSessionClass()
                                                                            
' Only the partial section of page will be updated 
_session.UpdatePartialPage(ProductCode,PageNumber,Data,Rows,Columns,TotalRows, _
TotalColumns,ForceThrough)
                                                           
---------------------------------------------------------------------------
";

        /// <summary>
        /// Documents an eight-argument call: SecurityId, Value, TransactionType, SecurityType,
        /// SecurityIdType, DateandTime, Precision and ForceThrough. Value is a string even though
        /// it carries a number. By the notes, SecurityIdType names are written in upper case. In
        /// the example, DateandTime is built with Convert.ToDateTime from text. That method parses
        /// using the current culture's formats, so the order in which the example's day and month
        /// are read depends on the machine where the snippet runs. The C# call spans two lines and
        /// ends at its semicolon.
        /// </summary>
        public static string strDigitalPageCSharpCode = @"                                                                              
The Contribute function allows contributor to send digital prices to        
Bloomberg for display in monitors.                                          
                                                           
---------------------------------------------------------------------------
                                                           
Contribute(string SecurityId, string Value, string TransactionType, string SecurityType, string SecurityIdType, System.DateTime DateandTime,int  Precision, bool ForceThrough); 
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
* SecurityId: This is actual identifier of the security contributor want to 
  send the price for.
                                                                               
* Value: This is actual number/price contributor want to send.        
                                                                               
* TransactionType: This field defines what the number in the value field 
  represents.The most common transaction types are Bid,Ask,AskSize,
  BidSize,BidYield and AskYield for a complete list of transaction types.
                                                                               
* SecurityType:This field specifies the feed's slot you will be using to send 
  prices to Bloomberg. This parameter could take the values Bond  for the 
  Fixed Income slot, Forex for the Currency slot, or Oddbond for the
  Oddbond slot. Your Bloomberg representative will tell you what Slot you
  should use.
                                                                               
* SecurityIdType: This is the identifier type used in the SecurityId field.
  In this case, you should spell out the identifier type in upper case
  (i.e. ""CUSIP"", ""ISIN"", ""VALOREN"", etc) 
                                                                               
* DateAndTime: This field should be left empty as it is reserved for future 
  development.
                                                           
* Precision: This field specifies the number of decimal places sent.
                                                           
* ForceThrough: This Boolean field defines whether the update should be sent 
  even if the data being published is not different from what is already 
  displayed in the Bloomberg monitor. If this field is set to True, the update
  will flow through even if it is a duplicate update.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for Contribute function :
                                                           
---------------------------------------------------------------------------
                                                           
//For a Security Id ""G01201010101""
string SecurityId=""G01201010101"";
//For a Value ""25""
string Value=""25"";
//For a Transaction Type ""BID""
string TransactionType=""BID"";
//For a SecurityType ""Bond""
string SecurityType=""Bond"";
//For a Security Id Type ""ISIN""
string SecurityIdType=""ISIN"";
//For a Date and Time ""12/25/2010 12:00PM""
System.DateTime DateandTime=Convert.ToDateTime(""12/25/2010 12:00PM"");
//For a Precision ""-1""
int Precision=-1;
//For a ForceThrough ""false""
bool ForceThrough=false;
                                                                            
// first, initialise the session 
PriceLink.PriceLinkSession _session = null;
                                                                            
// create the session handler 
_session = new PriceLink.PriceLinkSessionClass();
                                                                            
//Digital prices will be contributed to bloomberg
_session.Contribute(SecurityId,Value,TransactionType,
SecurityType,SecurityIdType,DateandTime,Precision,ForceThrough);
                                                           
---------------------------------------------------------------------------
";

        /// <summary>
        /// The Visual Basic partner of the C# Contribute text, with the same eight parameters in
        /// the same order. Each example declaration except the call begins with a leading space,
        /// and that space is kept in the value. The call is split after TransactionType with a " _"
        /// continuation marker, which must stay at that line's end if the call is reflowed. The
        /// Visual Basic Convert.ToDateTime call parses its text with the current culture, just as
        /// in the C# example.
        /// </summary>
        public static string strDigitalPageVBCode = @"                                                                              
The Contribute function allows contributor to send digital prices to        
Bloomberg for display in monitors.                                          
                                                           
---------------------------------------------------------------------------
                                                           
Contribute(SecurityId As String, Value As String, TransactionType As String, 
SecurityType As String, SecurityIdType As String, DateandTime As System.DateTime, Precision As Integer, ForceThrough As Boolean)
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
* SecurityId: This is actual identifier of the security contributor want to 
  send the price for.
                                                                               
* Value: This is actual number/price contributor want to send.        
                                                                               
* TransactionType: This field defines what the number in the value field 
  represents.The most common transaction types are Bid,Ask,AskSize,
  BidSize,BidYield and AskYield for a complete list of transaction types.
                                                                               
* SecurityType:This field specifies the feed's slot you will be using to send 
  prices to Bloomberg. This parameter could take the values Bond  for the 
  Fixed Income slot, Forex for the Currency slot, or Oddbond for the
  Oddbond slot. Your Bloomberg representative will tell you what Slot you
  should use.
                                                                               
* SecurityIdType: This is the identifier type used in the SecurityId field.
  In this case, you should spell out the identifier type in upper case
  (i.e. ""CUSIP"", ""ISIN"", ""VALOREN"", etc) 
                                                                               
* DateAndTime: This field should be left empty as it is reserved for future 
  development.
                                                           
* Precision: This field specifies the number of decimal places sent.
                                                           
* ForceThrough: This Boolean field defines whether the update should be sent 
  even if the data being published is not different from what is already 
  displayed in the Bloomberg monitor. If this field is set to True, the update
  will flow through even if it is a duplicate update.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for Contribute function :
                                                           
---------------------------------------------------------------------------
                                                           
'For a Security Id ""G01201010101""
 Dim SecurityId As String =""G01201010101""
'For a Value ""25""
 Dim Value As String =""25""
'For a Transaction Type ""BID""
 Dim TransactionType As String =""BID""
'For a SecurityType ""Bond""
 Dim SecurityType As String =""Bond""
'For a Security Id Type ""ISIN""
 Dim SecurityIdType As String =""ISIN""
'For a Date and Time ""12/25/2010 12:00PM""
 Dim DateandTime As System.DateTime =Convert.ToDateTime(""12/25/2010 12:00PM"")
'For a Precision ""-1""
 Dim Precision As Integer =-1
'For a ForceThrough ""false""
 Dim ForceThrough As Boolean =false
                                                                            
'first, initialise the session 
Dim _session As PriceLink.PriceLinkSession = Nothing
                                                                            
'send the Contribute 
_session = New PriceLink.PriceLinkSessionClass()
                                                                            
'Digital prices will be contributed to bloomberg
_session.Contribute(SecurityId, Value, TransactionType, _
SecurityType, SecurityIdType, DateandTime, Precision, ForceThrough)
                                                           
---------------------------------------------------------------------------
";

        /// <summary>
        /// Documents the largest call in the class, with fourteen arguments. PageNumber and
        /// LineNumber place the security on a given page and row. These are the two parameters that
        /// the SortByMaturity text below leaves out. The slot letters appear here in single quotes,
        /// which need no escaping in a verbatim string. The curly apostrophe in "contributor’s" is
        /// a non-ASCII character, so the value keeps it only if the source file is read with its
        /// actual encoding. The C# call spans four lines and ends at its semicolon.
        /// </summary>
        public static string strMonitorBenchmarkCSharpCode = @"                                                                              
MonitorBenchmark allow you to Add 
and Delete securities to and from a given monitor. In addition, they 
allow you to Modify text fields related to those securities such as the 
Short Name, Comment and Benchmark Description fields. The MonitorBenchmark
sub should be used when you want to specify the page and the row where a 
particular instrument should appear in a monitor. 
                                                           
---------------------------------------------------------------------------
                                                           
MonitorBenchMark(string Slot, string SecurityId,
int AccessType, string MonitorId, int MonitorNumber,
int PageNumber, int LineNumber, string LoadIndicator, int YellowKey,
string SecurityShortname, string SecurityComment,
string BenchmarkSecurityId,
int BenchmarkAccessType, string BenchmarkDescription);
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                                            
*  Slot: This field specifies the feed's slot you will be using to send 
   prices to Bloomberg. This parameter could take the values  'F' for 
   the Fixed Income slot, 'C' for the Currency slot,or 'O' for the 
   Oddbond slot. Your Bloomberg representative will tell you what Slot 
   you should use.
                                                                            
*  SecurityId: This is the actual identifier of the security that you 
   want to add, delete, or modify in the monitor.
                                                                            
*  AccessType: This is a number that specifies the identifier type in use.
   The most commonly used access types are 23 for Cusips, 33 for Isins, and 
   31 for Tickers. 
                                                                            
*  MonitorId: This is a unique number identifying the contributor’s Bloomberg 
   Monitor page. Your Bloomberg representative will provide this 
   number to you.
                                                                            
*  MonitorNumber: A numeric identifier dedicated to an individual Contributor 
   per Monitor ID. Your Bloomberg representative will provide this number 
   to you.
                                                                            
*  PageNumber (MonitorBenchmark sub only):This is the page number, within 
   that monitor, where you want the security to be added to/deleted from.
                                                                            
*  LineNumber (MonitorBenchmark sub only) : This is the row number, within 
   that page, where you want the security to added to/deleted from. 
                                                                            
*  LoadIndicator: This 1-character field indicates what you want to do 
   with the instrument. Use 'A' to Add the security, use 'D' to delete 
   the security and use 'M' to Modify one of the text fields of a 
   security already loaded in the monitor.
                                                                            
*  YellowKey: This field specifies the type of Security or Yellow Key you are 
   contributing. The most commonly used Yellow Keys are '7' for US government 
   bonds, '8' for any non US Government bonds, and 'A' for currency tickers.
   For a complete list of yellow keys, please refer to Table 3.
                                                                            
*  SecurityShortName: This 14-character optional field can be used to send a 
   custom description for the instrument. If you chose not to send data in 
   this field, the monitor will display the standard description of the 
   instrument. In the case of bonds, that standard description is the ticker,
   coupon and maturity 
                                                                       
*  SecurityComment: This is a 30-character optional text field. This field can 
   be set to display in a monitor in any specific column.
                                                                           
*  BenchmarkSecurityId: This is an optional field. If you are quoting 
   in spreads,as opposed to prices or yields, you can use this field to send 
   the actual identifier of the corresponding benchmark security.
                                                                            
*  BenchmarkAccessType: This is a number that specifies the identifier type 
   in use. The most commonly used access types are 23 for Cusips, 33 for Isins 
   and 31 for Tickers. For a complete list of access types, please refer 
   to Table 2. You should only send data in this field if you are sending a 
   BenchmarkSecurityId.
                                                               
*  BenchmarkDescription: This 20-character optional field can be used to send 
   a custom description for the Benchmark. You should only send data in this 
   field if you are sending a BenchmarkSecurityId 
                                                                                   
                                                           
---------------------------------------------------------------------------
                                                           
 Example for MonitorBenchMark function :
                                                           
---------------------------------------------------------------------------
                                                           
//For a Slot Type ""BOND""
string Slot=""BOND"";
//For a Security Id ""G01201010101""
string SecurityId=""G01201010101"";
//For a Access Type ""11""
int AccessType=11; 
//For a Monitor Id ""121""
string MonitorId=""121"";
//For a Monitor Number ""12""
int MonitorNumber=12;
//For a Page Number ""2""
int PageNumber=2;
//For a Line Number ""3""
int LineNumber=3;
//For a Load Indicator ""Update""
string LoadIndicator=""Update"";
//For a Yellow Key ""2""
int YellowKey=2;
//For a Security Shortname ""Any String""
string SecurityShortname=""Any String"";
//For a Security Comment ""Done""
string SecurityComment=""Done"";
//For a Benchmark Security Id ""G01201010101""
string BenchmarkSecurityId=""G01201010101"";
//For a Benchmark Access Type ""11""
int BenchmarkAccessType=11;
//For a Benchmark Description ""send to DDP""
string BenchmarkDescription=""send to DDP"";
                                                                            
// first, initialise the session 
PriceLink.PriceLinkSession _session = null;
                                                                            
// create the session handler 
_session = new PriceLink.PriceLinkSessionClass();
                                                                            
//This method is used to Add and Delete securities to and from given monitor 
_session.MonitorBenchmark(Slot,SecurityId,AccessType,MonitorId,MonitorNumber,
PageNumber,LineNumber,LoadIndicator,YellowKey,SecurityShortname,
SecurityComment,BenchmarkSecurityId,BenchmarkAccessType,
BenchmarkDescription);
                                                           
---------------------------------------------------------------------------
";

        /// <summary>
        /// The Visual Basic partner of the C# MonitorBenchmark text, with the same fourteen
        /// parameters in the same order. Unlike the C# text, this one writes the slot and load
        /// letters as doubled quotes, so they read as "F", "C", "O", "A", "D" and "M" in the value.
        /// The call spans three lines, and each of the first two ends in " _", which Visual Basic
        /// needs to continue the statement. The value also contains the non-ASCII curly apostrophe,
        /// so it depends on the file's encoding.
        /// </summary>
        public static string strMonitorBenchmarkVBCode = @"                                                                              
MonitorBenchmark allow you to Add 
and Delete securities to and from a given monitor. In addition, they 
allow you to Modify text fields related to those securities such as the 
Short Name, Comment and Benchmark Description fields. The MonitorBenchmark
sub should be used when you want to specify the page and the row where a 
particular instrument should appear in a monitor. 
                                                           
---------------------------------------------------------------------------
                                                           
 MonitorBenchMark(Slot As String , SecurityId As String ,
 AccessType As Integer , MonitorId As String , MonitorNumber As Integer , 
 PageNumber As Integer , LineNumber As Integer , LoadIndicator As String , 
 YellowKey As Integer , SecurityShortname As String , 
 SecurityComment As String , BenchmarkSecurityId As String ,
 BenchmarkAccessType As Integer , BenchmarkDescription As String)
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                                            
*  Slot: This field specifies the feed's slot you will be using to send 
   prices to Bloomberg. This parameter could take the values  ""F"" for 
   the Fixed Income slot, ""C"" for the Currency slot,or ""O"" for the 
   Oddbond slot. Your Bloomberg representative will tell you what Slot 
   you should use.
                                                                            
*  SecurityId: This is the actual identifier of the security that you want 
   to add, delete, or modify in the monitor.
                                                                            
*  AccessType: This is a number that specifies the identifier type in use.
   The most commonly used access types are 23 for Cusips, 33 for Isins, and 
   31 for Tickers. 
                                                                            
*  MonitorId: This is a unique number identifying the contributor’s Bloomberg 
   Monitor page. Your Bloomberg representative will provide this 
   number to you.
                                                                            
*  MonitorNumber: A numeric identifier dedicated to an individual Contributor 
   per Monitor ID. Your Bloomberg representative will provide this 
   number to you.
                                                                            
*  PageNumber (MonitorBenchmark sub only):This is the page number, within 
   that monitor, where you want the security to be added to/deleted from.
                                                                            
*  LineNumber (MonitorBenchmark sub only) : This is the row number, within 
   that page, where you want the security to added to/deleted from. 
                                                                            
*  LoadIndicator: This 1-character field indicates what you want to do 
   with the instrument. Use ""A"" to Add the security, use ""D"" to delete 
   the security and use ""M"" to Modify one of the text fields of a 
   security already loaded in the monitor.
                                                                            
*  YellowKey: This field specifies the type of Security or Yellow Key you are 
   contributing. The most commonly used Yellow Keys are ""7"" for US government 
   bonds, ""8"" for any non US Government bonds, and ""A"" for currency tickers.
   For a complete list of yellow keys, please refer to Table 3.
                                                                            
*  SecurityShortName: This 14-character optional field can be used to send a 
   custom description for the instrument. If you chose not to send data in 
   this field, the monitor will display the standard description of the 
   instrument. In the case of bonds, that standard description is the ticker,
   coupon and maturity 
                                                                       
*  SecurityComment: This is a 30-character optional text field. This field can 
   be set to display in a monitor in any specific column.
                                                                           
*  BenchmarkSecurityId: This is an optional field. If you are quoting in 
   spreads as opposed to prices or yields, you can use this field to send 
   the actual identifier of the corresponding benchmark security.
                                                                            
*  BenchmarkAccessType: This is a number that specifies the identifier type 
   in use. The most commonly used access types are 23 for Cusips, 33 for Isins 
   and 31 for Tickers. For a complete list of access types, please refer 
   to Table 2. You should only send data in this field if you are sending a 
   BenchmarkSecurityId.
                                                               
*  BenchmarkDescription: This 20-character optional field can be used to send 
   a custom description for the Benchmark. You should only send data in 
   this field if you are sending a BenchmarkSecurityId 
                                                                                   
                                                           
---------------------------------------------------------------------------
                                                           
 Example for MonitorBenchmark function :
                                                           
---------------------------------------------------------------------------
                                                           
'For a Slot Type ""BOND""
Dim Slot As String =""BOND""
'For a Security Id ""G01201010101""
Dim SecurityId As String =""G01201010101""
'For a Access Type ""11""
Dim AccessType As Integer =11
'For a Monitor Id ""121""
Dim MonitorId As String =121
'For a Monitor Number ""12""
Dim MonitorNumber As Integer =12
'For a Page Number ""2""
Dim PageNumber As Integer =2
'For a Line Number ""3""
Dim LineNumber As Integer =3
'For a Load Indicator ""Update""
Dim LoadIndicator As String =""Update""
'For a Yellow Key ""2""
Dim YellowKey As Integer =2
'For a Security Shortname ""Any String""
Dim SecurityShortname As String =""Any String""
'For a Security Comment ""Done""
Dim SecurityComment As String =""Done""
'For a Benchmark Security Id ""G01201010101""
Dim BenchmarkSecurityId As String =""G01201010101""
'For a Benchmark Access Type ""11""
Dim BenchmarkAccessType As Integer =11
'For a Benchmark Description ""send to DDP""
Dim BenchmarkDescription As String =""send to DDP""
                                                                            
' first, initialise the session 
Dim _session As PriceLink.PriceLinkSession = Nothing
                                                                            
' send the Contribute 
_session = New PriceLink.PriceLinkSessionClass()
                                                                            
'This method is used to Add and Delete securities to and from given monitor 
_session.MonitorBenchmark(Slot,SecurityId,AccessType,MonitorId,MonitorNumber, _
PageNumber,LineNumber,LoadIndicator,YellowKey,SecurityShortname, _
SecurityComment, BenchmarkSecurityId, BenchmarkAccessType,BenchmarkDescription)
                                                           
---------------------------------------------------------------------------
";

        /// <summary>
        /// Documents a twelve-argument call, which is the fourteen MonitorBenchmark parameters
        /// minus PageNumber and LineNumber. Every remaining parameter keeps its MonitorBenchmark
        /// position, so MonitorNumber is followed directly by LoadIndicator. By the description,
        /// the monitor places the security itself in maturity order, which is why no page or row is
        /// passed. Here the slot letters are written with doubled quotes, so they read as "F", "C"
        /// and "O" in the value. The C# call spans three lines.
        /// </summary>
        public static string strBenchmarkSortByMaturityCSharpCode = @"                                                                              
MonitorBenchmarkSortByMaturity allow you to Add 
and Delete securities to and from a given monitor. In addition, they 
allow you to Modify text fields related to those securities such as the 
Short Name, Comment and Benchmark Description fields. 
MonitorBenchmarkSortByMaturity sub should be used when you want 
the list of instruments in the page is sort by maturity. As a result, 
the ByMaturity sub uses fewer parameters.
                                                           
---------------------------------------------------------------------------
                                                           
                                                                           
MonitorBenchmarkSortByMaturity(string Slot, string SecurityId, int AccessType,
string MonitorId, int MonitorNumber, string LoadIndicator, int YellowKey,
string SecurityShortname, string SecurityComment, string BenchmarkSecurityId,
int BenchmarkAccessType, string BenchmarkDescription);                                                                            
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                                            
*  Slot: This field specifies the feed's slot you will be using to send 
   prices to Bloomberg. This parameter could take the values  ""F"" for 
   the Fixed Income slot, ""C"" for the Currency slot,or ""O"" for the 
   Oddbond slot. Your Bloomberg representative will tell you what Slot 
   you should use.
                                                                            
*  SecurityId: This is the actual identifier of the security that you 
   want to add, delete, or modify in the monitor.
                                                                            
*  AccessType: This is a number that specifies the identifier type in use.
   The most commonly used access types are 23 for Cusips, 33 for Isins, and 
   31 for Tickers. 
                                                                            
*  MonitorId: This is a unique number identifying the contributor’s Bloomberg 
   Monitor page. Your Bloomberg representative will provide this 
   number to you.
                                                                            
*  MonitorNumber: A numeric identifier dedicated to an individual Contributor 
   per Monitor ID. Your Bloomberg representative will provide this number 
   to you.
                                                                            
*  LoadIndicator: This 1-character field indicates what you want to do 
   with the instrument. Use ""A"" to Add the security, use ""D"" to delete 
   the security and use ""M"" to Modify one of the text fields of a 
   security already loaded in the monitor.
                                                                            
*  YellowKey: This field specifies the type of Security or Yellow Key you are 
   contributing. The most commonly used Yellow Keys are ""7"" for US government 
   bonds, ""8"" for any non US Government bonds, and ""A"" for currency tickers.
   For a complete list of yellow keys, please refer to Table 3.
                                                                            
*  SecurityShortName: This 14-character optional field can be used to send a 
   custom description for the instrument. If you chose not to send data in 
   this field, the monitor will display the standard description of the 
   instrument. In the case of bonds, that standard description is the ticker,
   coupon and maturity 
                                                                       
*  SecurityComment: This is a 30-character optional text field. This field can 
   be set to display in a monitor in any specific column.
                                                                           
*  BenchmarkSecurityId: This is an optional field. If you are quoting 
   in spreads,as opposed to prices or yields, you can use this field to send 
   the actual identifier of the corresponding benchmark security.
                                                                            
*  BenchmarkAccessType: This is a number that specifies the identifier type 
   in use. The most commonly used access types are 23 for Cusips, 33 for Isins 
   and 31 for Tickers. For a complete list of access types, please refer 
   to Table 2. You should only send data in this field if you are sending a 
   BenchmarkSecurityId.
                                                               
*  BenchmarkDescription: This 20-character optional field can be used to send 
   a custom description for the Benchmark. You should only send data in this 
   field if you are sending a BenchmarkSecurityId 
                                                                                   
                                                           
---------------------------------------------------------------------------
                                                           
 Example for MonitorBenchmarkSortByMaturity function :
                                                           
---------------------------------------------------------------------------
                                                           
//For a Slot Type ""BOND""
string Slot=""BOND"";
//For a Security Id ""G01201010101""
string SecurityId=""G01201010101"";
//For a Access Type ""11""
int AccessType=11;
//For a Monitor Id ""121""
string MonitorId=""121"";
//For a Monitor Number ""12""
int MonitorNumber=12;
//For a Load Indicator ""Update""
string LoadIndicator=""Update"";
//For a Yellow Key ""2""
int YellowKey=2;
//For a Security Shortname ""Any String""
string SecurityShortname=""Any String"";
//For a Security Comment ""Done""
string SecurityComment=""Done"";
//For a Benchmark Security Id ""G01201010101""
string BenchmarkSecurityId=""G01201010101"";
//For a Benchmark Access Type ""11""
int BenchmarkAccessType=11;
//For a Benchmark Description ""send to DDP""
string BenchmarkDescription=""send to DDP"";
                                                                            
// first, initialise the session 
PriceLink.PriceLinkSession _session = null;
                                                                            
// create the session handler 
_session = new PriceLink.PriceLinkSessionClass();
                                                                            
//This method is used to Add and Delete securities to and from given monitor 
_session.MonitorBenchmarkSortByMaturity(Slot,SecurityId,AccessType,MonitorId,
MonitorNumber,LoadIndicator,YellowKey,SecurityShortname,SecurityComment,
BenchmarkSecurityId,BenchmarkAccessType,BenchmarkDescription);
                                                           
---------------------------------------------------------------------------
";

        /// <summary>
        /// The Visual Basic partner of the C# MonitorBenchmarkSortByMaturity text, with the same
        /// twelve parameters in the same order. The heading lines spell the name with a capital M
        /// in "BenchMark", while the example call uses the same spelling as the C# text. The call
        /// spans three lines, and the first two end in " _" so Visual Basic reads them as one
        /// statement. The curly apostrophe in the MonitorId note makes the value depend on the
        /// source file's encoding.
        /// </summary>
        public static string strBenchmarkSortByMaturityVBCode = @"                                                                              
MonitorBenchmarkSortByMaturity allow you to Add 
and Delete securities to and from a given monitor. In addition, they 
allow you to Modify text fields related to those securities such as the 
Short Name, Comment and Benchmark Description fields.
MonitorBenchmarkSortByMaturity sub should be used when you want 
the list of instruments in the page is sort by maturity. As a result, 
the ByMaturity sub uses fewer parameters.
                                                           
---------------------------------------------------------------------------
                                                           
MonitorBenchMarkSortByMaturity(Slot As String , SecurityId As String ,
AccessType As Integer , MonitorId As String , MonitorNumber As Integer ,
LoadIndicator As String , YellowKey As Integer , SecurityShortname As String,
SecurityComment As String ,BenchmarkSecurityId As String ,
BenchmarkAccessType As Integer , BenchmarkDescription As String)
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                                            
*  Slot: This field specifies the feed's slot you will be using to send 
   prices to Bloomberg. This parameter could take the values  ""F"" for 
   the Fixed Income slot, ""C"" for the Currency slot,or 'O' for the 
   Oddbond slot. Your Bloomberg representative will tell you what Slot 
   you should use.
                                                                            
*  SecurityId: This is the actual identifier of the security that you 
   want to add, delete, or modify in the monitor.
                                                                            
*  AccessType: This is a number that specifies the identifier type in use.
   The most commonly used access types are 23 for Cusips, 33 for Isins, and 
   31 for Tickers. 
                                                                            
*  MonitorId: This is a unique number identifying the contributor’s Bloomberg 
   Monitor page. Your Bloomberg representative will provide this 
   number to you.
                                                                            
*  MonitorNumber: A numeric identifier dedicated to an individual Contributor 
   per Monitor ID. Your Bloomberg representative will provide this number 
   to you.
                                                                            
*  LoadIndicator: This 1-character field indicates what you want to do 
   with the instrument. Use ""A"" to Add the security, use ""D"" to delete 
   the security and use ""M"" to Modify one of the text fields of a 
   security already loaded in the monitor.
                                                                            
*  YellowKey: This field specifies the type of Security or Yellow Key you are 
   contributing. The most commonly used Yellow Keys are ""7"" for US government 
   bonds, ""8"" for any non US Government bonds, and ""A"" for currency tickers.
   For a complete list of yellow keys, please refer to Table 3.
                                                                            
*  SecurityShortName: This 14-character optional field can be used to send a 
   custom description for the instrument. If you chose not to send data in 
   this field, the monitor will display the standard description of the 
   instrument. In the case of bonds, that standard description is the ticker,
   coupon and maturity 
                                                                       
*  SecurityComment: This is a 30-character optional text field. This field can 
   be set to display in a monitor in any specific column.
                                                                           
*  BenchmarkSecurityId: This is an optional field. If you are quoting 
   in spreads,as opposed to prices or yields, you can use this field to send 
   the actual identifier of the corresponding benchmark security.
                                                                            
*  BenchmarkAccessType: This is a number that specifies the identifier type 
   in use. The most commonly used access types are 23 for Cusips, 33 for Isins 
   and 31 for Tickers. For a complete list of access types, please refer 
   to Table 2. You should only send data in this field if you are sending a 
   BenchmarkSecurityId.
                                                               
*  BenchmarkDescription: This 20-character optional field can be used to send 
   a custom description for the Benchmark. You should only send data in this 
   field if you are sending a BenchmarkSecurityId 
                                                                                   
                                                           
---------------------------------------------------------------------------
                                                           
 Example for MonitorBenchMarkSortByMaturity function :
                                                           
---------------------------------------------------------------------------
                                                           
'For a Slot Type ""BOND""
Dim Slot As String =""BOND""
'For a Security Id ""G01201010101""
Dim SecurityId As String =""G01201010101""
'For a Access Type ""11""
Dim AccessType As Integer =11
'For a Monitor Id ""121""
Dim MonitorId As String =""121""
'For a Monitor Number ""12""
Dim MonitorNumber As Integer =12
'For a Load Indicator ""Update""
Dim LoadIndicator As String =""Update""
'For a Yellow Key ""2""
Dim YellowKey As Integer =2
'For a Security Shortname ""Any String""
Dim SecurityShortname As String =""Any String""
'For a Security Comment ""Done""
Dim SecurityComment As String =""Done""
'For a Benchmark Security Id ""G01201010101""
Dim BenchmarkSecurityId As String =""G01201010101""
'For a Benchmark Access Type ""11""
Dim BenchmarkAccessType As Integer =11
'For a Benchmark Description ""send to DDP""
Dim BenchmarkDescription As String =""send to DDP""
                                                                            
' first, initialise the session 
Dim _session As PriceLink.PriceLinkSession = Nothing
                                                                            
' send the Contribute 
_session = New PriceLink.PriceLinkSessionClass()
                                                                            
'This method is used to Add and Delete securities to and from given monitor 
_session.MonitorBenchmarkSortByMaturity(Slot,SecurityId,AccessType,MonitorId, _
MonitorNumber,LoadIndicator,YellowKey,SecurityShortname,SecurityComment, _
BenchmarkSecurityId,BenchmarkAccessType,BenchmarkDescription)
                                                           
---------------------------------------------------------------------------
";

        /// <summary>
        /// Documents a two-argument call, MonitorId as a string and MonitorNumber as an int. This
        /// is the same pair that identifies a monitor in the MonitorBenchmark and MonitorFull
        /// texts. The example passes "121" and 12, the same values used for these two parameters
        /// throughout the other examples. The call is a single line. This is the one call
        /// documented here that takes no security identifier, because by its description it removes
        /// every security in the monitor at once.
        /// </summary>
        public static string strActivexClearMonitorYesCSharpCode = @"                                                                              
The ClearMonitor function allows contributor to remove all the securities
in a monitor with a single action.       
                                                           
---------------------------------------------------------------------------
                                                           
ClearMonitor(string MonitorId, int MonitorNumber);
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
*  MonitorId: This is unique numberidentifying the contributor's
   Bloomberg Monitor page. Your Bloomberg representative 
   will provide this number to you.                        
                                                           
*  MonitorNumber: A numeric identifier dedicated to an individual 
   Contributor per Monitor ID. Your Bloomberg representative 
   will provide this number to you.                        
                                                           
---------------------------------------------------------------------------
                                                           
 Example for ClearMonitor function :
                                                           
---------------------------------------------------------------------------
                                                           
//For a Monitor Id ""121""
string MonitorId=""121"";
//For a Monitor Number ""12""
int MonitorNumber=12;
// first, initialise the session 
PriceLink.PriceLinkSession _session = null;
                                                                            
// create the session handler 
_session = new PriceLink.PriceLinkSessionClass();
                                                                            
//This method removes all securities for the given monitor 
_session.ClearMonitor(MonitorId,MonitorNumber);
                                                           
---------------------------------------------------------------------------
";

        /// <summary>
        /// The Visual Basic partner of the C# ClearMonitor text, with the same two parameters,
        /// MonitorId As String and MonitorNumber As Integer, in the same order. The example call
        /// fits on one line, so no " _" continuation marker is needed. Doubled quotes in the
        /// source, as in ""121"", become single quotes in the value, so the pasted example declares
        /// MonitorId as the string "121".
        /// </summary>
        public static string strActivexClearMonitorYesVBCode = @"                                                                              
The ClearMonitor function allows contributor to remove all the securities
in a monitor with a single action.       
                                                           
---------------------------------------------------------------------------
                                                           
ClearMonitor(MonitorId As String , MonitorNumber As Integer)
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
*  MonitorId: This is unique numberidentifying the contributor's
   Bloomberg Monitor page. Your Bloomberg representative 
   will provide this number to you.                        
                                                           
*  MonitorNumber: A numeric identifier dedicated to an individual 
   Contributor per Monitor ID. Your Bloomberg representative 
   will provide this number to you.                        
                                                           
---------------------------------------------------------------------------
                                                           
 Example for ClearMonitor function :
                                                           
---------------------------------------------------------------------------
                                                           
'For a Monitor Id ""121""
Dim MonitorId As String =""121""
'For a Monitor Number ""12""
Dim MonitorNumber As Integer =12
                                                                            
' first, initialise the session 
Dim _session As PriceLink.PriceLinkSession = Nothing
                                                                            
' send the Contribute 
_session = New PriceLink.PriceLinkSessionClass()
                                                                            
'This method removes all securities for the given monitor 
_session.ClearMonitor(MonitorId,MonitorNumber)
                                                           
---------------------------------------------------------------------------
";

        /// <summary>
        /// Documents an eight-argument call: SecurityId, SecurityIdType, MonitorId, MonitorNumber,
        /// PageNumber, LineNumber, YellowKey and AccessType. The signature in this text types both
        /// YellowKey and AccessType as strings, whereas the MonitorBenchmark texts type them as
        /// ints. By the notes, SecurityIdType is written in upper case and YellowKey in proper
        /// case. PageNumber and LineNumber give the target page and row. These are the two that the
        /// MonitorFullSortByMaturity text leaves out. The C# call spans two lines.
        /// </summary>
        public static string strActivexMFullYesCSharpCode = @"                                                                              
MonitorFull function allow's contributor to 
add securities to given monitor. 
                                                           
---------------------------------------------------------------------------
                                                           
MonitorFull(string SecurityId, string SecurityIdType, string MonitorId, 
int MonitorNumber, int PageNumber, int LineNumber, string YellowKey, string AccessType);
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
*  SecurityId: This is the actual identifier of the security that you want to 
   load in the monitor.
                                                           
*  SecurityIdType: This is the identifier type used in the previous 
   field. In this case, you should spell out the identifier type in
   upper case (i.e. ""CUSIP"", ""ISIN"", ""VALOREN"", etc)
                                                           
*  MonitorId: This is a unique number identifying the contributor’s
   Bloomberg Monitor page. Your Bloomberg representative will r
   provide this number to you.
                                                           
*  MonitorNumber:  A numeric identifier dedicated to an individual Contributor
   per Monitor ID. Your Bloomberg representative will provide this number
   to you.
                                                           
*  PageNumber (MonitorFull sub only):  This is the page number, within that 
   monitor, where you want the security to be added.
                                                           
*  LineNumber (MonitorFull sub only) : This is the row number, within that
   page, where you want the security to added.
                                                           
*  YellowKey:  This field specifies the type of Security or Yellow Key
   you are contributing. In this case, you should spell out the yellow key
   in proper case. You should use ""Govt"" for US government bonds, ""Corp"" 
   for non-US government bonds, ""Curncy"" for currency objects, and ""Mtge"" 
   for mortgages.
                                                           
*  AccessType: This is a number that specifies the identifier type in use.
   The most commonly used access types are 23 for Cusips, 33 for Isins and 31
   for Tickers.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for MonitorFull function :
                                                           
---------------------------------------------------------------------------
                                                           
//For a Security Id ""G01201010101""
string SecurityId=""G01201010101"";
//For a Security Id Type ""ISIN""
string SecurityIdType=""ISIN"";
//For a Monitor Id ""121""
string MonitorId=""121"";
//For a Monitor Number ""12""
int MonitorNumber=12;
//For a Page Number ""2""
int PageNumber=2;
//For a Line Number ""5""
int LineNumber=5;
//For a Yellow Key ""CMDTY""
string YellowKey=""CMDTY"";
//For a Access Type ""CINS""
string AccessType=""CINS"";
// first, initialise the session 
PriceLink.PriceLinkSession _session = null;
                                                                            
// create the session handler 
_session = new PriceLink.PriceLinkSessionClass();
                                                                            
//This method is used to add securities to a given monitor
_session.MonitorFull(SecurityId,SecurityIdType,MonitorId,MonitorNumber,
PageNumber,LineNumber,YellowKey, AccessType);
                                                           
---------------------------------------------------------------------------
";
        /// <summary>
        /// The Visual Basic partner of the C# MonitorFull text, with the same eight parameters in
        /// the same order. The call is split after MonitorNumber with a " _" continuation marker,
        /// which must stay at that line's end if the call is reflowed. The signature block ends
        /// with a line of spaces before the dashed rule, and those spaces are part of the value.
        /// The non-ASCII curly apostrophe makes the value depend on the source file's encoding.
        /// </summary>
        public static string strActivexMFullYesVBCode = @"                                                                              
MonitorFull function allow's contributor to 
add securities to given monitor.
                                                           
---------------------------------------------------------------------------
                                                           
MonitorFull(SecurityId As String , SecurityIdType As String , MonitorId As String , 
MonitorNumber As Integer , PageNumber As Integer , LineNumber As Integer , 
YellowKey As String , AccessType As String)
                                                                            
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
*  SecurityId: This is the actual identifier of the security that you want to 
   load in the monitor.
                                                           
*  SecurityIdType: This is the identifier type used in the previous 
   field. In this case, you should spell out the identifier type in
   upper case (i.e. ""CUSIP"", ""ISIN"", ""VALOREN"", etc)
                                                           
*  MonitorId: This is a unique number identifying the contributor’s
   Bloomberg Monitor page. Your Bloomberg representative will r
   provide this number to you.
                                                           
*  MonitorNumber:  A numeric identifier dedicated to an individual Contributor
   per Monitor ID. Your Bloomberg representative will provide this number
   to you.
                                                           
*  PageNumber (MonitorFull sub only):  This is the page number, within that 
   monitor, where you want the security to be added.
                                                           
*  LineNumber (MonitorFull sub only) : This is the row number, within that
   page, where you want the security to added.
                                                           
*  YellowKey:  This field specifies the type of Security or Yellow Key
   you are contributing. In this case, you should spell out the yellow key
   in proper case. You should use ""Govt"" for US government bonds, ""Corp"" 
   for non-US government bonds, ""Curncy"" for currency objects, and ""Mtge"" 
   for mortgages.
                                                           
*  AccessType: This is a number that specifies the identifier type in use.
   The most commonly used access types are 23 for Cusips, 33 for Isins and 31
   for Tickers.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for ClearMonitor function :
                                                           
---------------------------------------------------------------------------
                                                           
'For a Security Id ""G01201010101""
Dim SecurityId As String =""G01201010101""
'For a Security Id Type ""ISIN""
Dim SecurityIdType As String =""ISIN""
'For a Monitor Id ""121""
Dim MonitorId As String =""121""
'For a Monitor Number ""12""
Dim MonitorNumber As Integer =12
'For a Page Number ""2""
Dim PageNumber As Integer =2
'For a Line Number ""5""
Dim LineNumber As Integer =5
'For a Yellow Key ""CMDTY""
Dim YellowKey As String =""CMDTY""
'For a Access Type ""CINS""
Dim AccessType As String =""CINS""
                                                                            
' first, initialise the session 
Dim _session As PriceLink.PriceLinkSession = Nothing
                                                                            
' send the Contribute 
_session = New PriceLink.PriceLinkSessionClass()
                                                                            
'This method is used to add securities to a given monitor
_session.MonitorFull(SecurityId,SecurityIdType,MonitorId,MonitorNumber, _
PageNumber,LineNumber,YellowKey, AccessType)
                                                           
---------------------------------------------------------------------------
";
        /// <summary>
        /// Documents a six-argument call, which is the eight MonitorFull parameters minus
        /// PageNumber and LineNumber. MonitorNumber is followed directly by YellowKey, and the rest
        /// keep their MonitorFull order. YellowKey and AccessType remain strings. The C# example
        /// call is written on a single long line, and the statement ends at its semicolon.
        /// </summary>
        public static string strActivexMFullNoCSharpCode = @"                                                                              
MonitorFullSortByMaturity function allow's contributor to 
add securities to given monitor. 
                                                           
---------------------------------------------------------------------------
                                                           
MonitorFullSortByMaturity(string SecurityId, string SecurityIdType,
string MonitorId, int MonitorNumber, string YellowKey,
string AccessType);
                                                                            
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
*  SecurityId: This is the actual identifier of the security that you want to 
   load in the monitor.
                                                           
*  SecurityIdType: This is the identifier type used in the previous 
   field. In this case, you should spell out the identifier type in
   upper case (i.e. ""CUSIP"", ""ISIN"", ""VALOREN"", etc)
                                                           
*  MonitorId: This is a unique number identifying the contributor’s
   Bloomberg Monitor page. Your Bloomberg representative will r
   provide this number to you.
                                                           
*  MonitorNumber:  A numeric identifier dedicated to an individual Contributor
   per Monitor ID. Your Bloomberg representative will provide this number
   to you.
                                                           
*  YellowKey:  This field specifies the type of Security or Yellow Key
   you are contributing. In this case, you should spell out the yellow key
   in proper case. You should use ""Govt"" for US government bonds, ""Corp"" 
   for non-US government bonds, ""Curncy"" for currency objects, and ""Mtge"" 
   for mortgages.
                                                           
*  AccessType: This is a number that specifies the identifier type in use.
   The most commonly used access types are 23 for Cusips, 33 for Isins and 31
   for Tickers.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for MonitorFull function :
                                                           
---------------------------------------------------------------------------
                                                           
//For a Security Id ""G01201010101""
string SecurityId=""G01201010101"";
//For a Security Id ""ISIN""
string SecurityIdType =""ISIN"";
//For a Monitor Id ""121""
string MonitorId=""121"";
//For a Monitor Number ""12""
int MonitorNumber=12;
//For a Yellow Key ""CMDTY""
string YellowKey=""CMDTY"";
//For a Access Type ""CINS""
string AccessType=""CINS"";
// first, initialise the session 
PriceLink.PriceLinkSession _session = null;
                                                                            
// create the session handler 
_session = new PriceLink.PriceLinkSessionClass();
                                                                            
//This method is used to add securities to a given monitor
_session.MonitorFullSortByMaturity(SecurityId,SecurityIdType,MonitorId,MonitorNumber,YellowKey, AccessType);
                                                           
---------------------------------------------------------------------------
";

        /// <summary>
        /// The Visual Basic partner of the C# MonitorFullSortByMaturity text, with the same six
        /// parameters in the same order. The example call is written on one line, so it needs no "
        /// _" continuation marker. Splitting it later would require adding one at the end of each
        /// broken line. Like the other values, it ends with a line break after the final dashed
        /// rule, because the closing quote starts its own source line.
        /// </summary>
        public static string strActivexMFullNoVBCode = @"                                                                              
MonitorFullSortByMaturity function allow's contributor to 
add securities to given monitor.
                                                           
---------------------------------------------------------------------------
                                                           
MonitorFullSortByMaturity(SecurityId As String, SecurityIdType As String ,
MonitorId As String, MonitorNumber As Integer, YellowKey As String ,
AccessType As String)
                                                                            
                                                           
---------------------------------------------------------------------------
                                                           
 The parameters of this function are :                                          
                                                           
*  SecurityId: This is the actual identifier of the security that you want to 
   load in the monitor.
                                                           
*  SecurityIdType: This is the identifier type used in the previous 
   field. In this case, you should spell out the identifier type in
   upper case (i.e. ""CUSIP"", ""ISIN"", ""VALOREN"", etc)
                                                           
*  MonitorId: This is a unique number identifying the contributor’s
   Bloomberg Monitor page. Your Bloomberg representative will r
   provide this number to you.
                                                           
*  MonitorNumber:  A numeric identifier dedicated to an individual Contributor
   per Monitor ID. Your Bloomberg representative will provide this number
   to you.
                                                           
*  YellowKey:  This field specifies the type of Security or Yellow Key
   you are contributing. In this case, you should spell out the yellow key
   in proper case. You should use ""Govt"" for US government bonds, ""Corp"" 
   for non-US government bonds, ""Curncy"" for currency objects, and ""Mtge"" 
   for mortgages.
                                                           
*  AccessType: This is a number that specifies the identifier type in use.
   The most commonly used access types are 23 for Cusips, 33 for Isins and 31
   for Tickers.
                                                           
---------------------------------------------------------------------------
                                                           
 Example for MonitorFullSortByMaturity function :
                                                           
---------------------------------------------------------------------------
                                                           
'For a Security Id ""G01201010101""
Dim SecurityId As String =""G01201010101""
'For a Security Id Type ""ISIN""
Dim SecurityIdType As String =""ISIN""
'For a Monitor Id ""121""
Dim MonitorId As String =""121""
'For a Monitor Number ""12""
Dim MonitorNumber As Integer =12
'For a Yellow Key ""CMDTY""
Dim YellowKey As String =""CMDTY""
'For a Access Type ""CINS""
Dim AccessType As String =""CINS""
                                                                            
' first, initialise the session 
Dim _session As PriceLink.PriceLinkSession = Nothing
                                                                            
' send the Contribute 
_session = New PriceLink.PriceLinkSessionClass()
                                                                            
'This method is used to add securities to a given monitor
_session.MonitorFullSortByMaturity(SecurityId,SecurityIdType,MonitorId,MonitorNumber,YellowKey, AccessType)
                                                           
---------------------------------------------------------------------------
";
        #endregion
    }
}
