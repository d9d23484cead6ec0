// Stand-in for MetroFramework's MetroStyleManager, written for this project: setting its Theme or
// Style recolours its owner form (light: white with black text, dark: dark grey with white text),
// and gives the form's tab pages and tool strips the same back colour.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Components
{
	public class MetroStyleManager : Component, ISupportInitialize
	{
		private Form owner;
		private MetroThemeStyle theme = MetroThemeStyle.Light;
		private MetroColorStyle style = MetroColorStyle.Blue;

		public MetroStyleManager()
		{
		}

		public MetroStyleManager(IContainer container)
		{
			container.Add(this);
		}

		public Form Owner
		{
			get { return owner; }
			set { owner = value; Recolour(); }
		}

		public MetroThemeStyle Theme
		{
			get { return theme; }
			set { theme = value; Recolour(); }
		}

		public MetroColorStyle Style
		{
			get { return style; }
			set { style = value; Recolour(); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private void Recolour()
		{
			if (owner == null)
				return;
			bool dark = theme == MetroThemeStyle.Dark;
			owner.BackColor = dark ? Color.FromArgb(17, 17, 17) : Color.White;
			owner.ForeColor = dark ? Color.White : Color.Black;
			SetBackColor(owner.Controls, owner.BackColor);
			owner.Invalidate();
		}

		// Paints a strip's background with its BackColor, which Mono's own renderers paint over.
		private sealed class PlainRenderer : ToolStripRenderer
		{
		}

		private static void SetBackColor(Control.ControlCollection controls, Color back)
		{
			foreach (Control control in controls)
			{
				if (control is TabPage || control is ToolStrip)
					control.BackColor = back;
				if (control is ToolStrip strip)
					strip.Renderer = new PlainRenderer();
				SetBackColor(control.Controls, back);
			}
		}
	}
}
