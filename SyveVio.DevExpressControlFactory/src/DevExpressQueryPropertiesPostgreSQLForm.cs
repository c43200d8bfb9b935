/*
 * Shows a modal dialog that edits the select mode (ALL, DISTINCT or default), LIMIT, OFFSET and
 * SELECT INTO settings of a PostgreSQL union subquery. Edit stores the object and context,
 * LoadProps copies the AST values into the controls, and ShowDialog runs the dialog. Only when it
 * returns OK does SaveProps write the controls back into the AST, so Cancel leaves the AST
 * untouched. Any close that is not Cancel first runs CheckCanClose from OnClosing, so text that
 * SaveProps could not parse keeps the dialog open with a message instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
    public class DevExpressQueryPropertiesPostgreSQLForm : DevExpress.XtraEditors.XtraForm, IBasePropertiesForm
    {
        /// <summary>
        /// Set by Edit before LoadProps runs. LoadProps and SaveProps read it through SQLContext,
        /// so it is null until Edit is called.
        /// </summary>
        private BaseSQLContext FSQLContext;
        /// <summary>
        /// The object passed to Edit. LoadProps casts it to UnionSubQuery, so any other type throws
        /// InvalidCastException before the dialog appears.
        /// </summary>
        private object FObject;

        /// <summary>
        /// These five fields are filled only by LoadProps, and SaveProps writes through them, so
        /// SaveProps must run after LoadProps on the same object.
        /// </summary>
        private UnionSubQuery FUnionSubQuery;
        private SQLSubQuerySelectExpression FSQLSubQuerySelectExpression;
        private SubQuery FSubQuery;
        private SQLSubSelectStatement FSQLSubSelectStatement;
        private PostgreSQLSubSelectStatementExtender FPostgreSQLSubSelectStatementExtender;

        /// <summary>
        /// Holds the INTO clause, which lives on the select expression, while LIMIT and OFFSET live
        /// on the root subquery's statement extender.
        /// </summary>
        private PostgreSQLSubQuerySelectExpressionExtender FPostgreSQLSubQuerySelectExpressionExtender;

        private IContainer components;

        private DevExpress.XtraEditors.GroupControl OptionsGroupControl;
        private DevExpress.XtraEditors.CheckEdit AllRadioButton;
        private DevExpress.XtraEditors.CheckEdit DistinctRadioButton;
        private DevExpress.XtraEditors.CheckEdit NoneRadioButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.GroupControl LimitGroupControl;
        private DevExpress.XtraEditors.TextEdit OffsetTextBox;
        private DevExpress.XtraEditors.CheckEdit OffsetCheckBox;
        private DevExpress.XtraEditors.TextEdit LimitTextBox;
        private DevExpress.XtraEditors.CheckEdit LimitCheckBox;
        private DevExpress.XtraEditors.GroupControl IntoGroupControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit IntoTableTextBox;
        private DevExpress.XtraEditors.CheckEdit IntoTemporaryCheckBox;
        private DevExpress.XtraEditors.CheckEdit IntoCheckBox;

        #region IBasePropertiesForm Members
        public BaseSQLContext SQLContext
        {
            get { return FSQLContext; }
        }
        #endregion

        /// <summary>
        /// The handlers are attached only after InitializeComponent, because the controls do not
        /// exist before it runs.
        /// </summary>
        public DevExpressQueryPropertiesPostgreSQLForm()
        {
            InitializeComponent();
            Helpers.Localizer.LocalizeForm(this);

            LimitCheckBox.CheckedChanged += LimitCheckBox_CheckedChanged;
            OffsetCheckBox.CheckedChanged += OffsetCheckBox_CheckedChanged;
            IntoCheckBox.CheckedChanged += IntoCheckBox_CheckedChanged;
        }

        protected override void Dispose(bool disposing)
        {
            LimitCheckBox.CheckedChanged -= LimitCheckBox_CheckedChanged;
            OffsetCheckBox.CheckedChanged -= OffsetCheckBox_CheckedChanged;
            IntoCheckBox.CheckedChanged -= IntoCheckBox_CheckedChanged;

            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only non-Cancel closes are checked. The Cancel button, Escape and the close box all give
        /// Cancel, so they always close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs cea)
        {
            if (this.DialogResult != DialogResult.Cancel)
                try
                {
                    // CheckCanClose throws on bad input. The catch keeps the dialog open and shows
                    // the exception text.
                    CheckCanClose();

                    cea.Cancel = false;
                }
                catch (Exception ex)
                {
                    cea.Cancel = true;
                    MessageBox.Show(ex.Message);
                }

            base.OnClosing(cea);
        }

        /// <summary>
        /// Both extenders are cast to their PostgreSQL types, so a context from another syntax
        /// throws InvalidCastException here.
        /// </summary>
        protected void LoadProps()
        {
            FUnionSubQuery = (UnionSubQuery)FObject;
            FSQLSubQuerySelectExpression = FUnionSubQuery.QueryAST;
            FPostgreSQLSubQuerySelectExpressionExtender = (PostgreSQLSubQuerySelectExpressionExtender)FSQLSubQuerySelectExpression.Extender;

            FSubQuery = FUnionSubQuery.RootQuery;
            FSQLSubSelectStatement = FSubQuery.SubQueryAST;
            FPostgreSQLSubSelectStatementExtender = (PostgreSQLSubSelectStatementExtender)FSQLSubSelectStatement.Extender;

            // A SelectMode that is neither ALL nor DISTINCT selects the default button, and this
            // includes null.
            if (FSQLSubQuerySelectExpression.SelectMode is SQLSubQuerySelectModeAll)
            {
                AllRadioButton.Checked = true;
            }
            else if (FSQLSubQuerySelectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
            {
                DistinctRadioButton.Checked = true;
            }
            else
            {
                NoneRadioButton.Checked = true;
            }

            if (FPostgreSQLSubSelectStatementExtender.Limit != null)
            {
                LimitCheckBox.Checked = true;
                LimitTextBox.Text = FPostgreSQLSubSelectStatementExtender.Limit.Limit.ToString();
            }
            else
                LimitCheckBox.Checked = false;
            // The handler is called directly so that the text box's enabled state matches the
            // checkbox, even if setting Checked raised no CheckedChanged event.
            LimitCheckBox_CheckedChanged(this, EventArgs.Empty);

            if (FPostgreSQLSubSelectStatementExtender.Offset != null)
            {
                OffsetCheckBox.Checked = true;
                OffsetTextBox.Text = FPostgreSQLSubSelectStatementExtender.Offset.Offset.ToString();
            }
            else
                OffsetCheckBox.Checked = false;
            OffsetCheckBox_CheckedChanged(this, EventArgs.Empty);

            // When INTO is denied, the group is disabled and IntoCheckBox keeps its designer
            // default of unchecked. SaveProps then takes its unchecked branch and removes any
            // existing IntoClause.
            if (!SQLContext.SyntaxProvider.DenyIntoClause)
            {
                if (FPostgreSQLSubQuerySelectExpressionExtender.IntoClause != null)
                {
                    IntoCheckBox.Checked = true;
                    IntoTemporaryCheckBox.Checked = FPostgreSQLSubQuerySelectExpressionExtender.IntoClause.Temporary;

                    // A clause without a table name shows an empty box, and CheckCanClose then
                    // rejects it on OK unless a name is typed.
                    if (FPostgreSQLSubQuerySelectExpressionExtender.IntoClause.TableName != null)
                        IntoTableTextBox.Text = FPostgreSQLSubQuerySelectExpressionExtender.IntoClause.TableName.GetSQL(SQLContext.SQLBuilderExpression);
                    else
                        IntoTableTextBox.Text = "";
                }
                else
                {
                    IntoCheckBox.Checked = false;
                    IntoTemporaryCheckBox.Checked = false;
                    IntoTableTextBox.Text = "";
                }
                IntoCheckBox_CheckedChanged(this, EventArgs.Empty);
            }
            else
            {
                IntoGroupControl.Enabled = false;
            }

        }

        /// <summary>
        /// An existing Limit or Offset object is reused and only its value is changed. For example,
        /// Limit checked with "10" sets Limit.Limit to 10. An unchecked box disposes the object and
        /// sets it to null. int.Parse can be called without a guard because CheckCanClose already
        /// accepted the same text.
        /// </summary>
        protected void SaveProps()
        {
            if (LimitCheckBox.Checked)
            {
                if (FPostgreSQLSubSelectStatementExtender.Limit == null)
                    FPostgreSQLSubSelectStatementExtender.Limit = new SQLLimit(SQLContext);
                FPostgreSQLSubSelectStatementExtender.Limit.Limit = int.Parse(LimitTextBox.Text);
            }
            else if (FPostgreSQLSubSelectStatementExtender.Limit != null)
            {
                FPostgreSQLSubSelectStatementExtender.Limit.Dispose();
                FPostgreSQLSubSelectStatementExtender.Limit = null;
            }

            if (OffsetCheckBox.Checked)
            {
                if (FPostgreSQLSubSelectStatementExtender.Offset == null)
                    FPostgreSQLSubSelectStatementExtender.Offset = new SQLOffset(SQLContext);
                FPostgreSQLSubSelectStatementExtender.Offset.Offset = int.Parse(OffsetTextBox.Text);
            }
            else if (FPostgreSQLSubSelectStatementExtender.Offset != null)
            {
                FPostgreSQLSubSelectStatementExtender.Offset.Dispose();
                FPostgreSQLSubSelectStatementExtender.Offset = null;
            }

            // The select mode is always disposed and rebuilt. If the default button is chosen it
            // stays null.
            if (FSQLSubQuerySelectExpression.SelectMode != null)
            {
                FSQLSubQuerySelectExpression.SelectMode.Dispose();
                FSQLSubQuerySelectExpression.SelectMode = null;
            }

            if (DistinctRadioButton.Checked)
            {
                if (FSQLSubQuerySelectExpression.SelectMode != null)
                {
                    FSQLSubQuerySelectExpression.SelectMode.Dispose();
                    FSQLSubQuerySelectExpression.SelectMode = null;
                }
                FSQLSubQuerySelectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
            }
            else if (AllRadioButton.Checked)
            {
                FSQLSubQuerySelectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
            }

            // The INTO clause is never edited in place. It is replaced by a new clause built from
            // the current Temporary and table-name values.
            if (IntoCheckBox.Checked)
            {
                if (FPostgreSQLSubQuerySelectExpressionExtender.IntoClause != null)
                {
                    FPostgreSQLSubQuerySelectExpressionExtender.IntoClause.Dispose();
                    FPostgreSQLSubQuerySelectExpressionExtender.IntoClause = null;
                }
                FPostgreSQLSubQuerySelectExpressionExtender.IntoClause = new PostgreSQLSelectIntoClause(SQLContext);

                FPostgreSQLSubQuerySelectExpressionExtender.IntoClause.Temporary = IntoTemporaryCheckBox.Checked;
                FPostgreSQLSubQuerySelectExpressionExtender.IntoClause.TableName = SQLContext.ParseQualifiedNameQuoteIfNeed(IntoTableTextBox.Text);
            }
            else if (FPostgreSQLSubQuerySelectExpressionExtender.IntoClause != null)
            {
                FPostgreSQLSubQuerySelectExpressionExtender.IntoClause.Dispose();
                FPostgreSQLSubQuerySelectExpressionExtender.IntoClause = null;
            }
        }

        /// <summary>
        /// Checks only the boxes that are checked. Int32.Parse throws FormatException for text like
        /// "abc" and OverflowException for "99999999999", but it accepts negative numbers such as
        /// "-5".
        /// </summary>
        protected void CheckCanClose()
        {
            if (LimitCheckBox.Checked)
                Int32.Parse(LimitTextBox.Text);

            if (OffsetCheckBox.Checked)
                Int32.Parse(OffsetTextBox.Text);

            if (IntoCheckBox.Checked)
            {
                SQLQualifiedName QualifiedName = SQLContext.ParseQualifiedNameQuoteIfNeed(IntoTableTextBox.Text);
                // A null result means the text is not a valid qualified name, so the check throws
                // a localized QueryBuilderException instead of letting SaveProps store a null
                // TableName.
                if (QualifiedName == null)
                    throw new QueryBuilderException(Helpers.Localizer.GetString("S_Error", Constants.strBadObjectName));
                // Only whether the name parses matters here, so the parsed name is disposed at
                // once. SaveProps parses the text again.
                QualifiedName.Dispose();
            }
        }

        /// <summary>
        /// Returns true only when the dialog closed with OK. In that case the AST has already been
        /// updated by SaveProps.
        /// </summary>
        public bool Edit(object obj, BaseSQLContext sqlContext)
        {
            FObject = obj;
            FSQLContext = sqlContext;
            LoadProps();
            bool result = (this.ShowDialog() == DialogResult.OK);
            if (result)
                SaveProps();
            return result;
        }

        /// <summary>
        /// Each of these handlers only enables or disables the inputs that belong to its checkbox.
        /// They do not clear the inputs, so the text stays and is used again if the box is checked
        /// later.
        /// </summary>
        private void LimitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            LimitTextBox.Enabled = LimitCheckBox.Checked;
        }
        private void OffsetCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            OffsetTextBox.Enabled = OffsetCheckBox.Checked;
        }
        private void IntoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            IntoTemporaryCheckBox.Enabled = IntoCheckBox.Checked;
            IntoTableTextBox.Enabled = IntoCheckBox.Checked;
        }

        #region Designer
        /// <summary>
        /// The three radio-style CheckEdits share RadioGroupIndex 0, so they act as one exclusive
        /// group. The DialogResult values of okButton and cancelButton are what OnClosing and Edit
        /// test.
        /// </summary>
        private void InitializeComponent()
        {
            this.OptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.AllRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.DistinctRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.NoneRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.LimitGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.OffsetTextBox = new DevExpress.XtraEditors.TextEdit();
            this.OffsetCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.LimitTextBox = new DevExpress.XtraEditors.TextEdit();
            this.LimitCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.IntoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.IntoTableTextBox = new DevExpress.XtraEditors.TextEdit();
            this.IntoTemporaryCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.IntoCheckBox = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGroupControl)).BeginInit();
            this.OptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AllRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistinctRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoneRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimitGroupControl)).BeginInit();
            this.LimitGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimitTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimitCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntoGroupControl)).BeginInit();
            this.IntoGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntoTableTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntoTemporaryCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntoCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // OptionsGroupControl
            // 
            this.OptionsGroupControl.Controls.Add(this.AllRadioButton);
            this.OptionsGroupControl.Controls.Add(this.DistinctRadioButton);
            this.OptionsGroupControl.Controls.Add(this.NoneRadioButton);
            this.OptionsGroupControl.Location = new System.Drawing.Point(12, 12);
            this.OptionsGroupControl.Name = "OptionsGroupControl";
            this.OptionsGroupControl.Size = new System.Drawing.Size(338, 98);
            this.OptionsGroupControl.TabIndex = 0;
            this.OptionsGroupControl.Text = "Options";
            // 
            // AllRadioButton
            // 
            this.AllRadioButton.Location = new System.Drawing.Point(5, 73);
            this.AllRadioButton.Name = "AllRadioButton";
            this.AllRadioButton.Properties.Caption = "ALL";
            this.AllRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.AllRadioButton.Properties.RadioGroupIndex = 0;
            this.AllRadioButton.Size = new System.Drawing.Size(75, 19);
            this.AllRadioButton.TabIndex = 2;
            this.AllRadioButton.TabStop = false;
            // 
            // DistinctRadioButton
            // 
            this.DistinctRadioButton.Location = new System.Drawing.Point(5, 48);
            this.DistinctRadioButton.Name = "DistinctRadioButton";
            this.DistinctRadioButton.Properties.Caption = "DISTINCT";
            this.DistinctRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.DistinctRadioButton.Properties.RadioGroupIndex = 0;
            this.DistinctRadioButton.Size = new System.Drawing.Size(75, 19);
            this.DistinctRadioButton.TabIndex = 1;
            this.DistinctRadioButton.TabStop = false;
            // 
            // NoneRadioButton
            // 
            this.NoneRadioButton.Location = new System.Drawing.Point(5, 23);
            this.NoneRadioButton.Name = "NoneRadioButton";
            this.NoneRadioButton.Properties.Caption = "<default>";
            this.NoneRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.NoneRadioButton.Properties.RadioGroupIndex = 0;
            this.NoneRadioButton.Size = new System.Drawing.Size(75, 19);
            this.NoneRadioButton.TabIndex = 0;
            this.NoneRadioButton.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(194, 245);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(275, 245);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            // 
            // LimitGroupControl
            // 
            this.LimitGroupControl.Controls.Add(this.OffsetTextBox);
            this.LimitGroupControl.Controls.Add(this.OffsetCheckBox);
            this.LimitGroupControl.Controls.Add(this.LimitTextBox);
            this.LimitGroupControl.Controls.Add(this.LimitCheckBox);
            this.LimitGroupControl.Location = new System.Drawing.Point(12, 116);
            this.LimitGroupControl.Name = "LimitGroupControl";
            this.LimitGroupControl.ShowCaption = false;
            this.LimitGroupControl.Size = new System.Drawing.Size(338, 56);
            this.LimitGroupControl.TabIndex = 1;
            // 
            // OffsetTextBox
            // 
            this.OffsetTextBox.Location = new System.Drawing.Point(70, 30);
            this.OffsetTextBox.Name = "OffsetTextBox";
            this.OffsetTextBox.Size = new System.Drawing.Size(56, 20);
            this.OffsetTextBox.TabIndex = 3;
            // 
            // OffsetCheckBox
            // 
            this.OffsetCheckBox.Location = new System.Drawing.Point(5, 30);
            this.OffsetCheckBox.Name = "OffsetCheckBox";
            this.OffsetCheckBox.Properties.Caption = "Offset:";
            this.OffsetCheckBox.Size = new System.Drawing.Size(59, 19);
            this.OffsetCheckBox.TabIndex = 2;
            // 
            // LimitTextBox
            // 
            this.LimitTextBox.Location = new System.Drawing.Point(70, 5);
            this.LimitTextBox.Name = "LimitTextBox";
            this.LimitTextBox.Size = new System.Drawing.Size(56, 20);
            this.LimitTextBox.TabIndex = 1;
            // 
            // LimitCheckBox
            // 
            this.LimitCheckBox.Location = new System.Drawing.Point(5, 5);
            this.LimitCheckBox.Name = "LimitCheckBox";
            this.LimitCheckBox.Properties.Caption = "Limit:";
            this.LimitCheckBox.Size = new System.Drawing.Size(59, 19);
            this.LimitCheckBox.TabIndex = 0;
            // 
            // IntoGroupControl
            // 
            this.IntoGroupControl.Controls.Add(this.labelControl1);
            this.IntoGroupControl.Controls.Add(this.IntoTableTextBox);
            this.IntoGroupControl.Controls.Add(this.IntoTemporaryCheckBox);
            this.IntoGroupControl.Controls.Add(this.IntoCheckBox);
            this.IntoGroupControl.Location = new System.Drawing.Point(12, 178);
            this.IntoGroupControl.Name = "IntoGroupControl";
            this.IntoGroupControl.ShowCaption = false;
            this.IntoGroupControl.Size = new System.Drawing.Size(338, 56);
            this.IntoGroupControl.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Table:";
            // 
            // IntoTableTextBox
            // 
            this.IntoTableTextBox.Location = new System.Drawing.Point(43, 30);
            this.IntoTableTextBox.Name = "IntoTableTextBox";
            this.IntoTableTextBox.Size = new System.Drawing.Size(214, 20);
            this.IntoTableTextBox.TabIndex = 2;
            // 
            // IntoTemporaryCheckBox
            // 
            this.IntoTemporaryCheckBox.Location = new System.Drawing.Point(67, 5);
            this.IntoTemporaryCheckBox.Name = "IntoTemporaryCheckBox";
            this.IntoTemporaryCheckBox.Properties.Caption = "Temporary";
            this.IntoTemporaryCheckBox.Size = new System.Drawing.Size(92, 19);
            this.IntoTemporaryCheckBox.TabIndex = 1;
            // 
            // IntoCheckBox
            // 
            this.IntoCheckBox.Location = new System.Drawing.Point(5, 5);
            this.IntoCheckBox.Name = "IntoCheckBox";
            this.IntoCheckBox.Properties.Caption = "Into:";
            this.IntoCheckBox.Size = new System.Drawing.Size(56, 19);
            this.IntoCheckBox.TabIndex = 0;
            // 
            // DevExpressQueryPropertiesPostgreSQLForm
            // 
            this.AcceptButton = this.okButton;
            this.AccessibleName = "Form";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(362, 280);
            this.Controls.Add(this.IntoGroupControl);
            this.Controls.Add(this.LimitGroupControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OptionsGroupControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevExpressQueryPropertiesPostgreSQLForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query Properties (PostgreSQL)";
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGroupControl)).EndInit();
            this.OptionsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AllRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistinctRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoneRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimitGroupControl)).EndInit();
            this.LimitGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OffsetTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimitTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimitCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntoGroupControl)).EndInit();
            this.IntoGroupControl.ResumeLayout(false);
            this.IntoGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntoTableTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntoTemporaryCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntoCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
