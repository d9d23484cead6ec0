using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;

namespace App.Holders
{
	internal static class InstanceHolder104 { internal static Color Invoke(int a, int r, int g, int b) => Color.FromArgb(a, r, g, b); }
	internal static class InstanceHolder072 { internal static Color Invoke(int r, int g, int b) => Color.FromArgb(r, g, b); }
	internal static class StyleSetter { internal static void Invoke(Control c, ControlStyles s, bool v) => typeof(Control).GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { s, v }); }
	internal static class SingletonHolder118 { internal static void Call(Control c, bool v) => typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(c, v, null); }
	internal static class SharedInstanceHolder016 { internal static void Call(Control c, Color v) => c.BackColor = v; }
	internal static class SizeSetter { internal static void Invoke(Control c, Size v) => c.Size = v; }
	internal static class FontAssigner { internal static void Call(Control c, Font v) => c.Font = v; }
	internal static class InstanceHolder056 { internal static void Invoke(Control c) => c.Invalidate(); }
	internal static class InstanceHolder031
	{
		static readonly Action<Control, EventArgs> call = BaseCall.Make<EventArgs>("OnResize");
		internal static void Invoke(Control c, EventArgs e) => call(c, e);
	}
	internal static class InstanceHolder015 { internal static void Invoke(Control c, int v) => c.Width = v; }
	internal static class InstanceHolder0122 { internal static void Invoke(Control c, int v) => c.Height = v; }
	internal static class InstanceHolder05 { internal static Bitmap Invoke(int w, int h) => new Bitmap(w, h); }
	internal static class WidthGetter { internal static int Invoke(Control c) => c.Width; }
	internal static class SingletonHolder003 { internal static int Invoke(Control c) => c.Height; }
	internal static class InstanceHolder002 { internal static Graphics Invoke(Image i) => Graphics.FromImage(i); }
	internal static class InstanceHolder02 { internal static void Call(Graphics g, SmoothingMode v) => g.SmoothingMode = v; }
	internal static class PixelOffsetSetter { internal static void Call(Graphics g, PixelOffsetMode v) => g.PixelOffsetMode = v; }
	internal static class SharedInstanceHolder071 { internal static void Call(Graphics g, TextRenderingHint v) => g.TextRenderingHint = v; }
	internal static class SingletonHolder015 { internal static void Call(Graphics g, Color v) => g.Clear(v); }
	internal static class SharedInstanceHolder022 { internal static Color Call(Control c) => c.BackColor; }
	internal static class BasePaintInvoker
	{
		static readonly Action<Control, PaintEventArgs> call = BaseCall.Make<PaintEventArgs>("OnPaint");
		internal static void Invoke(Control c, PaintEventArgs e) => call(c, e);
	}
	// A non-virtual call of Control's own On... method, as `base.On...(e)` makes it.
	internal static class BaseCall
	{
		internal static Action<Control, T> Make<T>(string method)
		{
			var m = new DynamicMethod(method, null, new[] { typeof(Control), typeof(T) }, typeof(Control), true);
			var il = m.GetILGenerator();
			il.Emit(OpCodes.Ldarg_0);
			il.Emit(OpCodes.Ldarg_1);
			il.Emit(OpCodes.Call, typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic));
			il.Emit(OpCodes.Ret);
			return (Action<Control, T>)m.CreateDelegate(typeof(Action<Control, T>));
		}
	}
	internal static class GraphicsDisposer { internal static void Call(Graphics g) => g.Dispose(); }
	internal static class SharedHolder128 { internal static void Call(Graphics g, InterpolationMode v) => g.InterpolationMode = v; }
	internal static class SharedInstanceHolder045 { internal static Graphics Call(PaintEventArgs e) => e.Graphics; }
	internal static class ImageDrawer { internal static void Call(Graphics g, Image i, int x, int y) => g.DrawImage(i, x, y); }
	internal static class BitmapDisposer { internal static void Call(Image i) => i.Dispose(); }
	internal static class SingletonHolder053 { internal static double Invoke(long v) => v; }
	internal static class SingletonHolder050 { internal static int Invoke(double v) => Convert.ToInt32(v); }
	internal static class EllipseFiller { internal static void Call(Graphics g, Brush b, int x, int y, int w, int h) => g.FillEllipse(b, x, y, w, h); }
	internal static class BrushFactory { internal static Brush Invoke(Color c) => new SolidBrush(c); }
	internal static class SharedHolder112 { internal static void Call(Graphics g, Brush b, Point[] p) => g.FillPolygon(b, p); }
	internal static class InstanceHolder131 { internal static Pen Invoke(Color c, float w) => new Pen(c, w); }
	internal static class PolygonDrawer { internal static void Call(Graphics g, Pen p, Point[] pts) => g.DrawPolygon(p, pts); }
	internal static class ResourceDisposer { internal static void Call(IDisposable d) => d.Dispose(); }
	internal static class RectangleInitializer { internal static void Invoke(ref Rectangle r, int x, int y, int w, int h) => r = new Rectangle(x, y, w, h); }
	internal static class RectEllipseFiller { internal static void Call(Graphics g, Brush b, Rectangle r) => g.FillEllipse(b, r); }
}
