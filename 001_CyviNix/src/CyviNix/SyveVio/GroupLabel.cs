/*
 * Draws a label as a group heading: its text sits at the left, with a horizontal line across the
 * rest of its width.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    internal class GroupLabel : Label
    {
        public GroupLabel()
        {
            AutoSize = false;
            this.TextAlign = ContentAlignment.MiddleLeft;
            ForeColor = Color.CornflowerBlue;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Size textSize = TextRenderer.MeasureText(Text, Font);
            // The line starts 5 pixels past the left padding plus the measured text width, so text
            // 40 pixels wide with no padding starts it at x 45.
            Point lineStart = new Point(
                ClientRectangle.Left + Padding.Left + textSize.Width + 5,
                ClientRectangle.Height / 2 + 1);
            // It ends 2 pixels short of the right edge, one pixel below the vertical middle.
            Point lineEnd = new Point(ClientRectangle.Right - 2, ClientRectangle.Height / 2 + 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, lineStart, lineEnd);
        }
    }
}
