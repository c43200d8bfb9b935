namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a <code>SKIP</code> keyword in a <code>SELECT TOP</code> clause in a sub-query in the SQL parse tree.
  /// </summary>
  public class SQLSubQueryFirstSkipClause : SQLSubQueryTopPart
  {
    /// <summary>
    /// Gets the number of top rows.
    /// </summary>
    public SQLExpressionItem Count;

    /// <summary>
    /// Gets the number of rows to skip.
    /// </summary>
    public SQLExpressionItem Skip;

    #region Constructors and destructors
    /// <summary>
    /// Creates an empty SQLSubQueryFirstSkipClause object.
    /// </summary>
    /// <param name="sqlContext">The SQLContext object.</param>
    public SQLSubQueryFirstSkipClause(BaseSQLContext sqlContext) : base(sqlContext) { }
    #endregion

    #region Methods

    /// <inheritdoc/>
    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(GetType().GetField("Count", Helpers.ReflectionBindingFlags));
      l.Add(GetType().GetField("Skip", Helpers.ReflectionBindingFlags));
    }

    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      builder.WriteKeyword("FIRST");
      if (Count != null)
      {
        builder.Space();
        Count.BuildSQL(builder, format);

        if (Skip != null)
        {
          builder.Space();
          builder.WriteKeyword("SKIP");
          builder.Space();
          Skip.BuildSQL(builder, format);
        }
      }
    }
    #endregion
  }
}
