namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GetDiagramObjectWidthEventHandler(QueryBuilder sender, DataSource datasource,ref int width);
}
