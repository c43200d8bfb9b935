/*
 * Lets the base extender write a select statement, then appends up to three optional clauses in
 * fixed order: the for clause, the optimize-for clause and the isolation clause. Each is a
 * separate AST field registered by name, and each builder method writes nothing when its field is
 * null.
 */
namespace CyviNix.SyveVio
{
   public class DB2SQLSelectStatementExtender: AstExtender
   {
      
      public AstNode ForClause;
      
      public DB2SQLOptimizeForClause OptimizeForClause;
      
      public DB2SQLIsolationClause IsolationClause;
      public DB2SQLSelectStatementExtender(BaseSQLContext sqlContext) : base(sqlContext) {}
      
      protected override void GetASTFields(AstFieldList l)
      {
         base.GetASTFields(l);
         // Each string must match a declared field name, or GetField returns null for it.
         l.Add(GetType().GetField("ForClause"));
         l.Add(GetType().GetField("OptimizeForClause"));
         l.Add(GetType().GetField("IsolationClause"));
      }
      
      public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
      {
         base.BuildSQLForNode(n, builder, format);
         {
            // The extra braces only group these two calls; they change neither scope nor order.
            BuildForClause(builder, format);
            BuildOptimizeForClause(builder, format);
         }
         BuildIsolationClause(builder, format);
      }
      
      public void BuildForClause(SQLBuilder builder, SQLBuilderSelectFormat format)
      {
         if (ForClause != null)
         {
            // The separator before each clause is chosen by format.MainPartsFromNewLine, the same
            // way in all three builders.
            builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
            ForClause.BuildSQL(builder, format);
         }
      }

      public void BuildOptimizeForClause(SQLBuilder builder, SQLBuilderSelectFormat format)
      {
         if (OptimizeForClause != null)
         {
            builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
            OptimizeForClause.BuildSQL(builder, format);
         }
      }

      public void BuildIsolationClause(SQLBuilder builder, SQLBuilderSelectFormat format)
      {
         if (IsolationClause != null)
         {
            builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
            IsolationClause.BuildSQL(builder, format);
         }
      }
   }
}
