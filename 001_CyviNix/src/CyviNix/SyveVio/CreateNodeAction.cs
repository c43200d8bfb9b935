namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies during metadata loading what metadata objects should be created in nodes.
	/// </summary>
	public enum CreateNodeAction
	{
		/// <summary>
		/// Tables, Views, Stored Procedures, and Synonyms objects are created.
		/// </summary>
		Type = 0,
		/// <summary>
		/// Only Databases are created.
		/// </summary>
		Database,
		/// <summary>
		/// Only Databases and Schemas are created.
		/// </summary>
		Schema
	}

} // namespace CyviNix.SyveVio
