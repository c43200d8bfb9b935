/*
 * Hosts the visual design surface for one union subquery on a DevExpress panel. It paints the join
 * links between data sources and handles drag-and-drop of metadata objects and fields, turning
 * them into data sources and selected columns. It picks a free spot for a new data source by
 * building an occupancy grid from the edges of the existing data source controls. Mouse and
 * keyboard input on links flows through the focused control to context menus, property editing and
 * deletion, and the pane can also render its content to a bitmap. Every event subscription made in
 * the constructor is removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// The pane for a single union subquery, built from a UnionSubQueryPanel; hidden from the
	/// designer toolbox.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public sealed class DevExpressDesignPane : PanelControl, IDesignPane
	{
		private readonly QueryBuilder queryBuilder;

		/// <summary>
		/// The link control that is currently highlighted, or null. It is written only through
		/// SetFocusedControl, and double-click and Delete act on it.
		/// </summary>
		private Control focusedControl;

		private readonly UnionSubQuery unionSubQuery;

		private readonly UnionSubQueryPanel unionSubQueryPanel;

		/// <summary>
		/// Home page link pinned to the bottom-left corner of the visible area; scroll, wheel and
		/// layout handlers move it back there.
		/// </summary>
		private readonly LinkLabel linkLabel;

		/// <summary>
		/// Background image drawn in OnPaint at the content origin, so it moves with the scrolled
		/// content.
		/// </summary>
		private readonly Image paneImage;

		/// <summary>
		/// Horizontal gap of 50 pixels; FindFreePosition uses the same value as a literal.
		/// </summary>
		private const int NewDataSourceOffsetX = 50;

		private const int NewDataSourceOffsetY = 20;

		/// <summary>
		/// Creates the pane of one union subquery: a scrolling, drop-accepting panel with the
		/// background image and the home page link in its bottom-left corner.
		/// </summary>
		public DevExpressDesignPane(UnionSubQueryPanel unionSubQueryPanel)
		{
			this.unionSubQueryPanel = unionSubQueryPanel;
			unionSubQuery = unionSubQueryPanel.UnionSubQuery;
			queryBuilder = unionSubQuery.QueryBuilder;

			// Layout is suspended while properties and the child label are set, so only one layout
			// pass runs at ResumeLayout.
			SuspendLayout();
			SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.Selectable |
				ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			Text = "";
			AllowDrop = true;
			AutoScroll = true;
			// Leaves 20 pixels of scrollable space beyond the furthest child in both directions.
			AutoScrollMargin = new Size(NewDataSourceOffsetY, NewDataSourceOffsetY);
			Dock = DockStyle.Fill;
			if (QueryBuilder.OverrideDevExpressThemeColors)
			{
				BackColor = queryBuilder.DesignPaneOptions.BackColor;
			}

			paneImage = Properties.Resources.bg_white;

			linkLabel = new LinkLabel();
			linkLabel.Text = Properties.Resources.homepage;
			linkLabel.Links[0].LinkData = Properties.Resources.url_featurematrix;
			// 10 pixels from the left and 25 above the bottom edge; the scroll, wheel and layout
			// handlers use the same offsets.
			linkLabel.Location = new Point(ClientRectangle.Left + 10, ClientRectangle.Bottom - 25);
			linkLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			linkLabel.AutoSize = true;
			linkLabel.BackColor = Color.Transparent;
			Controls.Add(linkLabel);
			// Keeps the label behind data source controls that overlap the corner.
			linkLabel.SendToBack();
			linkLabel.LinkClicked += OnLinkLabelClicked;

			Scroll += OnPanelScroll;
			MouseWheel += OnPaneMouseWheel;
			// The options object belongs to the query builder, which outlives this pane, so
			// Dispose must remove this handler or the builder keeps a reference to the pane.
			queryBuilder.DesignPaneOptions.Updated += OnDesignPaneOptionsChanged;
			ResumeLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				linkLabel.LinkClicked -= OnLinkLabelClicked;
				Scroll -= OnPanelScroll;
				MouseWheel -= OnPaneMouseWheel;
				queryBuilder.DesignPaneOptions.Updated -= OnDesignPaneOptionsChanged;
			}
			base.Dispose(disposing);
		}

		private void OnPanelScroll(object sender, ScrollEventArgs e)
		{
			// Wraps the WinForms scroll arguments so scrolling reuses the same handler shape as
			// the DevExpress scroll event.
			OnPaneScroll(sender, new XtraScrollEventArgs(e.Type, e.OldValue, e.NewValue, e.ScrollOrientation));
		}

		/// <inheritdoc cref="IDesignPane.QueryBuilder" />
		public QueryBuilder QueryBuilder => queryBuilder;

		/// <inheritdoc cref="IDesignPane.Disposing" />
		bool IDesignPane.Disposing => base.Disposing;

		/// <inheritdoc cref="IDesignPane.UnionSubQuery" />
		public UnionSubQuery UnionSubQuery => unionSubQuery;

		/// <summary>
		/// Assigning goes through SetFocusedControl, which repaints the old control and raises the
		/// query builder's focus-changed event.
		/// </summary>
		public Control FocusedControl
		{
			get
			{
				return focusedControl;
			}
			set
			{
				SetFocusedControl(value);
			}
		}

		/// <inheritdoc cref="IDesignPane.AutoScrollPosition" />
		Point IDesignPane.AutoScrollPosition
		{
			get
			{
				return base.AutoScrollPosition;
			}
			set
			{
				base.AutoScrollPosition = value;
			}
		}

		/// <inheritdoc cref="IDesignPane.AutoScrollMargin" />
		Size IDesignPane.AutoScrollMargin
		{
			get
			{
				return base.AutoScrollMargin;
			}
			set
			{
				base.AutoScrollMargin = value;
			}
		}

		/// <inheritdoc cref="IDesignPane.ClientRectangle" />
		Rectangle IDesignPane.ClientRectangle => base.ClientRectangle;

		/// <inheritdoc cref="IDesignPane.Width" />
		int IDesignPane.Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		/// <inheritdoc cref="IDesignPane.Height" />
		int IDesignPane.Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}

		/// <inheritdoc cref="IDesignPane.GetScrollSize" />
		public Size GetScrollSize()
		{
			// The scroll maximums give the full extent of the scrollable content, not the visible
			// size.
			return new Size(base.HorizontalScroll.Maximum, base.VerticalScroll.Maximum);
		}

		/// <inheritdoc cref="IDesignPane.FlatBorder" />
		public bool FlatBorder
		{
			get
			{
				// Only the Flat style reads as true; setting false always selects Style3D.
				return BorderStyle == BorderStyles.Flat;
			}
			set
			{
				BorderStyle = (value ? BorderStyles.Flat : BorderStyles.Style3D);
			}
		}

		private void OnLinkLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the LinkData set in the constructor, the feature-matrix URL resource.
			System.Diagnostics.Process.Start(e.Link.LinkData as string);
		}

		private void OnPaneScroll(object sender, XtraScrollEventArgs e)
		{
			// The label is a child control, so scrolling moves it with the content. Pinning it
			// back to the client corner keeps it in view, and the repaint redraws the background
			// and links at their new scroll offset.
			linkLabel.Location = new Point(base.ClientRectangle.Left + 10, base.ClientRectangle.Bottom - 25);
			Invalidate();
		}

		private void OnPaneMouseWheel(object sender, MouseEventArgs e)
		{
			linkLabel.Location = new Point(base.ClientRectangle.Left + 10, base.ClientRectangle.Bottom - 25);
			Invalidate();
		}

		Control IDesignPane.GetControl()
		{
			return this;
		}

		/// <summary>
		/// Depth-first over nested groups; links whose controls have not been created yet are
		/// skipped.
		/// </summary>
		private void PaintLinks(Graphics graphics, DataSourceGroup group)
		{
			foreach (Link link in group.Links)
			{
				if (link.ControlsCreated)
				{
					link.LinkControl.PaintLink(graphics);
				}
			}
			foreach (DataSourceBase item in group.Items)
			{
				if (item is DataSourceGroup)
				{
					PaintLinks(graphics, (DataSourceGroup)item);
				}
			}
		}

		/// <summary>
		/// The first link in this group that passes the hit test wins, and only then are nested
		/// groups searched, in order. Returns null when no link is hit.
		/// </summary>
		private Link FindLinkAt(Point point, DataSourceGroup group)
		{
			Link link = null;
			foreach (Link candidate in group.Links)
			{
				if (candidate.LinkControl.HitTest(point))
				{
					link = candidate;
					break;
				}
			}
			if (link == null)
			{
				foreach (DataSourceBase item in group.Items)
				{
					if (item is DataSourceGroup)
					{
						link = FindLinkAt(point, (DataSourceGroup)item);
						if (link != null)
						{
							break;
						}
					}
				}
			}
			return link;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// With theme colours overridden, the client area is filled with BackColor instead of
			// running the themed base paint.
			if (QueryBuilder.OverrideDevExpressThemeColors)
			{
				e.Graphics.FillRectangle(new SolidBrush(BackColor), base.ClientRectangle);
			}
			else
			{
				base.OnPaint(e);
			}
			GraphicsUnit unit = GraphicsUnit.World;
			RectangleF bounds = paneImage.GetBounds(ref unit);
			// DisplayRectangle X and Y go negative as the pane scrolls, so the image stays
			// anchored to the content and not to the window.
			bounds.Offset(base.DisplayRectangle.X, base.DisplayRectangle.Y);
			e.Graphics.DrawImage(paneImage, bounds);
			// Links are painted on the pane surface; data source controls are child windows and so
			// appear above them.
			PaintLinks(e.Graphics, UnionSubQuery.FromClause);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			// During disposal the label and link controls may already be gone, so both blocks
			// check every disposing flag first.
			if (QueryBuilder != null && !QueryBuilder.IsDisposing && !base.IsDisposed && !base.Disposing)
			{
				linkLabel.Location = new Point(base.ClientRectangle.Left + 10, base.ClientRectangle.Bottom - 25);
				linkLabel.SendToBack();
			}
			if (this.QueryBuilder != null && !this.QueryBuilder.IsDisposing && !base.IsDisposed && !base.Disposing)
			{
				foreach (Control control in Controls)
				{
					// Each visible link control re-aligns its ends to the data sources' current
					// positions.
					if (control is LinkControl && control.Visible)
					{
						((LinkControl)control).AlignLink();
					}
				}
				base.OnLayout(e);
			}
			if (unionSubQuery != null && !unionSubQuery.IsDisposing && unionSubQueryPanel != null && !unionSubQueryPanel.Disposing)
			{
				// The overview pane mirrors this pane's layout and is refreshed after every layout
				// pass unless its owners are disposing.
				unionSubQueryPanel.UpdateOverviewPane();
			}
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			// Defaults to no drop. Copy is offered only when the dragged items come from this
			// builder's metadata container and at least one is a field.
			e.Effect = DragDropEffects.None;
			if (e.Data != null && e.Data.GetDataPresent(typeof(MetadataDragObject)))
			{
				MetadataDragObject metadataDragObject = (MetadataDragObject)e.Data.GetData(typeof(MetadataDragObject));
				if (metadataDragObject.MetadataDragged.Count > 0 && metadataDragObject.MetadataDragged[0].MetadataContainer == QueryBuilder.MetadataContainer)
				{
					// The item types are OR-ed together. A table plus a field yields a set
					// containing Field and gives Copy; objects alone are forwarded to the query
					// builder.
					MetadataType metadataType = 0;
					foreach (MetadataItem item in metadataDragObject.MetadataDragged)
					{
						metadataType |= item.Type;
					}
					if ((metadataType & MetadataType.Field) > 0)
					{
						e.Effect = DragDropEffects.Copy;
					}
					else
					{
						QueryBuilder.ForwardedDragOver(e);
					}
				}
				else
				{
					QueryBuilder.ForwardedDragOver(e);
				}
			}
			else
			{
				QueryBuilder.ForwardedDragOver(e);
			}
			base.OnDragOver(e);
		}

		private DataSource AddMetadataObject(MetadataObject metadataObject, Point location)
		{
			// Adds to the query builder's active union subquery, which can differ from this pane's
			// UnionSubQuery.
			UnionSubQuery activeUnionSubquery = this.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
			// Batches the change notifications for the add and the link creation; EndUpdate in
			// finally keeps the batch balanced if an add throws.
			activeUnionSubquery.BeginUpdate();
			DataSource dataSource;
			try
			{
				// Only items of type Objects get an alias token built from their name; other items
				// are added without an alias.
				if (((MetadataItem)metadataObject).Type == MetadataType.Objects)
				{
					AstTokenIdentifier tokenAlias = new AstTokenIdentifier(this.QueryBuilder.SQLContext, ((MetadataItem)metadataObject).Name);
					dataSource = activeUnionSubquery.AddObjectAt(metadataObject, location, tokenAlias);
				}
				else
				{
					AstTokenIdentifier tokenAlias = null;
					dataSource = activeUnionSubquery.AddObjectAt(metadataObject, location, tokenAlias);
				}
				// Each behaviour option adds its own links or linked objects; nothing is added
				// when AddObjectAt returns null.
				if (dataSource != null)
				{
					if (this.QueryBuilder.BehaviorOptions.CreateLinksFromForeignKeys)
					{
						activeUnionSubquery.AddFKLinksForObject(dataSource);
					}
					if (this.QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames)
					{
						activeUnionSubquery.AddIdenticalFieldsLinksForObject(dataSource);
					}
					if (this.QueryBuilder.BehaviorOptions.AddLinkedObjects)
					{
						activeUnionSubquery.AddLinkedObjectsFor(dataSource);
					}
				}
			}
			finally
			{
				activeUnionSubquery.EndUpdate();
			}
			return dataSource;
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			if (e.Data != null && e.Data.GetDataPresent(typeof(MetadataDragObject)))
			{
				List<MetadataItem> metadataDragged = ((MetadataDragObject)e.Data.GetData(typeof(MetadataDragObject))).MetadataDragged;
				// All items of one drop are applied inside a single update batch on this pane's
				// subquery.
				this.UnionSubQuery.BeginUpdate();
				try
				{
					foreach (MetadataItem item in metadataDragged)
					{
						if (item is MetadataObject)
						{
							AddMetadataObject((MetadataObject)item, new Point(e.X, e.Y));
						}
						else if (item is MetadataField)
						{
							MetadataObject metadataObject = item.Object;
							DataSource dataSource;
							// A dropped field reuses the first data source already showing its
							// object. Only when none exists is the object added at the drop point.
							List<DataSource> dataSources = UnionSubQuery.FindDatasources(metadataObject);
							if (dataSources.Count > 0)
							{
								dataSource = dataSources[0];
							}
							else
							{
								dataSource = this.UnionSubQuery.AddObjectAt(metadataObject, new Point(e.X, e.Y));
								if (dataSource != null)
								{
									if (this.QueryBuilder.BehaviorOptions.CreateLinksFromForeignKeys)
									{
										this.UnionSubQuery.AddFKLinksForObject(dataSource);
									}
									// Identical-name links are created here only for
									// DataSourceObject instances.
									if (this.QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames && dataSource is DataSourceObject)
									{
										this.UnionSubQuery.AddIdenticalFieldsLinksForObject(dataSource);
									}
									if (this.QueryBuilder.BehaviorOptions.AddLinkedObjects)
									{
										this.UnionSubQuery.AddLinkedObjectsFor(dataSource);
									}
								}
							}
							// The field becomes a column in the select list and is marked as
							// selected.
							this.UnionSubQuery.QueryColumnList.AddField(dataSource, item.Name).Select = true;
						}
					}
				}
				finally
				{
					this.UnionSubQuery.EndUpdate();
				}
			}
			else
			{
				this.QueryBuilder.ForwardedDragDrop(e);
			}
			base.OnDragDrop(e);
		}

		private void SetFocusedControl(Control control)
		{
			// While disposing, the reference is cleared without repainting or raising the event.
			if (base.Disposing)
			{
				focusedControl = null;
				return;
			}
			// Setting the same control again does nothing and raises no event.
			if (focusedControl == control)
			{
				return;
			}
			if (focusedControl != null)
			{
				focusedControl.Invalidate();
			}
			Control previous = focusedControl;
			focusedControl = control;
			if (previous != null)
			{
				previous.Invalidate();
			}
			// Raised with the new control, which is null when focus moves to empty space.
			this.QueryBuilder.FireFocusedDesignPaneControlChangedEvent(this, control);
		}

		/// <inheritdoc cref="IDesignPane.FindPositionForNewDataSource(IDataSourceControl)" />
		Point IDesignPane.FindPositionForNewDataSource(IDataSourceControl newDataSourceControl)
		{
			// Width fallback chain: pane width, then builder width, then 800; anything under 300
			// becomes 500. For example, a pane width of 0 with a builder width of 200 gives 500.
			int paneWidth = base.Width;
			// The bottom boundary is unbounded, so placement can always go further down.
			int paneHeight = int.MaxValue;
			if (paneWidth == 0)
			{
				paneWidth = this.QueryBuilder.Width;
			}
			if (paneWidth == 0)
			{
				paneWidth = 800;
			}
			if (paneWidth < 300)
			{
				paneWidth = 500;
			}
			List<int> columns = new List<int>
			{
				0,
				paneWidth
			};
			List<int> rows = new List<int>
			{
				0,
				paneHeight
			};
			List<List<int>> grid = new List<List<int>>();
			BuildOccupancyGrid(columns, rows, grid, newDataSourceControl);
			return FindFreePosition(columns, rows, grid, newDataSourceControl.Width, newDataSourceControl.Height);
		}

		/// <summary>
		/// Cell grid[i][j] spans columns[i]..columns[i+1] by rows[j]..rows[j+1]. The edges of each
		/// visible data source other than the one being placed become grid lines; they are sorted
		/// and duplicates are kept.
		/// </summary>
		private void BuildOccupancyGrid(List<int> columns, List<int> rows, List<List<int>> grid, IDataSourceControl excluded)
		{
			foreach (Control control in Controls)
			{
				if (control.Visible)
				{
					if (control is IDataSourceControl && control != excluded)
					{
						columns.Add(control.Left);
						columns.Add(control.Left + control.Width);
						rows.Add(control.Top);
						rows.Add(control.Top + control.Height);
					}
				}
			}
			columns.Sort();
			rows.Sort();
			for (int i = 0; i < columns.Count; i++)
			{
				List<int> column = new List<int>();
				for (int j = 0; j < rows.Count; j++)
				{
					// The last column and last row are marked occupied and act as the border
					// beyond the pane.
					column.Add((i != columns.Count - 1 && j != rows.Count - 1) ? 0 : 1);
				}
				grid.Add(column);
			}
			foreach (Control control in Controls)
			{
				if (control.Visible && control != excluded && control is IDataSourceControl)
				{
					int left = control.Left;
					int right = control.Left + control.Width;
					int top = control.Top;
					int bottom = control.Top + control.Height;
					int leftIndex = 0;
					int rightIndex = 0;
					for (int k = 0; k < columns.Count; k++)
					{
						if (columns[k] <= left)
						{
							leftIndex = k;
						}
						if (right <= columns[k])
						{
							rightIndex = k;
							break;
						}
					}
					int topIndex = 0;
					int bottomIndex = 0;
					for (int l = 0; l < rows.Count; l++)
					{
						if (rows[l] <= top)
						{
							topIndex = l;
						}
						if (bottom <= rows[l])
						{
							bottomIndex = l;
							break;
						}
					}
					for (int x = leftIndex; x < rightIndex; x++)
					{
						for (int y = topIndex; y < bottomIndex; y++)
						{
							grid[x][y] = 1;
						}
					}
				}
			}
		}

		private Point FindFreePosition(List<int> columns, List<int> rows, List<List<int>> grid, int width, int height)
		{
			// Right-to-left scans each row from the right and tests the cell left of each line.
			// The result is that line minus the width and a 50-pixel gap, placed 20 below the row
			// line.
			if (base.RightToLeft == RightToLeft.Yes)
			{
				for (int row = 0; row < rows.Count; row++)
				{
					for (int column = columns.Count - 1; column > 0; column--)
					{
						if (column > 0 && grid[column - 1][row] == 0 && FitsToLeft(columns, rows, grid, column, row, width + 50, height + 20))
						{
							return new Point(columns[column] - width - 50, rows[row] + 20);
						}
					}
				}
				if (columns.Count > 0)
				{
					return new Point(columns[columns.Count - 1] - width - 50, 20);
				}
				return new Point(50, 20);
			}
			// Left-to-right scans rows top-down and columns left-to-right, taking the first free
			// cell with room for the size plus a 50 by 20 gap. In an empty 800-wide pane, cell 0,0
			// fits and the result is (50, 20).
			for (int i = 0; i < rows.Count; i++)
			{
				for (int j = 0; j < columns.Count; j++)
				{
					int cell = grid[j][i];
					if (cell != 0)
					{
						continue;
					}
					if (FitsToRight(columns, rows, grid, j, i, width + 50, height + 20))
					{
						return new Point(columns[j] + 50, rows[i] + 20);
					}
				}
			}
			// Fallback when no free area was found.
			return new Point(50, 20);
		}

		/// <summary>
		/// Checks each cell whose left and top lines lie within width and height of the starting
		/// lines; any occupied cell means no fit. The marked last column and row stop a placement
		/// that would cross the pane border.
		/// </summary>
		private bool FitsToRight(List<int> columns, List<int> rows, List<List<int>> grid, int column, int row, int width, int height)
		{
			for (int i = row; i <= rows.Count; i++)
			{
				if (rows[i] - rows[row] >= height)
				{
					break;
				}
				for (int j = column; j < columns.Count; j++)
				{
					if (columns[j] - columns[column] >= width)
					{
						break;
					}
					if (grid[j][i] == 1)
					{
						return false;
					}
				}
			}
			return true;
		}

		private bool FitsToLeft(List<int> columns, List<int> rows, List<List<int>> grid, int column, int row, int width, int height)
		{
			for (int i = row; i <= rows.Count; i++)
			{
				if (rows[i] - rows[row] >= height)
				{
					break;
				}
				for (int j = column; j >= 0; j--)
				{
					if (columns[column] - columns[j] >= width)
					{
						break;
					}
					if (j == 0)
					{
						return false;
					}
					if (grid[j - 1][i] == 1)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <inheritdoc cref="IDesignPane.GetVScrollVisible" />
		public bool GetVScrollVisible()
		{
			return base.VerticalScroll.Visible;
		}

		/// <inheritdoc cref="IDesignPane.GetHScrollVisible" />
		public bool GetHScrollVisible()
		{
			return base.HorizontalScroll.Visible;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Link link = FindLinkAt(e.Location, this.UnionSubQuery.FromClause);
			// Taking focus lets Delete reach OnKeyDown. A click on empty space clears the focused
			// link.
			Focus();
			FocusedControl = (link != null) ? link.LinkControl : null;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// A right click shows the link's menu over a link, or otherwise the subquery's menu;
			// other buttons go to the base handler.
			switch (e.Button)
			{
				case MouseButtons.Right:
				{
					Link link = FindLinkAt(e.Location, this.UnionSubQuery.FromClause);
					if (link != null)
					{
						ICustomContextMenu linkMenu = link.LinkControl.GetPopupMenu();
						this.QueryBuilder.ShowContextMenu(linkMenu, this, link, e.Location);
						break;
					}
					ICustomContextMenu paneMenu = this.UnionSubQuery.GetPopupMenuWA();
					this.QueryBuilder.ShowContextMenu(paneMenu, this, this.UnionSubQuery, e.Location);
					break;
				}
				default:
					base.OnMouseUp(e);
					break;
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			// Relies on FocusedControl having been set by the preceding mouse-down.
			if (FocusedControl is LinkControl linkControl)
			{
				Link link = linkControl.Link;
				if (link.QueryBuilder.BehaviorOptions.LinkManipulations != LinkManipulations.Deny)
				{
					link.EditProps();
					// A link left without an expression after editing is removed.
					if (link.LinkExpression == null)
					{
						link.Dispose();
					}
					Invalidate();
				}
			}
			else
			{
				this.UnionSubQuery.EditProps();
			}
			base.OnDoubleClick(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && FocusedControl is LinkControl linkControl)
			{
				Link link = linkControl.Link;
				// Deletion is skipped for a link already being disposed or when link manipulations
				// are denied.
				if (link.IsDisposing)
				{
					return;
				}
				if (link.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.Deny)
				{
					return;
				}
				bool cancel = false;
				// Handlers can cancel the deletion through the ref flag.
				this.QueryBuilder.FireLinkDeletingEvent(link, ref cancel);
				if (!cancel)
				{
					this.QueryBuilder.Query.BeginUpdate();
					try
					{
						((LinkControl)FocusedControl).Link.Dispose();
					}
					finally
					{
						this.QueryBuilder.Query.EndUpdate();
					}
					Invalidate();
				}
				// A handled Delete does not reach the base handler.
				return;
			}
			base.OnKeyDown(e);
		}

		/// <inheritdoc cref="IDesignPane.EnsureDataSourceVisible(IDataSourceControl)" />
		public void EnsureDataSourceVisible(IDataSourceControl dataSourceControl)
		{
			// Scrolling of the active control into view is enabled only for this call and set to
			// false afterwards.
			AlwaysScrollActiveControlIntoView = true;
			ScrollControlIntoView(dataSourceControl.GetControl());
			AlwaysScrollActiveControlIntoView = false;
		}

		/// <inheritdoc cref="IDesignPane.TuneDataSourceHeight(DataSource)" />
		public void TuneDataSourceHeight(DataSource dataSource)
		{
			Rectangle clientRectangle = base.ClientRectangle;
			dataSource.DSControl.TuneSize();
			if (dataSource.Top < clientRectangle.Bottom - 10 && dataSource.Top + dataSource.Height > clientRectangle.Bottom - 10)
			{
				dataSource.Height = dataSource.Height - (dataSource.Top + dataSource.Height - (clientRectangle.Bottom - 10));
			}
		}

		private void OnDesignPaneOptionsChanged(object sender, EventArgs e)
		{
			if (QueryBuilder.OverrideDevExpressThemeColors)
			{
				BackColor = queryBuilder.DesignPaneOptions.BackColor;
			}
			// Repaints only when a window exists and is visible, and the builder is not being
			// disposed.
			if (IsHandleCreated && base.Visible && !QueryBuilder.IsDisposing)
			{
				Invalidate();
			}
		}

		protected override void WndProc(ref Message msg)
		{
			// For message 513 the query builder takes focus first, where allowed.
			if (msg.Msg == 513)
			{
				if (!QueryBuilder.Focused)
				{
					if (QueryBuilder.CanFocus)
					{
						QueryBuilder.Focus();
					}
				}
				// While SQL is loading or changing, the flag is cleared and the message is
				// swallowed, so the base handler never sees it.
				if (this.QueryBuilder.IsSQLLoading())
				{
					this.QueryBuilder.SQLChanging = false;
					return;
				}
				if (this.QueryBuilder.SQLChanging)
				{
					this.QueryBuilder.SQLChanging = false;
					return;
				}
				if (UnionSubQuery.IsDisposing)
				{
					return;
				}
			}
			base.WndProc(ref msg);
		}

		/// <inheritdoc cref="IDesignPane.PaintToBitmap" />
		public Bitmap PaintToBitmap()
		{
			// Scrolling to the origin makes each child's Bounds match content coordinates in the
			// bitmap; the pane stays scrolled there afterwards.
			base.AutoScrollPosition = new Point(0, 0);
			PerformLayout();
			// The size covers the content plus twice the margin and is never smaller than the pane
			// itself.
			int width = Math.Max(base.HorizontalScroll.Maximum + base.AutoScrollMargin.Width * 2, base.Width);
			int height = Math.Max(base.VerticalScroll.Maximum + base.AutoScrollMargin.Height * 2, base.Height);
			Bitmap bitmap = new Bitmap(width, height);
			Graphics graphics = Graphics.FromImage(bitmap);
			try
			{
				using (Brush brush = new SolidBrush(BackColor))
				{
					// Only BackColor is filled; the background image is not drawn into the bitmap.
					graphics.FillRectangle(brush, new Rectangle(0, 0, width, height));
				}
				PaintLinks(graphics, UnionSubQuery.FromClause);
				foreach (Control control in Controls)
				{
					if (control is IDataSourceControl)
					{
						// Data source controls are drawn after the links so they cover link ends,
						// as on screen. The caller owns the returned bitmap.
						control.DrawToBitmap(bitmap, control.Bounds);
					}
				}
			}
			finally
			{
				graphics?.Dispose();
			}
			return bitmap;
		}

		/// <inheritdoc cref="IDesignPane.PerformLayout" />
		void IDesignPane.PerformLayout()
		{
			PerformLayout();
		}

		/// <inheritdoc cref="IDesignPane.Invalidate" />
		void IDesignPane.Invalidate()
		{
			Invalidate();
		}
	}
}
