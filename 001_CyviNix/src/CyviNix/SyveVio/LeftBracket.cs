/*
 * Implements the "(" and ")" marks that bound a union group in the union navigation bar, letting
 * the user reshape groups by drag and drop or through a right-click menu. Each bracket holds its
 * group in m_Query. OnDragOver decides whether a dragged bracket or union button may land here.
 * OnDragDrop turns the drop into one of the group's batch moves (InsertQueryBefore,
 * InsertQueryAfterSkipThis and their Internal forms), or into a direct reparent followed by
 * Helpers.IListMove for a single subquery.
 */
namespace CyviNix.SyveVio
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	/// <summary>
	/// Represents left bracket object
	/// </summary>
	[ToolboxItem(false)]
	internal class LeftBracket : Bracket
	{
		public LeftBracket(UnionGroup q) : base(q)
		{
			Text = "(";
		}
		
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// A right click shows the group's left-bracket menu at the cursor, converted to this
			// control's coordinates, and returns so the base handler does not also see it.
			if (e.Button == MouseButtons.Right)
			{
				GetPopupMenu().Show(this, PointToClient(Control.MousePosition));
				return;
			}
			
			base.OnMouseUp(e);
		}
		
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			// Starts at None so any payload not matched below is refused.
			drgevent.Effect = DragDropEffects.None;
			if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				LeftBracket b = (LeftBracket) drgevent.Data.GetData(typeof(LeftBracket));
				// Accepted for this bracket itself or for the left bracket of a later sibling in
				// the same parent; dropping it here makes that group reach back over this one.
				if (b == this || 
                     ((b.m_Query.ParentQuery == m_Query.ParentQuery) && 
                      (m_Query.ParentQuery.m_QueryList.IndexOf(m_Query) < m_Query.ParentQuery.m_QueryList.IndexOf(b.m_Query))) )
				{
					drgevent.Effect = DragDropEffects.Move;
				}
			}
			else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
			{
				RightBracket b = (RightBracket) drgevent.Data.GetData(typeof(RightBracket));
				// A right bracket is accepted only from the enclosing group.
				if (b.m_Query == m_Query.ParentQuery)
				{
					drgevent.Effect = DragDropEffects.Move;
				}
			}
			else if (drgevent.Data.GetDataPresent(typeof(UnionButton)))
			{
				drgevent.Effect = DragDropEffects.Move;
			}

			base.OnDragOver(drgevent);
		}
		
		protected override ContextMenu GetPopupMenu()
		{
			return m_Query.LeftBracketPopupMenu();
		}
		
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			// The dragged subquery is placed by comparing positions in the flattened order that
			// BuildArray builds from the root. If this group comes first, the subquery goes just
			// before the group in the parent; otherwise it becomes the group's first member.
			if (drgevent.Data.GetDataPresent(typeof(UnionButton)))
			{
				// Move
				ArrayList vl = new ArrayList();
				UnionButton Button = (UnionButton )drgevent.Data.GetData(typeof(UnionButton));
                ((UnionNavBar) Parent).BuildArray(vl, (UnionGroup)m_Query.RootQuery);

				int CurIndex = vl.IndexOf(m_Query);
				int NewIndex = vl.IndexOf(Button.m_UnionSubQuery);
				if (CurIndex < NewIndex)
				{
					m_Query.InsertQueryBeforeSkipThis(Button.m_UnionSubQuery);
				}
				else
				{
					// Reparenting appends it to the end of this group's list, so it is then moved
					// to index 0.
					Button.m_UnionSubQuery.ParentQuery = m_Query;
					CurIndex = m_Query.m_QueryList.IndexOf(Button.m_UnionSubQuery);
					Helpers.IListMove(m_Query.m_QueryList, CurIndex, 0);
					if (m_Query.RootQuery != null)
						m_Query.RootQuery.QueryPage.m_UnionNavbar.Realign();
				}
			}
			else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				LeftBracket b = (LeftBracket) drgevent.Data.GetData(typeof(LeftBracket));
				if (b == this)
                    return;
                // The enclosing group's left bracket moves forward, because its leading members up
                // to and including this group leave it. A sibling's left bracket moves back,
                // because that group absorbs earlier siblings down to this group.
                if (b.m_Query == m_Query.ParentQuery)
					b.m_Query.InsertQueryBeforeInternal(m_Query);
				else
					b.m_Query.InsertQueryBefore(m_Query);
			}
			else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
			{
				RightBracket b = (RightBracket) drgevent.Data.GetData(typeof(RightBracket));
				// The enclosing group's right bracket pulls back, because its members from the
				// last one through this group move out after it. Another group's right bracket
				// extends that group through this one.
				if (b.m_Query == m_Query.ParentQuery)
					b.m_Query.InsertQueryAfterSkipThisInternal(m_Query);
				else
					b.m_Query.InsertQueryAfterSkipThis(m_Query);
			}

			base.OnDragDrop(drgevent);

		}
    }
	
	/// <summary>
	/// Represents right bracket object
	/// </summary>
	[ToolboxItem(false)]
	internal class RightBracket: Bracket
	{
		public RightBracket(UnionGroup q) : base(q)
		{
			Text = ")";
		}
		
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				GetPopupMenu().Show(this, PointToClient(Control.MousePosition));
				return;
			}
			
			base.OnMouseUp(e);

		}
		
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			drgevent.Effect = DragDropEffects.None;
			// This mirrors the left bracket check. A sibling's right bracket qualifies when that
			// sibling is earlier in the same parent list.
			if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
			{
				RightBracket b = (RightBracket) drgevent.Data.GetData(typeof(RightBracket));
				if (b == this || 
                     ((b.m_Query.ParentQuery == m_Query.ParentQuery) && 
                      (m_Query.ParentQuery.m_QueryList.IndexOf(m_Query) > m_Query.ParentQuery.m_QueryList.IndexOf(b.m_Query))) 
                    )
				{
					drgevent.Effect = DragDropEffects.Move;
				}
			}
			else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				LeftBracket b = (LeftBracket) drgevent.Data.GetData(typeof(LeftBracket));
				if (b.m_Query == m_Query.ParentQuery)
				{
					drgevent.Effect = DragDropEffects.Move;
				}
			}
			else if (drgevent.Data.GetDataPresent(typeof(UnionButton)))
			{
				drgevent.Effect = DragDropEffects.Move;
			}

			base.OnDragOver(drgevent);
		}
		
		protected override ContextMenu GetPopupMenu()
		{
			return m_Query.RightBracketPopupMenu();
		}
		
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			if (drgevent.Data.GetDataPresent(typeof(UnionButton)))
			{
				// Move
				ArrayList vl = new ArrayList();
				UnionButton Button = (UnionButton )drgevent.Data.GetData(typeof(UnionButton));

                ((UnionNavBar)Parent).BuildArray(vl, (UnionGroup)m_Query.RootQuery);
				int RightBracketIndex, LastQueryIndex;
                ((UnionNavBar)Parent).BuildArray(vl, m_Query, out RightBracketIndex, out LastQueryIndex);
				// RightBracketIndex is reused for the dragged subquery's position in vl. If that
				// lies past LastQueryIndex, the subquery becomes the group's last member;
				// otherwise InsertQueryAfter puts it right after the group.
				RightBracketIndex = vl.IndexOf(Button.m_UnionSubQuery);
				if (LastQueryIndex < RightBracketIndex)
				{
					// Move From UnionSubQuery outside group to group end
					Button.m_UnionSubQuery.ParentQuery = m_Query;
					LastQueryIndex = m_Query.m_QueryList.IndexOf(Button.m_UnionSubQuery);
					Helpers.IListMove(m_Query.m_QueryList, LastQueryIndex, m_Query.m_QueryList.Count - 1);
					if (m_Query.RootQuery != null)
						m_Query.RootQuery.QueryPage.m_UnionNavbar.Realign();
				}
				else
				{
					m_Query.InsertQueryAfter(Button.m_UnionSubQuery);
				}
			}
			else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				LeftBracket b = (LeftBracket) drgevent.Data.GetData(typeof(LeftBracket));
				// Same handling as a left bracket dropped on a left bracket.
				if (b.m_Query == m_Query.ParentQuery)
					b.m_Query.InsertQueryBeforeInternal(m_Query);
				else
					b.m_Query.InsertQueryBefore(m_Query);
			}
			else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
			{
				RightBracket b = (RightBracket) drgevent.Data.GetData(typeof(RightBracket));
				if (b == this)
                    return;
                if (b.m_Query == m_Query.ParentQuery)
					b.m_Query.InsertQueryAfterSkipThisInternal(m_Query);
				else
					b.m_Query.InsertQueryAfterSkipThis(m_Query);
			}

			base.OnDragDrop(drgevent);

		}
	}
}
