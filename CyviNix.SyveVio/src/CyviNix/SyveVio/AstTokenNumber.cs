namespace CyviNix.SyveVio
{
	/// <summary>
	/// Base class for abstract syntax tree nodes representing Number
	/// </summary>
	public class AstTokenNumber : AstToken
	{
		/// <summary>
		/// AST Number Constructor
		/// </summary>
		/// <param name="sqlContext"></param>
		public AstTokenNumber(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>
		/// AST Number Constructor
		/// </summary>
		/// <param name="sqlContext"></param>
		/// <param name="token"></param>
		public AstTokenNumber(BaseSQLContext sqlContext, string token)
			: base(sqlContext, token)
		{
		}

		/// <summary>
		/// Clones current AST Number
		/// </summary>
		/// <param name="sqlContext">Cloning node sql context</param>
		/// <returns>Cloned expression</returns>
		public new AstTokenNumber Clone(BaseSQLContext sqlContext)
		{
			return (AstTokenNumber)base.Clone(sqlContext);
		}

		/// <summary>
		/// Builds a sql script from AST Number node
		/// </summary>
		/// <param name="builder"><see cref="SQLBuilder"/> instance used to build sql text.</param>
		/// <param name="format">Sql builder format options.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteNumber(Token);
		}
	}
}
