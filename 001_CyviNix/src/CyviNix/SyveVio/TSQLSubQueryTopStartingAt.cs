/*
 * An AST node for a subquery's starting point that writes the keywords WITH and FIRST, each
 * followed by a space, then the StartingAt number token.
 */
using System.Reflection;

namespace CyviNix.SyveVio
{
    public class TSQLSubQueryTopStartingAt : AstNode
    {
        public AstTokenNumber StartingAt;

        public TSQLSubQueryTopStartingAt(BaseSQLContext sqlContext) : base(sqlContext) { }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            // Looks StartingAt up by its name string, so renaming the field without changing this
            // string makes GetField return null here.
            l.Add(GetType().GetField("StartingAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
        }

        public override void BuildSQLDirect(SQLBuilder Builder, SQLBuilderSelectFormat Format)
        {
            Builder.WriteKeyword("WITH");
            Builder.Space();
            Builder.WriteKeyword("FIRST");
            Builder.Space();
            BuildASTField(StartingAt, Builder, Format);
        }
    }
}
