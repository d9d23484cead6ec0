using App.Holders;
using MetroFramework.Forms;
using System;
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
			int num = InstanceHolder63.SelectedIndex(this.modeComboBox);
			// Only indexes 0 and 1 set a tip; any other index, including no selection, leaves the
			// star control's current tip in place.
			switch (num)
			{
			case 0:
				SingletonHolder016.SetToolTip(this.helpToolTip, this.starControl, StringResources.Get(12438));
				break;
			case 1:
				SingletonHolder016.SetToolTip(this.helpToolTip, this.starControl, StringResources.Get(12473));
				break;
			}
		}

		private void CountStatChanges(object sender, EventArgs e)
		{
			// A changed control steps one towards its rating, however far its value moved.
			if (RangeValidator.IsDifferent(SingletonHolder020.Wrap(this.dataLoader.Value3), SingletonHolder056.GetValue(this.firstUpDown)))
			{
				this.dataLoader.Value3 += SingletonHolder020.Wrap(this.dataLoader.Value3) < SingletonHolder056.GetValue(this.firstUpDown) ? 1L : -1L;
			}
			if (RangeValidator.IsDifferent(SingletonHolder020.Wrap(this.dataLoader.Value4), SingletonHolder056.GetValue(this.RatingUpDown1)))
			{
				this.dataLoader.Value4 += SingletonHolder020.Wrap(this.dataLoader.Value4) < SingletonHolder056.GetValue(this.RatingUpDown1) ? 1L : -1L;
			}
			if (RangeValidator.IsDifferent(SingletonHolder020.Wrap(this.dataLoader.Value2), SingletonHolder056.GetValue(this.fourthUpDown)))
			{
				this.dataLoader.Value2 += SingletonHolder020.Wrap(this.dataLoader.Value2) < SingletonHolder056.GetValue(this.fourthUpDown) ? 1L : -1L;
			}
			if (RangeValidator.IsDifferent(SingletonHolder020.Wrap(this.dataLoader.Value5), SingletonHolder056.GetValue(this.RatingUpDown3)))
			{
				this.dataLoader.Value5 += SingletonHolder020.Wrap(this.dataLoader.Value5) < SingletonHolder056.GetValue(this.RatingUpDown3) ? 1L : -1L;
			}
			if (RangeValidator.IsDifferent(SingletonHolder020.Wrap(this.dataLoader.Value1), SingletonHolder056.GetValue(this.minSpeedValue)))
			{
				this.dataLoader.Value1 += SingletonHolder020.Wrap(this.dataLoader.Value1) < SingletonHolder056.GetValue(this.minSpeedValue) ? 1L : -1L;
			}
			// Category index 0 compares Value6 with RatingSpinner5, any other index with
			// RatingUpDown6; the two tests exclude each other, so Value6 steps at most once per
			// call.
			if (InstanceHolder63.SelectedIndex(this.categoryCombo) == 0)
			{
				if (RangeValidator.IsDifferent(SingletonHolder020.Wrap(this.dataLoader.Value6), SingletonHolder056.GetValue(this.RatingSpinner5)))
				{
					this.dataLoader.Value6 += SingletonHolder020.Wrap(this.dataLoader.Value6) < SingletonHolder056.GetValue(this.RatingSpinner5) ? 1L : -1L;
				}
			}
			if (InstanceHolder63.SelectedIndex(this.categoryCombo) != 0 && RangeValidator.IsDifferent(SingletonHolder020.Wrap(this.dataLoader.Value6), SingletonHolder056.GetValue(this.RatingUpDown6)))
			{
				this.dataLoader.Value6 += SingletonHolder020.Wrap(this.dataLoader.Value6) < SingletonHolder056.GetValue(this.RatingUpDown6) ? 1L : -1L;
			}
		}

		private void OpenSearchLink(object sender, EventArgs e)
		{
			// The entered text goes between two resource strings.
			InstanceHolder122.Start(InstanceHolder048.Join(StringResources.Get(12502), SharedHolder060.GetText(this.metroTextBox05), StringResources.Get(12593)));
		}
	}
}
