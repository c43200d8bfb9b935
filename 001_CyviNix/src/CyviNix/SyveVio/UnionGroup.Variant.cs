using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents the SQL SELECT query fragment in brackets (the whole SELECTs chain, one SELECT, union group, or other brackets).
    /// </summary>
    [ToolboxItem(false)]
    public partial class UnionGroup : QueryBase
    {
        /// <summary>
        /// Returns a SQL query, one of the clauses of the UNION query or nested bracket group.
        /// </summary>
        /// <param name="index">Item index</param>
        /// <returns></returns>
        public QueryBase this[int index]
        {
            get { return QueryList[index]; }
        }

        /// <summary>
        /// Gets the number of subqueries of the union group or nested brackets.
        /// </summary>
        public int Count
        {
            get { return QueryList.Count; }
        }

        internal Bracket LeftBracketControl
        {
            get
            {
                return GetLeftBracket();
            }
        }

        internal Bracket RightBracketControl
        {
            get
            {
                return GetRightBracket();
            }
        }

        /// <summary>
        /// Creates instance of UnionGroup and initializes its internal state.
        /// </summary>
        /// <param name="owner">Root object that owns the subquery</param>
        /// <param name="qb">Query builder instance that visualizes the subquery, visual settings are loaded from this instance</param>
        /// <param name="usq">The UNION subquery which owns this group</param>
        public UnionGroup(ControlOwner owner, QueryBuilder qb, UnionSubQuery usq)
            : base(owner, qb, usq)
        {
            this.QueryList = new List<QueryBase>();
        }

        protected override void Dispose(bool disposing)
        {
            // Children are disposed from the last to the first, then the list is cleared before
            // the base disposes this group's own controls.
            for (int i = QueryList.Count - 1; i >= 0; i--)
            {
                QueryList[i].Dispose();
            }

            QueryList.Clear();

            base.Dispose(disposing);
        }

        private Bracket GetLeftBracket()
        {
            if (ControlsList.Count >= 1)
            {
                return (Bracket)ControlsList[0];
            }

            return null;
        }

        private Bracket GetRightBracket()
        {
            if (ControlsList.Count >= 2)
            {
                return (Bracket)ControlsList[1];
            }

            return null;
        }

        /// <summary>
        /// Always three controls, matching the indexes in CreateControlInternal: 0 left bracket, 1
        /// right bracket, 2 union operator. The bracket and operator getters depend on that order.
        /// </summary>
        protected override int GetControlCount()
        {
            return 3;
        }

        /// <summary>
        /// Creates the appropriate instances of controls.
        /// </summary>
        /// <param name="i">Panel index</param>
        /// <returns></returns>
        protected override System.Windows.Forms.Control CreateControlInternal(int i)
        {
            switch (i)
            {
                // Each control is added to the diagram panel and stored in its slot before
                // InitializeDefaultLook runs, so the look code can already find it through this
                // group.
                case 0: // left bracket
                    {
                        LeftBracket bl = new LeftBracket(this);
                        RootQuery.QueryPage.panelDiagram.Controls.Add(bl);
                        ControlsList[i] = bl;
                        bl.InitializeDefaultLook();
                        return bl;
                    }
                case 1: // right bracket
                    {
                        RightBracket br = new RightBracket(this);
                        RootQuery.QueryPage.panelDiagram.Controls.Add(br);
                        ControlsList[i] = br;
                        br.InitializeDefaultLook();
                        return br;
                    }
                case 2: // union operator button
                    {
                        UnionOperator uo = new UnionOperator(this);
                        RootQuery.QueryPage.panelDiagram.Controls.Add(uo);
                        ControlsList[i] = uo;
                        uo.InitializeDefaultLook();
                        return uo;
                    }
            }

            return null;
        }

        protected override void RestoreControlParams(int i)
        {
            base.RestoreControlParams(i);

            // Only the union operator control, index 2, needs this extra step after restoring.
            if (i == 2)
            {
                cpu();
            }
        }

        /// <summary>
        /// Moves the left boundary of the current bracket group outwards, up to the specified subquery. 
        /// <note type="note">Takes the sub-queries preceding the bracket group into it.</note>
        /// </summary>
        /// <param name="target"></param>
        internal void IncludeLeftUpTo(QueryBase target)
        {
            ParentQuery.BeginUpdate();
            try
            {
                int i;

                // Walks backwards from the group's own slot in the parent list. The target must
                // come before this group there, or pi drops below zero and the list indexer
                // throws.
                int pi = ParentQuery.QueryList.IndexOf(this);

                QueryBase q;

                do
                {
                    pi--;

                    q = ParentQuery.QueryList[pi];
                    // Reassigning the parent comes first, because the item is then looked up in
                    // this group's list. Each item taken in is moved to the front, so earlier
                    // neighbours end up before the later ones, in their original order.
                    q.ParentQuery = this;

                    i = QueryList.IndexOf(q);

                    Helpers.MoveArrayListItem(QueryList, i, 0);
                }
                while (target != q);
                RootQuery.UpdateUnionSubQueriesOrder();
            }
            finally
            {
                ParentQuery.EndUpdate();
            }
        }

        internal void ExcludeLeftUpTo(QueryBase target)
        {
            ParentQuery.BeginUpdate();
            try
            {
                int i;

                int pi = ParentQuery.QueryList.IndexOf(this);

                int j = 0;

                QueryBase q;

                do
                {
                    // The first child is always the one next to the left bracket, so children
                    // leave from the front until the target has gone out.
                    q = QueryList[0];
                    q.ParentQuery = ParentQuery;

                    i = ParentQuery.QueryList.IndexOf(q);
                    // Each released item lands at the group's old slot plus the count already
                    // moved. For example, with the group at parent index 2 and two items released,
                    // they land at 2 and 3 and the group follows them.
                    Helpers.MoveArrayListItem(ParentQuery.QueryList, i, pi + j);
                    j++;
                }
                while (target != q);
                RootQuery.UpdateUnionSubQueriesOrder();
            }
            finally
            {
                ParentQuery.EndUpdate();
            }
        }

        internal void IncludeRightUpTo(QueryBase target)
        {
            ParentQuery.BeginUpdate();
            try
            {
                // Starts at the neighbour just after this group in the parent list. The target
                // must lie after the group.
                int i = ParentQuery.QueryList.IndexOf(this) + 1;
                QueryBase q;

                do
                {
                    q = ParentQuery.QueryList[i];
                    q.ParentQuery = this;
                }
                while (target != q);
                RootQuery.UpdateUnionSubQueriesOrder();
            }
            finally
            {
                ParentQuery.EndUpdate();
            }
        }

        internal void ExcludeRightUpTo(QueryBase target)
        {
            ParentQuery.BeginUpdate();
            try
            {
                int i;
                int pi = ParentQuery.QueryList.IndexOf(this);

                // Children leave from the back, the one next to the right bracket first.
                int j = QueryList.Count - 1;

                QueryBase q;

                do
                {
                    q = QueryList[j];
                    q.ParentQuery = ParentQuery;

                    i = ParentQuery.QueryList.IndexOf(q);
                    // The target position pi + 1 keeps each released item right after the group,
                    // in its original relative order.
                    Helpers.MoveArrayListItem(ParentQuery.QueryList, i, pi + 1);
                    j--;
                }
                while (target != q);
                RootQuery.UpdateUnionSubQueriesOrder();
            }
            finally
            {
                ParentQuery.EndUpdate();
            }
        }

        internal override UnionOperator GetUnionOperator()
        {
            if (ControlsList.Count >= 3)
            {
                return (UnionOperator)ControlsList[2];
            }
            return null;
        }

        public override void RequestAlignUnionNavbar()
        {
            if (LeftBracketControl != null)
            {
                LeftBracketControl.InitializeDefaultLook();
            }
        }

        /// <summary>
        /// Adds the UnionSubQuery controlled by DataSource property.
        /// Internal method which accepts the SQLSubQuerySelectExpression.
        /// </summary>
        /// <param name="SubQuery"></param>
        /// <returns></returns>
        protected UnionSubQuery AddAST(SQLSubQuerySelectExpression SubQuery)
        {
            BeginUpdate();
            UnionSubQuery usq;
            try
            {
                usq = new UnionSubQuery(RootQuery, this.QueryBuilder, ParentUnionSubQuery);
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
            // Controls are created only after the EndUpdate calls, once the subquery has been
            // fully loaded from the tree.
            if (usq.CanCreateControls())
            {
                usq.CreateControls();
            }

            if (usq.NavbarControl != null)
            {
                usq.RequestAlignUnionNavbar();
            }
            return usq;
        }

        /// <summary>
        /// Adds the UnionGroup controlled by DataSource property.
        /// Internal method which accepts the ast node as a SQLSubQueryExpressions.
        /// </summary>
        /// <param name="SubQuery"></param>
        /// <returns></returns>
        protected UnionGroup AddGroupAST(SQLSubQueryExpressions SubQuery)
        {
            BeginUpdate();
            UnionGroup usq;
            try
            {
                usq = new UnionGroup(RootQuery, this.QueryBuilder, ParentUnionSubQuery);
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
            {
                usq.CreateControls();
            }

            if (usq.LeftBracketControl != null)
            {
                usq.RequestAlignUnionNavbar();
            }
            return usq;
        }

        protected void RemoveBracketsEvent(object Sender, EventArgs e)
        {
            // All children are moved out into the parent before the group disposes itself, so
            // removing the brackets keeps the queries. An empty group is simply disposed.
            if (Count > 0)
            {
                ExcludeLeftUpTo(QueryList[Count - 1]);
            }

            base.Dispose();
        }

        protected void MoveLeftForwardEvent(object Sender, EventArgs e)
        {
            // Only possible when a query stands before this group in the parent list.
            int i = ParentQuery.IndexOf(this);
            if (i > 0)
            {
                IncludeLeftUpTo(ParentQuery.QueryList[i - 1]);

                RequestAlignUnionNavbar();
            }
        }

        protected void MoveLeftBackwardEvent(object Sender, EventArgs e)
        {
            // Releases just the first child, so the left bracket moves one step to the right.
            if (Count > 0)
            {
                ExcludeLeftUpTo(QueryList[0]);

                RequestAlignUnionNavbar();
            }
        }

        protected void MoveRightForwardEvent(object Sender, EventArgs e)
        {
            if (Count > 0)
            {
                // Releases just the last child, so the right bracket moves one step to the left.
                ExcludeRightUpTo(QueryList[Count - 1]);

                RequestAlignUnionNavbar();
            }
        }

        protected void MoveRightBackwardEvent(object Sender, EventArgs e)
        {
            int i = ParentQuery.IndexOf(this);
            // Only possible when a query stands after this group in the parent list.
            if (i < ParentQuery.Count - 1)
            {
                IncludeRightUpTo(ParentQuery.QueryList[i + 1]);

                RequestAlignUnionNavbar();
            }
        }

        protected override int GetResultASTCount()
        {
            return 1;
        }

        protected override AstNode CreateResultAST()
        {
            // The stored group node was emptied by LoadFromAST, so the clone is an empty shell.
            // Children's result trees are appended in list order, which is the order the UNION
            // chain is written in.
            AstNode ret = (AstNode)astUnionGroup.Clone();
            for (int i = 0; i < Count; i++)
            {
                ((SQLSubQueryExpressions)ret).Add((SQLSubQueryExpression)QueryList[i].ResultAST);
            }
            return ret;
        }

        /// <summary>
        /// Adds the UnionSubQuery to the bracket group or to the query, supporting unions.
        /// </summary>
        /// <returns></returns>
        public UnionSubQuery Add()
        {
            // The union-support checks apply only when the root already holds a query. Adding the
            // first SELECT is always allowed.
            if (RootQuery.QueryList.Count > 0)
            {
                if (RootQuery.IsMainQuery && !QueryBuilder.SyntaxProvider.IsSupportUnions())
                {
                    throw new Exception(Helpers.Localizer.GetString("InvalidOperationException", Helpers.strDialectDontSupportUnions));
                }

                if (RootQuery.IsSubQuery && !QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions())
                {
                    throw new Exception(Helpers.Localizer.GetString("InvalidOperationException_16", Helpers.strDialectDontSupportUnionsInSubQueries));
                }
            }

            // The new SELECT starts with empty select-list, FROM and GROUP BY nodes attached.
            BaseSyntaxProvider bsp = this.QueryBuilder.SyntaxProvider != null ? (BaseSyntaxProvider)this.QueryBuilder.SyntaxProvider : null;
            SQLSubQuerySelectExpression se = new SQLSubQuerySelectExpression(bsp);

            se.SelectItems = new SQLSelectItems(bsp);

            se.From = new SQLFromClause(bsp);

            se.GroupBy = new SQLGroupByList(bsp);

            UnionSubQuery ret = AddAST(se);

            // When no syntax provider is set, the subquery defaults to ANSI joins.
            ret.IsANSIJoins = this.QueryBuilder.SyntaxProvider != null ? this.QueryBuilder.SyntaxProvider.IsSupportANSIJoins() : true;

            return ret;
        }

        /// <summary>
        /// Adds the sub-query in brackets, supporting union.
        /// </summary>
        public UnionGroup AddGroup()
        {
            // Brackets at the top level and brackets inside a subquery are governed by separate
            // dialect flags.
            if (QueryBuilder.Query == this && !QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions())
            {
                throw new Exception(Helpers.Localizer.GetString("InvalidOperationException_17", Helpers.strDialectDontSupportUnionsBrackets));
            }
            else if (QueryBuilder.Query != this && !QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions())
            {
                throw new Exception(Helpers.Localizer.GetString("InvalidOperationException_18", Helpers.strDialectDontSupportUnionsBracketsInSubQuery));
            }
            SQLSubQueryExpressions s = new SQLSubQueryExpressions(this.QueryBuilder.SyntaxProvider);
            return AddGroupAST(s);
        }

        /// <summary>
        /// Returns the index of specified UnionSubQuery.
        /// </summary>
        /// <param name="Item"></param>
        /// <returns></returns>
        public int IndexOf(QueryBase Item)
        {
            return QueryList.IndexOf(Item);
        }

        /// <summary>
        /// Inserts the union subquery at specified position.
        /// </summary>
        /// <param name="AIndex">Index of the preceding union sub-query. Use Count index to add at end.</param>
        /// <returns></returns>
        public UnionSubQuery Insert(int AIndex)
        {
            // AIndex may equal Count, which appends at the end. Values outside 0..Count throw
            // before anything is created.
            if (AIndex < 0 || AIndex > QueryList.Count)
            {
                throw new System.ArgumentOutOfRangeException("AIndex", AIndex, Helpers.Localizer.GetString("InvalidOperationException_19"));
            }

            if (RootQuery.QueryList.Count > 0)
            {
                if (RootQuery.IsMainQuery && !QueryBuilder.SyntaxProvider.IsSupportUnions())
                {
                    throw new Exception(Helpers.Localizer.GetString("InvalidOperationException", Helpers.strDialectDontSupportUnions));
                }

                if (RootQuery.IsSubQuery && !QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions())
                {
                    throw new Exception(Helpers.Localizer.GetString("InvalidOperationException_16", Helpers.strDialectDontSupportUnionsInSubQueries));
                }
            }

            BeginUpdate();
            UnionSubQuery u;
            try
            {
                // Add appends the new query at the end, and Move then shifts it to AIndex. With
                // AIndex equal to Count, the move leaves it where it is.
                u = Add();
                u.ParentQuery = this;
                Move(QueryList.IndexOf(u), AIndex);

                if (u.CanCreateControls())
                {
                    u.CreateControls();
                }

            }
            finally
            {
                EndUpdate();
            }

            return u;
        }

        /// <summary>
        /// Inserts the group at specified position.
        /// </summary>
        /// <param name="AIndex">Index of the preceding union sub-query. Use Count index to add at end.</param>
        /// <returns></returns>
        public UnionGroup InsertGroup(int AIndex)
        {
            if (AIndex < 0 || AIndex > QueryList.Count)
            {
                throw new System.ArgumentOutOfRangeException("AIndex", AIndex, Helpers.Localizer.GetString("InvalidOperationException_19"));
            }

            if (QueryBuilder.Query == this && !QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions())
            {
                throw new Exception(Helpers.Localizer.GetString("InvalidOperationException_17", Helpers.strDialectDontSupportUnionsBrackets));
            }
            else if (QueryBuilder.Query != this && !QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions())
            {
                throw new Exception(Helpers.Localizer.GetString("InvalidOperationException_18", Helpers.strDialectDontSupportUnionsBracketsInSubQuery));
            }

            BeginUpdate();
            UnionGroup u;
            try
            {
                // The new group is appended first, then moved into place the same way as in
                // Insert.
                u = AddGroup();
                u.ParentQuery = this;
                Move(QueryList.IndexOf(u), AIndex);

                if (u.CanCreateControls())
                {
                    u.CreateControls();
                }
            }
            finally
            {
                EndUpdate();
            }

            return u;
        }

        /// <summary>
        /// Changes the position of UnionSubQuery or UnionGroup in the group. All values out of the range [0..Count-1] are illegal.
        /// </summary>
        /// <param name="CurIndex">Current position of the itemLeft to move</param>
        /// <param name="NewIndex">New position of the itemLeft</param>	
        public void Move(int CurIndex, int NewIndex)
        {
            // change the indexes
            Helpers.MoveArrayListItem(QueryList, CurIndex, NewIndex);
            // Every reorder has to refresh the generated SQL, because the list order is the UNION
            // order.
            NotifySQLUpdated();
        }

        /// <summary>
        /// Deletes the query from the brackets or root query.
        /// </summary>
        /// <param name="AIndex">Position of the deleted item.</param>
        public void Delete(int AIndex)
        {
            // Only unlinks the item and does not dispose it. An index out of range throws from the
            // list.
            QueryList.RemoveAt(AIndex);
        }

        /// <summary>
        /// Removes the specified item from the bracket group or UNION query.
        /// </summary>
        /// <param name="Item"></param>
        public int Remove(QueryBase Item)
        {
            // Returns -1 when the item is not in this group, and nothing changes in that case.
            int i = QueryList.IndexOf(Item);
            if (i != -1)
            {
                QueryList.RemoveAt(i);
            }

            return i;
        }

        /// <summary>
        /// Dispose and removes all queries from bracket group or root query.
        /// </summary>
        public void Clear()
        {
            // optimize if the diagram was completely visualized
            if (RootQuery != null && RootQuery.ControlsCreated)
            {
                // Layout is suspended only if the diagram controls exist. The same check in
                // finally keeps the suspend and resume calls paired even if a Dispose throws.
                RootQuery.QueryPage.panelDiagram.SuspendLayout();
            }

            try
            {
                for (int i = Count - 1; i >= 0; i--)
                {
                    QueryList[i].Dispose();
                }

                QueryList.Clear();
            }
            finally
            {
                if (RootQuery != null && RootQuery.ControlsCreated)
                {
                    RootQuery.QueryPage.panelDiagram.ResumeLayout();
                }
            }
        }

        public override void GetDatasourcesBottomUp(ArrayList l)
        {
            // A bracket group has no data sources of its own, so the request goes up to its
            // parent. At the top level with no parent, the list is left unchanged.
            if (ParentQuery != null)
            {
                ParentQuery.GetDatasourcesBottomUp(l);
            }
        }

        public void LoadFromAST(SQLSubQueryExpressions SubQuery)
        {
            base.LoadFromAST(SubQuery);
            // The node is kept as a template for CreateResultAST. The loop below empties it, so
            // only its own settings survive, not its children.
            astUnionGroup = SubQuery;

            BeginUpdate();
            try
            {
                // build the queries and union list
                for (int i = 0; i < SubQuery.Count; i++)
                {
                    if (SubQuery[i] is SQLSubQuerySelectExpression)
                    {
                        AddAST((SQLSubQuerySelectExpression)SubQuery[i]);
                    }
                    else if (SubQuery[i] is SQLSubQueryExpressions)
                    {
                        AddGroupAST((SQLSubQueryExpressions)SubQuery[i]);
                    }
                }

                // unlink include items from unions's subquery list
                for (int i = SubQuery.Count - 1; i >= 0; i--)
                {
                    SubQuery.Extract(SubQuery[i]);
                }

                NotifySQLUpdated();
            }
            finally
            {
                EndUpdate();
            }
        }
    }
}
