/*
 * Provides an event-argument type carrying a server output string, a connection flag and a Type,
 * and an internal helper that rescales a Windows Forms form's controls in proportion to the form's
 * current size. The resizer works in two phases. GetCurrentPositions counts the controls with a
 * depth-first walk, sizes ObjectList to that count, records each control's position, size and
 * truncated font size in the same walk order, and stores the form's height and width as the
 * reference. AutoScale then divides the current form size by that reference and walks the controls
 * again in the same order, so each control is matched to its record by position in the array, not
 * by name. Controls named "xpPanelGroup1" are skipped together with everything inside them by all
 * three walks, which keeps the count and both passes aligned.
 */
using System;
using System.Windows.Forms;

namespace NetworkUtilityDLL
{
    public class CStatusInfoEventArgs : EventArgs
    {
        /// <summary>
        /// The output buffer as received from the server.
        /// </summary>
        public String strOutput;

        /// <summary>
        /// False indicates that the client has been disconnected.
        /// </summary>
        public bool status;

        public Type type;

        /// <summary>
        /// Initializes the members in the event argument.
        /// </summary>
        /// <param name="strOutput">The output buffer received.</param>
        public CStatusInfoEventArgs(string strOutput, bool status, Type type)
        {
            // The constructor copies all three values unchanged, with no checks on them.
            this.strOutput = strOutput;
            this.status = status;
            this.type = type;
        }
    }

    /// <summary>
    /// GetCurrentPositions must run before AutoScale; until then ObjectList holds five default
    /// records and both reference sizes are zero.
    /// </summary>
    internal class FormResizer
    {
        private double dblReferenceHeight;
        private double dblReferenceWidth;

        /// <summary>
        /// Ratios of the current form size to the reference size; for example, a height of 600
        /// against a reference of 400 gives 1.5.
        /// </summary>
        private double dblHeightMultiplier;
        private double dblWidthMultiplier;

        /// <summary>
        /// One record per counted control, in pre-order walk order; GetCurrentPositions replaces
        /// this array with one sized exactly to the count.
        /// </summary>
        ScreenObject[] ObjectList = new ScreenObject[5];

        #region " /* Public Functions */ "

