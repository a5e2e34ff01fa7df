using System;
using System.Drawing;
using WizardConfigurations;

namespace WizardConfigurationsExample
{
    /// <summary>
    /// Loads the wizard's lookup lists and defaults, asks for the spreadsheet program's name and
    /// makes the wizard's fonts, printing what came back. The pricing library's answers come from
    /// the file named by PLINK_DATA (see plink-data.txt).
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            ConnectingtoDDP.getRecIdSecId();
            Console.WriteLine("Security ID types : " + String.Join(", ", ConnectingtoDDP.arrSecIDType));
            Console.WriteLine("Record ID types   : " + String.Join(", ", ConnectingtoDDP.arrRecIDType));
            Console.WriteLine("Transactions      : " + String.Join(", ", ConnectingtoDDP.arrTransName));
            Console.WriteLine("Access types      : " + String.Join(", ", ConnectingtoDDP.arrAccessType));
            Console.WriteLine("Slots             : " + String.Join(", ", ConnectingtoDDP.arrSlotType));
            Console.WriteLine("Yellow keys       : " + String.Join(", ", ConnectingtoDDP.arrYellowKey));
            Console.WriteLine("Load indicators   : " + String.Join(", ", ConnectingtoDDP.arrLoadIndicator));
            Console.WriteLine("Defaults          : " + ConnectingtoDDP.strDefaultRecID + ", " + ConnectingtoDDP.strDefaultSecID + ", " + ConnectingtoDDP.strDefaultDecimalDigits);

            Console.WriteLine("Spreadsheet name  : " + ConnectingtoDDP.getExcelName());

            BBGFormProperties properties = new BBGFormProperties();
            Font font = properties.SetFont(9.75F);
            Font bold = properties.CreateBoldFont(FontStyle.Bold, 12F, GraphicsUnit.Point);
            Console.WriteLine("Font              : " + font.Name + " " + font.Size + " " + font.Style);
            Console.WriteLine("Bold font         : " + bold.Name + " " + bold.Size + " " + bold.Style);
        }
    }
}
