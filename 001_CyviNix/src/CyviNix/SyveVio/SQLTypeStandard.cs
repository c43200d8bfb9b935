/*
 * Writes a built-in type by rendering its token list as it is, and writes nothing when Tokens is
 * unset. Tokens is added by name through reflection after the base fields.
 */
namespace CyviNix.SyveVio
{
	public class SQLTypeStandard : SQLType
	{
		public AstNodeWithList Tokens;
		
		public SQLTypeStandard(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			
			l.Add(typeof(SQLTypeStandard).GetField("Tokens"));
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Tokens != null)
				Tokens.BuildSQL(builder, format);
		}
	}
}
