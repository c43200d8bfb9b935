/*
 * Models a bracketed group of union parts, where each child in Items is a UnionSubQuery or a
 * nested UnionGroup, and draws it as three controls (left bracket, right bracket, union operator)
 * on the root query page's union nav bar. LoadFromAST turns each element of an
 * SQLSubQueryExpressions node into a child through AddAST or AddGroupAST, then strips those
 * elements from the stored node; CreateResultAST later clones that node and appends each child's
 * ResultAST in order. The bracket-moving methods shift neighbouring siblings between the parent's
 * Items and this group inside the parent's BeginUpdate/EndUpdate, then ask the root query to
 * renumber its union parts.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	
	[ToolboxItem(false)]
	public class UnionGroup : QueryBase
	{
		/// <summary>
		/// Set by LoadFromAST to the group's own node; after loading, its child elements have been
		/// extracted, so it serves only as the template that CreateResultAST clones and refills
		/// from Items.
		/// </summary>
		protected SQLSubQueryExpressions AstUnionGroup;

		
		/// <summary>
		/// Children in union order; the indexer, Count, IndexOf and the ParentQuery lookups in the
		/// bracket-moving methods all read this list.
		/// </summary>
		public readonly List<QueryBase> Items;

		public QueryBase this[int index]
		{
			get { return this.Items[index]; }
		}

		public int Count
		{
			get { return this.Items.Count; }
		}
		
		internal Bracket LeftBracketControl
		{
			get { return this.LeftBracketInternal; }
		}
		
		internal Bracket RightBracketControl
		{
			get { return this.RightBracketInternal; }
		}

		public UnionGroup(ControlOwner owner, QueryBuilder qb) : base(owner, qb)
		{
			this.Items = new List<QueryBase>();
		}

		public override void Dispose()
		{
			// Children are disposed from the last index down, which keeps each index valid even if
			// a child's disposal shortens the list, and the list is cleared before base disposal.
			for (int i = this.Items.Count - 1; i >= 0; i--)
			{
				QueryBase item = this.Items[i];
				item.Dispose();
			}
			this.Items.Clear();
			base.Dispose();
		}

		private Bracket LeftBracketInternal
		{
			get
			{
				// Slot 0 holds the left bracket made by CreateControlInternal(0); before controls
				// exist the list is shorter and null is returned.
				if (this.controls.Count >= 1)
					return (Bracket) this.controls[0];
				else
					return null;
			}
		}

		private Bracket RightBracketInternal
		{
			get
			{
				if (this.controls.Count >= 2)
					return (Bracket)this.controls[1];
				else
					return null;
			}
		}

		#region  Object creation and destruction

		/// <summary>
		/// Three slots: 0 left bracket, 1 right bracket, 2 union operator, matching the accessors
		/// and GetUnionOperatorControl.
		/// </summary>
		protected override int GetControlsCount()
		{
			return 3;
		}

		protected override Control CreateControlInternal(int i)
		{
			// Each control is added to the root query page's UnionNavBar and stored in its slot so
			// the accessors can find it; any other index creates nothing.
			switch (i)
			{
				case 0:
					var lb = new LeftBracket(this);
					this.RootQuery.QueryPage.UnionNavBar.Controls.Add(lb);
					this.controls[i] = lb;
					return lb;
				
				case 1:
					var rb = new RightBracket(this);
					this.RootQuery.QueryPage.UnionNavBar.Controls.Add(rb);
					this.controls[i] = rb;
					return rb;
				
				case 2:
					var uo = new UnionOperator(this);
					this.RootQuery.QueryPage.UnionNavBar.Controls.Add(uo);
					this.controls[i] = uo;
					return uo;
				
				default:
					return null;
			}
		}

		protected override  void RestoreControlParams(int i)
		{
			base.RestoreControlParams(i);
			// Only the union operator slot needs extra syncing after the base restore.
			if (i == 2) 
				this.SyncUnionOperatorControl();
		}
		#endregion
		
		#region  Public and internal members
		/// <summary>
		/// Pulls siblings that sit just before this group in the parent into the group, walking
		/// leftwards until it reaches from, so from must lie before this group in
		/// ParentQuery.Items. Each pulled item is moved to index 0, which keeps their order: parent
		/// [A, B, G] with G holding [C], AddToBegin(A) takes B to give [B, C], then A to give [A,
		/// B, C].
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void AddToBegin(QueryBase from)
		{
			ParentQuery.BeginUpdate();
			try
			{
				int i = ParentQuery.Items.IndexOf(this);
				QueryBase item;
				int newIndex = 0;
				do
				{
					i--;
					item = ParentQuery.Items[i];
					item.ParentQuery = this;

					// The lookup in this.Items relies on the ParentQuery setter having put the
					// item into this group.
					int curIndex = this.Items.IndexOf(item);
					Helpers.Move(this.Items, curIndex, newIndex);
				} while (item != from);
				RootQuery.UpdateUnionSubQueriesOrder();
			}
			finally
			{
				ParentQuery.EndUpdate();
			}
		}
		
		/// <summary>
		/// Releases leading children back to the parent until to has gone, placing them at the
		/// group's old index and after it. Example: group at index 1 holding [A, B, C],
		/// RemoveFromBegin(B) puts A at 1 and B at 2, pushing the group to 3 and leaving it [C].
		/// Items[0] is read fresh each pass, so the loop depends on reparenting taking the item out
		/// of this group.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void RemoveFromBegin(QueryBase to)
		{
			ParentQuery.BeginUpdate();
			try
			{
				int i = ParentQuery.Items.IndexOf(this);
				int j = 0;
				QueryBase item;
				do
				{
					item = this.Items[0];
					item.ParentQuery = this.ParentQuery;

					int curIndex = this.ParentQuery.Items.IndexOf(item);
					Helpers.Move(this.ParentQuery.Items, curIndex, i + j);
					j++;
				} while (item != to);
				RootQuery.UpdateUnionSubQueriesOrder();
			}
			finally
			{
				ParentQuery.EndUpdate();
			}
		}

		/// <summary>
		/// Takes following siblings into the group until to is reached. Items[i + 1] is read with a
		/// fixed i, so the loop depends on reparenting removing each item from the parent so the
		/// next one slides into that slot; no Move is made, so the item's place in this.Items is
		/// whatever the ParentQuery setter gives it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void AddToEnd(QueryBase to)
		{
			ParentQuery.BeginUpdate();
			try
			{
				int i = ParentQuery.Items.IndexOf(this);
				QueryBase item;
				do
				{
					item = ParentQuery.Items[i + 1];
					item.ParentQuery = this;
				} while (item != to);
				RootQuery.UpdateUnionSubQueriesOrder();
			}
			finally
			{
				ParentQuery.EndUpdate();
			}
		}

		/// <summary>
		/// Releases trailing children until from has gone, each moved to just after the group.
		/// Because every later item is inserted at i + 1 ahead of the earlier one, order is kept:
		/// group holding [A, B, C], RemoveFromEnd(B) yields parent [..., G, B, C] and group [A].
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void RemoveFromEnd(QueryBase from)
		{
			ParentQuery.BeginUpdate();
			try
			{
				int i = ParentQuery.Items.IndexOf(this);
				QueryBase item;
				int j = this.Items.Count - 1;
				do
				{
					item = this.Items[j];
					item.ParentQuery = ParentQuery;

					int curIndex = ParentQuery.Items.IndexOf(item);
					Helpers.Move(ParentQuery.Items, curIndex, i + 1);
					j--;
				} while (item != from);
				
				RootQuery.UpdateUnionSubQueriesOrder();
			}
			finally
			{
				ParentQuery.EndUpdate();
			}
		}

		#endregion

		#region  Internal routines
		
		internal override UnionOperator GetUnionOperatorControl()
		{
			if (this.controls.Count >= 3)
				return (UnionOperator) this.controls[2];
			else
				return null;
		}

		/// <summary>
		/// The child is built and loaded inside both update scopes; controls are created only after
		/// EndUpdate, and the nav bar is realigned only when the new child got a left bracket.
		/// </summary>
		protected UnionSubQuery AddAST(SQLSubQuerySelectExpression subQuery)
		{
			UnionSubQuery unionSubQuery;
			BeginUpdate();
			try
			{
				unionSubQuery = new UnionSubQuery(this.RootQuery, this.QueryBuilder);

				unionSubQuery.BeginUpdate();
				try
				{
					unionSubQuery.ParentQuery = this;
					unionSubQuery.LoadFromAST(subQuery);
				}
				finally
				{
					unionSubQuery.EndUpdate();
				}
			}
			finally
			{
				EndUpdate();
			}

			if (unionSubQuery.CanCreateControls())
				unionSubQuery.CreateControls();

			if (unionSubQuery.LeftBracket != null)
				unionSubQuery.RootQuery.RequestAlignUnionNavbar();
			
			return unionSubQuery;
		}

		/// <summary>
		/// Same sequence as AddAST for a nested group; its LoadFromAST recurses back here for
		/// deeper brackets.
		/// </summary>
		protected UnionGroup AddGroupAST(SQLSubQueryExpressions subQuery)
		{
			UnionGroup unionGroup;
			BeginUpdate();
			try
			{
				unionGroup = new UnionGroup(this.RootQuery, this.QueryBuilder);

				unionGroup.BeginUpdate();
				try
				{
					unionGroup.ParentQuery = this;
					unionGroup.LoadFromAST(subQuery);
				}
				finally
				{
					unionGroup.EndUpdate();
				}
			}
			finally
			{
				EndUpdate();
			}

			if (unionGroup.CanCreateControls())
				unionGroup.CreateControls();

			if (unionGroup.LeftBracketControl != null)
				unionGroup.RootQuery.RequestAlignUnionNavbar();
			
			return unionGroup;
		}
		
		#endregion
		
		#region  Popup-menu's events handlers

		/// <summary>
		/// Dissolves the brackets: the first child inherits this group's union operator, every
		/// child is returned to the parent at the group's position, and then the group is disposed.
		/// An empty group is just disposed.
		/// </summary>
		protected void RemoveBracketsEvent(object sender, System.EventArgs e)
		{
			int i = this.Count;
			if (i > 0)
			{
				BeginUpdate();
				try
				{
					this[0].UnionOperatorFull = this.UnionOperatorFull;
					RemoveFromBegin(this.Items[Count - 1]);
				}
				finally
				{
					EndUpdate();
				}
			}
			Dispose();
			RootQuery.QueryPage.PerformLayout();
		}

		/// <summary>
		/// Extends the left bracket over the previous sibling, if there is one; a group left with
		/// no items is disposed.
		/// </summary>
		protected void MoveLeftForwardEvent(object sender, System.EventArgs e)
		{
			int i = ParentQuery.IndexOf(this);
			
			if (i > 0)
			{
				AddToBegin(ParentQuery.Items[i - 1]);
				RootQuery.RequestAlignUnionNavbar();
			}
			
			if (Count == 0)
				Dispose();
		}

		/// <summary>
		/// Shrinks the left bracket by releasing the first child to the parent.
		/// </summary>
		protected void MoveLeftBackwardEvent(object sender, System.EventArgs e)
		{
			if (Count > 0)
			{
				QueryBase to = Items[0];
				RemoveFromBegin(to);
				RootQuery.RequestAlignUnionNavbar();
			}

			if (Count == 0)
				Dispose();
		}

		/// <summary>
		/// Shrinks the right bracket by releasing the last child to the parent.
		/// </summary>
		protected void MoveRightForwardEvent(object sender, System.EventArgs e)
		{
			if (Count > 0)
			{
				QueryBase from = Items[Count - 1];
				RemoveFromEnd(from);
				RootQuery.RequestAlignUnionNavbar();
			}

			if (Count == 0)
				Dispose();
		}
		
		/// <summary>
		/// Extends the right bracket over the next sibling, when the group is not last in its
		/// parent.
		/// </summary>
		protected void MoveRightBackwardEvent(object sender, System.EventArgs e)
		{
			int i = ParentQuery.IndexOf(this);
			if (i < ParentQuery.Count - 1)
			{
				AddToEnd(ParentQuery.Items[i + 1]);
				RootQuery.RequestAlignUnionNavbar();
			}
			
			if (Count == 0)
				Dispose();
		}
		
		#endregion
		
		#region  Atomary methods for reuse by popup-menus or other external facilities

		protected override AstNode CreateResultAST()
		{
			// The stored node is cloned so it stays an empty template; each child's result must be
			// an SQLSubQueryExpression for the cast to succeed.
			AstNode astUnionGroup = AstUnionGroup.Clone(SQLContext);
			for (int i = 0; i < this.Count; i++)
			{
				((SQLSubQueryExpressions)astUnionGroup).Add((SQLSubQueryExpression)this.Items[i].ResultAST);
			}
			return astUnionGroup;
		}
		#endregion
		
		#region  Public methods

		public UnionSubQuery Add()
		{
			// The check applies only when the root already has at least one plain union subquery,
			// so the first part is always allowed; main queries and subqueries consult different
			// dialect flags.
			int i = RootQuery.PlainUnionSubQueries.Count;
			if (i > 0)
			{
				if (RootQuery.IsMainQuery && !this.QueryBuilder.SyntaxProvider.IsSupportUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("rstrDialectDontSupportUnions", Helpers.strDialectDontSupportUnions));
				
				if (RootQuery.IsSubQuery)
					if (!this.QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions())
						throw new QueryBuilderException(Helpers.Localizer.GetString("rstrDialectDontSupportUnionsInSubQueries", Helpers.strDialectDontSupportUnionsInSubQueries));
			}

			if (!IsDisposing)
			{
				// A new part starts as a SELECT with an empty select list and an empty FROM
				// clause.
				var subQuery = new SQLSubQuerySelectExpression(SQLContext)
					{
						SelectItems = new SQLSelectItems(SQLContext), From = new SQLFromClause(SQLContext)
					};
				return AddAST(subQuery);
			}
			return null;
		}

		public UnionGroup AddGroup()
		{
			// Bracket support is checked against the main-query flag when this object is
			// QueryBuilder.Query and against the subquery flag otherwise.
			Query query = QueryBuilder.Query;
			if (query == this)
			{
				if (!this.QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("rstrDialectDontSupportUnionsBrackets", Helpers.strDialectDontSupportUnionsBrackets));
			}
			
			if (this.QueryBuilder.Query != this)
				if (!this.QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("rstrDialectDontSupportUnionsBracketsInSubQuery", Helpers.strDialectDontSupportUnionsBracketsInSubQuery));
			if (IsDisposing)
				return null;
			
			return AddGroupAST(new SQLSubQueryExpressions(SQLContext));
		}

		public int IndexOf(QueryBase item)
		{
			return this.Items.IndexOf(item);
		}
		
		public UnionSubQuery Insert(int index)
		{
			// index may equal Count, which appends at the end.
			if (index < 0 || index > this.Items.Count)
			{
				throw new System.ArgumentOutOfRangeException("index", index, Helpers.Localizer.GetString("rstrIndexMustBeBelongRange", Helpers.strIndexMustBeBelongRange));
			}
			int j = RootQuery.PlainUnionSubQueries.Count;
			if (j > 0)
			{
				if (RootQuery.IsMainQuery && !this.QueryBuilder.SyntaxProvider.IsSupportUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("rstrDialectDontSupportUnions", Helpers.strDialectDontSupportUnions));
				if (RootQuery.IsSubQuery)
					if (!this.QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions())
						throw new QueryBuilderException(Helpers.Localizer.GetString("rstrDialectDontSupportUnionsInSubQueries", Helpers.strDialectDontSupportUnionsInSubQueries));
			}
			BeginUpdate();
			UnionSubQuery result;
			try
			{
				// Add appends the new part, and Move then shifts it from that position to index
				// and raises NotifySQLUpdated.
				result = Add();
				result.ParentQuery = this;
				Move(Items.IndexOf(result), index);
				if (result.CanCreateControls())
					result.CreateControls();
			}
			finally
			{
				EndUpdate();
			}
			return result;
		}
		
		public UnionGroup InsertGroup(int index)
		{
			if (index < 0 || index > this.Items.Count)
			{
				throw new System.ArgumentOutOfRangeException("index", index, Helpers.Localizer.GetString("rstrIndexMustBeBelongRange", Helpers.strIndexMustBeBelongRange));
			}
			Query query = this.QueryBuilder.Query;
			if (query == this)
			{
				if (!this.QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("rstrDialectDontSupportUnionsBrackets", Helpers.strDialectDontSupportUnionsBrackets));
			}
			if (this.QueryBuilder.Query != this)
				if (!this.QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("rstrDialectDontSupportUnionsBracketsInSubQuery", Helpers.strDialectDontSupportUnionsBracketsInSubQuery));
			BeginUpdate();
			UnionGroup result;
			try
			{
				result = AddGroup();
				result.ParentQuery = this;
				Move(Items.IndexOf(result), index);
				if (result.CanCreateControls())
					result.CreateControls();
			}
			finally
			{
				EndUpdate();
			}
			return result;
		}
		
		public void Move(int curIndex, int newIndex)
		{
			Helpers.Move(Items, curIndex, newIndex);
			NotifySQLUpdated();
		}
		
		/// <summary>
		/// Delete and Remove only drop the entry from Items: they neither dispose it nor notify.
		/// Remove returns the former index, or -1 when the item is absent.
		/// </summary>
		public void Delete(int index)
		{
			Items.RemoveAt(index);
		}
		
		public int Remove(QueryBase item)
		{
			int i = Items.IndexOf(item);
			if (i != -1)
				Items.RemoveAt(i);
			
			return i;
		}
		
		public void Clear()
		{
			// Layout of the nav bar is suspended only when controls exist, and the finally block
			// tests the same condition, so Suspend and Resume stay paired.
			if (RootQuery != null && RootQuery.ControlsCreated && RootQuery.QueryPage.UnionNavBar != null)
				RootQuery.QueryPage.UnionNavBar.SuspendLayout();
			try
			{
				BeginUpdate();
				try
				{
					for (int i = Count - 1; i >= 0; i--)
					{
						QueryBase item = Items[i];
						item.Dispose();
					}
					Items.Clear();
				}
				finally
				{
					EndUpdate();
				}
			}
			finally
			{
				if (RootQuery != null && RootQuery.ControlsCreated && RootQuery.QueryPage.UnionNavBar != null)
					RootQuery.QueryPage.UnionNavBar.ResumeLayout();
			}
		}

		public ContextMenu LeftBracketPopupMenu()
		{
			this.QueryBuilder.PopupMenuClear();
			// Moving the left bracket back needs a sibling before the group; moving it forward
			// needs at least one child. The "-" item is a separator.
			bool flag = ParentQuery.IndexOf(this) > 0;
			this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("rstrMoveBackward", Helpers.strMoveBackward), new System.EventHandler(this.MoveLeftForwardEvent), false, false, flag, null);
			flag = this.Count > 0;
			this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("rstrMoveForward", Helpers.strMoveForward), new System.EventHandler(this.MoveLeftBackwardEvent), false, false, flag, null);
			
			this.QueryBuilder.PopupMenuAddItem(null, "-", null, false, false, true, null);
			
			this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("rstrRemoveBrackets", Helpers.strRemoveBrackets), new System.EventHandler(this.RemoveBracketsEvent), false, false, true, null);
			
			this.QueryBuilder.PopupMenuCompleted();
			return this.QueryBuilder.PopupMenu;
		}
		
		public ContextMenu RightBracketPopupMenu()
		{
			this.QueryBuilder.PopupMenuClear();
			// The right bracket mirrors this: moving back needs a child to release, moving forward
			// needs a sibling after the group.
			bool flag = Count > 0;
			this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("rstrMoveBackward", Helpers.strMoveBackward), new System.EventHandler(this.MoveRightForwardEvent), false, false, flag, null);
			flag = ParentQuery.IndexOf(this) < ParentQuery.Count - 1;
			this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("rstrMoveForward", Helpers.strMoveForward), new System.EventHandler(this.MoveRightBackwardEvent), false, false, flag, null);

			this.QueryBuilder.PopupMenuAddItem(null, "-", null, false, false, true, null);
			
			this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("rstrRemoveBrackets", Helpers.strRemoveBrackets), new System.EventHandler(this.RemoveBracketsEvent), false, false, true, null);

			this.QueryBuilder.PopupMenuCompleted();
			return this.QueryBuilder.PopupMenu;
		}

		public override System.Windows.Forms.ContextMenu GetPopupMenu()
		{
			this.QueryBuilder.PopupMenuClear();
			this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("rstrRemoveBrackets", Helpers.strRemoveBrackets), new System.EventHandler(this.RemoveBracketsEvent), false, false, true, null);
			this.QueryBuilder.PopupMenuCompleted();
			return this.QueryBuilder.PopupMenu;
		}
		#endregion
		
		#region  AST loading routines

		public void LoadFromAST(SQLSubQueryExpressions subQuery)
		{
			// The base load runs before the node is remembered and its children are built.
			base.LoadFromAST(subQuery);
			AstUnionGroup = subQuery;
			BeginUpdate();
			try
			{
				int i = 0;
				while (i < subQuery.Count)
				{
					// Only SELECT expressions and nested expression groups become children; other
					// element types are skipped.
					if (subQuery[i] is SQLSubQuerySelectExpression)
						AddAST((SQLSubQuerySelectExpression)subQuery[i]);
					else if (subQuery[i] is SQLSubQueryExpressions)
						AddGroupAST((SQLSubQueryExpressions)subQuery[i]);
					i++;
				}
				// Every element is extracted, from last to first, so the stored node keeps only
				// its own data and CreateResultAST rebuilds the list from Items.
				for (i = subQuery.Count - 1; i >= 0; i--)
					subQuery.Extract(subQuery[i]);
				NotifySQLUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}
		#endregion

		#region Internal methods

		/// <summary>
		/// Depth-first walk that flattens nested groups into plain subqueries in union order: [S1,
		/// G[S2, S3], S4] yields S1, S2, S3, S4. Any item that is not a UnionSubQuery is cast to
		/// UnionGroup.
		/// </summary>
		public void GatherUnionSubQueries(IList<UnionSubQuery> toList)
		{
			for (int i = 0; i < this.Count; i++)
			{
				QueryBase queryBase = this.Items[i];
				var unionSubQuery = queryBase as UnionSubQuery;
				if (unionSubQuery != null)
					toList.Add(unionSubQuery);
				else
					((UnionGroup)queryBase).GatherUnionSubQueries(toList);
			}
		}

		public List<UnionSubQuery> GetUnionSubQueryList()
		{
			// Count is only the starting capacity; nested groups can add more entries.
			var unionSubQueries = new List<UnionSubQuery>(this.Count);
			GatherUnionSubQueries(unionSubQueries);
			return unionSubQueries;
		}

		#endregion
	}
}
