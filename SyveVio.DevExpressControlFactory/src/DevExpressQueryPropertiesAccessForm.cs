/*
 * A modal DevExpress dialog that edits the select mode, TOP clause and INTO target of a query's
 * select expression. Edit stores the object and SQL context, LoadProps copies the query's state
 * into the controls, and SaveProps writes it back only when the dialog returns OK. OnClosing
 * parses the TOP text through CheckCanClose whenever the result is not Cancel, so a failed parse
 * keeps the dialog open. The two check-box handlers enable each input only while its check box is
 * ticked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
    public class DevExpressQueryPropertiesAccessForm : DevExpress.XtraEditors.XtraForm, IBasePropertiesForm, IDisposable
    {
	    /// <summary>
	    /// Both are null until Edit sets them, so LoadProps and SaveProps must run only after Edit
	    /// has assigned them.
	    /// </summary>
	    private BaseSQLContext _sqlContext;
        private object _obj;

        /// <summary>
        /// Filled by LoadProps and reused by SaveProps, so SaveProps writes to the same select
        /// expression and extender that were loaded.
        /// </summary>
        private UnionSubQuery _query;
        private SQLSubQuerySelectExpression _node;
        private AccessSubQuerySelectExpressionExtender _extender;

        private IContainer components = null;
        private SimpleButton uiCancel;
        private SimpleButton uiOk;
        private GroupControl uiGroupSelectMode;
        private CheckEdit uiNone;
        private CheckEdit uiDistinct;
        private CheckEdit uiDistinctRow;
        private CheckEdit uiAll;
        private GroupControl uiGroupTop;
        private CheckEdit uiTopEnabled;
        private TextEdit uiTopRows;
        private CheckEdit uiTopPercent;
        private GroupControl uiGroupInto;
        private TextEdit uiIntoTableName;
        private CheckEdit uiIntoEnabled;

        public BaseSQLContext SQLContext
        {
            get
            {
                return _sqlContext;
            }
        }

        public DevExpressQueryPropertiesAccessForm()
            : base()
        {
            InitializeComponent();

            // Runs after InitializeComponent, because the controls it localizes must already
            // exist.
            Helpers.Localizer.LocalizeForm(this);

            // These subscriptions are removed again at the start of Dispose.
            uiTopEnabled.CheckedChanged += UiTopEnabled_CheckedChanged;
            uiIntoEnabled.CheckedChanged += UiIntoEnabled_CheckedChanged;
        }

        protected override void Dispose(bool disposing)
        {
            uiTopEnabled.CheckedChanged -= UiTopEnabled_CheckedChanged;
            uiIntoEnabled.CheckedChanged -= UiIntoEnabled_CheckedChanged;

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnClosing(CancelEventArgs ea)
        {
            // A Cancel close skips validation, so invalid TOP text never stops the user from
            // dismissing the dialog.
            if(DialogResult != DialogResult.Cancel)
            {
                try
                {
                    CheckCanClose();
                    ea.Cancel = false;
                }
                catch (Exception ex)
                {
                    // Setting Cancel keeps the form open so the user can correct the TOP text that
                    // failed to parse.
                    ea.Cancel = true;
                    MessageBox.Show(ex.Message);
                }
            }

            base.OnClosing(ea);
        }

        protected void LoadProps()
        {
            _query = (UnionSubQuery)_obj;
            _node = _query.QueryAST;
            // A null or unrecognised select mode falls through to the default case and selects
            // uiNone.
            switch (_node.SelectMode)
            {
                case SQLSubQuerySelectModeAll _:
                    uiAll.Checked = true;
                    break;
                case SQLSubQuerySelectModeDistinct _:
                    uiDistinct.Checked = true;
                    break;
                case SQLSubQuerySelectModeDistinctRow _:
                    uiDistinctRow.Checked = true;
                    break;
                default:
                    uiNone.Checked = true;
                    break;
            }

            // A direct cast, so an extender of any other type throws here.
            _extender = (AccessSubQuerySelectExpressionExtender)_node.Extender;
            uiTopEnabled.Checked = _extender.Top != null;
            if (_extender.Top != null)
            {
                // The TOP type decides which Count is rendered, for example a TopPercent with a
                // count of 10 shows "10" with uiTopPercent ticked.
                uiTopPercent.Checked = _extender.Top is SQLSubQueryTopPercent;
                if (uiTopPercent.Checked)
                    uiTopRows.Text = ((SQLSubQueryTopPercent)_extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
                else
                    uiTopRows.Text = ((SQLSubQueryTopRows)_extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
            }
            // Called directly because assigning Checked its current value raises no event, and the
            // enabled state must still match.
            UiTopEnabled_CheckedChanged(this, EventArgs.Empty);

            // Returns early, leaving the INTO controls unloaded; SaveProps checks the same flag
            // before writing INTO.
            if (SQLContext.SyntaxProvider.DenyIntoClause)
            {
                uiGroupInto.Enabled = false;
                return;
            }
            uiIntoEnabled.Checked = _extender.Into != null;

            if (_extender.Into != null)
                uiIntoTableName.Text = _extender.Into.GetSQL(SQLContext.SQLBuilderExpression);
            UiIntoEnabled_CheckedChanged(this, EventArgs.Empty);
        }

        protected void SaveProps()
        {
            // The four radio buttons share RadioGroupIndex 0, so at most one is checked, and
            // uiNone maps to a null select mode.
            if (uiDistinct.Checked)
                _node.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
            else if (uiDistinctRow.Checked)
                _node.SelectMode = new SQLSubQuerySelectModeDistinctRow(SQLContext);
            else if (uiAll.Checked)
                _node.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
            else
                _node.SelectMode = null;

            if (uiTopEnabled.Checked)
            {
                SQLSubQueryTopPart tp;
                if (uiTopPercent.Checked)
                    tp = new SQLSubQueryTopPercent(SQLContext);
                else
                    tp = new SQLSubQueryTopRows(SQLContext);
                // An existing TOP of the same type is kept and reset from the fresh instance,
                // while a different type is replaced, for example Rows becomes Percent.
                if (_extender.Top == null)
                    _extender.Top = tp;
                else if (_extender.Top.GetType() != tp.GetType())
                    _extender.Top = tp;
                else
                    _extender.Top.Assign(tp);

                // Parsing here is expected to succeed because CheckCanClose already parsed the
                // same text before the OK close.
                if (_extender.Top is SQLSubQueryTopPercent)
                    ((SQLSubQueryTopPercent)_extender.Top).Count = SQLContext.ParseExpression(uiTopRows.Text);
                else if (_extender.Top is SQLSubQueryTopRows)
                    ((SQLSubQueryTopRows)_extender.Top).Count = SQLContext.ParseExpression(uiTopRows.Text);
            }
            else if (_extender.Top != null)
            {
                _extender.Top.Dispose();
                _extender.Top = null;
            }

            // INTO is always cleared first and then rebuilt from the text, so an unchanged name is
            // parsed again.
            if (_extender.Into != null)
            {
                _extender.Into.Dispose();
                _extender.Into = null;
            }

            if (!SQLContext.SyntaxProvider.DenyIntoClause && uiIntoEnabled.Checked)
                _extender.Into = SQLContext.ParseQualifiedNameQuoteIfNeed(uiIntoTableName.Text);
        }

        protected void CheckCanClose()
        {
            // Parses only to throw on bad input; the parsed result is discarded.
            if (uiTopEnabled.Checked)
                SQLContext.ParseExpression(uiTopRows.Text);
        }

        public bool Edit(object obj, BaseSQLContext sqlContext)
        {
            _obj = obj;
            _sqlContext = sqlContext;

            LoadProps();

            // Returns true only when the dialog closed with OK, and only then is the query
            // modified.
            bool res = ShowDialog() == DialogResult.OK;
            if (res)
                SaveProps();

            return res;
        }

        private void UiTopEnabled_CheckedChanged(object sender, EventArgs e)
        {
            uiTopRows.Enabled = uiTopEnabled.Checked;
            uiTopPercent.Enabled = uiTopEnabled.Checked;
        }

        private void UiIntoEnabled_CheckedChanged(object sender, EventArgs e)
        {
            uiIntoTableName.Enabled = uiIntoEnabled.Checked;
        }

        private void InitializeComponent()
        {
            uiCancel = new SimpleButton();
            uiOk = new SimpleButton();
            uiGroupSelectMode = new GroupControl();
            uiAll = new CheckEdit();
            uiDistinctRow = new CheckEdit();
            uiDistinct = new CheckEdit();
            uiNone = new CheckEdit();
            uiGroupTop = new GroupControl();
            uiTopPercent = new CheckEdit();
            uiTopRows = new TextEdit();
            uiTopEnabled = new CheckEdit();
            uiGroupInto = new GroupControl();
            uiIntoTableName = new TextEdit();
            uiIntoEnabled = new CheckEdit();
            ((ISupportInitialize)uiGroupSelectMode).BeginInit();
            uiGroupSelectMode.SuspendLayout();
            ((ISupportInitialize)uiAll.Properties).BeginInit();
            ((ISupportInitialize)uiDistinctRow.Properties).BeginInit();
            ((ISupportInitialize)uiDistinct.Properties).BeginInit();
            ((ISupportInitialize)uiNone.Properties).BeginInit();
            ((ISupportInitialize)uiGroupTop).BeginInit();
            uiGroupTop.SuspendLayout();
            ((ISupportInitialize)uiTopPercent.Properties).BeginInit();
            ((ISupportInitialize)uiTopRows.Properties).BeginInit();
            ((ISupportInitialize)uiTopEnabled.Properties).BeginInit();
            ((ISupportInitialize)uiGroupInto).BeginInit();
            uiGroupInto.SuspendLayout();
            ((ISupportInitialize)uiIntoTableName.Properties).BeginInit();
            ((ISupportInitialize)uiIntoEnabled.Properties).BeginInit();
            SuspendLayout();
            // 
            // uiCancel
            // 
            uiCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            uiCancel.DialogResult = DialogResult.Cancel;
            uiCancel.Location = new Point(306, 227);
            uiCancel.Name = "";
            uiCancel.Size = new Size(75, 23);
            uiCancel.TabIndex = 4;
            uiCancel.Text = "";
            // 
            // uiOk
            // 
            uiOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            uiOk.DialogResult = DialogResult.OK;
            uiOk.Location = new Point(225, 227);
            uiOk.Name = "";
            uiOk.Size = new Size(75, 23);
            uiOk.TabIndex = 3;
            uiOk.Text = "";
            // 
            // uiGroupSelectMode
            // 
            uiGroupSelectMode.Controls.Add(uiAll);
            uiGroupSelectMode.Controls.Add(uiDistinctRow);
            uiGroupSelectMode.Controls.Add(uiDistinct);
            uiGroupSelectMode.Controls.Add(uiNone);
            uiGroupSelectMode.Location = new Point(12, 12);
            uiGroupSelectMode.Name = "";
            uiGroupSelectMode.Size = new Size(369, 122);
            uiGroupSelectMode.TabIndex = 0;
            uiGroupSelectMode.Text = "";
            // 
            // uiAll
            // 
            uiAll.Location = new Point(5, 98);
            uiAll.Name = "";
            uiAll.Properties.Caption = "";
            uiAll.Properties.RadioGroupIndex = 0;
            uiAll.Size = new Size(359, 19);
            uiAll.TabIndex = 3;
            // 
            // uiDistinctRow
            // 
            uiDistinctRow.Location = new Point(5, 73);
            uiDistinctRow.Name = "";
            uiDistinctRow.Properties.Caption = "";
            uiDistinctRow.Properties.RadioGroupIndex = 0;
            uiDistinctRow.Size = new Size(359, 19);
            uiDistinctRow.TabIndex = 2;
            // 
            // uiDistinct
            // 
            uiDistinct.Location = new Point(5, 48);
            uiDistinct.Name = "";
            uiDistinct.Properties.Caption = "";
            uiDistinct.Properties.RadioGroupIndex = 0;
            uiDistinct.Size = new Size(359, 19);
            uiDistinct.TabIndex = 1;
            // 
            // uiNone
            // 
            uiNone.Location = new Point(5, 23);
            uiNone.Name = "";
            uiNone.Properties.Caption = "";
            uiNone.Properties.RadioGroupIndex = 0;
            uiNone.Size = new Size(359, 19);
            uiNone.TabIndex = 0;
            // 
            // uiGroupTop
            // 
            uiGroupTop.Controls.Add(uiTopPercent);
            uiGroupTop.Controls.Add(uiTopRows);
            uiGroupTop.Controls.Add(uiTopEnabled);
            uiGroupTop.Location = new Point(12, 140);
            uiGroupTop.Name = "";
            uiGroupTop.ShowCaption = false;
            uiGroupTop.Size = new Size(369, 30);
            uiGroupTop.TabIndex = 1;
            // 
            // uiTopPercent
            // 
            uiTopPercent.Location = new Point(124, 5);
            uiTopPercent.Name = "";
            uiTopPercent.Properties.Caption = "";
            uiTopPercent.Size = new Size(113, 19);
            uiTopPercent.TabIndex = 2;
            // 
            // uiTopRows
            // 
            uiTopRows.Location = new Point(67, 5);
            uiTopRows.Name = "";
            uiTopRows.Size = new Size(51, 20);
            uiTopRows.TabIndex = 1;
            // 
            // uiTopEnabled
            // 
            uiTopEnabled.Location = new Point(5, 5);
            uiTopEnabled.Name = "";
            uiTopEnabled.Properties.Caption = "";
            uiTopEnabled.Size = new Size(56, 19);
            uiTopEnabled.TabIndex = 0;
            // 
            // uiGroupInto
            // 
            uiGroupInto.Controls.Add(uiIntoTableName);
            uiGroupInto.Controls.Add(uiIntoEnabled);
            uiGroupInto.Location = new Point(12, 176);
            uiGroupInto.Name = "";
            uiGroupInto.ShowCaption = false;
            uiGroupInto.Size = new Size(369, 30);
            uiGroupInto.TabIndex = 2;
            // 
            // uiIntoTableName
            // 
            uiIntoTableName.Location = new Point(67, 5);
            uiIntoTableName.Name = "";
            uiIntoTableName.Size = new Size(297, 20);
            uiIntoTableName.TabIndex = 1;
            // 
            // uiIntoEnabled
            // 
            uiIntoEnabled.Location = new Point(5, 5);
            uiIntoEnabled.Name = "";
            uiIntoEnabled.Properties.Caption = "";
            uiIntoEnabled.Size = new Size(56, 19);
            uiIntoEnabled.TabIndex = 0;
            // 
            // DevExpressQueryPropertiesAccessForm
            // 
            AcceptButton = uiOk;
            AccessibleName = "";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = uiCancel;
            ClientSize = new Size(393, 262);
            Controls.Add(uiGroupInto);
            Controls.Add(uiGroupTop);
            Controls.Add(uiGroupSelectMode);
            Controls.Add(uiOk);
            Controls.Add(uiCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "";
            ((ISupportInitialize)uiGroupSelectMode).EndInit();
            uiGroupSelectMode.ResumeLayout(false);
            ((ISupportInitialize)uiAll.Properties).EndInit();
            ((ISupportInitialize)uiDistinctRow.Properties).EndInit();
            ((ISupportInitialize)uiDistinct.Properties).EndInit();
            ((ISupportInitialize)uiNone.Properties).EndInit();
            ((ISupportInitialize)uiGroupTop).EndInit();
            uiGroupTop.ResumeLayout(false);
            ((ISupportInitialize)uiTopPercent.Properties).EndInit();
            ((ISupportInitialize)uiTopRows.Properties).EndInit();
            ((ISupportInitialize)uiTopEnabled.Properties).EndInit();
            ((ISupportInitialize)uiGroupInto).EndInit();
            uiGroupInto.ResumeLayout(false);
            ((ISupportInitialize)uiIntoTableName.Properties).EndInit();
            ((ISupportInitialize)uiIntoEnabled.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
