namespace CyviNix.SyveVio
{
	/// <summary>
	/// Indicates whether a syntax supports the connected server.
	/// </summary>
	public enum SyntaxSupportsConectedServer
	{
		/// <summary>
		/// Supported.
		/// </summary>
		Yes,
		/// <summary>
		/// Not supported.
		/// </summary>
		No,
		/// <summary>
		/// Possibly supported.
		/// </summary>
		Maybe,
		/// <summary>
		/// Unknown.
		/// </summary>
		Unknown
	}
}
