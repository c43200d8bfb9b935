namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a <code>LIMIT</code> clause in the SQL parse tree.
  /// </summary>
  public class SQLLimitOffset : SQLOffsetLimit
  {
    #region Constructors and destructors
    /// <summary>
    /// Creates an empty SQLLimitOffset object.
    /// </summary>
    /// <param name="sqlContext">The SQLContext object.</param>
    public SQLLimitOffset(BaseSQLContext sqlContext) : base(sqlContext) { }
    #endregion
    #region Methods

    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      builder.NewLineOrSpace(format.MainPartsFromNewLine);
      builder.WriteKeyword("LIMIT");
      builder.Space();
      builder.AddIndent(format.IndentInPart);
      builder.WriteNumber(this.Limit.ToString());
      builder.Space();
      builder.WriteKeyword("OFFSET");
      builder.Space();
      builder.WriteNumber(this.Offset.ToString());
      builder.EndIndent();
    }
    #endregion
  }
}
