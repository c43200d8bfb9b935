/*
 * Holds an inner type in its SQLType field and adds it to the fields by reflection; it defines no
 * rendering of its own.
 */
namespace CyviNix.SyveVio
{
	public class SQLTypeWithTypeBase : SQLType
	{
		public SQLType SQLType;
		
		public SQLTypeWithTypeBase(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			
			l.Add(typeof(SQLTypeWithTypeBase).GetField("SQLType"));
		}
	}
}
