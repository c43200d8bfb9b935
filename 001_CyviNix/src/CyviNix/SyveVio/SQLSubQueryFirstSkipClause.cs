using System.Reflection;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Describes the FIRST DBMS clause of a query
	/// </summary>
	/// <remarks>
	///   <para><b>Usage example:</b></para>
	/// 	<para><c>SELECT FIRST 1 * FROM Orders</c></para>
	/// </remarks>
	public class SQLSubQueryFirstSkipClause : SQLSubQueryTopPart
	{
		/// <summary>
		/// The Count field, which stores the count of rows
		/// </summary>
		public SQLExpressionItem Count = null;
		
		/// <summary>
		/// The Skip field, which stores the number of skipping rows
		/// </summary>
		public SQLExpressionItem Skip = null;
		
		/// <summary>
		/// Constructor.  Creates a new copy of the object
		/// </summary>
		public SQLSubQueryFirstSkipClause(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("Count", Helpers.InstanceMembers));
			l.Add(GetType().GetField("Skip", Helpers.InstanceMembers));
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("FIRST");
			if (Count != null)
			{
				builder.Space();
				Count.BuildSQL(builder, format);
				if (Skip != null)
				{
					builder.Space();
					builder.WriteKeyword("SKIP");
					builder.Space();
					Skip.BuildSQL(builder, format);
				}
			}
		}
		
	}
}
