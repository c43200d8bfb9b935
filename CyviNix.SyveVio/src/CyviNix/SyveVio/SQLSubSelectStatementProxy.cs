using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a proxy class of the subquery in sub-query related parse tree objects
  /// </summary>
  public abstract class SQLSubSelectStatementProxy : SQLSubSelectStatement
  {
    /// <summary>
    /// Creates a sub-query instance
    /// </summary>
    /// <param name="sqlContext">The SQLContext object</param>
    public abstract SQLSubSelectStatement GenerateASTTree(BaseSQLContext sqlContext);

    /// <summary>
    /// Creates an empty instance
    /// </summary>
    /// <param name="sqlContext">The SQLContext object</param>
    public SQLSubSelectStatementProxy(BaseSQLContext sqlContext) : base(sqlContext) { }
    /// <summary>
    /// Creates an empty instance
    /// </summary>
    /// <param name="sqlContext">The SQLContext object</param>
    public SQLSubSelectStatementProxy(BaseSQLContext sqlContext, object param, AstNodeBase subQueryParent, SQLSubSelectStatement subQuery) : base(sqlContext) { }

    /// <inheritdoc/>
    protected override AstNodeBase CloneInternal(BaseSQLContext sqlContext)
    {
      return GenerateASTTree(sqlContext);
    }

    /// <inheritdoc/>
    protected override SQLSubQueryExpression GetItem(int i)
    {
      return null;
    }

    /// <inheritdoc/>
    protected override int GetCount()
    {
      return 0;
    }

    /// <inheritdoc/>
    public override void Assign(object source)
    {
      throw new AstException("Can't assign to a SQLSubSelectStatementProxy object.");
    }

    /// <inheritdoc/>
    public override void BuildSQL(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      using (SQLSubSelectStatement realSubQuery = GenerateASTTree(SQLContext))
      {
        realSubQuery.BuildSQL(builder, format);
      }
    }

    /// <summary>
    /// Returns the total count.
    /// </summary>
    public int Count
    {
      get { return GetCount(); }
    }

    /// <inheritdoc/>
    public override int Add(SQLSubQueryExpression subExpression)
    {
      throw new AstException("Can't add sub query expressions to a SQLSubQueryReadOnly. You should Add items to a SQLSubQueryExtEditable using the ExtEditableAdd method");
    }

    /// <inheritdoc/>
    public override int Remove(SQLSubQueryExpression item)
    {
      return 0;
    }

    /// <inheritdoc/>
    public override void Delete(int index)
    { 

    }

    /// <inheritdoc/>
    public override SQLSubQueryExpression Extract(SQLSubQueryExpression item)
    {
      return null;
    }

    /// <inheritdoc/>
    public override SQLSubQueryExpression Extract(int i)
    {
      return null;
    }

    /// <inheritdoc/>
    public override void Clear()
    {
    }

    /// <inheritdoc/>
    public override void GetMyChildren(IList l)
    {
    }

    /// <inheritdoc/>
    public override SQLSubQuerySelectExpression FirstUnionSubQuery()
    {
      return null;
    }

  }
}
