/*
 * Edits the column pairs of one foreign-key relation taken from a tree node's Tag. The constructor
 * fills a table combo box and the master field list. Picking a table loads its fields into the
 * second list and, after construction, resets the relation's pairs. Dragging a field from one list
 * onto a field in the other records a pair in relation.Fields and relation.ReferencedFields.
 * DrawPairLines then draws each pair as a connecting line on every painted surface. Each edit ends
 * by refreshing the tree node text through MetadataEditorControl.UpdateForeignKeyText.
 */
namespace CyviNix.SyveVio
{
	using System;
	using System.Drawing;
	using System.Windows.Forms; 
    using System.Drawing.Drawing2D;
    

	public partial class MetadataRelationPropertiesFrame : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Tree node whose Tag holds the edited relation; its text is refreshed after each change
        /// to the pairs.
        /// </summary>
        private readonly TreeNode treeNode;
        /// <summary>
        /// Relation being edited in place; its Fields and ReferencedFields lists are parallel, so
        /// entry i of one pairs with entry i of the other.
        /// </summary>
        private readonly MetadataForeignKey relation;
        /// <summary>
        /// Parallel to the combo box items: the combo's SelectedIndex is used directly as an index
        /// into this list.
        /// </summary>
        private readonly System.Collections.Generic.List<MetadataObject> childTables = new System.Collections.Generic.List<MetadataObject>();
        /// <summary>
        /// Stays false while the constructor presets the combo box, so that the
        /// SelectedIndexChanged it triggers leaves the relation's existing pairs intact.
        /// </summary>
        private bool initialized;
        
