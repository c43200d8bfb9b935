using CyviNix.SyveVio.View;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Describes the TOP WITH_TIES clause of a query.
	/// </summary>
	/// <remarks>
	///   <para>
	/// TOP WITH TIES allows limiting the number of rows returned by a query.
	///   </para>
	/// 	<para><b>Usage example:</b></para>
	/// 	<para><c>SELECT TOP 3 WITH TIES * FROM Customers ORDER BY Country</c></para>
	/// </remarks>
	public class SQLSubQueryTopWithTies : AstNode
	{
		/// <summary>
		///  Constructor which creates an instance of the object.
		/// </summary>
		public SQLSubQueryTopWithTies(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("WITH");
			builder.Space();
			builder.WriteKeyword("TIES");
        }
	}
}
