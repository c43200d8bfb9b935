namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void LinkCreatingEventhandler(QueryBuilder sender, UnionSubQuery unionSubQuery, CyviNix.SyveVio.DataSource fromDatasource, CyviNix.SyveVio.MetadataField fromField, CyviNix.SyveVio.DataSource toDatasource, CyviNix.SyveVio.MetadataField toField, CyviNix.SyveVio.MetadataRelation correspondingMetadataRelation, ref bool abort);
}
