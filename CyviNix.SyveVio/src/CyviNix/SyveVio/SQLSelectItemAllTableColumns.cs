/*
 * Writes a qualified asterisk, such as t.*, for the referenced database object.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
  /// Represents SELECT clause items in the form of [SchemaName.]TableAlias.*.
  /// </summary>
  public class SQLSelectItemAllTableColumns : SQLSelectItem
  {
    #region Constructors and destructors
    /// <param name="sqlContext"><see cref="BaseSQLContext">Properties</see>.</param>
    public SQLSelectItemAllTableColumns(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }
    #endregion

    ///<param name="DatabaseObject">Pointer to database object.</param>
    public SQLDatabaseObject DatabaseObject = null;

    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(typeof(SQLSelectItemAllTableColumns).GetField("DatabaseObject", Helpers.ReflectionBindingFlags));
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      // With no DatabaseObject, nothing is written.
      if(DatabaseObject!=null)
      {
        // When the object has a Datasource, its column prefix and suffix surround the .*.
        // Otherwise the object's own SQL is used as the prefix and no suffix is written.
        if(DatabaseObject.Datasource != null)
          DatabaseObject.Datasource.BuildColumnPrefix(builder, format);
        else
          DatabaseObject.BuildSQL(builder, format);
        
        builder.WriteSymbol(".*");

        if(DatabaseObject.Datasource != null)
          DatabaseObject.Datasource.BuildColumnSuffix(builder, format);
      }
    }
  }

}
