/*
 * WinForms control that edits the MetadataObject stored in a TreeNode's Tag. The constructor fills
 * the text boxes from the object and greys out the database and schema boxes when the SQL syntax
 * provider does not support them. Edits are written back only when a box loses focus and its text
 * differs from the object's value, and a renamed object also renames its tree node. Dispose
 * removes the Leave handlers added in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class MetadataPropertiesControl : UserControl
{
	private readonly TreeNode FNode;
	private readonly MetadataObject FOutput;

	public MetadataPropertiesControl(TreeNode node)
	{
		FNode = node;
		// The cast throws if the node's Tag is not a MetadataObject, and the control keeps that
		// object as its only editing target.
		FOutput = (MetadataObject)(node.Tag);

		// InitializeComponent must run before the boxes are used, because it creates them.
		InitializeComponent();

		if (!FOutput.SQLContext.SyntaxProvider.IsSupportDatabases())
			tbDatabase.Enabled = false;
		if (!FOutput.SQLContext.SyntaxProvider.IsSupportSchemas())
			tbSchema.Enabled = false;

		tbDatabase.Text = FOutput.Database.Name;
		tbSchema.Text = FOutput.Schema.Name;
		tbName.Text = FOutput.Name;
		tbExpression.Text = FOutput.Expression;
		tbDescription.Text = FOutput.Description;

		// Only name, expression and description are written back; the database and schema boxes
		// are read-only and get no handler.
		tbName.Leave += tbName_Leave;
		tbExpression.Leave += tbExpression_Leave;
		tbDescription.Leave += tbDescription_Leave;
	}

	protected override void Dispose(bool disposing)
	{
		tbName.Leave -= tbName_Leave;
		tbExpression.Leave -= tbExpression_Leave;
		tbDescription.Leave -= tbDescription_Leave;

		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	void tbName_Leave(object sender, EventArgs e)
	{
		if (tbName.Text != FOutput.Name)
		{
			FOutput.Name = tbName.Text;
			// The tree node shows the name read back from the object after assignment, not the raw
			// text of the box.
			FNode.Text = FOutput.Name;
		}
	}

	private void tbExpression_Leave(object sender, EventArgs e)
	{
		if (tbExpression.Text != FOutput.Expression)
			FOutput.Expression = tbExpression.Text;
	}

	private void tbDescription_Leave(object sender, EventArgs e)
	{
		if (tbDescription.Text != FOutput.Description)
			FOutput.Description = tbDescription.Text;
	}

	#region Windows code

	/// <summary> 
	/// Обязательная переменная конструктора.
	/// </summary>
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// Each text box is borderless and fills a bordered panel that supplies the visible frame. The
	/// editable boxes have white panels, while the read-only database and schema boxes use the
	/// light control color.
	/// </summary>
	private void InitializeComponent()
	{
		this.lNameCaption = new System.Windows.Forms.Label();
		this.lExpression = new System.Windows.Forms.Label();
		this.panel1 = new System.Windows.Forms.Panel();
		this.tbName = new System.Windows.Forms.TextBox();
		this.panel2 = new System.Windows.Forms.Panel();
		this.tbSchema = new System.Windows.Forms.TextBox();
		this.lSchema = new System.Windows.Forms.Label();
		this.panel3 = new System.Windows.Forms.Panel();
		this.tbDatabase = new System.Windows.Forms.TextBox();
		this.lDatabase = new System.Windows.Forms.Label();
		this.panel5 = new System.Windows.Forms.Panel();
		this.tbExpression = new System.Windows.Forms.TextBox();
		this.panel6 = new System.Windows.Forms.Panel();
		this.tbDescription = new System.Windows.Forms.TextBox();
		this.lDescription = new System.Windows.Forms.Label();
		this.lType = new System.Windows.Forms.Label();
		this.panel1.SuspendLayout();
		this.panel2.SuspendLayout();
		this.panel3.SuspendLayout();
		this.panel5.SuspendLayout();
		this.panel6.SuspendLayout();
		this.SuspendLayout();
		// 
		// lNameCaption
		// 
		this.lNameCaption.AutoSize = true;
		this.lNameCaption.Location = new System.Drawing.Point(9, 6);
		this.lNameCaption.Name = "lNameCaption";
		this.lNameCaption.Size = new System.Drawing.Size(70, 13);
		this.lNameCaption.TabIndex = 12;
		this.lNameCaption.Text = "Output Name";
		// 
		// lExpression
		// 
		this.lExpression.Location = new System.Drawing.Point(48, 82);
		this.lExpression.Name = "lExpression";
		this.lExpression.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
		this.lExpression.Size = new System.Drawing.Size(104, 22);
		this.lExpression.TabIndex = 19;
		this.lExpression.Text = "Expression";
		this.lExpression.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// panel1
		// 
		this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.panel1.BackColor = System.Drawing.Color.White;
		this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panel1.Controls.Add(this.tbName);
		this.panel1.Location = new System.Drawing.Point(158, 82);
		this.panel1.Name = "panel1";
		this.panel1.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
		this.panel1.Size = new System.Drawing.Size(174, 22);
		this.panel1.TabIndex = 1;
		// 
		// tbName
		// 
		this.tbName.BackColor = System.Drawing.Color.White;
		this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tbName.Location = new System.Drawing.Point(3, 3);
		this.tbName.Margin = new System.Windows.Forms.Padding(0);
		this.tbName.Name = "tbName";
		this.tbName.Size = new System.Drawing.Size(168, 13);
		this.tbName.TabIndex = 0;
		// 
		// panel2
		// 
		this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
		this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panel2.Controls.Add(this.tbSchema);
		this.panel2.Location = new System.Drawing.Point(158, 54);
		this.panel2.Name = "panel2";
		this.panel2.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
		this.panel2.Size = new System.Drawing.Size(174, 22);
		this.panel2.TabIndex = 3;
		// 
		// tbSchema
		// 
		this.tbSchema.BackColor = System.Drawing.SystemColors.ControlLight;
		this.tbSchema.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbSchema.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tbSchema.Location = new System.Drawing.Point(3, 3);
		this.tbSchema.Margin = new System.Windows.Forms.Padding(0);
		this.tbSchema.Name = "tbSchema";
		this.tbSchema.ReadOnly = true;
		this.tbSchema.Size = new System.Drawing.Size(168, 13);
		this.tbSchema.TabIndex = 0;
		// 
		// lSchema
		// 
		this.lSchema.Location = new System.Drawing.Point(48, 54);
		this.lSchema.Name = "lSchema";
		this.lSchema.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
		this.lSchema.Size = new System.Drawing.Size(104, 22);
		this.lSchema.TabIndex = 24;
		this.lSchema.Text = "Schema";
		this.lSchema.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// panel3
		// 
		this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.panel3.BackColor = System.Drawing.SystemColors.ControlLight;
		this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panel3.Controls.Add(this.tbDatabase);
		this.panel3.Location = new System.Drawing.Point(158, 26);
		this.panel3.Name = "panel3";
		this.panel3.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
		this.panel3.Size = new System.Drawing.Size(174, 22);
		this.panel3.TabIndex = 2;
		// 
		// tbDatabase
		// 
		this.tbDatabase.BackColor = System.Drawing.SystemColors.ControlLight;
		this.tbDatabase.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tbDatabase.Location = new System.Drawing.Point(3, 3);
		this.tbDatabase.Margin = new System.Windows.Forms.Padding(0);
		this.tbDatabase.Name = "tbDatabase";
		this.tbDatabase.ReadOnly = true;
		this.tbDatabase.Size = new System.Drawing.Size(168, 13);
		this.tbDatabase.TabIndex = 0;
		// 
		// lDatabase
		// 
		this.lDatabase.Location = new System.Drawing.Point(48, 26);
		this.lDatabase.Name = "lDatabase";
		this.lDatabase.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
		this.lDatabase.Size = new System.Drawing.Size(104, 22);
		this.lDatabase.TabIndex = 25;
		this.lDatabase.Text = "Database";
		this.lDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// panel5
		// 
		this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.panel5.BackColor = System.Drawing.Color.White;
		this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panel5.Controls.Add(this.tbExpression);
		this.panel5.Location = new System.Drawing.Point(158, 110);
		this.panel5.Name = "panel5";
		this.panel5.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
		this.panel5.Size = new System.Drawing.Size(174, 22);
		this.panel5.TabIndex = 6;
		// 
		// tbExpression
		// 
		this.tbExpression.BackColor = System.Drawing.Color.White;
		this.tbExpression.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbExpression.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tbExpression.Location = new System.Drawing.Point(3, 3);
		this.tbExpression.Margin = new System.Windows.Forms.Padding(0);
		this.tbExpression.Name = "tbExpression";
		this.tbExpression.Size = new System.Drawing.Size(168, 13);
		this.tbExpression.TabIndex = 0;
		// 
		// panel6
		// 
		this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.panel6.BackColor = System.Drawing.Color.White;
		this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panel6.Controls.Add(this.tbDescription);
		this.panel6.Location = new System.Drawing.Point(158, 138);
		this.panel6.Name = "panel6";
		this.panel6.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
		this.panel6.Size = new System.Drawing.Size(174, 65);
		this.panel6.TabIndex = 8;
		// 
		// tbDescription
		// 
		this.tbDescription.BackColor = System.Drawing.Color.White;
		this.tbDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tbDescription.Location = new System.Drawing.Point(3, 3);
		this.tbDescription.Margin = new System.Windows.Forms.Padding(0);
		this.tbDescription.Multiline = true;
		this.tbDescription.Name = "tbDescription";
		this.tbDescription.Size = new System.Drawing.Size(168, 60);
		this.tbDescription.TabIndex = 0;
		// 
		// lDescription
		// 
		this.lDescription.AutoSize = true;
		this.lDescription.Location = new System.Drawing.Point(9, 141);
		this.lDescription.Name = "lDescription";
		this.lDescription.Size = new System.Drawing.Size(85, 13);
		this.lDescription.TabIndex = 30;
		this.lDescription.Text = "Output Description";
		// 
		// lType
		// 
		this.lType.AutoSize = true;
		this.lType.Location = new System.Drawing.Point(9, 113);
		this.lType.Name = "lType";
		this.lType.Size = new System.Drawing.Size(58, 13);
		this.lType.TabIndex = 28;
		this.lType.Text = "Output Kind";
		// 
		// MetadataPropertiesControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.lDescription);
		this.Controls.Add(this.panel6);
		this.Controls.Add(this.lType);
		this.Controls.Add(this.panel5);
		this.Controls.Add(this.lDatabase);
		this.Controls.Add(this.panel3);
		this.Controls.Add(this.lNameCaption);
		this.Controls.Add(this.lSchema);
		this.Controls.Add(this.panel2);
		this.Controls.Add(this.lExpression);
		this.Controls.Add(this.panel1);
		this.Name = "OutputEditorForm";
		this.Padding = new System.Windows.Forms.Padding(6);
		this.Size = new System.Drawing.Size(341, 214);
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.panel2.ResumeLayout(false);
		this.panel2.PerformLayout();
		this.panel3.ResumeLayout(false);
		this.panel3.PerformLayout();
		this.panel5.ResumeLayout(false);
		this.panel5.PerformLayout();
		this.panel6.ResumeLayout(false);
		this.panel6.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

    }

	#region Controls declaration

    private System.Windows.Forms.Label lNameCaption;
    private System.Windows.Forms.Label lExpression;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.TextBox tbName;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.TextBox tbSchema;
    private System.Windows.Forms.Label lSchema;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.TextBox tbDatabase;
    private System.Windows.Forms.Label lDatabase;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.TextBox tbExpression;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.TextBox tbDescription;
    private System.Windows.Forms.Label lDescription;
    private System.Windows.Forms.Label lType;

    #endregion

    #endregion
}
}
