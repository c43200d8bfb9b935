/*
 * Writes its expression items as a list separated by a comma and a space.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
  /// Represents comma-separated list of SQLExpressionItem``s.
  /// </summary>
  public class SQLExpressionList : AstNodeWithList
  {
    #region Constructors and destructors
    /// <param name="sqlContext"><see cref="BaseSQLContext">Properties</see>.</param>
    public SQLExpressionList(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }
    #endregion

    new public SQLExpressionItem this[int index]
    {
      // Casts each stored node, so reading a node that is not a SQLExpressionItem throws
      // InvalidCastException.
      get { return (SQLExpressionItem)Items[index]; }
      set
      {
        Items[index] = value; 
      }
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      // The helper list holds the comma symbol and the space and is passed to BuildList as the
      // separator. It is disposed once the list has been written.
      using (AstNodeWithList listHelper = new AstNodeWithList(SQLContext))
      {
        listHelper.AddSymbol(",");
        listHelper.AddSpace();
        BuildList(builder, format, listHelper);
      }
    }

  }
}
