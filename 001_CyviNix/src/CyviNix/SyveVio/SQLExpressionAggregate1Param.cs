using System;
using System.Reflection;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Type of SQLExpressionAggregate with only one parameter
    /// </summary>
    public class SQLExpressionAggregate1Param : SQLExpressionAggregate
    {
        /// <summary>
        /// The single argument of the aggregate, also exposed to the AST field walk.
        /// </summary>
        public SQLExpressionItem Param;

        public SQLExpressionAggregate1Param(BaseSyntaxProvider sp)
            : base(sp)
        {
        }

        /// <summary>
        /// Returns ASTFields of the current object
        /// </summary>
        public override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            // The field is looked up by its name string, so renaming Param without updating this
            // string breaks the AST walk.
            l.Add(typeof(SQLExpressionAggregate1Param).GetField("Param", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public));
        }

        /// <summary>
        /// Generates the SQL representation for the current object
        /// </summary>
        /// <param name="Builder"></param>
        /// <param name="Format"></param>
        public override void BuildSQLDirect(SQLBuilder Builder, SQLBuilderSelectFormat Format)
        {
            // Writes the function name and then the argument in parentheses, for example a name
            // followed by (x).
            BuildFunctionName(Builder, Format);
            Builder.WriteSymbol(SYMBOLS.LPAREN);
            BuildASTField(Param, Builder, Format, false);
            Builder.WriteSymbol(SYMBOLS.RPAREN);
        }
    }
}
