using System;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a <code>PERCENT</code> keyword in a <code>SELECT TOP</code> clause in a sub-query in the SQL parse tree.
  /// </summary>
  public class SQLSubQueryTopPercent : SQLSubQueryTopRows
  {
    #region Constructors and destructors
    /// <summary>
    /// Creates an empty SQLSubQueryTopPercent object.
    /// </summary>
    /// <param name="sqlContext">The SQLContext object.</param>
    public SQLSubQueryTopPercent(BaseSQLContext sqlContext) : base(sqlContext) { }

    #endregion
    #region Methods

    /// <inheritdoc/>
    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
    {
      builder.WriteKeyword("TOP");
      builder.Space();
      BuildASTField(this.Count, builder, format);
      builder.Space();
      builder.WriteKeyword("PERCENT");

      if (WithTies != null)
      {
        builder.Space();
        WithTies.BuildSQL(builder, format);
      }
    }
    #endregion
  }
}
