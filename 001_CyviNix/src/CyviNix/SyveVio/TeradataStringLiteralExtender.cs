/*
 * Adds optional Teradata-style parts around a string literal's SQL. The output order is Prefix and
 * a space, then the literal as the base extender writes it, then Suffix, then a space, UESCAPE, a
 * space and the escape node. Each part is skipped when its field is null, so with all three null
 * the output is only the base rendering.
 */
namespace CyviNix.SyveVio
{
    using System.Drawing.Design;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    public class TeradataStringLiteralExtender : AstExtender
    {
        public AstNode Prefix;
        public AstNode Suffix;
        public AstNode UEscape;

        public TeradataStringLiteralExtender(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            // The three fields are added in the same order in which BuildSQLForNode writes them.
            l.Add(GetType().GetField("Prefix", Helpers.ReflectionBindingFlags));
            l.Add(GetType().GetField("Suffix", Helpers.ReflectionBindingFlags));
            l.Add(GetType().GetField("UEscape", Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if (this.Prefix != null)
            {
                this.Prefix.BuildSQL(builder, format);
                builder.Space();
            }
            base.BuildSQLForNode(n, builder, format);
            // No space is written before Suffix, so it follows the literal's last character
            // directly.
            if (this.Suffix != null)
            {
                this.Suffix.BuildSQL(builder, format);
            }
            // UESCAPE comes after Suffix, so when both are set the escape clause ends the output.
            if (this.UEscape != null)
            {
                builder.Space();
                builder.WriteKeyword("UESCAPE");
                builder.Space();
                this.UEscape.BuildSQL(builder, format);
            }
        }
    }
}
