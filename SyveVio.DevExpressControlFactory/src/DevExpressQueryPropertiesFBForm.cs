/*
 * Modal dialog that edits a Firebird subquery's select mode (Default, Distinct or All) and its
 * FIRST/SKIP clause. Edit stores the context and the edited object, LoadProps copies the AST state
 * into the controls, and SaveProps writes the controls back into the AST only if the dialog
 * returns OK. OnClosing runs CheckCanClose, so a non-Cancel close stays blocked while the row or
 * skip text is not an integer. SelectEnables_Changed enables each text box only while its check
 * box is ticked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public partial class DevExpressQueryPropertiesFBForm : XtraForm, IBasePropertiesForm
	{
		public BaseSQLContext SQLContext
		{
			get
			{
				return context;
			}
		}

		public DevExpressQueryPropertiesFBForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);
			// Both handlers are detached again in Dispose.
			checkOffset.CheckedChanged += SelectEnables_Changed;
			checkTop.CheckedChanged += SelectEnables_Changed;
		}

		protected override void Dispose(bool disposing)
		{
			checkOffset.CheckedChanged -= SelectEnables_Changed;
			checkTop.CheckedChanged -= SelectEnables_Changed;
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void OnClosing(CancelEventArgs cea)
		{
			// A Cancel close skips validation, so invalid numbers can still be discarded.
			if (base.DialogResult != DialogResult.Cancel)
			{
				try
				{
					CheckCanClose();
					cea.Cancel = false;
				}
				catch (Exception ex)
				{
					// For example, a row text of "1O" makes int.Parse throw, so the message is
					// shown and the dialog stays open.
					cea.Cancel = true;
					MessageBox.Show(ex.Message);
				}
			}
			base.OnClosing(cea);
		}

		protected void LoadProps()
		{
			subQuery = (UnionSubQuery)editedObject;
			selectExpression = subQuery.QueryAST;
			extender = (FirebirdSQLSubQuerySelectExpressionExtender)((AstNode)selectExpression).Extender;
			if (selectExpression.SelectMode != null)
			{
				if (selectExpression.SelectMode is SQLSubQuerySelectModeAll)
				{
					checkAll.Checked = true;
				}
				else if (selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
				{
					checkDistinct.Checked = true;
				}
				else
				{
					// Any other select-mode type is shown as Default, and saving Default frees it.
					checkDefault.Checked = true;
				}
			}
			else
			{
				checkDefault.Checked = true;
			}
			if (extender.First != null)
			{
				checkTop.Checked = true;
				textBoxRows.Text = extender.First.Count.GetSQL(SQLContext.SQLBuilderExpression);
				checkOffset.Enabled = true;
				checkOffset.Checked = extender.First.Skip != null;
				textBoxOffset.Text = checkOffset.Checked ? extender.First.Skip.GetSQL(SQLContext.SQLBuilderExpression) : string.Empty;
			}
			else
			{
				checkTop.Checked = false;
			}
			// Called directly because setting Checked to its current value raises no
			// CheckedChanged event, so the enabled states would otherwise not be synced.
			SelectEnables_Changed(this, EventArgs.Empty);
		}

		protected void SaveProps()
		{
			if (checkTop.Checked)
			{
				SQLSubQueryFirstSkipClause firstClause = extender.First;
				if (firstClause == null)
				{
					extender.First = new SQLSubQueryFirstSkipClause(SQLContext);
				}
				// The old Count node is disposed before it is replaced.
				if (extender.First.Count != null)
				{
					((AstNodeBase)extender.First.Count).Dispose();
				}
				// The text is parsed as an SQL expression; CheckCanClose has already required it
				// to be integer text.
				extender.First.Count = SQLContext.ParseExpression(textBoxRows.Text);
				if (checkOffset.Checked)
				{
					if (extender.First.Skip != null)
					{
						((AstNodeBase)extender.First.Skip).Dispose();
					}
					extender.First.Skip = SQLContext.ParseExpression(textBoxOffset.Text);
				}
				else
				{
					Helpers.Free(ref extender.First.Skip);
				}
			}
			else
			{
				// With Limit unticked, the whole First clause is freed, and its Skip goes with it.
				Helpers.Free(ref extender.First);
			}
			if (checkDistinct.Checked)
			{
				selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			}
			else if (checkAll.Checked)
			{
				selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			}
			else
			{
				// Default is saved as no select mode, matching LoadProps, which shows a null mode
				// as Default.
				Helpers.Free(ref selectExpression.SelectMode);
			}
		}

		protected void CheckCanClose()
		{
			if (checkTop.Checked)
			{
				// The parsed value is discarded; the call only throws on bad text.
				int.Parse(textBoxRows.Text);
				if (checkOffset.Checked)
				{
					int.Parse(textBoxOffset.Text);
				}
			}
		}

		private void SelectEnables_Changed(object sender, EventArgs e)
		{
			textBoxRows.Enabled = checkTop.Checked;
			checkOffset.Enabled = checkTop.Checked;
			textBoxOffset.Enabled = checkTop.Checked && checkOffset.Checked;
		}

		public bool Edit(object obj, BaseSQLContext sqlContext)
		{
			context = sqlContext;
			editedObject = obj;
			LoadProps();
			// SaveProps runs only on OK, so a cancelled dialog leaves the AST unchanged.
			bool accepted = ShowDialog() == DialogResult.OK;
			if (accepted)
			{
				SaveProps();
			}
			return accepted;
		}
	}
}
