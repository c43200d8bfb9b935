using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

namespace CyviNix.SyveVio
{
    /// <summary>
	/// Base class for SubQuery class. You cannot inherit directly from this class.
	/// </summary>
	public abstract class QueryBase : ControlOwner
	{
		private SubQuery m_RootQuery;
		/// <summary>
		/// Returns very first SubQuery in current query
		/// </summary>
		public SubQuery RootQuery { get { return m_RootQuery; } }

        private UnionGroup m_ParentQuery;

		/// <summary>
		/// Returns or sets parent query in SQL Union operator
		/// </summary>
		public UnionGroup ParentQuery
		{
            get { return m_ParentQuery; }
            set { SetParentQuery(value); }
		}

        /// <summary>
        /// Represents the SQL union operator underlying control for current this query
        /// </summary>
        /// <remarks> This control will be placed on a query page (QueryPage.UnionNavBar). If query has no union operator, then UnionOperatorControl points to empty control.</remarks>
		public UnionOperator UnionOperatorControl { get { return GetUnionOperatorControl(); } }
        internal abstract UnionOperator GetUnionOperatorControl();
        
        internal void OnUnionMenuItemClick(object sender, EventArgs e)
        {
            if (sender is MenuItem)
                UnionOperatorFull = ((MenuItem)sender).Text;
        }

        /// <summary>
        /// Gets or sets union operator (UNION, EXCEPT or INTERSECT)
        /// </summary>
        public string UnionOperator
        {
            get { return GetUnionOperator(); }
            set { SetUnionOperator(value); }
        }

        /// <summary>
        /// Gets or sets "ALL" flag of union operator
        /// </summary>
        public bool UnionAllFlag
        {
            get { return GetUnionAllFlag(); }
            set { SetUnionAllFlag(value); }
        }

        /// <summary>
        /// Gets or sets union operator in a full format: UNION, UNION ALL, EXCEPT, ...
        /// </summary>
        public string UnionOperatorFull
        {
            get { return GetUnionOperatorFull(); }
            set { SetUnionOperatorFull(value); }
        }

		private SubQuery GetOwnerQueryRoot()
		{
            if (this is SubQuery)
                return (SubQuery) this;
			if (Owner is QueryBase)
				return ((QueryBase)Owner).RootQuery;
			return null;
		}

        /// <summary>
        /// Representation of a SQL query in AST (Abstract Syntax Tree)
        /// </summary>
        public SQLSubQueryExpression AstQueryBase;

		/// <summary>
		/// Initializes new QueryBase instance and assigns to it owner.
		/// </summary>
		/// <param name="owner">Owner of current query</param>
		public QueryBase(ControlOwner owner, QueryBuilder qb) : base(owner, owner, qb)
		{
			m_RootQuery = GetOwnerQueryRoot();
		}

        /// <summary>
        /// Releases the resources used by this <see cref="AQBObjectBase"/>.
        /// </summary>
		public override void Dispose()
		{
            ParentQuery = null; 
            
			if (AstQueryBase != null)
			{
                if (AstQueryBase.IsAlive())
                {
                    AstQueryBase.Dispose();
                    AstQueryBase = null;
                }
			}
			
			base.Dispose();
		}

		/// <summary>
		/// Inserts this query before given query in the [UNION] list
		/// </summary>
		/// <param name="q"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
        public int InsertBefore(QueryBase q)
        {
            q.ParentQuery = ParentQuery;
            int index = ParentQuery.Items.IndexOf(q);
            int currIndex = ParentQuery.Items.IndexOf(this);

            Helpers.Insert<QueryBase>(ParentQuery.Items, index, currIndex);
            NotifySQLUpdated();

            if (RootQuery.QueryPage != null)
                RootQuery.QueryPage.UnionNavBar.ReAlign();

            return currIndex;
        }

        /// <summary>
        /// Inserts this query after given query in the [UNION] list
        /// </summary>
        /// <param name="q"></param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int InsertAfter(QueryBase q)
        {
            int delta = 0;
            if (q.ParentQuery != ParentQuery)
            {
                delta = 1;
                q.ParentQuery = ParentQuery;
            }

            int index = ParentQuery.Items.IndexOf(this) + delta;
            int currIndex = ParentQuery.Items.IndexOf(q);

            Helpers.Insert<QueryBase>(ParentQuery.Items, currIndex, index);
            NotifySQLUpdated();

            if (RootQuery.QueryPage != null)
                RootQuery.QueryPage.UnionNavBar.ReAlign();

            return index;
        }
        
