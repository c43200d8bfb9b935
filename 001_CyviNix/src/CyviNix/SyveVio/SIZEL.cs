namespace CyviNix.SyveVio
{
	/// <summary>
	/// Size structure.
	/// </summary>
	public struct SIZEL
	{
		/// <summary>
		/// Horizontal extent.
		/// </summary>
		public int x;
		/// <summary>
		/// Vertical extent.
		/// </summary>
		public int y;
	}
}
