namespace CyviNix.SyveVio
{
	using System;

	/// <summary>
	/// Specifies the kinds of metadata objects a filter applies to.
	/// </summary>
	[Flags]
	public enum MetadataFilterApplyFor
	{
		/// <summary>
		/// Tables.
		/// </summary>
		Tables = 0x01,
		/// <summary>
		/// Views.
		/// </summary>
		Views = 0x02,
		/// <summary>
		/// Stored procedures.
		/// </summary>
		Procedures = 0x04,
		/// <summary>
		/// Synonyms.
		/// </summary>
		Synonyms = 0x08
	}
}
