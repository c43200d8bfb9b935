namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void LinkChangingEventHandler(QueryBuilder sender, Link link, ref bool abort);

}
