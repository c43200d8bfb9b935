using System.Collections.Generic;
using System.Collections;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents an items list in a FROM clause including only a single item in the SQL parse tree.
  /// </summary>
  public class SQLFromNodeList : SQLFromSource, IEnumerable<AstNode>
  {
    /// <summary>
    /// The items list.
    /// </summary>
    public AstNodeWithList Items;

    /// <inheritdoc/>
    public SQLFromNodeList(BaseSQLContext sqlContext) : base(sqlContext) { }

    #region Methods

    /// <inheritdoc/>
    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(typeof(SQLFromNodeList).GetField("Items", Helpers.ReflectionBindingFlags));
    }

    /// <inheritdoc/>
    public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      BuildASTField(Items, builder, format);
    }

    /// <inheritdoc/>
    public IEnumerator<AstNode> GetEnumerator()
    {
      return Items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    #endregion
  }
}
