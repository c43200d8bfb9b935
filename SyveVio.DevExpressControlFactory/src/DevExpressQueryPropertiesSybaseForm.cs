/*
 * Modal dialog that edits a Sybase subquery's select mode (plain, ALL, DISTINCT) and its
 * row-limiting clause (none, FIRST/SKIP, or TOP with an optional start row). Edit stores the node
 * and context, LoadProps copies the AST state into the controls, ShowDialog runs, and only on OK
 * does SaveProps write the choices back. OnClosing runs CheckCanClose on any close not marked
 * Cancel, so unparsable numbers keep the dialog open. rbTop_CheckedChanged enables the count and
 * start fields only while TOP is chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
    public class DevExpressQueryPropertiesSybaseForm : XtraForm, IBasePropertiesForm
    {
        private BaseSQLContext _sqlContext;
        /// <summary>
        /// Raw node passed to Edit. LoadProps casts it to UnionSubQuery, so any other type throws
        /// InvalidCastException before the dialog is shown.
        /// </summary>
        private object _AstNode;
        private UnionSubQuery _queryExpressionAST;
        private SQLSubQuerySelectExpression _selectExpressionAST;
        /// <summary>
        /// Holds the Top clause that the TOP group reads and writes. It is cast from the select
        /// expression's Extender, so that Extender must be this Sybase type.
        /// </summary>
        private SybaseSubQuerySelectExpressionExtender _sybaseExtender;

        private System.ComponentModel.IContainer components;

        private GroupControl gbSelectMode;
        private CheckEdit rbSelect;
        private CheckEdit rbSelectAll;
        private CheckEdit rbSelectDistinct;
        private SimpleButton button1;
        private SimpleButton button2;
        private GroupControl groupControlLimitClause;
        private TextEdit textEditStartingRow;
        private CheckEdit checkEditHaveStartingRow;
        /// <summary>
        /// Row count text for TOP. It is parsed both as an int in CheckCanClose and as an SQL
        /// expression in SaveProps.
        /// </summary>
        private TextEdit textEdit2;
        private CheckEdit rbTopSybase;
        private CheckEdit rbTopSybaseNonStandard;
        private CheckEdit rbTopNone;

        public BaseSQLContext SQLContext
        {
            get
            {
                return _sqlContext;
            }
        }

		public DevExpressQueryPropertiesSybaseForm()
        {
            InitializeComponent();
            Helpers.Localizer.LocalizeForm(this);

            // One handler serves all four controls because every change in the TOP group can
            // change which fields are enabled.
            checkEditHaveStartingRow.CheckedChanged += rbTop_CheckedChanged;
            rbTopSybase.CheckedChanged += rbTop_CheckedChanged;
            rbTopSybaseNonStandard.CheckedChanged += rbTop_CheckedChanged;
            rbTopNone.CheckedChanged += rbTop_CheckedChanged;
        }

        protected override void Dispose(bool disposing)
        {
            // The handlers are detached before the components are disposed, mirroring the
            // subscriptions made in the constructor.
            checkEditHaveStartingRow.CheckedChanged -= rbTop_CheckedChanged;
            rbTopSybase.CheckedChanged -= rbTop_CheckedChanged;
            rbTopSybaseNonStandard.CheckedChanged -= rbTop_CheckedChanged;
            rbTopNone.CheckedChanged -= rbTop_CheckedChanged;

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        protected override void OnClosing(CancelEventArgs cea)
        {
            // A Cancel result skips validation, so the dialog can always be dismissed. Any other
            // result must pass CheckCanClose, or the close is cancelled and the exception message
            // is shown.
            if (this.DialogResult != DialogResult.Cancel)
            {
                try
                {
                    CheckCanClose();
                    cea.Cancel = false;
                }
                catch (Exception ex)
                {
                    cea.Cancel = true;
                    MessageBox.Show(ex.Message);
                }
            }
            base.OnClosing(cea);
        }
        protected void LoadProps()
        {
            this._queryExpressionAST = (UnionSubQuery)_AstNode;
			this._selectExpressionAST = this._queryExpressionAST.QueryAST;
            SQLSubQuerySelectMode mode = _selectExpressionAST.SelectMode;
            if (mode != null)
            {
                // A null SelectMode, or one that is neither ALL nor DISTINCT, maps to the plain
                // option.
                if (_selectExpressionAST.SelectMode is SQLSubQuerySelectModeAll)
                    rbSelectAll.Checked = true;
                else if (_selectExpressionAST.SelectMode is SQLSubQuerySelectModeDistinct)
                    rbSelectDistinct.Checked = true;
                else
                {
                    rbSelect.Checked = true;
                }

            }
            else
            {
                rbSelect.Checked = true;
            }

			this._sybaseExtender = (SybaseSubQuerySelectExpressionExtender)this._selectExpressionAST.Extender;

            if (_sybaseExtender.Top != null)
            {
                // FIRST/SKIP is tested before TOP. A Top of any other type is shown as None.
                if (_sybaseExtender.Top is SQLSubQueryFirstSkipClause)
                {
                    rbTopSybaseNonStandard.Checked = true;
                }
                else if (_sybaseExtender.Top is SQLSubQueryTopRows)
                {
                    rbTopSybase.Checked = true;
                }
                else
                {
                    rbTopNone.Checked = true;
                }

            }
            else
            {
                rbTopNone.Checked = true;
            }

            if (rbTopSybase.Checked)
            {
                textEdit2.Text = ((SQLSubQueryTopRows)_sybaseExtender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
                checkEditHaveStartingRow.Enabled = true;
                // The start box is ticked only when the TOP clause has a Start expression. The
                // cast below relies on this, since only this branch can tick it here.
                checkEditHaveStartingRow.Checked = ((SQLSubQueryTopRows)_sybaseExtender.Top).Start != null;
            }

            if (checkEditHaveStartingRow.Checked)
            {
                textEditStartingRow.Text = ((SQLSubQueryTopRows)_sybaseExtender.Top).Start.GetSQL(SQLContext.SQLBuilderExpression);
            }

            // Called directly because setting Checked to a value it already has raises no event,
            // which would leave the enabled states stale.
            rbTop_CheckedChanged(this, EventArgs.Empty);
        }

        protected void SaveProps()
        {
            if (rbSelectDistinct.Checked)
                _selectExpressionAST.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
            else if (rbSelectAll.Checked)
                _selectExpressionAST.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
            else
                _selectExpressionAST.SelectMode = null;

            if (rbTopNone.Checked)
            {
                _sybaseExtender.Top = null;
            }
            else if (rbTopSybase.Checked)
            {
                // An existing TopRows clause is reused and any other clause is replaced. For
                // example, with count "10" and the start box unticked, Count becomes the parsed
                // "10" and Start becomes null.
                if (!(_sybaseExtender.Top is SQLSubQueryTopRows))
                    _sybaseExtender.Top = null;
                if (_sybaseExtender.Top == null)
                    _sybaseExtender.Top = new SQLSubQueryTopRows(SQLContext);
                ((SQLSubQueryTopRows)_sybaseExtender.Top).Count = SQLContext.ParseExpression(textEdit2.Text);
                ((SQLSubQueryTopRows)_sybaseExtender.Top).Start = checkEditHaveStartingRow.Checked ? SQLContext.ParseExpression(textEditStartingRow.Text) : null;
            }
            else if (rbTopSybaseNonStandard.Checked)
            {
                // An existing FIRST/SKIP clause is kept as is. A clause of another type is
                // discarded and a new one is created.
                if (_sybaseExtender.Top != null && !(_sybaseExtender.Top is SQLSubQueryFirstSkipClause))
                    _sybaseExtender.Top = null;
                if (_sybaseExtender.Top == null)
                    _sybaseExtender.Top = new SQLSubQueryFirstSkipClause(SQLContext);
            }
        }

        protected void CheckCanClose()
        {
            if (rbTopSybase.Checked)
            {
                // Validation works by parsing alone. int.Parse throws FormatException or
                // OverflowException for text such as "abc" or "99999999999", and OnClosing turns
                // that into a cancelled close.
                int orig = int.Parse(textEdit2.Text);
                if (checkEditHaveStartingRow.Checked)
                {
                    int dest = int.Parse(textEditStartingRow.Text);
                }
            }
        }

        private void rbTop_CheckedChanged(object sender, EventArgs e)
        {
            textEdit2.Enabled = rbTopSybase.Checked;
            checkEditHaveStartingRow.Enabled = rbTopSybase.Checked;
            // The start field needs both TOP and the start box, so unticking the box disables it
            // even while TOP stays selected.
            textEditStartingRow.Enabled = rbTopSybase.Checked && checkEditHaveStartingRow.Checked;
        }

        public bool Edit(object obj, BaseSQLContext sqlContext)
        {
            // Both fields must be set before LoadProps, which dereferences the node and
            // SQLContext.
            _AstNode = obj;
            _sqlContext = sqlContext;
            LoadProps();
            bool res = ShowDialog() == DialogResult.OK;
            // On Cancel the AST is left untouched, because LoadProps only reads it.
            if (res)
                SaveProps();
            return res;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Controls sharing RadioGroupIndex 0 (select mode) or 1 (TOP choice) are mutually
        /// exclusive. The OK and Cancel buttons set DialogResult, which ends ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbSelectMode = new DevExpress.XtraEditors.GroupControl();
            this.rbSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.rbSelectDistinct = new DevExpress.XtraEditors.CheckEdit();
            this.rbSelect = new DevExpress.XtraEditors.CheckEdit();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.button2 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlLimitClause = new DevExpress.XtraEditors.GroupControl();
            this.rbTopSybase = new DevExpress.XtraEditors.CheckEdit();
            this.rbTopSybaseNonStandard = new DevExpress.XtraEditors.CheckEdit();
            this.rbTopNone = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.checkEditHaveStartingRow = new DevExpress.XtraEditors.CheckEdit();
            this.textEditStartingRow = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSelectMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelectDistinct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLimitClause)).BeginInit();
            this.groupControlLimitClause.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbTopSybase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbTopSybaseNonStandard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbTopNone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHaveStartingRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartingRow.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSelectMode
            // 
            this.gbSelectMode.Controls.Add(this.rbSelectAll);
            this.gbSelectMode.Controls.Add(this.rbSelectDistinct);
            this.gbSelectMode.Controls.Add(this.rbSelect);
            this.gbSelectMode.Location = new System.Drawing.Point(12, 12);
            this.gbSelectMode.Name = "gbSelectMode";
            this.gbSelectMode.Size = new System.Drawing.Size(300, 98);
            this.gbSelectMode.TabIndex = 0;
            this.gbSelectMode.Text = "SELECT";
            // 
            // rbSelectAll
            // 
            this.rbSelectAll.Location = new System.Drawing.Point(5, 73);
            this.rbSelectAll.Name = "rbSelectAll";
            this.rbSelectAll.Properties.Caption = "ALL";
            this.rbSelectAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSelectAll.Properties.RadioGroupIndex = 0;
            this.rbSelectAll.Size = new System.Drawing.Size(75, 19);
            this.rbSelectAll.TabIndex = 2;
            this.rbSelectAll.TabStop = false;
            // 
            // rbSelectDistinct
            // 
            this.rbSelectDistinct.Location = new System.Drawing.Point(5, 48);
            this.rbSelectDistinct.Name = "rbSelectDistinct";
            this.rbSelectDistinct.Properties.Caption = "DISTINCT";
            this.rbSelectDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSelectDistinct.Properties.RadioGroupIndex = 0;
            this.rbSelectDistinct.Size = new System.Drawing.Size(75, 19);
            this.rbSelectDistinct.TabIndex = 1;
            this.rbSelectDistinct.TabStop = false;
            // 
            // rbSelect
            // 
            this.rbSelect.Location = new System.Drawing.Point(5, 23);
            this.rbSelect.Name = "rbSelect";
            this.rbSelect.Properties.Caption = "Clear";
            this.rbSelect.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSelect.Properties.RadioGroupIndex = 0;
            this.rbSelect.Size = new System.Drawing.Size(75, 19);
            this.rbSelect.TabIndex = 0;
            this.rbSelect.TabStop = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(156, 232);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(237, 232);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            // 
            // groupControlLimitClause
            // 
            this.groupControlLimitClause.Controls.Add(this.textEditStartingRow);
            this.groupControlLimitClause.Controls.Add(this.checkEditHaveStartingRow);
            this.groupControlLimitClause.Controls.Add(this.textEdit2);
            this.groupControlLimitClause.Controls.Add(this.rbTopSybase);
            this.groupControlLimitClause.Controls.Add(this.rbTopSybaseNonStandard);
            this.groupControlLimitClause.Controls.Add(this.rbTopNone);
            this.groupControlLimitClause.Location = new System.Drawing.Point(12, 116);
            this.groupControlLimitClause.Name = "groupControlLimitClause";
            this.groupControlLimitClause.Size = new System.Drawing.Size(300, 102);
            this.groupControlLimitClause.TabIndex = 1;
            this.groupControlLimitClause.Text = "TOP";
            // 
            // rbTopSybase
            // 
            this.rbTopSybase.Location = new System.Drawing.Point(5, 73);
            this.rbTopSybase.Name = "rbTopSybase";
            this.rbTopSybase.Properties.Caption = "TOP";
            this.rbTopSybase.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbTopSybase.Properties.RadioGroupIndex = 1;
            this.rbTopSybase.Size = new System.Drawing.Size(52, 19);
            this.rbTopSybase.TabIndex = 2;
            this.rbTopSybase.TabStop = false;
            // 
            // rbTopSybaseNonStandard
            // 
            this.rbTopSybaseNonStandard.Location = new System.Drawing.Point(5, 48);
            this.rbTopSybaseNonStandard.Name = "rbTopSybaseNonStandard";
            this.rbTopSybaseNonStandard.Properties.Caption = "FIRST/SKIP";
            this.rbTopSybaseNonStandard.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbTopSybaseNonStandard.Properties.RadioGroupIndex = 1;
            this.rbTopSybaseNonStandard.Size = new System.Drawing.Size(75, 19);
            this.rbTopSybaseNonStandard.TabIndex = 1;
            this.rbTopSybaseNonStandard.TabStop = false;
            // 
            // rbTopNone
            // 
            this.rbTopNone.Location = new System.Drawing.Point(5, 23);
            this.rbTopNone.Name = "rbTopNone";
            this.rbTopNone.Properties.Caption = "None";
            this.rbTopNone.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbTopNone.Properties.RadioGroupIndex = 1;
            this.rbTopNone.Size = new System.Drawing.Size(75, 19);
            this.rbTopNone.TabIndex = 0;
            this.rbTopNone.TabStop = false;
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(63, 73);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(47, 20);
            this.textEdit2.TabIndex = 3;
            // 
            // checkEditHaveStartingRow
            // 
            this.checkEditHaveStartingRow.Location = new System.Drawing.Point(122, 73);
            this.checkEditHaveStartingRow.Name = "checkEditHaveStartingRow";
            this.checkEditHaveStartingRow.Properties.Caption = "Starting at";
            this.checkEditHaveStartingRow.Size = new System.Drawing.Size(97, 19);
            this.checkEditHaveStartingRow.TabIndex = 4;
            // 
            // textEditStartingRow
            // 
            this.textEditStartingRow.Location = new System.Drawing.Point(225, 73);
            this.textEditStartingRow.Name = "textEditStartingRow";
            this.textEditStartingRow.Size = new System.Drawing.Size(47, 20);
            this.textEditStartingRow.TabIndex = 5;
            // 
            // DevExpressQueryPropertiesSybaseForm
            // 
            this.AcceptButton = this.button1;
            this.AccessibleName = "DevExpressQueryPropertiesSybaseForm";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(324, 267);
            this.Controls.Add(this.groupControlLimitClause);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.gbSelectMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevExpressQueryPropertiesSybaseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query properties";
            ((System.ComponentModel.ISupportInitialize)(this.gbSelectMode)).EndInit();
            this.gbSelectMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelectDistinct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLimitClause)).EndInit();
            this.groupControlLimitClause.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbTopSybase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbTopSybaseNonStandard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbTopNone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHaveStartingRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartingRow.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
