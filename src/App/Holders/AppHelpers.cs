using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Forms;

namespace App.Holders
{
	internal static class AppDirectory { internal static string StartupPath() => Application.StartupPath; }
	internal static class PaintBuffer
	{
		internal static Bitmap Canvas;
		internal static Graphics CanvasGraphics;
	}
	internal static class StreamBytesReader
	{
		internal static byte[] Read(int unused, Stream s)
		{
			using (var m = new MemoryStream()) { s.CopyTo(m); return m.ToArray(); }
		}
	}
	internal static class Styles { internal static void SetTheme(MetroForm form, MetroStyleManager manager) => form.StyleManager = manager; }
	internal static class LocalizedStringGetter { internal static string Format(string text) => text; }
}
