/*
 * Adds a right-hand operand, RExpression, next to the left one given to the base constructor.
 * GetASTFields registers it by the string "RExpression", so that string must match the field name
 * for reflection to find it.
 */
namespace CyviNix.SyveVio {
    public class SQLExpressionOperationExpression : SQLExpressionOperation {
        public SQLExpressionItem RExpression;
        public SQLExpressionOperationExpression(BaseSQLContext sqlContext)
            : base(sqlContext) {
        }
        public SQLExpressionOperationExpression(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
            : base(sqlContext, lExpression) {
        }
        public SQLExpressionOperationExpression(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLExpressionItem rExpression)
            : base(sqlContext, lExpression) {
            RExpression = rExpression;
        }
        protected override void GetASTFields(AstFieldList l) {
            base.GetASTFields(l);
            l.Add(typeof(SQLExpressionOperationExpression).GetField("RExpression", Helpers.ReflectionBindingFlags));
        }
    }
}
