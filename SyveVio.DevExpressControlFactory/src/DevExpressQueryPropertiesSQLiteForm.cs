/*
 * Edits the select specifier and the LIMIT/OFFSET clause of a SQLite subquery in a modal
 * DevExpress dialog. Edit stores the object and context, then LoadProps casts the object to a
 * UnionSubQuery, caches its select expression, root subquery, statement and SQLite extender in
 * fields, and copies their state into the controls. When the user presses OK, OnClosing validates
 * the number fields through CheckCanClose and keeps the dialog open if either fails to parse. Only
 * after a successful close does Edit call SaveProps, which disposes the replaced nodes and writes
 * new ones. SaveProps works only on the fields cached by LoadProps, so LoadProps must run first.
 */
using System;
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Summary description for Sqlite property form.
    /// </summary>
    public partial class DevExpressQueryPropertiesSQLiteForm : DevExpress.XtraEditors.XtraForm, IBasePropertiesForm
    {
        /// <summary>
        /// Context passed to Edit; SaveProps hands it to every new limit and select-mode node it
        /// creates.
        /// </summary>
        private BaseSQLContext sqlContext;
        /// <summary>
        /// Property Form SqlContext
        /// </summary>
        public BaseSQLContext SQLContext
        {
            get { return sqlContext; }
        }

        /// <summary>
        /// Property Form DataSource
        /// </summary>
        internal object dataObject;
        /// <summary>
        /// Cached by LoadProps from dataObject and read by SaveProps; null until Edit runs.
        /// </summary>
        UnionSubQuery unionSubQuery;
        SQLSubQuerySelectExpression sqlSubQuerySelectExpression;
        SubQuery subQuery;
        SQLSubSelectStatement sqlSubSelectStatement;
        /// <summary>
        /// Owns the Limit node that LoadProps reads and SaveProps reuses, replaces or disposes.
        /// </summary>
        private SQLiteSubSelectStatementExtender sqlSubSelectStatementExtender;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraEditors.CheckEdit radioButton_selectSpecifier_all;
        private DevExpress.XtraEditors.CheckEdit radioButton_selectSpecifier_distinct;
        private DevExpress.XtraEditors.CheckEdit radioButton_selectSpecifier_distinctRow;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.GroupControl groupControl_Limit;
        private DevExpress.XtraEditors.TextEdit numericUpDown_limitOffset;
        private DevExpress.XtraEditors.CheckEdit checkBox_limitOffset;
        private DevExpress.XtraEditors.TextEdit numericUpDown_limit;
        private DevExpress.XtraEditors.CheckEdit checkBox_limit;

        public DevExpressQueryPropertiesSQLiteForm()
        {
            InitializeComponent();
            Helpers.Localizer.LocalizeForm(this);
            // These handlers keep the Enabled state of the number fields in step with the two
            // check boxes; Dispose detaches the same pair.
            this.checkBox_limit.CheckedChanged += new System.EventHandler(this.checkBox_limit_CheckedChanged);
            this.checkBox_limitOffset.CheckedChanged += new System.EventHandler(this.checkBox_limitOffset_CheckedChanged);
        }

        protected override void Dispose(bool disposing)
        {
            this.checkBox_limit.CheckedChanged -= new System.EventHandler(this.checkBox_limit_CheckedChanged);
            this.checkBox_limitOffset.CheckedChanged -= new System.EventHandler(this.checkBox_limitOffset_CheckedChanged);
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Cancel skips validation, so the dialog can always be dismissed even when the fields
            // hold text that is not a number.
            if (this.DialogResult != System.Windows.Forms.DialogResult.Cancel)
            {
                try
                {
                    CheckCanClose();
                    e.Cancel = false;
                }
                catch (Exception exc)
                {
                    // Cancelling the close keeps ShowDialog from returning, so Edit never reaches
                    // SaveProps with text that fails to parse.
                    e.Cancel = true;
                    MessageBox.Show(exc.Message);
                }
            }
            base.OnClosing(e);
        }
        protected void LoadProps()
        {
            unionSubQuery = (UnionSubQuery)dataObject;
            sqlSubQuerySelectExpression = unionSubQuery.QueryAST;
            subQuery = unionSubQuery.RootQuery;
            sqlSubSelectStatement = subQuery.SubQueryAST;
            sqlSubSelectStatementExtender = (SQLiteSubSelectStatementExtender)sqlSubSelectStatement.Extender;

            // Select specifier: the radio buttons map to the modes as SaveProps writes them.
            if (sqlSubQuerySelectExpression.SelectMode is SQLSubQuerySelectModeAll)
                radioButton_selectSpecifier_all.Checked = true;
            else if (sqlSubQuerySelectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
                radioButton_selectSpecifier_distinctRow.Checked = true;
            else
                radioButton_selectSpecifier_distinct.Checked = true;

            // Limit
            var limit = sqlSubSelectStatementExtender.Limit;
            checkBox_limit.Checked = limit != null;
            // Both offset node types check the Offset box; a plain SQLLimit or a null limit leaves
            // it unchecked.
            checkBox_limitOffset.Checked = limit is SQLLimitOffset || limit is SQLOffsetLimit;
            if (limit != null)
                numericUpDown_limit.Text = limit.Limit.ToString();
            if (limit is SQLLimitOffset)
                numericUpDown_limitOffset.Text = ((SQLLimitOffset)limit).Offset.ToString();
            else if (limit is SQLOffsetLimit)
                numericUpDown_limitOffset.Text = ((SQLOffsetLimit)limit).Offset.ToString();

            // Called directly because assigning Checked a value it already holds raises no
            // CheckedChanged, which would leave the designer's Enabled states in place.
            checkBox_limit_CheckedChanged(this, EventArgs.Empty);
        }

        protected void SaveProps()
        {
            // Limit
            if (checkBox_limit.Checked)
            {
                // A plain SQLLimit is reused only when Offset is unchecked; any offset node, or
                // any node while Offset is checked, is disposed and rebuilt. For example, an
                // existing SQLLimitOffset with Offset now unchecked becomes a new SQLLimit.
                if (sqlSubSelectStatementExtender.Limit != null && (checkBox_limitOffset.Checked || sqlSubSelectStatementExtender.Limit is SQLLimitOffset || sqlSubSelectStatementExtender.Limit is SQLOffsetLimit))
                {
                    sqlSubSelectStatementExtender.Limit.Dispose();
                    sqlSubSelectStatementExtender.Limit = null;
                }
                if (sqlSubSelectStatementExtender.Limit == null)
                {
                    // Offset checked creates a SQLLimitOffset, so after this step the node's type
                    // matches the Offset box.
                    if (checkBox_limitOffset.Checked)
                        sqlSubSelectStatementExtender.Limit = new SQLLimitOffset(SQLContext);
                    else
                        sqlSubSelectStatementExtender.Limit = new SQLLimit(SQLContext);
                }
                // Parsing here cannot fail for text that passed CheckCanClose, because both read
                // the same fields under the same check-box conditions.
                sqlSubSelectStatementExtender.Limit.Limit = int.Parse(numericUpDown_limit.Text);
                if (checkBox_limitOffset.Checked)
                {
                    if (sqlSubSelectStatementExtender.Limit is SQLLimitOffset)
                        ((SQLOffsetLimit)(SQLLimitOffset)sqlSubSelectStatementExtender.Limit).Offset = System.Int32.Parse(numericUpDown_limitOffset.Text);
                    else
                        ((SQLOffsetLimit)sqlSubSelectStatementExtender.Limit).Offset = Int32.Parse(numericUpDown_limitOffset.Text);
                }
            }
            else
            {
                // Unchecking Limit drops the node whether or not it carried an offset.
                if (sqlSubSelectStatementExtender.Limit != null)
                {
                    sqlSubSelectStatementExtender.Limit.Dispose();
                    sqlSubSelectStatementExtender.Limit = null;
                }
            }
            // Select specifier
            if (sqlSubQuerySelectExpression.SelectMode != null)
            {
                // The old mode is always disposed and rebuilt; DISTINCT is stored as a null
                // SelectMode, which LoadProps reads back as the DISTINCT radio.
                sqlSubQuerySelectExpression.SelectMode.Dispose();
                sqlSubQuerySelectExpression.SelectMode = null;
            }

            // When neither DISTINCTROW nor ALL is checked, SelectMode stays null.
            if (radioButton_selectSpecifier_distinctRow.Checked)
                sqlSubQuerySelectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);

            else if (radioButton_selectSpecifier_all.Checked)
                sqlSubQuerySelectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
        }
        /// <summary>
        /// Parses only so that it throws: the FormatException or OverflowException from int.Parse
        /// supplies the message OnClosing shows, and the results are discarded. Offset is parsed
        /// only while Limit is also checked, matching SaveProps.
        /// </summary>
        protected void CheckCanClose()
        {
            if (checkBox_limit.Checked)
            {
                Int32 dummy = int.Parse(numericUpDown_limit.Text);
                if (checkBox_limitOffset.Checked)
                {
                    Int32 dummy2 = Int32.Parse(numericUpDown_limitOffset.Text);
                }
            }
        }

        #region IPropertiesForms implementation
        /// <summary>
        /// obj must be a UnionSubQuery whose root statement has a SQLite extender, or the casts in
        /// LoadProps throw before the dialog appears. Returns true only after OK; on Cancel the
        /// query objects are left unchanged.
        /// </summary>
        public bool Edit(object obj, BaseSQLContext sqlContext)
        {
            dataObject = obj;
            this.sqlContext = sqlContext;
            LoadProps();
            bool result = (this.ShowDialog() == System.Windows.Forms.DialogResult.OK);
            if (result)
                SaveProps();
            return result;
        }
        #endregion

        /// <summary>
        /// For example, unchecking Limit disables all three controls, and the offset field stays
        /// disabled even if the Offset box remains checked.
        /// </summary>
        private void checkBox_limit_CheckedChanged(object sender, System.EventArgs e)
        {
            numericUpDown_limit.Enabled = checkBox_limit.Checked;
            checkBox_limitOffset.Enabled = checkBox_limit.Checked;
            numericUpDown_limitOffset.Enabled = checkBox_limit.Checked && checkBox_limitOffset.Checked;
        }

        /// <summary>
        /// The offset field is enabled only while both boxes are checked.
        /// </summary>
        private void checkBox_limitOffset_CheckedChanged(object sender, System.EventArgs e)
        {
            numericUpDown_limitOffset.Enabled = checkBox_limit.Checked && checkBox_limitOffset.Checked;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The three specifier CheckEdits use Radio style with the same RadioGroupIndex, so
        /// checking one clears the others. The DialogResult values set on OK and Cancel are what
        /// ShowDialog returns in Edit and what OnClosing inspects.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.radioButton_selectSpecifier_all = new DevExpress.XtraEditors.CheckEdit();
            this.radioButton_selectSpecifier_distinctRow = new DevExpress.XtraEditors.CheckEdit();
            this.radioButton_selectSpecifier_distinct = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Limit = new DevExpress.XtraEditors.GroupControl();
            this.numericUpDown_limitOffset = new DevExpress.XtraEditors.TextEdit();
            this.checkBox_limitOffset = new DevExpress.XtraEditors.CheckEdit();
            this.numericUpDown_limit = new DevExpress.XtraEditors.TextEdit();
            this.checkBox_limit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioButton_selectSpecifier_all.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButton_selectSpecifier_distinctRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButton_selectSpecifier_distinct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Limit)).BeginInit();
            this.groupControl_Limit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_limitOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_limitOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_limit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_limit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl.Controls.Add(this.radioButton_selectSpecifier_all);
            this.groupControl.Controls.Add(this.radioButton_selectSpecifier_distinctRow);
            this.groupControl.Controls.Add(this.radioButton_selectSpecifier_distinct);
            this.groupControl.Location = new System.Drawing.Point(12, 12);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(284, 98);
            this.groupControl.TabIndex = 0;
            this.groupControl.Text = "Select specifier";
            // 
            // radioButton_selectSpecifier_all
            // 
            this.radioButton_selectSpecifier_all.Location = new System.Drawing.Point(5, 73);
            this.radioButton_selectSpecifier_all.Name = "radioButton_selectSpecifier_all";
            this.radioButton_selectSpecifier_all.Properties.Caption = "ALL";
            this.radioButton_selectSpecifier_all.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButton_selectSpecifier_all.Properties.RadioGroupIndex = 0;
            this.radioButton_selectSpecifier_all.Size = new System.Drawing.Size(75, 19);
            this.radioButton_selectSpecifier_all.TabIndex = 2;
            this.radioButton_selectSpecifier_all.TabStop = false;
            // 
            // radioButton_selectSpecifier_distinctRow
            // 
            this.radioButton_selectSpecifier_distinctRow.Location = new System.Drawing.Point(5, 48);
            this.radioButton_selectSpecifier_distinctRow.Name = "radioButton_selectSpecifier_distinctRow";
            this.radioButton_selectSpecifier_distinctRow.Properties.Caption = "DISTINCTROW";
            this.radioButton_selectSpecifier_distinctRow.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButton_selectSpecifier_distinctRow.Properties.RadioGroupIndex = 0;
            this.radioButton_selectSpecifier_distinctRow.Size = new System.Drawing.Size(75, 19);
            this.radioButton_selectSpecifier_distinctRow.TabIndex = 1;
            this.radioButton_selectSpecifier_distinctRow.TabStop = false;
            // 
            // radioButton_selectSpecifier_distinct
            // 
            this.radioButton_selectSpecifier_distinct.Location = new System.Drawing.Point(5, 23);
            this.radioButton_selectSpecifier_distinct.Name = "radioButton_selectSpecifier_distinct";
            this.radioButton_selectSpecifier_distinct.Properties.Caption = "DISTINCT";
            this.radioButton_selectSpecifier_distinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButton_selectSpecifier_distinct.Properties.RadioGroupIndex = 0;
            this.radioButton_selectSpecifier_distinct.Size = new System.Drawing.Size(75, 19);
            this.radioButton_selectSpecifier_distinct.TabIndex = 0;
            this.radioButton_selectSpecifier_distinct.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(140, 199);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(221, 199);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // groupControl_Limit
            // 
            this.groupControl_Limit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl_Limit.Controls.Add(this.numericUpDown_limitOffset);
            this.groupControl_Limit.Controls.Add(this.checkBox_limitOffset);
            this.groupControl_Limit.Controls.Add(this.numericUpDown_limit);
            this.groupControl_Limit.Controls.Add(this.checkBox_limit);
            this.groupControl_Limit.Location = new System.Drawing.Point(12, 116);
            this.groupControl_Limit.Name = "groupControl_Limit";
            this.groupControl_Limit.ShowCaption = false;
            this.groupControl_Limit.Size = new System.Drawing.Size(284, 33);
            this.groupControl_Limit.TabIndex = 1;
            // 
            // numericUpDown_limitOffset
            // 
            this.numericUpDown_limitOffset.Location = new System.Drawing.Point(200, 6);
            this.numericUpDown_limitOffset.Name = "numericUpDown_limitOffset";
            this.numericUpDown_limitOffset.Size = new System.Drawing.Size(56, 20);
            this.numericUpDown_limitOffset.TabIndex = 3;
            // 
            // checkBox_limitOffset
            // 
            this.checkBox_limitOffset.Location = new System.Drawing.Point(135, 6);
            this.checkBox_limitOffset.Name = "checkBox_limitOffset";
            this.checkBox_limitOffset.Properties.Caption = "Offset";
            this.checkBox_limitOffset.Size = new System.Drawing.Size(59, 19);
            this.checkBox_limitOffset.TabIndex = 2;
            // 
            // numericUpDown_limit
            // 
            this.numericUpDown_limit.Location = new System.Drawing.Point(65, 6);
            this.numericUpDown_limit.Name = "numericUpDown_limit";
            this.numericUpDown_limit.Size = new System.Drawing.Size(56, 20);
            this.numericUpDown_limit.TabIndex = 1;
            // 
            // checkBox_limit
            // 
            this.checkBox_limit.Location = new System.Drawing.Point(5, 6);
            this.checkBox_limit.Name = "checkBox_limit";
            this.checkBox_limit.Properties.Caption = "Limit";
            this.checkBox_limit.Size = new System.Drawing.Size(54, 19);
            this.checkBox_limit.TabIndex = 0;
            // 
            // DevExpressQueryPropertiesSQLiteForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "DevExpressQueryPropertiesSQLiteForm";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(308, 234);
            this.Controls.Add(this.groupControl_Limit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevExpressQueryPropertiesSQLiteForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SQLite Query Properties";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioButton_selectSpecifier_all.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButton_selectSpecifier_distinctRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButton_selectSpecifier_distinct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Limit)).EndInit();
            this.groupControl_Limit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_limitOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_limitOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_limit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_limit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
