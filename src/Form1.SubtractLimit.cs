/*
 * Runs an adjustment over 23 NumericUpDown controls of the form, plus two small handlers.
 * SubtractLimitFromRatings takes each control in a fixed sequence. It passes the control's value
 * and limitBox's value to InstanceHolder042.Combine, then asks
 * RatingHelpers.DecimalRangeChecker.Compare whether that result passes against 40m. Only results
 * that pass are written back through ControlWriter.SetValue; a control that fails keeps its old
 * value, and the method goes on to the next control. ApplyStarRating_Click copies starControl's
 * value into numericUpDown44, and OnFormShown has an empty body.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using App.Holders;




namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Rating fields updated by SubtractLimitFromRatings, together with the other NumericUpDown
        /// fields below. The order they are processed in follows the method body, not the order
        /// they are declared in.
        /// </summary>
        /// <summary>
        /// The amount read by every step of SubtractLimitFromRatings. That method never writes to it.
        /// </summary>
        /// <summary>
        /// Read only by ApplyStarRating_Click.
        /// </summary>

        private void SubtractLimitFromRatings(
            object sender, EventArgs e)
        {
            // weirdones is true when Compare does not accept the candidate built by Combine from
            // the control's current value and limitBox's value, with 40m as the second argument.
            // Because of the negation, a control is written only when Compare returns true.
            // Example: if Compare returns false for numColorSpinnerOne's candidate, the block
            // below is skipped and numColorSpinnerOne keeps the value it had.
            bool weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(numColorSpinnerOne),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            // A rejected candidate raises nothing and records nothing; control just falls through
            // to the next control's check, so callers cannot tell afterwards which controls were
            // skipped.
            if (!weirdones)
            {
                // Combine is called again here instead of reusing the checked result, so the
                // written value is recomputed from the same two inputs; no statement between the
                // check and this call writes numColorSpinnerOne or limitBox.
                ControlWriter.SetValue(
                    numColorSpinnerOne,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(numColorSpinnerOne),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // The same flag is reused for every control, and each assignment replaces the previous
            // result outright, so one control's outcome never carries into the next control's
            // decision.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(numColorSpinnerTwo),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                // Only numColorSpinnerTwo is written here; the write to numColorSpinnerOne above
                // is not an input to this block.
                ControlWriter.SetValue(
                    numColorSpinnerTwo,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(numColorSpinnerTwo),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // Each block reads only its own control and limitBox, and no block reads a control
            // that an earlier block writes. So, judging by this method's own statements, the order
            // of the 23 blocks does not change which values end up written.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(firstUpDown),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                // firstUpDown gets the recomputed Combine result only after its own check passed,
                // like every other block in this method.
                ControlWriter.SetValue(
                    firstUpDown,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(firstUpDown),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // minSpeedValue goes through the same Combine and 40m comparison as the rating
            // controls, with the same skip-on-failure rule.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(minSpeedValue),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    minSpeedValue,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(minSpeedValue),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // limitBox is read again for each control rather than once at the start. No statement
            // in this method writes limitBox, so every block sees the limit the first block saw.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(numericUpDown20),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    numericUpDown20,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(numericUpDown20),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // fourthUpDown follows numericUpDown20 in the sequence; the numbering in the names
            // does not reflect processing order.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(fourthUpDown),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    fourthUpDown,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(fourthUpDown),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // fifthUpDown is checked and written independently of fourthUpDown, even if
            // fourthUpDown's candidate was rejected.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(fifthUpDown),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    fifthUpDown,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(fifthUpDown),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // numericUpDown23 and numericUpDown32 below are separate controls, each with its own
            // check and write.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(numericUpDown23),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    numericUpDown23,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(numericUpDown23),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // Last of the mixed-name controls; the blocks after this handle the RatingUpDown and
            // RatingSpinner groups.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(numericUpDown32),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    numericUpDown32,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(numericUpDown32),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // The RatingUpDown controls are taken 6, 5, 4, 3, 2, 1 and then 7, not in numeric
            // order. Since the blocks are independent, this sequence does not affect the outcome.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingUpDown6),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingUpDown6,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingUpDown6),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // Same pattern as above: check the Combine result against 40m, then write only when
            // Compare returned true.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingUpDown5),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingUpDown5,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingUpDown5),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // RatingUpDown4's new value depends only on its own value and limitBox, not on
            // RatingUpDown5 or RatingUpDown6 written just before.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingUpDown4),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingUpDown4,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingUpDown4),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingUpDown3),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingUpDown3,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingUpDown3),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingUpDown2),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingUpDown2,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingUpDown2),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // RatingUpDown1 is handled before RatingUpDown7, which closes this group.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingUpDown1),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingUpDown1,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingUpDown1),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // RatingUpDown7 comes last in its group, after RatingUpDown1, and is the final
            // RatingUpDown control touched.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingUpDown7),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingUpDown7,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingUpDown7),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // The RatingSpinner group runs from 7 down to 1, after all RatingUpDown controls, with
            // the same per-control gate.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingSpinner7),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingSpinner7,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingSpinner7),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingSpinner6),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingSpinner6,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingSpinner6),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingSpinner5),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingSpinner5,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingSpinner5),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // Each RatingSpinner write passes the Combine result straight to
            // ControlWriter.SetValue without further adjustment in this method.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingSpinner4),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingSpinner4,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingSpinner4),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingSpinner3),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingSpinner3,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingSpinner3),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingSpinner2),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingSpinner2,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingSpinner2),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
            // Last of the 23 controls. After this block the method returns with no result value
            // and no summary of which controls were changed or left as they were.
            weirdones = !RatingHelpers.DecimalRangeChecker.Compare(InstanceHolder042
                .Combine(RatingHelpers.NumericReader.GetValue(RatingSpinner1),
                RatingHelpers.NumericReader.GetValue(limitBox)), 40m);
            if (!weirdones)
            {
                ControlWriter.SetValue(
                    RatingSpinner1,
                    InstanceHolder042.Combine(
                        RatingHelpers.NumericReader.GetValue(RatingSpinner1),
                        RatingHelpers.NumericReader.GetValue(limitBox)));
            }
        }

        /// <summary>
        /// Has no statements, so calling it reads and changes no form state.
        /// </summary>
        private void OnFormShown(
            object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes only numericUpDown44, which is not one of the 23 controls
        /// SubtractLimitFromRatings adjusts, and it applies no Combine step or 40m comparison
        /// before writing.
        /// </summary>
        private void ApplyStarRating_Click(
            object sender, EventArgs e)
        {
            // The star control's int value is converted to decimal as it is written, so
            // numericUpDown44 receives the same number.
            ControlWriter.SetValue(
                numericUpDown44,
                starControl.Value);
        }
    }
}
