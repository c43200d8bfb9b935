namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates server versions supported by Informix syntax.
	/// </summary>
	public enum InformixVersion
	{
		/// <summary>
		/// Informix Dynamic Server(IDS) versions 7.3 and 8.0.
		/// </summary>
		DS8,
		/// <summary>
		/// Informix Dynamic Server(IDS) version 9.x.
		/// </summary>
		DS9,
		/// <summary>
		/// Informix Dynamic Server(IDS) version 10.x.
		/// </summary>
		DS10,
		/// <summary>
		/// Informix Dynamic Server(IDS) version 11.
		/// </summary>
		DS11,
	}
}
