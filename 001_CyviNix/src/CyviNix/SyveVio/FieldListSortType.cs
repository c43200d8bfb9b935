namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies how the fields of a diagram Datasource are sorted in the field lists.
	/// </summary>
	public enum FieldListSortType
	{
		/// <summary>
		///  The fields are not sorted (the default order is used).
		/// </summary>
		None,

		/// <summary>
		/// The fields are sorted by Name.
		/// </summary>
		Name,

		/// <summary>
		/// The fields are sorted by Description.
		/// </summary>
		Description
	}

} // namespace CyviNix.SyveVio
