namespace CyviNix.SyveVio
{
	/// <summary>
	/// Define how to add and remove links.
	/// </summary>
	public enum LinkManipulations
	{
		/// <summary>
		/// User can add and remove all links.
		/// </summary>
		Allow = 0,
		/// <summary>
		/// User can't add or remove links.
		/// </summary>
		Deny,
		/// <summary>
		/// User can add/remove only the links built through Enterprise Manager or based on relations in the database.
		/// </summary>
		AllowRelationsOnly
	}
}
