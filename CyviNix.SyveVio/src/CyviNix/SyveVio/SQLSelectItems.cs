/*
 * Holds the items of a SELECT clause and writes them separated by a comma and a space.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
  /// Represents comma-separated list of SELECT clause items.
  /// </summary>
  public class SQLSelectItems : AstNodeWithList
  {
    #region Constructors and destructors
    /// <param name="sqlContext"><see cref="BaseSQLContext">Properties</see>.</param>
    public SQLSelectItems(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }
    #endregion

    new public SQLSelectItem this[int index]
    {
      // Casts each stored node, so reading a node that is not a SQLSelectItem throws
      // InvalidCastException.
      get { return (SQLSelectItem)Items[index]; }
    }

    /// <summary>
    /// Typed overload that accepts only select items and returns the value from the base Add.
    /// </summary>
    public int Add(SQLSelectItem selectItem)
    {
      return base.Add(selectItem);
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      // Uses the same separator pattern as SQLExpressionList, but disposes the helper list
      // explicitly after BuildList.
      AstNodeWithList helperList = new AstNodeWithList(SQLContext);
      helperList.AddSymbol(",");
      helperList.AddSpace();
      BuildList(builder, format, helperList);
      helperList.Dispose();
    }

  }

}
