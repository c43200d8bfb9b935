namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies how metadata objects are grouped in the tree.
	/// </summary>
	public enum ObjectsGroupingType
	{
		/// <summary>
		/// No grouping.
		/// </summary>
		None,
		/// <summary>
		/// By database.
		/// </summary>
		Database,
		/// <summary>
		/// By object type.
		/// </summary>
		Type,
		/// <summary>
		/// By database, then schema.
		/// </summary>
		DatabaseSchema,
		/// <summary>
		/// By database, then object type.
		/// </summary>
		DatabaseType,
		/// <summary>
		/// By object type, then database.
		/// </summary>
		TypeDatabase,
		/// <summary>
		/// By database, schema, then object type.
		/// </summary>
		DatabaseSchemaType,
		/// <summary>
		/// By database, object type, then schema.
		/// </summary>
		DatabaseTypeSchema,
		/// <summary>
		/// By object type, database, then schema.
		/// </summary>
		TypeDatabaseSchema
	}
}
