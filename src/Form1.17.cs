/*
 * Loads one record's fields from a file the user picks into the editor's controls. The click
 * handler copies the chosen file next to the executable, then reads up to thirteen 32-bit words at
 * offsets supplied by PlayerOffsets. Each word becomes a 32-character binary string, and
 * fixed-position substrings are cut out as unsigned bit fields that set numeric spinners, combo
 * box indexes and check boxes. After decoding, two combo boxes get names looked up in an INI file
 * chosen by the executable's name. If IndexUpDown is zero, two more words fill the type and
 * subtype combos, and a confirmation box matching the mode combo is shown.
 */
using App.Holders;
using Ini;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using MetroFramework.Forms;
using PES_2017_Player_Editor.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;

namespace PES_2017_Player_Editor
{
	public partial class Form1 : MetroForm
	{
		/// <summary>
		/// Click handler that decodes packed fields into the form. Steps run strictly in order
		/// inside one try block, so an exception in any step leaves the earlier controls already
		/// updated and skips the later ones and the success message. Every word read here goes
		/// through the same steps: seek to an offset, read 4 bytes, turn them into a uint, then
		/// into a zero-padded binary string whose index 0 is the most significant bit.
		/// </summary>
		private void HandleOpenFileClick(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			// Only modes 0 and 1 set a dialog title; any other selection keeps the default title
			// and later gets no confirmation message.
			if (modeComboBox.SelectedIndex == 0)
			{
				openFileDialog.Title = StringResources.Get(11201);
			}
			else if (modeComboBox.SelectedIndex == 1)
			{
				openFileDialog.Title = StringResources.Get(11224);
			}
			// The default file name and the filter both come from the localized string table, so
			// changing what files can be picked means changing those resources.
			openFileDialog.FileName = StringResources.Get(11243);
			openFileDialog.Filter = StringResources.Get(11302);

			// Cancelling the dialog returns before anything is copied or any control is touched.
			if (!(openFileDialog.ShowDialog() == DialogResult.OK))
			{
				return;
			}
			try
			{
				// Copies the chosen file to a fixed name under the startup folder, overwriting any
				// file already there (third argument true). This runs before any read, and a
				// failed copy goes straight to the outer catch.
				File.Copy(openFileDialog.FileName, Application.StartupPath + StringResources.Get(11323), true);
				PlayerOffsets playerOffsets = new PlayerOffsets();
				// The two text boxes take their text from PlayerOffsets static members.
				// metroTextBox05's text is later put at the start of the success message.
				metroTextBox06.Text = PlayerOffsets.GetFirstText();
				metroTextBox05.Text = PlayerOffsets.GetSecondText();
				// Each block reads the whole file at PlayerOffsets.FilePath again into its own
				// buffer and stream, so the blocks do not depend on one another's stream position.
				// TextEncoding has no effect on the result because only ReadBytes is called, and
				// it does no text decoding.
				byte[] buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream = new MemoryStream(buffer);
				BinaryReader binaryReader = new BinaryReader(memoryStream, TextEncoding);
				// If the offset lies past the end of the data, ReadBytes returns fewer than 4
				// bytes and BitConverter.ToUInt32 throws. The outer catch then reports the
				// failure.
				memoryStream.Seek(PlayerOffsets.Offset01, SeekOrigin.Begin);
				byte[] bytes = binaryReader.ReadBytes(4);
				// BitConverter reads the 4 bytes in the machine's byte order, which is
				// little-endian on common x86 and x64 hosts.
				uint num = BitConverter.ToUInt32(bytes, 0);
				// Turning the value into a string and parsing it back gives the same uint, so
				// address equals num.
				uint address = uint.Parse(num.ToString());
				// The padding makes every string exactly 32 characters long, so Substring(start,
				// len) picks out bits (31 - start) down to (32 - start - len). For example,
				// 0x00C80000 gives "00000000110010000000000000000000".
				string value = Convert.ToString(address, 2).PadLeft(32, '0');
				// Keeps the upper 16 bits. For the example 0x00C80000 this is "0000000011001000" =
				// 200. The value set in numericUpDown38 is also the key for the nationality lookup
				// further down.
				long value2 = Convert.ToInt64(value.Substring(0, 16), 2);
				ControlWriter.SetValue(numericUpDown38, value2);
				memoryStream.Close();
				binaryReader.Close();
				buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream2 = new MemoryStream(buffer);
				BinaryReader binaryReader2 = new BinaryReader(memoryStream2, TextEncoding);
				memoryStream2.Seek(PlayerOffsets.Offset02, SeekOrigin.Begin);
				bytes = binaryReader2.ReadBytes(4);
				uint num2 = BitConverter.ToUInt32(bytes, 0);
				uint address2 = uint.Parse(num2.ToString());
				string value3 = Convert.ToString(address2, 2).PadLeft(32, '0');
				// Takes the three lower bytes of this word, from the third byte down to the
				// lowest, one byte each (0 to 255). The top byte (positions 0 to 7) is not read.
				long value4 = Convert.ToInt64(value3.Substring(8, 8), 2);
				ControlWriter.SetValue(numericUpDown34, value4);
				long value5 = Convert.ToInt64(value3.Substring(16, 8), 2);
				ControlWriter.SetValue(numericUpDown05, value5);
				long value6 = Convert.ToInt64(value3.Substring(24, 8), 2);
				ControlWriter.SetValue(numericUpDown06, value6);
				memoryStream2.Close();
				binaryReader2.Close();
				buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream3 = new MemoryStream(buffer);
				BinaryReader binaryReader3 = new BinaryReader(memoryStream3, TextEncoding);
				memoryStream3.Seek(PlayerOffsets.Offset03, SeekOrigin.Begin);
				bytes = binaryReader3.ReadBytes(4);
				uint num3 = BitConverter.ToUInt32(bytes, 0);
				uint address3 = uint.Parse(num3.ToString());
				string value7 = Convert.ToString(address3, 2).PadLeft(32, '0');
				// The top 4 bits (0 to 15) are stored zero-based, so the control gets the value
				// plus one. For example, "0011" = 3 shows as 4.
				long value8 = Convert.ToInt64(value7.Substring(0, 4), 2);
				ControlWriter.SetValue(numericUpDown04, value8 + 1);
				// The rest of this word is four 7-bit fields (0 to 127) at positions 4, 11, 18 and
				// 25, which together cover bits 27 down to 0. For example, "1001011" = 75.
				long value9 = Convert.ToInt64(value7.Substring(4, 7), 2);
				ControlWriter.SetValue(firstUpDown, value9);
				long value10 = Convert.ToInt64(value7.Substring(11, 7), 2);
				ControlWriter.SetValue(RatingSpinner5, value10);
				long value11 = Convert.ToInt64(value7.Substring(18, 7), 2);
				ControlWriter.SetValue(RatingUpDown6, value11);
				long value12 = Convert.ToInt64(value7.Substring(25, 7), 2);
				ControlWriter.SetValue(numColorSpinnerOne, value12);
				memoryStream3.Close();
				binaryReader3.Close();
				buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream4 = new MemoryStream(buffer);
				BinaryReader binaryReader4 = new BinaryReader(memoryStream4, TextEncoding);
				memoryStream4.Seek(PlayerOffsets.Offset04, SeekOrigin.Begin);
				bytes = binaryReader4.ReadBytes(4);
				uint num4 = BitConverter.ToUInt32(bytes, 0);
				uint address4 = uint.Parse(num4.ToString());
				string value13 = Convert.ToString(address4, 2).PadLeft(32, '0');
				// Position 0 (bit 31) is skipped. The 3-bit field at positions 1 to 3 (0 to 7) is
				// shown plus one, so it ranges from 1 to 8. The four 7-bit fields follow with the
				// same layout as the word before.
				long value14 = Convert.ToInt64(value13.Substring(1, 3), 2);
				ControlWriter.SetValue(numRatingTwo, value14 + 1);
				long value15 = Convert.ToInt64(value13.Substring(4, 7), 2);
				ControlWriter.SetValue(numericUpDown32, value15);
				long value16 = Convert.ToInt64(value13.Substring(11, 7), 2);
				ControlWriter.SetValue(numericUpDown20, value16);
				long value17 = Convert.ToInt64(value13.Substring(18, 7), 2);
				ControlWriter.SetValue(minSpeedValue, value17);
				long value18 = Convert.ToInt64(value13.Substring(25, 7), 2);
				ControlWriter.SetValue(fourthUpDown, value18);
				memoryStream4.Close();
				binaryReader4.Close();
				buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream5 = new MemoryStream(buffer);
				BinaryReader binaryReader5 = new BinaryReader(memoryStream5, TextEncoding);
				memoryStream5.Seek(PlayerOffsets.Offset05, SeekOrigin.Begin);
				bytes = binaryReader5.ReadBytes(4);
				uint num5 = BitConverter.ToUInt32(bytes, 0);
				uint address5 = uint.Parse(num5.ToString());
				string value19 = Convert.ToString(address5, 2).PadLeft(32, '0');
				// Only positions 2 and 3 are read here, a 2-bit field (0 to 3) shown plus one.
				// Bits 31 and 30 are ignored.
				long value20 = Convert.ToInt64(value19.Substring(2, 2), 2);
				ControlWriter.SetValue(numRatingThree, value20 + 1);
				long value21 = Convert.ToInt64(value19.Substring(4, 7), 2);
				ControlWriter.SetValue(RatingSpinner2, value21);
				long value22 = Convert.ToInt64(value19.Substring(11, 7), 2);
				ControlWriter.SetValue(RatingSpinner3, value22);
				long value23 = Convert.ToInt64(value19.Substring(18, 7), 2);
				ControlWriter.SetValue(RatingSpinner4, value23);
				long value24 = Convert.ToInt64(value19.Substring(25, 7), 2);
				ControlWriter.SetValue(numericUpDown23, value24);
				memoryStream5.Close();
				binaryReader5.Close();
				buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream6 = new MemoryStream(buffer);
				BinaryReader binaryReader6 = new BinaryReader(memoryStream6, TextEncoding);
				memoryStream6.Seek(PlayerOffsets.Offset06, SeekOrigin.Begin);
				bytes = binaryReader6.ReadBytes(4);
				uint num6 = BitConverter.ToUInt32(bytes, 0);
				uint address6 = uint.Parse(num6.ToString());
				string value25 = Convert.ToString(address6, 2).PadLeft(32, '0');
				// This word has the same layout as the one at Offset04: bit 31 skipped, a 3-bit
				// field plus one, then four 7-bit fields.
				long value26 = Convert.ToInt64(value25.Substring(1, 3), 2);
				ControlWriter.SetValue(numericUpDown113, value26 + 1);
				long value27 = Convert.ToInt64(value25.Substring(4, 7), 2);
				ControlWriter.SetValue(RatingSpinner7, value27);
				long value28 = Convert.ToInt64(value25.Substring(11, 7), 2);
				ControlWriter.SetValue(RatingUpDown2, value28);
				long value29 = Convert.ToInt64(value25.Substring(18, 7), 2);
				ControlWriter.SetValue(RatingUpDown4, value29);
				long value30 = Convert.ToInt64(value25.Substring(25, 7), 2);
				ControlWriter.SetValue(RatingUpDown1, value30);
				memoryStream6.Close();
				binaryReader6.Close();
				buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream7 = new MemoryStream(buffer);
				BinaryReader binaryReader7 = new BinaryReader(memoryStream7, TextEncoding);
				memoryStream7.Seek(PlayerOffsets.Offset07, SeekOrigin.Begin);
				bytes = binaryReader7.ReadBytes(4);
				uint num7 = BitConverter.ToUInt32(bytes, 0);
				uint address7 = uint.Parse(num7.ToString());
				string value31 = Convert.ToString(address7, 2).PadLeft(32, '0');
				// In this word the 7-bit fields start at position 1 (bit 31 is skipped) and sit at
				// positions 1, 8 and 15. A 5-bit field follows at 22, position 27 is unused, and a
				// 4-bit field ends the word.
				long value32 = Convert.ToInt64(value31.Substring(1, 7), 2);
				ControlWriter.SetValue(RatingSpinner1, value32);
				long value33 = Convert.ToInt64(value31.Substring(8, 7), 2);
				ControlWriter.SetValue(RatingUpDown5, value33);
				long value34 = Convert.ToInt64(value31.Substring(15, 7), 2);
				ControlWriter.SetValue(numColorSpinnerTwo, value34);
				// The 5-bit field (0 to 31) goes to numericUpDown114 as is. It also picks the
				// metroComboBox01 index below.
				long value35 = Convert.ToInt64(value31.Substring(22, 5), 2);
				ControlWriter.SetValue(numericUpDown114, Convert.ToInt32(value35));
				// The chain is the same as taking min(value, 17) as the index. For example, 9
				// selects index 9, and 20 or 31 both select index 17, so that last entry stands
				// for every value from 17 up.
				if (value35 == 0)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 0);
				}
				else if (value35 == 1L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 1);
				}
				else if (value35 == 2L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 2);
				}
				else if (value35 == 3L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 3);
				}
				else if (value35 == 4L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 4);
				}
				else if (value35 == 5L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 5);
				}
				else if (value35 == 6L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 6);
				}
				else if (value35 == 7L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 7);
				}
				else if (value35 == 8L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 8);
				}
				else if (value35 == 9L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 9);
				}
				else if (value35 == 10L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 10);
				}
				else if (value35 == 11L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 11);
				}
				else if (value35 == 12L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 12);
				}
				else if (value35 == 13L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 13);
				}
				else if (value35 == 14L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 14);
				}
				else if (value35 == 15L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 15);
				}
				else if (value35 == 16L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 16);
				}
				else if (value35 >= 17L)
				{
					ComboIndexSetter.SetIndex(metroComboBox01, 17);
				}
				// The lowest 4 bits (0 to 15) select the categoryCombo index.
				long value36 = Convert.ToInt64(value31.Substring(28, 4), 2);
				// Only 0 to 12 set an index. For 13, 14 or 15 no branch matches, and categoryCombo
				// keeps whatever selection it had before.
				if (value36 == 0)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 0);
				}
				else if (value36 == 1L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 1);
				}
				else if (value36 == 2L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 2);
				}
				else if (value36 == 3L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 3);
				}
				else if (value36 == 4L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 4);
				}
				else if (value36 == 5L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 5);
				}
				else if (value36 == 6L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 6);
				}
				else if (value36 == 7L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 7);
				}
				else if (value36 == 8L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 8);
				}
				else if (value36 == 9L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 9);
				}
				else if (value36 == 10L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 10);
				}
				else if (value36 == 11L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 11);
				}
				else if (value36 == 12L)
				{
					ComboIndexSetter.SetIndex(categoryCombo, 12);
				}
				memoryStream7.Close();
				binaryReader7.Close();
				buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream8 = new MemoryStream(buffer);
				BinaryReader binaryReader8 = new BinaryReader(memoryStream8, TextEncoding);
				memoryStream8.Seek(PlayerOffsets.Offset08, SeekOrigin.Begin);
				bytes = binaryReader8.ReadBytes(4);
				uint num8 = BitConverter.ToUInt32(bytes, 0);
				uint address8 = uint.Parse(num8.ToString());
				string value37 = Convert.ToString(address8, 2).PadLeft(32, '0');
				// This word packs eleven 2-bit fields at positions 0 to 21, one per combo box.
				// Each is stored in reverse order compared with the combo's index.
				long num9 = Convert.ToInt64(value37.Substring(0, 2), 2);
				// The mapping is 2 to index 0, 1 to 1, 0 to 2. For example, bits "10" = 2 select
				// index 0. The value 3 matches no branch and leaves the previous selection in
				// place. The ten blocks that follow repeat this mapping for their own combo boxes.
				if (num9 == 2)
				{
					ComboIndexSetter.SetIndex(metroComboBox09, 0);
				}
				else if (num9 == 1)
				{
					ComboIndexSetter.SetIndex(metroComboBox09, 1);
				}
				else if (num9 == 0)
				{
					ComboIndexSetter.SetIndex(metroComboBox09, 2);
				}
				long num10 = Convert.ToInt64(value37.Substring(2, 2), 2);
				if (num10 == 2)
				{
					ComboIndexSetter.SetIndex(cbSlot6, 0);
				}
				else if (num10 == 1)
				{
					ComboIndexSetter.SetIndex(cbSlot6, 1);
				}
				else if (num10 == 0)
				{
					ComboIndexSetter.SetIndex(cbSlot6, 2);
				}
				long num11 = Convert.ToInt64(value37.Substring(4, 2), 2);
				if (num11 == 2)
				{
					ComboIndexSetter.SetIndex(cbSlot2, 0);
				}
				else if (num11 == 1)
				{
					ComboIndexSetter.SetIndex(cbSlot2, 1);
				}
				else if (num11 == 0)
				{
					ComboIndexSetter.SetIndex(cbSlot2, 2);
				}
				long num12 = Convert.ToInt64(value37.Substring(6, 2), 2);
				if (num12 == 2)
				{
					ComboIndexSetter.SetIndex(footCombo, 0);
				}
				else if (num12 == 1)
				{
					ComboIndexSetter.SetIndex(footCombo, 1);
				}
				else if (num12 == 0)
				{
					ComboIndexSetter.SetIndex(footCombo, 2);
				}
				long num13 = Convert.ToInt64(value37.Substring(8, 2), 2);
				if (num13 == 2)
				{
					ComboIndexSetter.SetIndex(cbSlot9, 0);
				}
				else if (num13 == 1)
				{
					ComboIndexSetter.SetIndex(cbSlot9, 1);
				}
				else if (num13 == 0)
				{
					ComboIndexSetter.SetIndex(cbSlot9, 2);
				}
				long num14 = Convert.ToInt64(value37.Substring(10, 2), 2);
				if (num14 == 2)
				{
					ComboIndexSetter.SetIndex(cbSlot7, 0);
				}
				else if (num14 == 1)
				{
					ComboIndexSetter.SetIndex(cbSlot7, 1);
				}
				else if (num14 == 0)
				{
					ComboIndexSetter.SetIndex(cbSlot7, 2);
				}
				long num15 = Convert.ToInt64(value37.Substring(12, 2), 2);
				if (num15 == 2)
				{
					ComboIndexSetter.SetIndex(ageCombo, 0);
				}
				else if (num15 == 1)
				{
					ComboIndexSetter.SetIndex(ageCombo, 1);
				}
				else if (num15 == 0)
				{
					ComboIndexSetter.SetIndex(ageCombo, 2);
				}
				long num16 = Convert.ToInt64(value37.Substring(14, 2), 2);
				if (num16 == 2)
				{
					ComboIndexSetter.SetIndex(cbSlot1, 0);
				}
				else if (num16 == 1)
				{
					ComboIndexSetter.SetIndex(cbSlot1, 1);
				}
				else if (num16 == 0)
				{
					ComboIndexSetter.SetIndex(cbSlot1, 2);
				}
				long num17 = Convert.ToInt64(value37.Substring(16, 2), 2);
				if (num17 == 2)
				{
					ComboIndexSetter.SetIndex(metroComboBox06, 0);
				}
				else if (num17 == 1)
				{
					ComboIndexSetter.SetIndex(metroComboBox06, 1);
				}
				else if (num17 == 0)
				{
					ComboIndexSetter.SetIndex(metroComboBox06, 2);
				}
				long num18 = Convert.ToInt64(value37.Substring(18, 2), 2);
				if (num18 == 2)
				{
					ComboIndexSetter.SetIndex(cbSlot5, 0);
				}
				else if (num18 == 1)
				{
					ComboIndexSetter.SetIndex(cbSlot5, 1);
				}
				else if (num18 == 0)
				{
					ComboIndexSetter.SetIndex(cbSlot5, 2);
				}
				long num19 = Convert.ToInt64(value37.Substring(20, 2), 2);
				if (num19 == 2)
				{
					ComboIndexSetter.SetIndex(metroComboBox07, 0);
				}
				else if (num19 == 1)
				{
					ComboIndexSetter.SetIndex(metroComboBox07, 1);
				}
				else if (num19 == 0)
				{
					ComboIndexSetter.SetIndex(metroComboBox07, 2);
				}
				// The last ten bits of this word are plain counts stored zero-based. There are two
				// 2-bit fields (shown as 1 to 4) at positions 22 and 24, and two 3-bit fields
				// (shown as 1 to 8) at positions 26 and 29.
				long num20 = Convert.ToInt64(value37.Substring(22, 2), 2);
				ControlWriter.SetValue(numRatingOne, num20 + 1);
				long value38 = Convert.ToInt64(value37.Substring(24, 2), 2);
				ControlWriter.SetValue(numRatingFour, value38 + 1);
				long value39 = Convert.ToInt64(value37.Substring(26, 3), 2);
				ControlWriter.SetValue(numericUpDown03, value39 + 1);
				long value40 = Convert.ToInt64(value37.Substring(29, 3), 2);
				ControlWriter.SetValue(numericUpDown112, value40 + 1);
				memoryStream8.Close();
				binaryReader8.Close();
				buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream9 = new MemoryStream(buffer);
				BinaryReader binaryReader9 = new BinaryReader(memoryStream9, TextEncoding);
				memoryStream9.Seek(PlayerOffsets.Offset09, SeekOrigin.Begin);
				bytes = binaryReader9.ReadBytes(4);
				uint num21 = BitConverter.ToUInt32(bytes, 0);
				uint address9 = uint.Parse(num21.ToString());
				string value41 = Convert.ToString(address9, 2).PadLeft(32, '0');
				// Positions 0 and 1 are not read. A 6-bit field (0 to 63) comes first, then two
				// 7-bit fields, then three 2-bit fields each shown plus one.
				long value42 = Convert.ToInt64(value41.Substring(2, 6), 2);
				ControlWriter.SetValue(numericUpDown07, value42);
				long value43 = Convert.ToInt64(value41.Substring(8, 7), 2);
				ControlWriter.SetValue(RatingUpDown3, value43);
				long value44 = Convert.ToInt64(value41.Substring(15, 7), 2);
				ControlWriter.SetValue(fifthUpDown, value44);
				long value45 = Convert.ToInt64(value41.Substring(22, 2), 2);
				ControlWriter.SetValue(numericUpDown02, value45 + 1);
				long value46 = Convert.ToInt64(value41.Substring(24, 2), 2);
				ControlWriter.SetValue(numericUpDown111, value46 + 1);
				long value47 = Convert.ToInt64(value41.Substring(26, 2), 2);
				ControlWriter.SetValue(numericUpDown01, value47 + 1);
				// The last two 2-bit fields use the same reversed mapping as the combos at
				// Offset08: 2 to 0, 1 to 1, 0 to 2, and 3 leaves the selection unchanged.
				long value48 = Convert.ToInt64(value41.Substring(28, 2), 2);
				if (value48 == 2)
				{
					ComboIndexSetter.SetIndex(cbSlot4, 0);
				}
				else if (value48 == 1)
				{
					ComboIndexSetter.SetIndex(cbSlot4, 1);
				}
				else if (value48 == 0)
				{
					ComboIndexSetter.SetIndex(cbSlot4, 2);
				}
				long value49 = Convert.ToInt64(value41.Substring(30, 2), 2);
				if (value49 == 2)
				{
					ComboIndexSetter.SetIndex(cbSlot3, 0);
				}
				else if (value49 == 1)
				{
					ComboIndexSetter.SetIndex(cbSlot3, 1);
				}
				else if (value49 == 0)
				{
					ComboIndexSetter.SetIndex(cbSlot3, 2);
				}
				memoryStream9.Close();
				binaryReader9.Close();
				buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream10 = new MemoryStream(buffer);
				BinaryReader binaryReader10 = new BinaryReader(memoryStream10, TextEncoding);
				memoryStream10.Seek(PlayerOffsets.Offset10, SeekOrigin.Begin);
				bytes = binaryReader10.ReadBytes(4);
				uint num22 = BitConverter.ToUInt32(bytes, 0);
				uint address10 = uint.Parse(num22.ToString());
				string value50 = Convert.ToString(address10, 2).PadLeft(32, '0');
				// Positions 0 to 18 are single-bit flags, each driving one check box. A
				// one-character binary substring can only be 0 or 1, so every flag sets its box
				// explicitly. The order of boxes along the bits is not their numeric order, so a
				// new mapping must follow these positions and not the names.
				long value51 = Convert.ToInt64(value50.Substring(0, 1), 2);
				if (value51 == 0)
				{
					metroCheckBox24.Checked = false;
				}
				else if (value51 == 1)
				{
					metroCheckBox24.Checked = true;
				}
				long value52 = Convert.ToInt64(value50.Substring(1, 1), 2);
				if (value52 == 0)
				{
					metroCheckBox25.Checked = false;
				}
				else if (value52 == 1)
				{
					metroCheckBox25.Checked = true;
				}
				long value53 = Convert.ToInt64(value50.Substring(2, 1), 2);
				if (value53 == 0)
				{
					metroCheckBox26.Checked = false;
				}
				else if (value53 == 1)
				{
					metroCheckBox26.Checked = true;
				}
				long value54 = Convert.ToInt64(value50.Substring(3, 1), 2);
				if (value54 == 0)
				{
					metroCheckBox27.Checked = false;
				}
				else if (value54 == 1)
				{
					metroCheckBox27.Checked = true;
				}
				long value55 = Convert.ToInt64(value50.Substring(4, 1), 2);
				if (value55 == 0)
				{
					metroCheckBox28.Checked = false;
				}
				else if (value55 == 1)
				{
					metroCheckBox28.Checked = true;
				}
				long value56 = Convert.ToInt64(value50.Substring(5, 1), 2);
				if (value56 == 0)
				{
					metroCheckBox35.Checked = false;
				}
				else if (value56 == 1)
				{
					metroCheckBox35.Checked = true;
				}
				long value57 = Convert.ToInt64(value50.Substring(6, 1), 2);
				if (value57 == 0)
				{
					metroCheckBox34.Checked = false;
				}
				else if (value57 == 1)
				{
					metroCheckBox34.Checked = true;
				}
				long value58 = Convert.ToInt64(value50.Substring(7, 1), 2);
				if (value58 == 0)
				{
					metroCheckBox33.Checked = false;
				}
				else if (value58 == 1)
				{
					metroCheckBox33.Checked = true;
				}
				long value59 = Convert.ToInt64(value50.Substring(8, 1), 2);
				if (value59 == 0)
				{
					metroCheckBox32.Checked = false;
				}
				else if (value59 == 1)
				{
					metroCheckBox32.Checked = true;
				}
				long value60 = Convert.ToInt64(value50.Substring(9, 1), 2);
				if (value60 == 0)
				{
					metroCheckBox29.Checked = false;
				}
				else if (value60 == 1)
				{
					metroCheckBox29.Checked = true;
				}
				long value61 = Convert.ToInt64(value50.Substring(10, 1), 2);
				if (value61 == 0)
				{
					metroCheckBox30.Checked = false;
				}
				else if (value61 == 1)
				{
					metroCheckBox30.Checked = true;
				}
				long value62 = Convert.ToInt64(value50.Substring(11, 1), 2);
				if (value62 == 0)
				{
					metroCheckBox31.Checked = false;
				}
				else if (value62 == 1)
				{
					metroCheckBox31.Checked = true;
				}
				long value63 = Convert.ToInt64(value50.Substring(12, 1), 2);
				if (value63 == 0)
				{
					metroCheckBox02.Checked = false;
				}
				else if (value63 == 1)
				{
					metroCheckBox02.Checked = true;
				}
				long value64 = Convert.ToInt64(value50.Substring(13, 1), 2);
				if (value64 == 0)
				{
					metroCheckBox03.Checked = false;
				}
				else if (value64 == 1)
				{
					metroCheckBox03.Checked = true;
				}
				long value65 = Convert.ToInt64(value50.Substring(14, 1), 2);
				if (value65 == 0)
				{
					metroCheckBox04.Checked = false;
				}
				else if (value65 == 1)
				{
					metroCheckBox04.Checked = true;
				}
				long value66 = Convert.ToInt64(value50.Substring(15, 1), 2);
				if (value66 == 0)
				{
					metroCheckBox05.Checked = false;
				}
				else if (value66 == 1)
				{
					metroCheckBox05.Checked = true;
				}
				long value67 = Convert.ToInt64(value50.Substring(16, 1), 2);
				if (value67 == 0)
				{
					metroCheckBox06.Checked = false;
				}
				else if (value67 == 1)
				{
					metroCheckBox06.Checked = true;
				}
				long value68 = Convert.ToInt64(value50.Substring(17, 1), 2);
				if (value68 == 0)
				{
					metroCheckBox07.Checked = false;
				}
				else if (value68 == 1)
				{
					metroCheckBox07.Checked = true;
				}
				long value69 = Convert.ToInt64(value50.Substring(18, 1), 2);
				if (value69 == 0)
				{
					metroCheckBox01.Checked = false;
				}
				else if (value69 == 1)
				{
					metroCheckBox01.Checked = true;
				}
				// Position 19 picks imageTypeComboBox index 0 or 1 directly.
				long value70 = Convert.ToInt64(value50.Substring(19, 1), 2);
				if (value70 == 0)
				{
					ComboIndexSetter.SetIndex(imageTypeComboBox, 0);
				}
				else if (value70 == 1)
				{
					ComboIndexSetter.SetIndex(imageTypeComboBox, 1);
				}
				// Positions 20 to 24 are not read. The low 7 bits (0 to 127) go to RatingSpinner6.
				long value71 = Convert.ToInt64(value50.Substring(25, 7), 2);
				ControlWriter.SetValue(RatingSpinner6, value71);
				memoryStream10.Close();
				binaryReader10.Close();
				buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream11 = new MemoryStream(buffer);
				BinaryReader binaryReader11 = new BinaryReader(memoryStream11, TextEncoding);
				memoryStream11.Seek(PlayerOffsets.Offset11, SeekOrigin.Begin);
				bytes = binaryReader11.ReadBytes(4);
				uint num23 = BitConverter.ToUInt32(bytes, 0);
				uint address11 = uint.Parse(num23.ToString());
				string value72 = Convert.ToString(address11, 2).PadLeft(32, '0');
				// Only the low 16 bits (positions 16 to 31) are read, each a flag for one check
				// box. The upper half of this word is ignored.
				long value73 = Convert.ToInt64(value72.Substring(16, 1), 2);
				if (value73 == 0)
				{
					metroCheckBox08.Checked = false;
				}
				else if (value73 == 1)
				{
					metroCheckBox08.Checked = true;
				}
				long value74 = Convert.ToInt64(value72.Substring(17, 1), 2);
				if (value74 == 0)
				{
					metroCheckBox09.Checked = false;
				}
				else if (value74 == 1)
				{
					metroCheckBox09.Checked = true;
				}
				long value75 = Convert.ToInt64(value72.Substring(18, 1), 2);
				if (value75 == 0)
				{
					metroCheckBox10.Checked = false;
				}
				else if (value75 == 1)
				{
					metroCheckBox10.Checked = true;
				}
				long value76 = Convert.ToInt64(value72.Substring(19, 1), 2);
				if (value76 == 0)
				{
					metroCheckBox11.Checked = false;
				}
				else if (value76 == 1)
				{
					metroCheckBox11.Checked = true;
				}
				long value77 = Convert.ToInt64(value72.Substring(20, 1), 2);
				if (value77 == 0)
				{
					metroCheckBox12.Checked = false;
				}
				else if (value77 == 1)
				{
					metroCheckBox12.Checked = true;
				}
				long value78 = Convert.ToInt64(value72.Substring(21, 1), 2);
				if (value78 == 0)
				{
					metroCheckBox13.Checked = false;
				}
				else if (value78 == 1)
				{
					metroCheckBox13.Checked = true;
				}
				long value79 = Convert.ToInt64(value72.Substring(22, 1), 2);
				if (value79 == 0)
				{
					metroCheckBox14.Checked = false;
				}
				else if (value79 == 1)
				{
					metroCheckBox14.Checked = true;
				}
				long value80 = Convert.ToInt64(value72.Substring(23, 1), 2);
				if (value80 == 0)
				{
					metroCheckBox20.Checked = false;
				}
				else if (value80 == 1)
				{
					metroCheckBox20.Checked = true;
				}
				long value81 = Convert.ToInt64(value72.Substring(24, 1), 2);
				if (value81 == 0)
				{
					metroCheckBox19.Checked = false;
				}
				else if (value81 == 1)
				{
					metroCheckBox19.Checked = true;
				}
				long value82 = Convert.ToInt64(value72.Substring(25, 1), 2);
				if (value82 == 0)
				{
					metroCheckBox18.Checked = false;
				}
				else if (value82 == 1)
				{
					metroCheckBox18.Checked = true;
				}
				long value83 = Convert.ToInt64(value72.Substring(26, 1), 2);
				if (value83 == 0)
				{
					metroCheckBox17.Checked = false;
				}
				else if (value83 == 1)
				{
					metroCheckBox17.Checked = true;
				}
				long value84 = Convert.ToInt64(value72.Substring(27, 1), 2);
				if (value84 == 0)
				{
					metroCheckBox16.Checked = false;
				}
				else if (value84 == 1)
				{
					metroCheckBox16.Checked = true;
				}
				long value85 = Convert.ToInt64(value72.Substring(28, 1), 2);
				if (value85 == 0)
				{
					metroCheckBox15.Checked = false;
				}
				else if (value85 == 1)
				{
					metroCheckBox15.Checked = true;
				}
				long value86 = Convert.ToInt64(value72.Substring(29, 1), 2);
				if (value86 == 0)
				{
					metroCheckBox21.Checked = false;
				}
				else if (value86 == 1)
				{
					metroCheckBox21.Checked = true;
				}
				long value87 = Convert.ToInt64(value72.Substring(30, 1), 2);
				if (value87 == 0)
				{
					metroCheckBox22.Checked = false;
				}
				else if (value87 == 1)
				{
					metroCheckBox22.Checked = true;
				}
				long value88 = Convert.ToInt64(value72.Substring(31, 1), 2);
				if (value88 == 0)
				{
					metroCheckBox23.Checked = false;
				}
				else if (value88 == 1)
				{
					metroCheckBox23.Checked = true;
				}
				memoryStream11.Close();
				binaryReader11.Close();
				// The lookup key is the spinner's decimal value turned into a string. For example,
				// the 200 decoded at Offset01 gives key "200" in the INI section named by resource
				// 1552.
				decimal lookupValue;
				// The INI file is chosen by comparing the running executable's file name with two
				// resource strings. If neither matches, metroComboBox02 and metroComboBox04 keep
				// their current text.
				if (Path.GetFileName(Application.ExecutablePath) == StringResources.Get(1))
				{
					Ini.IniFile iniFile = new Ini.IniFile(NationalityIniOne);
					// numericUpDown38 was set from the Offset01 word earlier in this handler. Its
					// value has to be in place before this line runs, or the lookup would use the
					// previous record's key.
					lookupValue = numericUpDown38.Value;
					metroComboBox02.Text = iniFile.IniReadValue(StringResources.Get(1552), lookupValue.ToString());
					Ini.IniFile iniFile2 = new Ini.IniFile(NationalityIniOne);
					// itemCountNumeric is not set by this handler, so metroComboBox04 is looked up
					// with whatever value that control already holds.
					lookupValue = itemCountNumeric.Value;
					metroComboBox04.Text = iniFile2.IniReadValue(StringResources.Get(1552), lookupValue.ToString());
				}
				else if (Path.GetFileName(Application.ExecutablePath) == StringResources.Get(4))
				{
					Ini.IniFile iniFile3 = new Ini.IniFile(NationalityIniTwo);
					lookupValue = numericUpDown38.Value;
					metroComboBox02.Text = iniFile3.IniReadValue(StringResources.Get(1552), lookupValue.ToString());
					Ini.IniFile iniFile4 = new Ini.IniFile(NationalityIniTwo);
					lookupValue = itemCountNumeric.Value;
					metroComboBox04.Text = iniFile4.IniReadValue(StringResources.Get(1552), lookupValue.ToString());
				}
				// The type and subtype words are decoded only when IndexUpDown is zero. For any
				// other value, TypeComboBox, SubTypeComboBox and label06 stay as they were.
				if (IndexUpDown.Value == new decimal(0))
				{
					// This inner try has an empty catch, so a failure reading these two words is
					// swallowed. The outer catch never sees it, and the success message is still
					// shown.
					try
					{
						buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
						MemoryStream memoryStream12 = new MemoryStream(buffer);
						BinaryReader binaryReader12 = new BinaryReader(memoryStream12, TextEncoding);
						memoryStream12.Seek(PlayerOffsets.Offset12, SeekOrigin.Begin);
						bytes = binaryReader12.ReadBytes(4);
						uint num24 = BitConverter.ToUInt32(bytes, 0);
						uint value89 = uint.Parse(num24.ToString());
						string value90 = Convert.ToString(value89, 2).PadLeft(32, '0');
						// A 3-bit field at positions 21 to 23 (0 to 7). Only 1 to 6 set an index,
						// shifted down by one, so 3 selects index 2. The values 0 and 7 leave
						// TypeComboBox unchanged.
						long value91 = Convert.ToInt64(value90.Substring(21, 3), 2);
						// label06 shows the whole raw word in decimal, not the decoded field.
						label06.Text = value89.ToString();
						if (value91 == 1)
						{
							ComboIndexSetter.SetIndex(TypeComboBox, 0);
						}
						else if (value91 == 2)
						{
							ComboIndexSetter.SetIndex(TypeComboBox, 1);
						}
						else if (value91 == 3)
						{
							ComboIndexSetter.SetIndex(TypeComboBox, 2);
						}
						else if (value91 == 4)
						{
							ComboIndexSetter.SetIndex(TypeComboBox, 3);
						}
						else if (value91 == 5)
						{
							ComboIndexSetter.SetIndex(TypeComboBox, 4);
						}
						else if (value91 == 6)
						{
							ComboIndexSetter.SetIndex(TypeComboBox, 5);
						}
						memoryStream12.Close();
						binaryReader12.Close();
						buffer = File.ReadAllBytes(PlayerOffsets.FilePath);
						MemoryStream memoryStream13 = new MemoryStream(buffer);
						BinaryReader binaryReader13 = new BinaryReader(memoryStream13, TextEncoding);
						memoryStream13.Seek(PlayerOffsets.Offset13, SeekOrigin.Begin);
						bytes = binaryReader13.ReadBytes(4);
						uint num25 = BitConverter.ToUInt32(bytes, 0);
						uint value92 = uint.Parse(num25.ToString());
						string value93 = Convert.ToString(value92, 2).PadLeft(32, '0');
						// The low 4 bits (0 to 15) map directly to a SubTypeComboBox index. Values
						// 11 to 15 match no branch and leave the current selection.
						long value94 = Convert.ToInt64(value93.Substring(28, 4), 2);
						// This overwrites the text set from the Offset12 word, so afterwards
						// label06 shows the Offset13 word's raw decimal value.
						label06.Text = value92.ToString();
						if (value94 == 0)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 0);
						}
						else if (value94 == 1)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 1);
						}
						else if (value94 == 2)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 2);
						}
						else if (value94 == 3)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 3);
						}
						else if (value94 == 4)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 4);
						}
						else if (value94 == 5)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 5);
						}
						else if (value94 == 6)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 6);
						}
						else if (value94 == 7)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 7);
						}
						else if (value94 == 8)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 8);
						}
						else if (value94 == 9)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 9);
						}
						else if (value94 == 10)
						{
							ComboIndexSetter.SetIndex(SubTypeComboBox, 10);
						}
						memoryStream13.Close();
						binaryReader13.Close();
					}
					catch
					{
					}
				}
				// The message is put together from metroTextBox05's text and mode-specific
				// localized strings. Its wording and caption depend on the mode selected.
				if (modeComboBox.SelectedIndex == 0)
				{
					MetroMessageBox.Show(this, metroTextBox05.Text + LocalizedStringGetter.Format(StringResources.Get(11131)) + LocalizedStringGetter.Format(StringResources.Get(11360)), StringResources.Get(11423), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else if (modeComboBox.SelectedIndex == 1)
				{
					MetroMessageBox.Show(this, metroTextBox05.Text + LocalizedStringGetter.Format(StringResources.Get(10929)) + LocalizedStringGetter.Format(StringResources.Get(11478)), StringResources.Get(11541), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch
			{
				// Any exception from the copy, a file read, a short read or a decode lands here.
				// Controls filled before the failure keep their new values, and the user sees a
				// single generic message.
				DialogResult dialogResult = MessageBox.Show(StringResources.Get(11598));
			}
		}
	}
}
