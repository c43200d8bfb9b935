namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents an <code>OFFSET</code> clause in the SQL parse tree.
  /// </summary>
  public class SQLOffset : AstNode
  {
    /// <summary>
    /// Gets the number of rows to skip.
    /// </summary>
    public int Offset;

    #region Constructors and destructors
    /// <summary>
    /// Creates an empty object.
    /// </summary>
    /// <param name="sqlContext">The <see cref="SQLContext"/> object.</param>
    public SQLOffset(BaseSQLContext sqlContext) : base(sqlContext) { }
    #endregion

    #region Methods

    /// <inheritdoc/>
    public override void Assign(object source)
    {
      base.Assign(source);
      if (source is SQLOffset)
        this.Offset = ((SQLOffset)source).Offset;
    }

    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      base.BuildSQLDirect(builder, format);
      builder.NewLineOrSpace(format.MainPartsFromNewLine);
      builder.WriteKeyword("OFFSET");
      builder.Space(3);
      builder.AddIndent(format.IndentInPart);
      builder.WriteNumber(this.Offset.ToString());
      builder.EndIndent();
    }
    #endregion
  }
}
