// Stand-in for the XPCaption control of the SteepValley.Windows.Forms library, which no package
// registry serves: a caption bar that draws its Text in its Font. Only what the program uses.
using System.Drawing;
using System.Windows.Forms;

namespace SteepValley.Windows.Forms
{
    /// <summary>
    /// Caption bar that draws its text.
    /// </summary>
    public class XPCaption : Control
    {
        /// <summary>
        /// Initialize a new instance of <see cref="XPCaption"/>.
        /// </summary>
        public XPCaption()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Redraw when the text changes.
        /// </summary>
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        /// <summary>
        /// Draw the text, vertically centred.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle, format);
            }
        }
    }
}
