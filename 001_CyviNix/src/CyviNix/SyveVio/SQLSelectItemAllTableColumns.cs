using System.Reflection;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a "From." expression for selecting all columns.
	/// </summary>
    public class SQLSelectItemAllTableColumns : SQLSelectItem
    {
        /// <summary>
        /// Public Readable/Writable field referring to the database object whose columns are selected.
        /// </summary>
        public SQLDatabaseObject DatabaseObject;

		/// <summary>
		/// Constructor.
		/// </summary>
		public SQLSelectItemAllTableColumns(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }
		
		/// <summary>
		/// Populates the list of reflection Fields Information that are a part of the current object.
		/// </summary>
		/// <param name="l">FieldInfo list to be populated.</param>
		protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields (l);
			l.Add(typeof(SQLSelectItemAllTableColumns).GetField("DatabaseObject", Helpers.ReflectionFlags));
		}

		/// <summary>
		/// Method that creates a string representation of an SQL expression.
		/// </summary>
		/// <param name="builder">The SQL builder that controls the construction of the SQL expression.</param>
		/// <param name="format">The formatting style that should be used when building the expression.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if( this.DatabaseObject != null )
            {
                if( this.DatabaseObject.Datasource != null )
                {
                    this.DatabaseObject.Datasource.BuildColumnPrefix(builder, format);
                }
                else
                {
                    this.DatabaseObject.BuildSQL(builder, format);
                }
                builder.WriteSymbol(".*");
                if( this.DatabaseObject.Datasource != null )
                {
                    this.DatabaseObject.Datasource.BuildColumnSuffix(builder, format);
                }
            }

        }
	}
}
