using System.Collections;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a complete SELECT statement: the optional WITH clause, the union sub-queries,
  /// and the trailing ORDER BY, OFFSET and FETCH FIRST clauses.
  /// </summary>
  public class SQLSubSelectStatement : SQLSubQueryExpressions
  {
    /// <summary>The WITH clause (common table expressions)</summary>
    public SQLWithClause WithClause;
    /// <summary>The ORDER BY clause of the whole statement</summary>
    public SQLOrderByClause OrderBy;
    /// <summary>The OFFSET clause</summary>
    public SQLResultOffsetClause ResultOffset;
    /// <summary>The FETCH FIRST clause</summary>
    public SQLFetchFirstClause FetchFirst;

    /// <inheritdoc/>
    public SQLSubSelectStatement(BaseSQLContext sqlContext) : base(sqlContext) { }

    /// <inheritdoc/>
    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(typeof(SQLSubSelectStatement).GetField("WithClause", Helpers.ReflectionBindingFlags));
      l.Add(typeof(SQLSubSelectStatement).GetField("OrderBy", Helpers.ReflectionBindingFlags));
      l.Add(typeof(SQLSubSelectStatement).GetField("ResultOffset", Helpers.ReflectionBindingFlags));
      l.Add(typeof(SQLSubSelectStatement).GetField("FetchFirst", Helpers.ReflectionBindingFlags));
    }

    /// <summary>
    /// Creates a copy of the statement in the given context.
    /// </summary>
    public new SQLSubSelectStatement Clone(BaseSQLContext sqlContext)
    {
      return (SQLSubSelectStatement)base.Clone(sqlContext);
    }

    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      BuildWithClause(builder, format);
      BuildSelects(builder, format);
      BuildOrderByClause(builder, format);
    }

    /// <summary>
    /// Builds the WITH clause, if any.
    /// </summary>
    public void BuildWithClause(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      if (WithClause != null && WithClause.Count > 0)
      {
        WithClause.BuildSQL(builder, format);
        builder.NewLineOrSpace(format.MainPartsFromNewLine);
      }
    }

    /// <summary>
    /// Builds the union sub-queries.
    /// </summary>
    public void BuildSelects(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      base.BuildSQLDirect(builder, format);
    }

    /// <summary>
    /// Builds the ORDER BY, OFFSET and FETCH FIRST clauses of the statement.
    /// </summary>
    public void BuildOrderByClause(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      if (OrderBy != null && OrderBy.Count > 0)
      {
        builder.NewLineOrSpace(format.MainPartsFromNewLine);
        OrderBy.BuildOrderByKeywords(builder, format);
        builder.AddIndent(format.IndentInPart);
        builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
        OrderBy.BuildOrderByList(builder, format, format.OrderByFormat);
        builder.EndIndent();
      }
      if (ResultOffset != null)
      {
        builder.NewLineOrSpace(format.MainPartsFromNewLine);
        ResultOffset.BuildSQL(builder, format);
      }
      if (FetchFirst != null)
      {
        builder.NewLineOrSpace(format.MainPartsFromNewLine);
        FetchFirst.BuildSQL(builder, format);
      }
    }
  }
}
