namespace CyviNix.SyveVio
{
	/// <summary>
	/// Base class for AST tokens
	/// </summary>
	public class AstToken : AstNode
	{
		private string token = "";

		/// <summary>
		/// AST Token Constructor
		/// </summary>
		/// <param name="sqlContext"></param>
		public AstToken(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>
		/// AST Token Constructor
		/// </summary>
		/// <param name="sqlContext"></param>
		/// <param name="token"></param>
		public AstToken(BaseSQLContext sqlContext, string token)
			: base(sqlContext)
		{
			Token = token;
		}

		/// <summary>
		/// Identifier token of the sql node
		/// </summary>
		public string Token { get { return token; } set { SetToken(value); } }

		public override void Dispose()
		{
			token = null;
			base.Dispose();
		}

		/// <summary>
		/// Assigns tokens from source AST Token.
		/// </summary>
		public override void Assign(object source)
		{
			base.Assign(source);
			var token2 = source as AstToken;
			if (token2 != null)
				token = token2.Token;
		}

		/// <summary>
		/// Clones current AST Token
		/// </summary>
		/// <param name="sqlContext">Cloning node sql context</param>
		/// <returns>Cloned expression</returns>
		public new AstToken Clone(BaseSQLContext sqlContext)
		{
			return (AstToken)base.Clone(sqlContext);
		}

		///<summary>
		///Checks if indentifier is empty
		///</summary>
		///<returns>True if identifier is empty</returns>
		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Token);
		}

		protected virtual void SetToken(string value)
		{
			token = value;
		}

		///<summary>
		///Builds a sql script from AST Token node
		///</summary>
		///<param name="builder"><see cref="SQLBuilder"/> instance used to build sql text.</param>
		///<param name="format">Sql builder format options.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteIdentifier(Token);
		}

		/// <summary>
		/// Overrides method ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return token;
		}
	}
}
