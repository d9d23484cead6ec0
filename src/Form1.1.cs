/*
 * Three form event handlers. One picks the tooltip shown on starControl from the mode combo's
 * selection. One moves each of dataLoader's six values one unit toward its matching spinner on
 * every call. One starts a process from a string built around a text box's contents. They share
 * nothing beyond the form's controls and dataLoader.
 */
using App.Holders;
using MetroFramework.Forms;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using MetroFramework;
using System.Linq;
namespace PES_2017_Player_Editor
{
	public partial class Form1 : MetroForm
	{
		private void UpdateTooltipForSelection(object sender, EventArgs e)
		{
			// Any index other than 0 or 1, including -1 when nothing is selected, matches no case
			// and leaves the current tooltip in place.
			int num = this.modeComboBox.SelectedIndex;
			switch (num)
			{
			case 0:
				this.helpToolTip.SetToolTip(this.starControl, StringResources.Get(12438));
				break;
			case 1:
				this.helpToolTip.SetToolTip(this.starControl, StringResources.Get(12473));
				break;
			}
		}

		private void StepGaugeTowardsRatings(object sender, EventArgs e)
		{
			// A changed control steps one towards its rating, however far its value moved.
			if (this.dataLoader.Value3 != this.firstUpDown.Value)
			{
				// Example: with Value3 at 70 and firstUpDown at 74, one call gives 71; four calls
				// reach 74, after which it stays put.
				this.dataLoader.Value3 += this.dataLoader.Value3 < this.firstUpDown.Value ? 1L : -1L;
			}
			if (this.dataLoader.Value4 != this.RatingUpDown1.Value)
			{
				this.dataLoader.Value4 += this.dataLoader.Value4 < this.RatingUpDown1.Value ? 1L : -1L;
			}
			if (this.dataLoader.Value2 != this.fourthUpDown.Value)
			{
				this.dataLoader.Value2 += this.dataLoader.Value2 < this.fourthUpDown.Value ? 1L : -1L;
			}
			if (this.dataLoader.Value5 != this.RatingUpDown3.Value)
			{
				this.dataLoader.Value5 += this.dataLoader.Value5 < this.RatingUpDown3.Value ? 1L : -1L;
			}
			if (this.dataLoader.Value1 != this.minSpeedValue.Value)
			{
				this.dataLoader.Value1 += this.dataLoader.Value1 < this.minSpeedValue.Value ? 1L : -1L;
			}
			// Category index 0 compares Value6 with RatingSpinner5, any other index with
			// RatingUpDown6; the two tests exclude each other, so Value6 steps at most once per
			// call.
			if (this.categoryCombo.SelectedIndex == 0)
			{
				if (this.dataLoader.Value6 != this.RatingSpinner5.Value)
				{
					this.dataLoader.Value6 += this.dataLoader.Value6 < this.RatingSpinner5.Value ? 1L : -1L;
				}
			}
			if (this.categoryCombo.SelectedIndex != 0 && this.dataLoader.Value6 != this.RatingUpDown6.Value)
			{
				this.dataLoader.Value6 += this.dataLoader.Value6 < this.RatingUpDown6.Value ? 1L : -1L;
			}
		}

		private void OpenSearchLink(object sender, EventArgs e)
		{
			// The text box content sits between the two resource strings; an empty box passes just
			// the two strings joined together.
			Process.Start(StringResources.Get(12502) + this.metroTextBox05.Text + StringResources.Get(12593));
		}
	}
}
