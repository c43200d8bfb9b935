/*
 * Adds no members of its own; the constructor only passes the SQL context to SQLFromFunction.
 */
using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
		public class SQLFromBuiltInFunction : SQLFromFunction
		{
			public SQLFromBuiltInFunction(BaseSQLContext sqlContext)
				: base(sqlContext)
			{
			}
		}
}
