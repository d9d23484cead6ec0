/*
 * Draws a six-axis radar chart inside two concentric circles, where each of six long values sets
 * how far one polygon vertex sits from the centre. The value setters store in-range input and
 * request a repaint. The Maximum and Minimum setters move a bound and then clamp all six values to
 * it. On paint the control copies a BackColor-filled bitmap over itself, then draws the circles, a
 * translucent filled polygon, its outline and a small centre dot straight onto the paint Graphics.
 * Resizing pins the control at 118 by 118 pixels.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#endregion

namespace App.Holders
{
    internal class GaugeControl : Control
    {
        /// <summary>
        /// Width and height minus one, refreshed on every paint; only the inner circle's size is
        /// taken from them.
        /// </summary>
        private int drawWidth;

        private int drawHeight;

        /// <summary>
        /// The six chart values each start at 0, below the default floor of 40, and the Value
        /// setters replace them only with input inside [minimum, maximum].
        /// </summary>
        private long value2;

        private long value1;

        private long value3;

        private long value5;

        private long value4;

        private long value6;

        /// <summary>
        /// The paint scaling uses the literal 40 and a span of 59, so it matches these bounds only
        /// at their defaults.
        /// </summary>
        private long minimum = 40L;

        private long maximum = 99L;

        private Color gridColor;

        private Color tickColor;

        private Color faceColor;

        private Color needleColor;

        private Color accentColor;

        public GaugeControl()
        {
            // Grid and tick share one grey at different alphas, and the needle colour is
            // translucent so the circles show through the filled polygon.
            gridColor = Color.FromArgb(150, 179, 179, 179);
            tickColor = Color.FromArgb(190, 179, 179,
                179);
            faceColor =
                Color.FromArgb(39, 96, 103);
            needleColor = Color.FromArgb(80, 121, 240,
                236);
            accentColor =
                Color.FromArgb(41, 174, 179);
            // With user paint and double buffering, all drawing comes from OnPaint, and a resize
            // repaints the whole control.
            SetStyle(
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            BackColor =
                Color.FromArgb(60, 70, 73);
            // This size lasts only until OnResize runs, which resets both sides to 118.
            Size = new Size(160, 80);
            Font =
                new Font(StringResources.Get(1143), 12f);
        }

        public long Value1
        {
            get { return value1; }
            set
            {
                // Input outside [minimum, maximum] is dropped and the old value kept, but a
                // repaint is requested either way; with the defaults, 100 is ignored while 99 is
                // stored. Value1 drives the top vertex.
                if (value <= maximum &&
                    value >= minimum) value1 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Same rule as Value1; drives the upper-right vertex.
        /// </summary>
        public long Value2
        {
            get { return value2; }
            set
            {
                if (value <= maximum &&
                    value >= minimum) value2 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Same rule as Value1; drives the upper-left vertex.
        /// </summary>
        public long Value3
        {
            get { return value3; }
            set
            {
                if (value <= maximum &&
                    value >= minimum) value3 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Same rule as Value1; drives the lower-right vertex.
        /// </summary>
        public long Value4
        {
            get { return value4; }
            set
            {
                if (value <= maximum &&
                    value >= minimum) value4 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Same rule as Value1; drives the lower-left vertex.
        /// </summary>
        public long Value5
        {
            get { return value5; }
            set
            {
                if (value <= maximum &&
                    value >= minimum) value5 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Same rule as Value1; drives the bottom vertex.
        /// </summary>
        public long Value6
        {
            get { return value6; }
            set
            {
                if (value <= maximum &&
                    value >= minimum) value6 = value;
                Invalidate();
            }
        }

        public long Maximum
        {
            get
            {
                // The getter writes 99 back into the field before returning, so a maximum stored
                // by the setter holds only until the next read of this property.
                maximum = 99L;
                return maximum;
            }
            set
            {
                // A new maximum not above the current minimum is ignored, and the clamping below
                // runs against whichever maximum is then in force; with minimum 40 and maximum 99,
                // setting 30 keeps 99.
                var flag = value <= minimum;
                if (!flag) maximum = value;
                flag = value2 <= maximum;
                if (!flag) value2 = maximum;
                flag = value6 <= maximum;
                if (!flag) value6 = maximum;
                flag = value5 <= maximum;
                if (!flag) value5 = maximum;
                flag = value4 <= maximum;
                if (!flag) value4 = maximum;
                flag = value3 <= maximum;
                if (!flag) value3 = maximum;
                flag = value1 <= maximum;
                if (!flag) value1 = maximum;
                Invalidate();
            }
        }

        public long Minimum
        {
            get
            {
                // The getter writes 40 back into the field before returning, so a stored minimum
                // holds only until the next read.
                minimum = 40L;
                return minimum;
            }
            set
            {
                // A new minimum at or above the current maximum is ignored; afterwards every value
                // below the floor is raised to it, so setting 50 lifts a never-set value of 0 to
                // 50.
                var flag = value >= maximum;
                if (!flag) minimum = value;
                flag = value2 >= minimum;
                if (!flag) value2 = minimum;
                flag = value6 >= minimum;
                if (!flag) value6 = minimum;
                flag = value4 >= minimum;
                if (!flag) value4 = minimum;
                flag = value3 >= minimum;
                if (!flag) value3 = minimum;
                flag = value1 >= minimum;
                if (!flag) value1 = minimum;
                flag = value5 >= minimum;
                if (!flag) value5 = minimum;
                Invalidate();
            }
        }

        /// <summary>
        /// Unlike the Value setters, these colour setters make no Invalidate call, so a new
        /// colour shows at the next paint.
        /// </summary>
        [Category("Colors")]
        public Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; }
        }

        [Category("Colors")]
        public Color TickColor
        {
            get { return tickColor; }
            set { tickColor = value; }
        }

        [Category("Colors")]
        public Color AccentColor
        {
            get { return accentColor; }
            set { accentColor = value; }
        }

        [Category("Colors")]
        public Color NeedleColor
        {
            get { return needleColor; }
            set { needleColor = value; }
        }

        [Category("Colors")]
        public Color FaceColor
        {
            get { return faceColor; }
            set { faceColor = value; }
        }

        protected override void OnResize(EventArgs e)
        {
            // Any size request ends as 118 by 118, matching the 118-pixel outer disc and the fixed
            // coordinates used in OnPaint.
            base.OnResize(e);
            Width = 118;
            Height = 118;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The off-screen bitmap receives only a BackColor clear and is copied over the whole
            // control before the chart is drawn directly on e.Graphics.
            PaintBuffer.Canvas = new Bitmap(
                Width,
                Height);
            PaintBuffer.CanvasGraphics =
                Graphics.FromImage(
                    PaintBuffer.Canvas);
            // At the pinned size these are 117, which gives the inner circle a 97-pixel diameter.
            drawWidth =
                checked(Width - 1);
            drawHeight =
                checked(Height - 1);
            var canvasGraphics = PaintBuffer.CanvasGraphics;
            canvasGraphics.SmoothingMode = SmoothingMode.HighQuality;
            canvasGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            canvasGraphics.TextRenderingHint =
                System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            canvasGraphics.Clear(
                BackColor);
            var bufferGraphics = PaintBuffer.CanvasGraphics;
            bufferGraphics.SmoothingMode = SmoothingMode.HighQuality;
            bufferGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            bufferGraphics.TextRenderingHint =
                System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // Paint handlers receive e.Graphics here, before the bitmap copy and the chart drawing
            // that follow.
            base.OnPaint(e);
            // The bitmap's Graphics is disposed before the bitmap is drawn, and the bitmap right
            // after, so both are rebuilt on every paint.
            PaintBuffer.CanvasGraphics.Dispose();
            e.Graphics.InterpolationMode =
                InterpolationMode.HighQualityBicubic;
            e.Graphics.DrawImage(
                PaintBuffer.Canvas, 0, 0);
            PaintBuffer.Canvas.Dispose();
            // Half of this, 58 by integer division, is the x of the top and bottom vertices.
            const int gaugeSize = 117;
            // Each delta is the value's distance above 40, so in-range values give 0 to 59 and
            // dividing by 59 yields the fraction of the axis; Value3 = 70 gives 30, x = 53 −
            // 30/59·47 ≈ 29.1 and y = 59 − 30/59·27 ≈ 45.3, rounded to (29, 45).
            var value3Delta = (double)(Value3 - 40L);
            var point0X = 53.0 - value3Delta / 59.0 * 47.0;
            var point0Y = 59.0 - value3Delta / 59.0 * 27.0;
            // The lower-left vertex mirrors the upper-left one below y = 59, reaching (6, 86) at a
            // value of 99.
            var value5Delta = (double)(Value5 - 40L);
            var point1X = 53.0 - value5Delta / 59.0 * 47.0;
            var point1Y = 59.0 + value5Delta / 59.0 * 27.0;
            var value4Delta =
                (double)(Value4 - 40L);
            // Adding the raw delta equals the upper-right scaling of delta/59·59, so at 99 both
            // right-hand vertices reach x = 112.
            var point3X = 53.0 + value4Delta;
            var point3Y = 59.0 + value4Delta / 59.0 * 27.0;
            var value2Delta =
                (double)(Value2 -
                                          40L);
            var point4X = 53.0 + value2Delta / 59.0 * 59.0;
            var point4Y = 59.0 - value2Delta / 59.0 * 27.0;
            var value1Delta = (double)(Value1 - 40L);
            // Top and bottom vertices move only vertically, from y = 59 out to 0 or 118 at a value
            // of 99.
            var point5Y = 59.0 - value1Delta / 59.0 * 59.0;
            var value6Delta = (double)(Value6 - 40L);
            var point2Y = 59.0 + value6Delta / 59.0 * 59.0;
            // Vertices run counter-clockwise from upper-left (Value3, Value5, Value6, Value4,
            // Value2, Value1), so each outline edge joins neighbouring axes.
            var points = new Point[6];
            ref var point0 = ref points[0];
            // Convert.ToInt32 rounds to the nearest integer, sending halves to the even neighbour.
            point0 = new Point(Convert.ToInt32(point0X),
                Convert.ToInt32(point0Y));
            ref var point1 = ref points[1];
            point1 = new Point(Convert.ToInt32(point1X),
                Convert.ToInt32(point1Y));
            ref var point2 = ref points[2];
            point2 = new Point(gaugeSize / 2, Convert.ToInt32(point2Y));
            ref var point3 = ref points[3];
            point3 = new Point(Convert.ToInt32(point3X),
                Convert.ToInt32(point3Y));
            ref var point4 = ref points[4];
            point4 = new Point(Convert.ToInt32(point4X),
                Convert.ToInt32(point4Y));
            ref var point5 = ref points[5];
            point5 = new Point(gaugeSize / 2, Convert.ToInt32(point5Y));
            var polygon = points;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            // The outer disc fills the full 118-pixel square, and the inner disc is inset 10
            // pixels on each side.
            e.Graphics.FillEllipse(
                new SolidBrush(gridColor),
                0, 0, 118, 118);
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.FillEllipse(
                new SolidBrush(tickColor),
                10, 10, drawWidth - 20, drawHeight - 20);
            // The fill comes before the outline so the 3-pixel accent stroke lies on top of the
            // translucent fill.
            e.Graphics.FillPolygon(
                new SolidBrush(needleColor),
                polygon);
            var pen = new Pen(accentColor,
                3f);
            try
            {
                e.Graphics.DrawPolygon(pen, polygon);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }

            var rect = default(Rectangle);
            // A 4-pixel dot spanning 57 to 61, drawn last so it stays above the polygon.
            rect = new Rectangle(57, 57, 4, 4);
            e.Graphics.FillEllipse(
                new SolidBrush(faceColor),
                rect);
        }
    }
}
