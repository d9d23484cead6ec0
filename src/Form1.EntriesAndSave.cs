/*
 * Reads and saves fixed 60-byte player records for the form. LoadPlayerData reads the record
 * chosen by IndexUpDown, splits its 32-bit field into bit groups and fills the labels and combo
 * boxes from them. PopulateEntries scans a data file record by record and adds one list row per
 * record. OnSaveClicked writes processed bytes to an output path and shows a message chosen by
 * modeComboBox.
 */
using App.Holders;
using MetroFramework.Forms;
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
        private void LoadPlayerData()
        {
            byte[] bytes1 = File.ReadAllBytes(DataFilePaths.PlayerDataFile);
            MemoryStream memoryStream = new MemoryStream(bytes1);
            BinaryReader binaryReader = new BinaryReader(memoryStream, TextEncoding);
            // Records are 60 bytes apart, so index 3 reads at PrimaryFieldOffset + 180.
            long offset = DataFilePaths.PrimaryFieldOffset + Convert.ToInt64(decimal.Multiply(IndexUpDown.Value, new decimal(60)));
            memoryStream.Seek(offset, SeekOrigin.Begin);
            byte[] buffer1 = binaryReader.ReadBytes(4);
            // BitConverter uses the machine's byte order, which is little-endian on usual Windows
            // hardware.
            uint int_0 = BitConverter.ToUInt32(buffer1, 0);
            OffsetLabel.Text = int_0.ToString();
            uint int_1 = Convert.ToUInt32(int_0.ToString());
            // The string runs from the most significant bit to the least and is always 32
            // characters, so fixed Substring positions pick bit groups. Example: 0x00000A05 gives
            // 1 for the top 21 bits, 2 for the next 3 (type) and 5 for the low 8.
            string str1 = Convert.ToString(int_1, 2).PadLeft(32, '0');
            HexValueLabel.Text = str1;
            int typeValue = Convert.ToInt32(str1.Substring(21, 3), 2);
            Label label1 = FirstValueLabel;
            int num = Convert.ToInt32(str1.Substring(0, 21), 2);
            label1.Text = num.ToString();
            Label label2 = SecondValueLabel;
            num = Convert.ToInt32(str1.Substring(24, 8), 2);
            label2.Text = num.ToString();
            // Only index 0 enables the options box; every other index leaves it disabled.
            if (IndexUpDown.Value == new decimal(0))
            {
                OptionsGroupBox.Enabled = true;
                // Type values 1 to 6 select combo index type - 1; 0 or 7 disable the options box.
                if (typeValue == 1)
                    TypeComboBox.SelectedIndex = 0;
                else if (typeValue == 2)
                    TypeComboBox.SelectedIndex = 1;
                else if (typeValue == 3)
                    TypeComboBox.SelectedIndex = 2;
                else if (typeValue == 4)
                    TypeComboBox.SelectedIndex = 3;
                else if (typeValue == 5)
                    TypeComboBox.SelectedIndex = 4;
                else if (typeValue == 6)
                    TypeComboBox.SelectedIndex = 5;
                else
                    OptionsGroupBox.Enabled = false;

                byte[] bytes2 = File.ReadAllBytes(DataFilePaths.PlayerDataFile);
                MemoryStream memoryStream1 = new MemoryStream(bytes2);
                BinaryReader binaryReader1 = new BinaryReader(memoryStream1, TextEncoding);
                // The second field sits at the same 60-byte stride from SecondaryFieldOffset.
                long offset1 = DataFilePaths.SecondaryFieldOffset + Convert.ToInt64(decimal.Multiply(IndexUpDown.Value, new decimal(60)));
                memoryStream1.Seek(offset1, SeekOrigin.Begin);
                byte[] buffer2 = binaryReader1.ReadBytes(4);
                uint int_4 = BitConverter.ToUInt32(buffer2, 0);
                uint int_5 = Convert.ToUInt32(int_4.ToString());
                string str6 = Convert.ToString(int_5, 2).PadLeft(32, '0');
                // String positions 16 to 19 hold bits 15 to 12 of the value, so the result is in
                // 0..15. Values 0 to 10 select the same index, and 11 to 15 leave the selection
                // unchanged.
                long num4 = Convert.ToInt32(str6.Substring(16, 4), 2);
                if (num4 == 0L)
                    SubTypeComboBox.SelectedIndex = 0;
                else if (num4 == 1L)
                    SubTypeComboBox.SelectedIndex = 1;
                else if (num4 == 2L)
                    SubTypeComboBox.SelectedIndex = 2;
                else if (num4 == 3L)
                    SubTypeComboBox.SelectedIndex = 3;
                else if (num4 == 4L)
                    SubTypeComboBox.SelectedIndex = 4;
                else if (num4 == 5L)
                    SubTypeComboBox.SelectedIndex = 5;
                else if (num4 == 6L)
                    SubTypeComboBox.SelectedIndex = 6;
                else if (num4 == 7L)
                    SubTypeComboBox.SelectedIndex = 7;
                else if (num4 == 8L)
                    SubTypeComboBox.SelectedIndex = 8;
                else if (num4 == 9L)
                    SubTypeComboBox.SelectedIndex = 9;
                else if (num4 == 10L)
                    SubTypeComboBox.SelectedIndex = 10;
                memoryStream1.Close();
                binaryReader1.Close();
            }
            else
            {
                OptionsGroupBox.Enabled = false;
            }
            memoryStream.Close();
            binaryReader.Close();
        }

        /// <summary>
        /// Each row's text is a 24-bit number from the first three bytes of a record, and its third
        /// column is the zero-based record number.
        /// </summary>
        private void PopulateEntries()
        {
            int num1 = 0;
            // FileMode.Open throws if the file does not exist, and the using block closes the
            // stream.
            using (BinaryReader binaryReader = new BinaryReader(new FileStream(Path.Combine(Application.StartupPath, StringResources.Get(9981)), FileMode.Open)))
            {
                long offset1 = 0L;
                long num2 = checked(binaryReader.BaseStream.Length - 1L);
                // The loop visits every offset below the stream length in 60-byte steps, so a
                // trailing partial record is visited too.
                for (long offset2 = offset1; offset2 <= num2; offset2 = checked(offset2 + 60L))
                {
                    binaryReader.BaseStream.Seek(offset2, SeekOrigin.Begin);
                    byte[] byte_0 = binaryReader.ReadBytes(3);
                    StringBuilder stringBuilder = new StringBuilder();
                    foreach (byte num3 in byte_0)
                    {
                        stringBuilder.Append(num3.ToString(StringResources.Get(1248)));
                    }
                    string str2 = stringBuilder.ToString();
                    // Reversing the two-character groups reads the bytes as little-endian, which
                    // relies on each byte formatting to exactly two hex digits. Example: bytes 34
                    // 12 00 give "341200", reordered to "001234", which is 4660.
                    int int_0 = int.Parse(string.Concat(str2.Substring(4, 2), str2.Substring(2, 2), str2.Substring(0, 2)), NumberStyles.HexNumber);
                    string str1 = int_0.ToString();
                    // Advances the progress bar once per record.
                    StatusProgressBar.Increment(1);
                    ListViewItem.ListViewSubItemCollection subItemCollection = EntryListView.Items.Add(str1).SubItems;
                    string[] strArray = new string[2];
                    strArray[0] = "";
                    strArray[1] = "";
                    // Adds two empty subitems, so index 2 exists for the record counter.
                    subItemCollection.AddRange(strArray);
                    subItemCollection[2].Text = num1.ToString();
                    num1 = checked(num1 + 1);
                }
            }
        }

        /// <summary>
        /// Reads the source file and transforms it with ProcessFileData, then copies the source
        /// over the output path and writes the transformed bytes there.
        /// </summary>
        private void OnSaveClicked(object sender, EventArgs e)
        {
            // Failures in the read, the transform or the copy happen before the try block and are
            // not caught here.
            byte[] bytes = ProcessFileData(File.ReadAllBytes(Application.StartupPath + StringResources.Get(9435)));
            File.Copy(Application.StartupPath + StringResources.Get(9435), Application.StartupPath + StringResources.Get(9648), true);
            try
            {
                File.WriteAllBytes(Application.StartupPath + StringResources.Get(9648), bytes);
                // Only mode indexes 0 and 1 show a message; any other selection saves without any
                // notice.
                if (modeComboBox.SelectedIndex == 0)
                {
                    MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(10042)), StringResources.Get(10065), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (modeComboBox.SelectedIndex == 1)
                {
                    MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(10076)), StringResources.Get(10111), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // Any exception from the write or the success message lands here, and the user
                // gets a mode-specific failure message.
                if (modeComboBox.SelectedIndex == 0)
                {
                    MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(10132)), StringResources.Get(10187), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (modeComboBox.SelectedIndex == 1)
                {
                    MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(10198)), StringResources.Get(10239), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Application.Exit closes all open forms and ends the message loop.
        /// </summary>
        private void OnExitClicked(object sender, EventArgs e) => Application.Exit();
    }
}
