namespace CyviNix.SyveVio
{
	/// <summary>
	/// Indices of the images in QueryBuilder.DefaultImageList, in the order BuildControls adds them.
	/// </summary>
	internal enum DefaultImages
	{
		Empty = 0,
		Server = 1,
		Database = 2,
		Schema = 3,
		Package = 4,
		Table = 5,
		View = 6,
		Procedure = 7,
		Synonym = 8,
		ForeignKey = 9,
		PrimaryKey = 10,
		Field = 11,
		Fields = 12,
		UserQueriesFolder = 13,
		Filter = 14,
		VirtualObject = 15,
		VirtualField = 16,
		UserQuery = 17,
		Unknown = 18
	}
}
