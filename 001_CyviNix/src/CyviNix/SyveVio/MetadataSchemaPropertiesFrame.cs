/*
 * Edits the name of the metadata item behind a tree node. The constructor copies the node's text
 * into a text box; on Leave, changed text is written to the node's MetadataItem tag and then to
 * the node.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace CyviNix.SyveVio
{
	public class MetadataSchemaPropertiesFrame : UserControl
	{
		private readonly TreeNode schemaNode;
		private IContainer components;
		private Panel schemaNameBox;
		private TextBox schemaTextBox;
		private Label schemaNameLabel;

		public MetadataSchemaPropertiesFrame(TreeNode node)
		{
			this.schemaNode = node;

			InitializeComponent();

			// load values
			schemaTextBox.Text = node.Text;

			// hook events
			schemaTextBox.Leave += this.schemaTextBox_Leave;
		}

		protected override void Dispose(bool disposing)
		{
			schemaTextBox.Leave -= this.schemaTextBox_Leave;

			if (disposing)
				if (components != null) components.Dispose();

			base.Dispose(disposing);
		}

		void schemaTextBox_Leave(object sender, EventArgs e)
		{
			// Unchanged text skips the rename.
			if (schemaTextBox.Text != schemaNode.Text)
			{
				string newName = schemaTextBox.Text;

				Control parent = (Control)this.FindForm() ?? this;

				// show wait cursor
				using (CursorKeeper ck = new CursorKeeper(Cursors.WaitCursor))
				{
					((MetadataItem)schemaNode.Tag).Name = newName;
					// Updated after the item's rename, so a failing cast or setter leaves the node
					// text unchanged.
					schemaNode.Text = newName;
				}
			}
		}

		private void InitializeComponent()
		{
			this.schemaNameBox = new Panel();
			this.schemaTextBox = new TextBox();
			this.schemaNameLabel = new Label();
			this.schemaNameBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// schemaNameBox
			// 
			this.schemaNameBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.schemaNameBox.BackColor = Color.White;
			this.schemaNameBox.BorderStyle = BorderStyle.FixedSingle;
			this.schemaNameBox.Controls.Add(this.schemaTextBox);
			this.schemaNameBox.Location = new Point(158, 9);
			this.schemaNameBox.Name = "padding3";
			this.schemaNameBox.Padding = new Padding(3, 3, 1, 0);
			this.schemaNameBox.Size = new Size(161, 22);
			this.schemaNameBox.TabIndex = 0;
			// 
			// schemaTextBox
			// 
			this.schemaTextBox.BackColor = Color.White;
			this.schemaTextBox.BorderStyle = BorderStyle.None;
			this.schemaTextBox.Dock = DockStyle.Fill;
			this.schemaTextBox.Location = new Point(3, 3);
			this.schemaTextBox.Margin = new Padding(0);
			this.schemaTextBox.Name = "schemaTextBox";
			this.schemaTextBox.Size = new Size(155, 13);
			this.schemaTextBox.TabIndex = 0;
			// 
			// schemaNameLabel
			// 
			this.schemaNameLabel.AutoSize = true;
			this.schemaNameLabel.Location = new Point(9, 13);
			this.schemaNameLabel.Name = "NameLabel";
			this.schemaNameLabel.Size = new Size(35, 13);
			this.schemaNameLabel.TabIndex = 21;
			this.schemaNameLabel.Text = "Name";
			// 
			// MetadataSchemaPropertiesFrame
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.schemaNameLabel);
			this.Controls.Add(this.schemaNameBox);
			this.Name = "SchemaPropertiesFrame";
			this.Padding = new Padding(6);
			this.Size = new Size(328, 96);
			this.schemaNameBox.ResumeLayout(false);
			this.schemaNameBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
