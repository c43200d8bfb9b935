namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifies where the Diagram Objects display [+] and [-] signs.
	/// </summary>
	public enum CollapseExpandButtonLocation
	{
		/// <summary>
		/// The indication signs are shown at the top right corner of an object.
		/// </summary>
		Top,
		/// <summary>
		/// The indication signs are shown at the botom right corner of an object.
		/// </summary>
		Bottom
	}

} // End of namespace CyviNix.SyveVio
