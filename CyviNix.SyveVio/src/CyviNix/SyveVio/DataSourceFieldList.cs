/*
 * An owner-drawn checked list that shows one data source's metadata fields inside a design pane,
 * with each row painted as a check box followed by configurable columns. A click on the check box,
 * or Space or Return, adds or removes the field's query columns through QueryBuilder events that
 * can cancel the change; a double-click always adds a column. Dragging a row onto a row of another
 * list on the same pane creates a query link, subject to the LinkManipulations setting and a
 * foreign-key lookup. OnPaint drives OnDrawItem for each row, which hands off to drawColumnHeader
 * and the per-column drawers; each drawer uses up the left part of the shared bounds by reference.
 * Every rectangle passes through flip for right-to-left layout, and a restartable timer shows
 * field descriptions as tooltips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Kept out of the designer toolbox; instances are built in code with an owning
	/// DataSourceControl and its options.
	/// </summary>
	[ToolboxItem(false)]
	public sealed class DataSourceFieldList : CheckedListBox
	{
		#region Properties

		/// <summary>
		/// The owning control; OnGotFocus, OnMouseDown, flip and IsFocusedDiagramObject dereference
		/// it and its DesignPane without a null check, so the constructor's parent must not be
		/// null.
		/// </summary>
		private readonly DataSourceControl dataSourceControl;
		public DataSourceControl DataSourceControl
		{
			get
			{
				return dataSourceControl;
			}
		}

		/// <summary>
		/// Supplies colours, column layout and tooltip settings; its Updated event is attached in
		/// the constructor and detached in Dispose.
		/// </summary>
		private readonly DataSourceOptions dataSourceOptions;
		public DataSourceOptions DataSourceOptions
		{
			get
			{
				return dataSourceOptions;
			}
		}
		#endregion

		#region Private variables

		/// <summary>
		/// Both renderers are created lazily in OnDrawItem the first time visual styles are in use,
		/// then reused for every later row.
		/// </summary>
		private VisualStyleRenderer uncheckedRenderer;
		private VisualStyleRenderer checkedRenderer;

		/// <summary>
		/// Built once from the options' colours in the constructor and released in Dispose; later
		/// option updates only trigger a repaint and do not rebuild them.
		/// </summary>
		private readonly Brush normalBrush;
		private readonly Brush focusedBrush;
		/// <summary>
		/// Used for the background of the selected row in every column drawer.
		/// </summary>
		private readonly Brush selectedBrush = new SolidBrush(SystemColors.Highlight);

		/// <summary>
		/// The timer is restarted on each mouse move, and its tick decides which row's tooltip to
		/// show.
		/// </summary>
		private readonly ToolTip toolTip;
		private readonly Timer toolTipTimer;
		/// <summary>
		/// Index of the row whose tooltip was last shown; -1 means none, so the next tick over any
		/// row shows a tooltip again.
		/// </summary>
		private int toolTipItemIndex = -1;
		#endregion

		/// <summary>
		/// parent and options are stored first because the brushes, the timer interval and the
		/// Updated subscription below all read options.
		/// </summary>
		public DataSourceFieldList(DataSourceControl parent, DataSourceOptions options)
		{
			dataSourceControl = parent;
			dataSourceOptions = options;

			AllowDrop = true;
			BorderStyle = BorderStyle.None;
			Dock = DockStyle.Fill;
			IntegralHeight = false;

			ThreeDCheckBoxes = true;

			TabStop = true;

			DoubleBuffered = true;
			// OwnerDrawFixed together with UserPaint means OnPaint below paints the whole client
			// area and calls OnDrawItem itself.
			DrawMode = DrawMode.OwnerDrawFixed;
			MinimumSize = new Size(0, 0);

			normalBrush = new SolidBrush(options.BackgroundColor);
			focusedBrush = new SolidBrush(options.FocusedBackgroundColor);

			// Standard click handling is turned off and UserMouse on, so selection, checking and
			// dragging come only from the overridden mouse handlers and WndProc.
			SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
			SetStyle(ControlStyles.UserMouse, true);
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();

			// Repaints and re-sorts fields whenever the options change; see
			// dataSourceOptions_Updated.
			dataSourceOptions.Updated += dataSourceOptions_Updated;

			// fix bad metrics when scroll bar appears (the property's name is a hidden string; where its text is lost the lookup finds none)
			GetType().GetProperty(ResourceStrings.GetInternedString("", 63010), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				?.SetValue(this, true, null);

			// The timer's interval is set here and re-read from the options on every mouse move.
			toolTip = new ToolTip();
			toolTip.Popup += toolTip_Popup;
			toolTipTimer = new Timer
			{
				Interval = options.DescriptionTooltipsDelay
			};
			toolTipTimer.Tick += toolTipTimer_Tick;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Handlers are detached so the options object and the timer no longer call into a
			// disposed list; items are cleared before the brushes are released.
			if (disposing)
			{
				Items.Clear();
                toolTip.Popup -= toolTip_Popup;
				toolTipTimer.Tick -= toolTipTimer_Tick;
				dataSourceOptions.Updated -= dataSourceOptions_Updated;
                normalBrush.Dispose();
				focusedBrush.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Scrolling moves the rows, so the owner is asked to realign and the design pane is
		/// invalidated to repaint against the new positions; WM_VSCROLL in WndProc does the same
		/// for the scroll bar.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (DataSourceControl != null)
			{
				DataSourceControl.RequestAlign();

				if (DataSourceControl.DesignPane != null)
					DataSourceControl.DesignPane.GetControl().Invalidate();
			}

			base.OnMouseWheel(e);
		}

		/// <summary>
		/// Marks the owner as the pane's focused control, which IsFocusedDiagramObject reads to
		/// pick the focused background brush.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			DataSourceControl.DesignPane.FocusedControl = DataSourceControl;
			
			base.OnGotFocus(e);
		}

		/// <summary>
		/// Link feedback during a drag. The drag payload is the source list itself (see DoDragDrop
		/// in OnMouseDown), and the source field is that list's selected row, set by its
		/// mouse-down. If the payload is not a field list, or the list sits on another pane, the
		/// effect is left as it came in.
		/// </summary>
		protected override void OnDragOver(DragEventArgs e)
		{

			DataSourceFieldList dataSourceFieldList = null;
			if (e.Data.GetDataPresent(typeof(DataSourceFieldList)))
			{
				dataSourceFieldList = (DataSourceFieldList)e.Data.GetData(typeof (DataSourceFieldList));
			}

			// Dropping a row onto its own list is refused.
			if (dataSourceFieldList == this)
				e.Effect = DragDropEffects.None;
			else if (dataSourceFieldList != null && dataSourceFieldList.DataSourceControl.DesignPane == DataSourceControl.DesignPane)
			{
				// DragEventArgs carries screen coordinates, so they are converted to client
				// coordinates before hit-testing the target row.
				int targetIndex = IndexFromPoint(PointToClient(new Point(e.X, e.Y)));

				if (targetIndex != -1)
				{
					MetadataField metadataField = ((TextAndObject<MetadataField>)Items[targetIndex]).obj;

					DataSource dataSource = DataSourceControl.DataSource;
					int selectedIndex = dataSourceFieldList.SelectedIndex;

					// With no selected row in the source list there is no source field, and the
					// check below refuses the link.
					MetadataField metadataField2 = (selectedIndex != -1) ? ((TextAndObject<MetadataField>)dataSourceFieldList.Items[selectedIndex]).obj : null;

					DataSource dataSource2 = dataSourceFieldList.DataSourceControl.DataSource;

					// Only rows of two different data sources with real fields can be linked; the
					// all-fields row has a null field and is refused here.
					if (dataSource2 != dataSource && metadataField2 != null && metadataField != null)
					{
						MetadataObject metadataObject = dataSource2.MetadataObject;
						MetadataObject metadataObject2 = dataSource.MetadataObject;
                        
						MetadataForeignKey metadataForeignKey;
						if (metadataObject != null && metadataObject2 != null)
						{
							using (MetadataNameList field1List = new MetadataNameList(DataSourceControl.DataSource.SQLContext))
							{ 
								field1List.Add(metadataField2.Name);
								using (MetadataNameList field2List = new MetadataNameList(DataSourceControl.DataSource.SQLContext))
								{ 
									field2List.Add(metadataField.Name);
									// The foreign key is searched in both directions: first from
									// the source object towards the target, then the reverse with
									// the lists swapped. The result is null when either object has
									// no metadata.
									metadataForeignKey = metadataObject.Items.FindForeignKey(field1List, metadataObject2.GetQualifiedName(), field2List) ?? metadataObject2.Items.FindForeignKey(field2List, metadataObject.GetQualifiedName(), field1List);
								}
							}
						}
					    else
					        metadataForeignKey = null;

						// A link is refused when one already joins these two fields in either
						// direction.
						bool canLink = DataSourceControl.DataSource.Query.FindLink(dataSource2, metadataField2.Name, dataSource, metadataField.Name) == null &&
									DataSourceControl.DataSource.Query.FindLink(dataSource, metadataField.Name, dataSource2, metadataField2.Name) == null;

						if (canLink)
						{
							// Allow and LinkCompatibleTypesOnly pass here, and
							// AllowForeignKeysOnly passes only when a foreign key was found. Any
							// other setting refuses the link.
							canLink = (DataSourceControl.DataSource.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.Allow)
							        || (DataSourceControl.DataSource.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.LinkCompatibleTypesOnly)
							        || (DataSourceControl.DataSource.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.AllowForeignKeysOnly && metadataForeignKey != null);
						}

						// Under LinkCompatibleTypesOnly the two fields must also have equal
						// FieldType values.
						if (canLink && DataSourceControl.DataSource.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.LinkCompatibleTypesOnly)
						{
							canLink = metadataField2.FieldType == metadataField.FieldType;
						}

						if (canLink)
						{
							bool cancel = false;
							// Event handlers can veto the link by setting cancel, which shows as
							// DragDropEffects.None.
							DataSourceControl.DataSource.QueryBuilder.FireLinkDragOverEvent(dataSource2, metadataField2, dataSource, metadataField, metadataForeignKey, ref cancel);

							if (cancel)
							{
								canLink = false;
							}
						}

						// This decision mirrors OnDragDrop step by step, so a drop is accepted
						// only where the feedback showed Link.
						e.Effect = (canLink ? DragDropEffects.Link : DragDropEffects.None);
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
		/// Does nothing once the data source is being disposed, so focus and events are not raised
		/// on a closing object.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			DataSource dataSource = DataSourceControl.DataSource;
			if (dataSource.IsDisposing)
				return;

			// Focus and the pane's focused control are set before painting, and Refresh paints at
			// once, so the focused background shows before any drag loop starts.
			Select();
			Focus();

			dataSourceControl.DesignPane.FocusedControl = dataSourceControl;
			dataSourceControl.DesignPane.GetControl().Invalidate();
			this.Refresh();
			
			dataSource.QueryBuilder.FireControlOwnerFocusedEvent(dataSource);

			if (e.Button == MouseButtons.Left)
			{
				// IndexFromPoint gives -1 below the last row, and assigning -1 clears the
				// selection.
				int indexOfItem = IndexFromPoint(e.X, e.Y);
				SelectedIndex = indexOfItem;
				dataSource.QueryBuilder.UpdateTreePosition(dataSourceControl.DataSource);

				if (indexOfItem != -1)
				{
					// The drag zone is the row with its left edge moved right by one row height,
					// which skips the check-box square.
					Rectangle itemRectangle = GetItemRectangle(indexOfItem);
					Rectangle rectangle2 = itemRectangle;
					// Example: row X=0, Width=200, Height=16 gives X=16, covering x 16..215 with
					// left-to-right layout; under RTL flip maps it to X=-16, covering x -16..183,
					// which skips the box on the right side instead.
					rectangle2.X = rectangle2.X + rectangle2.Height;
					rectangle2 = flip(rectangle2, itemRectangle.Right);

					if (rectangle2.Contains(e.X, e.Y))
					{
						bool cancel = false;
						MetadataField mf = ((TextAndObject<MetadataField>)Items[indexOfItem]).obj;

						// Handlers may cancel the drag before it starts; otherwise this list
						// becomes the drag payload that OnDragOver and OnDragDrop read.
						dataSource.QueryBuilder.FireBeforeDatasourceFieldDragEvent(dataSource, mf, ref cancel);

						if (!cancel)
						{
							DoDragDrop(this, (DragDropEffects.Move | DragDropEffects.Copy | DragDropEffects.Link));
						}
					}
				}
			}
		}

		/// <summary>
		/// The right button opens the data source's context menu at the pointer; any other button
		/// may toggle the selected row's query column.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Right:
				{
					ICustomContextMenu popupMenu = dataSourceControl.DataSource.GetPopupMenu();
					dataSourceControl.DataSource.QueryBuilder.ShowContextMenu(popupMenu, dataSourceControl, dataSourceControl.DataSource, PointToClient(MousePosition));
				
					return;
				}
				default:
				{
					DataSource dataSource = DataSourceControl.DataSource;
					QueryColumnList queryColumnList = dataSource.Query.QueryColumnList;
					bool cancel = false;

                    int selectedIndex = SelectedIndex;
					if (selectedIndex != -1)
					{
						// The check-box square is the row's first Height pixels (flipped in RTL).
						// The row acted on is SelectedIndex, which OnMouseDown set, not whatever
						// row is under the pointer on release.
						Rectangle itemRectangle = GetItemRectangle(selectedIndex);
						Rectangle markRect = itemRectangle;
						markRect.Width = markRect.Height;

						Rectangle checkRect = flip(markRect, itemRectangle.Right);

						// Strict comparisons: a release exactly on the square's edge does not
						// toggle, which is why the keyboard path in WndProc sends a point one
						// pixel inside.
						if (e.X > checkRect.Left && e.X < checkRect.Right)
						{
							using (new UpdateRegion(queryColumnList))
							{
								MetadataField metadataField;
								// Row 0 is the all-fields row only when the syntax provider
								// supports it and it is not hidden; its field is null, and a null
								// name is passed to the column list below.
								if (selectedIndex == 0 && dataSource.QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection() && !DataSourceOptions.HideAsteriskItem)
									metadataField = null;
								else
									metadataField = ((TextAndObject<MetadataField>)Items[selectedIndex]).obj;

								if (!GetItemChecked(selectedIndex))
								{
									dataSource.QueryBuilder.FireDataSourceFieldAddingEvent(dataSource, metadataField, ref cancel);
									
									if (cancel)
										return;

									// An existing column for this field is reused and only a
									// missing one is added, so checking never duplicates a column;
									// SelectUI is set on the item in both cases.
									QueryColumnListItem queryColumnListItem = queryColumnList.FindField(dataSource, metadataField != null ? metadataField.Name : null);
									queryColumnListItem = queryColumnListItem ?? queryColumnList.AddField(dataSource, metadataField != null ? metadataField.Name : null);

									queryColumnListItem.SelectUI = true;

									dataSource.QueryBuilder.FireDataSourceFieldAddedEvent(dataSource, metadataField, queryColumnListItem);

								}
								else
								{
									dataSource.QueryBuilder.FireDatasourceFieldRemovingEvent(dataSource, metadataField, ref cancel);

									if (cancel)
										return;

									// Unchecking removes every column of this field for this data
									// source. The cancel returns above leave through the using
									// block, so the UpdateRegion is still disposed.
									queryColumnList.RemoveFields(dataSource, metadataField != null ? metadataField.Name : null);

									dataSource.QueryBuilder.FireDatasourceFieldRemovedEvent(dataSource, metadataField);
								}
							}
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// Creates the link that OnDragOver offered, after the same checks in the same order; see
		/// the comments there.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			DataSourceFieldList dataSourceFieldList = null;
			if (e.Data.GetDataPresent(typeof(DataSourceFieldList)))
			{
				dataSourceFieldList = (DataSourceFieldList)e.Data.GetData(typeof(DataSourceFieldList));
			}
			// A drop is ignored unless it comes from a different list on the same design pane.
			if (dataSourceFieldList != null && dataSourceFieldList.DataSourceControl.DesignPane == DataSourceControl.DesignPane && dataSourceFieldList != this)
			{
				int targetIndex = IndexFromPoint(PointToClient(new Point(e.X, e.Y)));
				if (targetIndex != -1)
				{
					MetadataField metadataField = ((TextAndObject<MetadataField>)Items[targetIndex]).obj;

					DataSource dataSource = DataSourceControl.DataSource;
					int selectedIndex = dataSourceFieldList.SelectedIndex;

					MetadataField metadataField2 = (selectedIndex != -1) ? ((TextAndObject<MetadataField>)dataSourceFieldList.Items[selectedIndex]).obj : null;

					DataSource dataSource2 = dataSourceFieldList.DataSourceControl.DataSource;

					if (dataSource2 != dataSource && metadataField2 != null && metadataField != null)
					{
						MetadataObject metadataObject = dataSource2.MetadataObject;
						MetadataObject metadataObject2 = dataSource.MetadataObject;

						MetadataForeignKey metadataForeignKey;
						if (metadataObject != null && metadataObject2 != null)
						{
							using (MetadataNameList list1 = new MetadataNameList(DataSourceControl.DataSource.SQLContext))
							{
								list1.Add(metadataField2.Name);
								using (MetadataNameList list2 = new MetadataNameList(DataSourceControl.DataSource.SQLContext))
									{
										list2.Add(metadataField.Name);
										metadataForeignKey = metadataObject.Items.FindForeignKey(list1, metadataObject2.GetQualifiedName(), list2)
										                     ?? metadataObject2.Items.FindForeignKey(list2, metadataObject.GetQualifiedName(), list1);
									}
							}
						}
					    else
					        metadataForeignKey = null;

						bool canLink = DataSourceControl.DataSource.Query.FindLink(dataSource2, metadataField2.Name, dataSource, metadataField.Name) == null &&
									DataSourceControl.DataSource.Query.FindLink(dataSource, metadataField.Name, dataSource2, metadataField2.Name) == null;
						if (canLink)
						{
							canLink = DataSourceControl.DataSource.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.Allow
							       || DataSourceControl.DataSource.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.LinkCompatibleTypesOnly
							       || (DataSourceControl.DataSource.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.AllowForeignKeysOnly && metadataForeignKey != null);
						}

						if (canLink && DataSourceControl.DataSource.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.LinkCompatibleTypesOnly)
						{
							canLink = metadataField2.FieldType == metadataField.FieldType;
						}

						if (canLink)
						{
							bool cancel = false;
							DataSourceControl.DataSource.QueryBuilder.FireLinkCreatingEvent(dataSource2, metadataField2, dataSource, metadataField, metadataForeignKey, ref cancel);

							if (!cancel)
							{
								var syntaxProvider = DataSourceControl.DataSource.QueryBuilder.SQLContext.SyntaxProvider;
							    // Field names are wrapped in the syntax provider's quote strings;
							    // with "[" and "]", field Id becomes [Id].
							    Link link = DataSourceControl.DataSource.Query.AddLink(dataSource2, syntaxProvider.QuoteBegin + metadataField2.Name + syntaxProvider.QuoteEnd,
							                                                           dataSource, syntaxProvider.QuoteBegin + metadataField.Name + syntaxProvider.QuoteEnd);
								DataSourceControl.DataSource.QueryBuilder.FireLinkCreatedEvent(link);
							}
						}
					}
				}
			}

			base.OnDragDrop(e);
		}

		/// <summary>
		/// Intercepts raw messages to shape keyboard and mouse behaviour; the branches that return
		/// never reach the base list box.
		/// </summary>
		protected override void WndProc(ref Message msg)
		{
			switch (msg.Msg)
			{
				// Scroll-bar scrolling triggers the same realign and repaint as the mouse wheel,
				// then still reaches the base for the scroll itself.
				case Win32.WM_VSCROLL:
				{
					if (DataSourceControl != null)
					{
						DataSourceControl.RequestAlign();

						if (DataSourceControl.DesignPane != null)
							DataSourceControl.DesignPane.GetControl().Invalidate();
					}
					break;
				}
				// The query builder is focused first and this list last, so the list ends up
				// holding focus. Both steps are skipped while the list or its data source is being
				// disposed.
				case Win32.WM_LBUTTONDOWN:
				{
					if (Disposing)
						return;

					DataSource dataSource = DataSourceControl.DataSource;
					if (dataSource.IsDisposing)
						return;

				    if (dataSource.QueryBuilder.CanFocus)
				        dataSource.QueryBuilder.Focus();
                    
					if (CanFocus)
						Focus();
					break;
				}
				// WM_CHAR code 32 is swallowed before the base sees it; the matching key is
				// handled in the WM_KEYDOWN branch.
				case Win32.WM_CHAR:
					if (msg.WParam.ToInt32() == 32)
						return;
					else
						break;
				// A double-click on a row always adds a new query column, even if one exists, then
				// focuses that column in the column list control. The message is not passed on, so
				// the base never sees the double-click.
				case Win32.WM_LBUTTONDBLCLK:
				{
					if(this.SelectedItem == null)
						return;
					DataSource dataSource = this.DataSourceControl.DataSource;
					MetadataField metadataField = ((TextAndObject<MetadataField>)this.SelectedItem).obj;
					bool cancel = false;
					dataSource.QueryBuilder.FireDataSourceFieldAddingEvent(dataSource, metadataField, ref cancel);
					if(cancel)
						return;
					// A null field (the all-fields row) is added with an empty name here, unlike
					// the null name used by OnMouseUp.
					QueryColumnListItem queryColumnListItem = (metadataField == null) ? 
					dataSource.Query.QueryColumnList.AddField(dataSource, "") : dataSource.Query.QueryColumnList.AddField(dataSource, metadataField.Name);
					IQueryColumnListControl queryColumnListControl = dataSource.Query.QueryColumnList.GetQueryColumnListControl();
					// Moves the column list's current cell to the new item's row, using column 9
					// as given.
					queryColumnListControl.SetCurrentCell(9, dataSource.Query.QueryColumnList.IndexOf(queryColumnListItem));
					((Control) queryColumnListControl).Focus();
					dataSource.QueryBuilder.FireDataSourceFieldAddedEvent(dataSource, metadataField, queryColumnListItem);
					return;
				}
				// Only Up and Down reach the base list box; every other key handled or not is
				// dropped.
				case Win32.WM_KEYDOWN:
					
					// Delete closes the whole data source control, but only while focus is inside
					// it.
					if (msg.WParam.ToInt32() == Win32.VK_DELETE && DataSourceControl.ContainsFocus)
					{
						DataSourceControl.Close();
						return;
					}

					// Space or Return with no selected row does nothing.
					if (msg.WParam.ToInt32() == Win32.VK_SPACE || msg.WParam.ToInt32() == Win32.VK_RETURN)
					{
					    if (SelectedIndex == -1)
					        return;

					    Rectangle itemRectangle = GetItemRectangle(SelectedIndex);
					    Rectangle rectangle2 = itemRectangle;
					    rectangle2.Width = rectangle2.Height;
					    rectangle2 = flip(rectangle2, itemRectangle.Right);

					    // Simulates a left release one pixel inside the check-box square, so
					    // OnMouseUp's strict bounds test passes and the row's column is toggled.
					    MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, rectangle2.Left + 1, rectangle2.Top + 1, 0);
					    OnMouseUp(e);

					    // Then moves to the next row unless at the end; with 5 rows and
					    // SelectedIndex 4, 4+1 >= 5 stops.
					    if (SelectedIndex + 1 >= Items.Count)
					        return;

					    int index = SelectedIndex;
					    SelectedIndex = index + 1;
					    return;
					}

					// Reached also by Delete when focus is outside the owner; that key is dropped
					// like the others.
					if (msg.WParam.ToInt32() != Win32.VK_UP && msg.WParam.ToInt32() != Win32.VK_DOWN)
						return;

					break;
				default:
	                break;
			}

            base.WndProc(ref msg);
		}

		/// <summary>
		/// Repaints only when a handle exists and the list is visible; field sorting runs every
		/// time.
		/// </summary>
		private void dataSourceOptions_Updated(object sender, EventArgs e)
		{
			if (IsHandleCreated)
			{
				if (Visible)
					Refresh();
			}

			DataSourceControl.DataSource.SortFields();
		}

		/// <summary>
		/// Draws the row's content area after the check box. Columns are taken in the options'
		/// order, and each visible column is drawn by its own method, which moves bounds right past
		/// itself.
		/// </summary>
		private void drawColumnHeader(Graphics graphics, Rectangle bounds, MetadataField field, DrawItemState state, int right)
		{
            if (Disposing)
                return;

		    if (DataSourceControl.DataSource.QueryBuilder.IsDisposing)
		        return;

            // calc item areas
            List<FieldListBaseColumnOptions> columnList = DataSourceOptions.GetOrderedColumnList();
            // A copy of the full area, taken before the column drawers shrink bounds; the focus
            // rectangle uses it.
            Rectangle columnArea = bounds;

            // resetup brushes
            Brush backgroundBrush;
            // Selected rows use the highlight brush; others use the focused or normal brush,
            // depending on whether the owner is the pane's focused control.
            if ((state & DrawItemState.Selected) == DrawItemState.Selected)
                backgroundBrush = selectedBrush;
            else
                backgroundBrush = IsFocusedDiagramObject() ? focusedBrush : normalBrush;

            // draw
		    for (int index = 0; index < columnList.Count; index++)
		    {
                // Each pass first fills whatever of bounds is left, so space past the last drawn
                // column is also painted in the row background.
                FieldListBaseColumnOptions options = columnList[index];

                // fill background
                graphics.FillRectangle(backgroundBrush, flip(bounds, right));

                // Only the four known option objects are drawn; any other entry in the ordered
                // list only gets the background fill.
                if (options.Visible)
                {
                    if (options == DataSourceOptions.MarkColumnOptions)
                        drawMarkColumn(graphics, DataSourceOptions.MarkColumnOptions, ref bounds, field, state, right);
                    else if (options == DataSourceOptions.NameColumnOptions)
                        drawNameColumn(graphics, DataSourceOptions.NameColumnOptions, ref bounds, field, state, right);
                    else if (options == DataSourceOptions.TypeColumnOptions)
                        drawTypeColumn(graphics, DataSourceOptions.TypeColumnOptions, ref bounds, field, state, right);
                    else if (options == DataSourceOptions.DescriptionColumnOptions)
                        drawDescriptionColumn(graphics, DataSourceOptions.DescriptionColumnOptions, ref bounds, field, state, right);
                }

                // The focus rectangle covers the whole content area, not only the current column.
                if ((state & DrawItemState.Focus) == DrawItemState.Focus)
                {
                    Rectangle focusArea = columnArea;
                    ControlPaint.DrawFocusRectangle(graphics, flip(focusArea, right));
                }
            }
		}

		/// <summary>
		/// Reserves the mark column and draws the primary-key icon in it for key fields.
		/// </summary>
		private void drawMarkColumn(Graphics graphics, FieldListMarkColumnOptions options, ref Rectangle bounds, MetadataField field, DrawItemState state, int right)
		{
			// draw
			if (options.Visible)
			{
				// calc column rect
				Rectangle columnArea = bounds;
			    // Width 0 means auto: margin plus icon width, e.g. margin 2 and a 16 px icon give
			    // 18. With no icon the width is just the margin.
			    if (options.Width == 0)
			    {
			        if (options.PrimaryKeyIcon != null)
			            columnArea.Width = options.Margin + options.PrimaryKeyIcon.Width;
			        else
			            columnArea.Width = options.Margin + options.Width;
			    }
			    else
					columnArea.Width = options.Margin + options.Width;

                // calc remain bounds
				bounds.X = columnArea.Right;
				// bounds is advanced before the early return below, so a zero-width column still
				// passes the remaining space on.
				bounds.Width -= columnArea.Width;

				// background
				if (columnArea.Right == columnArea.Left)
					return;

				Brush backgroundBrush;
				if ((state & DrawItemState.Selected) == DrawItemState.Selected)
					backgroundBrush = selectedBrush;
				else
					backgroundBrush = IsFocusedDiagramObject() ? focusedBrush : normalBrush;

				graphics.FillRectangle(backgroundBrush, flip(columnArea, right));

                // primary key icon
                if (field != null && field.PrimaryKey && options.PrimaryKeyIcon != null)
                {
                    // The icon starts after the margin and is centred vertically; a row 18 high
                    // with a 16 px icon gives a 1 px top offset.
                    columnArea.X = columnArea.Left + options.Margin;

                    // y coordinate
                    columnArea.Y = columnArea.Top + ((columnArea.Height - options.PrimaryKeyIcon.Height) / 2);
                    // Flipped last, after the icon's position is worked out in left-to-right
                    // terms.
                    columnArea = flip(columnArea, right);

                    // draw icon
					graphics.DrawImage(options.PrimaryKeyIcon, columnArea.Left, columnArea.Top, options.PrimaryKeyIcon.Width, options.PrimaryKeyIcon.Height);
                }
			}
		}

        /// <summary>
        /// Draws the field name. The guard checks the control's own Visible; the column's
        /// visibility was already tested in drawColumnHeader.
        /// </summary>
        private void drawNameColumn(Graphics graphics, FieldListNameColumnOptions options, ref Rectangle bounds, MetadataField field, DrawItemState state, int right)
        {
			const TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix;
            // The name text is chosen next: AltName only when it is non-empty and UseAltNames is
            // on, otherwise Name, and a resource string for the null-field row.
            if (Visible)
            {
                // get value
                string text = "";
                // --  for yet unknown structures
	            if (field != null)
                {
	                // Prefix and postfix are added only to non-empty text.
	                if (string.IsNullOrEmpty(field.AltName))
                        text = field.Name;
                    else
		                if (DataSourceControl.DataSource.QueryBuilder.BehaviorOptions.UseAltNames)
		                    text = field.AltName;
		                else
		                    text = field.Name;
                } else
					text = ResourceStrings.GetInternedString("", 58768);

                // add prefix and postfix
                if (!string.IsNullOrEmpty(text))
                    text = options.Prefix + text + options.Postfix;

                // font
                FontStyle fontStyle;
                Color color;
                if ((field != null) && (field.PrimaryKey))
                {
                    fontStyle = options.PrimaryKeyFontStyle;

                    if ((state & DrawItemState.Selected) == DrawItemState.Selected)
                        color = SystemColors.HighlightText;
                    else
                        color = options.PrimaryKeyColor;
                }
                else
                {
                    fontStyle = options.FontStyle;

                    if ((state & DrawItemState.Selected) == DrawItemState.Selected)
                        color = SystemColors.HighlightText;
                    else
                        color = options.Color;
                }

                // behavior
                TextFormatFlags behaviorFlags = flags;
                // Padding is dropped except for italic text, whose slanted glyphs would otherwise
                // be clipped on the right.
                Rectangle columnArea = bounds;

                // remove padding except for Italic style, because style clips right part
                if ((fontStyle & FontStyle.Italic) != FontStyle.Italic)
                    behaviorFlags |= TextFormatFlags.NoPadding;

				// A styled copy of the list font, created and disposed per draw.
				using (Font specialFont = new Font(Font, fontStyle))
				{
					// calc item width
					if (options.Width == 0)
					{
						// Width 0 means fit to measured text plus margin; empty text returns
						// without using up any of bounds.
						if (!string.IsNullOrEmpty(text))
							columnArea.Width = options.Margin + TextRenderer.MeasureText(graphics, text, specialFont,
								new Size(int.MaxValue, int.MaxValue), behaviorFlags).Width;
						else
							return;
					}
					else
						columnArea.Width = options.Margin + options.Width;

					// set next itemlist item area
					bounds.X = columnArea.Right;
					bounds.Width = bounds.Width - columnArea.Width;

					// draw background
					Brush backgroundBrush;
					if ((state & DrawItemState.Selected) == DrawItemState.Selected)
						backgroundBrush = selectedBrush;
					else
						backgroundBrush = IsFocusedDiagramObject() ? focusedBrush : normalBrush;

					graphics.FillRectangle(backgroundBrush, flip(columnArea, right));

					// draw column text
					columnArea.X = columnArea.X + options.Margin;
					columnArea.Width = columnArea.Width - options.Margin;

					TextRenderer.DrawText(graphics, text, specialFont, flip(columnArea, right), color, behaviorFlags);
				}
            }
        }

        /// <summary>
        /// Applies the type column's case setting to a type name.
        /// </summary>
        private static string getTypeStringForCase(string name, FieldListTypeColumnOptions options)
        {
            switch (options.Case)
            {
                case FieldTypeCase.Lowercase:
                    return name.ToLower();
                case FieldTypeCase.Uppercase:
                    return name.ToUpper();
                case FieldTypeCase.Capitalize:
                    // Capitalize upper-cases only the first character and keeps the rest; it
                    // indexes name[0], so the name must be non-empty. The caller checks
                    // FieldTypeName with IsNullOrEmpty first.
                    return char.ToUpper(name[0]) + name.Substring(1);

                default:
                    return name.ToLower();
            }
        }

        /// <summary>
        /// Draws the field's type text, built from the type name plus optional precision and scale
        /// or size, with prefix and postfix.
        /// </summary>
        private void drawTypeColumn(Graphics graphics, FieldListTypeColumnOptions options, ref Rectangle bounds, MetadataField field, DrawItemState state, int right)
        {
			const TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix;

            StringBuilder valueBuilder = new StringBuilder();
            if (field != null)
            {
                // An empty FieldTypeName falls through to the FieldType enum name, with no size
                // suffix.
                if (!string.IsNullOrEmpty(field.FieldTypeName))
                    valueBuilder.Append(getTypeStringForCase(field.FieldTypeName, options));

                if (valueBuilder.Length > 0)
                {
                    // Precision and scale are shown only for variable-precision types with
                    // non-zero Precision. They take priority over size and use invariant-culture
                    // digits.
                    if (field.Precision != 0 && field.SQLContext.SyntaxProvider != null && field.SQLContext.SyntaxProvider.IsVariablePrecisionType(field.FieldTypeName))
                    {
                        valueBuilder.Append(ResourceStrings.GetInternedString("", 57973));
                        valueBuilder.Append(field.Precision.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        valueBuilder.Append(ResourceStrings.GetInternedString("", 62373));
                        valueBuilder.Append(field.Scale.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        valueBuilder.Append(ResourceStrings.GetInternedString("", 62372));
                    }
                    else if (field.Size < 0 && field.SQLContext.SyntaxProvider != null && !field.SQLContext.SyntaxProvider.IsFixedSizeType(field.FieldTypeName))
                    {
                        // A negative size on a non-fixed-size type shows a cased resource word
                        // between the separators in place of a number.
                        valueBuilder.Append(ResourceStrings.GetInternedString("", 57973));
                        valueBuilder.Append(getTypeStringForCase(ResourceStrings.GetInternedString("", 62000), options));
                        valueBuilder.Append(ResourceStrings.GetInternedString("", 62372));
                    }
                    else if (field.Size > 0 && field.SQLContext.SyntaxProvider != null && !field.SQLContext.SyntaxProvider.IsFixedSizeType(field.FieldTypeName))
                    {
                        // Example: "VarChar" under Lowercase with Size 50 and a non-fixed type
                        // gives "varchar", then the opening separator, "50" and the closing
                        // separator.
                        valueBuilder.Append(ResourceStrings.GetInternedString("", 57973));
                        valueBuilder.Append(field.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        valueBuilder.Append(ResourceStrings.GetInternedString("", 62372));
                    }
                }
                else
                    valueBuilder.Append(getTypeStringForCase(field.FieldType.ToString(), options));

                // add prefix and postfix
                valueBuilder.Insert(0, options.Prefix);
                // A null field returns before any drawing, leaving bounds unchanged for the next
                // column.
                valueBuilder.Append(options.Postfix);
            }
            else
                return;

            // draw
            Rectangle columnArea = bounds;
            Color color = (state & DrawItemState.Selected) == DrawItemState.Selected ?
                                                                SystemColors.HighlightText : options.Color;

            TextFormatFlags behaviorFlags = flags;
            if ((options.FontStyle & FontStyle.Italic) != FontStyle.Italic)
                behaviorFlags |= TextFormatFlags.NoPadding;

            using (Font specialFont = new Font(Font, options.FontStyle))
            {
                if (options.Width == 0)
                {
                    if (valueBuilder.Length > 0)
                        columnArea.Width = options.Margin + TextRenderer.MeasureText(graphics, valueBuilder.ToString(), specialFont, new Size(int.MaxValue, int.MaxValue), behaviorFlags).Width;
                    else
                        return;
                }
                else
                    columnArea.Width = options.Margin + options.Width;

                bounds.X = columnArea.Right;
                bounds.Width = bounds.Width - columnArea.Width;

                Brush backgroundBrush;
                if ((state & DrawItemState.Selected) == DrawItemState.Selected)
                    backgroundBrush = selectedBrush;
                else
                    backgroundBrush = IsFocusedDiagramObject() ? focusedBrush : normalBrush;

                graphics.FillRectangle(backgroundBrush, flip(columnArea, right));
                columnArea.X = columnArea.X + options.Margin;
                columnArea.Width -= options.Margin;

                TextRenderer.DrawText(graphics, valueBuilder.ToString(), specialFont, flip(columnArea, right), color, behaviorFlags);
            }
        }


        /// <summary>
        /// Draws the field's description with prefix and postfix. When the field or its description
        /// is empty, an auto-width column takes no space.
        /// </summary>
        private void drawDescriptionColumn(Graphics graphics, FieldListDescriptionColumnOptions options, ref Rectangle bounds, MetadataField field, DrawItemState state, int right)
        {
	        const TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix;

            // get value
            string value = "";
            // --  for yet unknown structures
            if (field != null)
            {
                // Prefix and postfix are added only around a non-empty description.
                if (!string.IsNullOrEmpty(field.Description))
                    value = options.Prefix + field.Description + options.Postfix;
            }

            // draw
            Rectangle columnArea = bounds;
            Color color = (state & DrawItemState.Selected) == DrawItemState.Selected ?
                                                                SystemColors.HighlightText : options.Color;

            TextFormatFlags behaviorFlags = flags;
            if ((options.FontStyle & FontStyle.Italic) != FontStyle.Italic)
                behaviorFlags |= TextFormatFlags.NoPadding;

            using (Font specialFont = new Font(Font, options.FontStyle))
            {
                // For a fixed width, the column is options.Width alone, and the margin below is
                // taken out of that width for the text.
                if (options.Width == 0)
                {
                    if (!string.IsNullOrEmpty(value))
                        columnArea.Width = options.Margin + TextRenderer.MeasureText(graphics, value, specialFont, new Size(int.MaxValue, int.MaxValue), behaviorFlags).Width;
                    else
                        return;
                }
                else
                    columnArea.Width = options.Width;

                // bounds moves past this column, so any column ordered after it starts to its
                // right.
                bounds.X = columnArea.Right;
                bounds.Width -= columnArea.Width;

                Brush backgroundBrush;
                if ((state & DrawItemState.Selected) == DrawItemState.Selected)
                    backgroundBrush = selectedBrush;
                else
                    backgroundBrush = IsFocusedDiagramObject() ? focusedBrush : normalBrush;

                graphics.FillRectangle(backgroundBrush, flip(columnArea, right));
                columnArea.X += options.Margin;
                columnArea.Width -= options.Margin;

                TextRenderer.DrawText(graphics, value, specialFont, flip(columnArea, right), color, behaviorFlags);
            }
        }

        /// <summary>
        /// Fills the clipped area with the focused or normal background, then draws each row that
        /// meets the clip rectangle through OnDrawItem.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
			Region region = new Region(e.ClipRectangle);
            Brush background = IsFocusedDiagramObject() ? focusedBrush : normalBrush;
            Color backgroundColor = IsFocusedDiagramObject() ? DataSourceOptions.FocusedBackgroundColor : DataSourceOptions.BackgroundColor;
            e.Graphics.FillRegion(background, region);

			if(Items.Count > 0)
			{
				int itemIndex;
				for (itemIndex = 0; itemIndex < Items.Count; itemIndex++)
				{
					Rectangle itemRectangle = GetItemRectangle(itemIndex);

					if (e.ClipRectangle.IntersectsWith(itemRectangle))
					{
						// A row is passed as Selected only in single-selection mode; other rows
						// use the list's ForeColor and the current background colour.
						if (SelectionMode == SelectionMode.One && SelectedIndex == itemIndex)
							OnDrawItem(new DrawItemEventArgs(e.Graphics, Font, itemRectangle, itemIndex, DrawItemState.Selected | (DrawItemState)0x1000000, SystemColors.HighlightText, SystemColors.Highlight));
						else
							OnDrawItem(new DrawItemEventArgs(e.Graphics, Font, itemRectangle, itemIndex, DrawItemState.Default | (DrawItemState)0x1000000, ForeColor, backgroundColor));

						region.Complement(itemRectangle);
					}
				}
			}

            base.OnPaint(e);
        }

        /// <summary>
        /// Draws one row: the check box in the first square, then either custom drawing by an event
        /// handler or the column drawers.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0) 
                return;

            if (DataSourceControl != null)
            {
                DataSource dataSource = DataSourceControl.DataSource;
                if (dataSource != null)
                {
                    if (DataSourceControl.DataSource.IsDisposing) 
                        return;

                    // The rectangle comes from GetItemRectangle rather than e.Bounds; the square
                    // for the check box is as wide as the row is high.
                    Rectangle itemRectangle = GetItemRectangle(e.Index);

                    Rectangle bounds = itemRectangle;
                    Rectangle markRect = bounds;
                    markRect.Width = markRect.Height;

                    // Themed drawing centres the theme's check-box size in the square; unthemed
                    // drawing insets the square by one pixel on each side.
                    if (Application.RenderWithVisualStyles)
                    {
                        if(uncheckedRenderer == null)
                            uncheckedRenderer = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.UncheckedNormal);

                        if(checkedRenderer == null)
                            checkedRenderer = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.CheckedNormal);

	                    VisualStyleRenderer vsr = (GetItemCheckState(e.Index) == CheckState.Checked) ? checkedRenderer : uncheckedRenderer;
                        Size draw_size = vsr.GetPartSize(e.Graphics, ThemeSizeType.Draw);
                        // Example: a 16 px square and a 13 px part give offset 8 - 6 = 2 on each
                        // axis.
                        markRect.X += (markRect.Width / 2 - draw_size.Width / 2);
                        markRect.Y += (markRect.Height / 2 - draw_size.Height / 2);
                        markRect.Size = draw_size;
                        vsr.DrawBackground(e.Graphics, flip(markRect, bounds.Right));
                    }
                    else
                    {
                        markRect.Inflate(-1, -1);
                        ControlPaint.DrawCheckBox(e.Graphics, flip(markRect, bounds.Right), (GetItemCheckState(e.Index) == CheckState.Checked) ? ButtonState.Checked : ButtonState.Normal);
                    }

                    //  text 
                    Rectangle textArea = bounds;
                    // Text starts one pixel after the square; a 16-high row gives X + 17 and a
                    // width smaller by 17.
                    textArea.X = textArea.X + (textArea.Height + 1);
                    textArea.Width = textArea.Width - (textArea.Height + 1);

                    MetadataField metadataField = ((TextAndObject<MetadataField>)Items[e.Index]).obj;
                    bool cancelDefaultDrawing = false;

                    // Handlers get the text area and may draw the row themselves, setting
                    // cancelDefaultDrawing to skip the built-in columns.
                    dataSource.QueryBuilder.FireFieldListDrawItemEvent(e.Graphics, textArea, e.State, metadataField, ref cancelDefaultDrawing);

                    if (!cancelDefaultDrawing)
                        drawColumnHeader(e.Graphics, textArea, metadataField, e.State, bounds.Right);
                }
            }
        }

        /// <summary>
        /// True when the owner is the pane's focused control; this selects the focused background
        /// throughout painting.
        /// </summary>
        public bool IsFocusedDiagramObject()
        {
            return dataSourceControl.DesignPane.FocusedControl == dataSourceControl;
        }

        /// <summary>
        /// Mirrors a rectangle inside 0..right when the query builder uses right-to-left layout;
        /// e.g. right 200 with X 10, Width 20 gives X 170.
        /// </summary>
        private Rectangle flip(Rectangle bounds, int right)
        {
            if (dataSourceControl.DataSource.QueryBuilder.RightToLeftLayout)
                return new Rectangle(right - bounds.Right, bounds.Top, bounds.Width, bounds.Height);
            return bounds;
        }

        /// <summary>
        /// Restarting the timer on every move means a tooltip appears only after the pointer rests
        /// for the delay; the interval is re-read so option changes apply.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (toolTipTimer != null)
            {
                toolTipTimer.Stop();

                if (dataSourceOptions != null)
                {
                    toolTipTimer.Interval = dataSourceOptions.DescriptionTooltipsDelay;

                    if (dataSourceOptions.ShowDescriptionTooltips)
                        toolTipTimer.Start();
                }
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Leaving the list hides the tooltip and resets the index, so re-entering over the same
        /// row shows it again.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            toolTipItemIndex = -1;
            toolTip.Hide(this);

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// The timer is one-shot; it stops first and is restarted only by the next mouse move.
        /// </summary>
        void toolTipTimer_Tick(object sender, EventArgs e)
        {
            if (toolTipTimer != null)
                toolTipTimer.Stop();

            Point mousePos = PointToClient(MousePosition);
            int index = IndexFromPoint(mousePos);

            // Pointer positions off every row do nothing, so a tooltip already shown stays up.
            if (index != -1)
            {
                // The same row is not shown again, which avoids flicker while the pointer rests on
                // it.
                if (index == toolTipItemIndex)
                    return;

                toolTipItemIndex = index;
                MetadataField field = ((TextAndObject<MetadataField>)Items[index]).obj;
                
                string toolTipText = "";
                if (field != null && !string.IsNullOrEmpty(field.Description))
                    toolTipText = field.Description;

                // Handlers can replace the description; an empty result hides the tooltip instead
                // of showing an empty one.
                DataSourceControl.DataSource.QueryBuilder.FireGetDataSourceFieldToolTipTextEvent(DataSourceControl.DataSource, field, ref toolTipText);

                if (!string.IsNullOrEmpty(toolTipText))
                    toolTip.Show(toolTipText, this, mousePos.X + 20, mousePos.Y + 10);
                else
                    toolTip.Hide(this);
            }
        }

        /// <summary>
        /// Caps a wide tooltip: when its width exceeds 400 px, a Label is asked for its preferred
        /// size from a 400 x 20 proposal, with 5 px padding, and that size replaces the tooltip's.
        /// </summary>
        private void toolTip_Popup(object sender, PopupEventArgs e)
        {
            if(e.ToolTipSize.Width > 400)
            {
                using (Label l = new Label { Text = toolTip.GetToolTip(this), Padding = new Padding(5) })
                {
                    Size size = new Size(400, 20);
                    size = l.GetPreferredSize(size);
                    e.ToolTipSize = size;
                }
            }
        }
	}
}
