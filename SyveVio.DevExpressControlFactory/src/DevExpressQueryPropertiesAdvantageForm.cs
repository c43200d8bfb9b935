/*
 * A modal dialog that edits the select mode (none, all or distinct) and the top clause (no top,
 * top rows with an optional start, or top percent) of a union subquery's select expression. Edit
 * stores the object and SQL context, LoadProps copies the expression's state into the radio and
 * text controls, then the dialog is shown. Only after OK does SaveProps dispose the old mode and
 * top nodes and build new ones from the control state. OnClosing runs CheckCanClose before any
 * close that is not a cancel, so bad input keeps the dialog open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Summary description for DevExpressQueryPropertiesAdvantageForm.
    /// </summary>
    public partial class DevExpressQueryPropertiesAdvantageForm : DevExpress.XtraEditors.XtraForm, IBasePropertiesForm
    {
    
        #region Private Members

        /// <summary>
        /// Set by LoadProps from the edited union and read by SaveProps, so LoadProps must run
        /// before SaveProps.
        /// </summary>
        private SQLSubQuerySelectExpression selectExpression;
        private AdvantageSubQuerySelectExpressionExtender extender;
        private UnionSubQuery union = null;
        /// <summary>
        /// The object passed to Edit; LoadProps casts it to UnionSubQuery, so any other type throws
        /// InvalidCastException.
        /// </summary>
        private object editedObject;
        private BaseSQLContext sqlContext;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region Controls
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit distinct;
        private DevExpress.XtraEditors.CheckEdit all;
        private DevExpress.XtraEditors.CheckEdit none;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit txtStart;
        private DevExpress.XtraEditors.CheckEdit ckStart;
        private DevExpress.XtraEditors.TextEdit txtTopCount;
        private DevExpress.XtraEditors.CheckEdit ckTop;
        private DevExpress.XtraEditors.CheckEdit optTop;
        private DevExpress.XtraEditors.LabelControl lbPercent;
        private DevExpress.XtraEditors.TextEdit txtTopPercentCount;
        private DevExpress.XtraEditors.CheckEdit optTopPercent;
        #endregion
        #endregion

        public BaseSQLContext SQLContext {
            get { return this.sqlContext; }
        }
        
        public DevExpressQueryPropertiesAdvantageForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent so the localizer sees the controls and their designer
            // captions.
            Helpers.Localizer.LocalizeForm(this);    
        }


 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Properties Forms Members

        protected override void OnClosing(CancelEventArgs cea)
        {
            // A cancel closes without checks; otherwise a parse exception sets Cancel, keeping the
            // dialog open, and its message is shown.
            if (DialogResult != DialogResult.Cancel)
            {
                try
                {
                    CheckCanClose();
                    cea.Cancel = false;
                }
                catch(Exception e)
                {
                    cea.Cancel = true;
                    MessageBox.Show(e.Message);
                }
            }
            base.OnClosing(cea);
        }
        protected void LoadProps()
        {
            union = (UnionSubQuery)editedObject;
            selectExpression = union.QueryAST;

            // Layout direction follows the owning query builder.
            RightToLeft = union.QueryBuilder.RightToLeft;

            RightToLeftLayout = union.QueryBuilder.RightToLeftLayout;

            // A null mode and any unrecognized mode type both map to the None option.
            if (selectExpression.SelectMode == null)
                none.Checked = true;
            else if (selectExpression.SelectMode is SQLSubQuerySelectModeAll)
                all.Checked = true;
            else if (selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
                distinct.Checked = true;
            else
                none.Checked = true;

            // The top clause lives on the node's extender, and the cast requires it to be the
            // Advantage extender type.
            extender = (AdvantageSubQuerySelectExpressionExtender)((AstNode)selectExpression).Extender;

            // optTop, captioned All, is the no-top choice; ckTop is top rows and optTopPercent is
            // top percent. A null or unknown top selects optTop.
            if (extender.Top == null)
                optTop.Checked = true;
            else if (extender.Top is SQLSubQueryTopPercent)
                optTopPercent.Checked = true;
            else if (extender.Top is SQLSubQueryTopRows)
                ckTop.Checked = true;
            else
                optTop.Checked = true;

            if (ckTop.Checked)
            {
                // Count, and Start only when present, are rendered back to SQL text so the user
                // edits them as text.
                txtTopCount.Text = ((SQLSubQueryTopRows)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
                ckStart.Enabled = true;
                ckStart.Checked = ((SQLSubQueryTopRows)extender.Top).Start != null;
                if (ckStart.Checked)
                    txtStart.Text = ((SQLSubQueryTopRows)extender.Top).Start.GetSQL(SQLContext.SQLBuilderExpression);
            }
            else if (optTopPercent.Checked)
                txtTopPercentCount.Text = ((SQLSubQueryTopPercent)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);

            // optTop has no CheckedChanged handler, so checking it alone would not update the text
            // boxes; this call syncs enabled states in every case.
            optTop_CheckedChanged(this, EventArgs.Empty);
        }

        protected void SaveProps()
        {
            // The old mode node is disposed and cleared first; with None checked it stays null.
            if (selectExpression.SelectMode != null)
            {
                selectExpression.SelectMode.Dispose();
                selectExpression.SelectMode = null;
            }

            if (distinct.Checked)
                selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
            else if (all.Checked)
                selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);

            // The old top node is likewise disposed and cleared before a new one is built.
            if (extender.Top != null)
            {
                extender.Top.Dispose();
                extender.Top = null;
            }

            if (ckTop.Checked)
            {
                var top = new SQLSubQueryTopRows(SQLContext);
                // The text is parsed into an expression node owned by the new top.
                top.Count = SQLContext.ParseExpression(txtTopCount.Text);
                if (ckStart.Checked)
                    top.Start = SQLContext.ParseExpression(txtStart.Text);
                extender.Top = top;
            }
            else if (optTopPercent.Checked)
            {
                var top = new SQLSubQueryTopPercent(SQLContext);
                top.Count = SQLContext.ParseExpression(txtTopPercentCount.Text);
                extender.Top = top;
            }
        }

        /// <summary>
        /// Parses the top count and disposes the unused node, and requires Start to be a plain
        /// integer, so "5" passes while "a+1" throws FormatException. The percent text is not
        /// checked here.
        /// </summary>
        protected void CheckCanClose()
        {
            if (ckTop.Checked)
            {
                SQLContext.ParseExpression(txtTopCount.Text).Dispose();
                if (ckStart.Checked)
                    Int32.Parse( txtStart.Text );
            }
        }

        /// <summary>
        /// Shared by ckTop, optTopPercent and ckStart: each text box is enabled only while its
        /// option is chosen, and Start only while both Top and Start are checked.
        /// </summary>
        private void optTop_CheckedChanged(object sender, System.EventArgs e)
        {
            txtTopCount.Enabled = ckTop.Checked;
            ckStart.Enabled = ckTop.Checked;
            txtStart.Enabled = ckTop.Checked && ckStart.Checked;

            txtTopPercentCount.Enabled = optTopPercent.Checked;
        }

        /// <summary>
        /// Returns true only when the dialog closed with OK, and only then writes back; on cancel
        /// the edited expression is not changed.
        /// </summary>
        public bool Edit(object obj, BaseSQLContext sqlContext) 
        {
            this.editedObject = obj;
            this.sqlContext = sqlContext;

            LoadProps();

            bool res = this.ShowDialog() == System.Windows.Forms.DialogResult.OK;

            if (res)
                SaveProps();

            return res;
        }
        #endregion
 
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.distinct = new DevExpress.XtraEditors.CheckEdit();
            this.all = new DevExpress.XtraEditors.CheckEdit();
            this.none = new DevExpress.XtraEditors.CheckEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lbPercent = new DevExpress.XtraEditors.LabelControl();
            this.txtTopPercentCount = new DevExpress.XtraEditors.TextEdit();
            this.optTopPercent = new DevExpress.XtraEditors.CheckEdit();
            this.txtStart = new DevExpress.XtraEditors.TextEdit();
            this.ckStart = new DevExpress.XtraEditors.CheckEdit();
            this.txtTopCount = new DevExpress.XtraEditors.TextEdit();
            this.ckTop = new DevExpress.XtraEditors.CheckEdit();
            this.optTop = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.distinct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.all.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.none.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopPercentCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTopPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTop.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.distinct);
            this.groupControl1.Controls.Add(this.all);
            this.groupControl1.Controls.Add(this.none);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(300, 98);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Mode";
            // 
            // distinct
            // 
            this.distinct.Location = new System.Drawing.Point(5, 73);
            this.distinct.Name = "distinct";
            this.distinct.Properties.Caption = "Distinct";
            this.distinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.distinct.Properties.RadioGroupIndex = 0;
            this.distinct.Size = new System.Drawing.Size(75, 19);
            this.distinct.TabIndex = 2;
            this.distinct.TabStop = false;
            // 
            // all
            // 
            this.all.Location = new System.Drawing.Point(5, 48);
            this.all.Name = "all";
            this.all.Properties.Caption = "All";
            this.all.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.all.Properties.RadioGroupIndex = 0;
            this.all.Size = new System.Drawing.Size(75, 19);
            this.all.TabIndex = 1;
            this.all.TabStop = false;
            // 
            // none
            // 
            this.none.Location = new System.Drawing.Point(5, 23);
            this.none.Name = "none";
            this.none.Properties.Caption = "None";
            this.none.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.none.Properties.RadioGroupIndex = 0;
            this.none.Size = new System.Drawing.Size(75, 19);
            this.none.TabIndex = 0;
            this.none.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(156, 232);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(237, 232);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.lbPercent);
            this.groupControl2.Controls.Add(this.txtTopPercentCount);
            this.groupControl2.Controls.Add(this.optTopPercent);
            this.groupControl2.Controls.Add(this.txtStart);
            this.groupControl2.Controls.Add(this.ckStart);
            this.groupControl2.Controls.Add(this.txtTopCount);
            this.groupControl2.Controls.Add(this.ckTop);
            this.groupControl2.Controls.Add(this.optTop);
            this.groupControl2.Location = new System.Drawing.Point(12, 116);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(300, 102);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Top";
            // 
            // lbPercent
            // 
            this.lbPercent.Location = new System.Drawing.Point(112, 76);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(45, 13);
            this.lbPercent.TabIndex = 7;
            this.lbPercent.Text = "Percent";
            // 
            // txtTopPercentCount
            // 
            this.txtTopPercentCount.Location = new System.Drawing.Point(59, 73);
            this.txtTopPercentCount.Name = "txtTopPercentCount";
            this.txtTopPercentCount.Size = new System.Drawing.Size(47, 20);
            this.txtTopPercentCount.TabIndex = 6;
            // 
            // optTopPercent
            // 
            this.optTopPercent.Location = new System.Drawing.Point(5, 73);
            this.optTopPercent.Name = "optTopPercent";
            this.optTopPercent.Properties.Caption = "Top";
            this.optTopPercent.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.optTopPercent.Properties.RadioGroupIndex = 1;
            this.optTopPercent.Size = new System.Drawing.Size(48, 19);
            this.optTopPercent.TabIndex = 5;
            this.optTopPercent.TabStop = false;
            this.optTopPercent.CheckedChanged += new System.EventHandler(this.optTop_CheckedChanged);
            // 
            // txtStart
            // 
            this.txtStart.Location = new System.Drawing.Point(192, 48);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(47, 20);
            this.txtStart.TabIndex = 4;
            // 
            // ckStart
            // 
            this.ckStart.Location = new System.Drawing.Point(112, 48);
            this.ckStart.Name = "ckStart";
            this.ckStart.Properties.Caption = "Start at";
            this.ckStart.Size = new System.Drawing.Size(74, 19);
            this.ckStart.TabIndex = 3;
            this.ckStart.CheckedChanged += new System.EventHandler(this.optTop_CheckedChanged);
            // 
            // txtTopCount
            // 
            this.txtTopCount.Location = new System.Drawing.Point(59, 48);
            this.txtTopCount.Name = "txtTopCount";
            this.txtTopCount.Size = new System.Drawing.Size(47, 20);
            this.txtTopCount.TabIndex = 2;
            // 
            // ckTop
            // 
            this.ckTop.Location = new System.Drawing.Point(5, 48);
            this.ckTop.Name = "ckTop";
            this.ckTop.Properties.Caption = "Top";
            this.ckTop.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckTop.Properties.RadioGroupIndex = 1;
            this.ckTop.Size = new System.Drawing.Size(48, 19);
            this.ckTop.TabIndex = 1;
            this.ckTop.TabStop = false;
            this.ckTop.CheckedChanged += new System.EventHandler(this.optTop_CheckedChanged);
            // 
            // optTop
            // 
            this.optTop.Location = new System.Drawing.Point(5, 23);
            this.optTop.Name = "optTop";
            this.optTop.Properties.Caption = "All";
            this.optTop.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.optTop.Properties.RadioGroupIndex = 1;
            this.optTop.Size = new System.Drawing.Size(75, 19);
            this.optTop.TabIndex = 0;
            this.optTop.TabStop = false;
            // 
            // DevExpressQueryPropertiesAdvantageForm
            // 
            this.AcceptButton = this.okButton;
            this.AccessibleName = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(324, 267);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevExpressQueryPropertiesAdvantageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query Properties";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.distinct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.all.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.none.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopPercentCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTopPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTop.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
