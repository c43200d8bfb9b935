namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a list of columns in Oracle model clause
	/// </summary>
	public class OracleSQLModelColumnsList : AstNodeWithList
	{
		/// <summary>
		/// Adds no members; all list behaviour comes from AstNodeWithList.
		/// </summary>
		public OracleSQLModelColumnsList(BaseSQLContext sqlContext)
			:base(sqlContext)
		{
		}
	}
}
