/*
 * Runs a modal dialog that edits the select mode (default, ALL or DISTINCT) and the TOP row count
 * of a union subquery's select expression. Edit stores the object and SQL context, LoadProps
 * copies the expression's state into the radio buttons and Top controls, and ShowDialog runs. Only
 * on OK does SaveProps write the controls back. LoadProps must run before SaveProps, because it
 * fills the unionSubQuery, queryExpression and extender fields that SaveProps writes to.
 */
using System;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;

using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Query properties editor window for VistaDB SQL dialect.
    /// </summary>
    public class DevExpressQueryPropertiesVistaDBForm : XtraForm, IBasePropertiesForm
    {
        private BaseSQLContext sqlContext;
        private object editedObject;
        private UnionSubQuery unionSubQuery;
        private SQLSubQuerySelectExpression queryExpression;
        private MSSQLSubQuerySelectExpressionExtender extender;

        #region Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private SimpleButton buttonOk;
        private SimpleButton buttonCancel;
        private GroupControl groupSelectMode;
        private CheckEdit checkAll;
        private CheckEdit checkDistinct;
        private CheckEdit checkDefault;
        private GroupControl groupTop;
        private CheckEdit checkTop;
        private TextEdit textTop;

        private void InitializeComponent()
        {
            buttonOk = new SimpleButton();
            buttonCancel = new SimpleButton();
            groupSelectMode = new GroupControl();
            checkAll = new CheckEdit();
            checkDistinct = new CheckEdit();
            checkDefault = new CheckEdit();
            groupTop = new GroupControl();
            checkTop = new CheckEdit();
            textTop = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)groupSelectMode).BeginInit();
            groupSelectMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkAll.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkDistinct.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkDefault.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupTop).BeginInit();
            groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkTop.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textTop.Properties).BeginInit();
            SuspendLayout();
            // 
            // buttonOk
            // 
            buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOk.Location = new System.Drawing.Point(30, 161);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(75, 23);
            buttonOk.TabIndex = 4;
            buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(111, 161);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "Cancel";
            // 
            // groupSelectMode
            // 
            groupSelectMode.Controls.Add(checkAll);
            groupSelectMode.Controls.Add(checkDistinct);
            groupSelectMode.Controls.Add(checkDefault);
            groupSelectMode.Location = new System.Drawing.Point(12, 12);
            groupSelectMode.Name = "groupSelectMode";
            groupSelectMode.Size = new System.Drawing.Size(174, 98);
            groupSelectMode.TabIndex = 6;
            groupSelectMode.Text = "Select mode";
            // 
            // checkAll
            // 
            checkAll.Location = new System.Drawing.Point(5, 73);
            checkAll.Name = "checkAll";
            checkAll.Properties.Caption = "All";
            checkAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            checkAll.Properties.RadioGroupIndex = 0;
            checkAll.Size = new System.Drawing.Size(75, 19);
            checkAll.TabIndex = 2;
            checkAll.TabStop = false;
            // 
            // checkDistinct
            // 
            checkDistinct.Location = new System.Drawing.Point(5, 48);
            checkDistinct.Name = "checkDistinct";
            checkDistinct.Properties.Caption = "Distinct";
            checkDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            checkDistinct.Properties.RadioGroupIndex = 0;
            checkDistinct.Size = new System.Drawing.Size(75, 19);
            checkDistinct.TabIndex = 1;
            checkDistinct.TabStop = false;
            // 
            // checkDefault
            // 
            checkDefault.Location = new System.Drawing.Point(5, 23);
            checkDefault.Name = "checkDefault";
            checkDefault.Properties.Caption = "Default";
            checkDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            checkDefault.Properties.RadioGroupIndex = 0;
            checkDefault.Size = new System.Drawing.Size(75, 19);
            checkDefault.TabIndex = 0;
            checkDefault.TabStop = false;
            // 
            // groupTop
            // 
            groupTop.AccessibleName = "Query Properties";
            groupTop.Controls.Add(checkTop);
            groupTop.Controls.Add(textTop);
            groupTop.Location = new System.Drawing.Point(12, 116);
            groupTop.Name = "groupTop";
            groupTop.ShowCaption = false;
            groupTop.Size = new System.Drawing.Size(174, 30);
            groupTop.TabIndex = 7;
            groupTop.Text = "groupTop";
            // 
            // checkTop
            // 
            checkTop.Location = new System.Drawing.Point(5, 5);
            checkTop.Name = "checkTop";
            checkTop.Properties.Caption = "Top";
            checkTop.Size = new System.Drawing.Size(50, 19);
            checkTop.TabIndex = 1;
            // 
            // textTop
            // 
            textTop.Location = new System.Drawing.Point(61, 5);
            textTop.Name = "textTop";
            textTop.Size = new System.Drawing.Size(108, 20);
            textTop.TabIndex = 0;
            // 
            // DevExpressQueryPropertiesVistaDBForm
            // 
            AcceptButton = buttonOk;
            AccessibleName = "Query Properties";
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(198, 196);
            Controls.Add(groupTop);
            Controls.Add(groupSelectMode);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DevExpressQueryPropertiesVistaDBForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Query Properties";
            ((System.ComponentModel.ISupportInitialize)groupSelectMode).EndInit();
            groupSelectMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkAll.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkDistinct.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkDefault.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupTop).EndInit();
            groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkTop.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textTop.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        protected void LoadProps()
        {
            // The cast throws InvalidCastException if the edited object is not a UnionSubQuery.
            unionSubQuery = (UnionSubQuery)editedObject;
            var selectExpression = unionSubQuery.QueryAST;
            queryExpression = selectExpression;
            // A select mode of any other type also falls back to Default, so saving afterwards
            // sets SelectMode to null.
            if (selectExpression.SelectMode == null)
                checkDefault.Checked = true;
            else if (selectExpression.SelectMode is SQLSubQuerySelectModeAll)
                checkAll.Checked = true;
            else if (selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
                checkDistinct.Checked = true;
            else
                checkDefault.Checked = true;

            // The cast throws if the expression's extender is not an
            // MSSQLSubQuerySelectExpressionExtender.
            extender = (MSSQLSubQuerySelectExpressionExtender)queryExpression.Extender;
            checkTop.Checked = extender.Top != null;
            if (extender.Top != null)
                textTop.Text = ((SQLSubQueryTopRows)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
            // Called directly because CheckedChanged fires only when the value changes. If
            // checkTop starts and stays unchecked, no event fires and textTop would keep its
            // designer enabled state.
            CheckControls(this, EventArgs.Empty);
        }
        
        protected void SaveProps()
        {
            // Distinct is tested before All, and Default maps to a null SelectMode.
            if (checkDistinct.Checked)
                queryExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
            else if (checkAll.Checked)
                queryExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
            else
                queryExpression.SelectMode = null;

            if (checkTop.Checked)
            {
                var NewTop = new SQLSubQueryTopRows(SQLContext);
                NewTop.Count = SQLContext.ParseExpression(textTop.Text);
                // A new node is used when there is no Top or it has a different type. Otherwise
                // Assign copies NewTop into the existing node, which stays in place.
                if (extender.Top == null)
                    extender.Top = NewTop;
                else if (extender.Top.GetType() != NewTop.GetType())
                    extender.Top = NewTop;
                else
                    ((AstNodeBase)extender.Top).Assign(NewTop);
            }
            else
                extender.Top = null;
        }
        
        protected void CheckCanClose()
        {
            // The parsed value is discarded and only the exception matters. Text such as "abc" or
            // an empty box throws, and OnClosing catches it.
            if (checkTop.Checked)
                int.Parse(textTop.Text);
        }

        public BaseSQLContext SQLContext
        {
            get
            {
                return sqlContext;
            }
        }
        
        public DevExpressQueryPropertiesVistaDBForm()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            
            Helpers.Localizer.LocalizeForm(this);
            checkTop.CheckedChanged += CheckControls;
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Detaches the handler added in the constructor before the controls are disposed.
            checkTop.CheckedChanged -= CheckControls;
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Closing with Cancel skips validation, so the dialog can always be dismissed.
            if (DialogResult != System.Windows.Forms.DialogResult.Cancel)
            {
                try
                {
                    CheckCanClose();
                    e.Cancel = false;
                }
                catch (Exception Ex)
                {
                    // Keeps the dialog open and shows the parse error, for example for a Top of
                    // "abc".
                    e.Cancel = true;
                    System.Windows.Forms.MessageBox.Show(Ex.Message);
                }
            }
            base.OnClosing(e);
        }
        
        public bool Edit(object obj, BaseSQLContext sqlContext)
        {
            editedObject = obj;
            this.sqlContext = sqlContext;
            LoadProps();
            
            // SaveProps runs only on OK, so Cancel leaves the edited expression unchanged.
            var Result = ShowDialog() == System.Windows.Forms.DialogResult.OK;
            if (Result)
                SaveProps();
            return Result;
        }
        
        void CheckControls(object sender, EventArgs e)
        {
            textTop.Enabled = checkTop.Checked;
        }
    }
}
