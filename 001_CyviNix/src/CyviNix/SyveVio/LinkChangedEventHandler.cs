namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void LinkChangedEventHandler(QueryBuilder sender, Link link);
}
