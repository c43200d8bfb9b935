/*
 * Represents one FROM-clause source in the visual query builder and keeps its join kind, its group
 * membership and its join links in step with an SQLFromSource tree. A datasource either belongs to
 * a DataSourceGroup, which it registers with through the Group setter, or sits directly under a
 * UnionSubQuery with no group. LoadFromAST takes ownership of a parsed source and sets its ON
 * condition aside. LoadJoins must run later to turn that condition into Link objects through
 * AddLinksFromExpression. CreateResultAST rebuilds the ON condition from the group's links when
 * SQL is generated, and changing JoinKind rewrites the outer/inner sides of the links this
 * datasource owns.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Base class for all data source classes
	/// </summary>
	[ToolboxItem(false)]
    public abstract class DataSourceBase : ControlOwner
	{
	    /// <summary>
	    /// Null when the datasource is owned directly by a UnionSubQuery; otherwise set through
	    /// SetGroup, so assigning it also registers with the group.
	    /// </summary>
	    private DataSourceGroup _Group;

        internal UnionSubQuery unionQuery;

        /// <summary>
        /// ON condition detached by LoadFromAST and held until LoadJoins converts it into links;
        /// null before loading and after LoadJoins has run.
        /// </summary>
        private SQLExpressionItem tmpJoin;

	    private SQLFromSource _FromSource;

	    /// <summary>
		/// Gets or sets owner of this data source
		/// </summary>
		public DataSourceGroup Group
		{
			get { return _Group; }
			set { SetGroup(value); }
		}

        public UnionSubQuery Query
        {
            get { return unionQuery; }
        }

		/// <summary>
		/// Datasource name in the DataSource Control header
		/// </summary>
		public string DataSourceName
		{
			get { return GetDataSourceName(); }
		}

		/// <summary>
		/// Gets or sets the join kind used when the datasource is being joined with the rest of datasources in this datasource group
		/// </summary>
		public SQLJoinKind JoinKind
		{
			get { return GetJoinKindAST(); }
			set { SetJoinKindAST(value); }
		}

		/// <summary>
		/// Gets or sets the join kind used when the datasource is being joined with the rest of datasources in this datasource group
		/// </summary>
		public Type JoinKindClass
		{
			get { return GetJoinKindClass(); }
			set { SetJoinKindClass(value); }
		}

        /// <summary>
        /// INTERNAL USE ONLY
        /// </summary>
        public SQLFromSource FromSource
        {
            get { return _FromSource; }
            set { _FromSource = value; }
        }

		/// <summary>
		/// Standard constructor for instantiating an instance of a datasource object
		/// </summary>
		/// <param name="owner">DataSources collection</param>
		/// <param name="updateParent">Parent control or form</param>
        public DataSourceBase(ControlOwner owner, ControlOwner updateParent, QueryBuilder queryBuilder)
			: base(owner, updateParent, queryBuilder)
		{
		    // A UnionSubQuery owner means a top-level source with no group; any other owner
		    // requires updateParent to be a DataSourceGroup, because the cast below throws
		    // otherwise.
		    if (owner is UnionSubQuery)
		    {
		        unionQuery = (UnionSubQuery)owner;
		        _Group = null;
		    }
		    else
		    {
		        Group = (DataSourceGroup)updateParent;
		        unionQuery = Group.Query;
		    }

		    // Subscribed for the object's lifetime; Dispose removes the handler so the shared
		    // SQLContext does not keep this datasource alive.
		    SQLContext.SyntaxProviderChanged += SQLContextSyntaxProviderChanged;
		}
		
		/// <summary>
		/// Disposing the object assosiated with this control
		/// </summary>
		public override void Dispose()
		{
            SQLContext.SyntaxProviderChanged -= SQLContextSyntaxProviderChanged;
			// Goes through SetGroup, so the datasource is unregistered from its group before the
			// FROM source is freed.
			Group = null;
			Helpers.Free<SQLFromSource>(ref _FromSource);
			base.Dispose();
		}
		
		private SQLJoinKind GetJoinKindAST()
		{
            return FromSource.JoinKind;
		}

		private void SetJoinKindAST(SQLJoinKind value)
		{
			using (new UpdateRegion(this))
			{
				// The previous join kind is disposed before the new one is stored, so the old
				// object must not be used after this setter runs.
				if (JoinKind != null)
					JoinKind.Dispose();

				FromSource.JoinKind = value;

				// Links only exist inside a group; with no group, only the FROM source and the SQL
				// notification change.
				if (Group != null)
				{
					LinkSideType leftSide = LinkSideType.Inner;
					LinkSideType rightSide = LinkSideType.Inner;

					if (JoinKind != null)
					{
						leftSide = JoinKind.IsLeftOuter() ? LinkSideType.Outer : LinkSideType.Inner;
						rightSide = JoinKind.IsRightOuter() ? LinkSideType.Outer : LinkSideType.Inner;
					}

					for (int i = 0; i < Group.Links.Count; i++)
					{
						Link l = Group.Links[i];

						// Only links owned by this datasource are touched: FROM-clause links
						// always, and WHERE-clause links only when the syntax provider supports
						// Oracle-style or Transact-SQL outer-join notation.
						bool ownJoin = l.DatasourceOwner == this && l.Place == LinkPlace.From;
						bool whereJoin = l.DatasourceOwner == this && l.Place == LinkPlace.Where &&
						                 (SQLContext.SyntaxProvider.IsSupportOracleJoins() || SQLContext.SyntaxProvider.IsSupportTransactSQLJoins());

						if (!ownJoin && !whereJoin)
							continue;

						// The sides are stored as computed when this datasource holds the link's
						// right datasource, and swapped otherwise. Example: for a LEFT OUTER join
						// (left Outer, right Inner), a simple link whose right datasource is not
						// contained here gets LeftSideKind Inner and RightSideKind Outer.
						if (!l.Simple || l.DatasourceOwner.ContainsDatasource(l.RightDatasource, true))
						{
							l.LeftSideKind = leftSide;
							l.RightSideKind = rightSide;
						}
						else
						{
							l.LeftSideKind = rightSide;
							l.RightSideKind = leftSide;
						}
					}
				}

				NotifySQLUpdated();
			}
		}
		
		private Type GetJoinKindClass()
		{
			if (_FromSource.JoinKind != null)
				return _FromSource.JoinKind.GetType();
			return null;
		}

		private void SetJoinKindClass(Type value)
		{
			Type vType = JoinKindClass;
			if (vType != value)
			{
			    // The join kind type needs a constructor that takes the SQLContext; the current
			    // settings are copied into the new instance before it replaces the old one through
			    // the JoinKind setter.
			    SQLJoinKind joinKind = (SQLJoinKind) Activator.CreateInstance(value, new object[] {SQLContext});
				if (JoinKind != null)
				{
					joinKind.Assign(JoinKind);
				}

				JoinKind = joinKind;
			}
		}

		private void SetGroup(DataSourceGroup value)
		{
			// Assigning the same group again does nothing, so a datasource is never registered
			// twice with one group.
			if (_Group != value)
			{
				if (_Group != null)
				{
					_Group.UnregisterDatasourceBase(this);
				}

				_Group = value;

				if (_Group != null)
				{
					_Group.RegisterDatasourceBase(this);
				}

				UpdateParent = value;
			}
		}

		/// <summary>
		/// Gets all children controls and puts their instances into the provided container
		/// </summary>
		protected override void GetASTChildren(IList l)
		{
			base.GetASTChildren(l);
			if (_FromSource != null)
				l.Add(_FromSource);
		}
		
		/// <summary>
		/// Creates a SelectFromItem instance, generated from the current state of this SelectTable intance
		/// </summary>
		/// <returns>SelectFromItem</returns>
		protected override AstNode CreateResultAST()
		{	
			if (_FromSource != null)
			{
                // The SQL is built from a clone, so setting JoinOn below never changes the stored
                // FROM source.
                SQLFromSource o = _FromSource.Clone(SQLContext);
				
                o.Data = this;

                if (Group != null && Group.LinkCount > 0)
				{
					ArrayList linkedExpressions = new ArrayList();

					// Collects only FROM-clause links owned by this datasource that have an
					// expression. A link placed in WHERE does not become part of the ON condition.
					for (int i = 0; i < Group.LinkCount; i++)
					{
						Link l = Group.Links[i];
						if (l.Place == LinkPlace.From && l.DatasourceOwner == this && l.LinkExpression != null)
							linkedExpressions.Add(l.LinkExpression);
					}
				
					// Zero links give no ON clause, one link gives its cloned expression, and
					// several are combined into one AND. For example, links a.id = b.id and a.x =
					// b.y become a.id = b.id AND a.x = b.y after simplification.
					if (linkedExpressions.Count == 0)
						o.JoinOn = null;
					else
					{
						if (linkedExpressions.Count == 1)
							o.JoinOn = ((SQLExpressionItem) linkedExpressions[0]).Clone(SQLContext);
						else
						{
							SQLExpressionAnd expr = new SQLExpressionAnd(SQLContext);
							for (int i = 0; i < linkedExpressions.Count; i++)
							{
								expr.Add(((SQLExpressionItem) linkedExpressions[i]).Clone(SQLContext));
							}

							o.JoinOn = Helpers.SimplifyExpression(expr);
						}
					}
				}

				return o;
			}

			return null;
		}

		public virtual void SaveLayout(XmlDocument document, XmlElement unionSubQuery, SQLBuilder sqlBuilder)
		{
		}
		
		public virtual void LoadLayout(XmlElement unionSubQuery, SQLBuilder sqlBuilder)
		{
		}
		
		protected virtual string GetDataSourceName()
		{
			return GetResultSQL(SQLContext.SQLBuilderExpression);
		}

		/// <summary>
		/// Loads the datasource information from abstract syntax tree
		/// </summary>
		/// <returns>True if the this datasource is joined</returns>
		public virtual bool LoadFromAST(SQLFromSource fs)
		{
			// The previous FROM source is freed and fs is owned from here on, so the caller must
			// not free fs itself.
			Helpers.Free<SQLFromSource>(ref _FromSource);
			_FromSource = fs;
			_FromSource.Data = this;
			
			// The ON condition is taken out of the tree so that it is not kept twice; it comes
			// back only as links when LoadJoins runs.
			tmpJoin = _FromSource.JoinOn;
			_FromSource.JoinOn = null;
			
			NotifySQLUpdated();
			// A source with no join kind, such as the first item in a FROM list, reports false.
			return _FromSource.JoinKind != null;
		}
		
		public virtual void LoadJoins()
		{		
			// tmpJoin is cleared after use, so a second call adds no duplicate links.
			if (tmpJoin != null)
			{
				AddLinksFromExpression(tmpJoin);
				tmpJoin = null;
			}
		}

		public virtual void UpdateChecks()
		{
		}

		public virtual void GetDatasources(IList list)
		{
		}

		public virtual void GetDatasourceByClass(Type datasourceClass, IList list)
		{
            Type dsClass = GetType();
            // Matches the exact class or any subclass of it, so asking for a base class also
            // collects derived datasources.
            if (dsClass == datasourceClass || dsClass.IsSubclassOf(datasourceClass))
            {
                list.Add(this);
            }
		}

        public virtual bool ContainsDatasource(DataSourceBase ds, bool recursive)
        {
            // A plain datasource contains only itself, so the recursive flag has no effect at this
            // level.
            return this == ds;
        }

		internal void ReplaceJoinKind(SQLJoinKind aValue)
		{
			// Unlike the JoinKind setter, this swaps the join kind without updating link sides or
			// raising an SQL update.
			if (_FromSource.JoinKind != null)
				_FromSource.JoinKind.Dispose();

			_FromSource.JoinKind = aValue;
		}

		#region Private methods on Links
		private bool TryAddLinkExpressionAsSimpleLink(SQLExpressionItem e, List<Link> list)
		{
			bool  b = Link.CanLoadExpressionAsSimpleLink(this, e);

			if (b)
			{
                // The new link is attached to the group and placed in the FROM clause. Its
                // controls are created at once only when this datasource already has its own
                // controls.
                Link l = new Link(Group, this.QueryBuilder); 
				l.SetLinkParamsInternal(this, e, LinkPlace.From, false);
				
				if (ControlsCreated && l.CanCreateControls())
					l.CreateControls();

				list.Add(l);
			}
			
			return b;
		}

		private SQLExpressionItem AddLinksFromExpressionAsSimpleLinks(SQLExpressionItem expr, List<Link> list)
		{
			SQLExpressionItem e = expr;
			// Brackets are stripped only to inspect the structure; the caller gets back the
			// original expression e or null.
			SQLExpressionItem e1 = Helpers.ExpressionRemoveBrackets(expr);

			if (e1 is SQLExpressionAnd)
			{
				int i = 0;
				// The index advances only when a term is kept, because Extract shifts the
				// following terms down. Nested ANDs are handled recursively and removed when they
				// are fully absorbed.
				while (i < ((SQLExpressionAnd) e1).Count)
				{
					if (Helpers.ExpressionRemoveBrackets(((SQLExpressionAnd)e1)[i]) is SQLExpressionAnd)
					{
						if (AddLinksFromExpressionAsSimpleLinks(((SQLExpressionAnd)e1)[i], list) == null)
							((SQLExpressionAnd)e1).Extract(i);
						else
							i++;
					}
					else
					{
						if (TryAddLinkExpressionAsSimpleLink(((SQLExpressionAnd)e1)[i], list))
						{
							((SQLExpressionAnd)e1).Extract(i);
						}
						else
						{
							i++;
						}
					}
				}
				
				// If every AND term became a simple link, the emptied original expression is
				// disposed and null tells the caller that nothing is left. Example: a.id = b.id
				// AND a.x > 5 may leave only a.x > 5 when the second term does not qualify as a
				// simple link.
				if (((SQLExpressionAnd)e1).Count == 0)
				{
					e.Dispose();
					e = null;
				}
			}
			else if (!(e1 is SQLExpressionLogicalCollection))
			{
				// Other logical collections are returned unchanged as a whole; only a single
				// non-logical comparison may become a simple link.
				if (TryAddLinkExpressionAsSimpleLink(e, list))
				{
					e = null;
				}
			}

			return e;
		}
		#endregion

		#region Public methods on Links
		public IList AddLinksFromExpression(SQLExpressionItem expression)
		{
			// The first datasource of a group has nothing before it to join to, so adding a join
			// condition to it is rejected with an exception.
			if (Group.IndexOf(this) == 0)
				throw (new QueryBuilderException(Helpers.Localizer.GetString("StrJoinToFirstDatasource", Constants.strJoinToFirstDatasource)));

			using (new UpdateRegion(Group))
			{
			    
				// parse expression into minimal nesting level
				// AND & 2 datasources -> complex join condition link

                List<Link> list = new List<Link>();


	            // Terms that qualify become simple links. Whatever remains is wrapped in one
	            // complex link below, so the whole condition is always represented by the returned
	            // list.
	            SQLExpressionItem expr = AddLinksFromExpressionAsSimpleLinks(expression, list);

				if (expr != null)
				{
					Link j = new Link(Group, this.QueryBuilder);
					j.SetLinkParamsInternal(this, expr, LinkPlace.From, false);
					
					if (ControlsCreated && j.CanCreateControls())
						j.CreateControls();

					list.Add(j);
				}

				return list;
			}
		}
		#endregion

        private bool _SQLContextChanged;
        
        private void SQLContextSyntaxProviderChanged(object sender, EventArgs e)
        {
            // The change is only flagged and announced here; the SyntaxProviderChanged hook runs
            // later, from DoAfterUpdated.
            using (new UpdateRegion(this))
            {
                _SQLContextChanged = true;
                NotifySQLUpdated();
            }
        }

	    protected virtual void SyntaxProviderChanged()
        {
        }

        protected override void DoAfterUpdated()
        {
            // Subclasses see the provider change after the update completes, before the base
            // post-update work runs.
            if (_SQLContextChanged)
                SyntaxProviderChanged();
            base.DoAfterUpdated();
        }
	}
}
