using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Base class for expressions representing String constants
	/// </summary>
	public class AstTokenString : AstToken
	{
		/// <summary>
		/// AST String Constructor
		/// </summary>
		/// <param name="sqlContext"></param>
		public AstTokenString(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>
		/// AST String Constructor
		/// </summary>
		/// <param name="sqlContext"></param>
		/// <param name="token"></param>
		public AstTokenString(BaseSQLContext sqlContext, string token)
			: base(sqlContext, token)
		{

		}

		/// <summary>
		/// Clones current AST String
		/// </summary>
		/// <param name="sqlContext">Cloning node sql context</param>
		/// <returns>Cloned expression</returns>
		public new AstTokenString Clone(BaseSQLContext sqlContext)
		{
			return (AstTokenString)base.Clone(sqlContext);
		}

		/// <summary>
		/// Builds a sql script from AST String node
		/// </summary>
		/// <param name="builder"><see cref="SQLBuilder"/> instance used to build sql text.</param>
		/// <param name="format">Sql builder format options.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteString(Token);
		}
	}
}
