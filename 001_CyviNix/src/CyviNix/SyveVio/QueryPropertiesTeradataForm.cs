/*
 * Dialog that edits a Teradata subquery's select filter (ALL, DISTINCT or none), its TOP clause
 * and its GROUP BY type. LoadProps reads the UnionSubQuery's select AST, the Teradata extender's
 * Top part and the group-by type into the controls, and SaveProps writes the controls back into
 * those same objects. CheckCanClose parses the TOP count text before the dialog closes. Choosing
 * DISTINCT disables the whole TOP group, and SaveProps then removes any existing Top part.
 * LoadProps must run before SaveProps, because SaveProps works on the AST and extender that
 * LoadProps caches in fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	public class QueryPropertiesTeradataForm : BasePropertiesForm
	{
		/// <summary>
		/// Taken from InternalObject in LoadProps; SaveProps later writes the group-by type through
		/// its column list.
		/// </summary>
		private UnionSubQuery _unionSubQuery;
		private SQLSubQuerySelectExpression _selectAST;
		private GroupBox groupBox1;
		private RadioButton radioButtonGroupByNo;
		private RadioButton radioButtonGroupByCube;
		private RadioButton radioButtonGroupByRollup;
		/// <summary>
		/// Cached in LoadProps so that SaveProps can replace, update or dispose the Top part on the
		/// same extender.
		/// </summary>
		private TeradataSubQuerySelectExpressionExtender _selectExpressionExtender;
		private IContainer components;
		private CheckBox checkBoxUseTop;
		private TextBox textBoxTopCount;
		private CheckBox checkBoxPercent;
		private CheckBox checkBoxWithTies;
		private Button btnOK;
		private Button btnCancel;
		private GroupBox groupBoxTop;
		private RadioButton radioButtonFilterAll;
		private RadioButton radioButtonFilterDistinct;
		private RadioButton radioButtonFilterNone;
		private GroupBox groupBoxSelectFilter;

		public QueryPropertiesTeradataForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);
			// The TOP group's enabled state is set once here, because the handler is attached only
			// afterwards and fires only on later changes.
			groupBoxTop.Enabled = !radioButtonFilterDistinct.Checked;
			radioButtonFilterDistinct.CheckedChanged += radioButtonSelectFilterDistinct_CheckedChanged;
			checkBoxUseTop.CheckedChanged += checkBoxUseTop_CheckedChanged;
		}

		protected override void Dispose(bool disposing)
		{
			// Handlers are detached before the controls are disposed by the base class.
			checkBoxUseTop.CheckedChanged -= checkBoxUseTop_CheckedChanged;
			radioButtonFilterDistinct.CheckedChanged -= radioButtonSelectFilterDistinct_CheckedChanged;

			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		protected override void LoadProps()
		{
			base.LoadProps();

			_unionSubQuery = (UnionSubQuery)InternalObject;
			_selectAST = _unionSubQuery.QueryAST;

			// A null select mode, or any mode other than ALL or DISTINCT, shows as NONE.
			if (_selectAST.SelectMode != null)
				if (_selectAST.SelectMode is SQLSubQuerySelectModeAll)
					radioButtonFilterAll.Checked = true;
				else
				if (_selectAST.SelectMode is SQLSubQuerySelectModeDistinct)
					radioButtonFilterDistinct.Checked = true;
				else
					radioButtonFilterNone.Checked = true;
			else
				radioButtonFilterNone.Checked = true;

			// The cast assumes a Teradata extender; any other extender type throws
			// InvalidCastException.
			_selectExpressionExtender = (TeradataSubQuerySelectExpressionExtender)_selectAST.Extender;
			checkBoxUseTop.Checked = _selectExpressionExtender.Top != null;
			if (_selectExpressionExtender.Top != null)
			{
				// The Top part's concrete type sets PERCENT, and its Count expression is rendered
				// back to SQL text for editing.
				checkBoxPercent.Checked = _selectExpressionExtender.Top is SQLSubQueryTopPercent;
				if (checkBoxPercent.Checked)
					textBoxTopCount.Text = ((SQLSubQueryTopPercent)_selectExpressionExtender.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
				else
					textBoxTopCount.Text = ((SQLSubQueryTopRows)_selectExpressionExtender.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
				checkBoxWithTies.Checked = _selectExpressionExtender.Top.WithTies != null;
			}
			// Called directly because setting Checked to its current value raises no
			// CheckedChanged, which would leave the count, percent and ties controls with the
			// wrong enabled state.
			checkBoxUseTop_CheckedChanged(this, EventArgs.Empty);

			// A missing GroupByAST, or any type other than Cube or Rollup, selects None.
			if (_unionSubQuery.QueryColumnList.GroupByAST != null)
				switch (_unionSubQuery.QueryColumnList.GroupByAST.GroupByType)
				{
					case SQLGroupByType.Cube:
						radioButtonGroupByCube.Checked = true;
						break;
					case SQLGroupByType.Rollup:
						radioButtonGroupByRollup.Checked = true;
						break;
					default:
						radioButtonGroupByNo.Checked = true;
						break;
				}
			else
				radioButtonGroupByNo.Checked = true;
		}

		protected override void SaveProps()
		{
			base.SaveProps();

			// DISTINCT is checked first. If neither DISTINCT nor ALL is chosen, the mode becomes
			// null, which is NONE.
			if (radioButtonFilterDistinct.Checked)
				_selectAST.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			else
				if (radioButtonFilterAll.Checked)
				_selectAST.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			else
				_selectAST.SelectMode = null;

			// groupBoxTop is disabled while DISTINCT is chosen, so a TOP part is saved only for
			// non-DISTINCT queries with TOP ticked.
			if ((groupBoxTop.Enabled) && (checkBoxUseTop.Checked))
			{
				SQLSubQueryTopPart newTop;
				if (checkBoxPercent.Checked)
					newTop = new SQLSubQueryTopPercent(SQLContext);
				else
					newTop = new SQLSubQueryTopRows(SQLContext);
				if (checkBoxWithTies.Checked)
				{
					if (newTop.WithTies == null)
						newTop.WithTies = new SQLSubQueryTopWithTies(SQLContext);
				}
				else
					newTop.WithTies = null;

				// The existing Top object is kept and updated through Assign when it is of the
				// same kind. It is replaced when it is absent or of a different kind; for example,
				// an existing SQLSubQueryTopRows with PERCENT now ticked is swapped for the new
				// SQLSubQueryTopPercent.
				if (_selectExpressionExtender.Top == null)
					_selectExpressionExtender.Top = newTop;
				else
					if (_selectExpressionExtender.Top.GetType() != newTop.GetType())
					_selectExpressionExtender.Top = newTop;
				else
					_selectExpressionExtender.Top.Assign(newTop);

				// Count is parsed after the assignment so that it lands on the object the extender
				// actually holds.
				if (_selectExpressionExtender.Top is SQLSubQueryTopPercent)
					((SQLSubQueryTopPercent)_selectExpressionExtender.Top).Count = SQLContext.ParseExpression(textBoxTopCount.Text);
				else
					if (_selectExpressionExtender.Top is SQLSubQueryTopRows)
					((SQLSubQueryTopRows)_selectExpressionExtender.Top).Count = SQLContext.ParseExpression(textBoxTopCount.Text);
			}
			else
				if (_selectExpressionExtender.Top != null)
			{
				// If TOP is unticked or DISTINCT is chosen, any existing Top part is disposed and
				// detached.
				_selectExpressionExtender.Top.Dispose();
				_selectExpressionExtender.Top = null;
			}

			if (radioButtonGroupByCube.Checked)
				_unionSubQuery.QueryColumnList.GroupByAST.GroupByType = SQLGroupByType.Cube;
			else
				if (radioButtonGroupByRollup.Checked)
				_unionSubQuery.QueryColumnList.GroupByAST.GroupByType = SQLGroupByType.Rollup;
			else
				_unionSubQuery.QueryColumnList.GroupByAST.GroupByType = SQLGroupByType.None;
		}

		protected override void CheckCanClose()
		{
			// The parsed result is discarded. Parsing runs whenever TOP is ticked, even while
			// DISTINCT disables the group, so that invalid count text raises its error here
			// instead of in SaveProps.
			base.CheckCanClose();

			if (checkBoxUseTop.Checked)
				SQLContext.ParseExpression(textBoxTopCount.Text);
		}

		private void checkBoxUseTop_CheckedChanged(object sender, EventArgs e)
		{
			textBoxTopCount.Enabled = checkBoxUseTop.Checked;
			checkBoxPercent.Enabled = checkBoxUseTop.Checked;
			checkBoxWithTies.Enabled = checkBoxUseTop.Checked;
		}

		private void radioButtonSelectFilterDistinct_CheckedChanged(object sender, EventArgs e)
		{
			groupBoxTop.Enabled = !radioButtonFilterDistinct.Checked;
		}

		/// <summary>
		/// Designer-style layout code; the count box starts with the text 10.
		/// </summary>
		private void InitializeComponent()
		{
			checkBoxUseTop = new CheckBox();
			textBoxTopCount = new TextBox();
			checkBoxPercent = new CheckBox();
			checkBoxWithTies = new CheckBox();
			btnOK = new Button();
			btnCancel = new Button();
			groupBoxSelectFilter = new GroupBox();
			radioButtonFilterAll = new RadioButton();
			radioButtonFilterDistinct = new RadioButton();
			radioButtonFilterNone = new RadioButton();
			groupBoxTop = new GroupBox();
			groupBox1 = new GroupBox();
			radioButtonGroupByNo = new RadioButton();
			radioButtonGroupByCube = new RadioButton();
			radioButtonGroupByRollup = new RadioButton();
			groupBoxSelectFilter.SuspendLayout();
			groupBoxTop.SuspendLayout();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// checkBoxUseTop
			// 
			checkBoxUseTop.AutoSize = true;
			checkBoxUseTop.Location = new System.Drawing.Point(9, 15);
			checkBoxUseTop.Name = "checkBoxUseTop";
			checkBoxUseTop.Size = new System.Drawing.Size(48, 17);
			checkBoxUseTop.TabIndex = 0;
			checkBoxUseTop.Text = "TOP";
			checkBoxUseTop.UseVisualStyleBackColor = true;
			// 
			// textBoxTopCount
			// 
			textBoxTopCount.Location = new System.Drawing.Point(63, 13);
			textBoxTopCount.Name = "textBoxTopCount";
			textBoxTopCount.Size = new System.Drawing.Size(63, 20);
			textBoxTopCount.TabIndex = 1;
			textBoxTopCount.Text = "10";
			// 
			// checkBoxPercent
			// 
			checkBoxPercent.AutoSize = true;
			checkBoxPercent.Location = new System.Drawing.Point(132, 15);
			checkBoxPercent.Name = "checkBoxPercent";
			checkBoxPercent.Size = new System.Drawing.Size(77, 17);
			checkBoxPercent.TabIndex = 2;
			checkBoxPercent.Text = "PERCENT";
			checkBoxPercent.UseVisualStyleBackColor = true;
			// 
			// checkBoxWithTies
			// 
			checkBoxWithTies.AutoSize = true;
			checkBoxWithTies.Location = new System.Drawing.Point(215, 15);
			checkBoxWithTies.Name = "checkBoxWithTies";
			checkBoxWithTies.Size = new System.Drawing.Size(82, 17);
			checkBoxWithTies.TabIndex = 3;
			checkBoxWithTies.Text = "WITH TIES";
			checkBoxWithTies.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new System.Drawing.Point(212, 255);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 4;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(293, 255);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 5;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// groupBoxSelectFilter
			// 
			groupBoxSelectFilter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			groupBoxSelectFilter.Controls.Add(radioButtonFilterAll);
			groupBoxSelectFilter.Controls.Add(radioButtonFilterDistinct);
			groupBoxSelectFilter.Controls.Add(radioButtonFilterNone);
			groupBoxSelectFilter.Location = new System.Drawing.Point(12, 12);
			groupBoxSelectFilter.Name = "groupBoxSelectFilter";
			groupBoxSelectFilter.Size = new System.Drawing.Size(356, 90);
			groupBoxSelectFilter.TabIndex = 0;
			groupBoxSelectFilter.TabStop = false;
			groupBoxSelectFilter.Text = " Select Filter";
			// 
			// radioButtonFilterAll
			// 
			radioButtonFilterAll.AutoSize = true;
			radioButtonFilterAll.Location = new System.Drawing.Point(9, 65);
			radioButtonFilterAll.Name = "radioButtonFilterAll";
			radioButtonFilterAll.Size = new System.Drawing.Size(44, 17);
			radioButtonFilterAll.TabIndex = 2;
			radioButtonFilterAll.TabStop = true;
			radioButtonFilterAll.Text = "ALL";
			radioButtonFilterAll.UseVisualStyleBackColor = true;
			// 
			// radioButtonFilterDistinct
			// 
			radioButtonFilterDistinct.AutoSize = true;
			radioButtonFilterDistinct.Location = new System.Drawing.Point(9, 42);
			radioButtonFilterDistinct.Name = "radioButtonFilterDistinct";
			radioButtonFilterDistinct.Size = new System.Drawing.Size(75, 17);
			radioButtonFilterDistinct.TabIndex = 1;
			radioButtonFilterDistinct.TabStop = true;
			radioButtonFilterDistinct.Text = "DISTINCT";
			radioButtonFilterDistinct.UseVisualStyleBackColor = true;
			// 
			// radioButtonFilterNone
			// 
			radioButtonFilterNone.Location = new System.Drawing.Point(9, 19);
			radioButtonFilterNone.Name = "radioButtonFilterNone";
			radioButtonFilterNone.Size = new System.Drawing.Size(178, 17);
			radioButtonFilterNone.TabIndex = 0;
			radioButtonFilterNone.TabStop = true;
			radioButtonFilterNone.Text = "NONE (Include duplicates)";
			radioButtonFilterNone.UseVisualStyleBackColor = true;
			// 
			// groupBoxTop
			// 
			groupBoxTop.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			groupBoxTop.Controls.Add(checkBoxWithTies);
			groupBoxTop.Controls.Add(checkBoxPercent);
			groupBoxTop.Controls.Add(textBoxTopCount);
			groupBoxTop.Controls.Add(checkBoxUseTop);
			groupBoxTop.Location = new System.Drawing.Point(12, 108);
			groupBoxTop.Name = "groupBoxTop";
			groupBoxTop.Size = new System.Drawing.Size(356, 41);
			groupBoxTop.TabIndex = 1;
			groupBoxTop.TabStop = false;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(radioButtonGroupByNo);
			groupBox1.Controls.Add(radioButtonGroupByCube);
			groupBox1.Controls.Add(radioButtonGroupByRollup);
			groupBox1.Location = new System.Drawing.Point(12, 155);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(356, 91);
			groupBox1.TabIndex = 3;
			groupBox1.TabStop = false;
			groupBox1.Text = " Group By";
			// 
			// radioButtonGroupByNo
			// 
			radioButtonGroupByNo.AutoSize = true;
			radioButtonGroupByNo.Location = new System.Drawing.Point(9, 19);
			radioButtonGroupByNo.Name = "radioButtonGroupByNo";
			radioButtonGroupByNo.Size = new System.Drawing.Size(59, 17);
			radioButtonGroupByNo.TabIndex = 3;
			radioButtonGroupByNo.TabStop = true;
			radioButtonGroupByNo.Text = "None";
			radioButtonGroupByNo.UseVisualStyleBackColor = true;
			// 
			// radioButtonGroupByCube
			// 
			radioButtonGroupByCube.AutoSize = true;
			radioButtonGroupByCube.Location = new System.Drawing.Point(9, 42);
			radioButtonGroupByCube.Name = "radioButtonGroupByCube";
			radioButtonGroupByCube.Size = new System.Drawing.Size(54, 17);
			radioButtonGroupByCube.TabIndex = 4;
			radioButtonGroupByCube.TabStop = true;
			radioButtonGroupByCube.Text = "CUBE";
			radioButtonGroupByCube.UseVisualStyleBackColor = true;
			// 
			// radioButtonGroupByRollup
			// 
			radioButtonGroupByRollup.AutoSize = true;
			radioButtonGroupByRollup.Location = new System.Drawing.Point(9, 65);
			radioButtonGroupByRollup.Name = "radioButtonGroupByRollup";
			radioButtonGroupByRollup.Size = new System.Drawing.Size(68, 17);
			radioButtonGroupByRollup.TabIndex = 5;
			radioButtonGroupByRollup.TabStop = true;
			radioButtonGroupByRollup.Text = "ROLLUP";
			radioButtonGroupByRollup.UseVisualStyleBackColor = true;
			// 
			// QueryPropertiesTeradataForm
			// 
			AcceptButton = btnOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(380, 290);
			Controls.Add(groupBox1);
			Controls.Add(groupBoxTop);
			Controls.Add(groupBoxSelectFilter);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "QueryPropertiesTeradataForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Teradata Query Options";
			groupBoxSelectFilter.ResumeLayout(false);
			groupBoxSelectFilter.PerformLayout();
			groupBoxTop.ResumeLayout(false);
			groupBoxTop.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
