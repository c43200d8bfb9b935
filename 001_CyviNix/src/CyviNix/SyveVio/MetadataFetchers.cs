/*
 * Turns a record source into metadata through template-method fetchers. One class classifies
 * objects by comparing a fetched kind value with configured markers. A relations loader walks
 * records and attaches relations to tables already in a metadata container, and a schema loader
 * collects schema names. Two DataTable-backed fetchers supply databases and fields. The loaders
 * call Init, loop on NextRecord and read the current record through Calc/Get hooks that subclasses
 * override, then call Close. The DataTable fetchers keep a row cursor that starts at -1 and that
 * NextRecord advances, and they resolve column indexes in Init, with -1 meaning a column is not
 * used.
 */
using System;
using System.Data;
using System.Data.Design;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// This class determines the kind and system flag of metadata objects by comparing fetched values.
	/// </summary>
	public class BaseMetadataObjectsFetcherVariants : BaseMetadataObjectsFetcher
	{
		/// <summary>
		/// Markers compared with GetKind's result, one user and one system marker per kind;
		/// matching a system marker selects the class and, in CalcSystemFlag's last fallback, also
		/// marks the object as system.
		/// </summary>
		private object _TableType;
		private object _SystemTableType;
		private object _ViewType;
		private object _SystemViewType;
		private object _ProcedureType;
		private object _SystemProcedureType;
		private object _SynonymType;
		private object _SystemSynonymType;
		/// <summary>
		/// Compared with GetSystem and GetUser respectively in CalcSystemFlag; the user comparison
		/// is checked first and wins whenever GetUser is non-null.
		/// </summary>
		private object _SystemFieldValue;
		private object _UserFieldValue;

		public object TableType
		{
			get
			{
				return _TableType;
			}
			set
			{
				_TableType = value;
			}
		}
		public object SystemTableType
		{
			get
			{
				return _SystemTableType;
			}
			set
			{
				_SystemTableType = value;
			}
		}
		public object ViewType
		{
			get
			{
				return _ViewType;
			}
			set
			{
				_ViewType = value;
			}
		}
		public object SystemViewType
		{
			get
			{
				return _SystemViewType;
			}
			set
			{
				_SystemViewType = value;
			}
		}
		public object ProcedureType
		{
			get
			{
				return _ProcedureType;
			}
			set
			{
				_ProcedureType = value;
			}
		}
		public object SystemProcedureType
		{
			get
			{
				return _SystemProcedureType;
			}
			set
			{
				_SystemProcedureType = value;
			}
		}
		public object SynonymType
		{
			get
			{
				return _SynonymType;
			}
			set
			{
				_SynonymType = value;
			}
		}
		public object SystemSynonymType
		{
			get
			{
				return _SystemSynonymType;
			}
			set
			{
				_SystemSynonymType = value;
			}
		}
		public object SystemFieldValue
		{
			get
			{
				return _SystemFieldValue;
			}
			set
			{
				_SystemFieldValue = value;
			}
		}
		public object UserFieldValue
		{
			get
			{
				return _UserFieldValue;
			}
			set
			{
				_UserFieldValue = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BaseMetadataObjectsFetcherVariants"/> class.
		/// </summary>
		/// <param name="sqlContext">The context whose metadata container the fetchter will load the objects into.</param>
		public BaseMetadataObjectsFetcherVariants(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Hooks for the current record's raw kind, system and user values; the base returns null,
		/// which sends both Calc methods to their fallbacks.
		/// </summary>
		protected virtual object GetKind()
		{
			return null;
		}
		protected virtual object GetSystem()
		{
			return null;
		}
		protected virtual object GetUser()
		{
			return null;
		}
		/// <summary>
		/// Checks run in the order table, view, procedure, synonym, so if two markers hold like
		/// values the earlier kind wins. A null kind or one like no marker defers to the base.
		/// Example: with SystemTableType set to 'S' and GetKind returning a value like 'S', the
		/// result is MetadataTable.
		/// </summary>
		protected override Type CalcMetadataObjectClass()
		{
			object tmp = GetKind();
			if (tmp != null)
			{
				if (Helpers.IsValueLikeObject(tmp, TableType) || Helpers.IsValueLikeObject(tmp, SystemTableType))
					return typeof(MetadataTable);
				if (Helpers.IsValueLikeObject(tmp, ViewType) || Helpers.IsValueLikeObject(tmp, SystemViewType))
					return typeof(MetadataView);
				if (Helpers.IsValueLikeObject(tmp, ProcedureType) || Helpers.IsValueLikeObject(tmp, SystemProcedureType))
					return typeof(MetadataProcedure);
				if (Helpers.IsValueLikeObject(tmp, SynonymType) || Helpers.IsValueLikeObject(tmp, SystemSynonymType))
					return typeof(MetadataSynonym);
				return base.CalcMetadataObjectClass();
			}
			else
				return base.CalcMetadataObjectClass();
		}

		/// <summary>
		/// Sources are tried in priority order: the user value, then the system value, then the
		/// kind, then the base. Once one is non-null the rest are never consulted, so a record with
		/// a user value ignores its system value entirely.
		/// </summary>
		protected override bool CalcSystemFlag()
		{
			object tmp = GetUser();
			if (tmp != null)
			{
				// Inverted test: any non-null user value not like UserFieldValue counts as system,
				// not just one designated system value.
				return !Helpers.IsValueLikeObject(tmp, UserFieldValue);
			}
			else
			{
				tmp = GetSystem();
				if (tmp != null)
				{
					// Here only a value like SystemFieldValue counts as system; any other non-null
					// value gives false.
					return Helpers.IsValueLikeObject(tmp, SystemFieldValue);
				}
				else
				{
					// Kind fallback: only the four system markers give true, so a kind like
					// TableType yields false here.
					object kind = GetKind();
					if (kind != null)
					{
						return Helpers.IsValueLikeObject(kind, SystemTableType) ||
							Helpers.IsValueLikeObject(kind, SystemViewType) ||
							Helpers.IsValueLikeObject(kind, SystemProcedureType) ||
							Helpers.IsValueLikeObject(kind, SystemSynonymType);
					}
					else
						return base.CalcSystemFlag();
				}
			}
		}
	}

	/// <summary>
	/// This class provides capabilities for fetching relations information.
	/// </summary>
	public class BaseMetadataRelationsFetcher
	{
		/// <summary>
		/// Set once by the constructor; every parse, identifier buffer and syntax query in this
		/// class goes through it.
		/// </summary>
		private BaseSQLContext _SQLContext;
		private MetadataFilter _TacMetadataFilter;
		private MetadataContainer _MetadataContainer;
		private bool _TrimSpaces;
		/// <summary>
		/// Raw default name parts set by callers; they have no effect until InitDefault parses
		/// them.
		/// </summary>
		private string _DefaultPrimaryObjectName;
		private string _DefaultPrimaryObjectSchema;
		private string _DefaultPrimaryObjectDatabase;
		/// <summary>
		/// Parsed forms of the Default* strings, built by InitDefault and released near the end of
		/// LoadMetadata; null means no default for that part.
		/// </summary>
		private AstTokenIdentifier _DefaultPrimaryObjectName_Internal;
		private AstTokenIdentifier _DefaultPrimaryObjectSchema_Internal;
		private SQLQualifiedName _DefaultPrimaryObjectDatabase_Internal;
		private string _DefaultChildObjectName;
		private string _DefaultChildObjectSchema;
		private string _DefaultChildObjectDatabase;
		private AstTokenIdentifier _DefaultChildObjectName_Internal;
		private AstTokenIdentifier _DefaultChildObjectSchema_Internal;
		private SQLQualifiedName _DefaultChildObjectDatabase_Internal;

		public BaseSQLContext SQLContext
		{
			get
			{
				return _SQLContext;
			}
		}
		public MetadataFilter TacMetadataFilter
		{
			get
			{
				return _TacMetadataFilter;
			}
			set
			{
				_TacMetadataFilter = value;
			}
		}
		public MetadataContainer MetadataContainer
		{
			get
			{
				return _MetadataContainer;
			}
			set
			{
				_MetadataContainer = value;
			}
		}
		public bool TrimSpaces
		{
			get
			{
				return _TrimSpaces;
			}
			set
			{
				_TrimSpaces = value;
			}
		}
		public string DefaultPrimaryObjectName
		{
			get
			{
				return _DefaultPrimaryObjectName;
			}
			set
			{
				_DefaultPrimaryObjectName = value;
			}
		}
		public string DefaultPrimaryObjectSchema
		{
			get
			{
				return _DefaultPrimaryObjectSchema;
			}
			set
			{
				_DefaultPrimaryObjectSchema = value;
			}
		}
		public string DefaultPrimaryObjectDatabase
		{
			get
			{
				return _DefaultPrimaryObjectDatabase;
			}
			set
			{
				_DefaultPrimaryObjectDatabase = value;
			}
		}
		public string DefaultChildObjectName
		{
			get
			{
				return _DefaultChildObjectName;
			}
			set
			{
				_DefaultChildObjectName = value;
			}
		}
		public string DefaultChildObjectSchema
		{
			get
			{
				return _DefaultChildObjectSchema;
			}
			set
			{
				_DefaultChildObjectSchema = value;
			}
		}
		public string DefaultChildObjectDatabase
		{
			get
			{
				return _DefaultChildObjectDatabase;
			}
			set
			{
				_DefaultChildObjectDatabase = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the MetadataRelationsFetcher class.
		/// </summary>
		/// <param name="sqlContext">The context for fetching relations for.</param>
		public BaseMetadataRelationsFetcher(BaseSQLContext sqlContext)
		{
			_SQLContext = sqlContext;
		}

		/// <summary>
		/// Initializtion of record set.
		/// </summary>
		public virtual void Init()
		{
		}

		/// <summary>
		/// Parses each non-empty default, trimmed when TrimSpaces is set, quoting if needed; null
		/// or empty strings leave the matching internal field as it was. LoadMetadata does not call
		/// this, so it must run (for instance from an Init override) before the *Default methods
		/// can apply anything.
		/// </summary>
		protected virtual void InitDefault()
		{
			if (!String.IsNullOrEmpty(DefaultPrimaryObjectName))
				_DefaultPrimaryObjectName_Internal = SQLContext.ParseIdentifierQuoteIfNeed(TrimName(DefaultPrimaryObjectName));
			if (!String.IsNullOrEmpty(DefaultPrimaryObjectSchema))
				_DefaultPrimaryObjectSchema_Internal = SQLContext.ParseIdentifierQuoteIfNeed(TrimName(DefaultPrimaryObjectSchema));
			if (!String.IsNullOrEmpty(DefaultPrimaryObjectDatabase))
				_DefaultPrimaryObjectDatabase_Internal = SQLContext.ParseQualifiedNameQuoteIfNeed(TrimName(DefaultPrimaryObjectDatabase));
			if (!String.IsNullOrEmpty(DefaultChildObjectName))
				_DefaultChildObjectName_Internal = SQLContext.ParseIdentifierQuoteIfNeed(TrimName(DefaultChildObjectName));
			if (!String.IsNullOrEmpty(DefaultChildObjectSchema))
				_DefaultChildObjectSchema_Internal = SQLContext.ParseIdentifierQuoteIfNeed(TrimName(DefaultChildObjectSchema));
			if (!String.IsNullOrEmpty(DefaultChildObjectDatabase))
				_DefaultChildObjectDatabase_Internal = SQLContext.ParseQualifiedNameQuoteIfNeed(TrimName(DefaultChildObjectDatabase));
		}
		/// <summary>
		/// Finalization of record set.
		/// </summary>
		public virtual void Close()
		{
		}

		/// <summary>
		/// Fills the parent table's database, schema and name for the current record; the base
		/// leaves them cleared, so LoadMetadata skips the record because parentName stays empty.
		/// </summary>
		protected virtual void CalcPrimaryObjectName(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
		{
		}

		/// <summary>
		/// Copies each parsed default over its part, leaving parts without a default untouched.
		/// </summary>
		protected void CalcPrimaryObjectNameDefault(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
		{
			if (_DefaultPrimaryObjectName_Internal != null)
				name.Assign(_DefaultPrimaryObjectName_Internal);
			if (_DefaultPrimaryObjectSchema_Internal != null)
				schema.Assign(_DefaultPrimaryObjectSchema_Internal);
			if (_DefaultPrimaryObjectDatabase_Internal != null)
				database.Assign(_DefaultPrimaryObjectDatabase_Internal);
		}

		/// <summary>
		/// Counterpart of CalcPrimaryObjectName for the child side; an empty child name means no
		/// relation is added for the record.
		/// </summary>
		protected virtual void CalcChildObjectName(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
		{
		}

		/// <summary>
		/// Same as CalcPrimaryObjectNameDefault but with the child defaults.
		/// </summary>
		protected virtual void CalcChildObjectNameDefault(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
		{
			if (_DefaultChildObjectName_Internal != null)
				name.Assign(_DefaultChildObjectName_Internal);
			if (_DefaultChildObjectSchema_Internal != null)
				schema.Assign(_DefaultChildObjectSchema_Internal);
			if (_DefaultChildObjectDatabase_Internal != null)
				database.Assign(_DefaultChildObjectDatabase_Internal);
		}

		/// <summary>
		/// Called after BeginRelation and before CalcRelationFieldNames; EndCalcFields is always
		/// called afterwards from a finally block.
		/// </summary>
		protected virtual void BeginCalcFields(MetadataObject metadataObject, MetadataRelation relation)
		{
		}

		/// <summary>
		/// Advances to the next source record; the base returns false, so LoadMetadata's loop body
		/// never runs.
		/// </summary>
		protected virtual bool NextRecord()
		{
			return false;
		}
		protected virtual bool IsEndOfRelation()
		{
			return true;
		}

		/// <summary>
		/// Returns the name unchanged unless TrimSpaces is set, in which case leading and trailing
		/// whitespace are removed.
		/// </summary>
		protected string TrimName(string name)
		{
			if (TrimSpaces)
				return name.Trim();
			else
				return name;
		}

		/// <summary>
		/// Starts loading the relations into the specified metadata container.
		/// </summary>
		/// <param name="metadataContainer">The MetadataContainer to place loaded relations into.</param>
		/// <param name="metadataFilter">The MetadataFilter used for filtering the metadata objects you need to load.</param>
		/// <param name="database">The database name to filter the relations by. If omitted the default query's database is used.</param>
		public void LoadMetadata(MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			// Buffers reused for every record; each is reset per record and all are disposed in
			// the finally block.
			SQLQualifiedName parentDatabase = new SQLQualifiedName(SQLContext);
			SQLQualifiedName childDatabase = new SQLQualifiedName(SQLContext);
			AstTokenIdentifier parentSchema = new AstTokenIdentifier(SQLContext);
			AstTokenIdentifier childSchema = new AstTokenIdentifier(SQLContext);
			AstTokenIdentifier parentName = new AstTokenIdentifier(SQLContext);
			AstTokenIdentifier childName = new AstTokenIdentifier(SQLContext);
			SQLQualifiedName parentField = new SQLQualifiedName(SQLContext);
			SQLQualifiedName childField = new SQLQualifiedName(SQLContext);

			MetadataRelation nextrelation = null;

			this.TacMetadataFilter = metadataFilter;
			this.MetadataContainer = metadataContainer;

			// Paired with EndUpdate in the finally block, so every exit, including an exception,
			// ends the update.
			this.MetadataContainer.BeginUpdate();
			// Declared outside the loop, so it keeps the last added relation; records that add
			// none re-run the duplicate check on that earlier relation.
			MetadataRelation relation = nextrelation;
			try
			{
				// The syntax provider's default database is used as a second fallback only when
				// databases are supported and no database argument was given; otherwise dbDatabase
				// is null.
				bool useDatabases = SQLContext.SyntaxProvider.IsSupportDatabases();
				SQLQualifiedName dbDatabase;
				if (useDatabases && Helpers.IsQualifiedNameEmpty(database))
					dbDatabase = SQLContext.SyntaxProvider.GetDefaultDatabaseName(SQLContext);
				else
					dbDatabase = null;

				// Init runs inside the try, so Close is called even if Init throws.
				Init();
				while (NextRecord())
				{
					// Parent name and schema take the provider's case sensitivity each record,
					// while the child parts below are forced case-sensitive.
					parentName.Token = "";
					parentName.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
					parentSchema.Token = "";
					parentSchema.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
					parentDatabase.Clear();
					childDatabase.Clear();

					CalcPrimaryObjectName(parentDatabase, parentSchema, parentName);
					// An empty parent database is filled from the explicit argument first, then
					// from the default. Example: with no argument and a default database db1, an
					// unqualified parent becomes db1.
					if (SQLContext.SyntaxProvider.IsSupportDatabases())
					{
						if (Helpers.IsQualifiedNameEmpty(parentDatabase))
						{
							if (!Helpers.IsQualifiedNameEmpty(database))
								parentDatabase.Assign(database);
							else if (!Helpers.IsQualifiedNameEmpty(dbDatabase))
								parentDatabase.Assign(dbDatabase);
						}
					}

					// Only tables already present in the container can gain relations; a parent
					// that is not found drops the record silently.
					if (!parentName.IsEmpty())
					{
						MetadataTable table = metadataContainer.FindTableByName(parentName, parentSchema, parentDatabase);
						if (table != null)
						{
							childName.Token = "";
							childName.CaseSensitive = true;
							childSchema.Token = "";
							childSchema.CaseSensitive = true;
							CalcChildObjectName(childDatabase, childSchema, childName);
							if (SQLContext.SyntaxProvider.IsSupportDatabases())
							{
								if (Helpers.IsQualifiedNameEmpty(childDatabase))
								{
									if (!Helpers.IsQualifiedNameEmpty(database))
										childDatabase.Assign(database);
									else if (!Helpers.IsQualifiedNameEmpty(dbDatabase))
										childDatabase.Assign(dbDatabase);
								}
							}

							// No child name means no relation, though the table lookup has already
							// happened.
							if (!childName.IsEmpty())
							{
								relation = table.Relations.Add();
								relation.ChildDatabase = childDatabase;
								relation.ChildSchema = childSchema;
								relation.ChildName = childName;

								// BeginRelation/EndRelation bracket the work, with
								// BeginCalcFields/EndCalcFields nested inside, each closed in its
								// own finally block.
								BeginRelation(table, relation);
								try
								{
									BeginCalcFields(table, relation);
									bool isempty = false;
									try
									{
										// Cleared so a hook that fills nothing leaves empty names
										// rather than the previous record's fields.
										parentField.Clear();
										childField.Clear();
										CalcRelationFieldNames(table, relation, parentField, childField);
										// isempty starts false, so only the parent field decides.
										// If it is empty the pair is still added, then KeyFields
										// is cleared, leaving ChildFields with one entry and
										// KeyFields with none.
										isempty = isempty || Helpers.IsQualifiedNameEmpty(parentField);
										relation.KeyFields.Add(parentField);
										relation.ChildFields.Add(childField);
										if (isempty)
											relation.KeyFields.Clear();
									}
									finally
									{
										EndCalcFields();
									}
								}
								finally
								{
									EndRelation(table, relation);
								}
							}
						}
					}

					// Duplicate removal keeps the newest relation: if FindRelation reports an
					// equal relation at an earlier index, that one is deleted. Example: a new
					// relation at index 3 matching index 1 deletes index 1. A match at the same
					// index as the new relation deletes nothing.
					if (relation != null)
					{
						MetadataRelationList tmprelations = relation.Relations;
						int idx = tmprelations.IndexOf(relation);
						int findres = tmprelations.FindRelation(relation.KeyFields, relation.ChildSchema, relation.ChildName, relation.ChildFields, relation.ChildDatabase);

						if (idx != -1 && findres != -1 && findres < idx)
						{
							tmprelations.Delete(findres);
						}
					}
				}
				// The parsed defaults are released only when the loop finishes normally, since
				// this sits in the try rather than the finally; a later load needs InitDefault
				// again.
				Helpers.Free(ref _DefaultChildObjectDatabase_Internal);
				Helpers.Free(ref _DefaultChildObjectSchema_Internal);
				Helpers.Free(ref _DefaultChildObjectName_Internal);
				Helpers.Free(ref _DefaultPrimaryObjectDatabase_Internal);
				Helpers.Free(ref _DefaultPrimaryObjectSchema_Internal);
				Helpers.Free(ref _DefaultPrimaryObjectName_Internal);
			}
			finally
			{
				// Close runs first, then the buffers are disposed, and EndUpdate comes last.
				Close();
				parentDatabase.Dispose();
				childDatabase.Dispose();
				parentSchema.Dispose();
				childSchema.Dispose();
				parentName.Dispose();
				childName.Dispose();
				parentField.Dispose();
				childField.Dispose();
				this.MetadataContainer.EndUpdate();
			}
		}

		protected virtual void BeginRelation(MetadataObject metadataObject, MetadataRelation relation)
		{
		}
		protected virtual void EndRelation(MetadataObject metadataObject, MetadataRelation relation)
		{
		}
		protected virtual void EndCalcFields()
		{
		}

		/// <summary>
		/// The base fills nothing, so every relation ends with empty KeyFields.
		/// </summary>
		protected virtual void CalcRelationFieldNames(MetadataObject metadataObject, MetadataRelation relation, SQLQualifiedName parentField, SQLQualifiedName childField)
		{
		}

		protected virtual void NextRelationFields()
		{
		}
	}

	/// <summary>
	/// This class allows to fetch schemas.
	/// </summary>
	public class BaseMetadataSchemasFetcher
	{
		private BaseSQLContext _SQLContext;
		private bool _TrimSpaces;

		public BaseSQLContext SQLContext
		{
			get
			{
				return _SQLContext;
			}
		}
		public bool TrimSpaces
		{
			get
			{
				return _TrimSpaces;
			}
			set
			{
				_TrimSpaces = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the MetadataSchemasFetcher class.
		/// </summary>
		/// <param name="sqlContext">The context for fetching schemas for.</param>
		public BaseMetadataSchemasFetcher(BaseSQLContext sqlContext)
		{
			_SQLContext = sqlContext;
		}

		/// <summary>
		/// Bracket LoadSchemas; the base versions do nothing.
		/// </summary>
		protected virtual void Init()
		{
		}
		protected virtual void Close()
		{
		}

		protected virtual bool NextRecord()
		{
			return false;
		}

		protected string TrimName(string name)
		{
			if (TrimSpaces)
				return name.Trim();
			else
				return name;
		}

		/// <summary>
		/// The base yields an empty token, so LoadSchemas adds nothing unless this is overridden.
		/// </summary>
		protected virtual void CalcSchemaName(AstTokenIdentifier name)
		{
			name.Token = "";
		}
	  
		/// <summary>
		/// Init runs before the try, so Close runs only if Init returned. Each record gets a fresh
		/// identifier that is filled and copied into the collection through Assign when non-empty,
		/// then disposed.
		/// </summary>
		public void LoadSchemas(SQLIdentifiersCollection schemas)
		{
			Init();
			try
			{
				while (NextRecord())
				{
					AstTokenIdentifier item = new AstTokenIdentifier(SQLContext);
					try
					{
						CalcSchemaName(item);
						if (!item.IsEmpty())
							schemas.Add().Assign(item);
					}
					finally
					{
						item.Dispose();
					}
				}
			}
			finally
			{
				Close();
			}
		}
	}

	/// <summary>
	/// This class allows to fetch data from a System.Data.DataTable object.
	/// </summary>
	public class MetadataDatabasesFetcherFromDatatable : BaseMetadataDatabasesFetcher
	{
		private DataTable _Datatable;
		private int _NameField;
		/// <summary>
		/// Row cursor; -1 means before the first row, so any Calc call before NextRecord returns
		/// true would index row -1.
		/// </summary>
		private int _CurrentRecord = -1;
		private string _NameFieldName;

		public string NameFieldName
		{
			get
			{
				return _NameFieldName;
			}
			set
			{
				_NameFieldName = value;
			}
		}

		public int NameField
		{
			get
			{
				return _NameField;
			}
			set
			{
				_NameField = value;
			}
		}
		public DataTable Datatable
		{
			get
			{
				return _Datatable;
			}
			set
			{
				_Datatable = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the MetadataDatabasesFetcherFromDatatable class.
		/// </summary>
		/// <param name="sqlContext">The context whose metadata container the fetchter will load the objects into.</param>
		public MetadataDatabasesFetcherFromDatatable(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Prepares DataTable for loading databases.
		/// </summary>
		public override void Init()
		{
			// Resets the cursor and resolves the column; IndexOf gives -1 for a name the table
			// lacks, which, like an empty name, makes CalcDatabaseName add nothing beyond the
			// base.
			_CurrentRecord = -1;
			if (!String.IsNullOrEmpty(NameFieldName))
				NameField = Datatable.Columns.IndexOf(NameFieldName);
			else
				NameField = -1;
		}
		/// <summary>
		/// Calculates DatabaseName
		/// </summary>
		/// <param name="name">Name of database</param>
		protected override void CalcDatabaseName(SQLQualifiedName name)
		{
			// The cell is cast directly to string here, whereas the fields fetcher uses
			// Convert.ToString.
			base.CalcDatabaseName(name);
			if (NameField != -1)
				name.AddName(TrimName((string)Datatable.Rows[_CurrentRecord][NameField]), SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
		}
		/// <summary>
		/// Advances while the cursor is below Count - 1. Example: with 3 rows the cursor goes
		/// -1→0→1→2 returning true, then 2 &lt; 2 fails; an empty table fails at once, since -1
		/// &lt; -1 is false.
		/// </summary>
		protected override bool NextRecord()
		{
			if (_CurrentRecord < Datatable.Rows.Count - 1)
			{
				_CurrentRecord++;
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// This class allows to load metadata from a datatable.
	/// </summary>
	public class MetadataFieldsFetcherFromDatatable : BaseMetadataFieldsFetcherVariants
	{
		/// <summary>
		/// Each *Field index is resolved from the matching *FieldName in Init and is -1 when that
		/// column is not used.
		/// </summary>
		private DataTable _Datatable;
		private int _NameField;
		private int _PrimaryField;
		private int _NullableField;
		private int _ReadOnlyField;
		private int _ServerTypeField;
		private int _SizeField;
		private int _PrecisionField;
		private int _ScaleField;
		private int _DefaultValueField;
		private int _ShortDescriptionField;
		private int _LongDescriptionField;
		private string _NameFieldName;
		private string _PrimaryFieldName;
		private string _NullableFieldName;
		private string _ReadOnlyFieldName;
		private string _ServerTypeFieldName;
		private string _SizeFieldName;
		private string _PrecisionFieldName;
		private string _ScaleFieldName;
		private string _DefaultValueFieldName;
		private string _ShortDescriptionFieldName;
		private string _LongDescriptionFieldName;
		private int _CurrentRecord = -1;

		public DataTable Datatable
		{
			get
			{
				return _Datatable;
			}
			set
			{
				_Datatable = value;
			}
		}
		protected int NameField
		{
			get
			{
				return _NameField;
			}
			set
			{
				_NameField = value;
			}
		}
		protected int PrimaryField
		{
			get
			{
				return _PrimaryField;
			}
			set
			{
				_PrimaryField = value;
			}
		}
		protected int NullableField
		{
			get
			{
				return _NullableField;
			}
			set
			{
				_NullableField = value;
			}
		}
		protected int ReadOnlyField
		{
			get
			{
				return _ReadOnlyField;
			}
			set
			{
				_ReadOnlyField = value;
			}
		}
		protected int ServerTypeField
		{
			get
			{
				return _ServerTypeField;
			}
			set
			{
				_ServerTypeField = value;
			}
		}
		protected int SizeField
		{
			get
			{
				return _SizeField;
			}
			set
			{
				_SizeField = value;
			}
		}
		protected int PrecisionField
		{
			get
			{
				return _PrecisionField;
			}
			set
			{
				_PrecisionField = value;
			}
		}
		protected int ScaleField
		{
			get
			{
				return _ScaleField;
			}
			set
			{
				_ScaleField = value;
			}
		}
		protected int DefaultValueField
		{
			get
			{
				return _DefaultValueField;
			}
			set
			{
				_DefaultValueField = value;
			}
		}
		protected int ShortDescriptionField
		{
			get
			{
				return _ShortDescriptionField;
			}
			set
			{
				_ShortDescriptionField = value;
			}
		}
		protected int LongDescriptionField
		{
			get
			{
				return _LongDescriptionField;
			}
			set
			{
				_LongDescriptionField = value;
			}
		}

		public string NameFieldName
		{
			get
			{
				return _NameFieldName;
			}
			set
			{
				_NameFieldName = value;
			}
		}
		public string PrimaryFieldName
		{
			get
			{
				return _PrimaryFieldName;
			}
			set
			{
				_PrimaryFieldName = value;
			}
		}
		public string NullableFieldName
		{
			get
			{
				return _NullableFieldName;
			}
			set
			{
				_NullableFieldName = value;
			}
		}
		public string ReadOnlyFieldName
		{
			get
			{
				return _ReadOnlyFieldName;
			}
			set
			{
				_ReadOnlyFieldName = value;
			}
		}
		public string ServerTypeFieldName
		{
			get
			{
				return _ServerTypeFieldName;
			}
			set
			{
				_ServerTypeFieldName = value;
			}
		}
		public string SizeFieldName
		{
			get
			{
				return _SizeFieldName;
			}
			set
			{
				_SizeFieldName = value;
			}
		}
		public string PrecisionFieldName
		{
			get
			{
				return _PrecisionFieldName;
			}
			set
			{
				_PrecisionFieldName = value;
			}
		}
		public string ScaleFieldName
		{
			get
			{
				return _ScaleFieldName;
			}
			set
			{
				_ScaleFieldName = value;
			}
		}
		public string DefaultValueFieldName
		{
			get
			{
				return _DefaultValueFieldName;
			}
			set
			{
				_DefaultValueFieldName = value;
			}
		}
		public string ShortDescriptionFieldName
		{
			get
			{
				return _ShortDescriptionFieldName;
			}
			set
			{
				_ShortDescriptionFieldName = value;
			}
		}
		public string LongDescriptionFieldName
		{
			get
			{
				return _LongDescriptionFieldName;
			}
			set
			{
				_LongDescriptionFieldName = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the MetadataFieldsFetcherFromDatatable class.
		/// </summary>
		/// <param name="sqlContext">The context whose metadata container the fetchter will load the objects into.</param>
		public MetadataFieldsFetcherFromDatatable(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Prepares DataTable for loading metadata objects.
		/// </summary>
		public override void Init()
		{
			// NameField is looked up even when NameFieldName is empty, unlike the optional
			// columns, which are forced to -1 when their name is null or empty.
			base.Init();
			_CurrentRecord = -1;
			NameField = Datatable.Columns.IndexOf(NameFieldName);
			if (!String.IsNullOrEmpty(PrimaryFieldName))
				PrimaryField = Datatable.Columns.IndexOf(PrimaryFieldName);
			else
				PrimaryField = -1;
			if (!String.IsNullOrEmpty(NullableFieldName))
				NullableField = Datatable.Columns.IndexOf(NullableFieldName);
			else
				NullableField = -1;
			if (!String.IsNullOrEmpty(ReadOnlyFieldName))
				ReadOnlyField = Datatable.Columns.IndexOf(ReadOnlyFieldName);
			else
				ReadOnlyField = -1;
			if (!String.IsNullOrEmpty(ServerTypeFieldName))
				ServerTypeField = Datatable.Columns.IndexOf(ServerTypeFieldName);
			else
				ServerTypeField = -1;
			if (!String.IsNullOrEmpty(SizeFieldName))
				SizeField = Datatable.Columns.IndexOf(SizeFieldName);
			else
				SizeField = -1;
			if (!String.IsNullOrEmpty(PrecisionFieldName))
				PrecisionField = Datatable.Columns.IndexOf(PrecisionFieldName);
			else
				PrecisionField = -1;
			if (!String.IsNullOrEmpty(ScaleFieldName))
				ScaleField = Datatable.Columns.IndexOf(ScaleFieldName);
			else
				ScaleField = -1;
			if (!String.IsNullOrEmpty(DefaultValueFieldName))
				DefaultValueField = Datatable.Columns.IndexOf(DefaultValueFieldName);
			else
				DefaultValueField = -1;
			if (!String.IsNullOrEmpty(ShortDescriptionFieldName))
				ShortDescriptionField = Datatable.Columns.IndexOf(ShortDescriptionFieldName);
			else
				ShortDescriptionField = -1;
			if (!String.IsNullOrEmpty(LongDescriptionFieldName))
				LongDescriptionField = Datatable.Columns.IndexOf(LongDescriptionFieldName);
			else
				LongDescriptionField = -1;
		}

		/// <summary>
		/// Each CanCalc* reports whether its column was resolved; the paired Get/Calc method reads
		/// the current row, or defers to the base when the index is -1.
		/// </summary>
		protected override bool CanCalcPrimaryKey()
		{
			return (PrimaryField != -1);
		}
		/// <summary>
		/// Returns the raw cell, so DBNull and any stored type reach the base class's
		/// interpretation unchanged.
		/// </summary>
		protected override object GetPrimary()
		{
			if (PrimaryField != -1)
				return Datatable.Rows[_CurrentRecord][PrimaryField];
			else
				return base.GetPrimary();
		}
		
		protected override bool CanCalcIsNullable()
		{
			return (NullableField != -1);
		}
		protected override object GetNullable()
		{
			if (NullableField != -1)
				return Datatable.Rows[_CurrentRecord][NullableField];
			else
				return base.GetNullable();
		}
		
		protected override bool CanCalcIsReadOnly()
		{
			return (ReadOnlyField != -1);
		}
		protected override object GetReadOnly()
		{
			if (ReadOnlyField != -1)
				return Datatable.Rows[_CurrentRecord][ReadOnlyField];
			else
				return base.GetReadOnly();
		}
		
		/// <summary>
		/// Cleared first so no earlier name parts remain; Convert.ToString turns a DBNull cell into
		/// an empty string rather than throwing.
		/// </summary>
		protected override void CalcFieldName(SQLQualifiedName name)
		{
			name.Clear();
			if (NameField != -1)
				name.AddName(TrimName(Convert.ToString(Datatable.Rows[_CurrentRecord][NameField])), SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
			else
				base.CalcFieldName(name);
		}
		
		protected override bool CanCalcTypeOnServer()
		{
			return (ServerTypeField != -1);
		}
		/// <summary>
		/// The server type text goes through TrimName, as does the default value; the descriptions
		/// below are not trimmed.
		/// </summary>
		protected override string CalcTypeOnServer()
		{
			if (ServerTypeField != -1)
				return TrimName(Convert.ToString(Datatable.Rows[_CurrentRecord][ServerTypeField]));
			else
				return base.CalcTypeOnServer();
		}
		
		protected override bool CanCalcSize()
		{
			return (SizeField != -1);
		}
		/// <summary>
		/// A DBNull cell falls back to the base; otherwise Convert.ToInt32 accepts numeric cells or
		/// numeric text, for example 50L gives 50 and "12" gives 12.
		/// </summary>
		protected override int CalcSize()
		{
			if (SizeField != -1 && (Datatable.Rows[_CurrentRecord][SizeField] != DBNull.Value))
				return Convert.ToInt32(Datatable.Rows[_CurrentRecord][SizeField]);
			else
				return base.CalcSize();
		}
		
		protected override bool CanCalcPrecision()
		{
			return (PrecisionField != -1);
		}
		/// <summary>
		/// Same DBNull fallback and conversion as CalcSize, applied to the precision column.
		/// </summary>
		protected override int CalcPrecision()
		{
			if (PrecisionField != -1 && (Datatable.Rows[_CurrentRecord][PrecisionField] != DBNull.Value))
				return Convert.ToInt32(Datatable.Rows[_CurrentRecord][PrecisionField]);
			else
				return base.CalcPrecision();
		}
		
		protected override bool CanCalcScale()
		{
			return (ScaleField != -1);
		}
		protected override int CalcScale()
		{
			if (ScaleField != -1 && (Datatable.Rows[_CurrentRecord][ScaleField] != DBNull.Value))
				return Convert.ToInt32(Datatable.Rows[_CurrentRecord][ScaleField]);
			else
				return base.CalcScale();
		}
		
		protected override bool CanCalcDefaultValue()
		{
			return (DefaultValueField != -1);
		}
		protected override string CalcDefaultValue()
		{
			if (DefaultValueField != -1)
				return TrimName(Convert.ToString(Datatable.Rows[_CurrentRecord][DefaultValueField]));
			else
				return base.CalcDefaultValue();
		}
		
		protected override bool CanCalcShortDescription()
		{
			return (ShortDescriptionField != -1);
		}
		/// <summary>
		/// Returned without TrimName, so whitespace in descriptions is kept even when TrimSpaces is
		/// on.
		/// </summary>
		protected override string CalcShortDescription()
		{
			if (ShortDescriptionField != -1)
				return Convert.ToString(Datatable.Rows[_CurrentRecord][ShortDescriptionField]);
			else
				return base.CalcShortDescription();
		}
		
		protected override bool CanCalcLongDescription()
		{
			return (LongDescriptionField != -1);
		}
		protected override string CalcLongDescription()
		{
			if (LongDescriptionField != -1)
				return Convert.ToString(Datatable.Rows[_CurrentRecord][LongDescriptionField]);
			else
				return base.CalcLongDescription();
		}

		/// <summary>
		/// Same cursor rule as the databases fetcher: Init resets it to -1 and each true result
		/// makes the next row current.
		/// </summary>
		protected override bool NextRecord()
		{
			if (_CurrentRecord < Datatable.Rows.Count - 1)
			{
				_CurrentRecord++;
				return true;
			}
			return false;
		}
	}
}
