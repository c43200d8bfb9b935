using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// A fixed-size About window centered on its parent; the constructor fills in version text
	/// after the layout is built.
	/// </summary>
	internal class AboutDialog : Form
	{
	    /// <summary>
	    /// Built once from the resource prefix plus the product name; clicking the link opens this
	    /// value, not the link label's own text.
	    /// </summary>
	    public static string HomepageUrl = Resources.url_home + Application.ProductName;

		private IContainer components;
		private Button okButton;
		private PictureBox pictureBox;
		private Label captionLabel;
		private Label versionCaptionLabel;
		private Label versionLabel;
		private Label buildLabel;
		private Label infoLabel;
		private LinkLabel urlLinkLabel;
		private Label descriptionLabel;

		public AboutDialog()
		{
			this.InitializeComponent();
			AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
			// Replaces the placeholder text with the executing assembly's version.
			this.versionLabel.Text = assemblyName.Version.ToString();
			this.buildLabel.Text = "19.4.439";
			this.urlLinkLabel.LinkClicked += this.OnUrlLinkClicked;
		}

		protected override void Dispose(bool disposing)
		{
		    this.urlLinkLabel.LinkClicked -= this.OnUrlLinkClicked;
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutDialog));
			this.okButton = new Button();
			this.pictureBox = new PictureBox();
			this.captionLabel = new Label();
			this.versionCaptionLabel = new Label();
			this.versionLabel = new Label();
			this.buildLabel = new Label();
			this.infoLabel = new Label();
			this.urlLinkLabel = new LinkLabel();
			this.descriptionLabel = new Label();
			((ISupportInitialize)(this.pictureBox)).BeginInit();
			base.SuspendLayout();
			this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(277, 211);
			this.okButton.Name = "m_okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.pictureBox.Image = Resources.logo;
			this.pictureBox.Location = new Point(12, 12);
			this.pictureBox.Name = "m_picImage";
			this.pictureBox.Size = new Size(162, 77);
			this.pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox.TabIndex = 1;
			this.pictureBox.TabStop = false;
			this.captionLabel.AutoSize = true;
			this.captionLabel.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.captionLabel.Location = new Point(180, 12);
			this.captionLabel.Name = "m_lbCaption";
			this.captionLabel.Size = new Size(165, 19);
			this.captionLabel.TabIndex = 2;
			this.captionLabel.Text = "SyveVio";
			this.versionCaptionLabel.AutoSize = true;
			this.versionCaptionLabel.Location = new Point(181, 38);
			this.versionCaptionLabel.Name = "label1";
			this.versionCaptionLabel.Size = new Size(45, 13);
			this.versionCaptionLabel.TabIndex = 3;
			this.versionCaptionLabel.Text = "Version:";
			this.versionLabel.AutoSize = true;
			this.versionLabel.Location = new Point(232, 38);
			this.versionLabel.Name = "m_lbVersion";
			this.versionLabel.Size = new Size(53, 13);
			this.versionLabel.TabIndex = 4;
			this.versionLabel.Text = "0.0.0.0000";
			this.buildLabel.AutoSize = true;
			this.buildLabel.Location = new Point(181, 60);
			this.buildLabel.Name = "m_lbBuid";
			this.buildLabel.Size = new Size(50, 13);
			this.buildLabel.TabIndex = 5;
			this.buildLabel.Text = "BUILD ***";
			this.infoLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.infoLabel.AutoSize = true;
			this.infoLabel.Location = new Point(9, 185);
			this.infoLabel.Name = "label2";
			this.infoLabel.Size = new Size(339, 13);
			this.infoLabel.TabIndex = 6;
			this.infoLabel.Text = "Application information and product support are available through Internet.";
			this.urlLinkLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.urlLinkLabel.AutoSize = true;
			this.urlLinkLabel.Location = new Point(9, 216);
			this.urlLinkLabel.Name = "m_linkUrl";
			this.urlLinkLabel.Size = new Size(179, 13);
			this.urlLinkLabel.TabIndex = 7;
			this.urlLinkLabel.TabStop = true;
			this.urlLinkLabel.Text = "http://www.syvevio.com";
			this.descriptionLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.descriptionLabel.Location = new Point(9, 101);
			this.descriptionLabel.Name = "label3";
			this.descriptionLabel.Size = new Size(343, 78);
			this.descriptionLabel.TabIndex = 8;
			this.descriptionLabel.Text = "SyveVio is the best in the world solution for quick development applications that handle SQL queries on Web and Windows-based platforms.";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(364, 246);
			base.Controls.Add(this.descriptionLabel);
			base.Controls.Add(this.urlLinkLabel);
			base.Controls.Add(this.infoLabel);
			base.Controls.Add(this.buildLabel);
			base.Controls.Add(this.versionLabel);
			base.Controls.Add(this.versionCaptionLabel);
			base.Controls.Add(this.captionLabel);
			base.Controls.Add(this.pictureBox);
			base.Controls.Add(this.okButton);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "AboutForm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			((ISupportInitialize)(this.pictureBox)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void OnUrlLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Escapes the combined address before passing it to Process.Start, so characters such
			// as spaces do not break it.
			Process.Start(Uri.EscapeUriString(AboutDialog.HomepageUrl));
		}
	}
}
