namespace CyviNix.SyveVio
{

	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void LinkDeletingEventHandler(CyviNix.SyveVio.QueryBuilder sender, UnionSubQuery unionSubQuery, CyviNix.SyveVio.Link link,ref bool abort);

}
