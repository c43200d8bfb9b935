/*
 * Shows and edits the properties of the MetadataObject stored in a tree node's Tag. The
 * constructor fills the controls from that object, disables the database and schema boxes when the
 * syntax provider lacks support, disables the type list, hides the visibility and long-description
 * inputs, and only then attaches the event handlers. Leave and CheckedChanged handlers write edits
 * back to the object, and a name change also renames and redraws the tree node. Dispose detaches
 * the same handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	public class MetadataObjectPropertiesFrame : UserControl
    {
        /// <summary>
        /// The node whose label is kept in step with the object's Name; its Tag supplies
        /// metadataObject.
        /// </summary>
        private readonly TreeNode treeNode;
        private readonly MetadataObject metadataObject;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkBoxVisible;
		private System.Windows.Forms.CheckBox checkBoxSystem;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Label labelObjectName;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Panel panelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Panel panelSchema;
		private System.Windows.Forms.TextBox textBoxSchema;
		private System.Windows.Forms.Label labelSchema;
		private System.Windows.Forms.Panel panelDatabase;
		private System.Windows.Forms.TextBox textBoxDatabase;
		private System.Windows.Forms.Label labelDatabase;
		private System.Windows.Forms.Label labelSystem;
		private System.Windows.Forms.Label labelVisible;
		private System.Windows.Forms.Panel panelAltName;
		private System.Windows.Forms.TextBox textBoxAltName;
		private System.Windows.Forms.Label labelAltName;
		private System.Windows.Forms.Label labelShortDescription;
		private System.Windows.Forms.Panel panelShortDescription;
		private System.Windows.Forms.TextBox textBoxShortDescription;
		private System.Windows.Forms.Panel panelLongDescription;
		private System.Windows.Forms.TextBox textBoxLongDescription;
		private System.Windows.Forms.Label labelLongDescription;
		private System.Windows.Forms.Panel panelType;
		private System.Windows.Forms.ComboBox comboBoxType;
		public MetadataObjectPropertiesFrame(System.Windows.Forms.TreeNode node)
		{
			treeNode = node;
			// The Tag must hold a MetadataObject, or this cast throws before any control exists.
			metadataObject = (MetadataObject) node.Tag;
			InitializeComponent();
			// The insertion order fixes the indices 0 to 3 that the type checks below select, so
			// reordering these lines shows the wrong type.
			comboBoxType.Items.Add(Helpers.strTable);
			comboBoxType.Items.Add(Helpers.strView);
			comboBoxType.Items.Add(Helpers.strProcedure);
			comboBoxType.Items.Add(Helpers.strSynonym);
			if (metadataObject.Type == MetadataType.Table)
			{
				comboBoxType.SelectedIndex = 0;
			}
			else if (metadataObject.Type == MetadataType.View)
			{
				comboBoxType.SelectedIndex = 1;
			}
			else if (metadataObject.Type == MetadataType.Procedure)
			{
				comboBoxType.SelectedIndex = 2;
			}
			else if (metadataObject.Type == MetadataType.Synonym)
			{
				comboBoxType.SelectedIndex = 3;
			}
			else
			{
				// Any other type leaves the list with no selection.
				comboBoxType.SelectedIndex = -1;
			}
			if (!metadataObject.SQLContext.SyntaxProvider.IsSupportDatabases())
			{
				textBoxDatabase.Enabled = false;
			}
			if (!metadataObject.SQLContext.SyntaxProvider.IsSupportSchemas())
			{
				textBoxSchema.Enabled = false;
			}
			// A missing database or schema shows as an empty box.
			textBoxDatabase.Text = metadataObject.Database != null ? metadataObject.Database.Name : "";
			textBoxSchema.Text = metadataObject.Schema != null ? metadataObject.Schema.Name : "";
			textBoxName.Text = metadataObject.Name;
			checkBoxSystem.Checked = metadataObject.System;
			textBoxAltName.Text = metadataObject.AltName;
			// Both description boxes start from the same Description, and both Leave handlers
			// write to it, so whichever box loses focus last wins.
			textBoxShortDescription.Text = metadataObject.Description;
			textBoxLongDescription.Text = metadataObject.Description;
			// in the 2.x metadata the object type is fixed, there is no visibility flag and one description
			comboBoxType.Enabled = false;
			checkBoxVisible.Visible = labelVisible.Visible = false;
			panelLongDescription.Visible = labelLongDescription.Visible = false;
			// Handlers are attached after the fields are filled, so setting Checked above does not
			// fire CheckedChanged and write the value back.
			textBoxName.Leave += new System.EventHandler(textBoxName_Leave);
			checkBoxSystem.CheckedChanged += new System.EventHandler(checkBoxSystem_CheckedChanged);
			textBoxAltName.Leave += new System.EventHandler(textBoxAltName_Leave);
			textBoxShortDescription.Leave += new System.EventHandler(textBoxShortDescription_Leave);
			textBoxLongDescription.Leave += new System.EventHandler(textBoxLongDescription_Leave);
			panelType.Resize += new System.EventHandler(panelType_Resize);
		}
		/// <summary>
		/// Handlers are detached on every call, whether or not disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			textBoxName.Leave -= new System.EventHandler(textBoxName_Leave);
			checkBoxSystem.CheckedChanged -= new System.EventHandler(checkBoxSystem_CheckedChanged);
			textBoxAltName.Leave -= new System.EventHandler(textBoxAltName_Leave);
			textBoxShortDescription.Leave -= new System.EventHandler(textBoxShortDescription_Leave);
			textBoxLongDescription.Leave -= new System.EventHandler(textBoxLongDescription_Leave);
			panelType.Resize -= new System.EventHandler(panelType_Resize);
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void textBoxName_Leave(object sender, System.EventArgs e)
		{
			// Only a real change rewrites the name, relabels the tree node and redraws the tree;
			// leaving the box unchanged does nothing.
			if (textBoxName.Text != metadataObject.Name)
			{
				metadataObject.Name = textBoxName.Text;
				treeNode.Text = metadataObject.Name;
				treeNode.TreeView.Refresh();
			}
		}
		private void checkBoxSystem_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unlike the text boxes, this writes on every toggle with no comparison.
			metadataObject.System = checkBoxSystem.Checked;
		}
		private void textBoxAltName_Leave(object sender, System.EventArgs e)
		{
			if (textBoxAltName.Text != metadataObject.AltName)
			{
				metadataObject.AltName = textBoxAltName.Text;
				// The tree is redrawn, but the node text is left as the Name.
				treeNode.TreeView.Refresh();
			}
		}
		private void textBoxShortDescription_Leave(object sender, System.EventArgs e)
		{
			if (textBoxShortDescription.Text != metadataObject.Description)
			{
				metadataObject.Description = textBoxShortDescription.Text;
			}
		}
		private void textBoxLongDescription_Leave(object sender, System.EventArgs e)
		{
			if (textBoxLongDescription.Text != metadataObject.Description)
			{
				metadataObject.Description = textBoxLongDescription.Text;
			}
		}
		private void panelType_Resize(object sender, System.EventArgs e)
		{
			// Repaints the panel holding the type list each time it is resized.
			panelType.Refresh();
		}
		/// <summary>
		/// Creates every control, suspends layout on all panels and this control while it sets
		/// positions, sizes, tab order and nesting, then resumes layout. Control names and label
		/// texts come from ResourceStrings.Decode.
		/// </summary>
		private void InitializeComponent()
		{
			checkBoxVisible = new System.Windows.Forms.CheckBox();
			checkBoxSystem = new System.Windows.Forms.CheckBox();
			labelType = new System.Windows.Forms.Label();
			labelObjectName = new System.Windows.Forms.Label();
			labelName = new System.Windows.Forms.Label();
			panelName = new System.Windows.Forms.Panel();
			textBoxName = new System.Windows.Forms.TextBox();
			panelSchema = new System.Windows.Forms.Panel();
			textBoxSchema = new System.Windows.Forms.TextBox();
			labelSchema = new System.Windows.Forms.Label();
			panelDatabase = new System.Windows.Forms.Panel();
			textBoxDatabase = new System.Windows.Forms.TextBox();
			labelDatabase = new System.Windows.Forms.Label();
			labelSystem = new System.Windows.Forms.Label();
			labelVisible = new System.Windows.Forms.Label();
			panelAltName = new System.Windows.Forms.Panel();
			textBoxAltName = new System.Windows.Forms.TextBox();
			labelAltName = new System.Windows.Forms.Label();
			labelShortDescription = new System.Windows.Forms.Label();
			panelShortDescription = new System.Windows.Forms.Panel();
			textBoxShortDescription = new System.Windows.Forms.TextBox();
			panelLongDescription = new System.Windows.Forms.Panel();
			textBoxLongDescription = new System.Windows.Forms.TextBox();
			labelLongDescription = new System.Windows.Forms.Label();
			panelType = new System.Windows.Forms.Panel();
			comboBoxType = new System.Windows.Forms.ComboBox();
			panelName.SuspendLayout();
			panelSchema.SuspendLayout();
			panelDatabase.SuspendLayout();
			panelAltName.SuspendLayout();
			panelShortDescription.SuspendLayout();
			panelLongDescription.SuspendLayout();
			panelType.SuspendLayout();
			base.SuspendLayout();
			checkBoxVisible.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			checkBoxVisible.Location = new Point(155, 169);
			checkBoxVisible.Name = ResourceStrings.Decode("", 58909);
			checkBoxVisible.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			checkBoxVisible.Size = new Size(173, 22);
			checkBoxVisible.TabIndex = 5;
			checkBoxVisible.UseVisualStyleBackColor = false;
			checkBoxSystem.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			checkBoxSystem.AutoSize = true;
			checkBoxSystem.Location = new Point(155, 149);
			checkBoxSystem.Name = ResourceStrings.Decode("", 59101);
			checkBoxSystem.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			checkBoxSystem.Size = new Size(18, 14);
			checkBoxSystem.TabIndex = 4;
			checkBoxSystem.UseVisualStyleBackColor = false;
			labelType.AutoSize = true;
			labelType.Location = new Point(9, 13);
			labelType.Name = ResourceStrings.Decode("", 58720);
			labelType.Size = new Size(61, 13);
			labelType.TabIndex = 0;
			labelType.Text = ResourceStrings.Decode("", 62222);
			labelObjectName.AutoSize = true;
			labelObjectName.Location = new Point(9, 38);
			labelObjectName.Name = ResourceStrings.Decode("", 61552);
			labelObjectName.Size = new Size(70, 13);
			labelObjectName.TabIndex = 12;
			labelObjectName.Text = ResourceStrings.Decode("", 61972);
			labelName.Location = new Point(48, 114);
			labelName.Name = ResourceStrings.Decode("", 61666);
			labelName.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			labelName.Size = new Size(104, 22);
			labelName.TabIndex = 19;
			labelName.Text = ResourceStrings.Decode("", 58807);
			labelName.TextAlign = ContentAlignment.MiddleLeft;
			panelName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			panelName.BackColor = Color.White;
			panelName.BorderStyle = BorderStyle.FixedSingle;
			panelName.Controls.Add(textBoxName);
			panelName.Location = new Point(158, 114);
			panelName.Name = ResourceStrings.Decode("", 59352);
			panelName.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			panelName.Size = new Size(174, 22);
			panelName.TabIndex = 1;
			textBoxName.BackColor = Color.White;
			textBoxName.BorderStyle = BorderStyle.None;
			textBoxName.Dock = DockStyle.Fill;
			textBoxName.Location = new Point(3, 3);
			textBoxName.Margin = new System.Windows.Forms.Padding(0);
			textBoxName.Name = ResourceStrings.Decode("", 62656);
			textBoxName.Size = new Size(168, 13);
			textBoxName.TabIndex = 0;
			panelSchema.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			panelSchema.BackColor = SystemColors.ControlLight;
			panelSchema.BorderStyle = BorderStyle.FixedSingle;
			panelSchema.Controls.Add(textBoxSchema);
			panelSchema.Location = new Point(158, 86);
			panelSchema.Name = ResourceStrings.Decode("", 62692);
			panelSchema.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			panelSchema.Size = new Size(174, 22);
			panelSchema.TabIndex = 3;
			textBoxSchema.BackColor = SystemColors.ControlLight;
			textBoxSchema.BorderStyle = BorderStyle.None;
			textBoxSchema.Dock = DockStyle.Fill;
			textBoxSchema.Location = new Point(3, 3);
			textBoxSchema.Margin = new System.Windows.Forms.Padding(0);
			textBoxSchema.Name = ResourceStrings.Decode("", 60075);
			textBoxSchema.ReadOnly = true;
			textBoxSchema.Size = new Size(168, 13);
			textBoxSchema.TabIndex = 0;
			labelSchema.Location = new Point(48, 86);
			labelSchema.Name = ResourceStrings.Decode("", 57383);
			labelSchema.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			labelSchema.Size = new Size(104, 22);
			labelSchema.TabIndex = 24;
			labelSchema.Text = ResourceStrings.Decode("", 59170);
			labelSchema.TextAlign = ContentAlignment.MiddleLeft;
			panelDatabase.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			panelDatabase.BackColor = SystemColors.ControlLight;
			panelDatabase.BorderStyle = BorderStyle.FixedSingle;
			panelDatabase.Controls.Add(textBoxDatabase);
			panelDatabase.Location = new Point(158, 58);
			panelDatabase.Name = ResourceStrings.Decode("", 59742);
			panelDatabase.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			panelDatabase.Size = new Size(174, 22);
			panelDatabase.TabIndex = 2;
			textBoxDatabase.BackColor = SystemColors.ControlLight;
			textBoxDatabase.BorderStyle = BorderStyle.None;
			textBoxDatabase.Dock = DockStyle.Fill;
			textBoxDatabase.Location = new Point(3, 3);
			textBoxDatabase.Margin = new System.Windows.Forms.Padding(0);
			textBoxDatabase.Name = ResourceStrings.Decode("", 60119);
			textBoxDatabase.ReadOnly = true;
			textBoxDatabase.Size = new Size(168, 13);
			textBoxDatabase.TabIndex = 0;
			labelDatabase.Location = new Point(48, 58);
			labelDatabase.Name = ResourceStrings.Decode("", 59161);
			labelDatabase.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			labelDatabase.Size = new Size(104, 22);
			labelDatabase.TabIndex = 25;
			labelDatabase.Text = ResourceStrings.Decode("", 57417);
			labelDatabase.TextAlign = ContentAlignment.MiddleLeft;
			labelSystem.AutoSize = true;
			labelSystem.Location = new Point(9, 149);
			labelSystem.Name = ResourceStrings.Decode("", 58868);
			labelSystem.Size = new Size(41, 13);
			labelSystem.TabIndex = 26;
			labelSystem.Text = ResourceStrings.Decode("", 57527);
			labelVisible.AutoSize = true;
			labelVisible.Location = new Point(9, 173);
			labelVisible.Name = ResourceStrings.Decode("", 62380);
			labelVisible.Size = new Size(37, 13);
			labelVisible.TabIndex = 27;
			labelVisible.Text = ResourceStrings.Decode("", 59842);
			panelAltName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			panelAltName.BackColor = Color.White;
			panelAltName.BorderStyle = BorderStyle.FixedSingle;
			panelAltName.Controls.Add(textBoxAltName);
			panelAltName.Location = new Point(158, 197);
			panelAltName.Name = ResourceStrings.Decode("", 62607);
			panelAltName.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			panelAltName.Size = new Size(174, 22);
			panelAltName.TabIndex = 6;
			textBoxAltName.BackColor = Color.White;
			textBoxAltName.BorderStyle = BorderStyle.None;
			textBoxAltName.Dock = DockStyle.Fill;
			textBoxAltName.Location = new Point(3, 3);
			textBoxAltName.Margin = new System.Windows.Forms.Padding(0);
			textBoxAltName.Name = ResourceStrings.Decode("", 59568);
			textBoxAltName.Size = new Size(168, 13);
			textBoxAltName.TabIndex = 0;
			labelAltName.AutoSize = true;
			labelAltName.Location = new Point(9, 200);
			labelAltName.Name = ResourceStrings.Decode("", 59712);
			labelAltName.Size = new Size(78, 13);
			labelAltName.TabIndex = 28;
			labelAltName.Text = ResourceStrings.Decode("", 59007);
			labelShortDescription.AutoSize = true;
			labelShortDescription.Location = new Point(9, 228);
			labelShortDescription.Name = ResourceStrings.Decode("", 61966);
			labelShortDescription.Size = new Size(60, 13);
			labelShortDescription.TabIndex = 29;
			labelShortDescription.Text = ResourceStrings.Decode("", 63577);
			panelShortDescription.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			panelShortDescription.BackColor = Color.White;
			panelShortDescription.BorderStyle = BorderStyle.FixedSingle;
			panelShortDescription.Controls.Add(textBoxShortDescription);
			panelShortDescription.Location = new Point(158, 225);
			panelShortDescription.Name = ResourceStrings.Decode("", 61219);
			panelShortDescription.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			panelShortDescription.Size = new Size(174, 22);
			panelShortDescription.TabIndex = 7;
			textBoxShortDescription.BackColor = Color.White;
			textBoxShortDescription.BorderStyle = BorderStyle.None;
			textBoxShortDescription.Dock = DockStyle.Fill;
			textBoxShortDescription.Location = new Point(3, 3);
			textBoxShortDescription.Margin = new System.Windows.Forms.Padding(0);
			textBoxShortDescription.Name = ResourceStrings.Decode("", 60469);
			textBoxShortDescription.Size = new Size(168, 13);
			textBoxShortDescription.TabIndex = 0;
			panelLongDescription.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			panelLongDescription.BackColor = Color.White;
			panelLongDescription.BorderStyle = BorderStyle.FixedSingle;
			panelLongDescription.Controls.Add(textBoxLongDescription);
			panelLongDescription.Location = new Point(158, 253);
			panelLongDescription.Name = ResourceStrings.Decode("", 59094);
			panelLongDescription.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			panelLongDescription.Size = new Size(174, 65);
			panelLongDescription.TabIndex = 8;
			textBoxLongDescription.BackColor = Color.White;
			textBoxLongDescription.BorderStyle = BorderStyle.None;
			textBoxLongDescription.Dock = DockStyle.Fill;
			textBoxLongDescription.Location = new Point(3, 3);
			textBoxLongDescription.Margin = new System.Windows.Forms.Padding(0);
			textBoxLongDescription.Multiline = true;
			textBoxLongDescription.Name = ResourceStrings.Decode("", 57381);
			textBoxLongDescription.Size = new Size(168, 60);
			textBoxLongDescription.TabIndex = 0;
			labelLongDescription.AutoSize = true;
			labelLongDescription.Location = new Point(9, 256);
			labelLongDescription.Name = ResourceStrings.Decode("", 57468);
			labelLongDescription.Size = new Size(85, 13);
			labelLongDescription.TabIndex = 30;
			labelLongDescription.Text = ResourceStrings.Decode("", 61292);
			panelType.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			panelType.BackColor = Color.White;
			panelType.BorderStyle = BorderStyle.FixedSingle;
			panelType.Controls.Add(comboBoxType);
			panelType.Location = new Point(158, 9);
			panelType.Name = ResourceStrings.Decode("", 59772);
			panelType.Size = new Size(174, 23);
			panelType.TabIndex = 31;
			comboBoxType.Dock = DockStyle.Fill;
			comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxType.FlatStyle = FlatStyle.Flat;
			comboBoxType.FormattingEnabled = true;
			comboBoxType.Location = new Point(0, 0);
			comboBoxType.Name = ResourceStrings.Decode("", 58437);
			comboBoxType.Size = new Size(172, 21);
			comboBoxType.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(panelType);
			base.Controls.Add(labelLongDescription);
			base.Controls.Add(panelLongDescription);
			base.Controls.Add(panelShortDescription);
			base.Controls.Add(labelShortDescription);
			base.Controls.Add(labelAltName);
			base.Controls.Add(panelAltName);
			base.Controls.Add(labelVisible);
			base.Controls.Add(labelSystem);
			base.Controls.Add(labelDatabase);
			base.Controls.Add(panelDatabase);
			base.Controls.Add(labelObjectName);
			base.Controls.Add(labelSchema);
			base.Controls.Add(panelSchema);
			base.Controls.Add(labelName);
			base.Controls.Add(panelName);
			base.Controls.Add(checkBoxVisible);
			base.Controls.Add(labelType);
			base.Controls.Add(checkBoxSystem);
			base.Name = ResourceStrings.Decode("", 57634);
			base.Padding = new System.Windows.Forms.Padding(6);
			base.Size = new Size(341, 330);
			panelName.ResumeLayout(false);
			panelName.PerformLayout();
			panelSchema.ResumeLayout(false);
			panelSchema.PerformLayout();
			panelDatabase.ResumeLayout(false);
			panelDatabase.PerformLayout();
			panelAltName.ResumeLayout(false);
			panelAltName.PerformLayout();
			panelShortDescription.ResumeLayout(false);
			panelShortDescription.PerformLayout();
			panelLongDescription.ResumeLayout(false);
			panelLongDescription.PerformLayout();
			panelType.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
