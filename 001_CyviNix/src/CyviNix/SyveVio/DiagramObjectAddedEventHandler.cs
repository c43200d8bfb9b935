namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DiagramObjectAddedEventHandler(UnionSubQuery query, DataSource addedObject);
}
