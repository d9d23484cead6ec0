/*
 * A five-star rating control. It paints five star outlines in a row, fills the first Value of
 * them, and sets Value from a click. Both property setters call Invalidate, so a change shows on
 * the next paint. Value is not bounded: 7 fills all five, and 0 or less fills none.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PES_2017_Player_Editor
{
    public class QuatenoStarControl : Control
    {
        private int value;
        private Color fillColor = Color.Gold;

        public QuatenoStarControl()
        {
            DoubleBuffered = true;
        }

        public Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Each star gets a square cell whose side is the smaller of a fifth of the width and
            // the height. For example, a 150×20 control gives 20, leaving the rest of the width
            // empty.
            float size = Math.Min(Width / 5f, Height);
            using (Brush brush = new SolidBrush(fillColor))
            {
                for (int i = 0; i < 5; i++)
                {
                    PointF[] star = new PointF[10];
                    for (int p = 0; p < 10; p++)
                    {
                        // The ten points step 36° starting straight up (−90°) and alternate
                        // between the outer radius 0.5·size and the inner 0.2·size, giving five
                        // tips.
                        double angle = Math.PI * p / 5 - Math.PI / 2;
                        float radius = (p % 2 == 0 ? 0.5f : 0.2f) * size;
                        star[p] = new PointF(size * (i + 0.5f) + radius * (float)Math.Cos(angle), size / 2 + radius * (float)Math.Sin(angle));
                    }
                    if (i < value)
                    {
                        e.Graphics.FillPolygon(brush, star);
                    }
                    e.Graphics.DrawPolygon(Pens.Gray, star);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Uses the same cell size as painting. With size 30 a click at x 105 gives 105/30 =
            // 3.5, truncated to 3, plus 1, so star 4. Clicks right of the fifth cell are ignored,
            // and Y is not checked.
            int star = (int)(e.X / Math.Min(Width / 5f, Height)) + 1;
            if (star <= 5)
            {
                Value = star;
            }
        }
    }
}
