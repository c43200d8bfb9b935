/*
 * Shows union subqueries and bracketed groups of subqueries as 24-pixel buttons in a navigation
 * bar and lets the user regroup them by drag and drop. A UnionButton stands for one subquery, and
 * a LeftBracket stands for the start of a UnionGroup, with its base behavior coming from Bracket.
 * Each drag-over handler sets Move for the drops that its matching drop handler applies. The drop
 * handlers move subqueries or groups within the root query, copy union operators between the items
 * and groups that change places, and dispose any group left with no items.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
using CyviNix.SyveVio.Properties;
namespace CyviNix.SyveVio
{
	[ToolboxItem(false)]
	public sealed class UnionButton : RadioButton, CyviNix.SyveVio.IUnionButton
	{
		/// <summary>
		/// Mouse-down position for drag detection; OnMouseUp sets X to -10 so that later mouse
		/// moves start no drag until the next press.
		/// </summary>
		private Point dragStartPoint;
		private readonly UnionSubQuery subQuery;
		public UnionSubQuery UnionSubQuery
		{
			get { return this.subQuery; }
		}
		public UnionButton(UnionSubQuery unionSubQuery)
		{
			this.subQuery = unionSubQuery;
			
			// Button appearance with Selectable off and TabStop false makes a clickable toggle
			// that never takes keyboard focus; AllowDrop lets other buttons and brackets be
			// dropped on it.
			this.Appearance = Appearance.Button;
			this.MinimumSize = this.Size = new Size(24, 24);
			this.Margin = new Padding(0);
			this.Padding = new Padding(0);
			this.AllowDrop = true;
			this.UseVisualStyleBackColor = true;
			this.TabStop = false;
			this.Image = (Image) Resources.rjp;
			this.ImageAlign = ContentAlignment.MiddleCenter;
			this.SetStyle(ControlStyles.Selectable, false);
			this.SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, true);
			// Turning these styles on makes OnClick and OnDoubleClick fire, and those handlers
			// select and edit the subquery.
			base.SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
		}
		protected override void OnClick(EventArgs e)
		{
			// Clicking makes this subquery the root query's active union subquery.
			this.subQuery.RootQuery.ActiveUnionSubquery = this.subQuery;
			base.OnClick(e);
		}
		protected override void OnDoubleClick(EventArgs e)
		{
			this.subQuery.OnEditPropsEvent(this, EventArgs.Empty);
			base.OnDoubleClick(e);
		}
		
		/// <summary>
		/// Drops are told apart by data type: another UnionButton reorders subqueries, a
		/// LeftBracket or RightBracket moves a group boundary, and any other data only reaches the
		/// base handler.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			if (drgevent.Data.GetDataPresent(typeof (UnionButton)))
			{
                System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
				UnionButton unionButton = (UnionButton) drgevent.Data.GetData(typeof (UnionButton));
				
				// Captured before the move so that the dragged item's old group can be checked for
				// emptiness afterwards.
				UnionSubQuery unionSubQuery = unionButton.UnionSubQuery;
				
				UnionGroup parentQuery = unionSubQuery.ParentQuery;
				
				((UnionNavBar) this.Parent).BuildList(arrayList, this.subQuery.RootQuery);
				
				// Positions in the list that BuildList fills for the whole root query decide
				// whether the dragged item goes before or after this one.
				int num = arrayList.IndexOf(this.subQuery);
				
				int num2 = arrayList.IndexOf(unionSubQuery);
				if (unionSubQuery == this.subQuery)
				{
					base.OnDragDrop(drgevent);
					return;
				}
				if (num < num2)
				{
					
					// If the target is first, it takes the dragged item's operator before that
					// item is placed ahead of it.
					if (num == 0)
					{
						this.subQuery.UnionOperatorFull = unionSubQuery.UnionOperatorFull;
					}
					this.subQuery.InsertBefore(unionSubQuery);
				}
				else
				{
					
					// Example: in list A, B, C, dropping A on C gives num 2 and num2 0, so A takes
					// B's operator (its group's item at index 1) and is then inserted after C.
					if (num2 == 0)
					{
                        QueryBase queryBase = unionSubQuery.ParentQuery[1];
						unionSubQuery.UnionOperatorFull = queryBase.UnionOperatorFull;
					}
					this.subQuery.InsertAfter(unionButton.UnionSubQuery);
				}
				
				if (parentQuery.Count == 0)
				{
					parentQuery.Dispose();
				}
			}
			else
			{
				
				if (drgevent.Data.GetDataPresent(typeof (LeftBracket)))
				{
					
					LeftBracket leftBracket = (LeftBracket) drgevent.Data.GetData(typeof (LeftBracket));
					
					UnionGroup query = leftBracket.Query;
					
					// The bracket's group already contains this subquery, so it is removed from
					// the front. The old first item takes the group's operator, and the group
					// takes the operator of the item after this subquery, if one exists.
					if (leftBracket.Query == this.subQuery.ParentQuery)
					{
                        QueryBase queryBase2 = leftBracket.Query[0];
						queryBase2.UnionOperatorFull = leftBracket.Query.UnionOperatorFull;
						
						int num3 = leftBracket.Query.IndexOf(this.subQuery);
						if (leftBracket.Query.Count > num3 + 1)
						{
                            QueryBase queryBase3 = leftBracket.Query[num3 + 1];
							leftBracket.Query.UnionOperatorFull = queryBase3.UnionOperatorFull;
						}
						leftBracket.Query.RemoveFromBegin(this.subQuery);
					}
					else
					{
						// Otherwise the subquery joins the front of the bracket's group: the
						// current first item takes the group's operator and the group takes the
						// subquery's operator.
						if (leftBracket.Query.Count > 0)
						{
                            QueryBase queryBase4 = leftBracket.Query[0];
							queryBase4.UnionOperatorFull = leftBracket.Query.UnionOperatorFull;
						}
						leftBracket.Query.AddToBegin(this.subQuery);
						leftBracket.Query.UnionOperatorFull = this.subQuery.UnionOperatorFull;
					}
					if (query.Count == 0)
					{
						query.Dispose();
					}
				}
				else
				{
					
					if (drgevent.Data.GetDataPresent(typeof (RightBracket)))
					{
						
						RightBracket rightBracket = (RightBracket) drgevent.Data.GetData(typeof (RightBracket));
						
						UnionGroup query2 = rightBracket.Query;
						
						// Same pattern at the end: a right bracket whose group holds this subquery
						// releases it from the end, and any other right bracket takes it in at the
						// end.
						if (rightBracket.Query == this.subQuery.ParentQuery)
						{
							rightBracket.Query.RemoveFromEnd(this.subQuery);
						}
						else
						{
							rightBracket.Query.AddToEnd(this.subQuery);
						}
						if (query2.Count == 0)
						{
							query2.Dispose();
						}
					}
				}
			}
			base.OnDragDrop(drgevent);
		}
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			drgevent.Effect = DragDropEffects.None;
			if (drgevent.Data.GetDataPresent(typeof (UnionButton)))
			{
				drgevent.Effect = DragDropEffects.Move;
			}
			else if (drgevent.Data.GetDataPresent(typeof (LeftBracket)))
			{
				LeftBracket leftBracket = (LeftBracket) drgevent.Data.GetData(typeof (LeftBracket));
				// A left bracket is accepted if its group is this subquery's parent (shrinking the
				// group), or if it shares that parent and this subquery comes before the bracket's
				// group there (extending the group left).
				if (leftBracket.Query == this.subQuery.ParentQuery || (leftBracket.Query.ParentQuery == this.subQuery.ParentQuery && this.subQuery.ParentQuery.Items.IndexOf(this.subQuery) < this.subQuery.ParentQuery.Items.IndexOf(leftBracket.Query)))
				{
					drgevent.Effect = DragDropEffects.Move;
				}
			}
			else
			{
				if (drgevent.Data.GetDataPresent(typeof (RightBracket)))
				{
					RightBracket rightBracket = (RightBracket) drgevent.Data.GetData(typeof (RightBracket));
					// Mirror of the left-bracket rule: the subquery must come after the bracket's
					// group for the group to extend right onto it.
					if (rightBracket.Query == this.subQuery.ParentQuery || (rightBracket.Query.ParentQuery == this.subQuery.ParentQuery && this.subQuery.ParentQuery.Items.IndexOf(this.subQuery) > this.subQuery.ParentQuery.Items.IndexOf(rightBracket.Query)))
					{
						drgevent.Effect = DragDropEffects.Move;
					}
				}
			}
			base.OnDragOver(drgevent);
		}
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			// Pressing checks the button and resets the drag origin, which also clears the -10 set
			// on mouse-up.
			this.Checked = true;
			this.dragStartPoint.X = mevent.X;
			this.dragStartPoint.Y = mevent.Y;
			base.OnMouseDown(mevent);
		}
		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			// A drag starts once the left button has moved more than 4 pixels on either axis, for
			// example a press at (10,10) then a move to (15,10); a move to (14,10) does not start
			// one.
			if (this.dragStartPoint.X != -10 && this.Checked && mevent.Button == MouseButtons.Left
				&& (Math.Abs(mevent.X - this.dragStartPoint.X) > 4 || Math.Abs(mevent.Y - this.dragStartPoint.Y) > 4))
			{
				this.DoDragDrop(this, DragDropEffects.Move);
			}
            base.OnMouseMove(mevent);
		}
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			this.dragStartPoint.X = -10;
			
			// A right click opens the subquery's popup menu at the cursor in client coordinates
			// and does not pass the event to the base handler.
			if (mevent.Button == MouseButtons.Right)
			{
				this.GetPopupMenu();
				this.subQuery.QueryBuilder.PopupMenuPopup(this, this.subQuery, this.PointToClient(MousePosition));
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
        /// <summary>
        /// Explicit interface member that reads and writes the RadioButton Checked state, so code
        /// holding only IUnionButton can select the button.
        /// </summary>
        bool IUnionButton.Checked {
            get {
                return Checked;
            }
            set {
                Checked = value;
            }
        }
		private ContextMenu GetPopupMenu()
		{
			return this.subQuery.GetPopupMenu();
		}
	}
	
	[ToolboxItem(false)]
	public sealed class LeftBracket : Bracket
	{
		public LeftBracket(UnionGroup q)
			: base(q)
		{
			this.Image = (Image) Resources.rjd;
			this.ImageAlign = ContentAlignment.MiddleCenter;
		}
		protected override void OnMouseUp(MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Right)
				{
					
					this.GetPopupMenu();
					
					this.Query.QueryBuilder.PopupMenuPopup(this, this.Query, this.PointToClient(MousePosition));
				}
				else
				{
					
					base.OnMouseUp(e);
				}
			}
        protected override void OnDragOver(DragEventArgs drgevent) {
			drgevent.Effect = DragDropEffects.None;
			if (drgevent.Data.GetDataPresent(typeof (LeftBracket)))
			{
				LeftBracket leftBracket = (LeftBracket) drgevent.Data.GetData(typeof (LeftBracket));
				// Accepted are the bracket itself, or a left bracket of a sibling group placed
				// after this group in the shared parent, which the drop then extends to start at
				// this group.
				if (leftBracket == this || (leftBracket.Query.ParentQuery == this.Query.ParentQuery && this.Query.ParentQuery.Items.IndexOf(this.Query) < this.Query.ParentQuery.Items.IndexOf(leftBracket.Query)))
				{
					drgevent.Effect = DragDropEffects.Move;
				}
			}
			else
			{
				if (drgevent.Data.GetDataPresent(typeof (RightBracket)))
				{
					RightBracket rightBracket = (RightBracket) drgevent.Data.GetData(typeof (RightBracket));
					// A right bracket is accepted only when it closes this group's parent;
					// dropping it releases this group from the parent's end.
					if (rightBracket.Query == this.Query.ParentQuery)
					{
						drgevent.Effect = DragDropEffects.Move;
					}
				}
				else
				{
					if (drgevent.Data.GetDataPresent(ResourceStrings.Decode("", 61091)) || drgevent.Data.GetDataPresent(ResourceStrings.Decode("", 62634)))
					{
						drgevent.Effect = DragDropEffects.Move;
					}
				}
			}
			base.OnDragOver(drgevent);
		}
        protected override ContextMenu GetPopupMenu() {
            return Query.LeftBracketPopupMenu();
        }
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			if (drgevent.Data.GetDataPresent(ResourceStrings.Decode("", 61091)) || drgevent.Data.GetDataPresent(ResourceStrings.Decode("", 62634)))
			{
				
				ArrayList arrayList = new ArrayList();
				// The union button may be stored under either of two formats; the second is read
				// when the first yields null.
				IUnionButton unionButton = (IUnionButton) drgevent.Data.GetData(ResourceStrings.Decode("", 61091));
				if (unionButton == null)
				{
					unionButton = (IUnionButton) drgevent.Data.GetData(ResourceStrings.Decode("", 62634));
				}
				
				UnionSubQuery unionSubQuery = unionButton.UnionSubQuery;
				
				UnionGroup parentQuery = unionSubQuery.ParentQuery;
				
				((UnionNavBar) this.Parent).BuildList(arrayList, this.Query.RootQuery);
				
				int num = arrayList.IndexOf(this.Query);
				
				int num2 = arrayList.IndexOf(unionSubQuery);
				// If this group comes earlier in the flattened list, the subquery is inserted
				// before the group. Otherwise it is moved into this group, and Helpers.oja is
				// called with its index and 0. The bar is then realigned if a root query exists.
				if (num < num2)
				{
					this.Query.InsertBefore(unionSubQuery);
				}
				else
				{
					unionSubQuery.ParentQuery = this.Query;
					
					num = this.Query.Items.IndexOf(unionSubQuery);
					Helpers.oja<QueryBase>(this.Query.Items, num, 0);
					if (this.Query.RootQuery != null)
					{
						this.Query.RootQuery.QueryPage.UnionNavBar.ReAlign();
					}
				}
				if (parentQuery.Count == 0)
				{
					parentQuery.Dispose();
				}
			}
			else
			{
				
				if (drgevent.Data.GetDataPresent(typeof (LeftBracket)))
				{
					
					LeftBracket leftBracket = (LeftBracket) drgevent.Data.GetData(typeof (LeftBracket));
					
					UnionGroup query = leftBracket.Query;
					
					// Dropping the bracket on itself does nothing and returns before the base drop
					// handler.
					if (leftBracket == this)
					{
						return;
					}
					// As with subqueries, a bracket of this group's parent gives this group up
					// from its front, and any other left bracket takes it in at its front.
					if (query == this.Query.ParentQuery)
					{
						query.RemoveFromBegin(this.Query);
					}
					else
					{
						query.AddToBegin(this.Query);
					}
					if (query.Count == 0)
					{
						query.Dispose();
					}
				}
				else
				{
					
					if (drgevent.Data.GetDataPresent(typeof (RightBracket)))
					{
						
						RightBracket rightBracket = (RightBracket) drgevent.Data.GetData(typeof (RightBracket));
						
						UnionGroup query2 = rightBracket.Query;
						
						if (query2 == this.Query.ParentQuery)
						{
							query2.RemoveFromEnd(this.Query);
						}
						else
						{
							query2.AddToEnd(this.Query);
						}
						if (query2.Count == 0)
						{
							query2.Dispose();
						}
					}
				}
			}
			base.OnDragDrop(drgevent);
		}
	}
}
