namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void CustomizeDatasourceCaptionEventHandler(QueryBuilder sender, UnionSubQuery unionSubQuery, DataSource datasource, ref string caption);

}
