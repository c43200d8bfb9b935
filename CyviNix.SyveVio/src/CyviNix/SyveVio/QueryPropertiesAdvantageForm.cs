using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Properties of an Advantage union sub-query: ALL/DISTINCT and no TOP, TOP n [START AT m] or TOP n PERCENT.
	/// </summary>
	public class QueryPropertiesAdvantageForm : CyviNix.SyveVio.BasePropertiesForm
	{
		private SQLSubQuerySelectExpression selectExpression;
		private AdvantageSubQuerySelectExpressionExtender extender;
		private RadioButton noneRadioButton;
		private RadioButton allRadioButton;
		private RadioButton distinctRadioButton;
		private RadioButton noTopRadioButton;
		private RadioButton topRadioButton;
		private RadioButton topPercentRadioButton;
		private TextBox topCountTextBox;
		private CheckBox startCheckBox;
		private TextBox startTextBox;
		private TextBox topPercentCountTextBox;
		private Button okButton;
		private Button cancelButton;

		public QueryPropertiesAdvantageForm()
		{
			InitializeComponent();

			Helpers.Localizer.LocalizeForm(this);

			// The Start at check box is hooked too, since it gates the start box.
			topRadioButton.CheckedChanged += OnTopCheckedChanged;
			topPercentRadioButton.CheckedChanged += OnTopCheckedChanged;
			startCheckBox.CheckedChanged += OnTopCheckedChanged;
		}

		protected override void Dispose(bool disposing)
		{
			topRadioButton.CheckedChanged -= OnTopCheckedChanged;
			topPercentRadioButton.CheckedChanged -= OnTopCheckedChanged;
			startCheckBox.CheckedChanged -= OnTopCheckedChanged;

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			noneRadioButton = new RadioButton();
			allRadioButton = new RadioButton();
			distinctRadioButton = new RadioButton();
			noTopRadioButton = new RadioButton();
			topRadioButton = new RadioButton();
			topPercentRadioButton = new RadioButton();
			topCountTextBox = new TextBox();
			startCheckBox = new CheckBox();
			startTextBox = new TextBox();
			topPercentCountTextBox = new TextBox();
			okButton = new Button();
			cancelButton = new Button();

			GroupBox selectGroupBox = new GroupBox();
			GroupBox topGroupBox = new GroupBox();
			SuspendLayout();

			selectGroupBox.Text = "Select";
			selectGroupBox.SetBounds(8, 8, 300, 48);
			noneRadioButton.Text = "Default";
			noneRadioButton.SetBounds(8, 18, 90, 22);
			allRadioButton.Text = "All";
			allRadioButton.SetBounds(104, 18, 90, 22);
			distinctRadioButton.Text = "Distinct";
			distinctRadioButton.SetBounds(200, 18, 90, 22);
			selectGroupBox.Controls.AddRange(new Control[] { noneRadioButton, allRadioButton, distinctRadioButton });

			topGroupBox.Text = "Top";
			topGroupBox.SetBounds(8, 62, 300, 104);
			noTopRadioButton.Text = "No top";
			noTopRadioButton.SetBounds(8, 18, 100, 22);
			topRadioButton.Text = "Top";
			topRadioButton.SetBounds(8, 44, 60, 22);
			topCountTextBox.SetBounds(72, 44, 60, 20);
			startCheckBox.Text = "Start at";
			startCheckBox.SetBounds(140, 44, 70, 22);
			startTextBox.SetBounds(214, 44, 60, 20);
			topPercentRadioButton.Text = "Top percent";
			topPercentRadioButton.SetBounds(8, 72, 100, 22);
			topPercentCountTextBox.SetBounds(112, 72, 60, 20);
			topGroupBox.Controls.AddRange(new Control[] { noTopRadioButton, topRadioButton, topCountTextBox, startCheckBox, startTextBox, topPercentRadioButton, topPercentCountTextBox });

			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.SetBounds(152, 176, 75, 23);
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(233, 176, 75, 23);

			Controls.AddRange(new Control[] { selectGroupBox, topGroupBox, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(316, 208);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "QueryPropertiesAdvantageForm";
			Text = "Query Properties";
			ResumeLayout(false);
		}

		private void OnTopCheckedChanged(object sender, EventArgs e)
		{
			// The count box and the Start at check box follow Top; the start box also needs Start
			// at checked.
			topCountTextBox.Enabled = startCheckBox.Enabled = topRadioButton.Checked;
			startTextBox.Enabled = topRadioButton.Checked && startCheckBox.Checked;
			topPercentCountTextBox.Enabled = topPercentRadioButton.Checked;
		}

		protected override void LoadProps()
		{
			UnionSubQuery unionSubQuery = (UnionSubQuery)InternalObject;
			selectExpression = unionSubQuery.QueryAST;

			if (selectExpression.SelectMode is SQLSubQuerySelectModeAll)
				allRadioButton.Checked = true;
			else if (selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
				distinctRadioButton.Checked = true;
			else
				noneRadioButton.Checked = true;

			// Throws InvalidCastException unless the extender is the Advantage one.
			extender = (AdvantageSubQuerySelectExpressionExtender)selectExpression.Extender;

			if (extender.Top is SQLSubQueryTopPercent)
			{
				topPercentRadioButton.Checked = true;
				topPercentCountTextBox.Text = ((SQLSubQueryTopPercent)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
			}
			else if (extender.Top is SQLSubQueryTopRows)
			{
				SQLSubQueryTopRows top = (SQLSubQueryTopRows)extender.Top;
				topRadioButton.Checked = true;
				topCountTextBox.Text = top.Count.GetSQL(SQLContext.SQLBuilderExpression);
				startCheckBox.Checked = top.Starting != null;
				if (top.Starting != null)
					startTextBox.Text = top.Starting.Token;
			}
			else
				noTopRadioButton.Checked = true;

			// Setting Checked raises no event when the value is unchanged, and noTopRadioButton
			// has no handler, so the enabled states are set here directly.
			OnTopCheckedChanged(this, EventArgs.Empty);
		}

		protected override void SaveProps()
		{
			// The old mode is disposed and cleared first; when Default is chosen it stays null.
			if (selectExpression.SelectMode != null)
			{
				selectExpression.SelectMode.Dispose();
				selectExpression.SelectMode = null;
			}

			if (distinctRadioButton.Checked)
				selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			else if (allRadioButton.Checked)
				selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);

			// Same for TOP: "No top" leaves it null.
			if (extender.Top != null)
			{
				extender.Top.Dispose();
				extender.Top = null;
			}

			if (topRadioButton.Checked)
			{
				SQLSubQueryTopRows top = new SQLSubQueryTopRows(SQLContext);
				top.Count = SQLContext.ParseExpression(topCountTextBox.Text);
				if (startCheckBox.Checked)
					top.Starting = new AstTokenNumber(SQLContext, Int32.Parse(startTextBox.Text).ToString());
				extender.Top = top;
			}
			else if (topPercentRadioButton.Checked)
			{
				SQLSubQueryTopPercent top = new SQLSubQueryTopPercent(SQLContext);
				top.Count = SQLContext.ParseExpression(topPercentCountTextBox.Text);
				extender.Top = top;
			}
		}

		/// <summary>
		/// Runs the same parses as SaveProps and keeps nothing: parsed expressions are disposed at
		/// once, and bad or out-of-range text throws.
		/// </summary>
		protected override void CheckCanClose()
		{
			if (topRadioButton.Checked)
			{
				SQLContext.ParseExpression(topCountTextBox.Text).Dispose();
				if (startCheckBox.Checked)
					Int32.Parse(startTextBox.Text);
			}
			else if (topPercentRadioButton.Checked)
				SQLContext.ParseExpression(topPercentCountTextBox.Text).Dispose();
		}
	}
}
