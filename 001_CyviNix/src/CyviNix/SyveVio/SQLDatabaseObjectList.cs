using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// This class represents a list of database objects.
	/// See also <see cref="CyviNix.SyveVio.SQLQualifiedNameList" />.
	/// </summary>
	
	public class SQLDatabaseObjectList : SQLQualifiedNameList
	{
		
		public SQLDatabaseObjectList(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>
		/// Adds a new <see cref="CyviNix.SyveVio.SQLQualifiedName"/> object with default values into collection's end
		/// </summary>
		public SQLQualifiedName CreateSQLDatabaseObject()
		{
			// The new name gets this list's own context, so it shares the tree's settings.
			SQLQualifiedName item = new SQLQualifiedName(SQLContext);
			// Appends at the end and returns the same instance, so callers fill it in place.
			this.Add(item);
			return item;
		}
	}
}
