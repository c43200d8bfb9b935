/*
 * Shows and edits the select mode (Default, Distinct or All) and the optional TOP row count of a
 * union subquery's select expression. LoadProps casts the inherited InternalObject and caches the
 * subquery, its select expression and its extender in fields, then fills the radios and TOP
 * controls. SaveProps writes the controls back through those cached fields, so LoadProps must run
 * first. CheckCanClose checks the TOP text only when TOP is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	public class QueryPropertiesVistaDBForm : BasePropertiesForm
	{
		private IContainer components;
		private UnionSubQuery unionSubQuery;
		private SQLSubQuerySelectExpression selectExpression;
		private MSSQLSubQuerySelectExpressionExtender extender;
		private Button okButton;
		private GroupBox selectModeGroupBox;
		private RadioButton allRadio;
		private RadioButton distinctRadio;
		private RadioButton defaultRadio;
		private GroupBox topGroupBox;
		private CheckBox topCheckBox;
		private TextBox topTextBox;
		private Button cancelButton;
		
		public QueryPropertiesVistaDBForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);
			// Dispose unhooks this same handler.
			topCheckBox.CheckedChanged += new EventHandler(TopCheckBox_CheckedChanged);
		}
		
		protected override void Dispose(bool disposing)
		{
			topCheckBox.CheckedChanged -= new EventHandler(TopCheckBox_CheckedChanged);
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.selectModeGroupBox = new GroupBox();
			this.allRadio = new RadioButton();
			this.distinctRadio = new RadioButton();
			this.defaultRadio = new RadioButton();
			this.topGroupBox = new GroupBox();
			this.topTextBox = new TextBox();
			this.topCheckBox = new CheckBox();
			this.selectModeGroupBox.SuspendLayout();
			this.topGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			//OkButton
			//
			this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(30, 172);
			this.okButton.Name = "OkButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			//
			//CancelButton
			//
			this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(111, 172);
			this.cancelButton.Name = "CancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			//
			//SelectMode
			//
			this.selectModeGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.selectModeGroupBox.Controls.Add(this.allRadio);
			this.selectModeGroupBox.Controls.Add(this.distinctRadio);
			this.selectModeGroupBox.Controls.Add(this.defaultRadio);
			this.selectModeGroupBox.Location = new Point(12, 12);
			this.selectModeGroupBox.Name = "GroupBox1";
			this.selectModeGroupBox.Size = new Size(174, 93);
			this.selectModeGroupBox.TabIndex = 2;
			this.selectModeGroupBox.TabStop = false;
			this.selectModeGroupBox.Text = "Select Mode";
			//
			//AllRadio
			//
			this.allRadio.AutoSize = true;
			this.allRadio.Location = new Point(9, 65);
			this.allRadio.Name = "AllRadio";
			this.allRadio.Size = new Size(44, 17);
			this.allRadio.TabIndex = 3;
			this.allRadio.TabStop = true;
			this.allRadio.Text = "All";
			this.allRadio.UseVisualStyleBackColor = true;
			//
			//DistinctRadio
			//
			this.distinctRadio.AutoSize = true;
			this.distinctRadio.Location = new Point(9, 42);
			this.distinctRadio.Name = "DistinctRadio";
			this.distinctRadio.Size = new Size(75, 17);
			this.distinctRadio.TabIndex = 1;
			this.distinctRadio.TabStop = true;
			this.distinctRadio.Text = "Distinct";
			this.distinctRadio.UseVisualStyleBackColor = true;
			//
			//DefaultRadio
			//
			this.defaultRadio.AutoSize = true;
			this.defaultRadio.Location = new Point(9, 19);
			this.defaultRadio.Name = "DefaultRadio";
			this.defaultRadio.Size = new Size(59, 17);
			this.defaultRadio.TabIndex = 0;
			this.defaultRadio.TabStop = true;
			this.defaultRadio.Text = "Default";
			this.defaultRadio.UseVisualStyleBackColor = true;
			//
			//TopGroup
			//
			this.topGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.topGroupBox.Controls.Add(this.topTextBox);
			this.topGroupBox.Controls.Add(this.topCheckBox);
			this.topGroupBox.Location = new Point(12, 111);
			this.topGroupBox.Name = "GroupBox2";
			this.topGroupBox.Size = new Size(174, 48);
			this.topGroupBox.TabIndex = 3;
			this.topGroupBox.TabStop = false;
			//
			//TopTextBox
			//
			this.topTextBox.Location = new Point(64, 17);
			this.topTextBox.Name = "TopTextBox";
			this.topTextBox.Size = new Size(64, 20);
			this.topTextBox.TabIndex = 5;
			this.topTextBox.Text = "0";
			//
			//TopCheckBox
			//
			this.topCheckBox.AutoSize = true;
			this.topCheckBox.Location = new Point(10, 19);
			this.topCheckBox.Name = "TopCheckBox";
			this.topCheckBox.Size = new Size(48, 17);
			this.topCheckBox.TabIndex = 4;
			this.topCheckBox.Text = "Top:";
			this.topCheckBox.UseVisualStyleBackColor = true;
			//
			//QueryPropertiesCommonForm
			//
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(198, 207);
			this.Controls.Add(this.topGroupBox);
			this.Controls.Add(this.selectModeGroupBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QueryPropertiesCommonForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Query Properties";
			this.selectModeGroupBox.ResumeLayout(false);
			this.selectModeGroupBox.PerformLayout();
			this.topGroupBox.ResumeLayout(false);
			this.topGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		
		protected override void LoadProps()
		{
			base.LoadProps();
			// The cast throws if InternalObject is not a UnionSubQuery.
			UnionSubQuery subQuery = (UnionSubQuery)(InternalObject);
			unionSubQuery = subQuery;
			SQLSubQuerySelectExpression expression = unionSubQuery.QueryAST;
			selectExpression = expression;
			// A null mode, or a mode of any other type, shows as Default.
			if (selectExpression.SelectMode != null)
			{
				if (selectExpression.SelectMode is SQLSubQuerySelectModeAll)
				{
					allRadio.Checked = true;
				}
				else if (selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
				{
					distinctRadio.Checked = true;
				}
				else
				{
					defaultRadio.Checked = true;
				}
			}
			else
			{
				defaultRadio.Checked = true;
			}
			// Both this cast and the one on the Top part below throw if the objects are of other
			// types.
			extender = (MSSQLSubQuerySelectExpressionExtender)(selectExpression.Extender);
			topCheckBox.Checked = extender.Top != null;
			if (extender.Top != null)
			{
				topTextBox.Text = ((SQLSubQueryTopRows)(extender.Top)).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
			}
			// This is called directly because setting Checked to the value it already has raises
			// no event, and the text box's enabled state must still match the check box.
			TopCheckBox_CheckedChanged(this, EventArgs.Empty);
		}

		protected override void SaveProps()
		{
			base.SaveProps();
			if (distinctRadio.Checked)
			{
				selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			}
			else if (allRadio.Checked)
			{
				selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			}
			else
			{
				// Default is stored as null, the same value LoadProps shows as Default.
				selectExpression.SelectMode = null;
			}
			if (topCheckBox.Checked)
			{
				SQLSubQueryTopPart selTop;
				SQLSubQueryTopRows topRows = new SQLSubQueryTopRows(SQLContext);
				topRows.Count = SQLContext.ParseExpression(topTextBox.Text);
				selTop = topRows;
				// A missing or different-typed Top part is replaced, and one of the same type is
				// updated in place with Assign.
				if (extender.Top == null)
				{
					//take new
					extender.Top = selTop;
				}
				else if (extender.Top.GetType() != selTop.GetType())
				{
					//forced take new
					extender.Top = selTop;
				}
				else
				{
					//assign
					extender.Top.Assign(selTop);
				}
			}
			else
			{
				extender.Top = null;
			}
		}
		
		protected override void CheckCanClose()
		{
			base.CheckCanClose();
			if (topCheckBox.Checked)
			{
				// The parsed value is thrown away, so the call only raises an exception on text
				// that is not an integer, such as "5.5" or "abc".
				int.Parse(topTextBox.Text);
			}
		}
		
		private void TopCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			topTextBox.Enabled = topCheckBox.Checked;
		}
	}
}
