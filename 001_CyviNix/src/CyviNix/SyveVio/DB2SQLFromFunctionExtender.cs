/*
 * Renders a from-clause function source as TABLE, then the function expression in parentheses,
 * then its alias. When the builder uses alt names, the base extender writes the node instead.
 */
namespace CyviNix.SyveVio
{
   public class DB2SQLFromFunctionExtender: AstExtender
   {
      
      public DB2SQLFromFunctionExtender(BaseSQLContext sqlContext) : base(sqlContext) {}
      
      public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
      {
         // The cast throws if this extender is attached to a node that is not a SQLFromFunction.
         SQLFromFunction fromFunction = (SQLFromFunction)n;
         if (!builder.UseAltNames)
         {
            builder.WriteKeyword("TABLE");
            builder.WriteSymbol("(");
            fromFunction.BuildExpression(builder, format);
            builder.WriteSymbol(")");
            fromFunction.BuildAlias(builder, format);
         }
         else
         {
            base.BuildSQLForNode(n, builder, format);
         }
      }
   }
}
