using System.Drawing;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Rectangle described by its left, top, right and bottom edges.
	/// </summary>
	public struct LTRBRectangle
	{
		public LTRBRectangle(Rectangle r)
		{
			this.Left = r.Left;
			this.Top = r.Top;
			this.Right = r.Right;
			this.Bottom = r.Bottom;
		}
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}
}
