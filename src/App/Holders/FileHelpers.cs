using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MetroFramework;

namespace App.Holders
{
	internal static class InstanceHolder1042 { internal static OpenFileDialog CreateOpenFileDialog() => new OpenFileDialog(); }
	internal static class MessageDisplay { internal static void Apply(OpenFileDialog d, string s) => d.Title = s; }
	internal static class SingletonHolder058 { internal static void Apply(OpenFileDialog d, string s) => d.FileName = s; }
	internal static class SingletonHolder010 { internal static void Apply(OpenFileDialog d, string s) => d.Filter = s; }
	internal static class InstanceHolder17 { internal static DialogResult ShowDialog(OpenFileDialog d) => d.ShowDialog(); }
	internal static class SingletonHolder102 { internal static string GetFileName(OpenFileDialog d) => d.FileName; }
	internal static class InstanceHolder025 { internal static void Copy(string a, string b, bool o) => File.Copy(a, b, o); }
	internal static class SingletonHolder054 { internal static string Combine(string a, string b) => a + b; }
	internal static class InstanceHolder048 { internal static string Join(string a, string b, string c) => a + b + c; }
	internal static class InstanceHolder008 { internal static string GetPath() => Application.ExecutablePath; }
	internal static class FileNameExtractor { internal static string Extract(string p) => Path.GetFileName(p); }
	internal static class InstanceHolder144 { internal static byte[] ReadAllBytes(string p) => File.ReadAllBytes(p); }
	internal static class InstanceHolder090 { internal static MemoryStream CreateStream(byte[] b) => new MemoryStream(b); }
	internal static class SingletonHolder101 { internal static BinaryReader CreateReader(Stream s, Encoding e) => new BinaryReader(s, e); }
	internal static class StreamSeeker { internal static long Seek(Stream s, long o, SeekOrigin w) => s.Seek(o, w); }
	internal static class InstanceHolder52 { internal static byte[] ReadBytes(BinaryReader r, int n) => r.ReadBytes(n); }
	internal static class InstanceHolder120 { internal static uint ToUInt32(byte[] b, int i) => BitConverter.ToUInt32(b, i); }
	internal static class InstanceHolder028 { internal static string ToText(ref uint v) => v.ToString(); }
	internal static class InstanceHolder1482 { internal static string ToText(ref decimal v) => v.ToString(); }
	internal static class InstanceHolder109 { internal static uint Parse(string s) => uint.Parse(s); }
	internal static class InstanceHolder0272 { internal static string ToBase(uint v, int b) => Convert.ToString((long)v, b); }
	internal static class InstanceHolder41 { internal static string Substring(string s, int i, int n) => s.Substring(i, n); }
	internal static class InstanceHolder0482 { internal static long ToInt64(string s, int b) => Convert.ToInt64(s, b); }
	internal static class InstanceHolder110 { internal static int ToInt32(long v) => Convert.ToInt32(v); }
	internal static class SingletonHolder020
	{
		internal static decimal ToDecimal(long v) => new decimal(v);
		internal static decimal Wrap(long v) => new decimal(v);
	}
	internal static class SingletonHolder049
	{
		internal static decimal ToDecimal(int v) => new decimal(v);
		internal static decimal Convert(int v) => new decimal(v);
	}
	internal static class StreamCloser { internal static void CloseStream(Stream s) => s.Close(); }
	internal static class SharedHolder006 { internal static void CloseReader(BinaryReader r) => r.Close(); }
	internal static class InstanceHolder0612 { internal static string ToText(object o) => Convert.ToString(o); }
	internal static class SharedHolder092 { internal static string ToText(object o) => Convert.ToString(o); }
	internal static class SharedHolder060 { internal static string GetText(Control c) => c.Text; }
	internal static class SingletonHolder061 { internal static void SetText(Control c, string s) => c.Text = s; }
	internal static class SingletonHolder056 { internal static decimal GetValue(NumericUpDown n) => n.Value; }
	internal static class ControlWriter
	{
		internal static void SetValue(NumericUpDown n, decimal v) => n.Value = v;
		internal static void Write(NumericUpDown n, decimal v) => n.Value = v;
	}
	internal static class ComboIndexSetter { internal static void SetIndex(ComboBox c, int i) => c.SelectedIndex = i; }
	internal static class InstanceHolder63 { internal static int SelectedIndex(ComboBox c) => c.SelectedIndex; }
	internal static class SingletonHolder093 { internal static void SetChecked(CheckBox c, bool v) => c.Checked = v; }
	internal static class SingletonHolder096 { internal static bool Matches(string a, string b) => a == b; }
	internal static class DecimalEquality { internal static bool AreEqual(decimal a, decimal b) => a == b; }
	internal static class SingletonHolder073 { internal static Ini.IniFile CreateIniFile(string p) => new Ini.IniFile(p); }
	internal static class SharedInstanceHolder006 { internal static string ReadValue(Ini.IniFile f, string section, string key) => f.IniReadValue(section, key); }
	internal static class SingletonHolder110 { internal static DialogResult Show(IWin32Window o, string t, string c, MessageBoxButtons b, MessageBoxIcon i) => MetroMessageBox.Show(o, t, c, b, i); }
	internal static class DialogResultFactory { internal static DialogResult Show(string t) => MessageBox.Show(t); }
	internal static class SingletonHolder016 { internal static void SetToolTip(ToolTip t, Control c, string s) => t.SetToolTip(c, s); }
	internal static class InstanceHolder122 { internal static Process Start(string s) => Process.Start(s); }
	internal static class InstanceHolder47 { internal static StreamWriter CreateText(string p) => File.CreateText(p); }
	internal static class SharedHolder030 { internal static ListView.ListViewItemCollection Items(ListView l) => l.Items; }
	internal static class ItemEnumerator { internal static IEnumerator GetEnumerator(ListView.ListViewItemCollection c) => c.GetEnumerator(); }
	internal static class EnumeratorMoveNext { internal static bool MoveNext(IEnumerator e) => e.MoveNext(); }
	internal static class SharedHolder105 { internal static object Current(IEnumerator e) => e.Current; }
	internal static class ListItemTextReader { internal static string Text(ListViewItem i) => i.Text; }
	internal static class SharedInstanceHolder056 { internal static ListViewItem.ListViewSubItemCollection SubItems(ListViewItem i) => i.SubItems; }
	internal static class SingletonHolder045 { internal static ListViewItem.ListViewSubItem SubItemAt(ListViewItem.ListViewSubItemCollection c, int i) => c[i]; }
	internal static class SingletonHolder046 { internal static string Text(ListViewItem.ListViewSubItem s) => s.Text; }
	internal static class SharedHolder038 { internal static void WriteLine(StreamWriter w, string s) => w.WriteLine(s); }
	internal static class WriterCloser { internal static void Close(StreamWriter w) => w.Close(); }
	internal static class SharedInstanceHolder101 { internal static void SetImage(PictureBox p, Image i) => p.Image = i; }
	internal static class BackgroundImageSetter { internal static void Set(Control c, Image i) => c.BackgroundImage = i; }
	internal static class ControlPainter { internal static void Paint(Control c, Color v) => c.BackColor = v; }
}

// Form1.17 also imports System.ComponentModel, whose CharConverter would make App.Holders' ambiguous there.
namespace PES_2017_Player_Editor
{
	internal static class CharConverter { internal static string PadLeft(string s, int n, char c) => s.PadLeft(n, c); }
}
