using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Resources;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Base class for table-like metadata containers ( tables, views, synonyms, table-valued functions )
	/// </summary>
	public abstract class MetadataObject : MetadataBase
	{
		#region Constructors and Destructors
		public MetadataObject(MetadataBase parent, BaseSQLContext sqlContext) : base(parent, sqlContext)
		{
			if (parent != null)
				this._mdContainer = (MetadataContainer)parent;

			this._visible = true;
			this._dbLink = new SQLQualifiedName(this.SQLContext);
			this._database = new SQLQualifiedName(this.SQLContext);
			this._schema = new AstTokenIdentifier(this.SQLContext);
			this._name = new AstTokenIdentifier(this.SQLContext);
			this._schemedName = new SQLQualifiedName(this.SQLContext);
			this._fullName = new SQLQualifiedName(this.SQLContext);
			this._fields = new MetadataFieldList(this, this.SQLContext);
			this._relations = new MetadataRelationList(this, this.SQLContext);
		}

		/// <summary>
		/// Properly destroys the specified MetadataObject children
		/// </summary>
		public override void Dispose()
		{
			if (this.primaryHashBucket != null)
				this.primaryHashBucket.Remove(this);

			if (this.secondaryHashBucket != null)
				this.secondaryHashBucket.Remove(this);

			if (this._expressionAST != null)
			{
				this._expressionAST.Dispose();
				this._expressionAST = null;
			}
			if (this._dbLink != null)
			{
				this._dbLink.Dispose();
				this._dbLink = null;
			}
			if (this._database != null)
			{
				this._database.Dispose();
				this._database = null;
			}
			if (this._schema != null)
			{
				this._schema.Dispose();
				this._schema = null;
			}
			if (this._name != null)
			{
				this._name.Dispose();
				this._name = null;
			}
			if (this._schemedName != null)
			{
				this._schemedName.Dispose();
				this._schemedName = null;
			}
			if (this._fullName != null)
			{
				this._fullName.Dispose();
				this._fullName = null;
			}

			if (this._fields != null)
			{
				this._fields.Dispose();
				this._fields = null;
			}

			if (this._relations != null)
			{
				this._relations.Dispose();
				this._relations = null;
			}

			base.Dispose();
		}
		#endregion

		#region Private
		private MetadataContainer _mdContainer;
		private string _altName = "";
		private string _fullDescription = "";
		private string _shortDescription = "";
		private string _expressionStr;
		private SQLFromSource _expressionAST;
		private bool _system;
		private bool _visible;
		private MetadataFieldList _fields;
		private MetadataRelationList _relations;
		#endregion

		/// <summary>
		/// Loads fields of this metadata object from the metadata provider.
		/// </summary>
		protected abstract void LoadFieldsInternal();

		#region Public
		/// <summary>
		/// Reference to MetadataContainer object
		/// </summary>
		public MetadataContainer MetadataContainer
		{ 
			get { return this._mdContainer; }
		}

		internal MetadataObjectHashBucket primaryHashBucket;
		internal MetadataObjectHashBucket secondaryHashBucket;

		private SQLQualifiedName _dbLink;

		private SQLQualifiedName _database;

		private AstTokenIdentifier _schema;

		private AstTokenIdentifier _name;

		private SQLQualifiedName _schemedName;

		private SQLQualifiedName _fullName;

		/// <summary>
		/// Sets or gets the alias name
		/// </summary>
		public string AltName
		{
			get { return _altName; }
			set
			{
				_SetAltName(value);
			}
		}

		/// <summary>
		/// Database link for current object.
		/// </summary>
		public SQLQualifiedName DBLink
		{
			get { return this._dbLink; }
			set
			{
				_SetDBLink(value);
			}
		}

		/// <summary>
		/// Database for current object.
		/// </summary>
		public SQLQualifiedName Database
		{
			get { return this._database; }
			set
			{
				_SetDatabase(value);
			}
		}

		/// <summary>
		/// Schema for current object.
		/// </summary>
		public AstTokenIdentifier Schema
		{
			get { return this._schema; }
			set
			{
				_SetSchema(value);
			}
		}


		/// <summary>
		/// Name for current object.
		/// </summary>
		public AstTokenIdentifier Name
		{
			get { return this._name; }
			set
			{
				_SetName(value);
			}
		}

 
		/// <summary>
		/// The name that is consist of schema and name. It is used for constructing object's full name.
		/// </summary>
		public SQLQualifiedName SchemedName { get { return this._schemedName; } }


		/// <summary>
		/// Full name of current object ( [dblinkName].[databaseName].[schemaName].[objectName] ). Used for identifying this object in FindObjectByFullName method.
		/// </summary>
		public SQLQualifiedName FullName
		{ 
			get { return this._fullName; }
		}


		/// <summary>
		/// Database link string of current object. Can be qualified name, e.g. "DB1.MYSERVER".
		/// </summary>
		public string DBLinkStr
		{
			get { return this._dbLinkStr_Get(); }
			set { this._dbLinkStr_Set(value); }
		}

		/// <summary>
		/// Database string of current object. Can be qualified name, e.g. "DB1.MYSERVER".
		/// </summary>
		public string DatabaseStr
		{
			get { return this._databaseStr_Get(); }
			set { this._databaseStr_Set(value); }
		}

		/// <summary>
		/// Schema string of current object
		/// </summary>
		public string SchemaStr
		{
			get { return this._schemaStr_Get(); }
			set { this._schemaStr_Set(value); }
		}

		/// <summary>
		/// Name string of current object
		/// </summary>
		public string NameStr
		{
			get { return this._nameStr_Get(); }
			set { this._nameStr_Set(value); }
		}

		/// <summary>
		/// Schema and Name string of current object
		/// </summary>
		public string SchemedNameStr { get { return this._schemedNameStr_Get(); } }

		/// <summary>
		/// String that representing full path of current object. 
		/// </summary>
		public string FullNameStr { get { return this._fullNameStr_Get(); } }

		public string DatabaseStrNotQuoted { get { return this._databaseStrNotQuoted_Get(); } }

		public string SchemaStrNotQuoted { get { return this._schemaStrNotQuoted_Get(); } }

		public string NameStrNotQuoted { get { return this._nameStrNotQuoted_Get(); } }

		public string SchemedNameStrNotQuoted { get { return this._schemedNameStrNotQuoted_Get(); } }

		public string FullNameStrNotQuoted { get { return this._fullNameStrNotQuoted_Get(); } }


		/// <summary>
		/// Flag indicating whether the metadata object is system object. This property returning false by default. Does not using in query building and can be used for your own purposes.
		/// </summary>
		public bool System { get { return this._system; } set { this._system = value; } }

		/// <summary>
		/// Indicating whether this object is visible in the designer/selection dialog
		/// </summary>
		public bool Visible { get { return this._visible; } set { this._visible = value; } }

		/// <summary>
		/// Short text of object description. 
		/// </summary>
		public string ShortDescription { get { return this._shortDescription; } set { this._shortDescription = value; } }

		/// <summary>
		/// Full text of object description. Used in tooltip hints for object in the designer.
		/// </summary>
		public string LongDescription { get { return this._fullDescription; } set { this._fullDescription = value; } }

		/// <summary>
		/// Container with field collection of current metadata object
		/// </summary>
		public MetadataFieldList Fields 
		{ 
			get
			{
				return GetFields();
			}
			set
			{
				SetFields(value);
			}
		}

		/// <summary>
		/// Container with relations collection of current metadata object
		/// </summary>
		public MetadataRelationList Relations
		{
			get
			{
				return GetRelations();
			}
			set
			{
				SetRelations(value);
			}
		}

		/// <summary>
		/// Expression for virtual calculated objects.
		/// Pass it as InSource in MetadataContainer.Add methods.
		/// </summary>
		public string Expression
		{
			get { return _expressionStr; }
			set { _expressionStr_Set(value); }
		}

		/// <summary>
		/// A SQLFromSource interface to access parsed Expression
		/// </summary>
		public SQLFromSource ExpressionAST
		{
			get { return this._expressionAST; }
		}
		#endregion

		#region Property Setters
		/// <summary>
		/// Assigns the object's database link. Refreshes SchemedName, FullName and containers's hash bucket immediately.
		/// </summary>
		/// <param name="value"></param>
		private void _SetDBLink(SQLQualifiedName value)
		{
			if (value != null)
				_dbLink.Assign(value);
			else
				_dbLink.Clear();

			refreshFullName();
			NotifyUpdated();
		}

		/// <summary>
		/// Assigns the object's database. Refreshes SchemedName, FullName and containers's hash bucket immediately.
		/// </summary>
		/// <param name="value"></param>
		private void _SetDatabase(SQLQualifiedName value)
		{
			if (value != null)
				_database.Assign(value);
			else
				_database.Clear();

			refreshFullName();
			NotifyUpdated();
		}

		/// <summary>
		/// Assigns the object's Schema. Refreshes SchemedName, FullName and containers's hash bucket immediately.
		/// </summary>
		/// <param name="value"></param>
		private void _SetSchema(AstTokenIdentifier value)
		{
			if (value != null)
				_schema.Assign(value);
			else
				_schema.Clear();

			refreshFullName();
			NotifyUpdated();
		}

		/// <summary>
		/// Assigns the object's name. Refreshes SchemedName, FullName and containers's hash bucket immediately.
		/// </summary>
		/// <param name="value"></param>
		private void _SetName(AstTokenIdentifier value)
		{
			if (value != null)
				_name.Assign(value);
			else
				_name.Clear();

			refreshFullName();
			NotifyUpdated();
		}

		/// <summary>
		/// Assigns the object's alt name. 
		/// </summary>
		/// <param name="value"></param>
		private void _SetAltName(string value)
		{
			if (this._altName != value)
			{
				this._altName = value;

				if (this.MetadataContainer != null)
					this.MetadataContainer.ObjectHash.ReHashByAltName(this);

				if (this.MetadataContainer != null)
					this.MetadataContainer.MarkObjectsUpdated();
			
				NotifyUpdated();
			}
		}
		#endregion ////////////////////////////////////////////////////////////



		/// <summary>
		/// Assign fields list to current metadata object.
		/// </summary>
		/// <param name="value"></param>
		protected virtual void SetFields(MetadataFieldList value)
		{
			if (this.Fields != value)
			{
				// no need to raise an exception - simply assign value into list
				this._fields.Assign(value);
			}
		}

		private void refreshFullName()
		{
			// 1. refresh schemed name
			this._schemedName.Clear();
			if (!this._schema.IsEmpty())
				this._schemedName.Insert(0, this._schema.Clone(this.SQLContext));
			this._schemedName.Insert(0, this._name.Clone(this.SQLContext));

			// 2. refresh full name
			this._fullName.Clear();
			this._fullName.Assign(_database);
			if (!this._schema.IsEmpty())
				this._fullName.Insert(0, this._schema.Clone(this.SQLContext));
			this._fullName.Insert(0, this._name.Clone(this.SQLContext));
			if (this.DBLink.Count > 0)
			{
				if (this._fullName.DBLink != null)
					this._fullName.DBLink.Dispose();
				this._fullName.DBLink = this.DBLink.Clone(this.SQLContext);
			}

			// 3. rehash object in it' container if it's available
			if (this.MetadataContainer != null)
				this.MetadataContainer.ObjectHash.ReHashByName(this);

			if (this.MetadataContainer != null)
				this.MetadataContainer.MarkObjectsUpdated();
		}

		/// <summary>
		/// Assign relation list to current metadata object
		/// </summary>
		/// <param name="value"></param>
		protected virtual void SetRelations(MetadataRelationList value)
		{
			if (this._relations != value)
			{
				// no need to raise an exception - simply assign value into list
				this._relations.Assign(value);
			}
		}

		private string _dbLinkStr_Get()
		{
			return this.DBLink.SimpleSQL(this.SQLContext.SQLBuilderExpression);
		}
		private string _databaseStr_Get()
		{
			return this.Database.QualifiedName;
		}
		private string _fullNameStr_Get()
		{
			return this.FullName.QualifiedName;
		}
		private string _nameStr_Get()
		{
			return this.Name.SimpleSQL(this.SQLContext.SQLBuilderExpression);
		}
		private string _schemaStr_Get()
		{
			return this.Schema.SimpleSQL(this.SQLContext.SQLBuilderExpression);
		}

		private void _dbLinkStr_Set(string value)
		{
			if (value != this.DBLinkStr)
			{
				SQLQualifiedName qName;
				if (string.IsNullOrEmpty(value))
					this._dbLink.Clear();
				else
				{
					qName = this.SQLContext.ParseQualifiedNameQuoteIfNeed(value);
					if (qName != null)
						try
						{
							this._dbLink.Assign(qName);
						}
						finally
						{
							qName.Dispose();
						}
					else
						throw new AstException(Helpers.Localizer.GetString("strBadObjectName", Helpers.strBadObjectName));
				}
				refreshFullName();
				NotifyUpdated();
			}
		}

		private void _databaseStr_Set(string value)
		{
			if (value != this.DatabaseStr)
			{
				if (string.IsNullOrEmpty(value))
					this._database.Clear();
				else
				{
					SQLQualifiedName qName = this.SQLContext.ParseQualifiedNameQuoteIfNeed(value);
					if (qName != null)
						this._database.Assign(qName);
					else
						throw new AstException(Helpers.Localizer.GetString("strBadObjectName", Helpers.strBadObjectName));
				}
				refreshFullName();
				NotifyUpdated();
			}
		}

		private void _nameStr_Set(string value)
		{
			this._name.SetTokenStr(value);
			this.refreshFullName();
			NotifyUpdated();
		}

		private void _schemaStr_Set(string value)
		{
			this._schema.SetTokenStr(value);
			this.refreshFullName();
			NotifyUpdated();
		}

		private string _databaseStrNotQuoted_Get()
		{
			return this.Database.QualifiedNameWithoutQuotes;
		}
		private string _fullNameStrNotQuoted_Get()
		{
			return this.FullName.QualifiedNameWithoutQuotes;
		}
		private string _nameStrNotQuoted_Get()
		{
			return this.Name.Token;
		}

		private string _schemaStrNotQuoted_Get()
		{
			return this.Schema.Token;
		}
		private string _schemedNameStr_Get()
		{
			return this.SchemedName.QualifiedName;
		}
		private string _schemedNameStrNotQuoted_Get()
		{
			return this.SchemedName.QualifiedNameWithoutQuotes;
		}
		

		#region Methods

		/// <summary>
		/// Gets a string containig comma-separated list of this metadata object fields.
		/// Can be overriden in descedant object to reflect specific query language capabilities.
		/// </summary>
		protected virtual string GetFieldsSQL()
		{
			return "";
		}

		/// <summary>
		/// Returns "Object" for general MetadataObject. Override this function in descedant class.
		/// </summary>
		internal virtual string GetXMLItemName() { return "Object"; }

		/// <summary>
		/// Save object to XML node
		/// </summary>
		internal override XmlElement CreateXmlElement(XmlDocument xmlDoc, string nodeName)
		{
			XmlElement result = base.CreateXmlElement(xmlDoc, nodeName);

			if (this.DBLink.Count != 0)
				result.AppendChild(this.DBLink.ToXmlElement(xmlDoc, Helpers.constDBLink, Helpers.constDBLinkItem));

			if (this.Database.Count != 0)
				result.AppendChild(this.Database.ToXmlElement(xmlDoc, Helpers.constDatabase, Helpers.constDBLinkItem));

			if (!this.Schema.IsEmpty())
				result.AppendChild(this.Schema.CreateXmlElement(xmlDoc, Helpers.constSchema));
			result.AppendChild(this.Name.CreateXmlElement(xmlDoc, Helpers.constName));

			if (!string.IsNullOrEmpty(AltName))
				result.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.constAltName, AltName));
			if (this.IsVirtualCalculatedObject())
				result.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.constExpression, Expression));
			result.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.constSystem, this.System));
			result.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.constVisible, this.Visible));

			if (!string.IsNullOrEmpty(ShortDescription))
				result.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.constShortDescription, ShortDescription));
			if (!string.IsNullOrEmpty(LongDescription))
				result.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.constFullDescription, LongDescription));

			if (!this.Fields.Loaded && !this.MetadataContainer.OfflineMode)
				this.LoadFields();

			if (this.Fields.Loaded)
				result.AppendChild(this.Fields.ToXmlElement(xmlDoc, Helpers.constFields));

			if (this.Relations.Count != 0)
				result.AppendChild(this.Relations.ToXmlElement(xmlDoc, Helpers.constRelations));

			return result;
		}

      

		/// <summary>
		/// Read object from given XML node
		/// </summary>
		/// <param name="node"></param>
		internal virtual void LoadFromXMLNode(XmlElement node)
		{
			XmlElement childNode = Helpers.FindChildElByName(Helpers.constDBLink, node);
			XmlElement tmp;
			object value;

			if (childNode != null)
				this.DBLink.LoadFromXMLNode(childNode, Helpers.constDBLinkItem);

			tmp = Helpers.FindChildElByName(Helpers.constDatabase, node);
			if (tmp != null)
				this.Database.LoadFromXMLNode(tmp, Helpers.constDBLinkItem);

			tmp = Helpers.FindChildElByName(Helpers.constSchema, node);
			if (tmp != null)
				this.Schema.LoadFromXmlElement(tmp);

			tmp = Helpers.FindChildElByName(Helpers.constName, node);
			if (tmp != null)
				this.Name.LoadFromXmlElement(tmp);

			refreshFullName();

			value = Helpers.GetValueFromChildNode(node, Helpers.constAltName);
			if (value != null)
				this.AltName = value.ToString();
			value = Helpers.GetValueFromChildNode(node, Helpers.constExpression);
			if (value != null)
				this.Expression = value.ToString();

			value = Helpers.GetValueFromChildNode(node, Helpers.constSystem);
			if (value != null)
				this._system = value.ToString() == "1";

			value = Helpers.GetValueFromChildNode(node, Helpers.constVisible);
			if (value != null)
				this._visible = value.ToString() == "1";

			value = Helpers.GetValueFromChildNode(node, Helpers.constShortDescription);
			if (value != null)
				this._shortDescription = (string)value;
			value = Helpers.GetValueFromChildNode(node, Helpers.constFullDescription);
			if (value != null)
				this._fullDescription = (string)value;

			tmp = Helpers.FindChildElByName(Helpers.constFields, node);
			if (tmp != null)
			{
				this.Fields.LoadFromXml(tmp);
				this.Fields.Loaded = this.Fields.Count > 0;
			}
			else
				this.Fields.Clear();

			tmp = Helpers.FindChildElByName(Helpers.constRelations, node);
			if (tmp != null)
				this.Relations.LoadFromXml(tmp);
		}
 
		/// <summary>
		/// Assigns given Source to current metadata object.
		/// </summary>
		/// <param name="source">Object to assign from.</param>
		public override void Assign(object source)
		{
			this.BeginUpdate();
			try
			{
				base.Assign(source);

				if (source is MetadataObject)
				{
					this._dbLink.Assign(((MetadataObject)source).DBLink);
					this._database.Assign(((MetadataObject)source).Database);
					this._schema.Assign(((MetadataObject)source).Schema);
					this._name.Assign(((MetadataObject)source).Name);
					this.refreshFullName();

					this._expressionStr = ((MetadataObject)source).Expression;
					if (this._expressionAST != null)
						this._expressionAST.Dispose();
					if (((MetadataObject)source).IsVirtualCalculatedObject())
						this._expressionAST = (SQLFromSource)((MetadataObject)source).ExpressionAST.Clone(this.SQLContext);
					else
						this._expressionAST = null;

					this.System = ((MetadataObject)source).System; ;
					this.Visible = ((MetadataObject)source).Visible;
					this.AltName = ((MetadataObject)source).AltName;
					this.ShortDescription = ((MetadataObject)source).ShortDescription;
					this.LongDescription = ((MetadataObject)source).LongDescription;

					this.Fields.Assign(((MetadataObject)source).Fields);
					this.Relations.Assign(((MetadataObject)source).Relations);
					this.NotifyUpdated();
				}
			}
			finally
			{
				this.EndUpdate();
			}
		}

		/// <summary>
		/// Forces load of this metadata object fields unless they are already loaded.
		/// </summary>
		public void LoadFields()
		{
			this._internalLoadFields(true);
		}

		/// <summary>
		/// Loads this metadata object fields unless they are already loaded.
		/// </summary>
		/// <param name="force">True to load fields also in offline mode.</param>
		public void LoadFields(bool force)
		{
			this._internalLoadFields(force);
		}

		/// <summary>
		/// Returns a name representing this metadata object.
		/// </summary>
		/// <param name="database"> True if it's need to include database name.</param>
		/// <param name="schema">True if it's need to include schema name.</param>
		/// <param name="name">True if it's need to include object name.</param>
		/// <param name="sqlBuilder"> An instance of SQLBuilder that stores the object name prefix skipping options</param>
		public string GetNameAsString(bool database, bool schema, bool name, SQLBuilder sqlBuilder)
		{	
			using (SQLQualifiedName objectName = this.GetNameAsObject(database, schema, name, sqlBuilder.ObjectPrefixSkipping))
				return objectName.SimpleSQL(sqlBuilder);
		}

		/// <summary>
		/// Get SQLQualifiedName representing this metadata object.
		/// Returned object should be deleted after use in destination component!
		/// </summary>
		/// <param name="database"> True if it's need to include database name.</param>
		/// <param name="schema">True if it's need to include schema name.</param>
		/// <param name="name">True if it's need to include object name.</param>
		/// <param name="prefixSkipping">Object prefix skipping options</param>
		public SQLQualifiedName GetNameAsObject(bool database, bool schema, bool name, ObjectPrefixSkippingEnum prefixSkipping)
		{
			bool isCurrentDatabase;
			SQLQualifiedName result = new SQLQualifiedName(this.SQLContext);
			if (database)
			{
				if (!Helpers.IsQualifiedNameEmpty(this.Database))
				{
					if (this.DBLink.Count == 0)
					{
						if (prefixSkipping == ObjectPrefixSkippingEnum.Auto || prefixSkipping == ObjectPrefixSkippingEnum.SkipDatabase)
							isCurrentDatabase = this.SQLContext.IsQualifiedNamesEqual(this.Database, this.MetadataContainer.DefaultDatabaseName);
						else
							isCurrentDatabase = false;
					}
					else
						isCurrentDatabase = false;
				}
				else
					isCurrentDatabase = true;

				if (!isCurrentDatabase)
				{
					if (!(Helpers.IsQualifiedNameEmpty(this.Database)))
						result.AddName(this.Database);
				}
			}
			else
				isCurrentDatabase = true;

			if (schema)
			{
				if (!(this.Schema.IsEmpty()))
				{
					bool skipSchema =
						this.DBLink.Count == 0 &&
						prefixSkipping == ObjectPrefixSkippingEnum.Auto &&
						isCurrentDatabase &&
						this.MetadataContainer.DefaultSchemaNames.ContainsSameId(this.Schema);

					if (!skipSchema)
					{
						if (!this.Schema.IsEmpty())
							result.AddName((AstToken)this.Schema.Clone(this.SQLContext));
					}
				}
			}

			if (name)
				result.AddName((AstToken)this.Name.Clone(this.SQLContext));

			if (database && this.DBLink.Count > 0)
				result.DBLink = this.DBLink.Clone(result.SQLContext);

			return result;
		}

		
		/// <summary>
		/// Returns Fields container. Modify it in descedant classes for NOT table-like descedants.
		/// </summary>
		protected virtual MetadataFieldList GetFields()
		{
			return this._fields;
		}

		/// <summary>
		/// Returns Relations container. Modify it in descedant classes for NOT table-like descedants.
		/// </summary>
		protected virtual MetadataRelationList GetRelations()
		{
			return this._relations;
		}

		private System.Collections.Generic.List<MetadataObject> _doGetRelatedObjects(bool referencingObjects)
		{
			System.Collections.Generic.List<MetadataObject> result = new System.Collections.Generic.List<MetadataObject>();
			// walk each relation
			foreach (MetadataRelation metadataRelation in this.MetadataContainer.GetRelations())
			{
				MetadataObject currentObj = metadataRelation.Relations.Parent as MetadataObject;
				MetadataObject referencedObj = this.MetadataContainer.FindObjectByFullName(metadataRelation.ChildTable);

				if (metadataRelation.Inverted != referencingObjects)
				{
					if (currentObj == this && referencedObj != null)
						result.Add(referencedObj);
				}
				else
				{
					if (referencedObj == this)
						result.Add(currentObj);
				}
			}
			return result;
		}

		/// <summary>
		/// Get objects referencing with this metadata object
		/// </summary>
		/// <returns></returns>
		public System.Collections.Generic.List<MetadataObject> GetReferencingObjects()
		{
			return _doGetRelatedObjects(true);
		}

		/// <summary>
		/// Get objects referenced by this metadata object
		/// </summary>
		/// <returns></returns>
		public System.Collections.Generic.List<MetadataObject> GetReferencedObjects()
		{
			return _doGetRelatedObjects(false);
		}

		/// <summary>
		/// Tests a name, schema and database pieces of the name for equality.
		/// </summary>
		public bool IsNameEqual(AstTokenIdentifier name, AstTokenIdentifier schema, SQLQualifiedName database)
		{
			if (this.SQLContext.IsIdentifiersEqual(name, this.Name) && 
					this.SQLContext.IsIdentifiersEqual(schema, this.Schema) && 
					this.SQLContext.IsQualifiedNamesEqual(database, this.Database))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Tests a full name for equality.
		/// </summary>
		public bool IsFullNameEqual(SQLQualifiedName fullName)
		{
			return SQLContext.IsQualifiedNamesEqual(fullName, this.FullName);
		}

		/// <summary>
		/// Returns current object's Query To Load Fields by corresponding reps
		/// </summary>
		/// <returns></returns>
		public virtual string GetQueryToLoadFields(string fieldName)
		{
			return SQLContext.SyntaxProvider.GetQueryToLoadFieldsForObject(fieldName, FullName.QualifiedNameForServer);
		}

		private void _expressionStr_Set(string value)
		{
			if (value != this.Expression)
			{
				SQLFromSource newAST = null;
				if (!(string.IsNullOrEmpty(value)))
				{
					newAST = this.SQLContext.ParseDatasource(value);
					this._expressionStr = value;
					if (this._expressionAST != null)
					{
						this._expressionAST.Dispose();
						this._expressionAST = null;
					}
				}
				else
				{
					this._expressionStr = string.Empty;
					if (this._expressionAST != null)
					{
						this._expressionAST.Dispose();
						this._expressionAST = null;
					}
					return;
				}

				this._expressionAST = newAST;
			}
		}

		/// <summary>
		/// Whether this object is defined with the expression and should be cosidered as virtual
		/// </summary>
		/// <returns></returns>
		public bool IsVirtualCalculatedObject()
		{
			return this.ExpressionAST != null;
		}

		public override string ToString()
		{
			return this.FullNameStr;
		}

		private void _internalLoadFields(bool force)
		{
			if (this.Fields.Loaded)
				return;

			this.BeginUpdate();

			try
			{
				this.MetadataContainer.RaiseObjectMetadataLoading(this);
				if (this.IsVirtualCalculatedObject())
				{
					// parsed expression can not contain fields if it not a virtual object.
					// so we make overhead for other object types only here
					ArrayList currentParsedNodes = new ArrayList();
					ArrayList notReconizedNodes = new ArrayList();

					// Resolving of expression
					this.ExpressionAST.PrepareAndFixupRecursive(currentParsedNodes, notReconizedNodes);

					// get all fields for current
					this.Fields = this.ExpressionAST.FieldList;

					int i = this.Fields.Count - 1;
					// remove all virtual calculated fields because they will recognized each time on fixup stage
					while (i >= 0)
					{
						if (this.Fields[i].IsVirtualCalculatedField())
							this.Fields.Delete(i);
						i--;
					}
				}
				else
				{
					if (!this.Fields.Loaded)
					{
						if (this.SQLContext.SyntaxProvider == null)
							throw new AstException(Helpers.Localizer.GetString("strNoSyntaxProvider", Helpers.strNoSyntaxProvider));
						else
						{
							if (!this.MetadataContainer.OfflineMode || force)
							{
								if (this.SQLContext.MetadataProvider != null)
									this.LoadFieldsInternal();
								else
									throw new AstException(Helpers.Localizer.GetString("strNoMetadataProvider", Helpers.strNoMetadataProvider));
							}
						}
					}
				}
				this.MetadataContainer.RaiseObjectMetadataLoaded(this);
			}
			finally
			{
				this.EndUpdate();
			}
			this.MetadataContainer.RaiseConnectionIdle();
		}


		/// <summary>
		/// Internal service method
		/// </summary>
		internal void LoadFieldsOnDemand()
		{
			_internalLoadFields(false);
		}
		#endregion
	}
}
