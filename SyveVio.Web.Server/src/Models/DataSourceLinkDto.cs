/*
 * Converts a join link into a DTO with one part per side, each holding cardinality, side type,
 * data source and field identity, plus the link condition rendered as SQL. Guids come from the
 * session HashStore.
 */
using System;

namespace CyviNix.SyveVio.Web.Server.Models
{
	class DataSourceLinkDto
	{
		public bool? IsDeleted;
		public bool? IsNew;
		public DataSourceLinkPartDto Left;
		public string LinkExpression;
		public DataSourceLinkPartDto Right;

		/// <summary>
		/// A null link leaves every member null.
		/// </summary>
		public DataSourceLinkDto(Link link)
		{
			if (link == null)
			{
				return;
			}
			Left = new DataSourceLinkPartDto
			{
				Cardinality = link.LeftCardinality,
				Type = link.LeftType,
				FieldGuid = GetFieldGuid(link.LeftDatasource, link.LeftField),
				FieldName = link.LeftField,
				DatasourceGuid = SessionStore.Current.HashStore.GetGuid(link.LeftDatasource),
				DatasourceName = link.LeftDatasource.NameInQuery

			};

			Right = new DataSourceLinkPartDto
			{
				Cardinality = link.RightCardinality,
				Type = link.RightType,
				FieldGuid = GetFieldGuid(link.RightDatasource, link.RightField),
				FieldName = link.RightField,
				DatasourceGuid = SessionStore.Current.HashStore.GetGuid(link.RightDatasource),
				DatasourceName = link.RightDatasource.NameInQuery
			};
			LinkExpression = link.LinkExpression.GetSQL(link.SQLContext.SQLBuilderExpression);
		}

		/// <summary>
		/// Returns null when the field name is null or not found in the data source's metadata
		/// field list.
		/// </summary>
		private Guid? GetFieldGuid(DataSource ds, string target)
		{
			if (target == null)
			{
				return null;
			}
			var mdf = ds.Metadata.Fields.FindItem(target);
			if (mdf != null)
			{
				return SessionStore.Current.HashStore.GetGuid(mdf);
			}
			return null;
		}
	}
}
