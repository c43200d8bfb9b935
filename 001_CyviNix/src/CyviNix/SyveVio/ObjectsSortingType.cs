namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies how metadata objects are sorted in the tree.
	/// </summary>
	public enum ObjectsSortingType
	{
		/// <summary>
		/// By name.
		/// </summary>
		Name,
		/// <summary>
		/// By type, then name.
		/// </summary>
		TypeName,
		/// <summary>
		/// By schema, type, then name.
		/// </summary>
		SchemaTypeName,
		/// <summary>
		/// Not sorted.
		/// </summary>
		None
	}
}
