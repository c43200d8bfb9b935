namespace CyviNix.SyveVio
{
	/// <summary>
	/// Condition type for the Criteria Item
	/// </summary>
	public enum ConditionType
	{
		/// <summary>
		/// The none condition
		/// </summary>
		None = 0,
		/// <summary>
		/// Indicates the Where condition
		/// </summary>
		Where = 1,
		/// <summary>
		/// Indicates the Having condition
		/// </summary>
		Having = 2
	}

} // End of namespace CyviNix.SyveVio
