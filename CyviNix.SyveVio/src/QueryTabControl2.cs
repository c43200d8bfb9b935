/*
 * A tab control with one page per query; selecting a page makes its query the owner query
 * builder's active subquery. Right-clicking a CTE tab opens a menu to delete or rename that CTE.
 * An owner-drawn tooltip sizes and paints an overview of the data sources of the hovered tab's
 * active union subquery. tipPoint records where the tip popped up, and the tip is hidden when the
 * mouse leaves or moves more than 20 pixels from that point.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

[ToolboxItem(false)]
internal class QueryTabControl2 : System.Windows.Forms.TabControl, ICustomTabControl
{
	private QueryBuilder qb;
	/// <summary>
	/// Client point where the tooltip last popped up; Point.Empty means no tip is being tracked.
	/// </summary>
	private Point tipPoint = Point.Empty;
	private readonly System.Windows.Forms.ToolTip tooltip;

	public QueryBuilder OwnerQueryBuilder
	{
		get { return qb; }
		set { qb = value; }
	}

	public QueryTabControl2(QueryBuilder AQueryBuilder)
	{
		qb = AQueryBuilder;

		tooltip = new System.Windows.Forms.ToolTip();
		tooltip.AutomaticDelay = 300;
		tooltip.InitialDelay = 300;
		tooltip.ReshowDelay = 10;
		tooltip.ShowAlways = true;
		// With OwnerDraw set, Tooltip_Popup supplies the size and Tooltip_Draw paints the content.
		tooltip.OwnerDraw = true;

		tooltip.SetToolTip(this, "");
		tooltip.Draw += Tooltip_Draw;
		tooltip.Popup += Tooltip_Popup;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			tooltip.Draw -= Tooltip_Draw;
			tooltip.Popup -= Tooltip_Popup;
		}
		base.Dispose(disposing);
	}

	#region ICustomTabControl
	Control ICustomTabControl.GetControl()
	{
		return this;
	}

	IQueryTabPage ICustomTabControl.SelectedTab
	{
		get
		{
			return (IQueryTabPage)SelectedTab;
		}
		set
		{
			SelectedTab = (TabPage)value;
		}
	}

	TabAppearance ICustomTabControl.TabsAppearance
	{
		set
		{
			Appearance = value;
		}
		get
		{
			return Appearance;
		}
	}
	#endregion

	protected override void OnSelectedIndexChanged(EventArgs e)
	{
		int i = SelectedIndex;
		int count = TabPages.Count;
		// An index past the last page makes the control select the first page instead of notifying
		// the query builder.
		if (i >= count)
		{
			SelectTab(0);
			return;
		}

		((ICustomTabControl)this).OnSelectedTabChanged();

		base.OnSelectedIndexChanged(e);
	}

	void ICustomTabControl.OnSelectedTabChanged()
	{
		if (OwnerQueryBuilder == null)
			return;

		if (SelectedTab == null)
			return;

		OwnerQueryBuilder.ActiveSubQuery = ((IQueryTabPage)SelectedTab).Query;
	}

	void ICustomTabControl.AddPage(IQueryTabPage page)
	{
		TabPages.Add((TabPage)page);

		// Picks an ImageList index by query kind: 0 for the main query, 2 for a derived table, 3
		// for a CTE and 1 for any other subquery.
		if (page.Query.IsMainQuery)
			TabPages[TabPages.Count - 1].ImageIndex = 0;
		else
			if (page.Query.IsSubQueryDerivedTable())
				TabPages[TabPages.Count - 1].ImageIndex = 2;
			else
				if (page.Query.IsSubQueryCTE())
					TabPages[TabPages.Count - 1].ImageIndex = 3;
				else
					TabPages[TabPages.Count - 1].ImageIndex = 1;
	}

	/// <summary>
	/// Swaps two pages, so the page that held the target index moves to the old index; for pages A,
	/// B, C, SetPageIndex(C, 0) gives C, B, A.
	/// </summary>
	void ICustomTabControl.SetPageIndex(IQueryTabPage page, int index)
	{
		int oldindex = TabPages.IndexOf((TabPage)page);
		if (oldindex != index)
		{
			TabPage o = TabPages[index];
			TabPages[index] = (TabPage)page;
			TabPages[oldindex] = o;
		}
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		switch (e.Button)
		{
			case MouseButtons.Right:
				// Hit test on the tab strip; -1 means no tab is under the cursor.
				int tabIndex = -1;
				for (int i = 0; i < TabPages.Count; i++)
				{
					Rectangle rect = GetTabRect(i);
					if (rect.Contains(e.Location))
					{
						tabIndex = i;
						break;
					}
				}

				// tabIndex > 0 rules out both a miss and the first tab. The clicked index travels
				// as each menu item's tag so the handlers know which page to act on.
				if (tabIndex > 0 && ((IQueryTabPage)TabPages[tabIndex]).Query.IsSubQueryCTE())
				{
					ICustomContextMenu menu = ControlFactory.GetCustomContextMenu();

					menu.AddItem(Helpers.Localizer.GetString(Helpers.Localizer.Placeholder.strDeleteCTE, Constants.strDeleteCTE), Delete_Click, false, true, null, tabIndex);
					menu.AddItem(Helpers.Localizer.GetString(Helpers.Localizer.Placeholder.strRenameCTE, Constants.strRenameCTE), Rename_Click, false, true, null, tabIndex);

					qb.ShowContextMenu(menu, this, ((IQueryTabPage)SelectedTab).Query, PointToClient(MousePosition));
				}
				break;
		}

		base.OnMouseUp(e);
	}

	private void Delete_Click(object sender, EventArgs e)
	{
		// The WITH clause comes from the root query, and the CTE item comes from the clicked page.
		// BeginUpdate and EndUpdate bracket the removal and the recursive notification, and the
		// finally block ends the update even if either call throws.
		SQLWithClause withClause = qb.Query.SubQueryAST.WithClause;

		int index = (int)((CyviNix.SyveVio.ICustomMenuItem)sender).Tag;
		SQLWithClauseItem withClauseItem = ((IQueryTabPage)TabPages[index]).Query.cteItem;

		if (MessageBox.Show(Helpers.Localizer.GetString(Helpers.Localizer.Placeholder.strIfYouDeleteTheCTE, Constants.strIfYouDeleteTheCTE), Helpers.Localizer.GetString(Helpers.Localizer.Placeholder.strDeleteCTE, Constants.strDeleteCTE), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
		{
			qb.BeginUpdate();
			try
			{
				withClause.Remove(withClauseItem);

				qb.Query.NotifySQLUpdatedRecursive();
			}
			finally
			{
				qb.EndUpdate();
			}
		}
	}

	private void Rename_Click(object sender, EventArgs e)
	{
		int index = (int)((CyviNix.SyveVio.ICustomMenuItem)sender).Tag;
		SQLWithClauseItem withItem = ((IQueryTabPage)TabPages[index]).Query.cteItem;
		string name = withItem.Name.Token;

		// Handlers of OnCteTabRenaming can set CancelEdit to stop the rename before the user is
		// prompted.
		bool CancelEdit = false;
		qb.OnCteTabRenaming(((IQueryTabPage)TabPages[index]).Query, ref CancelEdit);

		if (CancelEdit)
			return;
		
		if (Helpers.InputBox(Helpers.Localizer.GetString(Helpers.Localizer.Placeholder.strEnterNewName, Constants.strEnterNewName), Helpers.Localizer.GetString(Helpers.Localizer.Placeholder.strRenameCTE, Constants.strRenameCTE), ref name) != DialogResult.OK)
			return;

		// The entered name becomes an identifier, quoted where needed. It is disposed after the
		// rename and the renamed notification, whether or not they throw.
		AstTokenIdentifier newName = withItem.SQLContext.ParseIdentifierQuoteIfNeed(name);
		try
		{
			((IQueryTabPage)TabPages[index]).Query.RenameCTE(newName);
			qb.OnCteTabRenamed(((IQueryTabPage)TabPages[index]).Query);
		}
		finally
		{
			newName.Dispose();
		}
	}

	private void Tooltip_Popup(object sender, PopupEventArgs e)
	{
		// Sizes the tip for the tab under the cursor; if no tab is hit, the size is left
		// unchanged.
		Point point = PointToClient(MousePosition);
		tipPoint = point;

		for (int index = 0; index < TabCount; index++)
		{
			Rectangle rect = GetTabRect(index);
			if (rect.Contains(point))
			{
				UnionSubQuery page = ((IQueryTabPage)TabPages[index]).Query.ActiveUnionSubquery;
				e.ToolTipSize = DesignPaneOverview.CalcSize(page);
				break;
			}
		}
	}

	private void Tooltip_Draw(object sender, DrawToolTipEventArgs e)
	{
		e.DrawBackground();
		e.DrawBorder();

		// Repeats the hit test at the current mouse position, because the tab shown in the tip is
		// not kept from Popup.
		Point point = PointToClient(MousePosition);

		for (int index = 0; index < TabCount; index++)
		{
			Rectangle rect = GetTabRect(index);
			if (rect.Contains(point))
			{
				UnionSubQuery page = ((IQueryTabPage)TabPages[index]).Query.ActiveUnionSubquery;

				DesignPaneOverview.PaintDataSources(e.Graphics, page);
				break;
			}
		}
	}

	protected override void OnMouseLeave(EventArgs e)
	{
		base.OnMouseLeave(e);

		tipPoint = Point.Empty;

		tooltip.Hide(this);
	}

	protected override void OnMouseMove(MouseEventArgs e)
	{
		if (!tipPoint.IsEmpty)
		{
			// Hides the tip once the cursor is more than 20 pixels away on either axis: a popup at
			// (100, 10) and the mouse at (125, 12) differ by (-25, -2), so the tip hides.
			Point p = tipPoint - (Size)e.Location;

			if (Math.Abs(p.X) > 20 || Math.Abs(p.Y) > 20)
			{
				tipPoint = Point.Empty;

				tooltip.Hide(this);
			}
		}

		base.OnMouseMove(e);
	}

	#region ICustomTabControl
	int ICustomTabControl.SelectedIndex
	{
		get
		{
			return SelectedIndex;
		}
		set
		{
			SelectedIndex = value;
		}
	}

	ImageList ICustomTabControl.ImageList
	{
		get
		{
			return ImageList;
		}
		set
		{
			ImageList = value;
		}
	}
	#endregion
}
}
