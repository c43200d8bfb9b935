/*
 * Adds no members of its own; the constructor only passes the SQL context to
 * SQLSubSelectStatement.
 */
using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	public class SQLSelectStatement : SQLSubSelectStatement
	{
		public SQLSelectStatement(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}
	}
}
