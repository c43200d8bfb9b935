/*
 * Writes a user-defined type as its qualified name and nothing else. TypeName is added by name
 * through reflection after the base fields.
 */
namespace CyviNix.SyveVio
{
	public class SQLTypeUser : SQLType
	{
		public SQLQualifiedName TypeName;
		
		public SQLTypeUser(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			
			l.Add(typeof(SQLTypeUser).GetField("TypeName"));
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			this.BuildASTField(TypeName, builder, format);
		}
	}
}
