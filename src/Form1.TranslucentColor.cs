/*
 * Gives Form1 a helper that turns a color into a faint version of itself, keeping its red, green
 * and blue values but fixing its opacity.
 */
using MetroFramework;
using MetroFramework.Forms;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.GZip;
using System.IO.Compression;
using ICSharpCode.SharpZipLib;
using System.Windows;
using System.Diagnostics.PerformanceData;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using Image = System.Drawing.Image;
using Countriess;
using System.Drawing.Imaging;
using static System.Windows.Forms.ListBox;
using MetroFramework.Components;
using System.Linq.Expressions;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
        private Color ToTranslucentColor(Color c)
        {
            // Alpha 50 of 255 is about 20% opacity, and the input's own alpha is dropped, so
            // opaque (255, 0, 128, 0) becomes (50, 0, 128, 0).
            return Color.FromArgb(50, c.R, c.G, c.B);
        }
    }
}
