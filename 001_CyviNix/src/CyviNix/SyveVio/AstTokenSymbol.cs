namespace CyviNix.SyveVio
{
	/// <summary>
	/// Implementation for symbol tokens.<br />
	/// </summary>
	public class AstTokenSymbol : AstToken
	{
		/// <summary>
		/// Creates and initializes a new instance of the AstTokenSymbol class.
		/// </summary>
		/// <param name="sqlContext">Parent SQL context.</param>
		public AstTokenSymbol(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Creates and initializes a new instance of the AstTokenSymbol class.<br />
		/// The specified token is assigned.
		/// </summary>
		/// <param name="sqlContext">Parent SQL context.</param>
		/// <param name="token">Value for the <see cref="P:CyviNix.SyveVio.AstToken.Token" /> property.</param>
		public AstTokenSymbol(BaseSQLContext sqlContext, string token) : base(sqlContext, token)
		{
		}

		/// <summary>
		/// Creates a deep copy of this <see cref="T:CyviNix.SyveVio.AstTokenSymbol" /> instance.
		/// </summary>
		/// <param name="sqlContext">Parent SQL context.</param>
		/// <returns>A copy of this instance.</returns>
		public new AstTokenSymbol Clone(BaseSQLContext sqlContext)
		{
			return (AstTokenSymbol)base.Clone(sqlContext);
		}

		/// <summary>
		/// Prints this node "as is".
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteSymbol(this.Token);
		}
	}
	
}
