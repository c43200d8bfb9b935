/*
 * A syntax node whose only SQL output is a line break sent to the builder; Clone reuses the base
 * copy and casts it back.
 */
namespace CyviNix.SyveVio
{
  public class AstNodeNewLine : AstNode
  {
    public AstNodeNewLine(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }

    public new AstNodeNewLine Clone(BaseSQLContext sqlContext)
    {
      return (AstNodeNewLine) base.Clone(sqlContext);
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      builder.NewLine();
    }
  }
}
