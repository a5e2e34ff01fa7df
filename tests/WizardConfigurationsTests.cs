/*
 * These tests check how the wizard's static lookup lists and defaults are filled from the text
 * returned by library calls. Each test writes key=value lines to a data file and sets PLINK_DATA
 * to that file. It then calls ConnectingtoDDP.getRecIdSecId or getExcelName and checks the static
 * fields. Because those fields are static and persist between tests, the constructor clears them
 * before each test.
 */
using System;
using System.Drawing;
using System.IO;
using WizardConfigurations;
using Xunit;

namespace Tests
{
    public class WizardConfigurationsTests
    {
        /// <summary>
        /// Segments are split on '#' and values on ';'. A "|n" suffix is dropped from each value,
        /// so "CUSIP|1;ISIN|8" gives CUSIP and ISIN. RecIDType carries an extra "Record ID:" label
        /// before its values.
        /// </summary>
        const string Lists = "RecIDType:Record ID:BID;ASK#SecIDType:CUSIP|1;ISIN|8#TransName:Bid;Ask#AccessType:CUSIP;ISIN#Slot:F;C#YellowKey:Corp;Govt#LoadIndicator:U;D";
        const string Defaults = "RecID:Record ID:ASK;Decimals:4;SecID:ISIN";

        public WizardConfigurationsTests()
        {
            ConnectingtoDDP.arrSecIDType = ConnectingtoDDP.arrAccessType = null;
            LaunchScreen.dataDriverCheck = false;
            // The chained assignment clears both fields at once.
            WizardConfigurations.Monitor.strMonitorSecIDType = Digital.strRecIDType = null;
        }

        /// <summary>
        /// Points the native stand-in at a data file with these lines.
        /// </summary>
        static void PlinkData(params string[] lines)
        {
            string file = Path.Combine(Helpers.TempDir(), "plink.txt");
            File.WriteAllLines(file, lines);
            Environment.SetEnvironmentVariable("PLINK_DATA", file);
        }

        [Fact]
        public void LookupListsAndDefaultsComeFromTheLibrary()
        {
            PlinkData("GetALLTransactionTypes=" + Lists, "GetDefaultTransactionTypes=" + Defaults);

            ConnectingtoDDP.getRecIdSecId();

            Assert.Equal(new[] { "CUSIP", "ISIN" }, ConnectingtoDDP.arrSecIDType);
            Assert.Equal(new[] { "BID", "ASK" }, ConnectingtoDDP.arrRecIDType);
            Assert.Equal(new[] { "Bid", "Ask" }, ConnectingtoDDP.arrTransName);
            Assert.Equal(new[] { "CUSIP", "ISIN" }, ConnectingtoDDP.arrAccessType);
            Assert.Equal(new[] { "F", "C" }, ConnectingtoDDP.arrSlotType);
            Assert.Equal(new[] { "Corp", "Govt" }, ConnectingtoDDP.arrYellowKey);
            Assert.Equal(new[] { "U", "D" }, ConnectingtoDDP.arrLoadIndicator);
            // The default SecID of ISIN fills the monitor field and both Digital SecID fields, and
            // Decimals gives "4".
            Assert.Equal("ISIN", WizardConfigurations.Monitor.strMonitorSecIDType);
            Assert.Equal(new[] { "ASK", "ISIN", "ISIN", "4" }, new[] { Digital.strRecIDType, Digital.strSecIDType, Digital.strHistoricSecIDType, Digital.strDecimalDigits });
            // The flag stays false only because both library calls returned text.
            Assert.False(LaunchScreen.dataDriverCheck);
        }

        [Fact]
        public void EmptyTextFromTheLibraryFlagsTheDataDriver()
        {
            // With no defaults line in the file, that call returns empty text, and this alone sets
            // the flag.
            PlinkData("GetALLTransactionTypes=" + Lists);

            ConnectingtoDDP.getRecIdSecId();

            Assert.True(LaunchScreen.dataDriverCheck);
        }

        [Fact]
        public void ListParseKeepsAnEntryWithoutABarAndStopsAtMissingSegments()
        {
            // ISIN has no bar and is kept whole. The text ends after TransName, so AccessType
            // stays null, the defaults are never copied, and the flag is set even though a
            // defaults line is present.
            PlinkData("GetALLTransactionTypes=RecIDType:Record ID:BID#SecIDType:CUSIP|1;ISIN;SEDOL|2#TransName:Bid", "GetDefaultTransactionTypes=" + Defaults);

            ConnectingtoDDP.getRecIdSecId();

            Assert.Equal(new[] { "CUSIP", "ISIN", "SEDOL" }, ConnectingtoDDP.arrSecIDType);
            Assert.Equal(new[] { "Bid" }, ConnectingtoDDP.arrTransName);
            Assert.Null(ConnectingtoDDP.arrAccessType);
            Assert.Null(Digital.strRecIDType);
            Assert.True(LaunchScreen.dataDriverCheck);
        }

        [Fact]
        public void DefaultsAreCopiedOnlyWhenAllThreeParse()
        {
            // SecID is left out here, so strDefaultRecID still gets "ASK". The Digital and Monitor
            // fields stay null because copying needs RecID, Decimals and SecID to all parse.
            PlinkData("GetALLTransactionTypes=" + Lists, "GetDefaultTransactionTypes=RecID:Record ID:ASK;Decimals:4");

            ConnectingtoDDP.getRecIdSecId();

            Assert.Equal("ASK", ConnectingtoDDP.strDefaultRecID);
            Assert.Null(Digital.strRecIDType);
            Assert.Null(WizardConfigurations.Monitor.strMonitorSecIDType);
        }

        [Fact]
        public void SpreadsheetNameIsUpperCased()
        {
            PlinkData("GetExcelName=Excel 2010");

            // The library text "Excel 2010" comes back upper-cased.
            Assert.Equal("EXCEL 2010", ConnectingtoDDP.getExcelName());
        }

        [Fact]
        public void FontsAreOfTheShippedFamilyAtTheGivenSizeAndStyle()
        {
            BBGFormProperties properties = new BBGFormProperties();

            // SetFont returns a regular font at the given size and also stores it in bbgFont.
            // CreateBoldFont uses the style, size and unit it is passed.
            Font font = properties.SetFont(9.75F);
            Font bold = properties.CreateBoldFont(FontStyle.Bold, 12F, GraphicsUnit.Pixel);

            Assert.Equal(new object[] { "DejaVu Sans Mono", 9.75F, FontStyle.Regular }, new object[] { font.Name, font.Size, font.Style });
            Assert.Same(font, properties.bbgFont);
            Assert.Equal(new object[] { "DejaVu Sans Mono", 12F, FontStyle.Bold, GraphicsUnit.Pixel }, new object[] { bold.Name, bold.Size, bold.Style, bold.Unit });
        }
    }
}
