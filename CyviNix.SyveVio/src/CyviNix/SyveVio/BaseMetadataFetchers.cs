/*
 * Defines a foreign-key metadata item and three abstract fetcher bases that fill a metadata list
 * from a record-by-record source: one for fields, one for objects and one for foreign keys. Each
 * fetcher's load method calls Init, walks records through overridable cursor hooks, derives each
 * item's values through Calc hooks, and calls Close in a finally block. The loops stop early once
 * the owning MetadataContainer reports IsAborting. The field and object loaders update a matching
 * existing item or add a new one, while the key loader adds a key only when FindForeignKeys finds
 * no match. The Variants subclasses turn raw column values into types and flags by comparing them
 * with configurable marker values, and MetadataForeignKey keeps the paired field lists, the
 * referenced object's qualified name and both cardinalities, and reads and writes them as XML.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// One foreign key of a metadata object: Fields on the owning side pair by position with
    /// ReferencedFields on the referenced object, which is held only by qualified name and looked
    /// up when asked for.
    /// </summary>
    public class MetadataForeignKey : MetadataItem
    {
        /// <summary>
        /// The setter hands new values to this instance's Assign instead of replacing the field, so
        /// the getter returns the same object until the key is disposed.
        /// </summary>
        private MetadataQualifiedName _referencedObjectName;

        /// <summary>
        /// Parallel to _fields by index: entry i is the referenced column matched by _fields[i],
        /// which is how WriteXMLNode pairs them.
        /// </summary>
        private MetadataNameList _referencedFields;

        private MetadataForeignKeyCardinality _referencedCardinality;

        private MetadataNameList _fields;

        private MetadataForeignKeyCardinality _cardinality;

        /// <summary>
        /// Not stored: each get looks the object up by ReferencedObjectName and each set only
        /// rewrites that name, so an object added to the container later is found on the next get.
        /// </summary>
        public MetadataObject ReferencedObject
        {
            get
            {
                return this.GetReferencedObject();
            }
            set
            {
                this.SetReferencedObject(value);
            }
        }

        public MetadataQualifiedName ReferencedObjectName
        {
            get
            {
                return this._referencedObjectName;
            }
            set
            {
                this.SetReferencedObjectName(value);
            }
        }

        public MetadataNameList ReferencedFields
        {
            get
            {
                return this._referencedFields;
            }
            set
            {
                this.SetReferencedFields(value);
            }
        }

        public MetadataForeignKeyCardinality ReferencedCardinality
        {
            get
            {
                return this._referencedCardinality;
            }
            set
            {
                this.SetReferencedCardinality(value);
            }
        }

        public MetadataNameList Fields
        {
            get
            {
                return this._fields;
            }
            set
            {
                this.SetFields(value);
            }
        }

        public MetadataForeignKeyCardinality Cardinality
        {
            get
            {
                return this._cardinality;
            }
            set
            {
                this.SetCardinality(value);
            }
        }

        /// <summary>
        /// Both name lists take their SQL context from ParentItems, which the base constructor has
        /// to have set before these lines run.
        /// </summary>
        public MetadataForeignKey(MetadataList parentList) : base(parentList, MetadataType.ForeignKey)
        {
            this._referencedObjectName = new MetadataQualifiedName();
            this._referencedFields = new MetadataNameList(this.ParentItems.SQLContext);
            // By default the key points from many rows on this side to one row in the referenced
            // object.
            this._referencedCardinality = MetadataForeignKeyCardinality.One;
            this._fields = new MetadataNameList(this.ParentItems.SQLContext);
            this._cardinality = MetadataForeignKeyCardinality.Many;
        }

        /// <summary>
        /// Listeners are notified before the lists are released, and base.Dispose runs last.
        /// </summary>
        public override void Dispose()
        {
            this.NotifyDisposing();
            this._referencedObjectName = null;
            Helpers.Free<MetadataQualifiedName>(ref this._referencedObjectName);
            Helpers.Free<MetadataNameList>(ref this._fields);
            Helpers.Free<MetadataNameList>(ref this._referencedFields);
            base.Dispose();
        }

        /// <summary>
        /// Copies another foreign key's state; a source of any other type goes only to base.Assign.
        /// The base copy and all five setters run inside one update region, which the finally block
        /// closes even if a setter throws.
        /// </summary>
        public override void Assign(object source)
        {
            MetadataForeignKey item = source as MetadataForeignKey;
            if (item == null)
            {
                base.Assign(source);
                return;
            }
            IDisposable updateRegion = this.GetUpdateRegion();
            try
            {
                base.Assign(source);
                // These setters pass the source's objects to Assign on this key's own instances
                // rather than storing them.
                this.ReferencedObjectName = item.ReferencedObjectName;
                this.ReferencedFields = item.ReferencedFields;
                this.ReferencedCardinality = item.ReferencedCardinality;
                this.Fields = item.Fields;
                this.Cardinality = item.Cardinality;
            }
            finally
            {
                if (updateRegion != null)
                {
                    updateRegion.Dispose();
                }
            }
        }

        /// <summary>
        /// Lets the base class create an empty key of the same type in the given list.
        /// </summary>
        protected override MetadataItem CreateSameMetadataItem(MetadataList parentList)
        {
            return new MetadataForeignKey(parentList);
        }

        /// <summary>
        /// Returns null without searching when the name is null or empty; otherwise searches the
        /// container's items of MetadataType.Objects.
        /// </summary>
        private MetadataObject GetReferencedObject()
        {
            return (!MetadataQualifiedName.IsNullOrEmpty(this.ReferencedObjectName) ? this.MetadataContainer.FindItem<MetadataObject>(this.ReferencedObjectName, MetadataType.Objects) : null);
        }

        /// <summary>
        /// A null object clears the name in place, so ReferencedObject then reads back as null.
        /// </summary>
        private void SetReferencedObject(MetadataObject referencedObject)
        {
            if (referencedObject != null)
            {
                this.ReferencedObjectName = referencedObject.GetQualifiedName();
                return;
            }
            this.ReferencedObjectName.Clear();
        }

        /// <summary>
        /// The inequality test keeps Assign from running with the field's own instance, as in
        /// key.ReferencedObjectName = key.ReferencedObjectName.
        /// </summary>
        private void SetReferencedObjectName(MetadataQualifiedName value)
        {
            if (this._referencedObjectName != value)
            {
                this._referencedObjectName.Assign(value);
            }
        }

        /// <summary>
        /// Same guard as SetReferencedObjectName, for the referenced field list.
        /// </summary>
        private void SetReferencedFields(MetadataNameList value)
        {
            if (this._referencedFields != value)
            {
                this._referencedFields.Assign(value);
            }
        }

        /// <summary>
        /// Returns early on an unchanged value so no update notification fires; otherwise the
        /// change and NotifyUpdated run inside an update region that the finally block closes even
        /// when a handler throws.
        /// </summary>
        private void SetReferencedCardinality(MetadataForeignKeyCardinality value)
        {
            if (this._referencedCardinality == value)
            {
                return;
            }
            IDisposable updateRegion = this.GetUpdateRegion();
            try
            {
                this._referencedCardinality = value;
                this.NotifyUpdated();
            }
            finally
            {
                if (updateRegion != null)
                {
                    updateRegion.Dispose();
                }
            }
        }

        /// <summary>
        /// Same guard as SetReferencedFields, for the owning side's field list.
        /// </summary>
        private void SetFields(MetadataNameList value)
        {
            if (this._fields != value)
            {
                this._fields.Assign(value);
            }
        }

        /// <summary>
        /// Same pattern as SetReferencedCardinality, for the owning side.
        /// </summary>
        private void SetCardinality(MetadataForeignKeyCardinality value)
        {
            if (this._cardinality == value)
            {
                return;
            }
            IDisposable updateRegion = this.GetUpdateRegion();
            try
            {
                this._cardinality = value;
                this.NotifyUpdated();
            }
            finally
            {
                if (updateRegion != null)
                {
                    updateRegion.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes one element named after the lowercased Type, holding the referenced object's name
        /// parts in order, one field-pair element per entry of Fields, then both cardinalities and
        /// any user data; ReadXMLNode reads this layout back.
        /// </summary>
        public override void WriteXMLNode(XmlWriter writer, ICollection<MetadataItem> itemsToSave = null)
        {
            writer.WriteStartElement(this.Type.ToString().ToLower());
            writer.WriteStartElement(Constants.XmlReferencedObject);
            // Each part of the qualified name becomes its own child element, so a two-part name
            // such as dbo.Orders gives two name elements, dbo then Orders.
            for (int i = 0; i < this.ReferencedObjectName.Count; i++)
            {
                writer.WriteElementString(Constants.AttributeNameAttribute, this.ReferencedObjectName[i].Name);
            }
            writer.WriteEndElement();
            // The loop runs on Fields.Count and indexes ReferencedFields with the same j, so
            // ReferencedFields needs at least as many entries as Fields. For Fields [CustId,
            // Region] and ReferencedFields [Id, Code] it writes two pairs: CustId with Id and
            // Region with Code.
            for (int j = 0; j < this.Fields.Count; j++)
            {
                writer.WriteStartElement(Constants.XmlFieldPair);
                writer.WriteAttributeString(Constants.AttributeNameAttribute, this.Fields[j]);
                writer.WriteAttributeString(Constants.XmlReferencedField, this.ReferencedFields[j]);
                writer.WriteEndElement();
            }
            // Enum names are written with ToString, which matches the case-insensitive Enum.Parse
            // used when reading.
            writer.WriteElementString(Constants.XmlCardinality, this.Cardinality.ToString());
            writer.WriteElementString(Constants.XmlReferencedCardinality, this.ReferencedCardinality.ToString());
            if (!string.IsNullOrEmpty(this.UserData))
            {
                writer.WriteElementString(Constants.StringUserData, this.UserData);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader on this item's start element, and an empty element leaves the key
        /// unchanged. Names and field pairs are appended to the current lists, so reading into a
        /// key that already has fields adds to them.
        /// </summary>
        public override void ReadXMLNode(XmlReader reader)
        {
            bool isEmptyElement = reader.IsEmptyElement;
            if (isEmptyElement)
            {
                return;
            }
            // Children are read until the reader leaves this element's depth, so the loop ends on
            // this element's end tag or when the input runs out.
            int depth = reader.Depth;
            while (reader.Read() && reader.Depth > depth)
            {
                // End tags and other non-element nodes are skipped, and only start elements are
                // dispatched below.
                if (!reader.IsStartElement())
                {
                    continue;
                }
                string localName = reader.LocalName;
                if (localName == Constants.XmlReferencedObject)
                {
                    // The inner loop consumes the name children and stops on the referenced-object
                    // end tag, so the outer loop resumes after it.
                    int nameDepth = reader.Depth;
                    while (reader.Read() && reader.Depth > nameDepth)
                    {
                        if (reader.IsStartElement(Constants.AttributeNameAttribute))
                        {
                            this.ReferencedObjectName.Add(reader.ReadString());
                        }
                    }
                }
                // A pair element carries both names as attributes, and a missing attribute gives
                // null from GetAttribute, which is passed to Add as is.
                if (localName == Constants.XmlFieldPair)
                {
                    this.Fields.Add(reader.GetAttribute(Constants.AttributeNameAttribute));
                    this.ReferencedFields.Add(reader.GetAttribute(Constants.XmlReferencedField));
                }
                if (localName == Constants.XmlCardinality)
                {
                    // Parsing ignores case. Text that names no enum member makes Enum.Parse throw,
                    // which ends the read with the earlier children already applied.
                    this.Cardinality = (MetadataForeignKeyCardinality)Enum.Parse(typeof(MetadataForeignKeyCardinality), reader.ReadString(), true);
                }
                if (localName == Constants.XmlReferencedCardinality)
                {
                    this.ReferencedCardinality = (MetadataForeignKeyCardinality)Enum.Parse(typeof(MetadataForeignKeyCardinality), reader.ReadString(), true);
                }
                // Any other element name is passed over without reading its content, and its
                // children are still visited by later turns of this loop.
                if (localName != Constants.StringUserData)
                {
                    continue;
                }
                this.UserData = reader.ReadString();
            }
        }

        /// <summary>
        /// Requires a referenced object name, at least one field and at least one referenced field;
        /// the two field counts are not compared.
        /// </summary>
        public override bool IsValid()
        {
            if (this.ReferencedObjectName.Count > 0 && this.Fields.Count > 0)
            {
                return this.ReferencedFields.Count > 0;
            }
            return false;
        }
    }

    /// <summary>
    /// Base for reading column metadata one record at a time. Subclasses advance with NextRecord
    /// and answer each Calc hook for the current record, while the paired CanCalc hook tells
    /// LoadFields whether that value is available; when it returns false, the field's existing
    /// value is left alone.
    /// </summary>
    public abstract class BaseMetadataFieldsFetcher
    {
        private readonly BaseSQLContext _sqlContext;

        private bool _trimSpaces;

        public BaseSQLContext SQLContext
        {
            get
            {
                return this._sqlContext;
            }
        }

        public bool TrimSpaces
        {
            get
            {
                return this._trimSpaces;
            }
            set
            {
                this._trimSpaces = value;
            }
        }

        protected BaseMetadataFieldsFetcher(BaseSQLContext sqlContext)
        {
            this._sqlContext = sqlContext;
        }

        public virtual void Init()
        {
        }

        protected virtual void Close()
        {
        }

        /// <summary>
        /// The default reports no records, so a fetcher that does not override it only opens and
        /// closes the update region and calls Init and Close.
        /// </summary>
        protected virtual bool NextRecord()
        {
            return false;
        }

        /// <summary>
        /// With TrimSpaces off the name comes back unchanged, null included; with it on, name must
        /// be non-null because Trim is called on it.
        /// </summary>
        protected string TrimName(string name)
        {
            if (!this.TrimSpaces)
            {
                return name;
            }
            return name.Trim();
        }

        protected virtual string CalcFieldName()
        {
            return string.Empty;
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
        /// Defaults to nullable. CanCalcIsNullable gates this in LoadFields, and the Variants class
        /// also falls back to it when a raw value can't be read as a flag.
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
            return string.Empty;
        }

        protected virtual bool CanCalcSize()
        {
            return false;
        }

        protected virtual long CalcSize()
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
            return string.Empty;
        }

        protected virtual bool CanCalcDescription()
        {
            return false;
        }

        protected virtual string CalcDescription()
        {
            return string.Empty;
        }

        /// <summary>
        /// Merges fetched columns into fields: a name already present updates that MetadataField,
        /// other names add a new one, and fields the source no longer returns stay in the list.
        /// Init runs before the try, so Close runs only when Init has succeeded.
        /// </summary>
        public void LoadFields(MetadataList fields)
        {
            this.Init();
            try
            {
                using (fields.GetUpdateRegion())
                {
                    // NextRecord is called before the abort check, so when the container is
                    // aborting one more record is advanced but not processed.
                    while (this.NextRecord() && !fields.Parent.MetadataContainer.IsAborting)
                    {
                        string fieldName = this.CalcFieldName();
                        // Records with a null or empty name are skipped.
                        if (!string.IsNullOrEmpty(fieldName))
                        {
                            MetadataField metadataField = fields.FindItem<MetadataField>(fieldName, MetadataType.Field);
                            if (metadataField == null)
                            {
                                metadataField = new MetadataField(fields, MetadataType.Field);
                                fields.Add(metadataField);
                            }
                            // All property writes for one field share its update region, which the
                            // using block closes.
                            using (metadataField.GetUpdateRegion())
                            {
                                metadataField.Name = fieldName;
                                // An existing description is kept; the source's description fills
                                // it only when it is empty.
                                if (string.IsNullOrEmpty(metadataField.Description) && this.CanCalcDescription())
                                {
                                    metadataField.Description = this.CalcDescription();
                                }
                                if (this.CanCalcTypeOnServer())
                                {
                                    string typeName = this.CalcTypeOnServer();
                                    // The type name loses any parenthesized suffix and surrounding
                                    // spaces: 'varchar(50)' becomes 'varchar' and 'numeric (10,
                                    // 2)' becomes 'numeric'. Size, precision and scale come from
                                    // their own hooks, not from this suffix.
                                    int bracketIndex = typeName.IndexOf('(');
                                    if (bracketIndex > -1)
                                    {
                                        typeName = typeName.Substring(0, bracketIndex);
                                    }
                                    metadataField.FieldTypeName = typeName.Trim();
                                }
                                if (this.CanCalcSize())
                                {
                                    metadataField.Size = this.CalcSize();
                                }
                                if (this.CanCalcPrecision())
                                {
                                    metadataField.Precision = this.CalcPrecision();
                                }
                                if (this.CanCalcScale())
                                {
                                    metadataField.Scale = this.CalcScale();
                                }
                                // Key, nullability and read-only flags are written only when the
                                // matching CanCalc hook agrees, so a source lacking one of them
                                // leaves the field's current flag.
                                if (this.CanCalcPrimaryKey())
                                {
                                    metadataField.PrimaryKey = this.CalcIsPrimaryKey();
                                }
                                if (this.CanCalcIsNullable())
                                {
                                    metadataField.Nullable = this.CalcIsNullable();
                                }
                                if (this.CanCalcIsReadOnly())
                                {
                                    metadataField.ReadOnly = this.CalcIsReadOnly();
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                this.Close();
            }
        }
    }

    /// <summary>
    /// Implements the three flag hooks from raw column values returned by GetPrimary, GetNullable
    /// and GetReadOnly, read through configurable marker values, so a subclass supplies only the
    /// raw values and the markers.
    /// </summary>
    public abstract class BaseMetadataFieldsFetcherVariants : BaseMetadataFieldsFetcher
    {
        /// <summary>
        /// Markers work in pairs: the positive marker, when set, decides by matching the raw value,
        /// and otherwise the negative marker, when set, decides by not matching it.
        /// </summary>
        private object _primaryValue;

        private object _nonPrimaryValue;

        private object _nullableValue;

        private object _nonNullableValue;

        private object _readOnlyValue;

        private object _nonReadOnlyValue;

        public object PrimaryValue
        {
            get
            {
                return this._primaryValue;
            }
            set
            {
                this._primaryValue = value;
            }
        }

        public object NonPrimaryValue
        {
            get
            {
                return this._nonPrimaryValue;
            }
            set
            {
                this._nonPrimaryValue = value;
            }
        }

        public object NullableValue
        {
            get
            {
                return this._nullableValue;
            }
            set
            {
                this._nullableValue = value;
            }
        }

        public object NonNullableValue
        {
            get
            {
                return this._nonNullableValue;
            }
            set
            {
                this._nonNullableValue = value;
            }
        }

        public object ReadOnlyValue
        {
            get
            {
                return this._readOnlyValue;
            }
            set
            {
                this._readOnlyValue = value;
            }
        }

        public object NonReadOnlyValue
        {
            get
            {
                return this._nonReadOnlyValue;
            }
            set
            {
                this._nonReadOnlyValue = value;
            }
        }

        public BaseMetadataFieldsFetcherVariants(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        /// <summary>
        /// The default of null sends each Calc hook below to its base fallback.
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
        /// Reads the raw value in order. Null gives the base result, false, and a bool is used as
        /// is. A set PrimaryValue means key exactly when Helpers.IsValueLikeObject matches it;
        /// failing that, a set NonPrimaryValue means key unless it matches. With neither marker
        /// set, Convert.ToBoolean is tried.
        /// </summary>
        protected override bool CalcIsPrimaryKey()
        {
            object primary = this.GetPrimary();
            if (primary != null)
            {
                if (primary is bool)
                {
                    return (bool)primary;
                }
                if (this.PrimaryValue != null)
                {
                    return Helpers.IsValueLikeObject(primary, this.PrimaryValue);
                }
                // With no markers, Convert.ToBoolean accepts 1 (true), 0 (false) or the string
                // 'True'. A string such as 'YES' throws FormatException, which is swallowed, so
                // the result falls back to base.
                if (this.NonPrimaryValue == null)
                {
                    try
                    {
                        return Convert.ToBoolean(primary);
                    }
                    catch
                    {
                    }
                    return base.CalcIsPrimaryKey();
                }
                return !Helpers.IsValueLikeObject(primary, this.NonPrimaryValue);
            }
            return base.CalcIsPrimaryKey();
        }

        /// <summary>
        /// Same decision order as CalcIsPrimaryKey with the nullable markers, but the base fallback
        /// here is true, so a null or unconvertible raw value reports the column as nullable.
        /// </summary>
        protected override bool CalcIsNullable()
        {
            object nullable = this.GetNullable();
            if (nullable != null)
            {
                if (nullable is bool)
                {
                    return (bool)nullable;
                }
                if (this.NullableValue != null)
                {
                    return Helpers.IsValueLikeObject(nullable, this.NullableValue);
                }
                if (this.NonNullableValue == null)
                {
                    try
                    {
                        return Convert.ToBoolean(nullable);
                    }
                    catch
                    {
                    }
                    return base.CalcIsNullable();
                }
                return !Helpers.IsValueLikeObject(nullable, this.NonNullableValue);
            }
            return base.CalcIsNullable();
        }

        /// <summary>
        /// Same decision order with the read-only markers; the fallback is false.
        /// </summary>
        protected override bool CalcIsReadOnly()
        {
            object readOnly = this.GetReadOnly();
            if (readOnly != null)
            {
                if (readOnly is bool)
                {
                    return (bool)readOnly;
                }
                if (this.ReadOnlyValue != null)
                {
                    return Helpers.IsValueLikeObject(readOnly, this.ReadOnlyValue);
                }
                if (this.NonReadOnlyValue == null)
                {
                    try
                    {
                        return Convert.ToBoolean(readOnly);
                    }
                    catch
                    {
                    }
                    return base.CalcIsReadOnly();
                }
                return !Helpers.IsValueLikeObject(readOnly, this.NonReadOnlyValue);
            }
            return base.CalcIsReadOnly();
        }
    }

    /// <summary>
    /// Base for reading tables, views and other objects into Objects one record at a time.
    /// Subclasses override NextRecord and the Calc hooks for the current record, and LoadMetadata
    /// finds each object by name and type or adds it, then updates its flags, description and
    /// reference.
    /// </summary>
    public abstract class BaseMetadataObjectsFetcher
    {
        private readonly MetadataList _objects;

        private MetadataLoadingOptions _loadingOptions;

        /// <summary>
        /// Type given to records the subclass doesn't classify; it is Table unless changed.
        /// </summary>
        private MetadataType _defaultObjectType = MetadataType.Table;

        private bool _trimSpaces;

        public MetadataList Objects
        {
            get
            {
                return this._objects;
            }
        }

        public MetadataLoadingOptions LoadingOptions
        {
            get
            {
                return this._loadingOptions;
            }
            set
            {
                this._loadingOptions = value;
            }
        }

        public MetadataType DefaultObjectType
        {
            get
            {
                return this._defaultObjectType;
            }
            set
            {
                this._defaultObjectType = value;
            }
        }

        public bool TrimSpaces
        {
            get
            {
                return this._trimSpaces;
            }
            set
            {
                this._trimSpaces = value;
            }
        }

        public BaseMetadataObjectsFetcher(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            this._objects = objects;
            this._loadingOptions = loadingOptions;
        }

        public virtual void Init()
        {
        }

        protected virtual void Close()
        {
        }

        protected virtual MetadataType CalcMetadataObjectType()
        {
            return this.DefaultObjectType;
        }

        protected virtual bool CalcSystemFlag()
        {
            return false;
        }

        protected virtual string CalcObjectName()
        {
            return string.Empty;
        }

        /// <summary>
        /// The default returns a new empty name on each call, which LoadMetadata skips. Overrides
        /// should also return a fresh instance, because LoadMetadata disposes the returned name
        /// after each record.
        /// </summary>
        protected virtual MetadataQualifiedName CalcReferencedObjectName()
        {
            return new MetadataQualifiedName();
        }

        protected virtual string GetDescription()
        {
            return string.Empty;
        }

        protected string TrimName(string name)
        {
            if (!this.TrimSpaces)
            {
                return name;
            }
            return name.Trim();
        }

        protected virtual bool NextRecord()
        {
            return false;
        }

        /// <summary>
        /// Init runs before the try, so Close is reached only when Init has succeeded.
        /// </summary>
        public void LoadMetadata()
        {
            this.Init();
            try
            {
                MetadataContainer metadataContainer = this.Objects.Parent.MetadataContainer;
                // The abort check comes before NextRecord, so no record is advanced once the
                // container is aborting.
                while (!metadataContainer.IsAborting && this.NextRecord())
                {
                    MetadataType metadataType = this.CalcMetadataObjectType();
                    string objectName = this.CalcObjectName();
                    // A record whose name and type find an existing object updates it instead of
                    // adding another.
                    MetadataObject metadataObject = this.Objects.FindItem<MetadataObject>(objectName, metadataType);
                    if (metadataObject == null)
                    {
                        metadataObject = new MetadataObject(this.Objects, metadataType)
                        {
                            Name = objectName
                        };
                        this.Objects.Add(metadataObject);
                    }
                    // The system flag only moves from false to true: once it is set,
                    // CalcSystemFlag is not called for that object again and a later record can't
                    // clear it.
                    metadataObject.System = (!metadataObject.System ? this.CalcSystemFlag() : true);
                    string description = this.GetDescription();
                    // An empty description from the source keeps the current one.
                    if (!string.IsNullOrEmpty(description))
                    {
                        metadataObject.Description = description;
                    }
                    // The name is disposed when the record is done, and ReferencedObjectName is
                    // set only for a non-empty name, so an empty one leaves the existing reference
                    // in place.
                    using (MetadataQualifiedName metadataQualifiedName = this.CalcReferencedObjectName())
                    {
                        if (!MetadataQualifiedName.IsNullOrEmpty(metadataQualifiedName))
                        {
                            metadataObject.ReferencedObjectName = metadataQualifiedName;
                        }
                    }
                }
            }
            finally
            {
                this.Close();
            }
        }
    }

    /// <summary>
    /// Maps a raw kind column and optional user or system columns to an object type and system flag
    /// by comparing them with configured marker values.
    /// </summary>
    public abstract class BaseMetadataObjectsFetcherVariants : BaseMetadataObjectsFetcher
    {
        private object _tableType;

        private object _systemTableType;

        private object _viewType;

        private object _systemViewType;

        private object _procedureType;

        private object _systemProcedureType;

        private object _synonymType;

        private object _systemSynonymType;

        private object _systemFieldValue;

        private object _userFieldValue;

        public object TableType
        {
            get
            {
                return this._tableType;
            }
            set
            {
                this._tableType = value;
            }
        }

        public object SystemTableType
        {
            get
            {
                return this._systemTableType;
            }
            set
            {
                this._systemTableType = value;
            }
        }

        public object ViewType
        {
            get
            {
                return this._viewType;
            }
            set
            {
                this._viewType = value;
            }
        }

        public object SystemViewType
        {
            get
            {
                return this._systemViewType;
            }
            set
            {
                this._systemViewType = value;
            }
        }

        public object ProcedureType
        {
            get
            {
                return this._procedureType;
            }
            set
            {
                this._procedureType = value;
            }
        }

        public object SystemProcedureType
        {
            get
            {
                return this._systemProcedureType;
            }
            set
            {
                this._systemProcedureType = value;
            }
        }

        public object SynonymType
        {
            get
            {
                return this._synonymType;
            }
            set
            {
                this._synonymType = value;
            }
        }

        public object SystemSynonymType
        {
            get
            {
                return this._systemSynonymType;
            }
            set
            {
                this._systemSynonymType = value;
            }
        }

        public object SystemFieldValue
        {
            get
            {
                return this._systemFieldValue;
            }
            set
            {
                this._systemFieldValue = value;
            }
        }

        public object UserFieldValue
        {
            get
            {
                return this._userFieldValue;
            }
            set
            {
                this._userFieldValue = value;
            }
        }

        public BaseMetadataObjectsFetcherVariants(MetadataList objects, MetadataLoadingOptions loadingOptions) : base(objects, loadingOptions)
        {
        }

        /// <summary>
        /// Returning null from any of these hooks means that column is absent, so the next source
        /// is tried.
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
        /// Checks markers in the order table, system table, view, procedure, synonym, and the first
        /// match wins; a null kind or no match falls back to DefaultObjectType. With TableType
        /// 'TABLE', ViewType 'VIEW' and SystemViewType 'SYSTEM VIEW', kind 'SYSTEM VIEW' gives View
        /// and 'INDEX' gives DefaultObjectType.
        /// </summary>
        protected override MetadataType CalcMetadataObjectType()
        {
            object kind = this.GetKind();
            if (kind != null)
            {
                if (!Helpers.IsValueLikeObject(kind, this.TableType))
                {
                    if (Helpers.IsValueLikeObject(kind, this.SystemTableType))
                    {
                        return MetadataType.Table;
                    }
                    if (Helpers.IsValueLikeObject(kind, this.ViewType) || Helpers.IsValueLikeObject(kind, this.SystemViewType))
                    {
                        return MetadataType.View;
                    }
                    if (Helpers.IsValueLikeObject(kind, this.ProcedureType) || Helpers.IsValueLikeObject(kind, this.SystemProcedureType))
                    {
                        return MetadataType.Procedure;
                    }
                    if (Helpers.IsValueLikeObject(kind, this.SynonymType) || Helpers.IsValueLikeObject(kind, this.SystemSynonymType))
                    {
                        return MetadataType.Synonym;
                    }
                }
                else
                {
                    return MetadataType.Table;
                }
            }
            return base.CalcMetadataObjectType();
        }

        /// <summary>
        /// Uses the first source present. A user column means system when it does not match
        /// UserFieldValue, and a system column means system when it matches SystemFieldValue. The
        /// kind means system when it matches any of the four System*Type markers. Once a user
        /// column is present, GetSystem and GetKind are not called. With no source, base returns
        /// false.
        /// </summary>
        protected override bool CalcSystemFlag()
        {
            object user = this.GetUser();
            if (user != null)
            {
                return !Helpers.IsValueLikeObject(user, this.UserFieldValue);
            }
            object system = this.GetSystem();
            if (system != null)
            {
                return Helpers.IsValueLikeObject(system, this.SystemFieldValue);
            }
            object kind = this.GetKind();
            if (kind != null)
            {
                if (!Helpers.IsValueLikeObject(kind, this.SystemTableType) && !Helpers.IsValueLikeObject(kind, this.SystemViewType) && !Helpers.IsValueLikeObject(kind, this.SystemProcedureType))
                {
                    return Helpers.IsValueLikeObject(kind, this.SystemSynonymType);
                }
                return true;
            }
            return base.CalcSystemFlag();
        }
    }

    /// <summary>
    /// Base for reading foreign keys where a key may span several field records. IsEof and
    /// NextRecord move the outer cursor over keys, and IsEndOfForeignKey and NextForeignKeyFields
    /// move the inner cursor over field pairs. The Begin and End hooks bracket each key and its
    /// field pass.
    /// </summary>
    public abstract class BaseMetadataForeignKeysFetcher
    {
        private readonly MetadataList _foreignKeys;

        private readonly MetadataLoadingOptions _metadataLoadingOptions;

        private MetadataLoadingOptions _loadingOptions;

        private bool _trimSpaces;

        public MetadataList ForeignKeys
        {
            get
            {
                return this._foreignKeys;
            }
        }

        public MetadataLoadingOptions LoadingOptions
        {
            get
            {
                return this._loadingOptions;
            }
            set
            {
                this._loadingOptions = value;
            }
        }

        public bool TrimSpaces
        {
            get
            {
                return this._trimSpaces;
            }
            set
            {
                this._trimSpaces = value;
            }
        }

        public BaseMetadataForeignKeysFetcher(MetadataList foreignKeys, MetadataLoadingOptions metadataLoadingOptions)
        {
            this._foreignKeys = foreignKeys;
            this._metadataLoadingOptions = metadataLoadingOptions;
        }

        /// <summary>
        /// Init is protected here, so only LoadMetadata calls it.
        /// </summary>
        protected virtual void Init()
        {
        }

        protected virtual void Close()
        {
        }

        /// <summary>
        /// The default null means a record adds no key. The returned name is disposed after each
        /// record, so overrides should return a new instance.
        /// </summary>
        protected virtual MetadataQualifiedName CalcParentObjectName()
        {
            return null;
        }

        protected virtual void BeginForeignKey()
        {
        }

        protected virtual string CalcForeignKeyParentField()
        {
            return "";
        }

        protected virtual string CalcForeignKeyChildField()
        {
            return "";
        }

        protected virtual void NextForeignKeyFields()
        {
        }

        protected virtual void BeginCalcFields()
        {
        }

        protected virtual void EndCalcFields()
        {
        }

        protected virtual void EndForeignKey()
        {
        }

        protected virtual void NextRecord()
        {
        }

        /// <summary>
        /// With the defaults IsEof is true, so LoadMetadata reads nothing until IsEof is
        /// overridden; a subclass that overrides IsEof but not this method gets keys with no
        /// fields.
        /// </summary>
        protected virtual bool IsEndOfForeignKey()
        {
            return true;
        }

        protected string TrimName(string name)
        {
            if (!this.TrimSpaces)
            {
                return name;
            }
            return name.Trim();
        }

        protected virtual bool IsEof()
        {
            return true;
        }

        /// <summary>
        /// Init runs inside the try, so Close runs even if Init throws. The two scratch lists
        /// collect each key's fields, are cleared at the start of every key and are disposed when
        /// loading ends.
        /// </summary>
        public void LoadMetadata()
        {
            MetadataContainer metadataContainer = this.ForeignKeys.Parent.MetadataContainer;
            using (MetadataNameList referencedFields = new MetadataNameList(this._foreignKeys.SQLContext))
            {
                using (MetadataNameList fields = new MetadataNameList(this._foreignKeys.SQLContext))
                {
                    try
                    {
                        this.Init();
                        // The abort check is made before each key, so a key already being read is
                        // finished, and added if it qualifies, before the loop stops.
                        while (!metadataContainer.IsAborting && !this.IsEof())
                        {
                            using (MetadataQualifiedName parentObjectName = this.CalcParentObjectName())
                            {
                                // A record without a parent object name yields no key; its fields are still
                                // read so that the cursor moves on.
                                bool hasParent = !MetadataQualifiedName.IsNullOrEmpty(parentObjectName);
                                // EndCalcFields and EndForeignKey sit in nested finally blocks, so
                                // each End hook still runs when a field hook throws, the inner one
                                // first.
                                this.BeginForeignKey();
                                try
                                {
                                    fields.Clear();
                                    referencedFields.Clear();
                                    this.BeginCalcFields();
                                    try
                                    {
                                        while (!this.IsEndOfForeignKey())
                                        {
                                            // Empty parent and child names are dropped separately,
                                            // so the two lists can end up with different lengths:
                                            // a record with parent 'Id' and an empty child adds Id
                                            // to referencedFields only.
                                            string parentField = this.CalcForeignKeyParentField();
                                            if (!string.IsNullOrEmpty(parentField))
                                            {
                                                referencedFields.Add(parentField);
                                            }
                                            string childField = this.CalcForeignKeyChildField();
                                            if (!string.IsNullOrEmpty(childField))
                                            {
                                                fields.Add(childField);
                                            }
                                            this.NextForeignKeyFields();
                                        }
                                    }
                                    finally
                                    {
                                        this.EndCalcFields();
                                    }
                                }
                                finally
                                {
                                    this.EndForeignKey();
                                }
                                // A key is added only when the parent name is set and
                                // FindForeignKeys returns nothing for these fields, this
                                // referenced object and these referenced fields.
                                if (hasParent && this.ForeignKeys.FindForeignKeys(fields, parentObjectName, referencedFields).Count == 0)
                                {
                                    MetadataForeignKey foreignKey = new MetadataForeignKey(this.ForeignKeys);
                                    foreignKey.ReferencedObjectName = parentObjectName;
                                    // The setters pass the scratch lists to Assign on the key's
                                    // own lists rather than storing them; the scratch lists are
                                    // cleared for the next key and disposed at the end.
                                    foreignKey.ReferencedFields = referencedFields;
                                    foreignKey.Fields = fields;
                                    this.ForeignKeys.Add(foreignKey);
                                }
                                // NextRecord moves the outer cursor after each key is processed,
                                // whether or not a key was added.
                                this.NextRecord();
                            }
                        }
                    }
                    finally
                    {
                        this.Close();
                    }
                }
            }
        }
    }
}
