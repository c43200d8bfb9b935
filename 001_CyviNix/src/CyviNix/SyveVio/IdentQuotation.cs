namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifier quotation info
	/// </summary>
	public enum IdentQuotation
	{
		/// <summary>
		/// Don't quote identifiers
		/// </summary>
		None,
		/// <summary>
		/// Quote identifiers if need
		/// </summary>
		IfNeed,
		/// <summary>
		/// Quote all identifiers
		/// </summary>
		All
	}

} // namespace CyviNix.SyveVio
