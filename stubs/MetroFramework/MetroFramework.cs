// Stand-in for MetroFramework (the WinForms UI library), written for this project:
// its enums, colours and message box.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
	public enum MetroThemeStyle { Default, Light, Dark }

	public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow }

	public enum MetroLabelWeight { Light, Regular, Bold }

	public enum MetroComboBoxWeight { Light, Regular, Bold }

	public static class MetroColors
	{
		public static Color Black => Color.FromArgb(0, 0, 0);
		public static Color White => Color.FromArgb(255, 255, 255);
		public static Color Silver => Color.FromArgb(85, 85, 85);
		public static Color Blue => Color.FromArgb(0, 174, 219);
		public static Color Green => Color.FromArgb(0, 177, 89);
		public static Color Lime => Color.FromArgb(142, 188, 0);
		public static Color Teal => Color.FromArgb(0, 170, 173);
		public static Color Orange => Color.FromArgb(243, 119, 53);
		public static Color Brown => Color.FromArgb(165, 81, 0);
		public static Color Pink => Color.FromArgb(231, 113, 189);
		public static Color Magenta => Color.FromArgb(255, 0, 148);
		public static Color Purple => Color.FromArgb(124, 65, 153);
		public static Color Red => Color.FromArgb(209, 17, 65);
		public static Color Yellow => Color.FromArgb(255, 196, 37);

		internal static Color Of(MetroColorStyle style)
		{
			switch (style)
			{
				case MetroColorStyle.Black: return Black;
				case MetroColorStyle.White: return White;
				case MetroColorStyle.Silver: return Silver;
				case MetroColorStyle.Green: return Green;
				case MetroColorStyle.Lime: return Lime;
				case MetroColorStyle.Teal: return Teal;
				case MetroColorStyle.Orange: return Orange;
				case MetroColorStyle.Brown: return Brown;
				case MetroColorStyle.Pink: return Pink;
				case MetroColorStyle.Magenta: return Magenta;
				case MetroColorStyle.Purple: return Purple;
				case MetroColorStyle.Red: return Red;
				case MetroColorStyle.Yellow: return Yellow;
				default: return Blue;
			}
		}
	}

	public static class MetroMessageBox
	{
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// This stub shows the standard WinForms MessageBox, whereas MetroFramework shows its
			// own themed message box over the owner form.
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
}
