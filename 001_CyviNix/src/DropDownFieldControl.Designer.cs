using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CyviNix.SyveVio
{

    [ToolboxItem(false)]
	class DropDownFieldControl : UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private IContainer components;
        private Label lblTitle;
        private Label lblDescription;
        private Label lbQuestion;
        public ComboBox SelectionComboBox;
        private Label lbExtraInfo;

		public DropDownFieldControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			CyviNix.SyveVio.Helpers.Localizer.LocalizeUserControl(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTitle = new Label();
            this.lblDescription = new Label();
            this.lbQuestion = new Label();
            this.SelectionComboBox = new ComboBox();
            this.lbExtraInfo = new Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = SystemColors.Window;
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(8, 0, 0, 0);
            this.lblTitle.Size = new Size(519, 27);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "lblTitle";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblDescription.Location = new Point(8, 44);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(502, 36);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "lblDescription";
            // 
            // lbQuestion
            // 
            this.lbQuestion.AutoSize = true;
            this.lbQuestion.Location = new Point(11, 95);
            this.lbQuestion.Name = "lbQuestion";
            this.lbQuestion.Size = new Size(141, 13);
            this.lbQuestion.TabIndex = 4;
            this.lbQuestion.Text = "lbQuestion";
            // 
            // SelectionComboBox
            // 
            this.SelectionComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.SelectionComboBox.DropDownHeight = 200;
            this.SelectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SelectionComboBox.IntegralHeight = false;
            this.SelectionComboBox.Location = new Point(241, 92);
            this.SelectionComboBox.Name = "cbQuestionList";
            this.SelectionComboBox.Size = new Size(269, 21);
            this.SelectionComboBox.TabIndex = 5;
            // 
            // lbExtraInfo
            // 
            this.lbExtraInfo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbExtraInfo.AutoSize = true;
            this.lbExtraInfo.Location = new Point(169, 301);
            this.lbExtraInfo.Name = "lbDetails";
            this.lbExtraInfo.Size = new Size(245, 13);
            this.lbExtraInfo.TabIndex = 6;
            this.lbExtraInfo.Text = "lbDetails";
            // 
            // DropDownFieldControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbExtraInfo);
            this.Controls.Add(this.SelectionComboBox);
            this.Controls.Add(this.lbQuestion);
            this.Controls.Add(this.lblDescription);            
            this.Controls.Add(this.lblTitle);
            this.Name = "CreateConnectionWizardPage";
            this.Size = new Size(519, 330);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion				
	}
}
