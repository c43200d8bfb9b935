/*
 * Edits the SELECT mode and the TOP row count of a query held in a UnionSubQuery. LoadProps reads
 * the select expression's SelectMode and its extender's Top part into the controls and caches both
 * objects. CheckCanClose test-parses the count, and SaveProps writes the controls back into the
 * cached objects.
 */
using System;
using System.Windows.Forms;


namespace CyviNix.SyveVio
{
	public class QueryPropertiesMSSQLCEForm : BasePropertiesForm
	{
		/// <summary>
		/// Set by LoadProps and used again by SaveProps, so LoadProps has to run first.
		/// </summary>
		private UnionSubQuery fUnionSubQuery;

		private SQLSubQuerySelectExpression fSelectExpression;

		private MSSQLSubQuerySelectExpressionExtender fExtender;

		private Label fCloseParenLabel;

		private System.ComponentModel.IContainer components;

		private CheckBox fTopRowsCheck;

		private TextBox fTopRowsEdit;

		private Button fOKButton;

		private Button fCancelButton;

		private GroupBox fSelectModeGroup;

		private RadioButton fAllRadioButton;

		private RadioButton fDistinctRadioButton;

		private RadioButton fDefaultRadioButton;

		private GroupBox fTopRowsGroup;

		public QueryPropertiesMSSQLCEForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);
			fTopRowsCheck.CheckedChanged += new EventHandler(TopRowsCheckChanged);
		}

		protected override void Dispose(bool disposing)
		{
			fTopRowsCheck.CheckedChanged -= new EventHandler(TopRowsCheckChanged);
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void LoadProps()
		{
			base.LoadProps();
			// Throws InvalidCastException unless the edited object is a UnionSubQuery, and the
			// extender cast below throws unless it is an MSSQLSubQuerySelectExpressionExtender.
			fUnionSubQuery = (UnionSubQuery)InternalObject;
			fSelectExpression = fUnionSubQuery.QueryAST;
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
					// Any other mode type also shows as default, and SaveProps then stores null in
					// its place.
					fDefaultRadioButton.Checked = true;
				}
			}
			else
			{
				fDefaultRadioButton.Checked = true;
			}
			fExtender = (MSSQLSubQuerySelectExpressionExtender)fSelectExpression.Extender;
			fTopRowsCheck.Checked = fExtender.Top != null;
			if (fExtender.Top != null)
			{
				string topRows = ((SQLSubQueryTopRows)fExtender.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
				// SaveProps wraps the text in parentheses, so one outer pair is stripped here to
				// show the bare count: "(10)" becomes "10".
				if (topRows.StartsWith("(") && topRows.EndsWith(")"))
				{
					topRows = topRows.Substring(1, topRows.Length - 2);
				}
				fTopRowsEdit.Text = topRows;
			}
			// Called directly because setting Checked raises CheckedChanged only when the value
			// changes, which would otherwise leave the edit's Enabled state stale.
			TopRowsCheckChanged(this, System.EventArgs.Empty);
		}

		protected override void SaveProps()
		{
			base.SaveProps();
			if (fAllRadioButton.Checked)
			{
				fSelectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			}
			else if (fDistinctRadioButton.Checked)
			{
				fSelectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			}
			else
			{
				fSelectExpression.SelectMode = null;
			}
			if (fTopRowsCheck.Checked)
			{
				// The fresh part becomes Top when there is none or its type differs. Otherwise it
				// is passed to Assign and the existing object is kept.
				SQLSubQueryTopPart sQLSubQueryTopPart = new SQLSubQueryTopRows(SQLContext);
				if (fExtender.Top == null)
				{
					fExtender.Top = sQLSubQueryTopPart;
				}
				else if (fExtender.Top.GetType() != sQLSubQueryTopPart.GetType())
				{
					fExtender.Top = sQLSubQueryTopPart;
				}
				else
				{
					fExtender.Top.Assign(sQLSubQueryTopPart);
				}
				((SQLSubQueryTopRows)fExtender.Top).Count = SQLContext.ParseExpression("(" + fTopRowsEdit.Text + ")");
			}
			else if (fExtender.Top != null)
			{
				fExtender.Top.Dispose();
				fExtender.Top = null;
			}
		}

		protected override void CheckCanClose()
		{
			base.CheckCanClose();
			if (fTopRowsCheck.Checked)
			{
				// The result is discarded, so text the parser rejects raises its exception here.
				SQLContext.ParseExpression(fTopRowsEdit.Text);
			}
		}

		private void TopRowsCheckChanged(object sender, System.EventArgs e)
		{
			fTopRowsEdit.Enabled = fTopRowsCheck.Checked;
		}

		/// <summary>
		/// The count box starts at "10", and LoadProps replaces that only when a Top part exists.
		/// </summary>
		private void InitializeComponent()
		{
			this.fTopRowsCheck = new CheckBox();
			this.fTopRowsEdit = new TextBox();
			this.fOKButton = new Button();
			this.fCancelButton = new Button();
			this.fSelectModeGroup = new GroupBox();
			this.fAllRadioButton = new RadioButton();
			this.fDistinctRadioButton = new RadioButton();
			this.fDefaultRadioButton = new RadioButton();
			this.fTopRowsGroup = new GroupBox();
			this.fCloseParenLabel = new Label();
			this.fSelectModeGroup.SuspendLayout();
			this.fTopRowsGroup.SuspendLayout();
			this.SuspendLayout();
			this.fTopRowsCheck.AutoSize = true;
			this.fTopRowsCheck.Location = new System.Drawing.Point(9, 15);
			this.fTopRowsCheck.Name = "fTopRowsCheck";
			this.fTopRowsCheck.Size = new System.Drawing.Size(54, 17);
			this.fTopRowsCheck.TabIndex = 0;
			this.fTopRowsCheck.Text = "Records:";
			this.fTopRowsCheck.UseVisualStyleBackColor = true;
			this.fTopRowsEdit.Location = new System.Drawing.Point(69, 13);
			this.fTopRowsEdit.Name = "fTopRowsEdit";
			this.fTopRowsEdit.Size = new System.Drawing.Size(63, 20);
			this.fTopRowsEdit.TabIndex = 1;
			this.fTopRowsEdit.Text = "10";
			this.fOKButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.fOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.fOKButton.Location = new System.Drawing.Point(104, 165);
			this.fOKButton.Name = "fOKButton";
			this.fOKButton.Size = new System.Drawing.Size(75, 23);
			this.fOKButton.TabIndex = 4;
			this.fOKButton.Text = "OK";
			this.fOKButton.UseVisualStyleBackColor = true;
			this.fCancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.fCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.fCancelButton.Location = new System.Drawing.Point(185, 165);
			this.fCancelButton.Name = "fCancelButton";
			this.fCancelButton.Size = new System.Drawing.Size(75, 23);
			this.fCancelButton.TabIndex = 5;
			this.fCancelButton.Text = "开关";
			this.fCancelButton.UseVisualStyleBackColor = true;
			this.fSelectModeGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fSelectModeGroup.Controls.Add(this.fAllRadioButton);
			this.fSelectModeGroup.Controls.Add(this.fDistinctRadioButton);
			this.fSelectModeGroup.Controls.Add(this.fDefaultRadioButton);
			this.fSelectModeGroup.Location = new System.Drawing.Point(12, 12);
			this.fSelectModeGroup.Name = "fSelectModeGroup";
			this.fSelectModeGroup.Size = new System.Drawing.Size(248, 90);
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
			this.fTopRowsGroup.Controls.Add(this.fCloseParenLabel);
			this.fTopRowsGroup.Controls.Add(this.fTopRowsEdit);
			this.fTopRowsGroup.Controls.Add(this.fTopRowsCheck);
			this.fTopRowsGroup.Location = new System.Drawing.Point(12, 108);
			this.fTopRowsGroup.Name = "fTopRowsGroup";
			this.fTopRowsGroup.Size = new System.Drawing.Size(248, 41);
			this.fTopRowsGroup.TabIndex = 1;
			this.fTopRowsGroup.TabStop = false;
			this.fCloseParenLabel.AutoSize = true;
			this.fCloseParenLabel.Location = new System.Drawing.Point(138, 16);
			this.fCloseParenLabel.Name = "label1";
			this.fCloseParenLabel.Size = new System.Drawing.Size(10, 13);
			this.fCloseParenLabel.TabIndex = 2;
			this.fCloseParenLabel.Text = ")";
			this.AcceptButton = this.fOKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.fCancelButton;
			this.ClientSize = new System.Drawing.Size(272, 200);
			this.Controls.Add(this.fTopRowsGroup);
			this.Controls.Add(this.fSelectModeGroup);
			this.Controls.Add(this.fCancelButton);
			this.Controls.Add(this.fOKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QueryPropertiesDialog";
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
	}
}
