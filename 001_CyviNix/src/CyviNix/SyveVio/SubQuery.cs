/*
 * Represents one query level (the main query, or a nested subquery used as a CTE body, derived
 * table or criteria expression) as a union group with one tab page. The constructor finds the
 * nearest enclosing SubQuery and registers with it and with QueryBuilder, and Dispose undoes both.
 * LoadFromAST and SetSQL fill the query from a parsed SQL statement, and CreateResultAST rebuilds
 * one, moving ORDER BY between the statement and its first SELECT. The CTE methods add, insert,
 * name and rename items in a WITH clause and rewrite references to a renamed CTE across every
 * subquery in QueryBuilder.SubQueries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
namespace CyviNix.SyveVio
{
	[ToolboxItem(false)]
	public class SubQuery : UnionGroup
	{
		/// <summary>
		/// Nearest enclosing SubQuery, found by the constructor's owner walk; stays null when no
		/// ancestor is a SubQuery.
		/// </summary>
		private SubQuery _ownerSubQuery;
		/// <summary>
		/// Union member whose page is shown; it is only changed through SetActiveUnionSubquery,
		/// which swaps page visibility.
		/// </summary>
		private UnionSubQuery _activeUnionSubQuery;
		/// <summary>
		/// Output fields of this query; their Updated event runs FieldsChanged, which copies them
		/// into CteItem's field list.
		/// </summary>
		private MetadataFieldList _fields;
		/// <summary>
		/// Non-null when this query is the body of a WITH item; IsSubQueryCTE, GetCaption and
		/// FieldsChanged all depend on it.
		/// </summary>
		internal SQLWithClauseItem CteItem;
		internal DataSourceQuery DerivedTable;
		internal CriteriaItem Criteria;

		/// <summary>
		/// Child subqueries, which add themselves here from their own constructors through
		/// AddSubQuery.
		/// </summary>
		private SubQueryList _subQueries = new SubQueryList();
		/// <summary>
		/// Flat list of union subqueries in registration order; UpdateUnionSubQueriesOrder reorders
		/// it to tree order, and SaveLayout and LoadLayout index it by position.
		/// </summary>
		public ArrayList PlainUnionSubQueries = new ArrayList();
		public SubQueryList SubQueries
		{
			get { return _subQueries;}
		}

		/// <summary>
		/// Direct cast, so it throws InvalidCastException if AstUnionGroup is not an
		/// SQLSubSelectStatement.
		/// </summary>
		public SQLSubSelectStatement SubQueryAST
		{
			get { return GetSubQueryAST(); }
		}

		/// <summary>
		/// Null until control 0, the tab page, has been created.
		/// </summary>
		public IQueryTabPage QueryPage
		{
			get {return GetQueryPage();}
		}

		public UnionSubQuery ActiveUnionSubquery
		{
			get {return _activeUnionSubQuery;}
			set {SetActiveUnionSubquery(value);}
		}
 
		public SubQuery OwnerSubQuery
		{
			get {return _ownerSubQuery;}
		}
 
		public int SubQueryCount
		{
			get {return GetSubQueryCount();}
		}
 
		public bool IsSubQuery
		{
			get {return GetIsSubQuery();}
		}

		public bool IsMainQuery
		{
			get {return !IsSubQuery;}
		}

		public string Caption
		{
			get { return GetCaption(); }
		}

		public MetadataFieldList Fields
		{
			get { return _fields; }
		}

		/// <summary>
		/// The getter renders a freshly built result AST; the setter parses the text and reloads
		/// the whole query from it.
		/// </summary>
		public string SQL
		{
			get {return GetSQL();}
			set {SetSQL(value);}
		}

		public SubQuery(ControlOwner owner, QueryBuilder queryBuilder) : base(owner, queryBuilder)
		{
			// The field list and its handler are set up before any registration so that field
			// updates are tracked from the start.
			_fields = new MetadataFieldList(null, SQLContext);
			_fields.Updated += FieldsChanged;
			_ownerSubQuery = null;

			// looking for parent subquery
			ControlOwner a = owner;
      
			// Walks up the owner chain and stops at the first SubQuery, so only the nearest
			// enclosing query lists this one as a child.
			while ((a != null) && !(a is SubQuery))
				a = a.Owner;

      if ((a != null) && a is SubQuery)
				_ownerSubQuery = (SubQuery)a;

			if (_ownerSubQuery != null)
				_ownerSubQuery.AddSubQuery(this);

			// Every SubQuery, the main query included, is registered with the builder.
			QueryBuilder.AddSubQueryInternal(this);
		}

		public override void Dispose()
		{
			// Teardown runs in reverse: leave the builder and the parent first, unhook Updated
			// before disposing the fields so FieldsChanged cannot run on a disposed list, then
			// dispose the base and free the child list.
			QueryBuilder.RemoveSubQueryInternal(this);

			// notify parent subquery destruction
			if (_ownerSubQuery != null)
			{
				_ownerSubQuery.RemoveSubQuery(this);
			}

			if (_fields != null)
			{
				_fields.Updated -= FieldsChanged;
				_fields.Dispose();
				_fields = null;
			}

			base.Dispose();
			PlainUnionSubQueries.Clear();

      Helpers.Free(ref _subQueries);
		}

		/// <summary>
		/// This level owns exactly one control, its query tab page.
		/// </summary>
		protected override int GetControlsCount()
		{
			return 1;
		}

		protected virtual bool GetIsSubQuery()
		{
			return true;
		}

		private int GetSubQueryCount()
		{
			return SubQueries.Count;
		}

		public SubQuery GetSubQuery(int index)
		{
		  return SubQueries[index];
		}

    public override bool CanCreateControls()
    {
      // Controls may be created once the builder has created its own, even when the base class
      // would refuse.
      return QueryBuilder.ControlsCreated || base.CanCreateControls();
    }

    protected override Control CreateControlInternal(int i)
    {
      // Only index 0 produces a control: a tab page from ControlFactory, titled with the localized
      // main-query label until UpdateCaption writes the real caption, and added to the builder's
      // tabs.
      if (i == 0) {
				var page = ControlFactory.GetQueryTabPage(QueryBuilder, this);
				var c = page.GetControl();
        c.Text = Helpers.Localizer.GetString("strMainQuery", "Main query");
				QueryBuilder.Tabs.AddPage(page);
        controls[i] = c;
        return c;
      }

      return null;
    }

    protected override bool MakeVisible(int i)
    {
      return false;
    }

		protected override void DoAfterUpdated()
		{
      // The caption comes from SQL text and aliases, so it is refreshed after every update unless
      // the object is being disposed.
      base.DoAfterUpdated();
      if (!IsDisposing)
        UpdateCaption();
		}

		private IQueryTabPage GetQueryPage()
		{
			// The cast goes through object because the stored control and IQueryTabPage are
			// unrelated static types.
			if (controls.Count >= 1)
				return (IQueryTabPage)(object)controls[0];
			else
				return null;
		}

		private SQLSubSelectStatement GetSubQueryAST()
		{
			return (SQLSubSelectStatement)AstUnionGroup;
		}

		/// <summary>
		/// Descends through element 0 of nested union groups until it reaches a UnionSubQuery; for
		/// (A UNION B) UNION C it goes group, group, then returns A. An empty group or a member of
		/// any other kind yields null.
		/// </summary>
		public UnionSubQuery FirstSelect()
		{
			UnionSubQuery firstSelect = null;
			QueryBase current = this;
			while (!(current == null))
			{
				var unionSubquery = current as UnionSubQuery;
				if (unionSubquery != null)
				{
					firstSelect = (UnionSubQuery)current;
					break;
				}

				var unionGroup = current as UnionGroup;
				if (unionGroup != null)
				{
					if (((UnionGroup)current).Count > 0)
						current = ((UnionGroup)current)[0];
					else
						current = null;
				}
				else
					current = null;

			}

			return firstSelect;
		}

		public void LoadFromAST(SQLSubSelectStatement subQuery) 
		{
			// Updates are batched, and EndUpdate runs even when loading throws.
			BeginUpdate();
			try 
			{
				// WITH items are loaded before the union members.
				if (subQuery.WithClause != null)
					LoadSubQueries(subQuery.WithClause);

				base.LoadFromAST(subQuery);
				var us = FirstSelect();

				if (us != null) 
				{
					var a = us.QueryAST;
					// Every case leaves the ORDER BY in the first select's criteria list: a
					// statement-level ORDER BY is loaded (with false) and removed from the
					// statement when the first select has none; when both exist, the first
					// select's own ORDER BY is loaded; a first-select-only ORDER BY is loaded and
					// removed from that select's AST.
					if (subQuery.OrderBy != null)
					{
						if (a.OrderBy == null) 
						{
							us.CriteriaList.LoadOrderByListFromAST(subQuery.OrderBy, false);
							subQuery.OrderBy = null;
						} 
            else 
            {
							us.CriteriaList.LoadOrderByListFromAST(a.OrderBy);
            }
					} 
          else if (a.OrderBy != null)
					{
						us.CriteriaList.LoadOrderByListFromAST(a.OrderBy);
						a.OrderBy = null;
					}
				}
			} 
      finally 
      {
        EndUpdate();
      }
		}

		protected override void RestoreControlParams(int i)
		{
			// Both this and UpdateContolParams refresh the caption and make the union navigation
			// bar follow the builder's visibility and colour settings.
			base.RestoreControlParams(i);
			if (i == 0)
			{
				UpdateCaption();
				QueryPage.UnionNavBar.Visible = QueryBuilder.UnionNavBarVisible;
				QueryPage.UnionNavBar.BackColor = QueryBuilder.DiagramPaneColor;
				QueryPage.UnionNavBar.ReAlign();
			}
		}

    protected override void UpdateContolParams(int i)
    {
      base.UpdateContolParams(i);
      if (i == 0) {
        UpdateCaption();
        QueryPage.UnionNavBar.Visible = QueryBuilder.UnionNavBarVisible;
        QueryPage.UnionNavBar.BackColor = QueryBuilder.DiagramPaneColor;
        QueryPage.UnionNavBar.ReAlign();
      }
    }

    internal override UnionOperator GetUnionOperatorControl()
    {
      // A query level has no union operator control of its own.
      return null;
    }

    #region Union Order

		public void RegisterUnionSubQuery(UnionSubQuery usq)
		{
			// Appends in registration order; tree order is restored later by
			// UpdateUnionSubQueriesOrder.
			PlainUnionSubQueries.Add(usq);
		}
    
		public void UnregisterUnionSubQuery(UnionSubQuery usq)
		{
			PlainUnionSubQueries.Remove(usq);
		}

		/// <summary>
		/// Depth-first walk in which index is the next slot to fill; when the slot holds a
		/// different item, Helpers.Move gets usq's current position and that slot, and index
		/// advances once per UnionSubQuery met.
		/// </summary>
		private void BuildPlainUnionSubQueryList(ref int index, UnionGroup unionGroup)
		{
			for (int i = 0; i < unionGroup.Count; i++)
			{
        var usq = unionGroup[i] as UnionSubQuery;
				if (usq != null)
				{

					if (PlainUnionSubQueries[index] != usq)
					{
						int o = index;
						int n = PlainUnionSubQueries.IndexOf(usq);
						Helpers.Move(PlainUnionSubQueries, n, o);
          }

          index++;
				}
				else
				{
					var ug = unionGroup[i] as UnionGroup;
					if (ug != null)
						BuildPlainUnionSubQueryList(ref index, (UnionGroup)unionGroup[i]);
				}
			}
		}

		public void UpdateUnionSubQueriesOrder()
		{
      // The body runs once: index starts at 0, the recursive pass can only advance it through ref,
      // and the loop increment then ends the loop.
      for (int index = 0; index < 1; index++)
      {
	      if (PlainUnionSubQueries != null && Count > 0)
	        BuildPlainUnionSubQueryList(ref index, this);
      }
		}

    public void RequestAlignUnionNavbar()
    {
      // The for loop works as a single guarded call that realigns the bar only when the page and
      // its nav bar exist.
      for (IQueryTabPage queryPage = QueryPage; queryPage != null && QueryPage.UnionNavBar != null; queryPage = null)
        QueryPage.UnionNavBar.ReAlign();
    }

		#endregion union order

    #region Save/Load Layout

		public void SaveLayout(XmlDocument document, XmlElement collection, SQLBuilder sqlBuilder)
		{
			XmlElement subQuery;
			// The loop body runs once: it appends a SubQuery element tagged with the current
			// result SQL and lets each union subquery write a child element into it.
			for (subQuery = document.CreateElement("SubQuery"); !(subQuery == null); subQuery = null)
			{
				collection.AppendChild(subQuery);
				subQuery.SetAttribute("sql", GetResultSQL(sqlBuilder));

				for (int i = 0; i < Count; i++)
					((UnionSubQuery)PlainUnionSubQueries[i]).SaveLayout(document, subQuery, sqlBuilder);
			}
		}

		public void LoadLayout(XmlElement subQueries, SQLBuilder sqlBuilder)
		{
			XmlElement subQuery;
			// The element is found by its sql attribute, so a saved layout is restored only when
			// the result SQL text matches; child elements are matched to union subqueries by
			// position.
			for (subQuery = Helpers.FindChildByNameAndAttribute("SubQuery", "sql", GetResultSQL(sqlBuilder), subQueries); subQuery != null; subQuery = null)
			{
				for (int i = 0; i < Count; i++)
					if (subQuery.ChildNodes[i] != null)
						((UnionSubQuery)PlainUnionSubQueries[i]).LoadLayout((XmlElement)subQuery.ChildNodes[i], sqlBuilder);
			}
		}
    #endregion
 
		private void SetActiveUnionSubquery(UnionSubQuery usq)
		{
			var oldActiveUS = _activeUnionSubQuery;
			if (oldActiveUS != usq)
			{
				if (usq != null && ControlsCreated)
				{
					if (usq.ControlsCreated)
						usq.UnionPage.Show();
				}

				if (ActiveUnionSubquery != null && ActiveUnionSubquery.ControlsCreated)
					ActiveUnionSubquery.UnionPage.Hide();

				_activeUnionSubQuery = usq;
				// The SQL reload notice is raised only when this query is the builder's active
				// subquery; a null argument hides the old page and shows nothing.
				if (QueryBuilder.ActiveSubQuery == this)
					QueryBuilder.NotifySqlReloaded();

				if (ActiveUnionSubquery != null)
					UpdateActiveUnionSubQueryControls();
			}
		}

		protected override AstNode CreateResultAST()
		{
			// Puts the ORDER BY kept in the first select's criteria list back into the AST that
			// LoadFromAST took it from.
			var subQ = (SQLSubSelectStatement)base.CreateResultAST();
			if (subQ == null)
				return null;

			UnionSubQuery sq = FirstSelect();
			if (sq != null)
			{
				SQLOrderByClause obc = sq.CriteriaList.GetOrderByClause();
				// A lone simple select takes the clause directly, after its previous ORDER BY is
				// freed; any union shape gets it at statement level.
				if (subQ.Count == 1 && subQ[0] is SQLSubQuerySelectExpression)
				{
          Helpers.Free(ref ((SQLSubQuerySelectExpression)subQ[0]).OrderBy);
          ((SQLSubQuerySelectExpression)subQ[0]).OrderBy = obc;
        }
				else
					subQ.OrderBy = sq.CriteriaList.GetOrderByClause();
			}

			// An empty WITH clause is freed so the result AST holds none.
			if ((subQ.WithClause != null) && subQ.WithClause.Count == 0)
      {
        Helpers.Free(ref subQ.WithClause);
      }
      return subQ;
		}

		/// <summary>
		/// ActiveUnionSubquery is read without a null check, so callers must have set one, as
		/// SetActiveUnionSubquery does.
		/// </summary>
		public void UpdateActiveUnionSubQueryControls()
		{
			if (ControlsCreated)
			{
				if (ActiveUnionSubquery.ControlsCreated)
				{
					ActiveUnionSubquery.UnionButton.Checked = true;
					ActiveUnionSubquery.UnionPage.Show();
					QueryPage.UnionNavBar.ReAlign();
					QueryBuilder.UpdateTreePosition(ActiveUnionSubquery);
				}
			}
		}

		protected internal void UpdateCaption()
		{
			if (QueryPage != null)
				QueryPage.Text = Caption;
		}

		private string GetCaption()
		{
			string result;

			// Priority: main-query label, CTE name, non-empty derived table alias, non-empty alias
			// of criteria that supports one, and otherwise the first line of the query's own SQL.
			if (IsMainQuery)
			{
				result = Helpers.Localizer.GetString("strMainQuery", Helpers.strMainQuery);
			}
			else if (IsSubQueryCTE())
			{
				result = CteItem.Name.Token;
			}
			else if (IsSubQueryDerivedTable() && !string.IsNullOrEmpty(DerivedTable.Alias))
			{
				result = DerivedTable.Alias;
			}
			else if (Criteria != null && Criteria.IsSupportsAlias() && !string.IsNullOrEmpty(Criteria.AliasString))
			{
				result = Criteria.AliasString;
			}
			else
			{
				result = Helpers.FirstLine(GetResultSQL(SQLContext.SQLBuilderExpression));
			}

      // The builder receives the caption by ref and may change it before it is returned.
      QueryBuilder.OnSaveLayoutSubQuery(this, ref result);

			return result;
		}

		public override void GatherPrepareAndFixupContext(ArrayList cteList, ArrayList fromSourceList, bool inclParentQueryFromSources)
		{
			var subQuery = SubQueryAST;
			if (subQuery.WithClause != null)
			{
        // Walking backwards while inserting at 0 keeps the WITH order and places these items ahead
        // of those already collected: [c1, c2] inserts c2, then c1, giving c1, c2, then the
        // earlier items.
        for (int i = subQuery.WithClause.Count - 1; i >= 0 ; i--)
				  cteList.Insert(0, subQuery.WithClause[i]);
			}

			base.GatherPrepareAndFixupContext(cteList, fromSourceList, inclParentQueryFromSources);
		}

		internal override void LanguageChanged()
		{
			// Resets the tab page text to the localized main-query label when controls exist, then
			// lets the base class react.
			int count = controls.Count;
			for (int index = 1; index <= count; index++)
				controls[0].Text = Helpers.Localizer.GetString("strMainQuery", Helpers.strMainQuery);

			base.LanguageChanged();
		}

		public bool IsUniqueCTEName(AstTokenIdentifier name)
		{
			var subQuery = SubQueryAST;
			if (subQuery.WithClause != null)
			{
				// Only this query's own WITH items are checked, compared by CompareTokens; no WITH
				// clause means the name is unique.
				for (int i = 0; i < subQuery.WithClause.Count; i++)
					if (SQLContext.CompareTokens(name, ((SQLWithClauseItem)subQuery.WithClause[i]).Name) == 0)
						return false;
			}

			return true;
		}

		public AstTokenIdentifier CreateUniqueCTEName(string prefix)
		{
			var result = new AstTokenIdentifier(SQLContext, prefix);

      // Tries prefix, then prefix1, prefix2 and so on; if "cte" is taken it returns "cte1". The
      // same identifier object is returned holding the last token tried.
      for (int i = 0; i < 0x7fffffff - 1; i++)
      {
				string temp = prefix;
        if (i > 0)
        {
					temp += i.ToString();
        }

        result.Token = temp;
        if (IsUniqueCTEName(result))
          break;
      }

			return result;
		}

		public SQLWithClauseItem AddNewCTE(string subQuery, string alias)
		{
			// The parsed ASTs are disposed here because the AST overload clones both before
			// storing them.
			var subQAST = SQLContext.ParseSubQuery(subQuery);
			try
			{
				var aliasAST = SQLContext.ParseIdentifierQuoteIfNeed(alias);
				try
				{
					return AddNewCTE(subQAST, aliasAST);
				} finally { aliasAST.Dispose(); }
			}
			finally { subQAST.Dispose(); }
		}

		public SQLWithClauseItem AddNewCTE(SQLSubSelectStatement subQuery, AstTokenIdentifier alias)
		{
			BeginUpdate();
			var cte = new SQLWithClauseItem(SQLContext);

			try
			{
				// Name and body are cloned, so the caller keeps ownership of its arguments; a null
				// body becomes an empty SELECT with an empty FROM and select list.
				cte.Name = (AstTokenIdentifier) alias.Clone(SQLContext);

        if (subQuery != null)
        {
          cte.SubQuery = (SQLSubSelectStatement)subQuery.Clone(SQLContext);
        }
        else
        {
					var subSel = new SQLSubSelectStatement(SQLContext);
					var sub = new SQLSubQuerySelectExpression(SQLContext);
					subSel.Add(sub);
					sub.From = new SQLFromClause(SQLContext);
					sub.SelectItems = new SQLSelectItems(SQLContext);
					cte.SubQuery = subSel;
        }


        // The WITH clause is created on demand before the item is appended.
        if (SubQueryAST.WithClause == null)
					SubQueryAST.WithClause = new SQLWithClause(SQLContext);

				SubQueryAST.WithClause.Add(cte);
				// LoadSubQueries creates the SubQuery object for the new item; it is reached
				// through the proxy so that its CteItem points back at the item.
				LoadSubQueries(cte);

				var s = (SubSelectStatementProxy)(object)cte.SubQuery;
				s.SubQuery.CteItem = cte;
			}
			finally
			{
				EndUpdate();
			}

			return cte;
		}

		private bool CompareFields(MetadataField f1, MetadataField f2)
		{
			// Fields match when name, type and type name are all equal.
			return (f1.NameStr == f2.NameStr) && (f1.FieldType == f2.FieldType) && (f1.FieldTypeName == f2.FieldTypeName);
		}

		private bool CompareFields(MetadataFieldList l1, MetadataFieldList l2)
		{
			// Lists match only with equal counts and pairwise equal fields in order; the loop
			// stops at the first mismatch.
			bool result = l1.Count == l2.Count;
			for (int i = 0; (i < l1.Count) && result; i++)
			{
				result = CompareFields(l1[i], l2[i]);
			}

			return result;
		}

		private void FieldsChanged(object sender, EventArgs e)
		{
		  // This for loop runs at most once, as a guarded block: only when this query is a CTE
		  // with a field list that differs from Fields.
		  for (MetadataFieldList fields1 = CteItem == null ? null : CteItem.FieldList; !(fields1 == null) && !CompareFields(fields1, Fields); fields1 = null)
		  {
		    fields1.BeginUpdate();
        try
        {
          // After the copy, explicit CTE column names override names by position, and extra names
          // add fields: fields (a, b) with names (x, y, z) become x, y and a new z.
          fields1.Assign(Fields);

				  if (CteItem.ColumnNamesList != null)
				  {
					  for (int index = 0; index < CteItem.ColumnNamesList.Count; index++)
					  {
						  if (index < fields1.Count)
						    fields1[index].SetNameAlias(CteItem.ColumnNamesList[index]);
						  else
						    fields1.Add().SetNameAlias(CteItem.ColumnNamesList[index]);
					  }
				  }
        }
        finally
        {
				  fields1.EndUpdate();
        }
		  }
		}

		public bool IsSubQueryCTE()
		{
			return CteItem != null;
		}

		public int GetSubQueryCTEIndex()
		{
			// The index is looked up in the main query's WITH clause, not in this query's.
			var withClause = QueryBuilder.Query.GetSubQueryAST().WithClause;

			return withClause.IndexOf(CteItem);
		}

		public SQLWithClauseItem InsertNewCTE(int index, string subQuery, string alias)
		{
			var subQAST = SQLContext.ParseSubQuery(subQuery);
			try
			{
				var aliasAST = SQLContext.ParseIdentifierQuoteIfNeed(alias);
				try
				{
					return InsertNewCTE(index, subQAST, aliasAST);
				}
				finally { aliasAST.Dispose(); }
			}
			finally { subQAST.Dispose(); }
		}

		/// <summary>
		/// Same as AddNewCTE but inserts at index, which Insert receives unchanged.
		/// </summary>
		public SQLWithClauseItem InsertNewCTE(int index, SQLSubSelectStatement subQuery, AstTokenIdentifier alias)
		{
			var withOwner = GetSubQueryAST();
			BeginUpdate();

			SQLWithClauseItem item;
			try
			{
				item = new SQLWithClauseItem(SQLContext)
				{
					Name = (AstTokenIdentifier) alias.Clone(SQLContext)
				};

        if (subQuery != null)
        {
          item.SubQuery = (SQLSubSelectStatement)subQuery.Clone(SQLContext);
        }
        else
        {
          var subSel = new SQLSubSelectStatement(SQLContext);
          var sub = new SQLSubQuerySelectExpression(SQLContext);
          subSel.Add(sub);

          sub.From = new SQLFromClause(SQLContext);
          sub.SelectItems = new SQLSelectItems(SQLContext);

          item.SubQuery = subSel;
        }

				if (withOwner.WithClause == null)
					withOwner.WithClause = new SQLWithClause(SQLContext);

				withOwner.WithClause.Insert(index, item);
				LoadSubQueries(item);
			}
			finally
			{
				EndUpdate();
			}

			return item;

		}

		public SQLWithClause GetSubQueryCTEClauseAST()
		{
			SQLWithClause result = null;
			// Null unless this query is a CTE; otherwise the main query's WITH clause.
			if (IsSubQueryCTE())
				result = QueryBuilder.Query.GetSubQueryAST().WithClause;

			return result;
		}

		public SQLWithClauseItem GetSubQueryCTEItemAST()
		{
			return CteItem;
		}

		private bool IsUniqueAliasRecursive(UnionGroup unionGroup, AstTokenIdentifier alias)
		{
			bool result = true;
			// Stops at the first member reporting a clash; members that are not UnionSubQuery are
			// cast to UnionGroup.
			for (int i = 0; (i < unionGroup.Count) && result; i++)
			{
				QueryBase qb = unionGroup[i];
				var sq = qb as UnionSubQuery;
				if (sq != null)
					result = IsUniqueAlias((UnionSubQuery)qb, alias);
				else
          result = IsUniqueAliasRecursive((UnionGroup)qb, alias);
			}

			return result;
		}

		/// <summary>
		/// Checks that fromSource named by alias is unique in subquery in which cte is used due Postgres restrictions
		/// </summary>
		private bool IsUniqueAlias(UnionSubQuery us, AstTokenIdentifier alias)
		{
			// Returns the select's verdict at the first data source that uses this CTE with no
			// alias; with no such use the name raises no conflict.
			var l = new ArrayList();
			var fromSource = us.FromClause;
			fromSource.GetDatasources(l);
			for (int i = 0; i < l.Count; i++)
			{
				var ds = (DataSource)l[i];
				if (ds is DataSourceObject)
				{
					var dso =(DataSourceObject)ds;
					var usedWithoutAlias = (dso.SubQueryCTE == this) && (dso.AliasAST == null);
					if (usedWithoutAlias)
						return us.IsUniqueAlias(alias);
				}
			}

			return true;

		}

		/// <summary>
		/// Applies the rename to every UnionSubQuery in the union tree, recursing into nested
		/// groups.
		/// </summary>
		private void CheckSubQueryCTEIsUsedInUnionRecursive(UnionGroup ug, AstTokenIdentifier newName)
		{
			for (int z = 0; z < ug.Count; z++)
			{
				var z2 = ug[z];
				if (z2 is UnionSubQuery)
				{
					ReplaceCTENameInUnionSubQuery((UnionSubQuery)z2, newName);
				}
				else
				if (z2 is UnionGroup)
				{
					CheckSubQueryCTEIsUsedInUnionRecursive((UnionGroup)z2, newName);
				}
			}
		}

		private void ReplaceCTENameInUnionSubQuery(UnionSubQuery us, AstTokenIdentifier newName)
		{
			var l = new ArrayList();
			DatasourceGroup fromSource = us.FromClause;
			fromSource.GetDatasources(l);

			for (int i = 0; i < l.Count; i++)
			{
				var ds = (DataSource)l[i];
				var ux = ds as DataSourceObject;
				if (ux != null)
				{
					var dso = (DataSourceObject)ds;
					// Each data source that refers to this CTE gets its FROM object name replaced
					// by a clone of newName, and the change is announced inside an update batch.
					if (dso.SubQueryCTE == this)
					{
						dso.BeginUpdate();
						try
						{
							var fo = (SQLFromObject)dso.FromSource;
							fo.FromObj.Clear();
							fo.FromObj.Add((AstTokenIdentifier) newName.Clone(SQLContext));
							dso.NotifySQLUpdated();
						} finally
						{
							dso.EndUpdate();
						}
					}
				}
			}
		}

		public bool CanRenameCTETo(AstTokenIdentifier newName)
		{
			// CTE Name unique in cte for sql server
			var withClause = GetSubQueryCTEClauseAST();
			// Requires a CTE query, since withClause is null otherwise; a match against any item,
			// this CTE's current name included, rejects the new name.
			for (int i = 0; i < withClause.Count; i++)
			{
				var c = (SQLWithClauseItem)withClause[i];
				if (SQLContext.CompareIdentifiers(newName, c.Name) == 0)
					return false;
			}

			// Then checks alias clashes in every subquery the builder knows.
			for (int i = 0; i < QueryBuilder.SubQueries.Count; i++)
			{
				var subquery = QueryBuilder.SubQueries[i];
				if (!IsUniqueAliasRecursive(subquery, newName))
					return false;
			}

      return true;
		}

	  internal void ConfirmRemoveCte(object sender, EventArgs e)
	  {
			// On Yes, this CTE's item is removed from the main query's WITH clause and the whole
			// query is notified, all inside one update batch.
			DialogResult result = MessageBox.Show(Helpers.Localizer.GetString("strConfirmCTERemoving", Helpers.strConfirmCTERemoving),
        Helpers.Localizer.GetString("strConfirmation", "Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
        
			if (result == DialogResult.Yes)
			{
			  var query = QueryBuilder.Query;
			  query.BeginUpdate();
        try
        {
				  GetSubQueryCTEClauseAST().Remove(GetSubQueryCTEItemAST());
				  query.NotifySQLUpdatedRecursive();
        }
        finally
        {
		      query.EndUpdate();
        }
			}
	  }

		public void RenameCTE(AstTokenIdentifier newName)
		{
			QueryBuilder.BeginUpdate();
			try
			{
				// The name is assigned before references are rewritten, and the whole change runs
				// in one builder-level update batch.
				GetSubQueryCTEItemAST().Name.Assign(newName);

				// Rename CTE usages should be done for union subqueries and UNION and PgSql
				for (int i = 0; i < QueryBuilder.SubQueries.Count; i++)
				{
					var subquery = QueryBuilder.SubQueries[i];
					CheckSubQueryCTEIsUsedInUnionRecursive(subquery, newName);
				}

				QueryBuilder.Query.NotifySQLUpdatedRecursive();
			} 
      finally 
      {
        QueryBuilder.EndUpdate();
			}
		}

		public bool IsSubQueryDerivedTable()
		{
			return DerivedTable != null;
		}

    // return true if DT is subquery or union query, otherwise - single select query sql
    public bool IsQueryWithUnions()
    {
      // True when there is more than one member or the only member is a nested group rather than a
      // single select.
      return Count > 1 || !(Items[0] is UnionSubQuery);
    }

    public DataSourceQuery GetSubQueryDerivedTable()
		{
			return DerivedTable;
		}
    
    private void AddSubQuery(SubQuery sq)
    {
      _subQueries.AddSubQuery(sq);
    }
    
    private void RemoveSubQuery(SubQuery sq)
    {
      _subQueries.RemoveSubQuery(sq);
    }

		private string GetSQL()
		{
			// ResultAST is built on each read and freed after rendering.
			AstNode ast = ResultAST;
			try
			{
				return ast.SimpleSQL(SQLContext.SQLBuilderExpression);
			}
			finally
			{
        Helpers.Free(ref ast);
			}
		}

		private void SetSQL(string sql)
		{
			// The parsed tree is fixed up against the CTEs and sources this query can see (parent
			// sources excluded) before it replaces the current content.
			var ast = SQLContext.ParseSubQuery(sql);
			try
			{
				var fl = new ArrayList();
				var cte = new ArrayList();
				try
				{
					GatherPrepareAndFixupContext(cte, fl, false);
					ast.PrepareAndFixupRecursive(cte, fl);
				}
				finally
				{
					cte.Clear();
					fl.Clear();
				}

				BeginUpdate();
				try
				{
					Clear();
					LoadFromAST(ast);
					// After a successful load the tree belongs to this query, so ast is nulled to
					// keep the outer Free from releasing it; if loading throws, it is freed.
					ast = null;
					NotifySQLUpdatedRecursive();
				}
				finally
				{
          EndUpdate();
				}
			}
			finally
			{
        Helpers.Free(ref ast);
			}
		}

		internal override void CollectVisibleCTE(List<SQLWithClauseItem> cteList)
		{
			var subQuery = SubQueryAST;
      if (subQuery.WithClause != null)
      {
        // Same ordering as in GatherPrepareAndFixupContext: this query's WITH items go to the
        // front in their original order.
        for (int i = subQuery.WithClause.Count - 1; i >= 0; i--)
          cteList.Insert(0, (SQLWithClauseItem)subQuery.WithClause[i]);
      }
		}
	}
}
