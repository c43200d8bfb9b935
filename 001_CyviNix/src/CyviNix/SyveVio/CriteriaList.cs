using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Presents CriteriaList control for displaying and editing columns.
	/// </summary>
	[ToolboxItem(false)]
	public class CriteriaList : ControlOwner
	{
		#region Private fields

		// link to UnionSubQuery
		readonly UnionSubQuery unionSubQuery;

		// synchronization flag
		bool isListLoading;

		// selected items
		protected SQLSelectItems astCriteriaList;
		protected SQLGroupByList astGroupBy;
		protected SQLOrderByClause astOrderBy;

		#endregion


		#region Properties

		/// <summary>
		/// Gets a value indicating whether the list being loading from AST.
		/// </summary>
		public bool IsListLoading => isListLoading;

		/// <summary>
		/// Gets the <see cref="CyviNix.SyveVio.UnionSubQuery" /> which contains this list.
		/// </summary>
		public UnionSubQuery UnionSubQuery => unionSubQuery;

		/// <summary>
		/// Gets the access to the underlying <see cref="CyviNix.SyveVio.ICriteriaListControl" />.
		/// </summary>
		public ICriteriaListControl CriteriaListControl => GetCriteriaListControl();

		/// <summary>
		/// Provides indexed access to the list items.
		/// </summary>
		/// <param name="index">The index of the list item.</param>
		public CriteriaItem this[int index]
		{
			get { return (CriteriaItem)Items[index]; }
		}

		/// <summary>
		/// Gets the number of items in the list.
		/// </summary>
		public int Count => Items.Count;

		/// <summary>
		/// Gets the <see cref="SQLGroupByList" />.
		/// </summary>
		public SQLGroupByList GroupByAST => astGroupBy;

		/// <summary>
		/// Gets the number of items in the order-by list.
		/// </summary>
		public int OrderByItemsCount => OrderByItems.Count;

		/// <summary>
		/// An <see cref="IList" /> of elements in the order-by list.
		/// </summary>
		public readonly List<CriteriaItem> OrderByItems = new List<CriteriaItem>();

		/// <summary>
		/// An <see cref="IList" /> of elements in the list.
		/// </summary>
		public readonly List<CriteriaItem> Items = new List<CriteriaItem>();
		#endregion


		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="CriteriaList" /> class.
		/// </summary>
		/// <param name="owner">The <see cref="CyviNix.SyveVio.UnionSubQuery" /> that contains newly created list.</param>
		/// <param name="queryBuilder">The <see cref="QueryBuilder" /> where the <see cref="CriteriaList" /> belongs to (since version 1.8.1).</param>
		public CriteriaList(UnionSubQuery owner, QueryBuilder queryBuilder): base(owner, owner, queryBuilder)
		{
			this.unionSubQuery = owner;

			// add an empty row
			AddEmptyRow();
		}

		#endregion


		#region Overrides

		//===========================================================================

		/// <summary>
		/// Disposes the <see cref="CriteriaList" />.
		/// </summary>
		public override void Dispose()
		{
			Helpers.Free(ref this.astOrderBy);

			Helpers.Free(ref this.astCriteriaList);
			Helpers.Free(ref this.astGroupBy);

			base.Dispose();
		}

		//===========================================================================

		/// <summary>
		/// Gets the <see cref="CyviNix.SyveVio.ICriteriaListControl" /> used for editing columns.
		/// </summary>
		/// <returns>An <see cref="ICriteriaListControl" /> used for editing columns.</returns>
		public ICriteriaListControl GetCriteriaListControl()
		{
			if (controls.Count >= 1)
				return (ICriteriaListControl)controls[0];
			return null;
		}

		//===========================================================================

		/// <summary>
		/// Gets the number of controls needed to process list operations.
		/// </summary>
		/// <returns>Always 1.</returns>
		protected override int GetControlsCount()
		{
			return 1;
		}

		//===========================================================================

		/// <summary>
		/// Creates the control that is necessary to process list operations.
		/// </summary>
		/// <param name="i">The control index (only 0 is allowed).</param>
		/// <returns>A <see cref="System.Windows.Forms.Control" />.</returns>
		protected override Control CreateControlInternal(int i)
		{
			if (i == 0)
			{
				ICriteriaListControl icontrol = ControlFactory.GetCriteriaListControl(this);
				Control criteriaListControl = icontrol.GetControl();

				this.UnionSubQuery.UnionPage.AddToPage(criteriaListControl);

				controls[i] = criteriaListControl;
				return criteriaListControl;
			}
			return null;
		}

		//===========================================================================

		/// <summary>
		/// Restores control options from <see cref="QueryBuilder" />.
		/// </summary>
		/// <param name="i">The control index.</param>
		protected override void RestoreControlParams(int i)
		{
			if (i == 0)
			{
				this.CriteriaListControl.SetColumnWidth(1, this.QueryBuilder.CriteriaListOptions.ExpressionColumnWidth);
				this.CriteriaListControl.Font = this.QueryBuilder.CriteriaListOptions.CriteriaListFont;
				FillList();
			}
		}

		//===========================================================================

		/// <summary>
		/// Restores control column widths options from <see cref="QueryBuilder" />.
		/// </summary>
		/// <param name="i">The control index.</param>
		protected override void UpdateContolParams(int i)
		{
			base.UpdateContolParams(i);
			if (i == 0)
			{
				this.CriteriaListControl.SetColumnWidth(1, this.QueryBuilder.CriteriaListOptions.ExpressionColumnWidth);
				this.CriteriaListControl.Font = this.QueryBuilder.CriteriaListOptions.CriteriaListFont;
				this.CriteriaListControl.SetAutoSizeColumns(this.QueryBuilder.CriteriaListOptions.AutoSizeColumns);
			}
		}

		//===========================================================================

		/// <summary>
		/// Updates control after changes.
		/// </summary>
		protected void FillList()
		{
			var criteriaListControl = CriteriaListControl;
			if (criteriaListControl != null)
			{
				this.isListLoading = true;
				try
				{
					this.CriteriaListControl.FillList();
				}
				finally
				{
					this.isListLoading = false;
				}
			}
		}


		//===========================================================================

		/// <summary>
		/// Called after the ast tree updated.
		/// </summary>
		protected override void DoAfterUpdated()
		{
			if (!this.QueryBuilder.IsDisposing && !this.IsDisposing)
			{
				// ensure list contents
				if (Count == 0 || Items[Count - 1].expressionAST != null)
					AddEmptyRow();

				while (Count > 1 && Items[Count - 2].expressionAST == null)
					RemoveLastRow();

				FillList();

				this.UnionSubQuery.FromClause.UpdateChecks();
			}

			base.DoAfterUpdated();
		}

		#endregion


		#region Methods

		//===========================================================================

		/// <summary>
		/// Finds existent criteria item with the same expression or creates new criteria item and adds it.
		/// </summary>
		/// <param name="ei">The expression.</param>
		/// <param name="compatibleTypes">The types compatible with method.</param>
		/// <param name="addType">The type to use in new criteria item.</param>
		/// <param name="doFixup">Indicates whether to restore the <see cref="SQLExpressionSelect.ObjectFullName">ObjectFullName</see>.</param>
		/// <returns>Found or created instance of <see cref="CriteriaItem" />.</returns>
		protected CriteriaItem FindOrAddCriteriaItem(SQLExpressionItem ei,
			ConditionType[] compatibleTypes,
			ConditionType addType,
			bool doFixup)
		{
			return FindOrAddCriteriaItemFrom(0, ei, compatibleTypes, addType, doFixup);
		}

		//===========================================================================

		/// <summary>
		/// Finds the select expression from the specified item index that meets the conditions.
		/// </summary>
		/// <param name="fromIndex">The item index to search from.</param>
		/// <param name="expression">The expression to search for.</param>
		/// <param name="compatibleTypes">The condition types compatible with search procedure.</param>
		/// <returns>The index in criteria list where specified expression found.</returns>
		protected int FindSelectItemFrom(int fromIndex,
			SQLExpressionItem expression,
			ConditionType[] compatibleTypes)
		{
			// find expression
			for (int i = fromIndex; i < Count; i++)
			{
				// check item type
				if (Array.IndexOf(compatibleTypes, Items[i].ConditionType) != -1)
				{
					if (Items[i].IsEqualExpression(expression))
						return i;
				}
			}

			return -1;
		}

		//===========================================================================

		/// <summary>
		/// Adds new selected expression at end of the criteria list control.
		/// </summary>
		/// <param name="expression">The expression.</param>
		/// <param name="type">The type to use in new criteria item.</param>
		/// <param name="doFixup">Indicates whether to restore the <see cref="SQLExpressionSelect.ObjectFullName">ObjectFullName</see>.</param>
		/// <returns>The index of added criteria item.</returns>
		protected int AddSelectItem(SQLExpressionItem expression,
			ConditionType type,
			bool doFixup)
		{
			// find empty criteria list row
			int index = -1;
			for (int i = 0; i < Count; i++)
			{
				if (Items[i].expressionAST == null)
				{
					index = i;
					break;
				}
			}

			if (index == -1)
			{
				// create and add new item

				CriteriaItem item = AddEmptyRow();
				index = IndexOf(item);
			}

			Items[index].LoadFromAST(expression, doFixup);
			Items[index].conditionType = type;

			return index;
		}

		//===========================================================================

		/// <summary>
		/// Finds existent criteria item with the same expression or creates new criteria item and adds it.
		/// </summary>
		/// <param name="fromIndex">The index from wich the search begin.</param>
		/// <param name="expression">The expression.</param>
		/// <param name="compatibleTypes">The types compatible with method.</param>
		/// <param name="type">The type to use in new criteria item.</param>
		/// <param name="doFixup">Indicates whether to restore the <see cref="SQLExpressionSelect.ObjectFullName">ObjectFullName</see>.</param>
		/// <returns>Found or created instance of <see cref="CriteriaItem" />.</returns>
		protected CriteriaItem FindOrAddCriteriaItemFrom(int fromIndex,
			SQLExpressionItem expression,
			ConditionType[] compatibleTypes,
			ConditionType type,
			bool doFixup)
		{
			CriteriaItem item;
			int index = FindSelectItemFrom(fromIndex, expression, compatibleTypes);
			if (index == -1)
			{
				int newIndex = AddSelectItem(expression, type, doFixup);
				index = newIndex;

				item = Items[index];
				if (type != ConditionType.None)
					item.ConditionType = type;
			}
			else
			{
				item = Items[index];
				if (item.ConditionType == ConditionType.None)
				{
					if (type != ConditionType.None)
						item.ConditionType = type;
				}
			}

			return item;
		}

		//===========================================================================

		/// <summary>
		/// Adds an empty row at end of the list.
		/// </summary>
		/// <returns>The empty instance of the <see cref="CriteriaItem" />.</returns>
		protected CriteriaItem AddEmptyRow()
		{
			CriteriaItem ci = new CriteriaItem(this, this.QueryBuilder);

			Items.Add(ci);
			ci.Grouping = false;
			ci.ConditionType = ConditionType.Where;

			// ensure controls was already created
			if (ControlsCreated && ci.CanCreateControls())
				ci.CreateControls();

			return ci;
		}

		//===========================================================================

		/// <summary>
		/// Inserts an empty row in list to the specified position.
		/// </summary>
		/// <param name="index">The index to insert an empty row at.</param>
		/// <returns>The <see cref="CriteriaItem" /> that represents inserted row in list.</returns>
		internal CriteriaItem AddEmptyRowAt(int index)
		{
			CriteriaItem item = null;
			this.BeginUpdate();
			try
			{
				// add empty row
				item = AddEmptyRow();

				// move
				Move(Items.IndexOf(item), index);
			}
			finally
			{
				EndUpdate();
			}

			return item;
		}

		//===========================================================================

		/// <summary>
		/// Removes empty row from list.
		/// </summary>
		protected void RemoveLastRow()
		{
			Items.RemoveAt(Count - 1);
		}

		//===========================================================================

		/// <summary>
		/// Adds children AST to the holder.
		/// </summary>
		/// <param name="l">The holder to add children to.</param>
		protected override void GetASTChildren(ArrayList l)
		{
			base.GetASTChildren(l);

			if (astCriteriaList != null)
				l.Add(astCriteriaList);
			if (astGroupBy != null)
				l.Add(astGroupBy);
		}

		//===========================================================================

		/// <summary>
		/// Creates the AST tree according to control items.
		/// </summary>
		/// <returns>An <see cref="AstNode" /> that represents control items.</returns>
		protected override AstNode CreateResultAST()
		{
			SQLSelectItems sl = (SQLSelectItems)astCriteriaList.Clone(SQLContext);
			for (int i = 0; i < Count; i++)
			{
				if (Items[i].Select && Items[i].expressionAST != null)
				{
					sl.Add((SQLSelectItem)Items[i].ResultAST);
				}
			}

			if (sl.Count == 0)
				sl.Add(new SQLSelectItemAllColumns(SQLContext));

			return sl;
		}

		//===========================================================================

		/// <summary>
		/// Adds control filled with specified expression in list.
		/// </summary>
		/// <param name="expression">The AST node contains data to fill criteria item control.</param>
		/// <returns>The added item.</returns>
		public CriteriaItem AddASTExpression(SQLSelectItem expression)
		{
			CriteriaItem item = AddEmptyRow();
			item.LoadFromAST(expression, true);
			return item;
		}

		//===========================================================================

		/// <summary>
		/// Inserts new control filled with specified expression in list at specified position.
		/// </summary>
		/// <remarks>
		/// All elements below will be shifted down by 1.
		/// </remarks>
		/// <param name="index">The position to insert at.</param>
		/// <param name="expression">The AST node contains data to fill criteria item control.</param>
		/// <returns>The inserted item.</returns>
		public CriteriaItem InsertASTExpression(int index, SQLSelectItem expression)
		{
			CriteriaItem item = AddEmptyRowAt(index);
			item.LoadFromAST(expression, true);
			return item;
		}

		//===========================================================================
		
		/// <summary>
		/// Gets the index of item.
		/// </summary>
		/// <param name="item">The item to search in list for.</param>
		/// <returns>The index of found item in the list, -1 otherwise.</returns>
		public int IndexOf(CriteriaItem item)
		{
			return Items.IndexOf(item);
		}

		//===========================================================================

		/// <summary>
		/// Clears contents of the criteria list.
		/// </summary>
		public void Clear()
		{
			BeginUpdate();
			try
			{
				for (int i = Count - 1; i >= 0; i--)
					Items[i].Clear();
				this.NotifySQLUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}

		//===========================================================================

		/// <summary>
		/// Moves the column linked with specified item to a new position.
		/// </summary>
		/// <param name="oldIndex">The old index.</param>
		/// <param name="newIndex">The new index.</param>
		public void Move(int oldIndex, int newIndex)
		{
			Helpers.ArrayListInsert(Items, oldIndex, newIndex);
			this.NotifySQLUpdated();
		}

		//===========================================================================

		/// <summary>
		/// Loads expression items from an <see cref="SQLSelectItems" /> object.
		/// </summary>
		/// <param name="sl">The <see cref="SQLSelectItems" /> object.</param>
		public void LoadCriteriaListFromAST(SQLSelectItems sl)
		{
			Helpers.Free(ref this.astCriteriaList);
			BeginUpdate();
			try
			{
				if (sl == null)
					sl = new SQLSelectItems(SQLContext);
				this.astCriteriaList = sl;

				if (sl.Count != 1 || !(sl[0] is SQLSelectItemAllColumns || sl[0] is SQLSelectItemExpression && ((SQLSelectItemExpression)sl.Items[0]).Expression == null))
				{
					// fill list
					for (int i = 0; i < sl.Count; i++)
					{
						if (i >= Count)
							AddEmptyRow();
						Items[i].ConditionType = ConditionType.None;
						Items[i].LoadFromAST(sl[i], true);
						Items[i].Select = true;
					}
				}
				for (int i = sl.Count - 1; i >= 0; i--)
					sl.Delete(i);

				this.NotifySQLUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}

		//===========================================================================

		/// <summary>
		/// Loads group-by list expression items from an <see cref="SQLGroupByList" /> object.
		/// </summary>
		/// <param name="gl">The <see cref="SQLGroupByList" /> object.</param>
		public void LoadGroupByListFromAST(SQLGroupByList gl)
		{
			BeginUpdate();
			try
			{
				if (gl != null)
				{
					if (SQLContext.SyntaxProvider.IsSupportGroupByStar() && gl.GroupByStar)
					{
						foreach (CriteriaItem ci in Items)
						{
							// select and no aggregate
							if (ci.Select && !ci.IsAggregatedExpression())
							{
								ci.Grouping = true;
							}
						}
					}
					else
					{
						// add items from group by list

						for (int i = 0; i < gl.Count; i++)
						{
							CriteriaItem ci = FindOrAddCriteriaItem(gl[i], Helpers.ConditionsHavingCompatible, ConditionType.Having, true);
							ci.Grouping = true;
						}

						// clear extracted group-by items
						for (int i = gl.Count - 1; i >= 0; i--)
							gl.Delete(i);
					}
				}

				Helpers.Free(ref this.astGroupBy);
				this.astGroupBy = gl ?? new SQLGroupByList(SQLContext);

				this.NotifySQLUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}

		//===========================================================================

		/// <summary>
		/// Loads order-by list from an <see cref="SQLOrderByClause" /> object.
		/// </summary>
		/// <param name="ob">The <see cref="SQLOrderByClause" /> object.</param>
		public void LoadOrderByListFromAST(SQLOrderByClause ob)
		{
			this.LoadOrderByListFromAST(ob, true);
		}

		//===========================================================================

		/// <summary>
		/// Loads order-by list from an <see cref="SQLOrderByClause" /> object.
		/// </summary>
		/// <param name="ob">The <see cref="SQLOrderByClause" /> object.</param>
		/// <param name="doFixup">Indicates whether to restore the <see cref="SQLExpressionSelect.ObjectFullName">ObjectFullName</see>.</param>
		public void LoadOrderByListFromAST(SQLOrderByClause ob, bool doFixup)
		{
			BeginUpdate();
			try
			{
				if (ob != null)
				{
					for (int i = 0; i < ob.Count; i++)
					{
						CriteriaItem ci = null;

						SQLExpressionColumn exps = ob[i].Expression as SQLExpressionColumn;
						if (exps != null && exps.Column != null && exps.Column.Count == 1 && exps.Column.Datasource == null)
						{
							AstToken newCol = exps.Column[0];

							for (int j = 0; j < Count; j++)
							{
								CriteriaItem citemp = Items[j];
								if (citemp.IsCanSort())
								{
									using (AstIdentifierList cols = citemp.GetOccupiedColumnNames())
									{
										if (OrderByItems.IndexOf(citemp) == -1 && cols.FindByToken(newCol) != -1)
										{
											ci = citemp;
											break;
										}
									}
								}
							}
						}

						if (ci == null)
						{
							ci = FindOrAddCriteriaItem(ob[i].Expression, Helpers.ConditionsAll, ConditionType.None, doFixup);
						}

						OrderByItems.Add(ci);
						ci.LoadOrderByItemFromAST(ob[i]);
					}

					for (int i = ob.Count - 1; i >= 0; i--)
						ob.Extract(i);
				}

				Helpers.Free(ref this.astOrderBy);
				this.astOrderBy = ob ?? new SQLOrderByClause(SQLContext);

				this.NotifySQLUpdated();
			}
			finally
			{
				EndUpdate();
			}

		}

		//===========================================================================

		/// <summary>
		/// Shared code for condition-from-ast functions.
		/// </summary>
		/// <param name="type">The new condition type.</param>
		/// <param name="index">The insertion index.</param>
		/// <param name="l">The left part of condition expression.</param>
		/// <param name="r">The right part of condition expression.</param>
		private void LoadSingleCondition(ConditionType type, int index, SQLExpressionItem l, SQLExpressionItem r)
		{
			ConditionType[] compatibleTypes = null;
			if (type == ConditionType.Where)
				compatibleTypes = Helpers.ConditionsWhereCompatible;
			else if (type == ConditionType.Having)
				compatibleTypes = Helpers.ConditionsHavingCompatible;

			int n = -1;
			do
			{
				n = FindSelectItemFrom(n + 1, l, compatibleTypes);
				if (n != -1)
				{
					if (Items[n].ConditionType != ConditionType.None)
					{
						break;
					}
					else
					{
						Items[n].ConditionType = type;
						break;
					}
				}
			} while (n != -1);

			if (n == -1)
				n = AddSelectItem(l, type, true);

			if (n != -1)
				Items[n].AddCondition(index, r);
		}

		//===========================================================================

		/// <summary>
		/// Splits a linear sub-condition into its expression and condition parts and loads it.
		/// </summary>
		/// <param name="type">The condition type for every linear sub-condition.</param>
		/// <param name="index">The insertion index.</param>
		/// <param name="ei">The tree that corresponds to a linear sub-condition.</param>
		private void LoadLinearCondition(ConditionType type, int index, SQLExpressionItem ei)
		{
			SQLExpressionItem f = Helpers.ExpressionExtractFromBrackets(ei);
			if (f != ei)
			{
				ei.Dispose();
				ei = f;
			}

			SQLExpressionItem l;
			SQLExpressionItem r = ei.FindExpressionItem(out l);

			LoadSingleCondition(type, index, l, r);
		}

		//===========================================================================

		/// <summary>
		/// Separates subexpressions and create criteria items for each linear sub-condition.
		/// </summary>
		/// <param name="type">The condition type for every linear sub-condition.</param>
		/// <param name="index">The insertion index.</param>
		/// <param name="ei">The tree that corresponds to a linear sub-condition.</param>
		private void LoadAndCondition(ConditionType type, int index, SQLExpressionItem ei)
		{
			SQLExpressionItem i = Helpers.PrepareSubConditionTree(ei);
			if (ei != i)
				ei.Dispose();

			if (i == null)
				return;

			if (i is SQLExpressionAnd)
			{
				while (((SQLExpressionAnd)i).Count > 0)
				{
					SQLExpressionItem exp = ((SQLExpressionAnd)i).Extract(0);
					LoadLinearCondition(type, index, exp);
				}
				i.Dispose();
			}
			else
				LoadLinearCondition(type, index, i);
		}

		//===========================================================================

		/// <summary>
		/// Loads expression items from an <see cref="SQLExpressionItem" /> that represents WHERE or HAVING condition list.
		/// </summary>
		/// <param name="w">An <see cref="SQLExpressionItem" /> tree.</param>
		/// <param name="group">Indicates whether the condition is from where or having clause.</param>
		public void LoadConditionFromAST(SQLExpressionItem w, ConditionType group)
		{
			BeginUpdate();
			try
			{
				SQLExpressionItem condTree = Helpers.PrepareConditionTree(w);

				if (condTree != null)
				{
					if (condTree is SQLExpressionOr)
					{
						for (int i = 0; ((SQLExpressionOr)condTree).Count > 0; i++)
						{
							SQLExpressionItem exp = ((SQLExpressionOr)condTree).Extract(0);
							LoadAndCondition(group, i, exp);
						}
						condTree.Dispose();
					}
					else if (condTree is SQLExpressionAnd)
						LoadAndCondition(group, 0, condTree);
					else
						LoadLinearCondition(group, 0, condTree);
				}

				this.NotifySQLUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}

		//===========================================================================

		private void CollectConditionItems(int conditionIndex, ConditionType[] conditionTypes, ArrayList lst)
		{
			lst.Clear();
			for (int i = 0; i < Count; i++)
			{
				if (Array.IndexOf(conditionTypes, Items[i].ConditionType) != -1)
					if (Items[i].ConditionCount > conditionIndex)
					{
						if (Items[i].GetASTCondition(conditionIndex) != null)
						{
							lst.Add(Items[i]);
						}
					}
			}
		}

		//===========================================================================

		/// <summary>
		/// Gets the expression node from condition list.
		/// </summary>
		/// <param name="conditionTypes">The condition types that should be included.</param>
		/// <returns>An <see cref="SQLExpressionItem" /> that represents the WHERE or HAVING clause of the statement. The <see cref="SQLExpressionItem" /> returned may be an <see cref="SQLExpressionOr" />, <see cref="SQLExpressionAnd" /> or regular <see cref="SQLExpressionItem" />.</returns>
		public SQLExpressionItem GetConditionTree(ConditionType[] conditionTypes)
		{
			int m = GetMaxConditionCountWithCleanUp(conditionTypes);
			if (m > 0)
			{
				var  conditionEl = new List<SQLExpressionItem>();
				List<SQLExpressionItem> l = new List<SQLExpressionItem>();

				ArrayList lst = new ArrayList();

				for (int i = 0; i < m; i++)
				{
					CollectConditionItems(i, conditionTypes, lst);
					if (lst.Count > 0)
					{
						// separate AND condition tree
						l.Clear();
						foreach (CriteriaItem citem in lst)
						{
							// create node
							SQLExpressionItem ei = citem.GetASTCondition(i);
							ei = ei.Clone(SQLContext);
							if (ei is SQLExpressionOr)
								ei = new SQLExpressionBrackets(SQLContext, ei);

							// restore left part of the condition
							SQLExpressionItem expr = citem.GetExpression();
							try
							{
								ei.RestoreLExpression(expr);
							}
							finally
							{
								// clean up
								expr.Dispose();
							}

							SQLExpressionAnd ea = ei as SQLExpressionAnd;
							if (ea != null)
							{
								// extract conditions and destroy node
								for (int j = 0; j < ea.Count; j++)
									l.Add(ea[j]);
								for (int j = ea.Count - 1; j >= 0; j--)
									ea.Extract(j);
								ei.Dispose();
							}
							else
								l.Add(ei);
						}

						SQLExpressionLogicalCollection ee = new SQLExpressionAnd(SQLContext);
						for (int j = 0; j < l.Count; j++)
							ee.Add(l[j]);
						conditionEl.Add(ee);
					}
				}

				SQLExpressionLogicalCollection e = new SQLExpressionOr(SQLContext);
				for (int i = 0; i < conditionEl.Count; i++)
					e.Add(conditionEl[i]);
				return Helpers.SimplifyLogicalCollection(e);
			}

			return null;
		}

		//===========================================================================

		/// <summary>
		/// Gets the expression node for group-by clause.
		/// </summary>
		/// <returns>An <see cref="SQLGroupByList" /> object for the statement.</returns>
		public SQLGroupByList GetGroupByTree()
		{

			bool groupingEnabled = false;
			bool groupByStar = true;

            SQLGroupByList g = this.astGroupBy as SQLGroupByList;

            if (g != null)
			{
				g = (SQLGroupByList)this.astGroupBy.Clone(SQLContext);
			}
			else
				g = new SQLGroupByList(SQLContext);

			if (SQLContext.SyntaxProvider != null && SQLContext.SyntaxProvider.IsSupportGroupByStar())
			{

				foreach (CriteriaItem item in Items) //ако едно колона е групирана:
				{
					groupingEnabled = groupingEnabled || item.Grouping;
					//и всички колони в селекта са или групирани или са агрегати.
					if (item.Select)
						groupByStar = groupByStar && (item.Grouping || item.IsAggregatedExpression());
					else
						groupByStar = groupByStar && !item.Grouping;
					if (!groupByStar)
						break;
				}

				g.GroupByStar = groupingEnabled && groupByStar; //Ако тези условия са истина тогава заместваме GROUPING условията от селекта.
			}
			else
				groupByStar = false;

			if (!groupByStar)
			{

				foreach (CriteriaItem item in Items)
				{
					if (item.Grouping)
					{
						g.Add(item.GetGroupByItem()); //Добавяме към SQL stament-a само колони с групиране!
					}
				}
			}
			if (g.Count == 0 && !g.GroupByStar)
			{
				g.Dispose();
				g = null;
			}

			return g;
		}

		//===========================================================================

		/// <summary>
		/// Gets the expression node for order-by clause.
		/// </summary>
		/// <returns>An <see cref="SQLOrderByClause" /> object for the statement.</returns>
		public SQLOrderByClause GetOrderByClause()
		{
			if (OrderByItems.Count > 0)
			{
				SQLOrderByClause o = (SQLOrderByClause)this.astOrderBy?.Clone(SQLContext) ?? new SQLOrderByClause(SQLContext);
				for (int i = 0; i < OrderByItems.Count; i++)
					o.Add(OrderByItems[i].GetOrderByItem());
				return o;
			}
			return null;
		}

		//===========================================================================

		/// <summary>
		/// Finds the criteria item for the specified column.
		/// </summary>
		/// <param name="datasource">The datasource from which the column.</param>
		/// <param name="fieldName">The column to find.</param>
		/// <returns>The instance of the <see cref="CriteriaItem" />, or null if it isn't found.</returns>
		public CriteriaItem FindField(DataSource datasource, SQLQualifiedName fieldName)
		{
			CriteriaItem citem = null;

			for (int i = 0; i < Count; i++)
			{
				CriteriaItem it = this[i];
				SQLFromSource ccolDtsrc = it.ExpressionDatasourceAST;
				SQLFromSource ccolDtsrcCompare = datasource.FromSource;
				if (ccolDtsrc == ccolDtsrcCompare)
				{
					if ((fieldName == null && it.ExpressionColumnAST == null) ||
						(fieldName != null && it.ExpressionColumnAST != null &&
							this.QueryBuilder.SQLContext.CompareQualifiedNames(it.ExpressionColumnAST, fieldName) == 0))
					{
						citem = it;
						break;
					}
				}
			}
			return citem;
		}

		//===========================================================================

		/// <summary>
		/// Inserts new criteria item for a selected column into the criteria list at a certain index.
		/// </summary>
		/// <param name="index">The insertion index.</param>
		/// <param name="datasource">The <see cref="DataSource" /> to which the column belongs.</param>
		/// <param name="fieldName">The qualified column to find.</param>
		/// <returns>The new criteria item.</returns>
		public CriteriaItem InsertField(int index, DataSource datasource, SQLQualifiedName fieldName)
		{
			CriteriaItem item = null;

			BeginUpdate();
			try
			{
				// add empty row
				item = AddEmptyRowAt(index);

				item.SetFieldExpression(datasource, fieldName);
			}
			finally
			{
				EndUpdate();
			}
			
			return item;
		}

		//===========================================================================

		/// <summary>
		/// Add new criteria item for a selected column into the criteria list. Or if item exists it will be reused.
		/// </summary>
		/// <param name="datasource">The <see cref="DataSource" /> to which the column belongs.</param>
		/// <param name="fieldName">The column to add.</param>
		/// <returns>The new or existing criteria item.</returns>
		public CriteriaItem AddField(DataSource datasource, string fieldName)
		{
			var n = SQLContext.ParseQualifiedNameQuoteIfNeed(fieldName);
			if (n != null)
				return AddField(datasource, n);
			else
				throw new QueryBuilderException(Helpers.Localizer.GetString("strBadFieldName", Helpers.strBadFieldName));
		}

		/// <summary>
		/// Add new criteria item for a selected column into the criteria list. Or if item exists it will be reused.
		/// </summary>
		/// <param name="datasource">The <see cref="DataSource" /> to which the column belongs.</param>
		/// <param name="fieldName">The column to add.</param>
		/// <returns>The new or existing criteria item.</returns>
		public CriteriaItem AddField(DataSource datasource, SQLQualifiedName fieldName)
		{
			// 1. Find an empty item to use it, else add new item to use it.
			CriteriaItem item = null;
			int count = Count;
			if (count == 0)
				item = AddEmptyRow();
			else
			{
				item = this[Count - 1];
				if (!string.IsNullOrEmpty(item.ExpressionString))
					item = AddEmptyRow();
			}

			// 2. Set item Expression.
			BeginUpdate();
			try
			{
				item.SetFieldExpression(datasource, fieldName);
			}
			finally
			{
				EndUpdate();
			}

			return item;
		}

		//===========================================================================

		/// <summary>
		/// Inserts new criteria item for a selected column or expression into the criteria list at a certain index.
		/// </summary>
		/// <param name="index">The insertion index.</param>
		/// <param name="expression">The expression string to use for the item.</param>
		/// <returns>The new item.</returns>
		public CriteriaItem InsertExpression(int index, string expression)
		{
			CriteriaItem item = null;
			BeginUpdate();
			try
			{
				// add empty row
				item = AddEmptyRowAt(index);

				item.ExpressionString = expression;
			}
			finally
			{
				EndUpdate();
			}

			return item;
		}


		//===========================================================================

		/// <summary>
		/// Add new criteria item for a selected column or expression into the criteria list. Or if item exists it will be reused.
		/// </summary>
		/// <param name="expression">The expression string to use for the item.</param>
		/// <returns>The new or existing item.</returns>
		public CriteriaItem AddExpression(string expression)
		{
			// 1. Find an empty item to use it, else add new item to use it.
			CriteriaItem item = null;
			int count =  Count;
			if (count == 0)
				item = AddEmptyRow();
			else
			{
				item = Items[Count - 1];
				if (!string.IsNullOrEmpty(item.ExpressionString))
					item = AddEmptyRow();
			}

			// 2. Set item Expression.
			BeginUpdate();
			try
			{
				item.ExpressionString = expression;
			}
			finally
			{
				EndUpdate();
			}

			return item;
		}

		//===========================================================================

		/// <summary>
		/// Removes all occurrences of a column.
		/// </summary>
		/// <param name="datasource">The datasource in which the columns belongs.</param>
		/// <param name="fieldName">The qualified column name to remove.</param>
		public void RemoveFields(DataSource datasource, SQLQualifiedName fieldName)
		{
			BeginUpdate();
			try
			{
				List<CriteriaItem> delete = new List<CriteriaItem>();
				for (int i = 0; i < Count; i++)
				{
					CriteriaItem it = this[i];
					SQLFromSource ccolDtsrc = it.ExpressionDatasourceAST;
					SQLFromSource ccolDtsrcCompare = datasource.FromSource;
					if (ccolDtsrc == ccolDtsrcCompare)
					{ 
						if ((fieldName == null && it.ExpressionColumnAST == null) ||
							(fieldName != null && it.ExpressionColumnAST != null &&
							this.QueryBuilder.SQLContext.CompareQualifiedNames(it.ExpressionColumnAST, fieldName) == 0))
						{
							// set criteria item to clean-up state
							it.Select = false;
							if (it.ExpressionOnly())
							{
								// it is a dangling criteria item, delete it

								delete.Add(it);
								it.Clear();
							}
						}
					}
				}

				// move dangling items to the end

				if (delete.Count != 0)
				{
					int last = Count - 1;
					for (int i = Count - 1; i >= 0; i--)
					{
                        if (Items[i].expressionAST != null)
                        {
                            last = i;
                            break;
                        }
                    }

					for (int i = 0; i < delete.Count; i++)
					{
						int index = Items.IndexOf(delete[i]);

						if (index < last)
							Helpers.ArrayListInsert(Items, index, last);
					}
				}
			}
			finally
			{
				this.EndUpdate();
			}
		}

		//===========================================================================

		internal override void LanguageChanged()
		{
			if (controls.Count >= 1)
			{	
				((ICriteriaListControl)controls[0]).UpdateHeaders();
			}

			base.LanguageChanged();
		}

		//===========================================================================

		/// <summary>
		/// Resets condition lists in all <see cref="CriteriaItem" />s.
		/// </summary>
		public void StartConditionsLoading()
		{
			for (int i = 0; i < Count; i++)
				this[i].StartConditionsLoading();
		}

		//===========================================================================

		/// <summary>
		/// Finalizes loading in all <see cref="CriteriaItem" />s.
		/// </summary>
		public void FinalizeLoading()
		{
			for (int i = 0; i < Count; i++)
				this[i].FinalizeLoading();
		}

		//===========================================================================

		/// <summary>
		/// Gets the maximum condition count.
		/// </summary>
		/// <returns>The maximum condition count is returned.</returns>
		public int GetMaxConditionCount()
		{
			return GetMaxConditionCountWithCleanUp(Helpers.ConditionsAll);
		}
    
		private int GetMaxConditionCountWithCleanUp(ConditionType[] conditionTypes)
		{
			int m = 0;
			for (int i = 0; i < Count; i++)
			{
				if (Array.IndexOf(conditionTypes, Items[i].ConditionType) != -1)
				{
					if (Items[i].ConditionCount > m)
					{
						Items[i].ShrinkConditionList();

						int nCondCount = Items[i].ConditionCount;
						if (nCondCount > m)
							m = nCondCount;
					}
				}
			}

			return m;
		}
		//===========================================================================

		/// <summary>
		/// Determines whether alias is already assigned to select expression in list.
		/// </summary>
		/// <param name="alias">Alias to check.</param>
		/// <returns>True if alias already exists in list, otherwise False.</returns>
		/// <seealso cref="CreateUniqueAlias" />
		public bool IsAliasAssigned(AstTokenIdentifier alias)
		{
			for (int i = 0; i < Count; i++)
				if (this[i].Alias != null && SQLContext.CompareTokens(alias, this[i].Alias.Alias) == 0)
					return true;

			return false;
		}

		//===========================================================================

		/// <summary>
		/// Creates unique alias based on specified prefix.
		/// </summary>
		/// <param name="prefix">The alias prefix to use.</param>
		/// <returns>The <see cref="AstTokenIdentifier" /> with unique alias.</returns>
		/// <seealso cref="IsAliasAssigned" />
		public AstTokenIdentifier CreateUniqueAlias(string prefix)
		{
			AstTokenIdentifier tid = new AstTokenIdentifier(SQLContext);
			for (int j = 0; j < Int32.MaxValue - 1; j++)
			{
				tid.Token = prefix + ((j > 0) ? j.ToString() : "");

				if (!IsUniqueColumnName(tid))
					continue;

				if (IsAliasAssigned(tid))
					continue;

				break;
			}

			return tid;
		}

		//===========================================================================

		/// <summary>
		/// Determines whether column name is unique.
		/// </summary>
		/// <param name="alias">Name to check.</param>
		/// <returns>True if no duplicates found in list, otherwise False.</returns>
		public bool IsUniqueColumnName(AstTokenIdentifier alias)
		{
			return IsUniqueColumnName(alias, null);
		}

		//===========================================================================

		/// <summary>
		/// Determines whether column name is unique.
		/// </summary>
		/// <param name="alias">Name to check.</param>
		/// <param name="forCriteriaItem">Item to ignore columns.</param>
		/// <returns>True if no duplicates found in list, otherwise False.</returns>
		public bool IsUniqueColumnName(AstTokenIdentifier alias, CriteriaItem forCriteriaItem)
		{
			for (int i = 0; i < this.Count; i++)
			{
				CriteriaItem ci = this[i];

				if (ci.Select)
				{
					if (ci != forCriteriaItem)
					{
						using ( AstIdentifierList cols = ci.GetOccupiedColumnNames())
						{
							if (cols != null && cols.FindByIdToken(alias) != -1)
								return false;
						}
					}
				}
			}

			return true;
		}

		//===========================================================================

		/// <summary>
		/// Determines whether query is GROUP BY.
		/// </summary>
		/// <returns>True if any grouping rows exists, otherwise False.</returns>
		public bool IsQueryWithGrouping()
		{
			for (int i = 0; i < this.Count; i++)
				if (this[i].Grouping)
					return true;
			return false;
		}

		//===========================================================================

		/// <summary>
		/// Determines whether query contains aggregate functions.
		/// </summary>
		/// <returns>True if any aggregate function in column list, otherwise False.</returns>
		public bool IsQueryWithAggregates()
		{
			for (int i = 0; i < this.Count; i++)
				if (this[i].Aggregate != null)
					return true;
			return false;
		}


		#endregion
	}
}
