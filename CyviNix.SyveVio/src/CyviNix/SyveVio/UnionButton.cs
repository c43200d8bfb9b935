/*
 * Provides the union navigation bar's controls: a toggle-style button for each UnionSubQuery and a
 * bracket label that marks where a UnionGroup begins or ends. Clicking a button makes its subquery
 * the root query's active one, double-clicking raises the subquery's edit-properties event, and
 * right-clicking shows the subquery's context menu. Pressing and then moving the mouse starts a
 * move drag. Dropping a button on another button reorders subqueries, while dropping a bracket
 * moves that group's boundary so the target subquery joins or leaves the group, with union
 * operators handed over. Afterwards the group that held the dragged element is disposed if it is
 * empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Visual element that reperesents UNION clause in the navigation bar
	/// </summary>
    [ToolboxItem(false)]
    public sealed class UnionButton : RadioButton, IUnionButton
    {
        private readonly UnionSubQuery _unionSubQuery;

		/// <summary>
		/// Associated UnionSubQuery
		/// </summary>
		public UnionSubQuery UnionSubQuery
		{
			get
			{
				return _unionSubQuery;
			}
		}

		/// <summary>
		/// Press position used for the drag threshold; OnMouseUp sets X to -10 to mark that no
		/// press is in progress, and OnMouseMove ignores moves while it holds that value.
		/// </summary>
		private Point _mouseDownPoint;

		/// <summary>
		/// Create
		/// </summary>
		/// <param name="unionSubQuery">Associated UnionSubQuery</param>
		public UnionButton(UnionSubQuery unionSubQuery)
		{
			_unionSubQuery = unionSubQuery;
            Appearance = Appearance.Button;
            // The size is also the minimum, and FixedWidth/FixedHeight are set below, so the flow
            // layout keeps every button at 24x24.
            Size = MinimumSize = new Size(24, 24);
            Margin = new Padding(0);
            Padding = new Padding(0);
            AllowDrop = true;
            UseVisualStyleBackColor = true;
            TabStop = false;
            Image = Resources.QueryIcon;
            ImageAlign = ContentAlignment.MiddleCenter;
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, true);
            // StandardDoubleClick must be on for OnDoubleClick to be raised.
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
		}

		/// <summary>
		/// <see cref="Control.OnClick(EventArgs)"/>
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClick(EventArgs e)
		{
            // The active subquery is switched before base.OnClick, so Click handlers already see
            // the new active subquery.
            _unionSubQuery.RootQuery.ActiveUnionSubquery = _unionSubQuery;
			base.OnClick(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			_unionSubQuery.OnEditPropsEvent(this, EventArgs.Empty);
			base.OnDoubleClick(e);
		}

		/// <summary>
		/// <see cref="Control.OnDragDrop(DragEventArgs)"/>
		/// </summary>
		/// <param name="drgevent"></param>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			if (drgevent.Data.GetDataPresent(typeof(UnionButton)))
			{
				ArrayList queryBases = new ArrayList();
				UnionButton unionButton = (UnionButton)drgevent.Data.GetData(typeof(UnionButton));
				UnionSubQuery srcUnionSubQuery = unionButton.UnionSubQuery;
				UnionGroup parentQuery = srcUnionSubQuery.ParentQuery;
				((UnionNavBar)Parent).BuildList(queryBases, _unionSubQuery.RootQuery);
				int indexOfDesctUnion = queryBases.IndexOf(_unionSubQuery);
				int indexOfSourceUnion = queryBases.IndexOf(srcUnionSubQuery);
				// Dropping a button on itself changes nothing.
				if (srcUnionSubQuery == _unionSubQuery)
				{
					base.OnDragDrop(drgevent);
					return;
				}

				// The source comes from later in the flattened order, so it is inserted before the
				// target. A target at position 0 first takes the source's operator, because the
				// source will stand ahead of it.
				if (indexOfDesctUnion < indexOfSourceUnion)
				{
					if (indexOfDesctUnion == 0)
						_unionSubQuery.UnionOperatorFull = srcUnionSubQuery.UnionOperatorFull;
					_unionSubQuery.InsertBefore(srcUnionSubQuery);
				}
				else
				{
					// Position 0 means the source is the root's first item, and the later target
					// means the root has a second item. That second item's operator goes to the
					// source before it moves after the target.
					if (indexOfSourceUnion == 0)
					{
                        QueryBase buf = srcUnionSubQuery.ParentQuery[1];
						srcUnionSubQuery.UnionOperatorFull = buf.UnionOperatorFull;
					}
					_unionSubQuery.InsertAfter(unionButton.UnionSubQuery);
				}
				// parentQuery was captured before the move, so this checks the group the source
				// left.
				if (parentQuery.Count == 0)
					parentQuery.Dispose();
			}
			else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				LeftBracket leftBracket = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
				UnionGroup parentQuery = leftBracket.Query;
				// The button is inside the dragged bracket's group, so the group's start moves
				// past this subquery. The group's operator passes to its first item, and the group
				// takes the operator of the item after the subquery, if one exists.
				if (leftBracket.Query == _unionSubQuery.ParentQuery)
				{
					leftBracket.Query[0].UnionOperatorFull = leftBracket.Query.UnionOperatorFull;
                    int idx = leftBracket.Query.IndexOf(_unionSubQuery);
				    if (leftBracket.Query.Count > (idx + 1))
				    {
				        QueryBase buf = leftBracket.Query[idx + 1];
				        leftBracket.Query.UnionOperatorFull = buf.UnionOperatorFull;

				    }
                    leftBracket.Query.RemoveFromBegin(_unionSubQuery);
				}
				else
				{
					// The group now starts at this subquery: its old first item (if any) takes the
					// group's operator, and the group takes the subquery's operator.
					if (leftBracket.Query.Count > 0)
						leftBracket.Query[0].UnionOperatorFull = leftBracket.Query.UnionOperatorFull;
					leftBracket.Query.AddToBegin(_unionSubQuery);
					leftBracket.Query.UnionOperatorFull = _unionSubQuery.UnionOperatorFull;
				}
				if (parentQuery.Count == 0)
					parentQuery.Dispose();
			}
			else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
			{
				RightBracket rightBracket = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
				UnionGroup parentQuery = rightBracket.Query;
				// Same choice for the closing bracket: shrink the group if the button is inside
				// it, otherwise extend the group to end at this subquery.
				if (rightBracket.Query == _unionSubQuery.ParentQuery)
				{
					rightBracket.Query.RemoveFromEnd(_unionSubQuery);
				}
				else
				{
					rightBracket.Query.AddToEnd(_unionSubQuery);
				}
				if (parentQuery.Count == 0)
					parentQuery.Dispose();
			}
			base.OnDragDrop(drgevent);
		}

		/// <summary>
		/// <see cref="Control.OnDragOver(DragEventArgs)"/>
		/// </summary>
		/// <param name="drgevent"></param>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			// Drops are refused unless one of the cases below allows a move.
			drgevent.Effect = DragDropEffects.None;

			if (drgevent.Data.GetDataPresent(typeof(UnionButton)))
			{
				drgevent.Effect = DragDropEffects.Move;
			}
			else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				LeftBracket leftBracket = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
				// A left bracket is accepted over a button inside its group, or over a button that
				// comes before the group in the same parent. For example, in parent [A, G[B]], G's
				// left bracket may be dropped on A (index 0 < 1).
				if (leftBracket.Query == _unionSubQuery.ParentQuery || (leftBracket.Query.ParentQuery == _unionSubQuery.ParentQuery && _unionSubQuery.ParentQuery.Items.IndexOf(_unionSubQuery) < _unionSubQuery.ParentQuery.Items.IndexOf(leftBracket.Query)))
					drgevent.Effect = DragDropEffects.Move;
			}
			else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
			{
				RightBracket rightBracket = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
				// Mirror of the left-bracket rule: the sibling group must come before the button.
				if (rightBracket.Query == _unionSubQuery.ParentQuery || (rightBracket.Query.ParentQuery == _unionSubQuery.ParentQuery && _unionSubQuery.ParentQuery.Items.IndexOf(_unionSubQuery) > _unionSubQuery.ParentQuery.Items.IndexOf(rightBracket.Query)))
					drgevent.Effect = DragDropEffects.Move;
			}

			base.OnDragOver(drgevent);
		}

		/// <summary>
		/// <see cref="Control.OnMouseDown(MouseEventArgs)"/>
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			// Checking on press is what lets OnMouseMove's Checked test pass and start a drag.
			Checked = true;
			_mouseDownPoint.X = mevent.X;
			_mouseDownPoint.Y = mevent.Y;
	
			base.OnMouseDown(mevent);
		}

		/// <summary>
		/// <see cref="Control.OnMouseMove(MouseEventArgs)"/>
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			// A drag starts when the left button is held and the pointer has moved more than 4
			// pixels on either axis; for example, pressing at (10,10) and moving to (15,10) gives
			// 5 > 4.
			if (_mouseDownPoint.X != -10 && Checked && mevent.Button == MouseButtons.Left)
			{
				if (Math.Abs(mevent.X - _mouseDownPoint.X) > 4 || Math.Abs(mevent.Y - _mouseDownPoint.Y) > 4)
					DoDragDrop(this, DragDropEffects.Move);
			}
	
			base.OnMouseMove(mevent);
		}

		/// <summary>
		/// <see cref="Control.OnMouseUp(MouseEventArgs)"/>
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			_mouseDownPoint.X = -10;

			// Right-click shows the subquery's menu at the cursor and skips base.OnMouseUp.
			if (mevent.Button == MouseButtons.Right) 
			{
				ICustomContextMenu menu = GetPopupMenu();
				_unionSubQuery.QueryBuilder.ShowContextMenu(menu, this, _unionSubQuery, PointToClient(Cursor.Position));
				return;
			}

			base.OnMouseUp(mevent);
		}

        public Control GetControl()
        {
            return this;
        }

        private ICustomContextMenu GetPopupMenu()
		{
            return _unionSubQuery.GetPopupMenu();
		}

        bool IUnionButton.Checked
        {
            get
            {
                return base.Checked;
            }
            set
            {
                base.Checked = value;
            }
        }
    }

	/// <summary>
	/// Base class for LeftBracket and RightBracket visual elements
	/// </summary>
	[ToolboxItem(false)]
	public class Bracket : Label
	{
		private readonly UnionGroup _query;

		/// <summary>
		/// Associated UnionGroup object
		/// </summary>
		public UnionGroup Query
		{
			get
			{
				return _query;
			}
		}

		/// <summary>
		/// Rectangle around the press point inside which moves don't start a drag; Empty when no
		/// press is in progress.
		/// </summary>
		private System.Drawing.Rectangle DragBox;

		/// <summary>
		/// Create
		/// </summary>
		/// <param name="query">Associated UnionGroup object</param>
		public Bracket(UnionGroup query)
		{
			_query = query;
            Size = MinimumSize = new Size(10, 24);
		    Margin = new Padding(0);
            Padding = new Padding(0);
            TextAlign = ContentAlignment.MiddleLeft;
            AllowDrop = true;
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.FixedWidth|ControlStyles.FixedHeight, true);
            SetStyle(ControlStyles.StandardClick, false);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Size dragSize = SystemInformation.DragSize;
			// Centred on the press point. For example, with a 4x4 DragSize, a press at (5,12)
			// gives the box (3,10,4,4).
			DragBox = new System.Drawing.Rectangle(new System.Drawing.Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);

			base.OnMouseDown(e);
		}

		/// <summary>
		/// <see cref="Control.OnMouseUp(MouseEventArgs)"/>
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Cleared so that later moves without a new press can't start a drag.
			DragBox = System.Drawing.Rectangle.Empty;
			
			base.OnMouseUp(e);
		}

		/// <summary>
		/// <see cref="Control.OnMouseMove(MouseEventArgs)"/>
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				// A drag starts only once the pointer leaves the box while the left button is
				// held.
				if (DragBox != System.Drawing.Rectangle.Empty && !DragBox.Contains(e.X, e.Y))
					DoDragDrop(this, DragDropEffects.Move);
			}

			base.OnMouseMove(e);
		}

		/// <summary>
		/// Context menu builder
		/// <seealso cref="QueryBase.GetPopupMenu"/>
		/// </summary>
		/// <returns>Populated ContextMenu/ToolStripMenu object</returns>
		protected virtual ICustomContextMenu GetPopupMenu()
		{
			return _query.GetPopupMenu();
		}
	}
}
