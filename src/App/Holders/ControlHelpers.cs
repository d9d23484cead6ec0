/*
 * One-line wrappers that set a NumericUpDown's Value, a ComboBox's SelectedIndex or a control's
 * BackColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace App.Holders
{
	internal static class ControlWriter
	{
		/// <summary>
		/// As in WinForms, a value outside the spinner's Minimum–Maximum range throws
		/// ArgumentOutOfRangeException. Write behaves the same way.
		/// </summary>
		internal static void SetValue(NumericUpDown n, decimal v) => n.Value = v;
		internal static void Write(NumericUpDown n, decimal v) => n.Value = v;
	}
	internal static class ComboIndexSetter { internal static void SetIndex(ComboBox c, int i) => c.SelectedIndex = i; }
	internal static class ControlPainter { internal static void Paint(Control c, Color v) => c.BackColor = v; }
}
