/*
 * Holds shared colours, sizes and fonts for styling Windows Forms, and builds fonts from a
 * TrueType file in the executable's folder. SetFont calls CreateFont with Regular style and point
 * units, stores the result in bbgFont and returns it. CreateBoldFont repeats the same load into
 * its own collection. Each call reads the file again into a fresh PrivateFontCollection.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.IO;
namespace WizardConfigurations
{
    public class BBGFormProperties
    {
        public Font bbgFont;

        /// <summary>
        /// Replaced on each CreateFont call; the family taken from it backs the Font that call
        /// returns.
        /// </summary>
        private PrivateFontCollection PFC;
        private FontFamily NewFont_FF;

        private System.Drawing.Text.PrivateFontCollection PFC_bold;
        private System.Drawing.FontFamily NewFont_FF_bold;

        #region Form Style Settings
        /// <summary>
        /// Three-argument FromArgb gives a fully opaque colour from red, green and blue values.
        /// </summary>
        public Color frmBackColor = System.Drawing.Color.FromArgb(169, 166, 177);

        //For Label In Win Form
        public Color lblForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
        public Font lblLoginFormSize = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

        public Color txtBackColor = System.Drawing.Color.FromArgb(240, 144, 0);

        // For Textbox in Win Form
        public System.Windows.Forms.BorderStyle txtBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

        public Size txtBoxSize = new System.Drawing.Size(220, 20);

        //For Button In Win Form
        public Color btnOkBackColor = System.Drawing.Color.FromArgb(5, 172, 41);
        public Color btnOkForeColor = System.Drawing.Color.FromArgb(0, 0, 0);

        public Color btnCancelBackColor = System.Drawing.Color.FromArgb(221, 34, 24);
        public Color btnCancelForeColor = System.Drawing.Color.FromArgb(0, 0, 0);

        // SplitContainer Color setting
        public Color splitContainer = System.Drawing.Color.FromArgb(86, 86, 92);
        #endregion

        //font Family for entire from
        public String FONTFAMILY = "";

        public BBGFormProperties()
        {

        }
        //Custom Font Set
        public Font SetFont(Single FONTSIZE)
        {
            try
            {
                // Any failure to load the font file reaches the caller of SetFont, and bbgFont
                // keeps its previous value.
                this.bbgFont = CreateFont(FontStyle.Regular, FONTSIZE, GraphicsUnit.Point);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bbgFont;
        }

        //customfont style and size
        public Font CreateFont(FontStyle style, float size, GraphicsUnit unit)
        {
            try
            {
                System.String appPath = Path.GetDirectoryName(Application.ExecutablePath);

                // The path is the executable's directory joined to the fixed file name with a
                // backslash.
                System.String path = appPath + "\\Bloomberg-FixedU_B.ttf";

                this.PFC = new PrivateFontCollection();

                this.PFC.AddFontFile(path);

                // Takes the first family the file added to the collection.
                NewFont_FF = this.PFC.Families[0];
            }
            catch (Exception e)
            {
                throw e;
            }

            // Runs only when loading succeeded; for SetFont(12) this yields a Regular font of 12
            // points.
            return new Font(NewFont_FF, size, style, unit);
        }

        public Font CreateBoldFont(FontStyle style, float size, GraphicsUnit unit)
        {
            try
            {
                System.String appPath = Path.GetDirectoryName(Application.ExecutablePath);

                System.String path = appPath + "\\Bloomberg-FixedU_B.ttf";

                // A separate collection, so this call doesn't replace the fields CreateFont uses;
                // the style argument alone decides whether the result is bold.
                this.PFC_bold = new PrivateFontCollection();

                this.PFC_bold.AddFontFile(path);

                NewFont_FF_bold = this.PFC_bold.Families[0];
            }
            catch (Exception e)
            {
                throw e;
            }

            return new Font(NewFont_FF_bold, size, style, unit);
        }
    }
}
