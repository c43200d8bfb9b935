namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents an <code>STARTING AT</code> part of a <code>SELECT SKIP</code> clause in a sub-query in the SQL parse tree.
  /// </summary>
  public class SQLSubQueryTopStartingAt : AstNode
  {
    /// <summary>
    /// The number of rows to skip
    /// </summary>
    public AstTokenNumber StartingAt;

    #region Constructors and destructors
    /// <summary>
    /// Creates an empty SQLSubQueryTopStartingAt object.
    /// </summary>
    /// <param name="sqlContext">The SQLContext object.</param>
    public SQLSubQueryTopStartingAt(BaseSQLContext sqlContext) : base(sqlContext) { }
    #endregion

    #region Methods

    /// <inheritdoc/>
    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(GetType().GetField("StartingAt", Helpers.ReflectionBindingFlags));
    }

    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder Builder, SQLBuilderSelectFormat Format)
    {
      Builder.WriteKeyword("STARTING");
      Builder.Space();
      Builder.WriteKeyword("AT");

      Builder.Space();
      BuildASTField(StartingAt, Builder, Format);
    }
    #endregion
  }
}
