/*
 * Holds the state of a Metro-styled editor window. It declares a few byte buffers, path strings
 * and a column sorter, a large set of WinForms and MetroFramework control references, three
 * WinForms timers, and a P/Invoke binding to the GDI call that installs fonts from a block of
 * memory. The imports bring in SharpZipLib's tar and gzip readers next to the drawing and interop
 * namespaces. Form1 is partial, so every part of the class shares these fields as one object's
 * state, and any member in any part can read or replace them. Reference fields without an
 * initializer stay null until they are assigned.
 */
#region Libraries

using MetroFramework.Forms;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.GZip;
using App.Holders;
using System.Drawing.Drawing2D;
#endregion

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
        #region Variablen

        /// <summary>
        /// Raw bytes starting out null. Code that reads it must check for null first, because
        /// indexing or taking Length on a null array throws NullReferenceException.
        /// </summary>
        byte[] fontDataPrimary = null;
        /// <summary>
        /// Byte buffer that is also explicitly null. It stays null until a part of the class
        /// assigns an array, so readers must handle that case.
        /// </summary>
        byte[] fileHeader = null;
        /// <summary>
        /// Path string with no initializer, so it is null rather than empty until assigned. Path
        /// APIs such as File.Exists return false for null, but string methods called on it throw.
        /// </summary>
        string selectedFilePath;
        /// <summary>
        /// Sorter of a type defined outside the WinForms library. It has no initializer, so it is
        /// null until constructed.
        /// </summary>
        private ListViewColumnSorter columnSorter;
        /// <summary>
        /// Directory string that starts null. A dialog given a null InitialDirectory falls back to
        /// its own default location.
        /// </summary>
        string lastDirectory = null;

        // Store off custom font variables in the form
        public Font ROBOTO_MEDIUM_12, ROBOTO_BOLD_12;

        /// <summary>
        /// Single ListBox. SelectedIndex is -1 while no item is selected, so index-based lookups
        /// must check for that first.
        /// </summary>
        private ListBox resultsList;
        private Label headerLabel;
        private TextBox playerNameTextBox;
        private TextBox playerSurnameTextBox;
        private TextBox nationalityTextBox;
        private TextBox shirtNameTextBox;
        private TabControl mainTabControl;
        private TabPage attributesTabPage;
        private TabPage skillsTabPage;
        private TextBox birthYearTextBox;
        private TextBox heightTextBox;
        /// <summary>
        /// NumericUpDown controls hold decimal values. Setting Value outside Minimum..Maximum
        /// throws ArgumentOutOfRangeException, so out-of-range input must be clamped before
        /// assignment.
        /// </summary>
        private NumericUpDown numericUpDown01;
        private NumericUpDown numericUpDown02;
        private NumericUpDown numericUpDown03;
        private NumericUpDown numericUpDown04;
        private NumericUpDown numericUpDown05;
        private NumericUpDown numericUpDown06;
        private NumericUpDown numericUpDown07;
        /// <summary>
        /// More decimal spinners, declared in no particular order. The field names do not reflect
        /// their position in the layout.
        /// </summary>
        private NumericUpDown numRatingThree;
        private NumericUpDown numRatingTwo;
        private NumericUpDown numRatingFour;
        private NumericUpDown numRatingOne;
        private NumericUpDown RatingSpinner1;
        private NumericUpDown RatingSpinner2;
        private NumericUpDown RatingSpinner3;
        private NumericUpDown RatingSpinner4;
        private NumericUpDown RatingSpinner5;
        private NumericUpDown numColorSpinnerTwo;
        private NumericUpDown firstUpDown;
        private NumericUpDown minSpeedValue;
        private NumericUpDown numericUpDown20;
        private NumericUpDown fourthUpDown;
        private NumericUpDown fifthUpDown;
        private NumericUpDown numericUpDown23;
        private NumericUpDown RatingSpinner6;
        private NumericUpDown RatingSpinner7;
        private NumericUpDown RatingUpDown1;
        private NumericUpDown RatingUpDown2;
        private NumericUpDown RatingUpDown3;
        private NumericUpDown RatingUpDown4;
        private NumericUpDown RatingUpDown5;
        private NumericUpDown RatingUpDown6;
        private NumericUpDown numericUpDown32;
        private NumericUpDown numColorSpinnerOne;
        private TabPage ratingsTabPage;
        /// <summary>
        /// Plain WinForms ComboBox. SelectedIndex and SelectedItem are -1 and null while nothing is
        /// chosen.
        /// </summary>
        private ComboBox modeComboBox;
        /// <summary>
        /// Standard CheckBox. Checked is a bool, and CheckState is only needed when three-state
        /// mode is on.
        /// </summary>
        private CheckBox checkBox01;
        private GroupBox attributesGroupBox;
        private GroupBox groupAbilities;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch
        /// controls directly. A slow handler will block the window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer animationTimer;
        private GroupBox potentialGroupBox;
        private GroupBox contractGroupBox;
        private Label infoLabel01;
        private Label infoLabel02;
        private Label infoLabel03;
        private Label infoLabel04;
        private Label infoLabel05;
        private Label infoLabel06;
        private Label infoLabel07;
        private Label infoLabel08;
        private Label infoLabel09;
        private Label infoLabel10;
        private Label infoLabel11;
        private Label infoLabel12;
        private Label infoLabel13;
        /// <summary>
        /// PictureBox does not dispose the previous Image when a new one is assigned, so replaced
        /// bitmaps keep their GDI resources until disposed.
        /// </summary>
        private PictureBox portraitPictureBox;
        private NumericUpDown numericUpDown34;
        private TabPage detailsTabPage;
        private TabPage photoTabPage;
        private TextBox filePathTextBox;
        private Button HighlightButton;
        /// <summary>
        /// SaveFileDialog only returns the chosen FileName after ShowDialog reports OK. Creating
        /// and writing the file is left to the caller.
        /// </summary>
        private SaveFileDialog saveDialog;
        private Panel previewPanel;
        private PictureBox pbSlot4;
        private PictureBox pictureBox02;
        private PictureBox pbSlot6;
        private PictureBox pictureBox04;
        private PictureBox pbSlot3;
        private PictureBox footPicture;
        private PictureBox pbSlot2;
        private PictureBox pictureBox08;
        private PictureBox pbSlot1;
        private PictureBox pbSlot8;
        private PictureBox pbSlot7;
        private PictureBox pbSlot5;
        private PictureBox pbSlot9;
        /// <summary>
        /// Status bar whose items are the ToolStripStatusLabel and ToolStripProgressBar fields
        /// declared with it. Text set on those labels shows up in the strip.
        /// </summary>
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private MenuStrip mainMenuStrip;
        private ToolStripStatusLabel statusInfoLabel;
        private ToolStripStatusLabel statusTimeLabel;
        private PictureBox photoBox;
        /// <summary>
        /// A single ToolTip component can serve many controls, each given its text through
        /// SetToolTip.
        /// </summary>
        private ToolTip helpToolTip;

        // Metro
        private MetroFramework.Components.MetroStyleManager styleManager;
        /// <summary>
        /// MetroFramework counterparts of TabControl and TabPage. They are styled by the form's
        /// Metro theme rather than by the system look.
        /// </summary>
        private MetroTabControl mainTabs;
        private MetroTabPage metroPlayerTabPage;
        private MetroTabPage editTab;
        /// <summary>
        /// Metro checkboxes numbered in sequence. Each exposes the usual Checked property inherited
        /// from CheckBox.
        /// </summary>
        private MetroCheckBox metroCheckBox01;
        private MetroCheckBox metroCheckBox02;
        private MetroCheckBox metroCheckBox03;
        private MetroCheckBox metroCheckBox04;
        private MetroCheckBox metroCheckBox05;
        private MetroCheckBox metroCheckBox06;
        private MetroCheckBox metroCheckBox07;
        private MetroCheckBox metroCheckBox08;
        /// <summary>
        /// Two MetroLabels that sit among the checkbox fields. Their text is not tied to the
        /// checkboxes by anything declared here.
        /// </summary>
        private MetroLabel labelAbilityCount;
        private MetroLabel labelSkillCount;
        private MetroCheckBox metroCheckBox09;
        private MetroCheckBox metroCheckBox10;
        private MetroCheckBox metroCheckBox11;
        private MetroCheckBox metroCheckBox12;
        private MetroCheckBox metroCheckBox13;
        private MetroCheckBox metroCheckBox14;
        private MetroCheckBox metroCheckBox15;
        private MetroCheckBox metroCheckBox16;
        private MetroCheckBox metroCheckBox17;
        private MetroCheckBox metroCheckBox18;
        private MetroCheckBox metroCheckBox19;
        private MetroCheckBox metroCheckBox20;
        private MetroCheckBox metroCheckBox21;
        private MetroCheckBox metroCheckBox22;
        private MetroCheckBox metroCheckBox23;
        private MetroCheckBox metroCheckBox24;
        private MetroCheckBox metroCheckBox25;
        private MetroCheckBox metroCheckBox26;
        private MetroCheckBox metroCheckBox27;
        private MetroCheckBox metroCheckBox28;
        private MetroCheckBox metroCheckBox29;
        private MetroCheckBox metroCheckBox30;
        private MetroCheckBox metroCheckBox31;
        private MetroCheckBox metroCheckBox32;
        private MetroCheckBox metroCheckBox33;
        private MetroCheckBox metroCheckBox34;
        private MetroCheckBox metroCheckBox35;
        private MetroLabel metroLabel03;
        private MetroLabel metroLabel04;
        private MetroLabel metroLabel05;
        private MetroLabel metroLabel06;
        private MetroLabel metroLabel07;
        private MetroLabel metroLabel08;
        private MetroLabel metroLabel09;
        private MetroLabel metroLabel10;
        private MetroLabel metroLabel11;
        private MetroLabel metroLabel12;
        private MetroLabel metroLabel13;
        private MetroLabel metroLabel14;
        private MetroLabel metroLabel15;
        private MetroLabel metroLabel16;
        private MetroLabel metroLabel17;
        private MetroLabel metroLabel18;
        private MetroLabel metroLabel19;
        private MetroLabel metroLabel20;
        private MetroLabel metroLabel21;
        private MetroLabel metroLabel22;
        private MetroLabel metroLabel23;
        private MetroLabel metroLabel24;
        private MetroLabel metroLabel25;
        private MetroLabel metroLabel26;
        private MetroLabel metroLabel27;
        private MetroLabel metroLabel28;
        private MetroLabel metroLabel29;
        private MetroLabel metroLabel30;
        private MetroLabel metroLabel31;
        private MetroLabel metroLabel32;
        private MetroLabel metroLabel33;
        private MetroLabel metroLabel34;
        private MetroLabel metroLabel35;
        private MetroLabel metroLabel36;
        private MetroLabel metroLabel37;
        private MetroLabel metroLabel38;
        private MetroLabel metroLabel39;
        private MetroLabel metroLabel40;
        private MetroLabel metroLabel41;
        /// <summary>
        /// MetroLabel, even though the infoLabel01..infoLabel13 fields above are plain WinForms
        /// Labels.
        /// </summary>
        private MetroLabel infoLabel;
        private MetroComboBox metroComboBox01;
        private MetroTextBox inputTextBox;
        private MetroTextBox metroTextBox02;
        private MetroTextBox metroTextBox03;
        private MetroTextBox downloadUrlBox;
        private MetroLink helpLink;
        private MetroLink metroLink02;
        private MetroComboBox metroComboBox02;
        private MetroComboBox imageTypeComboBox;
        /// <summary>
        /// MetroTextButton is a type nested inside MetroTextBox, hence the qualified name.
        /// </summary>
        private MetroTextBox.MetroTextButton metroTextButton01;
        private MetroTextBox.MetroTextButton metroTextButton02;
        private MetroTextBox metroTextBox05;
        private MetroTextBox metroTextBox06;
        /// <summary>
        /// MetroContextMenu is a ContextMenuStrip subclass, and the ToolStripMenuItem fields that
        /// follow are the kind of item it holds. Which item belongs to which menu is not stated
        /// here.
        /// </summary>
        private MetroContextMenu LinkOneMenu;
        private ToolStripMenuItem menuItem01;
        private ToolStripMenuItem menuItem02;
        private ToolStripMenuItem menuItem03;
        private MetroLink LinkOne;
        private MetroLink LinkFour;
        private MetroLink LinkThree;
        private MetroLink LinkTwo;
        private MetroContextMenu LinkTwoMenu;
        private ToolStripMenuItem menuItem04;
        private ToolStripMenuItem menuItem05;
        private MetroContextMenu LinkThreeMenu;
        private ToolStripMenuItem menuItem06;
        private MetroContextMenu LinkFourMenu;
        private ToolStripMenuItem menuItem07;
        private ToolStripMenuItem menuItem08;
        private ToolStripMenuItem menuItem09;
        private ToolStripMenuItem menuItem10;
        private MetroTextBox.MetroTextButton metroTextButton03;
        private MetroTextBox.MetroTextButton metroTextButton04;
        /// <summary>
        /// Internal rather than private, so other classes in the same assembly that hold a Form1
        /// reference can reach this text box.
        /// </summary>
        internal MetroTextBox ClipboardTextBox;
        private MetroLabel detailLabel;
        private TextBox textBox01;
        private PictureBox pictureBox15;
        private MetroLabel metroLabel44;
        /// <summary>
        /// Second WinForms timer. It also ticks on the UI thread and does nothing until Enabled is
        /// set or Start is called.
        /// </summary>
        private System.Windows.Forms.Timer previewTimer;
        private NumericUpDown numericUpDown35;
        /// <summary>
        /// Progress bar of a custom control type, separate from the ToolStripProgressBar in the
        /// status strip.
        /// </summary>
        private iTalk_ProgressBar loadProgressBar;
        private NumericUpDown RatingUpDown7;
        private TextBox textBox02;
        private Label label01;
        private Button button01;
        /// <summary>
        /// Spinner for a count. NumericUpDown's default range is 0 to 100, so larger counts need
        /// Maximum raised before Value is set.
        /// </summary>
        private NumericUpDown itemCountNumeric;
        /// <summary>
        /// Long run of numbered spinners. Each follows the same Minimum..Maximum rule for
        /// assignments.
        /// </summary>
        private NumericUpDown numericUpDown38;
        private NumericUpDown numericUpDown39;
        private NumericUpDown numericUpDown40;
        private NumericUpDown numericUpDown41;
        private NumericUpDown numericUpDown42;
        private NumericUpDown numericUpDown43;
        private NumericUpDown numericUpDown44;
        private NumericUpDown numericUpDown45;
        private NumericUpDown numericUpDown46;
        private NumericUpDown numericUpDown47;
        private NumericUpDown numericUpDown48;
        private NumericUpDown numericUpDown49;
        private NumericUpDown numericUpDown50;
        private NumericUpDown numericUpDown51;
        private NumericUpDown numericUpDown52;
        private NumericUpDown numericUpDown53;
        private NumericUpDown numericUpDown54;
        private NumericUpDown numericUpDown55;
        private NumericUpDown numericUpDown56;
        private NumericUpDown numericUpDown57;
        private NumericUpDown numericUpDown58;
        private NumericUpDown numericUpDown59;
        private NumericUpDown numericUpDown60;
        private NumericUpDown numericUpDown61;
        private NumericUpDown numericUpDown62;
        private NumericUpDown numericUpDown63;
        private NumericUpDown numericUpDown64;
        private NumericUpDown numericUpDown65;
        private NumericUpDown numericUpDown66;
        private NumericUpDown numericUpDown67;
        private NumericUpDown numericUpDown68;
        private NumericUpDown numericUpDown69;
        private NumericUpDown numericUpDown70;
        private NumericUpDown numericUpDown71;
        private NumericUpDown numericUpDown72;
        private NumericUpDown numericUpDown73;
        private NumericUpDown numericUpDown74;
        private NumericUpDown numericUpDown75;
        private NumericUpDown numericUpDown76;
        private NumericUpDown numericUpDown77;
        private NumericUpDown numericUpDown78;
        private NumericUpDown numericUpDown79;
        private NumericUpDown numericUpDown80;
        private NumericUpDown numericUpDown81;
        private NumericUpDown numericUpDown82;
        private NumericUpDown numericUpDown83;
        private NumericUpDown numericUpDown84;
        private NumericUpDown numericUpDown85;
        private NumericUpDown numericUpDown86;
        private NumericUpDown numericUpDown87;
        private NumericUpDown numericUpDown88;
        private NumericUpDown numericUpDown89;
        private NumericUpDown numericUpDown90;
        private NumericUpDown numericUpDown91;
        private NumericUpDown numericUpDown92;
        private NumericUpDown numericUpDown93;
        private NumericUpDown numericUpDown94;
        private NumericUpDown numericUpDown95;
        private NumericUpDown numericUpDown96;
        private NumericUpDown numericUpDown97;
        private NumericUpDown numericUpDown98;
        private NumericUpDown numericUpDown99;
        private NumericUpDown numericUpDown100;
        private NumericUpDown numericUpDown101;
        private NumericUpDown numericUpDown102;
        private NumericUpDown numericUpDown103;
        private NumericUpDown numericUpDown104;
        /// <summary>
        /// GroupBox containers only group and caption child controls. They hold no values of their
        /// own.
        /// </summary>
        private GroupBox ratingsGroupBox;
        private MetroLabel metroLabel45;
        private MetroLabel metroLabel46;
        private MetroLabel metroLabel47;
        private MetroLabel metroLabel48;
        private MetroLabel metroLabel49;
        private MetroLabel metroLabel50;
        private MetroLabel metroLabel51;
        private MetroComboBox metroComboBox04;
        private PictureBox pictureBox16;
        private MetroLabel metroLabel52;
        private TextBox textBox03;
        private TextBox textBox04;
        private NumericUpDown numericUpDown106;
        private NumericUpDown numericUpDown107;
        private NumericUpDown numericUpDown108;
        private MetroComboBox metroComboBox05;
        private MetroLabel metroLabel53;
        private NumericUpDown numericUpDown109;
        private NumericUpDown numericUpDown110;
        private Label label02;
        private NumericUpDown numericUpDown111;
        private NumericUpDown numericUpDown112;
        private NumericUpDown numericUpDown113;
        private TextBox textBox05;
        private MetroLabel metroLabel54;
        private Label label03;
        private MetroLabel metroLabel55;
        private TextBox textBox06;
        private TextBox textBox07;
        private TextBox textBox08;
        private TextBox textBox09;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private PictureBox pictureBox17;
        private PictureBox pictureBox18;
        private MetroContextMenu metroContextMenu05;
        private ToolStripMenuItem menuItem11;
        private ToolStripMenuItem menuItem12;
        private ToolStripMenuItem menuItem13;
        private NumericUpDown numericUpDown114;
        private NumericUpDown numericUpDown115;
        private NumericUpDown numericUpDown116;
        private NumericUpDown numericUpDown117;
        private NumericUpDown numericUpDown118;
        private NumericUpDown numericUpDown119;
        private Button button02;
        /// <summary>
        /// ListView with the column headers declared right after it. Columns only show when View is
        /// Details, and each item's SubItems fill the columns after the first.
        /// </summary>
        private ListView playerListView;
        private ColumnHeader columnHeader01;
        private ColumnHeader columnHeader02;
        private ColumnHeader columnHeader03;
        private TextBox nameTextBox;
        private TextBox codeTextBox;
        private ColumnHeader columnHeader04;
        private TextBox indexTextBox;
        private Button button03;
        /// <summary>
        /// Setting Value on a ToolStripProgressBar outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException, just as on NumericUpDown.
        /// </summary>
        private ToolStripProgressBar StatusProgressBar;
        /// <summary>
        /// Menu items that belong to the MenuStrip or context menus. Their Click events carry the
        /// actions.
        /// </summary>
        private ToolStripMenuItem menuItem14;
        private ToolStripMenuItem menuItem15;
        private ToolStripMenuItem menuItem16;
        private ToolStripMenuItem menuItem17;
        private Button button04;
        private ToolStripMenuItem menuItem18;
        private ToolStripMenuItem menuItem19;
        private ToolStripMenuItem menuItem20;
        private ToolStripMenuItem menuItem21;
        private ToolStripMenuItem menuItem22;
        /// <summary>
        /// Plain ComboBox declared next to several MetroComboBoxes. Both kinds report -1 from
        /// SelectedIndex when empty.
        /// </summary>
        private ComboBox categoryCombo;
        private MetroComboBox metroComboBox06;
        private MetroComboBox metroComboBox07;
        private MetroComboBox footCombo;
        private MetroComboBox metroComboBox09;
        /// <summary>
        /// Nine MetroComboBoxes whose names mostly share the cbSlot prefix. Two of them are named
        /// ageCombo and footCombo.
        /// </summary>
        private MetroComboBox cbSlot1;
        private MetroComboBox cbSlot2;
        private MetroComboBox cbSlot3;
        private MetroComboBox cbSlot4;
        private MetroComboBox cbSlot5;
        private MetroComboBox cbSlot6;
        private MetroComboBox cbSlot7;
        private MetroComboBox ageCombo;
        private MetroComboBox cbSlot9;
        private MetroTabPage kitTab;
        /// <summary>
        /// Public, unlike almost every other control here, so any code holding the form can read or
        /// change this PictureBox.
        /// </summary>
        public PictureBox pbSkinColor;
        /// <summary>
        /// Index spinner whose Value is a decimal. Using it as an array or list index needs a
        /// conversion to int and a bounds check.
        /// </summary>
        private NumericUpDown IndexUpDown;
        private Button button05;
        /// <summary>
        /// Second ListView with three column headers. It follows the same Details-view rules as the
        /// player list.
        /// </summary>
        private ListView EntryListView;
        private ColumnHeader columnHeader05;
        private ColumnHeader columnHeader06;
        private ColumnHeader columnHeader07;
        private Label HexValueLabel;
        private Label OffsetLabel;
        private MetroComboBox TypeComboBox;
        private GroupBox OptionsGroupBox;
        private Label label06;
        private GroupBox groupBox07;
        private PictureBox pbHairStyle;
        private MetroComboBox SubTypeComboBox;
        private ToolStripMenuItem menuItem23;
        private Button button06;
        private Label SecondValueLabel;
        private Label FirstValueLabel;
        private ListBox listBox02;
        /// <summary>
        /// Spinner for a limit value. Its Minimum and Maximum bound whatever is assigned to it.
        /// </summary>
        private NumericUpDown limitBox;
        private MetroButton metroButton01;
        private MetroButton metroButton02;
        private NumericUpDown numericUpDown122;
        private Label label09;
        private Label label10;
        private MetroLabel metroLabel56;
        private MetroComboBox metroComboBox21;
        private TextBox textBox18;
        private MetroLabel metroLabel57;
        private MetroLabel metroLabel58;
        private PictureBox pictureBox20;
        /// <summary>
        /// Custom control types whose code does not appear here. They are held as plain references.
        /// </summary>
        private QuatenoStarControl starControl;
        private GaugeControl dataLoader;
        /// <summary>
        /// Third UI-thread WinForms timer. Stopping it in its own Tick handler prevents a repeat
        /// when one tick is enough.
        /// </summary>
        private System.Windows.Forms.Timer saveTimer;
        private MetroButton metroButton03;
        /// <summary>
        /// Static, so one delegate is shared by every Form1 instance and survives between them.
        /// Invoking it while it is still null throws NullReferenceException.
        /// </summary>
        private static Func<byte, string> byteToStringConverter;

        #endregion

        /// <summary>
        /// Binds to GDI's AddFontMemResourceEx, which installs the fonts contained in a memory
        /// image for this process only. pbFont points at the font bytes and cbFont gives their
        /// length. pdv must be IntPtr.Zero, and the font count is passed by reference. A zero
        /// return handle means failure. A managed byte[] must be pinned or copied to unmanaged
        /// memory to get the IntPtr, and fonts added this way stay installed until
        /// RemoveFontMemResourceEx or process exit.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "AddFontMemResourceEx")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);
    }
}
