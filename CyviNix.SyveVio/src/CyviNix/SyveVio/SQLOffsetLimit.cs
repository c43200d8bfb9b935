namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a <code>OFFSET/LIMIT</code> clause in the SQL parse tree.
  /// </summary>
  public class SQLOffsetLimit : SQLLimit
  {
    /// <summary>
    /// Gets the number of rows to skip from the top.
    /// </summary>
    public int Offset;

    #region Constructors and destructors
    /// <summary>
    /// Creates an empty SQLOffsetLimit object.
    /// </summary>
    /// <param name="sqlContext">The SQLContext object.</param>
    public SQLOffsetLimit(BaseSQLContext sqlContext) : base(sqlContext) { }
    #endregion

    #region Methods

    /// <inheritdoc/>
    public override void Assign(object source)
    {
      base.Assign(source);
      if (source is SQLOffsetLimit)
        this.Offset = ((SQLOffsetLimit)source).Offset;
    }

    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      builder.NewLineOrSpace(format.MainPartsFromNewLine);
      builder.WriteKeyword("LIMIT");
      builder.Space();
      builder.AddIndent(format.IndentInPart);
      builder.WriteNumber(this.Offset.ToString());
      builder.WriteSymbol(",");
      builder.Space();
      builder.WriteNumber(this.Limit.ToString());
      builder.EndIndent();
    }
    #endregion
  }
}
