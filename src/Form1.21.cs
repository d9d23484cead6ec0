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
        /// Each slot handler turns the list position into a picture. Positions 0 and 1 show the
        /// slot's two pictures and 2 clears it. Any other position, such as -1 when nothing is
        /// selected, matches no branch and leaves the previous picture in place.
        /// </summary>
        private void OnSlot1Changed(object sender, EventArgs e)
        {
            if (InstanceHolder63.SelectedIndex(cbSlot1) == 0)
            {
                SharedInstanceHolder101.SetImage(pbSlot1, InstanceHolder118.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot1) == 1)
            {
                SharedInstanceHolder101.SetImage(pbSlot1, Slot1ImageB.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot1) == 2)
            {
                // Passing null empties the picture box, so the third entry in each slot list must
                // stay the "no picture" choice.
                SharedInstanceHolder101.SetImage(pbSlot1, null);
            }
        }

        private void OnSlot2Changed(object sender, EventArgs e)
        {
            if (InstanceHolder63.SelectedIndex(cbSlot2) == 0)
            {
                SharedInstanceHolder101.SetImage(pbSlot2, Slot2ImageA.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot2) == 1)
            {
                SharedInstanceHolder101.SetImage(pbSlot2, InstanceHolder51.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot2) == 2)
            {
                SharedInstanceHolder101.SetImage(pbSlot2, null);
            }
        }

        private void OnSlot3Changed(object sender, EventArgs e)
        {
            if (InstanceHolder63.SelectedIndex(cbSlot3) == 0)
            {
                SharedInstanceHolder101.SetImage(pbSlot3, SingletonHolder065.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot3) == 1)
            {
                SharedInstanceHolder101.SetImage(pbSlot3, Slot3ImageB.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot3) == 2)
            {
                SharedInstanceHolder101.SetImage(pbSlot3, null);
            }
        }

        private void OnSlot4Changed(object sender, EventArgs e)
        {
            if (InstanceHolder63.SelectedIndex(cbSlot4) == 0)
            {
                SharedInstanceHolder101.SetImage(pbSlot4, Slot4ImageA.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot4) == 1)
            {
                SharedInstanceHolder101.SetImage(pbSlot4, InstanceHolder146.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot4) == 2)
            {
                SharedInstanceHolder101.SetImage(pbSlot4, null);
            }
        }

        private void OnSlot5Changed(object sender, EventArgs e)
        {
            if (InstanceHolder63.SelectedIndex(cbSlot5) == 0)
            {
                SharedInstanceHolder101.SetImage(pbSlot5, SingletonHolder055.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot5) == 1)
            {
                SharedInstanceHolder101.SetImage(pbSlot5, SingletonHolder091.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot5) == 2)
            {
                SharedInstanceHolder101.SetImage(pbSlot5, null);
            }
        }

        private void OnSlot6Changed(object sender, EventArgs e)
        {
            if (InstanceHolder63.SelectedIndex(cbSlot6) == 0)
            {
                SharedInstanceHolder101.SetImage(pbSlot6, Slot6ImageA.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot6) == 1)
            {
                SharedInstanceHolder101.SetImage(pbSlot6, SingletonHolder108.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot6) == 2)
            {
                SharedInstanceHolder101.SetImage(pbSlot6, null);
            }
        }

        private void OnSlot7Changed(object sender, EventArgs e)
        {
            if (InstanceHolder63.SelectedIndex(cbSlot7) == 0)
            {
                SharedInstanceHolder101.SetImage(pbSlot7, InstanceHolder143.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot7) == 1)
            {
                SharedInstanceHolder101.SetImage(pbSlot7, InstanceHolder070.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot7) == 2)
            {
                SharedInstanceHolder101.SetImage(pbSlot7, null);
            }
        }

        private void OnSlot8Changed(object sender, EventArgs e)
        {
            // Slot 8 reads its choice from ageCombo rather than a cbSlot box. That list's entries
            // must keep the same order as the other slots: two pictures, then none.
            if (InstanceHolder63.SelectedIndex(ageCombo) == 0)
            {
                SharedInstanceHolder101.SetImage(pbSlot8, SingletonHolder115.Get());
            }
            else if (InstanceHolder63.SelectedIndex(ageCombo) == 1)
            {
                SharedInstanceHolder101.SetImage(pbSlot8, Slot8ImageB.Get());
            }
            else if (InstanceHolder63.SelectedIndex(ageCombo) == 2)
            {
                SharedInstanceHolder101.SetImage(pbSlot8, null);
            }
        }

        private void OnSlot9Changed(object sender, EventArgs e)
        {
            if (InstanceHolder63.SelectedIndex(cbSlot9) == 0)
            {
                SharedInstanceHolder101.SetImage(pbSlot9, Slot9ImageA.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot9) == 1)
            {
                SharedInstanceHolder101.SetImage(pbSlot9, Slot9ImageB.Get());
            }
            else if (InstanceHolder63.SelectedIndex(cbSlot9) == 2)
            {
                SharedInstanceHolder101.SetImage(pbSlot9, null);
            }
        }

        /// <summary>
        /// Writes one line per listed player to a file in the program's folder, named by string
        /// resource 12065.
        /// </summary>
        private void ExportPlayerList(object sender, EventArgs e)
        {
            // Any failure while creating or writing the file stops the export and is shown to the
            // user.
            try
            {
                // The path is built from the startup folder, so the file lands beside the program
                // whatever the current directory is.
                using StreamWriter streamWriter = InstanceHolder47.CreateText(SingletonHolder054.Combine(AppDirectory.StartupPath(), StringResources.Get(12065)));
                // Items are walked in list order, so the file follows the order the list shows.
                IEnumerator enumerator = ItemEnumerator.GetEnumerator(SharedHolder030.Items(EntryListView));
                while (EnumeratorMoveNext.MoveNext(enumerator))
                {
                    ListViewItem listViewItem = (ListViewItem)SharedHolder105.Current(enumerator);
                    // Each line is the item's text, then the separator from resource 12098, then
                    // the sub-item at position 2. Sub-item 0 of a ListViewItem repeats the item's
                    // own text, so position 2 is the third column. For example, an item "Player"
                    // whose third column reads "25" becomes Player, separator, 25.
                    SharedHolder038.WriteLine(streamWriter, InstanceHolder048.Join(ListItemTextReader.Text(listViewItem), StringResources.Get(12098), SingletonHolder046.Text(SingletonHolder045.SubItemAt(SharedInstanceHolder056.SubItems(listViewItem), 2))));
                }
                // Closing flushes the buffered lines. Without it the file can end up empty or cut
                // short.
                WriterCloser.Close(streamWriter);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, StringResources.Get(modeComboBox.SelectedIndex == 1 ? 10239 : 10187), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// TypeComboBox positions 0 to 5 map to six skin colour images. There is no clearing
        /// branch, so a position outside that range keeps the last background image.
        /// </summary>
        private void OnSkinColorChanged(object sender, EventArgs e)
        {
            if (InstanceHolder63.SelectedIndex(TypeComboBox) == 0)
            {
                BackgroundImageSetter.Set(pbSkinColor, SingletonHolder037.Get());
            }
            else if (InstanceHolder63.SelectedIndex(TypeComboBox) == 1)
            {
                BackgroundImageSetter.Set(pbSkinColor, SingletonHolder081.Get());
            }
            else if (InstanceHolder63.SelectedIndex(TypeComboBox) == 2)
            {
                BackgroundImageSetter.Set(pbSkinColor, InstanceHolder038.Get());
            }
            else if (InstanceHolder63.SelectedIndex(TypeComboBox) == 3)
            {
                BackgroundImageSetter.Set(pbSkinColor, InstanceHolder142.Get());
            }
            else if (InstanceHolder63.SelectedIndex(TypeComboBox) == 4)
            {
                BackgroundImageSetter.Set(pbSkinColor, InstanceHolder68.Get());
            }
            else if (InstanceHolder63.SelectedIndex(TypeComboBox) == 5)
            {
                BackgroundImageSetter.Set(pbSkinColor, SingletonHolder066.Get());
            }
        }

        /// <summary>
        /// SubTypeComboBox positions 0 to 10 map to hair style images. A new entry in that list
        /// needs a matching branch here, or choosing it keeps the previous image.
        /// </summary>
        private void OnHairStyleChanged(object sender, EventArgs e)
        {
            if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 0)
            {
                BackgroundImageSetter.Set(pbHairStyle, InstanceHolder23.Get());
            }
            else if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 1)
            {
                BackgroundImageSetter.Set(pbHairStyle, SingletonHolder098.Get());
            }
            else if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 2)
            {
                BackgroundImageSetter.Set(pbHairStyle, HairStyleImage2.Get());
            }
            else if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 3)
            {
                BackgroundImageSetter.Set(pbHairStyle, InstanceHolder60.Get());
            }
            else if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 4)
            {
                BackgroundImageSetter.Set(pbHairStyle, HairStyleImage4.Get());
            }
            else if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 5)
            {
                BackgroundImageSetter.Set(pbHairStyle, SingletonHolder004.Get());
            }
            else if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 6)
            {
                BackgroundImageSetter.Set(pbHairStyle, InstanceHolder001.Get());
            }
            else if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 7)
            {
                BackgroundImageSetter.Set(pbHairStyle, InstanceHolder0312.Get());
            }
            else if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 8)
            {
                BackgroundImageSetter.Set(pbHairStyle, InstanceHolder1362.Get());
            }
            else if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 9)
            {
                BackgroundImageSetter.Set(pbHairStyle, InstanceHolder100.Get());
            }
            else if (InstanceHolder63.SelectedIndex(SubTypeComboBox) == 10)
            {
                BackgroundImageSetter.Set(pbHairStyle, SingletonHolder042.Get());
            }
        }
    }
}
