/*
 * An about dialog. A static constructor reads three link targets from resources once, and all
 * instances share them. The instance constructor builds the controls, then shows the license row
 * the layout hides and fills in the version and build labels. Each link click passes its matching
 * target to Process.Start.
 */
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio.Properties;
namespace CyviNix.SyveVio
{

class AboutDialog2 : System.Windows.Forms.Form
{
    internal static string ProjectUrl;
    internal static string SupportUrl;
    internal static string LicenseUrl;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.Label lblProductName;
    private System.Windows.Forms.Label lblVersionCaption;
    private System.Windows.Forms.Label lblVersion;
    private System.Windows.Forms.Label lblBuild;
    private System.Windows.Forms.Label lblDescription;
    private System.Windows.Forms.LinkLabel lnkHomepage;
    private System.Windows.Forms.Label lblSupport;
    private System.Windows.Forms.Label lblLicense;
    private System.Windows.Forms.LinkLabel lnkLicense;
    private System.Windows.Forms.LinkLabel lnkSupport;

    /// <summary>
    /// Runs once, before the type is first used, so the three fields are set before any link
    /// handler can read them.
    /// </summary>
    static AboutDialog2()
    {
        ProjectUrl = Resources.rkp;
        SupportUrl = Resources.rku;
        LicenseUrl = Resources.rks;
    }

    public AboutDialog2()
    {
        InitializeComponent();
        // InitializeComponent hides both license controls, so these two lines must run after it.
        lblLicense.Visible = true;
        lnkLicense.Visible = true;
        lblVersion.Text = TextConstants.PrimaryText;
        lblBuild.Text = StringResolver.Decode("", 58247);
    }

    private void lnkHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        System.Diagnostics.Process.Start(ProjectUrl);
    }

