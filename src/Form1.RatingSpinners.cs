/*
 * Colors the rating spinners and one button according to their state. Each of seven value-changed
 * handlers reads its own RatingSpinner control and picks one of six foreground colors from the
 * band its current value falls in. It writes that color back to the same spinner, so the digits
 * change hue as the rating is edited. The handlers share no state, and each one holds its own copy
 * of the band table. A pair of mouse handlers switches HighlightButton's text between a hover
 * color and a resting color.
 */
namespace PES_2017_Player_Editor
{
    using ICSharpCode.SharpZipLib.Zip;
    using MetroFramework;
    using MetroFramework.Forms;
    using MetroFramework.Components;
    using System;
    using System.Drawing;
    using Countriess;
    using System.Drawing.Text;
    using System.Windows.Forms;
    using System.Deployment.Application;
    using Microsoft.VisualBasic;

    public partial class Form1 : MetroForm
    {

        /// <summary>
        /// Recolors RatingSpinner7 from that control's own Value rather than from sender, so it
        /// always colors the same control whichever control raised the event.
        /// </summary>
        private void OnRatingSpinner7ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown spinner = RatingSpinner7;
            Color color;

            // Bands are tested from highest down and the first match wins: 95 and up, 90 to below
            // 95, 80 to below 90, 70 to below 80, 60 to below 70, then everything else. Value is
            // decimal, so 94.5 lands in the 90 band. For example, 85 fails the first two tests and
            // takes (171, 254, 14), while 59 or any lower value falls to the final red-toned
            // branch.
            if (spinner.Value >= 95)
                color = Color.FromArgb(0, 249, 136);
            else if ((spinner.Value >= 90) && (spinner.Value < 95)) 
                color = Color.FromArgb(87, 255, 66);
            else if ((spinner.Value >= 80) && (spinner.Value < 90)) 
                color = Color.FromArgb(171, 254, 14);
            else if ((spinner.Value >= 70) && (spinner.Value < 80)) 
                color = Color.FromArgb(233, 217, 7);
            else if ((spinner.Value >= 60) && (spinner.Value < 70)) 
                color = Color.FromArgb(226, 166, 10);
            else 
                color = Color.FromArgb(232, 53, 59);
            // Only ForeColor is assigned and Value is left untouched, so this handler never
            // changes the rating it displays.
            spinner.ForeColor = color;
        }

        /// <summary>
        /// Uses the same band table as the RatingSpinner7 handler, applied to RatingSpinner6. A
        /// change to any threshold or color must be copied into all seven handlers to keep the
        /// spinners consistent.
        /// </summary>
        private void OnRatingSpinner6ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown spinner = RatingSpinner6;
            Color color;

