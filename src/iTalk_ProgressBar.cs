/*
 * A progress bar painted as a system-highlight rectangle whose width is Value/Maximum of the
 * control's width, framed by a dark border. Both setters repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PES_2017_Player_Editor
{
    public class iTalk_ProgressBar : Control
    {
        private int value;
        private int maximum = 100;

        public iTalk_ProgressBar()
        {
            DoubleBuffered = true;
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set
            {
                // Only this setter compares against Maximum, so a later, smaller Maximum is
                // accepted as set. Values below zero are not rejected here.
                if (value > maximum)
                {
                    throw new ArgumentOutOfRangeException(nameof(Value));
                }
                this.value = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Integer arithmetic: width 200, value 37, maximum 100 gives 7400/100 = 74 pixels. A
            // Maximum of 0 throws DivideByZeroException during painting.
            e.Graphics.FillRectangle(SystemBrushes.Highlight, 0, 0, Width * value / maximum, Height);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }
    }
}
