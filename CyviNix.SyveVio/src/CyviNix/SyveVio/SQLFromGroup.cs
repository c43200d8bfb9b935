using System;
using System.Collections.Generic;
using System.Collections;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a <code>JOIN</code> clauses in a <code>FROM</code> clause before Sybase version 12.5.
  /// </summary>
  public class SQLFromGroup : SQLFromSource
  {
    /// <summary>
    /// The grouped data sources.
    /// </summary>
    public List<SQLFromSource> Items = new List<SQLFromSource>();

    /// <summary>
    /// The total count.
    /// </summary>
    public int Count
    {
      get { return Items.Count; }
    }

    /// <summary>
    /// The SQLFromSource object at the specified index.
    /// </summary>
    /// <param name="index">The index.</param>
    public SQLFromSource this[int index]
    {
      get { return Items[index]; }
    }

    #region Constructors and destructors
    /// <summary>
    /// Creates an empty SQLFromGroup object.
    /// </summary>
    /// <param name="sqlContext">The SQLContext object.</param>
    public SQLFromGroup(BaseSQLContext sqlContext) : base(sqlContext) { }

    /// <inheritdoc/>
    public override void Dispose()
    {
      base.Dispose();

      Items.Clear();

      Items = null;
    }
    #endregion

    #region Methods

    /// <inheritdoc/>
    public override void Assign(object source)
    {
      base.Assign(source);
      SQLFromGroup join = source as SQLFromGroup;
      if (join != null)
      {
        Clear();
        for (int i = 0; i < ((SQLFromGroup)source).Count; i++)
          Add(((SQLFromGroup)source).Items[i].Clone(SQLContext));
      }
    }

    /// <inheritdoc/>
    public override void GetMyChildren(IList l)
    {
      base.GetMyChildren(l);

      int i = this.FindFirstChildIndexForClass(typeof(SQLFromGroup));
      for (int j = this.Count - 1; j >= 0; j--)
        l.Insert(i, this[j]);
    }

    private void FromGroupHelper(SQLBuilder builder, SQLBuilderSelectFormat format, SQLFromSource datasource)
    {
      var group = datasource as SQLFromGroup;
      if (group != null)
      {
        builder.WriteSymbol("(");
        datasource.BuildSQL(builder, format);
        builder.WriteSymbol(")");
      }
      else
        datasource.BuildSQL(builder, format);
    }

    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      for (int i = 0; i < this.Count; i++)
      {
        if (i > 0)
        {
          var joinKind = Items[i].JoinKind;
          if (joinKind != null)
          {
            builder.NewLineOrSpace(format.FromClauseFormat.NewLineAfterDatasource);
          }
          else if (format.FromClauseFormat.NewLineBeforeComma)
          {
            builder.NewLine();
          }

          Items[i].BuildJoinOperator(builder, format);

          if (Items[i].JoinKind == null)
          {
            builder.NewLineOrSpace(!format.FromClauseFormat.NewLineBeforeComma &&
                                   (format.FromClauseFormat.NewLineAfterJoin || format.FromClauseFormat.NewLineAfterDatasource));
          }
          else
          {
            builder.NewLineOrSpace(format.FromClauseFormat.NewLineAfterJoin);
          }
        }

        FromGroupHelper(builder, format, Items[i]);

        if (Items[i].JoinOn != null)
        {
          builder.AddIndent(format.IndentInPart);
          builder.NewLineOrSpace(format.FromClauseFormat.NewLineBeforeJoinExpression);
          builder.WriteKeyword("ON");
          builder.Space();
          Items[i].JoinOn.BuildSQLCosmetic(builder, format, format.FromClauseFormat.JoinConditionFormat, 0, false);
          builder.EndIndent();
        }
      }
    }

    /// <inheritdoc/>
    public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      BuildSQLDirect(builder, format);
    }

    /// <summary>
    /// Adds a SQLFromSource object.
    /// </summary>
    /// <param name="joined">The attaching object.</param>
    public int Add(SQLFromSource joined)
    {
      this.Items.Add(joined);
      return Items.Count - 1;
    }

    /// <summary>
    /// Returns the index of the given SQLFromSource object.
    /// </summary>
    /// <param name="fs">The attaching object.</param>
    public int IndexOf(SQLFromSource fs)
    {
      return this.Items.IndexOf(fs);
    }

    /// <summary>
    /// Deletes an SQLFromSource object specified by its index.
    /// </summary>
    /// <param name="index">The index.</param>
    public void Delete(int index)
    {
      SQLFromSource sqlFromSource = this[index];
      this.Items.RemoveAt(index);
      if (sqlFromSource != null)
        sqlFromSource.Dispose();
    }

    /// <summary>
    /// Extracts the given SQLFromSource object.
    /// </summary>
    /// <param name="item">The attaching object.</param>
    public SQLFromSource Extract(SQLFromSource item)
    {
      int index = this.Items.IndexOf(item);
      if (index != -1)
      {
        this.Items.RemoveAt(index);
        return item;
      }
      return null;
    }

    /// <summary>
    /// Extracts a SQLFromSource object specified by its index.
    /// </summary>
    /// <param name="index">The index.</param>
    public SQLFromSource Extract(int index)
    {
      if (index >= 0 && index < Items.Count)
      {
        SQLFromSource source = Items[index];
        Items.RemoveAt(index);
        return source;
      }
      return null;
    }

    /// <summary>
    /// Clears this grop.
    /// </summary>
    public void Clear()
    {
      for (int i = 0; i < Count; i++)
      {
        SQLFromSource join = this[i];
        join.Dispose();
      }
      this.Items.Clear();
    }
    #endregion

    /// <inheritdoc/>
    public override void CalcMetadata(IList cteList, IList fromSourcesList)
    {
      Metadata.Clear();
    }
  }
}
