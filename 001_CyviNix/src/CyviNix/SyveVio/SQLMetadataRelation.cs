/*
 * Describes a relation between a key table and a child table, with a field list for each side,
 * both created from the same context.
 */
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLMetadataRelation
	{
		private BaseSQLContext sqlContext;

		public BaseSQLContext SQLContext
		{
			get
			{
				return sqlContext;
			}
		}

		public SQLDatabaseObject KeyTable;

		public FieldList KeyFields;

		public SQLDatabaseObject ChildTable;

		public FieldList ChildFields;

		public SQLMetadataRelation(BaseSQLContext sqlContext)
		{
			this.sqlContext = sqlContext;
			KeyFields = new FieldList(SQLContext);
			ChildFields = new FieldList(SQLContext);
		}
	}
}
