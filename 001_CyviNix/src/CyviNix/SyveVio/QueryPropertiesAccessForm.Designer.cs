using System;
using System.Windows.Forms;
using System.ComponentModel;

using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	public class QueryPropertiesAccessForm : BasePropertiesForm
	{
		private UnionSubQuery qp_UnionSelectSubQuery;
		private SQLSubQuerySelectExpression qp_tmpExpression;
		private AccessSubQuerySelectExpressionExtender qp_ext;

		public QueryPropertiesAccessForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);

			qp_cbTopNoName.CheckedChanged += new System.EventHandler(qp_cbTopNoName_CheckedChanged);
			qp_cbNewTable.CheckedChanged += new System.EventHandler(qp_cbNewTable_CheckedChanged);
		}

		protected override void Dispose(bool disposing)
		{
			qp_cbTopNoName.CheckedChanged -= new System.EventHandler(qp_cbTopNoName_CheckedChanged);
			qp_cbNewTable.CheckedChanged -= new System.EventHandler(qp_cbNewTable_CheckedChanged);

			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		protected override void LoadProps()
		{
			base.LoadProps();

			qp_UnionSelectSubQuery = (UnionSubQuery)InternalObject;
			qp_tmpExpression = qp_UnionSelectSubQuery.QueryAST;

			if (qp_tmpExpression.SelectMode != null)
			{
				if (qp_tmpExpression.SelectMode is SQLSubQuerySelectModeAll)
					qp_cbmAll.Checked = true;
				else if (qp_tmpExpression.SelectMode is SQLSubQuerySelectModeDistinct)
					qp_rbDistinct.Checked = true;
				else if (qp_tmpExpression.SelectMode is SQLSubQuerySelectModeDistinctRow)
					qp_rbDistinctRow.Checked = true;
				else
					qp_rbUndefined.Checked = true;
			}
			else
				qp_rbUndefined.Checked = true;

			qp_ext = (AccessSubQuerySelectExpressionExtender)qp_tmpExpression.Extender;
			qp_cbTopNoName.Checked = !(qp_ext.Top == null);
			if (qp_ext.Top != null)
			{
				qp_cbPercent.Checked = (qp_ext.Top is SQLSubQueryTopPercent);
				if (qp_cbPercent.Checked)
					qp_txTopValue.Text = ((SQLSubQueryTopPercent)qp_ext.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
				else
					qp_txTopValue.Text = ((SQLSubQueryTopRows)qp_ext.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
			}

			qp_cbTopNoName_CheckedChanged(this, EventArgs.Empty);

			if (!SQLContext.SyntaxProvider.DenyIntoClause)
			{
				qp_cbNewTable.Checked = !(qp_ext.Into == null);
				if (qp_ext.Into != null)
					qp_txNewTable.Text = qp_ext.Into.SimpleSQL(SQLContext.SQLBuilderExpression);

				qp_cbNewTable_CheckedChanged(this, EventArgs.Empty);
			}
			else
				qp_gbNewTable.Enabled = false;
		}

		protected override void SaveProps()
		{
			base.SaveProps();

			if (qp_rbDistinct.Checked)
				qp_tmpExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			else if (qp_rbDistinctRow.Checked)
				qp_tmpExpression.SelectMode = new SQLSubQuerySelectModeDistinctRow(SQLContext);
			else if (qp_cbmAll.Checked)
				qp_tmpExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			else
				qp_tmpExpression.SelectMode = null;

			if (qp_cbTopNoName.Checked)
			{
        SQLSubQueryTopPart expTop;
        if (qp_cbPercent.Checked)
        {
			    SQLSubQueryTopPercent expTopPercent = new SQLSubQueryTopPercent(SQLContext);
          expTop = expTopPercent;
        }
        else
        {
			    SQLSubQueryTopRows expTopRows = new SQLSubQueryTopRows(SQLContext);
          expTop = expTopRows;
        }

		    if (qp_ext.Top == null)
          qp_ext.Top = expTop;
        else if (qp_ext.Top.GetType() != expTop.GetType())
          qp_ext.Top = expTop;
        else
          qp_ext.Top.Assign(expTop);


        if (qp_ext.Top is SQLSubQueryTopPercent)
				  ((SQLSubQueryTopPercent)qp_ext.Top).Count = SQLContext.ParseExpression(qp_txTopValue.Text);
			  else if (qp_ext.Top is SQLSubQueryTopRows)
				  ((SQLSubQueryTopRows)qp_ext.Top).Count = SQLContext.ParseExpression(qp_txTopValue.Text);
			}
			else
			{
				if (qp_ext.Top != null)
				{
					qp_ext.Top.Dispose();
					qp_ext.Top = null;
				}
			}
			// Into
			if (qp_ext.Into != null)
			{
				qp_ext.Into.Dispose();
				qp_ext.Into = null;
			}

			if (!SQLContext.SyntaxProvider.DenyIntoClause)
			{
				if (qp_cbNewTable.Checked)
					qp_ext.Into = SQLContext.ParseQualifiedNameQuoteIfNeed(qp_txNewTable.Text);
			}
		}

    protected override void CheckCanClose()
    {
      base.CheckCanClose();

      if (qp_cbTopNoName.Checked)
        SQLContext.ParseExpression(qp_txTopValue.Text);
    }

		void qp_cbTopNoName_CheckedChanged(object sender, System.EventArgs e)
		{
			qp_txTopValue.Enabled = qp_cbTopNoName.Checked;
			qp_cbPercent.Enabled = qp_cbTopNoName.Checked;
		}

		void qp_cbNewTable_CheckedChanged(object sender, System.EventArgs e)
		{
			qp_txNewTable.Enabled = qp_cbNewTable.Checked;
		}

		private Button qp_btnOk;
		private IContainer components = null;
		private Button qp_btnCancel;
		private GroupBox gbSelect;
		private RadioButton qp_rbUndefined;
		private RadioButton qp_rbDistinctRow;
		private RadioButton qp_rbDistinct;
		private RadioButton qp_cbmAll;
		private GroupBox qp_gbMaxCount;
		private CheckBox qp_cbPercent;
		private TextBox qp_txTopValue;
		private CheckBox qp_cbTopNoName;
    private GroupBox qp_gbNewTable;
    private TextBox qp_txNewTable;
    private CheckBox qp_cbNewTable;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      qp_btnOk = new Button();
      qp_btnCancel = new Button();
      gbSelect = new GroupBox();
      qp_cbmAll = new RadioButton();
      qp_rbDistinctRow = new RadioButton();
      qp_rbDistinct = new RadioButton();
      qp_rbUndefined = new RadioButton();
      qp_gbMaxCount = new GroupBox();
      qp_cbPercent = new CheckBox();
      qp_txTopValue = new TextBox();
      qp_cbTopNoName = new CheckBox();
      qp_gbNewTable = new GroupBox();
      qp_txNewTable = new TextBox();
      qp_cbNewTable = new CheckBox();
      gbSelect.SuspendLayout();
      qp_gbMaxCount.SuspendLayout();
      qp_gbNewTable.SuspendLayout();
      this.SuspendLayout();
      // 
      // qp_btnOk
      // 
      qp_btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      qp_btnOk.DialogResult = DialogResult.OK;
      qp_btnOk.Location = new System.Drawing.Point(225, 242);
      qp_btnOk.Name = "qp_btnOk";
      qp_btnOk.Size = new System.Drawing.Size(75, 23);
      qp_btnOk.TabIndex = 1;
      qp_btnOk.Text = "OK";
      qp_btnOk.UseVisualStyleBackColor = true;
      // 
      // qp_btnCancel
      // 
      qp_btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      qp_btnCancel.DialogResult = DialogResult.Cancel;
      qp_btnCancel.Location = new System.Drawing.Point(306, 242);
      qp_btnCancel.Name = "qp_btnCancel";
      qp_btnCancel.Size = new System.Drawing.Size(75, 23);
      qp_btnCancel.TabIndex = 0;
      qp_btnCancel.Text = "Cancel";
      qp_btnCancel.UseVisualStyleBackColor = true;
      // 
      // gbSelect
      // 
      gbSelect.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      gbSelect.Controls.Add(qp_cbmAll);
      gbSelect.Controls.Add(qp_rbDistinctRow);
      gbSelect.Controls.Add(qp_rbDistinct);
      gbSelect.Controls.Add(qp_rbUndefined);
      gbSelect.Location = new System.Drawing.Point(12, 12);
      gbSelect.Name = "gbSelect";
      gbSelect.Size = new System.Drawing.Size(369, 114);
      gbSelect.TabIndex = 2;
      gbSelect.TabStop = false;
      gbSelect.Text = "Execute Query As:";
      // 
      // qp_cbmAll
      // 
      qp_cbmAll.AutoSize = true;
      qp_cbmAll.Location = new System.Drawing.Point(9, 88);
      qp_cbmAll.Name = "qp_cbmAll";
      qp_cbmAll.Size = new System.Drawing.Size(44, 17);
      qp_cbmAll.TabIndex = 3;
      qp_cbmAll.TabStop = true;
      qp_cbmAll.Text = "All";
      qp_cbmAll.UseVisualStyleBackColor = true;
      // 
      // qp_rbDistinctRow
      // 
      qp_rbDistinctRow.AutoSize = true;
      qp_rbDistinctRow.Location = new System.Drawing.Point(9, 65);
      qp_rbDistinctRow.Name = "qp_rbDistinctRow";
      qp_rbDistinctRow.Size = new System.Drawing.Size(102, 17);
      qp_rbDistinctRow.TabIndex = 2;
      qp_rbDistinctRow.TabStop = true;
      qp_rbDistinctRow.Text = "Distinct row only";
      qp_rbDistinctRow.UseVisualStyleBackColor = true;
      // 
      // qp_rbDistinct
      // 
      qp_rbDistinct.AutoSize = true;
      qp_rbDistinct.Location = new System.Drawing.Point(9, 42);
      qp_rbDistinct.Name = "qp_rbDistinct";
      qp_rbDistinct.Size = new System.Drawing.Size(75, 17);
      qp_rbDistinct.TabIndex = 1;
      qp_rbDistinct.TabStop = true;
      qp_rbDistinct.Text = "Distinct row";
      qp_rbDistinct.UseVisualStyleBackColor = true;
      // 
      // qp_rbUndefined
      // 
      qp_rbUndefined.Location = new System.Drawing.Point(9, 19);
      qp_rbUndefined.Name = "qp_rbUndefined";
      qp_rbUndefined.Size = new System.Drawing.Size(178, 17);
      qp_rbUndefined.TabIndex = 0;
      qp_rbUndefined.TabStop = true;
      qp_rbUndefined.Text = "Execute whole table";
      qp_rbUndefined.UseVisualStyleBackColor = true;
      // 
      // qp_gbMaxCount
      // 
      qp_gbMaxCount.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      qp_gbMaxCount.Controls.Add(qp_cbPercent);
      qp_gbMaxCount.Controls.Add(qp_txTopValue);
      qp_gbMaxCount.Controls.Add(qp_cbTopNoName);
      qp_gbMaxCount.Location = new System.Drawing.Point(12, 132);
      qp_gbMaxCount.Name = "qp_gbMaxCount";
      qp_gbMaxCount.Size = new System.Drawing.Size(369, 48);
      qp_gbMaxCount.TabIndex = 3;
      qp_gbMaxCount.TabStop = false;
      // 
      // qp_cbPercent
      // 
      qp_cbPercent.AutoSize = true;
      qp_cbPercent.Location = new System.Drawing.Point(133, 19);
      qp_cbPercent.Name = "qp_cbPercent";
      qp_cbPercent.Size = new System.Drawing.Size(77, 17);
      qp_cbPercent.TabIndex = 6;
      qp_cbPercent.Text = "Percent";
      qp_cbPercent.UseVisualStyleBackColor = true;
      // 
      // qp_txTopValue
      // 
      qp_txTopValue.Location = new System.Drawing.Point(63, 17);
      qp_txTopValue.Name = "qp_txTopValue";
      qp_txTopValue.Size = new System.Drawing.Size(64, 20);
      qp_txTopValue.TabIndex = 5;
      qp_txTopValue.Text = "0";
      // 
      // qp_cbTopNoName
      // 
      qp_cbTopNoName.AutoSize = true;
      qp_cbTopNoName.Location = new System.Drawing.Point(9, 19);
      qp_cbTopNoName.Name = "qp_cbTopNoName";
      qp_cbTopNoName.Size = new System.Drawing.Size(48, 17);
      qp_cbTopNoName.TabIndex = 4;
      qp_cbTopNoName.Text = "TOP";
      qp_cbTopNoName.UseVisualStyleBackColor = true;
      // 
      // qp_gbNewTable
      // 
      qp_gbNewTable.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      qp_gbNewTable.Controls.Add(qp_txNewTable);
      qp_gbNewTable.Controls.Add(qp_cbNewTable);
      qp_gbNewTable.Location = new System.Drawing.Point(12, 186);
      qp_gbNewTable.Name = "qp_gbNewTable";
      qp_gbNewTable.Size = new System.Drawing.Size(369, 41);
      qp_gbNewTable.TabIndex = 5;
      qp_gbNewTable.TabStop = false;
      // 
      // qp_txNewTable
      // 
      qp_txNewTable.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      qp_txNewTable.Location = new System.Drawing.Point(67, 13);
      qp_txNewTable.Name = "qp_txNewTable";
      qp_txNewTable.Size = new System.Drawing.Size(296, 20);
      qp_txNewTable.TabIndex = 1;
      // 
      // qp_cbNewTable
      // 
      qp_cbNewTable.AutoSize = true;
      qp_cbNewTable.Location = new System.Drawing.Point(9, 15);
      qp_cbNewTable.Name = "qp_cbNewTable";
      qp_cbNewTable.Size = new System.Drawing.Size(52, 17);
      qp_cbNewTable.TabIndex = 0;
      qp_cbNewTable.Text = "Into";
      qp_cbNewTable.UseVisualStyleBackColor = true;
      // 
      // QueryPropertiesAccessForm
      // 
      this.AcceptButton = qp_btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = qp_btnCancel;
      this.ClientSize = new System.Drawing.Size(393, 277);
      this.Controls.Add(qp_gbNewTable);
      this.Controls.Add(qp_gbMaxCount);
      this.Controls.Add(gbSelect);
      this.Controls.Add(qp_btnCancel);
      this.Controls.Add(qp_btnOk);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "QueryPropertiesAccessForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Query Properties";
      gbSelect.ResumeLayout(false);
      gbSelect.PerformLayout();
      qp_gbMaxCount.ResumeLayout(false);
      qp_gbMaxCount.PerformLayout();
      qp_gbNewTable.ResumeLayout(false);
      qp_gbNewTable.PerformLayout();
      this.ResumeLayout(false);

		}

		#endregion
	}
}
