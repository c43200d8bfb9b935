/*
 * Maintains the tree of UNION members behind the query builder. A UnionGroup holds an ordered
 * m_QueryList of QueryBase members, which are single subqueries or nested groups, and each member
 * points back through ParentQuery. Setting ParentQuery removes the member from the old list,
 * appends it to the new one and notifies both, so the positional methods reparent first and then
 * place the member with Helpers.IListMove. Batch moves run between BeginUpdate and EndUpdate on
 * the parent and end with RootQuery.UpdateUnionSubQueriesOrder. LoadFromAST turns an
 * SQLSubQueryExpressions tree into members, and CreateResultAST rebuilds the tree from them in
 * list order.
 */
namespace CyviNix.SyveVio
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// This is the base class for <see cref="UnionGroup"/> and <see cref="UnionSubQuery"/>.
	/// </summary>
	public abstract partial class QueryBase: ControlOwner
	{
		/// <summary>
		/// Gets the top-level sub-query.
		/// </summary>
		public SubQuery RootQuery
		{
			get { return m_RootQuery; }
		}

		/// <summary>
		/// Gets or sets enclosing query.
		/// </summary>
		/// <value>
		/// A <see cref="UnionGroup"/> that contains the current <see cref="QueryBase"/> object.
		/// </value>
		public UnionGroup ParentQuery
		{
			get { return m_ParentQuery; }
			// Routed through ChangeParentQuery so the old and new member lists stay in step with
			// this field.
			set {ChangeParentQuery(value);}
		}
		
		internal UnionOperator m_UnionOperator
		{
			get { return getUnionOperator(); }
		}

		public QueryBase(ControlOwner owner, QueryBuilder qb, UnionSubQuery usq) : base(owner, qb, usq)
		{
		    // The root is computed once, from the owner passed to this constructor.
		    m_RootQuery = ComputeRootQuery();
		}
		
		/// <summary>
		/// Places q immediately before this object in its parent's list. Reparenting appends q at
		/// the end, or leaves it where it is if it is already a sibling, and IListMove then moves
		/// it to the index this object holds. For example, with this at 2 and q appended at 5, q
		/// moves from 5 to 2. Returns that index.
		/// </summary>
		internal int InsertQueryBeforeSkipThis(QueryBase q)
		{
			q.ParentQuery = ParentQuery;
			int OldPos = ParentQuery.m_QueryList.IndexOf(q);
			int BasePos = ParentQuery.m_QueryList.IndexOf(this);
			int NewPos = BasePos;

			Helpers.IListMove(ParentQuery.m_QueryList, OldPos, NewPos);

			NotifySQLUpdated();
			if (RootQuery.QueryPage != null)
				RootQuery.QueryPage.m_UnionNavbar.Realign();

			return NewPos;
		}
		
		internal int InsertQueryAfter(QueryBase q)
		{
			int OldPos, BasePos, NewPos;
			int rValue;

			// A sibling gets offset 0, while a query from elsewhere is first reparented, which
			// appends it, and gets offset 1. For example, with this at index 2 among five
			// siblings, an outside q lands at 5 and moves to 3, right after this. BasePos is read
			// after the append, which does not shift this.
			if (q.ParentQuery == ParentQuery)
				rValue = 0;
			else
			{
				rValue = 1;
				q.ParentQuery = ParentQuery;
			}

			BasePos = ParentQuery.m_QueryList.IndexOf(this);
			OldPos = ParentQuery.m_QueryList.IndexOf(q);
			NewPos = BasePos + rValue;

			Helpers.IListMove(ParentQuery.m_QueryList, OldPos, NewPos);
			
			NotifySQLUpdated();
			if (RootQuery.QueryPage != null)
				RootQuery.QueryPage.m_UnionNavbar.Realign();

			return NewPos;
		}

		protected override void GetASTChildren(ArrayList l)
		{
			// Base children come first, then this object's own result AST once it has been set.
			base.GetASTChildren(l);

			// Add this item
			if (m_ResultAST != null)
				l.Add(m_ResultAST);
		}

		public virtual void RequestAlignUnionNavbar()
		{
		}

		/// <summary>
		/// A SubQuery is its own root; any other object takes the root of a QueryBase owner, and
		/// any other owner gives null.
		/// </summary>
		SubQuery ComputeRootQuery()
		{
			if (this is SubQuery)
				return (SubQuery)this;

			if (Owner is QueryBase)
				return ((QueryBase)Owner).RootQuery;

			return null;
		}

		public virtual void LoadFromAST(SQLSubQueryExpression astQuery)
		{
			m_ResultAST = astQuery;
			// Operation settings are restored here only if the controls already exist.
			if (ControlsCreated)
                RestoreControlsParamsForCurrentQueryOperation();
		}

		void ChangeParentQuery(UnionGroup Value)
		{
			// Assigning the current parent does nothing, so reparenting to the same group keeps
			// the list order unchanged.
			if (m_ParentQuery != Value)
			{
				if (m_ParentQuery != null)
				{
					// The old parent is notified even when its list is null.
					if (m_ParentQuery.m_QueryList != null)
						m_ParentQuery.m_QueryList.Remove(this);
					m_ParentQuery.NotifySQLUpdated();
				}

				m_ParentQuery = Value;
				UpdateParent = Value;

				if (m_ParentQuery != null)
				{
					// Adding always appends, so callers that need a given position follow up with
					// Helpers.IListMove.
					m_ParentQuery.m_QueryList.Add(this);
					m_ParentQuery.NotifySQLUpdated();
					if (RootQuery.QueryPage != null)
						RootQuery.QueryPage.m_UnionNavbar.Realign();
				}

				// Runs on every real change, including a move to null, and uses RootQuery without
				// a null check, so a member needs a root before it is reparented.
				RootQuery.UpdateUnionSubQueriesOrder();
			}
		}

		public virtual void GetDatasourcesBottomUp(ArrayList l)
		{
		}
	}

	[ToolboxItem(false)]
	public partial class UnionGroup: QueryBase
	{
		public QueryBase this[int index]
		{
			get {return m_QueryList[index];}
		}

		public int Count
		{
			get {return m_QueryList.Count;}
		}

		/// <summary>
		/// Gets the left bracket.
		/// </summary>
		internal Bracket m_LeftBracket
		{
			get { return getLeftBracket(); }
		}

		/// <summary>
		/// Gets the right bracket.
		/// </summary>
		internal Bracket m_RightBracket
		{
			get { return getRightBracket(); }
		}

		public UnionGroup(ControlOwner owner, QueryBuilder qb, UnionSubQuery usq) : base(owner, qb, usq)
		{
			m_QueryList = new System.Collections.Generic.List<QueryBase>();
		}
		
		protected override void Dispose(bool disposing)
		{
			// Members are disposed from last to first, so indices stay valid even if disposing a
			// member removes it from this list.
			for(int index = m_QueryList.Count - 1; index >= 0; index--)
			{
				m_QueryList[index].Dispose();
			}

			m_QueryList.Clear();

			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Controls slot 0 holds the left bracket, slot 1 the right bracket and slot 2 the union
		/// operator, as in CreateControlInternal; each getter returns null until its slot exists.
		/// </summary>
		Bracket getLeftBracket()
		{
			if (Controls.Count >= 1)
				return (Bracket)Controls[0];
			return null;
		}

		Bracket getRightBracket()
		{
			if (Controls.Count >= 2)
				return (Bracket)Controls[1];
			return null;
		}

		protected override int GetControlCount()
		{
			return 3;
		}
		
		protected override Control CreateControlInternal(int i)
		{
			switch(i)
			{
				case 0: // Left Bracket
                    var lb = new LeftBracket(this);
					// Each control goes onto the root query's union navbar rather than into this
					// group, and is stored in its slot before AlignControl runs; RootQuery and its
					// QueryPage must exist at this point.
					RootQuery.QueryPage.m_UnionNavbar.Controls.Add(lb);
                    Controls[i] = lb;
                    lb.AlignControl();
					return lb;
				case 1: // Right Bracket
                    RightBracket rb = new RightBracket(this);
					RootQuery.QueryPage.m_UnionNavbar.Controls.Add(rb);
                    Controls[i] = rb;
                    rb.AlignControl();
					return rb;
				case 2: // UnionOperator
                    var uo = new UnionOperator(this);
					RootQuery.QueryPage.m_UnionNavbar.Controls.Add(uo);
					Controls[i] = uo;
                    uo.AlignControl();
					return uo;
			}
			return null;
		}

		protected override void RestoreControlParams(int i)
		{
			base.RestoreControlParams(i);
			// Beyond the base handling, only the union operator slot needs its operation settings
			// restored.
			switch(i)
			{
				case 2:
					// UnionOperator
                    RestoreControlsParamsForCurrentQueryOperation();
					break;
			}
		}

		/// <summary>
		/// Extends this group's left bracket backward. Walking back from this group's position,
		/// each earlier sibling is reparented into the group and moved to index 0, stopping after
		/// q. Each reparent removes the sibling from the parent list and shifts this group left, so
		/// the next decrement reaches the next earlier sibling. For example, parent [A, B, C, this]
		/// with q = B takes C, then B, and the group starts [B, C, ...]. q must precede this group
		/// in the same parent.
		/// </summary>
		internal void InsertQueryBefore(QueryBase q)
		{
			// EndUpdate sits in finally, so the parent's update scope closes even if the loop
			// throws.
			ParentQuery.BeginUpdate();
			try
			{
				int index = ParentQuery.m_QueryList.IndexOf(this);
				QueryBase item;
				do
				{
					index--;
					item = ParentQuery.m_QueryList[index];
					item.ParentQuery = this;
					int baseIndex = m_QueryList.IndexOf(item);
                    Helpers.IListMove(m_QueryList, baseIndex, 0);
				} while (item != q);
	
				RootQuery.UpdateUnionSubQueriesOrder();
			}
			finally
			{
				ParentQuery.EndUpdate();
			}
		}

		/// <summary>
		/// Shrinks this group from the front. The current first member is reparented to the parent,
		/// which appends it, and then moved to index + count, so members leave in their original
		/// order just ahead of this group; the loop stops after q. For example, parent [A, this, D]
		/// with members [x, y, z] and q = y becomes [A, x, y, this, D]. q must be a member.
		/// </summary>
		internal void InsertQueryBeforeInternal(QueryBase q)
		{
			ParentQuery.BeginUpdate();
			try
			{
				int index = ParentQuery.m_QueryList.IndexOf(this);
			    int count = 0;
			    QueryBase item;
				do
				{
					item = m_QueryList[0];
					item.ParentQuery = ParentQuery;
					int baseIndex = ParentQuery.m_QueryList.IndexOf(item);
				    Helpers.IListMove(ParentQuery.m_QueryList, baseIndex, index + count);
					count++;
				} while (item != q);

				RootQuery.UpdateUnionSubQueriesOrder();
			}
			finally
			{
				ParentQuery.EndUpdate();
			}
		}

		/// <summary>
		/// Extends this group's right bracket forward. The sibling right after the group is
		/// reparented into it, which appends it to the group and removes it from the parent, so the
		/// next sibling slides into the same index. This repeats until q is taken, so q must follow
		/// this group in the same parent.
		/// </summary>
		internal void InsertQueryAfterSkipThis(QueryBase q)
		{
			ParentQuery.BeginUpdate();
			try
			{
				int index = ParentQuery.m_QueryList.IndexOf(this) + 1;
				QueryBase item;
				do
				{
					item = ParentQuery.m_QueryList[index];
					item.ParentQuery = this;
				} while (item != q);

				RootQuery.UpdateUnionSubQueriesOrder();
			}
			finally
			{
				ParentQuery.EndUpdate();
			}
		}

		internal void InsertQueryAfterSkipThisInternal(QueryBase q)
		{
			ParentQuery.BeginUpdate();
			try
			{
				// q must be a member, and every member after q leaves before it.
				int index = ParentQuery.m_QueryList.IndexOf(this);
				// This takes members from the end and places each right after this group, until q.
				// For example, with this group at index 4, each moved member goes to 5, which keeps
				// the original order.
				int count = m_QueryList.Count - 1;
				QueryBase item;
				do
				{
					item = m_QueryList[count];
					item.ParentQuery = ParentQuery;
					int baseIndex = ParentQuery.m_QueryList.IndexOf(item);
					Helpers.IListMove(ParentQuery.m_QueryList, baseIndex, index + 1);
					count--;
				} while (item != q);

				RootQuery.UpdateUnionSubQueriesOrder();
			}
			finally
			{
				ParentQuery.EndUpdate();
			}
		}
		
		internal override UnionOperator getUnionOperator()
		{
			if (Controls.Count >= 3)
				return (UnionOperator)Controls[2];
			return null;
		}

		/// <summary>
		/// A group is aligned through its left bracket, and nothing happens until that control
		/// exists.
		/// </summary>
		public override void RequestAlignUnionNavbar()
		{
			if (m_LeftBracket != null)
				m_LeftBracket.AlignControl();
		}

		/// <summary>
		/// Adds new <see cref="UnionSubQuery"/> to the <see cref="UnionGroup"/> with specified AST.
		/// </summary>
		/// <param name="SubQuery">Select AST for new <see cref="UnionSubQuery"/>.</param>
		/// <returns>A <see cref="UnionSubQuery"/> that represents the new UNION subquery.</returns>
		protected UnionSubQuery AddAST(SQLSubQuerySelectExpression SubQuery)
		{
			// The new subquery is created, parented (which makes it the last member) and loaded
			// inside both update scopes. Its controls are created only after both scopes end, and
			// navbar alignment runs only when an index panel exists.
			BeginUpdate();
			UnionSubQuery usq;

			try
			{
				usq = new UnionSubQuery(RootQuery, QueryBuilder, ParentUnionSubQuery);

				usq.BeginUpdate();
				try
				{
					usq.ParentQuery = this;
					usq.LoadFromAST(SubQuery);
				}
				finally
				{
					usq.EndUpdate();
				}
			}
			finally
			{
				EndUpdate();
			}

			if (usq.CanCreateControls())
			    usq.CreateControls();

			if (usq.m_SubQueryIndexPanel != null)
				usq.RequestAlignUnionNavbar();

			return usq;
		}

		/// <summary>
		/// Adds a new <see cref="UnionGroup"/> to the <see cref="UnionGroup"/> with specified AST.
		/// </summary>
		/// <param name="SubQuery">AST of the new <see cref="UnionGroup"/>.</param>
		/// <returns>A <see cref="UnionGroup"/> that represents the new group of unions.</returns>
		protected UnionGroup AddGroupAST(SQLSubQueryExpressions SubQuery)
		{
			// Same sequence as AddAST, for a nested group; ug.LoadFromAST resolves to the group
			// overload, so nested members load recursively.
			BeginUpdate();
			UnionGroup ug;

			try
			{
				ug = new UnionGroup(RootQuery, QueryBuilder, ParentUnionSubQuery);

				ug.BeginUpdate();
				try
				{
					ug.ParentQuery = this;
					ug.LoadFromAST(SubQuery);
				}
				finally
				{
					ug.EndUpdate();
				}
			}
			finally
			{
				EndUpdate();
			}

			if (ug.CanCreateControls())
				ug.CreateControls();
            
			if (ug.m_LeftBracket != null)
				ug.RequestAlignUnionNavbar();

			return ug;
		}

		protected void RemoveBracketsEvent(object Sender, EventArgs e)
		{
			// Passing the last member makes every member move out, in order, before this group, so
			// Dispose finds no members left to dispose. An empty group is simply disposed.
			if (Count > 0)
				InsertQueryBeforeInternal(m_QueryList[Count - 1]);
			base.Dispose();
		}

		protected void MoveLeftForwardEvent(object Sender, EventArgs e)
		{
			// Pulls the preceding sibling inside, moving the left bracket one step earlier;
			// nothing happens when this group is first.
			int Index = ParentQuery.IndexOf(this);
			if (Index > 0)
			{
				InsertQueryBefore(ParentQuery.m_QueryList[Index - 1]);
				RequestAlignUnionNavbar();
			}
		}

		protected void MoveLeftBackwardEvent(object Sender, EventArgs e)
		{
			// Pushes the first member out ahead of the group, moving the left bracket one step
			// later.
			if (Count > 0)
			{
				InsertQueryBeforeInternal(m_QueryList[0]);
				RequestAlignUnionNavbar();
			}
		}

		protected void MoveRightForwardEvent(object Sender, EventArgs e)
		{
			// Pushes the last member out after the group, moving the right bracket one step
			// earlier.
			if (Count > 0)
			{
				InsertQueryAfterSkipThisInternal(m_QueryList[Count - 1]);
				RequestAlignUnionNavbar();
			}
		}

		protected void MoveRightBackwardEvent(object Sender, EventArgs e)
		{
			// Pulls the following sibling inside, moving the right bracket one step later; nothing
			// happens when this group is last.
			int Index = ParentQuery.IndexOf(this);
			if (Index < ParentQuery.Count - 1)
			{
				InsertQueryAfterSkipThis(ParentQuery.m_QueryList[Index + 1]);
				RequestAlignUnionNavbar();
			}
		}

		protected override int GetResultASTCount()
		{
			return 1;
		}

		protected override AstNode CreateResultAST()
		{
			// Copies the node kept by LoadFromAST, whose items were extracted there, and appends
			// each member's result AST, so the SQL follows m_QueryList order.
			var ast = (AstNode)astUnionGroup.Clone();
			for (int i = 0; i < Count; i++)
				((SQLSubQueryExpressions)ast).Add((SQLSubQueryExpression)this[i].ResultAST);
			return ast;
		}

		public UnionSubQuery Add()
		{
			// Execute verification
			if (RootQuery.m_QueryList.Count > 0)
			{
    			if (RootQuery.IsMainQuery 
                    && !QueryBuilder.SyntaxProvider.IsSupportUnions())
					throw new Exception(Helpers.Localizer.GetString("strDialectDontSupportUnions", Helpers.strDialectDontSupportUnions));
				if (RootQuery.IsSubQuery)
                    if (!QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions())
                        throw new Exception(Helpers.Localizer.GetString("strDialectDontSupportUnionsInSubQueries", Helpers.strDialectDontSupportUnionsInSubQueries));
			}
			
			BaseSyntaxProvider sp;
			if (QueryBuilder.SyntaxProvider != null)
				sp = QueryBuilder.SyntaxProvider;
			else
				sp = null;

			// The new member starts as a SELECT with empty select list, FROM and GROUP BY parts
			// for the current syntax provider.
			var SubQuery = new SQLSubQuerySelectExpression(sp);
			SubQuery.SelectItems = new SQLSelectItems(sp);
			SubQuery.From = new SQLFromClause(sp);
			SubQuery.GroupBy = new SQLGroupByList(sp);
			UnionSubQuery usq = AddAST(SubQuery);
			
			// ANSI joins default to true when no syntax provider is set.
			if (QueryBuilder.SyntaxProvider != null)
				usq.m_AnsiJoins = QueryBuilder.SyntaxProvider.IsSupportANSIJoins();
			else
				usq.m_AnsiJoins = true;
			
			return usq;
		}

		/// <summary>
		/// Adds a new <see cref="UnionGroup"/> to current union group.
		/// </summary>
		/// <returns>The new <see cref="UnionGroup"/> object.</returns>
		public UnionGroup AddGroup()
		{
			// Execute verification
            if (QueryBuilder.Query == this)
            {
				// Bracket support is checked for the builder's top query when this group is
				// QueryBuilder.Query, and for subqueries otherwise.
				if (!QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions())
                    throw new Exception(Helpers.Localizer.GetString("strDialectDontSupportUnionsBrackets", Helpers.strDialectDontSupportUnionsBrackets));
            }
            else
            {
				if (!QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions())
                    throw new Exception(Helpers.Localizer.GetString("strDialectDontSupportUnionsBracketsInSubQuery", Helpers.strDialectDontSupportUnionsBracketsInSubQuery));
            }

			var SubQuery = new SQLSubQueryExpressions(QueryBuilder.SyntaxProvider);
			UnionGroup ug = AddGroupAST(SubQuery);
			
			return ug;
		}

		public int IndexOf(QueryBase Item)
		{
			return m_QueryList.IndexOf(Item);
		}

		public UnionSubQuery Insert(int AIndex)
		{
			// AIndex may equal Count, which appends at the end.
			if (AIndex < 0 || AIndex > m_QueryList.Count)
				throw new ArgumentOutOfRangeException("Index", AIndex, "strWrongIndex");

			// Execute verification
			if (RootQuery.m_QueryList.Count > 0)
			{
    			if (RootQuery.IsMainQuery 
                    && !QueryBuilder.SyntaxProvider.IsSupportUnions())
					throw new Exception(Helpers.Localizer.GetString("strDialectDontSupportUnions", Helpers.strDialectDontSupportUnions));
				if (RootQuery.IsSubQuery)
                    if (!QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions())
                        throw new Exception(Helpers.Localizer.GetString("strDialectDontSupportUnionsInSubQueries", Helpers.strDialectDontSupportUnionsInSubQueries));
			}

			BeginUpdate();
			UnionSubQuery usq;
			try
			{
				// Add appends the subquery as the last member and repeats the union checks; Move
				// then places it. For example, with three members, Insert(1) moves it from index 3
				// to 1.
				usq = Add();
				// The subquery is already a child of this group after Add, so this assignment
				// leaves the list unchanged.
				usq.ParentQuery = this;
				Move(m_QueryList.IndexOf(usq), AIndex);

				if (usq.CanCreateControls())
				    usq.CreateControls();
			}
			finally
			{
				EndUpdate();
			}

			return usq;
		}

		/// <summary>
		/// Inserts new <see cref="UnionGroup"/> to the current group of unions.
		/// </summary>
		public UnionGroup InsertGroup(int AIndex)
		{
			if (AIndex < 0 || AIndex > m_QueryList.Count)
				throw new ArgumentOutOfRangeException("Index", AIndex, "strWrongIndex");

			// Execute verification
            if (QueryBuilder.Query == this)
            {
				if (!QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions())
                    throw new Exception(Helpers.Localizer.GetString("strDialectDontSupportUnionsBrackets", Helpers.strDialectDontSupportUnionsBrackets));
            }
            else
            {
				if (!QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions())
                    throw new Exception(Helpers.Localizer.GetString("strDialectDontSupportUnionsBracketsInSubQuery", Helpers.strDialectDontSupportUnionsBracketsInSubQuery));
            }

			BeginUpdate();
			UnionGroup ug;
			try
			{
				// Same pattern as Insert: AddGroup appends the group, the ParentQuery assignment
				// leaves it in place, and Move puts it at AIndex.
				ug = AddGroup();
				ug.ParentQuery = this;
				Move(m_QueryList.IndexOf(ug), AIndex);

				if (ug.CanCreateControls())
				    ug.CreateControls();
			}
			finally
			{
				EndUpdate();
			}

			return ug;
		}

		public void Move(int CurIndex, int NewIndex)
		{
			// Reorders within this group's list without reparenting, then sends one SQL update
			// notice.
			Helpers.IListMove(m_QueryList, CurIndex, NewIndex);
			NotifySQLUpdated();
		}

		/// <summary>
		/// Removes the item at the specified index.
		/// </summary>
		/// <param name="AIndex">Index of the item to remove.</param>
		public void Delete(int AIndex)
		{
			// Remove item from list
			m_QueryList.RemoveAt(AIndex);
		}
		
		/// <summary>
		/// Removes the specified item.
		/// </summary>
		/// <param name="Item"><see cref="QueryBase"/> to remove.</param>
		/// <returns>Index of the removed <see cref="QueryBase"/></returns>
		public int Remove(QueryBase Item)
		{
			// Detaches the item and returns its former index, or -1 when it is absent. The item is
			// not disposed, no SQL notice is sent, and the item's ParentQuery is left as it was.
			int Index = m_QueryList.IndexOf(Item);
			
			if (Index != -1)
			    m_QueryList.RemoveAt(Index);

			return Index;
		}
		
		public void Clear()
		{
			// Navbar layout is suspended only when the root's controls exist and is resumed under
			// the same check in finally. In between, members are disposed from last to first
			// before the list is cleared.
			if (RootQuery != null && RootQuery.ControlsCreated)
				RootQuery.QueryPage.m_UnionNavbar.SuspendLayout();

			try
			{
				// Delete all childs
				for (int index = Count - 1; index >= 0; index--)
				{
					m_QueryList[index].Dispose();
				}

				// Clear items
				m_QueryList.Clear();
			}
			finally
			{
				if (RootQuery != null && RootQuery.ControlsCreated)
					RootQuery.QueryPage.m_UnionNavbar.ResumeLayout();
			}
		}
		
		public override void GetDatasourcesBottomUp(ArrayList l)
		{
			// A group adds nothing itself and defers to its parent, so the top group adds nothing
			// at all.
			if (ParentQuery != null)
				ParentQuery.GetDatasourcesBottomUp(l);
		}

		public void LoadFromAST(SQLSubQueryExpressions SubQuery)
		{
			// The base stores the node as this group's result AST; astUnionGroup keeps it as the
			// template that CreateResultAST copies.
			base.LoadFromAST(SubQuery);
			astUnionGroup = SubQuery;

			BeginUpdate();
			try
			{
				// Select items become UnionSubQuery members and nested expression lists become
				// groups, in AST order; items of any other type are skipped.
				for (int i = 0; i < SubQuery.Count; i++)
				{
					if (SubQuery[i] is SQLSubQuerySelectExpression)
						AddAST((SQLSubQuerySelectExpression)SubQuery[i]);
					else if (SubQuery[i] is SQLSubQueryExpressions)
						AddGroupAST((SQLSubQueryExpressions)SubQuery[i]);
				}

				// Items are extracted last to first, so indices not yet visited do not shift,
				// which leaves the stored node with no items.
				for (int i = SubQuery.Count - 1; i >= 0; i--)
					SubQuery.Extract(SubQuery[i]);

				// A single SQL update notice covers the whole load.
				NotifySQLUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}
	}
}