        /// <remarks>
        /// This is the main procedure to be called from the Form to 
        /// resize the screen.
        /// </remarks>
        public void AutoScale(Form frm)
        {
            try
            {
                // Passed by ref through every recursive call, so the slot index keeps rising
                // across all top-level controls and their children.
                int intObjectNumber = 0;

                /* Calulate the multipliers */
                dblHeightMultiplier = (frm.Height / dblReferenceHeight);
                // An int divided by a double gives a fractional ratio; for example, a width of
                // 1000 against a reference of 800 gives 1.25.
                dblWidthMultiplier = (frm.Width / dblReferenceWidth);

                // One pass over the form gives each control the slot recorded in the same order.
                // The form is walked once, so controls removed since the recording never start
                // another pass.
                if (intObjectNumber < ObjectList.Length)
                {
                    /* Go through every screen object on the form. */
                    foreach (Control tempControl in frm.Controls)
                    {
                        innerLevelControlsResize(tempControl, ref intObjectNumber);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown to the user and not rethrown, so the caller carries on.
                MessageBox.Show(e.ToString());
            }

        }

        /// <remarks>
        /// Call this procedure in the Form_Load event.
        /// </remarks>
        public void GetCurrentPositions(Form frm)
        {
            try
            {
                int intObjectNumber = 0;

                // The controls are counted first so the array can be allocated at exactly the size
                // the recording walk will fill.
                int intTotObjects = 0;
                foreach (Control tempControl in frm.Controls)
                {
                    /* Using a recurssive function, counting all the available screen objects. */
                    intTotObjects = totalControls(tempControl, intTotObjects);
                }

                /* Initializing the size of the structure array */
                ObjectList = new ScreenObject[intTotObjects];

                // This walk must visit controls in the same order and with the same skip rule as
                // totalControls, or slots would be misnumbered.
                foreach (Control tempControl in frm.Controls)
                {
                    /* Going through every object on the screen in a recursive function */
                    innerLevelControls(tempControl, ref intObjectNumber);
                }

                /* Capturing current heights */
                dblReferenceHeight = frm.Height;

                /* Capturing current widths */
                dblReferenceWidth = frm.Width;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        #endregion

        #region " /* Private Functions */ "

        /// <summary>
        /// Records a control before its children, in pre-order. An exception, such as an index past
        /// the array end, is caught inside that call, so the index is not advanced and the caller
        /// moves on to the next sibling.
        /// </summary>
        public void innerLevelControls(Control CurrentObject, ref int intObjectNumber)
        {
            try
            {
                // Both branches record the control the same way. Only a control with children
                // recurses, and a control named xpPanelGroup1 is skipped along with its whole
                // subtree.
                if (CurrentObject.HasChildren == true)
                {
                    /* If this Screen Object has its sub-objects. */
                    if (CurrentObject.Name.ToString() != "xpPanelGroup1")
                    {
                        ObjectList[intObjectNumber].Name = CurrentObject.Name;
                        ObjectList[intObjectNumber].Index = CurrentObject.TabIndex;
                        ObjectList[intObjectNumber].Left = CurrentObject.Left;
                        ObjectList[intObjectNumber].Top = CurrentObject.Top;
                        ObjectList[intObjectNumber].Width = CurrentObject.Width;
                        ObjectList[intObjectNumber].Height = CurrentObject.Height;
                        // The font size is truncated; for example, 8.25 is stored as 8.
                        ObjectList[intObjectNumber].TextSize = (int)CurrentObject.Font.Size;

                        intObjectNumber += 1;

                        foreach (Control tempControl in CurrentObject.Controls)
                        {
                            /* Recursively calling the same function */
                            innerLevelControls(tempControl, ref intObjectNumber);
                        }
                    }
                }
                else
                {
                    if (CurrentObject.Name.ToString() != "xpPanelGroup1")
                    {
                        ObjectList[intObjectNumber].Name = CurrentObject.Name;
                        ObjectList[intObjectNumber].Index = CurrentObject.TabIndex;
                        ObjectList[intObjectNumber].Left = CurrentObject.Left;
                        ObjectList[intObjectNumber].Top = CurrentObject.Top;
                        ObjectList[intObjectNumber].Width = CurrentObject.Width;
                        ObjectList[intObjectNumber].Height = CurrentObject.Height;
                        ObjectList[intObjectNumber].TextSize = (int)CurrentObject.Font.Size;

                        intObjectNumber += 1;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Returns the running total passed in, plus this control and its descendants. For example,
        /// a panel holding two buttons, added to a total of 1, returns 4. If an exception occurs,
        /// the count reached so far is returned without any message.
        /// </summary>
        public int totalControls(Control CurrentObject, int intControls)
        {
            try
            {
                if (CurrentObject.HasChildren == true)
                {
                    if (CurrentObject.Name.ToString() != "xpPanelGroup1")
                    {
                        intControls += 1;
                        foreach (Control tempControl in CurrentObject.Controls)
                        {
                            /* Recursively calling the same function */
                            intControls = totalControls(tempControl, intControls);
                        }
                    }
                }
                else
                {
                    if (CurrentObject.Name.ToString() != "xpPanelGroup1")
                    {
                        intControls += 1;
                    }
                }

                return intControls;
            }
            catch
            {
                return intControls;
            }
        }

        /// <summary>
        /// Uses the same pre-order and skip rule as innerLevelControls, so slot n is applied to the
        /// nth control recorded. If controls have been added or removed since recording, records
        /// land on the wrong controls or the index runs past the end.
        /// </summary>
        public void innerLevelControlsResize(Control CurrentObject, ref int intObjectNumber)
        {
            try
            {
                if (CurrentObject.HasChildren == true)
                {
                    if (CurrentObject.Name.ToString() != "xpPanelGroup1")
                    {
                        // Horizontal values are scaled by the width ratio and vertical values by
                        // the height ratio; for example, a Top of 20 with a ratio of 1.5 becomes
                        // 30.
                        CurrentObject.Left = (int)(ObjectList[intObjectNumber].Left * dblWidthMultiplier);
                        CurrentObject.Width = (int)(ObjectList[intObjectNumber].Width * dblWidthMultiplier);
                        CurrentObject.Height = (int)(ObjectList[intObjectNumber].Height * dblHeightMultiplier);
                        CurrentObject.Top = (int)(ObjectList[intObjectNumber].Top * dblHeightMultiplier);
                        // The font is rebuilt from the recorded integer size times the height
                        // ratio, so 8 becomes 12 at a ratio of 1.5. The family, style and unit are
                        // kept, and the character set is set to 0.
                        CurrentObject.Font = new System.Drawing.Font(CurrentObject.Font.FontFamily, (float)(ObjectList[intObjectNumber].TextSize * dblHeightMultiplier), CurrentObject.Font.Style, CurrentObject.Font.Unit, 0);
                        intObjectNumber += 1;

                        foreach (Control tempControl in CurrentObject.Controls)
                        {
                            /* Recursively calling the same function */
                            innerLevelControlsResize(tempControl, ref intObjectNumber);
                        }
                    }
                }
                else
                {

                    if (CurrentObject.Name.ToString() != "xpPanelGroup1")
                    {
                        CurrentObject.Left = (int)(ObjectList[intObjectNumber].Left * dblWidthMultiplier);
                        CurrentObject.Width = (int)(ObjectList[intObjectNumber].Width * dblWidthMultiplier);
                        CurrentObject.Height = (int)(ObjectList[intObjectNumber].Height * dblHeightMultiplier);
                        CurrentObject.Top = (int)(ObjectList[intObjectNumber].Top * dblHeightMultiplier);
                        CurrentObject.Font = new System.Drawing.Font(CurrentObject.Font.FontFamily, (float)(ObjectList[intObjectNumber].TextSize * dblHeightMultiplier), CurrentObject.Font.Style, CurrentObject.Font.Unit, 0);
                        intObjectNumber += 1;
                    }
                }
            }
            catch (Exception e)
            {
                // As in the recording walk, the failed control is shown in a message box and its
                // slot is not consumed.
                MessageBox.Show(e.ToString());
            }
        }

        #endregion

    }
}
