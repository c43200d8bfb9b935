/*
 * Pairs an output column with an expression text as an immutable key for SelectedColumnList
 * entries; the constructor stores both unchecked, so either may be null.
 */
namespace CyviNix.SyveVio.QueryTransformer {
    public class SelectedColumn {
        private OutputColumn column;
        private string expression;
        public OutputColumn Column {
            get {
                return column;
            }
        }
        public string Expression {
            get {
                return expression;
            }
        }
        public SelectedColumn(OutputColumn column, string expression) {
            this.column = column;
            this.expression = expression;
        }
    }
}
