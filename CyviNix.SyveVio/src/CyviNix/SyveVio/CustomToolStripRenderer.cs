/*
 * Paints each tool strip with a flat fill of its own back colour and draws no border, leaving
 * other drawing to the professional renderer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    public class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (Brush backgroundBrush = new SolidBrush(e.BackColor))
            {
                e.Graphics.FillRectangle(backgroundBrush, e.AffectedBounds);
            }
        }

        /// <summary>
        /// Left empty so that no border line is drawn around the strip.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
