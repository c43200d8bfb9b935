/*
 * Runs a modal dialog that edits the SELECT mode (ALL, DISTINCT or unspecified) and an optional
 * FETCH FIRST count of a query's syntax tree. Edit stores the object and context, LoadProps copies
 * the tree into the controls, and ShowDialog runs the dialog. Only on OK does SaveProps write the
 * controls back into the tree. A close by any result but Cancel first runs CheckCanClose, and the
 * dialog stays open while the fetch count is not an integer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// DB2 'SELECT' options
	/// </summary>
	public class DevExpressQueryPropertiesDB2Form : DevExpress.XtraEditors.XtraForm, IBasePropertiesForm
	{
		private DevExpress.XtraEditors.SimpleButton buttonOK;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraEditors.GroupControl groupBoxTop;
		private DevExpress.XtraEditors.CheckEdit checkAll;
		private DevExpress.XtraEditors.CheckEdit checkDistinct;
		private DevExpress.XtraEditors.CheckEdit checkDefault;
		private DevExpress.XtraEditors.GroupControl groupBoxFetchFirst;
		private DevExpress.XtraEditors.TextEdit editFetchFirstCount;
		private DevExpress.XtraEditors.CheckEdit checkFetchFirst;
		/// <summary>
		/// Set only by Edit, so LoadProps and SaveProps rely on Edit having run first.
		/// </summary>
		private BaseSQLContext _sqlContext = null;
		/// <summary>
		/// Gets SQL context that contains the query object being edited.
		/// </summary>
		public BaseSQLContext SQLContext
		{
			get {return (_sqlContext);}
		}

		private object _Obj;
		/// <summary>
		/// Q and QE are cached by LoadProps from _Obj, which must be a UnionSubQuery, and SaveProps
		/// edits QE in place.
		/// </summary>
		private UnionSubQuery Q;
		private SQLSubQuerySelectExpression QE;
		#region Class Constructors

		public DevExpressQueryPropertiesDB2Form()
		{
			InitializeComponent();

			Helpers.Localizer.LocalizeForm(this);

			// Unsubscribed again in Dispose.
			checkFetchFirst.CheckedChanged += checkFetchFirst_CheckedChanged;
		}
		#endregion Class Constructors

		#region Class Destructors

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			checkFetchFirst.CheckedChanged -= checkFetchFirst_CheckedChanged;

			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Class Destructors

		#region Class events handling
		protected override void OnClosing(CancelEventArgs cea)
		{
			// Cancel closes without validation; for any other result a thrown exception cancels
			// the close and its message is shown.
			if (DialogResult != DialogResult.Cancel)
				try
				{
					CheckCanClose();
					cea.Cancel = false;
				}
				catch(Exception E)
				{
					cea.Cancel = true;
					MessageBox.Show(E.Message);
				}
			base.OnClosing(cea);
		}
		#endregion Class events handling

		#region Support methods
		protected void LoadProps()
		{
			Q = (UnionSubQuery)_Obj;
			QE = Q.QueryAST;

			// A null or unrecognised mode selects the "Not specified" radio.
			if (QE.SelectMode is SQLSubQuerySelectModeAll)
				checkAll.Checked = true;
			else if (QE.SelectMode is SQLSubQuerySelectModeDistinct)
				checkDistinct.Checked = true;
			else
				checkDefault.Checked = true;

			if (QE.FetchFirst != null)
			{
				checkFetchFirst.Checked = true;
				editFetchFirstCount.Text = QE.FetchFirst.Count.GetSQL(SQLContext.SQLBuilderExpression);
			}
			else
				checkFetchFirst.Checked = false;

			// Called directly because setting Checked to its current value raises no event, and
			// the text box's Enabled state must still match the check box.
			checkFetchFirst_CheckedChanged(this, EventArgs.Empty);
		}

		protected void SaveProps()
		{
			// Fetch First
			if (checkFetchFirst.Checked)
			{
				// An existing clause is reused; its old count expression is disposed before the
				// parsed text replaces it.
				if (QE.FetchFirst == null)
					QE.FetchFirst = new SQLFetchFirstClause(this.SQLContext);
				if (QE.FetchFirst.Count != null)
					QE.FetchFirst.Count.Dispose();
				QE.FetchFirst.Count = SQLContext.ParseExpression(editFetchFirstCount.Text);
			}
			else
				Helpers.Free(ref QE.FetchFirst);

			// SELECT mode
			if (QE.SelectMode != null)
			{
				// The old mode is always discarded, so with "Not specified" chosen SelectMode
				// stays null, which LoadProps reads back as the default.
				QE.SelectMode.Dispose();
				QE.SelectMode = null;
			}

			if (checkDistinct.Checked)
				QE.SelectMode = new SQLSubQuerySelectModeDistinct(this.SQLContext);
			else if (checkAll.Checked)
				QE.SelectMode = new SQLSubQuerySelectModeAll(this.SQLContext);
		}

		/// <summary>
		/// Checks if new values can be applied and throws Exception if not.
		/// </summary>
		protected void CheckCanClose()
		{
			if (checkFetchFirst.Checked)
			{
				// Only the exception matters: "10" passes, while "" or "ten" throws and blocks the
				// close.
				int.Parse(editFetchFirstCount.Text);
			}
		}

		#endregion Support methods
		/// <summary>
		/// Show the dialog to view / modify SQL SELECT clause.
		/// </summary>
		/// <param name="obj">A SQL SELECT clause.</param>
		/// <returns>true if SELECT changed.</returns>
		public bool Edit(Object obj, BaseSQLContext sqlContext)
		{
			_Obj = obj;
			_sqlContext = sqlContext;
			LoadProps();
			// The tree is left untouched unless the dialog returns OK.
			bool result = (ShowDialog() == System.Windows.Forms.DialogResult.OK);
			if (result)
				SaveProps();
			return (result);
		}

		private void checkFetchFirst_CheckedChanged(Object sender, EventArgs e)
		{
			editFetchFirstCount.Enabled = checkFetchFirst.Checked;
		}

	#region Designer code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// /// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.groupBoxTop = new DevExpress.XtraEditors.GroupControl();
			this.checkAll = new DevExpress.XtraEditors.CheckEdit();
			this.checkDistinct = new DevExpress.XtraEditors.CheckEdit();
			this.checkDefault = new DevExpress.XtraEditors.CheckEdit();
			this.groupBoxFetchFirst = new DevExpress.XtraEditors.GroupControl();
			this.editFetchFirstCount = new DevExpress.XtraEditors.TextEdit();
			this.checkFetchFirst = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxTop)).BeginInit();
			this.groupBoxTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkAll.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDistinct.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDefault.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxFetchFirst)).BeginInit();
			this.groupBoxFetchFirst.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editFetchFirstCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkFetchFirst.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(156, 178);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "&OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(237, 178);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "&Cancel";
			// 
			// groupBoxTop
			// 
			this.groupBoxTop.Controls.Add(this.checkAll);
			this.groupBoxTop.Controls.Add(this.checkDistinct);
			this.groupBoxTop.Controls.Add(this.checkDefault);
			this.groupBoxTop.Location = new System.Drawing.Point(12, 12);
			this.groupBoxTop.Name = "groupBoxTop";
			this.groupBoxTop.Size = new System.Drawing.Size(300, 97);
			this.groupBoxTop.TabIndex = 0;
			this.groupBoxTop.Text = "SELECT clause";
			// 
			// checkAll
			// 
			this.checkAll.Location = new System.Drawing.Point(5, 73);
			this.checkAll.Name = "checkAll";
			this.checkAll.Properties.Caption = "ALL  ( cell1, cell2, ..., celln )";
			this.checkAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkAll.Properties.RadioGroupIndex = 0;
			this.checkAll.Size = new System.Drawing.Size(290, 19);
			this.checkAll.TabIndex = 2;
			// 
			// checkDistinct
			// 
			this.checkDistinct.Location = new System.Drawing.Point(5, 48);
			this.checkDistinct.Name = "checkDistinct";
			this.checkDistinct.Properties.Caption = "DISTINCT  ( cell1, cell2, ..., celln )";
			this.checkDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkDistinct.Properties.RadioGroupIndex = 0;
			this.checkDistinct.Size = new System.Drawing.Size(290, 19);
			this.checkDistinct.TabIndex = 1;
			// 
			// checkDefault
			// 
			this.checkDefault.Location = new System.Drawing.Point(5, 23);
			this.checkDefault.Name = "checkDefault";
			this.checkDefault.Properties.Caption = "Not specified  ( cell1, cell2, ..., celln )";
			this.checkDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkDefault.Properties.RadioGroupIndex = 0;
			this.checkDefault.Size = new System.Drawing.Size(290, 19);
			this.checkDefault.TabIndex = 0;
			// 
			// groupBoxFetchFirst
			// 
			this.groupBoxFetchFirst.Controls.Add(this.editFetchFirstCount);
			this.groupBoxFetchFirst.Controls.Add(this.checkFetchFirst);
			this.groupBoxFetchFirst.Location = new System.Drawing.Point(12, 115);
			this.groupBoxFetchFirst.Name = "groupBoxFetchFirst";
			this.groupBoxFetchFirst.ShowCaption = false;
			this.groupBoxFetchFirst.Size = new System.Drawing.Size(300, 30);
			this.groupBoxFetchFirst.TabIndex = 1;
			// 
			// editFetchFirstCount
			// 
			this.editFetchFirstCount.Location = new System.Drawing.Point(102, 5);
			this.editFetchFirstCount.Name = "editFetchFirstCount";
			this.editFetchFirstCount.Size = new System.Drawing.Size(51, 20);
			this.editFetchFirstCount.TabIndex = 1;
			// 
			// checkFetchFirst
			// 
			this.checkFetchFirst.Location = new System.Drawing.Point(5, 5);
			this.checkFetchFirst.Name = "checkFetchFirst";
			this.checkFetchFirst.Properties.Caption = "FETCH FIRST";
			this.checkFetchFirst.Size = new System.Drawing.Size(91, 19);
			this.checkFetchFirst.TabIndex = 0;
			// 
			// DevExpressQueryPropertiesDB2Form
			// 
			this.AcceptButton = this.buttonOK;
			this.AccessibleName = "DevExpressQueryPropertiesDB2Form";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(324, 213);
			this.Controls.Add(this.groupBoxFetchFirst);
			this.Controls.Add(this.groupBoxTop);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DevExpressQueryPropertiesDB2Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select options";
			((System.ComponentModel.ISupportInitialize)(this.groupBoxTop)).EndInit();
			this.groupBoxTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkAll.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDistinct.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDefault.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxFetchFirst)).EndInit();
			this.groupBoxFetchFirst.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.editFetchFirstCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkFetchFirst.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Designer code
	}
}
