/*
 * Draws a horizontal progress bar by stretching a bitmap over a background image, then prints the
 * current value followed by a percent sign. Minimum, Maximum and Value clamp one another so that
 * vMin ≤ vValue ≤ vMax holds after each change. OnPaint turns the value into a fraction of the
 * range and sizes the bar image to that share of the client width. Setting Value repaints only the
 * strip between the old and new bar ends plus a fixed text area, not the whole control.
 */
namespace Launcher
{
    using Com.Solvaza.Common;
    using Com.Solvaza.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CustomProgressBar : UserControl
    {
        private Rectangle BarRect;
        private IContainer components;
        private Bitmap image = new Bitmap(Resources.BarColor);
        private int vMax = 100;
        private int vMin;
        private int vValue;

        public CustomProgressBar()
        {
            this.SuspendLayout();
            this.InitializeComponent();
            // BarRect is taken once, after InitializeComponent has set the size. The Value setter
            // measures old and new bar ends against this stored width, not the current client
            // width.
            this.BarRect = new Rectangle(base.ClientRectangle.X, base.ClientRectangle.Y, base.ClientRectangle.Width - 2, base.ClientRectangle.Height);
            this.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.BgColor;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Name = "CustomProgressBar";
            base.Size = new Size(0x195, 0x13);
            this.ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Any drawing error is swallowed, so a paint never throws.
            try
            {
                Graphics graphics = pe.Graphics;
                // This is the fraction of the range covered. For example, min 0, max 100 and value
                // 25 give 0.25, so a 200-pixel-wide client gets a 50-pixel bar drawn at (2, 2), 15
                // pixels tall.
                float num = ((float) (this.vValue - this.vMin)) / ((float) (this.vMax - this.vMin));
                Rectangle clientRectangle = base.ClientRectangle;
                int width = (int) (clientRectangle.Width * num);
                graphics.DrawImage(this.image, 2, 2, width, 15);
                string s = this.Value.ToString() + "%";
                // The text is right-aligned against x = 215, computed as 195 − (width − 20). A
                // 30-pixel-wide string starts at 185; a 20-pixel one starts at 195.
                PointF location = new PointF(195f - (graphics.MeasureString(s, ClassConst.FontMS9).Width - 20f), 4f);
                graphics.DrawString(s, ClassConst.FontMS9, Brushes.White, location);
            }
            catch
            {
            }
        }

        protected override void OnResize(EventArgs e)
        {
            this.Invalidate();
        }

        public int Minimum
        {
            get
            {
                return this.vMin;
            }
            set
            {
                // A negative minimum becomes 0. A minimum above the maximum raises both to the new
                // value, which leaves an empty range.
                if (value < 0)
                {
                    this.vMin = 0;
                }
                else if (value > this.vMax)
                {
                    this.vMin = value;
                    this.vMax = value;
                }
                else
                {
                    this.vMin = value;
                }
                // Value is pulled up so that it stays inside the new range.
                if (this.vValue < this.vMin)
                {
                    this.vValue = this.vMin;
                }
                this.Invalidate();
            }
        }

        public int Maximum
        {
            get
            {
                return this.vMax;
            }
            set
            {
                // A maximum below the minimum drags the minimum down with it, so vMin ≤ vMax still
                // holds; Value is then clamped down if needed.
                if (value < this.vMin)
                {
                    this.vMin = value;
                }
                this.vMax = value;
                if (this.vValue > this.vMax)
                {
                    this.vValue = this.vMax;
                }
                this.Invalidate();
            }
        }

        public int Value
        {
            set
            {
                // The previous value is kept so the setter can work out which part of the bar
                // changed.
                int vValue = this.vValue;
                if (value < this.vMin)
                {
                    this.vValue = this.vMin;
                }
                else if (value > this.vMax)
                {
                    this.vValue = this.vMax;
                }
                else
                {
                    this.vValue = value;
                }
                Rectangle bRect = this.BarRect;
                Rectangle rect2 = this.BarRect;
                float num = ((float) (this.vValue - this.vMin)) / ((float) (this.vMax - this.vMin));
                bRect.Width = (int) (bRect.Width * num);
                num = ((float) (vValue - this.vMin)) / ((float) (this.vMax - this.vMin));
                rect2.Width = (int) (rect2.Width * num);
                Rectangle rc = new Rectangle();
                // rc spans the horizontal strip between the two bar ends, whichever is longer.
                // Example: BarRect width 100, range 0–100, old 40, new 45 gives old end 40 and new
                // end 45, so rc is X 40, width 5, at full control height.
                if (bRect.Width <= rect2.Width)
                {
                    rc.X = bRect.Size.Width;
                    rc.Width = rect2.Width - bRect.Width;
                }
                else
                {
                    rc.X = rect2.Size.Width;
                    rc.Width = bRect.Width - rect2.Width;
                }
                rc.Height = base.Height;
                this.Invalidate(rc);
                // This also repaints the fixed area where OnPaint writes the percent text, because
                // the number changes even when the bar width does not.
                this.Invalidate(new Rectangle(0xaf, 2, 40, 15));
            }
            get
            {
                return this.vValue;
            }
        }
    }
}
