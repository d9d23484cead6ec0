/*
 * Lets the user choose a UI language, a light or dark theme and one of fourteen accent colours.
 * The choices are stored in the application's Properties.Settings and shown live through the
 * form's MetroStyleManager. On Load the combo boxes are filled and each stored setting is matched
 * against StringResources keys to pick a starting index, which also fires the matching
 * SelectedIndexChanged handler. Each handler then writes the chosen key's string back to Settings
 * and restyles the form. Nothing reaches disk until the button saves the settings and restarts the
 * application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Forms;
using MetroFramework.Controls;
using App.Holders;

namespace PES_2017_Player_Editor
{
    /// <summary>
    /// Each handler links a combo-box index to a StringResources key in both directions, so
    /// SettingsForm_Load and the handlers must keep the same index-to-key pairs.
    /// </summary>
    public class SettingsForm : MetroForm
    {
        /// <summary>
        /// Holds the Theme and Style that are actually applied. Load and all three selection
        /// handlers write to it, and the constructor makes it the form's StyleManager.
        /// </summary>
        private MetroStyleManager metroStyleManager1;
        /// <summary>
        /// Saves the settings and restarts the application; see metroTextButton1_Click.
        /// </summary>
        private MetroTextBox.MetroTextButton metroTextButton1;
        /// <summary>
        /// Holds fourteen colour entries added in SettingsForm_Load. Their positions 0 to 13 must
        /// match the ThemeColor key order used in Load and in comboBox3_SelectedIndexChanged.
        /// </summary>
        private MetroComboBox comboBox3;
        private MetroLabel label1;
        /// <summary>
        /// Index 0 stands for MetroThemeStyle.Light and index 1 for Dark, both in Load and in
        /// comboBox4_SelectedIndexChanged.
        /// </summary>
        private MetroComboBox comboBox4;
        /// <summary>
        /// Index 0 is paired with the Language key Get(1) and index 1 with Get(4).
        /// </summary>
        private MetroComboBox languageComboBox;
        private MetroLabel label4;
        private MetroLabel label5;
        /// <summary>
        /// Owns metroStyleManager1, which is created with this container, so Dispose releases it
        /// together with the form.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because it creates the controls and the style
        /// manager that later steps use.
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();
            // metroStyleManager1 is null until InitializeComponent has run, so this assignment has
            // to come after it.
            this.StyleManager = metroStyleManager1;
        }


        /// <summary>
        /// Restores the saved choices into the controls. Language is handled first because it fills
        /// comboBox3, then the theme mode, then the colour, which needs comboBox3 to have items.
        /// </summary>
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // Items have to exist before SelectedIndex is set below, because an index past the end
            // of the list throws.
            languageComboBox.Items.Add(StringResources.Get(2252));
            languageComboBox.Items.Add(StringResources.Get(2267));
            comboBox4.Items.Add(StringResources.Get(20877));
            comboBox4.Items.Add(StringResources.Get(20888));

            // Language is compared to key Get(1) and ThemeMode2 is compared to the same key
            // further down. They are separate settings, so the shared key causes no clash. If
            // Language matches neither key, no language is selected and comboBox3 gets no items at
            // all.
            if (Properties.Settings.Default.Language == StringResources.Get(1))
            {
                // Setting SelectedIndex here raises languageComboBox_SelectedIndexChanged. That
                // handler writes the same Language value back to Settings and sets the same texts
                // that the next lines set again.
                languageComboBox.SelectedIndex = 0;
                label4.Text = StringResources.Get(20897);
                metroTextButton1.Text = StringResources.Get(20914);
                label5.Text = StringResources.Get(20923);
                label1.Text = StringResources.Get(20934);
                Text = StringResources.Get(2449);
                // The colour list is built only at load time, in the current language. Changing
                // the language later leaves these entries as they are until the application
                // restarts.
                comboBox3.Items.Add(StringResources.Get(20945));
                comboBox3.Items.Add(StringResources.Get(20956));
                comboBox3.Items.Add(StringResources.Get(20967));
                comboBox3.Items.Add(StringResources.Get(20980));
                comboBox3.Items.Add(StringResources.Get(20989));
                comboBox3.Items.Add(StringResources.Get(21000));
                comboBox3.Items.Add(StringResources.Get(21009));
                comboBox3.Items.Add(StringResources.Get(21018));
                comboBox3.Items.Add(StringResources.Get(21031));
                comboBox3.Items.Add(StringResources.Get(21042));
                comboBox3.Items.Add(StringResources.Get(21051));
                comboBox3.Items.Add(StringResources.Get(21066));
                comboBox3.Items.Add(StringResources.Get(21079));
                comboBox3.Items.Add(StringResources.Get(21086));
            }
            else
            {
                // Second language, paired with key Get(4) and index 1.
                if (Properties.Settings.Default.Language == StringResources.Get(4))
                {
                    languageComboBox.SelectedIndex = 1;
                    label4.Text = StringResources.Get(21099);
                    metroTextButton1.Text = StringResources.Get(21106);
                    label5.Text = StringResources.Get(21119);
                    label1.Text = StringResources.Get(21128);
                    Text = StringResources.Get(3137);
                    // This list must keep exactly the same order as the first-language list.
                    // Entries 5, 6 and 10 use the same keys (21000, 21009, 21051) in both lists.
                    comboBox3.Items.Add(StringResources.Get(21137));
                    comboBox3.Items.Add(StringResources.Get(21148));
                    comboBox3.Items.Add(StringResources.Get(21159));
                    comboBox3.Items.Add(StringResources.Get(21170));
                    comboBox3.Items.Add(StringResources.Get(21179));
                    comboBox3.Items.Add(StringResources.Get(21000));
                    comboBox3.Items.Add(StringResources.Get(21009));
                    comboBox3.Items.Add(StringResources.Get(21190));
                    comboBox3.Items.Add(StringResources.Get(21205));
                    comboBox3.Items.Add(StringResources.Get(21226));
                    comboBox3.Items.Add(StringResources.Get(21051));
                    comboBox3.Items.Add(StringResources.Get(21237));
                    comboBox3.Items.Add(StringResources.Get(21244));
                    comboBox3.Items.Add(StringResources.Get(21259));
                }
            }

            //***** THEMES ***** //

            if (Properties.Settings.Default.ThemeMode2 == StringResources.Get(1))
            {
                // This raises comboBox4_SelectedIndexChanged, which sets ThemeMode2 and the Light
                // theme to the values they already have.
                comboBox4.SelectedIndex = 0;
                metroStyleManager1.Theme = MetroFramework.MetroThemeStyle.Light;
            }
            else
            {
                // If ThemeMode2 matches neither key, comboBox4 is left unselected and the style
                // manager keeps its current theme.
                if (Properties.Settings.Default.ThemeMode2 == StringResources.Get(4))
                {
                    comboBox4.SelectedIndex = 1;
                    metroStyleManager1.Theme = MetroFramework.MetroThemeStyle.Dark;
                }
            }


            // Each ThemeColor key maps to one index and one MetroColorStyle.
            // comboBox3_SelectedIndexChanged uses the reverse of this same mapping. Example: a
            // stored value equal to Get(13) selects index 3 and Blue, and picking index 3 later
            // writes Get(13) back.
            if (Properties.Settings.Default.ThemeColor == StringResources.Get(4))
            {
                // Index 0 uses key Get(4), which the Language and ThemeMode2 checks also use for
                // their index 1. Each check reads a different setting, so the shared key does not
                // make them interfere.
                comboBox3.SelectedIndex = 0;
                metroStyleManager1.Style = MetroFramework.MetroColorStyle.Black;
            }
            else
            {
                if (Properties.Settings.Default.ThemeColor == StringResources.Get(7))
                {
                    comboBox3.SelectedIndex = 1;
                    metroStyleManager1.Style = MetroFramework.MetroColorStyle.White;
                }
                else
                {
                    if (Properties.Settings.Default.ThemeColor == StringResources.Get(10))
                    {
                        comboBox3.SelectedIndex = 2;
                        metroStyleManager1.Style = MetroFramework.MetroColorStyle.Silver;
                    }
                    else
                    {
                        if (Properties.Settings.Default.ThemeColor == StringResources.Get(13))
                        {
                            comboBox3.SelectedIndex = 3;
                            metroStyleManager1.Style = MetroFramework.MetroColorStyle.Blue;
                        }
                        else
                        {
                            if (Properties.Settings.Default.ThemeColor == StringResources.Get(16))
                            {
                                comboBox3.SelectedIndex = 4;
                                metroStyleManager1.Style = MetroFramework.MetroColorStyle.Green;
                            }
                            else
                            {
                                if (Properties.Settings.Default.ThemeColor == StringResources.Get(19))
                                {
                                    comboBox3.SelectedIndex = 5;
                                    metroStyleManager1.Style = MetroFramework.MetroColorStyle.Lime;
                                }
                                else
                                {
                                    if (Properties.Settings.Default.ThemeColor == StringResources.Get(22))
                                    {
                                        comboBox3.SelectedIndex = 6;
                                        metroStyleManager1.Style = MetroFramework.MetroColorStyle.Teal;
                                    }
                                    else
                                    {
                                        if (Properties.Settings.Default.ThemeColor == StringResources.Get(25))
                                        {
                                            comboBox3.SelectedIndex = 7;
                                            metroStyleManager1.Style = MetroFramework.MetroColorStyle.Orange;
                                        }
                                        else
                                        {
                                            if (Properties.Settings.Default.ThemeColor == StringResources.Get(28))
                                            {
                                                comboBox3.SelectedIndex = 8;
                                                metroStyleManager1.Style = MetroFramework.MetroColorStyle.Brown;
                                            }
                                            else
                                            {
                                                if (Properties.Settings.Default.ThemeColor == StringResources.Get(31))
                                                {
                                                    comboBox3.SelectedIndex = 9;
                                                    metroStyleManager1.Style = MetroFramework.MetroColorStyle.Pink;
                                                }
                                                else
                                                {
                                                    // The keys go up by 3 from Get(4) to Get(31) and
                                                    // then by 5 from Get(31) to Get(51). An index change
                                                    // in either chain must keep these exact keys.
                                                    if (Properties.Settings.Default.ThemeColor == StringResources.Get(36))
                                                    {
                                                        comboBox3.SelectedIndex = 10;
                                                        metroStyleManager1.Style = MetroFramework.MetroColorStyle.Magenta;
                                                    }
                                                    else
                                                    {
                                                        if (Properties.Settings.Default.ThemeColor == StringResources.Get(41))
                                                        {
                                                            comboBox3.SelectedIndex = 11;
                                                            metroStyleManager1.Style = MetroFramework.MetroColorStyle.Purple;
                                                        }
                                                        else
                                                        {
                                                            if (Properties.Settings.Default.ThemeColor == StringResources.Get(46))
                                                            {
                                                                comboBox3.SelectedIndex = 12;
                                                                metroStyleManager1.Style = MetroFramework.MetroColorStyle.Red;
                                                            }
                                                            else
                                                            {
                                                                // If ThemeColor matches none of the fourteen keys,
                                                                // comboBox3 stays unselected and the style manager
                                                                // keeps its previous Style.
                                                                if (Properties.Settings.Default.ThemeColor == StringResources.Get(51))
                                                                {
                                                                    comboBox3.SelectedIndex = 13;
                                                                    metroStyleManager1.Style = MetroFramework.MetroColorStyle.Yellow;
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

        }


        //// THEME TYPE

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes to Settings here stay in memory only; metroTextButton1_Click writes them to
            // disk. The theme switches on screen at once through metroStyleManager1.
            if (comboBox4.SelectedIndex == 0)
            {
                Properties.Settings.Default.ThemeMode2 = StringResources.Get(1);
                metroStyleManager1.Theme = MetroFramework.MetroThemeStyle.Light;
            }
            else
            {
                // Any other index, such as -1 after the selection is cleared, changes nothing.
                if (comboBox4.SelectedIndex == 1)
                {
                    Properties.Settings.Default.ThemeMode2 = StringResources.Get(4);
                    metroStyleManager1.Theme = MetroFramework.MetroThemeStyle.Dark;
                }
            }
        }


        //// LANGUAGE

        private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen language and relabels the four captioned controls and the form
            // title. It does not rebuild comboBox3, so colour names change only after the save and
            // restart.
            if (languageComboBox.SelectedIndex == 0)
            {
                Properties.Settings.Default.Language = StringResources.Get(1);
                label4.Text = StringResources.Get(20897);
                metroTextButton1.Text = StringResources.Get(20914);
                label5.Text = StringResources.Get(20923);
                label1.Text = StringResources.Get(20934);
                Text = StringResources.Get(2449);
            }
            else
            {
                // Index 1 uses the second language's text keys, which mirror the keys in Load's
                // else-branch.
                if (languageComboBox.SelectedIndex == 1)
                {
                    Properties.Settings.Default.Language = StringResources.Get(4);
                    label4.Text = StringResources.Get(21099);
                    metroTextButton1.Text = StringResources.Get(21106);
                    label5.Text = StringResources.Get(21119);
                    label1.Text = StringResources.Get(21128);
                    Text = StringResources.Get(3137);
                }
            }
        }


        //// THEME COLOR

        void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the key for the selected index into ThemeColor and applies the matching
            // colour immediately. Example: index 8 stores Get(28) and applies Brown, and Load maps
            // Get(28) back to index 8.
            if (comboBox3.SelectedIndex == 0)
            {
                Properties.Settings.Default.ThemeColor = StringResources.Get(4);
                metroStyleManager1.Style = MetroFramework.MetroColorStyle.Black;
            }
            else
            {
                if (comboBox3.SelectedIndex == 1)
                {
                    Properties.Settings.Default.ThemeColor = StringResources.Get(7);
                    metroStyleManager1.Style = MetroFramework.MetroColorStyle.White;
                }
                else
                {
                    if (comboBox3.SelectedIndex == 2)
                    {
                        Properties.Settings.Default.ThemeColor = StringResources.Get(10);
                        metroStyleManager1.Style = MetroFramework.MetroColorStyle.Silver;
                    }
                    else
                    {
                        if (comboBox3.SelectedIndex == 3)
                        {
                            Properties.Settings.Default.ThemeColor = StringResources.Get(13);
                            metroStyleManager1.Style = MetroFramework.MetroColorStyle.Blue;
                        }
                        else
                        {
                            if (comboBox3.SelectedIndex == 4)
                            {
                                Properties.Settings.Default.ThemeColor = StringResources.Get(16);
                                metroStyleManager1.Style = MetroFramework.MetroColorStyle.Green;
                            }
                            else
                            {
                                if (comboBox3.SelectedIndex == 5)
                                {
                                    Properties.Settings.Default.ThemeColor = StringResources.Get(19);
                                    metroStyleManager1.Style = MetroFramework.MetroColorStyle.Lime;
                                }
                                else
                                {
                                    if (comboBox3.SelectedIndex == 6)
                                    {
                                        Properties.Settings.Default.ThemeColor = StringResources.Get(22);
                                        metroStyleManager1.Style = MetroFramework.MetroColorStyle.Teal;
                                    }
                                    else
                                    {
                                        if (comboBox3.SelectedIndex == 7)
                                        {
                                            Properties.Settings.Default.ThemeColor = StringResources.Get(25);
                                            metroStyleManager1.Style = MetroFramework.MetroColorStyle.Orange;
                                        }
                                        else
                                        {
                                            if (comboBox3.SelectedIndex == 8)
                                            {
                                                Properties.Settings.Default.ThemeColor = StringResources.Get(28);
                                                metroStyleManager1.Style = MetroFramework.MetroColorStyle.Brown;
                                            }
                                            else
                                            {
                                                if (comboBox3.SelectedIndex == 9)
                                                {
                                                    Properties.Settings.Default.ThemeColor = StringResources.Get(31);
                                                    metroStyleManager1.Style = MetroFramework.MetroColorStyle.Pink;
                                                }
                                                else
                                                {
                                                    if (comboBox3.SelectedIndex == 10)
                                                    {
                                                        Properties.Settings.Default.ThemeColor = StringResources.Get(36);
                                                        metroStyleManager1.Style = MetroFramework.MetroColorStyle.Magenta;
                                                    }
                                                    else
                                                    {
                                                        if (comboBox3.SelectedIndex == 11)
                                                        {
                                                            Properties.Settings.Default.ThemeColor = StringResources.Get(41);
                                                            metroStyleManager1.Style = MetroFramework.MetroColorStyle.Purple;
                                                        }
                                                        else
                                                        {
                                                            if (comboBox3.SelectedIndex == 12)
                                                            {
                                                                Properties.Settings.Default.ThemeColor = StringResources.Get(46);
                                                                metroStyleManager1.Style = MetroFramework.MetroColorStyle.Red;
                                                            }
                                                            else
                                                            {
                                                                // Index -1, or anything above 13, matches no branch,
                                                                // so neither the setting nor the Style changes.
                                                                if (comboBox3.SelectedIndex == 13)
                                                                {
                                                                    Properties.Settings.Default.ThemeColor = StringResources.Get(51);
                                                                    metroStyleManager1.Style = MetroFramework.MetroColorStyle.Yellow;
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
        }

        /// <summary>
        /// The one place where the settings changed in this form are written to disk.
        /// </summary>
        private void metroTextButton1_Click(object sender, EventArgs e)
        {
            // Must run before Restart. Restart ends this process, so any change that has not been
            // saved would be lost.
            Properties.Settings.Default.Save();
            // Starts a new instance that reads the saved settings. Its SettingsForm_Load then
            // rebuilds comboBox3 in the newly chosen language.
            Application.Restart();
        }

        /// <summary>
        /// Standard WinForms dispose: on an explicit dispose it releases the components container,
        /// including metroStyleManager1, before base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer, disposing is false and other managed objects must not
            // be touched, so only the base class runs then.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and metroStyleManager1 inside the components container and sets the
        /// manager's Owner to this form. It wires the three SelectedIndexChanged handlers, the
        /// button Click and Load. The default texts use the same keys as the first language branch,
        /// so before Load runs the form shows those strings. BeginInit and EndInit bracket the
        /// style manager's setup, and layout is suspended until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.metroStyleManager1 = new MetroStyleManager(this.components);
            this.metroTextButton1 = new MetroTextBox.MetroTextButton();
            this.label1 = new MetroLabel();
            this.comboBox3 = new MetroComboBox();
            this.languageComboBox = new MetroComboBox();
            this.comboBox4 = new MetroComboBox();
            this.label5 = new MetroLabel();
            this.label4 = new MetroLabel();
            ((ISupportInitialize)(this.metroStyleManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // metroStyleManager1
            // 
            this.metroStyleManager1.Owner = this;
            // 
            // metroTextButton1
            // 
            this.metroTextButton1.Image = null;
            this.metroTextButton1.Location = new Point(190, 359);
            this.metroTextButton1.Name = "metroTextButton1";
            this.metroTextButton1.Size = new Size(75, 23);
            this.metroTextButton1.TabIndex = 5;
            this.metroTextButton1.Text = StringResources.Get(20914);
            this.metroTextButton1.UseSelectable = true;
            this.metroTextButton1.UseVisualStyleBackColor = true;
            this.metroTextButton1.Click += new EventHandler(this.metroTextButton1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.label1.Location = new Point(46, 187);
            this.label1.Name = "label1";
            this.label1.Size = new Size(48, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = StringResources.Get(20934);
            // 
            // comboBox3
            // 
            this.comboBox3.FontWeight = MetroFramework.MetroComboBoxWeight.Bold;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.ItemHeight = 23;
            this.comboBox3.Location = new Point(156, 177);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(121, 29);
            this.comboBox3.TabIndex = 7;
            this.comboBox3.UseSelectable = true;
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // languageComboBox
            // 
            this.languageComboBox.FontWeight = MetroFramework.MetroComboBoxWeight.Bold;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.ItemHeight = 23;
            this.languageComboBox.Location = new Point(156, 105);
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new Size(121, 29);
            this.languageComboBox.TabIndex = 8;
            this.languageComboBox.UseSelectable = true;
            this.languageComboBox.SelectedIndexChanged += new EventHandler(this.languageComboBox_SelectedIndexChanged);
            // 
            // comboBox4
            // 
            this.comboBox4.FontWeight = MetroFramework.MetroComboBoxWeight.Bold;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.ItemHeight = 23;
            this.comboBox4.Location = new Point(156, 140);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(121, 29);
            this.comboBox4.TabIndex = 9;
            this.comboBox4.UseSelectable = true;
            this.comboBox4.SelectedIndexChanged += new EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.label5.Location = new Point(46, 150);
            this.label5.Name = "label5";
            this.label5.Size = new Size(55, 19);
            this.label5.TabIndex = 10;
            this.label5.Text = StringResources.Get(20923);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.label4.Location = new Point(46, 115);
            this.label4.Name = "label4";
            this.label4.Size = new Size(84, 19);
            this.label4.TabIndex = 11;
            this.label4.Text = StringResources.Get(20897);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(494, 405);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.languageComboBox);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.metroTextButton1);
            this.Name = "SettingsForm";
            this.Text = StringResources.Get(2449);
            this.Load += new EventHandler(this.SettingsForm_Load);
            ((ISupportInitialize)(this.metroStyleManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
