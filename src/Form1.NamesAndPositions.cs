/*
 * Rewrites the player names in playerListView, saves the player data and reports the outcome, and
 * also runs a set of combo-box handlers that recolour categoryCombo and swap small pictures. Both
 * save methods first rewrite the text in column 1 of each row, then call SavePlayerData, then
 * choose a success or failure message by the index of modeComboBox. UpdateCategorySelection paints
 * categoryCombo in one of four colours and puts one other combo back to index 0. Four of those
 * combos are the ones the picture methods read: in each of them index 0 and 1 show an image and
 * index 2 clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using MetroFramework.Forms;
using Countriess;
using App.Holders;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
		#region "saveChanges"
		/// <summary>
		/// Builds each name from the formatted first character followed by the rest in lower case,
		/// so "sMITH" becomes Format("s") plus "mith". Any exception from the loop or from
		/// SavePlayerData lands in the catch, which shows a different message. Names already
		/// rewritten before the exception stay rewritten in the list view. When modeComboBox has
		/// neither index 0 nor 1 selected, no message is shown on either path.
		/// </summary>
		private void SavePlayerList(object sender, EventArgs e) {
            
            bool flag;
            try {
                
                // An empty name in column 1 has no first character to rewrite, so it is left as it
                // is and the loop goes on to the next name.
                for (int i = 0; i < playerListView.Items.Count; i++) {
                    if (playerListView.Items[i].SubItems[1].Text.Length == 0) continue;
                    // Substring(1, Length - 1) is everything after the first character. For a
                    // one-character name such as "a" it is empty, so only Format("a") remains.
                    playerListView.Items[i].SubItems[1].Text =
                        LocalizedStringGetter.Format(playerListView.Items[i].SubItems[1].Text.Substring(0, 1)) +
                        playerListView.Items[i].SubItems[1].Text.Substring(1, playerListView.Items[i].SubItems[1].Text.Length - 1).ToLower();
                    
                }
                
                // Reached only after every row has been rewritten, so an exception inside the loop
                // means SavePlayerData never runs and the failure message is shown instead.
                SavePlayerData(sender, e);

                
                // Only one of the two index tests can match, since SelectedIndex holds a single
                // value. The return after index 0 just skips the second test.
                flag = !(modeComboBox.SelectedIndex == 0);
                if (!flag) {
                    DialogResult dialogResult = MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11739)), StringResources.Get(11804), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                
                flag = !(modeComboBox.SelectedIndex == 1);
                if (!flag) {
                    DialogResult dialogResult = MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11829)), StringResources.Get(11906), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch {
                
                // Uses the same index tests as the success path but with failure message ids 11937
                // and 11996. The captions 11804 and 11906 are shared with the success messages, so
                // only the message text tells the two outcomes apart.
                flag = !(modeComboBox.SelectedIndex == 0);
                if (!flag) {
                    DialogResult dialogResult = MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11937)), StringResources.Get(11804), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                
                flag = !(modeComboBox.SelectedIndex == 1);
                if (!flag) {
                    DialogResult dialogResult = MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11996)), StringResources.Get(11906), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
		#endregion
		#region "saveChanges2"
        /// <summary>
        /// Follows the same flow as SavePlayerList, except that each name, empty ones included, is
        /// passed whole to ToTitleCase. An exception thrown there is caught by the same catch and
        /// shows the failure message for the current mode.
        /// </summary>
        private void SavePlayerListExtended(object sender, EventArgs e)
        {
            
            bool flag;
            try {

                
                for (int i = 0; i < playerListView.Items.Count; i++) {
                    playerListView.Items[i].SubItems[1].Text = ToTitleCase(playerListView.Items[i].SubItems[1].Text);
                }
                
                SavePlayerData(sender, e);

                flag = !(modeComboBox.SelectedIndex == 0);
                if (!flag) {
                    DialogResult dialogResult = MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11739)), StringResources.Get(11804), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                
                flag = !(modeComboBox.SelectedIndex == 1);
                if (!flag) {
                    DialogResult dialogResult = MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11829)), StringResources.Get(11906), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch {
                
                flag = !(modeComboBox.SelectedIndex == 0);
                if (!flag) {
                    DialogResult dialogResult = MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11937)), StringResources.Get(11804), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                
                flag = !(modeComboBox.SelectedIndex == 1);
                if (!flag) {
                    DialogResult dialogResult = MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(11996)), StringResources.Get(11906), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            
        }
		#endregion
		
		#region "TEST"
		/// <summary>
		/// Maps each categoryCombo index from 0 to 12 to one colour and one combo that is reset to
		/// index 0. Index 0 uses RGB (219,161,16) with cbSlot4, indexes 1 to 3 use (36,105,217), 4
		/// to 8 use (75,159,35), and 9 to 12 use (190,38,46). Any other index, such as -1 when
		/// nothing is selected, changes neither the colour nor any combo.
		/// </summary>
		private void UpdateCategorySelection(object sender, EventArgs e) {
            bool flag = !(categoryCombo.SelectedIndex == 0);

            if (!flag) {
                ControlPainter.Paint(categoryCombo, Color.FromArgb(219, 161, 16));
                cbSlot4.SelectedIndex = 0;
            } else {
                flag = !(categoryCombo.SelectedIndex == 1);
                if (!flag) {
                    ControlPainter.Paint(categoryCombo, Color.FromArgb(36, 105, 217));
                    cbSlot6.SelectedIndex = 0;
                } else {
                    flag = !(categoryCombo.SelectedIndex == 2);
                    if (!flag) {
                        ControlPainter.Paint(categoryCombo, Color.FromArgb(36, 105, 217));
                        // metroComboBox09 is the combo read by UpdateStylePicture, and its index 0
                        // is the entry that shows LbButtonA.
                        metroComboBox09.SelectedIndex = 0;
                    } else {
                        flag = !(categoryCombo.SelectedIndex == 3);
                        if (!flag) {
                            ControlPainter.Paint(categoryCombo, Color.FromArgb(36, 105, 217));
                            cbSlot3.SelectedIndex = 0;
                        } else {
                            flag = !(categoryCombo.SelectedIndex == 4);
                            if (!flag) {
                                // From index 4 on, the reset comes before the painting. Setting
                                // SelectedIndex raises the target's SelectedIndexChanged at once
                                // when the value actually changes, so any handler on that combo
                                // runs before categoryCombo is repainted.
                                cbSlot7.SelectedIndex = 0;
                                ControlPainter.Paint(categoryCombo, Color.FromArgb(75, 159, 35));
                            } else {
                                flag = !(categoryCombo.SelectedIndex == 5);
                                if (!flag) {
                                    cbSlot9.SelectedIndex = 0;
                                    ControlPainter.Paint(categoryCombo, Color.FromArgb(75, 159, 35));
                                } else {
                                    flag = !(categoryCombo.SelectedIndex == 6);
                                    if (!flag) {
                                        // footCombo is the combo read by UpdateFootPicture, and
                                        // its index 0 is the entry that shows LmfButtonA.
                                        footCombo.SelectedIndex = 0;
                                        ControlPainter.Paint(categoryCombo, Color.FromArgb(75, 159, 35));
                                    } else {
                                        flag = !(categoryCombo.SelectedIndex == 7);
                                        if (!flag) {
                                            cbSlot2.SelectedIndex = 0;
                                            ControlPainter.Paint(categoryCombo, Color.FromArgb(75, 159, 35));
                                        } else {
                                            flag = !(categoryCombo.SelectedIndex == 8);
                                            if (!flag) {
                                                ageCombo.SelectedIndex = 0;
                                                ControlPainter.Paint(categoryCombo, Color.FromArgb(75, 159, 35));
                                            } else {
                                                flag = !(categoryCombo.SelectedIndex == 9);
                                                if (!flag) {
                                                    // metroComboBox06 is the combo read by
                                                    // UpdateRatingPicture, and its index 0 is the entry
                                                    // that shows LwfButtonA.
                                                    metroComboBox06.SelectedIndex = 0;
                                                    ControlPainter.Paint(categoryCombo, Color.FromArgb(190, 38, 46));
                                                } else {
                                                    flag = !(categoryCombo.SelectedIndex == 10);
                                                    if (!flag) {
                                                        cbSlot1.SelectedIndex = 0;
                                                        ControlPainter.Paint(categoryCombo, Color.FromArgb(190, 38, 46));
                                                    } else {
                                                        flag = !(categoryCombo.SelectedIndex == 11);
                                                        if (!flag) {
                                                            cbSlot5.SelectedIndex = 0;
                                                            ControlPainter.Paint(categoryCombo, Color.FromArgb(190, 38, 46));
                                                        } else {
                                                            flag = !(categoryCombo.SelectedIndex == 12);
                                                            if (!flag) {
                                                                // metroComboBox07 is the combo read by
                                                                // UpdatePositionPicture. Index 12 is the last index
                                                                // handled here, so any higher index falls through
                                                                // all the tests.
                                                                metroComboBox07.SelectedIndex = 0;
                                                                ControlPainter.Paint(categoryCombo, Color.FromArgb(190, 38, 46));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
		#endregion
		#region "TEST1"
        /// <summary>
        /// Shows LwfButtonA in pictureBox04 for index 0 and LwfButtonB for index 1, and clears the
        /// picture for index 2. Any other index, such as -1 when the selection is cleared, leaves
        /// whatever image was there before.
        /// </summary>
        private void UpdateRatingPicture(object sender, EventArgs e)
        {
            
            bool flag = !(metroComboBox06.SelectedIndex == 0);
           
            
            if (!flag) {
                pictureBox04.Image = Resources.LwfButtonA;
            } else {
                flag = !(metroComboBox06.SelectedIndex == 1);
                if (!flag) {
                    pictureBox04.Image = Resources.LwfButtonB;
                } else {
                    flag = !(metroComboBox06.SelectedIndex == 2);
                    if (!flag) {
                        // Setting Image to null empties the picture box rather than choosing a
                        // blank resource, so index 2 means no picture.
                        pictureBox04.Image = null;
                    }
                }
            }
        }
		
        /// <summary>
        /// Shows CfButtonA in pictureBox02 for metroComboBox07 index 0 and CfButtonB for index 1,
        /// and clears the picture for index 2. Other indexes keep the current image. Category index
        /// 12 resets this combo to 0.
        /// </summary>
        private void UpdatePositionPicture(object sender, EventArgs e)
        {
            
            bool flag = !(metroComboBox07.SelectedIndex == 0);
            if (!flag) {
                pictureBox02.Image = Resources.CfButtonA;
            } else {
                
                flag = !(metroComboBox07.SelectedIndex == 1);
                if (!flag) {
                    pictureBox02.Image = Resources.CfButtonB;
                } else {
                    
                    flag = !(metroComboBox07.SelectedIndex == 2);
                    if (!flag) {
                        pictureBox02.Image = null;

                    }
                }
            }
        }
        
        /// <summary>
        /// Shows LmfButtonA in footPicture for footCombo index 0 and LmfButtonB for index 1, and
        /// clears the picture for index 2. Other indexes keep the current image. Category index 6
        /// resets footCombo to 0.
        /// </summary>
        private void UpdateFootPicture(object sender, EventArgs e)
        {
            bool flag = !(footCombo.SelectedIndex == 0);
           
               

            if (!flag) {
                
                footPicture.Image = Resources.LmfButtonA;
            } else {
                flag = !(footCombo.SelectedIndex == 1);
               
                
                if (!flag) {
                    
                    footPicture.Image = Resources.LmfButtonB;
                } else {
                    flag = !(footCombo.SelectedIndex == 2);
                    if (!flag) {
                        footPicture.Image = null;

                    }
                }
            }
        }
        
        /// <summary>
        /// Shows LbButtonA in pictureBox08 for metroComboBox09 index 0 and LbButtonB for index 1,
        /// and clears the picture for index 2. Other indexes keep the current image. Category index
        /// 2 resets this combo to 0.
        /// </summary>
        private void UpdateStylePicture(object sender, EventArgs e)
        {
            
            bool flag = !(metroComboBox09.SelectedIndex == 0);
            if (!flag) {
                
                pictureBox08.Image = Resources.LbButtonA;
            } else {
                flag = !(metroComboBox09.SelectedIndex == 1);
                if (!flag) {
                    pictureBox08.Image = Resources.LbButtonB;
                } else {
                    flag = !(metroComboBox09.SelectedIndex == 2);
                    if (!flag) {
                        pictureBox08.Image = null;

                    }
                }
            }
        }
		#endregion
    }
}
