namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void LinkCreatedEventhandler(QueryBuilder sender, Link link);
}
