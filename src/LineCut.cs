/*
 * Draws an etched separator: a dark one-pixel line at half the control's height, with a light line
 * just below it, painted by the control itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RuneScape_Interface_Maker
{
    /// <summary>
    /// A separator: an etched line across the middle of the control.
    /// </summary>
    public class LineCut : Control
    {
        public enum LineStyles
        {
            Horizontal
        }

        private LineStyles lineStyle = LineStyles.Horizontal;

        public LineCut()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer has the control paint
            // itself off-screen, which avoids flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public LineStyles LineStyle
        {
            get { return this.lineStyle; }
            set
            {
                this.lineStyle = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Integer halving: a height of 9 puts the dark line at y 4 and the light one at y 5.
            int y = this.Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, this.Width, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, this.Width, y + 1);
        }
    }
}
