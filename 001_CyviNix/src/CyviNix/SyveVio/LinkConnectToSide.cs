namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifies the side of a link to connect to diagram object.
	/// </summary>
	public enum LinkConnectToSide
	{
		/// <summary>
		/// Link connects to left side of the diagram object.
		/// </summary>
		Left,
		/// <summary>
		/// Link connects to right side of the diagram object.
		/// </summary>
		Right
	}
}
