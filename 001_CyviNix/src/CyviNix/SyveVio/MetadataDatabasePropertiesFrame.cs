/*
 * A property panel for a database node in a metadata tree shows the node's text in a name box.
 * When focus leaves the box with a changed value, it writes the new name both to the node's
 * MetadataItem tag and to the node's text.
 */
using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	public class MetadataDatabasePropertiesFrame : UserControl
	{
		public MetadataDatabasePropertiesFrame(TreeNode node)
		{
			this.node = node;

			InitializeComponent();
			
			this.txtName.Text = node.Text;

			// When the node's text equals Helpers.strMetadataTreeCurrentDatabase the box is
			// disabled, so it cannot take focus and its Leave handler never runs for that node.
			if (node.Text == Helpers.strMetadataTreeCurrentDatabase)
				this.txtName.Enabled = false;

			this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
		}

		protected override void Dispose(bool disposing)
		{
			this.txtName.Leave -= new System.EventHandler(this.txtName_Leave);

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void txtName_Leave(object sender, System.EventArgs e)
		{
			// An unchanged name skips the write. The Tag must be a MetadataItem, or the cast below
			// throws.
			if (this.txtName.Text != this.node.Text)
			{
				string databaseName = this.txtName.Text;
				Form form = this.FindForm();

				// The item and node are renamed inside a CursorKeeper built with the wait cursor,
				// and it is disposed as soon as both assignments are done.
				using (CursorKeeper cursorKeeper = new CursorKeeper(Cursors.WaitCursor))
				{
					((MetadataItem)this.node.Tag).Name = databaseName;
					this.node.Text = databaseName;
				}
			}
		}

		private readonly TreeNode node;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTxtName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTxtName = new System.Windows.Forms.Panel();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.panelTxtName.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTxtName
			// 
			this.panelTxtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelTxtName.BackColor = System.Drawing.Color.White;
			this.panelTxtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTxtName.Controls.Add(this.txtName);
			this.panelTxtName.Location = new System.Drawing.Point(158, 9);
			this.panelTxtName.Name = "panelTxtName";
			this.panelTxtName.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panelTxtName.Size = new System.Drawing.Size(161, 22);
			this.panelTxtName.TabIndex = 0;
			// 
			// txtName
			// 
			this.txtName.BackColor = System.Drawing.Color.White;
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtName.Location = new System.Drawing.Point(3, 3);
			this.txtName.Margin = new System.Windows.Forms.Padding(0);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(155, 13);
			this.txtName.TabIndex = 0;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(9, 13);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(35, 13);
			this.lblName.TabIndex = 21;
			this.lblName.Text = "Name";
			// 
			// MetadataDatabasePropertiesFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.panelTxtName);
			this.Name = "MetadataDatabasePropertiesFrame";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.Size = new System.Drawing.Size(328, 96);
			this.panelTxtName.ResumeLayout(false);
			this.panelTxtName.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Component Designer generated code

	}
}
