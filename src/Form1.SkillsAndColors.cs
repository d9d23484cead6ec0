/*
 * Event handlers on the main form that keep limits on two checkbox groups, recolour numeric
 * spinners to match their values, launch a bundled executable and set a tooltip. Each handler
 * reads and writes only the form's own controls, so they share no state beyond those controls and
 * need no call order. The colour handlers map either exact values or value bands onto fixed RGB
 * colours.
 */
using MetroFramework.Forms;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Countriess;
using ICSharpCode.SharpZipLib.GZip;
using Microsoft.VisualBasic;
using System.Drawing;

namespace PES_2017_Player_Editor {
    public partial class Form1 : MetroForm {

        /// <summary>
        /// Counts checked boxes in groupAbilities (cap 10) and attributesGroupBox (cap 5). At the
        /// cap, it disables every unchecked box. Below the cap, it re-enables them. Checked boxes
        /// are never disabled, so the user can always uncheck one. For example, with 10 checked,
        /// the other boxes grey out; when this runs again after one is unchecked, the count of 9
        /// re-enables them.
        /// </summary>
        private void RecountCheckedBoxes(object sender, EventArgs e) {
            int checkCount = 0;           
            for (int i = 0; i < groupAbilities.Controls.Count; i++) {
                if (groupAbilities.Controls[i] is CheckBox && ((CheckBox)groupAbilities.Controls[i]).Checked)
                    checkCount++;
                // Assigned on every pass, so the label ends showing the final count, a line break,
                // then the fixed word. If the group has no controls, the label is not updated.
                labelAbilityCount.Text = Strings.Format(checkCount, "0") + Microsoft.VisualBasic.Constants.vbCrLf + ("Fitness");
            }
            
            for (var i = 0;
               i < groupAbilities.Controls.Count;
               i++) {
                var control = groupAbilities.Controls[i];

                if (control is CheckBox) {
                    var checkBox = (CheckBox)control;

                    // A count above the cap matches neither branch, so enabled states are left as
                    // they were.
                    if (checkCount == 10 & !checkBox.Checked) {
                        checkBox.Enabled = false;
                    }
                    else {
                        if (checkCount < 10 & !checkBox.Checked) {
                            checkBox.Enabled = true;
                        }
                    }
                }
            }

            int checkCount1 = 0;
            for (int i = 0; i < attributesGroupBox.Controls.Count; i++) {
                if (attributesGroupBox.Controls[i] is CheckBox && ((CheckBox)attributesGroupBox.Controls[i]).Checked)
                    checkCount1++;
                // Same pattern as the first group: rewritten each pass, with the last pass holding
                // the total.
                labelSkillCount.Text = Strings.Format(checkCount1, "0") + Microsoft.VisualBasic.Constants.vbCrLf + ("Freekicks");
            }
            
            for (var i = 0;
               i < attributesGroupBox.Controls.Count;
               i++) {
                var control = attributesGroupBox.Controls[i];

                if (control is CheckBox) {
                    var checkBox = (CheckBox)control;

                    // The second group's cap is 5 rather than 10, and counts above 5 likewise
                    // leave states untouched.
                    if (checkCount1 == 5 & !checkBox.Checked) {
                        checkBox.Enabled = false;
                    }
                    else {
                        if (checkCount1 < 5 & !checkBox.Checked) {
                            checkBox.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Values 1 to 4 each pick one of four colours, from dark red to teal. Any other value
        /// keeps the current BackColor.
        /// </summary>
        private void CycleRatingOne(object sender, EventArgs e) {
            if (numRatingOne.Value == new decimal(1)) {
                numRatingOne.BackColor = Color.FromArgb(98, 48, 47);
            }
            else if (numRatingOne.Value == new decimal(2)) {
                numRatingOne.BackColor = Color.FromArgb(126, 119, 2);
            }
            else if (numRatingOne.Value == new decimal(3)) {
                numRatingOne.BackColor = Color.FromArgb(88, 131, 0);
            }
            else if (numRatingOne.Value == new decimal(4)) {
                numRatingOne.BackColor = Color.FromArgb(0, 117, 90);
            }
        }

        /// <summary>
        /// Uses the same 1 to 4 mapping as CycleRatingOne, applied to numRatingFour.
        /// </summary>
        private void CycleRatingFour(object sender, EventArgs e) {
            if (numRatingFour.Value == new decimal(1)) {
                numRatingFour.BackColor = Color.FromArgb(98, 48, 47);
            }
            else if (numRatingFour.Value == new decimal(2)) {
                numRatingFour.BackColor = Color.FromArgb(126, 119, 2);
            }
            else if (numRatingFour.Value == new decimal(3)) {
                numRatingFour.BackColor = Color.FromArgb(88, 131, 0);
            }
            else if (numRatingFour.Value == new decimal(4)) {
                numRatingFour.BackColor = Color.FromArgb(0, 117, 90);
            }
        }

        /// <summary>
        /// Uses the same four colours as the other rating handlers, but keyed to values 5 to 8. For
        /// example, 7 gives (88, 131, 0).
        /// </summary>
        private void CycleRatingTwo(object sender, EventArgs e) {
            if (numRatingTwo.Value == new decimal(5)) {
                numRatingTwo.BackColor = Color.FromArgb(98, 48, 47);
            }
            else if (numRatingTwo.Value == new decimal(6)) {
                numRatingTwo.BackColor = Color.FromArgb(126, 119, 2);
            }
            else if (numRatingTwo.Value == new decimal(7)) {
                numRatingTwo.BackColor = Color.FromArgb(88, 131, 0);
            }
            else if (numRatingTwo.Value == new decimal(8)) {
                numRatingTwo.BackColor = Color.FromArgb(0, 117, 90);
            }
        }

        /// <summary>
        /// Has only three steps. Value 2 takes the green that value 3 gets in the other rating
        /// handlers, and the olive colour is not used.
        /// </summary>
        private void CycleRatingThree(object sender, EventArgs e) {
            if (numRatingThree.Value == new decimal(1)) {
                numRatingThree.BackColor = Color.FromArgb(98, 48, 47);
            }
            else if (numRatingThree.Value == new decimal(2)) {
                numRatingThree.BackColor = Color.FromArgb(88, 131, 0);
            }
            else if (numRatingThree.Value == new decimal(3)) {
                numRatingThree.BackColor = Color.FromArgb(0, 117, 90);
            }
        }

        private void OpenGameFolder(object sender, EventArgs e) {
            // Builds the path from the application's startup folder. Process.Start throws if the
            // executable is not found there.
            Process.Start(Application.StartupPath + "\\" + "C-Totem 4.4.3.0 - By WelteVia\\C-Totem.exe");
        }

        private void SetHelpTooltip(object sender, EventArgs e) {
            // Each call replaces any earlier tooltip text on HighlightButton, so running this
            // repeatedly is harmless.
            helpToolTip.SetToolTip(HighlightButton, "Replaced by Kitserver");
        }

        private void UpdateColorOne(object sender, EventArgs e) {
            var currentColor = numColorSpinnerOne;
            // Checks bands from the top down: 95 and above, 90 to under 95, 80 to under 90, 70 to
            // under 80, 60 to under 70, and anything lower, including negatives, gets red. For
            // example, 85 fails the first two tests and matches the 80 band, giving (171, 254,
            // 14).
            var returnColor = (numColorSpinnerOne.Value >= new decimal(95)) ? Color.FromArgb(0, 249, 136) : (((numColorSpinnerOne.Value >= new decimal(90)) & (numColorSpinnerOne.Value < new decimal(95))) ? Color.FromArgb(87, 255, 66) : (((numColorSpinnerOne.Value >= new decimal(80)) & (numColorSpinnerOne.Value < new decimal(90))) ? Color.FromArgb(171, 254, 14) : (((numColorSpinnerOne.Value >= new decimal(70)) & (numColorSpinnerOne.Value < new decimal(80))) ? Color.FromArgb(233, 217, 7) : (((numColorSpinnerOne.Value >= new decimal(60)) & (numColorSpinnerOne.Value < new decimal(70))) ? Color.FromArgb(226, 166, 10) : Color.FromArgb(232, 53, 59)))));
            currentColor.BackColor = returnColor;
        }

        private void UpdateColorTwo(object sender, EventArgs e) {
            var currentColor = numColorSpinnerTwo;
            // Uses the same thresholds and colours as UpdateColorOne, applied to
            // numColorSpinnerTwo. For example, 60 lands in the 60 to under 70 band, while 59 falls
            // through to red.
            var returnColor = (numColorSpinnerTwo.Value >= new decimal(95)) ? Color.FromArgb(0, 249, 136) : (((numColorSpinnerTwo.Value >= new decimal(90)) & (numColorSpinnerTwo.Value < new decimal(95))) ? Color.FromArgb(87, 255, 66) : (((numColorSpinnerTwo.Value >= new decimal(80)) & (numColorSpinnerTwo.Value < new decimal(90))) ? Color.FromArgb(171, 254, 14) : (((numColorSpinnerTwo.Value >= new decimal(70)) & (numColorSpinnerTwo.Value < new decimal(80))) ? Color.FromArgb(233, 217, 7) : (((numColorSpinnerTwo.Value >= new decimal(60)) & (numColorSpinnerTwo.Value < new decimal(70))) ? Color.FromArgb(226, 166, 10) : Color.FromArgb(232, 53, 59)))));
            currentColor.BackColor = returnColor;
        }
    }
}
