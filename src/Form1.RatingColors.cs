/*
 * Picks a colour for each of seven numeric rating controls from the value the control holds, then
 * hands that colour to a painter helper. Each handler follows the same path. It reads the
 * control's value through NumericReader.Read and walks a fixed ladder of thresholds (95, 90, 80,
 * 70, 60) using the DecimalComparer and DecimalRangeChecker helpers. It then builds the chosen
 * colour with ColorFactory.FromRgb and passes the control and the colour to ControlPainter.Apply.
 * The handlers share no state beyond the form's controls, and none needs another to run first. A
 * change to a band or a colour has to be made in all seven copies, or the controls will colour the
 * same value differently.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Handler for RatingUpDown6. Its (object, EventArgs) signature matches EventHandler, so it
        /// can be attached to any event of that shape. Neither sender nor e is read, so the result
        /// depends only on the control's current value.
        /// </summary>
        private void RefreshRatingColor6(object sender, EventArgs e)
        {
            // The control is captured once here for the final paint call, while every comparison
            // below reads RatingUpDown6 again through NumericReader.Read.
            var upDown = RatingUpDown6;
            // Each branch of the chain below assigns color, so it is definitely assigned by the
            // time Apply is reached.
            Color color;
            // Bands are tested from the top down and the first match wins. The top band is entered
            // only when LessOrEqual(value, 95) returns false, which is anything above 95 if the
            // helpers compare as their names say.
            if (!RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown6), new decimal(95)))
            {
                // Top band colour. The bands below get these colours: 90–95 gets (87, 255, 66),
                // 80–90 gets (171, 254, 14), 70–80 gets (233, 217, 7) and 60–70 gets (226, 166,
                // 10).
                color = RatingHelpers.ColorFactory.FromRgb(0, 249, 136);
            }
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown6), new decimal(90)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown6), new decimal(95)))
                color = RatingHelpers.ColorFactory.FromRgb(87, 255, 66);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown6), new decimal(80)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown6), new decimal(90)))
                color = RatingHelpers.ColorFactory.FromRgb(171, 254, 14);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown6), new decimal(70)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown6), new decimal(80)))
                color = RatingHelpers.ColorFactory.FromRgb(233, 217, 7);
            else
                color = !(RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown6), new decimal(60)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown6), new decimal(70))) ? RatingHelpers.ColorFactory.FromRgb(232, 53, 59) : RatingHelpers.ColorFactory.FromRgb(226, 166, 10);
            // The ternary just above is inverted. When the 60–70 test fails it yields (232, 53,
            // 59), and when the test holds it yields (226, 166, 10). Every value that no earlier
            // band matched therefore ends up as (232, 53, 59).
            RatingHelpers.ControlPainter.Apply(upDown, color);
        }

        /// <summary>
        /// Same ladder as RefreshRatingColor6, applied to RatingUpDown5. Adjacent bands share a
        /// bound: 90 is both the top of 80–90 and the bottom of 90–95. Because the tests run top
        /// down, an inclusive comparison sends exactly 90 to the 90–95 band, so it gets (87, 255,
        /// 66).
        /// </summary>
        private void RefreshRatingColor5(object sender, EventArgs e)
        {
            var upDown = RatingUpDown5;
            Color color;
            // Worked case for 85, taking the helpers as named. LessOrEqual(85, 95) is true, so the
            // top branch is skipped. The 90–95 test fails at GreaterOrEqual(85, 90), and the 80–90
            // test passes, giving (171, 254, 14).
            if (!RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown5), new decimal(95)))
            {
                color = RatingHelpers.ColorFactory.FromRgb(0, 249, 136);
            }
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown5), new decimal(90)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown5), new decimal(95)))
                color = RatingHelpers.ColorFactory.FromRgb(87, 255, 66);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown5), new decimal(80)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown5), new decimal(90)))
                color = RatingHelpers.ColorFactory.FromRgb(171, 254, 14);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown5), new decimal(70)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown5), new decimal(80)))
                color = RatingHelpers.ColorFactory.FromRgb(233, 217, 7);
            else
                color = !(RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown5), new decimal(60)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown5), new decimal(70))) ? RatingHelpers.ColorFactory.FromRgb(232, 53, 59) : RatingHelpers.ColorFactory.FromRgb(226, 166, 10);
            // Apply receives the control captured at the start of the method, together with the
            // chosen colour. How the colour shows on the control is up to ControlPainter.
            RatingHelpers.ControlPainter.Apply(upDown, color);
        }

        /// <summary>
        /// Handler for RatingUpDown4, with the same thresholds and colours as the other handlers.
        /// The thresholds are whole numbers, so a fractional value such as 95.5 lies above 95 and,
        /// with comparisons as named, takes the top colour (0, 249, 136).
        /// </summary>
        private void RefreshRatingColor4(object sender, EventArgs e)
        {
            var upDown = RatingUpDown4;
            Color color;
            // Worked case for 72. The 90–95 and 80–90 tests both fail on their lower bounds, and
            // the 70–80 test passes, so the colour is (233, 217, 7).
            if (!RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown4), new decimal(95)))
            {
                color = RatingHelpers.ColorFactory.FromRgb(0, 249, 136);
            }
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown4), new decimal(90)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown4), new decimal(95)))
                color = RatingHelpers.ColorFactory.FromRgb(87, 255, 66);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown4), new decimal(80)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown4), new decimal(90)))
                color = RatingHelpers.ColorFactory.FromRgb(171, 254, 14);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown4), new decimal(70)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown4), new decimal(80)))
                color = RatingHelpers.ColorFactory.FromRgb(233, 217, 7);
            else
                color = !(RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown4), new decimal(60)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown4), new decimal(70))) ? RatingHelpers.ColorFactory.FromRgb(232, 53, 59) : RatingHelpers.ColorFactory.FromRgb(226, 166, 10);
            // No branch returns early, so each call ends with exactly one Apply, unless a helper
            // throws first.
            RatingHelpers.ControlPainter.Apply(upDown, color);
        }

        /// <summary>
        /// Handler for RatingUpDown3. With inclusive helpers, 95 itself is not in the top band:
        /// LessOrEqual(95, 95) is true, so 95 matches 90–95 and gets (87, 255, 66). Only values
        /// strictly above 95 get (0, 249, 136).
        /// </summary>
        private void RefreshRatingColor3(object sender, EventArgs e)
        {
            var upDown = RatingUpDown3;
            Color color;
            // The negation is what makes this the "above 95" branch: the chain enters it only when
            // the LessOrEqual check fails.
            if (!RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown3), new decimal(95)))
            {
                color = RatingHelpers.ColorFactory.FromRgb(0, 249, 136);
            }
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown3), new decimal(90)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown3), new decimal(95)))
                color = RatingHelpers.ColorFactory.FromRgb(87, 255, 66);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown3), new decimal(80)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown3), new decimal(90)))
                color = RatingHelpers.ColorFactory.FromRgb(171, 254, 14);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown3), new decimal(70)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown3), new decimal(80)))
                color = RatingHelpers.ColorFactory.FromRgb(233, 217, 7);
            else
                color = !(RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown3), new decimal(60)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown3), new decimal(70))) ? RatingHelpers.ColorFactory.FromRgb(232, 53, 59) : RatingHelpers.ColorFactory.FromRgb(226, 166, 10);
            RatingHelpers.ControlPainter.Apply(upDown, color);
        }

        /// <summary>
        /// Handler for RatingUpDown2. Worked case for 60: the 70–80 test fails, and the 60–70 test
        /// holds. The ternary's negation turns that into false, so the result is (226, 166, 10). A
        /// value of 59 fails that test and gets (232, 53, 59).
        /// </summary>
        private void RefreshRatingColor2(object sender, EventArgs e)
        {
            var upDown = RatingUpDown2;
            Color color;
            // A value above 95 matches only this branch. The later lower-bound tests never see it,
            // because an else-if chain stops at the first match.
            if (!RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown2), new decimal(95)))
            {
                color = RatingHelpers.ColorFactory.FromRgb(0, 249, 136);
            }
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown2), new decimal(90)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown2), new decimal(95)))
                color = RatingHelpers.ColorFactory.FromRgb(87, 255, 66);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown2), new decimal(80)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown2), new decimal(90)))
                color = RatingHelpers.ColorFactory.FromRgb(171, 254, 14);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown2), new decimal(70)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown2), new decimal(80)))
                color = RatingHelpers.ColorFactory.FromRgb(233, 217, 7);
            else
                color = !(RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown2), new decimal(60)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown2), new decimal(70))) ? RatingHelpers.ColorFactory.FromRgb(232, 53, 59) : RatingHelpers.ColorFactory.FromRgb(226, 166, 10);
            // The colour is painted once, on the same RatingUpDown2 instance that was read.
            RatingHelpers.ControlPainter.Apply(upDown, color);
        }

        /// <summary>
        /// Handler for RatingUpDown1. The ladder has no lower limit, so 0 or a negative value falls
        /// through every test and gets (232, 53, 59), the same colour as 59.
        /// </summary>
        private void RefreshRatingColor1(object sender, EventArgs e)
        {
            var upDown = RatingUpDown1;
            Color color;
            // In the worst case the value is read through NumericReader.Read nine times: once
            // here, twice in each of the three else-if tests, and twice in the final ternary.
            if (!RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown1), new decimal(95)))
            {
                color = RatingHelpers.ColorFactory.FromRgb(0, 249, 136);
            }
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown1), new decimal(90)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown1), new decimal(95)))
                color = RatingHelpers.ColorFactory.FromRgb(87, 255, 66);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown1), new decimal(80)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown1), new decimal(90)))
                color = RatingHelpers.ColorFactory.FromRgb(171, 254, 14);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown1), new decimal(70)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown1), new decimal(80)))
                color = RatingHelpers.ColorFactory.FromRgb(233, 217, 7);
            else
                color = !(RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown1), new decimal(60)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown1), new decimal(70))) ? RatingHelpers.ColorFactory.FromRgb(232, 53, 59) : RatingHelpers.ColorFactory.FromRgb(226, 166, 10);
            // Painting happens after the colour is fully decided, so the control receives one
            // colour per call.
            RatingHelpers.ControlPainter.Apply(upDown, color);
        }

        /// <summary>
        /// Handler for RatingUpDown7, the last of the seven copies. Its body matches the others
        /// apart from the control it reads and paints, so threshold or colour changes made
        /// elsewhere in this file must be repeated here.
        /// </summary>
        private void RefreshRatingColor7(object sender, EventArgs e)
        {
            var upDown = RatingUpDown7;
            Color color;
            // As in every handler, this first test checks the upper bound only. The later tests
            // pair a GreaterOrEqual lower bound with a LessOrEqual upper bound.
            if (!RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown7), new decimal(95)))
            {
                color = RatingHelpers.ColorFactory.FromRgb(0, 249, 136);
            }
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown7), new decimal(90)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown7), new decimal(95)))
                color = RatingHelpers.ColorFactory.FromRgb(87, 255, 66);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown7), new decimal(80)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown7), new decimal(90)))
                color = RatingHelpers.ColorFactory.FromRgb(171, 254, 14);
            else if (RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown7), new decimal(70)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown7), new decimal(80)))
                color = RatingHelpers.ColorFactory.FromRgb(233, 217, 7);
            else
                color = !(RatingHelpers.DecimalRangeChecker.GreaterOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown7), new decimal(60)) && RatingHelpers.DecimalComparer.LessOrEqual(RatingHelpers.NumericReader.Read(RatingUpDown7), new decimal(70))) ? RatingHelpers.ColorFactory.FromRgb(232, 53, 59) : RatingHelpers.ColorFactory.FromRgb(226, 166, 10);
            // Apply gets RatingUpDown7 and the colour picked by the chain above.
            RatingHelpers.ControlPainter.Apply(upDown, color);
        }
    }
}
