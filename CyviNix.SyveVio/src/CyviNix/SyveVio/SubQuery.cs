/*
 * Models one query level that is also a union group of selects, owning one tab page as its only
 * control. At construction it finds the nearest enclosing SubQuery in its owner chain and
 * registers with it and with the QueryBuilder; Dispose undoes both. It keeps a flat, tree-ordered
 * list of its union members and tracks which one is active, showing and hiding their pages. It
 * loads from and builds a sub-select AST, moving a shared ORDER BY between the statement and its
 * first select, and exposes SQL text in both directions. It also manages the WITH clause: adding,
 * inserting, renaming and removing CTEs, checking names, and keeping a CTE's column list in step
 * with this subquery's metadata through the metadata Updated event.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Keeps this type out of the Windows Forms designer toolbox.
	/// </summary>
	[ToolboxItem(false)]
	public class SubQuery : UnionGroup
	{
		#region Fields

		/// <summary>
		/// Nearest SubQuery found by walking up the owner chain in the constructor; null when no
		/// ancestor is a SubQuery.
		/// </summary>
		private SubQuery fSubQuery = null;
		/// <summary>
		/// Active union member; changed only through the ActiveUnionSubquery setter, which also
		/// swaps the visible union pages.
		/// </summary>
		private UnionSubQuery fActiveSubquery = null;
		/// <summary>
		/// Child subqueries that registered themselves here from their own constructors; freed in
		/// Dispose.
		/// </summary>
		private SubQueryList fSubQueries = new SubQueryList();
		/// <summary>
		/// Created in the constructor from SQLContext; its Updated event drives the CTE column sync
		/// in fMetadata_Updated. Null after Dispose.
		/// </summary>
		private MetadataList fMetadata = null;
		/// <summary>
		/// WITH item whose body is this subquery; non-null makes IsSubQueryCTE true and turns on
		/// caption and column-name syncing.
		/// </summary>
		internal SQLWithClauseItem cteItem = null;
		/// <summary>
		/// Derived-table data source wrapping this subquery; its alias is used for the caption.
		/// </summary>
		internal DataSourceQuery derivedTableSource = null;
		/// <summary>
		/// Column list item whose expression contains this subquery; its alias is used for the
		/// caption, numbered when the expression holds several subqueries.
		/// </summary>
		internal QueryColumnListItem columnListItem = null;

        #endregion

        public SubQueryList SubQueries
		{
			get 
			{
				return fSubQueries;
			}
		}

		/// <summary>
		/// Casts AstUnionGroup through object, so it throws InvalidCastException if the group node
		/// is not a SQLSubSelectStatement.
		/// </summary>
		public SQLSubSelectStatement SubQueryAST
		{
			get
			{
				return InternalQuerySubQueryAST();
			}
		}


		/// <summary>
		/// Null until the tab page has been created into controls[0].
		/// </summary>
		public IQueryTabPage QueryPage
		{
			get
			{
				return InternalGetQueryPage();
			}
		}

		/// <summary>
		/// Flat list of UnionSubQuery members, filled by RegisterUnionSubQuery;
		/// UpdateUnionSubQueriesOrder brings it into tree order. SaveLayout and LoadLayout pair its
		/// entries with XML children by position.
		/// </summary>
		public ArrayList PlainUnionSubQueries = new ArrayList();


		public UnionSubQuery ActiveUnionSubquery
		{
			get 
			{
                return fActiveSubquery; 
			}

			set
			{
				InternalSetActiveUnionSubquery(value);
			}
		}
		
		public SubQuery OwnerSubQuery
		{
			get 
			{
                return fSubQuery; 
			}
		}

		public int SubQueryCount
		{
			get 
			{
                return InternalGetSubQueryCount(); 
			}
		}


		/// <summary>
		/// Base GetIsSubQuery returns true, so IsMainQuery is false here unless a subclass
		/// overrides it.
		/// </summary>
		public bool IsSubQuery
		{
			get 
			{
                return GetIsSubQuery(); 
			}
		}


        public bool IsMainQuery
		{
			get 
			{
                return InternalGetIsMainSubQuery(); 
			}
		}

		/// <summary>
		/// Recomputed on every read by InternalGetCaption; nothing is cached.
		/// </summary>
		public string Caption
		{
			get 
			{
                return InternalGetCaption(); 
			}
		}

		public MetadataList Metadata
		{
			get 
			{
                return fMetadata;
			}
		}

		/// <summary>
		/// The getter renders ResultAST with the server builder. The setter reparses and reloads
		/// only when the text differs from the current SQL.
		/// </summary>
		public string SQL
		{
			get 
			{
                return InternalGetSQL();
			}
			set 
			{
				InternalSetSQL(value);
			}
		}

		/// <summary>
		/// The owner itself counts in the search, so a SubQuery owner becomes the parent directly;
		/// non-SubQuery owners, such as union groups, are skipped on the way up.
		/// </summary>
		public SubQuery(ControlOwner owner, QueryBuilder queryBuilder) : base(owner, queryBuilder)
		{
            fSubQuery = null;

			// maybe the owner is union?
			ControlOwner o = owner;
			// Stops at the first SubQuery or when the chain ends in null.
			while ((o != null) && !(o is SubQuery))
				o = o.Owner;
			if (o is SubQuery)
				fSubQuery = (SubQuery)o;
                
			if (fSubQuery != null)
				fSubQuery.InternalRegisterSubQuery(this);
                
			// Registration with the QueryBuilder happens whether or not a parent was found.
			QueryBuilder.InternalRegisterSubQuery(this);
	        		
			fMetadata = new MetadataList(SQLContext);
			// The handler returns at once while cteItem is null, so subscribing before any CTE
			// link exists is harmless.
			fMetadata.Updated += new EventHandler(fMetadata_Updated);
		}

		public override void Dispose()
		{
			// Only redirected when the builder isn't disposing as a whole; otherwise the active
			// subquery is left untouched.
			bool IsActiveSubquery = !QueryBuilder.IsDisposing && (QueryBuilder.ActiveSubQuery == this);
			SubQuery MainSQ = QueryBuilder.Query;
		
			// Switching to the main query comes before unregistering, so the builder never keeps
			// this disposed subquery as active.
			if (IsActiveSubquery)
				QueryBuilder.ActiveSubQuery = MainSQ;
				
			QueryBuilder.InternalUnregisterSubQuery(this);
            
			if (fSubQuery != null)
				fSubQuery.InternalUnregisterSubQuery(this);

			if (fMetadata != null)
			{
				// The handler is detached before disposing the list, so disposal cannot call back
				// into this object.
				fMetadata.Updated -= new EventHandler(fMetadata_Updated);
				fMetadata.Dispose();
				fMetadata = null;
			}

			base.Dispose();
			
            // Lists are cleared only after base.Dispose has released the union members.
            PlainUnionSubQueries.Clear();
			Helpers.Free(ref fSubQueries);
		}


		/// <summary>
		/// Exactly one control exists: the query tab page at index 0.
		/// </summary>
		protected override int GetControlsCount()
		{
			return 1;
		}

		protected virtual bool GetIsSubQuery()
		{
			return true;
		}

		private bool InternalGetIsMainSubQuery()
		{
			return !IsSubQuery;
		}

		private int InternalGetSubQueryCount()
		{
			return SubQueries.Count;
		}

		public SubQuery GetSubQuery(int index)
		{
			return SubQueries[index];
		}


		public override bool CanCreateControls()
		{
			// extendedSubqueries allows controls even when the base class would refuse them.
			return (QueryBuilder.extendedSubqueries || base.CanCreateControls());
		}

		/// <summary>
		/// Only index 0 builds anything. The page starts with the main-query caption, is added to
		/// the builder's tabs and stored in controls[0]; UpdateCaption later puts the real caption
		/// on it. Other indices return null.
		/// </summary>
		protected override Control CreateControlInternal(int i)
		{
			switch(i)
			{
				case 0:
				{
                    IQueryTabPage qTabPage = ControlFactory.GetQueryTabPage(QueryBuilder, this);
					Control queryTabTabPageEx = qTabPage.GetControl();
					queryTabTabPageEx.Text = Helpers.Localizer.GetString("strMainQuery", Constants.strMainQuery);
					QueryBuilder.Tabs.AddPage(qTabPage);
					controls[i] = queryTabTabPageEx;
                    return queryTabTabPageEx;
				}
			}
			return null;
		}

		protected override bool MakeVisible(int i)
		{
			// No index is made visible through this path; pages are shown by the union activation
			// code instead.
			return false;
		}

		protected override void DoAfterUpdated()
		{
			base.DoAfterUpdated();

			// Skipped while disposing, since the caption reads the tab page and the AST.
			if (!IsDisposing)
				UpdateCaption();
		}

        private IQueryTabPage InternalGetQueryPage()
        {
            if (controls.Count >= 1)
                return (IQueryTabPage)controls[0];
            return null;
        }

		private SQLSubSelectStatement InternalQuerySubQueryAST()
		{
			 return (SQLSubSelectStatement)(object)AstUnionGroup;
		}


		/// <summary>
		/// Starts at this group and follows each group's first child down to the first
		/// UnionSubQuery. Example: this[0] is a group whose [0] is a UnionSubQuery, which is
		/// returned. An empty group or any other node type gives null.
		/// </summary>
		public UnionSubQuery FirstSelect()
		{
			UnionSubQuery s = null;
			QueryBase o = this;
			while (s == null && o != null)
			{
				if (o is UnionSubQuery)
					s = (UnionSubQuery)o;
				else
				if (o is UnionGroup)
				{
					if (((UnionGroup)o).Count > 0)
						o = ((UnionGroup)o)[0];
					else
						o = null;
				}
				else o = null;
			}
			return s;
		}

		public void LoadFromAST(SQLSubSelectStatement subQuery)
		{
			// All loading runs inside one update region, so observers see a single change.
			using (new UpdateRegion(this))
			{
                // WITH items are loaded before the statement body.
                if (subQuery.WithClause != null)
                    LoadSubQueries(subQuery.WithClause);

                base.LoadFromAST(subQuery);

                UnionSubQuery sq = FirstSelect();
                // With no first select there is nowhere to hold ORDER BY, so reconciliation is
                // skipped.
                if (sq == null)
                    return;

				// Four cases follow, depending on whether the statement and the first select each
				// have an ORDER BY.
				if (subQuery.OrderBy != null)
				{
					// Only the statement has one: it is loaded into the first select's column list
					// with the false flag and cleared on the statement.
					if (sq.QueryAST.OrderBy == null)
					{
						sq.QueryColumnList.LoadOrderByListFromAST(subQuery.OrderBy, false);
						subQuery.OrderBy = null;
					}
					else
					{
						// Both have one: the statement's list is loaded, and the first select's
						// own clause is freed only when the query has no unions.
						sq.QueryColumnList.LoadOrderByListFromAST(subQuery.OrderBy);
						if (!IsQueryWithUnions())
						    Helpers.Free(ref sq.QueryAST.OrderBy);
                    }
				}
				else
				{
					// Only the first select has one: it is loaded and cleared on that select.
					if (sq.QueryAST.OrderBy != null)
					{
						sq.QueryColumnList.LoadOrderByListFromAST(sq.QueryAST.OrderBy);
						sq.QueryAST.OrderBy = null;
					}
					else
						sq.QueryColumnList.LoadOrderByListFromAST(null);
				}
			}
		}

		protected override void RestoreControlState(int i)
		{
			base.RestoreControlState(i);

			// Update query page tab captions
			switch (i)
			{
				case 0:
				{
					// Refreshes the tab caption after the page's state is restored.
					UpdateCaption();
					return;
				}
			}
		}

        /// <summary>
        /// The subquery root is not joined to a sibling, so it has no union operator.
        /// </summary>
        internal override UnionOperator GetUnionOperator()
        {
            return null;
        }

		#region Manage subqueries
		public void RegisterUnionSubQuery(UnionSubQuery usq)
		{
			PlainUnionSubQueries.Add(usq);
		}

		public void UnregisterUnionSubQuery(UnionSubQuery usq)
		{
		    PlainUnionSubQueries.Remove(usq);
        }

		/// <summary>
		/// Depth-first walk; AWasIndex is the next list slot to fill. If the slot holds the wrong
		/// member, the expected one is moved there. Example: tree A,B,C and list B,A,C; slot 0
		/// expects A, so A moves from index 1 to 0, then B and C already match. Each UnionSubQuery
		/// in the tree must already be registered in the list.
		/// </summary>
		private void ReorderPlainUnionSubqueries(ref int AWasIndex, UnionGroup g)
		{
			for (int i = 0; i < g.Count; ++i)
			{
				if (g[i] is UnionGroup)
					ReorderPlainUnionSubqueries(ref AWasIndex, (UnionGroup)g[i]);
				else
				if (g[i] is UnionSubQuery)
				{
					UnionSubQuery sq = (UnionSubQuery)g[i];
					if (PlainUnionSubQueries[AWasIndex] != sq)
					{
						int FromIndex = PlainUnionSubQueries.IndexOf(sq);
						Helpers.IListMove(PlainUnionSubQueries, FromIndex, AWasIndex);
					}

					AWasIndex++;
                }
			}				
		}

        public void UpdateUnionSubQueriesOrder()
        {
            int j = 0;
            // Skipped when the group has no items.
            if ((PlainUnionSubQueries != null) && (Count > 0))
                ReorderPlainUnionSubqueries(ref j, this);
        }
		#endregion

		public void RequestAlignUnionNavbar()
		{
            IQueryTabPage qpage = QueryPage;
            // Checks the page and its navbar first, since either can be absent before the controls
            // exist.
            if (qpage != null && QueryPage.UnionNavBar != null)
				QueryPage.UnionNavBar.ReAlign();
		}


        public void SaveLayout(XmlDocument document, XmlElement collection, SQLBuilder sqlBuilder)
        {
            XmlElement xSubQuery;
			xSubQuery = document.CreateElement("SubQuery");
			collection.AppendChild(xSubQuery);

            // The result SQL is stored as the key that LoadLayout matches on.
            xSubQuery.SetAttribute("SQL", GetResultSQL(sqlBuilder));

            // Runs Count times over PlainUnionSubQueries, so it expects the list to be in tree
            // order, one entry per item.
            for (int i = 0; i < Count; ++i)
                ((UnionSubQuery)PlainUnionSubQueries[i]).SaveLayout(document, xSubQuery, sqlBuilder);
        }

        public void LoadLayout(XmlElement subQueries, SQLBuilder sqlBuilder)
        {
            // Finds the saved element whose SQL attribute equals the current SQL. If the query
            // text changed since saving, nothing is restored.
            XmlElement sq = Helpers.FindChildByNameAndAttribute("SubQuery", "SQL", GetResultSQL(sqlBuilder), subQueries);
            if (sq != null)
                for (int i = 0; i < Count; ++i)
					if (sq.ChildNodes[i] != null)
                        ((UnionSubQuery)PlainUnionSubQueries[i]).LoadLayout((sq.ChildNodes[i] as XmlElement), sqlBuilder);
        }

		private void InternalSetActiveUnionSubquery(UnionSubQuery value)
		{
			UnionSubQuery oldValue = fActiveSubquery;
	
			// Setting the same value does nothing, so the builder is not notified.
			if (oldValue == value)
				return;

            // The new page is shown before the old one is hidden. fActiveSubquery still holds the
            // old member at the hide step, because it is assigned afterwards.
            if (value != null && ControlsCreated)
			{
				if (value.ControlsCreated)
					value.UnionPage.Show();	
			}
				
			if (ActiveUnionSubquery != null && ActiveUnionSubquery.ControlsCreated)
				ActiveUnionSubquery.UnionPage.Hide();
			
			fActiveSubquery = value;

            // The builder is only told when this subquery is the builder's active one.
            if (this.QueryBuilder.ActiveSubQuery == this)
			    QueryBuilder.InternalSubQueryChanged();

			// A null value leaves no active member, so there are no controls to update.
			if (ActiveUnionSubquery != null)
				UpdateActiveUnionSubQueryControls();
		}

		protected override AstNode CreateResultAST()
		{
			// Returns early if the base produced nothing. The ORDER BY is taken from the first
			// select's column list.
			SQLSubSelectStatement result = (SQLSubSelectStatement)base.CreateResultAST();
			var subSelectQuery = result;
			if (subSelectQuery == null)
				return subSelectQuery;

			// Common ORDER BY goes to UnionSelect
			UnionSubQuery sq = FirstSelect();
			if (sq != null)
			{
				SQLOrderByClause ob = sq.QueryColumnList.GetOrderByClause();
				// A single plain select carries the ORDER BY itself, replacing its old clause.
				// With unions or nesting, it goes on the whole statement.
				if (subSelectQuery.Count == 1 && subSelectQuery[0] is SQLSubQuerySelectExpression)
				{
                    Helpers.Free(ref ((SQLSubQuerySelectExpression)subSelectQuery[0]).OrderBy);
					((SQLSubQuerySelectExpression)subSelectQuery[0]).OrderBy = ob;
				}
				else
				    subSelectQuery.OrderBy = sq.QueryColumnList.GetOrderByClause();
			}

			if (subSelectQuery.WithClause != null)
			{
				// We'have to remove empty WITH clauses
				if (subSelectQuery.WithClause.Count == 0)
				    Helpers.Free(ref subSelectQuery.WithClause);
			}

			return subSelectQuery;
		}


	    /// <summary>
	    /// Dereferences ActiveUnionSubquery, so the caller must ensure it is non-null, as the
	    /// setter does. It checks the member's button, shows its page, realigns the navbar and
	    /// raises the focus event.
	    /// </summary>
	    public void UpdateActiveUnionSubQueryControls()
		{
            if (ControlsCreated && ActiveUnionSubquery.ControlsCreated)
            {
                ActiveUnionSubquery.UnionButton.Checked = true;
                ActiveUnionSubquery.UnionPage.Show();
                QueryPage.UnionNavBar.ReAlign();
                QueryBuilder.FireControlOwnerFocusedEvent(ActiveUnionSubquery);
            }

		}

	    protected internal void UpdateCaption()
	    {
			if (QueryPage != null)
	          QueryPage.Text = Caption;
        }

	    /// <summary>
	    /// Priority: main-query text, then CTE name, then a non-empty derived-table alias, then the
	    /// column alias, and last the truncated SQL text.
	    /// </summary>
	    private string InternalGetCaption()
	    {
			string result;
			if (IsMainQuery)
				result = Helpers.Localizer.GetString("strMainQuery", Constants.strMainQuery);
			else
			if (IsSubQueryCTE())
			    result = cteItem.Name.Token;
            else
            if (IsSubQueryDerivedTable() && !string.IsNullOrEmpty(derivedTableSource.Alias))
                result = derivedTableSource.Alias;
            else
            if (columnListItem != null && columnListItem.IsSupportsAlias() && !string.IsNullOrEmpty(columnListItem.AliasString))
            {
                result = columnListItem.AliasString;

                // Several subqueries in one column expression get numbers. Example: alias X with
                // three subqueries, where this is the second, gives "X (2)".
                if (columnListItem.GetSubqueryCountByRootNode(columnListItem.Expression) > 1)
                {
                    ArrayList list = new ArrayList();
                    columnListItem.CollectSubqueryProxiesByRootNode(list, columnListItem.Expression);
                    for (int i = 0; i < list.Count; ++i)
                        list[i] = ((SubSelectStatementProxy)list[i]).SubQuery;
                    int number = list.IndexOf(this);
                    // Left unnumbered if this subquery isn't among the collected proxies.
                    if (number != -1)
                        result += new string(' ', 1) + '(' + (number + 1).ToString() + ')';
                }
            }
			else
				result = Helpers.TruncateIdentifier(GetResultSQL(SQLContext.SQLBuilderExpression));
				
			return result;
	    }

        /// <summary>
        /// When inclParentQueryFromSources is set, this level's WITH items are put ahead of any
        /// already collected.
        /// </summary>
        public override void GatherPrepareAndFixupContext(IList cteList, IList fromSourceList, bool inclParentQueryFromSources)
        {
            SQLWithClause clause = this.SubQueryAST.WithClause;
            if (clause != null)
            {
				if (inclParentQueryFromSources)
				{
					// Walking backwards with Insert(0) keeps the clause order. Example: items a,b
					// and list x give b,x and then a,b,x.
					int i = clause.Count - 1;
					while (i >= 0)
					{
						cteList.Insert(0, clause[i]);
						i--;
					}
				}
            }
            
            base.GatherPrepareAndFixupContext(cteList, fromSourceList, inclParentQueryFromSources);
        }

        internal override void ProcessChildrenRecursive()
        {
            // Resets the first control's text to the main-query string before the base pass.
            int cnt = this.controls.Count;
            int cnt1;

            cnt1 = 1;
            if (cnt >= cnt1)
                this.controls[0].Text = Helpers.Localizer.GetString("strMainQuery", Constants.strMainQuery);

            base.ProcessChildrenRecursive();
        }

        #region CTE

        /// <summary>
        /// Looks only at this subquery's own WITH clause, using CompareTokens. Any match gives
        /// false; no clause gives true.
        /// </summary>
        public bool IsUniqueCTEName(AstTokenIdentifier name)
        {
            SQLWithClause withClauseAST = (this.SubQueryAST).WithClause;
            if (withClauseAST != null)
            {
                for (int i = 0; i < withClauseAST.Count; i++)
                {
                    SQLWithClauseItem cteItem = withClauseAST[i] as SQLWithClauseItem;
                    if (this.SQLContext.CompareTokens(name, cteItem.Name) == 0)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Проверяет доступность переданного имени именно в том уровне заросов, в котором находится эта подквери.
        /// Проверяет, не переименовывается ли CTE в свое имя.
        /// Проверяет, не существует ли на других уровнях запроса CTE с совпадающими именами.
        /// </summary>
        public bool CanRenameCTETo(AstTokenIdentifier newName)
        {
            // Check parent queries in case of nested subqueries
            SQLWithClause withClauseAST = this.GetSubQueryCTEClauseAST();
            // The clause is the main query's WITH clause and is only present for CTE subqueries.
            // It includes this CTE, so renaming to its current name is refused.
            if (withClauseAST != null)
            {
                for (int i = 0; i < withClauseAST.Count; i++)
                {
                    SQLWithClauseItem cteItem = withClauseAST[i] as SQLWithClauseItem;
                    if (this.SQLContext.CompareIdentifiers(newName, cteItem.Name) == 0)
                        return false;
                }
            }

            // Check all other CTE clauses
            for (int i = 0; i < this.QueryBuilder.SubQueries.Count; i++)
                if (!this.AreDatasourcesAvailableForCurrentSubquery(this.QueryBuilder.SubQueries[i], newName))
                    return false;

            return true;
        }

        /// <summary>
        /// Recurses through nested groups and stops at the first failing select.
        /// </summary>
        private bool AreDatasourcesAvailableForCurrentSubquery(UnionGroup subquery, AstTokenIdentifier newCTEName)
        {
            for (int i = 0; i < subquery.Count; i++)
            {
                if (subquery[i] is UnionGroup)
                {
                    if (!this.AreDatasourcesAvailableForCurrentSubquery((UnionGroup)subquery[i], newCTEName))
                        return false;
                }
                else if (subquery[i] is UnionSubQuery)
                {
                    if (!this.AreDatasourcesAvailableForCurrentSubquery((UnionSubQuery)subquery[i], newCTEName))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The first unaliased FROM object that refers to this CTE decides: the new name would
        /// become its visible name in that select, so it must be a unique alias there. Selects
        /// without such a reference pass.
        /// </summary>
        private bool AreDatasourcesAvailableForCurrentSubquery(UnionSubQuery subquery, AstTokenIdentifier newCTEName)
        {
            ArrayList datasources = new ArrayList();
            subquery.FromClause.GetDatasources(datasources);

            for (int j = 0; j < datasources.Count; j++)
                if (datasources[j] is DataSourceObject)
                {
                    DataSourceObject objectDatasource = (DataSourceObject)datasources[j];
                    if (objectDatasource.SubQueryCTE == this && objectDatasource.AliasAST == null)
                        return subquery.IsUniqueAlias(newCTEName);
                }
            return true;
        }


        /// <summary>
        /// Walks every nested group and select of one union tree.
        /// </summary>
        private void RenameCTEReferencesInUnionGroup(UnionGroup group, AstTokenIdentifier newName)
        {
            for (int i = 0; i < group.Count; i++)
            {
                QueryBase q = group[i];
                if (q is UnionGroup)
                    this.RenameCTEReferencesInUnionGroup((UnionGroup)q, newName);
                else if (q is UnionSubQuery)
                    this.RenameCTEReferencesInQuery((UnionSubQuery)q, newName);
            }
        }

        /// <summary>
        /// Every FROM object bound to this CTE is rewritten, aliased or not; aliases are left as
        /// they are.
        /// </summary>
        private void RenameCTEReferencesInQuery(UnionSubQuery query, AstTokenIdentifier newName)
        {
            ArrayList datasources = new ArrayList();
            query.FromClause.GetDatasources(datasources);

            for (int j = 0; j < datasources.Count; j++)
                if (datasources[j] is DataSourceObject)
                {
                    DataSourceObject objectDatasource = (DataSourceObject)datasources[j];
                    if (objectDatasource.SubQueryCTE == this)
                        using (new UpdateRegion(objectDatasource))
                        {
                            SQLFromObject fromObject = (SQLFromObject)objectDatasource.FromSource;
                            // The whole name is cleared, so a multi-part name becomes the single
                            // new identifier.
                            fromObject.Name.Clear();
                            fromObject.Name.Add(newName.Clone(this.SQLContext));
                            
                            // Notifies inside the object's update region, so its SQL text is
                            // regenerated once.
                            objectDatasource.NotifySQLUpdated();
                        }
                }
        }

        /// <summary>
        /// Generates new unique name like CTE##.
        /// </summary>
        public AstTokenIdentifier CreateUniqueCTEName(string prefix)
        {
            // Tries prefix, prefix1, prefix2 and so on, reusing one identifier object. Example:
            // with CTE and CTE1 taken, prefix CTE yields CTE2. Only this subquery's WITH clause is
            // checked.
            AstTokenIdentifier result = new AstTokenIdentifier(this.SQLContext, prefix);

            // Don't try to create name more than 2147483646 times ;)
            for (int i = 0; i < int.MaxValue - 1; ++i)
            {
                string curName = prefix;
                if (i > 0)
                    curName += i.ToString();
                
                result.Token = curName;
                if (this.IsUniqueCTEName(result))
                    break;
            }
            return result;
        }

        /// <summary>
        /// Adds a new common table expression to the end of the subquery's cte clause.
        /// </summary>
        /// <param name="subQuery">A new cte expression string.</param>
        /// <param name="alias">A cte name.</param>
        public SQLWithClauseItem AddNewCTE(string subQuery, string alias)
        {
            // Both parsed objects are disposed in finally whatever happens; the other overload
            // clones them before use.
            SQLSubSelectStatement subQueryAST = this.SQLContext.ParseSubQuery(subQuery);
            try
            {
                AstTokenIdentifier aliasAST = this.SQLContext.ParseIdentifierQuoteIfNeed(alias);
                try
                {
                    return AddNewCTE(subQueryAST, aliasAST);
                }
                finally
                {
                    aliasAST.Dispose();
                }
            }
            finally
            {
                subQueryAST.Dispose();
            }
        }


        /// <summary>
        /// Adds a new common table expression to the end of the subquery's cte clause.
        /// </summary>
        /// <param name="subQuery">A new cte expression.</param>
        /// <param name="alias">A cte name.</param>
        public SQLWithClauseItem AddNewCTE(SQLSubSelectStatement subQuery, AstTokenIdentifier alias)
        {
            // One update region covers building, attaching and loading the item.
            using (new UpdateRegion(this))
            {
                SQLWithClauseItem cteItemAST = new SQLWithClauseItem(this.SQLContext);
                cteItemAST.Name = alias.Clone(this.SQLContext);

                // A null body becomes an empty select with an empty FROM clause and an empty
                // select list.
                if (subQuery != null)
                    cteItemAST.SubQuery = subQuery.Clone(this.SQLContext);
                else
                {
                    SQLSubSelectStatement stmt = new SQLSubSelectStatement(this.SQLContext);
                    SQLSubQuerySelectExpression selExpr = new SQLSubQuerySelectExpression(this.SQLContext);
                    stmt.Add(selExpr);
                    selExpr.From = new SQLFromClause(this.SQLContext);
                    selExpr.SelectItems = new SQLSelectItems(this.SQLContext);

                    cteItemAST.SubQuery = stmt;
                }

                // The WITH clause is created when first needed.
                if (this.SubQueryAST.WithClause == null)
                    this.SubQueryAST.WithClause = new SQLWithClause(this.SQLContext);

                this.SubQueryAST.WithClause.Add(cteItemAST);

                // Loading turns the item's body into a SubSelectStatementProxy, which the next
                // line relies on to link the new subquery to its WITH item.
                this.LoadSubQueries(cteItemAST);
        				
                ((SubSelectStatementProxy)cteItemAST.SubQuery).SubQuery.cteItem = cteItemAST;

                return cteItemAST;
            }
        }

        /// <summary>
        /// Only name, type and type name are compared; other field properties such as AltName are
        /// ignored.
        /// </summary>
        private bool AreFieldsEqual(MetadataField field1, MetadataField field2)
        {
            if (field1.Name != field2.Name)
                return false;
            if (!(field1.FieldType == field2.FieldType))
                return false;
            if (field1.FieldTypeName != field2.FieldTypeName)
                return false;
            return true;
        }

        /// <summary>
        /// Lists match only with equal counts and pairwise-equal fields in the same order.
        /// </summary>
        private bool AreMetadataListsEqual(MetadataList list1, MetadataList list2)
        {
            List<MetadataField> fields1 = list1.Fields.GetItems();
            List<MetadataField> fields2 = list2.Fields.GetItems();

            if (fields1.Count != fields2.Count)
                return false;

            for (int i = 0; i < fields1.Count; i++)
                if (!AreFieldsEqual(fields1[i], fields2[i]))
                    return false;

            return true;
        }

        /// <summary>
        /// Runs only for CTE subqueries whose metadata actually changed. It copies the metadata
        /// into the WITH item, then reconciles the item's column-name list with the fields.
        /// </summary>
        private void fMetadata_Updated(object sender, EventArgs e)
        {
            if (cteItem == null)
                return;
            if (AreMetadataListsEqual(cteItem.Metadata, Metadata))
                return;

            SQLWithClauseItem item = cteItem;
            MetadataList itemMetadata = item.Metadata;
            using (itemMetadata.GetUpdateRegion())
            {
                itemMetadata.Assign(Metadata);

                IList<MetadataField> fields = new List<MetadataField>(item.Metadata.Fields);
                AstAliasExpressionsList columnNames = item.ColumnNamesList;

                if (fields.Count > 0)
                {
                    // An explicit column list is created only when the syntax requires one for
                    // CTEs; with no fields, any list is freed.
                    if (columnNames == null && item.SQLContext.SyntaxProvider.IsCteColumnNamesMandatory())
                    {
                        item.ColumnNamesList = new AstAliasExpressionsList(item.SQLContext);
                        columnNames = item.ColumnNamesList;
                    }
                }
                else
                {
                    Helpers.Free(ref item.ColumnNamesList);
                    columnNames = null;
                }

                // Example: three fields and one name "id". Nothing is trimmed; names are appended
                // for fields 2 and 3, field 1 takes "id", and the final pass clears each AltName.
                if (columnNames != null)
                {
                    // Surplus names are removed from the end down to the field count.
                    for (int i = columnNames.Count - 1; i >= fields.Count; i--)
                        columnNames.Delete(i);

                    // Counted after trimming and before appending, so only the names that were
                    // already there override field names.
                    int existingCount = item.ColumnNamesList.Count;

                    for (int i = existingCount; i < fields.Count; i++)
                    {
                        MetadataField field = fields[i];
                        SQLAliasExpression aliasExpr = new SQLAliasExpression(item.SQLContext);
                        // New column names use AltName when set, otherwise Name.
                        aliasExpr.Alias = new AstTokenIdentifier(item.SQLContext, string.IsNullOrEmpty(field.AltName) ? field.Name : field.AltName);
                        item.ColumnNamesList.Add(aliasExpr);
                    }

                    for (int i = 0; i < existingCount; i++)
                    {
                        MetadataField field = fields[i];
                        AstToken alias = columnNames[i].Alias;
                        if (alias != null)
                            field.Name = alias.Token;
                    }

                    // Each field takes its column alias and loses AltName, so the alias is the
                    // name that shows.
                    for (int i = 0; i < columnNames.Count; i++)
                    {
                        MetadataField field;
                        if (i < fields.Count)
                            field = fields[i];
                        else
                        {
                            field = new MetadataField(item.Metadata, MetadataType.Field);
                            item.Metadata.Add(field);
                        }

                        SQLAliasExpression aliasExpr = columnNames[i];
                        if (aliasExpr.Alias != null)
                        {
                            field.Name = aliasExpr.Alias.Token;
                            field.AltName = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if the subquery is a common table expression.
        /// </summary>
        public bool IsSubQueryCTE()
        {
            return (cteItem != null);
        }

        /// <summary>
        /// Returns index of this cte subquery in the main query's cte clause.
        /// </summary>
        public int GetSubQueryCTEIndex()
        {
            // Searches the main query's WITH clause, not an intermediate owner's.
            return this.QueryBuilder.Query.SubQueryAST.WithClause.IndexOf(cteItem);
        }

        /// <summary>
        /// Inserts new common table expression at the specified index in the subquery's cte clause.
        /// </summary>
        /// <param name="index">Index where to insert a new cte expression in the cte clause.</param>
        /// <param name="subQuery">A new cte expression string.</param>
        /// <param name="alias">A cte name.</param>
        public SQLWithClauseItem InsertNewCTE(int index, string subQuery, string alias)
        {
            SQLSubSelectStatement subQueryAST = this.SQLContext.ParseSubQuery(subQuery);
            try
            {
                AstTokenIdentifier aliasAST = this.SQLContext.ParseIdentifierQuoteIfNeed(alias);
                try
                {
                    // The index is handed on unchanged to the AST overload, which inserts into
                    // this subquery's WITH clause.
                    return InsertNewCTE(index, subQueryAST, aliasAST);
                }
                finally
                {
                    aliasAST.Dispose();
                }
            }
            finally
            {
                subQueryAST.Dispose();
            }
        }

        /// <summary>
        /// Inserts new common table expression at a specified position in the subquery's cte clause.
        /// </summary>
        /// <param name="index">Index where to insert a new cte expression in the cte clause.</param>
        /// <param name="subQuery">A new cte expression.</param>
        /// <param name="alias">A cte name.</param>
        public SQLWithClauseItem InsertNewCTE(int index, SQLSubSelectStatement subQuery, AstTokenIdentifier alias)
        {
            // The statement is fetched once before the update region and reused for the clause
            // access.
            SQLSubSelectStatement subQueryItem = InternalQuerySubQueryAST();
            using (new UpdateRegion(this))
            {
                SQLWithClauseItem cteItemAST = new SQLWithClauseItem(this.SQLContext);
                cteItemAST.Name = alias.Clone(this.SQLContext);

                if (subQuery != null)
                    cteItemAST.SubQuery = subQuery.Clone(this.SQLContext);
                else
                {
                    SQLSubSelectStatement stmt = new SQLSubSelectStatement(this.SQLContext);
                    SQLSubQuerySelectExpression selExpr = new SQLSubQuerySelectExpression(this.SQLContext);
                    stmt.Add(selExpr);
                    selExpr.From = new SQLFromClause(this.SQLContext);
                    selExpr.SelectItems = new SQLSelectItems(this.SQLContext);

                    cteItemAST.SubQuery = stmt;
                }

                if (subQueryItem.WithClause == null)
                    subQueryItem.WithClause = new SQLWithClause(this.SQLContext);

                // Inserted at index, unlike AddNewCTE, which appends.
                subQueryItem.WithClause.Insert(index, cteItemAST);

                this.LoadSubQueries(cteItemAST);

                return cteItemAST;
            }
        }

        /// <summary>
        /// Returns cte clause reference for this subquery, or null if   !this.IsSubQueryCTE().
        /// </summary>
		public SQLWithClause GetSubQueryCTEClauseAST()
		{
			SQLWithClause result = null;
			if (this.IsSubQueryCTE())
				result = this.QueryBuilder.Query.SubQueryAST.WithClause;
			return result;
		}

        /// <summary>
        /// Returns cte item reference for this cte subquery.
        /// </summary>
        public SQLWithClauseItem GetSubQueryCTEItemAST()
        {
            return cteItem;
        }

        /// <summary>
        /// Event-handler signature. Only a Yes answer removes this CTE's item from the main query's
        /// WITH clause.
        /// </summary>
        internal void ConfirmRemoveCte(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(
                Helpers.Localizer.GetString(ResourceStrings.GetInternedString("", 60772), Constants.strConfirmCTERemoving),
                Helpers.Localizer.GetString(ResourceStrings.GetInternedString("", 61374), ResourceStrings.GetInternedString("", 57654)),
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (dialogResult != DialogResult.Yes)
                return;

            Query query = this.QueryBuilder.Query;
            // Removal and the recursive notification share one update region on the main query.
            using (new UpdateRegion(query))
            {
                this.GetSubQueryCTEClauseAST().Remove(this.GetSubQueryCTEItemAST());
                query.NotifySQLUpdatedRecursive();
            }
        }

        #endregion

        /// <summary>
        /// Renames a common table expression of the current subquery, changes and renames
        /// all references to the cte in the query text, if any.
        /// </summary>
        /// <param name="newName">AstToken containing new cte's name.</param>
        public void RenameCTE(AstTokenIdentifier newName)
        {
            // EndUpdate runs in finally, so the builder always leaves update mode even if renaming
            // throws.
            this.QueryBuilder.BeginUpdate();
            try
            {
                // Dereferences the CTE item, so this must be a CTE subquery; CanRenameCTETo is the
                // matching check.
                this.GetSubQueryCTEItemAST().Name.Assign(newName);
                // References are rewritten in every subquery registered with the builder.
                for (int i = 0; i < this.QueryBuilder.SubQueries.Count; i++)
                {
                    SubQuery unionSubQuery = this.QueryBuilder.SubQueries[i];
                    this.RenameCTEReferencesInUnionGroup(unionSubQuery, newName);
                }

                this.QueryBuilder.Query.NotifySQLUpdatedRecursive();
            }
            finally
            {
                this.QueryBuilder.EndUpdate();
            }
        }

		/// <summary>
		/// Returns true if the subquery is a derrived table subquery.
		/// </summary>
		public bool IsSubQueryDerivedTable()
		{
			return (derivedTableSource != null);
		}

		/// <summary>
		/// Returns DataSource object reference for SubQueryDerivedTable, or null if it is not a derived table subquery.
		/// </summary>
		public DataSourceQuery GetSubQueryDerivedTable()
		{
			return derivedTableSource;;
		}

        public bool IsQueryWithUnions()
        {
            // True with more than one item or a single nested group. Reads Items[0], so the group
            // must have at least one item.
            return Count > 1 || !(Items[0] is UnionSubQuery);
        }


        private void InternalRegisterSubQuery(SubQuery sq)
        {
            fSubQueries.AddSubQuery(sq);
        }

        private void InternalUnregisterSubQuery(SubQuery sq)
        {
            fSubQueries.RemoveSubQuery(sq);
        }

		private string InternalGetSQL()
		{
			// The tree from ResultAST is freed in finally after its text is taken.
			AstNode ast = ResultAST;
			try
			{
				return ast.GetSQL(SQLContext.SQLBuilderExpressionForServer);
			}
			finally
			{
			    Helpers.Free(ref ast);
			}
		}
		
		private void InternalSetSQL(string value)
		{
			SQLSubSelectStatement AST;
			// The main query is parsed as a full SELECT; other levels are parsed as sub-queries.
			if (IsMainQuery)
				AST = SQLContext.ParseSelect(value);
			else
				AST = SQLContext.ParseSubQuery(value);
			
			try
			{
				// The parsed tree is prepared before rendering, so both texts are compared in
				// normalized form.
				AST.PrepareAndFixupRecursive(true);
				
				string newValue = SQL;
				string oldValue = AST.GetSQL(SQLContext.SQLBuilderExpression);
				
				if (newValue == oldValue)
				    return;

				using (new UpdateRegion(this))
				{
					// The snapshot saves tree state across Clear and reload and is reapplied
					// afterwards.
					QueryTreeNode snapshot = QueryTreeBuilder.BuildSnapshot(this);
					try
					{
						Clear();

						LoadFromAST(AST);
						// Nulling AST after loading keeps the outer finally from freeing the tree
						// that was just loaded.
						AST = null;

						NotifySQLUpdatedRecursive();

						QueryTreeBuilder.ApplySnapshot(this, snapshot);
					}
					finally
					{
						snapshot.Dispose();
					}
				}
			}
			finally
			{
				Helpers.Free(ref AST);
			}
		}

        /// <summary>
        /// This level's CTEs are put ahead, in clause order, before the base collects more.
        /// </summary>
        internal override void CollectWithClauseItems(List<SQLWithClauseItem> result)
        {
            // Push our CTEs ahead
            SQLWithClause withClause = ((SQLSubSelectStatement) (this.AstUnionGroup)).WithClause;
            if (withClause != null)
            {
                for (int i = ((SQLSubSelectStatement) (this.AstUnionGroup)).WithClause.Count - 1; i >= 0; i--)
                {
                    result.Insert(0, (SQLWithClauseItem) ((SQLSubSelectStatement) (this.AstUnionGroup)).WithClause[i]);
                }
            }
            
            base.CollectWithClauseItems(result);
        }

        /// <summary>
        /// Returns the SubQuery behind each WITH item in clause order; each item's body must be a
        /// SubSelectStatementProxy.
        /// </summary>
        public List<SubQuery> GetSubQueryCTEList()
        {
            List<SubQuery> result = new List<SubQuery>();

            // Push our CTEs ahead
            SQLWithClause withClause = ((SQLSubSelectStatement) (this.AstUnionGroup)).WithClause;
            if (withClause != null)
            {
                for (int i = ((SQLSubSelectStatement) (this.AstUnionGroup)).WithClause.Count - 1; i >= 0; i--)
                {
                    result.Insert(0, ((SubSelectStatementProxy) ((SQLWithClauseItem) ((SQLSubSelectStatement) (this.AstUnionGroup)).WithClause[i]).SubQuery).SubQuery);
                }
            }

            return result;
        }

        public bool IsQueryWithCTE
        {
            get
            {
                return this.SubQueryAST.WithClause != null;
            }
        }

        /// <summary>
        /// After the base clear, the WITH clause object is kept but emptied.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            if (this.SubQueryAST.WithClause != null)
                this.SubQueryAST.WithClause.Clear();
        }
	}
}
