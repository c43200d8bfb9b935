/*
 * Holds one sort entry: an output column or an expression, plus its direction; the column setter
 * is internal so owning code can rebind it.
 */
namespace CyviNix.SyveVio.QueryTransformer {
    public class SortedColumn {
        private OutputColumn column;
        private string expression;
        private ItemSortType sortType;
        internal string statisticsExpression;
        public OutputColumn Column {
            get {
                return column;
            }
            internal set {
                column = value;
            }
        }
        public string Expression {
            get {
                return expression;
            }
        }
        public ItemSortType SortType {
            get {
                return sortType;
            }
        }
        public SortedColumn(OutputColumn column, string expression, ItemSortType sortType) {
            this.column = column;
            this.expression = expression;
            this.sortType = sortType;
            // Computed once here; reassigning Column later does not refresh it, and with no column
            // it stays an empty string.
            statisticsExpression = this.column != null ? this.column.GetStatisticsColumnExpressionForSorting() : string.Empty;
        }
    }
}
