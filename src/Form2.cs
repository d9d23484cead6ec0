/*
 * About window that titles itself with the product name. A label docked to fill the form shows the
 * name and version centred.
 */
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace PES_2017_Player_Editor
{
    public class Form2 : MetroForm
    {
        public Form2()
        {
            Text = Application.ProductName;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = Application.ProductName + " " + Application.ProductVersion
            });
        }
    }
}
