namespace CyviNix.SyveVio
{
	/// <summary>
	/// This class represents SQL Row value constructor (Informix SQL version)
	/// </summary>
	public class InformixSQLConctructorExpression : SQLExpressionItemWithList
	{

		#region - Fields section -
		public string	Name;

		#endregion -  Fields section  -

		public InformixSQLConctructorExpression(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is InformixSQLConctructorExpression)
			{
				Name = ((InformixSQLConctructorExpression) source).Name;
			}
		}

		// builds the SQL for specific expression object
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword(Name);
			builder.WriteSymbol("(");
			base.BuildSQLDirect(builder, format);
			builder.WriteSymbol(")");
		}
	}
}
