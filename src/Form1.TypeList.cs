/*
 * Loads semicolon-separated entries from Data\Type.ini into the list view, then writes the list's
 * second and third columns back into that same file as fixed-width byte fields. LoadPlayerList
 * drives the flow: it fills the list, calls SaveToFile, and reports success or failure with a
 * message chosen by the mode combo box. Only indices 0 and 1 get a message. SaveToFile relies on
 * the list having just been filled and keeps the captured header in the fontDataPrimary field.
 * CaptureTextBoxText keeps lastDirectory in step with the input box.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Countriess;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Tar;
using App.Holders;


namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroFramework.Forms.MetroForm
    {
        // LOAD TYPE
        private void LoadPlayerList(object sender, EventArgs e)
        {
            if (modeComboBox.SelectedIndex == 0)
            {
                statusLabel.Text = "EFFECTIVE FILE FOR EDITION";
            }
            if (modeComboBox.SelectedIndex == 1)
            {
                statusLabel.Text = "APPLY TO SAVE FILE PLEASE SELECT ( Your YourSaveData.bin )";
            }

            try
            {
                // Every line needs at least three ';'-separated parts. A shorter line throws
                // IndexOutOfRangeException, which lands in the catch below and shows the mode's
                // failure message. Because the list is cleared first, any items added before the
                // bad line stay in it.
                string[] result = System.IO.File.ReadAllLines(Path.Combine(Application.StartupPath, "Data\\Type.ini"));
                this.playerListView.Items.Clear();
                for (int i = 0; i < result.Length; i++)
                {
                    string data_line = result[i];
                    string[] array_data = data_line.Split(';');
                    ListViewItem itm = this.playerListView.Items.Add(array_data[0], 0);
                    itm.SubItems.Add(array_data[1]);
                    itm.SubItems.Add(array_data[2]);
                }
                // Errors inside SaveToFile, such as a missing or locked file, are caught by this
                // same try block.
                SaveToFile(sender, EventArgs.Empty);
                if (modeComboBox.SelectedIndex == 0)
                {
                    DialogResult msginfo = MessageBox.Show(this, StringResources.Get(12180), StringResources.Get(11804), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (modeComboBox.SelectedIndex == 1)
                {
                    DialogResult msginfo = MessageBox.Show(this, StringResources.Get(12251), StringResources.Get(11906), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Both branches clear the label, so the status text set at the top lasts only
                // until the modal message box is closed.
                if (modeComboBox.SelectedIndex == 0)
                {
                    statusLabel.Text = ""; //START RESET status label
                }
                else { if (modeComboBox.SelectedIndex == 1)
                    {
                        statusLabel.Text = ""; //START RESET status label
                    }
                }

            }
            catch (Exception)
            {
                if (modeComboBox.SelectedIndex == 0)
                {
                    DialogResult exty = MessageBox.Show(this, StringResources.Get(12318), StringResources.Get(11804), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (modeComboBox.SelectedIndex == 1)
                {
                    DialogResult exty = MessageBox.Show(this, StringResources.Get(12373), StringResources.Get(11906), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void SaveToFile(object sender, EventArgs e)

        {
            byte[] type_read = new byte[30];
            byte[] add_sum_32 = new byte[30];
            FileStream fs2 = new FileStream(Path.Combine(Application.StartupPath, "Data\\Type.ini"), FileMode.Open);
            using (BinaryReader b = new BinaryReader(fs2))
            {
                fs2.Seek(0, SeekOrigin.Begin);
                // Holds the first 30 bytes, or fewer if the file is shorter, so they can be
                // written back unchanged at the end. Disposing the reader also closes fs2.
                fontDataPrimary = b.ReadBytes(30);
            }
                fs2.Close();

            ListViewItem item_goal = playerListView.Items[1];
            FileStream fs5 = new FileStream(Path.Combine(Application.StartupPath, "Data\\Type.ini"), FileMode.Open, FileAccess.ReadWrite);
                // Records are 192 bytes apart and this field starts at byte 144 of each, so item n
                // goes to 144 + 192n; item 2 goes to 528. Encoded text longer than 30 bytes runs
                // past the cleared span, and writing beyond the end of the file extends it.
                int Place3 = 144;
                foreach (ListViewItem Item3 in playerListView.Items)
                {

                    byte[] bytes7 = Encoding.UTF8.GetBytes(Item3.SubItems[1].Text);
                    // These 30 zero bytes clear the entry's old text at its own offset before the
                    // new text is written there.
                    fs5.Seek(Place3, SeekOrigin.Begin);
                    fs5.Write(type_read, 0, type_read.Length);
                    fs5.Seek(Place3, SeekOrigin.Begin);
                    fs5.Write(bytes7, 0, bytes7.Length);
                    Place3 = Place3 + 192;
                }
            fs5.Close();

            FileStream fs6 = new FileStream(Path.Combine(Application.StartupPath, "Data\\Type.ini"), FileMode.Open, FileAccess.ReadWrite);
            // The second field starts at byte 98 of each record; item 2 goes to 98 + 384 = 482.
            // Its 30-byte cleared span ends at 127, before the first field at 144.
            Place3 = 98;
            foreach (ListViewItem Item3 in playerListView.Items)
            {
                byte[] bytes7 = Encoding.UTF8.GetBytes(Item3.SubItems[2].Text);
                fs6.Seek(Place3, SeekOrigin.Begin);
                fs6.Write(add_sum_32, 0, add_sum_32.Length);
                fs6.Seek(Place3, SeekOrigin.Begin);
                fs6.Write(bytes7, 0, bytes7.Length);
                Place3 = Place3 + 192;
            }
            fs6.Close();

            // Writes the saved header back once the record passes are done.
            FileStream fs_final = new FileStream(Path.Combine(Application.StartupPath, "Data\\Type.ini"), FileMode.Open, FileAccess.ReadWrite);
            fs_final.Seek(0, SeekOrigin.Begin);
            fs_final.Write(fontDataPrimary, 0, fontDataPrimary.Length);
            fs_final.Close();

        }

        private void CaptureTextBoxText(object sender, EventArgs e)
        {
            // Either branch leaves lastDirectory equal to the box's current text, including when
            // it is empty.
            if (inputTextBox.Text == "")
            {
                lastDirectory = "";
            }
            else
            {
                lastDirectory = inputTextBox.Text;
            }
        }
    }
}
