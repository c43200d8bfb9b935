using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents an internal list of SQL expressions/operators that are to be separated by spaces.
  /// </summary>
  public class SQLExpressionNodeList: SQLExpressionItem, IEnumerable<AstNode>
  {
    /// <summary>
    /// The list of Expressions/Operators that are to be seperated by spaces
    /// </summary>
    public AstNodeWithList Items = null;
    
    /// <summary>
    /// To set the IsLogical
    /// </summary>
    public bool Logical = false;
    
    #region Constructors and destructors
    /// <param name="sqlContext"><see cref="BaseSQLContext">Properties</see>.</param>
    public SQLExpressionNodeList(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }

    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(typeof(SQLExpressionNodeList).GetField("Items", Helpers.ReflectionBindingFlags));
    }

    #endregion

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      BuildASTField(Items, builder, format);
    }

    public override void Assign(object source)
    {
      base.Assign(source);
      SQLExpressionNodeList sourceExpressionNodeList = source as SQLExpressionNodeList;
      if(sourceExpressionNodeList!=null)
      {
        Logical = sourceExpressionNodeList.Logical;
      }
    }

    public override bool IsLogical()
    {
      return Logical;
    }

    public IEnumerator<AstNode> GetEnumerator()
    {
	    return Items.GetEnumerator(); // Invoke GetEnumerator on "Items" object
    }

    // Must also implement IEnumerable.GetEnumerator, but implement as a private method.
    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator(); // Just invoke the real GetEnumerator method.
    }
  }
}
