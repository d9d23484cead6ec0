/*
 * Sets up the main form's look and startup text from the saved settings; it runs as an event
 * handler. It first fills two combo boxes with fixed-width names read from a data file beside the
 * executable. Then it applies the saved theme and accent colour through the shared style manager,
 * plus a dark-theme override pass. It then builds the fonts and fills several combo boxes. Last,
 * it sets menu and link captions from one of two parallel key tables, picked by the mode index
 * derived from the same Language setting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using App.Holders;
using MetroFramework;
using MetroFramework.Forms;
// ReSharper disable LocalizableElement
namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
        private void ApplyThemeStyle(object sender, EventArgs e)
        {
            // Pads the entry looked up by this resource key with two empty sub-items, so later
            // code can address its second and third sub-item columns.
            ListViewItem.ListViewSubItemCollection subItems = this.EntryListView.Items[StringResources.Get(2206)].SubItems;
            subItems.AddRange(new string[] { "", "" });

            string dataFile = Path.Combine(Application.StartupPath, StringResources.Get(2231));
            FileStream fileStream = File.OpenRead(dataFile);
            using (BinaryReader binaryReader = new BinaryReader(fileStream))
            {
                string language = Properties.Settings.Default.Language.ToString();
                // The two Language values accepted here are the same two that later pick the mode
                // index and the caption table; any other value skips the file read entirely.
                bool firstLanguage = language == StringResources.Get(1);
                if (firstLanguage || language == StringResources.Get(4))
                {
                    // The start is one record size before the first field, so the first pass lands
                    // on the first record. With 1348-byte records the first language reads offsets
                    // 8, 1356, 2704, …, and the other reads 498, 1846, 3194, ….
                    long num = firstLanguage ? -1340L : -850L;
                    // Record count is the file length divided by 1348 with the remainder dropped,
                    // so a trailing partial record is not visited. A file of 4000 bytes gives 2
                    // records.
                    int count = Convert.ToInt32(new FileInfo(dataFile).Length) / 1348;
                    for (int n = 1; n <= count; n++)
                    {
                        num += 1348L;
                        // Seeking the underlying stream moves the position the BinaryReader reads
                        // from, so each ReadBytes starts at the computed field offset.
                        fileStream.Seek(num, SeekOrigin.Begin);
                        // Each name is a fixed 30-byte field decoded as ASCII.
                        string @string = Encoding.ASCII.GetString(binaryReader.ReadBytes(30));
                        // Both boxes receive identical items in the same order, so an index picked
                        // in one refers to the same record in the other.
                        this.metroComboBox02.Items.Add(@string);
                        this.metroComboBox04.Items.Add(@string);
                    }
                    if (firstLanguage)
                    {
                        // Only the first language gets this extra empty entry, so metroComboBox04
                        // has one more item than metroComboBox02 in that case.
                        this.metroComboBox04.Items.Add("");
                    }
                }
                fileStream.Close();
            }

            // Hooks the inner TextBox of the wrapper control, so searching reacts to each
            // keystroke.
            this.inputTextBox.TextBox.TextChanged += new EventHandler(this.OnSearchTextChanged);
            this.metroTextButton02.Enabled = false;

            string theme = Properties.Settings.Default.ThemeMode2.ToString();
            // The theme stays at the style manager's current value when ThemeMode2 matches neither
            // key.
            if (theme == StringResources.Get(1))
            {
                this.styleManager.Theme = MetroThemeStyle.Light;
            }
            else if (theme == StringResources.Get(4))
            {
                this.styleManager.Theme = MetroThemeStyle.Dark;
            }

            string style = Properties.Settings.Default.ThemeColor.ToString();
            // Each branch sets the manager's colour style and the accent for label03. Only some
            // branches also set starControl's fill, and only Lime, Orange, Magenta, Purple, Red
            // and Yellow set dataLoader's accent and needle colours. Any other choice leaves those
            // controls with their earlier colours.
            if (style == StringResources.Get(4))
            {
                // Black and White both give label03 the black accent, and neither changes
                // starControl.
                this.styleManager.Style = MetroColorStyle.Black;
                this.label03.ForeColor = MetroColors.Black;
            }
            else if (style == StringResources.Get(7))
            {
                this.styleManager.Style = MetroColorStyle.White;
                this.label03.ForeColor = MetroColors.Black;
            }
            else if (style == StringResources.Get(10))
            {
                this.styleManager.Style = MetroColorStyle.Silver;
                this.label03.ForeColor = MetroColors.Silver;
            }
            else if (style == StringResources.Get(13))
            {
                this.styleManager.Style = MetroColorStyle.Blue;
                this.label03.ForeColor = MetroColors.Blue;
                this.starControl.FillColor = MetroColors.Blue;
            }
            else if (style == StringResources.Get(16))
            {
                this.styleManager.Style = MetroColorStyle.Green;
                this.label03.ForeColor = MetroColors.Green;
                this.starControl.FillColor = MetroColors.Green;
            }
            else if (style == StringResources.Get(19))
            {
                this.styleManager.Style = MetroColorStyle.Lime;
                this.label03.ForeColor = MetroColors.Lime;
                this.starControl.FillColor = MetroColors.Lime;
                this.dataLoader.AccentColor = Color.FromArgb(142, 188, 0);
                // The needle colour is the accent with alpha 80 out of 255, a translucent copy of
                // the same RGB.
                this.dataLoader.NeedleColor = Color.FromArgb(80, 142, 188, 0);
            }
            else if (style == StringResources.Get(22))
            {
                this.styleManager.Style = MetroColorStyle.Teal;
                this.label03.ForeColor = MetroColors.Teal;
                this.starControl.FillColor = MetroColors.Teal;
            }
            else if (style == StringResources.Get(25))
            {
                this.styleManager.Style = MetroColorStyle.Orange;
                this.label03.ForeColor = MetroColors.Orange;
                this.starControl.FillColor = MetroColors.Orange;
                this.dataLoader.AccentColor = Color.FromArgb(243, 119, 53);
                this.dataLoader.NeedleColor = Color.FromArgb(80, 243, 119, 53);
            }
            else if (style == StringResources.Get(28))
            {
                this.styleManager.Style = MetroColorStyle.Brown;
                this.label03.ForeColor = MetroColors.Brown;
                this.starControl.FillColor = MetroColors.Brown;
            }
            else if (style == StringResources.Get(31))
            {
                this.styleManager.Style = MetroColorStyle.Pink;
                this.label03.ForeColor = MetroColors.Pink;
                this.starControl.FillColor = MetroColors.Pink;
            }
            else if (style == StringResources.Get(36))
            {
                this.styleManager.Style = MetroColorStyle.Magenta;
                this.label03.ForeColor = MetroColors.Magenta;
                this.starControl.FillColor = MetroColors.Magenta;
                this.dataLoader.AccentColor = Color.FromArgb(255, 0, 148);
                this.dataLoader.NeedleColor = Color.FromArgb(80, 255, 0, 148);
            }
            else if (style == StringResources.Get(41))
            {
                this.styleManager.Style = MetroColorStyle.Purple;
                this.label03.ForeColor = MetroColors.Purple;
                this.starControl.FillColor = MetroColors.Purple;
                this.dataLoader.AccentColor = Color.FromArgb(124, 65, 153);
                this.dataLoader.NeedleColor = Color.FromArgb(80, 124, 65, 153);
            }
            else if (style == StringResources.Get(46))
            {
                this.styleManager.Style = MetroColorStyle.Red;
                this.label03.ForeColor = MetroColors.Red;
                this.starControl.FillColor = MetroColors.Red;
                this.dataLoader.AccentColor = Color.FromArgb(209, 17, 65);
                this.dataLoader.NeedleColor = Color.FromArgb(80, 209, 17, 65);
            }
            else if (style == StringResources.Get(51))
            {
                this.styleManager.Style = MetroColorStyle.Yellow;
                this.label03.ForeColor = MetroColors.Yellow;
                this.starControl.FillColor = MetroColors.Yellow;
                this.dataLoader.AccentColor = Color.FromArgb(255, 196, 37);
                this.dataLoader.NeedleColor = Color.FromArgb(80, 255, 196, 37);
            }

            // The form takes the configured manager only after Theme and Style are set. The dark
            // check below reads the theme back through this property.
            this.StyleManager = this.styleManager;
            if (this.StyleManager.Theme == MetroThemeStyle.Dark)
            {
                // This block runs after the colour chain, so in dark mode its label03 colour
                // replaces the accent colour set above. The same dark RGB is used for every
                // background here.
                this.starControl.BackColor = Color.FromArgb(17, 17, 17);
                this.dataLoader.BackColor = Color.FromArgb(17, 17, 17);
                this.statusStrip.ForeColor = Color.White;
                this.mainMenuStrip.ForeColor = Color.White;
                this.attributesGroupBox.ForeColor = Color.White;
                this.groupAbilities.ForeColor = Color.White;
                this.potentialGroupBox.ForeColor = Color.White;
                this.ratingsGroupBox.ForeColor = Color.White;
                this.contractGroupBox.ForeColor = Color.White;
                this.OptionsGroupBox.ForeColor = Color.White;
                this.groupBox07.ForeColor = Color.White;
                this.resultsList.BackColor = Color.FromArgb(17, 17, 17);
                this.resultsList.ForeColor = Color.FromArgb(170, 170, 147);
                this.label03.ForeColor = Color.FromArgb(170, 170, 147);
                this.playerListView.BackColor = Color.FromArgb(17, 17, 17);
                this.playerListView.ForeColor = Color.FromArgb(170, 170, 147);
            }

            // Both fonts are 10 pt. They are built once from embedded font data and kept in fields
            // for reuse; by the family's name, since libgdiplus cannot measure a private family.
            this.ROBOTO_MEDIUM_12 = new Font(this.LoadFontFamily(Resources.F_regular).Name, 10f);
            this.ROBOTO_BOLD_12 = new Font(this.LoadFontFamily(Resources.F_bold).Name, 10f);
            this.resultsList.Font = this.ROBOTO_MEDIUM_12;
            this.mainMenuStrip.Font = this.ROBOTO_MEDIUM_12;
            this.statusLabel.Text = "";
            // Shows the assembly version in the status bar, read from the running assembly's
            // metadata.
            this.statusInfoLabel.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.menuItem02.Enabled = false;
            this.mainTabs.SelectedTab = this.editTab;
            this.resultsList.Enabled = false;

            // The mode box always gets these two entries, so index 0 or 1 below maps to a fixed
            // entry.
            this.modeComboBox.Items.Add(StringResources.Get(2252));
            this.modeComboBox.Items.Add(StringResources.Get(2267));
            string selectedLanguage = Properties.Settings.Default.Language.ToString();
            // Same two Language values as the file-reading check. If neither matches, no index is
            // set and the caption step further down is skipped.
            if (selectedLanguage == StringResources.Get(1))
            {
                this.modeComboBox.SelectedIndex = 0;
            }
            else if (selectedLanguage == StringResources.Get(4))
            {
                this.modeComboBox.SelectedIndex = 1;
            }

            // The type box gets six entries from keys that also appear in the colour-style
            // comparisons above. The sub-type box gets eleven from that set.
            foreach (int key in new int[] { 4, 7, 10, 13, 16, 19 })
            {
                this.TypeComboBox.Items.Add(StringResources.Get(key));
            }
            foreach (int key in new int[] { 4, 7, 10, 13, 16, 19, 22, 25, 28, 31, 36 })
            {
                this.SubTypeComboBox.Items.Add(StringResources.Get(key));
            }

            ComboBox[] choiceBoxes = new ComboBox[]
            {
                this.cbSlot4, this.metroComboBox09, this.cbSlot6, this.cbSlot3, this.footCombo,
                this.cbSlot7, this.cbSlot9, this.ageCombo, this.cbSlot2, this.metroComboBox06,
                this.cbSlot5, this.metroComboBox07, this.cbSlot1
            };
            // Each of these thirteen boxes gets the same three entries in the same order, so
            // indices 0 to 2 mean the same choice in every box.
            foreach (ComboBox choiceBox in choiceBoxes)
            {
                choiceBox.Items.Add(StringResources.Get(2280));
                choiceBox.Items.Add(StringResources.Get(2283));
                choiceBox.Items.Add(StringResources.Get(2286));
            }

            // Stays null when the mode box has no selection, and then every caption keeps its
            // designer text.
            int[] textKeys = null;
            if (this.modeComboBox.SelectedIndex == 0)
            {
                // The two tables are parallel: position i in each fills the same control below, so
                // both must keep 28 entries in matching order. Positions 16 and 18 repeat a key,
                // so LinkFour and menuItem09 show the same text.
                textKeys = new int[]
                {
                    2289, 2302, 2367, 2376, 2395, 2414, 2423, 2434, 2449, 2466, 2477, 2490, 2503, 2530,
                    2557, 2612, 1237, 2675, 1237, 2688, 2699, 2718, 2739, 2754, 2779, 2820, 2861, 2906
                };
            }
            else if (this.modeComboBox.SelectedIndex == 1)
            {
                textKeys = new int[]
                {
                    2963, 2970, 3039, 3050, 3067, 3092, 3103, 3116, 3137, 3152, 3167, 3186, 3207, 3244,
                    3283, 3348, 3415, 3432, 3415, 3449, 3462, 3469, 3476, 3497, 3532, 3581, 3630, 3681
                };
            }
            if (textKeys != null)
            {
                // Captions are assigned by table position, not by control order. Reordering a
                // table or these lines moves text onto other controls.
                this.inputTextBox.Text = StringResources.Get(textKeys[0]);
                this.statusTimeLabel.Text = StringResources.Get(textKeys[1]);
                this.LinkOne.Text = StringResources.Get(textKeys[2]);
                this.menuItem01.Text = StringResources.Get(textKeys[3]);
                this.menuItem02.Text = StringResources.Get(textKeys[4]);
                this.menuItem03.Text = StringResources.Get(textKeys[5]);
                this.metroTextButton02.Text = StringResources.Get(textKeys[6]);
                this.LinkThree.Text = StringResources.Get(textKeys[7]);
                this.menuItem06.Text = StringResources.Get(textKeys[8]);
                this.LinkTwo.Text = StringResources.Get(textKeys[9]);
                this.menuItem04.Text = StringResources.Get(textKeys[10]);
                this.menuItem05.Text = StringResources.Get(textKeys[11]);
                this.menuItem11.Text = StringResources.Get(textKeys[12]);
                this.menuItem12.Text = StringResources.Get(textKeys[13]);
                this.menuItem13.Text = StringResources.Get(textKeys[14]);
                this.menuItem10.Text = StringResources.Get(textKeys[15]);
                this.LinkFour.Text = StringResources.Get(textKeys[16]);
                this.menuItem07.Text = StringResources.Get(textKeys[17]);
                this.menuItem09.Text = StringResources.Get(textKeys[18]);
                this.menuItem14.Text = StringResources.Get(textKeys[19]);
                this.menuItem15.Text = StringResources.Get(textKeys[20]);
                this.menuItem16.Text = StringResources.Get(textKeys[21]);
                this.menuItem17.Text = StringResources.Get(textKeys[22]);
                this.menuItem18.Text = StringResources.Get(textKeys[23]);
                this.menuItem19.Text = StringResources.Get(textKeys[24]);
                this.menuItem20.Text = StringResources.Get(textKeys[25]);
                this.menuItem21.Text = StringResources.Get(textKeys[26]);
                // The last table position, 27, must exist in both arrays, or this indexing throws.
                this.menuItem22.Text = StringResources.Get(textKeys[27]);
            }
        }
    }
}