            if (spinner.Value >= 95)
                color = Color.FromArgb(0, 249, 136);
            else if ((spinner.Value >= 90) && (spinner.Value < 95))
                color = Color.FromArgb(87, 255, 66);
            else if ((spinner.Value >= 80) && (spinner.Value < 90))
                color = Color.FromArgb(171, 254, 14);
            else if ((spinner.Value >= 70) && (spinner.Value < 80))
                color = Color.FromArgb(233, 217, 7);
            else if ((spinner.Value >= 60) && (spinner.Value < 70))
                color = Color.FromArgb(226, 166, 10);
            else
                color = Color.FromArgb(232, 53, 59);
            spinner.ForeColor = color;
        }

        /// <summary>
        /// Same banding applied to RatingSpinner5.
        /// </summary>
        private void OnRatingSpinner5ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown spinner = RatingSpinner5;
            Color color;

            if (spinner.Value >= 95)
                color = Color.FromArgb(0, 249, 136);
            else if ((spinner.Value >= 90) && (spinner.Value < 95))
                color = Color.FromArgb(87, 255, 66);
            else if ((spinner.Value >= 80) && (spinner.Value < 90))
                color = Color.FromArgb(171, 254, 14);
            else if ((spinner.Value >= 70) && (spinner.Value < 80))
                color = Color.FromArgb(233, 217, 7);
            else if ((spinner.Value >= 60) && (spinner.Value < 70))
                color = Color.FromArgb(226, 166, 10);
            else
                color = Color.FromArgb(232, 53, 59);
            spinner.ForeColor = color;
        }

        /// <summary>
        /// Same banding applied to RatingSpinner4.
        /// </summary>
        private void OnRatingSpinner4ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown spinner = RatingSpinner4;
            Color color;

            if (spinner.Value >= 95)
                color = Color.FromArgb(0, 249, 136);
            else if ((spinner.Value >= 90) && (spinner.Value < 95))
                color = Color.FromArgb(87, 255, 66);
            else if ((spinner.Value >= 80) && (spinner.Value < 90))
                color = Color.FromArgb(171, 254, 14);
            else if ((spinner.Value >= 70) && (spinner.Value < 80))
                color = Color.FromArgb(233, 217, 7);
            else if ((spinner.Value >= 60) && (spinner.Value < 70))
                color = Color.FromArgb(226, 166, 10);
            else
                color = Color.FromArgb(232, 53, 59);
            spinner.ForeColor = color;
        }

        /// <summary>
        /// Same banding applied to RatingSpinner3.
        /// </summary>
        private void OnRatingSpinner3ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown spinner = RatingSpinner3;
            Color color;

            if (spinner.Value >= 95)
                color = Color.FromArgb(0, 249, 136);
            else if ((spinner.Value >= 90) && (spinner.Value < 95))
                color = Color.FromArgb(87, 255, 66);
            else if ((spinner.Value >= 80) && (spinner.Value < 90))
                color = Color.FromArgb(171, 254, 14);
            else if ((spinner.Value >= 70) && (spinner.Value < 80))
                color = Color.FromArgb(233, 217, 7);
            else if ((spinner.Value >= 60) && (spinner.Value < 70))
                color = Color.FromArgb(226, 166, 10);
            else
                color = Color.FromArgb(232, 53, 59);
            spinner.ForeColor = color;
        }

        /// <summary>
        /// Same banding applied to RatingSpinner2.
        /// </summary>
        private void OnRatingSpinner2ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown spinner = RatingSpinner2;
            Color color;

            if (spinner.Value >= 95)
                color = Color.FromArgb(0, 249, 136);
            else if ((spinner.Value >= 90) && (spinner.Value < 95))
                color = Color.FromArgb(87, 255, 66);
            else if ((spinner.Value >= 80) && (spinner.Value < 90))
                color = Color.FromArgb(171, 254, 14);
            else if ((spinner.Value >= 70) && (spinner.Value < 80))
                color = Color.FromArgb(233, 217, 7);
            else if ((spinner.Value >= 60) && (spinner.Value < 70))
                color = Color.FromArgb(226, 166, 10);
            else
                color = Color.FromArgb(232, 53, 59);
            spinner.ForeColor = color;
        }

        /// <summary>
        /// Same banding applied to RatingSpinner1, the last of the seven copies.
        /// </summary>
        private void OnRatingSpinner1ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown spinner = RatingSpinner1;
            Color color;

            if (spinner.Value >= 95)
                color = Color.FromArgb(0, 249, 136);
            else if ((spinner.Value >= 90) && (spinner.Value < 95))
                color = Color.FromArgb(87, 255, 66);
            else if ((spinner.Value >= 80) && (spinner.Value < 90))
                color = Color.FromArgb(171, 254, 14);
            else if ((spinner.Value >= 70) && (spinner.Value < 80))
                color = Color.FromArgb(233, 217, 7);
            else if ((spinner.Value >= 60) && (spinner.Value < 70))
                color = Color.FromArgb(226, 166, 10);
            else
                color = Color.FromArgb(232, 53, 59);
            spinner.ForeColor = color;
        }

        /// <summary>
        /// Sets the hover text color. The leave handler below restores the resting color, so the
        /// two colors need to be changed as a pair.
        /// </summary>
        private void OnHighlightButtonMouseEnter(object sender, MouseEventArgs e)
        {
            HighlightButton.ForeColor = Color.FromArgb(57, 184, 203);
        }

        /// <summary>
        /// Returns HighlightButton's text to the resting color once the pointer leaves, undoing the
        /// hover color set above.
        /// </summary>
        private void OnHighlightButtonMouseLeave(object sender, EventArgs e)
        {
            HighlightButton.ForeColor = Color.FromArgb(206, 229, 247);
        }
    }
}
