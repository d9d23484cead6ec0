/*
 * Keeps the player list view in step with a player file made of fixed 192-byte records, where each
 * name sits at a set offset inside its record. ReloadPlayers reads names from the file into the
 * rows. The search, sort and case handlers then work on the rows in memory. SavePlayerData writes
 * each row's column 1 text back into the file at its record offset. The two save buttons change
 * the names first, then call SavePlayerData and report success or failure.
 */
using App.Holders;
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using static System.Byte;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroFramework.Forms.MetroForm
    {
		private void OnSearchTextChanged(object sender, EventArgs e)
		{
			ApplySearchFilter(inputTextBox.Text, playerListView);
		}
		/// <summary>
		/// Does a case-insensitive prefix match on column 1 and selects every matching row, not
		/// just the first one. An empty search text matches every row, because StartsWith("") is
		/// true.
		/// </summary>
		private void ApplySearchFilter(string str, ListView lvItem)
		{
			// The old selection is cleared first, so rows that no longer match do not stay
			// selected.
			playerListView.SelectedItems.Clear();
			for (int num1 = 0; num1 < playerListView.Items.Count; num1++)
			{
				if (playerListView.Items[num1].SubItems[1].Text.ToUpper().StartsWith(str.ToUpper()))
				{
					if (this.StyleManager.Theme == MetroFramework.MetroThemeStyle.Dark)
						playerListView.Items[num1].BackColor = Color.FromArgb(17, 17, 17);
					playerListView.Focus();
					playerListView.Items[num1].Selected = true;
					playerListView.Items[num1].Focused = true;
					// Each match is scrolled into view in turn, so the last matching row is the
					// one left visible.
					playerListView.EnsureVisible(num1);
				}
			}
		}
		private void ReloadPlayers(string path, ListView lvRoster)
		{
			try
			{
				using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(path)))
				{
					foreach (ListViewItem item in lvRoster.Items)
					{
						for (int col = 1; col <= 2; col++)
						{
							byte[] nameBuffer = new byte[23];
							// Row index maps to a record: for row 2, column 1 reads from 2*192+144
							// = 528 and column 2 reads from 2*192+98 = 482.
							stream.Position = item.Index * 192 + (col == 1 ? 144 : 98);
							stream.Read(nameBuffer, 0, 23);
							// All 23 bytes are decoded, so any zero padding after a shorter name
							// stays in the text as '\0' characters.
							codeTextBox.Text = Encoding.UTF8.GetString(nameBuffer);
							item.SubItems[col].Text = codeTextBox.Text;
						}
					}
				}
			}
			catch
			{
				// A failure to open or read the file shows one message and leaves the rows that
				// were already filled unchanged.
				DialogResult dialogResult = MessageBox.Show(StringResources.Get(11706));
			}
		}
		/// <summary>
		/// With index 0, the method compares every subitem of every row, ignoring case. The last
		/// row that matches wins, and it returns -1 if no row matches. With index 1, it only shows
		/// the string.Compare result for each subitem that differs and still returns -1.
		/// </summary>
		private int FindPlayerIndex(string refer, int index)
		{
			int result = -1;
			foreach (ListViewItem item in playerListView.Items)
			{
				foreach (ListViewItem.ListViewSubItem item2 in item.SubItems)
				{
					if (index == 0)
					{
						if (item2.Text.ToLower() == refer.ToLower())
							result = item.Index;
					}
					if (index == 1)
					{
						int num = string.Compare(item2.Text, refer);
						if (num != 0)
						{
							DialogResult dialogResult = MessageBox.Show(num.ToString(), "");
						}
					}
				}
			}
			return result;
		}
		private void RefreshPlayerRows(object sender, EventArgs e)
		{
			for (int i = 0; i < playerListView.Items.Count; i++)
			{
				playerListView.Items[i].SubItems[1].Text = playerListView.Items[i].SubItems[1].Text.ToUpper();
			}
		}

		/// <summary>
		/// Uppercases the first character and any character that follows a space, so "john smith"
		/// becomes "John Smith". Only the space character counts as a break, and an empty string
		/// comes back empty.
		/// </summary>
		private static string ToTitleCase(string input)
		{
			char[] array;
			array = input.ToCharArray();
			bool flag = array.Length >= 1;
			if (flag)
			{
				bool flag3 = char.IsLower(array[0]);
				if (flag3)
				{
					array[0] = char.ToUpper(array[0]);
				}
			}
			for (int num = 1; num < array.Length; num++)
			{
				bool flag2 = array[num - 1] == ' ';
				if (flag2)
				{
					bool flag4 = char.IsLower(array[num]);
					if (flag4)
					{
						array[num] = char.ToUpper(array[num]);
					}
				}
			}
			return new string(array);
		}

		/// <summary>
		/// Each column handler builds its arguments for column 1, whichever button raised the
		/// event.
		/// </summary>
		private void OnFirstColumnClick(object sender, EventArgs e)
		{
			ColumnClickEventArgs e2 = new ColumnClickEventArgs(1);
			SortColumnAscending(playerListView, e2);
		}

		private void OnSecondColumnClick(object sender, EventArgs e)
		{
			ColumnClickEventArgs e2 = new ColumnClickEventArgs(1);
			SortColumnDescending(playerListView, e2);
		}

		private void OnThirdColumnClick(object sender, EventArgs e)
		{
			ColumnClickEventArgs e2 = new ColumnClickEventArgs(1);
			ClearColumnSort(playerListView, e2);
		}

		void SavePlayerData(object sender, EventArgs e)
		{
			// These 30 bytes stay zero and serve as the blank used to clear each name field.
			byte[] bytes = new byte[30];
			using (FileStream fileStream = File.Open(DataFilePaths.PlayerFile, FileMode.Open))
			{
				using (BinaryReader binaryReader = new BinaryReader(fileStream))
				{
					fileStream.Seek(0L, SeekOrigin.Begin);
					// The first 30 bytes of the file are kept here and written back after the name
					// writes, so they end as they were before the save.
					fileHeader = binaryReader.ReadBytes(30);
				}
			}
			using (FileStream fileStream2 = File.Open(DataFilePaths.PlayerFile, FileMode.Open, FileAccess.ReadWrite))
			{
				// Offset 144 is the column 1 name field of record 0, and each pass moves it on by
				// one 192-byte record.
				int num = 144;
				foreach (ListViewItem item2 in playerListView.Items)
				{
					byte[] array4 = Encoding.UTF8.GetBytes(item2.SubItems[1].Text);
					// The 30 zero bytes clear the old name at this record's offset, so a shorter
					// new name leaves no tail of the old one.
					fileStream2.Seek(num, SeekOrigin.Begin);
					fileStream2.Write(bytes, 0, bytes.Length);
					fileStream2.Seek(num, SeekOrigin.Begin);
					fileStream2.Write(array4, 0, array4.Length);
					num += 192;
				}
			}
			using (FileStream fileStream3 = File.Open(DataFilePaths.PlayerFile, FileMode.Open, FileAccess.ReadWrite))
			{
				fileStream3.Seek(0L, SeekOrigin.Begin);
				fileStream3.Write(fileHeader, 0, fileHeader.Length);
			}
		}

		/// <summary>
		/// Uppercases every name before saving. The message shown depends on modeComboBox: index 0
		/// and index 1 each have their own text, and any other index shows nothing.
		/// </summary>
		void OnSaveClicked2(object sender, EventArgs e)
		{
			try
			{
				for (int num = 0; num < playerListView.Items.Count; num++)
				{
					playerListView.Items[num].SubItems[1].Text = playerListView.Items[num].SubItems[1].Text.ToUpper();
				}
				SavePlayerData(sender, e);
				bool flag3 = !(modeComboBox.SelectedIndex == 0);
				if (!flag3)
				{
					DialogResult dialogResult = MetroFramework.MetroMessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11739)), StringResources.Get(11804), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					bool flag4 = !(modeComboBox.SelectedIndex == 1);
					if (!flag4)
					{
						DialogResult dialogResult = MetroFramework.MetroMessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11829)), StringResources.Get(11906), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
			catch
			{
				bool flag5 = !(modeComboBox.SelectedIndex == 0);
				if (!flag5)
				{
					DialogResult dialogResult = MetroFramework.MetroMessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11937)), StringResources.Get(11804), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					bool flag6 = !(modeComboBox.SelectedIndex == 1);
					if (!flag6)
					{
						DialogResult dialogResult = MetroFramework.MetroMessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11996)), StringResources.Get(11906), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
		}

		void OnApplyClicked(object sender, EventArgs e)
		{
			try
			{
				for (int num = 0; num < playerListView.Items.Count; num++)
				{
					// Unlike the uppercase save, each name is passed through
					// LocalizedStringGetter.Format, and the result is what gets written to the
					// file.
					playerListView.Items[num].SubItems[1].Text = LocalizedStringGetter.Format(playerListView.Items[num].SubItems[1].Text);
				}
				SavePlayerData(sender, e);
				bool flag3 = !(modeComboBox.SelectedIndex == 0);
				if (!flag3)
				{
					DialogResult dialogResult = MetroFramework.MetroMessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11739)), StringResources.Get(11804), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					bool flag4 = !(modeComboBox.SelectedIndex == 1);
					if (!flag4)
					{
						DialogResult dialogResult = MetroFramework.MetroMessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11829)), StringResources.Get(11906), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
			catch
			{
				bool flag5 = !(modeComboBox.SelectedIndex == 0);
				if (!flag5)
				{
					DialogResult dialogResult = MetroFramework.MetroMessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11937)), StringResources.Get(11804), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					bool flag6 = !(modeComboBox.SelectedIndex == 1);
					if (!flag6)
					{
						DialogResult dialogResult = MetroFramework.MetroMessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11996)), StringResources.Get(11906), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
		}
    }
}
