using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
	public partial class DevExpressQueryPropertiesFBForm : XtraForm
	{
		private BaseSQLContext context;

		private object editedObject;

		private UnionSubQuery subQuery;

		private SQLSubQuerySelectExpression selectExpression;

		private FirebirdSQLSubQuerySelectExpressionExtender extender;

		private System.ComponentModel.IContainer components;

		private SimpleButton okButton;

		private SimpleButton cancelButton;

		private GroupControl groupControl1;

		private CheckEdit checkAll;

		private CheckEdit checkDistinct;

		private CheckEdit checkDefault;

		private GroupControl groupControl2;

		private TextEdit textBoxRows;

		private CheckEdit checkTop;

		private CheckEdit checkOffset;

		private TextEdit textBoxOffset;

		private void InitializeComponent()
		{
			this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkAll = new DevExpress.XtraEditors.CheckEdit();
            this.checkDistinct = new DevExpress.XtraEditors.CheckEdit();
            this.checkDefault = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.textBoxOffset = new DevExpress.XtraEditors.TextEdit();
            this.checkOffset = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxRows = new DevExpress.XtraEditors.TextEdit();
            this.checkTop = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDistinct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkTop.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(156, 178);
            this.okButton.Name = "OkButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "&OK";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(237, 178);
            this.cancelButton.Name = "CancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "&Cancel";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkAll);
            this.groupControl1.Controls.Add(this.checkDistinct);
            this.groupControl1.Controls.Add(this.checkDefault);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(300, 97);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Selection mode";
            // 
            // checkAll
            // 
            this.checkAll.Location = new System.Drawing.Point(5, 73);
            this.checkAll.Name = "checkAll";
            this.checkAll.Properties.Caption = "All";
            this.checkAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkAll.Properties.RadioGroupIndex = 0;
            this.checkAll.Size = new System.Drawing.Size(290, 19);
            this.checkAll.TabIndex = 2;
            // 
            // checkDistinct
            // 
            this.checkDistinct.Location = new System.Drawing.Point(5, 48);
            this.checkDistinct.Name = "checkDistinct";
            this.checkDistinct.Properties.Caption = "Distinct";
            this.checkDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkDistinct.Properties.RadioGroupIndex = 0;
            this.checkDistinct.Size = new System.Drawing.Size(290, 19);
            this.checkDistinct.TabIndex = 1;
            // 
            // checkDefault
            // 
            this.checkDefault.Location = new System.Drawing.Point(5, 23);
            this.checkDefault.Name = "checkDefault";
            this.checkDefault.Properties.Caption = "Default";
            this.checkDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkDefault.Properties.RadioGroupIndex = 0;
            this.checkDefault.Size = new System.Drawing.Size(290, 19);
            this.checkDefault.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.textBoxOffset);
            this.groupControl2.Controls.Add(this.checkOffset);
            this.groupControl2.Controls.Add(this.textBoxRows);
            this.groupControl2.Controls.Add(this.checkTop);
            this.groupControl2.Location = new System.Drawing.Point(12, 115);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            this.groupControl2.Size = new System.Drawing.Size(300, 30);
            this.groupControl2.TabIndex = 1;
            // 
            // textBoxOffset
            // 
            this.textBoxOffset.Location = new System.Drawing.Point(187, 5);
            this.textBoxOffset.Name = "textBoxOffset";
            this.textBoxOffset.Size = new System.Drawing.Size(51, 20);
            this.textBoxOffset.TabIndex = 3;
            // 
            // checkOffset
            // 
            this.checkOffset.Location = new System.Drawing.Point(134, 5);
            this.checkOffset.Name = "checkOffset";
            this.checkOffset.Properties.Caption = "Skip";
            this.checkOffset.Size = new System.Drawing.Size(50, 19);
            this.checkOffset.TabIndex = 2;
            // 
            // textBoxRows
            // 
            this.textBoxRows.Location = new System.Drawing.Point(67, 5);
            this.textBoxRows.Name = "textBoxRows";
            this.textBoxRows.Size = new System.Drawing.Size(51, 20);
            this.textBoxRows.TabIndex = 1;
            // 
            // checkTop
            // 
            this.checkTop.Location = new System.Drawing.Point(5, 5);
            this.checkTop.Name = "checkTop";
            this.checkTop.Properties.Caption = "Limit";
            this.checkTop.Size = new System.Drawing.Size(56, 19);
            this.checkTop.TabIndex = 0;
            // 
            // DevExpressQueryPropertiesFBForm
            // 
            this.AcceptButton = this.okButton;
            this.AccessibleName = "DevExpressQueryPropertiesForm";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(324, 213);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevExpressQueryPropertiesFBForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firebird subquery properties";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDistinct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkTop.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
