/*
 * Colours the text of seven rating NumericUpDown controls by the band their current value falls
 * in. Each handler reads the Value of one fixed control, tests it against falling thresholds of
 * 95, 90, 80, 70 and 60, and writes that band's colour to the same control's ForeColor. All seven
 * methods use the same thresholds and the same six RGB colours, so changing a band means editing
 * it in every method. No state is kept between calls, and the colour depends only on the value at
 * the moment the handler runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using Microsoft.VisualBasic.FileIO;
using ICSharpCode.SharpZipLib.Zip;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Components;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {

        /// <summary>
        /// Sets firstUpDown's text colour from its own Value. Neither sender nor e is read, so
        /// whichever control raises this handler, only firstUpDown is tested and recoloured.
        /// </summary>
        private void OnFirstValueChanged(object sender, EventArgs e)
        {
            // The control is held in a local so the colour chosen below is written back to the
            // same control whose value was tested.
            NumericUpDown a = this.firstUpDown;
            Color t;
            // Bands are tested from highest to lowest, so the first match wins. A value of exactly
            // 95, or any value above it, lands here.
            if (((this.firstUpDown.Value >= new decimal(95)) ? true : false))
            {
                t = Color.FromArgb(0, 249, 136);
            }
            else if (((this.firstUpDown.Value >= new decimal(90)) & (this.firstUpDown.Value < new decimal(95))) ? true : false)
            {
                // Values of 95 and up were taken by the first branch, so the "< 95" half of this
                // test always holds when it is reached. The non-short-circuit & still evaluates
                // both sides.
                t = Color.FromArgb(87, 255, 66);
            }
            else if (((this.firstUpDown.Value >= new decimal(80)) & (this.firstUpDown.Value < new decimal(90))) ? true : false)
            {
                // Worked example: a Value of 87 fails ">= 95" and ">= 90", then passes ">= 80" and
                // "< 90", so the control gets RGB (171, 254, 14).
                t = Color.FromArgb(171, 254, 14);
            }
            else if (((this.firstUpDown.Value >= new decimal(70)) & (this.firstUpDown.Value < new decimal(80))) ? true : false)
            {
                // The comparisons are on decimal, so a fractional value such as 79.5 stays in the
                // 70 band and is not rounded up into the 80 band.
                t = Color.FromArgb(233, 217, 7);
            }
            else if (((this.firstUpDown.Value >= new decimal(60)) & (this.firstUpDown.Value < new decimal(70))) ? true : false)
            {
                // This is the lowest explicit band. A value of exactly 60 lands here, and anything
                // lower falls through to the else.
                t = Color.FromArgb(226, 166, 10);
            }
            else
            {
                // This catch-all takes every value under 60, including zero and negative values if
                // the control's Minimum allows them.
                t = Color.FromArgb(232, 53, 59);
            }
            // Only ForeColor is assigned. Value and the control's other properties are left
            // unchanged.
            a.ForeColor = t;
        }


        /// <summary>
        /// Uses the same banding as OnFirstValueChanged but reads and recolours only minSpeedValue,
        /// whatever sender is.
        /// </summary>
        private void OnSecondValueChanged(object sender, EventArgs e)
        {
            NumericUpDown a = this.minSpeedValue;
            Color t;
            if (((this.minSpeedValue.Value >= new decimal(95)) ? true : false))
            {
                // A Value of exactly 90 fails this test and matches the next band, because each
                // lower bound is inclusive.
                t = Color.FromArgb(0, 249, 136);
            }
            else if (((this.minSpeedValue.Value >= new decimal(90)) & (this.minSpeedValue.Value < new decimal(95))) ? true : false)
            {
                t = Color.FromArgb(87, 255, 66);
            }
            else if (((this.minSpeedValue.Value >= new decimal(80)) & (this.minSpeedValue.Value < new decimal(90))) ? true : false)
            {
                t = Color.FromArgb(171, 254, 14);
            }
            else if (((this.minSpeedValue.Value >= new decimal(70)) & (this.minSpeedValue.Value < new decimal(80))) ? true : false)
            {
                t = Color.FromArgb(233, 217, 7);
            }
            else if (((this.minSpeedValue.Value >= new decimal(60)) & (this.minSpeedValue.Value < new decimal(70))) ? true : false)
            {
                t = Color.FromArgb(226, 166, 10);
            }
            else
            {
                // A Value of 59 reaches here after failing all five tests.
                t = Color.FromArgb(232, 53, 59);
            }
            a.ForeColor = t;
        }


        /// <summary>
        /// Uses the same thresholds and colours, fixed to numericUpDown20. The event arguments are
        /// not used.
        /// </summary>
        private void OnThirdValueChanged(object sender, EventArgs e)
        {
            NumericUpDown a = this.numericUpDown20;
            Color t;
            if (((this.numericUpDown20.Value >= new decimal(95)) ? true : false))
            {
                t = Color.FromArgb(0, 249, 136);
            }
            else if (((this.numericUpDown20.Value >= new decimal(90)) & (this.numericUpDown20.Value < new decimal(95))) ? true : false)
            {
                t = Color.FromArgb(87, 255, 66);
            }
            else if (((this.numericUpDown20.Value >= new decimal(80)) & (this.numericUpDown20.Value < new decimal(90))) ? true : false)
            {
                t = Color.FromArgb(171, 254, 14);
            }
            else if (((this.numericUpDown20.Value >= new decimal(70)) & (this.numericUpDown20.Value < new decimal(80))) ? true : false)
            {
                t = Color.FromArgb(233, 217, 7);
            }
            else if (((this.numericUpDown20.Value >= new decimal(60)) & (this.numericUpDown20.Value < new decimal(70))) ? true : false)
            {
                t = Color.FromArgb(226, 166, 10);
            }
            else
            {
                // Everything below 60 shares this single colour. No band separates, for example,
                // 10 from 59.
                t = Color.FromArgb(232, 53, 59);
            }
            a.ForeColor = t;
        }


        /// <summary>
        /// Uses the same banding, applied to fourthUpDown alone.
        /// </summary>
        private void OnFourthValueChanged(object sender, EventArgs e)
        {
            NumericUpDown a = this.fourthUpDown;
            Color t;
            // Worked example: a Value of 96 matches at once, and none of the lower tests run.
            if (((this.fourthUpDown.Value >= new decimal(95)) ? true : false))
            {
                t = Color.FromArgb(0, 249, 136);
            }
            else if (((this.fourthUpDown.Value >= new decimal(90)) & (this.fourthUpDown.Value < new decimal(95))) ? true : false)
            {
                t = Color.FromArgb(87, 255, 66);
            }
            else if (((this.fourthUpDown.Value >= new decimal(80)) & (this.fourthUpDown.Value < new decimal(90))) ? true : false)
            {
                t = Color.FromArgb(171, 254, 14);
            }
            else if (((this.fourthUpDown.Value >= new decimal(70)) & (this.fourthUpDown.Value < new decimal(80))) ? true : false)
            {
                t = Color.FromArgb(233, 217, 7);
            }
            else if (((this.fourthUpDown.Value >= new decimal(60)) & (this.fourthUpDown.Value < new decimal(70))) ? true : false)
            {
                t = Color.FromArgb(226, 166, 10);
            }
            else
            {
                t = Color.FromArgb(232, 53, 59);
            }
            a.ForeColor = t;
        }


        /// <summary>
        /// Uses the same banding, applied to fifthUpDown alone.
        /// </summary>
        private void OnFifthValueChanged(object sender, EventArgs e)
        {
            NumericUpDown a = this.fifthUpDown;
            Color t;
            if (((this.fifthUpDown.Value >= new decimal(95)) ? true : false))
            {
                t = Color.FromArgb(0, 249, 136);
            }
            else if (((this.fifthUpDown.Value >= new decimal(90)) & (this.fifthUpDown.Value < new decimal(95))) ? true : false)
            {
                t = Color.FromArgb(87, 255, 66);
            }
            else if (((this.fifthUpDown.Value >= new decimal(80)) & (this.fifthUpDown.Value < new decimal(90))) ? true : false)
            {
                t = Color.FromArgb(171, 254, 14);
            }
            else if (((this.fifthUpDown.Value >= new decimal(70)) & (this.fifthUpDown.Value < new decimal(80))) ? true : false)
            {
                // Worked example: a Value of 72 fails the three higher bands, then passes ">= 70"
                // and "< 80", so it gets RGB (233, 217, 7).
                t = Color.FromArgb(233, 217, 7);
            }
            else if (((this.fifthUpDown.Value >= new decimal(60)) & (this.fifthUpDown.Value < new decimal(70))) ? true : false)
            {
                t = Color.FromArgb(226, 166, 10);
            }
            else
            {
                t = Color.FromArgb(232, 53, 59);
            }
            a.ForeColor = t;
        }


        /// <summary>
        /// Uses the same banding, applied to numericUpDown23 alone.
        /// </summary>
        private void OnSixthValueChanged(object sender, EventArgs e)
        {
            NumericUpDown a = this.numericUpDown23;
            Color t;
            if (((this.numericUpDown23.Value >= new decimal(95)) ? true : false))
            {
                t = Color.FromArgb(0, 249, 136);
            }
            else if (((this.numericUpDown23.Value >= new decimal(90)) & (this.numericUpDown23.Value < new decimal(95))) ? true : false)
            {
                t = Color.FromArgb(87, 255, 66);
            }
            else if (((this.numericUpDown23.Value >= new decimal(80)) & (this.numericUpDown23.Value < new decimal(90))) ? true : false)
            {
                t = Color.FromArgb(171, 254, 14);
            }
            else if (((this.numericUpDown23.Value >= new decimal(70)) & (this.numericUpDown23.Value < new decimal(80))) ? true : false)
            {
                t = Color.FromArgb(233, 217, 7);
            }
            else if (((this.numericUpDown23.Value >= new decimal(60)) & (this.numericUpDown23.Value < new decimal(70))) ? true : false)
            {
                // Worked example: a Value of 65 reaches here, and 69.9 does too, because the upper
                // bound is exclusive at 70.
                t = Color.FromArgb(226, 166, 10);
            }
            else
            {
                t = Color.FromArgb(232, 53, 59);
            }
            a.ForeColor = t;
        }


        /// <summary>
        /// Uses the same banding, applied to numericUpDown32 alone.
        /// </summary>
        private void OnSeventhValueChanged(object sender, EventArgs e)
        {
            NumericUpDown a = this.numericUpDown32;
            Color t;
            if (((this.numericUpDown32.Value >= new decimal(95)) ? true : false))
            {
                t = Color.FromArgb(0, 249, 136);
            }
            else if (((this.numericUpDown32.Value >= new decimal(90)) & (this.numericUpDown32.Value < new decimal(95))) ? true : false)
            {
                t = Color.FromArgb(87, 255, 66);
            }
            else if (((this.numericUpDown32.Value >= new decimal(80)) & (this.numericUpDown32.Value < new decimal(90))) ? true : false)
            {
                t = Color.FromArgb(171, 254, 14);
            }
            else if (((this.numericUpDown32.Value >= new decimal(70)) & (this.numericUpDown32.Value < new decimal(80))) ? true : false)
            {
                t = Color.FromArgb(233, 217, 7);
            }
            else if (((this.numericUpDown32.Value >= new decimal(60)) & (this.numericUpDown32.Value < new decimal(70))) ? true : false)
            {
                t = Color.FromArgb(226, 166, 10);
            }
            else
            {
                t = Color.FromArgb(232, 53, 59);
            }
            // This is the last of the seven handlers. Any further rating control needs its own
            // copy of these bands, kept in step with the other six.
            a.ForeColor = t;
        }
    }
}
