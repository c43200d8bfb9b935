using System;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// An individual SELECT within a UNION
	/// </summary>
	[ToolboxItem(false)]
	public partial class UnionSubQuery : QueryBase
	{
		/// <summary>
		/// The query element that is displayed as the top qB panel in the given SELECT query
		/// </summary>
		internal UnionSubQueryPanel UnionSubqueryPanel
		{
			get
			{
				return this.GetUnionSubQueryPanel();
			}
		}

		/// <summary>
		/// The area for displaying window objects within the UnionSubQueryPanel.
		/// </summary>
		internal DiagramPane DiagramPane
		{
			get
			{
				return this.GetDiagramPane();
			}
		}

		/// <summary>
		/// The UNION button that is displayed on the right of the UnionSubQueryPanel.
		/// </summary>
		internal UnionButton UnionButton
		{
			get
			{
				return this.GetUnionButton();
			}
		}

		/// <summary>
		/// The SELECT mode of the query
		/// </summary>
		public SQLSubQuerySelectMode SelectMode
		{
			get
			{
				return selectMode;
			}
			set
			{
				this.selectMode = value;
			}
		}

		/// <summary>
		/// The list of columns.
		/// </summary>
		public CriteriaList SelectList
		{
			get
			{
				return this.selectList;
			}
		}

		/// <summary>
		/// The FROM Clause for the query
		/// </summary>
		public FromClause FromClause
		{
			get
			{
				return this.fromClause;
			}
		}

		/// <summary>
		/// Indicates whether the query will represent its joins in ANSI or WHERE style
		/// </summary>
		public bool UseANSIJoins
		{
			get
			{
				return this.useANSIJoins;
			}
		}

		/// <summary>
		/// The SQL abstract syntax tree for the query's SQL
		/// </summary>
		public SQLSubQuerySelectExpression QueryAST
		{
			get
			{
				// Holds the parts of the SELECT that LoadFromAST did not move into the select list
				// or FROM clause.
				return astQuery;
			}
		}

		/// <summary>
		/// The resulting query AST
		/// </summary>
		public SQLSubQuerySelectExpression ResultQueryAST
		{
			get
			{
				return this.GetResultQueryAST();
			}
		}

		/// <summary>
		/// The SELECT list clause for the query in the query's current syntax
		/// </summary>
		public string SelectListString
		{
			get
			{
				// Set by CreateResultAST and unchanged until it runs again, which also applies to
				// the other clause strings.
				return selectListString;
			}
		}

		/// <summary>
		/// The FROM clause for the query in the query's current syntax
		/// </summary>
		public string FromClauseString
		{
			get
			{
				return fromClauseString;
			}
		}

		/// <summary>
		/// The WHERE clause for the query in the query's current syntax
		/// </summary>
		public string WhereClauseString
		{
			get
			{
				return whereClauseString;
			}
		}

		/// <summary>
		/// The GROUP BY clause for the query in the query's current syntax
		/// </summary>
		public string GroupByClauseString
		{
			get
			{
				return groupByClauseString;
			}
		}

		/// <summary>
		/// The HAVING clause for the query in the query's current syntax
		/// </summary>
		public string HavingClauseString
		{
			get
			{
				return havingClauseString;
			}
		}

		/// <summary>
		/// The ORDER BY clause for the query in the query's current syntax
		/// </summary>
		public string OrderByClauseString
		{
			get
			{
				return orderByClauseString;
			}
		}

		/// <summary>
		/// Constructs a new UnionSubQuery.
		/// </summary>
		/// <param name="owner">The parent query for the query</param>
		/// <param name="qb">The QueryBuilder that is parent to the given UnionSubQuery's root query</param>
		/// <param name="usq">Another UnionSubQuery object to copy from</param>
		public UnionSubQuery(ControlOwner owner, QueryBuilder qb, UnionSubQuery usq) : base(owner, qb, usq)
		{
			// With no syntax provider ANSI joins are assumed.
			if(this.QueryBuilder.SyntaxProvider != null)
				useANSIJoins = this.QueryBuilder.SyntaxProvider.IsSupportANSIJoins();
			else
				useANSIJoins = true;
			this.fromClause = new FromClause(this, this.QueryBuilder, ParentUnionSubQuery);
			this.selectList = new CriteriaList(this, this.QueryBuilder, ParentUnionSubQuery);
			// The first subquery created under a root becomes the active one.
			if(this.RootQuery.ActiveUnionSubquery == null)
				this.RootQuery.ActiveUnionSubquery = this;
			// Registered last, after the FROM clause and select list exist.
			this.RootQuery.RegisterUnionSubQuery( this );
		}

		/// <summary>
		/// Disposes the resources used by the Given UnionSubQuery.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(Owner != null)
			{
				// The next sibling becomes active, or the previous one when this is the last. With
				// a single subquery none is left active.
				if(RootQuery.SubQueries.Count == 1)
					RootQuery.ActiveUnionSubquery = null;
				else if(RootQuery.SubQueries.IndexOf(this) + 1 < RootQuery.SubQueries.Count)
					RootQuery.ActiveUnionSubquery = (UnionSubQuery)RootQuery.SubQueries[RootQuery.SubQueries.IndexOf(this) + 1];
				else if(RootQuery.SubQueries.IndexOf(this) != -1)
					RootQuery.ActiveUnionSubquery = (UnionSubQuery)RootQuery.SubQueries[RootQuery.SubQueries.IndexOf(this) - 1];
				((UnionGroup)Owner).QueryList.Remove(this);
			}
			// Unregistration runs even without an owner, matching the registration in the
			// constructor.
			this.RootQuery.UnregisterUnionSubQuery( this );
			base.Dispose( disposing );
		}

		/// <summary>
		/// Controls the UnionSubQueryPanel.
		/// </summary>
		private UnionSubQueryPanel GetUnionSubQueryPanel()
		{
			// The panel is always slot 0.
			if(Controls.Count >= 1)
				return (UnionSubQueryPanel)Controls[0];
			else
				return null;
		}

		/// <summary>
		/// Controls the DiagramPane.
		/// </summary>
		private DiagramPane GetDiagramPane()
		{
			if(this.UnionSubqueryPanel != null)
				return this.UnionSubqueryPanel.Pane;
			else
				return null;
		}

		/// <summary>
		/// Controls the UNION button
		/// </summary>
		private UnionButton GetUnionButton()
		{
			if(Controls.Count >= 1)
				return (UnionButton)Controls[1];
			else
				return null;
		}

		/// <summary>
		/// Result Abstract Syntax tree for the given UnionSubqueryQuery.
		/// </summary>
		private SQLSubQuerySelectExpression GetResultQueryAST()
		{
			return (SQLSubQuerySelectExpression)ResultAST;
		}

		/// <summary>
		/// Gets the number of controls in the QueryBase.
		/// </summary>
		/// <returns>The number of controls of the query: the UnionSubQueryPanel, the UNION button and the UNION operator.</returns>
		protected override int GetControlCount()
		{
			// Must match the slot indexes used by CreateControlInternal, RestoreControlParams and
			// GetUnionOperator: 0 panel, 1 UNION button, 2 operator.
			return 3;
		}

		/// <summary>
		/// Creates and arranges controls to be placed on the SQL diagram of the given UnionSubQuery object.
		/// </summary>
		/// <param name="i">The order of the Control to be created.</param>
		/// <returns>The Control of a UnionSubQuery that have been created in the order determined by the integer passed to this function, or if
		/// none if the passed integer i is greater than the possible number of controls for a UnionSubQuery. If 0 is passed in, the first control 
		/// in the UnionSubQuery is created and the UnionSubqueryPanel is returned. If 1 is passed in the UnionButton is created and returned. if
		/// 2 is passed in the UnionOperator is created and returned. if i is greater than 2 null is returned.</returns>
		protected override Control CreateControlInternal(int i)
		{
			Control c;
			switch(i)
			{
				case 0: 
					UnionSubQueryPanel g = new UnionSubQueryPanel(this, this.QueryBuilder);
					// Every subquery's panel is docked Fill in the same QueryPage, so the panels
					// overlap.
					g.Dock = DockStyle.Fill;
					g.Location = new Point(0, 0);
					g.BorderStyle = BorderStyle.None;
					RootQuery.QueryPage.Controls.Add(g);
					Controls[i] = g;
					c = (Control) g;
					break;
				case 1:
					UnionButton h = new UnionButton(this);
					// Reads the panel through Controls[0], so slot 0 must be created before slot
					// 1. The button starts checked only for the active subquery.
					h.Checked = UnionSubqueryPanel.UnionSubQuery.RootQuery.ActiveUnionSubquery == UnionSubqueryPanel.UnionSubQuery;
					RootQuery.QueryPage.UnionNavBar.Controls.Add(h);
					Controls[i] = h;
					h.AlignYPosition();
					c = (Control) h;
					break;
				case 2:
					UnionOperator hk = new UnionOperator(this);
					RootQuery.QueryPage.UnionNavBar.Controls.Add(hk);
					Controls[i] = hk;
					hk.AlignYPosition();
					c = (Control) hk;
					break;
				default:
					c = null;
					break;
			}
			return c;
		}

		/// <summary>
		/// This function restores the parameters, such as Panel2Collapsed
		/// </summary>
		protected override void RestoreControlParams(int i)
		{
			if(i == 0)
			{
				// Collapsing Panel2 hides the criteria list when the builder's CriteriaListVisible
				// is off.
				this.UnionSubqueryPanel.Splitter.Panel2Collapsed = !this.QueryBuilder.CriteriaListVisible;
				// Only the active subquery's panel is shown and raised above the others on the
				// shared page.
				if(RootQuery.ActiveUnionSubquery == this)
				{
					this.UnionSubqueryPanel.Visible = true;
					this.UnionSubqueryPanel.BringToFront();
				}
			}
			else if(i == 2)
			{
				DoVisualUpdate();
			}
		}

		/// <summary>
		/// Updates the parameters of the control from the settings of the QueryBuilder.
		/// </summary>
		/// <param name="i">The index of the control.</param>
		protected override void UpdateContolParams(int i)
		{
			base.UpdateContolParams(i);
			if(i == 0)
			{
				UnionSubqueryPanel.Splitter.Panel2Collapsed = !QueryBuilder.CriteriaListVisible;
				// The distance is set only when positive, so a criteria list taller than the
				// splitter leaves the current split. For example, a height of 400 and a criteria
				// list height of 150 give 250.
				if(UnionSubqueryPanel.Splitter.Height - this.QueryBuilder.CriteriaListHeight > 0)
					UnionSubqueryPanel.Splitter.SplitterDistance = UnionSubqueryPanel.Splitter.Height - this.QueryBuilder.CriteriaListHeight;
			}
		}

		/// <summary>
		/// A function to determine if something is to have have its MakeVisible function called, 
		/// which makes it visible in case it is an an area of the given UnionSubquery that is out 
		/// of the scope of the graphical user interface.
		/// </summary>
		protected override bool MakeVisible(int i)
		{
			// The panel in slot 0 is excluded, while the button and the operator are made visible.
			if(i == 0)
				return false;
			return true;
		}
		
		/// <summary>
		/// Returns the UNION operator control.
		/// </summary>
		internal override UnionOperator GetUnionOperator()
		{
			// Null until all three controls exist.
			if(this.Controls.Count >= 3)
				return (UnionOperator)Controls[2];
			else
				return null;
		}

		/// <summary>
		/// Aligns the UnionButton in the the given UnionSubQuery with the UnionButton belonging 
		/// to another UnionSubQuery in the same UnionGroup.
		/// </summary>
		public override void RequestAlignUnionNavbar()
		{
			if(this.UnionButton != null)
			{
				((UnionNavBar)UnionButton.Parent).Visible = this.QueryBuilder.UnionNavBarVisible;
				((UnionNavBar)UnionButton.Parent).AlignButtons();
			}
		}

		/// <summary>
		/// Adds the menu items for creating a new union, enclosing it with brackets and removing it.
		/// </summary>
		/// <param name="Parent">The parent of the MenuItem of the union.</param>
		protected void CreateUnionPopupMenu(MenuItem Parent)
		{
			bool enabled;

			if(this.QueryBuilder.SyntaxProvider != null)
			{
				// Inside a subquery, the provider's subquery-specific union support decides. With
				// no provider the item is disabled.
				if (RootQuery.IsSubQuery)
					enabled = this.QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions();
				else 
					enabled = this.QueryBuilder.SyntaxProvider.IsSupportUnions();
			}
			else
				enabled = false;
			QueryBuilder.CreatePopupMenuItem(Parent, Helpers.Localizer.GetString("stringRQBNewUnionSubQuery", Helpers.strNewUnionSubQuery), new EventHandler(NewEvent), false, false, enabled, null);

			if(this.QueryBuilder.SyntaxProvider != null)
			{
				if (RootQuery.IsSubQuery)
					enabled = this.QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions();
				else
					enabled = this.QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions();
			}
			else
				enabled = false;
			QueryBuilder.CreatePopupMenuItem(Parent, Helpers.Localizer.GetString("strEncloseWithBrackets", Helpers.strEncloseWithBrackets), new EventHandler(BracketsEvent), false, false, enabled, null);
			// Remove is enabled only while more than one subquery exists, so the last one cannot
			// be removed from the menu.
			enabled = RootQuery.SubQueries.Count > 1;
			QueryBuilder.CreatePopupMenuItem(Parent, Helpers.Localizer.GetString("stringRQBRemove", Helpers.strRemove), new EventHandler(RemoveEvent), false, false, enabled, null);
		}

		/// <summary>
		/// A new Union
		/// </summary>
		protected void NewEvent(Object Sender, System.EventArgs e)
		{
			UnionSubQuery usq;

			ParentQuery.BeginUpdate();
			try
			{
				usq = ParentQuery.Add();
				// The new subquery becomes active inside the update block. Layout and navbar
				// alignment run after EndUpdate.
				this.RootQuery.ActiveUnionSubquery = usq;
			}
			finally
			{
				ParentQuery.EndUpdate();
			}
			this.DiagramPane.PerformLayout();
			RequestAlignUnionNavbar();
		}

		/// <summary>
		/// Encloses the given Query in Brackets
		/// </summary>
		protected void BracketsEvent(Object Sender, System.EventArgs e)
		{
			UnionGroup ug;

			BeginUpdate();
			try
			{
				// The group is created and moved to this query's position, then this query is
				// moved into it, so the group takes its place in the UNION.
				ug = ParentQuery.AddGroup();
				ParentQuery.Move(ParentQuery.QueryList.IndexOf(ug), ParentQuery.QueryList.IndexOf(this));
				ParentQuery = ug;
			}
			finally
			{
				EndUpdate();
			}
			this.DiagramPane.PerformLayout();
		}

		/// <summary>
		/// Shows the form for adding objects.
		/// </summary>
		protected void AddObjectEvent(System.Object Sender, System.EventArgs e)
		{
			this.QueryBuilder.ShowAddObjectForm();
		}

		/// <summary>
		/// Adds a new empty subquery to the FROM clause.
		/// </summary>
		protected void AddSubQueryEvent(System.Object Sender, System.EventArgs e)
		{
			this.FromClause.BeginUpdate();
			try
			{
				SQLFromQuery subSelectTable;
				SQLSubQuerySelectExpression subSelect;

				BaseSyntaxProvider syntaxProvider = this.QueryBuilder.SyntaxProvider;
				subSelectTable = new SQLFromQuery(syntaxProvider);
				subSelectTable.Alias = new SQLAliasObjectAlias(syntaxProvider);				
				subSelectTable.Alias.Alias = new AstTokenIdentifier(syntaxProvider, "stringSubquery", false);
				subSelectTable.SubQuery = new SQLSubSelectStatement(syntaxProvider);
				subSelect = new SQLSubQuerySelectExpression(syntaxProvider);
				subSelectTable.SubQuery.Add(subSelect);
				// The new subquery starts with empty SELECT items and an empty FROM clause.
				subSelect.SelectItems = new SQLSelectItems(syntaxProvider);
				subSelect.From = new SQLFromClause(syntaxProvider);

				DataSourceQuery ds = new DataSourceQuery(this.FromClause, this.QueryBuilder, ParentUnionSubQuery);
				subSelectTable.Data = ds;
				ds.LoadFromAST(subSelectTable);

				// Controls are made only when this query's own controls already exist.
				if(ControlsCreated && ds.CanCreateControls())
				{
					ds.CreateControls();
				}
			} // Try
			finally
			{
				this.FromClause.EndUpdate();
			} // Finally
		}
		
		/// <summary>
		/// Moves the button corresponding ot the given UnionSubQuery to the left in the GUI Display.
		/// </summary>
		protected void MoveLeftEvent(System.Object Sender, System.EventArgs e)
		{
			int i;

			i = ParentQuery.IndexOf(this);
			if(i > 0)
			{
				// A group on the left takes this query in as its last member instead of swapping
				// with it.
				if(ParentQuery.QueryList[i - 1] is UnionGroup)
				{
					UnionGroup ug = (UnionGroup)ParentQuery.QueryList[i - 1];
					ug.AddLast(this);
				}
				else
				{
					ParentQuery.BeginUpdate();
					try
					{
						ParentQuery.Move(i, i - 1);
					}
					finally
					{
						ParentQuery.EndUpdate();
					}
					// UpdateUnionSubQueriesOrder is called only after a plain swap, not when the
					// query joins or leaves a group.
					RootQuery.UpdateUnionSubQueriesOrder();
				}
				RequestAlignUnionNavbar();
			}
			else
			{
				// At the left edge of a nested group, the query leaves it to the parent's left. At
				// the left edge of a list with no parent, nothing happens.
				if(ParentQuery.ParentQuery != null)
				{
					ParentQuery.AddAsParentLeft(this);
					RequestAlignUnionNavbar();
				}
			}
		}
		
		/// <summary>
		/// Moves the button corresponding ot the given UnionSubQuery to the right in the GUI Display.
		/// </summary>
		protected void MoveRightEvent(System.Object Sender, System.EventArgs e)
		{
			int i;

			i = ParentQuery.IndexOf(this);
			if(i < ParentQuery.Count - 1)
			{
				// A group on the right takes this query in as its first member instead of swapping
				// with it.
				if(ParentQuery.QueryList[i + 1] is UnionGroup)
				{
					UnionGroup ug = (UnionGroup)ParentQuery.QueryList[i + 1];
					ug.AddFirst(this);
				}
				else
				{
					ParentQuery.BeginUpdate();
					try
					{
						ParentQuery.Move(i, i + 1);
					}
					finally
					{
						ParentQuery.EndUpdate();
					}
					RootQuery.UpdateUnionSubQueriesOrder();
				}
				RequestAlignUnionNavbar();
			}
			else
			{
				// At the right edge of a nested group, the query leaves it to the parent's right.
				// At the right edge of a list with no parent, nothing happens.
				if(ParentQuery.ParentQuery != null)
				{
					ParentQuery.AddAsParentRight(this);
					RequestAlignUnionNavbar();
				}
			}
		}

		/// <summary>
		/// Saves the given UnionSubQuery in the form of an XmlDocument. The new element is filled by the 
		/// SaveLayout function of the FromClause.
		/// </summary>
		public void SaveLayout(XmlDocument ADocument, XmlElement ASubQuery)
		{
			XmlElement subquery = ADocument.CreateElement("Subquery");
			// The element is appended even when FromClause is null, so each call always writes one
			// "Subquery" element.
			ASubQuery.AppendChild(subquery);
			if(this.FromClause != null)
				this.FromClause.SaveLayout(ADocument, subquery);
			subquery = null;
		}

		/// <summary>
		/// Loads the given UnionSubQuery from the form of an XmlDocument.
		/// </summary>
		/// <param name="AUnionSubQuery">An XmlElement holding the layout of the FromClause of the query.</param>
		public void LoadLayout(XmlElement AUnionSubQuery)
		{
			if(this.FromClause != null)
				this.FromClause.LoadLayout(AUnionSubQuery);
		}

		/// <summary>
		/// Returns the number of result abstract syntax trees of the query.
		/// </summary>
		protected override int GetResultASTCount()
		{
			return 1;
		}

		/// <summary>
		/// Creates an abstract syntax tree for the Given SELECT query.
		/// </summary>
		protected override AstNode CreateResultAST()
		{
			SQLSubQuerySelectExpression astResult;

			// Works on a clone because astQuery holds only the leftover parts after LoadFromAST.
			// Each call sets the clauses on the copy and leaves astQuery's own clause properties
			// unset.
			astResult = (SQLSubQuerySelectExpression)astQuery.Clone();
			astResult.SelectItems = (SQLSelectItems)this.SelectList.ResultAST;
			// Each clause string is rebuilt here with the builder's formatting and prefix-skipping
			// options. It becomes an empty string when its clause is absent, so the string
			// properties reflect the last call only.
			selectListString = "SELECT " + astResult.SelectItems.SimpleSQL(this.QueryBuilder.GetFormattingOptions(), this.QueryBuilder.ObjectPrefixSkipping, this.QueryBuilder.MetadataContainer.DefaultDatabaseName, this.QueryBuilder.MetadataContainer.DefaultSchemaNames);
			astResult.From = (SQLFromClause)this.FromClause.ResultAST;
			if(astResult.From != null)
				fromClauseString = "FROM " + astResult.From.SimpleSQL(this.QueryBuilder.GetFormattingOptions(), this.QueryBuilder.ObjectPrefixSkipping, this.QueryBuilder.MetadataContainer.DefaultDatabaseName, this.QueryBuilder.MetadataContainer.DefaultSchemaNames);
			else
				fromClauseString = "";
			astResult.Where = SelectList.GetConditionTree(GroupByType.Where);
			// The FROM clause receives the criteria tree and returns the tree that becomes WHERE.
			astResult.Where = this.FromClause.AddWhereJoinConditions(astResult.Where);
			if(astResult.Where != null)
				whereClauseString = "WHERE " + astResult.Where.SimpleSQL(this.QueryBuilder.GetFormattingOptions(), this.QueryBuilder.ObjectPrefixSkipping, this.QueryBuilder.MetadataContainer.DefaultDatabaseName, this.QueryBuilder.MetadataContainer.DefaultSchemaNames);
			else
				whereClauseString = "";
			astResult.GroupBy = SelectList.GetGroupByTree();
			if(astResult.GroupBy != null)
				groupByClauseString = "GROUP BY " + astResult.GroupBy.SimpleSQL(this.QueryBuilder.GetFormattingOptions(), this.QueryBuilder.ObjectPrefixSkipping, this.QueryBuilder.MetadataContainer.DefaultDatabaseName, this.QueryBuilder.MetadataContainer.DefaultSchemaNames);
			else
				groupByClauseString = "";
			// HAVING gathers criteria of the GroupBy, Having, AggregateStar and Aggregate kinds,
			// while WHERE takes only the Where kind.
			astResult.Having = SelectList.GetConditionTree(GroupByType.GroupBy, GroupByType.Having, GroupByType.AggregateStar, GroupByType.Aggregate);
			if(astResult.Having != null)
				this.havingClauseString = "HAVING " + astResult.Having.SimpleSQL(this.QueryBuilder.GetFormattingOptions(), this.QueryBuilder.ObjectPrefixSkipping, this.QueryBuilder.MetadataContainer.DefaultDatabaseName, this.QueryBuilder.MetadataContainer.DefaultSchemaNames);
			else
				this.havingClauseString = "";
			AstNode orderBy = SelectList.GetOrderByClause();
			if(orderBy != null)
				orderByClauseString = "ORDER BY " + orderBy.SimpleSQL(this.QueryBuilder.GetFormattingOptions(), this.QueryBuilder.ObjectPrefixSkipping, this.QueryBuilder.MetadataContainer.DefaultDatabaseName, this.QueryBuilder.MetadataContainer.DefaultSchemaNames);
			else
				orderByClauseString = "";
			return astResult;																												  
		}
		
		/// <summary>
		/// Finds tables by Database name, the entire Database name in one string for example "northwind.?.?".
		/// The tables found are added to the given ArrayList.
		/// </summary>
		/// <param name="Name">Database name, the entire Database name in one string for example "northwind.?.?"</param>
		/// <param name="ts">List that receives the tables found.</param>
		public void FindTablesByDBName(SQLQualifiedName Name, ArrayList ts)
		{
			FromClause.FindTablesByDBName(Name, ts);
		}
		
		/// <summary>
		/// Finds links in the Database.
		/// </summary>
		public Link FindLink(DataSourceBase Left, SQLQualifiedName LeftField, DataSourceBase Right, SQLQualifiedName RightField)
		{
			return FromClause.FindLink(Left, LeftField, Right, RightField);
		}

		/// <summary>
		/// Adds an Object with a given Name and Alias to the Given UnioNSubQuery.
		/// </summary>
		/// <param name="Name">Name of the object added.</param>
		/// <param name="Alias">Alias of the object added.</param>
		/// <returns>An object of DataSourceObject, which contains information such as name and alias.</returns>
		public DataSourceObject AddObject(string Name, string Alias)
		{
			return AddObjectAt(Name, new Point(0, 0), Alias);
		}

		/// <summary>
		/// Adds an Object as DataSourceObject with a given Name and Alias to the given UnionSubQuery.
		/// </summary>
		/// <param name="AName">Name of the object to be inserted.</param>
		/// <param name="AAlias">Alias of the object t be inserted.</param>
		public DataSourceObject AddObject(SQLQualifiedName AName, AstTokenIdentifier AAlias)
		{
			return AddObjectAt(AName, new Point(0, 0), AAlias);
		}

		/// <summary>
		/// Adds an Object as a DataSourceObject with a given Name and Alias to the given UnionSubQuery at a given location.
		/// </summary>
		/// <param name="AName">Name of the object to be inserted.</param>
		/// <param name="APos">Position in the Query</param>
		/// <param name="AAlias">Alias of the object t be inserted.</param>
		/// <returns>The freshly created and filled DataSourceObject, or null if the QueryBuilder doesn't exist or 
		/// has no SyntaxProvider.</returns>
		public DataSourceObject AddObjectAt(string AName, Point APos, string AAlias)
		{
			DataSourceObject ds;
			// Returns null when there is no builder or provider, while the SQLQualifiedName
			// overload throws in that case.
			if(this.QueryBuilder != null && this.QueryBuilder.SyntaxProvider != null)
			{
				this.FromClause.BeginUpdate();
				try
				{
					ds = new DataSourceObject(this.FromClause, this.QueryBuilder, ParentUnionSubQuery);
					SQLFromObject fo = this.QueryBuilder.SyntaxProvider.CreateSQLFromObject(AName, AAlias);
					// The object enters FROM without a join kind, and links are added separately.
					fo.JoinKind = null;
					ds.LoadFromAST(fo);
					ds.RefreshMetadata();
					ds.Left = APos.X;
					ds.Top = APos.Y;
					if(ControlsCreated && ds.CanCreateControls())
						ds.CreateControls();
				}
				finally
				{
					this.FromClause.EndUpdate();
				}
			}
			else
				ds = null;
			return ds;
		}

		/// <summary>
		/// Adds an object as DataSourceObject with a given Name and Alias to the given UnionSubQuery at a given location.
		/// </summary>
		/// <param name="AName">Name of the object to be inserted.</param>
		/// <param name="APos">Position in the Query</param>
		/// <param name="AAlias">Alias of the object t be inserted.</param>
		/// <returns>The freshly created and filled DataSourceObject.</returns>
		public DataSourceObject AddObjectAt(SQLQualifiedName AName, Point APos, AstTokenIdentifier AAlias)
		{
			DataSourceObject ds;
			if(this.QueryBuilder.SyntaxProvider != null)
				ds = (DataSourceObject)AddDatasourceHelper(this.QueryBuilder.SyntaxProvider.CreateSQLFromObject(AName, AAlias), APos, typeof(DataSourceObject));
			else
			    throw new Exception(Helpers.Localizer.GetString("S_00055", Helpers.strNoSyntaxProvider));
			return ds;
		}


		/// <summary>
		/// Adds Datasource object provided a valid datasource and class.
		/// </summary>
		/// <param name="fromObject">A source of data for a query, such as DataSourceStoredProc, DataSourceSubQuery, or DataSourceObject.</param>
		/// <param name="pos">Position of the datasource.</param>
		/// <param name="datasourceClass">Class to determine the type of Datasource that should be added.</param>
		protected DataSource AddDatasourceHelper(SQLFromSource fromObject, Point pos, System.Type datasourceClass)
		{
			DataSource ds = null;

			if(this.QueryBuilder.SyntaxProvider != null)
			{
				bool cancel = false;
				// A handler can cancel through the ref flag, in which case nothing is created and
				// null is returned.
				this.QueryBuilder.OnQueryObjectAdding(fromObject, pos, ref cancel);
				if(cancel)
					return null;
				this.FromClause.BeginUpdate();
				try
				{
					// datasourceClass needs a constructor taking a FromClause, QueryBuilder and
					// UnionSubQuery, otherwise Activator throws.
					ds = (DataSource)System.Activator.CreateInstance(datasourceClass, new object[]{this.FromClause, this.QueryBuilder, this.ParentUnionSubQuery});
					ArrayList cteList = new ArrayList();
					ArrayList fieldList = new ArrayList();
					// Passing false leaves this query's own FROM sources out of the list handed to
					// PrepareAndFixupRecursive.
					GatherPrepareAndFixupContext(cteList, fieldList, false);
					fromObject.PrepareAndFixupRecursive(cteList, fieldList, this.QueryBuilder.MetadataContainer);

					ds.LoadFromAST(fromObject);

					ds.Left = pos.X;
					ds.Top = pos.Y;
				}
				finally
				{
					this.FromClause.EndUpdate();
				}
				// Controls are created and OnQueryObjectAdded is raised only after EndUpdate.
				if(ControlsCreated && ds.CanCreateControls())
					ds.CreateControls();
				this.QueryBuilder.OnQueryObjectAdded(this, ds);
			}
			else
				throw new Exception(Helpers.Localizer.GetString("S_00055", Helpers.strNoSyntaxProvider));
			return ds;
		}

		/// <summary>
		/// Adds a Stored Procedure given its name and alias to the Given  UnionSubQuery.
		/// </summary>
		/// <param name="AName">Name of the StoredProc.</param>
		/// <param name="AAlias">Alias of the StoredProc.</param>
		/// <returns>Stored Procedure of class DataSourceStoredProc.</returns>
		public DataSource AddStoredProc(string AName, string AAlias)
		{
			return AddStoredProcAt(AName, new Point(0, 0), AAlias);
		}

		/// <summary>
		/// Adds a Stored Procedure given its name and alias to the Given UnionSubQuery.
		/// </summary>
		/// <param name="AName">Name of the StoredProc.</param>
		/// <param name="AAlias">Alias of the StoredProc.</param>
		/// <returns>Stored Procedure of class DataSourceStoredProc.</returns>
		public DataSource AddStoredProc(SQLQualifiedName AName, AstTokenIdentifier AAlias)
		{
			return AddStoredProcAt(AName, new Point(0, 0), AAlias);
		}

		/// <summary>
		/// Adds a stored Procedure given its position in the Query based on the coordinates Vector, name and alias to the Given UnionSubQuery.
		/// </summary>
		/// <param name="APos">Vector for the position of the given StoredProc.</param>
		/// <param name="AName">Name of the StoredProc.</param>
		/// <param name="AAlias">Alias of the StoredProc.</param>
		/// <returns>Stored Procedure of class DataSourceStoredProc.</returns>
		public DataSource AddStoredProcAt(string AName, Point APos, string AAlias)
		{
			DataSource ds;
			if(this.QueryBuilder.SyntaxProvider != null)
			{
				SQLQualifiedName name = this.QueryBuilder.SyntaxProvider.ParseQualifiedNameQuoteIfNeed(AName);
				if(name != null)
				{
					AstTokenIdentifier alias;
					// An empty alias means no alias.
					if (AAlias != "")
						alias = this.QueryBuilder.SyntaxProvider.ParseIdentifierQuoteIfNeed(AAlias);
					else
						alias = null;
					ds = this.AddStoredProcAt(name, new Point(0, 0), alias);
				}
				else
					throw new Exception(Helpers.Localizer.GetString("S_00052", Helpers.strBadObjectName));
			}
			else
				throw new Exception(Helpers.Localizer.GetString("S_00055", Helpers.strNoSyntaxProvider));
			return ds;
		}

		/// <summary>
		/// Adds a stored Procedure given its position in the Query based on the coordinates of a Vector, name and alias 
		/// to the given UnionSubQuery.
		/// </summary>
		/// <param name="AName">Name of the StoredProc.</param>
		/// <param name="APos">Vector for the position of the given StoredProc.</param>
		/// <param name="AAlias">Alias of the StoredProc.</param>
		/// <returns>Stored Procedure of class DataSourceStoredProc.</returns>
		public DataSource AddStoredProcAt(SQLQualifiedName AName, Point APos, AstTokenIdentifier AAlias)
		{
			DataSource ds;

			ProcParamsForm ppf = new ProcParamsForm();
			// The name only seeds the parameters dialog, and the expression it returns is added as
			// a FROM expression. Cancelling returns null.
			if (ppf.ShowDialog(AName.QualifiedName) == DialogResult.OK)
			{
				ds = this.AddFromExpression(ppf.ResultExpression, AAlias != null ? AAlias.IdToken : null);
			}
			else
				ds = null;
			return ds;
		}

		/// <summary>
		/// Calls function AddObject to Add an object with referential integrity to the given UnionSubqueryQuery. 
		/// </summary>
		/// <param name="Name">Name of the object.</param>
		/// <param name="Alias">Alias of the object.</param>
		/// <returns>A DataSourceObject of the object added to the Given UnionSubQuery.</returns>
		public DataSourceObject AddObjectWithFK(string Name, string Alias)
		{
			DataSourceObject ds = (DataSourceObject)AddObject(Name, Alias);
			AddFKLinksForObject(ds);
			return ds;
		}

		/// <summary>
		/// Adds an Object based on a Given Name and Alias.
		/// </summary>
		/// <param name="APos">Position in the Query</param>
		/// <param name="AName">Name of the Object.</param>
		/// <param name="AAlias">Alias of teh Object</param>
		/// <returns>The added DataSourceObject with referential Integrity.</returns>
		public DataSourceObject AddObjectWithFKAt(string AName, Point APos, string AAlias)
		{
			DataSourceObject ds = (DataSourceObject)AddObjectAt(AName, APos, AAlias);
			AddFKLinksForObject(ds);
			return ds;
		}

		
		/// <summary>
		/// Adds an Object based on a given Name to the given UnionSubQuery.
		/// </summary>
		/// <param name="AExpression">Expression of the object to be added.</param>
		/// <param name="AAlias">Alias of the obejct to be added.</param>
		/// <returns>The added DataSource of the object.</returns>
		public DataSource AddFromExpression(string AExpression, string AAlias)
		{
			return AddFromExpressionAt(AExpression, new Point(0, 0), AAlias);
		}
		
		/// <summary>
		/// Adds an Object based on a given Name to the given UnionSubQuery.
		/// </summary>
		/// <param name="APos">Position of the object to be added.</param>
		/// <param name="AExpression">Expression of the object to be added.</param>
		/// <param name="AAlias">Alias of the obejct to be added.</param>
		/// <returns>The added DataSource of the object.</returns>
		public DataSource AddFromExpressionAt(string AExpression, Point APos, string AAlias)
		{
			DataSource ds;
			if(this.QueryBuilder.SyntaxProvider != null)
			{
				SQLFromSource from = this.QueryBuilder.SyntaxProvider.ParseDatasource(AExpression);
				if(from != null)
				{
					AstTokenIdentifier alias;
					if(AAlias != null && AAlias != "")
						alias = this.QueryBuilder.SyntaxProvider.ParseIdentifierQuoteIfNeed(AAlias);
					else
						alias = null;
					ds = this.AddFromExpressionAt(from, new Point(0, 0), alias);
				}
				else
					throw new Exception(Helpers.Localizer.GetString("S_00054", Helpers.strBadFromObjectExpression));
			}
			else
				throw new Exception(Helpers.Localizer.GetString("S_00055", Helpers.strNoSyntaxProvider));
			return ds;
		}

		/// <summary>
		/// Adds an Object based on a given Name to the given UnionSubQuery.
		/// </summary>
		/// <param name="AFromSource">Source of data</param>
		/// <param name="AAlias">alias</param>
		/// <returns>The added DataSource of the object.</returns>
		public DataSource AddFromExpression(SQLFromSource AFromSource, AstTokenIdentifier AAlias)
		{
			return this.AddFromExpressionAt(AFromSource, new Point(0, 0), AAlias);
		}

		/// <summary>
		/// Adds an Object based on a given Name to the given UnionSubQuery.
		/// </summary>
		/// <param name="AFromSource">Source of data</param>
		/// <param name="APos">Position of the object to be added.</param>
		/// <param name="AAlias">Alias of the obejct to be added.</param>
		/// <returns>The added DataSource of the object.</returns>
		public DataSource AddFromExpressionAt(SQLFromSource AFromSource, Point APos, AstTokenIdentifier AAlias)
		{
			if(this.QueryBuilder != null && this.QueryBuilder.SyntaxProvider != null)
			{
				if(AAlias != null)
				{
					// The given alias replaces any existing one and is cloned, so the source does
					// not share the caller's token.
					if(AFromSource.Alias == null)
						AFromSource.Alias = new SQLAliasObjectAlias(this.QueryBuilder.SyntaxProvider);
					AFromSource.Alias.Alias = null;
					AFromSource.Alias.Alias = (AstTokenIdentifier)AAlias.Clone();
				}
				// The datasource class follows the AST type. Sources other than objects and
				// subqueries get the base DataSource.
				if(AFromSource is SQLFromObject)
					return this.AddDatasourceHelper(AFromSource, APos, typeof(DataSourceObject));
				else if(AFromSource is SQLFromQuery)
					return this.AddDatasourceHelper(AFromSource, APos, typeof(DataSourceQuery));
				else 
					return this.AddDatasourceHelper(AFromSource, APos, typeof(DataSource));
			}
			else
				return null;
		}

		/// <summary>
		/// Support function for the addition of a foriegn key.
		/// </summary>
		private int AddFKLinksBetween(DataSourceObject a, DataSourceObject c)
		{
			int i, j;
			int count = 0;
			// Only relations stored on a's metadata are checked, with c matched as the child
			// table. An object missing from metadata yields 0.
			MetadataObject fromTable = this.QueryBuilder.MetadataContainer.FindObjectByFullName((SQLQualifiedName)a.DatabaseObject);
			if(fromTable == null)
				return count;
			for(i = 0; i < fromTable.Relations.Count; i++)
			{
				MetadataRelation rel = fromTable.Relations[i];
				if(this.QueryBuilder.SyntaxProvider.IsQualifiedNamesEqual(c.DatabaseObject, rel.ChildTable))
				{
					// The count rises once per matching relation and once per key field, so a
					// relation with two key fields adds 3.
					count++;
					for(j = 0; j < rel.KeyFields.Count; j++)
					{
						// Key fields and child fields are paired by index.
						AddLink(a, rel.KeyFields[j], c, rel.ChildFields[j]);
						count++;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Adds left and right links based on their integrity, returns 
		/// the number of links made. This integrity is based on the Given 
		/// DataSourceObject.
		/// </summary>
		/// <param name="Datasource">DataSourceObject used for referential integrity constraints.</param>
		/// <returns>Number of links added.</returns>
		public int AddFKLinksForObject(DataSourceObject Datasource)
		{
			int i, cnt;

			if(this.QueryBuilder != null)
			{
				Datasource.BeginUpdate();
				try
				{
					cnt = 0;
					ArrayList ts = new ArrayList();
					Datasource.Query.FromClause.GetDatasourceByClass(typeof(DataSourceObject), ts);
					// Removing the object itself keeps it from being linked to itself.
					ts.Remove(Datasource);
					// The first pass takes relations stored on the given object's metadata, and
					// the second takes those stored on each other object's metadata.
					for(i = 0; i < ts.Count; i++)
					{
						DataSourceObject f = (DataSourceObject)ts[i];
						cnt+= AddFKLinksBetween(Datasource, f);
					}
					for(i = 0; i < ts.Count; i++)
					{
						DataSourceObject f = (DataSourceObject)ts[i];
						cnt+= AddFKLinksBetween(f, Datasource);
					}
				}
				finally
				{
					Datasource.EndUpdate();
				}
			}
			else
				cnt = 0;
			return cnt;
		}
		
		/// <summary>
		/// Support function for AddLink.
		/// </summary>
		private SQLExpressionColumn CreateColumnExpression(DataSource a, SQLQualifiedName c)
		{
			SQLExpressionColumn exCol = new SQLExpressionColumn(this.astQuery.SyntaxProvider);
			exCol.Column = new SQLObjectColumn(this.astQuery.SyntaxProvider);
			exCol.Column.Assign(c);
			// Binding the column to the datasource's SQLSource ties it to that source.
			exCol.Column.Datasource = a.SQLSource;
			return exCol;
		}

		/// <summary>
		/// Adds a Link based on a strings and datasources.
		/// </summary>
		/// <param name="LeftDatasource">A DataSource that can stand as the left side of a link.</param>
		/// <param name="LeftField">Left hand side to be joined.</param>
		/// <param name="RightDatasource">A DataSource that can stand as the right side of a link. </param>
		/// <param name="RightField">Right hand side to be joined.</param>
		/// <returns>The Link between the given tables.</returns>
		public Link AddLink(DataSource LeftDatasource, string LeftField, DataSource RightDatasource, string RightField)
		{
			SQLQualifiedName ltoken = this.QueryBuilder.SyntaxProvider.ParseQualifiedNameQuoteIfNeed(LeftField);
			SQLQualifiedName rtoken = this.QueryBuilder.SyntaxProvider.ParseQualifiedNameQuoteIfNeed(RightField);
			// If either field fails to parse, an exception is thrown.
			if(ltoken == null || rtoken == null)
				throw new Exception("strWrongStringFieldsFormat");
			return AddLink(LeftDatasource, ltoken, RightDatasource, rtoken);
		}

		/// <summary>
		/// Adds a Link based on Qualified Names and Datasources.
		/// </summary>
		/// <param name="LeftDatasource">A DataSource that can stand as the left side of a link.</param>
		/// <param name="LeftField">Left qualified name to be joined.</param>
		/// <param name="RightDatasource">A DataSource that can stand as the right side of a link. </param>
		/// <param name="RightField">Right qualified name to be joined.</param>
		/// <returns>The Link between the given tables.</returns>
		public Link AddLink(DataSource LeftDatasource, SQLQualifiedName LeftField, DataSource RightDatasource, SQLQualifiedName RightField)
		{
			SQLExpressionOperatorBinary e = new SQLExpressionOperatorBinary(astQuery.SyntaxProvider, "=");
			e.LExpression = this.CreateColumnExpression(LeftDatasource, LeftField);
			e.RExpression = this.CreateColumnExpression(RightDatasource, RightField);
			LinkPlace place;
			// Links go into FROM when ANSI joins are used and into WHERE otherwise.
			if(this.UseANSIJoins)
				place = LinkPlace.From;
			else
				place = LinkPlace.Where;
			Link link = this.FromClause.AddLinkAST(null, e, place, true);
			if(ControlsCreated && link.CanCreateControls())
				link.CreateControls();
			// The diagram is updated only if the link got controls.
			if(link.ControlsCreated)
			{
				link.LinkDisplay.AlignYPosition();
				this.DiagramPane.Invalidate();
			}
			return link;
		}

		/// <summary>
		/// Loads the query from the given abstract syntax tree.
		/// </summary>
		/// <param name="SubQuery">The SELECT expression to load.</param>
		public void LoadFromAST(SQLSubQuerySelectExpression SubQuery)
		{
			bool flag1;

			base.LoadFromAST(SubQuery);
			astQuery = SubQuery;
			BeginUpdate();
			try
			{
				this.SelectList.LoadCriteriaListFromAST(astQuery.SelectItems);
				// Each clause is moved out of astQuery once the select list or FROM clause has
				// loaded it. astQuery then keeps only what no other model holds, and
				// CreateResultAST fills the clauses back in on a clone.
				astQuery.SelectItems = null;
				// FROM is loaded before WHERE because WHERE-style joins are taken from the Where
				// tree here. Only the conditions that remain reach the select list below.
				if(astQuery.From != null)
				{
					flag1 = this.FromClause.LoadFromAST(astQuery.From);
					astQuery.From = null;
					if(this.QueryBuilder.SyntaxProvider != null)
					{
						if(this.QueryBuilder.SyntaxProvider.IsSupportANSIJoins() && flag1)
						{
							this.FromClause.LoadJoins();
							this.useANSIJoins = true;
						}
						else
						{
							bool flag2 = false;
							// The WHERE tree is scanned for joins only when the provider supports
							// Oracle joins or lacks ANSI joins.
							if(this.QueryBuilder.SyntaxProvider.IsSupportOracleJoins() || !this.QueryBuilder.SyntaxProvider.IsSupportANSIJoins())
								astQuery.Where = this.FromClause.LoadWhereJoins(astQuery.Where, flag2);
							this.useANSIJoins = this.QueryBuilder.SyntaxProvider.IsSupportANSIJoins() && !flag2;
						}
					}
					else
						this.useANSIJoins = true;
				}
				if(astQuery.Where != null)
				{
					this.SelectList.LoadConditionFromAST(astQuery.Where, GroupByType.Where);
					astQuery.Where = null;
				}
				this.SelectList.LoadGroupByListFromAST(astQuery.GroupBy);
				astQuery.GroupBy = null;
				if(astQuery.Having != null)
				{
					this.SelectList.LoadConditionFromAST(astQuery.Having, GroupByType.Having);
					astQuery.Having = null;
				}
				NotifySQLUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Collects the datasources of this query and of its parent queries.
		/// </summary>
		/// <param name="l">The list that receives the datasources.</param>
		public override void GetDatasourcesBottomUp(ArrayList l)
		{
			// This query's sources come before those of enclosing queries.
			FromClause.GetDatasourcesBottomUp(l);
			if(ParentUnionSubQuery != null)
				ParentUnionSubQuery.GetDatasourcesBottomUp(l);
		}

		/// <summary>
		/// Support function for GatherPreparationAndFixUpContext.
		/// </summary>
		private void GatherFromSources(ArrayList a, DatasourceGroup c)
		{
			{
				DataSourceBase d;
				// Walks backwards and inserts at index 0, so the sources end up in group order
				// ahead of whatever the list already held. For example, [A, (B, C), D] yields A,
				// B, C, D, with nested groups flattened in place.
				int e = c.Count - 1;
				for(; e >= 0; e--)
				{
					d = c[e];
					if(d is DatasourceGroup)
						GatherFromSources(a, (DatasourceGroup)d);
					else
						a.Insert(0, d.SQLSource);
				}
			} // for 
		}

		/// <summary>
		/// Gathers the CTEs and FROM sources used to prepare and fix up abstract syntax trees.
		/// </summary>
		/// <param name="ACTEList">The list that receives the CTEs.</param>
		/// <param name="AFromSourceList">The list that receives the FROM sources.</param>
		/// <param name="AInclParentQueryFromSources">Whether the FROM sources of this query are included.</param>
		public override void GatherPrepareAndFixupContext(ArrayList ACTEList, ArrayList AFromSourceList, bool AInclParentQueryFromSources)
		{
			// This query's own FROM sources are added only when the flag is set, but the base call
			// always receives true. AddDatasourceHelper passes false.
			if(AInclParentQueryFromSources && this.FromClause != null)
				GatherFromSources(AFromSourceList, this.FromClause);
			base.GatherPrepareAndFixupContext(ACTEList, AFromSourceList, true);
		}

	}  // UnionSubQuery
} // CyviNix.SyveVio
