using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// A label that heads a section of an options page: its text followed by a horizontal line.
	/// </summary>
	[ToolboxItem(false)]
	internal class SectionHeaderLabel : Label
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			int textWidth = TextRenderer.MeasureText(e.Graphics, this.Text, this.Font).Width;
			int y = this.Height / 2;
			if (textWidth + 4 < this.Width)
				e.Graphics.DrawLine(SystemPens.ControlDark, textWidth + 4, y, this.Width - 1, y);
		}
	}
}
