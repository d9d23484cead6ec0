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
		/// Loads one player's fields into the form. It copies the picked file, then decodes eleven
		/// fixed 32-bit words, plus two more when IndexUpDown is 0. It then fills two combos from
		/// an ini lookup and reports success per mode.
		/// </summary>
		private void HandleOpenFileClick(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = InstanceHolder1042.CreateOpenFileDialog();
			// Only modes 0 and 1 set this dialog property; any other index leaves it at its
			// default.
			if (InstanceHolder63.SelectedIndex(modeComboBox) == 0)
			{
				MessageDisplay.Apply(openFileDialog, StringResources.Get(11201));
			}
			else if (InstanceHolder63.SelectedIndex(modeComboBox) == 1)
			{
				MessageDisplay.Apply(openFileDialog, StringResources.Get(11224));
			}
			SingletonHolder058.Apply(openFileDialog, StringResources.Get(11243));
			SingletonHolder010.Apply(openFileDialog, StringResources.Get(11302));

			// Cancelling returns before anything is copied, so the form keeps the values from the
			// last load.
			if (!(InstanceHolder17.ShowDialog(openFileDialog) == DialogResult.OK))
			{
				return;
			}
			try
			{
				// The final true lets this copy overwrite one left by an earlier open. The reads
				// below go through PlayerOffsets.FilePath, not the path picked in the dialog.
				InstanceHolder025.Copy(SingletonHolder102.GetFileName(openFileDialog), SingletonHolder054.Combine(AppDirectory.StartupPath(), StringResources.Get(11323)), true);
				PlayerOffsets playerOffsets = new PlayerOffsets();
				// These two boxes are filled before any bytes are read. metroTextBox05 later
				// supplies the text of the closing message.
				SingletonHolder061.SetText(metroTextBox06, InstanceHolder0612.ToText(PlayerOffsets.GetFirstText()));
				SingletonHolder061.SetText(metroTextBox05, InstanceHolder0612.ToText(PlayerOffsets.GetSecondText()));
				// Each group reads the whole file again into its own stream and reader, so groups
				// share no state and can be moved or dropped one at a time. The only ordering rule
				// is that numericUpDown38 must be filled before the ini lookup below.
				byte[] buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader = SingletonHolder101.CreateReader(memoryStream, TextEncoding);
				StreamSeeker.Seek(memoryStream, PlayerOffsets.Offset01, SeekOrigin.Begin);
				byte[] bytes = InstanceHolder52.ReadBytes(binaryReader, 4);
				uint num = InstanceHolder120.ToUInt32(bytes, 0);
				uint address = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num));
				// The 32-bit value becomes base-2 text padded to 32 characters. Index 0 is
				// therefore the most significant bit, and index p stands for mask 1 << (31 - p).
				// Each Substring(start, len) below equals (value >> (32 - start - len)) & ((1 <<
				// len) - 1). The padding keeps those positions fixed when the high bits are zero.
				string value = CharConverter.PadLeft(InstanceHolder0272.ToBase(address, 2), 32, '0');
				// Positions 0-15 are the upper half: (value >> 16) & 0xFFFF, range 0 to 65535. The
				// lower 16 bits at this offset are not read. For a word of 0x00030000 this gives
				// 3.
				long value2 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value, 0, 16), 2);
				// If writing a decoded value to a control throws, the exception reaches the outer
				// catch and the fields after it are not loaded.
				ControlWriter.SetValue(numericUpDown38, SingletonHolder020.ToDecimal(value2));
				StreamCloser.CloseStream(memoryStream);
				SharedHolder006.CloseReader(binaryReader);
				buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream2 = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader2 = SingletonHolder101.CreateReader(memoryStream2, TextEncoding);
				StreamSeeker.Seek(memoryStream2, PlayerOffsets.Offset02, SeekOrigin.Begin);
				bytes = InstanceHolder52.ReadBytes(binaryReader2, 4);
				uint num2 = InstanceHolder120.ToUInt32(bytes, 0);
				uint address2 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num2));
				string value3 = CharConverter.PadLeft(InstanceHolder0272.ToBase(address2, 2), 32, '0');
				// Three 8-bit fields at positions 8-15, 16-23 and 24-31, with shifts 16, 8 and 0.
				// The top byte is ignored.
				long value4 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value3, 8, 8), 2);
				ControlWriter.SetValue(numericUpDown34, SingletonHolder020.ToDecimal(value4));
				long value5 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value3, 16, 8), 2);
				ControlWriter.SetValue(numericUpDown05, SingletonHolder020.ToDecimal(value5));
				long value6 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value3, 24, 8), 2);
				ControlWriter.SetValue(numericUpDown06, SingletonHolder020.ToDecimal(value6));
				StreamCloser.CloseStream(memoryStream2);
				SharedHolder006.CloseReader(binaryReader2);
				buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream3 = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader3 = SingletonHolder101.CreateReader(memoryStream3, TextEncoding);
				StreamSeeker.Seek(memoryStream3, PlayerOffsets.Offset03, SeekOrigin.Begin);
				bytes = InstanceHolder52.ReadBytes(binaryReader3, 4);
				uint num3 = InstanceHolder120.ToUInt32(bytes, 0);
				uint address3 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num3));
				string value7 = CharConverter.PadLeft(InstanceHolder0272.ToBase(address3, 2), 32, '0');
				// A 4-bit field at the top (shift 28), stored from zero and shown from one, so the
				// range is 1 to 16. Stored 5 displays as 6.
				long value8 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value7, 0, 4), 2);
				ControlWriter.SetValue(numericUpDown04, SingletonHolder020.ToDecimal(value8 + 1));
				// The four 7-bit fields at positions 4, 11, 18 and 25 use shifts 21, 14, 7 and 0,
				// each with range 0 to 127. The bit pattern 1001011 reads as 75.
				long value9 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value7, 4, 7), 2);
				ControlWriter.SetValue(firstUpDown, SingletonHolder020.ToDecimal(value9));
				long value10 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value7, 11, 7), 2);
				ControlWriter.SetValue(RatingSpinner5, SingletonHolder020.ToDecimal(value10));
				long value11 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value7, 18, 7), 2);
				ControlWriter.SetValue(RatingUpDown6, SingletonHolder020.ToDecimal(value11));
				long value12 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value7, 25, 7), 2);
				ControlWriter.SetValue(numColorSpinnerOne, SingletonHolder020.ToDecimal(value12));
				StreamCloser.CloseStream(memoryStream3);
				SharedHolder006.CloseReader(binaryReader3);
				buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream4 = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader4 = SingletonHolder101.CreateReader(memoryStream4, TextEncoding);
				StreamSeeker.Seek(memoryStream4, PlayerOffsets.Offset04, SeekOrigin.Begin);
				bytes = InstanceHolder52.ReadBytes(binaryReader4, 4);
				uint num4 = InstanceHolder120.ToUInt32(bytes, 0);
				uint address4 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num4));
				string value13 = CharConverter.PadLeft(InstanceHolder0272.ToBase(address4, 2), 32, '0');
				// Bit 0 is skipped. The 3-bit field at positions 1-3 (shift 28) shows 1 to 8 after
				// the +1; the 7-bit fields follow the same layout as the previous word.
				long value14 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value13, 1, 3), 2);
				ControlWriter.SetValue(numRatingTwo, SingletonHolder020.ToDecimal(value14 + 1));
				long value15 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value13, 4, 7), 2);
				ControlWriter.SetValue(numericUpDown32, SingletonHolder020.ToDecimal(value15));
				long value16 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value13, 11, 7), 2);
				ControlWriter.SetValue(numericUpDown20, SingletonHolder020.ToDecimal(value16));
				long value17 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value13, 18, 7), 2);
				ControlWriter.SetValue(minSpeedValue, SingletonHolder020.ToDecimal(value17));
				long value18 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value13, 25, 7), 2);
				ControlWriter.SetValue(fourthUpDown, SingletonHolder020.ToDecimal(value18));
				StreamCloser.CloseStream(memoryStream4);
				SharedHolder006.CloseReader(binaryReader4);
				buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream5 = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader5 = SingletonHolder101.CreateReader(memoryStream5, TextEncoding);
				StreamSeeker.Seek(memoryStream5, PlayerOffsets.Offset05, SeekOrigin.Begin);
				bytes = InstanceHolder52.ReadBytes(binaryReader5, 4);
				uint num5 = InstanceHolder120.ToUInt32(bytes, 0);
				uint address5 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num5));
				string value19 = CharConverter.PadLeft(InstanceHolder0272.ToBase(address5, 2), 32, '0');
				// Bits 0-1 are skipped. The 2-bit field at positions 2-3 (shift 28) shows 1 to 4
				// after the +1.
				long value20 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value19, 2, 2), 2);
				ControlWriter.SetValue(numRatingThree, SingletonHolder020.ToDecimal(value20 + 1));
				long value21 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value19, 4, 7), 2);
				ControlWriter.SetValue(RatingSpinner2, SingletonHolder020.ToDecimal(value21));
				long value22 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value19, 11, 7), 2);
				ControlWriter.SetValue(RatingSpinner3, SingletonHolder020.ToDecimal(value22));
				long value23 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value19, 18, 7), 2);
				ControlWriter.SetValue(RatingSpinner4, SingletonHolder020.ToDecimal(value23));
				long value24 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value19, 25, 7), 2);
				ControlWriter.SetValue(numericUpDown23, SingletonHolder020.ToDecimal(value24));
				StreamCloser.CloseStream(memoryStream5);
				SharedHolder006.CloseReader(binaryReader5);
				buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream6 = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader6 = SingletonHolder101.CreateReader(memoryStream6, TextEncoding);
				StreamSeeker.Seek(memoryStream6, PlayerOffsets.Offset06, SeekOrigin.Begin);
				bytes = InstanceHolder52.ReadBytes(binaryReader6, 4);
				uint num6 = InstanceHolder120.ToUInt32(bytes, 0);
				uint address6 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num6));
				string value25 = CharConverter.PadLeft(InstanceHolder0272.ToBase(address6, 2), 32, '0');
				// Same layout as the word at Offset04: bit 0 is skipped and a 3-bit field shows 1
				// to 8.
				long value26 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value25, 1, 3), 2);
				ControlWriter.SetValue(numericUpDown113, SingletonHolder020.ToDecimal(value26 + 1));
				long value27 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value25, 4, 7), 2);
				ControlWriter.SetValue(RatingSpinner7, SingletonHolder020.ToDecimal(value27));
				long value28 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value25, 11, 7), 2);
				ControlWriter.SetValue(RatingUpDown2, SingletonHolder020.ToDecimal(value28));
				long value29 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value25, 18, 7), 2);
				ControlWriter.SetValue(RatingUpDown4, SingletonHolder020.ToDecimal(value29));
				long value30 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value25, 25, 7), 2);
				ControlWriter.SetValue(RatingUpDown1, SingletonHolder020.ToDecimal(value30));
				StreamCloser.CloseStream(memoryStream6);
				SharedHolder006.CloseReader(binaryReader6);
				buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream7 = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader7 = SingletonHolder101.CreateReader(memoryStream7, TextEncoding);
				StreamSeeker.Seek(memoryStream7, PlayerOffsets.Offset07, SeekOrigin.Begin);
				bytes = InstanceHolder52.ReadBytes(binaryReader7, 4);
				uint num7 = InstanceHolder120.ToUInt32(bytes, 0);
				uint address7 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num7));
				string value31 = CharConverter.PadLeft(InstanceHolder0272.ToBase(address7, 2), 32, '0');
				// Bit 0 is skipped in this word. The three 7-bit fields use shifts 24, 17 and 10.
				long value32 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value31, 1, 7), 2);
				ControlWriter.SetValue(RatingSpinner1, SingletonHolder020.ToDecimal(value32));
				long value33 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value31, 8, 7), 2);
				ControlWriter.SetValue(RatingUpDown5, SingletonHolder020.ToDecimal(value33));
				long value34 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value31, 15, 7), 2);
				ControlWriter.SetValue(numColorSpinnerTwo, SingletonHolder020.ToDecimal(value34));
				// This is a 5-bit field at positions 22-26, which is (value >> 5) & 0x1F, range 0
				// to 31. The numeric control gets the raw value. The combo maps 0 to 16 one to one
				// and folds 17 and above into index 17.
				long value35 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value31, 22, 5), 2);
				ControlWriter.SetValue(numericUpDown114, SingletonHolder049.ToDecimal(InstanceHolder110.ToInt32(value35)));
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
				// Position 27 is not read. The low 4 bits give 0 to 15, but only 0 to 12 select a
				// category; 13 to 15 leave the combo as it was.
				long value36 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value31, 28, 4), 2);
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
				StreamCloser.CloseStream(memoryStream7);
				SharedHolder006.CloseReader(binaryReader7);
				buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream8 = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader8 = SingletonHolder101.CreateReader(memoryStream8, TextEncoding);
				StreamSeeker.Seek(memoryStream8, PlayerOffsets.Offset08, SeekOrigin.Begin);
				bytes = InstanceHolder52.ReadBytes(binaryReader8, 4);
				uint num8 = InstanceHolder120.ToUInt32(bytes, 0);
				uint address8 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num8));
				string value37 = CharConverter.PadLeft(InstanceHolder0272.ToBase(address8, 2), 32, '0');
				// The first ten 2-bit fields in this word are stored in reverse of the combo
				// order: 2 selects index 0, 1 selects index 1, and 0 selects index 2. A stored 3
				// matches no branch and leaves the combo on its previous selection.
				long num9 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 0, 2), 2);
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
				long num10 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 2, 2), 2);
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
				long num11 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 4, 2), 2);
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
				long num12 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 6, 2), 2);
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
				long num13 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 8, 2), 2);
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
				long num14 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 10, 2), 2);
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
				long num15 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 12, 2), 2);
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
				long num16 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 14, 2), 2);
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
				long num17 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 16, 2), 2);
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
				long num18 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 18, 2), 2);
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
				long num19 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 20, 2), 2);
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
				// The last four fields are stored from zero. Two 2-bit fields (shifts 8 and 6)
				// show 1 to 4, and two 3-bit fields (shifts 3 and 0) show 1 to 8.
				long num20 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 22, 2), 2);
				ControlWriter.SetValue(numRatingOne, SingletonHolder020.ToDecimal(num20 + 1));
				long value38 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 24, 2), 2);
				ControlWriter.SetValue(numRatingFour, SingletonHolder020.ToDecimal(value38 + 1));
				long value39 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 26, 3), 2);
				ControlWriter.SetValue(numericUpDown03, SingletonHolder020.ToDecimal(value39 + 1));
				long value40 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value37, 29, 3), 2);
				ControlWriter.SetValue(numericUpDown112, SingletonHolder020.ToDecimal(value40 + 1));
				StreamCloser.CloseStream(memoryStream8);
				SharedHolder006.CloseReader(binaryReader8);
				buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream9 = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader9 = SingletonHolder101.CreateReader(memoryStream9, TextEncoding);
				StreamSeeker.Seek(memoryStream9, PlayerOffsets.Offset09, SeekOrigin.Begin);
				bytes = InstanceHolder52.ReadBytes(binaryReader9, 4);
				uint num21 = InstanceHolder120.ToUInt32(bytes, 0);
				uint address9 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num21));
				string value41 = CharConverter.PadLeft(InstanceHolder0272.ToBase(address9, 2), 32, '0');
				// Bits 0-1 are skipped. This is a 6-bit field at shift 24, range 0 to 63; the two
				// 7-bit fields after it use shifts 17 and 10.
				long value42 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value41, 2, 6), 2);
				ControlWriter.SetValue(numericUpDown07, SingletonHolder020.ToDecimal(value42));
				long value43 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value41, 8, 7), 2);
				ControlWriter.SetValue(RatingUpDown3, SingletonHolder020.ToDecimal(value43));
				long value44 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value41, 15, 7), 2);
				ControlWriter.SetValue(fifthUpDown, SingletonHolder020.ToDecimal(value44));
				// Three 2-bit fields at shifts 8, 6 and 4, each stored from zero and shown as 1 to
				// 4.
				long value45 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value41, 22, 2), 2);
				ControlWriter.SetValue(numericUpDown02, SingletonHolder020.ToDecimal(value45 + 1));
				long value46 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value41, 24, 2), 2);
				ControlWriter.SetValue(numericUpDown111, SingletonHolder020.ToDecimal(value46 + 1));
				long value47 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value41, 26, 2), 2);
				ControlWriter.SetValue(numericUpDown01, SingletonHolder020.ToDecimal(value47 + 1));
				// The last two 2-bit fields, at shifts 2 and 0, use the same reversed mapping as
				// the 2-bit combos in the previous word.
				long value48 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value41, 28, 2), 2);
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
				long value49 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value41, 30, 2), 2);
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
				StreamCloser.CloseStream(memoryStream9);
				SharedHolder006.CloseReader(binaryReader9);
				buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream10 = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader10 = SingletonHolder101.CreateReader(memoryStream10, TextEncoding);
				StreamSeeker.Seek(memoryStream10, PlayerOffsets.Offset10, SeekOrigin.Begin);
				bytes = InstanceHolder52.ReadBytes(binaryReader10, 4);
				uint num22 = InstanceHolder120.ToUInt32(bytes, 0);
				uint address10 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num22));
				string value50 = CharConverter.PadLeft(InstanceHolder0272.ToBase(address10, 2), 32, '0');
				// Positions 0-18 are single flags, where position p is mask 1 << (31 - p).
				// Position 0 is 0x80000000 and position 18 is 0x2000. A one-character slice can
				// only be 0 or 1, so one of the two branches always runs.
				long value51 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 0, 1), 2);
				if (value51 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox24, false);
				}
				else if (value51 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox24, true);
				}
				long value52 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 1, 1), 2);
				if (value52 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox25, false);
				}
				else if (value52 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox25, true);
				}
				long value53 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 2, 1), 2);
				if (value53 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox26, false);
				}
				else if (value53 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox26, true);
				}
				long value54 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 3, 1), 2);
				if (value54 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox27, false);
				}
				else if (value54 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox27, true);
				}
				long value55 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 4, 1), 2);
				if (value55 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox28, false);
				}
				else if (value55 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox28, true);
				}
				long value56 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 5, 1), 2);
				if (value56 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox35, false);
				}
				else if (value56 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox35, true);
				}
				long value57 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 6, 1), 2);
				if (value57 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox34, false);
				}
				else if (value57 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox34, true);
				}
				long value58 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 7, 1), 2);
				if (value58 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox33, false);
				}
				else if (value58 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox33, true);
				}
				long value59 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 8, 1), 2);
				if (value59 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox32, false);
				}
				else if (value59 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox32, true);
				}
				long value60 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 9, 1), 2);
				if (value60 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox29, false);
				}
				else if (value60 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox29, true);
				}
				long value61 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 10, 1), 2);
				if (value61 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox30, false);
				}
				else if (value61 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox30, true);
				}
				long value62 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 11, 1), 2);
				if (value62 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox31, false);
				}
				else if (value62 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox31, true);
				}
				long value63 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 12, 1), 2);
				if (value63 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox02, false);
				}
				else if (value63 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox02, true);
				}
				long value64 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 13, 1), 2);
				if (value64 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox03, false);
				}
				else if (value64 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox03, true);
				}
				long value65 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 14, 1), 2);
				if (value65 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox04, false);
				}
				else if (value65 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox04, true);
				}
				long value66 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 15, 1), 2);
				if (value66 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox05, false);
				}
				else if (value66 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox05, true);
				}
				long value67 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 16, 1), 2);
				if (value67 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox06, false);
				}
				else if (value67 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox06, true);
				}
				long value68 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 17, 1), 2);
				if (value68 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox07, false);
				}
				else if (value68 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox07, true);
				}
				long value69 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 18, 1), 2);
				if (value69 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox01, false);
				}
				else if (value69 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox01, true);
				}
				// Position 19 (mask 0x1000) chooses between the first two image type entries.
				// Positions 20-24 are not read.
				long value70 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 19, 1), 2);
				if (value70 == 0)
				{
					ComboIndexSetter.SetIndex(imageTypeComboBox, 0);
				}
				else if (value70 == 1)
				{
					ComboIndexSetter.SetIndex(imageTypeComboBox, 1);
				}
				// The low 7 bits, range 0 to 127.
				long value71 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value50, 25, 7), 2);
				ControlWriter.SetValue(RatingSpinner6, SingletonHolder020.ToDecimal(value71));
				StreamCloser.CloseStream(memoryStream10);
				SharedHolder006.CloseReader(binaryReader10);
				buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
				MemoryStream memoryStream11 = InstanceHolder090.CreateStream(buffer);
				BinaryReader binaryReader11 = SingletonHolder101.CreateReader(memoryStream11, TextEncoding);
				StreamSeeker.Seek(memoryStream11, PlayerOffsets.Offset11, SeekOrigin.Begin);
				bytes = InstanceHolder52.ReadBytes(binaryReader11, 4);
				uint num23 = InstanceHolder120.ToUInt32(bytes, 0);
				uint address11 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num23));
				string value72 = CharConverter.PadLeft(InstanceHolder0272.ToBase(address11, 2), 32, '0');
				// Only the low 16 bits of this word are read. Position 16 is mask 0x8000 and
				// position 31 is mask 0x1; the upper half is ignored.
				long value73 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 16, 1), 2);
				if (value73 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox08, false);
				}
				else if (value73 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox08, true);
				}
				long value74 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 17, 1), 2);
				if (value74 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox09, false);
				}
				else if (value74 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox09, true);
				}
				long value75 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 18, 1), 2);
				if (value75 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox10, false);
				}
				else if (value75 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox10, true);
				}
				long value76 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 19, 1), 2);
				if (value76 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox11, false);
				}
				else if (value76 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox11, true);
				}
				long value77 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 20, 1), 2);
				if (value77 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox12, false);
				}
				else if (value77 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox12, true);
				}
				long value78 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 21, 1), 2);
				if (value78 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox13, false);
				}
				else if (value78 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox13, true);
				}
				long value79 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 22, 1), 2);
				if (value79 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox14, false);
				}
				else if (value79 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox14, true);
				}
				long value80 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 23, 1), 2);
				if (value80 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox20, false);
				}
				else if (value80 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox20, true);
				}
				long value81 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 24, 1), 2);
				if (value81 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox19, false);
				}
				else if (value81 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox19, true);
				}
				long value82 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 25, 1), 2);
				if (value82 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox18, false);
				}
				else if (value82 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox18, true);
				}
				long value83 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 26, 1), 2);
				if (value83 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox17, false);
				}
				else if (value83 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox17, true);
				}
				long value84 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 27, 1), 2);
				if (value84 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox16, false);
				}
				else if (value84 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox16, true);
				}
				long value85 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 28, 1), 2);
				if (value85 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox15, false);
				}
				else if (value85 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox15, true);
				}
				long value86 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 29, 1), 2);
				if (value86 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox21, false);
				}
				else if (value86 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox21, true);
				}
				long value87 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 30, 1), 2);
				if (value87 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox22, false);
				}
				else if (value87 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox22, true);
				}
				long value88 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value72, 31, 1), 2);
				if (value88 == 0)
				{
					SingletonHolder093.SetChecked(metroCheckBox23, false);
				}
				else if (value88 == 1)
				{
					SingletonHolder093.SetChecked(metroCheckBox23, true);
				}
				StreamCloser.CloseStream(memoryStream11);
				SharedHolder006.CloseReader(binaryReader11);
				// The lookup source depends on the executable's file name. A name matching neither
				// resource leaves both combos with their previous text. The key for
				// metroComboBox02 is numericUpDown38, so this must run after the first group has
				// filled it.
				decimal lookupValue;
				if (SingletonHolder096.Matches(SharedHolder092.ToText(FileNameExtractor.Extract(InstanceHolder008.GetPath())), StringResources.Get(1)))
				{
					Ini.IniFile iniFile = SingletonHolder073.CreateIniFile(DecodedTextOne);
					lookupValue = SingletonHolder056.GetValue(numericUpDown38);
					SingletonHolder061.SetText(metroComboBox02, SharedInstanceHolder006.ReadValue(iniFile, StringResources.Get(1552), InstanceHolder1482.ToText(ref lookupValue)));
					Ini.IniFile iniFile2 = SingletonHolder073.CreateIniFile(DecodedTextOne);
					// itemCountNumeric is not set in this method, so this key is whatever the
					// control already holds.
					lookupValue = SingletonHolder056.GetValue(itemCountNumeric);
					SingletonHolder061.SetText(metroComboBox04, SharedInstanceHolder006.ReadValue(iniFile2, StringResources.Get(1552), InstanceHolder1482.ToText(ref lookupValue)));
				}
				else if (SingletonHolder096.Matches(SharedHolder092.ToText(FileNameExtractor.Extract(InstanceHolder008.GetPath())), StringResources.Get(4)))
				{
					Ini.IniFile iniFile3 = SingletonHolder073.CreateIniFile(DecodedTextTwo);
					lookupValue = SingletonHolder056.GetValue(numericUpDown38);
					SingletonHolder061.SetText(metroComboBox02, SharedInstanceHolder006.ReadValue(iniFile3, StringResources.Get(1552), InstanceHolder1482.ToText(ref lookupValue)));
					Ini.IniFile iniFile4 = SingletonHolder073.CreateIniFile(DecodedTextTwo);
					lookupValue = SingletonHolder056.GetValue(itemCountNumeric);
					SingletonHolder061.SetText(metroComboBox04, SharedInstanceHolder006.ReadValue(iniFile4, StringResources.Get(1552), InstanceHolder1482.ToText(ref lookupValue)));
				}
				// The last two words are read only when IndexUpDown is 0.
				if (DecimalEquality.AreEqual(SingletonHolder056.GetValue(IndexUpDown), new decimal(0)))
				{
					// This inner catch swallows any failure in these two reads. Such a failure
					// never raises the outer error message, and the load still ends with the
					// success message.
					try
					{
						buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
						MemoryStream memoryStream12 = InstanceHolder090.CreateStream(buffer);
						BinaryReader binaryReader12 = SingletonHolder101.CreateReader(memoryStream12, TextEncoding);
						StreamSeeker.Seek(memoryStream12, PlayerOffsets.Offset12, SeekOrigin.Begin);
						bytes = InstanceHolder52.ReadBytes(binaryReader12, 4);
						uint num24 = InstanceHolder120.ToUInt32(bytes, 0);
						uint value89 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num24));
						string value90 = CharConverter.PadLeft(InstanceHolder0272.ToBase(value89, 2), 32, '0');
						// A 3-bit field at positions 21-23, which is (value >> 8) & 7. Stored 1 to
						// 6 select indices 0 to 5, shifted down by one; 0 and 7 leave the combo
						// unchanged.
						long value91 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value90, 21, 3), 2);
						// label06 shows the number of the whole word. The next group writes it
						// again, so after both reads it holds the second word's number.
						SingletonHolder061.SetText(label06, InstanceHolder028.ToText(ref value89));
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
						StreamCloser.CloseStream(memoryStream12);
						SharedHolder006.CloseReader(binaryReader12);
						buffer = InstanceHolder144.ReadAllBytes(PlayerOffsets.FilePath);
						MemoryStream memoryStream13 = InstanceHolder090.CreateStream(buffer);
						BinaryReader binaryReader13 = SingletonHolder101.CreateReader(memoryStream13, TextEncoding);
						StreamSeeker.Seek(memoryStream13, PlayerOffsets.Offset13, SeekOrigin.Begin);
						bytes = InstanceHolder52.ReadBytes(binaryReader13, 4);
						uint num25 = InstanceHolder120.ToUInt32(bytes, 0);
						uint value92 = InstanceHolder109.Parse(InstanceHolder028.ToText(ref num25));
						string value93 = CharConverter.PadLeft(InstanceHolder0272.ToBase(value92, 2), 32, '0');
						// The low 4 bits; 0 to 10 select the same index, and 11 to 15 leave the
						// combo unchanged.
						long value94 = InstanceHolder0482.ToInt64(InstanceHolder41.Substring(value93, 28, 4), 2);
						SingletonHolder061.SetText(label06, InstanceHolder028.ToText(ref value92));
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
						StreamCloser.CloseStream(memoryStream13);
						SharedHolder006.CloseReader(binaryReader13);
					}
					catch
					{
					}
				}
				// The closing message depends on the mode and is built from metroTextBox05. Any
				// mode other than 0 or 1 shows no message.
				if (InstanceHolder63.SelectedIndex(modeComboBox) == 0)
				{
					SingletonHolder110.Show(this, InstanceHolder048.Join(SharedHolder092.ToText(SharedHolder060.GetText(metroTextBox05)), LocalizedStringGetter.Format(StringResources.Get(11131)), LocalizedStringGetter.Format(StringResources.Get(11360))), StringResources.Get(11423), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else if (InstanceHolder63.SelectedIndex(modeComboBox) == 1)
				{
					SingletonHolder110.Show(this, InstanceHolder048.Join(SharedHolder092.ToText(SharedHolder060.GetText(metroTextBox05)), LocalizedStringGetter.Format(StringResources.Get(10929)), LocalizedStringGetter.Format(StringResources.Get(11478))), StringResources.Get(11541), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch
			{
				// Any failure from the copy through the last main group ends here with a single
				// message. Controls filled before the failing step keep their new values; the rest
				// keep the old ones.
				DialogResult dialogResult = DialogResultFactory.Show(StringResources.Get(11598));
			}
		}
	}
}
