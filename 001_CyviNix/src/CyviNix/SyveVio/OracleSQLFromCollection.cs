/*
 * Renders an Oracle collection source in a FROM clause as the keyword TABLE followed by the
 * parenthesized Expression. The base constructor receives the SQL context, and GetASTFields adds
 * the Expression field to the node's field list.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLFromCollection : SQLFromSource
    {
        public SQLExpressionItem Expression;
        
        public OracleSQLFromCollection(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
            
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(GetType().GetField("Expression", Helpers.ReflectionBindingFlags));
        }

        public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword("TABLE");
            builder.WriteSymbol("(");
            // A null Expression still yields the keyword and both parentheses, so the output is
            // TABLE followed by an empty pair.
            if (Expression != null)
                Expression.BuildSQL(builder, format);
            builder.WriteSymbol(")");
        }
    }
}
