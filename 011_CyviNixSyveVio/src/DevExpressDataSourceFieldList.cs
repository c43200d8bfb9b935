/*
 * Shows the fields of one query data source as a checked, owner-drawn list inside a diagram pane
 * and turns clicks, keys and drags on it into query changes. Ticking an item's check square, or
 * pressing Space or Return, adds or removes that field in the query's criteria list. Dragging a
 * field onto another data source's list creates a link between the two fields. Before each change
 * the query builder's hooks can cancel it, and they are notified after it. Rows are painted as a
 * sequence of configurable columns, and a timer-driven tooltip shows field descriptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Drawing;

namespace CyviNix.SyveVio
{
	public sealed class DevExpressDataSourceFieldList : CheckedListBoxControl
	{
		/// <summary>
		/// Win32 message ids that WndProc intercepts to replace the base list box's keyboard and
		/// mouse handling.
		/// </summary>
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_CHAR = 0x0102;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONDBLCLK = 0x0203;

		/// <summary>
		/// Owning data source control, fixed at construction; every query, builder and diagram
		/// lookup in this class goes through it.
		/// </summary>
		public DevExpressDataSourceControl DataSourceControl
		{
			get { return this.parent; }
		}

		#region Construction, destruction and initialization

		private readonly DevExpressDataSourceControl parent;
		/// <summary>
		/// Column layout and styling shared with the query builder; its Updated event repaints this
		/// list.
		/// </summary>
		private readonly FieldListOptions	options;
		/// <summary>
		/// Row background for unselected items, taken once from the builder's diagram object
		/// colour, so later colour changes are not picked up by this list.
		/// </summary>
		private readonly System.Drawing.Brush	diagramObjectColorBrush;
		private readonly System.Drawing.Brush	highlightBrush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Highlight);

		private readonly System.Windows.Forms.ToolTip toolTip;
		private readonly System.Windows.Forms.Timer toolTipTimer;
		/// <summary>
		/// Index of the item whose tooltip was last handled; -1 means none, and it is reset when
		/// the mouse leaves the control.
		/// </summary>
		private int toolTipCurrentIndex = -1;

		public DevExpressDataSourceFieldList(DevExpressDataSourceControl parent, FieldListOptions options)
		{
			this.parent = parent;
			this.options = options;

			this.AllowDrop = true;
			this.BorderStyle = BorderStyles.NoBorder;
			this.Dock = DockStyle.Fill;
			this.TabStop = true;
			this.MinimumSize = new Size(0, 0);

			this.DoubleBuffered = true;

			// Must come after parent is assigned, because DataSourceControl reads that field.
			this.diagramObjectColorBrush = new System.Drawing.SolidBrush(DataSourceControl.DataSource.QueryBuilder.DiagramObjectColor);

			// Turns off the control's own click and double-click handling; clicks are handled in
			// OnMouseDown, OnMouseUp and WndProc instead.
			SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
			SetStyle(ControlStyles.UserMouse, true); // for OnMouseMove to be triggered
			UpdateStyles();

			toolTip = new System.Windows.Forms.ToolTip();
			toolTip.Popup += new PopupEventHandler(toolTip_Popup);
			// The timer delays tooltip lookup until the mouse pauses; OnMouseMove restarts it and
			// adjusts its interval.
			toolTipTimer = new System.Windows.Forms.Timer();
			toolTipTimer.Interval = 300;
			toolTipTimer.Tick += new EventHandler(toolTipTimer_Tick);

			this.options.Updated += new EventHandler(options_Updated);
			this.DrawItem += new ListBoxDrawItemEventHandler(FieldList_DrawItem);
			this.MouseWheel += FieldList_MouseWheel;
		}



		protected override void Dispose(bool disposing)
		{
			// Clears the items and detaches every handler attached in the constructor, so the
			// shared options object no longer references this list and cannot invalidate it after
			// disposal.
			this.Items.Clear();
			this.toolTip.Popup -= new PopupEventHandler(toolTip_Popup);
			this.toolTipTimer.Tick -= new EventHandler(toolTipTimer_Tick);
			this.options.Updated-=new EventHandler(this.options_Updated);
			this.DrawItem-=new ListBoxDrawItemEventHandler(this.FieldList_DrawItem);
			this.MouseWheel-=FieldList_MouseWheel;
			base.Dispose(disposing); 
		}

		#endregion

		#region Interactive processing

		protected override void OnGotFocus(EventArgs e)
		{
			// Marks the owning data source control as focused in the diagram pane, so the pane
			// treats the whole box as focused when its list gets focus.
			DataSourceControl.DiagramPane.FocusedControl = DataSourceControl;
			base.OnGotFocus(e);
		}

		/// <summary>
		/// Scrolling changes which rows are visible, so the parent is asked to realign and the
		/// diagram pane is redrawn.
		/// </summary>
		private void FieldList_MouseWheel(object sender, MouseEventArgs e)
		{
			if (this.DataSourceControl != null)
			{
				DataSourceControl.RequestAlign();
				if (DataSourceControl.DiagramPane != null)
					DataSourceControl.DiagramPane.GetControl().Invalidate();
			}
		}

		/// <summary>
		/// Decides whether a field dragged from another list may be linked to the field under the
		/// pointer. The link is allowed only when the two lists share a diagram pane but belong to
		/// different data sources, and both fields are known. There must be no existing link
		/// between the fields in either direction. LinkManipulations must be AllAllowed, or
		/// AllowedInsertOnly with a metadata relation found. With LinkCompatibleTypesOnly the field
		/// types must match, and the builder's OnLinkDragOver hook can still cancel. A payload from
		/// another pane leaves Effect unchanged.
		/// </summary>
		protected override void OnDragOver(DragEventArgs e)
		{
			DevExpressDataSourceFieldList desc = null;
			if (e.Data.GetDataPresent(typeof(DevExpressDataSourceFieldList)))
				desc = (DevExpressDataSourceFieldList)e.Data.GetData(typeof(DevExpressDataSourceFieldList));
			if (desc != null && desc.DataSourceControl.DiagramPane == this.DataSourceControl.DiagramPane)
			{
				if (desc != this && this.IndexFromPoint(this.PointToClient(new Point(e.X, e.Y))) != -1)
				{
					MetadataField thisField = (this.Items[this.IndexFromPoint(this.PointToClient(new Point(e.X, e.Y)))].Value as TextAndObject).obj as MetadataField;

					DataSource thisDataSource = this.DataSourceControl.DataSource;
					DataSource descDataSource = desc.DataSourceControl.DataSource;
					// The dragged field is the source list's selected item, because OnMouseDown
					// selects the pressed item before starting the drag.
					MetadataField descField = desc.SelectedIndex != -1 ? (desc.Items[desc.SelectedIndex].Value as TextAndObject).obj as MetadataField : null;
					if (descDataSource != thisDataSource && descField != null && thisField != null)
					{
						// try to find relation for this field
						MetadataObject descObject = descDataSource.MetadataObject;
						MetadataObject thisObject = thisDataSource.MetadataObject;
						MetadataRelation relation;
						if (descObject != null && thisObject != null)
						{
							// Relation lookup first searches the dragged object's relations for
							// one pointing at this object's field, then this object's relations
							// pointing back, so a relation defined on either side is found.
							MetadataQualifiedNameList descFieldNames = new MetadataQualifiedNameList(null, this.DataSourceControl.DataSource.SQLContext);
							try
							{
								descFieldNames.Add(descField.Name);
								MetadataQualifiedNameList thisFieldNames = new MetadataQualifiedNameList(null, this.DataSourceControl.DataSource.SQLContext);
								try
								{
									thisFieldNames.Add(thisField.Name);
									int relationIndex = descObject.Relations.FindRelation(descFieldNames, thisObject.Schema, thisObject.Name, thisFieldNames, thisObject.Database);
									if (relationIndex != -1)
										relation = descObject.Relations[relationIndex];
									else
									{
										relationIndex = thisObject.Relations.FindRelation(thisFieldNames, descObject.Schema, descObject.Name, descFieldNames, descObject.Database);
										relation = (relationIndex != -1) ? thisObject.Relations[relationIndex] : null;
									}
								}
								finally
								{
									// Both name lists are disposed in finally blocks, so they are
									// released even if FindRelation throws.
									thisFieldNames.Dispose();
								}
							}
							finally
							{
								descFieldNames.Dispose();
							}
						}
						else
							relation = null;

						// Links are checked in both directions, so a link created by dragging from
						// either field blocks a second one.
						bool allowLinkCreation = this.DataSourceControl.DataSource.Query.FindLink(descDataSource, descField.Name, thisDataSource, thisField.Name) == null && this.DataSourceControl.DataSource.Query.FindLink(thisDataSource, thisField.Name, descDataSource, descField.Name) == null;
						if (allowLinkCreation)
							allowLinkCreation = DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkManipulations == LinkManipulations.AllAllowed ||
								(DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkManipulations == LinkManipulations.AllowedInsertOnly && relation != null);
						if (allowLinkCreation && DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkCompatibleTypesOnly)
							allowLinkCreation = descField.FieldType == thisField.FieldType;

						if (allowLinkCreation)
						{
							bool cancel = false;
							DataSourceControl.DataSource.QueryBuilder.OnLinkDragOver(this.DataSourceControl.DataSource.Query, descDataSource, descField, thisDataSource, thisField, relation, ref cancel);
							if (cancel)
								allowLinkCreation = false;
						}

						e.Effect = (allowLinkCreation) ? DragDropEffects.Link : DragDropEffects.None;
					}
					else
						e.Effect = DragDropEffects.None;
				}
				else
					e.Effect = DragDropEffects.None;
			}
			base.OnDragOver(e);
		}

		/// <summary>
		/// A press selects and focuses this list, makes its data source control the diagram's
		/// focused control and repaints the pane. A left press on an item outside its check square
		/// then starts a link drag with this list as the payload, unless
		/// OnBeforeDatasourceFieldDrag cancels it.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (DataSourceControl.DataSource.IsDisposing)
				return;
			this.Select();
			this.Focus();
			// Repeated from OnGotFocus because Focus may not raise it when the list already has
			// focus.
			this.parent.DiagramPane.FocusedControl = this.parent;
			this.parent.DiagramPane.GetControl().Invalidate();

			if (e.Button == MouseButtons.Left)
			{
				DataSource dataSource = DataSourceControl.DataSource;

				int index = this.IndexFromPoint(e.Location);
				if (this.SelectedIndex != index)
					this.SelectedIndex = index;
				dataSource.QueryBuilder.UpdateTreePosition(this.parent.DataSource);

				if (index != -1 && e.Button == MouseButtons.Left)
				{
					// The item rectangle is shifted right by its height, which excludes the square
					// check glyph. Example: with 16-pixel rows, a press at X 0–15 only selects the
					// item, while a press at X 16 or beyond starts the drag.
					System.Drawing.Rectangle r = this.GetItemRectangle(index);
					r.X += r.Height;
					if (r.Contains(e.X, e.Y))
					{
						bool cancel = false;
						MetadataField field = (MetadataField)(this.Items[index].Value as TextAndObject).obj;
						dataSource.QueryBuilder.OnBeforeDatasourceFieldDrag(dataSource.Query, dataSource, field, ref cancel);
						if (!cancel)
							this.DoDragDrop(this, DragDropEffects.Link);
					}
				}
			}
		}

		/// <summary>
		/// A right release opens the data source's popup menu at the cursor. A left release inside
		/// an item's check square toggles that field in the criteria list. Unchecked items are
		/// added through the OnDatasourceFieldAdding and OnDatasourceFieldAdded hooks, and checked
		/// items are removed through the Removing and Removed hooks.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				this.parent.DataSource.GetPopupMenu();
				this.parent.DataSource.QueryBuilder.PopupMenuPopup(this.parent, this.parent.DataSource, this.PointToClient(Cursor.Position));
				return;
			}

			DataSource dataSource = DataSourceControl.DataSource;
			CriteriaList list = dataSource.Query.CriteriaList;

			int index = this.IndexFromPoint(e.Location);
			if (index == -1)
				return;

			System.Drawing.Rectangle rect = this.GetItemRectangle(index);
			// The hit area is narrowed to a square as wide as the row is high, matching the glyph
			// drawn by FieldList_DrawItem.
			rect.Width = rect.Height;
			if (!rect.Contains(e.X, e.Y))
				return;

			// Criteria list updates are batched. The finally block ends the batch even when a hook
			// cancels and the method returns early.
			list.BeginUpdate();
			try
			{
				MetadataField field;
				SQLQualifiedName fieldName;
				// When the syntax provider supports selecting all table fields and the asterisk
				// item is not hidden, item 0 stands for all fields. It is passed on as a null
				// field and a null name.
				if (index == 0 && dataSource.QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection() && !dataSource.QueryBuilder.FieldListOptions.HideAsteriskItem)
				{
					field = null;
					fieldName = null;
				}
				else
				{
					field = (MetadataField)(this.Items[index].Value as TextAndObject).obj;
					fieldName = field.Name;
				}

				if (!GetItemChecked(index))
				{ // field adding
					bool cancel = false;
					dataSource.QueryBuilder.OnDatasourceFieldAdding(dataSource.Query, dataSource, field, ref cancel);
					if (cancel) return;
					// An existing criteria item for the field is reused before a new one is added,
					// so checking an item doesn't duplicate it.
					CriteriaItem ci = list.FindField(dataSource, fieldName) ?? list.AddField(dataSource, fieldName);
					ci.SelectUI = true;
					dataSource.QueryBuilder.OnDatasourceFieldAdded(dataSource.Query, dataSource, field, ci);
				}
				else
				{ // field removal
					bool cancel = false;
					dataSource.QueryBuilder.OnDatasourceFieldRemoving(dataSource.Query, dataSource, field, ref cancel);
					if (cancel) return;
					list.RemoveFields(dataSource, fieldName);
					dataSource.QueryBuilder.OnDatasourceFieldRemoved(dataSource.Query, dataSource, field);
				}
			}
			finally
			{
				list.EndUpdate();
			}
		}

		/// <summary>
		/// Applies the same link rules as OnDragOver, but here a list dropped on itself is excluded
		/// in the outer test. When everything allows it, OnLinkCreating may still cancel; otherwise
		/// the link is added from the dragged field to the field under the pointer and
		/// OnLinkCreated receives it.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			DevExpressDataSourceFieldList desc = null;
			if (e.Data.GetDataPresent(typeof(DevExpressDataSourceFieldList)))
				desc = (DevExpressDataSourceFieldList)e.Data.GetData(typeof(DevExpressDataSourceFieldList));
			if (desc != null && desc.DataSourceControl.DiagramPane == this.DataSourceControl.DiagramPane && desc != this)
			{
				if (this.IndexFromPoint(this.PointToClient(new Point(e.X, e.Y))) != -1)
				{
					MetadataField thisField = (this.Items[this.IndexFromPoint(this.PointToClient(new Point(e.X, e.Y)))].Value as TextAndObject).obj as MetadataField;

					DataSource thisDataSource = this.DataSourceControl.DataSource;
					DataSource descDataSource = desc.DataSourceControl.DataSource;
					int selectedIndex = desc.SelectedIndex;
					MetadataField descField = (selectedIndex != -1) ? (desc.Items[selectedIndex].Value as TextAndObject).obj as MetadataField : null;
					if (descDataSource != thisDataSource && descField != null && thisField != null)
					{
						// try to find relation for this field
						MetadataObject descObject = descDataSource.MetadataObject;
						MetadataObject thisObject = thisDataSource.MetadataObject;
						MetadataRelation relation;
						if (descObject != null && thisObject != null)
						{
							MetadataQualifiedNameList descFieldNames = new MetadataQualifiedNameList(null, this.DataSourceControl.DataSource.SQLContext);
							try
							{
								descFieldNames.Add(descField.Name);
								MetadataQualifiedNameList thisFieldNames = new MetadataQualifiedNameList(null, this.DataSourceControl.DataSource.SQLContext);
								try
								{
									thisFieldNames.Add(thisField.Name);
									int relationIndex = descObject.Relations.FindRelation(descFieldNames, thisObject.Schema, thisObject.Name, thisFieldNames, thisObject.Database);
									if (relationIndex != -1)
										relation = descObject.Relations[relationIndex];
									else
									{
										relationIndex = thisObject.Relations.FindRelation(thisFieldNames, descObject.Schema, descObject.Name, descFieldNames, descObject.Database);
										relation = (relationIndex != -1) ? thisObject.Relations[relationIndex] : null;
									}
								}
								finally
								{
									thisFieldNames.Dispose();
								}
							}
							finally
							{
								descFieldNames.Dispose();
							}
						}
						else
							relation = null;

						// one don't allow multiple links between same fields
						bool allowLinkCreation = this.DataSourceControl.DataSource.Query.FindLink(descDataSource, descField.Name, thisDataSource, thisField.Name) == null &&
							this.DataSourceControl.DataSource.Query.FindLink(thisDataSource, thisField.Name, descDataSource, descField.Name) == null;
						if (allowLinkCreation)
							allowLinkCreation = DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkManipulations == LinkManipulations.AllAllowed || (DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkManipulations == LinkManipulations.AllowedInsertOnly && relation != null);
						if (allowLinkCreation && DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkCompatibleTypesOnly)
							allowLinkCreation = descField.FieldType == thisField.FieldType;

						if (allowLinkCreation)
						{
							bool cancel = false;
							DataSourceControl.DataSource.QueryBuilder.OnLinkCreating(this.DataSourceControl.DataSource.Query, descDataSource, descField, thisDataSource, thisField, relation, ref cancel);
							if (!cancel)
							{
								Link link = this.DataSourceControl.DataSource.Query.AddLink(descDataSource, descField.Name, thisDataSource, thisField.Name);

								DataSourceControl.DataSource.QueryBuilder.OnLinkCreated(link);
							}
						}
					}
				}
			}
			base.OnDragDrop(e);
		}

		/// <summary>
		/// Any scroll bar change, such as items added or a resize, also triggers a parent realign
		/// and a pane redraw, as the mouse wheel does.
		/// </summary>
		protected override void UpdateScrollBars()
		{
			base.UpdateScrollBars();
			if (this.DataSourceControl != null)
			{
				DataSourceControl.RequestAlign();
				if (DataSourceControl.DiagramPane != null)
					DataSourceControl.DiagramPane.GetControl().Invalidate();
			}
		}

		/// <summary>
		/// Replaces the base list's message handling for keys and left clicks; every other message
		/// reaches the base unchanged.
		/// </summary>
		protected override void WndProc(ref Message msg)
		{
			switch (msg.Msg)
			{
				case WM_KEYDOWN:
				{
					// Only Up and Down reach the base key handling. Delete, Space, Return and
					// every other key are consumed here.
					switch (msg.WParam.ToInt32())
					{
							#region VK_DELETE
						case (int)Keys.Delete:
						{
							// Delete closes the whole data source control, but only when focus is
							// inside it.
							if (DataSourceControl.ContainsFocus)
							{
								DataSourceControl.Close();
								return;
							}
						}
							break;
							#endregion
							#region VK_SPACE or VK_RETURN
						case (int)Keys.Space:
						case (int)Keys.Return:
						{
							// add field to selection
							if (this.SelectedIndex != -1)
							{
								// Space and Return toggle the selected item through OnMouseUp,
								// using a left release at one pixel inside its check square. The
								// toggle therefore follows the same hooks and asterisk rules as a
								// click, and the selection then moves to the next item if there is
								// one.
								Rectangle rect = this.GetItemRectangle(this.SelectedIndex);
								rect.Width = rect.Height;
								this.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, rect.Left + 1, rect.Top + 1, 0));

								if (this.SelectedIndex + 1 < this.Items.Count)
									this.SelectedIndex = this.SelectedIndex + 1;
							}
						}
							break;
							#endregion
							#region VK_UP or VK_DOWN
						case (int)Keys.Up:
						case (int)Keys.Down:
							base.WndProc(ref msg);
							break;
							#endregion
					}
				}
					break;
				case WM_CHAR:
				{
					// this is here to prevent devexpress to remove item from DataQuery when space key just up after add;
					if (msg.WParam.ToInt32() == (int)Keys.Space)
						break;
					base.WndProc(ref msg);
				}
					break;
				case WM_LBUTTONDOWN:
				{
					// The query builder is focused before this list, so the list ends up holding
					// focus while the builder sees the click first.
					if (this.Disposing)
						break;
					if (DataSourceControl.DataSource.IsDisposing)
						break;
					if (DataSourceControl.DataSource.QueryBuilder.CanFocus)
						DataSourceControl.DataSource.QueryBuilder.Focus();
					if (this.CanFocus)
						this.Focus();
					base.WndProc(ref msg);
				}
					break;
				case WM_LBUTTONDBLCLK:
				{
					// A double click adds the selected field, or all fields when the item holds no
					// field, through the same Adding and Added hooks as a check, without toggling
					// the check square.
					object o = this.SelectedValue;
					if (o != null)
					{
						DataSource dataSource = DataSourceControl.DataSource;
						MetadataField field = (MetadataField)(o as TextAndObject).obj;

						bool cancel = false;
						dataSource.QueryBuilder.OnDatasourceFieldAdding(dataSource.Query, dataSource, field, ref cancel);
						if (cancel) return;
						CriteriaItem ci = (field == null) ? dataSource.Query.CriteriaList.AddField(dataSource, (SQLQualifiedName)null) : dataSource.Query.CriteriaList.AddField(dataSource, field.Name);
						dataSource.QueryBuilder.OnDatasourceFieldAdded(dataSource.Query, dataSource, field, ci);
					}
				}
					break;
				default:
					base.WndProc(ref msg);
					break;
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Repaints only while visible, because column options changed outside this list.
		/// </summary>
		void	options_Updated(object sender, EventArgs e)
		{
			if (this.Visible)
				this.Invalidate();
		}

		#endregion

		#region Drawing
		/// <summary>
		/// Paints the check glyph as a square of row height at the left, then gives the rest of the
		/// row to the builder's OnFieldListDrawItem hook or, if the hook doesn't set isDrawn, to
		/// Draw. Example: bounds X 0, width 200, height 16 give a glyph at 0–15 and a text area at
		/// X 17 with width 183.
		/// </summary>
		private void FieldList_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			int index = e.Index;
			// Returning with Handled false leaves invalid indices and rows of a disposing source
			// to the base drawing.
			if (index < 0)
			{
				e.Handled = false;
				return;
			}

			if (DataSourceControl == null || DataSourceControl.DataSource == null || DataSourceControl.DataSource.IsDisposing)
			{
				e.Handled = false;
				return;
			}

			Rectangle rect = new System.Drawing.Rectangle(e.Bounds.Location, new System.Drawing.Size(e.Bounds.Height, e.Bounds.Height));
			CheckObjectPainter checkPainter = CheckPainterHelper.GetPainter(this.LookAndFeel);
			CheckObjectInfoArgs checkArgs = new CheckObjectInfoArgs(e.Cache, (DevExpress.Utils.AppearanceObject)null);
			checkArgs.GlyphRect = rect;
			checkArgs.CheckState = this.GetItemCheckState(e.Index);
			checkPainter.DrawObject(checkArgs);

			Rectangle realBounds = e.Bounds;
			realBounds.X += realBounds.Height + 1;
			realBounds.Width -= realBounds.Height + 1;

			MetadataField atomicField = (this.Items[e.Index].Value as TextAndObject).obj as MetadataField;
			// A field whose name is no longer alive gets only its check glyph.
			if (atomicField != null && atomicField.Name != null && !atomicField.Name.IsAlive())
				return;

			bool isDrawn = false;

			DataSourceControl.DataSource.QueryBuilder.OnFieldListDrawItem(e.Graphics, realBounds, e.State, atomicField, ref isDrawn);
			if (!isDrawn)
				this.Draw(e.Graphics, realBounds, atomicField, e.State);
			e.Handled = true;
		}

		/// <summary>
		/// Draws the visible columns in the options' order. Each Draw*Column takes its width from
		/// the left of bounds by reference, so the next column starts where the previous one ended.
		/// The area that remains is then filled with the row background, and the focus rectangle
		/// spans the whole text area r.
		/// </summary>
		private void	Draw(Graphics graphics, Rectangle bounds, MetadataField field, DrawItemState state)
		{
			if (this.Disposing)
				return;
			if (DataSourceControl.DataSource.QueryBuilder.IsDisposing)
				return;
			List<FieldListBaseColumnOptions> orderedList = options.GetOrderedColumnList();
			Rectangle r = bounds;

			Brush	backBrush;
			if ((state & DrawItemState.Selected) == DrawItemState.Selected)
				backBrush = highlightBrush;
			else
				backBrush = diagramObjectColorBrush;

			for (int i = 0; i < orderedList.Count; ++i)
			{
				FieldListBaseColumnOptions columnOptions = orderedList[i];
				if (columnOptions.Visible)
				{
					if (columnOptions == options.MarkColumnOptions)
						DrawMarkColumn(graphics, options.MarkColumnOptions, ref bounds, field, state);
					else if (columnOptions == options.NameColumnOptions)
						DrawNameColumn(graphics, options.NameColumnOptions, ref bounds, field, state);
					else if (columnOptions == options.TypeColumnOptions)
						DrawTypeColumn(graphics, options.TypeColumnOptions, ref bounds, field, state);
					else if (columnOptions == options.DescriptionColumnOptions)
						DrawDescriptionColumn(graphics, options.DescriptionColumnOptions, ref bounds, field, state);
				}
				graphics.FillRectangle(backBrush, bounds);
				if ((state & DrawItemState.Focus) == DrawItemState.Focus)
					ControlPaint.DrawFocusRectangle(graphics, r);
			}
		}

		/// <summary>
		/// Column width is Margin plus Width when Width is set, otherwise Margin plus the PK icon
		/// width. With neither it is just Margin, and a zero width draws nothing. The icon appears
		/// only for primary key fields.
		/// </summary>
		private void	DrawMarkColumn(Graphics graphics, FieldListMarkColumnOptions markColumn, ref Rectangle bounds, MetadataField field, DrawItemState state)
		{
			if (!markColumn.Visible)
				return;

			Rectangle r = bounds;
			if (markColumn.Width != 0)
			{
				r.Width = markColumn.Margin + markColumn.Width;
			}
			else
			{
				if (markColumn.PKIcon != null)
					r.Width = markColumn.Margin + markColumn.PKIcon.Width;
				else
					r.Width = markColumn.Margin + markColumn.Width;
			}
			bounds.X = r.Right;
			bounds.Width -= r.Width;
			if (r.Right != r.Left)
			{
				Brush	backBrush;
				if ((state & DrawItemState.Selected) == DrawItemState.Selected)
					backBrush = highlightBrush;
				else
					backBrush = diagramObjectColorBrush;
				graphics.FillRectangle(backBrush, r);

				// draw mark column
				if (field != null && field.PrimaryKey)
				{
					if (markColumn.PKIcon != null)
					{
						int imageLeft = r.Left + markColumn.Margin;
						// Centres the icon vertically. Example: a 16-pixel row and a 12-pixel icon
						// give a top offset of 2.
						int imageTop = r.Top + (r.Height - markColumn.PKIcon.Height) / 2;
						graphics.DrawImage(markColumn.PKIcon, imageLeft, imageTop, markColumn.PKIcon.Width, markColumn.PKIcon.Height);
					}
				}
			}
		}

		private void	DrawNameColumn(Graphics graphics, FieldListNameColumnOptions nameColumn, ref Rectangle bounds, MetadataField field, DrawItemState state)
		{
			if (!this.Visible)
				return;
			// A null field, the asterisk item, gets an empty name. Otherwise the alternative name
			// is used when it is non-empty and the builder's UseAltNames is on, and the unquoted
			// qualified name is used in every other case.
			string	name = (field == null) ? "" :
				((!string.IsNullOrEmpty(field.AltName) && DataSourceControl.DataSource.QueryBuilder.UseAltNames) ?
				field.AltName : field.Name.QualifiedNameWithoutQuotes);
			// Prefix and postfix are added only to a non-empty name, so an empty name stays empty
			// and an auto-width column is skipped below.
			if (!string.IsNullOrEmpty(name))
				name = nameColumn.Prefix + name + nameColumn.Postfix;
			// select style
			FontStyle fontStyle;
			Color fontColor;
			if (field != null && field.PrimaryKey)
			{
				fontStyle = nameColumn.PKFontStyle;
				if ((state & DrawItemState.Selected) == DrawItemState.Selected)
					fontColor = SystemColors.HighlightText;
				else
					fontColor = nameColumn.PKColor;
			}
			else
			{
				fontStyle = nameColumn.FontStyle;
				if ((state & DrawItemState.Selected) == DrawItemState.Selected)
					fontColor = SystemColors.HighlightText;
				else
					fontColor = nameColumn.Color;
			}

			// NoPadding is added unless the font is italic, so upright text starts exactly at the
			// margin.
			TextFormatFlags textFormatFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix;
			Rectangle r = bounds;
			if ((fontStyle & FontStyle.Italic) != FontStyle.Italic)
			{
				// italic text keeps its padding
				textFormatFlags |= TextFormatFlags.NoPadding;
			}
			using (Font f = new Font(this.Font, fontStyle))
			{
				// Width 0 means auto size: the margin plus the measured text width, with no
				// wrapping limit. An empty name then consumes no width at all.
				if (nameColumn.Width == 0)
				{
					if (!string.IsNullOrEmpty(name))
					{
						r.Width = nameColumn.Margin + TextRenderer.MeasureText(graphics, name, f, new Size(int.MaxValue, int.MaxValue), textFormatFlags).Width;
					}
					else
					{
						return;
					}
				}
				else
				{
					r.Width = nameColumn.Margin + nameColumn.Width;
				}
				bounds.X = r.Right;
				bounds.Width -= r.Width;
				Brush	backBrush;
				if ((state & DrawItemState.Selected) == DrawItemState.Selected)
					backBrush = highlightBrush;
				else
					backBrush = diagramObjectColorBrush;
				graphics.FillRectangle(backBrush, r);

				r.X += nameColumn.Margin;
				TextRenderer.DrawText(graphics, name, f, r, fontColor, textFormatFlags);
			}
		}

		/// <summary>
		/// Applies the type column's case setting: Upper, Capitalized or, by default, lower case.
		/// Capitalized upper-cases only the first character, so "varChar" becomes "VarChar", and it
		/// needs a non-empty string. Both callers pass only a non-empty type name or an enum name.
		/// </summary>
		private static string	ConvertCase(string s, FieldListTypeColumnOptions typeColumn)
		{
			switch (typeColumn.Case)
			{
				case FieldTypeCase.Upper:
				{
					return s.ToUpper();
				}
				case FieldTypeCase.Capitalized:
				{
					return s[0].ToString().ToUpper() + s.Substring(1);
				}
				default:
				{
					return s.ToLower();
				}
			}
		}

		/// <summary>
		/// Builds the type text from the type name plus precision and scale, or plus size. If there
		/// is no type name, the FieldType enum name is used. The text is then drawn like the name
		/// column, and a null field consumes no width.
		/// </summary>
		private void DrawTypeColumn(Graphics graphics, FieldListTypeColumnOptions typeColumn, ref Rectangle bounds, MetadataField field, DrawItemState state)
		{
			StringBuilder fieldType = new StringBuilder();
			Rectangle r = bounds;
			if (field == null)
				return;
			if (!string.IsNullOrEmpty(field.FieldTypeName))
				fieldType.Append(ConvertCase(field.FieldTypeName, typeColumn));
			if (fieldType.Length > 0)
			{
				// Example: "decimal" with Precision 10 and Scale 2, where the syntax provider
				// reports a variable-precision type, becomes "decimal(10, 2)". Otherwise "varchar"
				// with Size 50, not a fixed-size type, becomes "varchar(50)".
				if (field.Precision != 0 && field.SQLContext.SyntaxProvider.IsVariablePrecisionType(field.FieldTypeName))
				{
					fieldType.Append("(");
					fieldType.Append(field.Precision.ToString());
					fieldType.Append(", ");
					fieldType.Append(field.Scale.ToString());
					fieldType.Append(")");
				}
				else
				{
					if (field.Size > 0 && !field.SQLContext.SyntaxProvider.IsFixedSizeType(field.FieldTypeName))
					{
						fieldType.Append("(");
						fieldType.Append(field.Size.ToString());
						fieldType.Append(")");
					}
				}
			}
			else
				fieldType.Append(ConvertCase(field.FieldType.ToString(), typeColumn));
			// Prefix and postfix are always added here, even around an enum-derived name.
			fieldType.Insert(0, typeColumn.Prefix);
			fieldType.Append(typeColumn.Postfix);

			// select style
			Color fontColor;
			if ((state & DrawItemState.Selected) == DrawItemState.Selected)
				fontColor = SystemColors.HighlightText;
			else
				fontColor = typeColumn.Color;

			TextFormatFlags textFormatFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix;
			r = bounds;
			if ((typeColumn.FontStyle & FontStyle.Italic) != FontStyle.Italic)
			{
				// italic text keeps its padding
				textFormatFlags |= TextFormatFlags.NoPadding;
			}
			using (Font f = new Font(this.Font, typeColumn.FontStyle))
			{
				if (typeColumn.Width == 0)
				{
					if (fieldType.Length > 0)
					{
						r.Width = typeColumn.Margin + TextRenderer.MeasureText(graphics, fieldType.ToString(), f, new Size(int.MaxValue, int.MaxValue), textFormatFlags).Width;
					}
					else
					{
						return;
					}
				}
				else
				{
					r.Width = typeColumn.Margin + typeColumn.Width;
				}
				bounds.X = r.Right;
				bounds.Width -= r.Width;
				Brush	backBrush;
				if ((state & DrawItemState.Selected) == DrawItemState.Selected)
					backBrush = highlightBrush;
				else
					backBrush = diagramObjectColorBrush;
				graphics.FillRectangle(backBrush, r);

				r.X += typeColumn.Margin;
				TextRenderer.DrawText(graphics, fieldType.ToString(), f, r, fontColor, textFormatFlags);
			}
		}

		private void DrawDescriptionColumn(Graphics graphics, FieldListDescriptionColumnOptions descriptionColumn, ref Rectangle bounds, MetadataField field, DrawItemState state)
		{
			// Uses the long or the short description according to UseLongDescription, with no
			// fallback to the other one. An empty result with auto width skips the column.
			string description = "";
			if (field != null)
			{
				if (!descriptionColumn.UseLongDescription)
				{
					if (!string.IsNullOrEmpty(field.ShortDescription))
						description = descriptionColumn.Prefix + field.ShortDescription + descriptionColumn.Postfix;
				}
				else
				{
					if (!string.IsNullOrEmpty(field.LongDescription))
						description = descriptionColumn.Prefix + field.LongDescription + descriptionColumn.Postfix;
				}
			}

			// select style
			Color fontColor;
			if ((state & DrawItemState.Selected) == DrawItemState.Selected)
				fontColor = SystemColors.HighlightText;
			else
				fontColor = descriptionColumn.Color;

			TextFormatFlags textFormatFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix;
			Rectangle r = bounds;
			if ((descriptionColumn.FontStyle & FontStyle.Italic) != FontStyle.Italic)
			{
				// italic text keeps its padding
				textFormatFlags |= TextFormatFlags.NoPadding;
			}
			using (Font f = new Font(this.Font, descriptionColumn.FontStyle))
			{
				if (descriptionColumn.Width == 0)
				{
					if (!string.IsNullOrEmpty(description))
					{
						r.Width = descriptionColumn.Margin + TextRenderer.MeasureText(graphics, description, f, new Size(int.MaxValue, int.MaxValue), textFormatFlags).Width;
					}
					else
					{
						return;
					}
				}
				else
				{
					// A fixed-width description column takes exactly Width, with Margin only
					// offsetting the text inside it, unlike the name and type columns, which add
					// Margin to Width.
					r.Width = descriptionColumn.Width;
				}
				bounds.X = r.Right;
				bounds.Width -= r.Width;
				Brush	backBrush;
				if ((state & DrawItemState.Selected) == DrawItemState.Selected)
					backBrush = highlightBrush;
				else
					backBrush = diagramObjectColorBrush;
				graphics.FillRectangle(backBrush, r);

				r.X += descriptionColumn.Margin;
				TextRenderer.DrawText(graphics, description, f, r, fontColor, textFormatFlags);
			}
		}
		#endregion

		#region ToolTip
		/// <summary>
		/// Each move restarts the timer. The first tooltip waits 300 ms, but once one has been
		/// handled the next lookup fires after 1 ms, so moving across rows updates the tip almost
		/// at once.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			this.toolTipTimer.Stop();
			this.toolTipTimer.Interval = (toolTipCurrentIndex == -1) ? 300 : 1;
			this.toolTipTimer.Start();

			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			this.toolTipCurrentIndex = -1;
			this.toolTip.Hide(this);
			base.OnMouseLeave(e);
		}

		/// <summary>
		/// Looks up the item under the cursor when the timer fires and does nothing if there is
		/// none or if it is the item already handled. Otherwise it shows the long description, or
		/// the short one if the long is empty. OnGetDiagramObjectToolTipText may replace that text.
		/// The tip appears 20 px right of and 10 px below the cursor, or is hidden when the text is
		/// empty.
		/// </summary>
		void toolTipTimer_Tick(object sender, EventArgs e)
		{
			this.toolTipTimer.Stop();

			Point p = PointToClient(Cursor.Position);

			int index = IndexFromPoint(p);
			if (index == -1)
				return;

			// same attribute
			if (index == this.toolTipCurrentIndex)
				return;

			this.toolTipCurrentIndex = index;

			TextAndObject textAndObject = this.Items[index].Value as TextAndObject;

			MetadataField field = textAndObject.obj as MetadataField;
			string text = "";

			if (field != null)
			{
				if (!string.IsNullOrEmpty(field.LongDescription))
					text = field.LongDescription;
				else
				{
					if (!string.IsNullOrEmpty(field.ShortDescription))
						text = field.ShortDescription;
				}
			}

			this.DataSourceControl.DataSource.QueryBuilder.OnGetDiagramObjectToolTipText(this.DataSourceControl.DataSource, field, ref text);

			if (!string.IsNullOrEmpty(text))
				this.toolTip.Show(text, this, p.X + 20, p.Y + 10);
			else
				this.toolTip.Hide(this);
		}

		/// <summary>
		/// A tip wider than 400 px is resized to what a Label with 5-pixel padding reports as its
		/// preferred size for a proposed 400×20 area.
		/// </summary>
		void toolTip_Popup(object sender, PopupEventArgs e)
		{
			if (e.ToolTipSize.Width > 400)
			{
				using (Label l = new Label())
				{
					l.Text = this.toolTip.GetToolTip(this);
					l.Padding = new Padding(5);
					Size newSize = new Size(400, 20);
					newSize = l.GetPreferredSize(newSize);
					e.ToolTipSize = newSize;
				}
			}
		}
		#endregion
	}
}
