namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifies the cardinality of a metadata relation side.
	/// </summary>
	public enum MetadataRelationCardinality
	{
		/// <summary>
		/// Cardinality is not defined.
		/// </summary>
		Unknown,
		/// <summary>
		/// One.
		/// </summary>
		One,
		/// <summary>
		/// Many.
		/// </summary>
		Many
	}
}
