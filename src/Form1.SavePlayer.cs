/*
 * Writes the player shown in the editor back into its data files. SaveEditorData first copies
 * checkbox and combo-box choices into numeric controls. It then packs groups of numeric values
 * into ten bit blocks, formats each as text, shows it in a text box and writes it at the player's
 * 192-byte record position. Next it clears and rewrites two ASCII name fields in a second file,
 * and finally updates the status label and the selected list row. The static helpers below do the
 * conversions: ToBinaryField and PackBits build the bit strings, SwapByteOrder reorders bytes for
 * display, and WriteHexValue, WriteBytesAt and ParseHexBytes turn text into bytes and write them
 * at fixed file positions.
 */
using System;
using System.IO;
using System.Globalization;
using MetroFramework.Forms;
using ICSharpCode.SharpZipLib.GZip;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Holders;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
        /// <summary>
        /// Saves the current editor contents for the player whose record index is in indexTextBox.
        /// The packing steps read from the numeric controls, so the checkbox and combo-box
        /// mirroring above them must run first.
        /// </summary>
        private void SaveEditorData(object sender, EventArgs e)
        {
            // Mode 0 and mode 1 each get their own "saving" message; any other selection leaves
            // the label unchanged.
            if (modeComboBox.SelectedIndex == 0)
            {
                statusLabel.Text = StringResources.Get(9350);
            }
            if (modeComboBox.SelectedIndex == 1)
            {
                statusLabel.Text = StringResources.Get(9379);
            }

            // Each checkbox is copied into a numeric control as 1 or 0 so that block8, block9 and
            // block10 can read every flag the same way, as a one-bit field.
            numericUpDown39.Value = metroCheckBox03.Checked ? 1 : 0;
            numericUpDown104.Value = metroCheckBox06.Checked ? 1 : 0;
            numericUpDown102.Value = metroCheckBox05.Checked ? 1 : 0;
            numericUpDown97.Value = metroCheckBox02.Checked ? 1 : 0;
            numericUpDown96.Value = metroCheckBox01.Checked ? 1 : 0;
            numericUpDown108.Value = metroCheckBox07.Checked ? 1 : 0;
            numericUpDown107.Value = metroCheckBox04.Checked ? 1 : 0;
            numericUpDown67.Value = metroCheckBox21.Checked ? 1 : 0;
            numericUpDown68.Value = metroCheckBox32.Checked ? 1 : 0;
            numericUpDown92.Value = metroCheckBox34.Checked ? 1 : 0;
            numericUpDown78.Value = metroCheckBox20.Checked ? 1 : 0;
            numericUpDown79.Value = metroCheckBox19.Checked ? 1 : 0;
            numericUpDown95.Value = metroCheckBox31.Checked ? 1 : 0;
            numericUpDown75.Value = metroCheckBox12.Checked ? 1 : 0;
            numericUpDown72.Value = metroCheckBox09.Checked ? 1 : 0;
            numericUpDown82.Value = metroCheckBox16.Checked ? 1 : 0;
            numericUpDown88.Value = metroCheckBox26.Checked ? 1 : 0;
            numericUpDown89.Value = metroCheckBox27.Checked ? 1 : 0;
            numericUpDown86.Value = metroCheckBox24.Checked ? 1 : 0;
            numericUpDown85.Value = metroCheckBox23.Checked ? 1 : 0;
            numericUpDown87.Value = metroCheckBox25.Checked ? 1 : 0;
            numericUpDown76.Value = metroCheckBox13.Checked ? 1 : 0;
            numericUpDown93.Value = metroCheckBox29.Checked ? 1 : 0;
            numericUpDown91.Value = metroCheckBox35.Checked ? 1 : 0;
            numericUpDown83.Value = metroCheckBox15.Checked ? 1 : 0;
            numericUpDown73.Value = metroCheckBox10.Checked ? 1 : 0;
            numericUpDown77.Value = metroCheckBox14.Checked ? 1 : 0;
            numericUpDown80.Value = metroCheckBox18.Checked ? 1 : 0;
            numericUpDown81.Value = metroCheckBox17.Checked ? 1 : 0;
            numericUpDown71.Value = metroCheckBox08.Checked ? 1 : 0;
            numericUpDown94.Value = metroCheckBox30.Checked ? 1 : 0;
            numericUpDown84.Value = metroCheckBox22.Checked ? 1 : 0;
            numericUpDown74.Value = metroCheckBox11.Checked ? 1 : 0;
            numericUpDown106.Value = metroCheckBox33.Checked ? 1 : 0;
            numericUpDown90.Value = metroCheckBox28.Checked ? 1 : 0;

            // Copies a combo selection only when it lies in 0..maxIndex. With nothing selected
            // (index -1) or an index past the limit, the numeric control keeps its previous value.
            SetValueFromIndex(imageTypeComboBox, numericUpDown101, 1);
            SetValueFromIndex(metroComboBox05, numericUpDown103, 1);
            SetValueFromIndex(metroComboBox21, numericUpDown98, 1);
            SetValueFromIndex(categoryCombo, numericUpDown47, 12);
            SetValueFromIndex(metroComboBox01, numericUpDown48, 17);

            // These three-choice combos are stored reversed, so index 0 becomes 2, index 1 stays 1
            // and index 2 becomes 0.
            SetValueFromReversedIndex(metroComboBox09, numericUpDown40);
            SetValueFromReversedIndex(cbSlot4, numericUpDown41);
            SetValueFromReversedIndex(cbSlot7, numericUpDown53);
            SetValueFromReversedIndex(cbSlot5, numericUpDown64);
            SetValueFromReversedIndex(cbSlot1, numericUpDown60);
            SetValueFromReversedIndex(footCombo, numericUpDown66);
            SetValueFromReversedIndex(cbSlot3, numericUpDown69);
            SetValueFromReversedIndex(metroComboBox06, numericUpDown65);
            SetValueFromReversedIndex(metroComboBox07, numericUpDown61);
            SetValueFromReversedIndex(cbSlot6, numericUpDown63);
            SetValueFromReversedIndex(ageCombo, numericUpDown59);
            SetValueFromReversedIndex(cbSlot2, numericUpDown57);
            SetValueFromReversedIndex(cbSlot9, numericUpDown58);

            // The fields are 6+1+7+9+9 = 32 bits, and the first field listed ends up in the most
            // significant bits. Offsets shift each value down to start at zero. For example,
            // fifthUpDown = 75 is stored as 35, which is "100011", and the 6-bit field covers
            // 40..103.
            string block1 = PackBits(new string[]
            {
                ToBinaryField(fifthUpDown.Value - 40, 6),
                ToBinaryField(numericUpDown122.Value, 1),
                ToBinaryField(numericUpDown06.Value - 100, 7),
                ToBinaryField(itemCountNumeric.Value, 9),
                ToBinaryField(numericUpDown38.Value, 9)
            }, 32, 8);
            // Only the displayed copy has its byte order swapped; the unswapped block is what gets
            // written to the file below.
            textBox02.Text = SwapByteOrder(block1);

            // The layout is 6+6+6+7+7 = 32 bits. Subtracting 30 lets the last 7-bit field hold
            // 30..157.
            string block2 = PackBits(new string[]
            {
                ToBinaryField(RatingUpDown6.Value - 40, 6),
                ToBinaryField(RatingSpinner3.Value - 40, 6),
                ToBinaryField(minSpeedValue.Value - 40, 6),
                ToBinaryField(numericUpDown34.Value, 7),
                ToBinaryField(numericUpDown05.Value - 30, 7)
            }, 32, 8);
            textBox06.Text = SwapByteOrder(block2);

            // A 2-bit field holding a reversed combo value comes first, followed by five 6-bit
            // ratings offset by 40.
            string block3 = PackBits(new string[]
            {
                ToBinaryField(numericUpDown40.Value, 2),
                ToBinaryField(RatingSpinner1.Value - 40, 6),
                ToBinaryField(RatingSpinner4.Value - 40, 6),
                ToBinaryField(RatingSpinner7.Value - 40, 6),
                ToBinaryField(numericUpDown32.Value - 40, 6),
                ToBinaryField(numColorSpinnerTwo.Value - 40, 6)
            }, 32, 8);
            textBox12.Text = SwapByteOrder(block3);

            string block4 = PackBits(new string[]
            {
                ToBinaryField(numericUpDown41.Value, 2),
                ToBinaryField(RatingSpinner5.Value - 40, 6),
                ToBinaryField(RatingSpinner2.Value - 40, 6),
                ToBinaryField(fourthUpDown.Value - 40, 6),
                ToBinaryField(RatingUpDown5.Value - 40, 6),
                ToBinaryField(RatingUpDown3.Value - 40, 6)
            }, 32, 8);
            textBox11.Text = SwapByteOrder(block4);

            // Subtracting 1 stores the range 1..4 in the 2-bit field as 0..3.
            string block5 = PackBits(new string[]
            {
                ToBinaryField(numericUpDown02.Value - 1, 2),
                ToBinaryField(RatingUpDown4.Value - 40, 6),
                ToBinaryField(firstUpDown.Value - 40, 6),
                ToBinaryField(RatingUpDown2.Value - 40, 6),
                ToBinaryField(RatingSpinner6.Value - 40, 6),
                ToBinaryField(numericUpDown23.Value - 40, 6)
            }, 32, 8);
            textBox10.Text = SwapByteOrder(block5);

            // numericUpDown07 uses an offset of 15, so its 6-bit field covers 15..78.
            string block6 = PackBits(new string[]
            {
                ToBinaryField(numericUpDown43.Value, 2),
                ToBinaryField(numericUpDown07.Value - 15, 6),
                ToBinaryField(numericUpDown20.Value - 40, 6),
                ToBinaryField(RatingUpDown7.Value - 40, 6),
                ToBinaryField(RatingUpDown1.Value - 40, 6),
                ToBinaryField(numColorSpinnerOne.Value - 40, 6)
            }, 32, 8);
            textBox09.Text = SwapByteOrder(block6);

            // Ten fields of 2+2+3+3+3+3+3+4+4+5 bits fill exactly 32 bits. The fields that
            // subtract 1 start at 1 rather than 0.
            string block7 = PackBits(new string[]
            {
                ToBinaryField(numRatingOne.Value - 1, 2),
                ToBinaryField(numericUpDown53.Value, 2),
                ToBinaryField(numericUpDown44.Value, 3),
                ToBinaryField(numericUpDown112.Value - 1, 3),
                ToBinaryField(numericUpDown113.Value - 1, 3),
                ToBinaryField(numericUpDown03.Value - 1, 3),
                ToBinaryField(numRatingTwo.Value - 1, 3),
                ToBinaryField(numericUpDown47.Value, 4),
                ToBinaryField(numericUpDown04.Value - 1, 4),
                ToBinaryField(numericUpDown48.Value, 5)
            }, 32, 8);
            textBox08.Text = SwapByteOrder(block7);

            // Two 1-bit flags are followed by fifteen 2-bit fields, 32 bits in all.
            string block8 = PackBits(new string[]
            {
                ToBinaryField(numericUpDown68.Value, 1),
                ToBinaryField(numericUpDown39.Value, 1),
                ToBinaryField(numericUpDown111.Value - 1, 2),
                ToBinaryField(numericUpDown64.Value, 2),
                ToBinaryField(numericUpDown56.Value, 2),
                ToBinaryField(numericUpDown60.Value, 2),
                ToBinaryField(numericUpDown66.Value, 2),
                ToBinaryField(numericUpDown69.Value, 2),
                ToBinaryField(numericUpDown65.Value, 2),
                ToBinaryField(numericUpDown61.Value, 2),
                ToBinaryField(numericUpDown63.Value, 2),
                ToBinaryField(numericUpDown01.Value - 1, 2),
                ToBinaryField(numericUpDown59.Value, 2),
                ToBinaryField(numRatingFour.Value - 1, 2),
                ToBinaryField(numericUpDown57.Value, 2),
                ToBinaryField(numRatingThree.Value - 1, 2),
                ToBinaryField(numericUpDown58.Value, 2)
            }, 32, 8);
            textBox07.Text = SwapByteOrder(block8);

            // Thirty-two one-bit flags fill the block, and the first listed flag becomes the top
            // bit.
            string block9 = PackBits(new string[]
            {
                ToBinaryField(numericUpDown92.Value, 1),
                ToBinaryField(numericUpDown78.Value, 1),
                ToBinaryField(numericUpDown79.Value, 1),
                ToBinaryField(numericUpDown95.Value, 1),
                ToBinaryField(numericUpDown75.Value, 1),
                ToBinaryField(numericUpDown72.Value, 1),
                ToBinaryField(numericUpDown82.Value, 1),
                ToBinaryField(numericUpDown88.Value, 1),
                ToBinaryField(numericUpDown101.Value, 1),
                ToBinaryField(numericUpDown89.Value, 1),
                ToBinaryField(numericUpDown86.Value, 1),
                ToBinaryField(numericUpDown102.Value, 1),
                ToBinaryField(numericUpDown100.Value, 1),
                ToBinaryField(numericUpDown103.Value, 1),
                ToBinaryField(numericUpDown97.Value, 1),
                ToBinaryField(numericUpDown85.Value, 1),
                ToBinaryField(numericUpDown87.Value, 1),
                ToBinaryField(numericUpDown99.Value, 1),
                ToBinaryField(numericUpDown76.Value, 1),
                ToBinaryField(numericUpDown98.Value, 1),
                ToBinaryField(numericUpDown93.Value, 1),
                ToBinaryField(numericUpDown91.Value, 1),
                ToBinaryField(numericUpDown83.Value, 1),
                ToBinaryField(numericUpDown73.Value, 1),
                ToBinaryField(numericUpDown77.Value, 1),
                ToBinaryField(numericUpDown80.Value, 1),
                ToBinaryField(numericUpDown96.Value, 1),
                ToBinaryField(numericUpDown81.Value, 1),
                ToBinaryField(numericUpDown71.Value, 1),
                ToBinaryField(numericUpDown94.Value, 1),
                ToBinaryField(numericUpDown84.Value, 1),
                ToBinaryField(numericUpDown67.Value, 1)
            }, 32, 8);
            textBox14.Text = SwapByteOrder(block9);

            // This block has only 8 bits and is padded to 2 characters. It is shown without
            // SwapByteOrder, which needs 8 characters.
            string block10 = PackBits(new string[]
            {
                ToBinaryField(numericUpDown110.Value, 1),
                ToBinaryField(numericUpDown109.Value, 1),
                ToBinaryField(numericUpDown108.Value, 1),
                ToBinaryField(numericUpDown74.Value, 1),
                ToBinaryField(numericUpDown107.Value, 1),
                ToBinaryField(numericUpDown106.Value, 1),
                ToBinaryField(numericUpDown90.Value, 1),
                ToBinaryField(numericUpDown104.Value, 1)
            }, 8, 2);
            textBox13.Text = block10;

            // The record index comes from the text box; text that is not an integer makes
            // Convert.ToInt32 throw before anything is written.
            int playerIndex = Convert.ToInt32(indexTextBox.Text);
            string dataFile = DataFilePaths.PlayerDataFile;
            // Each player record is 192 bytes long. For index 3, block1 goes to 576 +
            // BlockOffset1.
            WriteHexValue(dataFile, (long)(playerIndex * 192 + DataFilePaths.BlockOffset1), block1);
            WriteHexValue(dataFile, (long)(playerIndex * 192 + DataFilePaths.BlockOffset2), block2);
            WriteHexValue(dataFile, (long)(playerIndex * 192 + DataFilePaths.BlockOffset3), block3);
            WriteHexValue(dataFile, (long)(playerIndex * 192 + DataFilePaths.BlockOffset4), block4);
            WriteHexValue(dataFile, (long)(playerIndex * 192 + DataFilePaths.BlockOffset5), block5);
            WriteHexValue(dataFile, (long)(playerIndex * 192 + DataFilePaths.BlockOffset6), block6);
            WriteHexValue(dataFile, (long)(playerIndex * 192 + DataFilePaths.BlockOffset7), block7);
            WriteHexValue(dataFile, (long)(playerIndex * 192 + DataFilePaths.BlockOffset8), block8);
            WriteHexValue(dataFile, (long)(playerIndex * 192 + DataFilePaths.BlockOffset9), block9);
            WriteHexValue(dataFile, (long)(playerIndex * 192 + DataFilePaths.BlockOffset10), block10);

            // Thirty zero bytes are written first to blank the old name before the new one goes
            // in.
            byte[] buffer = new byte[30];
            string nameFile = Application.StartupPath + StringResources.Get(9435);

            // The offset is parsed as a double with the current culture. After it is added to the
            // record base, the cast to long drops any fraction.
            double nameOffset = Convert.ToDouble(StringResources.Get(9476));
            long namePosition = (long)(playerIndex * 192 + nameOffset);
            // The order matters. Blanking, then writing the name, then writing the bytes from
            // resource 9483 right after it leaves those bytes directly behind the new name, even
            // when the new name is shorter than the old one.
            WriteBytesAt(nameFile, namePosition, buffer);
            byte[] rep1 = Encoding.ASCII.GetBytes(metroTextBox05.Text);
            WriteBytesAt(nameFile, namePosition, rep1);
            int x1 = rep1.Length;
            // rep1.Length is the number of ASCII bytes written, so the trailing bytes start at the
            // first byte after the name.
            WriteBytesAt(nameFile, (long)(playerIndex * 192 + x1 + nameOffset), ParseHexBytes(StringResources.Get(9483)));

            double secondNameOffset = Convert.ToDouble(StringResources.Get(2152));
            long secondNamePosition = (long)(playerIndex * 192 + secondNameOffset);
            WriteBytesAt(nameFile, secondNamePosition, buffer);
            byte[] rep = Encoding.ASCII.GetBytes(metroTextBox06.Text);
            WriteBytesAt(nameFile, secondNamePosition, rep);
            // Here the trailing bytes are placed using the text's character count rather than the
            // encoded byte count.
            int x7 = metroTextBox06.Text.Length;
            WriteBytesAt(nameFile, (long)(playerIndex * 192 + x7 + secondNameOffset), ParseHexBytes(StringResources.Get(9483)));

            // The completion message is the player's name followed by a mode-specific resource
            // string.
            if (modeComboBox.SelectedIndex == 0)
            {
                statusLabel.Text = metroTextBox05.Text + StringResources.Get(9488);
            }
            if (modeComboBox.SelectedIndex == 1)
            {
                statusLabel.Text = metroTextBox05.Text + StringResources.Get(9523);
            }

            // A row must be selected in playerListView; with no selection, SelectedIndices[0]
            // throws after all file writes are already done.
            playerListView.Items[playerListView.SelectedIndices[0]].SubItems[1].Text = metroTextBox05.Text;
        }

        /// <summary>
        /// Leaves target unchanged when the selection falls outside 0..maxIndex.
        /// </summary>
        private static void SetValueFromIndex(ComboBox combo, NumericUpDown target, int maxIndex)
        {
            int index = combo.SelectedIndex;
            if (index >= 0 && index <= maxIndex)
            {
                target.Value = index;
            }
        }

        /// <summary>
        /// Maps selection 0, 1 and 2 to 2, 1 and 0. Other indices, including -1, leave target
        /// unchanged.
        /// </summary>
        private static void SetValueFromReversedIndex(ComboBox combo, NumericUpDown target)
        {
            int index = combo.SelectedIndex;
            if (index >= 0 && index <= 2)
            {
                target.Value = 2 - index;
            }
        }

        /// <summary>
        /// Width is only a minimum, because PadLeft pads but never truncates. A value must fit in
        /// 0..2^width-1 for the later fields to stay aligned. A negative value yields a
        /// 32-character two's-complement string.
        /// </summary>
        private static string ToBinaryField(decimal value, int width)
        {
            return Convert.ToString(Convert.ToInt32(value), 2).PadLeft(width, '0');
        }

        /// <summary>
        /// Joins the field strings, pads them on the left to bitWidth, reads the result as an
        /// unsigned base-2 number, formats it with resource 9422 and pads that to hexWidth.
        /// WriteHexValue later parses this output as hexadecimal, so it must consist of hex digits
        /// only.
        /// </summary>
        private static string PackBits(string[] fields, int bitWidth, int hexWidth)
        {
            string bits = string.Concat(fields).PadLeft(bitWidth, '0');
            return string.Format(StringResources.Get(9422), Convert.ToUInt32(bits, 2)).PadLeft(hexWidth, '0');
        }

        /// <summary>
        /// Reverses the order of the four two-character pairs in the first 8 characters, so
        /// "A1B2C3D4" becomes "D4C3B2A1". Shorter input makes Substring throw.
        /// </summary>
        private static string SwapByteOrder(string hex)
        {
            return hex.Substring(6, 2) + hex.Substring(4, 2) + hex.Substring(2, 2) + hex.Substring(0, 2);
        }

        /// <summary>
        /// BitConverter.GetBytes returns exactly 4 bytes in the machine's byte order. On a
        /// little-endian machine "12345678" is written as 78 56 34 12. block10's one-byte value is
        /// written as that byte followed by three zero bytes.
        /// </summary>
        private static void WriteHexValue(string path, long position, string hex)
        {
            uint n = uint.Parse(hex, NumberStyles.AllowHexSpecifier);
            byte[] bytes = BitConverter.GetBytes(n);
            WriteBytesAt(path, position, bytes);
        }

        /// <summary>
        /// Opens the file on every call with FileMode.Open, so the file must already exist. The
        /// bytes overwrite data in place at position, and a write past the current end extends the
        /// file.
        /// </summary>
        private static void WriteBytesAt(string path, long position, byte[] data)
        {
            using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Write))
            {
                fileStream.Position = position;
                fileStream.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Splits on single spaces and reads each token as a base-16 byte, so "0A FF" becomes
        /// {0x0A, 0xFF}. Every token must be a valid hex byte.
        /// </summary>
        private static byte[] ParseHexBytes(string text)
        {
            string[] words = text.Split(' ');
            byte[] values = new byte[words.Length];
            int n5 = 0;
            while (n5 < words.Length)
            {
                values[n5] = Convert.ToByte(words[n5], 16);
                ++n5;
            }
            return values;
        }
    }
}
