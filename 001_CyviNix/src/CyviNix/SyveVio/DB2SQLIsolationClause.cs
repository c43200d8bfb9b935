/*
 * AST node for an isolation clause, written as WITH, then an optional isolation keyword, then an
 * optional lock request. The two parts are separate keyword tokens, registered as AST fields by
 * name.
 */
namespace CyviNix.SyveVio
{
   public class DB2SQLIsolationClause: AstNode
   {

      public AstTokenKeyword IsolationType;
      
      public AstTokenKeyword LockType;
      
      public DB2SQLIsolationClause(BaseSQLContext sqlContext): base(sqlContext)
      {}
      
      protected override void GetASTFields(AstFieldList l)
      {
         base.GetASTFields(l);
         l.Add(GetType().GetField("IsolationType"));
         l.Add(GetType().GetField("LockType"));
      }
      public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
      {
         builder.WriteKeyword("WITH");
         builder.Space();
         if (IsolationType != null)
         {
            IsolationType.BuildSQL(builder, format);
         }
         // The lock part starts with its own space, so with both tokens set the output reads WITH
         // <isolation> USE AND KEEP <lock> LOCKS.
         if (LockType != null) 
         {
            builder.Space();
            builder.WriteKeyword("USE");
            builder.Space();
            builder.WriteKeyword("AND");
            builder.Space();
            builder.WriteKeyword("KEEP");
            builder.Space();
            LockType.BuildSQL(builder, format);
            builder.Space();
            builder.WriteKeyword("LOCKS");
         }
      }
   };
}
