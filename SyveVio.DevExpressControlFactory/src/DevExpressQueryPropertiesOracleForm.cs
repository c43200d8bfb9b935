/*
 * A modal dialog for editing the set mode and optimizer hint text of a union subquery. Edit stores
 * the object and context, then LoadProps shows the current mode as one of four radio options and
 * copies the hint into the memo. Only when the dialog closes with OK does SaveProps write a new
 * mode and the trimmed hint back. Closing without Cancel first runs CheckCanClose, and an
 * exception from it keeps the form open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace CyviNix.SyveVio
{
	public class DevExpressQueryPropertiesOracleForm : XtraForm, IBasePropertiesForm, IDisposable
	{
		private BaseSQLContext sqlContext;
		private object editedObject;
		private OracleSQLSubQueryExtender oracleExtender;
		private UnionSubQuery unionSubQuery;
		private XtraTabControl xtraTabControl;
		private XtraTabPage xtraTabPageMode;
		private XtraTabPage xtraTabPageHint;
		private MemoEdit memoEditHint;
		private SQLSubQuerySelectExpression selectExpression;
		private SimpleButton okButton;
		private SimpleButton cancelButton;
		private GroupControl groupControlSetMode;
		private CheckEdit checkEditSetNotSet;
		private CheckEdit checkEditDistinct;
		private CheckEdit checkEditUnionAll;
		private CheckEdit checkEditUnion;

		public BaseSQLContext SQLContext
		{
			get { return this.sqlContext; }
		}

		public DevExpressQueryPropertiesOracleForm()
		{
			this.InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs cea)
		{
			// Cancel skips validation; a thrown message is shown and the close is blocked.
			if (DialogResult != DialogResult.Cancel)
			{
				try
				{
					CheckCanClose();
					cea.Cancel = false;
				}
				catch (Exception e)
				{
					cea.Cancel = true;
					MessageBox.Show(e.Message);
				}
			}
			base.OnClosing(cea);
		}

		protected void LoadProps()
		{
			// The object must be a UnionSubQuery with an OracleSQLSubQueryExtender, or these casts
			// throw before the dialog opens.
			this.unionSubQuery = (UnionSubQuery)this.editedObject;
			this.selectExpression = this.unionSubQuery.QueryAST;
			this.oracleExtender = (OracleSQLSubQueryExtender)this.selectExpression.Extender;
			// All selects UNION ALL, Distinct selects DISTINCT and Unique selects UNION; a null or
			// any other mode selects Not Set.
			if (this.selectExpression.SelectMode != null)
			{
				if (this.selectExpression.SelectMode is SQLSubQuerySelectModeAll)
					this.checkEditUnionAll.Checked = true;
				else if (this.selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
					this.checkEditDistinct.Checked = true;
				else if (this.selectExpression.SelectMode is SQLSubQuerySelectModeUnique)
					this.checkEditUnion.Checked = true;
				else
					this.checkEditSetNotSet.Checked = true;
			}
			else
				this.checkEditSetNotSet.Checked = true;
			this.memoEditHint.Text = this.oracleExtender.OptimizerHints;
		}

		protected void SaveProps()
		{
			// Each save builds a new mode object tied to SQLContext, and Not Set stores null.
			if (this.checkEditDistinct.Checked)
				this.selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(this.SQLContext);
			else
			{
				if (this.checkEditUnionAll.Checked)
					this.selectExpression.SelectMode = new SQLSubQuerySelectModeAll(this.SQLContext);
				else
				{
					if (this.checkEditUnion.Checked)
						this.selectExpression.SelectMode = new SQLSubQuerySelectModeUnique(this.SQLContext);
					else
						this.selectExpression.SelectMode = null;
				}
			}
			this.oracleExtender.OptimizerHints = this.memoEditHint.Text.Trim();
		}

		protected void CheckCanClose()
		{
		}

		public bool Edit(object obj, BaseSQLContext sqlContext)
		{
			this.editedObject = obj;
			this.sqlContext = sqlContext;
			this.LoadProps();
			// Cancel returns false without touching the edited object.
			bool result = ShowDialog() == DialogResult.OK;
			if (result)
			{
				this.SaveProps();
			}
			return result;

		}

		/// <summary>
		/// The four check edits share radio group index 0, so checking one clears the others.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = new SimpleButton();
			this.cancelButton = new SimpleButton();
			this.groupControlSetMode = new GroupControl();
			this.checkEditUnion = new CheckEdit();
			this.checkEditUnionAll = new CheckEdit();
			this.checkEditDistinct = new CheckEdit();
			this.checkEditSetNotSet = new CheckEdit();
			this.xtraTabControl = new XtraTabControl();
			this.xtraTabPageMode = new XtraTabPage();
			this.xtraTabPageHint = new XtraTabPage();
			this.memoEditHint = new MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSetMode)).BeginInit();
			this.groupControlSetMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUnion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUnionAll.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDistinct.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSetNotSet.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
			this.xtraTabControl.SuspendLayout();
			this.xtraTabPageMode.SuspendLayout();
			this.xtraTabPageHint.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.memoEditHint.Properties)).BeginInit();
			this.SuspendLayout();
			//
			// okButton
			//
			this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(189, 179);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			//
			// cancelButton
			//
			this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(270, 179);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			//
			// groupControlSetMode
			//
			this.groupControlSetMode.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right;
			this.groupControlSetMode.Controls.Add(this.checkEditUnion);
			this.groupControlSetMode.Controls.Add(this.checkEditUnionAll);
			this.groupControlSetMode.Controls.Add(this.checkEditDistinct);
			this.groupControlSetMode.Controls.Add(this.checkEditSetNotSet);
			this.groupControlSetMode.Location = new Point(3, 3);
			this.groupControlSetMode.Name = "groupControlSetMode";
			this.groupControlSetMode.Size = new Size(321, 127);
			this.groupControlSetMode.TabIndex = 0;
			this.groupControlSetMode.Text = "Set Mode";
			//
			// checkEditUnion
			//
			this.checkEditUnion.Location = new Point(5, 98);
			this.checkEditUnion.Name = "checkEditUnion";
			this.checkEditUnion.Properties.Caption = "UNION";
			this.checkEditUnion.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditUnion.Properties.RadioGroupIndex = 0;
			this.checkEditUnion.Size = new Size(75, 19);
			this.checkEditUnion.TabIndex = 3;
			this.checkEditUnion.TabStop = false;
			//
			// checkEditUnionAll
			//
			this.checkEditUnionAll.Location = new Point(5, 73);
			this.checkEditUnionAll.Name = "checkEditUnionAll";
			this.checkEditUnionAll.Properties.Caption = "UNION ALL";
			this.checkEditUnionAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditUnionAll.Properties.RadioGroupIndex = 0;
			this.checkEditUnionAll.Size = new Size(75, 19);
			this.checkEditUnionAll.TabIndex = 2;
			this.checkEditUnionAll.TabStop = false;
			//
			// checkEditDistinct
			//
			this.checkEditDistinct.Location = new Point(5, 48);
			this.checkEditDistinct.Name = "checkEditDistinct";
			this.checkEditDistinct.Properties.Caption = "DISTINCT";
			this.checkEditDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditDistinct.Properties.RadioGroupIndex = 0;
			this.checkEditDistinct.Size = new Size(75, 19);
			this.checkEditDistinct.TabIndex = 1;
			this.checkEditDistinct.TabStop = false;
			//
			// checkEditSetNotSet
			//
			this.checkEditSetNotSet.Location = new Point(5, 23);
			this.checkEditSetNotSet.Name = "checkEditSetNotSet";
			this.checkEditSetNotSet.Properties.Caption = "Not Set";
			this.checkEditSetNotSet.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditSetNotSet.Properties.RadioGroupIndex = 0;
			this.checkEditSetNotSet.Size = new Size(75, 19);
			this.checkEditSetNotSet.TabIndex = 0;
			this.checkEditSetNotSet.TabStop = false;
			//
			// xtraTabControl
			//
			this.xtraTabControl.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right;
			this.xtraTabControl.Location = new Point(12, 12);
			this.xtraTabControl.Name = "xtraTabControl";
			this.xtraTabControl.SelectedTabPage = this.xtraTabPageMode;
			this.xtraTabControl.Size = new Size(333, 161);
			this.xtraTabControl.TabIndex = 0;
			this.xtraTabControl.TabPages.AddRange(new XtraTabPage[] {
            this.xtraTabPageMode,
            this.xtraTabPageHint});
			//
			// xtraTabPageMode
			//
			this.xtraTabPageMode.Controls.Add(this.groupControlSetMode);
			this.xtraTabPageMode.Name = "xtraTabPageMode";
			this.xtraTabPageMode.Size = new Size(327, 133);
			this.xtraTabPageMode.Text = "Mode";
			//
			// xtraTabPageHint
			//
			this.xtraTabPageHint.Controls.Add(this.memoEditHint);
			this.xtraTabPageHint.Name = "xtraTabPageHint";
			this.xtraTabPageHint.Size = new Size(327, 133);
			this.xtraTabPageHint.Text = "Hint";
			//
			// memoEditHint
			//
			this.memoEditHint.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right;
			this.memoEditHint.Location = new Point(3, 3);
			this.memoEditHint.Name = "memoEditHint";
			this.memoEditHint.Size = new Size(321, 127);
			this.memoEditHint.TabIndex = 0;
			//
			// DevExpressQueryPropertiesOracleForm
			//
			this.AcceptButton = this.okButton;
			this.AccessibleName = "Properties";
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(357, 214);
			this.Controls.Add(this.xtraTabControl);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DevExpressQueryPropertiesOracleForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Options";
			((System.ComponentModel.ISupportInitialize)(this.groupControlSetMode)).EndInit();
			this.groupControlSetMode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditUnion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUnionAll.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDistinct.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSetNotSet.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
			this.xtraTabControl.ResumeLayout(false);
			this.xtraTabPageMode.ResumeLayout(false);
			this.xtraTabPageHint.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.memoEditHint.Properties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
