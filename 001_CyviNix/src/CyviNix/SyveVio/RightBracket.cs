/*
 * Closing-bracket control of a union group in the query navigation bar, used as a drag-and-drop
 * target for regrouping. A right click fills the group's bracket menu and shows it at the cursor.
 * OnDragOver decides which dragged objects may be dropped here, and OnDragDrop then moves a
 * subquery, a left bracket or a right bracket. After each move, a union group left with no items
 * is disposed.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace CyviNix.SyveVio
{
	[
	 System.ComponentModel.ToolboxItem(false)
	]
	public class RightBracket : Bracket
	{
        public RightBracket(UnionGroup q) : base(q)
		{
			Image = Properties.Resources.rjs;
			ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// Only the right button opens the menu, at the screen cursor position converted to this
		/// control's client coordinates; other buttons go to the base handler.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				GetPopupMenu();
				Query.QueryBuilder.PopupMenuPopup(this, Query, PointToClient(Control.MousePosition));
			}else
				base.OnMouseUp(e);
		}

		/// <summary>
		/// The effect starts as None, so anything not matched below is refused.
		/// </summary>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			drgevent.Effect = DragDropEffects.None;
			if(drgevent.Data.GetDataPresent(typeof(RightBracket)))
			{
				RightBracket bracket = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
				// Another right bracket is accepted only if it is in the same parent group as this
				// one and its group comes earlier in that parent's items.
				if(bracket == this || (bracket.Query.ParentQuery == Query.ParentQuery && Query.ParentQuery.Items.IndexOf(Query) > Query.ParentQuery.Items.IndexOf(bracket.Query)))
					drgevent.Effect = DragDropEffects.Move;
			}else if(drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				LeftBracket bracket = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
				if(bracket.Query == Query.ParentQuery)
					drgevent.Effect = DragDropEffects.Move;
			}else if(drgevent.Data.GetDataPresent("NodesToQuery") || drgevent.Data.GetDataPresent("DisplayedItemToQuery"))
				drgevent.Effect = DragDropEffects.Move;
			
			base.OnDragOver(drgevent);
		}
		protected override ContextMenu GetPopupMenu()
		{
			return Query.RightBracketPopupMenu();
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			if(drgevent.Data.GetDataPresent("NodesToQuery") || drgevent.Data.GetDataPresent("DisplayedItemToQuery"))
			{
				// Only one of the two formats may be present, so the second lookup covers drags
				// that carry only the displayed-item format.
				IUnionButton button = (IUnionButton)drgevent.Data.GetData("NodesToQuery");
				
				if(button == null)
					button = (IUnionButton)drgevent.Data.GetData("DisplayedItemToQuery");

				UnionSubQuery sq = button.UnionSubQuery;
				// Kept because the subquery's parent changes below, and the old group may then be
				// empty.
				UnionGroup lastGroup = sq.ParentQuery;

				ArrayList list = new ArrayList();

				((UnionNavBar)Parent).BuildList(list, Query.RootQuery);

				int sqIndex, queryIndex;

				((UnionNavBar)Parent).GetNavObjectIndexes(list, Query, out sqIndex, out queryIndex);

				// The subquery's own position in the flattened list replaces the index returned
				// above.
				sqIndex = list.IndexOf(sq);

				// If this group comes before the subquery in the flattened list, the subquery
				// joins this group and is moved to its last position. Otherwise it is inserted
				// after this group.
				if(queryIndex < sqIndex)
				{
					sq.ParentQuery = Query;
					queryIndex = Query.Items.IndexOf(sq);
					Helpers.MoveItemsBetweenPos(Query.Items, queryIndex, Query.Items.Count - 1);
					if (Query.RootQuery != null)
						Query.RootQuery.QueryPage.UnionNavBar.ReAlign();
				}
				else
				{
					Query.InsertAfter(sq);
				}

                if (lastGroup.Count == 0)
	                lastGroup.Dispose();
			}
			else if(drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				LeftBracket bracket = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
				UnionGroup rootGroup = bracket.Query;
				if(rootGroup == Query.ParentQuery)
					rootGroup.RemoveFromBegin(Query);
				else
					bracket.Query.AddToBegin(Query);

                if (rootGroup.Count == 0)
	                rootGroup.Dispose();
            }
            else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
            {
                RightBracket bracket = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
                UnionGroup fromGroup = bracket.Query;
                // Dropping a bracket onto itself returns early, so the base drop handler does not
                // run.
                if (bracket == this)
                    return;

                if (fromGroup == Query.ParentQuery)
                    fromGroup.RemoveFromEnd(Query);
                else
                    fromGroup.AddToEnd(Query);

                if (fromGroup.Count == 0)
	                fromGroup.Dispose();
            }

            base.OnDragDrop(drgevent);
		}
	}
}
