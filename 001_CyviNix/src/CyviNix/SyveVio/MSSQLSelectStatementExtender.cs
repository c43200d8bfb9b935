/*
 * Adds the MSSQL-only COMPUTE, FOR and OPTION clauses to a SELECT statement node, exposes them to
 * the AST machinery by reflection, and writes each one that is set after the base SELECT text.
 */
namespace CyviNix.SyveVio
{
   // MSSQL-specific SELECT statement traits
   public class MSSQLSelectStatementExtender : AstExtender
   {
      /// <summary>
      /// A null clause field means the clause is absent, and SQL generation skips it.
      /// </summary>
      public AstNodeWithList ForClause = null;
      public AstNodeWithList Option = null;
      public SQLComputeClause Compute = null;

      public MSSQLSelectStatementExtender(BaseSQLContext sqlContext)
         : base(sqlContext)
      {
      }

      protected override void GetASTFields(AstFieldList l)
      {
         base.GetASTFields(l);

         // GetField matches by name string, so renaming a field without updating these strings
         // makes it return null.
         l.Add(typeof(MSSQLSelectStatementExtender).GetField("ForClause", Helpers.ReflectionBindingFlags));
         l.Add(typeof(MSSQLSelectStatementExtender).GetField("Option", Helpers.ReflectionBindingFlags));
         l.Add(typeof(MSSQLSelectStatementExtender).GetField("Compute", Helpers.ReflectionBindingFlags));
      }

      public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
      {
         // The base text is written first, so these clauses always follow the main SELECT parts,
         // in the order COMPUTE, FOR, OPTION.
         base.BuildSQLForNode(n, builder, format);

         var hasComputeClause = (this.Compute != null);
         if (hasComputeClause)
         {
            // require extra line feed if compute clause exists
            builder.NewLineOrSpace(format.MainPartsFromNewLine);

            this.Compute.BuildSQL(builder, format);
         }

         var isForAdded = this.ForClause != null;
         if(isForAdded)
         {
            builder.NewLineOrSpace(format.MainPartsFromNewLine);

            this.ForClause.BuildSQL(builder, format);
         }

         var isOptionAdded = this.Option != null;
         if (!isOptionAdded)
            return;
         // MainPartsFromNewLine decides whether the clause starts on a new line or after a space.
         builder.NewLineOrSpace(format.MainPartsFromNewLine);
         this.Option.BuildSQL(builder, format);
      }
   }
}
