/*
 * Shows a context menu below a control: x shifts it right of the given screen point, and the
 * owner's height moves it down.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PES_2017_Player_Editor
{
    internal static class Methods
    {
        public static void CmoObjShow(ContextMenuStrip menu, Control owner, int x, Point screenPoint)
        {
            menu.Show(new Point(screenPoint.X + x, screenPoint.Y + owner.Height));
        }
    }
}
