/*
 * UI tests for loading, saving, sorting, searching, exporting and editing player records. Each
 * test builds data with Gui.Records, usually opens it through Gui.Open inside Gui.Run, and drives
 * Form1 by control name. It then checks list rows, control values and the bytes of the working
 * copy, read back in 192-byte records. Put packs bit fields for the tests that need chosen rating
 * values in a record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PES_2017_Player_Editor;
using Xunit;

namespace PlayerEditor.Tests
{
	public class FileJobsTests
	{
		/// <summary>
		/// The working copy the form writes; tests read it back after saves and exports.
		/// </summary>
		static readonly string Work = Path.Combine(Gui.Dir, "EDIT00000000.bin");

		/// <summary>
		/// Three records shared by most tests. The second id, 0x012345, is listed in decimal as
		/// 74565.
		/// </summary>
		static byte[] Three() => Gui.Records((301, "Cole", "Ann"), (0x012345, "Adams", "Ben"), (102, "Baker", "Cy"));

		static T C<T>(Form1 form, string name) => Gui.Get<T>(form, name);

		static ListView List(Form1 form) => C<ListView>(form, "playerListView");

		/// <summary>
		/// Sub-item texts with trailing '\0' removed, since names read from fixed-size fields can
		/// carry zero padding.
		/// </summary>
		static string[] Row(Form1 form, int i) =>
			List(form).Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.TrimEnd('\0')).ToArray();

		static string[] Names(Form1 form) => List(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.TrimEnd('\0')).ToArray();

		static void SetValue(Form1 form, string box, int value) => C<NumericUpDown>(form, box).Value = value;

		/// <summary>
		/// Reads the file again on each call, so it always reflects the latest save.
		/// </summary>
		static byte[] Record(int row) => File.ReadAllBytes(Work).Skip(row * 192).Take(192).ToArray();

		// Selects the tab pages holding the button, then clicks it, as a user does.
		static void Press(Form1 form, string button)
		{
			var b = C<Button>(form, button);
			// PerformClick ignores a button that cannot be selected, as one on a hidden tab page
			// is, so every enclosing page is selected first.
			for (Control c = b; c.Parent != null; c = c.Parent)
				if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
			b.PerformClick();
		}

		// Packs (bit position from the top, width, value) triples into the 32-bit little-endian word at `at`.
		static void Put(byte[] r, int at, params int[] f)
		{
			uint w = 0;
			// Positions count from the most significant bit: (16, 8, 60) shifts 60 left by 32 − 16
			// − 8 = 8. Values are not masked, so one wider than its field runs into the next. All
			// four bytes at `at` are overwritten.
			for (int i = 0; i < f.Length; i += 3) w |= (uint)f[i + 2] << (32 - f[i] - f[i + 1]);
			BitConverter.GetBytes(w).CopyTo(r, at);
		}

		[Fact]
		public void FileOpenListsPlayersAndWritesWorkingCopy()
		{
			Gui.Run(() =>
			{
				// Both outputs are deleted first, so the asserts show that this open wrote them.
				File.Delete(Work);
				File.Delete(Path.Combine(Gui.Dir, "Entries.txt"));
				using (var form = Gui.Open(Three()))
				{
					// A row holds id, the two names and the row index.
					Assert.Equal(new[] { "301", "Cole", "Ann", "0" }, Row(form, 0));
					Assert.Equal(new[] { "74565", "Adams", "Ben", "1" }, Row(form, 1));
					Assert.Equal(new[] { "102", "Baker", "Cy", "2" }, Row(form, 2));
					var results = C<ListBox>(form, "resultsList");
					Assert.Equal(new[] { "Cole", "Adams", "Baker" }, results.Items.Cast<string>().Select(s => s.TrimEnd('\0')));
					Assert.True(results.Enabled);
					Assert.Equal(Three(), File.ReadAllBytes(Work));
					// The export written on open is expected to hold the single line "Entry;" for
					// these records.
					Assert.Equal(new[] { "Entry;" }, File.ReadAllLines(Path.Combine(Gui.Dir, "Entries.txt")));
					// A folder in the export file's place makes writing it fail, and the failure is shown.
					File.Delete(Path.Combine(Gui.Dir, "Entries.txt"));
					Directory.CreateDirectory(Path.Combine(Gui.Dir, "Entries.txt"));
					// Reopening with a folder in Entries.txt's place is expected to show one
					// "Error" prompt. The finally block removes the folder so later opens can
					// write the file.
					try { Assert.Equal(new[] { "Error" }, Gui.Answering(() => Gui.Click(form, "menuItem01"))); }
					finally { Directory.Delete(Path.Combine(Gui.Dir, "Entries.txt")); }
				}
			});
		}

		[Fact]
		public void FileSaveWritesTheGameFileThatOpensBack()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Three()))
				{
					List(form).Items[1].SubItems[1].Text = "Zed";
					// menuItem19 upper-cases the edited name before menuItem02 saves it, expecting
					// one "Save" prompt.
					Gui.Answering(() => Gui.Click(form, "menuItem19"));
					Assert.Equal(new[] { "Save" }, Gui.Answering(() => Gui.Click(form, "menuItem02")));
				}
				// The working copy is removed so the names the second form lists must come from
				// what the save wrote.
				File.Delete(Work);
				using (var again = Gui.Start())
				{
					Gui.Click(again, "menuItem01");
					Assert.Equal(new[] { "COLE", "ZED", "BAKER" }, Names(again));
					// Only the edited name changed; the second name "Ben" keeps its case.
					Assert.Equal(new[] { "74565", "ZED", "Ben", "1" }, Row(again, 1));
				}
			});
		}

		[Fact]
		public void SearchAndFilterSelectTheMatchingPlayer()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Three()))
				{
					var results = C<ListBox>(form, "resultsList");
					// Typing "ba" is expected to select Baker's list row at once, ignoring case,
					// but resultsList changes only when metroTextButton03 is pressed.
					C<Control>(form, "inputTextBox").Text = "ba";
					Assert.Equal(new[] { 2 }, List(form).SelectedIndices.Cast<int>());
					Assert.Equal(-1, results.SelectedIndex);
					Press(form, "metroTextButton03");
					Assert.Equal(2, results.SelectedIndex);
					Assert.Equal("Cy", C<Control>(form, "metroTextBox06").Text);
					// No name contains "q". The list selection clears, the button is expected to
					// show a "Search" prompt, and the earlier resultsList choice stays.
					C<Control>(form, "inputTextBox").Text = "q";
					Assert.Empty(List(form).SelectedIndices);
					Assert.Equal(new[] { "Search" }, Gui.Answering(() => Press(form, "metroTextButton03")));
					Assert.Equal(2, results.SelectedIndex);
				}
			});
		}

		[Fact]
		public void ColumnClickAndMenuSortTheList()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Three()))
				{
					C<TabControl>(form, "mainTabs").SelectedTab = C<TabPage>(form, "metroPlayerTabPage");
					// The tab is shown and messages pumped so the list has a header layout. The x
					// offset is meant to land in the name column's header.
					Gui.Pump();
					Gui.MouseClick(List(form), new System.Drawing.Point(90 + 105, 8));
					Assert.Equal(new[] { "Adams", "Baker", "Cole" }, Names(form));
					// menuItem12 reverses to descending, menuItem11 restores ascending, and
					// menuItem13 leaves the current order.
					Gui.Click(form, "menuItem12");
					Assert.Equal(new[] { "Cole", "Baker", "Adams" }, Names(form));
					Gui.Click(form, "menuItem11");
					Assert.Equal(new[] { "Adams", "Baker", "Cole" }, Names(form));
					Gui.Click(form, "menuItem13");
					Assert.Equal(new[] { "Adams", "Baker", "Cole" }, Names(form));
					// Sorting by column 3, the row index, brings back the load order Cole, Adams,
					// Baker.
					Gui.Call(form, "SortColumnAscending", List(form), new ColumnClickEventArgs(3));
					Assert.Equal(new[] { "Cole", "Adams", "Baker" }, Names(form));
				}
			});
		}

		[Fact]
		public void SecondOpenAfterASortListsOnlyTheNewFile()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Three()))
				{
					Gui.Call(form, "SortColumnAscending", List(form), new ColumnClickEventArgs(1));
					Gui.PutEditFile(Gui.Records((7, "Zed", "Ann"), (8, "Abe", "Bo")));
					Gui.Click(form, "menuItem01");
					// The second file replaces all three rows rather than merging, with indexes
					// restarting at 0. Both lists keep file order (Zed before Abe), so the earlier
					// name sort is not applied again.
					Assert.Equal(new[] { new[] { "7", "Zed", "Ann", "0" }, new[] { "8", "Abe", "Bo", "1" } }, new[] { Row(form, 0), Row(form, 1) });
					Assert.Equal(new[] { "Zed", "Abe", "Zed", "Abe" }, Names(form).Concat(C<ListBox>(form, "resultsList").Items.Cast<string>().Select(s => s.TrimEnd('\0'))));
				}
			});
		}

		[Fact]
		public void SelectingAPlayerShowsIdNamesAndOverall()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Three()))
				{
					// The four ratings are set before row 1 is selected. The expected id texts,
					// names, overall of 79 and slot image are what selecting that row should show
					// with them.
					SetValue(form, "RatingSpinner5", 90);
					SetValue(form, "RatingSpinner4", 80);
					SetValue(form, "RatingUpDown1", 70);
					SetValue(form, "RatingSpinner7", 60);
					C<ListBox>(form, "resultsList").SelectedIndex = 1;
					Assert.Equal("452301", C<TextBox>(form, "playerNameTextBox").Text);
					Assert.Equal("291", C<Control>(form, "downloadUrlBox").Text);
					Assert.Equal("Adams", C<Control>(form, "metroTextBox05").Text);
					Assert.Equal("Ben", C<Control>(form, "metroTextBox06").Text);
					Assert.Equal("79", C<Label>(form, "metroLabel44").Text);
					Assert.NotNull(C<PictureBox>(form, "pbSlot4").Image);
					C<ListBox>(form, "resultsList").SelectedIndex = 0;
					// Selecting row 0 afterwards must replace the name boxes and leave
					// resultsList's entry text as "Cole".
					Assert.Equal(("Cole", "Cole"), (C<Control>(form, "metroTextBox05").Text, C<ListBox>(form, "resultsList").Items[0].ToString().TrimEnd('\0')));
				}
			});
		}

		[Fact]
		public void PlayerSaveWritesBlocksAndNamesIntoTheRecord()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Three()))
				{
					// The list row, resultsList and indexTextBox all point at row 1 before
					// metroTextButton02 saves.
					List(form).SelectedItems.Clear();
					List(form).Items[1].Selected = true;
					C<ListBox>(form, "resultsList").SelectedIndex = 1;
					C<Control>(form, "indexTextBox").Text = "1";
					SetValue(form, "fifthUpDown", 77);
					SetValue(form, "firstUpDown", 52);
					C<Control>(form, "metroTextBox05").Text = "Dunn";
					C<Control>(form, "metroTextBox06").Text = "Eve";
					Press(form, "metroTextButton02");
					var rec = Record(1);
					// Ratings are stored minus 40: 77 sits in the top 6 bits of the word at 12 as
					// 37, and 52 in bits 18–23 of the word at 28 as 12.
					Assert.Equal(77u - 40, BitConverter.ToUInt32(rec, 12) >> 26);
					Assert.Equal(52u - 40, (BitConverter.ToUInt32(rec, 28) >> 18) & 63);
					// metroTextBox05 goes to the 46-byte field at 144 and metroTextBox06 to the
					// one at 98. Record 0 must stay byte for byte as loaded.
					Assert.Equal("Dunn", Encoding.ASCII.GetString(rec, 144, 46).TrimEnd('\0'));
					Assert.Equal("Eve", Encoding.ASCII.GetString(rec, 98, 46).TrimEnd('\0'));
					Assert.Equal(Three().Take(192), Record(0));
					Assert.Equal("Dunn", Row(form, 1)[1]);
				}
			});
		}

		[Fact]
		public void NamesReadAt23BytesAndSavedWithoutOldTail()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Gui.Records((1, "ABCDEFGHIJKLMNOPQRSTUVWXYZ", "Short"))))
				{
					// A 26-letter name is listed cut to its first 23 characters.
					Assert.Equal("ABCDEFGHIJKLMNOPQRSTUVW", List(form).Items[0].SubItems[1].Text);
					C<ListBox>(form, "resultsList").SelectedIndex = 0;
					C<Control>(form, "indexTextBox").Text = "0";
					C<Control>(form, "metroTextBox05").Text = "Li";
					C<Control>(form, "metroTextBox06").Text = "ABCDEFGHIJKLMNOPQRSTUVW";
					Press(form, "metroTextButton02");
					var rec = Record(0);
					// Saving the 2-letter name must zero the other 44 bytes rather than keep the
					// old letters, and a 23-letter name must be followed by a zero byte.
					Assert.Equal("Li" + new string('\0', 44), Encoding.ASCII.GetString(rec, 144, 46));
					Assert.Equal("ABCDEFGHIJKLMNOPQRSTUVW\0", Encoding.ASCII.GetString(rec, 98, 24));
				}
			});
		}

		[Fact]
		public void SinglePlayerFileFillsRatingsAndNames()
		{
			var rec = Gui.Records((0x012345, "Fox", "Gil"));
			// Each Put writes whole words with chosen fields, such as 60 and 180 in the two bytes
			// after the top 16 bits of the word at 16. These eight values are what the spinner
			// check below expects.
			Put(rec, 16, 16, 8, 60, 24, 8, 180);
			Put(rec, 20, 4, 7, 81, 11, 7, 62, 18, 7, 93, 25, 7, 47);
			foreach (int at in new[] { 24, 28, 32 }) Put(rec, at, 4, 7, 70, 11, 7, 70, 18, 7, 70, 25, 7, 70);
			Put(rec, 36, 1, 7, 70, 8, 7, 70, 15, 7, 70);
			Put(rec, 44, 2, 6, 15, 8, 7, 70, 15, 7, 66);
			Put(rec, 48, 25, 7, 58);
			string file = Path.Combine(Gui.Dir, "single.bin");
			File.WriteAllBytes(file, rec);
			Gui.Run(() =>
			{
				using (var form = Gui.Start())
				{
					// The menu is answered with this file's path. Two "Open player file" prompts
					// are expected, and Player.tmp must hold the file unchanged.
					Assert.Equal(new[] { "Open player file", "Open player file" }, Gui.Answering(() => Gui.Click(form, "menuItem14"), file));
					Assert.Equal(rec, File.ReadAllBytes(Path.Combine(Gui.Dir, "Player.tmp")));
					Assert.Equal("Fox", C<Control>(form, "metroTextBox05").Text);
					Assert.Equal("Gil", C<Control>(form, "metroTextBox06").Text);
					var values = new[] { "numericUpDown05", "numericUpDown06", "firstUpDown", "RatingSpinner5", "RatingUpDown6", "numColorSpinnerOne", "fifthUpDown", "RatingSpinner6" }
						.Select(b => (int)C<NumericUpDown>(form, b).Value);
					Assert.Equal(new[] { 60, 180, 81, 62, 93, 47, 66, 58 }, values);
				}
			});
		}

		[Fact]
		public void ExportWritesThePlayerFileAndImportShowsItInTheList()
		{
			Gui.Run(() =>
			{
				string players = Path.Combine(Gui.Dir, "Players");
				// The Players folder is removed first, so the export has to create it.
				if (Directory.Exists(players)) Directory.Delete(players, true);
				using (var form = Gui.Open(Three()))
				{
					C<ListBox>(form, "resultsList").SelectedIndex = 1;
					C<Control>(form, "indexTextBox").Text = "1";
					Assert.Equal(new[] { "Export player" }, Gui.Answering(() => Gui.Click(form, "menuItem04")));
					string file = Path.Combine(players, "291_Ben.bin");
					// The exported file, named from row 1's values, must hold exactly that
					// record's 192 bytes.
					Assert.Equal(Record(1), File.ReadAllBytes(file));
					C<Control>(form, "indexTextBox").Text = "2";
					Assert.Equal("Import player", Gui.Answering(() => Gui.Click(form, "menuItem05"), file).Last());
					Assert.Equal(new[] { "102", "Adams", "Ben", "2" }, Row(form, 2));
					// Importing into row 2 keeps its id 102 and takes everything else, so records
					// 1 and 2 match from byte 12 on.
					Assert.Equal(Record(1).Skip(12), Record(2).Skip(12));
				}
			});
		}

		[Fact]
		public void ExportEntriesWritesOneLinePerRow()
		{
			string file = Path.Combine(Gui.Dir, "entries.bin");
			File.Delete(file);
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Three()))
				{
					Gui.Answering(() => Gui.Click(form, "menuItem17"), file);
					var lines = File.ReadAllLines(file).Select(l => l.Replace("\0", ""));
					// Once zero characters are stripped, each row's line is expected as its id,
					// "44", first name, "44", then second name.
					Assert.Equal(new[] { "30144Cole44Ann", "7456544Adams44Ben", "10244Baker44Cy" }, lines);
					List(form).Items.Add("9");
					File.Delete(file);
					// A row added with only an id is expected to make the export show "Save
					// Entries" and then "Files Not Saved".
					Assert.Equal(new[] { "Save Entries", "Files Not Saved" }, Gui.Answering(() => Gui.Click(form, "menuItem17"), file));
				}
			});
		}

		[Fact]
		public void KitTabListsEntriesAndShowsTheChosenFields()
		{
			var data = Gui.Records((301, "Cole", "Ann"), (102, "Baker", "Cy"));
			// Bytes 60–61, 64–67, 240 and 5 are set by hand so the kit tab has known entries. The
			// list, labels, combo index and image checked below follow from them.
			data[60] = 0x39; data[61] = 0x30; data[240] = 1;
			BitConverter.GetBytes(4613u).CopyTo(data, 64);
			data[5] = 3;
			Gui.Run(() =>
			{
				using (var form = Gui.Open(data))
				{
					Press(form, "button06");
					var entries = C<ListView>(form, "EntryListView").Items.Cast<ListViewItem>().Skip(1).Select(i => i.Text + ":" + i.SubItems[2].Text);
					// The first item is skipped; each remaining one shows its text and sub-item 2,
					// which counts up from 0.
					Assert.Equal(new[] { "0:0", "12345:1", "0:2", "0:3", "1:4", "0:5", "0:6" }, entries);
					C<NumericUpDown>(form, "IndexUpDown").Value = 1;
					Press(form, "button05");
					Assert.Equal("4613", C<Label>(form, "OffsetLabel").Text);
					// The label is expected to show the word as a 32-bit binary string, padded
					// with leading zeros.
					Assert.Equal(Convert.ToString(4613, 2).PadLeft(32, '0'), C<Label>(form, "HexValueLabel").Text);
					Assert.Equal("2", C<Label>(form, "FirstValueLabel").Text);
					Assert.Equal("5", C<Label>(form, "SecondValueLabel").Text);
					C<NumericUpDown>(form, "IndexUpDown").Value = 0;
					Press(form, "button05");
					// Index 0 is expected to select TypeComboBox item 2 and set a background image
					// on pbSkinColor.
					Assert.Equal(2, C<ComboBox>(form, "TypeComboBox").SelectedIndex);
					Assert.NotNull(C<PictureBox>(form, "pbSkinColor").BackgroundImage);
				}
			});
		}
	}
}