        public MetadataRelationPropertiesFrame(TreeNode node)
        {
            treeNode = node;
            // Throws InvalidCastException if the node's Tag is not a MetadataForeignKey.
            relation = (MetadataForeignKey)node.Tag;
            
            InitializeComponent();

            // fill tables combobox
            foreach (MetadataObject obj in relation.MetadataContainer.Items.GetItemsRecursive<MetadataObject>(MetadataType.Objects))
            {
                // Procedures are skipped, so they can neither be chosen as the referenced table
                // nor shift the combo/list index mapping.
                if (obj.Type == MetadataType.Procedure)
                    continue;

                childTables.Add(obj);
                m_cbChildTable.Items.Add(obj.NameFull);
            }

            // The relation's own object supplies the left-hand list; relation.Fields entries are
            // matched against these names.
            MetadataObject masterTable = relation.Object;
            foreach (MetadataField field in masterTable.Items.Fields)
                lbMasterKeys.Items.Add(field.Name);

            // Handlers are attached only after both lists are filled, so drawing and selection
            // logic never sees half-built lists.
            m_cbChildTable.SelectedIndexChanged += new EventHandler(m_cbChildTable_SelectedIndexChanged);
            childTablePanel.Resize +=new EventHandler(childTablePanel_Resize);

            childKeysPanel.Paint +=new PaintEventHandler(panel_Paint);
            childKeysPanel2.Paint += new PaintEventHandler(panel_Paint);
            masterKeysPanel.Paint += new PaintEventHandler(panel_Paint);
            // The same painter is attached to the control and to several panels, because each
            // child panel paints over its parent; every surface draws its own part of the lines in
            // its own coordinates.
            this.Paint += new PaintEventHandler(panel_Paint);
            lbMasterKeys.Scrolled += new EventHandler(listBox_Scrolled);
            lbMasterKeys.DragDrop+=new DragEventHandler(lbMasterKeys_DragDrop);
            lbMasterKeys.DragOver+=new DragEventHandler(lbMasterKeys_DragOver);
            lbMasterKeys.MouseDown +=new MouseEventHandler(lbMasterKeys_MouseDown);
            lbChildKeys.Scrolled += new EventHandler(listBox_Scrolled);
            lbChildKeys.DragDrop += new DragEventHandler(lbChildKeys_DragDrop);
            lbChildKeys.DragOver += new DragEventHandler(lbChildKeys_DragOver);
            lbChildKeys.MouseDown +=new MouseEventHandler(lbChildKeys_MouseDown);
            m_btnClearRelation.Click += new EventHandler(m_btnClearRelation_Click);

            this.QueryContinueDrag += new QueryContinueDragEventHandler(MetadataRelationPropertiesFrame_QueryContinueDrag);

            // Setting SelectedIndex fires m_cbChildTable_SelectedIndexChanged while initialized is
            // still false, which loads the child fields without clearing the pairs. If the
            // referenced object is not in childTables, IndexOf gives -1 and the combo stays empty.
            if (relation.ReferencedObject != null)
                m_cbChildTable.SelectedIndex = childTables.IndexOf(relation.ReferencedObject);

            initialized = true;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Each handler is removed with a new delegate; this works because delegates to the
            // same method on the same instance compare equal.
            this.Paint -= new PaintEventHandler(panel_Paint);
            this.QueryContinueDrag -= new QueryContinueDragEventHandler(MetadataRelationPropertiesFrame_QueryContinueDrag);
            m_cbChildTable.SelectedIndexChanged -= new EventHandler(m_cbChildTable_SelectedIndexChanged);
            childTablePanel.Resize -= new EventHandler(childTablePanel_Resize);
            childKeysPanel.Paint -= new PaintEventHandler(panel_Paint);
            childKeysPanel2.Paint -= new PaintEventHandler(panel_Paint);
            masterKeysPanel.Paint -= new PaintEventHandler(panel_Paint);
            lbMasterKeys.Scrolled -= new EventHandler(listBox_Scrolled);
            lbMasterKeys.DragDrop -= new DragEventHandler(lbMasterKeys_DragDrop);
            lbMasterKeys.DragOver -= new DragEventHandler(lbMasterKeys_DragOver);
            lbMasterKeys.MouseDown -= new MouseEventHandler(lbMasterKeys_MouseDown);
            lbChildKeys.Scrolled -= new EventHandler(listBox_Scrolled);
            lbChildKeys.DragDrop -= new DragEventHandler(lbChildKeys_DragDrop);
            lbChildKeys.DragOver -= new DragEventHandler(lbChildKeys_DragOver);
            lbChildKeys.MouseDown -= new MouseEventHandler(lbChildKeys_MouseDown);
            m_btnClearRelation.Click -= new EventHandler(m_btnClearRelation_Click);

            if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

        private void m_cbChildTable_SelectedIndexChanged(object sender, EventArgs args)
        {
            lbChildKeys.BeginUpdate();
            // The child list is emptied first, so deselecting the table leaves no stale child
            // fields.
            lbChildKeys.Items.Clear();

            if (m_cbChildTable.SelectedIndex == -1)
                return;

            try
            {
                MetadataObject obj = childTables[m_cbChildTable.SelectedIndex];
                // Only a user-driven table change rewrites the referenced name and drops all
                // pairs, since old pairs would name fields of the previous table.
                if (initialized)
                {
                    relation.ReferencedObjectName = obj.GetQualifiedName();
                    relation.Fields.Clear();
                    relation.ReferencedFields.Clear();
                }

                // Fields are fetched only when the container is online, under a wait cursor;
                // offline, whatever fields the object already holds are listed.
                if (!relation.MetadataContainer.OfflineMode)
                    using (new CursorKeeper(Cursors.WaitCursor))
                        obj.Items.Load(MetadataType.Field, false);

                foreach (MetadataField field in obj.Items.Fields)
                    lbChildKeys.Items.Add(field.Name);
            }
            finally
            {
                lbChildKeys.EndUpdate();
            }
            MetadataEditorControl.UpdateForeignKeyText(treeNode);
            // Redraws so the pair lines match the new child list.
            Refresh();
        }

        private void childTablePanel_Resize(object sender, System.EventArgs e)
        {
            childTablePanel.Refresh();
        }
        
        private void panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            DrawPairLines(e.Graphics, (Control)sender);
        }

        private Pen linePen = new Pen(System.Drawing.Color.FromArgb(64, 64, 64), 2);
        private Brush pointBrush = new SolidBrush(System.Drawing.Color.FromArgb(64, 64, 64));

