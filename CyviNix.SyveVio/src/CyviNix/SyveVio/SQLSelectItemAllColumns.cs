/*
 * Writes a bare asterisk for a select item that covers all columns.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
  /// Represents SELECT asterisk.
  /// </summary>
  public class SQLSelectItemAllColumns : SQLSelectItem
  {
    #region Constructors and destructors
    /// <param name="sqlContext"><see cref="BaseSQLContext">Properties</see>.</param>
    public SQLSelectItemAllColumns(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }
    #endregion

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      // Nothing else is written: no prefix, no alias, and the format is not used.
      builder.WriteSymbol("*");
    }
  }
}
