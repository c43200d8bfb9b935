using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	#region UnionGroup
	/// <summary>
	/// Use the <see cref="UnionGroup"/> class to create and edit a plural query.
	/// </summary>
	/// <remarks>
	/// <para>This class contains a list of <see cref="CyviNix.SyveVio.UnionSubQuery"/> objects</para>
	/// <para>You can use <see cref="UnionGroup.Add()"/> to add a <see cref="CyviNix.SyveVio.SubQuery"/> and <see cref="UnionGroup.AddGroup()"/> to
	/// add a <see cref="CyviNix.SyveVio.UnionGroup"/>.
	/// You can use the <see cref="UnionGroup.Delete"/> method or <see cref="PlainQuery.Dispose"/> method on the related <see cref="PlainQuery"/> object to
	/// delete any subquery from the list.
	/// </para>
	/// <para>
	/// <see cref="UnionGroup"/> provides access to its <see cref="PlainQuery"/> objects through its <see cref="UnionGroup.Item"/> property.
	/// You can use the <see cref="UnionGroup.IndexOf"/> method to get the index of a subquery in the <see cref="UnionGroup"/>.
	/// </para>
	/// </remarks>
	/// <seealso cref="UnionSubQuery"/>
	/// <seealso cref="UnionGroup" />
	[ToolboxItem(false)]
	public class UnionGroup: QueryBase
	{
		#region Fields
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected SQLSubQueryExpressions AstUnionGroup;

		// union subqueries list
		internal readonly List<QueryBase> Items;
		#endregion Fields

		#region Properties
		/// <summary>
		/// 0-based index, int, getter only, default
		/// </summary>
		public QueryBase this[int index]
		{
			get
			{
				return Items[index];
			}
		}


		/// <summary>
		/// Gets the number of queries contained in the <see cref="UnionGroup"/>
		/// </summary>
		public int Count
		{
			get { return Items.Count; }
		}

		/// <summary>
		/// Gets the left bracket
		/// </summary>
		internal Bracket FirstBracket
		{
			get
			{
				return GetLeftBracket();
			}
		}

		/// <summary>
		/// Gets the right bracket
		/// </summary>
		internal Bracket SecondBracket
		{
			get
			{
				return GetRightBracket();
			}
		}
		#endregion Properties

		public UnionGroup(ControlOwner owner, QueryBuilder qb) : base(owner, qb)
		{
			Items = new List<QueryBase>();
		}

		#region Dispose
		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.Dispose()"]/*'/>
		public override void Dispose()
		{
			for (int i = Items.Count - 1; i >= 0; i--)
			{
				QueryBase query = Items[i];
				query.Dispose();
			}

			Items.Clear();

			base.Dispose();
		}
		#endregion // Dispose


		#region Create  Controls

		private Bracket GetLeftBracket()
		{
			if (controls.Count >= 1)
				return (Bracket)controls[0];
			return null;
		}

		private Bracket GetRightBracket()
		{
			if (controls.Count >= 2)
				return (Bracket)controls[1];
			return null;
		}

		//
		// embedded controls:
		// 0, 1 - left and right brackets
		// 2 - union operator
		//
		/// <include file='QueryBuilder.xml' path='doc/protected_method[@name="UnionGroup.GetControlsCount()"]/*'/>
		protected override int GetControlsCount()
		{
			return 3;
		}

		/// <include file='QueryBuilder.xml' path='doc/protected_method[@name="UnionGroup.CreateControlInternal(System.Int32)"]/*'/>
		protected override Control CreateControlInternal(int i)
		{
			switch (i)
			{
				case 0:
					LeftBracket lbr = new LeftBracket(this);
					RootQuery.QueryPage.UnionNavBar.Controls.Add(lbr);
					controls[i] = lbr;
					return lbr;

				case 1:
					RightBracket rbr = new RightBracket(this);
                    RootQuery.QueryPage.UnionNavBar.Controls.Add(rbr);
					controls[i] = rbr;
					return rbr;

				case 2:
					UnionOperator op = new UnionOperator(this);
					RootQuery.QueryPage.UnionNavBar.Controls.Add(op);
					controls[i] = op;
					return op;
			}

			return null;
		}
		#endregion // Create  Controls


		#region UpdateControlsState
		/// <include file='QueryBuilder.xml' path='doc/protected_method[@name="UnionGroup.RefreshControlState(System.Int32)"]/*'/>
		protected override void RestoreControlState(int i)
		{
			base.RestoreControlState(i);

			switch (i)
			{
				case 2:
					SyncOperatorState();
					break;
			}
		}
		#endregion // UpdateControlsState


		#region Move subqueries

		/// <summary>
		/// Moves previous subqueries to the begin of the current union group
		/// (to the end of the left bracket)
		/// </summary>
		/// <param name="from">The first subquery which will be moved to this subquery. This subquery must belong to
		/// subquery first subquery number or points the union group with first subquery number.
		/// </param>
		public void AddToBegin(QueryBase from)
		{
			RootQuery.QueryPage.UnionNavBar.SuspendLayout();

			using (new UpdateRegion(ParentQuery))
			{
				QueryBase query;

				// use parentQuery.Items.IndexOf instead of from.Number+1
				// because first query in this union group does not have to having
				// smallest number in the union
				int index = ParentQuery.Items.IndexOf(this);

				// first - this one, and the last - from
				do
				{
					index--;
					query = ParentQuery.Items[index];
					query.ParentQuery = this;
					int i = Items.IndexOf(query);
					Helpers.IListMove<QueryBase>(Items, i, 0);
				} while (query != from);

				RootQuery.UpdateUnionSubQueriesOrder();
			}

			RootQuery.QueryPage.UnionNavBar.ResumeLayout(true);
		}

		/// <summary>
		/// Removes subqueries in the head of the current union group
		/// (removes from the left bracket right)
		/// Moves removed subqueries before this union group
		/// </summary>
		/// <param name="to">Last moved item. This subquery must belong to the current union group</param>
		public void RemoveFromBegin(QueryBase to)
		{
			RootQuery.QueryPage.UnionNavBar.SuspendLayout();

			using (new UpdateRegion(ParentQuery))
			{
				int index = ParentQuery.Items.IndexOf(this);
				int d = 0;
				QueryBase query;
				do
				{
					query = Items[0];
					query.ParentQuery = ParentQuery;
					int i = ParentQuery.Items.IndexOf(query);
					Helpers.IListMove<QueryBase>(ParentQuery.Items, i, index + d); d++;
				} while (query != to);

				RootQuery.UpdateUnionSubQueriesOrder();
			}

			RootQuery.QueryPage.UnionNavBar.ResumeLayout(true);
		}

		/// <summary>
		/// Moves next subqueries to the end of the current union group
		/// (to the end of the right bracket)
		/// </summary>
		/// <param name="to">The last subquery which will be moved to this subquery. This subquery must belong to
		/// subquery with last subquery number or points the union group with last subquery number.
		/// </param>
		public void AddToEnd(QueryBase to)
		{
			RootQuery.QueryPage.UnionNavBar.SuspendLayout();

			using (new UpdateRegion(ParentQuery))
			{
				// use parentQuery.Items.IndexOf instead of to.Number+1
				// because first query in this union group does not have to having
				// smallest number in the union
				int index = ParentQuery.Items.IndexOf(this) + 1;
				QueryBase query;

				// first - this one, and the last - from
				do
				{
					query = ParentQuery.Items[index];
					query.ParentQuery = this;
				} while (query != to);

				RootQuery.UpdateUnionSubQueriesOrder();
			}

			RootQuery.QueryPage.UnionNavBar.ResumeLayout(true);
		}

		/// <summary>
		/// Removes subqueries in the end of the current union group
		/// (removes from the right bracket left)
		/// Moves removed subqueries after this union group
		/// </summary>
		/// <param name="from">First moved item. This subquery must belong to the current union group</param>
		public void RemoveFromEnd(QueryBase from)
		{
			RootQuery.QueryPage.UnionNavBar.SuspendLayout();

			using (new UpdateRegion(ParentQuery))
			{
				int index = ParentQuery.Items.IndexOf(this);
				int d = Items.Count - 1;
				QueryBase query;
				do
				{
					query = Items[d];
					query.ParentQuery = ParentQuery;
					int i = ParentQuery.Items.IndexOf(query);
					Helpers.IListMove<QueryBase>(ParentQuery.Items, i, index + 1);
					d--;
				} while (query != from);

				RootQuery.UpdateUnionSubQueriesOrder();
			}

			RootQuery.QueryPage.UnionNavBar.ResumeLayout(true);
		}
		#endregion

		internal override UnionOperator GetUnionOperator()
		{
			if (controls.Count >= 3)
				return (UnionOperator)controls[2];
			return null;
		}

		#region Create Nested QueryBase from the AST
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected UnionSubQuery AddAST(SQLSubQuerySelectExpression subQuery)
		{
			UnionSubQuery newUnionSubQuery;

			using (new UpdateRegion(this))
			{
				newUnionSubQuery = new UnionSubQuery(RootQuery, QueryBuilder);
				using (new UpdateRegion(newUnionSubQuery))
				{
					newUnionSubQuery.ParentQuery = this;
					newUnionSubQuery.LoadFromAST(subQuery);
				}
			}

            if (newUnionSubQuery.CanCreateControls())
                newUnionSubQuery.CreateControls();

			if (newUnionSubQuery.UnionButton != null)
				newUnionSubQuery.RootQuery.RequestAlignUnionNavbar();

			return newUnionSubQuery;
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		protected UnionGroup AddGroupAST(SQLSubQueryExpressions subQuery)
		{
			UnionGroup newUnionGroup;
			using (new UpdateRegion(this))
			{
				newUnionGroup = new UnionGroup(RootQuery, QueryBuilder);
				using (new UpdateRegion(newUnionGroup))
				{
					newUnionGroup.ParentQuery = this;
					newUnionGroup.LoadFromAST(subQuery);
				}
			}

			if (newUnionGroup.CanCreateControls())
				newUnionGroup.CreateControls();

			if (newUnionGroup.FirstBracket != null)
				newUnionGroup.RootQuery.RequestAlignUnionNavbar();

			return newUnionGroup;
		}
		#endregion

		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void RemoveBracketsEvent(object sender, EventArgs e)
		{
			if (Count > 0)
			{
				using (new UpdateRegion(this))
				{
					this[0].UnionOperatorFull = UnionOperatorFull;
					RemoveFromBegin(Items[Count - 1]);
				}
			}

			Dispose();
            RootQuery.QueryPage.PerformLayout();
        }

		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void MoveLeftForwardEvent(object sender, EventArgs e)
		{
			int i = ParentQuery.IndexOf(this);
			if (i > 0)
				AddToBegin(ParentQuery.Items[i - 1]);

			if (Count == 0)
				Dispose();
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void MoveLeftBackwardEvent(object sender, EventArgs e)
		{
			if (Count > 0)
				RemoveFromBegin(Items[0]);

			if (Count == 0)
				Dispose();
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void MoveRightForwardEvent(object sender, EventArgs e)
		{
			if (Count > 0)
				RemoveFromEnd(Items[Count - 1]);

			if (Count == 0)
				Dispose();
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		protected void MoveRightBackwardEvent(object sender, EventArgs e)
		{
			int i = ParentQuery.IndexOf(this);
			if (i < ParentQuery.Count - 1)
				AddToEnd(ParentQuery.Items[i + 1]);

			if (Count == 0)
				Dispose();
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		protected override AstNode CreateResultAST()
		{
			AstNode result = AstUnionGroup.Clone(SQLContext);
			for (int itemIndex = 0; itemIndex < Count; itemIndex++)
				((SQLSubQueryExpressions)result).Add((SQLSubQueryExpression)Items[itemIndex].ResultAST);
			return result;
		}


		#region Methods
		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.Add()"]/*'/>
		public UnionSubQuery Add()
		{
			if (RootQuery.PlainUnionSubQueries.Count > 0)
			{
				if (RootQuery.IsMainQuery && !QueryBuilder.SyntaxProvider.IsSupportUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("MsgDialectDontSupportUnions", Constants.strDialectDontSupportUnions));
				else
				if (RootQuery.IsSubQuery && !QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("MsgDialectDontSupportUnionsInSubQueries", Constants.strDialectDontSupportUnionsInSubQueries));
			}

			if (IsDisposing)
				return null;

			SQLSubQuerySelectExpression emptySelect = new SQLSubQuerySelectExpression(SQLContext);
			emptySelect.SelectItems = new SQLSelectItems(SQLContext);
			emptySelect.From = new SQLFromClause(SQLContext);
			emptySelect.GroupBy = new SQLGroupByList(SQLContext);

			UnionSubQuery newUnionSubQuery = AddAST(emptySelect);

			return newUnionSubQuery;
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.AddGroup()"]/*'/>
		public UnionGroup AddGroup()
		{
			{
				Query query = QueryBuilder.Query;
				if (query == this && !QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("MsgDialectDontSupportUnionsBrackets", Constants.strDialectDontSupportUnionsBrackets));
				else
				if (QueryBuilder.Query != this && !QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("MsgDialectDontSupportUnionsBracketsInSubQuery", Constants.strDialectDontSupportUnionsBracketsInSubQuery));
			}

			if (IsDisposing)
				return null;

			UnionGroup newUnionGroup = AddGroupAST(new SQLSubQueryExpressions(SQLContext));
			return newUnionGroup;
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.IndexOf(QueryBase)"]/*'/>
		public int IndexOf(QueryBase item)
		{
			return Items.IndexOf(item);
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.Insert(System.Int32)"]/*'/>
		public UnionSubQuery Insert(int index)
		{
			if (index < 0 || index > Items.Count)
				throw new ArgumentOutOfRangeException("index", index, "IndexOutOfRange");

			if (RootQuery.PlainUnionSubQueries.Count > 0)
			{
				if (RootQuery.IsMainQuery && !QueryBuilder.SyntaxProvider.IsSupportUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("MsgDialectDontSupportUnions", Constants.strDialectDontSupportUnions));
				else
				if (RootQuery.IsSubQuery && !QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("MsgDialectDontSupportUnionsInSubQueries", Constants.strDialectDontSupportUnionsInSubQueries));
			}

			using (new UpdateRegion(this))
			{
				UnionSubQuery newUnionSubQuery = Add();
				newUnionSubQuery.ParentQuery = this;
				Move(Items.IndexOf(newUnionSubQuery), index);

				if (newUnionSubQuery.CanCreateControls())
                    newUnionSubQuery.CreateControls();

				return newUnionSubQuery;
			}
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.InsertGroup(System.Int32)"]/*'/>
		public UnionGroup InsertGroup(int index)
		{
			if (index < 0 || index > Items.Count)
				throw new ArgumentOutOfRangeException("index", index, "IndexOutOfRange");

			{
				Query query = QueryBuilder.Query;
				if (query == this && !QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("MsgDialectDontSupportUnionsBrackets", Constants.strDialectDontSupportUnionsBrackets));
				else
				if (QueryBuilder.Query != this && !QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions())
					throw new QueryBuilderException(Helpers.Localizer.GetString("MsgDialectDontSupportUnionsBracketsInSubQuery", Constants.strDialectDontSupportUnionsBracketsInSubQuery));
			}

			using (new UpdateRegion(this))
			{
				UnionGroup newUnionGroup = AddGroup();
				newUnionGroup.ParentQuery = this;
				Move(Items.IndexOf(newUnionGroup), index);

				if (newUnionGroup.CanCreateControls())
					newUnionGroup.CreateControls();

				return newUnionGroup;
			}
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.Move(System.Int32,System.Int32)"]/*'/>
		public void Move(int curIndex, int newIndex)
		{
			Helpers.IListMove<QueryBase>(Items, curIndex, newIndex);
			NotifySQLUpdated();
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.Delete(System.Int32)"]/*'/>
		public void Delete(int index)
		{
			Items.RemoveAt(index);
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.Remove(QueryBase)"]/*'/>
		public int Remove(QueryBase item)
		{
			int parentIndex = Items.IndexOf(item);
			if (parentIndex != -1)
				Items.RemoveAt(parentIndex);

			return parentIndex;
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.Clear()"]/*'/>
		public virtual void Clear()
		{
			if (RootQuery != null)
				if (RootQuery.ControlsCreated && RootQuery.QueryPage.UnionNavBar != null)
				RootQuery.QueryPage.UnionNavBar.SuspendLayout();

			try
			{
				using (new UpdateRegion(this))
				{
					for (int i = Count - 1; i >= 0; i--)
						Items[i].Dispose();

					Items.Clear();
				}
			}
			finally
			{
				if (RootQuery != null && RootQuery.ControlsCreated && RootQuery.QueryPage.UnionNavBar != null)
					RootQuery.QueryPage.UnionNavBar.ResumeLayout();
			}
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.LeftBracketPopupMenu()"]/*'/>
		public ICustomContextMenu LeftBracketPopupMenu()
		{
			ICustomContextMenu popupMenu = ControlFactory.GetCustomContextMenu();
			bool enabled = ParentQuery.IndexOf(this) > 0;
			popupMenu.AddItem(Helpers.Localizer.GetString("cmpMoveBackward", Constants.strMoveBackward), MoveLeftForwardEvent, false, enabled, null, null);
			enabled = Count > 0;
			popupMenu.AddItem(Helpers.Localizer.GetString("cmpMoveForward", Constants.strMoveForward), MoveLeftBackwardEvent, false, enabled, null, null);
			popupMenu.AddSeparator();
			popupMenu.AddItem(Helpers.Localizer.GetString("cmpRemoveBrackets", Constants.strRemoveBrackets), RemoveBracketsEvent, false, true, null, null);

			return popupMenu;
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.RightBracketPopupMenu()"]/*'/>
		public ICustomContextMenu RightBracketPopupMenu()
		{
			ICustomContextMenu popupMenu = ControlFactory.GetCustomContextMenu();
			bool enabled = Count > 0;
			popupMenu.AddItem(Helpers.Localizer.GetString("cmpMoveBackward", Constants.strMoveBackward), MoveRightForwardEvent, false, enabled, null, null);
			enabled = ParentQuery.IndexOf(this) < ParentQuery.Count - 1;
			popupMenu.AddItem(Helpers.Localizer.GetString("cmpMoveForward", Constants.strMoveForward), MoveRightBackwardEvent, false, enabled, null, null);
			popupMenu.AddSeparator();
			popupMenu.AddItem(Helpers.Localizer.GetString("cmpRemoveBrackets", Constants.strRemoveBrackets), RemoveBracketsEvent, false, true, null, null);

			return popupMenu;
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.GetPopupMenu()"]/*'/>
		public override ICustomContextMenu GetPopupMenu()
		{
			ICustomContextMenu popupMenu = ControlFactory.GetCustomContextMenu();
			popupMenu.AddItem(Helpers.Localizer.GetString("cmpRemoveBrackets", Constants.strRemoveBrackets), RemoveBracketsEvent, false, true, null, null);

			return popupMenu;
		}

		/// <include file='QueryBuilder.xml' path='doc/public_method[@name="UnionGroup.LoadFromAST(SQLSubQueryExpressions)"]/*'/>
		public void LoadFromAST(SQLSubQueryExpressions subQuery)
		{
			base.LoadFromAST(subQuery);
			AstUnionGroup = subQuery;

			using (new UpdateRegion(this))
			{
				for (int i = 0; i < subQuery.Count; i++)
				{
					SQLSubQuerySelectExpression select = subQuery[i] as SQLSubQuerySelectExpression;
					if (select != null)
						AddAST(select);
					else
					{
						SQLSubQueryExpressions union = subQuery[i] as SQLSubQueryExpressions;
						if (union != null)
							AddGroupAST(union);
					}
				}

				// clear AST
				for (int c = subQuery.Count - 1; c >= 0; c--)
				{
					subQuery.Extract(subQuery[c]);
				}

				NotifySQLUpdated();
			}
		}

		public void GatherUnionSubQueries(IList<UnionSubQuery> toList)
		{
			for (int i = 0; i < Count; i++)
			{
				QueryBase sq = Items[i];
				UnionSubQuery subQuery = sq as UnionSubQuery;
				if (subQuery != null)
					toList.Add(subQuery);
				else
					((UnionGroup)sq).GatherUnionSubQueries(toList);
			}
		}

		public List<UnionSubQuery> GetUnionSubQueryList()
		{
			var res = new List<UnionSubQuery>(Count);
			GatherUnionSubQueries(res);
			return res;
		}

		#endregion Methods

	}
	#endregion //UnionGroup
}
