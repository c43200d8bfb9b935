/*
 * Holds an ordered list of metadata objects (tables, views, procedures and synonyms) together with
 * ObjectHash, a lookup index kept in step with that list, and loads, saves, searches and clears
 * them. Objects arrive through the Add/Insert family, the XML loaders, Assign or the SQL context's
 * metadata loaders. Each add, insert, extract, remove, delete and clear goes through Notify, which
 * updates ObjectHash, raises events and marks the object list as changed. Name, full-name and
 * alternate-name lookups all go to ObjectHash; full-name lookups first widen the name using
 * DefaultDatabaseName and DefaultSchemaNames. Bulk work runs between BeginUpdate and EndUpdate,
 * and Dispose must come last because it nulls the shared name fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace CyviNix.SyveVio
{
	public class MetadataContainer : MetadataBase, IEnumerable<MetadataObject>
	{
		/// <summary>
		/// Only stored by SetOfflineMode; within this class it is read only by LoadFieldsForQuery,
		/// which skips loading while it is true.
		/// </summary>
		private bool offlineMode;
		/// <summary>
		/// Exposed as Loaded. AddObject, the LoadMetadata methods and every Added notification set
		/// it to true, Clear sets it to false, and Assign copies it from the source.
		/// </summary>
		private bool hasNeverBeenLoaded;
		/// <summary>
		/// Exposed as ObjectsUpdated. MarkObjectsUpdated sets it (Notify, Move and Assign call
		/// that), and the DoUpdated override clears it.
		/// </summary>
		private bool objectListReady;
		/// <summary>
		/// Public and mutable, but changing it directly skips Notify, so ObjectHash and the events
		/// get out of step with it; use Add, Insert, Remove, Extract or Delete instead.
		/// </summary>
		public readonly List<MetadataObject> Items;

		/// <summary>
		/// The three name fields are created once in the constructor and then changed in place by
		/// their setters, so the references stay the same until Dispose sets them to null.
		/// </summary>
		private SQLQualifiedName m_DefaultDatabase;
		private SQLIdentifiersCollection m_DefaultSchemaNames;
		private MetadataQualifiedNameList m_CustomAggregateFunctions;

		public bool Loaded
		{
			// Returns the flag that is set by adding or loading objects and reset by Clear.
			get { return hasNeverBeenLoaded; }
			}

		[DefaultValue(false)]
		public bool OfflineMode
		{
			get { return offlineMode; }
			set
			{
				SetOfflineMode(value);
			}
		}

		public bool ObjectsUpdated
		{
			get { return objectListReady; }
			}

		public string XML
		{
			get
			{
				return GetXML();
			}
			set
			{
				SetXML(value);
			}
		}

		/// <summary>
		/// Indexes straight into Items, so an index outside 0..Count-1 throws from List.
		/// </summary>
		public MetadataObject this[int index]
		{
			get
			{
				return Items[index];
			}
		}

		public int Count
		{
			get { return GetCount(); }
		}

		public int Capacity
		{
			get { return GetCapacity(); }
			// Only presizes the backing list; LoadFromXMLNode and Assign raise it before bulk adds
			// to avoid repeated growth.
			set { SetCapacity(value); }
		}

		public SQLQualifiedName DefaultDatabaseName
		{
			get { return m_DefaultDatabase; }
			// The setter copies the given name into the existing instance instead of replacing it;
			// null clears it.
			set { SetDefaultDatabaseName(value); }
		}

		public string DefaultDatabaseNameStr
		{
			get { return GetDefaultDatabaseNameStr(); }
			// The string form is parsed by the name object itself; the getter renders it as SQL
			// text.
			set { SetDefaultDatabaseNameStr(value); }
		}

		public SQLIdentifiersCollection DefaultSchemaNames
		{
			get { return m_DefaultSchemaNames; }
			set { SetDefaultSchemaNames(value); }
		}

		public string DefaultSchemaNamesStr
		{
			get { return GetDefaultSchemaNamesStr(); }
			// Semicolon-separated list; see SetDefaultSchemaNamesStr for how quoted names
			// containing ';' are kept whole.
			set { SetDefaultSchemaNamesStr(value); }
		}

		public MetadataQualifiedNameList CustomAggregateFunctions
		{
			get { return m_CustomAggregateFunctions; }
			set { SetCustomAggregateFunctions(value); }
		}

		public event MetadataObjectEventHandler MetadataObjectAdded;
		/// <summary>
		/// Handlers can set the ref result to false to hide an object; IsMetadataObjectVisible
		/// defaults to true when there is no handler.
		/// </summary>
		public event MetadataObjectVisibleEventHandler GetMetadataObjectVisible;
		public event MetadataObjectEventHandler ObjectMetadataLoading;
		public event MetadataObjectEventHandler ObjectMetadataLoaded;
		public event EventHandler ConnectionIdle;

		/// <summary>
		/// Lookup index over Items, keyed by name and by alternate name; Notify and
		/// RefreshObjectHash keep it in step with the list.
		/// </summary>
		internal MetadataObjectHash ObjectHash;


		public MetadataContainer(BaseSQLContext sqlContext)
			: this(null, sqlContext)
		{
		}

		/// <summary>
		/// Items, the default-name fields and ObjectHash are all created here, so every member may
		/// treat them as non-null until Dispose.
		/// </summary>
		public MetadataContainer(MetadataBase parent, BaseSQLContext sqlContext)
			: base(parent, sqlContext)
		{
			Items = new List<MetadataObject>();
			m_DefaultDatabase = new SQLQualifiedName(SQLContext);
			m_DefaultSchemaNames = new SQLIdentifiersCollection(SQLContext);
			m_CustomAggregateFunctions = new MetadataQualifiedNameList(this, SQLContext);

			 ObjectHash = new MetadataObjectHash(1024);
		}

		public override void Dispose()
		{
			// Clear runs first: it sends a Deleted notification for every item, which removes each
			// one from ObjectHash and disposes it, so the hash must still exist at that point.
			Clear();

			m_DefaultDatabase.Dispose(); m_DefaultDatabase = null;
			m_DefaultSchemaNames.Dispose(); m_DefaultSchemaNames = null;
			m_CustomAggregateFunctions.Dispose(); m_CustomAggregateFunctions = null;

			ObjectHash.Dispose();
			ObjectHash = null;

			// After this the fields are null and the container must not be used again.
			base.Dispose();
		}

		private string GetXML()
		{
			XmlDocument xDoc = new XmlDocument();
			// The root element is built by CreateXmlElement under the Helpers.oga tag, the same
			// tag LoadFromXMLNode requires, so XML from this getter can be fed back to the setter.
			xDoc.AppendChild(CreateXmlElement(xDoc, Helpers.oga));
			return xDoc.OuterXml;
		}

		private void SetXML(string value)
		{
			// LoadFromXML clears the container first, so setting XML replaces the contents instead
			// of merging.
			LoadFromXML(value);
		}

		private void CheckOfflineMode()
		{
			// Throws an AstException with a localized message when the context has no syntax
			// provider.
			if (SQLContext.SyntaxProvider == null)
				throw new AstException(Helpers.Localizer.GetString("strNoSyntaxProvider", Helpers.strNoSyntaxProvider));
		}

		private void CheckMetadataProvider()
		{
			// Throws an AstException with a localized message when the context has no metadata
			// provider.
			if (SQLContext.MetadataProvider == null)
				throw new AstException(Helpers.Localizer.GetString("strNoMetadataProvider", Helpers.strNoMetadataProvider));
		}

		/// <summary>
		/// Turns the string parts into identifier objects. An empty or null part becomes an empty
		/// identifier or empty qualified name rather than null, so the out values are always set;
		/// an empty database is not replaced by DefaultDatabaseName here.
		/// </summary>
		private void GetXMLAttributes(string schema, string name, string database,
										out AstTokenIdentifier schemaIdent, out AstTokenIdentifier nameIdent, out SQLQualifiedName dbQualName)
		{
			if (!string.IsNullOrEmpty(schema))
				schemaIdent = SQLContext.ParseIdentifierQuoteIfNeed(schema);
			else
				// always supply schema, use empty identifier to supply the empty schema
				schemaIdent = new AstTokenIdentifier(SQLContext, string.Empty);

			if (!string.IsNullOrEmpty(name))
				nameIdent = SQLContext.ParseIdentifierQuoteIfNeed(name);
			else
				// always supply name, use empty identifier to supply the empty name
				nameIdent = new AstTokenIdentifier(SQLContext, string.Empty);

			if (!string.IsNullOrEmpty(database))
				dbQualName = SQLContext.ParseQualifiedNameQuoteIfNeed(database);
			else
				// always supply qualified name, use empty qualified name to supply the empty db name
				dbQualName = new SQLQualifiedName(SQLContext);
		}

		private void SetOfflineMode(bool value)
		{
			// Only stores the value; nothing else reacts to the change.
			if (OfflineMode != value)
			{
				offlineMode = value;
			}
		}

		public MetadataObject AddObject(string fullName, Type objectClass, bool system)
		{
			// The parsed name is disposed in the finally block once the overload returns,
			// including when it throws.
			SQLQualifiedName aFullName = SQLContext.ParseQualifiedNameQuoteIfNeed(fullName);
			try
			{
				return AddObject(aFullName, objectClass, system);
			}
			finally
			{
				aFullName.Dispose();
			}
		}

		public MetadataTable AddTable(String fullName, Boolean system)
		{
			return (MetadataTable)AddObject(fullName, typeof(MetadataTable), system);
		}

		public MetadataView AddView(String fullName, Boolean system)
		{
			return (MetadataView)AddObject(fullName, typeof(MetadataView), system);
		}

		public MetadataProcedure AddProcedure(String fullName, Boolean system)
		{
			return (MetadataProcedure)AddObject(fullName, typeof(MetadataProcedure), system);
		}

		public MetadataSynonym AddSynonym(string fullName, string synonymOfObject, Boolean system)
		{
			// Both parsed names are disposed when the using blocks end; a null or empty
			// synonymOfObject leaves the referenced name unset.
			using (SQLQualifiedName name = SQLContext.ParseQualifiedNameQuoteIfNeed(fullName))
			{
				if (!string.IsNullOrEmpty(synonymOfObject))
					using (SQLQualifiedName referencedObject = SQLContext.ParseQualifiedNameQuoteIfNeed(synonymOfObject))
						return AddSynonym(name, referencedObject, system);
				else
					return AddSynonym(name, null, system);
			}
		}

		public MetadataObject AddObject(SQLQualifiedName fullName, Type objectClass, Boolean system)
		{
			// The three parts extracted from the full name are disposed when the call returns, so
			// the new object must not depend on these instances after that.
			using (
				AstTokenIdentifier name = (AstTokenIdentifier) Helpers.ExtractNameFromFullName(fullName),
				schema = (AstTokenIdentifier) Helpers.ExtractSchemaFromFullName(fullName)
				)
			using (SQLQualifiedName database = Helpers.ExtractDatabaseFromFullName(fullName))
			{
				// A full name that carries no database part is filed under DefaultDatabaseName;
				// for example "dbo.Orders" with a default database of "Sales" is added with
				// database "Sales".
				if (!Helpers.IsQualifiedNameEmpty(database))
					return AddObject(schema, name, objectClass, system, database);
				else
					return AddObject(schema, name, objectClass, system, DefaultDatabaseName);
			}
		}

		/// <summary>
		/// Retreives the list of metadata relations from the metadata container.
		/// </summary>
		/// <returns>list of metadata relations found in the container</returns>
		public List<MetadataRelation> GetRelations()
		{
			// Flattens every object's Relations into one new list, in item order and then relation
			// order; objects with no relations add nothing.
			List<MetadataRelation> result = new List<MetadataRelation>();
			foreach (MetadataObject o in Items)
				if (o.Relations.Count != 0)
					for (int i = 0; i < o.Relations.Count; i++)
						result.Add(o.Relations[i]);
			return result;
		}

		public MetadataTable AddTable(SQLQualifiedName fullName, Boolean system)
		{
			return (MetadataTable)AddObject(fullName, typeof(MetadataTable), system);
		}

		public MetadataView AddView(SQLQualifiedName fullName, Boolean system)
		{
			return (MetadataView)AddObject(fullName, typeof(MetadataView), system);
		}

		public MetadataProcedure AddProcedure(SQLQualifiedName fullName, Boolean system)
		{
			return (MetadataProcedure)AddObject(fullName, typeof(MetadataProcedure), system);
		}

		public MetadataSynonym AddSynonym(SQLQualifiedName fullName, SQLQualifiedName synonymOfObject, Boolean system)
		{
			MetadataSynonym result = (MetadataSynonym)AddObject(fullName, typeof(MetadataSynonym), system);
			// Only a non-empty referenced name is stored, so a synonym can be added first and
			// pointed at its target later.
			if (!Helpers.IsQualifiedNameEmpty(synonymOfObject))
				result.ReferencedFullName = synonymOfObject;
			return result;
		}

		public MetadataObject AddObject(AstTokenIdentifier schema, AstTokenIdentifier name, Type objectClass, Boolean system, SQLQualifiedName database)
		{
			// Sets the Loaded flag before adding; Notify sets it again for the Added case.
			hasNeverBeenLoaded = true;

			// Creates an instance of objectClass with this container as its parent; objectClass
			// must be a MetadataObject type or the cast throws.
			MetadataObject result = (MetadataObject)MetadataBase.FastConstructor(objectClass, this, SQLContext);
			result.Schema = schema;
			result.Name = name;
			result.Database = database;
			result.System = system;
			// Add puts the object in Items and ObjectHash and raises MetadataObjectAdded, so the
			// name parts must be set before this call.
			Add(result);
			return result;
		}

		internal MetadataObject FindObjectByNameAndClass(AstTokenIdentifier name, AstTokenIdentifier schema, SQLQualifiedName database, Type objectClass)
		{
			// Exact lookup with no default-schema or default-database fallback;
			// FindByFullNameAndClass adds those fallbacks.
			return ObjectHash.FindByNameAndClass(name, schema, database, objectClass);
		}

		/// <summary>
		/// Builds a list of candidate full names and returns the first one ObjectHash finds for
		/// objectClass, or null. Example with schemas and databases supported, DefaultSchemaNames
		/// "dbo;sales" and input "Orders": candidates are "Orders", then default database plus
		/// "dbo.Orders", then default database plus "sales.Orders".
		/// </summary>
		protected MetadataObject FindByFullNameAndClass(SQLQualifiedName name, Type objectClass)
		{
			{
				AstTokenIdentifier oName = null, oSchema = null;
				// first, extract the name and the schema
				SQLQualifiedNameList variants = new SQLQualifiedNameList(SQLContext);
				SQLQualifiedName strippedName = new SQLQualifiedName(SQLContext);
				try
				{
					// Works on a copy, because ExtractName removes parts and the caller's name
					// must stay intact; the copy is disposed in finally.
					strippedName.Assign(name);
					int namesToProceed = strippedName.Count;
					// An empty name, or one whose part at index 0 is not an identifier, cannot be
					// resolved and gives null.
					if (namesToProceed <= 0)
						return null;

					if (!(strippedName[0] is AstTokenIdentifier))
						return null;

					oName = (AstTokenIdentifier)strippedName.ExtractName();

					// The schema part is taken only when the syntax supports schemas and another
					// identifier part remains; whatever is left is the database part.
					if (SQLContext.SyntaxProvider.IsSupportSchemas() && strippedName.Count > 0 && (strippedName[0] is AstTokenIdentifier))
						oSchema = (AstTokenIdentifier)strippedName.ExtractName();

					// A single empty remaining part is treated as no database, so the default
					// database can be substituted below.
					if (strippedName.Count == 1 && strippedName[0].IsEmpty())
						strippedName.Clear();

					// Only a name without a database part picks up DefaultDatabaseName, and only
					// when the syntax supports databases and a default is set.
					if (Helpers.IsQualifiedNameEmpty(strippedName) && SQLContext.SyntaxProvider.IsSupportDatabases())
						// search in the database specified in XML definition
						if (!Helpers.IsQualifiedNameEmpty(DefaultDatabaseName))
							strippedName.Assign(DefaultDatabaseName);

					// The name exactly as given is always tried first, before any expanded
					// variant.
					variants.Add(name.Clone(SQLContext));

					SQLQualifiedName variant;
					if (SQLContext.SyntaxProvider.IsSupportSchemas())
						if ((oSchema == null) || oSchema.IsEmpty())
						{
							// With no schema in the name, one variant per default schema is tried,
							// in the order of DefaultSchemaNames; an empty DefaultSchemaNames adds
							// none.
							for (int j = 0; j < DefaultSchemaNames.Count; j++)
							{
								variant = strippedName.Clone(SQLContext);
								variant.AddName((AstToken)DefaultSchemaNames[j].Clone(SQLContext));
								variant.AddName((AstToken)oName.Clone(SQLContext));
								variants.Add(variant);
							}
						}
						else
						{
							variant = strippedName.Clone(SQLContext);
							variant.AddName((AstToken)oSchema.Clone(SQLContext));
							variant.AddName((AstToken)oName.Clone(SQLContext));
							variants.Add(variant);
						}
					else
					{
						// Without schema support the variant is just the database part plus the
						// name.
						variant = strippedName.Clone(SQLContext);
						variant.AddName((AstToken)oName.Clone(SQLContext));
						variants.Add(variant);
					}

					for (int i = 0; i < variants.Count; i++)
					{
						MetadataObject result = ObjectHash.FindByFullNameAndClass(variants[i], objectClass);
						if (result != null)
							return result;
					}

					return null;
				}
				finally
				{
					// The extracted parts, the candidates and the stripped copy are all disposed,
					// whether a match was returned or not.
					if (oName != null)
						oName.Dispose();

					if (oSchema != null)
						oSchema.Dispose();

					variants.Dispose();
					strippedName.Dispose();
				}
			}
		}

		protected MetadataObject FindByAltNameAndClass(string altName, Type objectClass)
		{
			// Passes the raw string and the context to the hash, which does the alternate-name
			// matching.
			return ObjectHash.FindByAltNameAndClass(SQLContext, altName, objectClass);
		}

		internal override XmlElement CreateXmlElement(XmlDocument ownerDocument, String tagName)
		{
			// The update batch covers the walk over the items so notifications raised while items
			// serialize are grouped.
			BeginUpdate();
			try
			{
				XmlElement result = (XmlElement)ownerDocument.CreateElement(tagName);
				result.SetAttribute(Helpers.oac, Helpers.aloTrue);
				result.SetAttribute(Helpers.oay, Helpers.aloTrue, Helpers.osYes);
				// The default database, default schemas and custom aggregates are written only
				// when non-empty, and LoadFromXMLNode treats each as optional to match.
				if (!Helpers.IsQualifiedNameEmpty(DefaultDatabaseName)) result.AppendChild(DefaultDatabaseName.ToXmlElement(ownerDocument, Helpers.ogb, Helpers.ogl));
				if (DefaultSchemaNames.Count != 0) result.AppendChild(DefaultSchemaNames.ToXmlElement(ownerDocument, Helpers.ogc, Helpers.ogl));
				if (CustomAggregateFunctions.Count > 0) result.AppendChild(CustomAggregateFunctions.SaveItemsToXml(ownerDocument, Helpers.ogd, Helpers.oge));
				for (int i = 0; i < Count; i++)
				{
					MetadataObject item = this[i];
					// Each item writes itself under its own tag from GetXMLItemName; an item
					// returning null is left out of the output.
					XmlElement node = item.CreateXmlElement(ownerDocument, item.GetXMLItemName());
					if (node != null)
						result.AppendChild(node);
				}
				return result;
			}
			finally
			{
				EndUpdate();
			}
		}

		protected void LoadFromXMLNode(XmlElement node)
		{
			// The root must carry the Helpers.oga tag that CreateXmlElement writes; any other root
			// throws before anything is changed.
			if (node.Name != Helpers.oga)
				throw new AstException(String.Format(Helpers.Localizer.GetString("strErrorBadXMLTagNotFound", Helpers.strErrorBadXMLTagNotFound), Helpers.oga));

			BeginUpdate();
			try
			{
				XmlElement elements = Helpers.FindChildElByName(Helpers.ogb, node);
				if (elements != null)
					DefaultDatabaseName.LoadFromXMLNode(elements, Helpers.ogl);
				elements = Helpers.FindChildElByName(Helpers.ogc, node);
				if (elements != null)
					DefaultSchemaNames.LoadFromXml(elements, Helpers.ogl);
				elements = Helpers.FindChildElByName(Helpers.ogd, node);
				if (elements != null)
					CustomAggregateFunctions.LoadItemsFromXml(elements, Helpers.oge);

				// Counts every child node, not only object elements, so the capacity may be set a
				// little higher than needed.
				int newCapacity = Count + node.ChildNodes.Count;
				if (Capacity < newCapacity)
					Capacity = newCapacity;

				// Existing items stay; new objects are appended. Child elements whose tags match
				// none of the four object tags, including the settings elements read above, are
				// skipped.
				for (int k = 0; k < node.ChildNodes.Count; k++)
				{
					elements = node.ChildNodes[k] as XmlElement;
					if (elements == null)
						continue;

					Type objectType;
					if (elements.Name == Helpers.ogf)
						objectType = typeof(MetadataTable);
					else if (elements.Name == Helpers.ogg)
						objectType = typeof(MetadataView);
					else if (elements.Name == Helpers.ogi)
						objectType = typeof(MetadataSynonym);
					else if (elements.Name == Helpers.ogh)
						objectType = typeof(MetadataProcedure);
					else
						objectType = null;
					if (objectType == null)
						continue;

					MetadataObject itemToAdd = (MetadataObject)MetadataBase.FastConstructor(objectType, this, SQLContext);
					// The object is added to the container first and then reads its own content
					// from the element.
					Add(itemToAdd);
					itemToAdd.LoadFromXMLNode(elements);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		///  Assigns the another container to this one. 
		///  Copies all the property values and metadata objects. 
		///  The SQL context remains the same.
		/// </summary>
		public override void Assign(Object source)
		{
			BeginUpdate();
			try
			{
				// Base properties are copied for any source; the item list and default names are
				// copied only when the source is a MetadataContainer.
				base.Assign(source);

				if (source is MetadataContainer)
				{
					Clear();
					Capacity = ((MetadataContainer)source).Capacity;
					for (int i = 0; i < ((MetadataContainer)source).Count; i++)
						Add((MetadataObject)((MetadataContainer)source)[i].Clone(this, SQLContext));
					NotifyUpdated();
				}

				// Rebuilds ObjectHash from scratch over the copied items, whatever type the source
				// was.
				RefreshObjectHash();

				if (source is MetadataContainer)
				{
					// Runs after the Clear and Adds above, which changed the Loaded flag, so the
					// source's value is the one that remains.
					hasNeverBeenLoaded = ((MetadataContainer)source).Loaded;
					DefaultDatabaseName.Assign(((MetadataContainer)source).DefaultDatabaseName);
					DefaultSchemaNames.Assign(((MetadataContainer)source).DefaultSchemaNames);
					MarkObjectsUpdated();
					NotifyUpdated();
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		public void LoadFields()
		{
			BeginUpdate();
			try
			{
				// Loads fields only for items whose field list is not yet loaded, all inside one
				// update batch.
				for (int i = 0; i < Count; i++)
					if (!this[i].Fields.Loaded)
						this[i].LoadFields();
			}
			finally
			{
				EndUpdate();
			}
		}

		public int Add(MetadataObject item)
		{
			// Appends, registers the item in ObjectHash and raises MetadataObjectAdded through
			// Notify, then returns the new index, which is Count - 1.
			Items.Add(item);
			Notify(item, ListNotification.Added);
			NotifyUpdated();
			return Items.Count - 1;
		}

		public void Clear()
		{
			BeginUpdate();
			try
			{
				// Resets the Loaded flag and empties the default database and default schema names
				// along with the items.
				hasNeverBeenLoaded = false;

				m_DefaultDatabase.Clear();
				m_DefaultSchemaNames.Clear();

				// Walks from the last item down; each Deleted notification takes the item out of
				// ObjectHash and disposes it before the list itself is emptied.
				for (int i = Count - 1; i >= 0; i--)
					Notify(Items[i], ListNotification.Deleted);
				Items.Clear();

				NotifyUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Unlike Remove and Delete, this takes the item out of ObjectHash and Items without
		/// disposing it, so the caller owns the returned object.
		/// </summary>
		public MetadataObject Extract(MetadataObject item)
		{
			Notify(item, ListNotification.Extracted);
			Items.Remove(item);
			NotifyUpdated();
			return item;
		}

		public int IndexOf(MetadataObject item)
		{
			return Items.IndexOf(item);
		}

		public void Insert(int index, MetadataObject item)
		{
			// Same as Add but at a given position; List.Insert throws if index is outside
			// 0..Count.
			Items.Insert(index, item);
			Notify(item, ListNotification.Added);
			NotifyUpdated();
		}

		public void Move(int currentIndex, int newIndex)
		{
			// Items is reordered by Helpers.oja with both indexes; the object list is then marked
			// as changed, and ObjectHash is left as it is.
			BeginUpdate();
			try
			{
				Helpers.oja<MetadataObject>(Items, currentIndex, newIndex);
				MarkObjectsUpdated();
				NotifyUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}

		public int Remove(MetadataObject item)
		{
			// The index is taken before removal, so the result is -1 when the item is not in the
			// list; the item is still passed to the Deleted notification and disposed.
			int index = IndexOf(item);
			Items.Remove(item);
			Notify(item, ListNotification.Deleted);
			NotifyUpdated();
			return index;
		}

		public MetadataTable AddTable(AstTokenIdentifier schema, AstTokenIdentifier name, Boolean system, SQLQualifiedName database)
		{
			return (MetadataTable)AddObject(schema, name, typeof(MetadataTable), system, database);
		}

		public MetadataView AddView(AstTokenIdentifier schema, AstTokenIdentifier name, Boolean system, SQLQualifiedName database)
		{
			return (MetadataView)AddObject(schema, name, typeof(MetadataView), system, database);
		}

		public MetadataProcedure AddProcedure(AstTokenIdentifier schema, AstTokenIdentifier name, Boolean system, SQLQualifiedName database)
		{
			return (MetadataProcedure)AddObject(schema, name, typeof(MetadataProcedure), system, database);
		}

		/// <summary>
		/// The string overloads go through GetXMLAttributes, so an empty database here means an
		/// empty database name, not DefaultDatabaseName as in the full-name overloads.
		/// </summary>
		public MetadataTable AddTable(string schema, string name, Boolean system, string database)
		{
			AstTokenIdentifier schemaIdent, nameIdent;
			SQLQualifiedName dbName;
			GetXMLAttributes(schema, name, database, out schemaIdent, out nameIdent, out dbName);
			return AddTable(schemaIdent, nameIdent, system, dbName);
		}

		public MetadataView AddView(string schema, string name, Boolean system, string database)
		{
			AstTokenIdentifier schemaIdent, nameIdent;
			SQLQualifiedName dbName;
			GetXMLAttributes(schema, name, database, out schemaIdent, out nameIdent, out dbName);
			return AddView(schemaIdent, nameIdent, system, dbName);
		}

		public MetadataProcedure AddProcedure(string schema, string name, Boolean system, string database)
		{
			AstTokenIdentifier schemaIdent, nameIdent;
			SQLQualifiedName dbName;
			GetXMLAttributes(schema, name, database, out schemaIdent, out nameIdent, out dbName);
			return AddProcedure(schemaIdent, nameIdent, system, dbName);
		}

		public MetadataObject FindObjectByName(AstTokenIdentifier name, AstTokenIdentifier schema, SQLQualifiedName database)
		{
			// typeof(MetadataObject) is passed as the class, which the hash uses when any object
			// type is acceptable.
			return FindObjectByNameAndClass(name, schema, database, typeof(MetadataObject));
		}

		/// <summary>
		/// Matches name, schema and database exactly as given; no default schema is tried.
		/// </summary>
		public MetadataObject FindObjectByName(string name, string schema, string database)
		{
			AstTokenIdentifier schemaIdent, nameIdent;
			SQLQualifiedName dbName;
			GetXMLAttributes(schema, name, database, out schemaIdent, out nameIdent, out dbName);
			if (nameIdent != null)
				return FindObjectByNameAndClass(nameIdent, schemaIdent, dbName, typeof(MetadataObject));
			else
				return null;
		}

		public MetadataTable FindTableByName(AstTokenIdentifier name, AstTokenIdentifier schema, SQLQualifiedName database)
		{
			return (MetadataTable)FindObjectByNameAndClass(name, schema, database, typeof(MetadataTable));
		}


		public MetadataTable FindTableByName(string name, string schema, string database)
		{
			AstTokenIdentifier schemaIdent, nameIdent;
			SQLQualifiedName dbName;
			GetXMLAttributes(schema, name, database, out schemaIdent, out nameIdent, out dbName);
			if (nameIdent != null)
				return (MetadataTable)FindObjectByNameAndClass(nameIdent, schemaIdent, dbName, typeof(MetadataTable));
			else
				return null;
		}

		public MetadataView FindViewByName(AstTokenIdentifier name, AstTokenIdentifier schema, SQLQualifiedName database)
		{
			return (MetadataView)FindObjectByNameAndClass(name, schema, database, typeof(MetadataView));
		}

		public MetadataView FindViewByName(string name, string schema, string database)
		{
			AstTokenIdentifier schemaIdent, nameIdent;
			SQLQualifiedName dbName;
			GetXMLAttributes(schema, name, database, out schemaIdent, out nameIdent, out dbName);
			if (nameIdent != null)
				return (MetadataView)FindObjectByNameAndClass(nameIdent, schemaIdent, dbName, typeof(MetadataView));
			else
				return null;
		}

		public MetadataProcedure FindProcedureByName(AstTokenIdentifier name, AstTokenIdentifier schema, SQLQualifiedName database)
		{
			return (MetadataProcedure)FindObjectByNameAndClass(name, schema, database, typeof(MetadataProcedure));
		}

		public MetadataProcedure FindProcedureByName(string name, string schema, string database)
		{
			AstTokenIdentifier schemaIdent, nameIdent;
			SQLQualifiedName dbName;
			GetXMLAttributes(schema, name, database, out schemaIdent, out nameIdent, out dbName);
			if (nameIdent != null)
				return (MetadataProcedure)FindObjectByNameAndClass(nameIdent, schemaIdent, dbName, typeof(MetadataProcedure));
			else
				return null;
		}

		public MetadataObject FindObjectByFullName(SQLQualifiedName name)
		{
			return FindByFullNameAndClass(name, typeof(MetadataObject));
		}

		/// <summary>
		/// A null or empty string returns null without parsing; otherwise the name is parsed and
		/// resolved with the default-schema fallbacks.
		/// </summary>
		public MetadataObject FindObjectByFullName(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				SQLQualifiedName aName = SQLContext.ParseQualifiedNameQuoteIfNeed(name);
				if (aName != null)
					return FindByFullNameAndClass(aName, typeof(MetadataObject));
				else
					return null;
			}
			else
				return null;
		}

		public MetadataTable FindTableByFullName(SQLQualifiedName name)
		{
			return (MetadataTable)FindByFullNameAndClass(name, typeof(MetadataTable));
		}

		public MetadataTable FindTableByFullName(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				SQLQualifiedName aName = SQLContext.ParseQualifiedNameQuoteIfNeed(name);
				if (aName != null)
					return (MetadataTable)FindByFullNameAndClass(aName, typeof(MetadataTable));
				else
					return null;
			}
			else
				return null;
		}

		public MetadataView FindViewByFullName(SQLQualifiedName name)
		{
			return (MetadataView)FindByFullNameAndClass(name, typeof(MetadataView));
		}

		public MetadataView FindViewByFullName(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				SQLQualifiedName aName = SQLContext.ParseQualifiedNameQuoteIfNeed(name);
				if (aName != null)
					return (MetadataView)FindByFullNameAndClass(aName, typeof(MetadataView));
				else
					return null;
			}
			else
				return null;
		}

		public MetadataProcedure FindProcedureByFullName(SQLQualifiedName name)
		{
			return (MetadataProcedure)FindByFullNameAndClass(name, typeof(MetadataProcedure));
		}

		public MetadataProcedure FindProcedureByFullName(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				SQLQualifiedName aName = SQLContext.ParseQualifiedNameQuoteIfNeed(name);
				if (aName != null)
					return (MetadataProcedure)FindByFullNameAndClass(aName, typeof(MetadataProcedure));
				else
					return null;
			}
			else
				return null;
		}

		public MetadataSynonym FindSynonymByFullName(SQLQualifiedName name)
		{
			return (MetadataSynonym)FindByFullNameAndClass(name, typeof(MetadataSynonym));
		}

		public MetadataSynonym FindSynonymByFullName(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				SQLQualifiedName aName = SQLContext.ParseQualifiedNameQuoteIfNeed(name);
				if (aName != null)
					return (MetadataSynonym)FindByFullNameAndClass(aName, typeof(MetadataSynonym));
				else
					return null;
			}
			else
				return null;
		}

		public MetadataSynonym FindSynonymByName(string name, string schema, string database)
		{
			AstTokenIdentifier schemaIdent, nameIdent;
			SQLQualifiedName dbName;
			GetXMLAttributes(schema, name, database, out schemaIdent, out nameIdent, out dbName);
			if (nameIdent != null)
				return (MetadataSynonym)FindObjectByNameAndClass(nameIdent, schemaIdent, dbName, typeof(MetadataSynonym));
			else
				return null;
		}

		public MetadataObject FindObjectByAltName(string altName)
		{
			// Alternate-name lookups all go straight to ObjectHash with the wanted class; there is
			// no fallback here.
			return (MetadataObject)FindByAltNameAndClass(altName, typeof(MetadataObject));
		}

		public MetadataTable FindTableByAltName(string altName)
		{
			return (MetadataTable)FindByAltNameAndClass(altName, typeof(MetadataTable));
		}

		public MetadataView FindViewByAltName(string altName)
		{
			return (MetadataView)FindByAltNameAndClass(altName, typeof(MetadataView));
		}

		public MetadataProcedure FindProcedureByAltName(string altName)
		{
			return (MetadataProcedure)FindByAltNameAndClass(altName, typeof(MetadataProcedure));
		}

		public MetadataSynonym FindSynonymByAltName(string altName)
		{
			return (MetadataSynonym)FindByAltNameAndClass(altName, typeof(MetadataSynonym));
		}

		public void LoadMetadataByFilter(MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			// The flag is set before the provider checks, so it stays true even when those checks
			// throw.
			hasNeverBeenLoaded = true;

			// Both checks run before the update batch starts, so a missing provider throws without
			// changing the container.
			CheckOfflineMode();
			CheckMetadataProvider();

			BeginUpdate();
			try
			{
				// Objects are loaded first, then relations and then custom aggregate names, all
				// for the same filter and database, inside one update batch.
				SQLContext.LoadMetadataObjects(this, metadataFilter, database);
				SQLContext.LoadMetadataRelations(this, metadataFilter, database);
				SQLContext.LoadMetadataCustomAggregateNames(this, database);
			}
			finally
			{
				EndUpdate();
			}
			// Raised after EndUpdate, on the container the SQL context points to, which need not
			// be this instance.
			SQLContext.MetadataContainer.RaiseConnectionIdle();
		}

		public void LoadMetadataByMask(string objectMask, string schemaMask, SQLQualifiedName database, Boolean caseSensitive)
		{
			hasNeverBeenLoaded = true;

			// Builds a one-item filter with the same case sensitivity for the object mask and the
			// schema mask.
			MetadataFilter metadataFilter = new MetadataFilter();
			MetadataFilterItem filterItem = metadataFilter.Add();
			filterItem.ObjectMask = objectMask;
			filterItem.ObjectMaskCaseSensitive = caseSensitive;
			filterItem.SchemaMask = schemaMask;
			filterItem.SchemaMaskCaseSensitive = caseSensitive;

			LoadMetadataByFilter(metadataFilter, database);
		}

		public void LoadMetadataByMask(string objectMask, string schemaMask, SQLQualifiedName database)
		{
			// The overloads without caseSensitive pass true.
			LoadMetadataByMask(objectMask, schemaMask, database, true);
		}

		public void LoadMetadataByMask(string objectMask, string schemaMask, string database, Boolean caseSensitive)
		{
			CheckOfflineMode();

			SQLQualifiedName dbName = null;
			// A null or empty database string becomes a null database, which later code treats as
			// no database.
			if (!string.IsNullOrEmpty(database))
				dbName = SQLContext.ParseQualifiedNameQuoteIfNeed(database);

			LoadMetadataByMask(objectMask, schemaMask, dbName, caseSensitive);
		}

		public void LoadMetadataByMask(string objectMask, string schemaMask, string database)
		{
			LoadMetadataByMask(objectMask, schemaMask, database, true);
		}

		public void ClearMetadataByMask(string objectMask, string schemaMask, SQLQualifiedName database, Boolean caseSensitive)
		{
			MetadataFilter metadataFilter = new MetadataFilter();
			MetadataFilterItem filterItem = metadataFilter.Add();
			filterItem.ObjectMask = objectMask;
			filterItem.ObjectMaskCaseSensitive = caseSensitive;
			filterItem.SchemaMask = schemaMask;
			filterItem.SchemaMaskCaseSensitive = caseSensitive;

			// Walks backwards so that Delete, which shifts later items down, never moves an item
			// that has not been visited yet; for example, with 5 items deleting index 3 leaves
			// indexes 0..2 unchanged for the next steps.
			for (int i = Count - 1; i >= 0; i--)
			{
				MetadataObject item = Items[i];
				// An item matches when both it and the given database have no database parts, or
				// when the context finds the two database names equal; matched items that pass the
				// filter are deleted and disposed.
				if ((item.Database.Count == 0 && (database == null || database.Count == 0)) || (SQLContext.IsQualifiedNamesEqual(item.Database, database)))
					if (metadataFilter.FilterMetadataObject(item))
						Delete(i);
			}
		}

		public void ClearMetadataByMask(string objectMask, string schemaMask, SQLQualifiedName database)
		{
			ClearMetadataByMask(objectMask, schemaMask, database, true);
		}

		public void ClearMetadataByMask(string objectMask, string schemaMask, string database, Boolean caseSensitive)
		{
			// Only checks for a syntax provider; no metadata provider is needed to remove objects.
			CheckOfflineMode();

			SQLQualifiedName dbName = null;
			if (!string.IsNullOrEmpty(database))
				dbName = SQLContext.ParseQualifiedNameQuoteIfNeed(database);

			ClearMetadataByMask(objectMask, schemaMask, dbName, caseSensitive);
		}

		public void ClearMetadataByMask(string objectMask, string schemaMask, string database)
		{
			ClearMetadataByMask(objectMask, schemaMask, database, true);
		}

		public void SortByNames()
		{
			SortItems(new SortByNameCompare());
		}

		/// <summary>
		/// Sorts Items in place without raising notifications; the lookup index does not depend on
		/// the sort.
		/// </summary>
		protected void SortItems(IComparer<MetadataObject> comparer)
		{
			Items.Sort(comparer);
		}

		/// <summary>
		/// Clear metadata container and then load new data from specified XML string
		/// </summary>
		/// <param name="xml">XML string</param>
		public void LoadFromXML(string xml)
		{
			BeginUpdate();
			try
			{
				// Clear runs inside the same update batch, so listeners see the clear and the
				// reload as one update.
				Clear();
				AddFromXML(xml);
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Add metadata objects from specified XML string to the container without clearing its contents
		/// </summary>
		/// <param name="xml">XML string</param>
		public void AddFromXML(string xml)
		{
			BeginUpdate();
			try
			{
				XmlDocument xDoc = new XmlDocument();
				// With no resolver, external resources referenced by the XML are not fetched while
				// it is parsed.
				xDoc.XmlResolver = null;
				try
				{
					// Any exception from parsing or from LoadFromXMLNode, including its own
					// AstException for a wrong root tag, is wrapped in a new AstException that
					// keeps the original as inner exception; items added before a failure stay in
					// the container.
					xDoc.LoadXml(xml);
					// An XML string with no root element adds nothing and does not throw.
					if (xDoc.DocumentElement != null)
						LoadFromXMLNode(xDoc.DocumentElement);
				}
				catch (Exception error)
				{
					throw new AstException(String.Format(Helpers.Localizer.GetString("strErrorBadXML", Helpers.strErrorBadXML), error.Message), error);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Load metadata objects from the XML file specified by fileName
		/// </summary>
		/// <param name="fileName">name of XML file</param>
		public void LoadFromXMLFile(string fileName)
		{
			BeginUpdate();
			try
			{
				Clear();
				AddFromXMLFile(fileName);
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Add metadata objects from the XML file specified by fileName without clearing the container
		/// </summary>
		/// <param name="fileName">name of XML file</param>
		public void AddFromXMLFile(string fileName)
		{
			BeginUpdate();
			try
			{
				XmlDocument xDoc = new XmlDocument();
				xDoc.XmlResolver = null;
				try
				{
					// XmlDocument.Load reads the file from the path given.
					xDoc.Load(fileName);
					if (xDoc.DocumentElement != null)
						LoadFromXMLNode(xDoc.DocumentElement);
				}
				catch (System.IO.FileNotFoundException error)
				{
					throw new AstException(String.Format(Helpers.Localizer.GetString("strErrorXMLFileNotFound", Helpers.strErrorXMLFileNotFound), error.Message), error);
				}
				catch (Exception error)
				{
					throw new AstException(String.Format(Helpers.Localizer.GetString("strErrorBadXML", Helpers.strErrorBadXML), error.Message), error);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Save metadata to the XML file specified by fileName
		/// </summary>
		/// <param name="fileName">name of XML file</param>
		public void SaveToXMLFile(string fileName)
		{
			XmlDocument xDoc = new XmlDocument();
			// Writes an XML declaration before the root element; the element itself is the same
			// one the XML property produces.
			XmlNode pi = xDoc.CreateProcessingInstruction("xml", "version=\"1.0\"");
			xDoc.AppendChild(pi);
			xDoc.AppendChild(CreateXmlElement(xDoc, Helpers.oga));
			xDoc.Save(fileName);
		}


		/// <summary>
		/// Loads the fields used by the specified query, unless the container is in offline mode.
		/// </summary>
		public void LoadFieldsForQuery(string query, MetadataFieldList fieldList)
		{
			// In offline mode the field list is left as it is and nothing is loaded.
			if (!OfflineMode)
				SQLContext.LoadFieldsForQuery(query, fieldList);
		}

		private void SetDefaultDatabaseName(SQLQualifiedName value)
		{
			SQLQualifiedName oldValue = m_DefaultDatabase;
			SQLQualifiedName newValue = value;
			// Compares references: assigning the current instance does nothing, another instance
			// has its contents copied in, and null clears the name.
			if (oldValue != newValue)
				if (value != null)
					m_DefaultDatabase.Assign(value);
				else
					m_DefaultDatabase.Clear();
		}

		private void SetDefaultSchemaNames(SQLIdentifiersCollection value)
		{
			// Compares references only; a different collection has its contents copied into the
			// existing one.
			if (m_DefaultSchemaNames != value)
				m_DefaultSchemaNames.Assign(value);
		}

		private string GetDefaultDatabaseNameStr()
		{
			return m_DefaultDatabase.SimpleSQL(SQLContext.SQLBuilderExpression);
		}

		private void SetDefaultDatabaseNameStr(String value)
		{
			m_DefaultDatabase.ParseAndAssign(value);
		}

		private String GetDefaultSchemaNamesStr()
		{
			// Joins the SQL form of each default schema with ";"; for example schemas dbo and
			// sales give "dbo;sales", and an empty list gives "".
			string result = "";

			for (int i = 0; i < m_DefaultSchemaNames.Count; i++)
			{
				if (string.IsNullOrEmpty(result))
					result = m_DefaultSchemaNames[i].SimpleSQL(SQLContext.SQLBuilderExpression);
				else
					result = result + ";" + m_DefaultSchemaNames[i].SimpleSQL(SQLContext.SQLBuilderExpression);
			}

			return result;
		}

		private void SetDefaultSchemaNamesStr(String value)
		{
			// Setting the same string as the current one does nothing; any other value is split
			// and each piece is trimmed and appended to m_DefaultSchemaNames.
			if (DefaultSchemaNamesStr != value)
			{
				List<string> list = new List<string>();
				bool isQuotedInParts = false;

				// Pieces split inside a quoted name are joined back. If the provider quotes with [
				// and ], "[a;b];c" splits to "[a", "b]", "c"; "[a" opens a quote with no close, so
				// "b]" is appended to give "[a;b]", its close ends the quote, and the result is
				// "[a;b]" and "c".
				string[] tmp = value.Split(';');
				for (int i = 0; i < tmp.Length; i++)
				{
					if (isQuotedInParts)
					{
						list[list.Count - 1] = list[list.Count - 1] + ";" + tmp[i];
						if (tmp[i].IndexOf(SQLContext.SyntaxProvider.QuoteEnd) != -1)
							isQuotedInParts = false;
					}
					else
					{
						// A piece that both opens and closes a quote is complete on its own; one
						// that opens without closing makes every later piece join it until a
						// closing quote appears.
						isQuotedInParts = tmp[i].IndexOf(SQLContext.SyntaxProvider.QuoteBegin) != -1;
						if (isQuotedInParts)
							if (tmp[i].IndexOf(SQLContext.SyntaxProvider.QuoteEnd) != -1)
								isQuotedInParts = false;
						list.Add(tmp[i]);
					}
				}

				foreach (string name in list)
					m_DefaultSchemaNames.AddIdentifier(name.Trim());
			}
		}

		internal void MarkObjectsUpdated()
		{
			objectListReady = true;
		}

		protected void ClearObjectsUpdated()
		{
			objectListReady = false;
		}

		/// <summary>
		/// Runs the base update handling, then clears ObjectsUpdated so the flag shows only changes
		/// made since the last update.
		/// </summary>
		protected override void DoUpdated()
		{
			base.DoUpdated();
			ClearObjectsUpdated();
		}

		public Boolean IsMetadataObjectVisible(MetadataObject metadataObject)
		{
			// Defaults to visible; a GetMetadataObjectVisible handler can set the ref result to
			// false.
			Boolean result = true;
			if (GetMetadataObjectVisible != null)
				GetMetadataObjectVisible(this, metadataObject, ref result);
			return result;
		}

		private int GetCount()
		{
			return Items.Count;
		}

		private int GetCapacity()
		{
			return Items.Capacity;
		}

		private void SetCapacity(int value)
		{
			Items.Capacity = value;
		}

		/// <summary>
		/// Empties the index and re-adds every item by name and by alternate name; Assign calls
		/// this after replacing the item list.
		/// </summary>
		private void RefreshObjectHash()
		{
			ObjectHash.Clear();
			for (int i = 0; i < Count; i++)
			{
				ObjectHash.AddByName(Items[i]);
				ObjectHash.AddByAltName(Items[i]);
			}
		}

		protected void Notify(MetadataBase item, ListNotification action)
		{
			switch (action)
			{
				// Added re-hashes the item under its current name and alternate name and raises
				// MetadataObjectAdded.
				case ListNotification.Added:
					hasNeverBeenLoaded = true;
					ObjectHash.ReHashByName((MetadataObject)item);
					ObjectHash.ReHashByAltName((MetadataObject)item);
					RaiseMetadataObjectAdded((MetadataObject)item);
					break;
				// Extracted removes the item from the index but keeps it alive, since the caller
				// takes ownership.
				case ListNotification.Extracted:
					ObjectHash.RemoveByName((MetadataObject)item);
					ObjectHash.RemoveByAltName((MetadataObject)item);
					break;
				// Deleted removes the item from the index and disposes it, so callers must not use
				// it afterwards.
				case ListNotification.Deleted:
					ObjectHash.RemoveByName((MetadataObject)item);
					ObjectHash.RemoveByAltName((MetadataObject)item);
					item.Dispose();
					break;
			}
			// Every case, including ones not handled by the switch, marks the object list as
			// changed.
			MarkObjectsUpdated();
		}

		public void Delete(int index)
		{
			MetadataObject item = Items[index];
			// The item is unhashed and disposed while still in Items, and only then removed from
			// the list; an index outside 0..Count-1 throws at the first line before anything
			// changes.
			Notify(item, ListNotification.Deleted);
			Items.RemoveAt(index);
			NotifyUpdated();
		}

		internal void RaiseObjectMetadataLoading(MetadataObject metadataObject)
		{
			// Raised only when a handler is attached; the container is passed as sender.
			if (ObjectMetadataLoading != null)
				ObjectMetadataLoading(this, metadataObject);
		}

		internal void RaiseObjectMetadataLoaded(MetadataObject metadataObject)
		{
			if (ObjectMetadataLoaded != null)
				ObjectMetadataLoaded(this, metadataObject);
		}

		internal void RaiseMetadataObjectAdded(MetadataObject metadataObject)
		{
			if (MetadataObjectAdded != null)
				MetadataObjectAdded(this, metadataObject);
		}

		/// <summary>
		/// Invoked on the SQL context's container at the end of LoadMetadataByFilter.
		/// </summary>
		internal void RaiseConnectionIdle()
		{
			if (ConnectionIdle != null)
				ConnectionIdle(this, EventArgs.Empty);
		}

		public override String ToString()
		{
			// Shows the item count, for example "(3 objects)" for three items.
			return "(" + Count + " objects)";
		}

		#region IEnumerable<MetadataObject> Members

		public IEnumerator<MetadataObject> GetEnumerator()
		{
			// Enumerates Items directly, so changing the container during a foreach makes the List
			// enumerator throw.
			return Items.GetEnumerator();
		}
		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		#endregion

		private void SetCustomAggregateFunctions(MetadataQualifiedNameList value)
		{
			MetadataQualifiedNameList oldValue = m_CustomAggregateFunctions;
			MetadataQualifiedNameList newValue = value;
			// Compares references: the current instance is left alone, another list has its
			// contents copied in, and null clears the list.
			if (oldValue != newValue)
				if (value != null)
					m_CustomAggregateFunctions.Assign(value);
				else
					m_CustomAggregateFunctions.Clear();
		}
	}
}
