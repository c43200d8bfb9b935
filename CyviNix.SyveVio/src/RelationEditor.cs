/*
 * A WinForms control that edits a foreign key's column mapping. The user picks the referenced
 * table, view or synonym in a combo box, then pairs fields of the key's own object with fields of
 * the referenced object by dragging an item from one list onto the other. The key comes from the
 * tree node's Tag, and its Fields and ReferencedFields lists are kept parallel, so index i of each
 * names one pair. Drops, Clear and a user change of referenced object edit those lists, repaint
 * the connecting lines and ask MetadataEditorControl to refresh the node's text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class RelationEditor : UserControl
{
	public RelationEditor(TreeNode node)
	{
		_node = node;
		fk = (MetadataForeignKey)node.Tag;
		this.InitializeComponent();
		// Fills the combo box with every table, view and synonym in the metadata container as
		// candidate referenced objects.
		foreach (MetadataObject metadataObject in ((MetadataForeignKey)node.Tag).SQLContext.MetadataContainer.FindItems<MetadataObject>(MetadataType.Table | MetadataType.View | MetadataType.Synonym))
		{
			this.lbRefObjs.Items.Add(metadataObject);
		}
		// The left list holds field names as strings; DrawLinks and the drop handlers find items
		// by these names.
		foreach (MetadataField metadataField in this.fk.Object.Items.Fields)
		{
			this.lbFields.Items.Add(metadataField.Name);
		}
		this.lbRefObjs.SelectedIndexChanged += this.RefObjs_SelectedIndexChanged;
		this.pnlRefObj.Resize += this.RefObjPanel_Resize;
		this.pnlFieldsLeft.Paint += this.Panel_Paint;
		this.pnlFieldsRight.Paint += this.Panel_Paint;
		this.pnlFields.Paint += this.Panel_Paint;
		this.lbFields.MouseDown += this.Fields_MouseDown;
		this.lbFields.DragDrop += this.Fields_DragDrop;
		this.lbFields.DragOver += this.Fields_DragOver;
		this.lbFields.Scrolled += this.ListBox_Scrolled;
		this.lbRefFields.Scrolled += this.ListBox_Scrolled;
		this.lbRefFields.MouseDown += this.RefFields_MouseDown;
		this.lbRefFields.DragDrop += this.RefFields_DragDrop;
		this.lbRefFields.DragOver += this.RefFields_DragOver;
		this.btnClear.Click += this.ClearButton_Click;
		this.Paint += this.Panel_Paint;
		this.QueryContinueDrag += this.Editor_QueryContinueDrag;
		// The handler is already attached, so this fires RefObjs_SelectedIndexChanged while
		// isInitialized is still false: the right list is filled but the key's existing pairs
		// survive.
		this.lbRefObjs.SelectedItem = this.fk.ReferencedObject;
		this.isInitialized = true;
	}

	/// <summary>
	/// Handlers are detached whatever the disposing flag is, mirroring the constructor's
	/// attachments one for one.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		this.Paint -= this.Panel_Paint;
		this.QueryContinueDrag -= this.Editor_QueryContinueDrag;
		this.lbRefObjs.SelectedIndexChanged -= this.RefObjs_SelectedIndexChanged;
		this.pnlRefObj.Resize -= this.RefObjPanel_Resize;
		this.pnlFieldsLeft.Paint -= this.Panel_Paint;
		this.pnlFieldsRight.Paint -= this.Panel_Paint;
		this.pnlFields.Paint -= this.Panel_Paint;
		this.lbFields.MouseDown -= this.Fields_MouseDown;
		this.lbFields.DragDrop -= this.Fields_DragDrop;
		this.lbFields.DragOver -= this.Fields_DragOver;
		this.lbFields.Scrolled -= this.ListBox_Scrolled;
		this.lbRefFields.Scrolled -= this.ListBox_Scrolled;
		this.lbRefFields.MouseDown -= this.RefFields_MouseDown;
		this.lbRefFields.DragDrop -= this.RefFields_DragDrop;
		this.lbRefFields.DragOver -= this.RefFields_DragOver;
		this.btnClear.Click -= this.ClearButton_Click;
		if (disposing)
		{
			IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Rebuilds the referenced-field list for the chosen object, loading its fields on demand under
	/// a wait cursor; EndUpdate sits in finally so a failed load still resumes list painting.
	/// </summary>
	private void RefObjs_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.lbRefFields.BeginUpdate();
		this.lbRefFields.Items.Clear();
		if (this.lbRefObjs.SelectedIndex == -1)
		{
			return;
		}
		try
		{
			// A user-driven change discards all pairs, since they named fields of the previous
			// referenced object.
			if (this.isInitialized)
			{
				this.fk.ReferencedObject = (MetadataObject)this.lbRefObjs.SelectedItem;
				this.fk.Fields.Clear();
				this.fk.ReferencedFields.Clear();
			}
			MetadataObject metadataObject = (MetadataObject)this.lbRefObjs.SelectedItem;
			if (metadataObject != null)
			{
				if (!metadataObject.Items.Fields.IsLoaded())
				{
					this.Cursor = Cursors.WaitCursor;
					try
					{
						metadataObject.Items.Fields.Load();
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
				foreach (MetadataField metadataField in metadataObject.Items.Fields)
				{
					this.lbRefFields.Items.Add(metadataField.Name);
				}
			}
		}
		finally
		{
			this.lbRefFields.EndUpdate();
		}
		MetadataEditorControl.UpdateForeignKeyText(this._node);
		this.Refresh();
	}

	private void RefObjPanel_Resize(object sender, EventArgs e)
	{
		this.pnlRefObj.Refresh();
	}

	private void Panel_Paint(object sender, PaintEventArgs e)
	{
		this.DrawLinks(e.Graphics, (Control)sender);
	}

	/// <summary>
	/// Runs for each painted surface (this control and three panels), so every surface draws the
	/// same lines and they appear continuous across panel boundaries.
	/// </summary>
	private void DrawLinks(Graphics graphics, Control control)
	{
		for (int i = 0; i < this.fk.Fields.Count; i++)
		{
			int fieldIndex = this.lbFields.Items.IndexOf(this.fk.Fields[i]);
			int refFieldIndex = this.lbRefFields.Items.IndexOf(this.fk.ReferencedFields[i]);
			Rectangle itemRectangle = this.lbFields.GetItemRectangle(fieldIndex);
			// Widens the item rectangle so its right edge lands at lbFields.Right, where the line
			// starts.
			itemRectangle.Width = itemRectangle.Width + (this.lbFields.Right - itemRectangle.Right);
			// An item scrolled above view is pinned so its midpoint sits on the top edge: with
			// Height 13, Y becomes -6 and the midpoint -6 + 6 = 0.
			if (itemRectangle.Y < 0)
			{
				itemRectangle.Y = -itemRectangle.Height / 2;
			}
			// Likewise an item below view is pinned so its midpoint sits at lbFields.Bottom.
			if (itemRectangle.Y > this.lbFields.Bottom)
			{
				itemRectangle.Y = this.lbFields.Bottom - itemRectangle.Height / 2;
			}
			Rectangle refItemRectangle = this.lbRefFields.GetItemRectangle(refFieldIndex);
			if (refItemRectangle.Y < 0)
			{
				refItemRectangle.Y = -refItemRectangle.Height / 2;
			}
			if (refItemRectangle.Y > this.lbFields.Bottom)
			{
				refItemRectangle.Y = this.lbFields.Bottom - itemRectangle.Height / 2;
			}
			// The lists and the painted control have different parents, so both rectangles go
			// through screen coordinates into the painted control's client space.
			itemRectangle = control.RectangleToClient(this.lbFields.RectangleToScreen(itemRectangle));
			refItemRectangle = control.RectangleToClient(this.lbRefFields.RectangleToScreen(refItemRectangle));
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// The line runs between the facing edges, with an 8x8 dot drawn as a pin at each end.
			graphics.DrawLine(this.ourLinePen, itemRectangle.Right + 1, itemRectangle.Top + itemRectangle.Height / 2, refItemRectangle.Left - 2, refItemRectangle.Top + refItemRectangle.Height / 2);
			graphics.FillEllipse(this.pinBrush, itemRectangle.Right - 4, itemRectangle.Top + itemRectangle.Height / 2 - 4, 8, 8);
			graphics.FillEllipse(this.pinBrush, refItemRectangle.Left - 5, refItemRectangle.Top + refItemRectangle.Height / 2 - 4, 8, 8);
		}
	}

	/// <summary>
	/// Selecting the pressed item is what later tells the drop handler which source field was
	/// dragged. The hit rectangle is shifted right by one item height, so a press in the leftmost
	/// strip selects without starting a drag.
	/// </summary>
	private void Fields_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			int index = this.lbFields.IndexFromPoint(e.X, e.Y);
			if (index != -1)
			{
				this.lbFields.SelectedIndex = index;
				Rectangle itemRectangle = this.lbFields.GetItemRectangle(index);
				itemRectangle.X += itemRectangle.Height;
				if (itemRectangle.Contains(e.X, e.Y))
				{
					this.DoDragDrop(new RelationEditor.DragItem(this.lbFields, index), DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
				}
			}
		}
	}

	private void RefFields_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			int index = this.lbRefFields.IndexFromPoint(e.X, e.Y);
			if (index != -1)
			{
				this.lbRefFields.SelectedIndex = index;
				Rectangle itemRectangle = this.lbRefFields.GetItemRectangle(index);
				itemRectangle.X += itemRectangle.Height;
				if (itemRectangle.Contains(e.X, e.Y))
				{
					this.DoDragDrop(new RelationEditor.DragItem(this.lbRefFields, index), DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
				}
			}
		}
	}

	/// <summary>
	/// Accepts only drags that started in the other list, and selects the item under the pointer as
	/// the drop target; off any item the effect is None.
	/// </summary>
	private void Fields_DragOver(object sender, DragEventArgs e)
	{
		if (e.Data.GetDataPresent(typeof(RelationEditor.DragItem)) && ((RelationEditor.DragItem)e.Data.GetData(typeof(RelationEditor.DragItem))).Source == this.lbRefFields)
		{
			this.lbFields.SelectedIndex = this.lbFields.IndexFromPoint(this.lbFields.PointToClient(new Point(e.X, e.Y)));
			e.Effect = ((this.lbFields.SelectedIndex != -1) ? DragDropEffects.Move : DragDropEffects.None);
		}
	}

	private void RefFields_DragOver(object sender, DragEventArgs e)
	{
		if (e.Data.GetDataPresent(typeof(RelationEditor.DragItem)) && ((RelationEditor.DragItem)e.Data.GetData(typeof(RelationEditor.DragItem))).Source == this.lbFields)
		{
			this.lbRefFields.SelectedIndex = this.lbRefFields.IndexFromPoint(this.lbRefFields.PointToClient(new Point(e.X, e.Y)));
			e.Effect = ((this.lbRefFields.SelectedIndex != -1) ? DragDropEffects.Move : DragDropEffects.None);
		}
	}

	/// <summary>
	/// Both SelectedIndex values are the pair: the source was set on mouse down and the target
	/// during DragOver. Any existing pair using either name is removed first, so each field is in
	/// at most one pair. The backward walk keeps RemoveAt from skipping entries: with
	/// [(A,X),(B,Y)], dropping A onto Y removes index 1 (Y) and then index 0 (A), and appends
	/// (A,Y).
	/// </summary>
	private void Fields_DragDrop(object sender, DragEventArgs e)
	{
		int selectedIndex = this.lbFields.SelectedIndex;
		int refSelectedIndex = this.lbRefFields.SelectedIndex;
		string fieldName = (string)this.lbFields.Items[selectedIndex];
		string refFieldName = (string)this.lbRefFields.Items[refSelectedIndex];
		for (int i = this.fk.Fields.Count - 1; i >= 0; i--)
		{
			if (this.fk.Fields[i] == fieldName || this.fk.ReferencedFields[i] == refFieldName)
			{
				this.fk.Fields.RemoveAt(i);
				this.fk.ReferencedFields.RemoveAt(i);
			}
		}
		this.fk.Fields.Add(fieldName);
		this.fk.ReferencedFields.Add(refFieldName);
		this.Refresh();
		MetadataEditorControl.UpdateForeignKeyText(this._node);
	}

	/// <summary>
	/// Same pairing logic as Fields_DragDrop, for drags that end on the referenced list.
	/// </summary>
	private void RefFields_DragDrop(object sender, DragEventArgs e)
	{
		int selectedIndex = this.lbFields.SelectedIndex;
		int refSelectedIndex = this.lbRefFields.SelectedIndex;
		string fieldName = (string)this.lbFields.Items[selectedIndex];
		string refFieldName = (string)this.lbRefFields.Items[refSelectedIndex];
		for (int i = this.fk.Fields.Count - 1; i >= 0; i--)
		{
			if (this.fk.Fields[i] == fieldName || this.fk.ReferencedFields[i] == refFieldName)
			{
				this.fk.Fields.RemoveAt(i);
				this.fk.ReferencedFields.RemoveAt(i);
			}
		}
		this.fk.Fields.Add(fieldName);
		this.fk.ReferencedFields.Add(refFieldName);
		this.Refresh();
		MetadataEditorControl.UpdateForeignKeyText(this._node);
	}

	/// <summary>
	/// Both lists are cleared together to keep them parallel.
	/// </summary>
	private void ClearButton_Click(object sender, EventArgs e)
	{
		this.fk.Fields.Clear();
		this.fk.ReferencedFields.Clear();
		this.Refresh();
		MetadataEditorControl.UpdateForeignKeyText(this._node);
	}

	/// <summary>
	/// Scrolling moves items, so the whole control is repainted to redraw the lines.
	/// </summary>
	private void ListBox_Scrolled(object sender, EventArgs e)
	{
		this.Refresh();
	}

	/// <summary>
	/// Cancels the drag on Escape or when the pointer leaves the screen rectangle derived from this
	/// control's Bounds.
	/// </summary>
	private void Editor_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
	{
		if (e.EscapePressed || !base.RectangleToScreen(base.Bounds).Contains(Control.MousePosition))
		{
			e.Action = DragAction.Cancel;
		}
	}

	/// <summary>
	/// Builds the layout: a header row with the combo box, a two-column table holding the two field
	/// lists, a hint label and the Clear button, with layout suspended until all settings are
	/// applied.
	/// </summary>
	private void InitializeComponent()
	{
		this.lbRefObjs = new ComboBox();
		this.pnlRefObj = new Panel();
		this.label2 = new Label();
		this.panel2 = new TableLayoutPanel();
		this.pnlFieldsLeft = new Panel();
		this.pnlFields = new Panel();
		this.pnlTab = new Panel();
		this.lbFields = new ScrollNotifyingListBox();
		this.label3 = new Label();
		this.pnlHeader = new Panel();
		this.pnlFieldsRight = new Panel();
		this.pnlRefTab = new Panel();
		this.lbRefFields = new ScrollNotifyingListBox();
		this.label5 = new Label();
		this.label4 = new Label();
		this.btnClear = new Button();
		this.pnlRefObj.SuspendLayout();
		this.panel2.SuspendLayout();
		this.pnlFieldsLeft.SuspendLayout();
		this.pnlFields.SuspendLayout();
		this.pnlTab.SuspendLayout();
		this.pnlHeader.SuspendLayout();
		this.pnlFieldsRight.SuspendLayout();
		this.pnlRefTab.SuspendLayout();
		this.SuspendLayout();
		this.lbRefObjs.Dock = DockStyle.Fill;
		this.lbRefObjs.DropDownStyle = ComboBoxStyle.DropDownList;
		this.lbRefObjs.FlatStyle = FlatStyle.Flat;
		this.lbRefObjs.FormattingEnabled = true;
		this.lbRefObjs.Location = new Point(0, 0);
		this.lbRefObjs.Name = "lbRefObjs";
		this.lbRefObjs.Size = new Size(319, 21);
		this.lbRefObjs.TabIndex = 35;
		this.pnlRefObj.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.pnlRefObj.BackColor = Color.White;
		this.pnlRefObj.BorderStyle = BorderStyle.FixedSingle;
		this.pnlRefObj.Controls.Add(this.lbRefObjs);
		this.pnlRefObj.Location = new Point(104, 8);
		this.pnlRefObj.Margin = new Padding(0);
		this.pnlRefObj.Name = "pnlRefObj";
		this.pnlRefObj.Size = new Size(321, 23);
		this.pnlRefObj.TabIndex = 2;
		this.label2.Location = new Point(8, 12);
		this.label2.Name = "label2";
		this.label2.Size = new Size(93, 15);
		this.label2.TabIndex = 35;
		this.label2.Text = "Reference To:";
		this.panel2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.panel2.ColumnCount = 2;
		this.panel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		this.panel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		this.panel2.Controls.Add(this.pnlFieldsLeft, 0, 1);
		this.panel2.Controls.Add(this.pnlHeader, 0, 0);
		this.panel2.Controls.Add(this.pnlFieldsRight, 1, 1);
		this.panel2.Location = new Point(9, 9);
		this.panel2.Name = "panel1";
		this.panel2.RowCount = 2;
		this.panel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
		this.panel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 100f));
		this.panel2.Size = new Size(436, 304);
		this.panel2.TabIndex = 38;
		this.pnlFieldsLeft.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.pnlFieldsLeft.BackColor = Color.Transparent;
		this.pnlFieldsLeft.Controls.Add(this.pnlFields);
		this.pnlFieldsLeft.Location = new Point(0, 40);
		this.pnlFieldsLeft.Margin = new Padding(0);
		this.pnlFieldsLeft.Name = "pnlFieldsLeft";
		this.pnlFieldsLeft.Padding = new Padding(0, 10, 10, 0);
		this.pnlFieldsLeft.Size = new Size(218, 264);
		this.pnlFieldsLeft.TabIndex = 40;
		this.pnlFields.BackColor = Color.FromArgb(221, 255, 221);
		this.pnlFields.Controls.Add(this.pnlTab);
		this.pnlFields.Controls.Add(this.label3);
		this.pnlFields.Dock = DockStyle.Fill;
		this.pnlFields.Location = new Point(0, 10);
		this.pnlFields.Name = "pnlFields";
		this.pnlFields.Padding = new Padding(10, 5, 10, 10);
		this.pnlFields.Size = new Size(208, 254);
		this.pnlFields.TabIndex = 0;
		this.pnlTab.BackColor = Color.White;
		this.pnlTab.BorderStyle = BorderStyle.FixedSingle;
		this.pnlTab.Controls.Add(this.lbFields);
		this.pnlTab.Dock = DockStyle.Fill;
		this.pnlTab.Location = new Point(10, 23);
		this.pnlTab.Name = ResourceStrings.GetInternedString("", 62193);
		this.pnlTab.Size = new Size(188, 221);
		this.pnlTab.TabIndex = 37;
		this.lbFields.AllowDrop = true;
		this.lbFields.BorderStyle = BorderStyle.None;
		this.lbFields.Dock = DockStyle.Fill;
		this.lbFields.FormattingEnabled = true;
		this.lbFields.IntegralHeight = false;
		this.lbFields.Location = new Point(0, 0);
		this.lbFields.Name = "listBox1";
		this.lbFields.Size = new Size(186, 219);
		this.lbFields.TabIndex = 38;
		this.label3.BackColor = Color.Transparent;
		this.label3.Dock = DockStyle.Top;
		this.label3.Location = new Point(10, 5);
		this.label3.Margin = new Padding(0, 2, 3, 0);
		this.label3.Name = "label3";
		this.label3.Size = new Size(188, 18);
		this.label3.TabIndex = 40;
		this.label3.Text = "Fields:";
		this.pnlHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.pnlHeader.BackColor = Color.FromArgb(221, 221, 255);
		this.panel2.SetColumnSpan(this.pnlHeader, 2);
		this.pnlHeader.Controls.Add(this.pnlRefObj);
		this.pnlHeader.Controls.Add(this.label2);
		this.pnlHeader.Location = new Point(0, 0);
		this.pnlHeader.Margin = new Padding(0);
		this.pnlHeader.Name = ResourceStrings.GetInternedString("", 59961);
		this.pnlHeader.Padding = new Padding(0, 5, 0, 5);
		this.pnlHeader.Size = new Size(436, 40);
		this.pnlHeader.TabIndex = 42;
		this.pnlFieldsRight.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.pnlFieldsRight.BackColor = Color.FromArgb(221, 221, 255);
		this.pnlFieldsRight.Controls.Add(this.pnlRefTab);
		this.pnlFieldsRight.Controls.Add(this.label5);
		this.pnlFieldsRight.Location = new Point(218, 40);
		this.pnlFieldsRight.Margin = new Padding(0);
		this.pnlFieldsRight.Name = "pnlFieldsRight";
		this.pnlFieldsRight.Padding = new Padding(10, 15, 10, 10);
		this.pnlFieldsRight.Size = new Size(218, 264);
		this.pnlFieldsRight.TabIndex = 43;
		this.pnlRefTab.BackColor = Color.White;
		this.pnlRefTab.BorderStyle = BorderStyle.FixedSingle;
		this.pnlRefTab.Controls.Add(this.lbRefFields);
		this.pnlRefTab.Dock = DockStyle.Fill;
		this.pnlRefTab.Location = new Point(10, 33);
		this.pnlRefTab.Margin = new Padding(25, 0, 0, 0);
		this.pnlRefTab.Name = "pnlRefTab";
		this.pnlRefTab.Size = new Size(198, 221);
		this.pnlRefTab.TabIndex = 36;
		this.lbRefFields.AllowDrop = true;
		this.lbRefFields.BorderStyle = BorderStyle.None;
		this.lbRefFields.Dock = DockStyle.Fill;
		this.lbRefFields.FormattingEnabled = true;
		this.lbRefFields.IntegralHeight = false;
		this.lbRefFields.Location = new Point(0, 0);
		this.lbRefFields.Name = "lbRefFields";
		this.lbRefFields.Size = new Size(196, 219);
		this.lbRefFields.TabIndex = 38;
		this.label5.BackColor = Color.Transparent;
		this.label5.Dock = DockStyle.Top;
		this.label5.Location = new Point(10, 15);
		this.label5.Margin = new Padding(0, 2, 3, 0);
		this.label5.Name = "label5";
		this.label5.Size = new Size(198, 18);
		this.label5.TabIndex = 40;
		this.label5.Text = "Reference Fields:";
		this.label4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.label4.BackColor = SystemColors.Info;
		this.label4.BorderStyle = BorderStyle.FixedSingle;
		this.label4.Location = new Point(19, 324);
		this.label4.Margin = new Padding(0);
		this.label4.Name = "label4";
		this.label4.Size = new Size(317, 34);
		this.label4.TabIndex = 42;
		this.label4.Text = "Drag a field from one list to another to join";
		this.label4.TextAlign = ContentAlignment.MiddleCenter;
		this.btnClear.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.btnClear.Image = CyviNix.SyveVio.Properties.Resources.cross;
		this.btnClear.Location = new Point(346, 324);
		this.btnClear.Margin = new Padding(10, 0, 0, 0);
		this.btnClear.Name = "btnClear";
		this.btnClear.Size = new Size(89, 34);
		this.btnClear.TabIndex = 43;
		this.btnClear.Text = "Clear";
		this.btnClear.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.btnClear.UseVisualStyleBackColor = true;
		this.AllowDrop = true;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.Transparent;
		base.Controls.Add(this.label4);
		base.Controls.Add(this.btnClear);
		base.Controls.Add(this.panel2);
		this.Name = "ForeignKeyFieldsEditor";
		base.Padding = new Padding(6);
		base.Size = new Size(454, 368);
		this.pnlRefObj.ResumeLayout(false);
		this.panel2.ResumeLayout(false);
		this.pnlFieldsLeft.ResumeLayout(false);
		this.pnlFields.ResumeLayout(false);
		this.pnlTab.ResumeLayout(false);
		this.pnlHeader.ResumeLayout(false);
		this.pnlFieldsRight.ResumeLayout(false);
		this.pnlRefTab.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The node whose Tag is the edited key; passed to UpdateForeignKeyText after each change.
	/// </summary>
	private readonly TreeNode _node;

	/// <summary>
	/// Fields and ReferencedFields must stay the same length; DrawLinks indexes both with one
	/// counter.
	/// </summary>
	private readonly MetadataForeignKey fk;

	/// <summary>
	/// False while the constructor runs, so the initial combo selection does not wipe existing
	/// pairs.
	/// </summary>
	private bool isInitialized;
	private Pen ourLinePen = new Pen(Color.FromArgb(64, 64, 64), 2f);
	private Brush pinBrush = new SolidBrush(Color.FromArgb(64, 64, 64));

	private IContainer components;

	private ComboBox lbRefObjs;

	private Panel pnlFields;

	private Panel pnlTab;

	private Label label2;

	/// <summary>
	/// Its Scrolled event drives repainting of the lines.
	/// </summary>
	private ScrollNotifyingListBox lbFields;

	private Panel pnlRefObj;

	private ScrollNotifyingListBox lbRefFields;

	private Panel pnlRefTab;

	private Label label3;

	private Panel pnlFieldsLeft;

	private TableLayoutPanel panel2;

	private Panel pnlHeader;

	private Panel pnlFieldsRight;

	private Label label5;

	private Label label4;

	private Button btnClear;

	/// <summary>
	/// Drag payload; DragOver compares Source with the target list to accept only cross-list drags.
	/// </summary>
	internal class DragItem
	{
		public DragItem(ListBox lb, int index)
		{
			this.Source = lb;
			this.Index = index;
		}

		public ListBox Source;

		public int Index;
	}
}
}
