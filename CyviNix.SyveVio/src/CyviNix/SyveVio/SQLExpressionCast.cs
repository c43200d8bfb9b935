/*
 * Writes a cast expression as cast(operand as type), or as name(operand as type) when FunctionName
 * is set. CastToType supplies the target type, and FunctionName is registered as an AST field next
 * to the base's fields.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLExpressionCast: SQLExpressionTypeCast
	{
		/// <summary>
		/// Optional function keyword that replaces cast; null selects the plain cast form.
		/// </summary>
		public AstTokenBuiltin FunctionName;

		public SQLExpressionCast(BaseSQLContext sqlContext):base(sqlContext)
		{
		}

		public SQLExpressionCast(BaseSQLContext sqlContext, SQLExpressionItem lExpression):base(sqlContext, lExpression)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			// The field is looked up by name through reflection, so renaming it makes GetField
			// return null.
			l.Add(typeof(SQLExpressionCast).GetField("FunctionName", CyviNix.SyveVio.Helpers.ReflectionBindingFlags));
		}

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
            if (this.FunctionName != null)
            {
                this.FunctionName.BuildSQL(builder, format);
                builder.WriteSymbol("(");
            }
            else
            {
                builder.WriteKeyword("cast");
                builder.WriteSymbol("(");
            }

            // The base output lands between the opening parenthesis and the as keyword.
            base.BuildSQLDirect(builder, format);

            builder.Space();
            builder.WriteKeyword("as");
            builder.Space();
            
            this.BuildASTField(this.CastToType, builder, format);
            builder.WriteSymbol(")");
        }
	}

}
