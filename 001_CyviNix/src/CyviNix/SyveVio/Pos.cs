namespace CyviNix.SyveVio
{
	/// <summary>
	/// Position in the source text.
	/// </summary>
	public struct Pos
	{
		/// <summary>
		/// Absolute position.
		/// </summary>
		public int pos;
		/// <summary>
		/// Column.
		/// </summary>
		public int col;
		/// <summary>
		/// Line.
		/// </summary>
		public int line;
	}
}
