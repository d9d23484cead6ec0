// Stand-in for MetroFramework's MetroForm, written for this project: a Form that keeps its
// style manager and draws the manager's accent colour as a bar along its top edge.
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;

namespace MetroFramework.Forms
{
	public class MetroForm : Form
	{
		public MetroStyleManager StyleManager { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (StyleManager != null)
			{
				using (var brush = new SolidBrush(MetroColors.Of(StyleManager.Style)))
				{
					e.Graphics.FillRectangle(brush, 0, 0, ClientSize.Width, 5);
				}
			}
		}
	}
}
