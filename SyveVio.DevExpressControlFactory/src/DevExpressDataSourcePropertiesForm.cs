/*
 * Shows a modal dialog for one DataSource: the read-only name box shows its FromSource as a simple
 * expression built with the SQL context's expression builder, and the alias box edits its Alias.
 * Edit stores the object and context, fills the boxes, shows the dialog, and writes the alias back
 * only when the user confirms with OK.
 */
namespace CyviNix.SyveVio
{
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;

	public class DevExpressDataSourcePropertiesForm : XtraForm, IBasePropertiesForm, IDisposable
	{
		private BaseSQLContext _sqlContext;
		private object sourceObject;
		private DataSource property;
		private System.ComponentModel.IContainer components = null;
		private SimpleButton cancelButtonLocal1;
		private SimpleButton okButtonLocal1;
		private LabelControl label1;
		private TextEdit textBox1;
		private LabelControl label2;
		private TextEdit textBox2;

		public BaseSQLContext SQLContext
		{
			get
			{
				return this._sqlContext;
			}
		}

		public DevExpressDataSourcePropertiesForm()
		{
			this.InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Closing with any result other than Cancel runs CheckCanClose first; an exception
			// keeps the form open and shows its message. The base check throws nothing.
			if (base.DialogResult != DialogResult.Cancel)
			{
				try
				{
					this.CheckCanClose();
					e.Cancel = false;
				}
				catch (Exception ex)
				{
					e.Cancel = true;
					MessageBox.Show(ex.Message);
				}
			}
			base.OnClosing(e);
		}

		protected void LoadProps()
		{
			this.property = (DataSource)this.sourceObject;
			this.textBox1.Text = this.property.FromSource.GetSimpleExpression(this.SQLContext.SQLBuilderExpression);
			this.textBox2.Text = this.property.Alias;
		}

		protected void SaveProps()
		{
			// Nothing is written when the text is unchanged. An emptied alias on a DataSourceQuery
			// becomes "T1"; on other DataSource types it is stored as the empty string.
			var aliasChanged = this.property.Alias != this.textBox2.Text;
			if (aliasChanged)
			{
				if (string.IsNullOrEmpty(this.textBox2.Text) && this.property is DataSourceQuery)
				{
					this.property.Alias = "T1";
				}
				else
				{
					this.property.Alias = this.textBox2.Text;
				}
			}
		}

		protected virtual void CheckCanClose()
		{
		}

		public bool Edit(object obj, BaseSQLContext sqlContext)
		{
			// Both fields must be set before LoadProps, which casts the object to DataSource and
			// reads the context.
			this.sourceObject = obj;
			this._sqlContext = sqlContext;
			this.LoadProps();

			var result = base.ShowDialog() == DialogResult.OK;
			if (result)
			{
				this.SaveProps();
			}

			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.cancelButtonLocal1 = new DevExpress.XtraEditors.SimpleButton();
			this.okButtonLocal1 = new DevExpress.XtraEditors.SimpleButton();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this.textBox1 = new DevExpress.XtraEditors.TextEdit();
			this.label2 = new DevExpress.XtraEditors.LabelControl();
			this.textBox2 = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButtonLocal1
			// 
			this.cancelButtonLocal1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cancelButtonLocal1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButtonLocal1.Location = new System.Drawing.Point(229, 109);
			this.cancelButtonLocal1.Name = "cancelButtonLocal1";
			this.cancelButtonLocal1.Size = new System.Drawing.Size(75, 23);
			this.cancelButtonLocal1.TabIndex = 2;
			this.cancelButtonLocal1.Text = "Cancel";
			// 
			// okButtonLocal1
			// 
			this.okButtonLocal1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.okButtonLocal1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButtonLocal1.Location = new System.Drawing.Point(148, 109);
			this.okButtonLocal1.Name = "okButtonLocal1";
			this.okButtonLocal1.Size = new System.Drawing.Size(75, 23);
			this.okButtonLocal1.TabIndex = 1;
			this.okButtonLocal1.Text = "OK";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Name:";
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.textBox1.Location = new System.Drawing.Point(81, 12);
			this.textBox1.Name = "textBox1";
			this.textBox1.Properties.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(223, 20);
			this.textBox1.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(22, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Alias";
			// 
			// textBox2
			// 
			this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.textBox2.Location = new System.Drawing.Point(81, 38);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(223, 20);
			this.textBox2.TabIndex = 0;
			// 
			// DevExpressDataSourcePropertiesForm
			// 
			this.AcceptButton = this.okButtonLocal1;
			this.AccessibleName = "adsjExpression";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButtonLocal1;
			this.ClientSize = new System.Drawing.Size(316, 144);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.okButtonLocal1);
			this.Controls.Add(this.cancelButtonLocal1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DevExpressDataSourcePropertiesForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Query as source";
			((System.ComponentModel.ISupportInitialize)(this.textBox1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
