/*
 * Opens help, website and folder targets through the shell, and moves single 192-byte player
 * records between a database file under the startup path and standalone files. Export seeks to the
 * record numbered in indexTextBox, copies it to a file in a subfolder of the startup path and
 * reports success. Import reads a chosen file, writes its bytes 12 to 191 over the same span of
 * the record at indexTextBox, then reloads the player list and renames the selected row. Both
 * handlers share the database path, the subfolder, the index box and modeComboBox, whose index 0
 * or 1 selects the confirmation message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;
using App.Holders;


namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
        /// <summary>
        /// The resource string goes straight to Process.Start, and any exception it raises is not
        /// caught here.
        /// </summary>
        private void OpenHelpPage(object sender, EventArgs e)
        {
               Process.Start(StringResources.Get(504));
        }
 
        private void OpenWebsite(object sender, EventArgs e)
        {
             Process.Start(StringResources.Get(589));
        }

        private void OpenFolder(object sender, EventArgs e)
        {
            // Plain concatenation adds no separator, so the resource string must carry its own
            // leading separator to name something inside the startup folder.
            Process.Start(Application.StartupPath + StringResources.Get(473));
        }
        /// <summary>
        /// Copies one 192-byte record from the database to its own file, then confirms it. Any
        /// exception inside the outer try, including a non-numeric or overflowing index, ends the
        /// method with its message shown.
        /// </summary>
        private void ExportPlayer(object sender, EventArgs e)
        {
            try
            {
                string fromPath = Application.StartupPath + StringResources.Get(9435);
                using BinaryReader br = new BinaryReader(File.Open(fromPath, FileMode.Open, FileAccess.Read));

                // Records are fixed at 192 bytes, so index 5 starts at byte 960; checked makes an
                // overflow throw into the outer catch instead of wrapping to a wrong offset.
                br.BaseStream.Position = checked(Convert.ToInt64(indexTextBox.Text) * 192L);
                // Near the end of the file ReadBytes returns fewer than 192 bytes, and only those
                // bytes are written out.
                byte[] buffer = br.ReadBytes(192);


                // If this joined name is rooted, Path.Combine below discards the startup folder
                // and uses the name as given.
                string toPath = downloadUrlBox.Text + StringResources.Get(10775) + metroTextBox06.Text.ToString() + StringResources.Get(10778);
              

                // A failure to create the folder only shows an error and execution continues; if
                // the folder is still absent, the File.Open below throws into the outer catch.
                try
                {
                    if (!Directory.Exists(Path.Combine(Application.StartupPath, StringResources.Get(10797))))
                    {
                        Directory.CreateDirectory(Path.Combine(Application.StartupPath, StringResources.Get(10797)));
                    }
                }
                catch (Exception)
                {
                    DialogResult dr = MetroMessageBox.Show(
                           this, LocalizedStringGetter.Format(StringResources.Get(10814)),
                          StringResources.Get(10859),
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // FileMode.Create replaces an existing file of the same name.
                FileStream wr = File.Open(Path.Combine(Application.StartupPath, StringResources.Get(10797), toPath), FileMode.Create);

                wr.Write(buffer, 0, buffer.Length);

                wr.Close();

                br.Close();


   
                // Only mode indexes 0 and 1 produce a confirmation; any other selection finishes
                // silently.
                if (modeComboBox.SelectedIndex == 0)
                {
                    DialogResult dr = MetroMessageBox.Show(
                                this, metroTextBox05.Text.ToString() + LocalizedStringGetter.Format(StringResources.Get(10886)),
                               StringResources.Get(10859),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (modeComboBox.SelectedIndex == 1)
                    {
                        DialogResult dr = MetroMessageBox.Show(
                                this, metroTextBox05.Text.ToString() + LocalizedStringGetter.Format(StringResources.Get(10929)),
                                StringResources.Get(10970),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
            }
            catch (Exception ex)
            {
                MetroMessageBox.Show(this, ex.Message, StringResources.Get(10859), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void ImportPlayerData(object sender, EventArgs e)
        {
            OpenFileDialog files = new OpenFileDialog();
            files.FileName = StringResources.Get(10999);
            files.Filter = StringResources.Get(11062);
            // Several files may be picked, but FileName holds only the first, so only that file is
            // imported.
            files.Multiselect = true;

            if (Directory.Exists(Path.Combine(Application.StartupPath, StringResources.Get(10797))))
                files.InitialDirectory = Path.Combine(Application.StartupPath, StringResources.Get(10797));
            if (files.ShowDialog() == DialogResult.OK)
            {
                    string fromPath = files.FileName;
                    // The format string "0" has no placeholder, so the argument is ignored and
                    // index is 0 whenever the resource parses as an int; a non-numeric resource
                    // throws here, and nothing in this method catches it.
                    int index = int.Parse(string.Format(Convert.ToString(0), (object)int.Parse(StringResources.Get(1))));
                    BinaryReader br1 = new BinaryReader(File.Open(fromPath, FileMode.Open, FileAccess.Read));
                    br1.BaseStream.Position = index;
                    byte[] buffer = br1.ReadBytes(192);
                    StringBuilder stringBuilder = new StringBuilder();
                    foreach (byte bufferchar in buffer)
                    {
                       stringBuilder.Append(bufferchar.ToString(StringResources.Get(1248)));
                    }

                    string Buffering2 = stringBuilder.ToString();
                    br1.Close();

                    string fileNameWithoutExtension = Buffering2.Substring(24, 172);
                    // These substrings throw when the text has fewer than 384 characters, which
                    // depends on the file's length and the resource format.
                    string blank = Buffering2.Substring(196, 188);
                    string sd2 = fileNameWithoutExtension + blank;

                    using BinaryReader br = new BinaryReader(File.Open(fromPath, FileMode.Open, FileAccess.Read));

                    // Bytes 12 to 191 are taken; the file's first 12 bytes are never copied, so
                    // the record's first 12 bytes keep their current values.
                    br.BaseStream.Position = 12L;
                    byte[] db = br.ReadBytes(180);



                    using FileStream wq = File.Open(Application.StartupPath + StringResources.Get(9435), FileMode.Open);
                    // Targets the same span inside the record: index 3 gives 3 * 192 + 12 = 588.
                    // Unlike export, this multiplication is unchecked, and FileMode.Open needs the
                    // database to exist.
                    wq.Position = Convert.ToInt64(indexTextBox.Text) * 192 + 12;
                    wq.Write(db, 0, db.Length);

                    wq.Close();

                    br.Close();

                    ReloadPlayers(headerLabel.Text, playerListView);

                    // SelectedIndices[0] throws if no row is selected after the reload, and no
                    // handler here catches it.
                    playerListView.Items[playerListView.SelectedIndices[0]].SubItems[1].Text = metroTextBox05.Text;
                   

                // The mode-1 branch reuses the export message resources.
                if (modeComboBox.SelectedIndex == 0)
                {
                    DialogResult dr = MetroMessageBox.Show(
                                this, metroTextBox05.Text.ToString() + LocalizedStringGetter.Format(StringResources.Get(11131)),
                               StringResources.Get(11174),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (modeComboBox.SelectedIndex == 1)
                    {
                        DialogResult dr = MetroMessageBox.Show(
                                this, metroTextBox05.Text.ToString() + LocalizedStringGetter.Format(StringResources.Get(10929)),
                                StringResources.Get(10970),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
            }
        }
    }
}
