namespace CyviNix.SyveVio
{
	/// <summary>
	///     Subquery operation expression.
	/// </summary>
	public class SQLExpressionSubQueryOperation : SQLExpressionItem
	{
		/// <summary>
		///     Subquery expression
		/// </summary>
		public SQLSubSelectStatement SubQuery;

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionSubQueryOperation" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		public SQLExpressionSubQueryOperation(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof (SQLExpressionSubQueryOperation).GetField("SubQuery", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		///     Gets a value indicating whether this instance is logical expression.
		/// </summary>
		/// <returns><c>true</c> if this instance is logical expression; <c>false</c> otherwise</returns>
		public override bool IsLogical()
		{
			return true;
		}
	}
}
