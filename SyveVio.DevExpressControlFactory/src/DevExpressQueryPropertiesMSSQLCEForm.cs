/*
 * Modal dialog that edits a union subquery's select expression: its select mode (all, distinct or
 * none) and an optional top-row count held by its extender. Edit stores the object and context,
 * fills the controls in SetEditorValue, shows the dialog, and writes back through GetEditorValue
 * only on OK. Closing with any result but Cancel parses the top-row text first, and a parse error
 * shows its message and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{
	public sealed class DevExpressQueryPropertiesMSSQLCEForm : DevExpress.XtraEditors.XtraForm, IBasePropertiesForm
	{
		private BaseSQLContext _SQLContext;
		private object _Object;
		private UnionSubQuery _UnionSubQuery;
		private SQLSubQuerySelectExpression _SelectExpression;
		private MSSQLSubQuerySelectExpressionExtender fExtender;
		DevExpress.XtraEditors.LabelControl label2;
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.GroupControl gbxSelectMode;
		private DevExpress.XtraEditors.TextEdit tbxTopRows;
		private DevExpress.XtraEditors.CheckEdit rbTop;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.CheckEdit rbNone;
		private DevExpress.XtraEditors.CheckEdit rbDistinct;
		private DevExpress.XtraEditors.CheckEdit rbAll;
		private DevExpress.XtraEditors.SimpleButton btOK;
		private DevExpress.XtraEditors.SimpleButton btCancel;

		public BaseSQLContext SQLContext
		{
			get
			{
				return _SQLContext;
			}
		}
		
		public DevExpressQueryPropertiesMSSQLCEForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);
			this.rbTop.CheckedChanged += new System.EventHandler(this.rbTop_CheckedChanged);
		}

		protected override void Dispose(bool disposing)
		{
			this.rbTop.CheckedChanged -= new System.EventHandler(this.rbTop_CheckedChanged);

			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult != DialogResult.Cancel)
			{
				try
				{
					ValidateContent();
					e.Cancel = false;
				}
				catch (Exception ex)
				{
					e.Cancel = true;
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
			base.OnClosing(e);
		}

		private void SetEditorValue()
		{
			// The object must be a UnionSubQuery, and SQLContext must already be set because it is
			// used below to render the top count.
			this._UnionSubQuery = (UnionSubQuery)_Object;
			this._SelectExpression = _UnionSubQuery.QueryAST;
			
			// A null select mode and an unrecognised mode type both check "All (none)".
			if (_SelectExpression.SelectMode != null)
			{
				if (this._SelectExpression.SelectMode is SQLSubQuerySelectModeAll)
					rbAll.Checked = true;
				else if (this._SelectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
					rbDistinct.Checked = true;
				else
					rbNone.Checked = true;
			}
			else
				rbNone.Checked = true;

			fExtender = (MSSQLSubQuerySelectExpressionExtender)_SelectExpression.Extender;

			rbTop.Checked = fExtender.Top != null;
			if (fExtender.Top != null)
			{
				string value = ((SQLSubQueryTopRows)fExtender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				// GetEditorValue wraps the text in parentheses before parsing, so a rendered
				// "(10)" is shown as "10" to avoid adding another layer on each edit.
				if (value.StartsWith("(") && value.EndsWith(")"))
				{
					value = value.Substring(1, value.Length - 2);
				}

				tbxTopRows.Text = value;
			}

			// Setting Checked raises CheckedChanged only when the value changes, so this call
			// syncs the text box's enabled state in every case.
			this.rbTop_CheckedChanged(this, EventArgs.Empty);
		}

		private void GetEditorValue()
		{
			if (this.rbDistinct.Checked)
				_SelectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			else if (this.rbAll.Checked)
				_SelectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			else
				_SelectExpression.SelectMode = null;

			if (rbTop.Checked)
			{
				// A fresh top-rows object replaces a missing top part or one of another type;
				// otherwise its settings are copied into the existing part with Assign.
				SQLSubQueryTopPart t = new SQLSubQueryTopRows(SQLContext);
				if (fExtender.Top == null)
					fExtender.Top = t;
				else if (fExtender.Top.GetType() != t.GetType())
					fExtender.Top = t;
				else
					fExtender.Top.Assign(t);

				((SQLSubQueryTopRows)fExtender.Top).Count = SQLContext.ParseExpression(@"(" + tbxTopRows.Text + @")");
			}
			else if (fExtender.Top != null)
			{
				// Unchecking Top disposes and removes any existing top part.
				fExtender.Top.Dispose();
				fExtender.Top = null;
			}
		}

		void ValidateContent()
		{
			// Any exception from ParseExpression propagates to OnClosing, which cancels the close.
			if (this.rbTop.Checked)
				SQLContext.ParseExpression(this.tbxTopRows.Text);
		}
		
		public bool Edit(object obj, BaseSQLContext sqlContext)
		{
			this._Object = obj;
			this._SQLContext = sqlContext;
			this.SetEditorValue();
			// Cancel leaves the expression unchanged because GetEditorValue runs only on OK.
			bool OK = this.ShowDialog() == DialogResult.OK;
			if (OK)
				this.GetEditorValue();

			return OK;
		}

		private void rbTop_CheckedChanged(object sender, EventArgs e)
		{
			tbxTopRows.Enabled = rbTop.Checked;
		}

		/// <summary>
		/// The three mode check boxes share RadioGroupIndex 0, so they act as one radio group;
		/// label2 shows ")" after the top-row text box.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxSelectMode = new DevExpress.XtraEditors.GroupControl();
			this.tbxTopRows = new DevExpress.XtraEditors.TextEdit();
			this.rbTop = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.rbNone = new DevExpress.XtraEditors.CheckEdit();
			this.rbDistinct = new DevExpress.XtraEditors.CheckEdit();
			this.rbAll = new DevExpress.XtraEditors.CheckEdit();
			this.btOK = new DevExpress.XtraEditors.SimpleButton();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.label2 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.gbxSelectMode)).BeginInit();
			this.gbxSelectMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbxTopRows.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbTop.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbNone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbDistinct.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbAll.Properties)).BeginInit();
			this.SuspendLayout();
			this.gbxSelectMode.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.gbxSelectMode.Controls.Add(this.label2);
			this.gbxSelectMode.Controls.Add(this.tbxTopRows);
			this.gbxSelectMode.Controls.Add(this.rbTop);
			this.gbxSelectMode.Location = new System.Drawing.Point(12, 115);
			this.gbxSelectMode.Name = "gbxSelectMode";
			this.gbxSelectMode.ShowCaption = false;
			this.gbxSelectMode.Size = new System.Drawing.Size(259, 30);
			this.gbxSelectMode.TabIndex = 1;
			this.tbxTopRows.Location = new System.Drawing.Point(60, 5);
			this.tbxTopRows.Name = "tbxTopRows";
			this.tbxTopRows.Size = new System.Drawing.Size(51, 20);
			this.tbxTopRows.TabIndex = 1;
			this.rbTop.Location = new System.Drawing.Point(5, 5);
			this.rbTop.Name = "rbTop";
			this.rbTop.Properties.Caption = "Top";
			this.rbTop.Size = new System.Drawing.Size(49, 19);
			this.rbTop.TabIndex = 0;
			this.groupControl1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.groupControl1.Controls.Add(this.rbNone);
			this.groupControl1.Controls.Add(this.rbDistinct);
			this.groupControl1.Controls.Add(this.rbAll);
			this.groupControl1.Location = new System.Drawing.Point(12, 12);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(259, 97);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Select mode";
			this.rbNone.Location = new System.Drawing.Point(5, 73);
			this.rbNone.Name = "rbNone";
			this.rbNone.Properties.Caption = "All (none)";
			this.rbNone.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style3;
			this.rbNone.Properties.RadioGroupIndex = 0;
			this.rbNone.Size = new System.Drawing.Size(290, 19);
			this.rbNone.TabIndex = 2;
			this.rbNone.TabStop = false;
			this.rbDistinct.Location = new System.Drawing.Point(5, 48);
			this.rbDistinct.Name = "rbDistinct";
			this.rbDistinct.Properties.Caption = "Distinct values";
			this.rbDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style3;
			this.rbDistinct.Properties.RadioGroupIndex = 0;
			this.rbDistinct.Size = new System.Drawing.Size(290, 19);
			this.rbDistinct.TabIndex = 1;
			this.rbDistinct.TabStop = false;
			this.rbAll.Location = new System.Drawing.Point(5, 23);
			this.rbAll.Name = "rbAll";
			this.rbAll.Properties.Caption = "All rows";
			this.rbAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style3;
			this.rbAll.Properties.RadioGroupIndex = 0;
			this.rbAll.Size = new System.Drawing.Size(290, 19);
			this.rbAll.TabIndex = 0;
			this.rbAll.TabStop = false;
			this.btOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(115, 165);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(75, 23);
			this.btOK.TabIndex = 4;
			this.btOK.Text = "OK";
			this.btCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(196, 165);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 5;
			this.btCancel.Text = "Cancel";
			this.label2.Location = new System.Drawing.Point(117, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(4, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = ")";
			this.AcceptButton = this.btOK;
			this.AccessibleName = "Query properties";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(283, 200);
			this.Controls.Add(this.gbxSelectMode);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QueryPropertiesMSSQLFormCE";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Properties";
			((System.ComponentModel.ISupportInitialize)(this.gbxSelectMode)).EndInit();
			this.gbxSelectMode.ResumeLayout(false);
			this.gbxSelectMode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbxTopRows.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbTop.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rbNone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbDistinct.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbAll.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
