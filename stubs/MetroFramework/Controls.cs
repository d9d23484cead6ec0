// Stand-in for MetroFramework's controls, written for this project: each is the matching
// WinForms control with the few Metro members the program sets.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
	public class MetroTabControl : TabControl
	{
	}

	public class MetroTabPage : TabPage
	{
	}

	public class MetroCheckBox : CheckBox
	{
	}

	public class MetroButton : Button
	{
	}

	public class MetroLink : Button
	{
	}

	public class MetroContextMenu : ContextMenuStrip
	{
		public MetroContextMenu(IContainer container) : base(container)
		{
		}
	}

	public class MetroLabel : Label
	{
		private MetroLabelWeight fontWeight = MetroLabelWeight.Regular;

		public MetroLabelWeight FontWeight
		{
			get { return fontWeight; }
			set
			{
				fontWeight = value;
				Font = new Font(Font, value == MetroLabelWeight.Bold ? FontStyle.Bold : FontStyle.Regular);
			}
		}
	}

	public class MetroComboBox : ComboBox
	{
		private MetroComboBoxWeight fontWeight = MetroComboBoxWeight.Regular;

		public MetroComboBoxWeight FontWeight
		{
			get { return fontWeight; }
			set
			{
				fontWeight = value;
				Font = new Font(Font, value == MetroComboBoxWeight.Bold ? FontStyle.Bold : FontStyle.Regular);
			}
		}

		public bool UseSelectable
		{
			get { return GetStyle(ControlStyles.Selectable); }
			set { SetStyle(ControlStyles.Selectable, value); }
		}
	}

	public class MetroTextBox : Control
	{
		private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };

		public MetroTextBox()
		{
			textBox.TextChanged += (sender, e) => OnTextChanged(e);
			textBox.KeyPress += (sender, e) => OnKeyPress(e);
			Controls.Add(textBox);
		}

		public TextBox TextBox => textBox;

		public override string Text
		{
			get { return textBox.Text; }
			set
			{
				int end = value == null ? -1 : value.IndexOf('\0');
				textBox.Text = end < 0 ? value : value.Substring(0, end);
			}
		}

		public class MetroTextButton : Button
		{
			public bool UseSelectable
			{
				get { return GetStyle(ControlStyles.Selectable); }
				set { SetStyle(ControlStyles.Selectable, value); }
			}
		}
	}
}
