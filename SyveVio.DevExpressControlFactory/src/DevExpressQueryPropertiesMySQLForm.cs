/*
 * Edits the MySQL-specific parts of one union subquery's SELECT: option flags, the INTO
 * OUTFILE/DUMPFILE clause, GROUP BY WITH ROLLUP, LIMIT with an optional offset, and the row lock
 * mode. Edit stores the target object and SQL context, and LoadProps copies the AST state into the
 * controls. The dialog is then shown, and SaveProps writes the controls back into the same
 * extender objects only when the user confirms with OK. The CheckedChanged handlers form a chain:
 * a dependent control is enabled only when its parent box is both checked and enabled, so each
 * handler recomputes and then calls the handlers below it. OnClosing runs CheckCanClose so that
 * SaveProps' number parsing has already been validated.
 */
namespace CyviNix.SyveVio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static CyviNix.SyveVio.Helpers;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTab;

    public partial class DevExpressQueryPropertiesMySQLForm : XtraForm, IBasePropertiesForm, IDisposable
    {
        /// <summary>
        /// Set only by Edit, and read through SQLContext by LoadProps, SaveProps and the token
        /// helpers, so Edit must run before either method.
        /// </summary>
        private BaseSQLContext _SQLContext;
        /// <summary>
        /// The raw object passed to Edit. LoadProps casts it to UnionSubQuery, so any other type
        /// throws InvalidCastException before the dialog opens.
        /// </summary>
        private object unionSubQuery;
        private UnionSubQuery subQuery;
        private SQLSubQuerySelectExpression selectExpression;
        /// <summary>
        /// Holds Options, IntoFile, Limit and Lock. SaveProps mutates this object in place instead
        /// of replacing it.
        /// </summary>
        private MySQLSubQuerySelectExpressionExtender MySqlSelectExpression;
        /// <summary>
        /// The GROUP BY extender, whose only value used here is WithRollup.
        /// </summary>
        private MySQLGroupByListExtender MySqlGroupByList;

        private IContainer components;
        private XtraTabControl tabControl;
        private XtraTabPage tabGeneral;
        private XtraTabPage tabInto;
        private XtraTabPage tabLimit;
        private GroupControl grpOptions;
        private CheckEdit optHighPriority;
        private CheckEdit optStraightJoin;
        private CheckEdit optBigResult;
        private CheckEdit optBufferResult;
        private CheckEdit optSmallResult;
        private CheckEdit optCalcFoundRows;
        private CheckEdit optQueryCache;
        private CheckEdit optSqlCache;
        private CheckEdit optSqlNoCache;
        private GroupControl grpGroupBy;
        private CheckEdit optWithRollup;
        private CheckEdit optSelectInto;
        private TextEdit txtFileName;
        private CheckEdit optSelectDumpfile;
        private CheckEdit optSelectOutfile;
        private GroupControl grpFields;
        private CheckEdit optFieldsTerminatedBy;
        private CheckEdit optFieldsEnclosedBy;
        private CheckEdit optFieldsEscapedBy;
        private TextEdit txtFieldsEscapedBy;
        private TextEdit txtFieldsEnclosedBy;
        private TextEdit txtFieldsTerminatedBy;
        private CheckEdit optFieldsEnclosedByOptionally;
        private GroupControl grpLines;
        private TextEdit txtLinesTerminatedBy;
        private CheckEdit optLinesStartingBy;
        private TextEdit txtLinesStartingBy;
        private CheckEdit optLinesTerminatedBy;
        private GroupControl grpLimit;
        private CheckEdit optLimit;
        private TextEdit txtLimitTop;
        /// <summary>
        /// Despite its prefix this is a CheckEdit: the box that turns on an offset and enables
        /// txtOffset.
        /// </summary>
        private CheckEdit txtLimitOffset;
        private TextEdit txtOffset;
        private GroupControl grpLock;
        private CheckEdit optForUpdate;
        private CheckEdit optLock;
        private CheckEdit optLockInShareMode;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public BaseSQLContext SQLContext {
            get {
                return _SQLContext;
            }
        }

        /// <summary>
        /// Handlers are attached only after InitializeComponent has created the controls. All
        /// captions are left empty by the designer code, so the Localizer call is what gives the
        /// form its visible text.
        /// </summary>
        public DevExpressQueryPropertiesMySQLForm()
        {
            InitializeComponent();
            Helpers.Localizer.LocalizeForm(this);
            optQueryCache.CheckedChanged += optQueryCache_CheckedChanged;
            optLinesTerminatedBy.CheckedChanged += optLinesTerminatedBy_CheckedChanged;
            optLinesStartingBy.CheckedChanged += optLinesStartingBy_CheckedChanged;
            optFieldsEscapedBy.CheckedChanged += optFieldsEscapedBy_CheckedChanged;
            optFieldsEnclosedBy.CheckedChanged += optFieldsEnclosedBy_CheckedChanged;
            optFieldsTerminatedBy.CheckedChanged += optFieldsTerminatedBy_CheckedChanged;
            optSelectOutfile.CheckedChanged += optSelectOutfile_CheckedChanged;
            optSelectInto.CheckedChanged += optSelectInto_CheckedChanged;
            optLock.CheckedChanged += optLock_CheckedChanged;
            txtLimitOffset.CheckedChanged += txtOffset_CheckedChanged;
            optLimit.CheckedChanged += optLimit_CheckedChanged;
        }

        /// <summary>
        /// Detaches exactly the handlers the constructor attached, before the container and base
        /// form are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            optQueryCache.CheckedChanged -= optQueryCache_CheckedChanged;
            optLinesTerminatedBy.CheckedChanged -= optLinesTerminatedBy_CheckedChanged;
            optLinesStartingBy.CheckedChanged -= optLinesStartingBy_CheckedChanged;
            optFieldsEscapedBy.CheckedChanged -= optFieldsEscapedBy_CheckedChanged;
            optFieldsEnclosedBy.CheckedChanged -= optFieldsEnclosedBy_CheckedChanged;
            optFieldsTerminatedBy.CheckedChanged -= optFieldsTerminatedBy_CheckedChanged;
            optSelectOutfile.CheckedChanged -= optSelectOutfile_CheckedChanged;
            optSelectInto.CheckedChanged -= optSelectInto_CheckedChanged;
            optLock.CheckedChanged -= optLock_CheckedChanged;
            txtLimitOffset.CheckedChanged -= txtOffset_CheckedChanged;
            optLimit.CheckedChanged -= optLimit_CheckedChanged;

            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// A Cancel result skips validation entirely. Any other result runs CheckCanClose, and a
        /// parse exception keeps the dialog open and shows its message, so an OK close only
        /// succeeds with parseable limit numbers.
        /// </summary>
        protected override void OnClosing(CancelEventArgs cea)
        {
            if (DialogResult != DialogResult.Cancel) {
                try {
                    CheckCanClose();
                    cea.Cancel = false;
                } catch (Exception exception) {
                    cea.Cancel = true;
                    MessageBox.Show(exception.Message);
                }
            }
            base.OnClosing(cea);
        }

        /// <summary>
        /// Sets or clears one flag, leaving the others alone. For example, Options =
        /// HighPriority|SQLCache with SetOption(false, SQLCache) becomes HighPriority.
        /// </summary>
        private void SetOption(bool isSet, MySQLSubQuerySelectOption op)
        {
            if (isSet)
                MySqlSelectExpression.Options |= op;
            else
                MySqlSelectExpression.Options &= ~op;
        }

        /// <summary>
        /// Checked reuses the existing token object or creates one; unchecked drops the clause part
        /// by setting the reference to null.
        /// </summary>
        private void SetToken(bool isChecked, ref AstTokenString sqlProp, string txt)
        {
            if (isChecked) {
                if (sqlProp == null)
                    sqlProp = new AstTokenString(SQLContext);
                // The text is placed between single quotes as typed, so a comma becomes the token
                // ',' with its quotes.
                sqlProp.Token = "'" + txt + "'";
            } else {
                sqlProp = null;
            }
        }

        /// <summary>The text of a quoted token without its quotes.</summary>
        private static string TokenText(AstTokenString token)
        {
            // Trim strips every leading and trailing quote, not just one pair, so a token like ','
            // yields a comma and a null token yields "".
            return token == null ? "" : token.Token.Trim('\'');
        }

        protected void LoadProps()
        {
            // The casts throw if the object, its select expression or its GROUP BY list carries a
            // different type or extender than the MySQL one.
            subQuery = (UnionSubQuery)unionSubQuery;
            selectExpression = subQuery.QueryAST;
            MySqlSelectExpression = (MySQLSubQuerySelectExpressionExtender)selectExpression.Extender;
            MySqlGroupByList = (MySQLGroupByListExtender)subQuery.QueryColumnList.GroupByAST.Extender;

            var options = MySqlSelectExpression.Options;
            optHighPriority.Checked = (options & MySQLSubQuerySelectOption.HighPriority) != 0;
            optBigResult.Checked = (options & MySQLSubQuerySelectOption.SQLBigResult) != 0;
            optBufferResult.Checked = (options & MySQLSubQuerySelectOption.SQLBufferResult) != 0;
            optStraightJoin.Checked = (options & MySQLSubQuerySelectOption.StraightJoin) != 0;
            optSmallResult.Checked = (options & MySQLSubQuerySelectOption.SQLSmallResult) != 0;
            optCalcFoundRows.Checked = (options & MySQLSubQuerySelectOption.SQLCalcFoundRows) != 0;
            optSqlCache.Checked = (options & MySQLSubQuerySelectOption.SQLCache) != 0;
            optSqlNoCache.Checked = (options & MySQLSubQuerySelectOption.SQLNoCache) != 0;
            // The master cache box is checked when either cache flag is set. Otherwise the radios
            // keep the designer default, which has optSqlCache selected.
            optQueryCache.Checked = optSqlCache.Checked || optSqlNoCache.Checked;

            var intoFile = MySqlSelectExpression.IntoFile;
            // When the syntax provider denies INTO, the whole tab is disabled, and SaveProps also
            // refuses to build an IntoFile.
            tabInto.Enabled = !SQLContext.SyntaxProvider.DenyIntoClause;
            optSelectInto.Checked = intoFile != null;
            optSelectOutfile.Checked = intoFile is MySQLSelectIntoOutfile;
            // Any INTO clause that is not an outfile is shown as a dump file.
            optSelectDumpfile.Checked = intoFile != null && !(intoFile is MySQLSelectIntoOutfile);
            txtFileName.Text = intoFile != null ? TokenText(intoFile.FileName) : "";
            var outfile = intoFile as MySQLSelectIntoOutfile;
            // Field and line settings exist only on an outfile. For a dump file or no INTO, these
            // controls keep their current values.
            if (outfile != null)
            {
                optFieldsTerminatedBy.Checked = outfile.FieldsTerminatedBy != null;
                txtFieldsTerminatedBy.Text = TokenText(outfile.FieldsTerminatedBy);
                optFieldsEnclosedBy.Checked = outfile.FieldsEnclosedBy != null;
                txtFieldsEnclosedBy.Text = TokenText(outfile.FieldsEnclosedBy);
                optFieldsEnclosedByOptionally.Checked = outfile.FieldsEnclosedByOptionally;
                optFieldsEscapedBy.Checked = outfile.FieldsEscapedBy != null;
                txtFieldsEscapedBy.Text = TokenText(outfile.FieldsEscapedBy);
                optLinesStartingBy.Checked = outfile.LinesStartingBy != null;
                txtLinesStartingBy.Text = TokenText(outfile.LinesStartingBy);
                optLinesTerminatedBy.Checked = outfile.LinesTerminatedBy != null;
                txtLinesTerminatedBy.Text = TokenText(outfile.LinesTerminatedBy);
            }

            optWithRollup.Checked = MySqlGroupByList.WithRollup;

            var limit = MySqlSelectExpression.Limit;
            optLimit.Checked = limit != null;
            txtLimitTop.Text = limit != null ? limit.Limit.ToString() : "";
            // Both limit classes that carry an offset set the offset box. A plain limit leaves
            // txtOffset untouched.
            txtLimitOffset.Checked = limit is SQLLimitOffset || limit is SQLOffsetLimit;
            if (limit is SQLLimitOffset)
                txtOffset.Text = ((SQLLimitOffset)limit).Offset.ToString();
            else if (limit is SQLOffsetLimit)
                txtOffset.Text = ((SQLOffsetLimit)limit).Offset.ToString();

            // The master lock box mirrors any mode other than None, and the two radios pick the
            // mode.
            optLock.Checked = MySqlSelectExpression.Lock != MySQLSubQueryLockMode.None;
            optForUpdate.Checked = MySqlSelectExpression.Lock == MySQLSubQueryLockMode.ForUpdate;
            optLockInShareMode.Checked = MySqlSelectExpression.Lock == MySQLSubQueryLockMode.LockInShare;

            // Assigning Checked programmatically may not raise CheckedChanged when the value does
            // not change, so the enable chains are run explicitly. optSelectInto_CheckedChanged
            // also cascades into the outfile, field and line handlers.
            optQueryCache_CheckedChanged(this, EventArgs.Empty);
            optSelectInto_CheckedChanged(this, EventArgs.Empty);
            optLimit_CheckedChanged(this, EventArgs.Empty);
            optLock_CheckedChanged(this, EventArgs.Empty);
        }

        protected void SaveProps()
        {
            SetOption(optHighPriority.Checked, MySQLSubQuerySelectOption.HighPriority);
            SetOption(optBigResult.Checked, MySQLSubQuerySelectOption.SQLBigResult);
            SetOption(optBufferResult.Checked, MySQLSubQuerySelectOption.SQLBufferResult);

            SetOption(optStraightJoin.Checked, MySQLSubQuerySelectOption.StraightJoin);
            SetOption(optSmallResult.Checked, MySQLSubQuerySelectOption.SQLSmallResult);
            SetOption(optCalcFoundRows.Checked, MySQLSubQuerySelectOption.SQLCalcFoundRows);

            // With the master cache box off, both cache flags are cleared whatever the radios
            // show.
            if (optQueryCache.Checked) {
                SetOption(optSqlCache.Checked, MySQLSubQuerySelectOption.SQLCache);
                SetOption(optSqlNoCache.Checked, MySQLSubQuerySelectOption.SQLNoCache);
            }
            else {
                MySqlSelectExpression.Options &= ~MySQLSubQuerySelectOption.SQLCache;
                MySqlSelectExpression.Options &= ~MySQLSubQuerySelectOption.SQLNoCache;
            }

            // The old INTO clause is always disposed and removed, then rebuilt from the controls.
            // Unchecking INTO, or a provider that denies it, therefore leaves IntoFile null.
            if (MySqlSelectExpression.IntoFile != null) {
                MySqlSelectExpression.IntoFile.Dispose();
                MySqlSelectExpression.IntoFile = null;
            }

            if (!SQLContext.SyntaxProvider.DenyIntoClause) {
                if (optSelectInto.Checked) {
                    if (optSelectOutfile.Checked) {
                        var clause = new MySQLSelectIntoOutfile(SQLContext);
                        MySqlSelectExpression.IntoFile = clause;
                        // Each part is passed by ref so SetToken can create, fill or null the
                        // field directly on the new clause.
                        SetToken(optFieldsTerminatedBy.Checked, ref clause.FieldsTerminatedBy,
                            txtFieldsTerminatedBy.Text);
                        SetToken(optFieldsEnclosedBy.Checked, ref clause.FieldsEnclosedBy, txtFieldsEnclosedBy.Text);
                        clause.FieldsEnclosedByOptionally = optFieldsEnclosedByOptionally.Checked;
                        SetToken(optFieldsEscapedBy.Checked, ref clause.FieldsEscapedBy, txtFieldsEscapedBy.Text);
                        SetToken(optLinesStartingBy.Checked, ref clause.LinesStartingBy, txtLinesStartingBy.Text);
                        SetToken(optLinesTerminatedBy.Checked, ref clause.LinesTerminatedBy,
                            txtLinesTerminatedBy.Text);
                    }
                    else {
                        // When INTO is checked but outfile is not selected, a dump file clause is
                        // created.
                        MySqlSelectExpression.IntoFile = new MySQLSelectIntoDumpFile(SQLContext);
                    }
                    // The file name is quoted the same way as SetToken quotes its text. It is
                    // written even when the box is empty, giving the token ''.
                    MySqlSelectExpression.IntoFile.FileName = new AstTokenString(SQLContext,
                        "'" + txtFileName.Text + "'");
                }
            }

            MySqlGroupByList.WithRollup = optWithRollup.Checked;

            if (optLimit.Checked) {
                if (txtLimitOffset.Checked) {
                    // && binds tighter than ||, so a new SQLLimitOffset is created only when there
                    // is no limit or the limit is neither offset form. An existing SQLOffsetLimit
                    // keeps its form and only has its numbers replaced.
                    if (MySqlSelectExpression.Limit == null || !(MySqlSelectExpression.Limit is SQLLimitOffset) &&
                        !(MySqlSelectExpression.Limit is SQLOffsetLimit)) {
                        MySqlSelectExpression.Limit = new SQLLimitOffset(SQLContext);
                    }

                    // Parsing cannot fail here for a dialog closed with OK, because CheckCanClose
                    // already parsed the same text.
                    if (MySqlSelectExpression.Limit is SQLLimitOffset)
                        ((SQLLimitOffset) MySqlSelectExpression.Limit).Offset = int.Parse(txtOffset.Text);
                    else
                        ((SQLOffsetLimit) MySqlSelectExpression.Limit).Offset = int.Parse(txtOffset.Text);
                }
                else if (MySqlSelectExpression.Limit == null || MySqlSelectExpression.Limit.GetType() != typeof(SQLLimit))
                    MySqlSelectExpression.Limit = new SQLLimit(SQLContext);

                // The row count is written after the limit object is chosen, so it lands on
                // whichever class survived the checks above.
                MySqlSelectExpression.Limit.Limit = int.Parse(txtLimitTop.Text);
            }
            else {
                MySqlSelectExpression.Limit = null;
            }

            // With the lock box checked but neither radio selected, the mode falls back to None.
            // The early returns skip nothing, since this is the last step.
            if (optLock.Checked) {
                if (optForUpdate.Checked) {
                    MySqlSelectExpression.Lock = MySQLSubQueryLockMode.ForUpdate;
                    return;
                }

                if (optLockInShareMode.Checked) {
                    MySqlSelectExpression.Lock = MySQLSubQueryLockMode.LockInShare;
                    return;
                }

                MySqlSelectExpression.Lock = MySQLSubQueryLockMode.None;
                return;
            }
            MySqlSelectExpression.Lock = MySQLSubQueryLockMode.None;
        }

        /// <summary>
        /// Parses only so that bad input throws: "10" passes, while "" or "abc" throws
        /// FormatException and "3000000000" throws OverflowException. The offset is checked only
        /// when its box is on.
        /// </summary>
        protected void CheckCanClose()
        {
            if (optLimit.Checked) {
                int.Parse(txtLimitTop.Text);
                if (txtLimitOffset.Checked)
                    int.Parse(txtOffset.Text);
            }
        }

        /// <summary>
        /// Returns true only when the dialog ended with OK, and that is the only case in which
        /// SaveProps changes the AST. Cancel leaves it exactly as loaded.
        /// </summary>
        public bool Edit(object obj, BaseSQLContext sqlContext)
        {
            unionSubQuery = obj;
            _SQLContext = sqlContext;
            LoadProps();
            bool Result = (ShowDialog() == DialogResult.OK);
            if (Result)
                SaveProps();
            return Result;
        }

        /// <summary>
        /// Only the two cache radios depend on this box, and they sit in a shared radio group so
        /// that at most one of them is selected.
        /// </summary>
        private void optQueryCache_CheckedChanged(object sender, EventArgs e)
        {
            optSqlCache.Enabled = optQueryCache.Checked;
            optSqlNoCache.Enabled = optQueryCache.Checked;
        }

        /// <summary>
        /// Changing Enabled does not raise CheckedChanged, so the outfile handler is called
        /// directly to re-evaluate the field and line controls.
        /// </summary>
        private void optSelectInto_CheckedChanged(object sender, EventArgs e)
        {
            optSelectOutfile.Enabled = optSelectInto.Checked;
            optSelectDumpfile.Enabled = optSelectInto.Checked;
            optSelectOutfile_CheckedChanged(this, EventArgs.Empty);
            txtFileName.Enabled = optSelectInto.Checked;
        }

        /// <summary>
        /// Field and line options apply only to an outfile that is itself enabled. Each child
        /// handler runs right after its box's Enabled changes.
        /// </summary>
        private void optSelectOutfile_CheckedChanged(object sender, EventArgs e)
        {
            var enabled = optSelectOutfile.Checked && optSelectOutfile.Enabled;

            optFieldsTerminatedBy.Enabled = enabled;
            optFieldsTerminatedBy_CheckedChanged(this, EventArgs.Empty);
            optFieldsEnclosedBy.Enabled = enabled;
            optFieldsEnclosedBy_CheckedChanged(this, EventArgs.Empty);
            optFieldsEscapedBy.Enabled = enabled;
            optFieldsEscapedBy_CheckedChanged(this, EventArgs.Empty);

            optLinesStartingBy.Enabled = enabled;
            optLinesStartingBy_CheckedChanged(this, EventArgs.Empty);
            optLinesTerminatedBy.Enabled = enabled;
            optLinesTerminatedBy_CheckedChanged(this, EventArgs.Empty);
        }

        private void optFieldsTerminatedBy_CheckedChanged(object sender, EventArgs e)
        {
            // The text box follows its box, and also turns off when the box is disabled by the
            // outfile chain.
            txtFieldsTerminatedBy.Enabled = optFieldsTerminatedBy.Checked && optFieldsTerminatedBy.Enabled;
        }

        private void optFieldsEnclosedBy_CheckedChanged(object sender, EventArgs e)
        {
            txtFieldsEnclosedBy.Enabled = optFieldsEnclosedBy.Checked && optFieldsEnclosedBy.Enabled;
            // The OPTIONALLY box depends on the enclosed-by box in the same way as the text box.
            optFieldsEnclosedByOptionally.Enabled = optFieldsEnclosedBy.Checked && optFieldsEnclosedBy.Enabled;
        }

        private void optFieldsEscapedBy_CheckedChanged(object sender, EventArgs e)
        {
            txtFieldsEscapedBy.Enabled = optFieldsEscapedBy.Checked && optFieldsEscapedBy.Enabled;
        }

        private void optLinesStartingBy_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the field handlers, applied to the line prefix text.
            txtLinesStartingBy.Enabled = optLinesStartingBy.Checked && optLinesStartingBy.Enabled;
        }

        private void optLinesTerminatedBy_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule, applied to the line terminator text.
            txtLinesTerminatedBy.Enabled = optLinesTerminatedBy.Checked && optLinesTerminatedBy.Enabled;
        }

        /// <summary>
        /// Re-evaluates txtOffset after changing the offset box's Enabled, because that box's
        /// CheckedChanged does not fire for an Enabled change.
        /// </summary>
        private void optLimit_CheckedChanged(object sender, EventArgs e)
        {
            txtLimitTop.Enabled = optLimit.Checked;
            txtLimitOffset.Enabled = optLimit.Checked;
            txtOffset_CheckedChanged(this, EventArgs.Empty);
        }

        private void txtOffset_CheckedChanged(object sender, EventArgs e)
        {
            // The offset text needs the offset box both checked and enabled, so turning LIMIT off
            // disables it too.
            txtOffset.Enabled = txtLimitOffset.Checked && txtLimitOffset.Enabled;
        }

        private void optLock_CheckedChanged(object sender, EventArgs e)
        {
            // Both lock radios share radio group 2, so at most one mode can be selected.
            optForUpdate.Enabled = optLock.Checked;
            optLockInShareMode.Enabled = optLock.Checked;
        }

        /// <summary>
        /// Designer-style layout with three tabs: General, INTO and Limit. The radio groups are 0
        /// for the cache choice, 1 for outfile versus dump file and 2 for the lock mode.
        /// optSqlCache and optSelectOutfile start checked, and the OK and Cancel buttons set
        /// DialogResult, which drives OnClosing and Edit.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl = new XtraTabControl();
            tabGeneral = new XtraTabPage();
            grpGroupBy = new GroupControl();
            optWithRollup = new CheckEdit();
            grpOptions = new GroupControl();
            optSqlNoCache = new CheckEdit();
            optSqlCache = new CheckEdit();
            optQueryCache = new CheckEdit();
            optCalcFoundRows = new CheckEdit();
            optSmallResult = new CheckEdit();
            optBufferResult = new CheckEdit();
            optBigResult = new CheckEdit();
            optStraightJoin = new CheckEdit();
            optHighPriority = new CheckEdit();
            tabInto = new XtraTabPage();
            grpLines = new GroupControl();
            txtLinesTerminatedBy = new TextEdit();
            optLinesStartingBy = new CheckEdit();
            txtLinesStartingBy = new TextEdit();
            optLinesTerminatedBy = new CheckEdit();
            grpFields = new GroupControl();
            optFieldsEnclosedByOptionally = new CheckEdit();
            txtFieldsEscapedBy = new TextEdit();
            txtFieldsEnclosedBy = new TextEdit();
            txtFieldsTerminatedBy = new TextEdit();
            optFieldsEscapedBy = new CheckEdit();
            optFieldsEnclosedBy = new CheckEdit();
            optFieldsTerminatedBy = new CheckEdit();
            optSelectOutfile = new CheckEdit();
            optSelectDumpfile = new CheckEdit();
            txtFileName = new TextEdit();
            optSelectInto = new CheckEdit();
            tabLimit = new XtraTabPage();
            grpLock = new GroupControl();
            optLockInShareMode = new CheckEdit();
            optForUpdate = new CheckEdit();
            optLock = new CheckEdit();
            grpLimit = new GroupControl();
            txtOffset = new TextEdit();
            txtLimitOffset = new CheckEdit();
            txtLimitTop = new TextEdit();
            optLimit = new CheckEdit();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            ((ISupportInitialize) tabControl).BeginInit();
            tabControl.SuspendLayout();
            tabGeneral.SuspendLayout();
            ((ISupportInitialize) grpGroupBy).BeginInit();
            grpGroupBy.SuspendLayout();
            ((ISupportInitialize) optWithRollup.Properties).BeginInit();
            ((ISupportInitialize) grpOptions).BeginInit();
            grpOptions.SuspendLayout();
            ((ISupportInitialize) optSqlNoCache.Properties).BeginInit();
            ((ISupportInitialize) optSqlCache.Properties).BeginInit();
            ((ISupportInitialize) optQueryCache.Properties).BeginInit();
            ((ISupportInitialize) optCalcFoundRows.Properties).BeginInit();
            ((ISupportInitialize) optSmallResult.Properties).BeginInit();
            ((ISupportInitialize) optBufferResult.Properties).BeginInit();
            ((ISupportInitialize) optBigResult.Properties).BeginInit();
            ((ISupportInitialize) optStraightJoin.Properties).BeginInit();
            ((ISupportInitialize) optHighPriority.Properties).BeginInit();
            tabInto.SuspendLayout();
            ((ISupportInitialize) grpLines).BeginInit();
            grpLines.SuspendLayout();
            ((ISupportInitialize) txtLinesTerminatedBy.Properties).BeginInit();
            ((ISupportInitialize) optLinesStartingBy.Properties).BeginInit();
            ((ISupportInitialize) txtLinesStartingBy.Properties).BeginInit();
            ((ISupportInitialize) optLinesTerminatedBy.Properties).BeginInit();
            ((ISupportInitialize) grpFields).BeginInit();
            grpFields.SuspendLayout();
            ((ISupportInitialize) optFieldsEnclosedByOptionally.Properties).BeginInit();
            ((ISupportInitialize) txtFieldsEscapedBy.Properties).BeginInit();
            ((ISupportInitialize) txtFieldsEnclosedBy.Properties).BeginInit();
            ((ISupportInitialize) txtFieldsTerminatedBy.Properties).BeginInit();
            ((ISupportInitialize) optFieldsEscapedBy.Properties).BeginInit();
            ((ISupportInitialize) optFieldsEnclosedBy.Properties).BeginInit();
            ((ISupportInitialize) optFieldsTerminatedBy.Properties).BeginInit();
            ((ISupportInitialize) optSelectOutfile.Properties).BeginInit();
            ((ISupportInitialize) optSelectDumpfile.Properties).BeginInit();
            ((ISupportInitialize) txtFileName.Properties).BeginInit();
            ((ISupportInitialize) optSelectInto.Properties).BeginInit();
            tabLimit.SuspendLayout();
            ((ISupportInitialize) grpLock).BeginInit();
            grpLock.SuspendLayout();
            ((ISupportInitialize) optLockInShareMode.Properties).BeginInit();
            ((ISupportInitialize) optForUpdate.Properties).BeginInit();
            ((ISupportInitialize) optLock.Properties).BeginInit();
            ((ISupportInitialize) grpLimit).BeginInit();
            grpLimit.SuspendLayout();
            ((ISupportInitialize) txtOffset.Properties).BeginInit();
            ((ISupportInitialize) txtLimitOffset.Properties).BeginInit();
            ((ISupportInitialize) txtLimitTop.Properties).BeginInit();
            ((ISupportInitialize) optLimit.Properties).BeginInit();
            SuspendLayout();

            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Location = new Point(12, 12);
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = tabGeneral;
            tabControl.Size = new Size(454, 305);
            tabControl.TabIndex = 8;
            tabControl.TabPages.AddRange(new XtraTabPage[] { tabGeneral, tabInto, tabLimit });

            tabGeneral.BorderStyle = BorderStyle.None;
            tabGeneral.Controls.Add(grpGroupBy);
            tabGeneral.Controls.Add(grpOptions);
            tabGeneral.Name = "tabGeneral";
            tabGeneral.Size = new Size(445, 274);
            tabGeneral.Text = "";

            grpGroupBy.Controls.Add(optWithRollup);
            grpGroupBy.Location = new Point(3, 180);
            grpGroupBy.Name = "grpGroupBy";
            grpGroupBy.Size = new Size(439, 47);
            grpGroupBy.TabIndex = 1;
            grpGroupBy.Text = "";

            optWithRollup.Location = new Point(5, 23);
            optWithRollup.Name = "optWithRollup";
            optWithRollup.Properties.Caption = "";
            optWithRollup.Size = new Size(112, 19);
            optWithRollup.TabIndex = 9;

            grpOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpOptions.Controls.Add(optSqlNoCache);
            grpOptions.Controls.Add(optSqlCache);
            grpOptions.Controls.Add(optQueryCache);
            grpOptions.Controls.Add(optCalcFoundRows);
            grpOptions.Controls.Add(optSmallResult);
            grpOptions.Controls.Add(optBufferResult);
            grpOptions.Controls.Add(optBigResult);
            grpOptions.Controls.Add(optStraightJoin);
            grpOptions.Controls.Add(optHighPriority);
            grpOptions.Location = new Point(3, 3);
            grpOptions.Name = "grpOptions";
            grpOptions.Size = new Size(439, 171);
            grpOptions.TabIndex = 0;
            grpOptions.Text = "";

            optSqlNoCache.Location = new Point(219, 73);
            optSqlNoCache.Name = "optSqlNoCache";
            optSqlNoCache.Properties.Caption = "";
            optSqlNoCache.Properties.CheckStyle = CheckStyles.Radio;
            optSqlNoCache.Properties.RadioGroupIndex = 0;
            optSqlNoCache.Size = new Size(112, 19);
            optSqlNoCache.TabIndex = 8;

            optSqlCache.EditValue = true;
            optSqlCache.Location = new Point(219, 48);
            optSqlCache.Name = "optSqlCache";
            optSqlCache.Properties.Caption = "";
            optSqlCache.Properties.CheckStyle = CheckStyles.Radio;
            optSqlCache.Properties.RadioGroupIndex = 0;
            optSqlCache.Size = new Size(112, 19);
            optSqlCache.TabIndex = 7;

            optQueryCache.Location = new Point(201, 23);
            optQueryCache.Name = "optQueryCache";
            optQueryCache.Properties.Caption = "";
            optQueryCache.Size = new Size(112, 19);
            optQueryCache.TabIndex = 6;

            optCalcFoundRows.Location = new Point(5, 148);
            optCalcFoundRows.Name = "optCalcFoundRows";
            optCalcFoundRows.Properties.Caption = "";
            optCalcFoundRows.Size = new Size(159, 19);
            optCalcFoundRows.TabIndex = 5;

            optSmallResult.Location = new Point(5, 123);
            optSmallResult.Name = "optSmallResult";
            optSmallResult.Properties.Caption = "";
            optSmallResult.Size = new Size(136, 19);
            optSmallResult.TabIndex = 4;

            optBufferResult.Location = new Point(5, 98);
            optBufferResult.Name = "optBufferResult";
            optBufferResult.Properties.Caption = "";
            optBufferResult.Size = new Size(136, 19);
            optBufferResult.TabIndex = 3;

            optBigResult.Location = new Point(5, 73);
            optBigResult.Name = "optBigResult";
            optBigResult.Properties.Caption = "";
            optBigResult.Size = new Size(112, 19);
            optBigResult.TabIndex = 2;

            optStraightJoin.Location = new Point(5, 48);
            optStraightJoin.Name = "optStraightJoin";
            optStraightJoin.Properties.Caption = "";
            optStraightJoin.Size = new Size(112, 19);
            optStraightJoin.TabIndex = 1;

            optHighPriority.Location = new Point(5, 23);
            optHighPriority.Name = "optHighPriority";
            optHighPriority.Properties.Caption = "";
            optHighPriority.Size = new Size(112, 19);
            optHighPriority.TabIndex = 0;

            tabInto.BorderStyle = BorderStyle.None;
            tabInto.Controls.Add(grpLines);
            tabInto.Controls.Add(grpFields);
            tabInto.Controls.Add(optSelectOutfile);
            tabInto.Controls.Add(optSelectDumpfile);
            tabInto.Controls.Add(txtFileName);
            tabInto.Controls.Add(optSelectInto);
            tabInto.Name = "tabInto";
            tabInto.Size = new Size(445, 274);
            tabInto.Text = "";

            grpLines.Controls.Add(txtLinesTerminatedBy);
            grpLines.Controls.Add(optLinesStartingBy);
            grpLines.Controls.Add(txtLinesStartingBy);
            grpLines.Controls.Add(optLinesTerminatedBy);
            grpLines.Location = new Point(108, 184);
            grpLines.Name = "grpLines";
            grpLines.Size = new Size(334, 74);
            grpLines.TabIndex = 6;
            grpLines.Text = "";

            txtLinesTerminatedBy.EditValue = "";
            txtLinesTerminatedBy.Location = new Point(118, 48);
            txtLinesTerminatedBy.Name = "txtLinesTerminatedBy";
            txtLinesTerminatedBy.Size = new Size(46, 20);
            txtLinesTerminatedBy.TabIndex = 15;

            optLinesStartingBy.Location = new Point(5, 23);
            optLinesStartingBy.Name = "optLinesStartingBy";
            optLinesStartingBy.Properties.Caption = "";
            optLinesStartingBy.Size = new Size(107, 19);
            optLinesStartingBy.TabIndex = 12;

            txtLinesStartingBy.EditValue = "";
            txtLinesStartingBy.Location = new Point(118, 23);
            txtLinesStartingBy.Name = "txtLinesStartingBy";
            txtLinesStartingBy.Size = new Size(46, 20);
            txtLinesStartingBy.TabIndex = 13;

            optLinesTerminatedBy.Location = new Point(5, 48);
            optLinesTerminatedBy.Name = "optLinesTerminatedBy";
            optLinesTerminatedBy.Properties.Caption = "";
            optLinesTerminatedBy.Size = new Size(107, 19);
            optLinesTerminatedBy.TabIndex = 14;

            grpFields.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpFields.Controls.Add(optFieldsEnclosedByOptionally);
            grpFields.Controls.Add(txtFieldsEscapedBy);
            grpFields.Controls.Add(txtFieldsEnclosedBy);
            grpFields.Controls.Add(txtFieldsTerminatedBy);
            grpFields.Controls.Add(optFieldsEscapedBy);
            grpFields.Controls.Add(optFieldsEnclosedBy);
            grpFields.Controls.Add(optFieldsTerminatedBy);
            grpFields.Location = new Point(108, 79);
            grpFields.Name = "grpFields";
            grpFields.Size = new Size(334, 99);
            grpFields.TabIndex = 5;
            grpFields.Text = "";

            optFieldsEnclosedByOptionally.Location = new Point(170, 48);
            optFieldsEnclosedByOptionally.Name = "optFieldsEnclosedByOptionally";
            optFieldsEnclosedByOptionally.Properties.Caption = "";
            optFieldsEnclosedByOptionally.Size = new Size(107, 19);
            optFieldsEnclosedByOptionally.TabIndex = 11;

            txtFieldsEscapedBy.EditValue = "";
            txtFieldsEscapedBy.Location = new Point(118, 73);
            txtFieldsEscapedBy.Name = "txtFieldsEscapedBy";
            txtFieldsEscapedBy.Size = new Size(46, 20);
            txtFieldsEscapedBy.TabIndex = 10;

            txtFieldsEnclosedBy.Location = new Point(118, 48);
            txtFieldsEnclosedBy.Name = "txtFieldsEnclosedBy";
            txtFieldsEnclosedBy.Size = new Size(46, 20);
            txtFieldsEnclosedBy.TabIndex = 9;

            txtFieldsTerminatedBy.EditValue = "";
            txtFieldsTerminatedBy.Location = new Point(118, 23);
            txtFieldsTerminatedBy.Name = "txtFieldsTerminatedBy";
            txtFieldsTerminatedBy.Size = new Size(46, 20);
            txtFieldsTerminatedBy.TabIndex = 6;

            optFieldsEscapedBy.Location = new Point(5, 73);
            optFieldsEscapedBy.Name = "optFieldsEscapedBy";
            optFieldsEscapedBy.Properties.Caption = "";
            optFieldsEscapedBy.Size = new Size(107, 19);
            optFieldsEscapedBy.TabIndex = 8;

            optFieldsEnclosedBy.Location = new Point(5, 48);
            optFieldsEnclosedBy.Name = "optFieldsEnclosedBy";
            optFieldsEnclosedBy.Properties.Caption = "";
            optFieldsEnclosedBy.Size = new Size(107, 19);
            optFieldsEnclosedBy.TabIndex = 7;

            optFieldsTerminatedBy.Location = new Point(5, 23);
            optFieldsTerminatedBy.Name = "optFieldsTerminatedBy";
            optFieldsTerminatedBy.Properties.Caption = "";
            optFieldsTerminatedBy.Size = new Size(107, 19);
            optFieldsTerminatedBy.TabIndex = 6;

            optSelectOutfile.EditValue = true;
            optSelectOutfile.Location = new Point(106, 54);
            optSelectOutfile.Name = "optSelectOutfile";
            optSelectOutfile.Properties.Caption = "";
            optSelectOutfile.Properties.CheckStyle = CheckStyles.Radio;
            optSelectOutfile.Properties.RadioGroupIndex = 1;
            optSelectOutfile.Size = new Size(80, 19);
            optSelectOutfile.TabIndex = 4;

            optSelectDumpfile.Location = new Point(20, 54);
            optSelectDumpfile.Name = "optSelectDumpfile";
            optSelectDumpfile.Properties.Caption = "";
            optSelectDumpfile.Properties.CheckStyle = CheckStyles.Radio;
            optSelectDumpfile.Properties.RadioGroupIndex = 1;
            optSelectDumpfile.Size = new Size(80, 19);
            optSelectDumpfile.TabIndex = 3;

            txtFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtFileName.EditValue = "";
            txtFileName.Location = new Point(22, 28);
            txtFileName.Name = "txtFileName";
            txtFileName.Size = new Size(420, 20);
            txtFileName.TabIndex = 2;

            optSelectInto.Location = new Point(3, 3);
            optSelectInto.Name = "optSelectInto";
            optSelectInto.Properties.Caption = "";
            optSelectInto.Size = new Size(112, 19);
            optSelectInto.TabIndex = 1;

            tabLimit.BorderStyle = BorderStyle.None;
            tabLimit.Controls.Add(grpLock);
            tabLimit.Controls.Add(grpLimit);
            tabLimit.Name = "tabLimit";
            tabLimit.Size = new Size(445, 274);
            tabLimit.Text = "";

            grpLock.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpLock.Controls.Add(optLockInShareMode);
            grpLock.Controls.Add(optForUpdate);
            grpLock.Controls.Add(optLock);
            grpLock.Location = new Point(3, 41);
            grpLock.Name = "grpLock";
            grpLock.ShowCaption = false;
            grpLock.Size = new Size(439, 32);
            grpLock.TabIndex = 6;
            grpLock.Text = "";

            optLockInShareMode.Location = new Point(160, 6);
            optLockInShareMode.Name = "optLockInShareMode";
            optLockInShareMode.Properties.Caption = "";
            optLockInShareMode.Properties.CheckStyle = CheckStyles.Radio;
            optLockInShareMode.Properties.RadioGroupIndex = 2;
            optLockInShareMode.Size = new Size(112, 19);
            optLockInShareMode.TabIndex = 5;

            optForUpdate.Location = new Point(64, 6);
            optForUpdate.Name = "optForUpdate";
            optForUpdate.Properties.Caption = "";
            optForUpdate.Properties.CheckStyle = CheckStyles.Radio;
            optForUpdate.Properties.RadioGroupIndex = 2;
            optForUpdate.Size = new Size(90, 19);
            optForUpdate.TabIndex = 4;

            optLock.Location = new Point(5, 6);
            optLock.Name = "optLock";
            optLock.Properties.Caption = "";
            optLock.Size = new Size(55, 19);
            optLock.TabIndex = 2;

            grpLimit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpLimit.Controls.Add(txtOffset);
            grpLimit.Controls.Add(txtLimitOffset);
            grpLimit.Controls.Add(txtLimitTop);
            grpLimit.Controls.Add(optLimit);
            grpLimit.Location = new Point(3, 3);
            grpLimit.Name = "grpLimit";
            grpLimit.ShowCaption = false;
            grpLimit.Size = new Size(439, 32);
            grpLimit.TabIndex = 0;
            grpLimit.Text = "";

            txtOffset.EditValue = "";
            txtOffset.Location = new Point(200, 6);
            txtOffset.Name = "txtOffset";
            txtOffset.Size = new Size(49, 20);
            txtOffset.TabIndex = 5;

            txtLimitOffset.Location = new Point(130, 6);
            txtLimitOffset.Name = "txtLimitOffset";
            txtLimitOffset.Properties.Caption = "";
            txtLimitOffset.Size = new Size(64, 19);
            txtLimitOffset.TabIndex = 4;

            txtLimitTop.EditValue = "";
            txtLimitTop.Location = new Point(66, 6);
            txtLimitTop.Name = "txtLimitTop";
            txtLimitTop.Size = new Size(49, 20);
            txtLimitTop.TabIndex = 3;

            optLimit.Location = new Point(5, 6);
            optLimit.Name = "optLimit";
            optLimit.Properties.Caption = "";
            optLimit.Size = new Size(55, 19);
            optLimit.TabIndex = 2;

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(310, 323);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 9;
            btnOk.Text = "";

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(391, 323);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "";

            AccessibleName = "";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(478, 358);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(tabControl);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DevExpressQueryPropertiesMySQLForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "";

            ((ISupportInitialize) tabControl).EndInit();
            tabControl.ResumeLayout(false);
            tabGeneral.ResumeLayout(false);
            ((ISupportInitialize) grpGroupBy).EndInit();
            grpGroupBy.ResumeLayout(false);
            ((ISupportInitialize) optWithRollup.Properties).EndInit();
            ((ISupportInitialize) grpOptions).EndInit();
            grpOptions.ResumeLayout(false);
            ((ISupportInitialize) optSqlNoCache.Properties).EndInit();
            ((ISupportInitialize) optSqlCache.Properties).EndInit();
            ((ISupportInitialize) optQueryCache.Properties).EndInit();
            ((ISupportInitialize) optCalcFoundRows.Properties).EndInit();
            ((ISupportInitialize) optSmallResult.Properties).EndInit();
            ((ISupportInitialize) optBufferResult.Properties).EndInit();
            ((ISupportInitialize) optBigResult.Properties).EndInit();
            ((ISupportInitialize) optStraightJoin.Properties).EndInit();
            ((ISupportInitialize) optHighPriority.Properties).EndInit();
            tabInto.ResumeLayout(false);
            ((ISupportInitialize) grpLines).EndInit();
            grpLines.ResumeLayout(false);
            ((ISupportInitialize) txtLinesTerminatedBy.Properties).EndInit();
            ((ISupportInitialize) optLinesStartingBy.Properties).EndInit();
            ((ISupportInitialize) txtLinesStartingBy.Properties).EndInit();
            ((ISupportInitialize) optLinesTerminatedBy.Properties).EndInit();
            ((ISupportInitialize) grpFields).EndInit();
            grpFields.ResumeLayout(false);
            ((ISupportInitialize) optFieldsEnclosedByOptionally.Properties).EndInit();
            ((ISupportInitialize) txtFieldsEscapedBy.Properties).EndInit();
            ((ISupportInitialize) txtFieldsEnclosedBy.Properties).EndInit();
            ((ISupportInitialize) txtFieldsTerminatedBy.Properties).EndInit();
            ((ISupportInitialize) optFieldsEscapedBy.Properties).EndInit();
            ((ISupportInitialize) optFieldsEnclosedBy.Properties).EndInit();
            ((ISupportInitialize) optFieldsTerminatedBy.Properties).EndInit();
            ((ISupportInitialize) optSelectOutfile.Properties).EndInit();
            ((ISupportInitialize) optSelectDumpfile.Properties).EndInit();
            ((ISupportInitialize) txtFileName.Properties).EndInit();
            ((ISupportInitialize) optSelectInto.Properties).EndInit();
            tabLimit.ResumeLayout(false);
            ((ISupportInitialize) grpLock).EndInit();
            grpLock.ResumeLayout(false);
            ((ISupportInitialize) optLockInShareMode.Properties).EndInit();
            ((ISupportInitialize) optForUpdate.Properties).EndInit();
            ((ISupportInitialize) optLock.Properties).EndInit();
            ((ISupportInitialize) grpLimit).EndInit();
            grpLimit.ResumeLayout(false);
            ((ISupportInitialize) txtOffset.Properties).EndInit();
            ((ISupportInitialize) txtLimitOffset.Properties).EndInit();
            ((ISupportInitialize) txtLimitTop.Properties).EndInit();
            ((ISupportInitialize) optLimit.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
