/*
 * Writes an expression alias and decides whether AS comes before it. The decision uses the syntax
 * provider, the builder's AS mode and whether the parsed text contained AS.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
  /// Represents alias expression with an implicit AS.
  /// </summary>
  public class SQLAliasExpressionAlias : SQLAliasExpression
  {
    /// <summary>
    /// Indicates the presence of AS keyword BEFORE alias.
    /// </summary>
    public bool AsKeyword = false;

    #region Constructors and destructors
    /// <param name="sqlContext"><see cref="BaseSQLContext">Properties</see>.</param>
    public SQLAliasExpressionAlias(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }
    #endregion

    public override void Assign(object source)
    {
      base.Assign(source);
      // AsKeyword is copied only from another SQLAliasExpressionAlias; the base class copies the
      // rest.
      if(source is SQLAliasExpressionAlias)
        AsKeyword = ((SQLAliasExpressionAlias)source).AsKeyword;
    }

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      // With no syntax provider, no AS is written at all. A provider that makes AS mandatory
      // forces it. Otherwise, PrintAlways writes AS, DontCare writes it only when the parsed text
      // had it, and any other mode leaves it out.
      if (SQLContext.SyntaxProvider!=null)
        if (SQLContext.SyntaxProvider.IsAsKeywordInExpressionAliasMandatory())
        {
          builder.WriteKeyword("AS");
          builder.Space();
        }
        else
        {
          var keywordMode = builder.AsKeywordInExpressionAlias;
          switch (keywordMode)
          {
            case SkipKeywordMode.PrintAlways:
	              builder.WriteKeyword("AS");
								builder.Space();
              break;
            case SkipKeywordMode.DontCare:
              if (AsKeyword)
              {
	              builder.WriteKeyword("AS");
                builder.Space();
              }
              break;
          }
        }
      // The alias token is written last, after any AS and space.
      base.BuildSQLDirect(builder, format);
    }
  }

}
