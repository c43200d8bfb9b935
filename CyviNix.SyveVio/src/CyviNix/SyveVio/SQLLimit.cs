namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a LIMIT clause in the SQL parse tree.
  /// </summary>
  public class SQLLimit : AstNode
  {
    /// <summary>
    /// Gets the number of rows to retrieve.
    /// </summary>
    public int Limit;

    #region Constructors and destructors
    /// <summary>
    /// Creates an empty SQLLimit object.
    /// </summary>
    /// <param name="sqlContext">The SQLContext object.</param>
    public SQLLimit(BaseSQLContext sqlContext) : base(sqlContext) { }
    #endregion

    #region Methods

    /// <inheritdoc/>
    public override void Assign(object source)
    {
      base.Assign(source);
      if (source is SQLLimit)
        this.Limit = ((SQLLimit)source).Limit;
    }

    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      builder.NewLineOrSpace(format.MainPartsFromNewLine);
      builder.WriteKeyword("LIMIT");
      builder.Space();
      builder.AddIndent(format.IndentInPart);
      builder.WriteNumber(this.Limit.ToString());
      builder.EndIndent();
    }
    #endregion
  }
}
