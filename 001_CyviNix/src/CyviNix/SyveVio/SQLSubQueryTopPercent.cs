using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Describes the TOP PERCENT clause of a query
	/// </summary>
	/// <remarks>
	///   <para><b>Usage example:</b></para>
	/// 	<para><c>SELECT TOP 3 PERCENT * FROM Customers ORDER BY Country</c></para>
	/// </remarks>
	public class SQLSubQueryTopPercent : SQLSubQueryTopRows
	{
		
		
		/// <summary>
		/// Constructor.  Creates a new copy of the object
		/// </summary>
		public SQLSubQueryTopPercent(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("TOP");
			builder.Space();
			BuildASTField(Count, builder, format);
			builder.Space();
			builder.WriteKeyword("PERCENT");
			if (WithTies != null)
			{
				builder.Space();
				WithTies.BuildSQL(builder, format);
			}
		}

	}
}
