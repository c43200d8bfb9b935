using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Properties of an MS SQL Server union sub-query: ALL/DISTINCT, TOP n [PERCENT] [WITH TIES],
	/// INTO and the GROUP BY options (ALL, WITH CUBE/ROLLUP).
	/// </summary>
	public class QueryPropertiesMSSQLForm : CyviNix.SyveVio.BasePropertiesForm
	{
		/// <summary>
		/// Cached by LoadProps and used by SaveProps, so SaveProps assumes LoadProps has already
		/// run on the same InternalObject.
		/// </summary>
		private UnionSubQuery unionSubQuery;
		private SQLSubQuerySelectExpression selectExpression;
		private MSSQLSubQuerySelectExpressionExtender selectExtender;
		private MSSQLGroupByListExtender groupByExtender;
		private RadioButton selectNoneRadioButton;
		private RadioButton selectAllRadioButton;
		private RadioButton selectDistinctRadioButton;
		private CheckBox topCheckBox;
		private TextBox topCountTextBox;
		private CheckBox percentCheckBox;
		private CheckBox withTiesCheckBox;
		private CheckBox intoCheckBox;
		private TextBox intoTextBox;
		private CheckBox groupByAllCheckBox;
		private ComboBox groupWithComboBox;
		private Button okButton;
		private Button cancelButton;

		public QueryPropertiesMSSQLForm()
		{
			InitializeComponent();

			Helpers.Localizer.LocalizeForm(this);

			topCheckBox.CheckedChanged += OnTopCheckedChanged;
			intoCheckBox.CheckedChanged += OnIntoCheckedChanged;
		}

		/// <summary>
		/// Handlers are detached before base disposal, so no check-change event can reach a control
		/// that is being disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			topCheckBox.CheckedChanged -= OnTopCheckedChanged;
			intoCheckBox.CheckedChanged -= OnIntoCheckedChanged;

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			selectNoneRadioButton = new RadioButton();
			selectAllRadioButton = new RadioButton();
			selectDistinctRadioButton = new RadioButton();
			topCheckBox = new CheckBox();
			topCountTextBox = new TextBox();
			percentCheckBox = new CheckBox();
			withTiesCheckBox = new CheckBox();
			intoCheckBox = new CheckBox();
			intoTextBox = new TextBox();
			groupByAllCheckBox = new CheckBox();
			groupWithComboBox = new ComboBox();
			okButton = new Button();
			cancelButton = new Button();

			GroupBox selectGroupBox = new GroupBox();
			GroupBox topGroupBox = new GroupBox();
			GroupBox intoGroupBox = new GroupBox();
			GroupBox groupByGroupBox = new GroupBox();
			SuspendLayout();

			selectGroupBox.Text = "Select";
			selectGroupBox.SetBounds(8, 8, 300, 48);
			selectNoneRadioButton.Text = "Default";
			selectNoneRadioButton.SetBounds(8, 18, 90, 22);
			selectAllRadioButton.Text = "All";
			selectAllRadioButton.SetBounds(104, 18, 90, 22);
			selectDistinctRadioButton.Text = "Distinct";
			selectDistinctRadioButton.SetBounds(200, 18, 90, 22);
			selectGroupBox.Controls.AddRange(new Control[] { selectNoneRadioButton, selectAllRadioButton, selectDistinctRadioButton });

			topGroupBox.Text = "Top";
			topGroupBox.SetBounds(8, 62, 300, 76);
			topCheckBox.Text = "Top";
			topCheckBox.SetBounds(8, 18, 60, 22);
			topCountTextBox.SetBounds(72, 18, 100, 20);
			percentCheckBox.Text = "Percent";
			percentCheckBox.SetBounds(8, 46, 90, 22);
			withTiesCheckBox.Text = "With ties";
			withTiesCheckBox.SetBounds(104, 46, 90, 22);
			topGroupBox.Controls.AddRange(new Control[] { topCheckBox, topCountTextBox, percentCheckBox, withTiesCheckBox });

			intoGroupBox.Text = "Into";
			intoGroupBox.SetBounds(8, 144, 300, 48);
			intoCheckBox.Text = "Into";
			intoCheckBox.SetBounds(8, 18, 60, 22);
			intoTextBox.SetBounds(72, 18, 220, 20);
			intoGroupBox.Controls.AddRange(new Control[] { intoCheckBox, intoTextBox });

			groupByGroupBox.Text = "Group by";
			groupByGroupBox.SetBounds(8, 198, 300, 48);
			groupByAllCheckBox.Text = "All";
			groupByAllCheckBox.SetBounds(8, 18, 60, 22);
			groupWithComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			groupWithComboBox.Items.AddRange(new object[] { "With cube", "With rollup", "None" });
			groupWithComboBox.SetBounds(72, 18, 150, 21);
			groupByGroupBox.Controls.AddRange(new Control[] { groupByAllCheckBox, groupWithComboBox });

			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.SetBounds(152, 256, 75, 23);
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(233, 256, 75, 23);

			Controls.AddRange(new Control[] { selectGroupBox, topGroupBox, intoGroupBox, groupByGroupBox, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(316, 288);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "QueryPropertiesMSSQLForm";
			Text = "Query Properties";
			ResumeLayout(false);
		}

		private void OnTopCheckedChanged(object sender, EventArgs e)
		{
			// The count, PERCENT and WITH TIES controls only mean something together with TOP, so
			// they follow the TOP check box.
			topCountTextBox.Enabled = percentCheckBox.Enabled = withTiesCheckBox.Enabled = topCheckBox.Checked;
		}

		private void OnIntoCheckedChanged(object sender, EventArgs e)
		{
			intoTextBox.Enabled = intoCheckBox.Checked;
		}

		protected override void LoadProps()
		{
			unionSubQuery = (UnionSubQuery)InternalObject;
			selectExpression = unionSubQuery.QueryAST;

			// Anything other than ALL or DISTINCT, including a null mode, shows as Default.
			if (selectExpression.SelectMode is SQLSubQuerySelectModeAll)
				selectAllRadioButton.Checked = true;
			else if (selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
				selectDistinctRadioButton.Checked = true;
			else
				selectNoneRadioButton.Checked = true;

			selectExtender = (MSSQLSubQuerySelectExpressionExtender)selectExpression.Extender;
			topCheckBox.Checked = selectExtender.Top != null;
			if (selectExtender.Top != null)
			{
				percentCheckBox.Checked = selectExtender.Top is SQLSubQueryTopPercent;
				if (percentCheckBox.Checked)
					topCountTextBox.Text = ((SQLSubQueryTopPercent)selectExtender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				else
					topCountTextBox.Text = ((SQLSubQueryTopRows)selectExtender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				withTiesCheckBox.Checked = selectExtender.Top.WithTies != null;
			}
			// CheckedChanged fires only when the value actually changes. If TOP stays unchecked,
			// the handler would not run, so it is called here to sync the enabled state.
			OnTopCheckedChanged(this, EventArgs.Empty);

			// The parent is the Into group box, so this enables or disables every INTO control at
			// once. When INTO is denied, the stored clause is not shown.
			intoCheckBox.Parent.Enabled = !SQLContext.SyntaxProvider.DenyIntoClause;
			if (intoCheckBox.Parent.Enabled)
			{
				intoCheckBox.Checked = selectExtender.Into != null;
				if (selectExtender.Into != null)
					intoTextBox.Text = selectExtender.Into.GetSQL(SQLContext.SQLBuilderExpression);
			}
			OnIntoCheckedChanged(this, EventArgs.Empty);

			groupByExtender = (MSSQLGroupByListExtender)unionSubQuery.QueryColumnList.GroupByAST.Extender;
			groupByAllCheckBox.Checked = groupByExtender.All;
			// Indexes must match the order of the combo items: 0 = With cube, 1 = With rollup, 2 =
			// None. Any other value falls back to index 0.
			switch (groupByExtender.GroupWith)
			{
				case MSSQLGroupByWith.Rollup:
					groupWithComboBox.SelectedIndex = 1;
					break;
				case MSSQLGroupByWith.None:
					groupWithComboBox.SelectedIndex = 2;
					break;
				default:
					groupWithComboBox.SelectedIndex = 0;
					break;
			}
		}

		protected override void SaveProps()
		{
			// Default stores a null mode, so neither ALL nor DISTINCT is written.
			if (selectDistinctRadioButton.Checked)
				selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			else if (selectAllRadioButton.Checked)
				selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			else
				selectExpression.SelectMode = null;

			if (topCheckBox.Checked)
			{
				SQLSubQueryTopPart top;
				if (percentCheckBox.Checked)
					top = new SQLSubQueryTopPercent(SQLContext);
				else
					top = new SQLSubQueryTopRows(SQLContext);

				if (withTiesCheckBox.Checked)
					top.WithTies = new SQLSubQueryTopWithTies(SQLContext);

				// A node of the same kind (rows or percent) is updated in place. A change of kind
				// replaces it with the new node.
				if (selectExtender.Top == null || selectExtender.Top.GetType() != top.GetType())
					selectExtender.Top = top;
				else
				{
					selectExtender.Top.Assign(top);
					selectExtender.Top.WithTies = withTiesCheckBox.Checked ? new SQLSubQueryTopWithTies(SQLContext) : null;
				}

				// ParseExpression throws on text it cannot parse. CheckCanClose runs the same
				// parse on the same text.
				if (selectExtender.Top is SQLSubQueryTopPercent)
					((SQLSubQueryTopPercent)selectExtender.Top).Count = SQLContext.ParseExpression(topCountTextBox.Text);
				else
					((SQLSubQueryTopRows)selectExtender.Top).Count = SQLContext.ParseExpression(topCountTextBox.Text);
			}
			else if (selectExtender.Top != null)
			{
				selectExtender.Top.Dispose();
				selectExtender.Top = null;
			}

			// INTO is always discarded and rebuilt from the text box, never edited in place.
			if (selectExtender.Into != null)
			{
				selectExtender.Into.Dispose();
				selectExtender.Into = null;
			}

			// When the group is disabled (INTO denied), Into stays null whatever the check box
			// shows.
			if (intoCheckBox.Parent.Enabled && intoCheckBox.Checked)
				selectExtender.Into = SQLContext.ParseQualifiedNameQuoteIfNeed(intoTextBox.Text);

			groupByExtender.All = groupByAllCheckBox.Checked;
			switch (groupWithComboBox.SelectedIndex)
			{
				case 1:
					groupByExtender.GroupWith = MSSQLGroupByWith.Rollup;
					break;
				case 2:
					groupByExtender.GroupWith = MSSQLGroupByWith.None;
					break;
				default:
					groupByExtender.GroupWith = MSSQLGroupByWith.Cube;
					break;
			}
		}

		/// <summary>
		/// Parses the TOP count only to let an invalid expression throw. The result is discarded.
		/// </summary>
		protected override void CheckCanClose()
		{
			if (topCheckBox.Checked)
				SQLContext.ParseExpression(topCountTextBox.Text);
		}
	}
}
