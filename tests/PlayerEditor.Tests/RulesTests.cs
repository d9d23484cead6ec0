/*
 * Checks Form1's record rules by driving it through Gui on the shared UI thread. It covers bit
 * packing on save, unpacking on open, the compressed file format, position-weighted overall
 * ratings, the rating gauge, list sorting and INI lookup. Save and Player take their inputs as
 * binary strings through Bits, so each expected word reads field by field from the most
 * significant bit down. Several tests first open an edit file with Gui.Open, because saving,
 * selecting and sorting all act on records loaded from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Holders;
using PES_2017_Player_Editor;
using Xunit;

namespace PlayerEditor.Tests
{
	public class RulesTests
	{
		/// <summary>
		/// Seven bits that read as 70. The trailing space only separates groups once strings are
		/// joined, because Bits drops spaces.
		/// </summary>
		const string R70 = "1000110 ";

		/// <summary>
		/// Parses a base-2 string after removing its spaces, so "11 01" gives 13. More than 32
		/// digits overflows and throws.
		/// </summary>
		static uint Bits(string s) => Convert.ToUInt32(s.Replace(" ", ""), 2);

		/// <summary>
		/// Assigns values[i] to the box named boxes[i], so both arrays must line up in order. A
		/// values array shorter than boxes throws.
		/// </summary>
		static void Set(Form1 form, string[] boxes, decimal[] values)
		{
			for (int i = 0; i < boxes.Length; i++) Gui.Get<NumericUpDown>(form, boxes[i]).Value = values[i];
		}

		/// <summary>
		/// The 17 boxes that Save fills, in the same order as the values arrays the save test
		/// passes.
		/// </summary>
		static readonly string[] Packed =
		{
			"fifthUpDown", "numericUpDown122", "numericUpDown06", "itemCountNumeric", "numericUpDown38",
			"RatingUpDown6", "RatingSpinner3", "minSpeedValue", "numericUpDown34", "numericUpDown05",
			"numRatingOne", "numericUpDown44", "numericUpDown112", "numericUpDown113", "numericUpDown03", "numRatingTwo", "numericUpDown04"
		};

		/// <summary>
		/// Sets the three combos and every Packed box, points indexTextBox at the record to write,
		/// then calls SaveEditorData directly with a null sender, as a click would.
		/// </summary>
		static void Save(Form1 form, int record, decimal[] values, int category, int slot7, int height)
		{
			Gui.Get<ComboBox>(form, "categoryCombo").SelectedIndex = category;
			Gui.Get<ComboBox>(form, "cbSlot7").SelectedIndex = slot7;
			Gui.Get<ComboBox>(form, "metroComboBox01").SelectedIndex = height;
			Set(form, Packed, values);
			Gui.Get<TextBox>(form, "indexTextBox").Text = record.ToString();
			Gui.Call(form, "SaveEditorData", null, EventArgs.Empty);
		}

		[Fact]
		public void SaveEditorDataPacksFieldEdgesIntoTheRecordsWords()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Gui.Records((1, "Al", "A"), (2, "Bo", "B"))))
				{
					// Each field at 0 beside one at its top (2^N - 1; 59 for a rating 40..99; a one-based box shows + 1), then the reverse.
					Save(form, 0, new decimal[] { 99, 0, 100, 511, 0, 99, 40, 99, 0, 157, 4, 7, 1, 8, 1, 8, 1 }, 12, 2, 17);
					// textBox02 is read straight after each save. Its expected text differs
					// between the two saves, so it follows the values just saved.
					Assert.Equal("00FE03EC", Gui.Get<TextBox>(form, "textBox02").Text);
					Save(form, 1, new decimal[] { 40, 1, 227, 0, 511, 40, 99, 40, 127, 30, 1, 0, 8, 1, 8, 1, 16 }, 0, 0, 0);
					Assert.Equal("FF01FC03", Gui.Get<TextBox>(form, "textBox02").Text);

					// Saving writes EDIT00000000.bin beside the program. Word reads a
					// little-endian 32-bit word at a byte offset inside one 192-byte record.
					var file = File.ReadAllBytes(Path.Combine(Gui.Dir, "EDIT00000000.bin"));
					uint Word(int record, int at) => BitConverter.ToUInt32(file, record * 192 + at);
					// 111011 is 59, the top of a 40..99 rating stored as its offset from 40: 99
					// gives 59 and 40 gives 0.
					Assert.Equal(Bits("111011 0 0000000 111111111 000000000"), Word(0, 12));
					Assert.Equal(Bits("111011 000000 111011 0000000 1111111"), Word(0, 16));
					Assert.Equal(Bits("11 00 111 000 111 000 111 1100 0000 10001"), Word(0, 36));
					Assert.Equal(Bits("000000 1 1111111 000000000 111111111"), Word(1, 12));
					Assert.Equal(Bits("000000 111011 000000 1111111 0000000"), Word(1, 16));
					Assert.Equal(Bits("00 10 000 111 000 111 000 0000 1111 00000"), Word(1, 36));
					// Record 1 still holds ID 2 at byte 8, so writing the packed words leaves
					// untouched the ID bytes that Records wrote.
					Assert.Equal(2, BitConverter.ToInt32(file, 192 + 8));
				}
			});
		}

		/// <summary>
		/// Builds one 192-byte record from 13 words stored little-endian from byte 12 to 63, and
		/// leaves the other bytes zero. The fixed words fill the other fields with R70 groups, so
		/// only the words under test vary.
		/// </summary>
		static byte[] Player(string w12, string w20top, string w36, string w40)
		{
			// Four groups make 28 bits, so a 4-bit top or a "0000" prefix completes each 32-bit
			// word.
			string four = R70 + R70 + R70 + R70;
			uint[] words =
			{
				Bits(w12), Bits("00000000 00010000 01000000 10000000"), Bits(w20top + four), Bits("0000" + four), Bits("0000" + four), Bits("0000" + four),
				Bits(w36), Bits(w40), Bits("00 100000" + R70 + R70 + "00 00 00 01 01"), Bits(R70), 0, 0, 0
			};
			var record = new byte[192];
			for (int k = 0; k < words.Length; k++) BitConverter.GetBytes(words[k]).CopyTo(record, 12 + 4 * k);
			return record;
		}

		/// <summary>
		/// The boxes the open test checks, in the order of each case's values array.
		/// </summary>
		static readonly string[] Unpacked =
		{
			"numericUpDown38", "numericUpDown04", "numericUpDown114", "numRatingOne", "numericUpDown03", "numericUpDown112"
		};

		[Theory]
		// Fields at 0 and at their top: the ID's upper half (lower half ignored), 4/5-bit fields, 2/3-bit fields shown + 1,
		// the 5-bit field folded into index 17, the category and a reversed 2-bit combo.
		[InlineData("0000000111111111 1111111111111111", "1111", "11111 0 1100", "10", "11 00 111 000", new[] { 511, 16, 31, 4, 8, 1 }, new[] { 17, 12, 0 })]
		[InlineData("0000000000000000 1111111111111111", "0000", "00000 0 0000", "00", "00 00 000 111", new[] { 0, 1, 0, 1, 1, 8 }, new[] { 0, 0, 2 })]
		public void HandleOpenFileClickUnpacksFieldEdgesFromTheWords(string w12, string w20top, string w36end, string w40first, string w40end, int[] values, int[] indexes)
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Start())
				{
					string file = Path.Combine(Gui.Dir, "rules-player.bin");
					// The word at 36 is a zero bit and three R70 groups ahead of the 10 bits under
					// test. The word at 40 puts ten "01" pairs between its first 2 bits and its
					// last 10.
					File.WriteAllBytes(file, Player(w12, w20top, "0" + R70 + R70 + R70 + w36end, w40first + string.Concat(Enumerable.Repeat("01", 10)) + w40end));
					// HandleOpenFileClick shows a file dialog, so Answering types this file's path
					// into it and confirms any other dialog that appears.
					Gui.Answering(() => Gui.Call(form, "HandleOpenFileClick", null, EventArgs.Empty), file);
					Assert.Equal(values.Select(v => (decimal)v), Unpacked.Select(n => Gui.Get<NumericUpDown>(form, n).Value));
					Assert.Equal(indexes, new[] { "metroComboBox01", "categoryCombo", "metroComboBox09" }.Select(n => Gui.Get<ComboBox>(form, n).SelectedIndex));
				}
			});
		}

		[Fact]
		public void ProcessFileDataAndDecompressDataAreInverses()
		{
			Gui.Run(() =>
			{
				using (var form = new Form1())
				{
					// A fixed seed makes the 20000 random bytes the same on every run. The first
					// 192 bytes are then replaced by a real player record.
					var data = new byte[20000];
					new Random(8).NextBytes(data);
					Gui.Records((7, "Name", "Second")).CopyTo(data, 0);
					var packed = (byte[])Gui.Call(form, "ProcessFileData", data);
					Assert.Equal(new byte[] { 0x00, 0x01, 0x01, 0x57, 0x45, 0x53, 0x59, 0x53 }, packed.Take(8));
					// Byte 8 holds the compressed length, which is the whole output minus the
					// 16-byte header. Byte 12 holds the original length.
					Assert.Equal(packed.Length - 16, BitConverter.ToInt32(packed, 8));
					Assert.Equal(data.Length, BitConverter.ToInt32(packed, 12));
					Assert.Equal(data, (byte[])Gui.Call(form, "DecompressData", packed));
					// DecompressData also reads files built by Gui.Pack, so both encoders produce
					// the same layout.
					Assert.Equal(data, (byte[])Gui.Call(form, "DecompressData", Gui.Pack(data)));

					var badHeader = Gui.Pack(data);
					// Byte 16 is the first byte of the zlib stream, so flipping it breaks the
					// stream header. A broken stream, a file cut to 40 bytes or one shorter than
					// the 16-byte header each comes back as an empty array instead of an
					// exception.
					badHeader[16] ^= 0xFF;
					Assert.Empty((byte[])Gui.Call(form, "DecompressData", badHeader));
					Assert.Empty((byte[])Gui.Call(form, "DecompressData", Gui.Pack(data).Take(40).ToArray()));
					Assert.Empty((byte[])Gui.Call(form, "DecompressData", new byte[10]));
				}
			});
		}

		[Fact]
		public void OverallUsesEachPositionsWeights()
		{
			Gui.Run(() =>
			{
				// 0: 65*.52 + 35*.52 + 55*.12 + 20*.12 + 7 = 68
				// 1: 25*.2 + 70*.27 + 16*.27 + 52*.11 + 55*.21 + 20*.21 + 74*.1 + 7 = 64.09
				// 12: 63*.33 + 27*.25 + 39*.15 + 72*.38 + 25*.03 + 52*.05 + 18*.05 + 55*.1 + 20*.03 + 7 = 78.1
				foreach (var (position, overall) in new[] { (0, "68"), (1, "64"), (12, "78") })
					using (var form = Gui.Open(Gui.Records((1, "Al", "A"), (2, "Bo", "B"))))
					{
						// The same 14 ratings go into every position and only numericUpDown47
						// changes, so any difference in the label comes from that position's
						// weights.
						Set(form, new[] { "RatingSpinner5", "RatingSpinner4", "RatingUpDown1", "RatingSpinner7", "numericUpDown32", "RatingUpDown6", "RatingUpDown5",
							"RatingUpDown3", "RatingSpinner6", "numColorSpinnerOne", "numColorSpinnerTwo", "firstUpDown", "fourthUpDown", "RatingUpDown2" },
							new decimal[] { 90, 60, 80, 45, 50, 95, 41, 77, 99, 88, 52, 64, 97, 43 });
						Gui.Get<NumericUpDown>(form, "numericUpDown47").Value = position;
						// The label is read after the second list entry is selected. The shown
						// overall drops the fraction here, so 64.09 shows "64" and 78.1 shows
						// "78".
						Gui.Get<ListBox>(form, "resultsList").SelectedIndex = 1;
						Assert.Equal(overall, Gui.Get<Label>(form, "metroLabel44").Text);
					}
			});
		}

		[Fact]
		public void GaugeStepsUpAndDownToTheRating()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Gui.Records((1, "Al", "A"))))
				{
					var gauge = Gui.Get<GaugeControl>(form, "dataLoader");
					foreach (int rating in new[] { 80, 50 })
					{
						Gui.Get<NumericUpDown>(form, "firstUpDown").Value = rating;
						// The gauge moves towards the rating in steps across message pumps, so the
						// loop pumps until Value3 reaches it, at most 400 times. Setting 80 checks
						// stepping up, and 50 after it checks stepping down.
						for (int i = 0; i < 400 && gauge.Value3 != rating; i++) Gui.Pump();
						Assert.Equal(rating, gauge.Value3);
					}
					// A gauge that is never shown keeps Value1 exactly as set.
					using (var fresh = new GaugeControl { Value1 = 70 })
						Assert.Equal(70, fresh.Value1);
				}
			});
		}

		[Fact]
		public void ColumnClickSortsAscendingAndTheMenuDescendingOrNone()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Open(Gui.Records((9, "Bob", "x"), (10, "Cy", "y"), (100, "Al", "z"))))
				{
					var view = Gui.Get<ListView>(form, "playerListView");
					// Names reads the name column and strips the trailing NUL characters left in
					// the name text.
					string[] Names() => view.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.TrimEnd('\0')).ToArray();
					// Invoking the protected OnColumnClick raises ColumnClick the way a header
					// click does.
					void Click(int column) => typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(view, new object[] { new ColumnClickEventArgs(column) });

					Click(1);
					Assert.Equal(new[] { "Al", "Bob", "Cy" }, Names());
					// menuItem12 reverses the order to descending, and menuItem13 then leaves that
					// order in place.
					Gui.Get<ToolStripMenuItem>(form, "menuItem12").PerformClick();
					Assert.Equal(new[] { "Cy", "Bob", "Al" }, Names());
					Gui.Get<ToolStripMenuItem>(form, "menuItem13").PerformClick();
					Assert.Equal(new[] { "Cy", "Bob", "Al" }, Names());
					// IDs compare as text: "10" < "100" < "9".
					Click(0);
					Assert.Equal(new[] { "Cy", "Al", "Bob" }, Names());
				}
			});
		}

		[Fact]
		public void IniReadValueGivesTheKeysValueOrEmpty()
		{
			Gui.Run(() =>
			{
				// The program reads the section Get(1552) with a decimal box's value as the key.
				string path = Path.Combine(Gui.Dir, "rules.ini"), section = StringResources.Get(1552);
				// Key 5 appears in both sections, so getting "Italy" shows that the lookup stays
				// inside the named section.
				File.WriteAllText(path, "[Other]\r\n5=Wrong\r\n[" + section + "]\r\n4=Spain\r\n5=Italy\r\n");
				var ini = new Ini.IniFile(path);
				Assert.Equal("Italy", ini.IniReadValue(section, 5m.ToString()));
				Assert.Equal("", ini.IniReadValue(section, "6"));
				Assert.Equal("", ini.IniReadValue("None", "4"));
				// After the file is deleted the same read returns empty, so each call reads the
				// file again instead of a kept copy.
				File.Delete(path);
				Assert.Equal("", ini.IniReadValue(section, "5"));
			});
		}
	}
}
