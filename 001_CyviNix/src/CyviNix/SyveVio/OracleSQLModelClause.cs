/*
 * Renders an Oracle MODEL clause from three child nodes plus the items held in its own list. The
 * output order is MODEL, then the cell reference options, the return-rows clause, each list item
 * in index order, and finally the main model. GetASTFields adds the three child fields in a
 * different order from the output, so the list order does not decide the SQL order.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLModelClause : AstNodeWithList
    {
        public OracleSQLModelCellReferenceOptions CellReferenceOptions;
        public OracleSQLModelReturnRowsClause ReturnRows;
        public OracleSQLModelMain MainModel;
        public OracleSQLModelClause(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
            
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(GetType().GetField("MainModel", Helpers.ReflectionBindingFlags));
            l.Add(GetType().GetField("ReturnRows", Helpers.ReflectionBindingFlags));
            l.Add(GetType().GetField("CellReferenceOptions", Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword("MODEL");
            builder.Space();
            BuildASTField(CellReferenceOptions, builder, format, true);
            BuildASTField(ReturnRows, builder, format, true);
            // List items from index 0 up to Count minus one go between the return-rows clause and
            // the main model.
            for (int i = 0; i < Count; ++i)
            {
                BuildASTField(this[i], builder, format, true);
            }
            BuildASTField(MainModel, builder, format);
        }
    }
}
