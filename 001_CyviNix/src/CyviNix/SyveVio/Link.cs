/*
 * Models one link between data sources in a query's datasource group. It keeps a parsed link
 * expression and derives the rest from it: whether the link is simple (two columns from two data
 * sources), which data sources form the left and right sides, each side's inner or outer type, and
 * each side's cardinality from metadata relations. SetLinkParamsInternal rebuilds all of this, and
 * the LinkExpression setters call it. Join-type changes go from the LeftType and RightType setters
 * through SetJoinKindClass. For WHERE links that method edits column flags and operator names
 * inside the expression; for join-constraint links it hands the change to the owner. One
 * LinkControl per link is placed in the diagram pane and realigned when the sides change.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Provides access to the link.
	/// </summary>
	[ToolboxItem(false)]
	public class Link : ControlOwner
	{
		/// <summary>
		/// The group the link is registered with. It changes only through SetDatasourceGroup, which
		/// unregisters the link from the old group and registers it with the new one.
		/// </summary>
		private DatasourceGroup _datasourceGroup;
		/// <summary>
		/// The data source whose clause holds the link. SetLinkParamsInternal sets it, and
		/// SwapSides, ReplaceDatasourceReference and replacement notifications can redirect it.
		/// </summary>
		internal DataSourceBase datasourceOwner;
		/// <summary>
		/// The link owns this expression: SetLinkParamsInternal disposes the old one before it
		/// stores a new one, and Dispose frees it.
		/// </summary>
		private SQLExpressionItem _linkExpr;
		/// <summary>
		/// Data sources referenced by the expression. LoadDataSourceList first fills this with
		/// from-source objects and then converts each entry to its DataSource.
		/// </summary>
		internal ArrayList linkedSources = new ArrayList();
		/// <summary>
		/// Built by UpdateReferencedDatasources. The owner comes first, then referenced members of
		/// the group, then the nested groups that contain the remaining references.
		/// </summary>
		internal readonly ArrayList referencedDatasources = new ArrayList();

		/// <summary>
		/// For a simple link this comes from the column pair in the expression; otherwise
		/// RefreshDatasources picks it from the group order.
		/// </summary>
		internal DataSource leftDatasource;
		internal LinkSideType leftType;
		/// <summary>
		/// A clone of the left column taken from the expression, so it outlives the expression; it
		/// is disposed whenever it is replaced.
		/// </summary>
		private SQLQualifiedName _leftField;
		private LinkCardinality _leftCardinality;

		internal DataSource rightDatasource;
		internal LinkSideType rightType;
		private SQLQualifiedName _rightField;
		private LinkCardinality _rightCardinality;

		private LinkPlace _place;
		/// <summary>
		/// True only when SetLinkParamsInternal found a valid two-column, two-data-source pair
		/// oriented around the owner.
		/// </summary>
		private bool _simple;

		/// <summary>
		/// Records the newFlag passed to the latest SetLinkParamsInternal call; setting
		/// LinkExpression afterwards resets it to false.
		/// </summary>
		internal bool isNewLink = false;
		
		/// <summary>
		/// Gets or sets the parent datasource group.
		/// </summary>
		public DatasourceGroup DatasourceGroup
		{
			get { return _datasourceGroup; }
			set { SetDatasourceGroup( value ); }
		}
		/// <summary>
		/// Gets link owner datasource
		/// </summary>
		public DataSourceBase DatasourceOwner
		{
			get { return datasourceOwner; }
		}
		/// <summary>
		/// Gets link control
		/// </summary>
		public LinkControl LinkControl
		{
			// Null until the controls are created, because slot 0 of controls is filled only by
			// CreateControlInternal.
			get { return GetLinkControl(); }
		}
		/// <summary>
		/// Gets flags indicating whether a link is simple.
		/// </summary>
		public bool Simple
		{
			get { return _simple; }
		}
		/// <summary>
		/// Gets place where link is defined: in WHERE caluse or in JOIN
		/// </summary>
		public LinkPlace Place
		{
			get { return _place; }
		}
		/// <summary>
		/// Gets link left side datasource
		/// </summary>
		public DataSource LeftDatasource
		{
			get { return leftDatasource; }
		}
		/// <summary>
		/// Gets or sets link left side type: Inner or Outer
		/// </summary>
		public LinkSideType LeftType
		{
			get { return leftType; }
			// Setting the left side alone turns into a join kind chosen together with the current
			// RightType; see SetJoinType.
			set { SetJoinType( value ); }
		}
		/// <summary>
		/// Gets link left side linking field
		/// </summary>
		public SQLQualifiedName LeftField
		{
			get { return _leftField; }
		}
		/// <summary>
		/// Gets left side cardinality 
		/// </summary>
		public LinkCardinality LeftCardinality
		{
			get { return _leftCardinality; }
		}
		/// <summary>
		/// Gets link right side datasource
		/// </summary>
		public DataSource RightDatasource
		{
			get { return rightDatasource; }
		}
		/// <summary>
		/// Gets or sets link right side type: Inner or Outer
		/// </summary>
		public LinkSideType RightType
		{
			get { return rightType; }
			// Mirror of LeftType: the new right side is combined with the current LeftType in
			// SetJoinType2.
			set { SetJoinType2( value ); }
		}
		/// <summary>
		/// Gets link right side linking field
		/// </summary>
		public SQLQualifiedName RightField
		{
			get { return _rightField; }
		}
		/// <summary>
		/// Gets right side cardinality 
		/// </summary>
		public LinkCardinality RightCardinality
		{
			get { return _rightCardinality; }
		}
		/// <summary>
		/// Gets or sets link expression.
		/// </summary>
		public SQLExpressionItem LinkExpression
		{
			get { return GetLinkExpression(); }
			set { SetLinkExpression( value ); }
		}
		/// <summary>
		/// Gets or sets link expression as string.
		/// </summary>
		public string LinkExpressionString
		{
			// Renders the expression with SQLBuilderExpression, so a link must have an expression
			// before this getter is read.
			get { return GetLinkExpressionAsString(); }
			set { SetLinkExpressionAsString( value ); }
		}

		/// <summary>
		/// Creates a new object of type Link
		/// </summary>
		public Link( DatasourceGroup owner, QueryBuilder queryBuilder )
			: base( owner.Query.FromClause, owner, queryBuilder )
		{
			// The base constructor already reads owner.Query.FromClause, so an owner must be
			// supplied.
			if ( owner != null )
				DatasourceGroup = owner;
			else
				DatasourceGroup = null;

			datasourceOwner = null;
			_linkExpr = null;
		}

		/// <summary>
		/// Release resources used by this object.
		/// </summary>
		public override void Dispose()
		{
			// Clearing the group first unregisters the link from it. SetDatasourceGroup checks
			// IsDisposing to decide whether to request a reorder.
			this.DatasourceGroup = null;
			Helpers.Free<SQLQualifiedName>( ref _leftField );
			Helpers.Free<SQLExpressionItem>( ref _linkExpr );
			Helpers.Free<SQLQualifiedName>( ref _rightField );
			base.Dispose();
		}

		private SQLExpressionItem GetLinkExpression()
		{
			return _linkExpr;
		}

		private string GetLinkExpressionAsString()
		{
			return LinkExpression.SimpleSQL( SQLContext.SQLBuilderExpression );
		}

		private void SetLinkExpression( SQLExpressionItem value )
		{
			// Assigning the expression object the link already holds returns early, so no rebuild
			// or notification happens.
			SQLExpressionItem oldValue = value;
			SQLExpressionItem newValue = LinkExpression;

			if ( oldValue == newValue ) 
				return;

			// EndUpdate in the finally block keeps the BeginUpdate/EndUpdate pairing even if the
			// rebuild throws.
			BeginUpdate();

			try
			{
				// Reuses the current owner and place, and passes newFlag false, so an edited link
				// is no longer flagged as new.
				SetLinkParamsInternal( DatasourceOwner, value, Place, false );

				DatasourceOwner.NotifySQLUpdated();
				// The control exists only after CreateControlInternal has run, so realignment is
				// skipped before that.
				if ( ControlsCreated )
					LinkControl.ReAlign();
			}
			finally
			{
				EndUpdate();
			}
		}

		private void SetLinkExpressionAsString( string value )
		{
			string sql = value;
			ArrayList parentColumns = new ArrayList();
			ArrayList parentDatasources = new ArrayList();

			// The string is parsed into a fresh tree, which is then bound before it becomes the
			// link expression.
			SQLExpressionItem ast = SQLContext.ParseLogicalExpression( sql, true );

			// Fills the two lists with the columns and data sources of the link's context, which
			// PrepareAndFixupRecursive then applies to the parsed tree.
			GatherPrepareAndFixupContext( parentColumns, parentDatasources, true );

			ast.PrepareAndFixupRecursive( parentColumns, parentDatasources );

			// Goes through the property setter, so the full rebuild in SetLinkParamsInternal and
			// the owner notification both apply.
			LinkExpression = ast;
		}

		private LinkControl GetLinkControl()
		{
			if ( controls.Count >= 1 ) 
				return (LinkControl)controls[ 0 ];
			return null;
		}

		/// <summary>
		/// Both groups stay in update mode while the link moves. The new group's EndUpdate runs in
		/// the inner finally and the old group's in the outer one, so the old group leaves update
		/// mode last. Each group touched gets a reorder request unless the link is disposing.
		/// </summary>
		private void SetDatasourceGroup( DatasourceGroup value )
		{
			DatasourceGroup oldValue = _datasourceGroup;
			if ( oldValue == value )
				return;

			DatasourceGroup oldDSG = _datasourceGroup;
			if ( oldDSG != null )
				oldDSG.BeginUpdate();

			try
			{
				if ( value != null )
					value.BeginUpdate();

				try
				{
					if ( _datasourceGroup != null )
					{
						_datasourceGroup.UnregisterLink( this );
						if ( !IsDisposing )
							_datasourceGroup.NotifyReorderNeeded();
					}
					_datasourceGroup = value;
					if ( _datasourceGroup != null )
					{
						_datasourceGroup.RegisterLink( this );
						if ( !IsDisposing )
							_datasourceGroup.NotifyReorderNeeded();
					}

					// UpdateParent follows the group, so this link's updates are scoped to
					// whichever group now holds it.
					this.UpdateParent = value;
				}
				finally
				{
					if ( value != null )
						value.EndUpdate();
				}
			}
			finally
			{
				if ( oldDSG != null )
					oldDSG.EndUpdate();
			}
		}

		protected override int GetControlsCount()
		{
			// A link always has exactly one control, the LinkControl in slot 0.
			return 1;
		}

		/// <summary>
		/// Only index 0 creates anything; every other index returns null. The control draws in the
		/// group query's diagram pane and is added to that pane's control collection. SendToBack
		/// puts it behind the pane's other controls in z-order.
		/// </summary>
		protected override Control CreateControlInternal( int i )
		{
			switch ( i )
			{
				case 0:
					LinkControl linkControl = new LinkControl( this );
					linkControl.DiagramPane = DatasourceGroup.Query.DiagramPane;
					linkControl.DiagramPane.GetControl().Controls.Add( linkControl );

					controls[ i ] = linkControl;
					linkControl.SendToBack();
					return linkControl;
			}
			return null;
		}

		protected override void UpdateContolParams( int i )
		{
			base.UpdateContolParams( i );

			// Forces a repaint of the link line after the base has updated the control's
			// parameters.
			if ( ControlsCreated )
				LinkControl.Invalidate();
		}

		protected override void GetASTChildren( ArrayList l )
		{
			base.GetASTChildren( l );

			// Adds the link expression as an AST child next to the base class children, so walks
			// over the tree reach it.
			if ( _linkExpr != null ) 
				l.Add( _linkExpr );
		}

		/// <summary>
		/// associates a datasource list with link
		/// </summary>
		protected void LoadDataSourceList( DataSourceBase dataSourceOwner )
		{
			// Without an expression both linkedSources and referencedDatasources are left
			// untouched.
			if ( _linkExpr != null )
			{
				linkedSources.Clear();

				// After this call the list holds from-source objects, not DataSource instances.
				_linkExpr.GetReferencedDatasourcesRecursive( linkedSources );

				// replace FromSource with DSs
				for ( int i = linkedSources.Count - 1; i >= 0; i-- )
				{
					// The loop runs backward so RemoveAt does not skip the next entry.
					// From-sources with no Data are dropped.
					if ( ( (SQLFromSource)linkedSources[ i ] ).Data == null )
						linkedSources.RemoveAt( i );
				}
				for ( int i = 0; i < linkedSources.Count; )
				{
					object oi = linkedSources[ i ];
					SQLFromSource fromSource = (SQLFromSource)oi;
					// The cast to DataSource requires every remaining Data value to be a
					// DataSource and throws otherwise.
					DataSourceBase datasource = (DataSource)fromSource.Data;
					linkedSources[ i ] = datasource;
					i++;
				}

				UpdateReferencedDatasources( dataSourceOwner );
			}
		}

		/// <summary>
		/// Tries the relation from left to right first, then the reverse with the fields swapped.
		/// Returns null when either side has no data source or no metadata object.
		/// </summary>
		public MetadataRelation FindMetadataRelation()
		{
			MetadataRelation result = null;

			MetadataObject leftMetadataObject = null;
			MetadataObject rightMetadataObject = null;

			if ( LeftDatasource != null )
				leftMetadataObject = LeftDatasource.MetadataObject;

			if ( leftMetadataObject != null && RightDatasource != null && (rightMetadataObject = RightDatasource.MetadataObject) != null )
			{
				result = GetLRMetadataRelation( leftMetadataObject, rightMetadataObject, LeftField, RightField );

				if ( result == null )
					result = GetLRMetadataRelation( rightMetadataObject, leftMetadataObject, RightField, LeftField );
			}

			return result;
		}

		/// <summary>
		/// Returns the first relation of leftObj whose child table resolves to the same object as
		/// rightObj and whose single key and child fields match the two link fields. A key field
		/// named ID with child field ORDER_ID matches link fields ID and ORDER_ID.
		/// </summary>
		private MetadataRelation GetLRMetadataRelation( MetadataObject leftObj, MetadataObject rightObj, SQLQualifiedName leftField, SQLQualifiedName rightField )
		{
			MetadataRelation result;
			for ( int i = 0; i < leftObj.Relations.Count; i++ )
			{
				result = leftObj.Relations[ i ];

				MetadataTable childTable = QueryBuilder.MetadataContainer.FindTableByFullName( result.ChildTable );

				if ( childTable != rightObj )
					continue;

				// Only single-column relations qualify, and each link field must be a single plain
				// identifier; compound names never match here.
				if ( result.KeyFields.Count == 1 && result.ChildFields.Count == 1 && leftField.Count == 1 && leftField[ 0 ] is AstTokenIdentifier && rightField.Count == 1 && rightField[ 0 ] is AstTokenIdentifier )
				{
					int findField = leftObj.Fields.FindFieldByName( result.KeyFields[ 0 ] );
					MetadataField keyField;
					if ( findField != -1 )
						keyField = leftObj.Fields[ findField ];
					else
						keyField = null;

					findField = rightObj.Fields.FindFieldByName( result.ChildFields[ 0 ] );
					MetadataField childField;
					if ( findField != -1 )
						childField = rightObj.Fields[ findField ];
					else
						childField = null;

					if ( keyField != null && childField != null )
					{
						// A key field matches by qualified-name equality, or by AltName compared
						// to the field's first token after both are upper-cased.
						if ( SQLContext.IsQualifiedNamesEqual( keyField.Name, leftField ) || keyField.AltName.ToUpper() == leftField[ 0 ].Token.ToUpper() )
						{
							if ( SQLContext.IsQualifiedNamesEqual( childField.Name, rightField ) )
								return result;

							if ( childField.AltName.ToUpper() == rightField[ 0 ].Token.ToUpper() )
								return result;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Verifies the cardinality of the relation between dependent and primary datasources in the relation.
		/// </summary>
		public void CalcCardinality()
		{
			// Enum.GetValues returns the values ordered by their underlying value, so a relation
			// cardinality used as an int index picks the LinkCardinality in the same position;
			// index 1 gives the second value.
			LinkCardinality[] linkCardinalityArr = (LinkCardinality[])Enum.GetValues( typeof( LinkCardinality ) );
			// Both sides must be plain from objects with known fields; subqueries, missing data
			// sources or missing fields give Unknown on both sides.
			if ( LeftDatasource != null && LeftDatasource.FromSource != null && LeftDatasource.FromSource is SQLFromObject
				&& LeftField != null && RightDatasource != null && RightDatasource.FromSource != null
				&& RightDatasource.FromSource is SQLFromObject && RightField != null )
			{
				MetadataTable leftTable = QueryBuilder.MetadataContainer.FindTableByFullName( (SQLQualifiedName)( (SQLFromObject)LeftDatasource.FromSource ).FromObj );
				MetadataTable rightTable = QueryBuilder.MetadataContainer.FindTableByFullName( (SQLQualifiedName)( (SQLFromObject)RightDatasource.FromSource ).FromObj );
				if ( leftTable != null && rightTable != null )
				{
					MetadataRelation relation = GetLRMetadataRelation( leftTable, rightTable, LeftField, RightField );
					if ( relation != null )
					{
						// An inverted relation swaps which of its cardinalities goes to which side
						// of the link.
						if ( !relation.Inverted )
						{
							_leftCardinality = linkCardinalityArr[ (int)relation.KeyCardinality ];
							_rightCardinality = linkCardinalityArr[ (int)relation.ChildCardinality ];
						}
						else
						{
							_leftCardinality = linkCardinalityArr[ (int)relation.ChildCardinality ];
							_rightCardinality = linkCardinalityArr[ (int)relation.KeyCardinality ];
						}
					}
					else
					{
						// Here the relation's key side is the right data source, so by default the
						// key cardinality goes to the right and the child cardinality to the left.
						relation = GetLRMetadataRelation( rightTable, leftTable, RightField, LeftField );
						if ( relation != null )
						{
							if ( !relation.Inverted )
							{
								_leftCardinality = linkCardinalityArr[ (int)relation.ChildCardinality ];
								_rightCardinality = linkCardinalityArr[ (int)relation.KeyCardinality ];
							}
							else
							{
								_leftCardinality = linkCardinalityArr[ (int)relation.KeyCardinality ];
								_rightCardinality = linkCardinalityArr[ (int)relation.ChildCardinality ];
							}
						}
						else
						{
							_leftCardinality = LinkCardinality.Unknown;
							_rightCardinality = LinkCardinality.Unknown;
						}
					}
				}
				else
				{
					_leftCardinality = LinkCardinality.Unknown;
					_rightCardinality = LinkCardinality.Unknown;
				}
			}
			else
			{
				_leftCardinality = LinkCardinality.Unknown;
				_rightCardinality = LinkCardinality.Unknown;
			}
		}

		protected void CalcDatasourcesReferencedByLink( ArrayList l )
		{
			// Copies linkedSources into l so the caller can change its own list without touching
			// the cached one.
			Helpers.AssignList( l, linkedSources, Helpers.IListAssignOp.Copy, null );
		}

		/// <summary>
		/// Builds the list of datasources referenced by link
		/// </summary>
		internal void UpdateReferencedDatasources( DataSourceBase datasourceOwner )
		{
			// Example: group [A, B, G(C, D), E], owner E, expression referencing A, C and E. The
			// owner E is added first and removed from the temp list. A is a direct member and is
			// added. C remains, and the nested-group pass adds G. The result is [E, A, G]. The
			// method requires a non-null DatasourceGroup.
			if ( _linkExpr != null )
			{
				ArrayList tempDSList = new ArrayList();
				CalcDatasourcesReferencedByLink( tempDSList );

				referencedDatasources.Clear();

				if ( datasourceOwner != null )
				{
					referencedDatasources.Add( datasourceOwner );
					// ArrayList.Remove drops only the first occurrence of the owner.
					tempDSList.Remove( datasourceOwner );
				}

				DatasourceGroup parentDSGroup = DatasourceGroup;

				// add datasources of the parent group
				for ( int i = tempDSList.Count - 1; i >= 0; i-- )
				{
					DataSourceBase referencedDS = (DataSource)tempDSList[ i ];
					if ( parentDSGroup.IndexOf( referencedDS ) != -1 )
					{
						if ( referencedDatasources.IndexOf( referencedDS ) == -1 )
							referencedDatasources.Add( referencedDS );
						tempDSList.RemoveAt( i );
					}
				}
				// add nested groups containing the remaining datasources
				if ( tempDSList.Count > 0 )
				{
					DataSourceBase parentDS;
					DatasourceGroup parentDSG;
					for ( int i = 0; i < parentDSGroup.Count; ++i )
					{
						parentDS = parentDSGroup[ i ];
						if ( parentDS is DatasourceGroup )
						{
							parentDSG = (DatasourceGroup)parentDS;

							// Each nested group removes at most one remaining data source per
							// visit because of the break. The group itself is added only once.
							for ( int j = tempDSList.Count - 1; j >= 0; j-- )
								if ( parentDSG.ContainsDatasource( (DataSourceBase)tempDSList[ j ], true ) )
								{
									if ( referencedDatasources.IndexOf( parentDS ) == -1 )
										referencedDatasources.Add( parentDS );
									tempDSList.RemoveAt( j );
									break;
								}

							if ( tempDSList.Count == 0 )
								break;
						}
					}
				}
			}	
		}

		/// <summary>
		/// Returns a columnList referenced by the expression
		/// </summary>
		protected static void GetReferencedColumns( SQLExpressionItem expression, ArrayList columnList )
		{
			// The list is cleared first, so a null expression yields an empty list.
			columnList.Clear();

			if ( expression != null )
			{
				expression.GetReferencedColumnsRecursive( columnList );

				// Duplicates are removed by rendered text: the SortedList keeps the first column
				// seen for each quoted SQL text. For a.id = b.id AND a.id > 0 the columns [a.id,
				// b.id, a.id] become [a.id, b.id], in their original order.
				if ( columnList.Count > 1 )
				{
					string objectName;
					SortedList columnNames = new SortedList();

					for ( int i = 0; i < columnList.Count; i++ )
					{
						SQLObjectColumn column = (SQLObjectColumn)columnList[ i ];
						objectName = column.SimpleSQL( expression.SQLContext.SQLBuilderExpressionQuoted );
						if ( columnNames.IndexOfKey( objectName ) == -1 )
							columnNames.Add( objectName, column );
					}

					// Walks backward and removes every column that is not the one stored for its
					// text, so later repeats of the same text are dropped.
					for ( int i = columnList.Count - 1; i >= 0; i-- )
					{
						if ( columnNames.IndexOfValue( columnList[ i ] ) != -1 )
							continue;
						columnList.RemoveAt( i );
					}
				}
			}
		}

		/// <summary>
		/// Checks whether the expression can be displayed as a simple link.
		/// </summary>
		/// <returns>True if link could be displayed as simple link, False - if link should be displayed as advanced link.</returns>
		public static bool CanLoadExpressionAsSimpleLink( DataSourceBase datasourceOwner, SQLExpressionItem expression )
		{
			// True only when the expression names exactly two distinct columns from two different
			// data sources. One of them must come before the owner in the owner's group, and the
			// other must be contained in the owner. Either order in the expression is accepted.
			if ( expression != null )
			{
				ArrayList fiedlList = new ArrayList();
				GetReferencedColumns( expression, fiedlList );

				if ( fiedlList.Count == 2 )
				{
					SQLObjectColumn sqlColumnLeft = (SQLObjectColumn)fiedlList[ 0 ];
					SQLObjectColumn sqlColumnRight = (SQLObjectColumn)fiedlList[ 1 ];

					if ( sqlColumnLeft.Datasource == null ||
						 sqlColumnRight.Datasource == null ||
						 sqlColumnLeft.Datasource.Data == null ||
						 sqlColumnRight.Datasource.Data == null ||
						 sqlColumnLeft.Datasource.Data == sqlColumnRight.Datasource.Data )
						return false;

					DataSource leftDataSource = (DataSource)sqlColumnLeft.Datasource.Data;
					DataSource rightDataSource = (DataSource)sqlColumnRight.Datasource.Data;

					DatasourceGroup baseDSG = datasourceOwner.Group;
					if ( baseDSG.ContainsDatasourceBefore( leftDataSource, datasourceOwner ) &&
						 datasourceOwner.ContainsDatasource( rightDataSource, true ) 
					   )
						return true;

					if ( baseDSG.ContainsDatasourceBefore( rightDataSource, datasourceOwner ) &&
						 datasourceOwner.ContainsDatasource( leftDataSource, true ) 
					   )
						return true;

					return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Checks whether the expression can be displayed as a simple 'where' link.
		/// </summary>
		/// <returns>True if link could be displayed as simple 'where' link, false - if link should be displayed as advanced link.</returns>
		public static bool CanLoadExpressionAsSimpleWhereLink( DatasourceGroup fromClause, SQLExpressionItem expression )
		{
			if ( expression != null )
			{
				// Only the topmost binary operator is inspected. Its two distinct columns must
				// come from different from-sources with data, and the answer is whether both data
				// sources belong to the same Query.
				SQLExpressionOperatorBinary lastBinOper = Helpers.ExpressionGetTompostBinaryOperator( expression );
				
				if ( lastBinOper != null )
				{
					ArrayList fiedlList = new ArrayList();
					GetReferencedColumns( lastBinOper, fiedlList );

					if ( fiedlList.Count == 2 && ( (SQLObjectColumn)fiedlList[ 0 ] ).Datasource != null && ( (SQLObjectColumn)fiedlList[ 1 ] ).Datasource != null && ( (SQLObjectColumn)fiedlList[ 0 ] ).Datasource.Data != null && ( (SQLObjectColumn)fiedlList[ 1 ] ).Datasource.Data != null && ( (SQLObjectColumn)fiedlList[ 0 ] ).Datasource != ( (SQLObjectColumn)fiedlList[ 1 ] ).Datasource )
						return ((DataSource)((SQLObjectColumn)fiedlList[0]).Datasource.Data).Query == ((DataSource)((SQLObjectColumn)fiedlList[1]).Datasource.Data).Query;
				}			
			}
			return false;
		}
		
		/// <summary>
		/// Set link parameters. Used by Controller.
		/// </summary>
		/// <param name="datasourceOwner">Datasource owner of the link.</param>
		/// <param name="ast">Link expression.</param>
		/// <param name="place">Link place in SQL.</param>
		/// <param name="newFlag">Link is new.</param>
		public void SetLinkParamsInternal( DataSourceBase datasourceOwner, SQLExpressionItem ast, LinkPlace place, bool newFlag )
		{
			// Rebuilds all derived state from the new expression in order: data source lists, the
			// simple check and the sides, the side types, subqueries, and finally cardinality. The
			// side types are computed after the sides because the WHERE branch compares operands
			// with LeftDatasource and RightDatasource.
			isNewLink = newFlag;
			_place = place;

			// The previous expression is owned by the link, so it is disposed before the new tree
			// replaces it.
			if ( _linkExpr != null )
				_linkExpr.Dispose();
			_linkExpr = ast;
			// A link starts as non-simple and becomes simple only if a usable column pair is found
			// below.
			_simple = false;


			this.datasourceOwner = datasourceOwner;
			LoadDataSourceList( datasourceOwner );

			// The owner counts as one entry, so only links reaching at most one other data source
			// or group are checked for the simple form.
			if ( referencedDatasources.Count == 1 || referencedDatasources.Count == 2 )
			{
				ArrayList fieldNameList = new ArrayList();
				try
				{
					GetReferencedColumns( _linkExpr, fieldNameList );

					if ( fieldNameList.Count == 2 )
					{
						SQLObjectColumn sqlColumn1 = (SQLObjectColumn)fieldNameList[ 0 ];
						SQLObjectColumn sqlColumn2 = (SQLObjectColumn)fieldNameList[ 1 ];

						if ( sqlColumn1.Datasource != null && sqlColumn2.Datasource != null && sqlColumn1.Datasource.Data != null && sqlColumn2.Datasource.Data != null && sqlColumn1.Datasource.Data != sqlColumn2.Datasource.Data )
						{
							DataSource leftDatasourceLocal = (DataSource)sqlColumn1.Datasource.Data;
							DataSource rightDatasourceLocal = (DataSource)sqlColumn2.Datasource.Data;

							// Orients the pair: left is the data source that comes before the
							// owner, right is the one inside it. With owner B and B.x = A.y, where
							// A comes before B, the columns swap, so left becomes A with A.y and
							// right becomes B with B.x. If neither orientation fits, both sides
							// are nulled and the link stays non-simple.
							if ( datasourceOwner != null )
							{
								if ( _datasourceGroup.ContainsDatasourceBefore( rightDatasourceLocal, datasourceOwner ) &&
									 datasourceOwner.ContainsDatasource( leftDatasourceLocal, true ) )
								{
									DataSource tmpDS = leftDatasourceLocal;
									leftDatasourceLocal = rightDatasourceLocal;
									rightDatasourceLocal = tmpDS;

									SQLObjectColumn tmpCol = sqlColumn1;
									sqlColumn1 = sqlColumn2;
									sqlColumn2 = tmpCol;
								}
								else
								{
									if ( !( _datasourceGroup.ContainsDatasourceBefore( leftDatasourceLocal, datasourceOwner ) &&
										datasourceOwner.ContainsDatasource( rightDatasourceLocal, true ) ) )
									{
										leftDatasourceLocal = null;
										rightDatasourceLocal = null;
									}
								}
							}

							if ( leftDatasourceLocal != null && rightDatasourceLocal != null )
							{
								_simple = true;

								SetLeftDS( leftDatasourceLocal );
								if ( _leftField != null )
									_leftField.Dispose();
								// The fields are clones, so they remain valid if the expression is
								// later disposed or edited.
								_leftField = (SQLQualifiedName)sqlColumn1.Clone( SQLContext );

								SetRightDS( rightDatasourceLocal );
								if ( _rightField != null )
									_rightField.Dispose();
								_rightField = (SQLQualifiedName)sqlColumn2.Clone( SQLContext );

								// A join-constraint link takes its side types from the owner's
								// join kind (see CalcLeftTypeInternal). Any OuterJoin flags on
								// columns and any '*' marks on the operator are therefore cleared.
								if ( place == LinkPlace.JoinConstraint )
								{
									SetOraclePlusForDatasource( leftDatasource, false );
									SetOraclePlusForDatasource( rightDatasource, false );
									SetWhereLinkTypeTransactSQL( LinkSideType.Inner, leftDatasource );
									SetWhereLinkTypeTransactSQL( LinkSideType.Inner, rightDatasource );
								}
							}
						}
					}
					else
					{
						// With other than two distinct columns, the sides and fields are cleared
						// so no state from the previous expression is left behind.
						_simple = false;

						SetLeftDS( null );
						if ( _leftField != null )
						{
							_leftField.Dispose();
							_leftField = null;
						}

						SetRightDS( null );
						if ( _rightField != null )
						{
							_rightField.Dispose();
							_rightField = null;
						}
					}
				}
				finally
				{
					fieldNameList.Clear();
				}
			}
			// A non-simple link gets its sides from the group order instead of from columns.
			if ( !Simple )
				RefreshDatasources();

			CalcLeftTypeInternal();
			CalcRightTypeInternal();

			LoadSubQueries( _linkExpr );

			// Only a simple link has two fields to look up in metadata; every other link gets
			// Unknown on both sides.
			if ( Simple )
				CalcCardinality();
			else
				ResetCardinality();
		}

		protected void CalcLeftTypeInternal()
		{
			// In a WHERE link the left side is outer when a column inside the owner carries the
			// OuterJoin flag. Failing that, it is outer when the topmost operator has one of two
			// specific names and the matching operand references only the left data source. In a
			// join-constraint link it follows the owner's join kind.
			switch ( Place )
			{
				case LinkPlace.Where:
					LinkSideType dbType = LinkSideType.Inner;
					ArrayList datasources = new ArrayList();
					try
					{
						// Despite its name, this list is filled with columns, not data sources.
						_linkExpr.GetReferencedColumnsRecursive( datasources );

						for ( int i = 0; i < datasources.Count; ++i )
						{
							SQLObjectColumn column = (SQLObjectColumn)datasources[ i ];
							if ( column.Datasource != null && column.Datasource.Data != null && DatasourceOwner.ContainsDatasource( (DataSourceBase)column.Datasource.Data, true ) && column.OuterJoin )
							{
								dbType = LinkSideType.Outer;
								break;
							}
						}

						if ( dbType == LinkSideType.Inner )
						{
							SQLExpressionOperatorBinary lastBinOper = Helpers.ExpressionGetTompostBinaryOperator( _linkExpr );
							if ( lastBinOper != null )
							{
								datasources.Clear();

								if ( lastBinOper.OperatorObj != null && lastBinOper.OperatorObj.OperatorName == ResourceStrings.Resolve( "", 60997 ) )
								{
									// Left Outer Join
									if ( lastBinOper.LExpression != null )
									{
										lastBinOper.LExpression.GetReferencedDatasourcesRecursive( datasources );

										if ( datasources.Count == 1 )
										{
											// A single referenced from-source must be the left
											// side's own from-source for the side to count as
											// outer, so LeftDatasource must be set here.
											if ( datasources[ 0 ] == LeftDatasource.FromSource )
												dbType = LinkSideType.Outer;
										}
									}
								}
								else if ( lastBinOper.OperatorObj != null && lastBinOper.OperatorObj.OperatorName == ResourceStrings.Resolve( "", 59393 ) )
								{
									// Right Outer Join
									if ( lastBinOper.RExpression != null )
									{
										lastBinOper.RExpression.GetReferencedDatasourcesRecursive( datasources );

										if ( datasources.Count == 1 )
										{
											if ( datasources[ 0 ] == LeftDatasource.FromSource )
												dbType = LinkSideType.Outer;
										}
									}
								}
							}
						}
					}
					finally
					{
						datasources.Clear();
					}

					leftType = dbType;

					break;
				case LinkPlace.JoinConstraint:
					if ( DatasourceOwner.FromSource.JoinKind != null )
					{
						// A missing join kind on the owner's from-source means an inner left side.
						leftType = DatasourceOwner.FromSource.JoinKind.IsLeftOuter() ? LinkSideType.Outer : LinkSideType.Inner;
					}
					else
						leftType = LinkSideType.Inner;
					break;
			}
		}

		protected void CalcRightTypeInternal()
		{
			// Mirror of CalcLeftTypeInternal. Columns outside the owner with the OuterJoin flag
			// make the right side outer, operand checks compare against RightDatasource, and join
			// constraints use IsRightOuter.
			switch ( Place )
			{
				case LinkPlace.Where:
					LinkSideType dbType = LinkSideType.Inner;
					ArrayList datasources = new ArrayList();
					try
					{
						_linkExpr.GetReferencedColumnsRecursive( datasources );

						for ( int i = 0; i < datasources.Count; ++i )
						{
							SQLObjectColumn column = (SQLObjectColumn)datasources[ i ];
							if ( column.Datasource != null && column.Datasource.Data != null && !DatasourceOwner.ContainsDatasource( (DataSourceBase)column.Datasource.Data, true ) && column.OuterJoin )
							{
								dbType = LinkSideType.Outer;
								break;
							}
						}

						if ( dbType == LinkSideType.Inner )
						{
							SQLExpressionOperatorBinary lastBinOper = Helpers.ExpressionGetTompostBinaryOperator( _linkExpr );
							if ( lastBinOper != null )
							{
								datasources.Clear();

								if ( lastBinOper.OperatorObj != null && lastBinOper.OperatorObj.OperatorName == ResourceStrings.Resolve( "", 60997 ) )
								{
									// Left Outer Join
									if ( lastBinOper.LExpression != null )
									{
										lastBinOper.LExpression.GetReferencedDatasourcesRecursive( datasources );

										if ( datasources.Count == 1 )
										{
											if ( datasources[ 0 ] == RightDatasource.FromSource )
												dbType = LinkSideType.Outer;
										}
									}
								}
								else if ( lastBinOper.OperatorObj != null && lastBinOper.OperatorObj.OperatorName == ResourceStrings.Resolve( "", 59393 ) )
								{
									// Right Outer Join
									if ( lastBinOper.RExpression != null )
									{
										lastBinOper.RExpression.GetReferencedDatasourcesRecursive( datasources );

										if ( datasources.Count == 1 )
										{
											if ( datasources[ 0 ] == RightDatasource.FromSource )
												dbType = LinkSideType.Outer;
										}
									}
								}
							}
						}
					}
					finally
					{
						datasources.Clear();
					}

					rightType = dbType;

					break;
				case LinkPlace.JoinConstraint:
					if ( DatasourceOwner.FromSource.JoinKind != null )
					{
						rightType = DatasourceOwner.FromSource.JoinKind.IsRightOuter() ? LinkSideType.Outer : LinkSideType.Inner;
					}
					else
						rightType = LinkSideType.Inner;
					break;
			}
		}

		protected void SetWhereLinkTypeTransactSQL( LinkSideType linkType, DataSource datasource )
		{
			ArrayList colDataSources = new ArrayList();

			// находим "крайний" бинарный оператор в выражении (в смысле дерева разбора выражения)
			SQLExpressionOperatorBinary sqlBinOper = Helpers.ExpressionGetTompostBinaryOperator( _linkExpr );

			// Without a topmost binary operator or a left operand, nothing in the expression is
			// changed.
			if ( sqlBinOper == null || sqlBinOper.LExpression == null )
				return;

			// проверяем, есть ли в левой части источник колонки
			colDataSources.Clear();
			sqlBinOper.LExpression.GetReferencedDatasourcesRecursive( colDataSources );
			// The data source is matched through its from-source, since operands reference
			// from-sources rather than DataSource objects.
			bool haveLeftDS = ( colDataSources.IndexOf( datasource.FromSource ) != -1 );

			if ( haveLeftDS )
			{
				// избавляемся от звездочек у этого оператора
				if ( linkType == LinkSideType.Inner )
				{
					// A leading '*' marks the left operand's side. For an inner side it is
					// stripped, so '*=' becomes '='. For an outer side it is added, so '=' becomes
					// '*='.
					if ( sqlBinOper.OperatorObj != null && sqlBinOper.OperatorObj.OperatorName.Length > 0 && ( sqlBinOper.OperatorObj.OperatorName[ 0 ] == '*' ) )
						sqlBinOper.OperatorObj.OperatorName = sqlBinOper.OperatorObj.OperatorName.Substring( 1, sqlBinOper.OperatorObj.OperatorName.Length - 1 );
				}
				// имеем дело с аутер-джойном, навешиваем звездочку
				else if ( sqlBinOper.OperatorObj != null && sqlBinOper.OperatorObj.OperatorName.Length > 0 && ( sqlBinOper.OperatorObj.OperatorName[ 0 ] != '*' ) )
					sqlBinOper.OperatorObj.OperatorName = '*' + sqlBinOper.OperatorObj.OperatorName;
			}

			// проверяем правую часть (аналогично левой)
			colDataSources.Clear();
			// The same data source can appear in both operands, in which case both ends of the
			// operator name are edited.
			sqlBinOper.RExpression.GetReferencedDatasourcesRecursive( colDataSources );
			bool haveRightDS = ( colDataSources.IndexOf( datasource.FromSource ) != -1 );

			if ( !haveRightDS )
				return;

			// избавляемся от звездочек у этого оператора
			if ( linkType == LinkSideType.Inner )
			{
				// A trailing '*' marks the right operand's side, so '*=' with an outer right side
				// becomes '*=*', and stripping it for an inner side turns '=*' into '='.
				if ( ( sqlBinOper.OperatorObj != null ) && ( sqlBinOper.OperatorObj.OperatorName.Length > 0 ) && ( sqlBinOper.OperatorObj.OperatorName[ sqlBinOper.OperatorObj.OperatorName.Length - 1 ] == '*' ) )
					sqlBinOper.OperatorObj.OperatorName = sqlBinOper.OperatorObj.OperatorName.Substring( 0, sqlBinOper.OperatorObj.OperatorName.Length - 1 );
				return;
			}

			// имеем дело с аутер-джойном, навешиваем звездочку
			if ( sqlBinOper.OperatorObj != null && sqlBinOper.OperatorObj.OperatorName.Length > 0 && ( sqlBinOper.OperatorObj.OperatorName[ sqlBinOper.OperatorObj.OperatorName.Length - 1 ] != '*' ) )
				sqlBinOper.OperatorObj.OperatorName = sqlBinOper.OperatorObj.OperatorName + '*';
		}

		/// <summary>
		/// Swaps the data source, type, cardinality and field of the two sides; the expression
		/// itself is left unchanged. With left A, right B and owner B, the owner becomes A, which
		/// is now on the right, so the owner stays on the right side. An owner on neither side
		/// becomes the old right source, which is now on the left.
		/// </summary>
		internal void SwapSides()
		{
			DataSource datasource = rightDatasource;
			LinkSideType linkSideType = rightType;
			LinkCardinality linkCardinality = _rightCardinality;
			SQLQualifiedName sqlQualifiedName = _rightField;

			if ( datasourceOwner == rightDatasource )
				datasourceOwner = leftDatasource;
			else
				datasourceOwner = rightDatasource;

			rightDatasource = leftDatasource;
			rightType = leftType;
			_rightCardinality = _leftCardinality;
			_rightField = _leftField;

			leftDatasource = datasource;
			leftType = linkSideType;
			_leftCardinality = linkCardinality;
			_leftField = sqlQualifiedName;

			if ( ControlsCreated )
				LinkControl.ReAlign();
		}

		internal void ReplaceDatasourceReference( DataSourceBase oldDS, DatasourceGroup newDS )
		{
			// oldDS is replaced in place by the group. If the group is already listed, oldDS is
			// removed instead, so the list never holds the group twice.
			int i = referencedDatasources.IndexOf( oldDS );
			if ( i != -1 )
			{
				int j = referencedDatasources.IndexOf( newDS );
				if ( j == -1 )
					referencedDatasources[ i ] = newDS;
				else
					referencedDatasources.RemoveAt( i );
			}

			if ( datasourceOwner == oldDS )
				datasourceOwner = newDS;
		}

		protected override bool NotifyDatasourceDestroyingInternal( DataSource datasource )
		{
			// Returns true when the link depends on the data source. That is the case when the
			// expression references it, when it owns a non-simple link, or when the group has
			// exactly two members and it is one of them.
			int i = linkedSources.IndexOf( datasource );

			if ( i != -1 )
				return true;

			if ( !Simple && datasourceOwner == datasource )
				return true;

			if ( DatasourceGroup.Count == 2 )
				return DatasourceGroup.IndexOf( datasource ) != -1;
			return false;
		}

		protected override void NotifyDatasourceReplacedInternal( DataSource datasourceFrom, DataSource datasourceTo )
		{
			// Every stored reference is redirected: both lists, the from-sources inside the
			// expression tree, both sides and the owner. The link must have an expression, since
			// the tree is always rewritten.
			int i = linkedSources.IndexOf( datasourceFrom );
			if ( i != -1 )
				linkedSources[ i ] = datasourceTo;

			i = referencedDatasources.IndexOf( datasourceFrom );
			if ( i != -1 )
				referencedDatasources[ i ] = datasourceTo;

			_linkExpr.ReplaceReferencesToDatasourceRecursive( datasourceFrom.FromSource, datasourceTo.FromSource );

			if ( leftDatasource == datasourceFrom )
				leftDatasource = datasourceTo;

			if ( rightDatasource == datasourceFrom )
				rightDatasource = datasourceTo;

			if ( datasourceOwner == datasourceFrom )
				datasourceOwner = datasourceTo;
		}

		/// <summary>
		/// Set link join type.
		/// </summary>
		/// <param name="joinKindClass">Class of join kind.</param>
		public void SetJoinKindClass( Type joinKindClass )
		{
			// A WHERE link has no join clause, so only a simple one is changed, by editing its own
			// expression. A non-simple WHERE link is left as it is. A join-constraint link hands
			// the class to the owner and does not update leftType or rightType here.
			switch ( Place )
			{
				case LinkPlace.Where:
					if ( Simple )
					{
						// The join-kind instance is created only to ask IsLeftOuter and
						// IsRightOuter; the finally block disposes it.
						SQLJoinKind linkJoinType = (SQLJoinKind)Activator.CreateInstance( joinKindClass, new object[] { SQLContext } );
						try
						{
							// Oracle Native Join Type
							if ( SQLContext.SyntaxProvider.IsSupportOracleJoins() )
							{
								// In Oracle-join mode the outer side's partner gets the OuterJoin
								// flag. A left join sets left Outer and right Inner and flags the
								// right data source's columns. Full outer requires both sides to
								// support outer joins.
								if ( linkJoinType.IsLeftOuter() && LeftTypeSupportOuter() )
								{
									if ( linkJoinType.IsRightOuter() && RightTypeSupportOuter() )
									{
										leftType = LinkSideType.Outer;
										rightType = LinkSideType.Outer;

										SetOraclePlusForDatasource( leftDatasource, true );
										SetOraclePlusForDatasource( rightDatasource, true );
									}
									else
									{
										leftType = LinkSideType.Outer;
										rightType = LinkSideType.Inner;

										SetOraclePlusForDatasource( leftDatasource, false );
										SetOraclePlusForDatasource( rightDatasource, true );
									}
								}
								else if ( linkJoinType.IsRightOuter() && RightTypeSupportOuter() )
								{
									leftType = LinkSideType.Inner;
									rightType = LinkSideType.Outer;

									SetOraclePlusForDatasource( leftDatasource, true );
									SetOraclePlusForDatasource( rightDatasource, false );
								}
								else
								{
									leftType = LinkSideType.Inner;
									rightType = LinkSideType.Inner;

									SetOraclePlusForDatasource( leftDatasource, false );
									SetOraclePlusForDatasource( rightDatasource, false );
								}
							}
							// Transact SQL Join Type
							else if ( SQLContext.SyntaxProvider.IsSupportTransactSQLJoins() )
							{
								// In Transact-SQL mode each side is decided independently, and the
								// '*' marks on the operator are edited for that side's data
								// source.
								if ( linkJoinType.IsLeftOuter() && LeftTypeSupportOuter() )
								{
									leftType = LinkSideType.Outer;
									SetWhereLinkTypeTransactSQL( LinkSideType.Outer, leftDatasource );
								}
								else
								{
									leftType = LinkSideType.Inner;
									SetWhereLinkTypeTransactSQL( LinkSideType.Inner, leftDatasource );
								}

								if ( linkJoinType.IsRightOuter() && RightTypeSupportOuter() )
								{
									rightType = LinkSideType.Outer;
									SetWhereLinkTypeTransactSQL( LinkSideType.Outer, rightDatasource );
								}
								else
								{
									rightType = LinkSideType.Inner;
									SetWhereLinkTypeTransactSQL( LinkSideType.Inner, rightDatasource );
								}
							}
							else
							{
								// Syntax without either native outer-join form forces both sides
								// inner and removes every '*' mark and every OuterJoin flag.
								leftType = LinkSideType.Inner;
								rightType = LinkSideType.Inner;

								SetWhereLinkTypeTransactSQL( LinkSideType.Inner, leftDatasource );
								SetWhereLinkTypeTransactSQL( LinkSideType.Inner, rightDatasource );

								SetOraclePlusForDatasource( leftDatasource, false );
								SetOraclePlusForDatasource( rightDatasource, false );
							}
						}
						finally
						{
							linkJoinType.Dispose();
						}
					}
					break;

				case LinkPlace.JoinConstraint:
					DatasourceOwner.JoinKindClass = joinKindClass;
					break;
			}
		}

		private DataSource GetLowLevelDatasourceFromGroup( DataSourceBase dsg )
		{
			// Descends through the first member of each nested group until it reaches a non-group.
			// G(G2(C, D), E) yields C, and an empty group yields null.
			while ( dsg != null && dsg is DatasourceGroup )
			{
				if ( ( (DatasourceGroup)dsg ).Count > 0 )
					dsg = ( (DatasourceGroup)dsg )[ 0 ];
				else
					dsg = null;
			}
			return (DataSource)dsg;
		}

		private DataSource GetLeftDatasourceForSmartLink()
		{
			// Picks the referenced entry other than the owner that has the highest index in the
			// group. If no such entry exists, it takes the member just before the owner. The
			// result is then reduced to a leaf data source. With group [A, B, G, E], references
			// [E, A, G] and owner E, index 2 is chosen, so the first leaf of G is returned.
			int midIndex = -1;
			for ( int i = referencedDatasources.Count - 1; i >= 0; i-- )
			{
				DataSourceBase dsb = (DataSourceBase)referencedDatasources[ i ];

				if ( dsb == DatasourceOwner )
					continue;

				int tmpIndex = _datasourceGroup.IndexOf( dsb );
				if ( tmpIndex > midIndex )
					midIndex = tmpIndex;
			}

			DataSourceBase dsbs;
			if ( midIndex >= 0 )
				dsbs = _datasourceGroup[ midIndex ];
			else if ( DatasourceOwner != null )
				dsbs = _datasourceGroup[ _datasourceGroup.IndexOf( DatasourceOwner ) - 1 ];
			else
				dsbs = null;

			if ( dsbs != null )
				return GetLowLevelDatasourceFromGroup( dsbs );
			else
				return null;
		}

		private DataSource GetRightDatasourceForSmartLink()
		{
			return GetLowLevelDatasourceFromGroup( DatasourceOwner );
		}

		internal void RefreshDatasources()
		{
			// Simple links keep the sides chosen from their columns; only non-simple links are
			// re-derived from the group order.
			if ( !Simple )
			{
				SetLeftDS( GetLeftDatasourceForSmartLink() );
				SetRightDS( GetRightDatasourceForSmartLink() );
			}
		}

		private void SetLeftDS( DataSource value )
		{
			if ( leftDatasource != value )
				leftDatasource = value;
		}

		private void SetRightDS( DataSource value )
		{
			if ( rightDatasource != value )
				rightDatasource = value;
		}

		private void SetJoinType( LinkSideType value )
		{

			// Combines the requested left side with the current right side. Inner with Inner gives
			// inner, Outer with Inner gives left, Inner with Outer gives right, and Outer with
			// Outer gives full.
			switch ( RightType )
			{
				case LinkSideType.Inner:
					SetJoinKindClass( value == LinkSideType.Inner ? typeof( SQLJoinKindInner ) : typeof( SQLJoinKindLeft ) );
					break;
				case LinkSideType.Outer:
					SetJoinKindClass( value == LinkSideType.Inner ? typeof( SQLJoinKindRight ) : typeof( SQLJoinKindFull ) );
					break;
			}
		}

		private void SetJoinType2( LinkSideType value )
		{

			// Mirror of SetJoinType with the sides swapped: the requested right side is combined
			// with the current left side.
			switch ( LeftType )
			{
				case LinkSideType.Inner:
					SetJoinKindClass( value == LinkSideType.Inner ? typeof( SQLJoinKindInner ) : typeof( SQLJoinKindRight ) );
					break;
				case LinkSideType.Outer:
					SetJoinKindClass( value == LinkSideType.Inner ? typeof( SQLJoinKindLeft ) : typeof( SQLJoinKindFull ) );
					break;
			}
		}

		protected void ResetCardinality()
		{
			_leftCardinality = LinkCardinality.Unknown;
			_rightCardinality = LinkCardinality.Unknown;
		}

		protected void SetOraclePlusForDatasource( DataSource datasource, bool setPlus )
		{
			ArrayList columns = new ArrayList();
			// Sets the flag on every column in the expression whose from-source data is this data
			// source and leaves all other columns unchanged.
			_linkExpr.GetReferencedColumnsRecursive( columns );
			for ( int i = 0; i < columns.Count; i++ )
			{
				SQLObjectColumn column = (SQLObjectColumn)columns[ i ];
				if ( datasource == column.Datasource.Data )
					column.OuterJoin = setPlus;
			}
		}

		/// <summary>
		/// Returns a flag indicating whether current query syntax provider supports outer joins.
		/// </summary>
		/// <returns>True if support, False - otherwise.</returns>
		public bool IsSupportOuterJoins()
		{
			// ANSI or Oracle-style syntax always allows outer joins. Transact-SQL allows them only
			// when the topmost operator's name is one of three specific resource names. Any other
			// syntax gives false.
			if ( SQLContext.SyntaxProvider.IsSupportANSIJoins() )
				return true;

			if ( SQLContext.SyntaxProvider.IsSupportOracleJoins() )
				return true;

			if ( SQLContext.SyntaxProvider.IsSupportTransactSQLJoins() )
			{
				SQLExpressionOperatorBinary posLastBinaryOp = Helpers.ExpressionGetTompostBinaryOperator( _linkExpr );

				if ( posLastBinaryOp != null && posLastBinaryOp.OperatorObj != null && ( posLastBinaryOp.OperatorObj.OperatorName == ResourceStrings.Resolve( "", 59121 ) || posLastBinaryOp.OperatorObj.OperatorName == ResourceStrings.Resolve( "", 60997 ) || posLastBinaryOp.OperatorObj.OperatorName == ResourceStrings.Resolve( "", 59393 ) ) )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Gets flag indicating whether left site supports Outer type of join.
		/// </summary>
		/// <returns>True if supported otherwise False.</returns>
		public bool LeftTypeSupportOuter()
		{
			// Both sides use the same check, so the left and right answers are always equal.
			return IsSupportOuterJoins();
		}

		/// <summary>
		/// Gets flag indicating whether right site supports Outer type of join.
		/// </summary>
		/// <returns>True if supported otherwise False.</returns>
		public bool RightTypeSupportOuter()
		{
			return IsSupportOuterJoins();
		}

		internal override void RemoveEvent( object sender, EventArgs e )
		{
			// Handlers of OnLinkDeleting receive doDelete as false. Setting it to true skips the
			// base removal of the link.
			bool doDelete = false;
			QueryBuilder.OnLinkDeleting( DatasourceGroup.Query, this, ref doDelete );
			if ( doDelete )
				return;

			base.RemoveEvent( sender, e );
		}
	}
}
