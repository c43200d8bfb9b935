using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.Data;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a proxy between the sub-query's root node of AST tree and its visual representation.
	/// </summary>
	public class SubSelectStatementProxy : SQLSubSelectStatementProxy
	{
		#region Fields
		private SubQuery _subQuery;
		private ControlOwner _owner;
		internal AstNode astNode;
		#endregion Fields
		#region Properties
		/// <summary>
		/// Gets the visual element which represents the current sub-query.
		/// </summary>
		public SubQuery SubQuery { get { return _subQuery; } }
		/// <summary>
		/// Gets <see cref="ControlOwner"/> which holds this sub-query
		/// </summary>
		public ControlOwner Owner { get { return _owner; } }
		#endregion Properties

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SubSelectStatementProxy"/> class.
		/// </summary>
		/// <param name="sqlContext"></param>
		/// <param name="param"></param>
		/// <param name="subQueryParent">Sub-query's root node parent.</param>
		/// <param name="subQuery">Sub-query's root node.</param>
		public SubSelectStatementProxy(BaseSQLContext sqlContext, object param, AstNodeBase subQueryParent, SQLSubSelectStatement subQuery)
			: base(sqlContext, param, subQueryParent, subQuery)
		{
			BuilderContext settings = (BuilderContext)param;
			_owner = settings.Owner;
			Owner.RegisterSubQueryProxy(this);
			astNode = settings.RootNode;
			_subQuery = new SubQuery(_owner, settings.QueryBuilder);
			if (subQueryParent is SQLWithClauseItem)
			{
				_subQuery.cteItem = (SQLWithClauseItem)subQueryParent;
				((SQLWithClauseItem)subQueryParent).SubQuery = this;
			}
			else if ((subQueryParent is SQLFromQuery) && (_owner != null) && (_owner is DataSourceQuery))
			{
				_subQuery.derivedTableSource = (DataSourceQuery)_owner;
			}
			else if ((subQueryParent is SQLExpressionSelect) && (_owner != null) && (_owner is QueryColumnListItem))
			{
				_subQuery.columnListItem = (QueryColumnListItem)_owner;
			}
			else
				_subQuery.cteItem = null;

			using (new UpdateRegion(_subQuery))
			{
				_subQuery.Updated += SubQueryUpdatedHandler;
				_subQuery.LoadFromAST(subQuery);

				if (_owner.ControlsCreated && _subQuery.CanCreateControls())
					_subQuery.CreateControls();
			}

		}
		#endregion Constructors
		#region Methods
		/// <summary>
		/// Assembles AST-subtree from its visual representation <see cref="SubSelectStatementProxy.SubQuery"/>
		/// </summary>
		/// <param name="sqlContext">The database engine specific SQL context.</param>
		/// <returns>Root node of AST-tree for the sub-query. </returns>
		public override SQLSubSelectStatement GenerateASTTree(BaseSQLContext sqlContext)
		{
			return (SQLSubSelectStatement)_subQuery.ResultAST;
		}


		/// <summary>
		/// SubQueryUpdated event handler for <see cref="SubQuery.Updated"/> event.
		/// Updates SubQuery.Metadata.
		/// </summary>
		/// <param name="sender">Event source object: <see cref="SubQuery"/></param>
		/// <param name="e">Event parameters.</param>
		private void SubQueryUpdatedHandler(Object sender, EventArgs e)
		{
			ArrayList metadataObjects = new ArrayList();
			ArrayList objectAliases = new ArrayList();
			if ((SubQuery.IsDisposing))
				return ;
			if (SubQuery.Metadata != null)
			{
				using (SubQuery.Metadata.GetUpdateRegion())
				{
					SubQuery.Metadata.Clear();

					SQLSubSelectStatement tempAST=(SQLSubSelectStatement)SubQuery.ResultAST;
					try 
					{
						tempAST.RestoreColumnPrefixRecursive(true);
						Owner.GatherPrepareAndFixupContext(metadataObjects, objectAliases, false);
						tempAST.PrepareAndFixupRecursive(metadataObjects, objectAliases, true);
						SQLSubQuerySelectExpression firstSubQuery=tempAST.FirstUnionSubQuery();
						if (firstSubQuery!=null)
							SubQuery.Metadata.Assign(firstSubQuery.Metadata);
					} 
					finally
					{
						tempAST.Dispose();
					}

					SubQuery.FreeResultAST();
				}
			}
		}

		/// <summary>
		/// Gets the leftmost SELECT statement of the current query expression.
		/// </summary>
		public override SQLSubQuerySelectExpression FirstUnionSubQuery()
		{
			return SubQuery.FirstSelect().ResultQueryAST;
		}

		/// <summary>
	    /// Releases all resources used by this object.
	    /// </summary>
		public override void Dispose()
		{
			_subQuery.Updated -= SubQueryUpdatedHandler;
			Owner.UnregisterSubQueryProxy(this);
			Helpers.Free(ref _subQuery);
			base.Dispose();
		}
		#endregion Methods

	}




	/// <summary>
	/// Represents a column which appears in the query statement.
	/// </summary>
	public class StatisticsField : IDisposable
	{
		#region Fields
		private readonly SQLQualifiedName _fieldName;
		private readonly SQLQualifiedName _objectName;
		private SQLQualifiedName _fullName;
		private readonly bool _selected;
		private readonly MetadataField _metadataField;
		private readonly MetadataObject _metadataObject;
		private bool _isFromQuery;
		private bool _isFromVirtual;
		#endregion Fields
		#region Properties

		/// <summary>
		/// Gets metadata object to which this column refers.
		/// </summary>
		public MetadataObject MetadataObject { get { return _metadataObject; } }

		/// <summary>
		/// Gets metadata field to which this column refers.
		/// </summary>
		public MetadataField MetadataField { get { return _metadataField; } }

		/// <summary>
		/// Gets column name.
		/// </summary>
		public SQLQualifiedName FieldName { get { return _fieldName; } }

		/// <summary>
		/// Gets the name of the database object to which this column belongs.
		/// </summary>
		public SQLQualifiedName ObjectName { get { return _objectName; } }

		/// <summary>
		/// Gets qualified column name.
		/// </summary>
		public SQLQualifiedName FullName { get { return GetFullName(); } }

		/// <summary>
		/// Gets a value indicating whether the current column selected in the query result.
		/// </summary>
		public bool Selected { get { return _selected; } }

		/// <summary>
		/// Gets the column data type type.
		/// </summary>
		public DbType FieldType { get { return GetFieldType(); } }

		/// <summary>
		/// Gets or sets a value indicating whether the current column belongs to <see cref="MetadataStructure.Datasources"/> collection.
		/// </summary>
		public bool IsFromQuery { get { return _isFromQuery; } set { _isFromQuery = value; } }

		/// <summary>
		/// Gets or sets a value indicating whether the current column belongs to <see cref="MetadataStructure.VirtualDatasources"/> collection.
		/// </summary>
		public bool IsFromVirtual { get { return _isFromVirtual; } set { _isFromVirtual = value; } }
		#endregion Properties

		#region Constructors

		public StatisticsField(BaseSQLContext sqlContext, MetadataField metadataField, SQLQualifiedName fieldName, MetadataObject metadataObject, SQLQualifiedName objectName, bool selected)
		{
			_metadataField = metadataField;
			_metadataObject = metadataObject;
			_fieldName = new SQLQualifiedName(sqlContext);
			_fieldName.Assign(fieldName);
			_objectName = new SQLQualifiedName(sqlContext);
			_objectName.Assign(objectName);
			_selected = selected;
		}
		#endregion Constructors

		#region Methods
	
		/// <summary>
		/// Free owned inner objects.
		/// </summary>     
		public void Dispose()
		{
			_fieldName.Dispose();
			_objectName.Dispose();
			if (_fullName != null)
				_fullName.Dispose();
		}

	
		private DbType GetFieldType()
		{
			if (_metadataField == null)
				return DbType.Object;
			else
				return _metadataField.FieldType;
		}

		private SQLQualifiedName GetFullName()
		{
			lock (this)
			{
				if (_fullName == null)
				{
					_fullName = _fieldName.Clone(_fieldName.SQLContext);
					for (int i = 0; i < _objectName.Count; i++)
						_fullName.Add(_objectName[i].Clone(_objectName.SQLContext));
				}
			}
			return _fullName;
		}
		#endregion Methods
	}

	/// <summary>
	/// Represents a list of columns which appears in the query statement.
	/// </summary>
	public class StatisticsFieldList : StatisticsBase, IEnumerable<StatisticsField>
	{
		#region Fields
		private readonly List<StatisticsField> _fields = new List<StatisticsField>();
		#endregion Fields
		#region Properties

		/// <summary>
		/// Gets a number of columns contained by list.
		/// </summary>
		public int Count { get { return GetCount(); } }

		/// <summary>
		/// Gets the column information of the database object used by query.
		/// </summary>
		public StatisticsField this[int index] { get { return GetItem(index); } }
		#endregion Properties

		#region Constructors

		/// <summary>
		/// Creates new instance of <see cref="StatisticsFieldList"/>
		/// </summary>
		/// <param name="queryPart"><see cref="CyviNix.SyveVio.ControlOwner"/> that owns all items in this list.</param>
		public StatisticsFieldList(ControlOwner queryPart)
			: base(queryPart)
		{
		}
		#endregion Constructors
		#region Methods
	/// <summary>
	/// Releases all resources used by this object.
	/// </summary>     
		public override void Dispose()
		{
			ClearFields();
		}
	
		#region Private
	    #region Property wrappers

		private int GetCount()
		{
			EnsureStatisticsLoaded();
			return _fields.Count;
		}

		private StatisticsField GetItem(int index)
		{
			EnsureStatisticsLoaded();
			return _fields[index];
		}
		#endregion Property wrappers

		private void FillFieldsList(IEnumerable<SQLObjectColumn> columns, bool isFromQuery, bool isFromVirtual, HashSet<SQLObjectColumn> resultFields)
		{
			BaseSQLContext sqlContext = QueryPart.SQLContext;
			foreach (SQLObjectColumn column in columns)
			{
				SQLFromSource datasource = column.Datasource;
				if (datasource != null)
				{
					MetadataObject metadataObject = datasource.MetadataObject;
					MetadataField metadataField = metadataObject != null ? metadataObject.FindItem<MetadataField>(column) : null;
					SQLQualifiedName objectName = null;
					SQLFromObject fromObject = datasource as SQLFromObject;
					if ((fromObject != null) && (fromObject.CTEObject == null))
						objectName = fromObject.Name;

					SQLFromFunction fromFunction = datasource as SQLFromFunction;
					if (fromFunction != null)
						objectName = fromFunction.Name;

					if (!SQLQualifiedName.IsNullOrEmpty(objectName))
					{
						StatisticsField statisticsField = Find(metadataObject, objectName, metadataField, column);
						if (statisticsField == null)
						{
							statisticsField = new StatisticsField(sqlContext, metadataField, column, metadataObject, objectName, resultFields.Contains(column));
							_fields.Add(statisticsField);
						}
						if (isFromQuery)
							statisticsField.IsFromQuery = true;
						if (isFromVirtual)
							statisticsField.IsFromVirtual = true;
					}
				}
			}
		}
	
		private void ClearFields()
		{
			foreach (StatisticsField field in _fields)
				field.Dispose();
			_fields.Clear();
		}
		#endregion Private

		#region Internal

		/// <summary>
		/// Loads statistics information to current collection.
		/// </summary>
		/// <param name="descriptor">Statistics description object.</param>
		internal void ReloadFromStatistics(AstStatistics descriptor)
		{
			ClearFields();

			HashSet<SQLObjectColumn> resultFields;
			if (!descriptor.SelectedColumns.TryGetValue(descriptor.RootNode, out resultFields))
				resultFields = new HashSet<SQLObjectColumn>();

			FillFieldsList(descriptor.UsedColumns[descriptor.RootNode], true, false, resultFields);

			if (!descriptor.SelectedVirtualColumns.TryGetValue(descriptor.RootNode, out resultFields))
				resultFields = new HashSet<SQLObjectColumn>();

			FillFieldsList(descriptor.UsedVirtualColumns[descriptor.RootNode], false, true, resultFields);

			SetStatisticsValid();
		}
		#endregion Internal
		#endregion Methods

		#region Implementation of IEnumerable
		/// <summary>
		/// Builds and returns the singleton enumerator (<see cref="IEnumerator"/>) object to iterate through the  <see cref="StatisticsFieldList"/> object.
		/// </summary>
		public IEnumerator<StatisticsField> GetEnumerator()
		{
			EnsureStatisticsLoaded();
			return _fields.GetEnumerator();
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion Implementation of IEnumerable

		#region Overrides of StatisticsBase
		/// <summary>
		/// Marks statistics as invalid and raise <see cref="StatisticsBase.StatisticsChanged"/> event if statistics is changed.
		/// </summary>     
		protected override void SetStatisticsInvalidInternal()
		{
			base.SetStatisticsInvalidInternal();
			ClearFields();
		}

		#endregion Overrides of StatisticsBase

		/// <summary>
		/// Searches a column among the current collection.
		/// </summary>
		/// <param name="metadataObject">A database object owning the desired column.</param>
		/// <param name="objectName">Name of the database object that owns the desired column.</param>
		/// <param name="fieldName">Name of the desired column.</param>
		/// <param name="field">Metadata information for the desired column.</param>
		/// return The column information. Null reference if the column was not found.
		public StatisticsField Find(MetadataObject metadataObject, SQLQualifiedName objectName, MetadataField field, SQLQualifiedName fieldName)
		{
			BaseSQLContext sqlContext = QueryPart.SQLContext;
			if (field != null)
			{
				foreach (StatisticsField iterator in _fields)
					if (iterator.MetadataField == field)
						return iterator;
			}
			else if (metadataObject != null)
			{
				foreach (StatisticsField iterator in _fields)
					if ((iterator.MetadataObject == metadataObject) && (iterator.MetadataField == null) && (sqlContext.IsQualifiedNamesEqual(iterator.FieldName, fieldName)))
						return iterator;
			}
			else
			{
				foreach (StatisticsField iterator in _fields)
					if ((iterator.MetadataObject == null) && (iterator.MetadataField == null) && (sqlContext.IsQualifiedNamesEqual(iterator.FieldName, fieldName)) && (sqlContext.IsQualifiedNamesEqual(iterator.ObjectName, objectName)))
						return iterator;
			}
			return null;
		}
	}

	/// <summary>
	/// Represents a statistics of database objects and their columns that used in query statement.
	/// </summary>
	/// <remarks>
	/// The statistics covers next aspects:
	/// <list type="number">
	/// <item>
	/// <term>What database objects and their columns used in query statement.</term>
	/// <term>What columns belongs to SELECT and WHERE query clauses.</term>
	/// </item>
	/// </list>
	/// </remarks>
	public class QueryStatistics : StatisticsBase
	{
		#region Fields
		private readonly StatisticsDatabaseObjectList _usedDatabaseObjects;
		private readonly StatisticsFieldList _usedDatabaseObjectFields;
		private readonly StatisticsOutputColumnList _outputColumns;
		#endregion Fields
		#region Properties

		/// <summary>
		/// Gets the list of database object used by query.
		/// </summary>
        public StatisticsDatabaseObjectList UsedDatabaseObjects { get { return _usedDatabaseObjects; } }

		/// <summary>
		/// Gets the list of fields of the database objects used by query.
		/// </summary>
		public StatisticsFieldList UsedDatabaseObjectFields { get { return _usedDatabaseObjectFields; } }

		/// <summary>
		/// Gets the list of columns selected by query.
		/// </summary>
		public StatisticsOutputColumnList OutputColumns { get { return _outputColumns; } }
		#endregion Properties

		#region Constructors

		/// <summary>
		/// Creates and initializes new instance <see cref="QueryStatistics"/> class.
		/// </summary>
		public QueryStatistics(ControlOwner queryPart)
			: base(queryPart)
		{
			_usedDatabaseObjects = new StatisticsDatabaseObjectList(queryPart);
			_usedDatabaseObjectFields = new StatisticsFieldList(queryPart);
			_outputColumns = new StatisticsOutputColumnList(queryPart);
		}
		#endregion Constructors
		#region Methods
	/// <summary>
	/// Releases all resources used by this object.
	/// </summary>     
		public override void Dispose()
		{
			_usedDatabaseObjects.Dispose();
			_usedDatabaseObjectFields.Dispose();
			_outputColumns.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// Marks statistics as invalid and raise <see cref="StatisticsBase.StatisticsChanged"/> event if statistics is changed.
		/// </summary>     
		protected override void SetStatisticsInvalidInternal()
		{
			_usedDatabaseObjects.InvalidateStatistics();
			_usedDatabaseObjectFields.InvalidateStatistics();
			_outputColumns.InvalidateStatistics();
		}

		/// <summary>
		/// Loads statistics information to current collection.
		/// </summary>
		/// <param name="stats">Statistics description object.</param>
		public void ReloadStatistics(AstStatistics stats)
		{
			_usedDatabaseObjects.ReloadFromStatistics(stats);
			_usedDatabaseObjectFields.ReloadFromStatistics(stats);
			_outputColumns.ReloadStatistics(stats.RootNode);
			SetStatisticsValid();
		}
		#endregion Methods
	}

	/// <summary>
	/// Represents a database object information (a table, a view, or a function) that used in query.
	/// </summary>
	public class StatisticsDatabaseObject : IDisposable
	{
		#region Fields
		private readonly SQLQualifiedName _objectName;
		private readonly MetadataObject _metadataObject;
		private readonly AstIdentifierList _aliases;
		private bool _isFromQuery;
		private bool _isFromVirtual;
		#endregion Fields

		#region Properties

		/// <summary>
		/// Gets the metadata description of the current database object.
		/// </summary>
		public MetadataObject MetadataObject { get { return _metadataObject; } }

		/// <summary>
		/// Gets the name of the current database object.
		/// </summary>
		public SQLQualifiedName ObjectName { get { return _objectName; } }

		/// <summary>
		/// Gets the collection of aliases assigned to current database object.
		/// </summary>
		public AstIdentifierList Aliases { get { return _aliases; } }

		/// <summary>
		/// Gets or sets a value indicating whether the current database object belongs to <see cref="MetadataStructure.Datasources"/> collection.
		/// </summary>
		public bool IsFromQuery { get { return _isFromQuery; } set { _isFromQuery = value; } }

		/// <summary>
		/// Gets or sets a value indicating whether the current database object belongs to <see cref="MetadataStructure.VirtualDatasources"/> collection.
		/// </summary>
		public bool IsFromVirtual { get { return _isFromVirtual; } set { _isFromVirtual = value; } }
		#endregion Properties

		#region Constructors

		public StatisticsDatabaseObject(BaseSQLContext sqlContext, MetadataObject metadataObject, SQLQualifiedName objectName)
		{
			_metadataObject = metadataObject;
			_objectName = new SQLQualifiedName(sqlContext);
			_objectName.Assign(objectName);
			_aliases = new AstIdentifierList(sqlContext);
		}
		#endregion Constructors
		#region Methods

		/// <summary>
	    /// Free owned inner objects.
	    /// </summary>     
		public void Dispose()
		{
			_objectName.Dispose();
			_aliases.Dispose();
		}
		#endregion Methods
	}

	/// <summary>
	/// Represents a list of database objects information (a tables, a views, or a functions) that used in query. 
	/// </summary>
	public class StatisticsDatabaseObjectList : StatisticsBase, IEnumerable<StatisticsDatabaseObject>
	{
		#region Fields
		private readonly List<StatisticsDatabaseObject> _databaseObjects = new List<StatisticsDatabaseObject>();
		#endregion Fields
		#region Properties

		/// <summary>
		/// Gets a number of database objects contained by list.
		/// </summary>
		public int Count { get { return GetCount(); } }

		/// <summary>
		/// Gets the information of the database objects used by query.
		/// </summary>
		public StatisticsDatabaseObject this[int index] { get { return GetItem(index); } }
		#endregion Properties

		#region Constructors

		/// <summary>
		/// Creates new instance of <see cref="StatisticsDatabaseObjectList"/>
		/// </summary>
		/// <param name="queryPart"><see cref="CyviNix.SyveVio.ControlOwner"/> that owns all items in this list.</param>
        public StatisticsDatabaseObjectList(ControlOwner queryPart)
			: base(queryPart)
		{
		}
		#endregion Constructors
		#region Methods
	/// <summary>
	/// Releases all resources used by this object.
	/// </summary>     
		public override void Dispose()
		{
			ClearItems();
		}
	
		#region Private
	    #region Property wrappers

		private int GetCount()
		{
			EnsureStatisticsLoaded();
			return _databaseObjects.Count;
		}

		private StatisticsDatabaseObject GetItem(int index)
		{
			EnsureStatisticsLoaded();
			return _databaseObjects[index];
		}
		#endregion Property wrappers

		private void FillDatabaseObjectsList(IEnumerable<SQLFromSource> sources, bool isFromQuery, bool isFromVirtual)
		{
			BaseSQLContext sqlContext = QueryPart.SQLContext;
			foreach (SQLFromSource datasource in sources)
			{
				MetadataObject metadataObject = datasource.MetadataObject;
				SQLQualifiedName objectName = null;
				SQLFromObject fromObject = datasource as SQLFromObject;
				if ((fromObject != null) && (fromObject.CTEObject == null))
					objectName = fromObject.Name;

				SQLFromFunction fromFunction = datasource as SQLFromFunction;
				if (fromFunction != null)
					objectName = fromFunction.Name;

				if (!SQLQualifiedName.IsNullOrEmpty(objectName))
				{
					StatisticsDatabaseObject statisticsObject = Find(metadataObject, objectName);
					if (statisticsObject == null)
					{
						statisticsObject = new StatisticsDatabaseObject(sqlContext, metadataObject, objectName);
						_databaseObjects.Add(statisticsObject);
					}
					if ((datasource.Alias != null) && (datasource.Alias.Alias != null))
						statisticsObject.Aliases.Add(datasource.Alias.Alias.Clone(sqlContext));

					if (isFromQuery)
						statisticsObject.IsFromQuery = true;

					if (isFromVirtual)
						statisticsObject.IsFromVirtual = true;

				}
			}
		}
		private void ClearItems()
		{
			foreach (StatisticsDatabaseObject iter in _databaseObjects)
				iter.Dispose();

			_databaseObjects.Clear();
		}
		#endregion Private
		#region Internal

		/// <summary>
		/// Loads statistics information to current collection.
		/// </summary>
		/// <param name="descriptor">Statistics description object.</param>
		internal void ReloadFromStatistics(AstStatistics descriptor)
		{
			ClearItems();
			FillDatabaseObjectsList(descriptor.UsedDatasources[descriptor.RootNode], true, false);
			FillDatabaseObjectsList(descriptor.UsedVirtualDatasources[descriptor.RootNode], false, true);
			SetStatisticsValid();
		}
		#endregion Internal

		#region Overrides of StatisticsBase

		/// <summary>
		/// Marks statistics as invalid and raise <see cref="StatisticsBase.StatisticsChanged"/> event if statistics is changed.
		/// </summary>     
		protected override void SetStatisticsInvalidInternal()
		{
			base.SetStatisticsInvalidInternal();

			ClearItems();
		}

		#endregion Overrides of StatisticsBase
		#endregion Methods

		#region Implementation of IEnumerable
		/// <summary>
		/// Builds and returns the singleton enumerator (<see cref="IEnumerator"/>) object to iterate through the <see cref="StatisticsDatabaseObjectList"/> object.
		/// </summary>
		public IEnumerator<StatisticsDatabaseObject> GetEnumerator()
		{
			EnsureStatisticsLoaded();
			return _databaseObjects.GetEnumerator();
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion Implementation of IEnumerable

		/// <summary>
		/// Searches a database object among the current collection.
		/// </summary>
		/// <param name="metadataObject">A database object owning the desired column.</param>
		/// <param name="objectName">Name of the database object that owns the desired column.</param>
		/// return The information of the database object. Null reference if the database object was not found.
		public StatisticsDatabaseObject Find(MetadataObject metadataObject, SQLQualifiedName objectName)
		{
			if (metadataObject != null)
			{
				foreach (StatisticsDatabaseObject iterator in _databaseObjects)
					if (iterator.MetadataObject == metadataObject)
						return iterator;
			}
			else
			{
				foreach (StatisticsDatabaseObject iterator in _databaseObjects)
					if (iterator.MetadataObject == null)
						if (objectName.SQLContext.IsQualifiedNamesEqual(iterator.ObjectName, objectName))
							return iterator;
			}
			return null;
		}
	}
}
