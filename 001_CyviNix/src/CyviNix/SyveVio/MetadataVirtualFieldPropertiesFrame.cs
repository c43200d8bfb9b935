/*
 * An editor panel for a MetadataField held in a tree node's Tag. The constructor fills the boxes
 * and the data type list from the field and then hooks the handlers. Each handler writes its
 * edited value straight back to the field, when focus leaves a box or at once when the combo
 * selection changes. Only a rename also touches the tree, by updating the node text and
 * repainting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace CyviNix.SyveVio
{
	public class MetadataVirtualFieldPropertiesFrame : UserControl
	{
		public MetadataVirtualFieldPropertiesFrame(TreeNode node)
		{
			this.node = node;
			// The Tag is cast once and kept. A Tag that is not a MetadataField throws here, before
			// any control is created.
			this.metadataField = (MetadataField)node.Tag;
			
			InitializeComponent();
			// The list holds every DbType name, which lets the SelectedItem below be matched by
			// the name Enum.GetName returns.
			this.cmbFieldDataType.Items.AddRange(Enum.GetNames(typeof(DbType)));

			this.txtName.Text = this.metadataField.Name;
			this.txtExpression.Text = this.metadataField.Expression;
			this.txtDataTypeName.Text = this.metadataField.FieldTypeName;
			// This runs after the items are added and before SelectedIndexChanged is hooked, so
			// the initial pick does not run the handler. A FieldType with no DbType name gives
			// null, and nothing is selected.
			this.cmbFieldDataType.SelectedItem = Enum.GetName(typeof(DbType),
				this.metadataField.FieldType);

			this.txtShortDescription.Text = this.metadataField.Description;
			// Both boxes show the same single Description. Because the long box is hidden, edits
			// arrive only through the short box.
			this.txtLongDescription.Text = this.metadataField.Description;
			// the 2.x metadata has one description, edited in the short description box
			this.lblLongDescription.Visible = this.panelTxtLongDescription.Visible = false;

			// Handlers are hooked only after every initial value is set, so filling the controls
			// writes nothing back to the field.
			this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
			this.txtExpression.Leave += new System.EventHandler(this.txtExpression_Leave);
			this.txtDataTypeName.Leave += new System.EventHandler(this.txtDataTypeName_Leave);
			this.cmbFieldDataType.SelectedIndexChanged += new System.EventHandler(this.cmbFieldDataType_SelectedIndexChanged);
			this.txtShortDescription.Leave += new System.EventHandler(this.txtShortDescription_Leave);
			this.txtLongDescription.Leave += new System.EventHandler(this.txtLongDescription_Leave);
			this.panelCmbFieldDataType.Resize += new System.EventHandler(this.panelCmbFieldDataType_Resize);
		}

		protected override void Dispose(bool disposing)
		{
			// Removing a newly created delegate works because delegates for the same instance and
			// method compare equal.
			this.txtName.Leave -= new System.EventHandler(this.txtName_Leave);
			this.txtExpression.Leave -= new System.EventHandler(this.txtExpression_Leave);
			this.txtDataTypeName.Leave -= new System.EventHandler(this.txtDataTypeName_Leave);
			this.cmbFieldDataType.SelectedIndexChanged -= new System.EventHandler(this.cmbFieldDataType_SelectedIndexChanged);
			this.txtShortDescription.Leave -= new System.EventHandler(this.txtShortDescription_Leave);
			this.txtLongDescription.Leave -= new System.EventHandler(this.txtLongDescription_Leave);
			this.panelCmbFieldDataType.Resize -= new System.EventHandler(this.panelCmbFieldDataType_Resize);

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void txtName_Leave(object sender, System.EventArgs e)
		{
			// After the rename, the node text is updated and its TreeView refreshed so the new
			// label is drawn at once.
			if (this.txtName.Text != this.metadataField.Name)
			{				
				this.metadataField.Name = this.txtName.Text;
				this.node.Text = this.metadataField.Name;
				this.node.TreeView.Refresh();
			}
		}

		private void txtExpression_Leave(object sender, System.EventArgs e)
		{
			if (this.txtExpression.Text != this.metadataField.Expression)
				this.metadataField.Expression = this.txtExpression.Text;
		}

		private void txtDataTypeName_Leave(object sender, System.EventArgs e)
		{
			if (txtDataTypeName.Text != this.metadataField.FieldTypeName)
				this.metadataField.FieldTypeName = this.txtDataTypeName.Text;
		}

		private void cmbFieldDataType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The DropDownList holds only DbType names, so a selected item parses. A cleared
			// selection would pass null to Enum.Parse and throw.
			DbType selectedFieldType = (DbType)Enum.Parse(typeof(DbType),
				(string)this.cmbFieldDataType.SelectedItem);

			if (selectedFieldType != this.metadataField.FieldType)
				this.metadataField.FieldType = selectedFieldType;
		}

		private void txtShortDescription_Leave(object sender, System.EventArgs e)
		{
			// The short and long boxes write the same Description, so whichever loses focus last
			// sets it.
			if (txtShortDescription.Text != this.metadataField.Description)
				this.metadataField.Description = this.txtShortDescription.Text;
		}

		private void txtLongDescription_Leave(object sender, System.EventArgs e)
		{
			if (txtLongDescription.Text != this.metadataField.Description)
				this.metadataField.Description = this.txtLongDescription.Text;
		}

		private void panelCmbFieldDataType_Resize(object sender, System.EventArgs e)
		{
			// Anchoring stretches the bordered panel with the control width, so it is repainted on
			// each resize.
			this.panelCmbFieldDataType.Refresh();
		}
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTxtName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Panel panelTxtDataTypeName;
		private System.Windows.Forms.TextBox txtDataTypeName;
		private System.Windows.Forms.Label lblDataTypeName;
		private System.Windows.Forms.Panel panelTxtShortDescription;
		private System.Windows.Forms.TextBox txtShortDescription;
		private System.Windows.Forms.Label lblShortDescription;
		private System.Windows.Forms.Label lblLongDescription;
		private System.Windows.Forms.Panel panelTxtLongDescription;
		private System.Windows.Forms.TextBox txtLongDescription;
		private System.Windows.Forms.ComboBox cmbFieldDataType;
		private System.Windows.Forms.Panel panelCmbFieldDataType;
		private System.Windows.Forms.Label lblFieldDataType;
		private System.Windows.Forms.Panel panelTxtExpression;
		private System.Windows.Forms.TextBox txtExpression;
		private System.Windows.Forms.Label lblExpression;

		private readonly TreeNode node;
		/// <summary>
		/// Edits go straight into this object as each box loses focus, and this panel offers no
		/// cancel or undo.
		/// </summary>
		private readonly MetadataField metadataField;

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
			this.panelTxtExpression = new System.Windows.Forms.Panel();
			this.txtExpression = new System.Windows.Forms.TextBox();
			this.lblExpression = new System.Windows.Forms.Label();
			this.panelTxtDataTypeName = new System.Windows.Forms.Panel();
			this.txtDataTypeName = new System.Windows.Forms.TextBox();
			this.lblDataTypeName = new System.Windows.Forms.Label();
			this.panelTxtShortDescription = new System.Windows.Forms.Panel();
			this.txtShortDescription = new System.Windows.Forms.TextBox();
			this.lblShortDescription = new System.Windows.Forms.Label();
			this.lblLongDescription = new System.Windows.Forms.Label();
			this.panelTxtLongDescription = new System.Windows.Forms.Panel();
			this.txtLongDescription = new System.Windows.Forms.TextBox();
			this.cmbFieldDataType = new System.Windows.Forms.ComboBox();
			this.panelCmbFieldDataType = new System.Windows.Forms.Panel();
			this.lblFieldDataType = new System.Windows.Forms.Label();
			this.panelTxtName.SuspendLayout();
			this.panelTxtDataTypeName.SuspendLayout();
			this.panelTxtShortDescription.SuspendLayout();
			this.panelTxtLongDescription.SuspendLayout();
			this.panelCmbFieldDataType.SuspendLayout();
			this.panelTxtExpression.SuspendLayout();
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
			// panelTxtExpression
			// 
			this.panelTxtExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelTxtExpression.BackColor = System.Drawing.Color.White;
			this.panelTxtExpression.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTxtExpression.Controls.Add(this.txtExpression);
			this.panelTxtExpression.Location = new System.Drawing.Point(158, 37);
			this.panelTxtExpression.Name = "panelTxtExpression";
			this.panelTxtExpression.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panelTxtExpression.Size = new System.Drawing.Size(161, 22);
			this.panelTxtExpression.TabIndex = 1;
			// 
			// txtExpression
			// 
			this.txtExpression.BackColor = System.Drawing.Color.White;
			this.txtExpression.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtExpression.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtExpression.Location = new System.Drawing.Point(3, 3);
			this.txtExpression.Margin = new System.Windows.Forms.Padding(0);
			this.txtExpression.Name = "txtExpression";
			this.txtExpression.Size = new System.Drawing.Size(155, 13);
			this.txtExpression.TabIndex = 0;
			// 
			// lblExpression
			// 
			this.lblExpression.AutoSize = true;
			this.lblExpression.Location = new System.Drawing.Point(9, 41);
			this.lblExpression.Name = "lblExpression";
			this.lblExpression.Size = new System.Drawing.Size(58, 13);
			this.lblExpression.TabIndex = 36;
			this.lblExpression.Text = "Expression";
			// 
			// panelTxtDataTypeName
			// 
			this.panelTxtDataTypeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelTxtDataTypeName.BackColor = System.Drawing.Color.White;
			this.panelTxtDataTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTxtDataTypeName.Controls.Add(this.txtDataTypeName);
			this.panelTxtDataTypeName.Location = new System.Drawing.Point(158, 65);
			this.panelTxtDataTypeName.Name = "panelTxtDataTypeName";
			this.panelTxtDataTypeName.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panelTxtDataTypeName.Size = new System.Drawing.Size(161, 22);
			this.panelTxtDataTypeName.TabIndex = 2;
			// 
			// txtDataTypeName
			// 
			this.txtDataTypeName.BackColor = System.Drawing.Color.White;
			this.txtDataTypeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDataTypeName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDataTypeName.Location = new System.Drawing.Point(3, 3);
			this.txtDataTypeName.Margin = new System.Windows.Forms.Padding(0);
			this.txtDataTypeName.Name = "txtDataTypeName";
			this.txtDataTypeName.Size = new System.Drawing.Size(155, 13);
			this.txtDataTypeName.TabIndex = 0;
			// 
			// lblDataTypeName
			// 
			this.lblDataTypeName.AutoSize = true;
			this.lblDataTypeName.Location = new System.Drawing.Point(9, 69);
			this.lblDataTypeName.Name = "lblDataTypeName";
			this.lblDataTypeName.Size = new System.Drawing.Size(53, 13);
			this.lblDataTypeName.TabIndex = 22;
			this.lblDataTypeName.Text = "Data Type";
			// 
			// panelTxtShortDescription
			// 
			this.panelTxtShortDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelTxtShortDescription.BackColor = System.Drawing.Color.White;
			this.panelTxtShortDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTxtShortDescription.Controls.Add(this.txtShortDescription);
			this.panelTxtShortDescription.Location = new System.Drawing.Point(159, 122);
			this.panelTxtShortDescription.Name = "panelTxtShortDescription";
			this.panelTxtShortDescription.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panelTxtShortDescription.Size = new System.Drawing.Size(161, 22);
			this.panelTxtShortDescription.TabIndex = 3;
			// 
			// txtShortDescription
			// 
			this.txtShortDescription.BackColor = System.Drawing.Color.White;
			this.txtShortDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtShortDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtShortDescription.Location = new System.Drawing.Point(3, 3);
			this.txtShortDescription.Margin = new System.Windows.Forms.Padding(0);
			this.txtShortDescription.Name = "txtShortDescription";
			this.txtShortDescription.Size = new System.Drawing.Size(155, 13);
			this.txtShortDescription.TabIndex = 0;
			// 
			// lblShortDescription
			// 
			this.lblShortDescription.AutoSize = true;
			this.lblShortDescription.Location = new System.Drawing.Point(10, 126);
			this.lblShortDescription.Name = "lblShortDescription";
			this.lblShortDescription.Size = new System.Drawing.Size(60, 13);
			this.lblShortDescription.TabIndex = 32;
			this.lblShortDescription.Text = "Description";
			// 
			// lblLongDescription
			// 
			this.lblLongDescription.AutoSize = true;
			this.lblLongDescription.Location = new System.Drawing.Point(10, 153);
			this.lblLongDescription.Name = "lblLongDescription";
			this.lblLongDescription.Size = new System.Drawing.Size(85, 13);
			this.lblLongDescription.TabIndex = 34;
			this.lblLongDescription.Text = "Long Description";
			// 
			// panelTxtLongDescription
			// 
			this.panelTxtLongDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelTxtLongDescription.BackColor = System.Drawing.Color.White;
			this.panelTxtLongDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTxtLongDescription.Controls.Add(this.txtLongDescription);
			this.panelTxtLongDescription.Location = new System.Drawing.Point(159, 150);
			this.panelTxtLongDescription.Name = "panelTxtLongDescription";
			this.panelTxtLongDescription.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panelTxtLongDescription.Size = new System.Drawing.Size(161, 65);
			this.panelTxtLongDescription.TabIndex = 4;
			// 
			// txtLongDescription
			// 
			this.txtLongDescription.BackColor = System.Drawing.Color.White;
			this.txtLongDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtLongDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtLongDescription.Location = new System.Drawing.Point(3, 3);
			this.txtLongDescription.Margin = new System.Windows.Forms.Padding(0);
			this.txtLongDescription.Multiline = true;
			this.txtLongDescription.Name = "txtLongDescription";
			this.txtLongDescription.Size = new System.Drawing.Size(155, 60);
			this.txtLongDescription.TabIndex = 0;
			// 
			// cmbFieldDataType
			// 
			this.cmbFieldDataType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbFieldDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFieldDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbFieldDataType.FormattingEnabled = true;
			this.cmbFieldDataType.Location = new System.Drawing.Point(0, 0);
			this.cmbFieldDataType.Name = "cmbFieldDataType";
			this.cmbFieldDataType.Size = new System.Drawing.Size(159, 21);
			this.cmbFieldDataType.TabIndex = 0;
			// 
			// panelCmbFieldDataType
			// 
			this.panelCmbFieldDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelCmbFieldDataType.BackColor = System.Drawing.Color.White;
			this.panelCmbFieldDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelCmbFieldDataType.Controls.Add(this.cmbFieldDataType);
			this.panelCmbFieldDataType.Location = new System.Drawing.Point(158, 93);
			this.panelCmbFieldDataType.Name = "panelCmbFieldDataType";
			this.panelCmbFieldDataType.Size = new System.Drawing.Size(161, 23);
			this.panelCmbFieldDataType.TabIndex = 2;
			// 
			// lblFieldDataType
			// 
			this.lblFieldDataType.AutoSize = true;
			this.lblFieldDataType.Location = new System.Drawing.Point(9, 97);
			this.lblFieldDataType.Name = "lblFieldDataType";
			this.lblFieldDataType.Size = new System.Drawing.Size(115, 13);
			this.lblFieldDataType.TabIndex = 35;
			this.lblFieldDataType.Text = "Native Field Data Type";
			// 
			// MetadataVirtualFieldPropertiesFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblExpression);
			this.Controls.Add(this.panelTxtExpression);
			this.Controls.Add(this.lblFieldDataType);
			this.Controls.Add(this.panelCmbFieldDataType);
			this.Controls.Add(this.lblLongDescription);
			this.Controls.Add(this.panelTxtLongDescription);
			this.Controls.Add(this.panelTxtShortDescription);
			this.Controls.Add(this.lblShortDescription);
			this.Controls.Add(this.lblDataTypeName);
			this.Controls.Add(this.panelTxtDataTypeName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.panelTxtName);
			this.Name = "MetadataVirtualFieldPropertiesFrame";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.Size = new System.Drawing.Size(328, 254);
			this.panelTxtName.ResumeLayout(false);
			this.panelTxtName.PerformLayout();
			this.panelTxtDataTypeName.ResumeLayout(false);
			this.panelTxtDataTypeName.PerformLayout();
			this.panelTxtShortDescription.ResumeLayout(false);
			this.panelTxtShortDescription.PerformLayout();
			this.panelTxtLongDescription.ResumeLayout(false);
			this.panelTxtLongDescription.PerformLayout();
			this.panelCmbFieldDataType.ResumeLayout(false);
			this.panelTxtExpression.ResumeLayout(false);
			this.panelTxtExpression.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Component Designer generated code

	}
}
