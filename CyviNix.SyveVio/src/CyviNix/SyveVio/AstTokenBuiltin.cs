/*
 * Token node for a built-in operator: the base token class stores, assigns and clones the text,
 * and BuildSQLDirect writes it through the builder's WriteBuiltin call.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Base class for AST built-in operators
	/// </summary>
	public class AstTokenBuiltin : AstToken
	{
		public AstTokenBuiltin(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public AstTokenBuiltin(BaseSQLContext sqlContext, string token)
			: base(sqlContext, token)
		{
		}

		public new AstTokenBuiltin Clone(BaseSQLContext sqlContext)
		{
			return (AstTokenBuiltin)base.Clone(sqlContext);
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteBuiltin(Token);
		}
	}
}
