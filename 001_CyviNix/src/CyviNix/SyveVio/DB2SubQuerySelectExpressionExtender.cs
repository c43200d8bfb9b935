/*
 * Writes a subquery select expression without the base extender. It emits SELECT, the optional
 * select mode and the select list, then the subquery's from, where, group by, having and order by
 * clauses, then an optional fetch-first clause held on this extender.
 */
namespace CyviNix.SyveVio
{
   public class DB2SubQuerySelectExpressionExtender: AstExtender
   {
      
      public SQLFetchFirst FetchFirst;
      
      public DB2SubQuerySelectExpressionExtender(BaseSQLContext sqlContext) : base(sqlContext) {}
      
      protected override void GetASTFields(AstFieldList l)
      {
         base.GetASTFields(l);
         l.Add(GetType().GetField("FetchFirst"));
      }

      public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
      {
         SQLSubQuerySelectExpression subQuery = (SQLSubQuerySelectExpression)n;
         builder.WriteKeyword("SELECT");
         // This indent covers the select mode and the select list. EndIndent closes it before
         // FROM, so the later clauses are not indented by it.
         builder.AddIndent(format.IndentInPart);
         if (subQuery.SelectMode != null)
         {
            builder.Space(3);
            subQuery.SelectMode.BuildSQL(builder, format);
         }
         if (format.NewLineAfterPartKeywords)
            builder.NewLine();
         subQuery.BuildSelectListItems(builder, format);
         builder.EndIndent();
         subQuery.BuildFromClause(builder, format);
         subQuery.BuildWhereClause(builder, format);
         subQuery.BuildGroupByClause(builder, format);
         subQuery.BuildHavingClause(builder, format);
         subQuery.BuildOrderByClause(builder, format);
         // Fetch-first comes last, after order by.
         BuildFetchFirst(builder, format);
      }

      public void BuildFetchFirst(SQLBuilder builder, SQLBuilderSelectFormat format)
      {
         if (FetchFirst != null)
         {
            builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
            FetchFirst.BuildSQL(builder, format);
         }
      }
   }
}
