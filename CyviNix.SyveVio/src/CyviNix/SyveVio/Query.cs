using System.ComponentModel;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// The root query of a <see cref="QueryBuilder"/>: the sub-query that has no owner (the main query).
	/// </summary>
	[ToolboxItem(false)]
	public class Query : SubQuery
	{
		public Query(QueryBuilder queryBuilder) : base(null, queryBuilder)
		{
		}

		protected override bool GetIsSubQuery()
		{
			return false;
		}
	}
}
