using System;
using System.Reflection;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Type of SQLExpressionAggregate with list of parameters
    /// </summary>
    public class SQLExpressionAggregateWParams : SQLExpressionAggregate
    {
        /// <summary>
        /// The argument list of the aggregate, also exposed to the AST field walk.
        /// </summary>
        public SQLExpressionList Params;
        public SQLExpressionAggregateWParams(BaseSyntaxProvider sp)
            : base(sp)
        {
        }

        /// <summary>
        /// Returns ASTFields of the current object
        /// </summary>
        public override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            // The field is looked up by its name string, so renaming Params without updating this
            // string breaks the AST walk.
            l.Add(typeof(SQLExpressionAggregateWParams).GetField("Params", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public));
        }

        /// <summary>
        /// Generates the SQL representation for the current object
        /// </summary>
        /// <param name="Builder"></param>
        /// <param name="Format"></param>
        public override void BuildSQLDirect(SQLBuilder Builder, SQLBuilderSelectFormat Format)
        {
            BuildFunctionName(Builder, Format);
            Builder.WriteSymbol(SYMBOLS.LPAREN);
            BuildASTField(Params, Builder, Format, false);
            Builder.WriteSymbol(SYMBOLS.RPAREN);
        }
    }
}
