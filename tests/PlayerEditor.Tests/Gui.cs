using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip.Compression;
using PES_2017_Player_Editor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlayerEditor.Tests
{
	/// <summary>Runs test bodies on one long-lived UI thread and drives Form1 as a user does.</summary>
	public static class Gui
	{
		static readonly BlockingQueue Work = new BlockingQueue();

		public static readonly string Dir = Application.StartupPath;

		/// <summary>Runs the action on the UI thread and rethrows its failure.</summary>
		public static void Run(Action action)
		{
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
				done.Wait();
			}
			if (error != null) throw new Exception(error.Message, error);
		}

		/// <summary>Creates Form1 and shows it, which runs its Load.</summary>
		public static Form1 Start()
		{
			var form = new Form1();
			form.Show();
			Pump();
			return form;
		}

		/// <summary>Writes the game's edit file with these records, starts Form1 and opens the file (File > Open).</summary>
		public static Form1 Open(byte[] records)
		{
			PutEditFile(records);
			var form = Start();
			Click(form, "menuItem01");
			return form;
		}

		public static void Click(Form1 form, string item) => Get<ToolStripItem>(form, item).PerformClick();

		[System.Runtime.InteropServices.DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
		[System.Runtime.InteropServices.DllImport("libX11")] static extern int XFlush(IntPtr display);
		[System.Runtime.InteropServices.DllImport("libXtst.so.6")] static extern bool XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);
		[System.Runtime.InteropServices.DllImport("libXtst.so.6")] static extern bool XTestFakeButtonEvent(IntPtr display, uint button, bool press, UIntPtr delay);
		static readonly Lazy<IntPtr> Display = new Lazy<IntPtr>(() => XOpenDisplay(IntPtr.Zero));

		/// <summary>Clicks with the X server's mouse at a point of the control, so the click lands on whatever is shown there.</summary>
		public static void MouseClick(Control control, System.Drawing.Point point)
		{
			var at = control.PointToScreen(point);
			XTestFakeMotionEvent(Display.Value, -1, at.X, at.Y, UIntPtr.Zero);
			XTestFakeButtonEvent(Display.Value, 1, true, UIntPtr.Zero);
			XTestFakeButtonEvent(Display.Value, 1, false, UIntPtr.Zero);
			XFlush(Display.Value);
			for (int i = 0; i < 20; i++) Pump();
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(5); }
		}

		public static T Get<T>(object owner, string field) =>
			(T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

		/// <summary>Calls a method of the form by name, as its event wiring would.</summary>
		public static object Call(object owner, string method, params object[] args)
		{
			var m = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)
				.First(x => x.Name == method && x.GetParameters().Length == args.Length);
			try { return m.Invoke(owner, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		/// <summary>Runs the action, typing the file's path into the file dialog it opens and answering OK to
		/// any other dialog; returns the titles of the dialogs answered.</summary>
		public static List<string> Answering(Action action, string file = null)
		{
			var seen = new List<string>();
			var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					{
						if (known.Contains(f) || !f.Visible) continue;
						known.Add(f);
						seen.Add(f.Text);
						var label = f.Controls.OfType<Label>().FirstOrDefault(l => l.Text == "File name:");
						if (label == null) { f.DialogResult = DialogResult.OK; f.Close(); continue; }
						// The dialog opens in its last folder, which may be gone: go to the file's folder first.
						var view = f.Controls.Cast<Control>().First(c => c.GetType().Name == "MWFFileView");
						view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(file) });
						f.Controls.OfType<ComboBox>().First(c => c.Top == label.Top).Text = file;
						f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
					}
				};
				timer.Start();
				action();
				Pump();
			}
			return seen;
		}

		/// <summary>An edit file as the game writes it: the fixed header, both lengths, a zlib stream.</summary>
		public static byte[] Pack(byte[] data)
		{
			var deflater = new Deflater();
			deflater.SetInput(data);
			deflater.Finish();
			var buffer = new byte[data.Length + 1024];
			int n = deflater.Deflate(buffer);
			var file = new byte[16 + n];
			new byte[] { 0x00, 0x01, 0x01, 0x57, 0x45, 0x53, 0x59, 0x53 }.CopyTo(file, 0);
			BitConverter.GetBytes(n).CopyTo(file, 8);
			BitConverter.GetBytes(data.Length).CopyTo(file, 12);
			Array.Copy(buffer, 0, file, 16, n);
			return file;
		}

		/// <summary>192-byte player records with the given IDs, names (at 144) and second names (at 98).</summary>
		public static byte[] Records(params (int id, string name, string second)[] players)
		{
			var data = new byte[players.Length * 192];
			for (int i = 0; i < players.Length; i++)
			{
				int at = i * 192;
				data[at + 8] = (byte)players[i].id; data[at + 9] = (byte)(players[i].id >> 8); data[at + 10] = (byte)(players[i].id >> 16);
				System.Text.Encoding.ASCII.GetBytes(players[i].second).CopyTo(data, at + 98);
				System.Text.Encoding.ASCII.GetBytes(players[i].name).CopyTo(data, at + 144);
			}
			return data;
		}

		/// <summary>Writes the game's edit file beside the program.</summary>
		public static void PutEditFile(byte[] records) => File.WriteAllBytes(Path.Combine(Dir, "EDIT00000000"), Pack(records));

		sealed class BlockingQueue
		{
			readonly System.Collections.Concurrent.BlockingCollection<Action> items = new System.Collections.Concurrent.BlockingCollection<Action>();
			public BlockingQueue()
			{
				var thread = new Thread(() => { foreach (var a in items.GetConsumingEnumerable()) a(); }) { IsBackground = true };
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
			}
			public void Add(Action a) => items.Add(a);
		}
	}
}