    private void lnkSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        System.Diagnostics.Process.Start(SupportUrl);
    }

    private void lnkLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        System.Diagnostics.Process.Start(LicenseUrl);
    }

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so the null check guards the Dispose call.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.btnOk = new System.Windows.Forms.Button();
        this.pictureBox = new System.Windows.Forms.PictureBox();
        this.lblProductName = new System.Windows.Forms.Label();
        this.lblVersionCaption = new System.Windows.Forms.Label();
        this.lblVersion = new System.Windows.Forms.Label();
        this.lblBuild = new System.Windows.Forms.Label();
        this.lblDescription = new System.Windows.Forms.Label();
        this.lnkHomepage = new System.Windows.Forms.LinkLabel();
        this.lblSupport = new System.Windows.Forms.Label();
        this.lblLicense = new System.Windows.Forms.Label();
        this.lnkLicense = new System.Windows.Forms.LinkLabel();
        this.lnkSupport = new System.Windows.Forms.LinkLabel();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // btnOk
        // 
        this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOk.Location = new System.Drawing.Point(289, 203);
        this.btnOk.Name = StringResolver.Decode("", 57440);
        this.btnOk.Size = new System.Drawing.Size(75, 23);
        this.btnOk.TabIndex = 0;
        this.btnOk.Text = StringResolver.Decode("", 57702);
        this.btnOk.UseVisualStyleBackColor = true;
        // 
        // pictureBox
        // 
        this.pictureBox.Image = Resources.rjg;
        this.pictureBox.Location = new System.Drawing.Point(12, 12);
        this.pictureBox.Name = StringResolver.Decode("", 63702);
        this.pictureBox.Size = new System.Drawing.Size(162, 77);
        this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox.TabIndex = 1;
        this.pictureBox.TabStop = false;
        // 
        // lblProductName
        // 
        this.lblProductName.AutoSize = true;
        this.lblProductName.Font = new System.Drawing.Font(StringResolver.Decode("", 59454), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblProductName.Location = new System.Drawing.Point(180, 12);
        this.lblProductName.Name = StringResolver.Decode("", 61700);
        this.lblProductName.Size = new System.Drawing.Size(165, 19);
        this.lblProductName.TabIndex = 2;
        this.lblProductName.Text = StringResolver.Decode("", 60262);
        // 
        // lblVersionCaption
        // 
        this.lblVersionCaption.AutoSize = true;
        this.lblVersionCaption.Location = new System.Drawing.Point(181, 39);
        this.lblVersionCaption.Name = StringResolver.Decode("", 59380);
        this.lblVersionCaption.Size = new System.Drawing.Size(45, 13);
        this.lblVersionCaption.TabIndex = 3;
        this.lblVersionCaption.Text = StringResolver.Decode("", 62511);
        // 
        // lblVersion
        // 
        this.lblVersion.AutoSize = true;
        this.lblVersion.Location = new System.Drawing.Point(232, 39);
        this.lblVersion.Name = StringResolver.Decode("", 61369);
        this.lblVersion.Size = new System.Drawing.Size(53, 13);
        this.lblVersion.TabIndex = 4;
        this.lblVersion.Text = StringResolver.Decode("", 59476);
        // 
        // lblBuild
        // 
        this.lblBuild.AutoSize = true;
        this.lblBuild.Location = new System.Drawing.Point(181, 61);
        this.lblBuild.Name = StringResolver.Decode("", 57797);
        this.lblBuild.Size = new System.Drawing.Size(50, 13);
        this.lblBuild.TabIndex = 5;
        this.lblBuild.Text = StringResolver.Decode("", 57804);
        // 
        // lblDescription
        // 
        this.lblDescription.AutoSize = true;
        this.lblDescription.Location = new System.Drawing.Point(12, 104);
        this.lblDescription.Name = StringResolver.Decode("", 58023);
        this.lblDescription.Size = new System.Drawing.Size(339, 13);
        this.lblDescription.TabIndex = 6;
        this.lblDescription.Text = StringResolver.Decode("", 57951);
        // 
        // lnkHomepage
        // 
        this.lnkHomepage.AutoSize = true;
        this.lnkHomepage.Location = new System.Drawing.Point(12, 126);
        this.lnkHomepage.Name = StringResolver.Decode("", 61935);
        this.lnkHomepage.Size = new System.Drawing.Size(179, 13);
        this.lnkHomepage.TabIndex = 7;
        this.lnkHomepage.TabStop = true;
        this.lnkHomepage.Text = StringResolver.Decode("", 59242);
        this.lnkHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHomepage_LinkClicked);
        // 
        // lblSupport
        // 
        this.lblSupport.AutoSize = true;
        this.lblSupport.Location = new System.Drawing.Point(12, 151);
        this.lblSupport.Name = StringResolver.Decode("", 58356);
        this.lblSupport.Size = new System.Drawing.Size(47, 13);
        this.lblSupport.TabIndex = 8;
        this.lblSupport.Text = StringResolver.Decode("", 59200);
        // 
        // lblLicense
        // 
        this.lblLicense.AutoSize = true;
        this.lblLicense.Location = new System.Drawing.Point(12, 174);
        this.lblLicense.Name = StringResolver.Decode("", 57693);
        this.lblLicense.Size = new System.Drawing.Size(55, 13);
        this.lblLicense.TabIndex = 9;
        this.lblLicense.Text = StringResolver.Decode("", 57483);
        this.lblLicense.Visible = false;
        // 
        // lnkLicense
        // 
        this.lnkLicense.AutoSize = true;
        this.lnkLicense.Location = new System.Drawing.Point(73, 174);
        this.lnkLicense.Name = StringResolver.Decode("", 59576);
        this.lnkLicense.Size = new System.Drawing.Size(245, 13);
        this.lnkLicense.TabIndex = 10;
        this.lnkLicense.TabStop = true;
        this.lnkLicense.Text = StringResolver.Decode("", 59678);
        this.lnkLicense.Visible = false;
        this.lnkLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLicense_LinkClicked);
        // 
        // lnkSupport
        // 
        this.lnkSupport.AutoSize = true;
        this.lnkSupport.Location = new System.Drawing.Point(73, 151);
        this.lnkSupport.Name = StringResolver.Decode("", 63654);
        this.lnkSupport.Size = new System.Drawing.Size(236, 13);
        this.lnkSupport.TabIndex = 11;
        this.lnkSupport.TabStop = true;
        this.lnkSupport.Text = StringResolver.Decode("", 62866);
        this.lnkSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSupport_LinkClicked);
        // 
        // AboutDialog2
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(376, 238);
        this.Controls.Add(this.lnkSupport);
        this.Controls.Add(this.lnkLicense);
        this.Controls.Add(this.lblLicense);
        this.Controls.Add(this.lblSupport);
        this.Controls.Add(this.lnkHomepage);
        this.Controls.Add(this.lblDescription);
        this.Controls.Add(this.lblBuild);
        this.Controls.Add(this.lblVersion);
        this.Controls.Add(this.lblVersionCaption);
        this.Controls.Add(this.lblProductName);
        this.Controls.Add(this.pictureBox);
        this.Controls.Add(this.btnOk);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Name = StringResolver.Decode("", 60972);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResolver.Decode("", 60375);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
