using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// <para>
	/// It is a grouping of joins and table references. 
	/// </para>
	/// </summary>

	
	
	public class SQLFromClause : SQLFromGroup
	{

		/// <summary>
		/// Only forwards the context; all join and table handling comes from SQLFromGroup.
		/// </summary>
		public SQLFromClause(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

	}
}
