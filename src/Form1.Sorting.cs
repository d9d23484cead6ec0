/*
 * Handles opening a file and sorting the player list. Opening clears the list, counts 192-byte
 * blocks in the chosen file and shows the path and count in two labels. Three column-click
 * handlers each put a new shared columnSorter on playerListView with a descending, ascending or no
 * order on the clicked column, then re-sort.
 */
namespace PES_2017_Player_Editor
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using App.Holders;
	using MetroFramework.Controls;
	using MetroFramework.Forms;

	public partial class Form1 : MetroFramework.Forms.MetroForm
	{
		private void OnOpenFileClicked(object sender, System.EventArgs e)
		{
			// The list is cleared before the dialog opens, so it stays empty even if the user
			// cancels.
			playerListView.Items.Clear();
			using OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = StringResources.Get(11629);
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = dialog.FileName;
				// Integer division drops any remainder, so a 1,000-byte file gives 5.
				int recordCount = System.Convert.ToInt32((System.IO.File.ReadAllBytes(fileName).Length) / 192);
				string countText = Convert.ToString(recordCount);
				metroLabel41.Text = fileName;
				infoLabel.Text = "No.: " + countText;
			}
		}

		private void OnUnusedClick(object sender, System.EventArgs e)
		{
			
		}
			

		private void SortColumnDescending(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
		    // Each click replaces the sorter, so the earlier order and column are dropped. Order
		    // and column are set before Sort() so the sort uses them.
		    columnSorter = new ListViewColumnSorter();
			playerListView.ListViewItemSorter = columnSorter;
			columnSorter.Order = System.Windows.Forms.SortOrder.Descending;
			columnSorter.SortColumn = e.Column;
			playerListView.Sort();
		}

		private void SortColumnAscending(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			columnSorter = new ListViewColumnSorter();
			playerListView.ListViewItemSorter = columnSorter;
			columnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
			columnSorter.SortColumn = e.Column;
			playerListView.Sort();
		}

		private void ClearColumnSort(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			columnSorter = new ListViewColumnSorter();
			playerListView.ListViewItemSorter = columnSorter;
			columnSorter.Order = System.Windows.Forms.SortOrder.None;
			columnSorter.SortColumn = e.Column;
			playerListView.Sort();
		}
	

	public void Leer_Playerappareance()
	{
	}
	}
}
