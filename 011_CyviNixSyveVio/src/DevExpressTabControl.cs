using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	#region Type: DevExpressTabControl

	/// <summary>
	/// DevExpressTabControl implementation for ICustomTabControl interface
	/// </summary>
	[ToolboxItem(false)]
	public sealed class DevExpressTabControl : global::DevExpress.XtraTab.XtraTabControl, ICustomTabControl
	{
		private QueryBuilder _QueryBuilder;
		/// <summary>Gets or sets the <see cref="QueryBuilder"/> instance.</summary>
		/// <value><see cref="QueryBuilder"/> instance that allow to edit the query. </value>
		public QueryBuilder QueryBuilder
		{
			get
			{
				return _QueryBuilder;
			}
			set
			{
				_QueryBuilder = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DevExpressTabControl" /> class.
		/// </summary>
		/// <param name="queryBuilder">The query builder instance</param>
		public DevExpressTabControl(QueryBuilder queryBuilder)
		{
			_QueryBuilder = queryBuilder;
		}

		#region ICustomTabControl Members

		/// <summary>
		/// Returns <see cref="Control" />
		/// </summary>
		Control ICustomTabControl.GetControl()
		{
			return this;
		}

		/// <summary>
		/// Gets or sets the index of the selected page.
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				return this.SelectedTabPageIndex;
			}

			set
			{
				this.SelectedTabPageIndex = value;
			}
		}

		/// <summary>
		/// Gets or sets the selected page.
		/// </summary>
		public IQueryTabPage SelectedTab
		{
			get
			{
				return (IQueryTabPage)this.SelectedTabPage;
			}

			set
			{
				if (value != null)
				{
					this.SelectedTabPage = (global::DevExpress.XtraTab.XtraTabPage)value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the tabs appearance.
		/// </summary>
		/// <value>The tabs appearance.</value>
		public TabAppearance TabsAppearance
		{
			get
			{
				return TabAppearance.Normal;
			}

			set
			{
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to enable right to left layout.
		/// </summary>
		/// <value><c>true</c> if right to left layout; otherwise, <c>false</c>.</value>
		public bool RightToLeftLayout
		{
			get
			{
				return this.RightToLeft == RightToLeft.Yes;
			}

			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the Image List containing image objects to display on the tab pages.
		/// </summary>
		public ImageList ImageList
		{
			get
			{
				return (ImageList)this.Images;
			}

			set
			{
				this.Images = value;
			}
		}

		#endregion

		protected override void OnSelectedPageChanged(object sender, DevExpress.XtraTab.ViewInfo.ViewInfoTabPageChangedEventArgs e)
		{
			int count = this.SelectedIndex;

			if (count < this.TabPages.Count)
			{
				this.OnSelectedTabChanged();

				base.OnSelectedPageChanged(sender, e);
			}
			else
			{
				this.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Called when the tab is changed to update the <see cref="QueryBuilder.ActiveSubQuery"/> value.
		/// </summary>
		public void OnSelectedTabChanged()
		{
			for (var queryBuilder = QueryBuilder; queryBuilder != null; )
			{
				if (SelectedTab != null)
				{
					this.QueryBuilder.ActiveSubQuery = this.SelectedTab.Query;
				}
				break;
			}
		}

		#region ICustomTabControl Members

		/// <summary>
		/// Appends new page to the tabs.
		/// </summary>
		/// <param name="page"><see cref="IQueryTabPage" /> to add to the <see cref="global::DevExpress.XtraTab.XtraTabPageCollection" />. </param>
		public void AddPage(IQueryTabPage page)
		{
			this.TabPages.Add((global::DevExpress.XtraTab.XtraTabPage)page);
			if (page.Query.IsMainQuery)
			{
				this.TabPages[this.TabPages.Count - 1].ImageIndex = 0;
			}
			else
			{
				if (page.Query.IsSubQueryDerivedTable())
					this.TabPages[this.TabPages.Count - 1].ImageIndex = 2;
				else if (page.Query.IsSubQueryCTE())
					this.TabPages[this.TabPages.Count - 1].ImageIndex = 3;
				else
					this.TabPages[this.TabPages.Count - 1].ImageIndex = 1;
			}
		}

		/// <summary>
		/// Sets <see cref="IQueryTabPage" /> index on the tab pages.
		/// </summary>
		/// <param name="page">The page to set the index.</param>
		/// <param name="index">The required index value.</param>
		public void SetPageIndex(IQueryTabPage page, int index)
		{
			int i = TabPages.IndexOf((global::DevExpress.XtraTab.XtraTabPage)page);

			if (i != index)
				TabPages.Move(index, (global::DevExpress.XtraTab.XtraTabPage)page);
		}

		#endregion

		protected override void OnMouseUp(MouseEventArgs e)
		{
			switch (e.Button)
			{
				// Right
				case MouseButtons.Right:
					{
						var hitInfo = CalcHitInfo(e.Location);

						if (hitInfo.Page != null)
							if (((IQueryTabPage)hitInfo.Page).Query.IsSubQueryCTE())
							{
								QueryBuilder.PopupMenuClear();
								QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("StringResources.Menu_Tab_DeleteCTE", Helpers.strRemove), delegate(object o, EventArgs args)
								{
									var withClause = QueryBuilder.Query.SubQueryAST.WithClause;
									var cte = ((IQueryTabPage)((MenuItem)o).Tag).Query.GetSubQueryCTEItemAST();
									if (MessageBox.Show(Helpers.Localizer.GetString("StringResources.Msg_ConfirmItemDeletion", "Are you sure you want to remove this item?"), Helpers.Localizer.GetString("StringResources.Caption_ConfirmItemDeletion", "QueryBuilder Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes )
										withClause.Remove(cte);
								}, false, false, true, hitInfo.Page);
								QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("StringResources.Menu_Tab_RenameCTE", Helpers.strRename), delegate(object o, EventArgs args)
								{
									var cte = ((IQueryTabPage)((MenuItem) o).Tag).Query.GetSubQueryCTEItemAST();
									var newName = cte.Name.Token;
									if (Helpers.InputBox(Helpers.Localizer.GetString("StringResources.FrmQueryProps_CTEName", "CTE Name"), Helpers.Localizer.GetString("StringResources.Menu_RenameFormTitle", Helpers.strRenameTitle), ref newName) == DialogResult.OK)
									{
										using (var newId = cte.SQLContext.ParseIdentifierQuoteIfNeed(newName))
											((IQueryTabPage)((MenuItem) o).Tag).Query.RenameCTE(newId);
									}
									
								}, false, false, true, hitInfo.Page);
								QueryBuilder.PopupMenuCompleted();
								QueryBuilder.PopupMenuPopup(this, SelectedTab.Query, PointToClient(MousePosition));
							}
					}
					break;
			}

			base.OnMouseUp(e);
		}
	}
	#endregion
}
