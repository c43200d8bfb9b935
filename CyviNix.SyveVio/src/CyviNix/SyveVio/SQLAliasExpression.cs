/*
 * Holds a single alias token for an expression and writes only that token.
 */
using System.Reflection;

namespace CyviNix.SyveVio
{
	/// <summary>
  /// Represents alias of an expression.
  /// </summary>
  public class SQLAliasExpression : AstNode
  {
    #region Constructors and destructors
    /// <param name="sqlContext"><see cref="BaseSQLContext">Properties</see>.</param>
    public SQLAliasExpression(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }
    #endregion

    public AstToken Alias = null;

    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      // The string must match the field name exactly. GetField returns null for a name that does
      // not exist, so renaming Alias without updating this string adds a null entry instead of the
      // field.
      l.Add(typeof(SQLAliasExpression).GetField("Alias", Helpers.ReflectionBindingFlags));
    }
      
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      BuildASTField(Alias, builder, format);
    }
  }

}
