namespace CyviNix.SyveVio
{
	/// <summary>
  /// Represents alias written before the expression in the form Alias = Expression.
  /// </summary>
  public class SQLAliasEqualsExpression : SQLAliasExpression
  {
    #region Constructors and destructors
    /// <param name="sqlContext"><see cref="BaseSQLContext">Properties</see>.</param>
    public SQLAliasEqualsExpression(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }
    #endregion
  }
}
