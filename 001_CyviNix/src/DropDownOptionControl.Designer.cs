using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CyviNix.SyveVio
{

    [ToolboxItem(false)]
	class DropDownOptionControl : UserControl
	{
        private IContainer components;
        private Label lblTitle;			
        private Label lblDescription;
        public ComboBox OptionsComboBox;
        private Label lbConnections;
        private Label lbLogin;

		public DropDownOptionControl()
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
            this.OptionsComboBox = new ComboBox();
            this.lbConnections = new Label();
            this.lbLogin = new Label();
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
            this.lblDescription.Location = new Point(7, 44);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(502, 39);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "lblDescription";
            // 
            // OptionsComboBox
            //        
            this.OptionsComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.OptionsComboBox.DropDownHeight = 200;
            this.OptionsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.OptionsComboBox.IntegralHeight = false;
            this.OptionsComboBox.Location = new Point(188, 92);
            this.OptionsComboBox.Name = "cbConnections";
            this.OptionsComboBox.Size = new Size(321, 21);
            this.OptionsComboBox.TabIndex = 7;
            // 
            // lbConnections
            // 
            this.lbConnections.Location = new Point(10, 95);
            this.lbConnections.Name = "lbConnections";
            this.lbConnections.Size = new Size(172, 15);
            this.lbConnections.TabIndex = 6;
            this.lbConnections.Text = "lbConnections";
            // 
            // lbLogin
            // 
            this.lbLogin.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbLogin.Location = new Point(188, 301);
            this.lbLogin.Name = "lbLogin";
            this.lbLogin.Size = new Size(328, 15);
            this.lbLogin.TabIndex = 8;
            this.lbLogin.Text = "lbLogin";
            // 
            // DropDownOptionControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbLogin);
            this.Controls.Add(this.OptionsComboBox);
            this.Controls.Add(this.lbConnections);
            this.Controls.Add(this.lblDescription);            
            this.Controls.Add(this.lblTitle);
            this.Name = "CreateConnectionWizardPage";
            this.Size = new Size(519, 330);
            this.ResumeLayout(false);
        }

		#endregion
	}
}
