/*
 * A modal dialog that edits the select mode (ALL, DISTINCT or unspecified) and the TOP row count
 * of a union subquery's select expression. Edit stores the object and SQL context,
 * InitializeControls copies the expression's current settings into the controls, and the dialog is
 * shown. On any close other than Cancel, OnClosing parses the TOP text and keeps the dialog open
 * if that fails. Only when the result is OK does ApplyChanges write the controls back into the
 * expression and its extender, which InitializeControls cached, so these steps must run in this
 * order for the same object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Provides the user interface for object properties.
	/// </summary>
    public sealed class DevExpressQueryPropertiesMSSQLAzureForm : DevExpress.XtraEditors.XtraForm, IBasePropertiesForm
	{
		#region fields
		/// <summary>
		/// Set by Edit. It is used to render and parse the TOP expression and to build new
		/// select-mode and TOP parts, so it must be assigned before InitializeControls or
		/// ApplyChanges runs.
		/// </summary>
		private BaseSQLContext _SQLContext;
		private object _Object;
		private UnionSubQuery _UnionSubQuery;
		/// <summary>
		/// Cached by InitializeControls. ApplyChanges then mutates this same expression and
		/// extender in place rather than looking them up again.
		/// </summary>
		private SQLSubQuerySelectExpression _SubQuerySelectExpression;
		private MSSQLSubQuerySelectExpressionExtender _SubQuerySelectExpressionExtender;
		private DevExpress.XtraEditors.LabelControl lblBracket2;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl grpTop;
		private DevExpress.XtraEditors.TextEdit edtTopSpec;
		private DevExpress.XtraEditors.CheckEdit edtTopSpecCheckEdit;
		private DevExpress.XtraEditors.GroupControl grpDistinct;
		private DevExpress.XtraEditors.CheckEdit edtDistinctSpecificAll;
		private DevExpress.XtraEditors.CheckEdit edtDistinctSpecificDistinct;
		private DevExpress.XtraEditors.CheckEdit edtDistinctSpecificUnspecified;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		#endregion

		#region properties

		/// <summary>
		/// Returns an instance of the SQLContext class attached to this object.
		/// </summary>
		public BaseSQLContext SQLContext
		{
			get { return _SQLContext; }
		} 
		#endregion
	
		#region initialize
		/// <summary>
		/// Initializes a new instance of the <see cref="DevExpressQueryPropertiesMSSQLAzureForm"/> class.
		/// </summary>
		public DevExpressQueryPropertiesMSSQLAzureForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);

			// Subscribed here and unsubscribed at the start of Dispose, so the handler lives
			// exactly as long as the form.
			edtTopSpecCheckEdit.CheckedChanged += edtTopSpecCheckEdit_CheckedChanged;
		}
		#endregion

		#region dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			edtTopSpecCheckEdit.CheckedChanged -= edtTopSpecCheckEdit_CheckedChanged;

			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

        #region OnClosing

        /// <summary>
        /// A parse exception from CheckExpressionSyntax sets Cancel so the dialog stays open and
        /// shows the message. This means Edit only reaches ApplyChanges with TOP text that parsed.
        /// </summary>
        protected override void OnClosing(CancelEventArgs cea)
        {
            if (DialogResult != DialogResult.Cancel)
            {
                try
                {
                    CheckExpressionSyntax();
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

        #endregion

        private void InitializeControls()
		{
			// Direct casts: an object that is not a UnionSubQuery, or an extender of another type,
			// throws here instead of being ignored.
			_UnionSubQuery = (UnionSubQuery)_Object;
			_SubQuerySelectExpression = _UnionSubQuery.QueryAST;

			// A null mode and any mode type other than All or Distinct both select the Unspecified
			// radio, and ApplyChanges later stores Unspecified as null.
			if (_SubQuerySelectExpression.SelectMode == null)
				edtDistinctSpecificUnspecified.Checked = true;
			else
			if (_SubQuerySelectExpression.SelectMode is SQLSubQuerySelectModeAll)
				edtDistinctSpecificAll.Checked = true;
			else
			if (_SubQuerySelectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
				edtDistinctSpecificDistinct.Checked = true;
			else
			    // Unspecified
				edtDistinctSpecificUnspecified.Checked = true;

			_SubQuerySelectExpressionExtender = (MSSQLSubQuerySelectExpressionExtender)_SubQuerySelectExpression.Extender;

			edtTopSpecCheckEdit.Checked = _SubQuerySelectExpressionExtender.Top != null;
			if (_SubQuerySelectExpressionExtender.Top != null)
			{
				// The stored count is turned back into SQL text, and one outer pair of parentheses
				// is stripped because ApplyChanges adds them when saving. For example, a stored
				// "(10)" is shown as "10" and saved again as "(10)".
				string topSpec = ((SQLSubQueryTopRows) _SubQuerySelectExpressionExtender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				if (topSpec.StartsWith(@"(") &&
					topSpec.EndsWith(@")"))
					topSpec = topSpec.Substring(1, topSpec.Length - 2);
				edtTopSpec.Text = topSpec;                    
			}

			// Called directly because setting Checked to its current value may not raise
			// CheckedChanged, which would leave edtTopSpec.Enabled out of step.
			edtTopSpecCheckEdit_CheckedChanged(this, EventArgs.Empty);
		}

		private void ApplyChanges()
		{
			if (edtDistinctSpecificAll.Checked)
				_SubQuerySelectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			else
			if (edtDistinctSpecificDistinct.Checked)
				_SubQuerySelectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			else
                _SubQuerySelectExpression.SelectMode = null;

			if ( edtTopSpecCheckEdit.Checked )
			{
				// When the existing TOP part has the same type, the new part's settings are
				// assigned into it so the existing instance is kept. Otherwise, or when there is
				// no part, the new one replaces it.
				SQLSubQueryTopPart newTopRows = new SQLSubQueryTopRows(SQLContext);

			    if (_SubQuerySelectExpressionExtender.Top == null)
                    _SubQuerySelectExpressionExtender.Top = newTopRows;
                else
                    if (_SubQuerySelectExpressionExtender.Top.GetType() != newTopRows.GetType())
                        _SubQuerySelectExpressionExtender.Top = newTopRows;
                    else
					    _SubQuerySelectExpressionExtender.Top.Assign(newTopRows);

				// Add brackets to the expression, necessary for most cases
				((SQLSubQueryTopRows) _SubQuerySelectExpressionExtender.Top).Count = SQLContext.ParseExpression(@"(" + edtTopSpec.Text + @")");
			}
        	else
                if (_SubQuerySelectExpressionExtender.Top != null)
                {
                    // Unchecking TOP disposes the current part before dropping the reference. When
                    // there is no part, nothing happens.
                    _SubQuerySelectExpressionExtender.Top.Dispose();
                    _SubQuerySelectExpressionExtender.Top = null;
                }
		}

        private void CheckExpressionSyntax()
        {
            // The parsed result is discarded and only a thrown exception matters. The text is
            // parsed without the parentheses that ApplyChanges adds.
            if (edtTopSpecCheckEdit.Checked)
                // Check syntax
                SQLContext.ParseExpression( edtTopSpec.Text );
        }

        /// <summary>
        /// Applies changes to and edits an object.
        /// </summary>
        /// <param name="obj">The object to edit.</param>
        /// <param name="sqlContext">The SQLContext to attach to this object.</param>
        /// <returns><b>true</b> if the object was successfully changed; otherwise, <b>false</b>.</returns>
        public bool Edit(object obj, BaseSQLContext sqlContext)
		{
			// Changes are applied only after the dialog returns OK, so Cancel leaves the edited
			// object untouched.
			_Object = obj;
			_SQLContext = sqlContext;

			InitializeControls();
			bool result = (ShowDialog() == DialogResult.OK);
			if (result)
				ApplyChanges();
			return result;
		}

		/// <summary>
		/// Reaction to the TOP checkbox state.
		/// </summary>
		private void edtTopSpecCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			edtTopSpec.Enabled = edtTopSpecCheckEdit.Checked;
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpTop = new DevExpress.XtraEditors.GroupControl();
            this.lblBracket2 = new DevExpress.XtraEditors.LabelControl();
            this.edtTopSpec = new DevExpress.XtraEditors.TextEdit();
            this.edtTopSpecCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.grpDistinct = new DevExpress.XtraEditors.GroupControl();
            this.edtDistinctSpecificAll = new DevExpress.XtraEditors.CheckEdit();
            this.edtDistinctSpecificDistinct = new DevExpress.XtraEditors.CheckEdit();
            this.edtDistinctSpecificUnspecified = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpTop)).BeginInit();
            this.grpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTopSpec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTopSpecCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDistinct)).BeginInit();
            this.grpDistinct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDistinctSpecificAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDistinctSpecificDistinct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDistinctSpecificUnspecified.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTop
            // 
            this.grpTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTop.Controls.Add(this.lblBracket2);
            this.grpTop.Controls.Add(this.edtTopSpec);
            this.grpTop.Controls.Add(this.edtTopSpecCheckEdit);
            this.grpTop.Location = new System.Drawing.Point(12, 115);
            this.grpTop.Name = "grpTop";
            this.grpTop.ShowCaption = false;
            this.grpTop.Size = new System.Drawing.Size(259, 30);
            this.grpTop.TabIndex = 1;
            // 
            // lblBracket2
            // 
            this.lblBracket2.Location = new System.Drawing.Point(117, 8);
            this.lblBracket2.Name = "lblBracket2";
            this.lblBracket2.Size = new System.Drawing.Size(4, 13);
            this.lblBracket2.TabIndex = 6;
            this.lblBracket2.Text = ")";
            // 
            // edtTopSpec
            // 
            this.edtTopSpec.Location = new System.Drawing.Point(60, 5);
            this.edtTopSpec.Name = "edtTopSpec";
            this.edtTopSpec.Size = new System.Drawing.Size(51, 20);
            this.edtTopSpec.TabIndex = 1;
            // 
            // edtTopSpecCheckEdit
            // 
            this.edtTopSpecCheckEdit.Location = new System.Drawing.Point(5, 5);
            this.edtTopSpecCheckEdit.Name = "edtTopSpecCheckEdit";
            this.edtTopSpecCheckEdit.Properties.Caption = "(TOP";
            this.edtTopSpecCheckEdit.Size = new System.Drawing.Size(49, 19);
            this.edtTopSpecCheckEdit.TabIndex = 0;
            // 
            // grpDistinct
            // 
            this.grpDistinct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDistinct.Controls.Add(this.edtDistinctSpecificAll);
            this.grpDistinct.Controls.Add(this.edtDistinctSpecificDistinct);
            this.grpDistinct.Controls.Add(this.edtDistinctSpecificUnspecified);
            this.grpDistinct.Location = new System.Drawing.Point(12, 12);
            this.grpDistinct.Name = "grpDistinct";
            this.grpDistinct.Size = new System.Drawing.Size(259, 97);
            this.grpDistinct.TabIndex = 0;
            this.grpDistinct.Text = "Select mode for subquery";
            // 
            // edtDistinctSpecificAll
            // 
            this.edtDistinctSpecificAll.Location = new System.Drawing.Point(5, 73);
            this.edtDistinctSpecificAll.Name = "edtDistinctSpecificAll";
            this.edtDistinctSpecificAll.Properties.Caption = "ALL";
            this.edtDistinctSpecificAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.edtDistinctSpecificAll.Properties.RadioGroupIndex = 0;
            this.edtDistinctSpecificAll.Size = new System.Drawing.Size(290, 19);
            this.edtDistinctSpecificAll.TabIndex = 2;
            this.edtDistinctSpecificAll.TabStop = false;
            // 
            // edtDistinctSpecificDistinct
            // 
            this.edtDistinctSpecificDistinct.Location = new System.Drawing.Point(5, 48);
            this.edtDistinctSpecificDistinct.Name = "edtDistinctSpecificDistinct";
            this.edtDistinctSpecificDistinct.Properties.Caption = "DISTINCT";
            this.edtDistinctSpecificDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.edtDistinctSpecificDistinct.Properties.RadioGroupIndex = 0;
            this.edtDistinctSpecificDistinct.Size = new System.Drawing.Size(290, 19);
            this.edtDistinctSpecificDistinct.TabIndex = 1;
            this.edtDistinctSpecificDistinct.TabStop = false;
            // 
            // edtDistinctSpecificUnspecified
            // 
            this.edtDistinctSpecificUnspecified.Location = new System.Drawing.Point(5, 23);
            this.edtDistinctSpecificUnspecified.Name = "edtDistinctSpecificUnspecified";
            this.edtDistinctSpecificUnspecified.Properties.Caption = "Unspecified";
            this.edtDistinctSpecificUnspecified.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.edtDistinctSpecificUnspecified.Properties.RadioGroupIndex = 0;
            this.edtDistinctSpecificUnspecified.Size = new System.Drawing.Size(290, 19);
            this.edtDistinctSpecificUnspecified.TabIndex = 0;
            this.edtDistinctSpecificUnspecified.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(115, 165);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(196, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // QueryPropertiesForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "Select properties";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(283, 200);
            this.Controls.Add(this.grpTop);
            this.Controls.Add(this.grpDistinct);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryPropertiesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query properties";
            ((System.ComponentModel.ISupportInitialize)(this.grpTop)).EndInit();
            this.grpTop.ResumeLayout(false);
            this.grpTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTopSpec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTopSpecCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDistinct)).EndInit();
            this.grpDistinct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtDistinctSpecificAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDistinctSpecificDistinct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDistinctSpecificUnspecified.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
