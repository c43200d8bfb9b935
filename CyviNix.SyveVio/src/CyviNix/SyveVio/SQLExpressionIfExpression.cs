/*
 * Holds a procedural conditional with three sub-expressions and writes it as if condition then
 * value, optionally followed by else value, and closed by end if. Condition, ThenExpression and
 * ElseExpression are registered as AST fields.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLExpressionIfExpression: SQLExpressionItem
	{
		public SQLExpressionItem Condition;
		public SQLExpressionItem ThenExpression;
		public SQLExpressionItem ElseExpression;
	
		public SQLExpressionIfExpression(BaseSQLContext sqlContext):base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			// GetType() resolves against the runtime type, and these public fields are still found
			// on subclasses.
			l.Add(GetType().GetField("Condition", CyviNix.SyveVio.Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("ThenExpression", CyviNix.SyveVio.Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("ElseExpression", CyviNix.SyveVio.Helpers.ReflectionBindingFlags));
		}

	    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
	        // Spaces are written here only after the keywords; nothing here adds a space before
	        // then, else or end if.
	        builder.WriteKeyword("if");
	        builder.Space();
	        BuildASTField(Condition, builder, format, true);
	        builder.WriteKeyword("then");
            builder.Space();
            BuildASTField(ThenExpression, builder, format, true);
            // The else branch is omitted entirely when ElseExpression is null.
            if (ElseExpression != null)
	        {
                builder.WriteKeyword("else");
                builder.Space();
                BuildASTField(ElseExpression, builder, format, true);
	        }
	        builder.WriteKeyword("end if");
	    }
	}

}
