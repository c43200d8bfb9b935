/*
 * Writes one SELECT expression together with its alias, either as Alias = Expression or as the
 * expression followed by the alias. It can also add an alias for a virtual field that has none.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
  /// Represents individual expression in SELECT clause.
  /// </summary>
  public class SQLSelectItemExpression: SQLSelectItem 
  {
    #region Constructors and destructors
    /// <param name="sqlContext"><see cref="BaseSQLContext">Properties</see>.</param>
    public SQLSelectItemExpression(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }
    #endregion

    ///<param name="Alias">Alias of the expression.</param>
    public SQLAliasExpression Alias = null;

    ///<param name="Expression">Expression that is specified.</param>
    public SQLExpressionItem Expression = null;

    protected override void GetASTFields(AstFieldList l)
    {
      base.GetASTFields(l);
      l.Add(typeof(SQLSelectItemExpression).GetField("Alias", Helpers.ReflectionBindingFlags));
      l.Add(typeof(SQLSelectItemExpression).GetField("Expression", Helpers.ReflectionBindingFlags));
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      // The equals form is written before the expression. Every other alias type is written after
      // it, separated by a space.
      if (Alias != null)
        if (Alias is SQLAliasEqualsExpression)
        {
          Alias.BuildSQL(builder, format);
		      builder.Space();
          builder.WriteSymbol("=");
          builder.Space();
        }

      BuildASTField(Expression, builder, format);

      if (Alias != null)
        if(!(Alias is SQLAliasEqualsExpression))
        {
          builder.Space();
          Alias.BuildSQL(builder, format);
        }
      // When there is no alias, outer brackets are stripped to reach a plain column. If that
      // column maps to a virtual metadata field and the builder expands virtual objects, AS and
      // the field name are appended, which gives the output column the field's name.
      if (Alias == null &&
        Expression != null)
      {
        SQLExpressionItem newExpression =
          SyveVio.Helpers.ExpressionRemoveBrackets(Expression);
        if(newExpression is SQLExpressionColumn)
        {
          SQLObjectColumn column = ((SQLExpressionColumn)newExpression).Column;
          if(column!=null)
          {
            MetadataField field = column.MetadataField;
            if(field != null)
            {
              if(builder.ExpandVirtualObjects && field.IsVirtual())
              {
                // A temporary alias node that is disposed after writing. Setting AsKeyword to true
                // makes DontCare mode print AS, while the other modes follow the rules in
                // SQLAliasExpressionAlias.
                using (SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(SQLContext))
                {
                  alias.AsKeyword = true;
                  alias.Alias = new AstTokenIdentifier(SQLContext, field.Name);
                  builder.Space();
                  alias.BuildSQL(builder, format);
                }
              }
            }
          }
        }
      }
    }
  }

}
