/*
 * Paints tool strips with a flat fill of their back color and no border.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    internal class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (Brush brush = new SolidBrush(e.BackColor))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        /// <summary>
        /// The empty override suppresses the base renderer's border, so the strip has no outline.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