        /// <summary>
        /// Updates union operator control
        /// </summary>
        internal void SyncUnionOperatorControl()
        {
            if (UnionOperatorControl != null)
            {
                bool makeVisible;
                if (AstQueryBase != null && ParentQuery != null)
                    makeVisible = ParentQuery.Items.IndexOf(this) > 0;
                else
                    makeVisible = false;      
                
                UnionOperatorControl.Visible = makeVisible;

                if (UnionOperatorControl.Visible)
                {
                    UnionOperatorControl.Operator = AstQueryBase.UnionOperator;
                    UnionOperatorControl.All = AstQueryBase.All;
                }
            }
        }

		/// <summary>
		/// This methods appends all AST references exposed by this
		/// query into the input list 
		/// </summary>
		/// <param name="l">An input list</param>
		protected override void GetASTChildren(ArrayList l)
		{
        	base.GetASTChildren(l);
        
            if (AstQueryBase != null)
                l.Add(AstQueryBase);
        }

        /// <summary>
        /// Loads query from properly filled abstract syntax tree (AST)
        /// </summary>
        /// <param name="astQuery"></param>
        public virtual void LoadFromAST(SQLSubQueryExpression astQuery)
        {
            if (AstQueryBase != null)
                AstQueryBase.Dispose();

            AstQueryBase = astQuery;

            if (ControlsCreated)
                SyncUnionOperatorControl();
        }

        private void SetParentQuery(UnionGroup value)
        {
            if (m_ParentQuery == value)
                return;

            if (m_ParentQuery != null)
            {
                // Remove this object from old parent's SubQueries collection
                if (m_ParentQuery.Items != null)
                    m_ParentQuery.Items.Remove(this);
                if (!m_ParentQuery.IsDisposing)
                    m_ParentQuery.NotifySQLUpdated();
            }

            m_ParentQuery = value;
            UpdateParent = value;

            if (m_ParentQuery != null)
            {
                // Add this object to new parent's SubQueries collection                 
                m_ParentQuery.Items.Add(this);
                m_ParentQuery.NotifySQLUpdated();

                if (RootQuery.QueryPage != null)
                    RootQuery.QueryPage.UnionNavBar.ReAlign();
            }

            RootQuery.UpdateUnionSubQueriesOrder();
        }

        private string GetUnionOperator()
        {
            return AstQueryBase.UnionOperator;
        }

        private void SetUnionOperator(string value)
        {
            if (String.Compare(value, this.UnionOperator, true) != 0)
            {
                if (value.IndexOf(" ALL", StringComparison.CurrentCultureIgnoreCase) != -1)
                    value = value.Substring(0, value.Length - " ALL".Length);

                BeginUpdate();
                try
                {
                    AstQueryBase.UnionOperator = value;
                    NotifySQLUpdated();
                    if (ControlsCreated)
                    {
                        UnionOperatorControl.Operator = AstQueryBase.UnionOperator;
                        UnionOperatorControl.All = AstQueryBase.All;
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        private bool GetUnionAllFlag()
        {
            return AstQueryBase.All;
        }

        private void SetUnionAllFlag(bool value)
        {
            BeginUpdate();
            try
            {
                AstQueryBase.All = value;
                NotifySQLUpdated();
                if (ControlsCreated)
                    UnionOperatorControl.All = AstQueryBase.All;
            }
            finally
            {
                EndUpdate();
            }
        }

        private string GetUnionOperatorFull()
        {
            return AstQueryBase.GetSimpleUnionOperator(SQLContext.SQLBuilderExpression);
        }

        private void SetUnionOperatorFull(string value)
        {
            if (String.Compare(UnionOperatorFull, value, true) != 0)
            {
                bool hasAll = value.IndexOf(" ALL", StringComparison.CurrentCultureIgnoreCase) != -1;
                if (hasAll)
                    value = value.Substring(0, value.Length - " ALL".Length);

                BeginUpdate();
                try
                {
                    UnionOperator = value;
                    UnionAllFlag = hasAll;
                }
                finally
                {
                    EndUpdate();
                }
            }
        }
	}
}
