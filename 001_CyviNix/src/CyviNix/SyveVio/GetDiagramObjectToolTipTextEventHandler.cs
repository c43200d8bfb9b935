namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void GetDiagramObjectToolTipTextEventHandler(QueryBuilder sender, DataSource dataSource, MetadataField metadataField, ref string tooltipText);
}
