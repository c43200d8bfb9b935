/*
 * A fixed-size toggle button that stands for one UnionSubQuery in a union navigation bar. A click
 * makes its subquery the root query's active one, a double-click raises the subquery's
 * edit-properties event, and a right-click shows the subquery's context menu through its
 * QueryBuilder. Dragging a checked button starts a move drag. Dropping another union button
 * reorders the subqueries, and dropping a left or right bracket adds this subquery to, or removes
 * it from, that bracket's query. OnDragOver decides which drops are accepted, and
 * mouseDownLocation links the press, move and release handlers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
	[ToolboxItem(false)]
	public sealed class DevExpressUnionButton : CheckButton, IUnionButton, IDisposable
	{
		/// <summary>
		/// Set once in the constructor, so each button stays bound to the same subquery for its
		/// whole life.
		/// </summary>
		private readonly UnionSubQuery unionSubQuery;

		/// <summary>
		/// OnMouseUp sets X to -10 to mean that no press is in progress, and OnMouseMove starts no
		/// drag while it holds that value.
		/// </summary>
		private Point mouseDownLocation;

		public UnionSubQuery UnionSubQuery
		{
			get
			{
				return this.unionSubQuery;
			}
		}

		public DevExpressUnionButton(UnionSubQuery unionSubQuery)
		{
			this.unionSubQuery = unionSubQuery;
			// Using one size for both Size and MinimumSize, together with the FixedWidth and
			// FixedHeight styles, keeps the button at 24 by 24.
			Size size = new Size(24, 24);
			base.Size = size;
			this.MinimumSize = size;
			base.Margin = new Padding(1, 0, 1, 0);
			base.Padding = new Padding(0);
			base.AllowDrop = true;
			base.AllowFocus = false;
			base.TabStop = false;
			this.GroupIndex = 0;
			this.Image = CyviNix.SyveVio.Properties.Resources.QueryIcon;
			base.ImageLocation = ImageLocation.MiddleCenter;
			// Together with AllowFocus and TabStop set to false, this keeps keyboard focus off the
			// button.
			base.SetStyle(ControlStyles.Selectable, false);
			base.SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, true);
			base.SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
		}

		protected override void OnClick(EventArgs e)
		{
			// The active subquery is set before base.OnClick, so Click handlers already see the
			// new active subquery.
			this.unionSubQuery.RootQuery.ActiveUnionSubquery = this.unionSubQuery;
			base.OnClick(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			this.unionSubQuery.OnEditPropsEvent(this, EventArgs.Empty);
			base.OnDoubleClick(e);
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			if (drgevent.Data.GetDataPresent(typeof(DevExpressUnionButton)))
			{
				ArrayList unionSubQueries = new ArrayList();
				DevExpressUnionButton draggedButton = (DevExpressUnionButton)drgevent.Data.GetData(typeof(DevExpressUnionButton));
				((UnionNavBar)base.Parent).BuildList(unionSubQueries, this.unionSubQuery.RootQuery);
				int targetIndex = unionSubQueries.IndexOf(this.unionSubQuery);
				int draggedIndex = unionSubQueries.IndexOf(draggedButton.UnionSubQuery);
				if (targetIndex < draggedIndex)
				{
					this.unionSubQuery.InsertBefore(draggedButton.UnionSubQuery);
				}
				else
				{
					this.unionSubQuery.InsertAfter(draggedButton.UnionSubQuery);
				}
			}
			else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				LeftBracket leftBracket = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
				// A bracket from this subquery's own parent query calls RemoveFromBegin; a bracket
				// from any other query calls AddToBegin.
				if (leftBracket.Query == this.unionSubQuery.ParentQuery)
				{
					leftBracket.Query.RemoveFromBegin(this.unionSubQuery);
				}
				else
				{
					leftBracket.Query.AddToBegin(this.unionSubQuery);
				}
			}
			else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
			{
				RightBracket rightBracket = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
				if (rightBracket.Query == this.unionSubQuery.ParentQuery)
				{
					rightBracket.Query.RemoveFromEnd(this.unionSubQuery);
				}
				else
				{
					rightBracket.Query.AddToEnd(this.unionSubQuery);
				}
			}
			base.OnDragDrop(drgevent);
		}

		protected override void OnDragOver(DragEventArgs drgevent)
		{
			// The effect starts as None, so unknown data or a failed check refuses the drop.
			drgevent.Effect = DragDropEffects.None;
			if (drgevent.Data.GetDataPresent(typeof(DevExpressUnionButton)))
			{
				drgevent.Effect = DragDropEffects.Move;
			}
			else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				LeftBracket leftBracket = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
				// A left bracket is accepted if it belongs to this subquery's parent query. It is
				// also accepted if it belongs to a sibling query that comes later in the same
				// parent. For example, in [S, Q] with S at index 0 and Q at index 1, dropping Q's
				// left bracket on S is accepted.
				if (leftBracket.Query == this.unionSubQuery.ParentQuery || (leftBracket.Query.ParentQuery == this.unionSubQuery.ParentQuery && this.unionSubQuery.ParentQuery.IndexOf(this.unionSubQuery) < this.unionSubQuery.ParentQuery.IndexOf(leftBracket.Query)))
				{
					drgevent.Effect = DragDropEffects.Move;
				}
			}
			else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
			{
				RightBracket rightBracket = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
				// This mirrors the left-bracket rule, except that the sibling query must come
				// before this subquery.
				if (rightBracket.Query == this.unionSubQuery.ParentQuery || (rightBracket.Query.ParentQuery == this.unionSubQuery.ParentQuery && this.unionSubQuery.ParentQuery.IndexOf(this.unionSubQuery) > this.unionSubQuery.ParentQuery.IndexOf(rightBracket.Query)))
				{
					drgevent.Effect = DragDropEffects.Move;
				}
			}
			base.OnDragOver(drgevent);
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			this.mouseDownLocation.X = mevent.X;
			this.mouseDownLocation.Y = mevent.Y;
			base.OnMouseDown(mevent);
		}

		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			// A drag starts only while a press is in progress, the button is checked, the left
			// button is held, and the pointer has moved more than 4 px on either axis. For
			// example, a press at (10,10) and a move to (15,10) starts a drag, while a move to
			// (14,13) does not.
			if (this.mouseDownLocation.X != -10 && this.Checked && mevent.Button == MouseButtons.Left && (Math.Abs(mevent.X - this.mouseDownLocation.X) > 4 || Math.Abs(mevent.Y - this.mouseDownLocation.Y) > 4))
			{
				base.DoDragDrop(this, DragDropEffects.Move);
			}
			base.OnMouseMove(mevent);
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			// Resetting the marker stops later moves from starting a drag until there is a new
			// press.
			this.mouseDownLocation.X = -10;
			// A right-click skips base.OnMouseUp. The menu is placed at the cursor, converted to
			// this button's client coordinates.
			if (mevent.Button == MouseButtons.Right)
			{
				ICustomContextMenu popupMenu = this.GetPopupMenu();
				this.unionSubQuery.QueryBuilder.ShowContextMenu(popupMenu, this, this.unionSubQuery, base.PointToClient(Control.MousePosition));
			}
			else
			{
				base.OnMouseUp(mevent);
			}
		}

		public Control GetControl()
		{
			return this;
		}

		private ICustomContextMenu GetPopupMenu()
		{
			return this.unionSubQuery.GetPopupMenu();
		}
	}
}
