/*
 * Walks a fixed list of 23 numeric controls on the form and, for each one, pairs its current value
 * with the value in limitBox through SingletonHolder134.Combine. The combined value goes to
 * RangeValidator.Check along with the bound 99. The control is overwritten with that combined
 * value only when Check returns true. Each control gets its own read-check-write block, and no
 * result passes from one block to the next except through reuse of the local flag variable.
 */
using System;
using System.Windows.Forms;
using App.Holders;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Handler with the standard sender/EventArgs signature, so it can be attached to a control
        /// event. Neither argument is read: the method works only from the current values of the
        /// controls. It returns nothing, and its only effects are the ControlWriter.Write calls.
        /// </summary>
        private void AddLimitToRatings(object sender, EventArgs e)
        {
            // The flag is the negation of Check, so withinLimit is false exactly when Check
            // returns true, and the branch below runs in that case. The bound is built inline as
            // new decimal(99) in each of the 23 blocks, so changing it means editing every one of
            // them.
            bool withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(numColorSpinnerOne),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            // When Check returned false, the flag is true, this branch is skipped and
            // numColorSpinnerOne keeps the value it already had.
            if (!withinLimit)
            {
                // The value written is computed again from a second pair of reads and a second
                // Combine call rather than reused from the check. It matches the checked value
                // only as long as the reads and Combine give the same output for unchanged control
                // values.
                ControlWriter.Write(numColorSpinnerOne, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(numColorSpinnerOne),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            // The flag is reassigned here, not carried over. This block's decision depends only on
            // numColorSpinnerTwo and limitBox, never on what happened to numColorSpinnerOne.
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(numColorSpinnerTwo),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(numColorSpinnerTwo, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(numColorSpinnerTwo),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            // limitBox is read again in every block instead of once up front, so each control is
            // paired with limitBox's value as read at that point in the sequence.
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(firstUpDown),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(firstUpDown, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(firstUpDown),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(minSpeedValue),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(minSpeedValue, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(minSpeedValue),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(numericUpDown20),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(numericUpDown20, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(numericUpDown20),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(fourthUpDown),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                // The update goes through ControlWriter.Write, which receives the control and the
                // combined decimal, rather than through a direct assignment in this handler.
                ControlWriter.Write(fourthUpDown, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(fourthUpDown),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(fifthUpDown),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(fifthUpDown, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(fifthUpDown),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(numericUpDown23),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(numericUpDown23, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(numericUpDown23),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(numericUpDown32),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(numericUpDown32, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(numericUpDown32),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            // From here the same pattern covers the RatingUpDown controls in the order 6, 5, 4, 3,
            // 2, 1 and then 7, which is the order in which their writes happen.
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingUpDown6),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingUpDown6, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingUpDown6),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingUpDown5),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingUpDown5, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingUpDown5),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingUpDown4),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingUpDown4, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingUpDown4),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingUpDown3),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingUpDown3, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingUpDown3),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingUpDown2),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingUpDown2, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingUpDown2),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingUpDown1),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingUpDown1, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingUpDown1),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingUpDown7),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingUpDown7, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingUpDown7),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            // The RatingSpinner controls follow, from 7 down to 1, with the same inverted test and
            // the same bound of 99.
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingSpinner7),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingSpinner7, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingSpinner7),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingSpinner6),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingSpinner6, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingSpinner6),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingSpinner5),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingSpinner5, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingSpinner5),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingSpinner4),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingSpinner4, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingSpinner4),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingSpinner3),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingSpinner3, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingSpinner3),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingSpinner2),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                ControlWriter.Write(RatingSpinner2, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingSpinner2),
                    RatingHelpers.NumericReader.Read(limitBox))); }
            // RatingSpinner1 is the last of the 23. Adding another control to this treatment means
            // copying a whole block, including both Read calls for the check and both for the
            // write.
            withinLimit = !RangeValidator.Check(
                SingletonHolder134.Combine(RatingHelpers.NumericReader.Read(RatingSpinner1),
                RatingHelpers.NumericReader.Read(limitBox)), new decimal(99));
            if (!withinLimit)
            {
                // After this write the method ends. Controls whose Check returned false are left
                // untouched, so one call can update anywhere from none to all 23 controls.
                ControlWriter.Write(RatingSpinner1, SingletonHolder134.Combine(
                    RatingHelpers.NumericReader.Read(RatingSpinner1),
                    RatingHelpers.NumericReader.Read(limitBox))); }
        }
    }
}
