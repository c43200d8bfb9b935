/*
 * Shows a query builder's queries as tab pages and keeps the builder's active subquery in step
 * with the selected tab. Pages added through the interface get an image by query kind, and they
 * can be moved by swapping positions. Right-clicking a CTE tab other than the first builds a popup
 * menu through the builder. The delete and rename handlers read the clicked tab's index back from
 * the menu item's Tag.
 */
using System.Windows.Forms;

[System.ComponentModel.ToolboxItem(false)]
internal class QueryTabControl : System.Windows.Forms.TabControl, CyviNix.SyveVio.ICustomTabControl
{
	private CyviNix.SyveVio.QueryBuilder queryBuilder;

	public CyviNix.SyveVio.QueryBuilder QueryBuilder
	{
		get
		{
			return this.queryBuilder;
		}
		set
		{
			this.queryBuilder = value;
		}
	}

	public QueryTabControl(CyviNix.SyveVio.QueryBuilder queryBuilder)
	{
		this.queryBuilder = queryBuilder;
	}

	System.Windows.Forms.Control CyviNix.SyveVio.ICustomTabControl.GetControl()
	{
		return this;
	}

	CyviNix.SyveVio.IQueryTabPage CyviNix.SyveVio.ICustomTabControl.SelectedTab
	{
		get
		{
			return (CyviNix.SyveVio.IQueryTabPage)this.SelectedTab;
		}
		set
		{
			this.SelectedTab = (System.Windows.Forms.TabPage)value;
		}
	}

	System.Windows.Forms.TabAppearance CyviNix.SyveVio.ICustomTabControl.TabsAppearance
	{
		get
		{
			return this.Appearance;
		}
		set
		{
			this.Appearance = value;
		}
	}

	protected override void OnSelectedIndexChanged(System.EventArgs e)
	{
		int selectedIndex;
		int count;

		selectedIndex = this.SelectedIndex;
		count = TabPages.Count;
		// An index past the last page falls back to the first tab and returns, skipping both the
		// builder update and the base event for that pass.
		if( selectedIndex >= count )
		{
			SelectTab(0);
			return;
		}

		((CyviNix.SyveVio.ICustomTabControl)this).OnSelectedTabChanged();

		base.OnSelectedIndexChanged(e);
	}

	void CyviNix.SyveVio.ICustomTabControl.OnSelectedTabChanged()
	{
		// Nothing happens without a builder or a selected tab; otherwise the selected page must be
		// a QueryTabPage.
		if( QueryBuilder == null )
			return;

		if( this.SelectedTab == null )
			return;

		QueryBuilder.ActiveSubQuery = ((CyviNix.SyveVio.QueryTabPage)this.SelectedTab).Query;
	}

	void CyviNix.SyveVio.ICustomTabControl.AddPage(CyviNix.SyveVio.IQueryTabPage page)
	{
		TabPage tabPage;
		System.Windows.Forms.TabControl.TabPageCollection pages;

		pages = TabPages;
		tabPage = (TabPage)page;
		pages.Add(tabPage);

		// Checked in order: main query gets image 0, derived table 2, CTE 3, any other subquery 1;
		// the new page is last, hence Count - 1.
		if( page.Query.IsMainQuery )
		{
			TabPages[TabPages.Count - 1].ImageIndex = 0;
			return;
		}

		if( page.Query.IsSubQueryDerivedTable() )
		{
			TabPages[TabPages.Count - 1].ImageIndex = 2;
			return;
		}

		if( page.Query.IsSubQueryCTE() )
		{
			TabPages[TabPages.Count - 1].ImageIndex = 3;
			return;
		}

		TabPages[TabPages.Count - 1].ImageIndex = 1;
	}

	void CyviNix.SyveVio.ICustomTabControl.SetPageIndex(CyviNix.SyveVio.IQueryTabPage page, int index)
	{
		TabPage swapped;
		int currentIndex;

		// The pages swap places: moving the page at 3 to index 1 sends the former page at 1 to
		// slot 3.
		currentIndex = TabPages.IndexOf((TabPage)page);

		if( currentIndex != index )
		{
			swapped = TabPages[index];
			TabPages[index] = (TabPage)page;
			TabPages[currentIndex] = swapped;
		}
	}

	protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
	{
		System.Windows.Forms.MouseButtons button;
		int tabIndex;
		int index;
		int hitIndex;
		System.Drawing.Rectangle tabRect;

		button = e.Button;
		if( System.Windows.Forms.MouseButtons.Right == button )
		{
			// Stays -1 when the click lands outside every tab rectangle.
			hitIndex = -1;

			index = 0;
			while( index < TabPages.Count )
			{
				tabRect = GetTabRect(index);
				if( tabRect.Contains(e.Location) )
				{
					hitIndex = index;
					break;
				}

				++index;
			}

			tabIndex = hitIndex;

			// Both a miss (-1) and the first tab (0) are excluded here.
			if( (tabIndex > 0) && ((CyviNix.SyveVio.QueryTabPage)TabPages[tabIndex]).Query.IsSubQueryCTE() )
			{
				this.QueryBuilder.PopupMenuClear();

				this.QueryBuilder.PopupMenuAddItem(
					null,
					CyviNix.SyveVio.Helpers.Localizer.GetString(StringResolver.Resolve(@"", 63087), CyviNix.SyveVio.Helpers.strDeleteCTE),
					new System.EventHandler(OnDeleteCTEClick),
					false,
					false,
					true,
					tabIndex
					);

				this.QueryBuilder.PopupMenuAddItem(
					null,
					CyviNix.SyveVio.Helpers.Localizer.GetString(StringResolver.Resolve(@"", 62121), CyviNix.SyveVio.Helpers.strRenameCTE),
					new System.EventHandler(OnRenameCTEClick),
					false,
					false,
					true,
					tabIndex
					);

				this.QueryBuilder.PopupMenuCompleted();

				this.QueryBuilder.PopupMenuPopup(this, ((CyviNix.SyveVio.IQueryTabPage)SelectedTab).Query, this.PointToClient(System.Windows.Forms.Control.MousePosition));
			}
		}

		base.OnMouseUp(e);
	}

	private void OnDeleteCTEClick(object sender, System.EventArgs e)
	{
		CyviNix.SyveVio.Query query;
		int pageIndex;
		CyviNix.SyveVio.SQLWithClauseItem withItem;
		CyviNix.SyveVio.SQLWithClause withClause;

		// The WITH clause comes from the builder's main query, while the item to remove comes from
		// the clicked tab's query.
		query = this.QueryBuilder.Query;
		withClause = query.SubQueryAST.WithClause;
		pageIndex = (int)((System.Windows.Forms.MenuItem)sender).Tag;

		{
			withItem = ((CyviNix.SyveVio.QueryTabPage)TabPages[pageIndex]).Query.deq;

			if( System.Windows.Forms.MessageBox.Show(CyviNix.SyveVio.Helpers.Localizer.GetString(StringResolver.Resolve(@"", 60492), StringResolver.Resolve(@"", 62449)), CyviNix.SyveVio.Helpers.Localizer.GetString(StringResolver.Resolve(@"", 57663), StringResolver.Resolve(@"", 60514)), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes )
			{
				// finally ensures EndUpdate runs even if Remove or the recursive notification
				// throws.
				this.QueryBuilder.BeginUpdate();

				try
				{
					withClause.Remove(withItem);

					this.QueryBuilder.Query.NotifySQLUpdatedRecursive();
				}
				finally
				{
					this.QueryBuilder.EndUpdate();
				}
			}
		}
	}

	private void OnRenameCTEClick(object sender, System.EventArgs e)
	{
		int pageIndex;
		CyviNix.SyveVio.SQLWithClauseItem withItem;
		string name;
		CyviNix.SyveVio.AstTokenIdentifier identifier;

		pageIndex = (int)((System.Windows.Forms.MenuItem)sender).Tag;

		{
			withItem = ((CyviNix.SyveVio.QueryTabPage)TabPages[pageIndex]).Query.deq;

			name = withItem.Name.Token;
			// InputBox edits name in place, starting from the current CTE token, and only OK
			// applies the result.
			if( System.Windows.Forms.DialogResult.OK == CyviNix.SyveVio.Helpers.InputBox(StringResolver.Resolve(@"", 57602), StringResolver.Resolve(@"", 62955), ref name) )
			{
				// The new name is parsed into an identifier, quoted if needed, which is disposed
				// whether or not RenameCTE succeeds.
				identifier = withItem.SQLContext.ParseIdentifierQuoteIfNeed(name);

				try
				{
					((CyviNix.SyveVio.QueryTabPage)TabPages[pageIndex]).Query.RenameCTE(identifier);
				}
				finally
				{
					identifier.Dispose();
				}
			}
		}
	}

	int CyviNix.SyveVio.ICustomTabControl.SelectedIndex
	{
		get
		{
			return this.SelectedIndex;
		}
		set
		{
			this.SelectedIndex = value;
		}
	}

	System.Windows.Forms.ImageList CyviNix.SyveVio.ICustomTabControl.ImageList
	{
		get
		{
			return this.ImageList;
		}
		set
		{
			this.ImageList = value;
		}
	}
}
