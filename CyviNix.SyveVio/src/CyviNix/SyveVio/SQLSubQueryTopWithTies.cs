namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents an <code>WITH TIES</code> part of a <code>SELECT TOP</code> clause in a sub-query in the SQL parse tree.
  /// </summary>
  public class SQLSubQueryTopWithTies : AstNode
  {
    #region Constructors and destructors
    /// <summary>
    /// Creates an empty SQLSubQueryTopWithTies object.
    /// </summary>
    /// <param name="sqlContext">The SQLContext object.</param>
    public SQLSubQueryTopWithTies(BaseSQLContext sqlContext) : base(sqlContext) { }

    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      builder.WriteKeyword("WITH");
      builder.Space();
      builder.WriteKeyword("TIES");
    }

    #endregion
  }
}
