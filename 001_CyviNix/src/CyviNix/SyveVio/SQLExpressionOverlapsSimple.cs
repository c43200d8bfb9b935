#if COMPACT_FRAMEWORK
#else
using System.Drawing.Design;
using System.Windows.Forms.Design;
#endif

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents an OVERLAPS predicate.
	/// </summary>
	public class SQLExpressionOverlapsSimple : SQLExpressionOperation
	{

		/// <summary>
		/// Right operand of the binary expression operator
		/// </summary>
		public SQLExpressionItem RExpression;

		public SQLExpressionOverlapsSimple(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionOverlapsSimple(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionOverlapsSimple).GetField("RExpression", Helpers.ReflectionBindingFlags)); 
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(LExpression, builder, format);
			builder.Space();
			builder.WriteKeyword("OVERLAPS");
			builder.Space();
			BuildASTField(RExpression, builder, format);
		}
		
		public override bool IsLogical()
		{
			return true;
		}
	}

}
