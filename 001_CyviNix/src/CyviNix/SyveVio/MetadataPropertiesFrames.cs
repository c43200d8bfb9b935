/*
 * Two WinForms panels that edit metadata held in a tree node's Tag.
 * MetadataContainerPropertiesFrame shows, as comma-separated text, the names of database and
 * schema namespaces flagged Default, and rewrites those flags when either box loses focus.
 * MetadataVirtualObjectPropertiesFrame shows a metadata object's database, schema, name,
 * expression and description, and copies each edited field back on Leave. Both wire their Leave
 * handlers in the constructor after InitializeComponent has created the boxes, and unhook them in
 * Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace CyviNix.SyveVio
{
	public class MetadataContainerPropertiesFrame : UserControl
	{
		private readonly TreeNode _node;
		private MetadataContainer _metadataContainer;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox textDefaultDatabaseName;
		private System.Windows.Forms.Label labelDefaultDatabase;
		private System.Windows.Forms.Label labelDefaultSchemaName;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox textDefaultSchemaName;

		public MetadataContainerPropertiesFrame(TreeNode node)
		{
			_node = node;
			// The Tag must be a MetadataContainer or null; any other type makes this cast throw.
			_metadataContainer = (MetadataContainer)_node.Tag;
			InitializeComponent();

			// With no container the boxes start empty.
			if (_metadataContainer != null)
			{
				textDefaultDatabaseName.Text = GetDefaultNames(MetadataType.Database);
				textDefaultSchemaName.Text = GetDefaultNames(MetadataType.Schema);
			}

			// Both boxes share one handler, so leaving either one rewrites the flags for databases
			// and schemas alike.
			textDefaultDatabaseName.Leave += new EventHandler(defaultDatabase_Leave);
			textDefaultSchemaName.Leave += new EventHandler(defaultDatabase_Leave);
		}

		protected override void Dispose(bool disposing)
		{
			textDefaultDatabaseName.Leave -= new EventHandler(defaultDatabase_Leave);
			textDefaultSchemaName.Leave -= new EventHandler(defaultDatabase_Leave);

			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void defaultDatabase_Leave(object sender, EventArgs e)
		{
			Form form = FindForm();
			// The wait cursor is shown while every matching namespace in the container is walked
			// and updated.
			using (new CursorKeeper(Cursors.WaitCursor))
			{
				SetDefaultNames(MetadataType.Database, textDefaultDatabaseName.Text);
				SetDefaultNames(MetadataType.Schema, textDefaultSchemaName.Text);
			}
		}

		// The 2.x metadata marks default databases and schemas on the namespaces themselves; the
		// boxes list the names of the marked ones, separated by commas.
		private string GetDefaultNames(MetadataType type)
		{
			System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
			foreach (MetadataNamespace item in _metadataContainer.Items.GetItemsRecursive<MetadataNamespace>(type))
				if (item.Default)
					names.Add(item.Name);
			// Joining with ", " gives text that SetDefaultNames splits back into the same names.
			return string.Join(", ", names.ToArray());
		}

		/// <summary>
		/// Parses the box text and sets Default on each namespace of the given type to whether its
		/// name is listed. For example, "a, ,b" splits into "a", " ", "b"; the blank entry is
		/// dropped, so only namespaces named exactly "a" or "b" stay flagged. Empty text clears
		/// every flag.
		/// </summary>
		private void SetDefaultNames(MetadataType type, string text)
		{
			System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
			foreach (string name in text.Split(','))
				if (name.Trim().Length > 0)
					names.Add(name.Trim());
			foreach (MetadataNamespace item in _metadataContainer.Items.GetItemsRecursive<MetadataNamespace>(type))
				item.Default = names.Contains(item.Name);
		}

		/// <summary>
		/// Designer layout: each text box is borderless and docked inside a white, bordered panel
		/// that draws its frame.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.textDefaultDatabaseName = new System.Windows.Forms.TextBox();
			this.labelDefaultDatabase = new System.Windows.Forms.Label();
			this.labelDefaultSchemaName = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.textDefaultSchemaName = new System.Windows.Forms.TextBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.textDefaultDatabaseName);
			this.panel1.Location = new System.Drawing.Point(158, 9);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panel1.Size = new System.Drawing.Size(161, 22);
			this.panel1.TabIndex = 0;
			// 
			// textDefaultDatabaseName
			// 
			this.textDefaultDatabaseName.BackColor = System.Drawing.Color.White;
			this.textDefaultDatabaseName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textDefaultDatabaseName.Location = new System.Drawing.Point(3, 3);
			this.textDefaultDatabaseName.Margin = new System.Windows.Forms.Padding(0);
			this.textDefaultDatabaseName.Name = "textDefaultDatabaseName";
			this.textDefaultDatabaseName.Size = new System.Drawing.Size(155, 13);
			this.textDefaultDatabaseName.TabIndex = 0;
			// 
			// labelDefaultDatabase
			// 
			this.labelDefaultDatabase.AutoSize = true;
			this.labelDefaultDatabase.Location = new System.Drawing.Point(9, 13);
			this.labelDefaultDatabase.Name = "labelDefaultDatabase";
			this.labelDefaultDatabase.Size = new System.Drawing.Size(91, 13);
			this.labelDefaultDatabase.TabIndex = 21;
			this.labelDefaultDatabase.Text = "Default database:";
			// 
			// labelDefaultSchemaName
			// 
			this.labelDefaultSchemaName.AutoSize = true;
			this.labelDefaultSchemaName.Location = new System.Drawing.Point(9, 48);
			this.labelDefaultSchemaName.Name = "labelDefaultSchemaName";
			this.labelDefaultSchemaName.Size = new System.Drawing.Size(110, 13);
			this.labelDefaultSchemaName.TabIndex = 21;
			this.labelDefaultSchemaName.Text = "Default schema name(s):";
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.textDefaultSchemaName);
			this.panel2.Location = new System.Drawing.Point(158, 43);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panel2.Size = new System.Drawing.Size(161, 22);
			this.panel2.TabIndex = 1;
			// 
			// textDefaultSchemaName
			// 
			this.textDefaultSchemaName.BackColor = System.Drawing.Color.White;
			this.textDefaultSchemaName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textDefaultSchemaName.Location = new System.Drawing.Point(3, 3);
			this.textDefaultSchemaName.Margin = new System.Windows.Forms.Padding(0);
			this.textDefaultSchemaName.Name = "textDefaultSchemaName";
			this.textDefaultSchemaName.Size = new System.Drawing.Size(155, 13);
			this.textDefaultSchemaName.TabIndex = 0;
			// 
			// MetadataContainerPropertiesFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.labelDefaultSchemaName);
			this.Controls.Add(this.labelDefaultDatabase);
			this.Controls.Add(this.panel1);
			this.Name = "MetadataContainerPropertiesFrame";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.Size = new System.Drawing.Size(328, 96);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}


	public class MetadataVirtualObjectPropertiesFrame : UserControl
	{
		private readonly TreeNode _node;
		private readonly MetadataObject _mo;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelExpression;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.TextBox textSchema;
		private System.Windows.Forms.Label labelSchema;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.TextBox textDatabase;
		private System.Windows.Forms.Label labelDatabase;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.TextBox textExpression;
		private System.Windows.Forms.Label labelShortDescription;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.TextBox textShortDescription;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.TextBox textLongDescription;
		private System.Windows.Forms.Label labelLongDescription;
		private System.Windows.Forms.Label labelType;

		public MetadataVirtualObjectPropertiesFrame(TreeNode node)
		{
			_node = node;
			// The Tag must be a MetadataObject; its SQLContext supplies the syntax provider
			// checked below.
			_mo = (MetadataObject)node.Tag;
			InitializeComponent();

			// The database and schema boxes are already read-only from InitializeComponent;
			// disabling them also greys them out when the syntax has no such level.
			if (!_mo.SQLContext.SyntaxProvider.IsSupportDatabases())
				textDatabase.Enabled = false;

			if (!_mo.SQLContext.SyntaxProvider.IsSupportSchemas())
				textSchema.Enabled = false;

			// An object with no database or schema shows an empty box.
			textDatabase.Text = _mo.Database != null ? _mo.Database.Name : "";
			textSchema.Text = _mo.Schema != null ? _mo.Schema.Name : "";
			textName.Text = _mo.Name;
			textExpression.Text = _mo.Expression;
			textShortDescription.Text = _mo.Description;
			textLongDescription.Text = _mo.Description;
			// the 2.x metadata has one description, edited in the short description box
			labelLongDescription.Visible = panel11.Visible = false;

			// Only the editable boxes get Leave handlers; database and schema are display-only.
			textName.Leave += new EventHandler(Name_Leave);
			textExpression.Leave += new EventHandler(Expression_Leave);
			textShortDescription.Leave += new EventHandler(ShortDescription_Leave);
			textLongDescription.Leave += new EventHandler(LongDescription_Leave);
		}

		protected override void Dispose(bool disposing)
		{
			textName.Leave -= new EventHandler(Name_Leave);
			textExpression.Leave -= new EventHandler(Expression_Leave);
			textShortDescription.Leave -= new EventHandler(ShortDescription_Leave);
			textLongDescription.Leave -= new EventHandler(LongDescription_Leave);

			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		void Name_Leave(object sender, EventArgs e)
		{
			// Comparing first means leaving the box unchanged does not rename the node or repaint
			// the tree.
			if (textName.Text != _mo.Name)
			{
				_mo.Name = textName.Text;
				_node.Text = _mo.Name;
				_node.TreeView.Refresh();
			}
		}

		void Expression_Leave(object sender, EventArgs e)
		{
			if (textExpression.Text != _mo.Expression)
				_mo.Expression = textExpression.Text;
		}

		void ShortDescription_Leave(object sender, EventArgs e)
		{
			if (textShortDescription.Text != _mo.Description)
				_mo.Description = textShortDescription.Text;
		}

		/// <summary>
		/// Writes the same Description as the short box; this box is hidden, so it normally never
		/// receives focus.
		/// </summary>
		void LongDescription_Leave(object sender, EventArgs e)
		{
			if (textLongDescription.Text != _mo.Description)
				_mo.Description = textLongDescription.Text;
		}

		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.labelExpression = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.textName = new System.Windows.Forms.TextBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.textSchema = new System.Windows.Forms.TextBox();
			this.labelSchema = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.textDatabase = new System.Windows.Forms.TextBox();
			this.labelDatabase = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.textExpression = new System.Windows.Forms.TextBox();
			this.labelShortDescription = new System.Windows.Forms.Label();
			this.panel10 = new System.Windows.Forms.Panel();
			this.textShortDescription = new System.Windows.Forms.TextBox();
			this.panel11 = new System.Windows.Forms.Panel();
			this.textLongDescription = new System.Windows.Forms.TextBox();
			this.labelLongDescription = new System.Windows.Forms.Label();
			this.labelType = new System.Windows.Forms.Label();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel11.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(9, 6);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(70, 13);
			this.labelName.TabIndex = 12;
			this.labelName.Text = "Dialect Object:";
			// 
			// labelExpression
			// 
			this.labelExpression.Location = new System.Drawing.Point(48, 82);
			this.labelExpression.Name = "labelExpression";
			this.labelExpression.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.labelExpression.Size = new System.Drawing.Size(104, 22);
			this.labelExpression.TabIndex = 19;
			this.labelExpression.Text = "Expression:";
			this.labelExpression.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel5
			// 
			this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel5.BackColor = System.Drawing.Color.White;
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.textName);
			this.panel5.Location = new System.Drawing.Point(158, 82);
			this.panel5.Name = "panel5";
			this.panel5.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panel5.Size = new System.Drawing.Size(174, 22);
			this.panel5.TabIndex = 1;
			// 
			// textName
			// 
			this.textName.BackColor = System.Drawing.Color.White;
			this.textName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textName.Location = new System.Drawing.Point(3, 3);
			this.textName.Margin = new System.Windows.Forms.Padding(0);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(168, 13);
			this.textName.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel6.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.textSchema);
			this.panel6.Location = new System.Drawing.Point(158, 54);
			this.panel6.Name = "panel6";
			this.panel6.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panel6.Size = new System.Drawing.Size(174, 22);
			this.panel6.TabIndex = 3;
			// 
			// textSchema
			// 
			this.textSchema.BackColor = System.Drawing.SystemColors.ControlLight;
			this.textSchema.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textSchema.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textSchema.Location = new System.Drawing.Point(3, 3);
			this.textSchema.Margin = new System.Windows.Forms.Padding(0);
			this.textSchema.Name = "textSchema";
			this.textSchema.ReadOnly = true;
			this.textSchema.Size = new System.Drawing.Size(168, 13);
			this.textSchema.TabIndex = 0;
			// 
			// labelSchema
			// 
			this.labelSchema.Location = new System.Drawing.Point(48, 54);
			this.labelSchema.Name = "labelSchema";
			this.labelSchema.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.labelSchema.Size = new System.Drawing.Size(104, 22);
			this.labelSchema.TabIndex = 24;
			this.labelSchema.Text = "Schema:";
			this.labelSchema.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel7
			// 
			this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel7.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Controls.Add(this.textDatabase);
			this.panel7.Location = new System.Drawing.Point(158, 26);
			this.panel7.Name = "panel7";
			this.panel7.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panel7.Size = new System.Drawing.Size(174, 22);
			this.panel7.TabIndex = 2;
			// 
			// textDatabase
			// 
			this.textDatabase.BackColor = System.Drawing.SystemColors.ControlLight;
			this.textDatabase.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textDatabase.Location = new System.Drawing.Point(3, 3);
			this.textDatabase.Margin = new System.Windows.Forms.Padding(0);
			this.textDatabase.Name = "textDatabase";
			this.textDatabase.ReadOnly = true;
			this.textDatabase.Size = new System.Drawing.Size(168, 13);
			this.textDatabase.TabIndex = 0;
			// 
			// labelDatabase
			// 
			this.labelDatabase.Location = new System.Drawing.Point(48, 26);
			this.labelDatabase.Name = "labelDatabase";
			this.labelDatabase.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.labelDatabase.Size = new System.Drawing.Size(104, 22);
			this.labelDatabase.TabIndex = 25;
			this.labelDatabase.Text = "Database:";
			this.labelDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel8
			// 
			this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel8.BackColor = System.Drawing.Color.White;
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel8.Controls.Add(this.textExpression);
			this.panel8.Location = new System.Drawing.Point(158, 110);
			this.panel8.Name = "panel8";
			this.panel8.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panel8.Size = new System.Drawing.Size(174, 22);
			this.panel8.TabIndex = 6;
			// 
			// textExpression
			// 
			this.textExpression.BackColor = System.Drawing.Color.White;
			this.textExpression.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textExpression.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textExpression.Location = new System.Drawing.Point(3, 3);
			this.textExpression.Margin = new System.Windows.Forms.Padding(0);
			this.textExpression.Name = "textExpression";
			this.textExpression.Size = new System.Drawing.Size(168, 13);
			this.textExpression.TabIndex = 0;
			// 
			// labelShortDescription
			// 
			this.labelShortDescription.AutoSize = true;
			this.labelShortDescription.Location = new System.Drawing.Point(9, 141);
			this.labelShortDescription.Name = "labelShortDescription";
			this.labelShortDescription.Size = new System.Drawing.Size(60, 13);
			this.labelShortDescription.TabIndex = 29;
			this.labelShortDescription.Text = "Short desc.:";
			// 
			// panel10
			// 
			this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel10.BackColor = System.Drawing.Color.White;
			this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel10.Controls.Add(this.textShortDescription);
			this.panel10.Location = new System.Drawing.Point(158, 138);
			this.panel10.Name = "panel10";
			this.panel10.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panel10.Size = new System.Drawing.Size(174, 22);
			this.panel10.TabIndex = 7;
			// 
			// textShortDescription
			// 
			this.textShortDescription.BackColor = System.Drawing.Color.White;
			this.textShortDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textShortDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textShortDescription.Location = new System.Drawing.Point(3, 3);
			this.textShortDescription.Margin = new System.Windows.Forms.Padding(0);
			this.textShortDescription.Name = "textShortDescription";
			this.textShortDescription.Size = new System.Drawing.Size(168, 13);
			this.textShortDescription.TabIndex = 0;
			// 
			// panel11
			// 
			this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel11.BackColor = System.Drawing.Color.White;
			this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel11.Controls.Add(this.textLongDescription);
			this.panel11.Location = new System.Drawing.Point(158, 166);
			this.panel11.Name = "panel11";
			this.panel11.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
			this.panel11.Size = new System.Drawing.Size(174, 65);
			this.panel11.TabIndex = 8;
			// 
			// textLongDescription
			// 
			this.textLongDescription.BackColor = System.Drawing.Color.White;
			this.textLongDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textLongDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textLongDescription.Location = new System.Drawing.Point(3, 3);
			this.textLongDescription.Margin = new System.Windows.Forms.Padding(0);
			this.textLongDescription.Multiline = true;
			this.textLongDescription.Name = "textLongDescription";
			this.textLongDescription.Size = new System.Drawing.Size(168, 60);
			this.textLongDescription.TabIndex = 0;
			// 
			// labelLongDescription
			// 
			this.labelLongDescription.AutoSize = true;
			this.labelLongDescription.Location = new System.Drawing.Point(9, 169);
			this.labelLongDescription.Name = "labelLongDescription";
			this.labelLongDescription.Size = new System.Drawing.Size(85, 13);
			this.labelLongDescription.TabIndex = 30;
			this.labelLongDescription.Text = "Long description:";
			// 
			// labelType
			// 
			this.labelType.AutoSize = true;
			this.labelType.Location = new System.Drawing.Point(9, 113);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(58, 13);
			this.labelType.TabIndex = 28;
			this.labelType.Text = "DB Object:";
			// 
			// MetadataVirtualObjectPropertiesFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelLongDescription);
			this.Controls.Add(this.panel11);
			this.Controls.Add(this.panel10);
			this.Controls.Add(this.labelShortDescription);
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.panel8);
			this.Controls.Add(this.labelDatabase);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelSchema);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.labelExpression);
			this.Controls.Add(this.panel5);
			this.Name = "MetadataVirtualObjectPropertiesFrame";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.Size = new System.Drawing.Size(341, 269);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			this.panel11.ResumeLayout(false);
			this.panel11.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
