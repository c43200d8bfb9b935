/*
 * Edits the SELECT mode of a union's select expression and the LIMIT and OFFSET of its root
 * query's select statement. LoadProps caches these objects and the statement's extender, then
 * fills the controls. CheckCanClose test-parses the numbers. SaveProps rebuilds the mode and then
 * keeps, replaces or removes the limit part so that it matches the two check boxes. The
 * CheckedChanged handlers leave OFFSET usable only while LIMIT is checked.
 */
using System;
using System.Windows.Forms;


namespace CyviNix.SyveVio
{
	public class QueryPropertiesSQLiteForm : BasePropertiesForm
	{
		private System.ComponentModel.IContainer components;

		private UnionSubQuery fUnionSubQuery;

		private SQLSubQuerySelectExpression fSelectExpression;

		/// <summary>
		/// The limit is stored on the root statement's extender, not on the union's select
		/// expression, so both objects are cached.
		/// </summary>
		private SubQuery fRootQuery;

		private SQLSubSelectStatement fSubSelectStatement;

		private SQLiteSubSelectStatementExtender fExtender;

		private CheckBox fLimitCheck;

		private CheckBox fOffsetCheck;

		private Button fOKButton;

		private Button fCancelButton;

		private GroupBox fSelectModeGroup;

		private RadioButton fAllRadioButton;

		private RadioButton fDistinctRadioButton;

		private RadioButton fDefaultRadioButton;

		private TextBox fLimitEdit;

		private TextBox fOffsetEdit;

		private GroupBox fTopRowsGroup;

		public QueryPropertiesSQLiteForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);
			fLimitCheck.CheckedChanged += new EventHandler(LimitCheckChanged);
			fOffsetCheck.CheckedChanged += new EventHandler(OffsetCheckChanged);
		}

		protected override void Dispose(bool disposing)
		{
			fLimitCheck.CheckedChanged -= new EventHandler(LimitCheckChanged);
			fOffsetCheck.CheckedChanged -= new EventHandler(OffsetCheckChanged);
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both edit boxes start empty, so checking LIMIT without typing a number makes int.Parse
		/// in CheckCanClose throw FormatException.
		/// </summary>
		private void InitializeComponent()
		{
			this.fLimitCheck = new CheckBox();
			this.fOffsetCheck = new CheckBox();
			this.fOKButton = new Button();
			this.fCancelButton = new Button();
			this.fSelectModeGroup = new GroupBox();
			this.fAllRadioButton = new RadioButton();
			this.fDistinctRadioButton = new RadioButton();
			this.fDefaultRadioButton = new RadioButton();
			this.fTopRowsGroup = new GroupBox();
			this.fLimitEdit = new TextBox();
			this.fOffsetEdit = new TextBox();
			this.fSelectModeGroup.SuspendLayout();
			this.fTopRowsGroup.SuspendLayout();
			this.SuspendLayout();
			this.fLimitCheck.AutoSize = true;
			this.fLimitCheck.Location = new System.Drawing.Point(9, 15);
			this.fLimitCheck.Name = "fLimitCheck";
			this.fLimitCheck.Size = new System.Drawing.Size(54, 17);
			this.fLimitCheck.TabIndex = 0;
			this.fLimitCheck.Text = "LIMIT:";
			this.fLimitCheck.UseVisualStyleBackColor = true;
			this.fOffsetCheck.AutoSize = true;
			this.fOffsetCheck.Location = new System.Drawing.Point(137, 15);
			this.fOffsetCheck.Name = "fOffsetCheck";
			this.fOffsetCheck.Size = new System.Drawing.Size(67, 17);
			this.fOffsetCheck.TabIndex = 2;
			this.fOffsetCheck.Text = "OFFSET:";
			this.fOffsetCheck.UseVisualStyleBackColor = true;
			this.fOKButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.fOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.fOKButton.Location = new System.Drawing.Point(155, 168);
			this.fOKButton.Name = "fOKButton";
			this.fOKButton.Size = new System.Drawing.Size(75, 23);
			this.fOKButton.TabIndex = 2;
			this.fOKButton.Text = "OK";
			this.fOKButton.UseVisualStyleBackColor = true;
			this.fCancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.fCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.fCancelButton.Location = new System.Drawing.Point(236, 168);
			this.fCancelButton.Name = "fCancelButton";
			this.fCancelButton.Size = new System.Drawing.Size(75, 23);
			this.fCancelButton.TabIndex = 3;
			this.fCancelButton.Text = "开关";
			this.fCancelButton.UseVisualStyleBackColor = true;
			this.fSelectModeGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fSelectModeGroup.Controls.Add(this.fAllRadioButton);
			this.fSelectModeGroup.Controls.Add(this.fDistinctRadioButton);
			this.fSelectModeGroup.Controls.Add(this.fDefaultRadioButton);
			this.fSelectModeGroup.Location = new System.Drawing.Point(12, 12);
			this.fSelectModeGroup.Name = "fSelectModeGroup";
			this.fSelectModeGroup.Size = new System.Drawing.Size(299, 90);
			this.fSelectModeGroup.TabIndex = 0;
			this.fSelectModeGroup.TabStop = false;
			this.fSelectModeGroup.Text = "SELECT mode";
			this.fAllRadioButton.AutoSize = true;
			this.fAllRadioButton.Location = new System.Drawing.Point(9, 65);
			this.fAllRadioButton.Name = "fAllRadioButton";
			this.fAllRadioButton.Size = new System.Drawing.Size(44, 17);
			this.fAllRadioButton.TabIndex = 2;
			this.fAllRadioButton.TabStop = true;
			this.fAllRadioButton.Text = "ALL";
			this.fAllRadioButton.UseVisualStyleBackColor = true;
			this.fDistinctRadioButton.AutoSize = true;
			this.fDistinctRadioButton.Location = new System.Drawing.Point(9, 42);
			this.fDistinctRadioButton.Name = "fDistinctRadioButton";
			this.fDistinctRadioButton.Size = new System.Drawing.Size(75, 17);
			this.fDistinctRadioButton.TabIndex = 1;
			this.fDistinctRadioButton.TabStop = true;
			this.fDistinctRadioButton.Text = "DISTINCT";
			this.fDistinctRadioButton.UseVisualStyleBackColor = true;
			this.fDefaultRadioButton.Location = new System.Drawing.Point(9, 19);
			this.fDefaultRadioButton.Name = "fDefaultRadioButton";
			this.fDefaultRadioButton.Size = new System.Drawing.Size(178, 17);
			this.fDefaultRadioButton.TabIndex = 0;
			this.fDefaultRadioButton.TabStop = true;
			this.fDefaultRadioButton.Text = "SELECT TOP (MSSQL default)";
			this.fDefaultRadioButton.UseVisualStyleBackColor = true;
			this.fTopRowsGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fTopRowsGroup.Controls.Add(this.fLimitEdit);
			this.fTopRowsGroup.Controls.Add(this.fOffsetEdit);
			this.fTopRowsGroup.Controls.Add(this.fOffsetCheck);
			this.fTopRowsGroup.Controls.Add(this.fLimitCheck);
			this.fTopRowsGroup.Location = new System.Drawing.Point(12, 108);
			this.fTopRowsGroup.Name = "fTopRowsGroup";
			this.fTopRowsGroup.Size = new System.Drawing.Size(299, 43);
			this.fTopRowsGroup.TabIndex = 1;
			this.fTopRowsGroup.TabStop = false;
			this.fLimitEdit.Location = new System.Drawing.Point(69, 13);
			this.fLimitEdit.Name = "fLimitEdit";
			this.fLimitEdit.Size = new System.Drawing.Size(52, 20);
			this.fLimitEdit.TabIndex = 1;
			this.fOffsetEdit.Location = new System.Drawing.Point(210, 13);
			this.fOffsetEdit.Name = "fOffsetEdit";
			this.fOffsetEdit.Size = new System.Drawing.Size(52, 20);
			this.fOffsetEdit.TabIndex = 3;
			this.AcceptButton = this.fOKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.fCancelButton;
			this.ClientSize = new System.Drawing.Size(323, 203);
			this.Controls.Add(this.fTopRowsGroup);
			this.Controls.Add(this.fSelectModeGroup);
			this.Controls.Add(this.fCancelButton);
			this.Controls.Add(this.fOKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QueryPropertiesSQLiteForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Query properties";
			this.fSelectModeGroup.ResumeLayout(false);
			this.fSelectModeGroup.PerformLayout();
			this.fTopRowsGroup.ResumeLayout(false);
			this.fTopRowsGroup.PerformLayout();
			this.ResumeLayout(false);
		}

		protected override void LoadProps()
		{
			base.LoadProps();
			// The casts here throw InvalidCastException unless the object is a UnionSubQuery and
			// the extender is a SQLiteSubSelectStatementExtender.
			fUnionSubQuery = (UnionSubQuery)InternalObject;
			fSelectExpression = fUnionSubQuery.QueryAST;
			fRootQuery = fUnionSubQuery.RootQuery;
			fSubSelectStatement = fRootQuery.SubQueryAST;
			fExtender = (SQLiteSubSelectStatementExtender)fSubSelectStatement.Extender;
			if (fSelectExpression.SelectMode != null)
			{
				if (fSelectExpression.SelectMode is SQLSubQuerySelectModeAll)
				{
					fAllRadioButton.Checked = true;
				}
				else if (fSelectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
				{
					fDistinctRadioButton.Checked = true;
				}
				else
				{
					fDefaultRadioButton.Checked = true;
				}
			}
			else
			{
				fDefaultRadioButton.Checked = true;
			}
			if (fExtender.Limit != null)
			{
				// Both SQLLimitOffset and SQLOffsetLimit carry an offset, so either one checks
				// both boxes, and any other limit type shows LIMIT only.
				if (fExtender.Limit is SQLLimitOffset)
				{
					fLimitCheck.Checked = true;
					fLimitEdit.Text = fExtender.Limit.Limit.ToString();
					fOffsetCheck.Checked = true;
					fOffsetEdit.Text = ((SQLLimitOffset)fExtender.Limit).Offset.ToString();
				}
				else if (fExtender.Limit is SQLOffsetLimit)
				{
					fLimitCheck.Checked = true;
					fLimitEdit.Text = fExtender.Limit.Limit.ToString();
					fOffsetCheck.Checked = true;
					fOffsetEdit.Text = ((SQLOffsetLimit)fExtender.Limit).Offset.ToString();
				}
				else
				{
					fLimitCheck.Checked = true;
					fLimitEdit.Text = fExtender.Limit.Limit.ToString();
					fOffsetCheck.Checked = false;
					fOffsetEdit.Text = string.Empty;
				}
			}
			else
			{
				fLimitCheck.Checked = false;
				fOffsetCheck.Checked = false;
			}
			// Called directly because setting Checked raises no event when the value is unchanged,
			// which would leave the edits' Enabled states stale.
			LimitCheckChanged(this, System.EventArgs.Empty);
			OffsetCheckChanged(this, System.EventArgs.Empty);
		}

		protected override void SaveProps()
		{
			base.SaveProps();
			if (fSelectExpression.SelectMode != null)
			{
				// The old mode is always disposed first, and the default button leaves it null.
				fSelectExpression.SelectMode.Dispose();
				fSelectExpression.SelectMode = null;
			}
			if (fDistinctRadioButton.Checked)
			{
				fSelectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			}
			else if (fAllRadioButton.Checked)
			{
				fSelectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			}
			if (fLimitCheck.Checked)
			{
				// Discards the existing part when its kind disagrees with the OFFSET box. For
				// example, an SQLLimit with OFFSET now checked is disposed and replaced below by a
				// new SQLLimitOffset, while an SQLOffsetLimit with OFFSET checked is kept.
				if (fExtender.Limit != null && ((fOffsetCheck.Checked && (!(fExtender.Limit is SQLLimitOffset) && !(fExtender.Limit is SQLOffsetLimit))) || (!fOffsetCheck.Checked && (fExtender.Limit is SQLLimitOffset || fExtender.Limit is SQLOffsetLimit))))
				{
					fExtender.Limit.Dispose();
					fExtender.Limit = null;
				}
				if (fExtender.Limit == null)
				{
					if (fOffsetCheck.Checked)
					{
						fExtender.Limit = new SQLLimitOffset(SQLContext);
					}
					else
					{
						fExtender.Limit = new SQLLimit(SQLContext);
					}
				}
				// int.Parse throws FormatException for empty or non-numeric text and
				// OverflowException outside the Int32 range.
				fExtender.Limit.Limit = int.Parse(fLimitEdit.Text);
				if (fOffsetCheck.Checked)
				{
					if (fExtender.Limit is SQLLimitOffset)
					{
						((SQLLimitOffset)fExtender.Limit).Offset = int.Parse(fOffsetEdit.Text);
					}
					else
					{
						((SQLOffsetLimit)fExtender.Limit).Offset = int.Parse(fOffsetEdit.Text);
					}
				}
			}
			else if (fExtender.Limit != null)
			{
				// Unchecking LIMIT removes the whole part, offset included, whatever the OFFSET
				// box shows.
				fExtender.Limit.Dispose();
				fExtender.Limit = null;
			}
		}

		protected override void CheckCanClose()
		{
			base.CheckCanClose();
			if (fLimitCheck.Checked)
			{
				// Performs the same parses as SaveProps with the results discarded, so bad numbers
				// raise their exception here. OFFSET is parsed only when LIMIT is also checked.
				int.Parse(fLimitEdit.Text);
				if (fOffsetCheck.Checked)
				{
					int.Parse(fOffsetEdit.Text);
				}
			}
		}

		private void LimitCheckChanged(object sender, System.EventArgs e)
		{
			fLimitEdit.Enabled = fLimitCheck.Checked;
			// OFFSET is disabled while LIMIT is off, and its edit box needs both boxes checked.
			fOffsetCheck.Enabled = fLimitCheck.Checked;
			fOffsetEdit.Enabled = (fLimitCheck.Checked && fOffsetCheck.Checked);
		}

		private void OffsetCheckChanged(object sender, System.EventArgs e)
		{
			fOffsetEdit.Enabled = (fLimitCheck.Checked && fOffsetCheck.Checked);
		}
	}
}
