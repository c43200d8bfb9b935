using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CyviNix.SyveVio
{

    [ToolboxItem(false)]
	class PreviewPanelControl : UserControl
	{
        private IContainer components;
        private Label lblTitle;			
        private Label lblDescription;
        private Label lbMessage;
        public Button ActionButton;
        public Panel ContentPanel;

		public PreviewPanelControl()
		{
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
            this.lbMessage = new Label();
            this.ActionButton = new Button();
            this.ContentPanel = new Panel();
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
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(5, 36);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(287, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "lblDescription";
            // 
            // lbMessage
            // 
            this.lbMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbMessage.AutoSize = true;
            this.lbMessage.Location = new Point(5, 301);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new Size(245, 13);
            this.lbMessage.TabIndex = 8;
            this.lbMessage.Text = "lbMessage";
            // 
            // ActionButton
            // 
            this.ActionButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ActionButton.AutoSize = true;
            this.ActionButton.Location = new Point(366, 296);
            this.ActionButton.Name = "btnCreateConnection";
            this.ActionButton.Size = new Size(141, 23);
            this.ActionButton.TabIndex = 9;
            this.ActionButton.Text = "btnCreateConnection";
            this.ActionButton.UseVisualStyleBackColor = true;
            // 
            // ContentPanel
            // 
            this.ContentPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.ContentPanel.Location = new Point(5, 62);
            this.ContentPanel.Name = "pageContainerCtrl";
            this.ContentPanel.Size = new Size(511, 228);
            this.ContentPanel.TabIndex = 10;
            // 
            // PreviewPanelControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ContentPanel);
            this.Controls.Add(this.ActionButton);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTitle);
            this.Name = "EmptyWizardPage";
            this.Size = new Size(519, 330);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion
	}
}
