namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a super-class for classes representing any <code>SELECT TOP</code> part in the SQL parse tree.
  /// </summary>
  public class SQLSubQueryTopPart : AstNode
  {
    /// <summary>
    /// An optional <code>WITH TIES</code> clause (WITH TIES)
    /// </summary>
    public SQLSubQueryTopWithTies WithTies;

    #region Constructors and destructors
    /// <summary>
    /// Creates an empty SQLSubQueryTopPart object.
    /// </summary>
    /// <param name="sqlContext">The SQLContext object.</param>
    public SQLSubQueryTopPart(BaseSQLContext sqlContext) : base(sqlContext) { }

    /// <inheritdoc/>
    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(GetType().GetField("WithTies", Helpers.ReflectionBindingFlags));
    }
    #endregion
  }
}
