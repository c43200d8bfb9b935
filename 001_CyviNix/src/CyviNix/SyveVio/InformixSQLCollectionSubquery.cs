/*
 * Writes a select subquery prefixed by the keyword in Name. Assign copies Name only from another
 * instance of this type, and BuildSQLDirect emits Name before the base select SQL.
 */
namespace CyviNix.SyveVio
{
  public class InformixSQLCollectionSubquery : SQLExpressionSelect
  {
    public string Name;

    public InformixSQLCollectionSubquery(BaseSQLContext sqlContext) : base(sqlContext)
    {
    }

    public override void Assign(object source)
    {
      base.Assign(source);
      // A source of any other type keeps the base copy and leaves Name as it was.
      if (!(source is InformixSQLCollectionSubquery))
        return;
      this.Name = ((InformixSQLCollectionSubquery) source).Name;
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      builder.WriteKeyword(this.Name);
      base.BuildSQLDirect(builder, format);
    }
  }
}
