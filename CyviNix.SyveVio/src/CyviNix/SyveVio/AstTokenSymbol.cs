/*
 * Token node for a symbol operator: text storage, assignment and cloning come from the base token
 * class, and BuildSQLDirect emits the text through the builder's symbol writer.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Base class for symbol operators
	/// </summary>
	public class AstTokenSymbol : AstToken
	{
		public AstTokenSymbol(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public AstTokenSymbol(BaseSQLContext sqlContext, string token)
			: base(sqlContext, token)
		{
		}

		public new AstTokenSymbol Clone(BaseSQLContext sqlContext)
		{
			return (AstTokenSymbol)base.Clone(sqlContext);
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteSymbol(Token);
		}
	}
}
