/*
 * Dialog that edits a DB2 union subquery's select mode (ALL, DISTINCT or not set) and its FETCH
 * FIRST row count. LoadProps treats InternalObject as a UnionSubQuery, takes its QueryAST and the
 * DB2 extender, and copies their state into the radio buttons, check box and text box. SaveProps
 * writes the controls back, disposing the nodes it replaces or removes. CheckCanClose rejects a
 * non-integer count, and the check box handler keeps the text box enabled only while FETCH FIRST
 * is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// UI for DB2 
	/// </summary>
	public class QueryPropertiesDB2Form : BasePropertiesForm
	{
		/// <summary>
		/// Union subquery.
		/// </summary>
		private UnionSubQuery unionSubQuery;
		/// <summary>
		/// Sub-query.
		/// </summary>
		private SQLSubQuerySelectExpression subQuery;
		/// <summary>
		/// DB2 sub-query extender.
		/// </summary>
		private DB2SubQuerySelectExpressionExtender extender;
		#region Designer

        private IContainer components;
        private Button btnOk;
        private GroupBox resultGroup;
        private RadioButton rbAll;
        private RadioButton rbDistinct;
        private RadioButton rbNotSet;
        private GroupBox groupBox1;
        private CheckBox cbxUseFirst;
        private TextBox txtFirst;
		private System.Windows.Forms.Button btnCancel;

        #endregion
		/// <summary>
		/// Constructor.
		/// </summary>
		public QueryPropertiesDB2Form()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);
			// The handler is attached after InitializeComponent because the check box exists only
			// from then on.
			this.cbxUseFirst.CheckedChanged += new EventHandler(this.cbxUseFirst_CheckedChanged);
		}
		/// <summary>
		/// Dispose.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The handler is detached before the base disposal so the form no longer holds a
			// subscription on its own check box.
			this.cbxUseFirst.CheckedChanged -= new EventHandler(this.cbxUseFirst_CheckedChanged);
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Load props.
		/// </summary>
		protected override void LoadProps()
		{
			base.LoadProps();
			// These casts throw InvalidCastException unless InternalObject is a UnionSubQuery and
			// its extender is the DB2 extender.
			this.unionSubQuery = (UnionSubQuery)InternalObject;
			this.subQuery = this.unionSubQuery.QueryAST;
			this.extender = (DB2SubQuerySelectExpressionExtender)this.subQuery.Extender;

            // A null select mode and any mode that is neither All nor Distinct both display as Not
            // set.
            if (this.subQuery.SelectMode != null)
            {
            	if (this.subQuery.SelectMode is SQLSubQuerySelectModeAll)
            	{
					this.rbAll.Checked = true;
            	}
            	else
            	{
					if (this.subQuery.SelectMode is SQLSubQuerySelectModeDistinct)
					{
						this.rbDistinct.Checked = true;
					}
					else
					{
						this.rbNotSet.Checked = true;
					}
            	}
            }
			else
            {
                this.rbNotSet.Checked = true;
            }
            if (this.extender.FetchFirst != null)
            {
                this.cbxUseFirst.Checked = true;
                // The count expression is rendered back to SQL text with the context's builder, so
                // the box shows the expression as SQL.
                this.txtFirst.Text = this.extender.FetchFirst.Count.SimpleSQL(this.SQLContext.SQLBuilderExpression);
            }
            else
            {
                this.cbxUseFirst.Checked = false;
            }
		    // This is called directly because assigning Checked raises CheckedChanged only when
		    // the value changes, and the text box's enabled state must still match on load.
		    this.cbxUseFirst_CheckedChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Save props.
		/// </summary>
		protected override void SaveProps()
		{
			base.SaveProps();
			if (this.cbxUseFirst.Checked)
			{
				// An existing FetchFirst node is reused; only its Count is replaced, and the old
				// count is disposed first.
				if (this.extender.FetchFirst == null)
				{
					this.extender.FetchFirst = new SQLFetchFirst(this.SQLContext);
				}
				if (this.extender.FetchFirst.Count != null)
				{
					this.extender.FetchFirst.Count.Dispose();
				}
				this.extender.FetchFirst.Count = this.SQLContext.ParseExpression(this.txtFirst.Text);
			}
			else
			{
				// Unchecking FETCH FIRST disposes the whole node and clears the extender's
				// reference.
				if (this.extender.FetchFirst != null)
				{
					this.extender.FetchFirst.Dispose();
					this.extender.FetchFirst = null;
				}
			}
			// The old select mode is always disposed and cleared, so Not set saves null, and a
			// mode other than All or Distinct that was loaded is dropped.
			if (this.subQuery.SelectMode != null)
			{
				this.subQuery.SelectMode.Dispose();
				this.subQuery.SelectMode = null;
			}
			if (this.rbDistinct.Checked)
			{
				this.subQuery.SelectMode = new SQLSubQuerySelectModeDistinct(this.SQLContext);
			}
			else
            {
                if (this.rbAll.Checked)
                {
                    this.subQuery.SelectMode = new SQLSubQuerySelectModeAll(this.SQLContext);
                }
            }
		}
		/// <summary>
		/// CheckCanClose.
		/// </summary>
        protected override void CheckCanClose()
        {
            base.CheckCanClose();
            if (this.cbxUseFirst.Checked)
            {
				// int.Parse throws for text such as "abc" or "5.5"; the parsed value is discarded
				// and only the exception matters.
				int.Parse(this.txtFirst.Text);
            }
        }
		/// <summary>
		/// Handler.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void cbxUseFirst_CheckedChanged(object sender, EventArgs e)
        {
            this.txtFirst.Enabled = this.cbxUseFirst.Checked;
        }
		/// <summary>
		/// Designer.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.resultGroup = new System.Windows.Forms.GroupBox();
			this.rbAll = new System.Windows.Forms.RadioButton();
			this.rbDistinct = new System.Windows.Forms.RadioButton();
			this.rbNotSet = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtFirst = new System.Windows.Forms.TextBox();
			this.cbxUseFirst = new System.Windows.Forms.CheckBox();
			this.resultGroup.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(156, 178);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(237, 178);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// resultGroup
			// 
			this.resultGroup.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.resultGroup.Controls.Add(this.rbAll);
			this.resultGroup.Controls.Add(this.rbDistinct);
			this.resultGroup.Controls.Add(this.rbNotSet);
			this.resultGroup.Location = new System.Drawing.Point(12, 12);
			this.resultGroup.Name = "resultGroup";
			this.resultGroup.Size = new System.Drawing.Size(300, 92);
			this.resultGroup.TabIndex = 2;
			this.resultGroup.TabStop = false;
			this.resultGroup.Text = "Select mode";
			// 
			// rbAll
			// 
			this.rbAll.AutoSize = true;
			this.rbAll.Location = new System.Drawing.Point(16, 65);
			this.rbAll.Name = "rbAll";
			this.rbAll.Size = new System.Drawing.Size(44, 17);
			this.rbAll.TabIndex = 2;
			this.rbAll.TabStop = true;
			this.rbAll.Text = "ALL";
			this.rbAll.UseVisualStyleBackColor = true;
			// 
			// rbDistinct
			// 
			this.rbDistinct.AutoSize = true;
			this.rbDistinct.Location = new System.Drawing.Point(16, 42);
			this.rbDistinct.Name = "rbDistinct";
			this.rbDistinct.Size = new System.Drawing.Size(75, 17);
			this.rbDistinct.TabIndex = 1;
			this.rbDistinct.TabStop = true;
			this.rbDistinct.Text = "DISTINCT";
			this.rbDistinct.UseVisualStyleBackColor = true;
			// 
			// rbNotSet
			// 
			this.rbNotSet.AutoSize = true;
			this.rbNotSet.Location = new System.Drawing.Point(16, 19);
			this.rbNotSet.Name = "rbNotSet";
			this.rbNotSet.Size = new System.Drawing.Size(59, 17);
			this.rbNotSet.TabIndex = 0;
			this.rbNotSet.TabStop = true;
			this.rbNotSet.Text = "Not set";
			this.rbNotSet.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.txtFirst);
			this.groupBox1.Controls.Add(this.cbxUseFirst);
			this.groupBox1.Location = new System.Drawing.Point(12, 110);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(300, 48);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// txtFirst
			// 
			this.txtFirst.Location = new System.Drawing.Point(117, 17);
			this.txtFirst.Name = "txtFirst";
			this.txtFirst.Size = new System.Drawing.Size(64, 20);
			this.txtFirst.TabIndex = 1;
			// 
			// cbxUseFirst
			// 
			this.cbxUseFirst.AutoSize = true;
			this.cbxUseFirst.Location = new System.Drawing.Point(16, 19);
			this.cbxUseFirst.Name = "cbxUseFirst";
			this.cbxUseFirst.Size = new System.Drawing.Size(95, 17);
			this.cbxUseFirst.TabIndex = 0;
			this.cbxUseFirst.Text = "FETCH FIRST";
			this.cbxUseFirst.UseVisualStyleBackColor = true;
			// 
			// QueryPropertiesDB2Form
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(324, 213);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.resultGroup);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QueryPropertiesForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Query properties";
			this.resultGroup.ResumeLayout(false);
			this.resultGroup.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
