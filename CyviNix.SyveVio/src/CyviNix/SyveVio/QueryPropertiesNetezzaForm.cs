/*
 * Dialog that edits one union part of a query: its select mode (default, DISTINCT or ALL) and
 * optional limit and offset values. LoadProps copies the union sub-query's select mode and the
 * root query's Netezza extender into the controls. SaveProps writes them back, creating or
 * disposing the limit and offset objects as their check boxes require, and CheckCanClose parses
 * the numbers. The CheckedChanged handlers keep each text box enabled only while its check box is
 * ticked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	public class QueryPropertiesNetezzaForm : CyviNix.SyveVio.BasePropertiesForm
	{
		private IContainer components;
		private UnionSubQuery internalUnionSubQuery;
		private SQLSubQuerySelectExpression expression;
		private SubQuery query;
		private SQLSubSelectStatement subSelectStatement;
		/// <summary>
		/// Taken from the root query's sub-select statement, not from this union part's expression,
		/// so limit and offset edits are stored on the root query.
		/// </summary>
		private NetezzaSubSelectStatementExtender extender;
		private CheckBox limitCheckBox;
		private CheckBox offsetCheckBox;
		private Button okButton;
		private Button cancelButton;
		private GroupBox distinctGroupBox;
		private RadioButton allRadioButton;
		private RadioButton distinctRadioButton;
		private RadioButton defaultRadioButton;
		private TextBox limitTextBox;
		private TextBox offsetTextBox;
		private GroupBox limitGroupBox;

		#region construction

		public QueryPropertiesNetezzaForm()
		{
			InitializeComponent();

			Helpers.Localizer.LocalizeForm(this);

			limitCheckBox.CheckedChanged += OnLimitCheckedChanged;
			offsetCheckBox.CheckedChanged += OnOffsetCheckedChanged;
		}

		protected override void Dispose(bool disposing)
		{
			limitCheckBox.CheckedChanged -= OnLimitCheckedChanged;
			offsetCheckBox.CheckedChanged -= OnOffsetCheckedChanged;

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

		#region from Form

		private void InitializeComponent()
		{
			limitCheckBox = new CheckBox();
			offsetCheckBox = new CheckBox();
			okButton = new Button();
			cancelButton = new Button();
			distinctGroupBox = new GroupBox();
			allRadioButton = new RadioButton();
			distinctRadioButton = new RadioButton();
			defaultRadioButton = new RadioButton();
			limitGroupBox = new GroupBox();
			limitTextBox = new TextBox();
			offsetTextBox = new TextBox();
			distinctGroupBox.SuspendLayout();
			limitGroupBox.SuspendLayout();
			SuspendLayout();

			limitCheckBox.AutoSize = true;
			limitCheckBox.Location = new Point(9, 15);
			limitCheckBox.Name = ResourceStrings.GetInternedString("", 61884);
			limitCheckBox.Size = new Size(54, 17);
			limitCheckBox.TabIndex = 0;
			limitCheckBox.Text = ResourceStrings.GetInternedString("", 60165);
			limitCheckBox.UseVisualStyleBackColor = true;

			offsetCheckBox.AutoSize = true;
			offsetCheckBox.Location = new Point(9, 41);
			offsetCheckBox.Name = ResourceStrings.GetInternedString("", 61964);
			offsetCheckBox.Size = new Size(67, 17);
			offsetCheckBox.TabIndex = 2;
			offsetCheckBox.Text = ResourceStrings.GetInternedString("", 61499);
			offsetCheckBox.UseVisualStyleBackColor = true;

			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(194, 186);
			okButton.Name = ResourceStrings.GetInternedString("", 60786);
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 2;
			okButton.Text = ResourceStrings.GetInternedString("", 57358);
			okButton.UseVisualStyleBackColor = true;

			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(275, 186);
			cancelButton.Name = ResourceStrings.GetInternedString("", 57788);
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 3;
			cancelButton.Text = ResourceStrings.GetInternedString("", 62456);
			cancelButton.UseVisualStyleBackColor = true;

			distinctGroupBox.Anchor =
				(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			distinctGroupBox.Controls.Add(allRadioButton);
			distinctGroupBox.Controls.Add(distinctRadioButton);
			distinctGroupBox.Controls.Add(defaultRadioButton);
			distinctGroupBox.Location = new Point(12, 12);
			distinctGroupBox.Name = ResourceStrings.GetInternedString("", 60045);
			distinctGroupBox.Size = new Size(338, 90);
			distinctGroupBox.TabIndex = 0;
			distinctGroupBox.TabStop = false;
			distinctGroupBox.Text = ResourceStrings.GetInternedString("", 62956);

			allRadioButton.AutoSize = true;
			allRadioButton.Location = new Point(9, 65);
			allRadioButton.Name = ResourceStrings.GetInternedString("", 57829);
			allRadioButton.Size = new Size(44, 17);
			allRadioButton.TabIndex = 2;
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
			limitGroupBox.Controls.Add(offsetTextBox);
			limitGroupBox.Controls.Add(offsetCheckBox);
			limitGroupBox.Controls.Add(limitCheckBox);
			limitGroupBox.Location = new Point(12, 108);
			limitGroupBox.Name = ResourceStrings.GetInternedString("", 62482);
			limitGroupBox.Size = new Size(338, 68);
			limitGroupBox.TabIndex = 1;
			limitGroupBox.TabStop = false;

			limitTextBox.Location = new Point(82, 13);
			limitTextBox.Name = ResourceStrings.GetInternedString("", 61594);
			limitTextBox.Size = new Size(52, 20);
			limitTextBox.TabIndex = 1;

			offsetTextBox.Location = new Point(82, 39);
			offsetTextBox.Name = ResourceStrings.GetInternedString("", 59814);
			offsetTextBox.Size = new Size(52, 20);
			offsetTextBox.TabIndex = 3;

			AcceptButton = okButton;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancelButton;
			ClientSize = new Size(362, 221);
			Controls.Add(limitGroupBox);
			Controls.Add(distinctGroupBox);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = ResourceStrings.GetInternedString("", 63059);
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

		protected override void LoadProps()
		{
			base.LoadProps();

			// InternalObject must be a UnionSubQuery whose root query's extender is a
			// NetezzaSubSelectStatementExtender, or a cast throws InvalidCastException.
			internalUnionSubQuery = (UnionSubQuery)InternalObject;
			query = internalUnionSubQuery.RootQuery;
			subSelectStatement = query.SubQueryAST;
			extender = (NetezzaSubSelectStatementExtender)subSelectStatement.Extender;

			expression = internalUnionSubQuery.QueryAST;

			RightToLeft = internalUnionSubQuery.QueryBuilder.RightToLeft;
			RightToLeftLayout = internalUnionSubQuery.QueryBuilder.RightToLeftLayout;

			// A select mode of any other type shows as the default choice, and saving then drops
			// it, since SaveProps recreates only DISTINCT or ALL.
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

			if (extender.Limit != null)
			{
				limitCheckBox.Checked = true;
				limitTextBox.Text = extender.Limit.Limit.ToString();
			}
			else
				limitCheckBox.Checked = false;

			// Called directly because CheckedChanged fires only when Checked actually changes, so
			// the enabled state would otherwise not follow the loaded value.
			OnLimitCheckedChanged(this, EventArgs.Empty);

			if (extender.Offset != null)
			{
				offsetCheckBox.Checked = true;
				offsetTextBox.Text = extender.Offset.Offset.ToString();
			}
			else
			{
				offsetCheckBox.Checked = false;
			}

			OnOffsetCheckedChanged(this, EventArgs.Empty);
		}

		protected override void SaveProps()
		{
			base.SaveProps();

			// An existing limit object is reused and only its value replaced; int.Parse turns "10"
			// into 10 and throws on text such as "ten".
			if (limitCheckBox.Checked)
			{
				if (extender.Limit == null)
					extender.Limit = new SQLLimit(SQLContext);

				extender.Limit.Limit = int.Parse(limitTextBox.Text);
			}
			else
			{
				if (extender.Limit != null)
				{
					extender.Limit.Dispose();
					extender.Limit = null;
				}
			}

			if (offsetCheckBox.Checked)
			{
				if (extender.Offset == null)
					extender.Offset = new SQLOffset(SQLContext);

				extender.Offset.Offset = int.Parse(offsetTextBox.Text);
			}
			else
			{
				if (extender.Offset != null)
				{
					extender.Offset.Dispose();
					extender.Offset = null;
				}
			}

			// The old select mode is disposed and cleared first; with the default button checked,
			// the expression is left with no select mode.
			if (expression.SelectMode != null)
			{
				expression.SelectMode.Dispose();

				expression.SelectMode = null;
			}

			if (distinctRadioButton.Checked)
				expression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			else if (allRadioButton.Checked)
				expression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
		}

		protected override void CheckCanClose()
		{
			base.CheckCanClose();

			// The parsed value is discarded, so these calls only throw on text that the int.Parse
			// calls in SaveProps would also reject.
			if (limitCheckBox.Checked)
				(int.Parse(limitTextBox.Text)).ToString();

			if (offsetCheckBox.Checked)
				(int.Parse(offsetTextBox.Text)).ToString();
		}

		#endregion

		#region private handlers

		private void OnLimitCheckedChanged(object sender, EventArgs e)
		{
			limitTextBox.Enabled = limitCheckBox.Checked;
		}

		private void OnOffsetCheckedChanged(object sender, EventArgs e)
		{
			offsetTextBox.Enabled = offsetCheckBox.Checked;
		}

		#endregion
	}
}
