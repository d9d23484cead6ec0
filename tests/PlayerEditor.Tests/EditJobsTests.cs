/*
 * UI tests that drive a live Form1 through controls looked up by name. Each test wraps its body in
 * With, which builds the form inside Gui.Run and disposes it afterwards. The tests then set
 * values, click menu items and buttons, and check control state, saved settings and the bytes of
 * files in Gui.Dir. Some tests prepare an edit file with Gui.PutEditFile before the form starts.
 * The settings test writes the default values back in a finally block so later tests start from
 * them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Holders;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using PES_2017_Player_Editor;
using PES_2017_Player_Editor.Properties;
using Xunit;

namespace PlayerEditor.Tests
{
	public class EditJobsTests
	{
		/// <summary>
		/// The nine fixed rating spinners plus RatingUpDown1..7 and RatingSpinner1..7, 23 in all.
		/// The colour-band and plus/minus tests walk every one.
		/// </summary>
		static readonly string[] Ratings = new[] { "numColorSpinnerOne", "numColorSpinnerTwo", "firstUpDown", "minSpeedValue",
			"numericUpDown20", "fourthUpDown", "fifthUpDown", "numericUpDown23", "numericUpDown32" }
			.Concat(Enumerable.Range(1, 7).SelectMany(i => new[] { "RatingUpDown" + i, "RatingSpinner" + i })).ToArray();

		/// <summary>
		/// Button.PerformClick does nothing for a button that cannot be selected, such as one on an
		/// unselected tab page. That is why Press callers on detailsTabPage call Tab first. Opened
		/// takes the most recently opened form of a type.
		/// </summary>
		static T F<T>(object owner, string name) => Gui.Get<T>(owner, name);
		static NumericUpDown N(Form1 f, string name) => Gui.Get<NumericUpDown>(f, name);
		static void Press(Form1 f, string button) => F<Button>(f, button).PerformClick();
		static void Tab(Form1 f, string page) => F<TabControl>(f, "mainTabControl").SelectedTab = F<TabPage>(f, page);
		static T Opened<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

		/// <summary>
		/// The using disposes the form even when an assertion throws inside the test body.
		/// </summary>
		static void With(Action<Form1> test)
		{
			Gui.Run(() => { using (var f = Gui.Start()) test(f); });
		}

		[Fact]
		public void LanguageSwitchTranslatesAndBack()
		{
			With(f =>
			{
				var mode = F<ComboBox>(f, "modeComboBox");
				var tips = F<ToolTip>(f, "helpToolTip");
				// The delegate reads two captions and three tooltips fresh on each call, so the
				// same check runs after each language switch.
				Func<string[]> texts = () => new[] { F<Control>(f, "groupAbilities").Text, F<Control>(f, "editTab").Text,
					tips.GetToolTip(F<Control>(f, "starControl")), tips.GetToolTip(F<Control>(f, "helpLink")), tips.GetToolTip(F<Control>(f, "metroLink02")) };
				// Index 1 is expected to give Turkish texts. Switching back to 0 proves the
				// English texts, tooltips included, are restored rather than left translated.
				mode.SelectedIndex = 1;
				Assert.Equal(new[] { "Oyuncu Becerileri", "Oyuncu İstatistikleri", "Yıldız puanı için bir yıldıza tıklayın",
					"Bu oyuncunun sayfasını aç", "Bağlı ID'nin sayfasını aç" }, texts());
				mode.SelectedIndex = 0;
				Assert.Equal(new[] { "Player Skills", "Player Stats", "Click a star to set the star rating",
					"Open this player's page", "Open the linked ID's page" }, texts());
			});
		}

		[Fact]
		public void SettingsWindowStoresLanguageThemeAndColour()
		{
			With(f =>
			{
				// Settings persist outside this process. The finally block writes the defaults
				// back so a failure here cannot leave other tests running in Turkish with a dark
				// theme.
				try
				{
					Gui.Click(f, "menuItem06");
					var s = Opened<SettingsForm>();
					Assert.Equal("Settings", s.Text);
					F<ComboBox>(s, "languageComboBox").SelectedIndex = 1;
					// comboBox4 index 1 is expected to select the dark theme and comboBox3 index 4
					// the green accent, and the title changes to Turkish at once.
					F<ComboBox>(s, "comboBox4").SelectedIndex = 1;
					F<ComboBox>(s, "comboBox3").SelectedIndex = 4;
					var styles = F<MetroStyleManager>(s, "metroStyleManager1");
					Assert.Equal(("Ayarlar", MetroThemeStyle.Dark, MetroColorStyle.Green), (s.Text, styles.Theme, styles.Style));
					s.Close();
					// Reopening the window checks that it loads the choices back from the stored
					// settings rather than keeping them only in the closed form.
					Gui.Click(f, "menuItem06");
					s = Opened<SettingsForm>();
					Assert.Equal(("Ayarlar", 1, 1, 4), (s.Text, F<ComboBox>(s, "languageComboBox").SelectedIndex,
						F<ComboBox>(s, "comboBox4").SelectedIndex, F<ComboBox>(s, "comboBox3").SelectedIndex));
					s.Close();
					Settings.Default.Save();
					Settings.Default.Reload();
					// After Save and Reload the stored strings are "1", "1" and "5": the colour
					// setting holds one more than the combo index of 4.
					Assert.Equal(("1", "1", "5"), (Settings.Default.Language, Settings.Default.ThemeMode2, Settings.Default.ThemeColor));
				}
				finally
				{
					Settings.Default.Language = "0";
					Settings.Default.ThemeMode2 = "0";
					Settings.Default.ThemeColor = "4";
					Settings.Default.Save();
				}
			});
		}

		/// <summary>
		/// Splits EDIT00000000.bin into 192-byte records and decodes each record's 46-byte field at
		/// offset 144 up to its first zero. Integer division drops a trailing partial record, so
		/// 400 bytes give two names.
		/// </summary>
		static string[] FileNames()
		{
			var data = File.ReadAllBytes(Path.Combine(Gui.Dir, "EDIT00000000.bin"));
			return Enumerable.Range(0, data.Length / 192).Select(i => Encoding.UTF8.GetString(data, i * 192 + 144, 46).Split('\0')[0]).ToArray();
		}

		[Fact]
		public void NameCaseToolsRewriteListAndFile()
		{
			Gui.PutEditFile(Gui.Records((1, "jOHN smith", "A"), (2, "SMITH jones", "B")));
			With(f =>
			{
				Gui.Click(f, "menuItem01");
				var list = F<ListView>(f, "playerListView");
				// Clicks one case tool while answering its prompts, then compares list column 1
				// and the file's names, each joined with '|'.
				Action<string, string, string> tool = (item, inList, inFile) =>
				{
					Gui.Answering(() => Gui.Click(f, item));
					Assert.Equal(inList, string.Join("|", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.TrimEnd('\0'))));
					Assert.Equal(inFile, string.Join("|", FileNames()));
				};
				// Each step starts from the previous output. menuItem21 turns "jOHN smith" into
				// "JOHN Smith", and menuItem20 lower-cases all but the first letter. menuItem18
				// changes only the list, while menuItem22 and menuItem19 change list and file
				// alike.
				tool("menuItem21", "JOHN Smith|SMITH Jones", "JOHN Smith|SMITH Jones");
				tool("menuItem20", "John smith|Smith jones", "John smith|Smith jones");
				tool("menuItem18", "JOHN SMITH|SMITH JONES", "John smith|Smith jones");
				tool("menuItem22", "JOHN SMITH|SMITH JONES", "JOHN SMITH|SMITH JONES");
				tool("menuItem20", "John smith|Smith jones", "John smith|Smith jones");
				tool("menuItem19", "JOHN SMITH|SMITH JONES", "JOHN SMITH|SMITH JONES");
				// A name edited straight into the list with braces is expected to pass through
				// menuItem22 unchanged, both in the list and in the file.
				list.Items[1].SubItems[1].Text = "ali {veli}";
				tool("menuItem22", "JOHN SMITH|ali {veli}", "JOHN SMITH|ali {veli}");
				// An empty name is expected to stay empty under menuItem20 without stopping the
				// other row, which stays "ali {veli}".
				list.Items[0].SubItems[1].Text = "";
				tool("menuItem20", "|ali {veli}", "|ali {veli}");
			});
		}

		[Fact]
		public void TypeListLoadsTypeIni()
		{
			With(f =>
			{
				// The first click's prompts are discarded. The second load is expected to show one
				// "Player list" prompt and leave the four Type.ini rows once, not added twice.
				Gui.Answering(() => Gui.Click(f, "menuItem16"));
				var seen = Gui.Answering(() => Gui.Click(f, "menuItem16"));
				var rows = F<ListView>(f, "playerListView").Items.Cast<ListViewItem>()
					.Select(i => string.Join(";", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
				Assert.Equal(new[] { "1;GK;GOALKEEPER", "2;CB;CENTRE BACK", "3;CMF;CENTRE MIDFIELDER", "4;CF;CENTRE FORWARD" }, rows);
				Assert.Equal(new[] { "Player list" }, seen);
				// SaveToFile writes the list back into the file's records (192 bytes apart) and keeps its first line.
				var ini = Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(Gui.Dir, "Data", "Type.ini")));
				// Positions follow the 192-byte stride. Row 1's code sits at 144 and its name at
				// 98, row 4's code at 720 = 3·192 + 144 and its name at 674 = 3·192 + 98, and 768
				// bytes is exactly four records.
				Assert.Equal(("1;GK;", "GK", "CB", "CMF", "CF", "GOALKEEPER", "CENTRE FORWARD", 768), (ini.Substring(0, 5), ini.Substring(144, 2),
					ini.Substring(336, 2), ini.Substring(528, 3), ini.Substring(720, 2), ini.Substring(98, 10), ini.Substring(674, 14), ini.Length));
			});
		}

		[Fact]
		public void NationalityAndCountReadTheIdFromEdit10()
		{
			With(f =>
			{
				F<ComboBox>(f, "metroComboBox02").SelectedIndex = 3;
				F<ComboBox>(f, "metroComboBox04").SelectedIndex = 5;
				// Selecting index 3 and index 5 is expected to set these two spinners to 4 and 6.
				Assert.Equal((4m, 6m), (N(f, "numericUpDown38").Value, N(f, "itemCountNumeric").Value));
			});
		}

		[Fact]
		public void RatingColourBandsAndTheirBounds()
		{
			Color top = Color.FromArgb(0, 249, 136), c90 = Color.FromArgb(87, 255, 66), c80 = Color.FromArgb(171, 254, 14),
				c70 = Color.FromArgb(233, 217, 7), c60 = Color.FromArgb(226, 166, 10), low = Color.FromArgb(232, 53, 59);
			// RatingUpDown1..7 keep 95 in the 90 band (only above 95 is top); the others start the top band at 95.
			var bands = new[] { (99, top, top), (96, top, top), (95, top, c90), (94, c90, c90), (90, c90, c90), (89, c80, c80),
				(80, c80, c80), (79, c70, c70), (70, c70, c70), (69, c60, c60), (60, c60, c60), (59, low, low), (40, low, low) };
			With(f =>
			{
				foreach (var name in Ratings)
				{
					var n = N(f, name);
					// RatingUpDown and numColor spinners show the band as BackColor; the rest show
					// it as ForeColor.
					bool upDown = name.StartsWith("RatingUpDown"), back = upDown || name.StartsWith("numColor");
					foreach (var (v, a, b) in bands)
					{
						n.Value = v;
						// ToArgb is compared because Color equality also compares names, so a
						// named and an unnamed colour with equal channels would differ.
						Assert.True((upDown ? b : a).ToArgb() == (back ? n.BackColor : n.ForeColor).ToArgb(), name + " at " + v);
					}
				}
			});
		}

		[Fact]
		public void SkillCapsLockAtTenAndFive()
		{
			With(f =>
			{
				// Abilities cap at 10 of 28 boxes and skills at 5 of 7. One below the cap all
				// boxes stay enabled. Reaching the cap disables exactly the unchecked ones and
				// puts the count first in the label. Unchecking one enables all again.
				foreach (var (group, cap, label) in new[] { ("groupAbilities", 10, "labelAbilityCount"), ("attributesGroupBox", 5, "labelSkillCount") })
				{
					var boxes = F<Control>(f, group).Controls.OfType<CheckBox>().ToList();
					Assert.Equal(cap == 10 ? 28 : 7, boxes.Count);
					for (int i = 0; i < cap - 1; i++) boxes[i].Checked = true;
					Assert.All(boxes, b => Assert.True(b.Enabled));
					boxes[cap - 1].Checked = true;
					Assert.StartsWith(cap + "\r\n", F<Control>(f, label).Text);
					Assert.All(boxes, b => Assert.Equal(b.Checked, b.Enabled));
					boxes[0].Checked = false;
					Assert.All(boxes, b => Assert.True(b.Enabled));
				}
			});
		}

		[Fact]
		public void PlusMinusStepStopsAt99And40()
		{
			With(f =>
			{
				var all = Ratings.Select(r => N(f, r)).ToList();
				N(f, "limitBox").Value = 5;
				// With a step of 5, 94 goes to 99 and 45 to 40, but 95 and 44 stay where they are.
				// A step that would pass 99 or 40 is skipped, not clamped.
				foreach (var (button, from, to) in new[] { ("metroButton01", 94, 99), ("metroButton01", 95, 95), ("metroButton02", 45, 40), ("metroButton02", 44, 44) })
				{
					all.ForEach(n => n.Value = from);
					Press(f, button);
					Assert.All(all, n => Assert.True(n.Value == to, n.Name + " " + button + " from " + from));
				}
			});
		}

		[Fact]
		public void GaugeAndOverallCounterFollowTheRatings()
		{
			// Two records are loaded so that selecting row 1 below triggers loading a player.
			Gui.PutEditFile(Gui.Records((1, "A", "B"), (2, "C", "D")));
			With(f =>
			{
				Gui.Click(f, "menuItem01");
				var set = new[] { ("firstUpDown", 50), ("minSpeedValue", 45), ("fourthUpDown", 47), ("RatingUpDown1", 44), ("RatingUpDown3", 48), ("RatingSpinner5", 43) };
				foreach (var (name, v) in set) N(f, name).Value = v;
				F<ListBox>(f, "resultsList").SelectedIndex = 1;
				var g = F<GaugeControl>(f, "dataLoader");
				// The gauge's values are read in the order Value3, Value1, Value2, Value4, Value5,
				// Value6, and are expected to equal the six ratings set above, in the order they
				// were set.
				Func<long[]> gauge = () => new[] { g.Value3, g.Value1, g.Value2, g.Value4, g.Value5, g.Value6 };
				var counter = N(f, "numericUpDown35");
				var overall = int.Parse(F<Control>(f, "metroLabel44").Text);
				// Pumps messages at most 200 times until the gauge and the counter have caught up,
				// because they do not update synchronously. The asserts then expect previewTimer
				// to have stopped and the progress bar to equal the overall.
				for (int i = 0; i < 200 && (gauge()[0] != 50 || counter.Value != overall); i++) Gui.Pump();
				Assert.Equal(set.Select(s => (long)s.Item2), gauge());
				Assert.Equal((overall, overall, false), ((int)counter.Value, F<iTalk_ProgressBar>(f, "loadProgressBar").Value, F<Timer>(f, "previewTimer").Enabled));
			});
		}

		[Fact]
		public void StarRatingGoesToTheNumber()
		{
			With(f =>
			{
				// The click goes straight to OnMouseClick at x 105, which the control's layout is
				// expected to place in the fourth star. metroButton03 should then carry 4 into
				// numericUpDown44.
				Gui.Call(F<QuatenoStarControl>(f, "starControl"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 105, 15, 0));
				Press(f, "metroButton03");
				Assert.Equal(4m, N(f, "numericUpDown44").Value);
			});
		}

		[Fact]
		public void AboutAndBinCheckWindowsOpen()
		{
			With(f =>
			{
				// Each window must be visible after its menu click and is closed before the next,
				// so none outlives the test form.
				Gui.Click(f, "menuItem09");
				var about = Opened<Form2>();
				Assert.True(about.Visible);
				about.Close();
				Gui.Click(f, "menuItem23");
				var bin = Opened<Form5>();
				Assert.True(bin.Visible);
				bin.Close();
			});
		}

		[Fact]
		public void NameKeysAreUpperCasedAndTurkishLettersMapped()
		{
			With(f =>
			{
				Tab(f, "detailsTabPage");
				foreach (var name in new[] { "metroTextBox05", "metroTextBox06" })
				{
					var box = F<MetroTextBox>(f, name).TextBox;
					foreach (char c in "çşğüöiİý7")
						Gui.Call(box, "WndProc", Message.Create(box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero));
					Assert.Equal("CSGUOIIY", box.Text);
				}
			});
		}

		[Fact]
		public void PasteTakesTheClipboardText()
		{
			With(f =>
			{
				Tab(f, "detailsTabPage");
				// Clipboard.SetText throws unless the calling thread is STA. metroTextButton04 is
				// expected to copy the clipboard text into ClipboardTextBox.
				Clipboard.SetText("Pasted name");
				Press(f, "metroTextButton04");
				Assert.Equal("Pasted name", F<Control>(f, "ClipboardTextBox").Text);
			});
		}

		/// <summary>
		/// libc calls that point this process's standard output, descriptor 1, at a file. Like the
		/// /proc scan below, they tie the test to a Unix-like system.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libc")] static extern int open(string path, int flags, int mode);
		[System.Runtime.InteropServices.DllImport("libc")] static extern int dup(int fd);
		[System.Runtime.InteropServices.DllImport("libc")] static extern int dup2(int fd, int to);
		[System.Runtime.InteropServices.DllImport("libc")] static extern int close(int fd);

		[Fact]
		public void KitToolButtonRunsCTotem()
		{
			// The stand-in prints a line on the standard output it inherits: send ours to a file meanwhile.
			string log = Path.Combine(Gui.Dir, "ctotem.out"), me = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
			// dup keeps the original standard output so the finally block can restore it with dup2
			// and close both descriptors.
			int file = open(log, 0x241, 420), stdout = dup(1);
			dup2(file, 1);
			bool ran;
			try
			{
				With(f => { Tab(f, "detailsTabPage"); Press(f, "HighlightButton"); });
				// The program the button starts inherits descriptor 1, so its line lands in the
				// log. The wait gives up after 10 seconds.
				ran = System.Threading.SpinWait.SpinUntil(() => File.ReadAllText(log).Contains("C-Totem stand-in started."), 10000);
			}
			finally { dup2(stdout, 1); close(stdout); close(file); }
			Assert.True(ran);
			// Looks for a process whose command line names C-Totem.exe and whose parent id is this
			// test process; the parent id is the fourth stat field, taken after the ')' that
			// closes the name. Unreadable or vanished entries count as no match. The test passes
			// once no such child remains within 10 seconds.
			Func<bool> running = () => Directory.GetDirectories("/proc").Any(d =>
				{ try { return File.ReadAllText(d + "/cmdline").Contains("C-Totem.exe") && File.ReadAllText(d + "/stat").Split(')')[1].Split(' ')[2] == me; } catch { return false; } });
			Assert.True(System.Threading.SpinWait.SpinUntil(() => !running(), 10000));
		}
	}
}
