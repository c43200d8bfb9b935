using System.Collections.Generic;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// A list of <see cref="SQLObjectColumn">objects of SQLObjectColumn type</see>
  /// </summary>
  public class SQLObjectColumnList : SQLQualifiedNameList
  {
    /// <summary>
    /// Gets or sets a SQLObjectColumn object by index
    /// </summary>
    public SQLObjectColumn this[int index]
    {
      get { return (SQLObjectColumn)base[index]; }
      set { base[index] = value; }
    }

    #region Constructors and destructors
    /// <summary>
    /// Creates an empty SQLObjectColumnList object.
    /// </summary>
    /// <param name="sqlContext">The <see cref="SQLContext">SQLContext</see> object.</param>
    public SQLObjectColumnList(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }
    #endregion
    
    #region Methods

    /// <summary>
    /// Copies the properties of the provided object to the current object.
    /// </summary>
    /// <param name="source">The source object.</param>
    public void Assign(SQLObjectColumnList source)
    {
      base.Assign(source);
    }

    /// <summary>
    /// Adds the given <see cref="SQLObjectColumn">SQLObjectColumn</see>.
    /// </summary>
    /// <param name="obj">The object to add.</param>
    public new int Add(SQLObjectColumn obj)
    {
      return base.Add(obj);
    }

    #region Extract method, stricted typed
    /// <summary>
    /// Extracts a <see cref="SQLObjectColumn">SQLObjectColumn</see> item from the collection and returns it.
    /// </summary>
    /// <param name="item">The <see cref="SQLObjectColumn">SQLObjectColumn</see> item to extract.</param>
    /// <returns>The <see cref="SQLObjectColumn">SQLObjectColumn</see> item.</returns>
    public new SQLObjectColumn Extract(SQLObjectColumn item)
    {
      return (SQLObjectColumn)base.Extract(item);
    }
    #endregion

    /// <summary>
    /// Removes the specified object from this collection.
    /// </summary>
    /// <param name="obj">The object to remove.</param>
    public int Remove(SQLObjectColumn obj)
    {
      return base.Remove(obj);
    }

    /// <summary>
    /// Inserts the specified object into this collection at the specified index.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="obj">The object to insert.</param>
    public void Insert(int index, SQLObjectColumn obj)
    {
      base.Insert(index, obj);
    }

    private SQLQualifiedName GetFromSourceName(SQLFromSource datasource)
    {
      while (true)
      {
        var source = datasource as SQLFromObject;
        if (source != null)
          return ((SQLFromObject) datasource).Name;

        if (datasource is SQLFromFunction)
          return ((SQLFromFunction) datasource).Name;

        return null;
      }
    }

    /// <summary>
    /// Finds an object by its name and datasoruce
    /// </summary>
    /// <param name="obj">An object to compare with list items</param>
    /// <returns>The index of the found column or -1 if not found</returns>
    public int FindByNameAndDatasource(SQLObjectColumn obj)
    {
      var returnValue = -1;
      for (var i = 0; i < Count; i++)
      {
        var sqlObjectColumn = this[i];
        if (sqlObjectColumn.Datasource == obj.Datasource && SQLContext.IsQualifiedNamesEqual(sqlObjectColumn, obj))
        {
          returnValue = i;
          break;
        }

        var sfn1 = sqlObjectColumn.Datasource;
        var sfn2 = obj.Datasource;
        if (SQLContext.IsQualifiedNamesEqual(sqlObjectColumn, obj) && sfn1 != null && sfn2 != null)
        {
          var name1 = GetFromSourceName(sfn1);
          var name2 = GetFromSourceName(sfn2);
          if (name1 != null && name2 != null && SQLContext.IsQualifiedNamesEqual(name1, name2))
          {
            returnValue = i;
            break;
          }
        }
      }

      return returnValue;
    }
    #endregion
  }
}
