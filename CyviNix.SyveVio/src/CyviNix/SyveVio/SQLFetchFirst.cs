namespace CyviNix.SyveVio
{
	/// <summary>
	/// The 1.x name of <see cref="SQLFetchFirstClause"/> (FETCH FIRST n ROWS ONLY), kept for the DB2 extender and its callers.
	/// </summary>
	public class SQLFetchFirst : SQLFetchFirstClause
	{
		public SQLFetchFirst(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
	}
}
