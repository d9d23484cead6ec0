/*
 * Checks what Form1's Load sets up: the first mode selected, the nationality list, the Light theme
 * with Blue style, and the Roboto fonts. It then calls AssemblyLoader's private WriteTempFile by
 * reflection and checks that the bytes reach a file on disk.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Holders;
using PES_2017_Player_Editor;
using Xunit;

namespace PlayerEditor.Tests
{
	public class StartTests
	{
		[Fact]
		public void LoadFillsNationalitiesAndLanguage()
		{
			Gui.Run(() =>
			{
				using (var form = Gui.Start())
				{
					Assert.Equal(0, Gui.Get<ComboBox>(form, "modeComboBox").SelectedIndex);
					Assert.Equal("England", Gui.Get<ComboBox>(form, "metroComboBox02").Items[0].ToString().TrimEnd('\0'));
					Assert.Equal((MetroFramework.MetroThemeStyle.Light, MetroFramework.MetroColorStyle.Blue), (form.StyleManager.Theme, form.StyleManager.Style));
					Assert.Equal(("Roboto", "Roboto"), (Gui.Get<ListBox>(form, "resultsList").Font.Name, Gui.Get<System.Drawing.Font>(form, "ROBOTO_BOLD_12").Name));
				}
				// An embedded assembly that fails to load from memory is written to a new temp folder.
				var path = (string)typeof(AssemblyLoader).GetMethod("WriteTempFile", BindingFlags.Static | BindingFlags.NonPublic)
					.Invoke(null, new object[] { new byte[] { 1, 2 }, "PlayerEditor.Tests." + Guid.NewGuid().ToString("N"), "Lib", ".dll" });
				// A fresh Guid in the folder name gives each run its own folder. Once the bytes
				// match, that folder is deleted recursively.
				Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(path));
				Directory.Delete(Path.GetDirectoryName(path), true);
			});
		}
	}
}
