/*
 * Event handlers on the main form that keep preview pictures in step with combo box choices, plus
 * one that writes the entry list to a text file. Each of the nine slot handlers maps selected
 * index 0 to an "A" image, 1 to a "B" image and 2 to no image on its own picture box. The skin and
 * hair handlers pick one icon per index and set it as a background image. The export handler walks
 * the list view in display order and writes one line per item under the application's startup
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using ICSharpCode.SharpZipLib.Zip;


using PES_2017_Player_Editor;
using Countriess;
using MetroFramework.Forms;
using MetroFramework.Controls;
using App.Holders;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
        /// <summary>
        /// Only indexes 0, 1 and 2 are handled. Any other value, such as -1 when the selection is
        /// cleared, falls through every branch and leaves the previous picture in place.
        /// </summary>
        private void OnSlot1Changed(object sender, EventArgs e)
        {
            if (cbSlot1.SelectedIndex == 0)
            {
                pbSlot1.Image = Resources.RwfButtonA;
            }
            else if (cbSlot1.SelectedIndex == 1)
            {
                pbSlot1.Image = Resources.RwfButtonB;
            }
            else if (cbSlot1.SelectedIndex == 2)
            {
                pbSlot1.Image = null;
            }
        }

        /// <summary>
        /// Slot 2 follows the same three-way index mapping as slot 1, using its own combo box,
        /// picture box and image pair.
        /// </summary>
        private void OnSlot2Changed(object sender, EventArgs e)
        {
            if (cbSlot2.SelectedIndex == 0)
            {
                pbSlot2.Image = Resources.RmfButtonA;
            }
            else if (cbSlot2.SelectedIndex == 1)
            {
                pbSlot2.Image = Resources.RmfButtonB;
            }
            else if (cbSlot2.SelectedIndex == 2)
            {
                pbSlot2.Image = null;
            }
        }

        /// <summary>
        /// Slot 3 uses the same mapping: index 0 gives the A image, 1 gives the B image, 2 clears
        /// the picture.
        /// </summary>
        private void OnSlot3Changed(object sender, EventArgs e)
        {
            if (cbSlot3.SelectedIndex == 0)
            {
                pbSlot3.Image = Resources.RbButtonA;
            }
            else if (cbSlot3.SelectedIndex == 1)
            {
                pbSlot3.Image = Resources.RbButtonB;
            }
            else if (cbSlot3.SelectedIndex == 2)
            {
                pbSlot3.Image = null;
            }
        }

        /// <summary>
        /// Slot 4 uses the same three-way mapping with its own image pair.
        /// </summary>
        private void OnSlot4Changed(object sender, EventArgs e)
        {
            if (cbSlot4.SelectedIndex == 0)
            {
                pbSlot4.Image = Resources.GkButtonA;
            }
            else if (cbSlot4.SelectedIndex == 1)
            {
                pbSlot4.Image = Resources.GkButtonB;
            }
            else if (cbSlot4.SelectedIndex == 2)
            {
                pbSlot4.Image = null;
            }
        }

        private void OnSlot5Changed(object sender, EventArgs e)
        {
            if (cbSlot5.SelectedIndex == 0)
            {
                pbSlot5.Image = Resources.SsButtonA;
            }
            else if (cbSlot5.SelectedIndex == 1)
            {
                pbSlot5.Image = Resources.SsButtonB;
            }
            else if (cbSlot5.SelectedIndex == 2)
            {
                pbSlot5.Image = null;
            }
        }

        /// <summary>
        /// Slot 6 uses the same three-way mapping with its own image pair.
        /// </summary>
        private void OnSlot6Changed(object sender, EventArgs e)
        {
            if (cbSlot6.SelectedIndex == 0)
            {
                pbSlot6.Image = Resources.CbButtonA;
            }
            else if (cbSlot6.SelectedIndex == 1)
            {
                pbSlot6.Image = Resources.CbButtonB;
            }
            else if (cbSlot6.SelectedIndex == 2)
            {
                pbSlot6.Image = null;
            }
        }

        private void OnSlot7Changed(object sender, EventArgs e)
        {
            if (cbSlot7.SelectedIndex == 0)
            {
                pbSlot7.Image = Resources.DmfButtonA;
            }
            else if (cbSlot7.SelectedIndex == 1)
            {
                pbSlot7.Image = Resources.DmfButtonB;
            }
            else if (cbSlot7.SelectedIndex == 2)
            {
                pbSlot7.Image = null;
            }
        }

        /// <summary>
        /// Unlike the other slot handlers, this one reads the selection from ageCombo, so pbSlot8
        /// follows that control's index whichever control raised the event.
        /// </summary>
        private void OnSlot8Changed(object sender, EventArgs e)
        {
            if (ageCombo.SelectedIndex == 0)
            {
                pbSlot8.Image = Resources.AmfButtonA;
            }
            else if (ageCombo.SelectedIndex == 1)
            {
                pbSlot8.Image = Resources.AmfButtonB;
            }
            else if (ageCombo.SelectedIndex == 2)
            {
                pbSlot8.Image = null;
            }
        }

        /// <summary>
        /// Slot 9 uses the same three-way mapping with its own image pair.
        /// </summary>
        private void OnSlot9Changed(object sender, EventArgs e)
        {
            if (cbSlot9.SelectedIndex == 0)
            {
                pbSlot9.Image = Resources.CmfButtonA;
            }
            else if (cbSlot9.SelectedIndex == 1)
            {
                pbSlot9.Image = Resources.CmfButtonB;
            }
            else if (cbSlot9.SelectedIndex == 2)
            {
                pbSlot9.Image = null;
            }
        }

        /// <summary>
        /// File.CreateText replaces any existing file at the target path, so each export overwrites
        /// the previous one rather than appending to it.
        /// </summary>
        private void ExportPlayerList(object sender, EventArgs e)
        {
            // Any failure while creating or writing the file stops the export and is shown to the
            // user.
            try
            {
                using StreamWriter streamWriter = File.CreateText(Application.StartupPath + StringResources.Get(12065));
                // The ListView item collection is walked with a non-generic enumerator, so each
                // element arrives as object and must be cast.
                IEnumerator enumerator = EntryListView.Items.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ListViewItem listViewItem = (ListViewItem)enumerator.Current;
                    // Each line holds the item's text, a separator string from the resource table,
                    // and the text of the third column. For example, an item whose first column is
                    // A and whose SubItems[2] is B gives A, then the separator, then B. An item
                    // with fewer than three subitems throws here, and the export stops in the
                    // catch block.
                    streamWriter.WriteLine(listViewItem.Text + StringResources.Get(12098) + listViewItem.SubItems[2].Text);
                }
                // Close flushes and releases the file before the using declaration disposes the
                // writer at the end of the block; disposing an already closed writer does nothing
                // further.
                streamWriter.Close();
            }
            catch (Exception ex)
            {
                // The dialog title text depends on the mode combo box: index 1 selects one
                // resource string and every other index selects another.
                MessageBox.Show(this, ex.Message, StringResources.Get(modeComboBox.SelectedIndex == 1 ? 10239 : 10187), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The skin handler sets BackgroundImage rather than Image. It covers indexes 0 through 5,
        /// mapped in order to SkinIcon01 through SkinIcon06, and any other index leaves the current
        /// background unchanged.
        /// </summary>
        private void OnSkinColorChanged(object sender, EventArgs e)
        {
            if (TypeComboBox.SelectedIndex == 0)
            {
                pbSkinColor.BackgroundImage = Resources.SkinIcon01;
            }
            else if (TypeComboBox.SelectedIndex == 1)
            {
                pbSkinColor.BackgroundImage = Resources.SkinIcon02;
            }
            else if (TypeComboBox.SelectedIndex == 2)
            {
                pbSkinColor.BackgroundImage = Resources.SkinIcon03;
            }
            else if (TypeComboBox.SelectedIndex == 3)
            {
                pbSkinColor.BackgroundImage = Resources.SkinIcon04;
            }
            else if (TypeComboBox.SelectedIndex == 4)
            {
                pbSkinColor.BackgroundImage = Resources.SkinIcon05;
            }
            else if (TypeComboBox.SelectedIndex == 5)
            {
                pbSkinColor.BackgroundImage = Resources.SkinIcon06;
            }
        }

        /// <summary>
        /// The hair style handler uses SubTypeComboBox. Index n selects EyeIcon numbered n + 1, so
        /// index 4 gives EyeIcon05.
        /// </summary>
        private void OnHairStyleChanged(object sender, EventArgs e)
        {
            if (SubTypeComboBox.SelectedIndex == 0)
            {
                pbHairStyle.BackgroundImage = Resources.EyeIcon01;
            }
            else if (SubTypeComboBox.SelectedIndex == 1)
            {
                pbHairStyle.BackgroundImage = Resources.EyeIcon02;
            }
            else if (SubTypeComboBox.SelectedIndex == 2)
            {
                pbHairStyle.BackgroundImage = Resources.EyeIcon03;
            }
            else if (SubTypeComboBox.SelectedIndex == 3)
            {
                pbHairStyle.BackgroundImage = Resources.EyeIcon04;
            }
            else if (SubTypeComboBox.SelectedIndex == 4)
            {
                pbHairStyle.BackgroundImage = Resources.EyeIcon05;
            }
            else if (SubTypeComboBox.SelectedIndex == 5)
            {
                pbHairStyle.BackgroundImage = Resources.EyeIcon06;
            }
            else if (SubTypeComboBox.SelectedIndex == 6)
            {
                pbHairStyle.BackgroundImage = Resources.EyeIcon07;
            }
            else if (SubTypeComboBox.SelectedIndex == 7)
            {
                pbHairStyle.BackgroundImage = Resources.EyeIcon08;
            }
            else if (SubTypeComboBox.SelectedIndex == 8)
            {
                pbHairStyle.BackgroundImage = Resources.EyeIcon09;
            }
            else if (SubTypeComboBox.SelectedIndex == 9)
            {
                pbHairStyle.BackgroundImage = Resources.EyeIcon10;
            }
            else if (SubTypeComboBox.SelectedIndex == 10)
            {
                // Index 10 is the highest handled. A higher index, or -1, keeps whatever icon was
                // shown before.
                pbHairStyle.BackgroundImage = Resources.EyeIcon11;
            }
        }
    }
}
