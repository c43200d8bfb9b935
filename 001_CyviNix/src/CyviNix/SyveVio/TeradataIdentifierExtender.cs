/*
 * Writes SQL for an identifier node in a Teradata dialect, optionally in Unicode-escape form. With
 * no UEscape node the wrapped node writes its own SQL unchanged; otherwise the output is the
 * symbol u&", the node's direct SQL, a space, the keyword UESCAPE, a space and the escape node's
 * SQL.
 */
namespace CyviNix.SyveVio
{
    using System.Drawing.Design;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    public class TeradataIdentifierExtender : AstExtender
    {
        public AstNode UEscape;

        public TeradataIdentifierExtender(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            // Adds UEscape to the field list the base class builds, so that list includes the
            // escape node.
            l.Add(GetType().GetField("UEscape", Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if (this.UEscape == null)
            {
                n.BuildSQLDirect(builder, format);
            }
            else
            {
                // The u&" prefix is written only in this branch, so identifiers without an escape
                // node get no prefix.
                builder.WriteSymbol("u&\"");
                n.BuildSQLDirect(builder, format);
                builder.Space();
                builder.WriteKeyword("UESCAPE");
                builder.Space();
                this.UEscape.BuildSQL(builder, format);
            }
        }
    }
}
