/*
 * A modal dialog that shows a data source's expression read-only and lets the user edit its alias.
 * Edit stores the object and SQL context, LoadProps fills the two text boxes, ShowDialog runs, and
 * SaveProps writes the alias back only when the dialog returns OK. Closing with any result other
 * than Cancel first runs CheckCanClose, and an exception from it keeps the form open and shows its
 * message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// DevExpressDataSourcePropertiesForm implementation for IBasePropertiesForm interface
    /// </summary>
	public class DevExpressDataSourcePropertiesForm : global::DevExpress.XtraEditors.XtraForm, IBasePropertiesForm
	{		
		private BaseSQLContext _SQLContext;
		/// <summary>Gets or sets the <see cref="BaseSQLContext" /> descendant assigned with form</summary>
		/// <value>Instance of <see cref="BaseSQLContext"/></value>
		public BaseSQLContext SQLContext
		{
			get
			{
				return _SQLContext;
			}
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="DevExpressDataSourcePropertiesForm"/> class.
		/// </summary>
		public DevExpressDataSourcePropertiesForm()
        {
			InitializeComponent();

			// Localization
			Helpers.Localizer.LocalizeForm(this);
        }

		protected override void OnClosing(CancelEventArgs e)
		{
			// Cancel skips validation, so the user can always back out of the dialog.
			if (DialogResult != DialogResult.Cancel)
			{
				try
				{
					CheckCanClose();
					e.Cancel = false;
				}
				catch (Exception ex)
				{
					// Any exception from CheckCanClose blocks the close, so the user stays on the
					// form to correct the input.
					e.Cancel = true;
					MessageBox.Show(ex.Message);
				}
			}

			base.OnClosing(e);
		}

		protected object _object;

		private DataSource FDataSource;

		protected void LoadProps()
		{
			// A non-DataSource object throws InvalidCastException here, before the dialog is
			// shown.
			this.FDataSource = (DataSource)_object;
			this.tbName.Text = this.FDataSource.FromSource.GetSimpleExpression(this.SQLContext.SQLBuilderExpression);
			this.tbAlias.Text = this.FDataSource.Alias;
		}

		protected void SaveProps()
		{
			// The alias is assigned only when the text changed. For a DataSourceQuery an empty
			// alias becomes "untitled", while other data sources keep the empty string.
			if ((FDataSource.Alias != tbAlias.Text))
			{
				if (string.IsNullOrEmpty(tbAlias.Text) && FDataSource is DataSourceQuery)
					FDataSource.Alias = "untitled";
				else
					FDataSource.Alias = tbAlias.Text;
			}
		}

		/// <summary>
		/// The base check does nothing and never throws, so only descendants can veto closing.
		/// </summary>
		protected virtual void CheckCanClose()
		{
		}

		public bool Edit(object obj, BaseSQLContext sqlContext)
		{
			this._object = obj;
			this._SQLContext = sqlContext;
			// Both fields must be set first, because LoadProps reads _object and SQLContext.
			this.LoadProps();
			bool result = this.ShowDialog() == DialogResult.OK;
			
			if (result == true)
				this.SaveProps();
			return result;
		}

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

		private global::DevExpress.XtraEditors.SimpleButton btnCancel;
        private global::DevExpress.XtraEditors.SimpleButton btnOk;
        private global::DevExpress.XtraEditors.LabelControl labelName;
        private global::DevExpress.XtraEditors.TextEdit tbName;
        private global::DevExpress.XtraEditors.LabelControl labelAlias;
        private global::DevExpress.XtraEditors.TextEdit tbAlias;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOk = new DevExpress.XtraEditors.SimpleButton();
            labelName = new DevExpress.XtraEditors.LabelControl();
            tbName = new DevExpress.XtraEditors.TextEdit();
            labelAlias = new DevExpress.XtraEditors.LabelControl();
            tbAlias = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)tbName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbAlias.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(229, 109);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(148, 109);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "Ok";
            // 
            // labelName
            // 
            labelName.Location = new System.Drawing.Point(12, 15);
            labelName.Name = "labelName";
            labelName.Size = new System.Drawing.Size(32, 13);
            labelName.TabIndex = 3;
            labelName.Text = "Name:";
            // 
            // tbName
            // 
            tbName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbName.Location = new System.Drawing.Point(81, 12);
            tbName.Name = "tbName";
            tbName.Properties.ReadOnly = true;
            tbName.Size = new System.Drawing.Size(223, 20);
            tbName.TabIndex = 4;
            // 
            // labelAlias
            // 
            labelAlias.Location = new System.Drawing.Point(12, 41);
            labelAlias.Name = "labelAlias";
            labelAlias.Size = new System.Drawing.Size(22, 13);
            labelAlias.TabIndex = 5;
            labelAlias.Text = "Alias";
            // 
            // tbAlias
            // 
            tbAlias.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbAlias.Location = new System.Drawing.Point(81, 38);
            tbAlias.Name = "tbAlias";
            tbAlias.Size = new System.Drawing.Size(223, 20);
            tbAlias.TabIndex = 0;
            // 
            // DevExpressDataSourcePropertiesForm
            // 
            AcceptButton = btnOk;
            AccessibleName = "Alias";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(316, 144);
            Controls.Add(tbAlias);
            Controls.Add(labelAlias);
            Controls.Add(tbName);
            Controls.Add(labelName);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DevExpressDataSourcePropertiesForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Table Properties";
            ((System.ComponentModel.ISupportInitialize)tbName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbAlias.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
