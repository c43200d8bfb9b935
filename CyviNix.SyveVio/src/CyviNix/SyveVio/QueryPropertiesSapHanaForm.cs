/*
 * Dialog that edits one union part's select mode and an optional top-rows count for SAP HANA.
 * LoadProps reads the select mode and the top clause from the union sub-query's own expression and
 * its extender, SaveProps writes them back, and CheckCanClose parses the count text. The count is
 * kept as SQL expression text, written with GetSQL and read back with SQLContext.ParseExpression,
 * so it need not be a plain integer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	public class QueryPropertiesSapHanaForm : CyviNix.SyveVio.BasePropertiesForm
	{
		private UnionSubQuery internalUnionSubQuery;
		private SQLSubQuerySelectExpression expression;
		private SapHanaSubQuerySelectExpressionExtender extender;
		private IContainer components;
		private Button okButton;
		private GroupBox distinctGroupBox;
		private RadioButton allRadioButton;
		private RadioButton distinctRadioButton;
		private RadioButton defaultRadioButton;
		private GroupBox limitGroupBox;
		private TextBox limitTextBox;
		private CheckBox topRowsCheckBox;
		private Button cancelButton;

		#region construction

		public QueryPropertiesSapHanaForm()
		{
			InitializeComponent();

			Helpers.Localizer.LocalizeForm(this);

			topRowsCheckBox.CheckedChanged += OnTopRowsCheckedChanged;
		}

		protected override void Dispose(bool disposing)
		{
			topRowsCheckBox.CheckedChanged -= OnTopRowsCheckedChanged;

			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		protected override void LoadProps()
		{
			base.LoadProps();

			internalUnionSubQuery = (UnionSubQuery)InternalObject;

			expression = internalUnionSubQuery.QueryAST;

			RightToLeft = internalUnionSubQuery.QueryBuilder.RightToLeft;
			RightToLeftLayout = internalUnionSubQuery.QueryBuilder.RightToLeftLayout;

			if (expression.SelectMode != null)
			{
				if (expression.SelectMode is SQLSubQuerySelectModeAll)
					allRadioButton.Checked = true;
				else if (expression.SelectMode is SQLSubQuerySelectModeDistinct)
					distinctRadioButton.Checked = true;
				else
					defaultRadioButton.Checked = true;
			}
			else
				defaultRadioButton.Checked = true;

			// The extender comes from this union part's own expression and must be a
			// SapHanaSubQuerySelectExpressionExtender, or the cast throws.
			extender = (SapHanaSubQuerySelectExpressionExtender)expression.Extender;
			topRowsCheckBox.Checked = extender.Top != null;

			// With no top clause the text box keeps its designer text; OnTopRowsCheckedChanged
			// below then disables it because the box is unticked.
			if (extender.Top != null)
			{
				limitTextBox.Text = ((SQLSubQueryTopRows)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
			}

			OnTopRowsCheckedChanged(this, EventArgs.Empty);
		}

		protected override void SaveProps()
		{
			base.SaveProps();

			// Any select mode other than ALL or DISTINCT is saved as null, so a mode of an unknown
			// type, shown as default, is dropped.
			if (allRadioButton.Checked)
				expression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			else if (distinctRadioButton.Checked)
				expression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			else
				expression.SelectMode = null;

			// A top object of the same type is updated in place through Assign; a missing one or
			// one of another type is replaced by the new SQLSubQueryTopRows, whose Count is then
			// set from the parsed text.
			if (topRowsCheckBox.Checked)
			{
				var newTop = new SQLSubQueryTopRows(SQLContext);
				if (extender.Top == null)
				{
					extender.Top = newTop;
				}
				else if (extender.Top.GetType() != newTop.GetType())
				{
					extender.Top = newTop;
				}
				else
				{
					extender.Top.Assign(newTop);
				}

				if (extender.Top is SQLSubQueryTopPercent)
				{
					((SQLSubQueryTopPercent)extender.Top).Count = SQLContext.ParseExpression(limitTextBox.Text);
				}
				else if (extender.Top is SQLSubQueryTopRows)
				{
					((SQLSubQueryTopRows)extender.Top).Count = SQLContext.ParseExpression(limitTextBox.Text);
				}
			}
			else
			{
				if (extender.Top != null)
				{
					extender.Top.Dispose();
					extender.Top = null;
				}
			}
		}

		protected override void CheckCanClose()
		{
			base.CheckCanClose();

			// Parses the count text with the same call SaveProps uses; the result is discarded.
			if (topRowsCheckBox.Checked)
			{
				SQLContext.ParseExpression(limitTextBox.Text);
			}
		}


		#region from Form

		private void InitializeComponent()
		{
			okButton = new Button();
			cancelButton = new Button();
			distinctGroupBox = new GroupBox();
			allRadioButton = new RadioButton();
			distinctRadioButton = new RadioButton();
			defaultRadioButton = new RadioButton();
			limitGroupBox = new GroupBox();
			limitTextBox = new TextBox();
			topRowsCheckBox = new CheckBox();
			distinctGroupBox.SuspendLayout();
			limitGroupBox.SuspendLayout();
			SuspendLayout();

			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(225, 172);
			okButton.Name = ResourceStrings.GetInternedString("", 60786);
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 1;
			okButton.Text = ResourceStrings.GetInternedString("", 57358);
			okButton.UseVisualStyleBackColor = true;

			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(306, 172);
			cancelButton.Name = ResourceStrings.GetInternedString("", 57788);
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 0;
			cancelButton.Text = ResourceStrings.GetInternedString("", 62456);
			cancelButton.UseVisualStyleBackColor = true;

			distinctGroupBox.Anchor =
				(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			distinctGroupBox.Controls.Add(allRadioButton);
			distinctGroupBox.Controls.Add(distinctRadioButton);
			distinctGroupBox.Controls.Add(defaultRadioButton);
			distinctGroupBox.Location = new Point(12, 12);
			distinctGroupBox.Name = ResourceStrings.GetInternedString("", 60045);
			distinctGroupBox.Size = new Size(369, 94);
			distinctGroupBox.TabIndex = 2;
			distinctGroupBox.TabStop = false;
			distinctGroupBox.Text = ResourceStrings.GetInternedString("", 62956);

			allRadioButton.AutoSize = true;
			allRadioButton.Location = new Point(9, 66);
			allRadioButton.Name = ResourceStrings.GetInternedString("", 57829);
			allRadioButton.Size = new Size(44, 17);
			allRadioButton.TabIndex = 3;
			allRadioButton.TabStop = true;
			allRadioButton.Text = ResourceStrings.GetInternedString("", 59682);
			allRadioButton.UseVisualStyleBackColor = true;

			distinctRadioButton.AutoSize = true;
			distinctRadioButton.Location = new Point(9, 42);
			distinctRadioButton.Name = ResourceStrings.GetInternedString("", 63149);
			distinctRadioButton.Size = new Size(75, 17);
			distinctRadioButton.TabIndex = 1;
			distinctRadioButton.TabStop = true;
			distinctRadioButton.Text = ResourceStrings.GetInternedString("", 58526);
			distinctRadioButton.UseVisualStyleBackColor = true;

			defaultRadioButton.Location = new Point(9, 19);
			defaultRadioButton.Name = ResourceStrings.GetInternedString("", 57677);
			defaultRadioButton.Size = new Size(178, 17);
			defaultRadioButton.TabIndex = 0;
			defaultRadioButton.TabStop = true;
			defaultRadioButton.Text = ResourceStrings.GetInternedString("", 61723);
			defaultRadioButton.UseVisualStyleBackColor = true;

			limitGroupBox.Anchor =
				(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			limitGroupBox.Controls.Add(limitTextBox);
			limitGroupBox.Controls.Add(topRowsCheckBox);
			limitGroupBox.Location = new Point(12, 112);
			limitGroupBox.Name = ResourceStrings.GetInternedString("", 62482);
			limitGroupBox.Size = new Size(369, 48);
			limitGroupBox.TabIndex = 3;
			limitGroupBox.TabStop = false;

			limitTextBox.Location = new Point(63, 17);
			limitTextBox.Name = ResourceStrings.GetInternedString("", 61142);
			limitTextBox.Size = new Size(64, 20);
			limitTextBox.TabIndex = 5;
			limitTextBox.Text = ResourceStrings.GetInternedString("", 59701);

			topRowsCheckBox.AutoSize = true;
			topRowsCheckBox.Location = new Point(9, 19);
			topRowsCheckBox.Name = ResourceStrings.GetInternedString("", 59887);
			topRowsCheckBox.Size = new Size(48, 17);
			topRowsCheckBox.TabIndex = 4;
			topRowsCheckBox.Text = ResourceStrings.GetInternedString("", 57806);
			topRowsCheckBox.UseVisualStyleBackColor = true;

			AcceptButton = okButton;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancelButton;
			ClientSize = new Size(393, 207);
			Controls.Add(limitGroupBox);
			Controls.Add(distinctGroupBox);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = ResourceStrings.GetInternedString("", 59156);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = ResourceStrings.GetInternedString("", 62022);
			distinctGroupBox.ResumeLayout(false);
			distinctGroupBox.PerformLayout();
			limitGroupBox.ResumeLayout(false);
			limitGroupBox.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		#region private handlers

		private void OnTopRowsCheckedChanged(object sender, EventArgs e)
		{
			limitTextBox.Enabled = topRowsCheckBox.Checked;
		}

		#endregion
	}
}
