/*
 * Menu and control handlers for the main editor form. ExportEntries writes the player list rows to
 * a user-chosen file. LoadBinaryFile and LoadEntryCount share one read path: the selected
 * combo-box index picks a fixed-size record in data/EDIT00000010.bin, four bytes are read as a
 * little-endian integer, and a 9-bit field is copied into a numeric control. StepOverallCounter
 * advances a counter and the progress bar until they reach the total shown in a label, then stops
 * the preview timer. The remaining handlers open other forms, the help file, or the clipboard.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using MetroFramework;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroFramework.Forms.MetroForm
    {
        private void HandleReserved1(object sender, EventArgs e)
        {

        }

        private void ExportEntries(object sender, EventArgs e)
        {
            // The title is set only for modes 0 and 1; any other index keeps whatever title the
            // dialog already had.
            if (modeComboBox.SelectedIndex == 0)
            { saveDialog.Title = "Save Entries"; }
            else if (modeComboBox.SelectedIndex == 1)
            { saveDialog.Title = "Save Entries (Second Mode)"; }

            saveDialog.FileName = "entries";

            saveDialog.Filter = "BIN File (*.bin)|*.bin";

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    using StreamWriter writer = new StreamWriter(saveDialog.FileName);

                    foreach (ListViewItem eachitem in playerListView.Items)
                    {
                        // Each row becomes one text line: the item text and its first two subitems
                        // joined by the literal separator "44". The file gets a .bin name but
                        // holds this text.
                        writer.WriteLine(eachitem.Text + "44" + eachitem.SubItems[1].Text + "44" + eachitem.SubItems[2].Text);
                    }

                    writer.Close();

                    // Both modes show the same message, and only modes 0 and 1 get any
                    // confirmation at all.
                    if (modeComboBox.SelectedIndex == 0)
                    {
                        MetroMessageBox.Show(this, "Local data saved :)", "Files Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    else if (modeComboBox.SelectedIndex == 1)
                    {
                        MetroMessageBox.Show(this, "Local data saved :)", "Files Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }




                catch
                {
                    // Any failure while writing, such as a locked path or a row with fewer than
                    // three columns, ends up here instead of being thrown.
                    if (modeComboBox.SelectedIndex == 0)
                    {
                        MetroMessageBox.Show(this, "Local data could not be saved :(", "Files Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    else if (modeComboBox.SelectedIndex == 1)
                    {
                        MetroMessageBox.Show(this, "Local data could not be saved :(", "Files Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }



        private void OpenBinCheck(object sender, EventArgs e)
        {
            // Each click creates and shows a new modeless window, so repeated clicks open several
            // copies.
            Form5 BinCheck = new Form5();
            BinCheck.Show();

        }

        private void OpenHelpLink(object sender, EventArgs e)
        {
            // The help file is looked up in the application's startup folder, not the current
            // working directory.
            Process.Start(Path.Combine(Application.StartupPath, "Help.pdf"));
        }

        private void OpenAbout(object sender, EventArgs e)
        {
            Form2 About = new Form2();
            About.Show();
        }

        private void PasteClipboardText(object sender, EventArgs e)
        {
            ClipboardTextBox.Text = Clipboard.GetText();
        }

        private void OpenSettings(object sender, EventArgs e)
        {
            SettingsForm MS = new SettingsForm();
            MS.Show();
        }

        private void StepOverallCounter(object sender, EventArgs e)
        {
            // When the counter equals the total parsed from metroLabel44, the timer is stopped so
            // ticks stop advancing it. Equality is checked only after incrementing.
            numericUpDown35.Value++;

            if (numericUpDown35.Value == Convert.ToDecimal(Convert.ToInt64(metroLabel44.Text)))
            {
                previewTimer.Enabled = false;
                previewTimer.Stop();
            }

            // The progress bar mirrors the counter after every tick, including the final one.
            loadProgressBar.Value = Convert.ToInt32(numericUpDown35.Value);
        }
 
        private void LoadBinaryFile(object sender, EventArgs e)
        {
            try
            {

                int model = metroComboBox02.SelectedIndex;

                string eurotxt = model.ToString();

                //Get the file offset of the player model

                int modelOffset = Convert.ToInt32(Convert.ToString(Convert.ToInt64(eurotxt) * 1348)) + Convert.ToInt32("16");

                string modelHex = Convert.ToString(modelOffset);

                using BinaryReader bi = new BinaryReader(File.Open(Path.Combine(Application.StartupPath, "data/EDIT00000010.bin"), FileMode.Open, FileAccess.Read));

                bi.BaseStream.Seek(modelOffset, SeekOrigin.Begin);

                byte[] fulldata = new byte[0];
                byte[] dataChunk = bi.ReadBytes(4);

                StringBuilder hex = new StringBuilder(); // HEX CHEW
                foreach (byte b in dataChunk)
                    hex.AppendFormat("{0:x2}", b);


                string hex1 = hex.ToString(0, 2);
                string hex2 = hex.ToString(2, 2);
                string hex3 = hex.ToString(4, 2);
                // The hex pairs are reversed to turn the little-endian bytes into a big-endian
                // number, which is then written as a 32-character binary string. For example,
                // bytes 00 2C 01 00 give "00012c00", which is 76800.
                string dataChunkHex = Convert.ToString(Convert.ToInt32(hex.ToString(6, 2) + hex3 + hex2 + hex1, 16), 2).PadLeft(32, '0');

                bi.Close();

                // Characters 13 to 21 of the binary string are bits 18 down to 10, so the value is
                // (n >> 10) & 511, in the range 0 to 511. For 76800 the result is 75. On any
                // error, the empty catch leaves the control unchanged.
                numericUpDown38.Value = Convert.ToDecimal(Convert.ToInt32(dataChunkHex.Substring(13, 9), 2));

            }
            catch { }
        }


        public static byte[] ConvertToByteArray(string str, Encoding encoding)
        {
            return encoding.GetBytes(str);
        }


        public static string ToBinary(Byte[] data)
        {
            // Each byte becomes eight binary digits, and the groups are separated by spaces. For
            // example, {5, 255} gives "00000101 11111111".
            return string.Join(" ", data.Select(byt => Convert.ToString(byt, 2).PadLeft(8, '0')));
        }


        private void LoadEntryCount(object sender, EventArgs e)
        {
            // Index 220 first resets the count to 0. The read below still runs and overwrites that
            // value whenever it succeeds.
            if (metroComboBox04.SelectedIndex == 220)
            { itemCountNumeric.Value = 0; }
            try
            {

                int model = metroComboBox04.SelectedIndex;

                string eurotxt = model.ToString();

                //Get the file offset of the player model

                int modelOffset = Convert.ToInt32(Convert.ToString(Convert.ToInt64(eurotxt) * 1348)) + Convert.ToInt32("16");

                string modelHex = Convert.ToString(modelOffset);


                using BinaryReader bi = new BinaryReader(File.Open(Path.Combine(Application.StartupPath, "data/EDIT00000010.bin"), FileMode.Open, FileAccess.Read));

                bi.BaseStream.Seek(modelOffset, SeekOrigin.Begin);

                byte[] fulldata = new byte[0];
                byte[] dataChunk = bi.ReadBytes(4);

                StringBuilder hex = new StringBuilder(); // HEX CHEW
                foreach (byte b in dataChunk)
                    hex.AppendFormat("{0:x2}", b);


                string hex1 = hex.ToString(0, 2);
                string hex2 = hex.ToString(2, 2);
                string hex3 = hex.ToString(4, 2);
                string dataChunkHex = Convert.ToString(Convert.ToInt32(hex.ToString(6, 2) + hex3 + hex2 + hex1, 16), 2).PadLeft(32, '0');

                bi.Close();

                // This uses the same 9-bit field extraction as LoadBinaryFile, but the combo box
                // and target control differ.
                itemCountNumeric.Value = Convert.ToDecimal(Convert.ToInt32(dataChunkHex.Substring(13, 9), 2));

            }
            catch { }
        }

        private void CopyTempPath(object sender, EventArgs e)
        {
            string tempPath = Path.GetFullPath("" + Path.GetTempPath());
        }


        private void HandleReserved2(object sender, EventArgs e)
        {

        }

        private void HandleReserved3(object sender, EventArgs e)
        {

        }
    }
}
