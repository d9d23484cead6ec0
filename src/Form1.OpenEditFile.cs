/*
 * Loads a record file into the player list: copies a data file beside the program, passes it
 * through DecompressData, saves the result and a second copy, then reads that copy as fixed
 * 192-byte records. One pass over the records fills each list row with a three-byte number, and
 * two further passes fill in two 23-byte text fields per record. The row index is shared across
 * all three passes, so the first pass must create every row before the later passes write into
 * them. The method ends by calling ExportPlayerList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;
using Microsoft.VisualBasic;
using MetroFramework.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Components;
using App.Holders;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
        private void LoadPlayerData(object sender, EventArgs e)
        {
            byte[] bytes;
            string BinPath;
            string count;
            int number;
            long offset;
            long end;
            byte[] buffer;
            StringBuilder builder;
            string str2;
            int row;
            MemoryStream stream;
            byte[] nameBuffer;
            string name;
            int value;
            // Each status message has a pair of strings chosen by modeComboBox; an index other
            // than 0 or 1 leaves the label unchanged.
            if (this.modeComboBox.SelectedIndex == 0)
            {
                this.statusLabel.Text = StringResources.Get(9584);
            }
            else if (this.modeComboBox.SelectedIndex == 1)
            {
                this.statusLabel.Text = StringResources.Get(9609);
            }
            File.Copy(System.Windows.Forms.Application.StartupPath + StringResources.Get(9648), System.Windows.Forms.Application.StartupPath + StringResources.Get(9715), true);
            bytes = this.DecompressData(File.ReadAllBytes(System.Windows.Forms.Application.StartupPath + StringResources.Get(9715)));
            BinPath = System.Windows.Forms.Application.StartupPath + StringResources.Get(9752);
            File.WriteAllBytes(BinPath, bytes);
            if (this.modeComboBox.SelectedIndex == 0)
            {
                this.statusLabel.Text = StringResources.Get(9797);
            }
            else if (this.modeComboBox.SelectedIndex == 1)
            {
                this.statusLabel.Text = StringResources.Get(9832);
            }
            File.Copy(System.Windows.Forms.Application.StartupPath + StringResources.Get(9752), System.Windows.Forms.Application.StartupPath + StringResources.Get(9435), true);
            string path = System.Windows.Forms.Application.StartupPath + StringResources.Get(9435);
            // The record count is the file length divided by 192 using integer division. For
            // example, a 1920-byte file gives 10 records.
            value = Convert.ToInt32(new FileInfo(path).Length) / 192;
            count = value.ToString();
            this.StatusProgressBar.Value = 0;
            this.animationTimer.Start();
            // The progress bar maximum equals the record count, and the first loop increments the
            // bar once per record.
            this.StatusProgressBar.Maximum = Convert.ToInt32(count);
            if (this.modeComboBox.SelectedIndex == 0)
            {
                this.detailLabel.Text = StringResources.Get(9865) + count.ToString();
            }
            else if (this.modeComboBox.SelectedIndex == 1)
            {
                this.detailLabel.Text = StringResources.Get(9896) + count.ToString();
            }
            // headerLabel holds the path that all three read passes open, so changing this text
            // changes which file is read.
            this.headerLabel.Text = System.Windows.Forms.Application.StartupPath + StringResources.Get(9435);

            number = 0;
            this.playerListView.Items.Clear();
            this.resultsList.Items.Clear();
            // With a sorter set, newly added items would be reordered, and Items[number] and
            // Items[row] would no longer match record order.
            this.playerListView.ListViewItemSorter = null;
            using (BinaryReader br = new BinaryReader(File.Open(this.headerLabel.Text, FileMode.Open)))
            {
                offset = 8L;
                end = br.BaseStream.Length - 1L;
                // The loop reads bytes 8 to 10 of each record at offsets 8, 200, 392 and so on,
                // continuing while the offset is still inside the file.
                while (offset <= end)
                {
                    br.BaseStream.Seek(offset, SeekOrigin.Begin);
                    buffer = br.ReadBytes(3);
                    builder = new StringBuilder();
                    foreach (byte b in buffer)
                    {
                        builder.Append(b.ToString(StringResources.Get(1248)));
                    }
                    str2 = builder.ToString();
                    // The hex text is parsed with its three two-character groups joined
                    // last-first, so the final byte becomes the most significant. When each byte
                    // formats as two hex digits, bytes 01 02 03 give 0x030201, which is 197121.
                    value = Int32.Parse(str2.Substring(4, 2) + str2.Substring(2, 2) + str2.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    str2 = value.ToString();
                    this.StatusProgressBar.Increment(1);
                    // The three empty subitems make indices 1 to 3 exist, so the later passes can
                    // assign their text directly. Index 3 holds the record's position in the file.
                    this.playerListView.Items.Add(str2).SubItems.AddRange(new string[] { "", "", "" });
                    this.playerListView.Items[number].SubItems[3].Text = number.ToString();
                    number++;
                    offset += 192L;
                }
            }

            row = 0;
            using (stream = new MemoryStream(File.ReadAllBytes(this.headerLabel.Text)))
            {
                // The field at offset 144 of each record is decoded as 23 bytes of UTF-8. It goes
                // into column 1 and is also added to resultsList.
                offset = 144L;
                end = stream.Length - 1L;
                while (offset <= end)
                {
                    nameBuffer = new byte[23];
                    stream.Position = offset;
                    stream.Read(nameBuffer, 0, 23);
                    // codeTextBox serves only as a holder for the decoded text, and nameTextBox is
                    // overwritten with the row count on every iteration.
                    this.codeTextBox.Text = Encoding.UTF8.GetString(nameBuffer);
                    name = this.codeTextBox.Text;
                    this.playerListView.Items[row].SubItems[1].Text = name;
                    this.resultsList.Items.Add(name);
                    this.nameTextBox.Text = this.playerListView.Items.Count.ToString();
                    row++;
                    offset += 192L;
                }
            }

            row = 0;
            using (stream = new MemoryStream(File.ReadAllBytes(this.headerLabel.Text)))
            {
                // This pass repeats the same decoding for the 23 bytes at offset 98 of each record
                // and writes the result into column 2.
                offset = 98L;
                end = stream.Length - 1L;
                while (offset <= end)
                {
                    nameBuffer = new byte[23];
                    stream.Position = offset;
                    stream.Read(nameBuffer, 0, 23);
                    this.codeTextBox.Text = Encoding.UTF8.GetString(nameBuffer);
                    name = this.codeTextBox.Text;
                    this.playerListView.Items[row].SubItems[2].Text = name;
                    this.nameTextBox.Text = this.playerListView.Items.Count.ToString();
                    row++;
                    offset += 192L;
                }
            }

            // Selecting and focusing the first row gives the list an initial selection before
            // editing is enabled.
            this.playerListView.Items[0].Selected = true;
            this.playerListView.Select();
            this.playerListView.Enabled = true;
            this.resultsList.Enabled = true;

            if (this.modeComboBox.SelectedIndex == 0)
            {
                this.statusLabel.Text = StringResources.Get(9929);
            }
            else if (this.modeComboBox.SelectedIndex == 1)
            {
                this.statusLabel.Text = StringResources.Get(9952);
            }
            this.menuItem02.Enabled = true;
            // The list is exported right after loading, with EventArgs.Empty passed in place of
            // the original event arguments.
            this.ExportPlayerList(sender, EventArgs.Empty);
        }
    }
}
