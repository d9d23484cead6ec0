using System;
using System.Windows.Forms;
using App.Holders;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace PES_2017_Player_Editor
{
	public partial class Form1 : MetroForm
	{
		#region Zug zug zug zug
		/// <summary>
		/// This Click Eventhandler is for the Tabcontrol change (switches to the edit tab)
		/// </summary>
		private void ForceEditTab(object sender, EventArgs e)
		{
			// On any other tab, clicking leaves the selection unchanged.
			if (mainTabs.SelectedTab == metroPlayerTabPage)
			{
				mainTabs.SelectedTab = editTab;
			}
			else
			{
				if (mainTabs.SelectedTab == kitTab) mainTabs.SelectedTab = editTab;
			}
		}

		/// <summary>
		/// Evenhandler for the download link
		/// </summary>
		private void OpenDownloadUrl(object sender, EventArgs e)
		{
			if (downloadUrlBox.Text == "") return;
			// The typed text is appended to the resource prefix, and the shell opens the result
			// with its default handler.
			string twitterLink = StringResources.Get(8720) + downloadUrlBox.Text;
			System.Diagnostics.Process.Start(twitterLink);
		}

		/// <summary>
		/// Evenhandler for the source link
		/// </summary>
		private void OpenSourceUrl(object sender, EventArgs e)
		{
			if (metroTextBox02.Text == "") return;
			string lnkHome = StringResources.Get(8720) + metroTextBox02.Text;
			System.Diagnostics.Process.Start(lnkHome);
		}

		/// <summary>
		/// Evenhandler for the Pictures Previews
		/// </summary>
		private void UpdatePhotoImage(object sender, EventArgs e)
		{
			// Any other index keeps the current picture.
			if (imageTypeComboBox.SelectedIndex == 0)
			{
				photoBox.ImageLocation = Application.StartupPath + "\\img\\UniSetting.png";
			}
			else
			{
				if (imageTypeComboBox.SelectedIndex == 1) photoBox.ImageLocation = Application.StartupPath + "\\img\\TeamLogo.png";
			}
		}

		/// <summary>
		/// Evenhandler for the Tooltip
		/// </summary>
		private void UpdateHelpLink(object sender, EventArgs e)
		{
			// Any other mode, including -1, keeps the current tooltip.
			if (modeComboBox.SelectedIndex == 0)
			{
				helpToolTip.SetToolTip(helpLink, StringResources.Get(8779));
			}
			else
			{
				if (modeComboBox.SelectedIndex == 1)
				{
					helpToolTip.SetToolTip(helpLink, StringResources.Get(8828));
				}
			}
		}

		/// <summary>
		/// Evenhandler for the Tooltip
		/// </summary>
		private void UpdateSupportLink(object sender, EventArgs e)
		{
			if (modeComboBox.SelectedIndex == 0)
			{
				helpToolTip.SetToolTip(metroLink02, StringResources.Get(8877));
			}
			else
			{
				if (modeComboBox.SelectedIndex == 1)
				{
					helpToolTip.SetToolTip(metroLink02, StringResources.Get(8952));
				}
			}
		}


		/// <summary>
		/// Searches the list for the entered text and selects the match
		/// </summary>
		public void btnSearch_Click(object sender, EventArgs e)
		{
			// Cancel the process, if the player name textbox is empty
			if (string.Compare(inputTextBox.Text, string.Empty, false) == 0)
			{
				return;
			}

			// With nothing selected, the search starts after item 0, so item 0 is only reached
			// after wrapping. An empty list stays at -1 and the search finds nothing.
			if (resultsList.SelectedIndex == -1 && resultsList.Items.Count > 0) resultsList.SelectedIndex = 0;

			// FindString does a case-insensitive prefix match starting after the selected item and
			// wrapping round, so repeated clicks step to the next matching player.
			int index = resultsList.FindString(inputTextBox.Text, resultsList.SelectedIndex);
			if (index != -1)
			{
				resultsList.SetSelected(index, true);
			}
			else
			{
				// No message is shown when the mode is neither 0 nor 1.
				if (modeComboBox.SelectedIndex == 0)
				{
					DialogResult result = MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(9196)),
						StringResources.Get(9235), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					if (modeComboBox.SelectedIndex == 1)
					{
						DialogResult result = MessageBox.Show(this, LocalizedStringGetter.Format(StringResources.Get(9262)),
							StringResources.Get(9325), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
		}
		#endregion
	}
}
