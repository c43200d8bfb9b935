using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
    /// <summary>
    ///     PostgreSQL specific SQLSubQuerySelectExpressionExtender extender.
    /// </summary>
    public class PostgreSQLSubQuerySelectExpressionExtender : AstExtender
    {
        /// <summary>
        ///     Defines INTO clause in the SELECT statement.
        /// </summary>
        public PostgreSQLSelectIntoClause IntoClause;

        /// <summary>
        ///     Creates new instance of the class.
        /// </summary>
        /// <param name="sqlContext">Parent sql context</param>
        public PostgreSQLSubQuerySelectExpressionExtender(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(GetType().GetField("IntoClause"));
        }

        public override void BuildSQLForNode(AstNode n, SQLBuilder builder,
            SQLBuilderSelectFormat format)
        {
            var subQuery = (SQLSubQuerySelectExpression)n;
            subQuery.BuildSelectList(builder, format);
            BuildIntoClause(builder, format);

            subQuery.BuildFromClause(builder, format);
            subQuery.BuildWhereClause(builder, format);
            subQuery.BuildGroupByClause(builder, format);
            subQuery.BuildHavingClause(builder, format);
            subQuery.BuildOrderByClause(builder, format);
        }

        /// <summary>
        ///     Format INTO clause.
        /// </summary>
        /// <param name="builder">Built SQL string</param>
        /// <param name="format">Contains certain format settings of the built SQL string</param>
        public void BuildIntoClause(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if (IntoClause != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine);
                IntoClause.BuildSQL(builder, format);
            }
        }
    }
}
