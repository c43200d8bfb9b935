/*
 * Plain data for one side of a link: cardinality, side type, and the guid and name of its data
 * source and field.
 */
using System;

namespace CyviNix.SyveVio.Web.Server.Models
{
	public class DataSourceLinkPartDto
	{
		public LinkCardinality Cardinality;
		public LinkSideType Type;
		public Guid? DatasourceGuid;
		public string DatasourceName;
		public Guid? FieldGuid;
		public string FieldName;
	}
}
