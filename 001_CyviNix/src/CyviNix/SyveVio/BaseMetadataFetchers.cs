/*
 * Holds synonym and relation metadata, plus the base fetchers that fill metadata lists and
 * containers from server result rows. Each fetcher's load method follows one sequence: it calls
 * Init, calls NextRecord in a loop, asks overridable Calc methods for the current row's values,
 * and then calls Close. The base versions return no rows or empty values, so subclasses supply the
 * actual reading. The objects fetcher creates metadata objects, including synonyms, and writes
 * each synonym's target database, schema and name into it before rebuilding its derived names. A
 * synonym passes its fields, relations and field loading to the object it names whenever its
 * container can find that object.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The constructor passes typeof(MetadataRelation) to the base collection as its item type, and
    /// Add and Insert cast whatever the base creates back to MetadataRelation.
    /// </summary>
    public class MetadataRelationList : MetadataCollectionBase
    {
        /// <summary>
        /// This property allows to access the individual relation in the list
        /// by their zero-based index.
        /// </summary>
        public MetadataRelation this[int index] { get { return (MetadataRelation)Items[index]; } set { base[index] = value; } }

        public MetadataRelationList(MetadataBase parent, BaseSQLContext sqlContext)
            : base(parent, sqlContext, typeof(MetadataRelation))
        {
        }
        protected override string GetXMLItemName()
        {
            return Helpers.oho;
        }

        ///<summary>
        /// Allocates a new relation and adds it to this collection.
        /// Returns a reference to the new relation.
        ///</summary>
        public MetadataRelation Add()
        {
            return (MetadataRelation)base.Add();
        }
        ///<summary>
        /// Determines the index of a specific relation in the collection.
        /// <see cref="CyviNix.SyveVio.MetadataRelation"/> for description of parameters.
        /// Returns <see cref="Int32"/> value containing the index of specifid object or -1 if the object is not found.
        ///</summary>
        public int IndexOf(MetadataRelation item)
        {
            return base.IndexOf(item);
        }
        /// <summary>
        /// Inserts a relation at a specified position.
        /// see <see cref="MetadataRelation"/> for description of parameters.
        /// </summary>
        public MetadataRelation Insert(int index)
        {
            return (MetadataRelation)base.Insert(index);
        }
        /// <summary>
        /// Removes specified relation from the collection.
        /// <see cref="MetadataRelation"/> for description of parameters.
        /// Returns <see cref="Int32"/> value containing the index of specifid object or -1 if the object is not found.
        /// </summary>
        public int Remove(MetadataRelation item)
        {
            return base.Remove(item);
        }
        /// <summary>
        /// This method is used to create a new relation and add it to the relation list.
        /// It's a convenient substitution for the following code:
        /// 
        /// <code>
        /// MetadataRelation relation = MetadataRelations.Add();
        /// relation.KeyFields = keyFields;
        /// relation.ChildDatabase = childDatabase;
        /// relation.ChildSchema = childSchema;
        /// relation.ChildName = childName;
        /// relation.ChildFields = childFields;</code>
        /// </summary>
        /// <param name="childName">The name of the child metadata object.</param>
        /// <param name="childSchema">The schema of the child metadata object.</param>
        /// <param name="childFields">A <see cref="MetadataRelation.ChildFields">ChildFields</see> of the new relation.</param>
        /// <param name="childDatabase">The database name of the child metadata object.</param>
        /// <param name="keyFields">A <see cref="MetadataRelation.KeyFields">KeyFields</see> of the new relation.</param>
        /// <returns>Allocated and filled new relation.</returns>
        public MetadataRelation AddRelation(MetadataQualifiedNameList keyFields, AstTokenIdentifier childSchema, AstTokenIdentifier childName, MetadataQualifiedNameList childFields, SQLQualifiedName childDatabase)
        {
            // BeginUpdate and the EndUpdate in finally bracket the Add call and the five
            // assignments as one update of the list. The finally keeps the pair balanced even when
            // Add or a setter throws, and the exception then propagates to the caller.
            BeginUpdate();
            MetadataRelation metadataRelation;
            try
            {
                metadataRelation = Add();

                metadataRelation.KeyFields = keyFields;
                metadataRelation.ChildDatabase = childDatabase;
                metadataRelation.ChildSchema = childSchema;
                metadataRelation.ChildName = childName;
                metadataRelation.ChildFields = childFields;
            }
            finally
            {
                EndUpdate();
            }

            return metadataRelation;
        }
        /// <summary>
        /// Finds existing relation by names of child metadata object and
        /// field lists of parent and child objects.
        /// <seealso cref="MetadataRelation.KeyFields"/>
        /// <seealso cref="MetadataRelation.ChildName"/>
        /// <seealso cref="MetadataRelation.ChildSchema"/>
        /// <seealso cref="MetadataRelation.ChildFields"/>
        /// <seealso cref="MetadataRelation.ChildDatabase"/>
        /// </summary>
        /// <param name="childName">The name of the child metadata object.</param>
        /// <param name="childSchema">The schema of the child metadata object.</param>
        /// <param name="childFields">A <see cref="MetadataRelation.ChildFields">ChildFields</see> of the new relation.</param>
        /// <param name="childDatabase">The database name of the child metadata object.</param>
        /// <param name="keyFields">A <see cref="MetadataRelation.KeyFields">KeyFields</see> of the new relation.</param>
        /// <returns>Index of found relation or -1 if relation wasn't found.</returns>
        public int FindRelation(MetadataQualifiedNameList keyFields, AstTokenIdentifier childSchema, AstTokenIdentifier childName, MetadataQualifiedNameList childFields, SQLQualifiedName childDatabase)
        {
            // This is a linear scan that returns the first matching index. Field lists are
            // compared by position, so keyFields [A, B] does not match a relation whose KeyFields
            // are [B, A].
            for (int i = 0; i < Count; i++)
            {
                MetadataRelation relation = this[i];
                // The length checks run first, which lets the per-element loops below index both
                // lists with the same j without running past either one.
                if (keyFields.Count != relation.KeyFields.Count)
                    continue;
                if (childFields.Count != relation.ChildFields.Count)
                    continue;

                // Names are compared through SQLContext rather than as raw strings, so the
                // context's rules for identifier and qualified-name equality decide a match.
                if (SQLContext.IsIdentifiersEqual(childName, relation.ChildName) &&
                SQLContext.IsIdentifiersEqual(childSchema, relation.ChildSchema) &&
                SQLContext.IsQualifiedNamesEqual(childDatabase, relation.ChildDatabase))
                {
                    // flag records a mismatch found in the inner loops. A key-field mismatch skips
                    // to the next relation, so flag is still false when the child-field loop
                    // starts.
                    bool flag = false;
                    for (int j = 0; j < keyFields.Count; j++)
                        if (!SQLContext.IsQualifiedNamesEqual(keyFields[j], relation.KeyFields[j]))
                        {
                            flag = true;
                            break;
                        }
                    if (flag)
                        continue;

                    for (int j = 0; j < childFields.Count; j++)
                        if (!SQLContext.IsQualifiedNamesEqual(childFields[j], relation.ChildFields[j]))
                        {
                            flag = true;
                            break;
                        }
                    if (!flag)
                        return i;
                }
            }
            // -1 is also the result for an empty list.
            return -1;
        }
    }
    public class MetadataSynonym : MetadataObject
    {
        /// <summary>
        /// Only the constructor assigns these five name objects. Setters and loaders write into the
        /// existing objects, so references returned by the getters stay the same objects until
        /// Dispose.
        /// </summary>
        private SQLQualifiedName fReferencedDatabase;
        private AstTokenIdentifier fReferencedSchema;
        private AstTokenIdentifier fReferencedName;
        /// <summary>
        /// The schemed name and the full name are derived by UpdateReferencedFullName and must be
        /// rebuilt after any part changes. Only the full name has a setter, and that setter splits
        /// the value back into parts.
        /// </summary>
        private SQLQualifiedName fReferencedSchemedName;
        private SQLQualifiedName fReferencedFullName;
        
        public SQLQualifiedName ReferencedDatabase { get { return fReferencedDatabase; } set { SetReferencedDatabase(value); } }
        public AstTokenIdentifier ReferencedSchema { get { return fReferencedSchema; } set { SetReferencedSchema(value); } }
        public AstTokenIdentifier ReferencedName { get { return fReferencedName; } set { SetReferencedName(value); } }
        public SQLQualifiedName ReferencedSchemedName { get { return fReferencedSchemedName; } }
        public SQLQualifiedName ReferencedFullName { get { return fReferencedFullName; } set { SetReferencedFullName(value); } }

        /// <summary>
        /// This value is not cached. Each read runs a fresh container search, and GetFields and its
        /// sibling methods read it twice per call.
        /// </summary>
        public MetadataObject ReferencedObject { get { return GetReferencedObject(); } }

        public MetadataSynonym(MetadataBase parent, BaseSQLContext sqlContext)
            : base(parent, sqlContext)
        {
            fReferencedDatabase = new SQLQualifiedName(SQLContext);
            fReferencedSchema = new AstTokenIdentifier(SQLContext);
            fReferencedName = new AstTokenIdentifier(SQLContext);
            fReferencedSchemedName = new SQLQualifiedName(SQLContext);
            fReferencedFullName = new SQLQualifiedName(SQLContext);
        }

        /// <summary>
        /// Disposes the five name objects that the constructor created, then the base object.
        /// </summary>
        public override void Dispose()
        {
            fReferencedDatabase.Dispose();
            fReferencedSchema.Dispose();
            fReferencedName.Dispose();
            fReferencedSchemedName.Dispose();
            fReferencedFullName.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// A null value clears the database instead of assigning to it. In both cases the derived
        /// names are rebuilt and an update is signalled. The schema and name setters below follow
        /// the same pattern.
        /// </summary>
        private void SetReferencedDatabase(SQLQualifiedName value)
        {
            if (value != null)
                fReferencedDatabase.Assign(value);
            else
                fReferencedDatabase.Clear();

            UpdateReferencedFullName();
            NotifyUpdated();
        }
        private void SetReferencedSchema(AstTokenIdentifier value)
        {
            if (value != null)
                fReferencedSchema.Assign(value);
            else
                fReferencedSchema.Clear();

            UpdateReferencedFullName();
            NotifyUpdated();
        }
        private void SetReferencedName(AstTokenIdentifier value)
        {
            if (value != null)
                fReferencedName.Assign(value);
            else
                fReferencedName.Clear();

            UpdateReferencedFullName();
            NotifyUpdated();
        }

        /// <summary>
        /// An empty value, as judged by Helpers.IsQualifiedNameEmpty, clears all three parts.
        /// Otherwise the name, schema and database are extracted and passed through the property
        /// setters, each of which rebuilds the derived names. BeginUpdate and EndUpdate group these
        /// several notifications into one update.
        /// </summary>
        private void SetReferencedFullName(SQLQualifiedName value)
        {
            BeginUpdate();
            try
            {
                if (Helpers.IsQualifiedNameEmpty(value))
                {
                    this.ReferencedName = null;
                    this.ReferencedSchema = null;
                    this.ReferencedDatabase = null;
                }
                else
                {
                    // The extracted parts are only temporary. The setters Assign them into the
                    // synonym's own fields rather than keeping them, so they are disposed when the
                    // using blocks end.
                    using (AstTokenIdentifier name = (AstTokenIdentifier)Helpers.ExtractNameFromFullName(value),
                            schema = (AstTokenIdentifier)Helpers.ExtractSchemaFromFullName(value))
                    using (SQLQualifiedName database = Helpers.ExtractDatabaseFromFullName(value))
                    {
                        this.ReferencedName = name;
                        this.ReferencedSchema = schema;
                        this.ReferencedDatabase = database;
                    }
                }

                UpdateReferencedFullName();
                NotifyUpdated();
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds both derived names from the parts. Each Insert at index 0 pushes earlier
        /// entries back, so the name ends up first: with name Orders, schema dbo and database
        /// Sales, the schemed name becomes [Orders, dbo] and the full name becomes [Orders, dbo,
        /// Sales]. An empty schema is left out, giving [Orders] and [Orders, Sales]. Callers that
        /// write into the part objects obtained from the getters, as LoadMetadata does, bypass the
        /// setters and must call this afterwards.
        /// </summary>
        public void UpdateReferencedFullName()
        {
            fReferencedSchemedName.Clear();
            if (!ReferencedSchema.IsEmpty())
            {
                fReferencedSchemedName.Insert(0, ReferencedSchema.Clone(SQLContext));
            }
            fReferencedSchemedName.Insert(0, ReferencedName.Clone(SQLContext));

            fReferencedFullName.Clear();
            fReferencedFullName.Assign(fReferencedDatabase);

            if (!ReferencedSchema.IsEmpty())
                fReferencedFullName.Insert(0, ReferencedSchema.Clone(SQLContext));

            fReferencedFullName.Insert(0, ReferencedName.Clone(SQLContext));
        }

        /// <summary>
        /// When the referenced object resolves, the synonym exposes that object's fields, and its
        /// relations below, instead of its own. Setting them then writes to the referenced object.
        /// Otherwise the base storage of the synonym is used.
        /// </summary>
        protected override MetadataFieldList GetFields()
        {
            if (ReferencedObject != null)
                return ReferencedObject.Fields;

            return base.GetFields();
        }
        protected override void SetFields(MetadataFieldList value)
        {
            if (ReferencedObject != null)
                ReferencedObject.Fields = value;
            else
                base.SetFields(value);
        }

        protected override MetadataRelationList GetRelations()
        {
            if (ReferencedObject != null)
                return ReferencedObject.Relations;
            else
                return base.GetRelations();
        }
        protected override void SetRelations(MetadataRelationList value)
        {
            if (ReferencedObject != null)
                ReferencedObject.Relations = value;
            else
                base.SetRelations(value);
        }

        /// <summary>
        /// An empty ReferencedName returns null without any search. Otherwise the container is
        /// searched by name, schema and database for any MetadataObject, and callers treat a null
        /// result as unresolved.
        /// </summary>
        protected MetadataObject GetReferencedObject()
        {
            if (!ReferencedName.IsEmpty())
                return MetadataContainer.FindMetadata(ReferencedName, ReferencedSchema, ReferencedDatabase, typeof(MetadataObject));
            else
                return null;
        }

        internal override string GetXMLItemName()
        {
            return Helpers.ogi;
        }
        /// <summary>
        /// Only non-empty parts are written, so a synonym with no target saves no referenced
        /// elements. The derived schemed and full names are not saved, because LoadFromXMLNode
        /// rebuilds them.
        /// </summary>
        internal override XmlElement GetSaveToXMLNode(XmlDocument doc, string xmlItemName)
        {
            XmlElement result = base.GetSaveToXMLNode(doc, xmlItemName);

            if (ReferencedDatabase.Count > 0)
            {
                result.AppendChild(
                    ReferencedDatabase.GetSaveAstToXMLNode(doc, Helpers.ohx, Helpers.ogl));
            }

            if (!ReferencedSchema.IsEmpty())
                result.AppendChild(ReferencedSchema.CreateXmlElement(doc, Helpers.ohy));

            if (!ReferencedName.IsEmpty())
                result.AppendChild(ReferencedName.CreateXmlElement(doc, Helpers.ohz));

            return result;
        }

        /// <summary>
        /// Each part loads only if its element exists, so a missing element leaves that part
        /// unchanged rather than clearing it. Loading writes into the fields directly and skips the
        /// setters, which is why UpdateReferencedFullName is called explicitly at the end and no
        /// NotifyUpdated is raised here.
        /// </summary>
        internal override void LoadFromXMLNode(XmlElement node)
        {
            base.LoadFromXMLNode(node);

            XmlElement subNode = Helpers.FindChildElByName(Helpers.ohx, node);
            if (subNode != null)
            {
                ReferencedDatabase.LoadFromXMLNode(subNode, Helpers.ogl);
            }
            subNode = Helpers.FindChildElByName(Helpers.ohy, node);
            if (subNode != null)
            {
                ReferencedSchema.LoadFromXmlElement(subNode);
            }
            subNode = Helpers.FindChildElByName(Helpers.ohz, node);
            if (subNode != null)
            {
                ReferencedName.LoadFromXmlElement(subNode);
            }

            UpdateReferencedFullName();
        }

        /// <summary>
        /// base.Assign runs for any source, but the referenced parts are copied only when the
        /// source is also a synonym. Each setter already rebuilds the derived names, and the whole
        /// copy sits inside one BeginUpdate/EndUpdate pair.
        /// </summary>
        public override void Assign(object source)
        {
            BeginUpdate();
            try
            {
                base.Assign(source);

                if (source is MetadataSynonym)
                {
                    ReferencedDatabase = ((MetadataSynonym)source).ReferencedDatabase;
                    ReferencedSchema = ((MetadataSynonym)source).ReferencedSchema;
                    ReferencedName = ((MetadataSynonym)source).ReferencedName;
                    UpdateReferencedFullName();
                    NotifyUpdated();
                }

            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// When the target resolves, loading is passed to it, and the synonym then shows the
        /// target's fields through GetFields. When it does not resolve, the SQL context loads
        /// metadata for the synonym itself.
        /// </summary>
        protected override void LoadFieldsInternal()
        {
            if (ReferencedObject != null)
                ReferencedObject.LoadFields();
            else
                SQLContext.LoadMetadataForSynonym(this);
        }

        /// <summary>
        /// The query is built from the synonym's own FullName in its server form, not from
        /// ReferencedFullName.
        /// </summary>
        public override string GetQueryToLoadFields(string fieldName)
        {
            return SQLContext.SyntaxProvider.GetQueryToLoadFieldsForSynonym(fieldName, FullName.QualifiedNameForServer);
        }
    }
    /// <summary>
    /// LoadDatabases drives Init, NextRecord, CalcDatabaseName and Close. The defaults here report
    /// no records, so a subclass must override at least NextRecord and CalcDatabaseName to produce
    /// any names.
    /// </summary>
    public class BaseMetadataDatabasesFetcher
    {
        private BaseSQLContext fSQLContext;

        public BaseSQLContext SQLContext { get { return fSQLContext; } }

        /// <summary>
        /// TrimSpaces only affects TrimName, which subclasses can apply to raw names read from a
        /// record.
        /// </summary>
        private bool fTrimSpaces;
        public bool TrimSpaces { get { return fTrimSpaces; } set { fTrimSpaces = value; } }

        public BaseMetadataDatabasesFetcher(BaseSQLContext sqlContext)
        {
            fSQLContext = sqlContext;
        }

        public virtual void Init()
        {
        }

        protected virtual void Close()
        {
        }

        /// <summary>
        /// The default leaves the name empty, and LoadDatabases then drops the record.
        /// </summary>
        protected virtual void CalcDatabaseName(SQLQualifiedName name)
        {
            name.Clear();
        }

        protected virtual bool NextRecord()
        {
            return false;
        }

        /// <summary>
        /// Each record gets a new name object. A non-empty name is added to databases, and an empty
        /// one is disposed at once, so empty entries never reach the list.
        /// </summary>
        public void LoadDatabases(SQLQualifiedNameList databases)
        {
            Init();
            while (NextRecord())
            {
                SQLQualifiedName name = new SQLQualifiedName(SQLContext);
                name.Clear();
                CalcDatabaseName(name);
                if (name.Count > 0)
                    databases.Add(name);
                else
                    name.Dispose();
            }
            Close();
        }

        /// <summary>
        /// Trim is called on name when TrimSpaces is set, so name must not be null in that case.
        /// Otherwise the name is returned unchanged.
        /// </summary>
        protected string TrimName(string name)
        {
            if (TrimSpaces)
                return name.Trim();

            return name;
        }
    }
    /// <summary>
    /// Each CanCalc/Calc pair lets a subclass say whether the current record carries a value and
    /// then supply it. LoadFields sets a field property only when its CanCalc method returns true,
    /// so the base defaults, all false, leave existing field values untouched.
    /// </summary>
    public class BaseMetadataFieldsFetcher
    {
        private BaseSQLContext fSQLContext;

        public BaseSQLContext SQLContext { get { return fSQLContext; } }

        private bool fTrimSpaces;
        public bool TrimSpaces { get { return fTrimSpaces; } set { fTrimSpaces = value; } }


        public BaseMetadataFieldsFetcher(BaseSQLContext sqlContext)
        {
            fSQLContext = sqlContext;
        }

        public virtual void Init()
        {
        }

        protected virtual void Close()
        {
        }

        protected virtual void CalcFieldName(SQLQualifiedName name)
        {
            name.Clear();
        }

        protected virtual bool CanCalcPrimaryKey()
        {
            return false;
        }

        protected virtual bool CalcIsPrimaryKey()
        {
            return false;
        }

        protected virtual bool CanCalcIsNullable()
        {
            return false;
        }

        /// <summary>
        /// This is true by default. It is used when a subclass enables CanCalcIsNullable without
        /// overriding this method, and it is the fallback of the variants fetcher.
        /// </summary>
        protected virtual bool CalcIsNullable()
        {
            return true;
        }

        protected virtual bool CanCalcIsReadOnly()
        {
            return false;
        }
        protected virtual bool CalcIsReadOnly()
        {
            return false;
        }

        protected virtual bool CanCalcTypeOnServer()
        {
            return false;
        }


        protected virtual string CalcTypeOnServer()
        {
            return "";
        }

        protected virtual bool CanCalcSize()
        {
            return false;
        }

        protected virtual int CalcSize()
        {
            return 0;
        }

        protected virtual bool CanCalcPrecision()
        {
            return false;
        }

        protected virtual int CalcPrecision()
        {
            return 0;
        }

        protected virtual int CalcScale()
        {
            return 0;
        }

        protected virtual bool CanCalcScale()
        {
            return false;
        }

        protected virtual bool CanCalcDefaultValue()
        {
            return false;
        }

        protected virtual string CalcDefaultValue()
        {
            return "";
        }

        protected virtual bool CanCalcShortDescription()
        {
            return false;
        }

        protected virtual string CalcShortDescription()
        {
            return "";
        }

        protected virtual bool CanCalcLongDescription()
        {
            return false;
        }

        protected virtual string CalcLongDescription()
        {
            return "";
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
        /// Merges records into fields: a field found by name is updated in place, and any other
        /// name is appended. fields.BeginUpdate/EndUpdate bracket the whole load, and Close runs in
        /// the finally even if a record throws.
        /// </summary>
        public void LoadFields(MetadataFieldList fields)
        {
            Init();
            fields.BeginUpdate();

            try
            {
                // One name object is reused for every record. It is cleared before each
                // CalcFieldName call and disposed after the loop.
                using (SQLQualifiedName name = new SQLQualifiedName(SQLContext))
                {
                    while (NextRecord())
                    {
                        name.Clear();
                        CalcFieldName(name);
                        // A record whose computed name is empty is skipped without touching
                        // fields.
                        if (Helpers.IsQualifiedNameEmpty(name))
                            continue;

                        MetadataField metadataField;
						int index = fields.FindFieldByName(name);
						if (index == -1)
                            metadataField = fields.Add();
                        else
                            metadataField = fields[index];

                        metadataField.BeginUpdate();
                        try
                        {
							// Only a newly added field receives the name, because a field found by
							// FindFieldByName already has it.
							if (index == -1)
								metadataField.Name = name;

                            // Descriptions are filled only where they are empty, so descriptions
                            // already set on an existing field survive a reload. The remaining
                            // properties below are overwritten whenever their CanCalc method
                            // allows.
                            if (String.IsNullOrEmpty(metadataField.ShortDescription) && CanCalcShortDescription())
                                metadataField.ShortDescription = CalcShortDescription();

                            if (String.IsNullOrEmpty(metadataField.LongDescription) && CanCalcLongDescription())
                                metadataField.LongDescription = CalcLongDescription();

                            // The server type text is cut at the first '(' and trimmed, so
                            // 'varchar(50)' becomes 'varchar' and 'numeric (10,2)' becomes
                            // 'numeric'. Size, precision and scale come from their own Calc
                            // methods. CalcTypeOnServer must not return null when
                            // CanCalcTypeOnServer is true, because IndexOf is called on the
                            // result.
                            if (CanCalcTypeOnServer())
                            {
                                String s = CalcTypeOnServer();
                                int p = s.IndexOf('(');
                                if (p > -1)
                                    s = s.Substring(0, p);
                                metadataField.FieldTypeName = s.Trim();
                            }

                            if (CanCalcSize())
                                metadataField.Size = CalcSize();

                            if (CanCalcPrecision())
                                metadataField.Precision = CalcPrecision();

                            if (CanCalcScale())
                                metadataField.Scale = CalcScale();

                            if (CanCalcPrimaryKey())
                                metadataField.PrimaryKey = CalcIsPrimaryKey();

                            if (CanCalcIsNullable())
                                metadataField.Nullable = CalcIsNullable();

                            if (CanCalcIsReadOnly())
                                metadataField.ReadOnly = CalcIsReadOnly();
                        }
                        finally
                        {
                            metadataField.EndUpdate();
                        }
                    }
                }
            }
            finally
            {
                fields.EndUpdate();
                Close();
            }
        }
    }
    /// <summary>
    /// Maps raw record values to the primary key, nullable and read-only flags. Subclasses return
    /// the raw value from GetPrimary, GetNullable or GetReadOnly, and the marker properties say
    /// which raw values mean true or false.
    /// </summary>
    public class BaseMetadataFieldsFetcherVariants : BaseMetadataFieldsFetcher
    {
        public BaseMetadataFieldsFetcherVariants(BaseSQLContext sqlContext) 
            : base(sqlContext)
        {
        }

        private object fPrimaryValue;
        public object PrimaryValue { get { return fPrimaryValue; } set { fPrimaryValue = value; } }

        private object fNonPrimaryValue;
        public object NonPrimaryValue { get { return fNonPrimaryValue; } set { fNonPrimaryValue = value; } }

        private object fNullableValue;
        public object NullableValue { get { return fNullableValue; } set { fNullableValue = value; } }

        private object fNonNullableValue;
        public object NonNullableValue { get { return fNonNullableValue; } set { fNonNullableValue = value; } }

        private object fReadOnlyValue;
        public object ReadOnlyValue { get { return fReadOnlyValue; } set { fReadOnlyValue = value; } }

        private object fNonReadOnlyValue;
        public object NonReadOnlyValue { get { return fNonReadOnlyValue; } set { fNonReadOnlyValue = value; } }

        /// <summary>
        /// Null means the current record has no value, and CalcIsPrimaryKey then falls back to the
        /// base result. GetNullable and GetReadOnly work the same way.
        /// </summary>
        protected virtual object GetPrimary()
        {
            return null;
        }
        protected virtual object GetNullable()
        {
            return null;
        }
        protected virtual object GetReadOnly()
        {
            return null;
        }
        /// <summary>
        /// Resolution order: a bool is used as it is. Next, when PrimaryValue is set, a match gives
        /// true and anything else gives false. Only when PrimaryValue is null, a match against
        /// NonPrimaryValue gives false. Last, Convert.ToBoolean is tried. With both markers set,
        /// NonPrimaryValue is never consulted. Convert.ToBoolean turns the int 1 into true but
        /// throws on the string "1" or "Y", and any exception falls back to base.CalcIsPrimaryKey,
        /// which is false.
        /// </summary>
        protected override bool CalcIsPrimaryKey()
        {
            var v = GetPrimary();
            if (v != null)
            {
                if (v is bool)
                    return (bool)v;
                if (PrimaryValue != null)
                    return Helpers.IsValueLikeObject(v, PrimaryValue);
                if (NonPrimaryValue != null)
                    return !Helpers.IsValueLikeObject(v, NonPrimaryValue);
                try
                {
                    return Convert.ToBoolean(v);
                }
                catch
                {
                    return base.CalcIsPrimaryKey();
                }
            }
            return base.CalcIsPrimaryKey();
        }
        /// <summary>
        /// Follows the same order with NullableValue and NonNullableValue. The fallback here is
        /// base.CalcIsNullable, which is true, so a string such as "YES" with no markers set counts
        /// as nullable.
        /// </summary>
        protected override bool CalcIsNullable()
        {
            var v = GetNullable();
            if (v != null)
            {
                if (v is bool)
                    return (bool)v;
                if (NullableValue != null)
                    return Helpers.IsValueLikeObject(v, NullableValue);
                if (NonNullableValue != null)
                    return !Helpers.IsValueLikeObject(v, NonNullableValue);
                try
                {
                    return Convert.ToBoolean(v);
                }
                catch
                {
                    return base.CalcIsNullable();
                }
            }
            return base.CalcIsNullable();
        }
        /// <summary>
        /// Follows the same order with ReadOnlyValue and NonReadOnlyValue. Values that cannot be
        /// converted fall back to false.
        /// </summary>
        protected override bool CalcIsReadOnly()
        {
            var v = GetReadOnly();
            if (v != null)
            {
                if (v is bool)
                    return (bool)v;
                if (ReadOnlyValue != null)
                    return Helpers.IsValueLikeObject(v, ReadOnlyValue);
                if (NonReadOnlyValue != null)
                    return !Helpers.IsValueLikeObject(v, NonReadOnlyValue);
                try
                {
                    return Convert.ToBoolean(v);
                }
                catch
                {
                    return base.CalcIsReadOnly();
                }
            }
            return base.CalcIsReadOnly();
        }
    }
    /// <summary>
    /// LoadMetadata stores the container and filter in fields before reading rows, so subclass
    /// overrides can use MetadataContainer and MetadataFilter while each row is processed.
    /// </summary>
    public class BaseMetadataObjectsFetcher
    {
        private BaseSQLContext fSQLContext;
        public BaseSQLContext SQLContext { get { return fSQLContext; } }

        private MetadataFilter fMetadataFilter;
        public MetadataFilter MetadataFilter { get { return fMetadataFilter; } set { fMetadataFilter = value; } }

        private MetadataContainer fMetadataContainer;
        public MetadataContainer MetadataContainer { get { return fMetadataContainer; } }

        private Type fDefaultObjectClass;
        /// <summary>
        /// This is the value returned by the default CalcMetadataObjectClass. While it is null,
        /// every row is skipped unless a subclass picks a class for each row.
        /// </summary>
        public Type DefaultObjectClass { get { return fDefaultObjectClass; } set { fDefaultObjectClass = value; } }


        private SQLIdentifiersCollection fSystemSchemaNames;
        /// <summary>
        /// Objects whose schema, or whose synonym target's schema, appears here are marked as
        /// system objects in LoadMetadata. An empty collection turns that check off.
        /// </summary>
        public SQLIdentifiersCollection SystemSchemaNames { get { return fSystemSchemaNames; } set { SetSystemSchemaNames(value); } }

        private bool fTrimSpaces;
        public bool TrimSpaces { get { return fTrimSpaces; } set { fTrimSpaces = value; } }


        public BaseMetadataObjectsFetcher(BaseSQLContext sqlContext)
        {
            fSQLContext = sqlContext;
            fSystemSchemaNames = new SQLIdentifiersCollection(sqlContext);
        }

        public virtual void Init()
        {
        }

        protected virtual void Close()
        {
        }
        /// <summary>
        /// A null result makes LoadMetadata skip the current row.
        /// </summary>
        protected virtual Type CalcMetadataObjectClass()
        {
            return DefaultObjectClass;
        }
        protected virtual bool CalcSystemFlag()
        {
            return false;
        }

        /// <summary>
        /// The default sets both tokens empty, and LoadMetadata skips rows whose name token is
        /// empty, so a subclass must override this to produce objects.
        /// </summary>
        protected virtual void CalcObjectName(AstTokenIdentifier schema, AstTokenIdentifier name)
        {
            schema.Token = "";
            name.Token = "";
        }

        /// <summary>
        /// This is called only for rows that became synonyms and passed the filter. It writes
        /// directly into the synonym's own part objects.
        /// </summary>
        protected virtual void CalcReferencedObjectName(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
        {
            database.Clear();
            schema.Token = "";
            name.Token = "";
        }

        protected string TrimName(string name)
        {
            return TrimSpaces ? name.Trim() : name;
        }

        protected virtual bool NextRecord()
        {
            return false;
        }

        /// <summary>
        /// When the syntax supports databases and database is empty, the container's default
        /// database name is used, and the syntax provider is asked for it first if the container
        /// has none. Default schema names are fetched only while the container holds none. Each row
        /// becomes at most one object, and objects rejected by the filter or failing during setup
        /// are disposed. The container's BeginUpdate/EndUpdate spans the whole load.
        /// </summary>
        public void LoadMetadata(MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            AstTokenIdentifier scheme = null;
            AstTokenIdentifier fTable = null;
            fMetadataFilter = metadataFilter;
            fMetadataContainer = metadataContainer;
            metadataContainer.BeginUpdate();
            try
            {
                if (SQLContext.SyntaxProvider.IsSupportDatabases())
                {
                    if (Helpers.IsQualifiedNameEmpty(database))
                    {
                        if (Helpers.IsQualifiedNameEmpty(this.MetadataContainer.DefaultDatabaseName))
                            this.MetadataContainer.DefaultDatabaseName = SQLContext.SyntaxProvider.GetDefaultDatabaseName(SQLContext);

                        database = this.MetadataContainer.DefaultDatabaseName;
                    }
                }

                if (SQLContext.SyntaxProvider.IsSupportSchemas())
                {
                    if (this.MetadataContainer.DefaultSchemaNames.Count == 0)
                        SQLContext.SyntaxProvider.GetDefaultSchemaNames(SQLContext, this.MetadataContainer.DefaultSchemaNames);
                }


                Init();
                try
                {
                    scheme = new AstTokenIdentifier(SQLContext);
                    fTable = new AstTokenIdentifier(SQLContext);
                    // This is the schema name the syntax provider reports as its empty schema, or
                    // null. Any object or target schema equal to it is cleared below.
                    AstTokenIdentifier emptySchema = SQLContext.SyntaxProvider.GetEmptySchemaName(SQLContext);

                    while (NextRecord())
                    {
                        var metadataClass = CalcMetadataObjectClass();
                        if (metadataClass != null)
                        {
                            var system = CalcSystemFlag();

                            // scheme and fTable are reused for every row, so their tokens are
                            // reset and case sensitivity is reapplied before CalcObjectName fills
                            // them.
                            scheme.Token = "";
                            scheme.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
                            fTable.Token = "";
                            fTable.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();

                            CalcObjectName(scheme, fTable);
                            // A row not already flagged as system becomes system when its schema
                            // is listed in SystemSchemaNames. The check needs schema support, a
                            // non-empty schema and a non-empty list.
                            if (!system && SQLContext.SyntaxProvider.IsSupportSchemas() && !scheme.IsEmpty() &&SystemSchemaNames.Count>0)
                            {
                                system = SystemSchemaNames.ContainsSameId(scheme);
                            }
                            if (!String.IsNullOrEmpty(fTable.Token))
                            {
                                // The new object receives the container and the context as
                                // constructor arguments but is not yet in the container. Until Add
                                // succeeds, the finally below disposes it.
                                var metadataObject = (MetadataObject)MetadataBase.FastConstructor(metadataClass, MetadataContainer, SQLContext);
                                try
                                {
                                    // This clearing happens after the system check, so a schema
                                    // equal to the empty-schema name is still matched against
                                    // SystemSchemaNames.
                                    if (emptySchema != null && !scheme.IsEmpty() && SQLContext.IsIdentifiersEqual(emptySchema, scheme))
                                        scheme.Clear();

                                    // Every object from one call gets the same database: the
                                    // argument, or the resolved default when the argument was
                                    // empty.
                                    metadataObject.Database = database;
                                    metadataObject.Schema = scheme;
                                    metadataObject.Name = fTable;
                                    metadataObject.System = system;
                                    metadataObject.ShortDescription = GetShortDescription();
                                    metadataObject.LongDescription = GetLongDescription();
                                    // The filter sees a synonym before its target parts are
                                    // filled, so it cannot judge a synonym by its target.
                                    if (metadataFilter == null || metadataFilter.FilterMetadataObject(metadataObject))
                                    {

                                        metadataContainer.Add(metadataObject);
                                        if (metadataObject is MetadataSynonym)
                                        {
                                            var synonym = (MetadataSynonym)metadataObject;
                                            // The target parts are written straight into the
                                            // synonym's own objects, bypassing its setters, so
                                            // UpdateReferencedFullName is called explicitly
                                            // afterwards. A target schema equal to the
                                            // empty-schema name is cleared first, and a target in
                                            // a listed system schema marks the synonym as system.
                                            CalcReferencedObjectName(synonym.ReferencedDatabase, synonym.ReferencedSchema, synonym.ReferencedName);
                                            if (!synonym.ReferencedSchema.IsEmpty() && emptySchema != null && SQLContext.IsIdentifiersEqual(emptySchema, synonym.ReferencedSchema))
                                                synonym.ReferencedSchema.Clear();
                                            synonym.UpdateReferencedFullName();
                                            if (!synonym.System && SQLContext.SyntaxProvider.IsSupportSchemas() && !synonym.ReferencedSchema.IsEmpty() && SystemSchemaNames.Count > 0)
                                            {
                                                synonym.System = SystemSchemaNames.ContainsSameId(synonym.ReferencedSchema);
                                            }
                                        }
                                           
                                        // Any failure while computing visibility is ignored, and
                                        // the object keeps the Visible value it already had.
                                        try
                                        {
                                            metadataObject.Visible = MetadataContainer.IsMetadataObjectVisible(metadataObject);
                                        }
                                        catch { }

                                        // Setting the local to null leaves the object with the
                                        // container, and the finally then skips Dispose.
                                        metadataObject = null;
                                    }
                                }
                                finally
                                {
                                    if (metadataObject != null)
                                        metadataObject.Dispose();
                                }
                            }
                        }
                    }
                    // Close runs here and again in the outer finally, so an override is called
                    // twice on normal completion and must tolerate that.
                    Close();

                    Helpers.Free(ref emptySchema);

                    try
                    {
                        // In offline mode the container loads fields right after the objects, and
                        // any exception from that step is ignored.
                        if (metadataContainer.OfflineMode)
                            metadataContainer.LoadFields();
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    Helpers.Free(ref fTable);
                    Helpers.Free(ref scheme);
                    Close();
                }
            }
            finally
            {
                this.MetadataContainer.EndUpdate();
            }
        }

        /// <summary>
        /// The setter never replaces the collection object. It assigns into the existing collection
        /// and skips the assignment when given that same instance.
        /// </summary>
        private void SetSystemSchemaNames(SQLIdentifiersCollection value)
        {
            if (fSystemSchemaNames!=value)
                fSystemSchemaNames.Assign(value);
        }

        /// <summary>
        /// These are called for each created object before filtering. The defaults leave both
        /// descriptions empty.
        /// </summary>
        protected virtual string GetShortDescription()
        {
            return "";
        }
        protected virtual string GetLongDescription()
        {
            return "";
        }
    }
}
