using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents the <see cref="SQLSubQueryExpression"/> concrete class defining a subexpression for the subquery
  /// </summary>
  public class SQLSubQueryExpressions : SQLSubQueryExpression, IEnumerable<SQLSubQueryExpression>
  {

    private readonly IList<SQLSubQueryExpression> subExpressions = new List<SQLSubQueryExpression>();

    /// <inheritdoc/>
    public SQLSubQueryExpressions(BaseSQLContext sqlContext) : base(sqlContext) { }

    /// <inheritdoc/>
    protected virtual SQLSubQueryExpression GetItem(int i)
    {
      return subExpressions[ i ];
    }

    /// <inheritdoc/>
    protected virtual int GetCount()
    {
      return subExpressions.Count;
    }

    /// <inheritdoc/>
    public override void Assign(object source)
    {
      base.Assign(source);

      var sqlSubQuaryExpressions = source as SQLSubQueryExpressions;
      if (sqlSubQuaryExpressions != null)
      {
        Clear();

        foreach( var subQueryExpression in sqlSubQuaryExpressions )
        {
          this.Add( ( SQLSubQueryExpression )subQueryExpression.Clone( SQLContext ) );
        }
      }

    }

    /// <inheritdoc/>
    public override void GetMyChildren(IList l)
    {
      base.GetMyChildren(l);

      int i = this.FindFirstChildIndexForClass(typeof(SQLSubQueryExpressions));
      for (int j = this.Count - 1; j >= 0; j--)
        l.Insert(i, this[j]);
    }

    private void SubQueryHelper( SQLBuilder builder, SQLBuilderSelectFormat format, SQLSubQueryExpression subQuery )
    {
      var subExpressions = subQuery as SQLSubQueryExpressions;
      if( subExpressions != null )
      {
        builder.WriteSymbol( "(" );
        subQuery.BuildSQL( builder, format );
        builder.WriteSymbol( ")" );
      }
      else
        subQuery.BuildSQL( builder, format );
    }


    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      for ( var i = 0; i < Count; i++ )
      {
        if( i == 0 )
          SubQueryHelper( builder, format, this[ i ] );
        else
        {
          builder.NewLineOrSpace( format.MainPartsFromNewLine );
          this[ i ].BuildUnionOperator( builder, format );
          builder.NewLineOrSpace( format.MainPartsFromNewLine );
          SubQueryHelper( builder, format, this[ i ] );
        }
      }
    }

    /// <summary>
    /// Adds a new SQLSubQuery to the sub-expressions list
    /// </summary>
    /// <param name="subExpression">A new SQLSubQuery instance</param>
    /// <returns>The index of the added sub-expression</returns>
    public virtual int Add(SQLSubQueryExpression subExpression)
    {
      var returnValue = subExpressions.Count;
      subExpressions.Add(subExpression);

      return returnValue;
    }

    /// <summary>
    /// Removes a given SQLSubQuery item from the list
    /// </summary>
    /// <param name="item">The item to remove</param>
    /// <returns>The index of the removed item or -1 if not found</returns>
    public virtual int Remove(SQLSubQueryExpression item)
    {
      int returnValue = subExpressions.IndexOf(item);
      if (returnValue != -1)
      {
        subExpressions.RemoveAt(returnValue);
        if (item != null)
        {
          item.Dispose();
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Deletes a given SQLSubQuery item specified by its index in the list
    /// </summary>
    /// <param name="index">The index of the item to delete</param>
    public virtual void Delete(int index)
    {
      SQLSubQueryExpression subQueryToRemove = this[ index ];
      if( subQueryToRemove != null )
      {
        subQueryToRemove.Dispose();
      }

      subExpressions.RemoveAt( index );
    }

    /// <summary>
    /// Extracts a given SQLSubQuery item from the list
    /// </summary>
    /// <param name="item">A SQLSubQuery item to extract</param>
    /// <returns>The extracted item</returns>
    public virtual SQLSubQueryExpression Extract(SQLSubQueryExpression item)
    {
      SQLSubQueryExpression subQueryExpression = subExpressions[subExpressions.IndexOf(item)];
      subExpressions.Remove(item);
      return subQueryExpression;
    }

    /// <summary>
    /// Extracts a given SQLSubQuery item specified by its index from the list
    /// </summary>
    /// <param name="index">An index of a SQLSubQuery item to extract</param>
    /// <returns>The extracted item</returns>
    public virtual SQLSubQueryExpression Extract(int index)
    {
      SQLSubQueryExpression subQueryExpression = subExpressions[index];
      subExpressions.RemoveAt(index);
      return subQueryExpression;
    }

    /// <summary>
    /// Clears the subexpressions list
    /// </summary>
    public virtual void Clear()
    {
      foreach (var subQuery in this)
      {
        subQuery.Dispose();
      }

      subExpressions.Clear();
    }

    /// <inheritdoc/>
    public virtual SQLSubQuerySelectExpression FirstUnionSubQuery()
    {
      foreach( var expression in this )
      {
        var unions = expression as SQLSubQueryExpressions;
        if( unions != null )
        {
          var sub = unions.FirstUnionSubQuery();
          if( sub != null )
            return sub;
        }
        else
          return( SQLSubQuerySelectExpression )expression;
      }
      return null;
    }

    /// <summary>
    /// The number of the subexpressions
    /// </summary>
    public int Count { get { return GetCount(); } }

    /// <summary>
    /// Gets the SQLSubQueryExpression object at the specified index.
    /// </summary>
    /// <param name="index">The index.</param>
    public SQLSubQueryExpression this[int index]
    {
      get { return GetItem(index); }
    }

    #region IEnumerable<SQLSubQueryExpression> Members

    /// <inheritdoc/>
    public IEnumerator<SQLSubQueryExpression> GetEnumerator()
    {
      return subExpressions.GetEnumerator();
    }

    #endregion

    #region IEnumerable Members

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    #endregion

  }
}
