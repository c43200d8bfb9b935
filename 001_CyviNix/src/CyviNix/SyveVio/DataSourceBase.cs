using System;
using CyviNix.SyveVio.View.DatabaseSchemaView;
using CyviNix.SyveVio.View.QueryView;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using CyviNix.SyveVio.Design;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	#region DataSource

	/// <summary>
	/// Class representing a FROM clause data source. <para>
	/// The abstract base class for all of data sources which
	/// can be used in the FROM clause of a query. </para>
	/// </summary>
	[ToolboxItem(false)]
	public class DataSourceBase : ControlOwner
	{
		/// <param name="owner">Owner </param>
		public DataSourceBase(ControlOwner owner, ControlOwner updateParent, QueryBuilder queryBuilder)
			: base(owner, updateParent, queryBuilder)
		{
			if (owner as UnionSubQuery != null)
			{
				unionQuery = (UnionSubQuery)owner;
				_datasourceGroup = null;
			}
			else
			{
				this.Group = (DatasourceGroup)updateParent;
				unionQuery = Group.Query;
			}
			
			SQLContext.SyntaxProviderChanged += new EventHandler(SyntaxProviderChanged);
		}

		private DatasourceGroup _datasourceGroup;
		/// <summary>
		/// Group to which this datasource belongs
		/// </summary>
		public DatasourceGroup Group
		{
			get { return _datasourceGroup; }
			set
			{
				if (_datasourceGroup != value)
				{
					if (_datasourceGroup != null)
						_datasourceGroup.UnregisterDatasourceBase(this);

					_datasourceGroup = value;

					if (_datasourceGroup != null)
						_datasourceGroup.RegisterDatasourceBase(this);

					UpdateParent = value;
				}
			}
		}

        internal UnionSubQuery unionQuery;
		public UnionSubQuery Query
		{
			get { return unionQuery; }
		}

		/// <summary>
		/// Override in descendants to return the FROM source name
		/// </summary>
		public string DataSourceName
		{
			get { return GetDataSourceName();  }
		}

		public override void Dispose()
		{
			SQLContext.SyntaxProviderChanged -= new EventHandler(SyntaxProviderChanged);

			Group = null;

			if (_fromSource != null)
				_fromSource.Dispose();
			_fromSource = null;

			base.Dispose();
		}

        private SQLExpressionItem _oldJoinExpression;
        private SQLFromSource _fromSource;

		public SQLFromSource FromSource
		{
			get { return _fromSource; }
			set { _fromSource = value; }
		}

		public SQLJoinKind JoinKind
		{
			get { return _fromSource.JoinKind; }
			set
			{
				this.BeginUpdate();
				
				try
				{
					AssignJoinKind(value);
                    
                    if (Group != null)
					{
						LinkSideType leftType, rightType;
						
						if (JoinKind != null)
						{
							if (JoinKind.IsLeftOuter())
								leftType = LinkSideType.Outer;
							else
								leftType = LinkSideType.Inner;

							if (JoinKind.IsRightOuter())
								rightType = LinkSideType.Outer;
							else
								rightType = LinkSideType.Inner;
						}
						else
						{
							leftType = LinkSideType.Inner;
							rightType = LinkSideType.Inner;
						}

						//update links for type changes
						for (int i = 0; i < Group.Links.Count; i++)
						{
							Link link = Group.Links[i];
							if (link.DatasourceOwner == this && (link.Place == LinkPlace.From || (link.Place == LinkPlace.Where && (SQLContext.SyntaxProvider.IsSupportOracleJoins() ||
							    SQLContext.SyntaxProvider.IsSupportTransactSQLJoins()))))
							{
								if (!link.Simple || link.DatasourceOwner.ContainsDatasource(link.RightDatasource, true))
								{
									link.leftType = leftType;
									link.rightType = rightType;	
								}
								else
								{
									link.leftType = rightType;
									link.rightType = leftType;	
								}
								
							}
						}
					}

					NotifySQLUpdated();
				}
				finally
				{
					this.EndUpdate();
				}
			}
		}

		public Type JoinKindClass
		{
			get
			{
				if (_fromSource.JoinKind != null)
					return _fromSource.JoinKind.GetType();

				return null;
			}
			set
			{
				Type joinTypeClass = JoinKindClass;
				if (joinTypeClass == null || joinTypeClass != value)
				{
					SQLJoinKind newJoinKind;
					newJoinKind = (SQLJoinKind)(Activator.CreateInstance(value, new object[] { SQLContext }));
					if (JoinKind != null)
						newJoinKind.Assign(JoinKind);
					JoinKind = newJoinKind;
				}
			}
		}

        protected override void GetASTChildren(ArrayList l)
        {
            base.GetASTChildren(l);
            if (_fromSource != null)
                l.Add(_fromSource);
        }

		protected override AstNode CreateResultAST()
		{
			AstNode result;

			if (_fromSource != null)
			{
				result = _fromSource.Clone(SQLContext);
				result.Data = this;

                if (Group != null && Group.LinkCount > 0)
                {
                    ArrayList linkExpressions = new ArrayList();

                    for (int i = 0; i < Group.LinkCount; i++)
                    {
                        Link link = Group.Links[i];
                        if (link.Place == LinkPlace.From && link.DatasourceOwner == this && link.LinkExpression != null)
                            linkExpressions.Add(link.LinkExpression);
                    }

                    if (linkExpressions.Count == 0)
                        ((SQLFromSource)result).JoinOn = null;
                    else if (linkExpressions.Count == 1)
                        ((SQLFromSource)result).JoinOn = (SQLExpressionItem)(((SQLExpressionItem)linkExpressions[0]).Clone(SQLContext));
                    else
                    {
                        SQLExpressionAnd tempList = new SQLExpressionAnd(SQLContext);
                        for (int i = 0; i < linkExpressions.Count; i++)
                        {
                            tempList.Add(((SQLExpressionItem)linkExpressions[i]).Clone(SQLContext));
                        }
                        ((SQLFromSource)result).JoinOn = Helpers.Unify(tempList);
                    }
                }
			}
			else
				result = null;

			return result;
		}

		#region Layout handling functions

		/// <param name="document">XML document, where layout to save</param>
		/// <param name="unionSubQuery">XML node, to store layout of us to</param>
		/// <param name="sqlBuilder">SQLBuilder, owning us </param>
		public virtual void SaveLayout(XmlDocument document,
			XmlElement unionSubQuery, SQLBuilder sqlBuilder)
		{
		}

		/// <param name="unionSubQuery">XML node, to load layout of us from </param>
		/// <param name="sqlBuilder">SQLBuilder, owning us</param>
		public virtual void LoadLayout(XmlElement unionSubQuery, SQLBuilder sqlBuilder)
		{
		}
		#endregion


		/// <summary>
		/// Get's data source name.
		/// If data source is phisical object (Table, View, Function) than  returns it's name.
		/// If data source is  subquery of any kind returns stringyfied SQL of subquery.
		/// </summary>
		/// <returns>datasource name.</returns>
		protected virtual string GetDataSourceName()
		{
            return GetResultSQL(this.SQLContext.SQLBuilderExpression);
		}

		/// <returns>
		/// True if left datasource was assigned, False if right
		/// </returns>
		public virtual bool LoadFromAST(SQLFromSource fs)
		{
			Helpers.Free<SQLFromSource>(ref _fromSource);

			_fromSource = fs;
			_fromSource.Data = this;
			_oldJoinExpression = fs.JoinOn;
			fs.JoinOn = null;

            NotifySQLUpdated();

			return _fromSource.JoinKind != null;
		}

        public virtual void LoadJoins()
        {
            if (_oldJoinExpression != null)
            {
                AddLinksFromExpression(_oldJoinExpression);
                _oldJoinExpression = null;
            }
        }
		
		/// <summary>
		/// Update object internals after SQLBuilder.SQL property changes to ensure that control objects
		/// have actual values (e.g. table name)
		/// </summary>
		public virtual void UpdateChecks()
		{
		}
		
		/// <summary>
		/// Returns all data sources
		/// </summary>
		public virtual void GetDatasources(ArrayList list)
		{
		}

		/// <summary>
		/// Returns all data sources of the specified class or descendants. <para>
		/// The function will iterate group items and union subqueries
		/// recursively and check if the < b> DatasourceClass</b>
		/// is parent of the current object.</para> <para>
		/// All found data sources will be placed into the <b> Result</b> list. </para>
		/// </summary>
		/// <param name="datasourceClass">Datasource class to search </param>
		public virtual void GetDatasourceByClass(Type datasourceClass, ArrayList list)
		{
			Type f = this.GetType();
			Type c = datasourceClass;

			if (f == c || f.IsSubclassOf(datasourceClass))
				list.Add(this);
		}

		public virtual void GetDatasourcesBottomUp(ArrayList l)
		{
		}

		public virtual bool ContainsDatasource(DataSourceBase ds, bool recursive)
		{
			return this == ds;
		}

        private void RealignLinks(DatasourceGroup list)
        {
            for (int i = 0; i < list.LinkCount; i++)
            {
                Link link = list.Links[i];
                if (link.LinkControl != null)
                {
                    if ((link.LeftDatasource == this) || (link.RightDatasource == this))
                    {
                        link.LinkControl.ReAlign();
                        link.LinkControl.Invalidate();
                    }
                }
            }

            for (int i = 0; i < list.Count; i++)
            {
                DataSourceBase ds = list[i];

                if (ds is DatasourceGroup)
                    RealignLinks((DatasourceGroup)ds);
            }
        }

        public void RealignLinks()
        {
            RealignLinks(this.Query.FromClause);
        }

        public void InvalidateLinks()
        {
            DatasourceGroup gl = Group;
            if (gl != null)
            {
                for (int i = 0; i < Group.LinkCount; i++)
                {
                    Link link = Group.Links[i];
                    if (link.LinkControl == null)
                        continue;

                    if ((link.LeftDatasource == this) || (link.RightDatasource == this))
                        link.LinkControl.Invalidate();
                }
            }
        }
		
		#region Alien object methods stubs
		internal void AssignJoinKind(SQLJoinKind newValue)
		{
			if (_fromSource.JoinKind != null)
				_fromSource.JoinKind.Dispose();

			_fromSource.JoinKind = newValue;
		}
		#endregion

		protected virtual void SyntaxProviderChanged(object sender, EventArgs args)
		{
		}

        #region Join parsing
        //return true, if expression is usable as Link
        private bool SimplifyExpression(SQLExpressionItem expression, List<Link> createdLinks)
        {
            if (Link.CanLoadExpressionAsSimpleLink(this, expression))
            {
                Link link = new Link(Group, this.QueryBuilder);
                link.SetLinkParamsInternal(this, expression, LinkPlace.From, false);

                if (ControlsCreated)
                {
                    if (link.CanCreateControls())
                        link.CreateControls();
                }

                createdLinks.Add(link);
                return true;
            }

            return false;
        }

        //extract links
        //return expression without links
        //assume, that expression is and-expression and items are on the right side of join
        private SQLExpressionItem ExtractLinkForJoin(SQLExpressionItem expression, List<Link> createdLinks)
        {
            SQLExpressionItem result = expression;
            SQLExpressionItem inner = Helpers.ExtractLogicalExpression(expression);

            if (inner is SQLExpressionAnd)
            {
                for (int i = 0; i < ((SQLExpressionAnd)inner).Count; )
                {
                    SQLExpressionItem cur = ((SQLExpressionAnd)inner)[i];
                    cur = Helpers.ExtractLogicalExpression(cur);
                    if (cur is SQLExpressionAnd)
                    {
                        cur = ExtractLinkForJoin(((SQLExpressionAnd)inner)[i], createdLinks);
                        if (cur == null)
                            ((SQLExpressionAnd)inner).Extract(i);
                        else
                            i++;
                    }
                    else
                    {
                        if (SimplifyExpression(((SQLExpressionAnd)inner)[i], createdLinks))
                            ((SQLExpressionAnd)inner).Extract(i);
                        else
                            i++;
                    }
                }

                if (((SQLExpressionAnd)inner).Count == 0)
                {
                    result.Dispose();
                    result = null;
                }
            }
            else if (!(inner is SQLExpressionLogicalCollection))
            {
                if (SimplifyExpression(result, createdLinks))
                    result = null;
            }

            return result;
        }

        /// <summary>
        /// extract links from expression s.t. ignores another links
        /// </summary>
        /// <returns>list of created links</returns>
        public IList AddLinksFromExpression(SQLExpressionItem expression)
        {
            int dgIndex = Group.IndexOf(this);
            if (dgIndex == 0)
                throw new QueryBuilderException("Datasource group contains no datasources"); 

            List<Link> createdLinks = new List<Link>();

            this.Group.BeginUpdate();

            try
            {
                expression = ExtractLinkForJoin(expression, createdLinks);

                if (expression != null)
                {
                    Link link = new Link(Group, this.QueryBuilder);
                    link.SetLinkParamsInternal(this, expression, LinkPlace.From, false);

                    if (ControlsCreated)
                    {
                        if (link.CanCreateControls())
                            link.CreateControls();
                    }

                    createdLinks.Add(link);
                }
            }
            finally
            {
                this.Group.EndUpdate();
            }

            return createdLinks;
        }
        #endregion
	}
	#endregion
}
