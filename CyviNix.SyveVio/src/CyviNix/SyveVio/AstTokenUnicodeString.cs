/*
 * Syntax-tree token for a Unicode string literal that can carry a UESCAPE clause, written after
 * the base string output as "UESCAPE" followed by the escape token.
 */
namespace CyviNix.SyveVio
{
    public class AstTokenUnicodeString : AstTokenString
    {
		public AstTokenString UEscape;

        public AstTokenUnicodeString(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        public AstTokenUnicodeString(BaseSQLContext sqlContext, string token) : base(sqlContext, token)
        {
        }

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);
			// Registers UEscape alongside the base fields.
			l.Add(typeof(AstTokenUnicodeString).GetField("UEscape", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);
			// Without an escape token the output is just the base string.
			if(UEscape != null)
			{
				builder.Space();
				builder.WriteKeyword("UESCAPE");
			    builder.Space();
				UEscape.BuildSQL(builder, format);
			}
		}

    }
}
