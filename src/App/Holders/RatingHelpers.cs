/*
 * Small decimal and colour helpers. Both NumericReader methods return a NumericUpDown's Value, and
 * both comparers are inclusive (<= and >=). ColorFactory builds opaque colours and ControlPainter
 * sets BackColor. Under App.Holders, RangeValidator checks an inclusive upper bound, and the two
 * Combine methods add and subtract.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PES_2017_Player_Editor
{
	internal static class RatingHelpers
	{
		internal static class NumericReader
		{
			internal static decimal Read(NumericUpDown n) => n.Value;
			internal static decimal GetValue(NumericUpDown n) => n.Value;
		}
		internal static class DecimalComparer { internal static bool LessOrEqual(decimal a, decimal b) => a <= b; }
		internal static class DecimalRangeChecker
		{
			internal static bool GreaterOrEqual(decimal a, decimal b) => a >= b;
			internal static bool Compare(decimal a, decimal b) => a >= b;
		}
		/// <summary>
		/// Color.FromArgb gives alpha 255 and throws ArgumentException for any component outside
		/// 0–255.
		/// </summary>
		internal static class ColorFactory { internal static Color FromRgb(int r, int g, int b) => Color.FromArgb(r, g, b); }
		internal static class ControlPainter { internal static void Apply(Control c, Color v) => c.BackColor = v; }
	}
}

namespace App.Holders
{
	/// <summary>
	/// Inclusive: a value of 99 against a max of 99 passes.
	/// </summary>
	internal static class RangeValidator { internal static bool Check(decimal v, decimal max) => v <= max; }
	internal static class SingletonHolder134 { internal static decimal Combine(decimal a, decimal b) => a + b; }
	internal static class InstanceHolder042 { internal static decimal Combine(decimal a, decimal b) => a - b; }
}
