/*
 * Holds one join condition of a query's datasource group and derives everything else from its
 * parsed SQL expression: which datasources it touches, whether it reduces to a simple two-column
 * link with a left and a right side, each side's inner or outer kind, and the cardinality read
 * from metadata foreign keys. SetLinkParamsInternal is the central path: it takes ownership of a
 * new expression, rebuilds ReferencedSources and RelatedSources, picks the left and right
 * datasources, then computes side kinds, subqueries and cardinality in that order. Changing a side
 * kind goes through SetJoinKindClass, which either sets the owner's join kind for FROM links or
 * rewrites column outer flags and operator text for simple WHERE links. Group membership is kept
 * in step by SetDataSourceGroup, and a single LinkControl on the query's design pane is realigned
 * whenever the expression or the sides change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a link between two datasources.
	/// </summary>
	[ToolboxItem(false)]
	public class Link : ControlOwner
	{
		#region Fields

		/// <summary>
		/// Group the link is registered with; change it only through the DataSourceGroup property
		/// so that unregistration, registration and reorder notices happen together.
		/// </summary>
		private DataSourceGroup dataSourceGroup;

		/// <summary>
		/// Datasource or nested group that owns the condition; set by SetLinkParamsInternal and
		/// remapped by SwapSides, ReplaceRelatedSource and datasource replacement notices.
		/// </summary>
		internal DataSourceBase OwnerSource;
		/// <summary>
		/// Owned by the link: freed on Dispose and before each replacement in
		/// SetLinkParamsInternal.
		/// </summary>
		private SQLExpressionItem linkExpression;

		/// <summary>
		/// Datasource objects (not from-sources) referenced by the expression, rebuilt by
		/// LoadDataSourceList; references whose from-source has no data object are dropped.
		/// </summary>
		internal ArrayList ReferencedSources;
		/// <summary>
		/// The reference is readonly but the contents are rebuilt by UpdateRelatedSources: owner
		/// first, then direct group members, then nested groups that contain remaining referenced
		/// sources.
		/// </summary>
		internal readonly ArrayList RelatedSources;

		private DataSource leftDatasource;
		/// <summary>
		/// Written directly by CalcLeftTypeInternal and SetJoinKindClass; the LeftType setter
		/// instead goes through SetLeftType, which changes the join kind.
		/// </summary>
		internal LinkSideType LeftSideKind;
		/// <summary>
		/// Token of the left column for a simple link; set to null when the expression does not
		/// reference exactly two columns.
		/// </summary>
		private string leftField;
		private LinkCardinality leftCardinality;
		
		private DataSource rightDatasource;
		/// <summary>
		/// Mirror of LeftSideKind for the right side; the RightType setter routes through
		/// SetRightType.
		/// </summary>
		internal LinkSideType RightSideKind;
		private string rightField;
		private LinkCardinality rightCardinality;

		/// <summary>
		/// FROM or WHERE; selects whether side kinds come from the owner's join kind or from the
		/// expression itself.
		/// </summary>
		private LinkPlace place;

		/// <summary>
		/// True only after SetLinkParamsInternal finds exactly two columns from two different
		/// datasources that it can order into left and right.
		/// </summary>
		private bool simple;

		/// <summary>
		/// Set from the newFlag argument of SetLinkParamsInternal; the LinkExpression setter passes
		/// false.
		/// </summary>
		internal bool IsNewLink;

		#endregion

		#region	Properties

		/// <summary>
		/// Gets or sets the datasource group.
		/// </summary>
		/// <value>
		/// The datasource group.
		/// </value>
		public DataSourceGroup DataSourceGroup
		{
			get
			{
				return dataSourceGroup;
			}
			set
			{
				SetDataSourceGroup(value);
			}
		}

		/// <summary>
		/// Gets the datasource owner.
		/// </summary>
		/// <value>
		/// The datasource owner.
		/// </value>
		public DataSourceBase DatasourceOwner
		{
			get
			{
				return OwnerSource;
			}
		}

		/// <summary>
		/// Gets the link control.
		/// </summary>
		/// <value>
		/// The link control.
		/// </value>
		public LinkControl LinkControl
		{
			get
			{
				return GetLinkControl();
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is simple.
		/// </summary>
		/// <value>
		///		<c>true</c> if this instance is simple; otherwise, <c>false</c>.
		/// </value>
		public bool Simple
		{
			get
			{
				return simple;
			}
		}

		/// <summary>
		/// Gets the place.
		/// </summary>
		/// <value>
		/// The place.
		/// </value>
		public LinkPlace Place
		{
			get
			{
				return place;
			}
		}
		
		/// <summary>
		/// Gets or sets the left datasource.
		/// </summary>
		/// <value>
		/// The left datasource.
		/// </value>
		public DataSource LeftDatasource
		{
			get
			{
				return leftDatasource;
			}

			internal set
			{
				leftDatasource = value;
			}
		}

		/// <summary>
		/// Gets or sets the left type.
		/// </summary>
		/// <value>
		/// The left type.
		/// </value>
		public LinkSideType LeftType
		{
			get
			{
				return LeftSideKind;
			}

			set
			{
				SetLeftType(value);
			}
		}

		/// <summary>
		/// Gets the left field.
		/// </summary>
		/// <value>
		/// The left field.
		/// </value>
		public string LeftField
		{
			get
			{
				return leftField;
			}
		}

		/// <summary>
		/// Gets the left cardinality.
		/// </summary>
		/// <value>
		/// The left cardinality.
		/// </value>
		public LinkCardinality LeftCardinality
		{
			get
			{
				return leftCardinality;
			}
		}

		/// <summary>
		/// Gets or sets the right datasource.
		/// </summary>
		/// <value>
		/// The right datasource.
		/// </value>
		public DataSource RightDatasource
		{
			get
			{
				return rightDatasource;
			}

			internal set
			{
				rightDatasource = value;
			}
		}

		/// <summary>
		/// Gets or sets the right type.
		/// </summary>
		/// <value>
		/// The right type.
		/// </value>
		public LinkSideType RightType
		{
			get
			{
				return RightSideKind;
			}

			set
			{
				SetRightType(value);
			}
		}

		/// <summary>
		/// Gets the right field.
		/// </summary>
		/// <value>
		/// The right field.
		/// </value>
		public string RightField
		{
			get
			{
				return rightField;
			}
		}

		/// <summary>
		/// Gets the right cardinality.
		/// </summary>
		/// <value>
		/// The right cardinality.
		/// </value>
		public LinkCardinality RightCardinality
		{
			get
			{
				return rightCardinality;
			}
		}

		/// <summary>
		/// Gets or sets the link expression.
		/// </summary>
		/// <value>
		/// The link expression.
		/// </value>
		public SQLExpressionItem LinkExpression
		{
			get
			{
				return linkExpression;
			}

			set
			{
				if (value != linkExpression)
				{
					// Reuses the current owner and place so the whole derivation runs again for
					// the new expression, including freeing the old one.
					SetLinkParamsInternal(DatasourceOwner, value, Place, false);

					// The control exists only once controls have been created, so realignment is
					// skipped before that.
					if (ControlsCreated)
						LinkControl.ReAlign();
				}
			}
		}

		/// <summary>
		/// Gets or sets the link expression string.
		/// </summary>
		/// <value>
		/// The link expression string.
		/// </value>
		public string LinkExpressionString
		{
			get
			{ 
				// Renders the expression in the builder's expression form.
				return LinkExpression.GetSQL(SQLContext.SQLBuilderExpression);
			}

			set
			{
				// Parses the text as a logical expression, then resolves its names against the
				// syntax and object context gathered from this link, so the columns bind to the
				// query's datasources before the expression is assigned.
				SQLExpressionItem ex = SQLContext.ParseLogicalExpression(value, true);
				ArrayList aSyntaxObjectList = new ArrayList();
				ArrayList aObjectList = new ArrayList();
				GatherPrepareAndFixupContext(aSyntaxObjectList, aObjectList, true);
				ex.PrepareAndFixupRecursive(aSyntaxObjectList, aObjectList, true);
				LinkExpression = ex;
			}
		}

		#endregion

		#region	Methods
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Link"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="queryBuilder">The query builder.</param>
		public Link(DataSourceGroup owner, QueryBuilder queryBuilder) : base(owner.Query.FromClause, owner, queryBuilder)
		{
			// Lists are created before the group is assigned, because assigning the group
			// registers the link with it.
			ReferencedSources = new ArrayList();
			RelatedSources = new ArrayList();
			IsNewLink = false;

			this.DataSourceGroup = owner;
			OwnerSource = null;
			linkExpression = null;
		}

		/// <summary>
		/// Releases all resources used by this <see cref="Link"/>.
		/// </summary>
		public override void Dispose()
		{
			// Clearing the group unregisters the link; IsDisposing suppresses the reorder notice
			// on this path.
			this.DataSourceGroup = null;
			Helpers.Free(ref linkExpression);

			base.Dispose();
		}

		private LinkControl GetLinkControl()
		{
			// Slot 0 holds the LinkControl once CreateControlInternal has run; before that the
			// result is null.
			if (controls.Count >= 1)
			{
				return (LinkControl)controls[0];
			}

			return null;
		}

		/// <summary>
		/// Holds both the old and the new group in update mode for the whole switch. The nested
		/// try/finally blocks pair every BeginUpdate with its EndUpdate even if unregistration or
		/// registration throws. Assigning the same group does nothing.
		/// </summary>
		private void SetDataSourceGroup(DataSourceGroup group)
		{
			if (dataSourceGroup != group)
			{
				DataSourceGroup oldGroup = dataSourceGroup;
				DataSourceGroup newGroup = group;

				if (oldGroup != null)
				{
					oldGroup.BeginUpdate();
				}

				try
				{
					if (newGroup != null)
					{
						newGroup.BeginUpdate();
					}

					try
					{
						if (dataSourceGroup != null)
						{
							dataSourceGroup.UnregisterLink(this);

							if (!IsDisposing)
								dataSourceGroup.NotifyReorderNeeded();
						}

						dataSourceGroup = group;

						if (dataSourceGroup != null)
						{
							dataSourceGroup.RegisterLink(this);

							if (!IsDisposing)
								dataSourceGroup.NotifyReorderNeeded();
						}

						// The update parent follows the group, and becomes null when the link
						// leaves its group.
						UpdateParent = group;
					}
					finally
					{
						if (newGroup != null)
						{
							newGroup.EndUpdate();
						}
					}
				}
				finally
				{
					if (oldGroup != null)
					{
						oldGroup.EndUpdate();
					}
				}
			}
		}

		/// <summary>
		/// Gets the controls count.
		/// </summary>
		/// <returns>The count of controls created.</returns>
		protected override int GetControlsCount()
		{
			// A link always has exactly one visual control.
			return 1;
		}

		/// <summary>
		/// Creates the control.
		/// </summary>
		/// <param name="i">The control index.</param>
		/// <returns>A <see cref="Control"/> instance of the created element.</returns>
		protected override Control CreateControlInternal(int i)
		{
			if (i == 0)
			{
				// The control is placed on the design pane of the group's query and moved to the
				// back of the pane's z-order.
				LinkControl aLC = new LinkControl(this);
				aLC.DesignPane = this.DataSourceGroup.Query.DesignPane;
				aLC.DesignPane.GetControl().Controls.Add(aLC);
				controls[i] = aLC;
				((LinkControl)controls[i]).SendToBack();
				return aLC;
			}
			else
				return null;
		}

		/// <summary>
		/// Appends artifacts in the current abstract syntax tree (AST) to a specified list.
		/// </summary>
		/// <param name="l">The <see cref="IList"/> interface to gather syntax artifacts in the current AST.</param>
		protected override void GetASTChildren(IList l)
		{
			base.GetASTChildren(l);

			// Exposing the expression as an AST child lets tree-wide operations on the link reach
			// its condition.
			if (linkExpression != null)
				l.Add(linkExpression);
		}

		/// <summary>
		/// Recalculates the referenced datasource list on every link update.
		/// </summary>
		/// <seealso cref="CalcDatasourcesReferencedByLink(IList)"/>
		/// <included>V2</included>
		protected void LoadDataSourceList(DataSourceBase dataSourceOwner)
		{
			// With no expression, both source lists keep their previous contents.
			if (linkExpression != null)
			{
				ReferencedSources.Clear();
				// Collects from-source objects; the following loops turn them into their data
				// objects.
				linkExpression.GetReferencedDatasourcesRecursive(ReferencedSources);

				// Walks backwards so that RemoveAt does not shift entries that are still
				// unchecked.
				for (int c = ReferencedSources.Count - 1; c >= 0; c--)
				{
					if (((SQLFromSource)ReferencedSources[c]).Data == null)
						ReferencedSources.RemoveAt(c);
				}

				// Replaces each remaining from-source with its data object in place.
				for (int d = 0; d < ReferencedSources.Count; d++)
				{
					ReferencedSources[d] = ((SQLFromSource)ReferencedSources[d]).Data;
				}

				// RelatedSources is derived from ReferencedSources, so it has to be rebuilt
				// afterwards.
				UpdateRelatedSources(dataSourceOwner);
			}
		}

		private MetadataForeignKey FindForeignKey()
		{
			// Both sides need a metadata object and a field name; otherwise no key can be matched.
			if (LeftDatasource == null || LeftDatasource.MetadataObject == null || String.IsNullOrEmpty(LeftField))
				return null;

			if (RightDatasource == null || RightDatasource.MetadataObject == null || String.IsNullOrEmpty(RightField))
				return null;

			MetadataObject leftObject = LeftDatasource.MetadataObject;
			MetadataObject rightObject = RightDatasource.MetadataObject;

			using (MetadataNameList leftFields = new MetadataNameList(SQLContext))
			{
				using (MetadataNameList rightFields = new MetadataNameList(SQLContext))
				{
					using (MetadataQualifiedName leftName = leftObject.GetQualifiedName(null, true))
					{
						using (MetadataQualifiedName rightName = rightObject.GetQualifiedName(null, true))
						{
							// Each side is matched as a single-field key.
							leftFields.Add(LeftField);
							rightFields.Add(RightField);

							// First looks for a key on the left object that references the right
							// object, then for the reverse direction; the first match wins.
							return leftObject.Items.FindForeignKey(leftFields, rightName, rightFields) ?? rightObject.Items.FindForeignKey(rightFields, leftName, leftFields);
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the foreign key.
		/// </summary>
		/// <value>
		/// The foreign key.
		/// </value>
		/// <overloads>Gets the foreign key.</overloads>
		/// <included>V2</included>
		public MetadataForeignKey ForeignKey
		{
			get
			{
				return FindForeignKey();
			}
		}

		/// <summary>
		/// Calculates the cardinality.
		/// </summary>
		public void CalcCardinality()
		{
			// Values are indexed by the metadata cardinality's integer value, so those integer
			// values map onto LinkCardinality positions.
			LinkCardinality[] a = (LinkCardinality[])Enum.GetValues(typeof(LinkCardinality));

			MetadataForeignKey fk = ForeignKey;

			if (fk != null)
			{
				// If the key belongs to the left object and contains the left field, the left side
				// takes the key-side cardinality; otherwise the key lies on the right and the two
				// values are swapped.
				if (fk.Object == LeftDatasource.MetadataObject && fk.Fields.Find(LeftField))
				{
					leftCardinality = a[(int)fk.Cardinality];
					rightCardinality = a[(int)fk.ReferencedCardinality];
				}
				else
				{
					leftCardinality = a[(int)fk.ReferencedCardinality];
					rightCardinality = a[(int)fk.Cardinality];
				}
			}
			else
			{
				leftCardinality = LinkCardinality.Unknown;
				rightCardinality = LinkCardinality.Unknown;
			}
		}

		/// <summary>
		/// Calculates the datasources referenced by link.
		/// </summary>
		/// <param name="l">
		/// The list used to obtain the result collection. The list will be cleared.
		/// </param>
		/// <seealso cref="LoadDataSourceList(DataSourceBase)"/>
		protected void CalcDatasourcesReferencedByLink(IList l)
		{
			// Copies ReferencedSources into the caller's list in assign mode.
			Helpers.MergeLists(l, ReferencedSources, Helpers.ListMergeMode.Assign, null);
		}

		/// <summary>
		/// Builds RelatedSources from the referenced datasources. Example: group [T1, T2, G(T4,
		/// T5), T3], owner T3, expression referencing T1, T3 and T5. T3 is added first and removed
		/// from the work list, T1 is a direct member and is added, T5 is only inside G, so G is
		/// added, giving [T3, T1, G].
		/// </summary>
		internal void UpdateRelatedSources(DataSourceBase owner)
		{
			if (linkExpression != null)
			{
				ArrayList c = new ArrayList();
				CalcDatasourcesReferencedByLink(c);

				RelatedSources.Clear();

				if (owner != null)
				{
					RelatedSources.Add(owner);
					c.Remove(owner);
				}

				// Walks backwards because matched entries are removed from the work list.
				for (int e = c.Count - 1; e >= 0; e--)
				{
					DataSource f = (DataSource)c[e];
					if (this.DataSourceGroup.IndexOf(f) != -1)
					{
						if (RelatedSources.IndexOf(f) == -1)
							RelatedSources.Add(f);

						c.RemoveAt(e);
					}
				}

				// Sources not found directly in the group are looked for inside its nested groups.
				if (c.Count > 0)
				{
					for (int g = 0; g < this.DataSourceGroup.Count; g++)
					{
						DataSourceBase i = this.DataSourceGroup[g];
						if (i is DataSourceGroup)
						{
							// The break stops after the first match, so a nested group consumes
							// one remaining source on each outer step.
							for (int j = c.Count - 1; j >= 0; j--)
							{
								if (i.ContainsDatasource((DataSourceBase)c[j], true))
								{
									if (RelatedSources.IndexOf(i) == -1)
										RelatedSources.Add(i);

									c.RemoveAt(j);
									break;
								}
							}
						}

						// Stops scanning the group once every referenced source has been placed.
						if (c.Count == 0)
							break;
					}
				}
			}
		}

		/// <summary>
		/// Clears the list, then fills it with the expression's columns deduplicated by quoted SQL
		/// text, keeping the first occurrence. Example: a.x = b.y AND a.x &gt; 0 yields a.x, b.y,
		/// a.x; the keys are a.x and b.y, and the second a.x object is not the stored value, so it
		/// is removed, leaving 2.
		/// </summary>
		protected static void GetReferencedColumns(SQLExpressionItem expression, IList columnList)
		{
			columnList.Clear();

			if (expression != null)
			{
				expression.GetReferencedColumnsRecursive(columnList);

				// A single column needs no deduplication.
				if (columnList.Count > 1)
				{
					SortedList aSy = new SortedList();

					for (int i = 0; i < columnList.Count; i++)
					{
						SQLObjectColumn an = (SQLObjectColumn)columnList[i];
						string s = an.GetSQL(expression.SQLContext.SQLBuilderExpressionQuoted);
						if (aSy.IndexOfKey(s) == -1)
							aSy.Add(s, an);
					}

					for (int i = columnList.Count - 1; i >= 0; i--)
					{
						if (aSy.IndexOfValue(columnList[i]) == -1)
						{
							columnList.RemoveAt(i);
						}
					}
				}
			}
		}

		/// <summary>
		/// Determines whether this instance can load expression as a simple <see cref="Link"/> object or not.
		/// </summary>
		/// <param name="datasourceOwner">
		/// The link owner.
		/// </param>
		/// <param name="expression">
		/// The expression.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if this instance can load expression as simple; otherwise, <see langword="false"/>.
		/// </returns>
		public static bool CanLoadExpressionAsSimpleLink(DataSourceBase datasourceOwner, SQLExpressionItem expression)
		{
			// True when the expression has exactly two distinct columns from two different
			// datasources, and one of them lies before the owner in the owner's group while the
			// other lies inside the owner, in either order.
			if (expression != null)
			{
				ArrayList aColumnList = new ArrayList();
				GetReferencedColumns(expression, aColumnList);

				if (aColumnList.Count == 2)
				{
					SQLObjectColumn col1 = (SQLObjectColumn)aColumnList[0];
					SQLObjectColumn col2 = (SQLObjectColumn)aColumnList[1];

					if (col1.Datasource != null && col2.Datasource != null && col1.Datasource.Data != null && col2.Datasource.Data != null && col1.Datasource.Data != col2.Datasource.Data)
					{
						DataSource dataSource1 = (DataSource)col1.Datasource.Data;
						DataSource dataSource2 = (DataSource)col2.Datasource.Data;
						DataSourceGroup dsg = datasourceOwner.Group;

						if (dsg.ContainsDatasourceBefore(dataSource1, datasourceOwner) && datasourceOwner.ContainsDatasource(dataSource2, true))
							return true;

						if (dsg.ContainsDatasourceBefore(dataSource2, datasourceOwner))
							return datasourceOwner.ContainsDatasource(dataSource1, true);

						return false;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Determines whether this instance can load expression as a simple where <see cref="Link"/> object or not.
		/// </summary>
		/// <param name="fromClause">The datasource group - from clause.</param>
		/// <param name="expression">The expression.</param>
		/// <returns>
		/// <see langword="true"/> if this instance can load expression as simple where; otherwise, <see langword="false"/>.
		/// </returns>
		public static bool CanLoadExpressionAsSimpleWhereLink(DataSourceGroup fromClause, SQLExpressionItem expression)
		{
			if (expression != null)
			{
				// Only the topmost binary operator is inspected.
				SQLExpressionOperatorBinary expr1 = Helpers.ExpressionGetTompostBinaryOperator(expression);

				if (expr1 != null)
				{
					ArrayList aColumnList = new ArrayList();
					GetReferencedColumns(expr1, aColumnList);

					// True when both columns have from-sources with data, the from-sources differ,
					// and both datasources belong to the same query.
					if (aColumnList.Count == 2 && ((SQLObjectColumn)aColumnList[0]).Datasource != null && ((SQLObjectColumn)aColumnList[1]).Datasource != null)
					{
						if (((SQLObjectColumn)aColumnList[0]).Datasource.Data != null && ((SQLObjectColumn)aColumnList[1]).Datasource.Data != null && ((SQLObjectColumn)aColumnList[0]).Datasource != ((SQLObjectColumn)aColumnList[1]).Datasource)
						{
							return ((DataSource)((SQLObjectColumn)aColumnList[0]).Datasource.Data).Query == ((DataSource)((SQLObjectColumn)aColumnList[1]).Datasource.Data).Query;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Sets the link parameters internally.
		/// </summary>
		/// <param name="datasourceOwner">The link owner.</param>
		/// <param name="ast">The expression.</param>
		/// <param name="place">The place.</param>
		/// <param name="newFlag">if set to <see langword="true"/> this instance is new.</param>
		/// <included>V2</included>
		public void SetLinkParamsInternal(DataSourceBase datasourceOwner, SQLExpressionItem ast, LinkPlace place, bool newFlag)
		{
			// Stores the flag and the place first, because the side kind calculations below read
			// Place.
			IsNewLink = newFlag;
			this.place = place;

			// The link owns the new expression from here on, so the previous one is freed first.
			Helpers.Free(ref linkExpression);

			linkExpression = ast;

			// Reset here; it becomes true only if the two-column match below succeeds.
			simple = false;

			OwnerSource = datasourceOwner;

			LoadDataSourceList(datasourceOwner);

			// Only one or two related sources can give a simple link.
			if (RelatedSources.Count == 1 || RelatedSources.Count == 2)
			{
				ArrayList aColumnList = new ArrayList();
				try
				{
					GetReferencedColumns(linkExpression, aColumnList);

					if (aColumnList.Count == 2)
					{
						SQLObjectColumn col1 = (SQLObjectColumn)aColumnList[0];
						SQLObjectColumn col2 = (SQLObjectColumn)aColumnList[1];
						if (col1.Datasource != null && col2.Datasource != null && col1.Datasource.Data != null && col2.Datasource.Data != null && col1.Datasource.Data != col2.Datasource.Data)
						{
							DataSource table1 = (DataSource)col1.Datasource.Data;
							DataSource table2 = (DataSource)col2.Datasource.Data;
							// With an owner, table1 must lie before the owner in the group and
							// table2 inside the owner. The columns are swapped if the placement is
							// reversed, and the tables are cleared if neither order fits. Without
							// an owner, the column order decides the sides.
							if (datasourceOwner != null)
							{
								if (this.DataSourceGroup.ContainsDatasourceBefore(table2, datasourceOwner) && datasourceOwner.ContainsDatasource(table1, true))
								{
									// swap if link owner is closer to the first link table
									DataSource tt=table1;
									table1=table2;
									table2=tt;
									SQLObjectColumn cc=col1;
									col1=col2;
									col2=cc;
								}
								else if (!this.DataSourceGroup.ContainsDatasourceBefore(table1, datasourceOwner) || !datasourceOwner.ContainsDatasource(table2, true))
								{
									table1 = null;
									table2 = null;
								}
							}
							if (table1 != null && table2 != null)
							{
								simple = true;

								SetLeftDatasource(table1);
								// The field name is taken from the token of the column's first
								// item.
								leftField = col1[0].Token;

								SetRightDatasource(table2);
								rightField = col2[0].Token;

								// A FROM link takes its outer state from the owner's join kind, so
								// any outer flags on the columns and any outer markers in the
								// operator text are cleared for both tables.
								if (place == LinkPlace.From)
								{
									SetOraclePlusForDatasource(leftDatasource, false);
									SetOraclePlusForDatasource(rightDatasource, false);
									SetWhereLinkTypeTransactSQL(LinkSideType.Inner, leftDatasource);
									SetWhereLinkTypeTransactSQL(LinkSideType.Inner, rightDatasource);
								}
							}
						}
					}
					else
					{
						// Any column count other than two clears both sides and both fields.
						simple = false;
						SetLeftDatasource(null);
						leftField = null;
						SetRightDatasource(null);
						rightField = null;
					}
				}
				finally
				{
					aColumnList.Clear();
				}
			}

			// Non-simple links get default sides chosen from positions in the group.
			if (!Simple)
				AssignDefaultSources();

			// Side kinds are computed after the sides are known, because the WHERE path compares
			// operands against the left and right from-sources.
			CalcLeftTypeInternal();

			CalcRightTypeInternal();

			LoadSubQueries(linkExpression);

			// Cardinality is looked up only for simple links; all others are reset to Unknown.
			if (Simple)
				CalcCardinality();
			else
				ResetCardinality();
		}

		/// <summary>
		/// For a FROM link, the left side is outer when the owner's join kind is left outer. For a
		/// WHERE link, it is outer when any column from inside the owner carries the outer flag.
		/// Otherwise it is outer when the topmost operator matches one of two resource operator
		/// names and the relevant operand references only the left from-source.
		/// </summary>
		protected void CalcLeftTypeInternal()
		{
			LinkSideType sideType;

			if (Place == LinkPlace.From)
			{
				SQLFromSource fs = DatasourceOwner.FromSource;
				if (fs != null && DatasourceOwner.FromSource.JoinKind != null && DatasourceOwner.FromSource.JoinKind.IsLeftOuter())
					sideType = LinkSideType.Outer;
				else
					sideType = LinkSideType.Inner;
			}
			else
			{
				sideType = LinkSideType.Inner;
				ArrayList aColumnList = new ArrayList();
				try
				{
					linkExpression.GetReferencedColumnsRecursive(aColumnList);
					for (int i = 0; i < aColumnList.Count; i++)
					{
						SQLObjectColumn col = (SQLObjectColumn)aColumnList[i];
						if (col.Datasource != null && col.Datasource.Data != null)
						{
							DataSourceBase db = (DataSourceBase)col.Datasource.Data;
							if (DatasourceOwner.ContainsDatasource(db, true) && col.OuterJoin)
							{
								sideType = LinkSideType.Outer;
								break;
							}
						}
					}
					if (sideType == LinkSideType.Inner)
					{
						SQLExpressionOperatorBinary mexp = Helpers.ExpressionGetTompostBinaryOperator(linkExpression);
						if (mexp != null)
						{
							aColumnList.Clear();
							if (mexp.OperatorObj != null && mexp.OperatorObj.OperatorName == ResourceStrings.GetInternedString("", 59680) && mexp.LExpression != null)
							{
								mexp.LExpression.GetReferencedDatasourcesRecursive(aColumnList);
								if (aColumnList.Count == 1 && aColumnList[0] == LeftDatasource.FromSource)
								{
									// a new edge case in T-SQL outer joins
									sideType = LinkSideType.Outer;
								}
							}
							else if (mexp.OperatorObj != null && mexp.OperatorObj.OperatorName == ResourceStrings.GetInternedString("", 63693) && mexp.RExpression != null)
							{
								mexp.RExpression.GetReferencedDatasourcesRecursive(aColumnList);
								if (aColumnList.Count == 1)
								{
									if (aColumnList[0] == LeftDatasource.FromSource)
									{
										// left is the right table, a reversed right join, new edge case in T-SQL outer joins
										sideType = LinkSideType.Outer;
									}
								}
							}
						}
					}
				}
				finally
				{
					aColumnList.Clear();
				}
			}

			LeftSideKind = sideType;
		}

		/// <summary>
		/// Mirror of CalcLeftTypeInternal: the FROM path checks for right outer, and the column
		/// check looks for flagged columns from outside the owner.
		/// </summary>
		protected void CalcRightTypeInternal()
		{
			LinkSideType sideType;

			if (Place == LinkPlace.From)
			{
				SQLFromSource fs = DatasourceOwner.FromSource;
				if (fs != null && DatasourceOwner.FromSource.JoinKind != null && DatasourceOwner.FromSource.JoinKind.IsRightOuter())
					sideType = LinkSideType.Outer;
				else
					sideType = LinkSideType.Inner;
			}
			else
			{
				sideType = LinkSideType.Inner;
				ArrayList aColumnList = new ArrayList();
				try
				{
					linkExpression.GetReferencedColumnsRecursive(aColumnList);
					for (int i = 0; i < aColumnList.Count; i++)
					{
						SQLObjectColumn col = (SQLObjectColumn)aColumnList[i];
						if (col.Datasource != null && col.Datasource.Data != null)
						{
							DataSourceBase db = (DataSourceBase)col.Datasource.Data;
							if (!DatasourceOwner.ContainsDatasource(db, true) && col.OuterJoin)
							{
								sideType = LinkSideType.Outer;
								break;
							}
						}
					}
					if (sideType == LinkSideType.Inner)
					{
						SQLExpressionOperatorBinary mexp = Helpers.ExpressionGetTompostBinaryOperator(linkExpression);
						if (mexp != null)
						{
							aColumnList.Clear();
							if (mexp.OperatorObj != null && mexp.OperatorObj.OperatorName == ResourceStrings.GetInternedString("", 59680) && mexp.LExpression != null)
							{
								mexp.LExpression.GetReferencedDatasourcesRecursive(aColumnList);
								if (aColumnList.Count == 1 && aColumnList[0] == RightDatasource.FromSource)
								{
									// a new edge case in T-SQL outer joins
									sideType = LinkSideType.Outer;
								}
							}
							else if (mexp.OperatorObj != null && mexp.OperatorObj.OperatorName == ResourceStrings.GetInternedString("", 63693) && mexp.RExpression != null)
							{
								mexp.RExpression.GetReferencedDatasourcesRecursive(aColumnList);
								if (aColumnList.Count == 1)
								{
									if (aColumnList[0] == RightDatasource.FromSource)
									{
										// right is the left table, a reversed left join, new edge case in T-SQL outer joins
										sideType = LinkSideType.Outer;
									}
								}
							}
						}
					}
				}
				finally
				{
					aColumnList.Clear();
				}
			}

			RightSideKind = sideType;
		}

		/// <summary>
		/// Edits the topmost binary operator's text for one datasource. If the left operand
		/// references its from-source, Inner strips a leading '*' and Outer prepends the resource
		/// prefix when the text does not start with '*'. The right operand gets the same treatment
		/// at the trailing character. Empty operator names are left untouched.
		/// </summary>
		protected void SetWhereLinkTypeTransactSQL(LinkSideType linkType, DataSource datasource)
		{
			ArrayList aDatasourceList = new ArrayList();
			SQLExpressionOperatorBinary cur = Helpers.ExpressionGetTompostBinaryOperator(linkExpression);

			if (cur != null && cur.LExpression != null)
			{
				aDatasourceList.Clear();
				cur.LExpression.GetReferencedDatasourcesRecursive(aDatasourceList);

				if (aDatasourceList.IndexOf(datasource.FromSource) != -1)
				{
					if (linkType == LinkSideType.Inner)
					{
						if (cur.OperatorObj != null && cur.OperatorObj.OperatorName.Length > 0 && cur.OperatorObj.OperatorName[0] == '*')
						{
							cur.OperatorObj.OperatorName = cur.OperatorObj.OperatorName.Substring(1, cur.OperatorObj.OperatorName.Length - 1);
						}
					}
					else if (cur.OperatorObj != null && cur.OperatorObj.OperatorName.Length > 0 && cur.OperatorObj.OperatorName[0] != '*')
					{
						cur.OperatorObj.OperatorName = ResourceStrings.GetInternedString("", 58768) + cur.OperatorObj.OperatorName;
					}
				}
			}

			if (cur != null && cur.LExpression != null)
			{
				aDatasourceList.Clear();
				cur.RExpression.GetReferencedDatasourcesRecursive(aDatasourceList);

				if (aDatasourceList.IndexOf(datasource.FromSource) != -1)
				{
					if (linkType == LinkSideType.Inner)
					{
						if (cur.OperatorObj != null && cur.OperatorObj.OperatorName.Length > 0 && cur.OperatorObj.OperatorName[cur.OperatorObj.OperatorName.Length - 1] == '*')
						{
							cur.OperatorObj.OperatorName = cur.OperatorObj.OperatorName.Substring(0, cur.OperatorObj.OperatorName.Length - 1);
						}
					}
					else if (cur.OperatorObj != null && cur.OperatorObj.OperatorName.Length > 0 && cur.OperatorObj.OperatorName[cur.OperatorObj.OperatorName.Length - 1] != '*')
					{
						cur.OperatorObj.OperatorName = cur.OperatorObj.OperatorName + ResourceStrings.GetInternedString("", 58768);
					}
				}
			}
		}

		/// <summary>
		/// Exchanges all four per-side values without touching the expression. The owner flips as
		/// well: if it was the right datasource it becomes the left one, otherwise it becomes the
		/// old right one.
		/// </summary>
		internal void SwapSides()
		{
			DataSource c = rightDatasource;
			LinkSideType d = RightSideKind;
			LinkCardinality e = rightCardinality;
			string f = rightField;

			if (this.OwnerSource == this.rightDatasource)
				this.OwnerSource = this.leftDatasource;
			else
				this.OwnerSource = this.rightDatasource;

			rightDatasource = leftDatasource;
			RightSideKind = LeftSideKind;
			rightCardinality = leftCardinality;
			rightField = leftField;

			leftDatasource = c;
			LeftSideKind = d;
			leftCardinality = e;
			leftField = f;

			if (ControlsCreated)
				this.LinkControl.ReAlign();
		}

		internal void ReplaceRelatedSource(DataSourceBase oldSource, DataSourceGroup newGroup)
		{
			// Replaces oldSource with newGroup, but drops the entry instead when newGroup is
			// already present, so the list keeps no duplicates.
			int index = RelatedSources.IndexOf(oldSource);

			if (index != -1)
			{
				if (RelatedSources.IndexOf(newGroup) != -1)
					RelatedSources.RemoveAt(index);
				else
					RelatedSources[index] = newGroup;
			}

			if (this.OwnerSource == oldSource)
				OwnerSource = newGroup;
		}

		/// <exclude/>
		protected override bool NotifyDatasourceDestroyingInternal(DataSource datasource)
		{
			// Reports that the link depends on the destroyed datasource when the expression
			// references it, when it owns a non-simple link, or when the group has exactly two
			// members and it is one of them.
			if (ReferencedSources.IndexOf(datasource) != -1)
				return true;

			if (!Simple && this.OwnerSource == datasource)
				return true;

			if (this.DataSourceGroup.Count == 2)
				return this.DataSourceGroup.IndexOf(datasource) != -1;

			return false;
		}

		/// <exclude/>
		protected override void NotifyDatasourceReplacedInternal(DataSource datasourceFrom, DataSource datasourceTo)
		{
			// Replacement updates the lists, the expression's from-source references, both sides
			// and the owner.
			int a = ReferencedSources.IndexOf(datasourceFrom);
			if (a != -1)
				ReferencedSources[a] = datasourceTo;

			a = RelatedSources.IndexOf(datasourceFrom);
			if (a != -1)
				RelatedSources[a] = datasourceTo;

			linkExpression.ReplaceReferencesToDatasourceRecursive(datasourceFrom.FromSource, datasourceTo.FromSource);

			if (leftDatasource == datasourceFrom)
				leftDatasource = datasourceTo;

			if (rightDatasource == datasourceFrom)
				rightDatasource = datasourceTo;

			if (this.OwnerSource == datasourceFrom)
				OwnerSource = datasourceTo;
		}

		/// <summary>
		/// Sets the type of the join kind class.
		/// </summary>
		/// <param name="joinKindClass">The join kind class.</param>
		public void SetJoinKindClass(Type joinKindClass)
		{
			// Non-WHERE links only set the owner's join kind class. A WHERE link changes only when
			// it is simple; non-simple WHERE links stay unchanged.
			if (Place != LinkPlace.Where)
			{
				DatasourceOwner.JoinKindClass = joinKindClass;
			}
			else if (Simple)
			{
				// The join kind is instantiated with the link's SQL context only to ask
				// IsLeftOuter and IsRightOuter, and it is disposed in the finally block.
				SQLJoinKind jk = (SQLJoinKind)Activator.CreateInstance(joinKindClass, new object[] {SQLContext});
				try
				{
					// On this syntax the outer flag is set on the opposite side's columns. For
					// example, a left outer request with no right outer makes LeftSideKind Outer
					// and flags the right datasource's columns.
					if (this.SQLContext.SyntaxProvider.IsSupportOracleJoins())
					{
						if (jk.IsLeftOuter() && LeftTypeSupportOuter())
						{
							if (jk.IsRightOuter() && RightTypeSupportOuter())
							{
								LeftSideKind = LinkSideType.Outer;
								RightSideKind = LinkSideType.Outer;
								SetOraclePlusForDatasource(leftDatasource, true);
								SetOraclePlusForDatasource(rightDatasource, true);
							}
							else
							{
								LeftSideKind = LinkSideType.Outer;
								RightSideKind = LinkSideType.Inner;
								SetOraclePlusForDatasource(leftDatasource, false);
								SetOraclePlusForDatasource(rightDatasource, true);
							}
						}
						else if (jk.IsRightOuter() && RightTypeSupportOuter())
						{
							LeftSideKind = LinkSideType.Inner;
							RightSideKind = LinkSideType.Outer;
							SetOraclePlusForDatasource(leftDatasource, true);
							SetOraclePlusForDatasource(rightDatasource, false);
						}
						else
						{
							LeftSideKind = LinkSideType.Inner;
							RightSideKind = LinkSideType.Inner;
							SetOraclePlusForDatasource(leftDatasource, false);
							SetOraclePlusForDatasource(rightDatasource, false);
						}
					}
					else if (this.SQLContext.SyntaxProvider.IsSupportTransactSQLJoins())
					{
						if (jk.IsLeftOuter() && LeftTypeSupportOuter())
						{
							LeftSideKind = LinkSideType.Outer;
							SetWhereLinkTypeTransactSQL(LinkSideType.Outer, leftDatasource);
						}
						else
						{
							LeftSideKind = LinkSideType.Inner;
							SetWhereLinkTypeTransactSQL(LinkSideType.Inner, leftDatasource);
						}

						if (jk.IsRightOuter() && RightTypeSupportOuter())
						{
							RightSideKind = LinkSideType.Outer;
							SetWhereLinkTypeTransactSQL(LinkSideType.Outer, rightDatasource);
						}
						else
						{
							RightSideKind = LinkSideType.Inner;
							SetWhereLinkTypeTransactSQL(LinkSideType.Inner, rightDatasource);
						}
					}
					else
					{
						LeftSideKind = LinkSideType.Inner;
						RightSideKind = LinkSideType.Inner;
						SetWhereLinkTypeTransactSQL(LinkSideType.Inner, leftDatasource);
						SetWhereLinkTypeTransactSQL(LinkSideType.Inner, rightDatasource);
						SetOraclePlusForDatasource(leftDatasource, false);
						SetOraclePlusForDatasource(rightDatasource, false);
					}
				}
				finally
				{
					jk.Dispose();
				}
			}
		}

		/// <summary>
		/// Descends through the first member of each nested group until it reaches a non-group; an
		/// empty group or a null start yields null.
		/// </summary>
		private DataSource GetFirstDataSource(DataSourceBase dataSourceOwner)
		{
			while (dataSourceOwner != null && dataSourceOwner is DataSourceGroup)
			{
				if (((DataSourceGroup)dataSourceOwner).Count > 0)
					dataSourceOwner = ((DataSourceGroup)dataSourceOwner)[0];
				else
					dataSourceOwner = null;
			}

			return (DataSource)dataSourceOwner;
		}

		/// <summary>
		/// Picks the related source other than the owner with the highest index in the group,
		/// falling back to the member just before the owner, then returns its first leaf
		/// datasource. Example: group [T1, T2, T3], owner T3, related [T3, T1] gives T1; with no
		/// other related sources it gives T2.
		/// </summary>
		private DataSource FindLeftDatasource()
		{
			int a = -1;
			DataSourceBase db;

			for (int j = RelatedSources.Count - 1; j >= 0; j--)
			{
				db = (DataSourceBase)RelatedSources[j];

				if (db != DatasourceOwner)
				{
					int ij = this.DataSourceGroup.IndexOf(db);
					if (ij > a)
						a = ij;
				}
			}

			if (a >= 0)
				db = DataSourceGroup[a];
			else if (DatasourceOwner != null)
				db = DataSourceGroup[DataSourceGroup.IndexOf(DatasourceOwner) - 1];
			else
				db = null;

			if (db != null)
				return GetFirstDataSource(db);

			return null;
		}

		private DataSource FindRightDatasource()
		{
			// The right side defaults to the first leaf datasource of the owner.
			return GetFirstDataSource(DatasourceOwner);
		}

		internal void AssignDefaultSources()
		{
			// Simple links keep the sides taken from their two columns.
			if (!Simple)
			{
				SetLeftDatasource(FindLeftDatasource());
				SetRightDatasource(FindRightDatasource());
			}
		}

		private void SetLeftDatasource(DataSource t)
		{
			if (leftDatasource != t)
			{
				leftDatasource = t;
			}
		}

		private void SetRightDatasource(DataSource t)
		{
			if (rightDatasource != t)
			{
				rightDatasource = t;
			}
		}

		/// <summary>
		/// Combines the requested left kind with the current right kind: inner with inner gives
		/// Inner, outer with inner gives Left, inner with outer gives Right, and outer with outer
		/// gives Full. Non-simple WHERE links are unaffected because SetJoinKindClass ignores them.
		/// </summary>
		private void SetLeftType(LinkSideType a)
		{
			LinkSideType right = RightType;

			if (right == LinkSideType.Inner)
			{
				if (a == LinkSideType.Inner)
					SetJoinKindClass(typeof(SQLJoinKindInner));
				else
					SetJoinKindClass(typeof(SQLJoinKindLeft));
			}
			else if (right == LinkSideType.Outer)
			{
				if (a == LinkSideType.Inner)
					SetJoinKindClass(typeof(SQLJoinKindRight));
				else
					SetJoinKindClass(typeof(SQLJoinKindFull));
			}
		}

		/// <summary>
		/// Mirror of SetLeftType, with the current left kind fixed: an outer right with an inner
		/// left gives Right, and an inner right with an outer left gives Left.
		/// </summary>
		private void SetRightType(LinkSideType a)
		{
			LinkSideType left = LeftType;

			if (left == LinkSideType.Inner)
			{
				if (a == LinkSideType.Inner)
					SetJoinKindClass(typeof(SQLJoinKindInner));
				else
					SetJoinKindClass(typeof(SQLJoinKindRight));
			}
			else if (left == LinkSideType.Outer)
			{
				if (a == LinkSideType.Inner)
					SetJoinKindClass(typeof(SQLJoinKindLeft));
				else
					SetJoinKindClass(typeof(SQLJoinKindFull));
			}
		}

		/// <summary>
		/// Resets the cardinality to unknown.
		/// </summary>
		protected void ResetCardinality()
		{
			leftCardinality = LinkCardinality.Unknown;
			rightCardinality = LinkCardinality.Unknown;
		}

		/// <summary>
		/// Sets or clears the outer flag on every column of the expression whose datasource data is
		/// the given datasource.
		/// </summary>
		protected void SetOraclePlusForDatasource(DataSource datasource, bool setPlus)
		{
			ArrayList aColumnList = new ArrayList();

			linkExpression.GetReferencedColumnsRecursive(aColumnList);

			for (int i = 0; i < aColumnList.Count; i++)
			{
				SQLObjectColumn col = (SQLObjectColumn)aColumnList[i];
				if (datasource == col.Datasource.Data)
					col.OuterJoin = setPlus;
			}
		}

		/// <summary>
		/// Determines whether this instance is support outer joins.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if this instance is support outer joins; otherwise, <see langword="false"/>.
		/// </returns>
		public bool IsSupportOuterJoins()
		{
			// Two of the syntaxes always allow outer joins. The third allows them only when the
			// topmost operator matches one of three resource operator names.
			if (SQLContext.SyntaxProvider.IsSupportANSIJoins())
				return true;
			else if (SQLContext.SyntaxProvider.IsSupportOracleJoins())
				return true;
			else if (SQLContext.SyntaxProvider.IsSupportTransactSQLJoins())
			{
				SQLExpressionOperatorBinary opbin = Helpers.ExpressionGetTompostBinaryOperator(linkExpression);
				if (opbin != null && opbin.OperatorObj != null && (opbin.OperatorObj.OperatorName == ResourceStrings.GetInternedString("", 63182) || opbin.OperatorObj.OperatorName == ResourceStrings.GetInternedString("", 59680) || opbin.OperatorObj.OperatorName == ResourceStrings.GetInternedString("", 63693)))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether 'left' link datasource type supports left outer join or not.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if outer joins are supported; otherwise, <see langword="false"/>.
		/// </returns>
		public bool LeftTypeSupportOuter()
		{
			// Both sides use the same link-wide check.
			return IsSupportOuterJoins();
		}

		/// <summary>
		/// Determines whether 'right' link datasource type supports left outer join or not.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if outer joins are supported; otherwise, <see langword="false"/>.
		/// </returns>
		public bool RightTypeSupportOuter()
		{
			return IsSupportOuterJoins();
		}

		/// <exclude/>
		internal override void DisposeInUpdateRegion(object sender, EventArgs e)
		{
			// Handlers of the deleting event can cancel it, in which case the link is not
			// disposed.
			bool cancel = false;
			QueryBuilder.FireLinkDeletingEvent(this, ref cancel);
			if (cancel) return;

			base.DisposeInUpdateRegion(sender, e);
		}

		/// <summary>
		/// Updates data structures and visual controls associated with this object.
		/// </summary>
		public void RefreshMetadata()
		{
			// Refreshing is delegated to the owner's SQL update notice.
			DatasourceOwner.NotifySQLUpdated();
		}

		protected override void DoSQLUpdated()
		{
			base.DoSQLUpdated();

			// The owner is notified after the base update has run.
			DatasourceOwner.NotifyUpdated();
		}
		#endregion
	}
}
