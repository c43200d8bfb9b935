using System.Drawing;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Parameters of cell rendering
    /// </summary>
    public class QueryColumnListControlCellDrawingParameters
    {
        /// <summary>
        /// Passed in by the caller and never checked for null here.
        /// </summary>
        private QueryColumnListControl _queryColumnListControl;
        private QueryColumnListItem _queryColumnListItem;
        private int _columnIndex;
        /// <summary>
        /// Null until a handler assigns one; a null value leaves the default font in place.
        /// </summary>
        private Font _font;
        /// <summary>
        /// Null until a handler assigns one; a null value leaves the default brush in place.
        /// </summary>
        private Brush _brush;

        /// <summary>
        /// QueryColumnListControl instance where booleans control cell is rendered
        /// </summary>
        public QueryColumnListControl QueryColumnListControl
        {
            get
            {
                return _queryColumnListControl;
            }
        }

        /// <summary>
        /// item which cell is rendered
        /// </summary>
        public QueryColumnListItem QueryColumnListItem
        {
            get
            {
                return _queryColumnListItem;
            }
        }

        /// <summary>
        /// column index of the cell rendered
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                return _columnIndex;
            }
        }

        /// <summary>
        /// font to use when drawing the cell
        /// </summary>
        public Font Font
        {
            get
            {
                return _font;
            }
            // The handler may set this, and the value is then read back from this same instance
            // after the callback returns, so the instance must not be replaced.
            set
            {
                _font = value;
            }
        }

        /// <summary>
        /// brush to use when drawing the cell
        /// </summary>
        public Brush Brush
        {
            get
            {
                return _brush;
            }
            set
            {
                _brush = value;
            }
        }

        /// <summary>
        /// The list, row and column are fixed at construction and read-only; only Font and Brush
        /// can be changed by a handler. Both start as null, meaning no override.
        /// </summary>
        public QueryColumnListControlCellDrawingParameters(QueryColumnListControl queryColumnListControl, QueryColumnListItem queryColumnListItem, int columnIndex)
        {
            _queryColumnListControl = queryColumnListControl;
            _queryColumnListItem = queryColumnListItem;
            _columnIndex = columnIndex;
        }
    }

    /// <summary>
    /// Fires for every cell rendered via a querycolumnlistcontrol
    /// </summary>
    /// <param name="queryColumnListControl">QueryColumnListControl control instance</param>
    /// <param name="drawingParameters">rendering parameters, fill in one of them to override default cell rendering</param>
    public delegate void QueryColumnListControlCellDrawingEventHandler(IQueryColumnListControl queryColumnListControl, QueryColumnListControlCellDrawingParameters drawingParameters);
}
