/*
 * Writes a chain of conditions joined by OR, in one of two styles. The compact form simply joins
 * the items with OR. The formatted form can break lines after OR and add parentheses around
 * criteria, depending on builder and condition-format settings.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
  /// Represents operator of logical disjunction in expressions.
  /// </summary>
  public class SQLExpressionOr : SQLExpressionLogicalCollection
  {
    #region Constructors and destructors
    /// <param name="sqlContext"><see cref="BaseSQLContext">Properties</see>.</param>
    public SQLExpressionOr(BaseSQLContext sqlContext)
      : base(sqlContext)
    {
    }
    #endregion

    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      // An empty chain writes nothing; three items a, b and c produce a OR b OR c.
      if (Count > 0)
        this[0].BuildSQL(builder, format);
      for (int j=1; j<Count; j++)
      {
        builder.Space(0);
        builder.WriteKeyword("OR");
        builder.Space(0);
        this[j].BuildSQL(builder, format);
      }
    }

    public override void BuildSQLCosmetic(SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level, bool parenWritten)
    {
      if (Count==0) 
        return;

      // A single item is written at the caller's level, with no operator and no extra parentheses.
      // With two or more items, each is written one level deeper.
      if (Count==1)
        this[0].BuildSQLCosmetic(builder, selectFormat, format, level, parenWritten);
      else
      {
        BuildCriterion(this[0], builder, selectFormat, format, level+1, parenWritten);
        for (int i=1; i<Count; i++)
        {
          builder.Space(1);
          builder.WriteKeyword("OR");
          // Breaks the line after OR when every logical operator breaks, or when only the topmost
          // OR or topmost logical operator breaks and this chain is at level 0. Because && binds
          // tighter than ||, the level test applies only to the two Topmost modes.
          if (format.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical ||
            (format.NewLineAfter == SQLBuilderConditionFormatNL.TopmostOr ||
            format.NewLineAfter == SQLBuilderConditionFormatNL.TopmostLogical) &&
            (level == 0))
            builder.NewLine();
          else
            builder.Space(1);
          BuildCriterion(this[i], builder, selectFormat, format, level+1, parenWritten);
        }
      }
    }

    void BuildCriterion(SQLExpressionItem item, SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level, bool parenWritten)
    {
      // Parentheses are wanted for logical groups when ParenthesizeANDGroups is set, and for
      // single criteria when ParenthesizeSingleCriterion is set. They are never added to an item
      // that is already a bracket expression.
      bool parenWrittenNow = (builder.ParenthesizeANDGroups && item is SQLExpressionLogicalCollection ||
                              builder.ParenthesizeSingleCriterion && !(item is SQLExpressionLogicalCollection))
                             && !(item is SQLExpressionBrackets);

      // Opens a parenthesis only if no enclosing call already wrote one, and passes the combined
      // flag down so nested items add no second pair. The closing test mirrors this one, so
      // parentheses always come in pairs.
      if (!parenWritten && parenWrittenNow)
        builder.WriteSymbol("(");

      item.BuildSQLCosmetic(builder, selectFormat, format, level, parenWritten || parenWrittenNow);

      if (parenWritten || !parenWrittenNow) return;
      builder.WriteSymbol(")");
    }
  }

}
