namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates Firebird server versions.
	/// </summary>
	public enum FirebirdVersion
	{
		/// <summary>
		/// Firebird 1.0.
		/// </summary>
		Firebird1,
		/// <summary>
		/// Firebird 1.5.
		/// </summary>
		Firebird1_5,
		/// <summary>
		/// Firebird 2.0.
		/// </summary>
		Firebird2,
		/// <summary>
		/// Firebird 2.5.
		/// </summary>
		Firebird2_5
	}
}
