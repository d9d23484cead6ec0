/*
 * Static holders: a shared Bitmap and Graphics with no initial value, a reader that returns the
 * rest of a stream as a byte array, and a Format that returns its text unchanged.
 */
using System.Drawing;
using System.IO;

namespace App.Holders
{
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
	internal static class LocalizedStringGetter { internal static string Format(string text) => text; }
}