        /// <summary>
        /// For each pair i, up to the shorter of the two field lists, the two item rectangles are
        /// found by exact name. Pairs whose names are missing from either list are skipped.
        /// Rectangles scrolled out of view are clamped to the list edge, and both are converted
        /// through screen coordinates into clientControl's space. A line is drawn from the right
        /// side of the master item to the left side of the child item, with an 8-pixel dot at each
        /// end.
        /// </summary>
        private void DrawPairLines(Graphics g, Control clientControl)
        {
            for (int i = 0; i < relation.Fields.Count && i < relation.ReferencedFields.Count; i++)
            {
                int masterIndex = lbMasterKeys.FindStringExact(relation.Fields[i]);
                int childIndex = lbChildKeys.FindStringExact(relation.ReferencedFields[i]);

                if (masterIndex == -1 || childIndex == -1)
                    continue;

                Rectangle r1 = lbMasterKeys.GetItemRectangle(masterIndex);
                Rectangle r2 = lbChildKeys.GetItemRectangle(childIndex);

                // Extends the master item rectangle to the list box's right edge, so the line
                // starts at the list border rather than at the text.
                r1.Width += lbMasterKeys.Right - r1.Right;
                // An item scrolled above the top has negative Y; placing it half its height above
                // zero makes its midpoint fall exactly on the top edge.
                if (r1.Y < 0)
                    r1.Y = -r1.Height / 2;
                if (r1.Y > lbMasterKeys.Bottom)
                    r1.Y = lbMasterKeys.Bottom - r1.Height / 2;
                if (r2.Y < 0)
                    r2.Y = -r2.Height / 2;
                if (r2.Y > lbMasterKeys.Bottom)
                    r2.Y = lbMasterKeys.Bottom - r1.Height / 2;

                // Going through screen coordinates lets the same rectangles be drawn on whichever
                // panel or the control itself raised Paint.
                r1 = clientControl.RectangleToClient(lbMasterKeys.RectangleToScreen(r1));
                r2 = clientControl.RectangleToClient(lbChildKeys.RectangleToScreen(r2));

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawLine(this.linePen, r1.Right + 1, r1.Top + r1.Height / 2, r2.Left - 2, r2.Top + r2.Height / 2);
                
                g.FillEllipse(pointBrush, r1.Right - 4, r1.Top + r1.Height / 2 - 4, 8, 8);
                g.FillEllipse(pointBrush, r2.Left - 5, r2.Top + r2.Height / 2 - 4, 8, 8);
            }
        }

