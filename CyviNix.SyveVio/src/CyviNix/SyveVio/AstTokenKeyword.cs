/*
 * Token node for an SQL keyword: the base token class stores, assigns and clones the text, and
 * BuildSQLDirect emits it through the builder's keyword writer instead of the identifier writer.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Base class for sql keyword operators
	/// </summary>
	public class AstTokenKeyword : AstToken
	{
		public AstTokenKeyword(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public AstTokenKeyword(BaseSQLContext sqlContext, string token)
			: base(sqlContext, token)
		{
		}

		public new AstTokenKeyword Clone(BaseSQLContext sqlContext)
		{
			return (AstTokenKeyword)base.Clone(sqlContext);
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword(Token);
		}
	}
}
