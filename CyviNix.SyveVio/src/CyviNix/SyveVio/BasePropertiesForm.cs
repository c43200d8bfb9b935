namespace CyviNix.SyveVio {
    /// <summary>
    /// Class for sorting SQLQualifiedName objects
    /// </summary>
    public class SQLQualifiedNamesComparer : System.Collections.Generic.IComparer<SQLQualifiedName> {
        /// <summary>
        /// Compares two SQLQualifiedName objects and returns a value indicating whether one is less than, equal to, or greater than the other
        /// </summary>
        /// <param name="x">First object to compare</param>
        /// <param name="y">Second object to compare</param>
        /// <returns>"less than zero" if x is less than y, "zero" if x equals y, and "greater than zero" if x is greater than y</returns>
        public int Compare(SQLQualifiedName x, SQLQualifiedName y) {
            return x.SQLContext.CompareQualifiedNames(x, y);
        }
    }

    /// <summary>
    /// Class representing base form for SQLContext related objects properties
    /// </summary>
    public class BasePropertiesForm : System.Windows.Forms.Form, IBasePropertiesForm {
        private BaseSQLContext _SQLContext;
        private object _internalObject;

        /// <summary>
        /// Object being edited
        /// </summary>
        protected object InternalObject {
            get {
                return _internalObject;
            }
            set {
                _internalObject = value;
            }
        }

        /// <summary>
        /// SQLContext
        /// </summary>
        public BaseSQLContext SQLContext {
            get { return _SQLContext; }
        }

        /// <summary>
        /// OnClosing
        /// </summary>
        /// <param name="cea">CancelEventArgs</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs cea) {
            if (this.DialogResult != System.Windows.Forms.DialogResult.Cancel) {
                try {
                    this.CheckCanClose();
                    cea.Cancel = false;
                } catch (System.Exception ex) {
                    cea.Cancel = true;
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            base.OnClosing(cea);
        }

        /// <summary>
        /// Load object properties in form controls
        /// </summary>
        protected virtual void LoadProps() {
        }

        /// <summary>
        /// Save object properties from form controls
        /// </summary>
        protected virtual void SaveProps() {
        }

        /// <summary>
        /// Check whether properties may be saved
        /// </summary>
        protected virtual void CheckCanClose() {
        }

        /// <summary>
        /// Edit object
        /// </summary>
        /// <param name="obj">edited object</param>
        /// <param name="sqlContext">SQLContext</param>
        /// <returns>true - if object was changed</returns>
        public bool Edit(object obj, BaseSQLContext sqlContext) {
            _internalObject = obj;
            _SQLContext = sqlContext;
            LoadProps();
            bool bDialogResult = (ShowDialog() == System.Windows.Forms.DialogResult.OK);
            if (bDialogResult) {
                SaveProps();
            }
            return bDialogResult;
        }
    }
}