        private void lbMasterKeys_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int i = lbMasterKeys.IndexFromPoint(e.X, e.Y);
                if (i != -1)
                {
                    lbMasterKeys.SelectedIndex = i;

                    Rectangle r = lbMasterKeys.GetItemRectangle(i);
                    // Shifting X by the item height means a press within the first item-height
                    // pixels only selects the item. For example, with height 13, a press at x=5
                    // selects, while x=20 also starts a drag.
                    r.X += r.Height;
                    if (r.Contains(e.X, e.Y))
                        DoDragDrop(new DragDropData(lbMasterKeys, i), DragDropEffects.All);
                }
            }
        }

        private void lbChildKeys_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int i = lbChildKeys.IndexFromPoint(e.X, e.Y);
                if (i != -1)
                {
                    lbChildKeys.SelectedIndex = i;

                    Rectangle r = lbChildKeys.GetItemRectangle(i);
                    r.X += r.Height;
                    if (r.Contains(e.X, e.Y))
                        DoDragDrop(new DragDropData(lbChildKeys, i), DragDropEffects.All);
                }
            }
        }

        /// <summary>
        /// Accepts only drags that come from the other list. It moves the selection to the item
        /// under the cursor, and lbMasterKeys_DragDrop later reads that selection as the target.
        /// </summary>
        private void lbMasterKeys_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DragDropData)))
            {
                DragDropData dd = (DragDropData)e.Data.GetData(typeof(DragDropData));
                if (dd.SourceListBox != lbChildKeys)
                    return;

                // Drag coordinates are in screen space and must be converted to list client
                // coordinates before hit-testing.
                lbMasterKeys.SelectedIndex = lbMasterKeys.IndexFromPoint(lbMasterKeys.PointToClient(new Point(e.X, e.Y)));
                e.Effect = lbMasterKeys.SelectedIndex != -1
                    ? DragDropEffects.Move
                    : DragDropEffects.None;
            }
        }

        private void lbChildKeys_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof (DragDropData)))
            {
                DragDropData dd = (DragDropData) e.Data.GetData(typeof (DragDropData));
                if (dd.SourceListBox != lbMasterKeys)
                    return;

                lbChildKeys.SelectedIndex = lbChildKeys.IndexFromPoint(lbChildKeys.PointToClient(new Point(e.X, e.Y)));
                e.Effect = lbChildKeys.SelectedIndex != -1
                           ? DragDropEffects.Move
                           : DragDropEffects.None;
            }
        }

        /// <summary>
        /// Drag payload naming the list box and item index where the drag began; the DragOver
        /// handlers use SourceListBox to reject drops onto the same list.
        /// </summary>
        internal class DragDropData
        {
            public System.Windows.Forms.ListBox SourceListBox;
            public int Index;

            public DragDropData(ListBox sourceListBox, int index)
            {
                SourceListBox = sourceListBox;
                Index = index;
            }
        }

        private void lbMasterKeys_DragDrop(object sender, DragEventArgs e)
        {
            // Both selections identify the new pair: the drag source was selected on MouseDown,
            // and the target was selected during DragOver.
            int masterIndex = lbMasterKeys.SelectedIndex;
            int childIndex = lbChildKeys.SelectedIndex;

            String newMaster = ((String) lbMasterKeys.Items[masterIndex]);
            String newChild = ((String)lbChildKeys.Items[childIndex]);

            // Walks backwards so RemoveAt does not shift unvisited entries. Any pair sharing
            // either field is removed, keeping each field in at most one pair. For example, with
            // Fields [A,B] and Referenced [X,Y], dropping A onto Y removes both pairs and leaves
            // [A] and [Y].
            for (int i = relation.Fields.Count - 1; i >= 0; --i)
            {
                if (relation.Fields[i] == newMaster 
                    || relation.ReferencedFields[i] == newChild)
                {
                    relation.Fields.RemoveAt(i);
                    relation.ReferencedFields.RemoveAt(i);
                }
            }

            relation.Fields.Add(newMaster);
            relation.ReferencedFields.Add(newChild);
            
            Refresh();

            MetadataEditorControl.UpdateForeignKeyText(treeNode);
        }

        /// <summary>
        /// Same pairing logic as lbMasterKeys_DragDrop, run when the drop lands on the child list.
        /// </summary>
        private void lbChildKeys_DragDrop(object sender, DragEventArgs e)
        {
            int masterIndex = lbMasterKeys.SelectedIndex;
            int childIndex = lbChildKeys.SelectedIndex;

            String newMaster = ((String) lbMasterKeys.Items[masterIndex]);
            String newChild = ((String) lbChildKeys.Items[childIndex]);

            for (int i = relation.Fields.Count-1;i >= 0; --i)
            {
                if (relation.Fields[i] == newMaster 
                    || relation.ReferencedFields[i] == newChild)
                {
                    relation.Fields.RemoveAt(i);
                    relation.ReferencedFields.RemoveAt(i);
                }
            }

            relation.Fields.Add(newMaster);
            relation.ReferencedFields.Add(newChild);
            
            Refresh();

            MetadataEditorControl.UpdateForeignKeyText(treeNode);
        }

        /// <summary>
        /// Item positions change on scroll, so the whole control is repainted to move the lines.
        /// </summary>
        private void listBox_Scrolled(object sender, EventArgs e)
        {
            Refresh();
        }

        private void MetadataRelationPropertiesFrame_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            bool fEscapePressed = e.EscapePressed;
            // Cancels the drag on Escape or when the cursor leaves the control's rectangle, as
            // computed from Bounds.
            if (fEscapePressed || !this.RectangleToScreen(this.Bounds).Contains(Control.MousePosition))
                e.Action = DragAction.Cancel;
        }

        private void m_btnClearRelation_Click(object sender, EventArgs e)
        {
            // Clears both parallel lists together, so they stay the same length; the repaint
            // removes every line.
            MetadataNameList keyFields = relation.Fields;
            keyFields.Clear();
            relation.ReferencedFields.Clear();
            Refresh();

            MetadataEditorControl.UpdateForeignKeyText(treeNode);
        }
    }
}
