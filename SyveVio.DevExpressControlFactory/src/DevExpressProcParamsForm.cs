/*
 * Modal dialog that shows a procedure name as a fixed label, lets the user type parameters into a
 * text box between that label and a suffix label, and exposes the joined text. ShowDialog(string)
 * lays the three controls out in one row before showing the form. ResultExpression reads the
 * controls' current texts, for example after the Insert button closes the dialog with OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    using DevExpress.XtraEditors;

    public class DevExpressProcParamsForm : XtraForm
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton cmdCancel;

        private DevExpress.XtraEditors.SimpleButton cmdInsert;

        private DevExpress.XtraEditors.LabelControl infoTitle;

        private DevExpress.XtraEditors.LabelControl prefix;

        private DevExpress.XtraEditors.TextEdit txtParams;

        private DevExpress.XtraEditors.LabelControl suffix;

        public string ResultExpression
        {
            get
            {
                // Joined with no separator; the prefix already ends in the space added by
                // ShowDialog.
                return prefix.Text + txtParams.Text + suffix.Text;
            }
        }

        public DevExpressProcParamsForm()
        {
            this.InitializeComponent();
            Helpers.Localizer.LocalizeForm(this);
        }

        public DialogResult ShowDialog(string procedureName)
        {
            this.prefix.Text = procedureName + " ";
            // Clearing the box lets one form instance be shown again without keeping earlier
            // input.
            this.txtParams.Text = "";
            // Layout runs left to right with 4-pixel gaps, e.g. prefix at 12 with width 36 puts
            // the text box at 52.
            this.txtParams.Left = this.prefix.Left + this.prefix.Width + 4;
            this.suffix.Left = this.txtParams.Left + this.txtParams.Width + 4;
            base.Width = this.suffix.Left + this.suffix.Width + 20;
            // Anchors set here make later resizing stretch the text box and keep the suffix at the
            // right edge.
            this.txtParams.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.suffix.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            return base.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmdInsert = new DevExpress.XtraEditors.SimpleButton();
            this.infoTitle = new DevExpress.XtraEditors.LabelControl();
            this.prefix = new DevExpress.XtraEditors.LabelControl();
            this.txtParams = new DevExpress.XtraEditors.TextEdit();
            this.suffix = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtParams.Properties)).BeginInit();
            base.SuspendLayout();
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(202, 80);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 0;
            this.cmdCancel.Text = "&Cancel";
            this.cmdInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdInsert.Location = new System.Drawing.Point(121, 80);
            this.cmdInsert.Name = "cmdInsert";
            this.cmdInsert.Size = new System.Drawing.Size(75, 23);
            this.cmdInsert.TabIndex = 1;
            this.cmdInsert.Text = "&Insert";
            this.infoTitle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.infoTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.infoTitle.Location = new System.Drawing.Point(12, 12);
            this.infoTitle.Name = "infoTitle";
            this.infoTitle.Size = new System.Drawing.Size(265, 13);
            this.infoTitle.TabIndex = 2;
            this.infoTitle.Text = "Please specify stored procedure parameters below:";
            this.prefix.Location = new System.Drawing.Point(12, 46);
            this.prefix.Name = "prefix";
            this.prefix.Size = new System.Drawing.Size(36, 13);
            this.prefix.TabIndex = 3;
            this.prefix.Text = "prefix";
            this.txtParams.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtParams.Location = new System.Drawing.Point(54, 43);
            this.txtParams.Name = "txtParams";
            this.txtParams.Size = new System.Drawing.Size(213, 20);
            this.txtParams.TabIndex = 4;
            this.suffix.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.suffix.Location = new System.Drawing.Point(273, 46);
            this.suffix.Name = "suffix";
            this.suffix.Size = new System.Drawing.Size(4, 13);
            this.suffix.TabIndex = 5;
            this.suffix.Text = "suffix";
            base.AcceptButton = this.cmdInsert;
            base.AccessibleName = "Input values";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.cmdCancel;
            base.ClientSize = new System.Drawing.Size(289, 115);
            base.Controls.Add(this.suffix);
            base.Controls.Add(this.txtParams);
            base.Controls.Add(this.prefix);
            base.Controls.Add(this.infoTitle);
            base.Controls.Add(this.cmdInsert);
            base.Controls.Add(this.cmdCancel);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DevExpressProcParamsForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Input Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.txtParams.Properties)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
