/*
 * Holds the metadata of one column: native type name, DbType, size, precision, scale, key,
 * nullable and read-only flags, and an optional SQL expression kept both as text and as a parsed
 * tree. The typed setters change a value only when it differs, doing so inside an update region
 * and calling NotifyUpdated. Assign copies all values from another MetadataField, or from a schema
 * DataRow one column at a time. WriteXMLNode and ReadXMLNode turn the field into an element with
 * attributes and child elements and back. The parsed expression tree belongs to this field:
 * SetExpression replaces it and Dispose frees it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Metadata field
    /// </summary>
    public sealed class MetadataField : MetadataItem
    {
        #region Fields

        /// <summary>
        /// Native type name. It is written to XML only when non-empty.
        /// </summary>
        private string fieldTypeName = "";

        /// <summary>
        /// Starts as DbType.Object, and unlike the optional values it is always written to XML.
        /// </summary>
        private global::System.Data.DbType fieldType = global::System.Data.DbType.Object;

        /// <summary>
        /// A value of 0 leaves the size attribute out of the XML, and the same holds for precision
        /// and scale.
        /// </summary>
        private long size;

        //8Bytes

        private int precision;

        //4Bytes

        private int scale;

        //4Bytes

        private bool primaryKey;
        //1Bytes

        private bool nullable = true;

        //1Bytes

        private bool readOnly;

        //1Bytes

        private string expression = "";

        /// <summary>
        /// Parsed form of expression. It is non-null only when expression is non-empty, and
        /// IsVirtual reports it.
        /// </summary>
        private SQLExpressionItem expressionAST;

        #endregion

        #region PublicProperties

        /// <summary>
        /// Each setter below goes through a Set* method that skips equal values, so reassigning the
        /// same value raises no notification.
        /// </summary>
        [Description("Native server data type name")]
        public string FieldTypeName
        {
            get { return this.fieldTypeName; }
            set { this.SetFieldTypeName(value); }
        }

        public System.Data.DbType FieldType
        {
            get { return this.fieldType; }
            set { this.SetFieldType(value); }
        }

        public long Size
        {
            get { return this.size; }
            set { this.SetSize(value); }
        }

        public int Precision
        {
            get { return this.precision; }
            set { this.SetPrecision(value); }
        }

        public int Scale
        {
            get { return this.scale; }
            set { this.SetScale(value); }
        }

        public bool PrimaryKey
        {
            get { return this.primaryKey; }
            set { this.SetPrimaryKey(value); }
        }

        public bool Nullable
        {
            get { return this.nullable; }
            set { this.SetNullable(value); }
        }

        public bool ReadOnly
        {
            get { return this.readOnly; }
            set { this.SetReadOnly(value); }
        }

        /// <summary>
        /// Setting non-empty text parses it with SQLContext, so a context must be available.
        /// </summary>
        public string Expression
        {
            get { return this.expression; }
            set { this.SetExpression(value); }
        }

        /// <summary>
        /// There is no setter: the tree changes only through Expression.
        /// </summary>
        public SQLExpressionItem ExpressionAST
        {
            get { return this.expressionAST; }
        }

        #endregion

        #region Creation

        /// <summary>
        /// One constructor creates a field owned by a MetadataList, the other a field bound
        /// directly to an SQL context.
        /// </summary>
        public MetadataField(MetadataList parentList, MetadataType itemType = MetadataType.Field)
            : base(parentList, itemType)
        {
        }

        public MetadataField(BaseSQLContext sqlContext, MetadataType itemType = MetadataType.Field)
            : base(sqlContext, itemType)
        {
        }

        #endregion

        #region IDispose

        /// <summary>
        /// NotifyDisposing runs first, while the expression tree still exists. The tree is freed
        /// before base.Dispose.
        /// </summary>
        public override void Dispose()
        {
            this.NotifyDisposing();

            Helpers.Free(ref this.expressionAST);

            base.Dispose();
        }

        #endregion

        #region Methods

        public override void Assign(object source)
        {
            MetadataField sourceItem = source as MetadataField;

            if (sourceItem != null)
            {
                // we assume that we assigned from metadata container itself

                using (this.GetUpdateRegion())
                {
                    // The base data is copied first, and then the field-specific values, all
                    // inside one update region.
                    base.Assign(source);

                    this.FieldTypeName = sourceItem.FieldTypeName;
                    this.FieldType = sourceItem.FieldType;
                    this.Size = sourceItem.Size;
                    this.Precision = sourceItem.Precision;
                    this.Scale = sourceItem.Scale;
                    this.PrimaryKey = sourceItem.PrimaryKey;
                    this.Nullable = sourceItem.Nullable;
                    this.ReadOnly = sourceItem.ReadOnly;
                    // Expression is copied as text, so this field parses its own tree instead of
                    // sharing the source's.
                    this.Expression = sourceItem.Expression;
                }
            }
            else
            {
                // we assume that we assigned from datarow

                System.Data.DataRow dr = source as DataRow;

                if (dr != null)
                {
                    // A schema row whose IsExpression column is true is not read column by column.
                    // The DataRow indexer throws ArgumentException for a column name that is not
                    // there, so a missing column leaves the flag false.
                    bool isFullSource = false;

                    try
                    {
                        if (dr[Constants.SchemaIsExpression] != global::System.DBNull.Value)
                            isFullSource = Convert.ToBoolean(dr[Constants.SchemaIsExpression]);
                    }
                    catch (ArgumentException)
                    {
                    }

                    // Every column is read in its own try block, so a missing column leaves only
                    // that property unchanged.
                    if (!isFullSource)
                    {
                        using (this.GetUpdateRegion())
                        {
                            try
                            {
                                this.Name = Convert.ToString(dr[Constants.SchemaColumnName]);
                            }
                            catch (ArgumentException)
                            {
                            }

                            try
                            {
                                // Type.GetType with throwOnError set to false returns null for an
                                // unknown type name instead of throwing.
                                this.FieldType = Helpers.TypeToDbType(global::System.Type.GetType(Convert.ToString(dr[Constants.SchemaDataType]), false));
                            }
                            catch (ArgumentException)
                            {
                            }

                            try
                            {
                                this.Size = Convert.ToInt32(dr[Constants.SchemaColumnSize]);
                            }
                            catch (ArgumentException)
                            {
                            }

                            try
                            {
                                this.Precision = Convert.ToInt32(dr[Constants.SchemaNumericPrecision]);
                            }
                            catch (ArgumentException)
                            {
                            }

                            try
                            {
                                this.Scale = Convert.ToInt32(dr[Constants.SchemaNumericScale]);
                            }
                            catch (ArgumentException)
                            {
                            }

                            try
                            {
                                // Any positive integer value counts as true, and
                                // Convert.ToInt32(true) is 1.
                                this.Nullable = Convert.ToInt32(dr[Constants.SchemaAllowDBNull]) > 0;
                            }
                            catch (ArgumentException)
                            {
                            }

                            try
                            {
                                this.ReadOnly = Convert.ToInt32(dr[Constants.SchemaIsReadOnly]) > 0;
                            }
                            catch (ArgumentException)
                            {
                            }

                            try
                            {
                                // A DBNull key flag leaves PrimaryKey as it was instead of failing
                                // the conversion.
                                if (dr.IsNull(Constants.SchemaIsKey) == false)
                                    this.PrimaryKey = Convert.ToBoolean(dr[Constants.SchemaIsKey]);
                            }
                            catch (ArgumentException)
                            {
                            }
                        }
                    }
                }

                // assigning from some other sources
                base.Assign(source);
            }
        }

        /// <summary>
        /// The new item keeps this field's Type, for example MetadataType.Field.
        /// </summary>
        protected override MetadataItem CreateSameMetadataItem(MetadataList parentList)
        {
            return new MetadataField(parentList, this.Type);
        }

        /// <summary>
        /// The new field starts with the default item type, and Assign then copies this field's
        /// values into it.
        /// </summary>
        public MetadataField Clone(MetadataList parentList)
        {
            MetadataField result = new MetadataField(parentList);
            result.Assign(this);
            return result;
        }

        /// <summary>
        /// Empty text clears the tree and returns. Other text is parsed before anything is
        /// replaced, so if parsing throws, both the text and the old tree stay unchanged. Otherwise
        /// the old tree is disposed and the new one is stored.
        /// </summary>
        private void SetExpression(string value)
        {
            if (value != this.Expression)
            {
                // Null and "" are both stored as String.Empty.
                if (String.IsNullOrEmpty(value))
                {
                    this.expression = String.Empty;

                    if (this.expressionAST != null)
                    {
                        this.expressionAST.Dispose();
                        this.expressionAST = null;
                    }

                    return;
                }
                else
                {
                    // always regenerate expression item
                    SQLExpressionItem newExpression = this.SQLContext.ParseExpression(value);

                    this.expression = value;

                    if (this.expressionAST != null)
                        this.expressionAST.Dispose();

                    this.expressionAST = null;
                    this.expressionAST = newExpression;
                }
            }
        }

        /// <summary>
        /// A field counts as virtual only when it has a parsed expression.
        /// </summary>
        public bool IsVirtual()
        {
            return (this.ExpressionAST != null);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns just the Name, with no qualification.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// This is the pattern of every Set* method: it compares, assigns inside an update region
        /// and calls NotifyUpdated. A value that is already held causes nothing.
        /// </summary>
        private void SetFieldType(System.Data.DbType value)
        {
            if (this.fieldType != value)
            {
                using (this.GetUpdateRegion())
                {
                    this.fieldType = value;

                    this.NotifyUpdated();
                }
            }
        }

        private void SetFieldTypeName(string value)
        {
            if (this.fieldTypeName != value)
            {
                using (this.GetUpdateRegion())
                {
                    this.fieldTypeName = value;

                    this.NotifyUpdated();
                }
            }
        }

        private void SetNullable(bool value)
        {
            if (this.nullable != value)
            {
                using (this.GetUpdateRegion())
                {
                    this.nullable = value;

                    this.NotifyUpdated();
                }
            }
        }

        private void SetPrecision(int value)
        {
            if (this.precision != value)
            {
                using (this.GetUpdateRegion())
                {
                    this.precision = value;

                    this.NotifyUpdated();
                }
            }
        }

        private void SetPrimaryKey(bool value)
        {
            if (this.primaryKey != value)
            {
                using (this.GetUpdateRegion())
                {
                    this.primaryKey = value;

                    this.NotifyUpdated();
                }
            }
        }

        private void SetReadOnly(bool value)
        {
            if (this.readOnly != value)
            {
                using (this.GetUpdateRegion())
                {
                    this.readOnly = value;

                    this.NotifyUpdated();
                }
            }
        }

        private void SetScale(int value)
        {
            if (this.scale != value)
            {
                using (this.GetUpdateRegion())
                {
                    this.scale = value;

                    this.NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// Same pattern for size.
        /// </summary>
        private void SetSize(long value)
        {
            if (this.size != value)
            {
                using (this.GetUpdateRegion())
                {
                    this.size = value;

                    this.NotifyUpdated();
                }
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// The element name is the lower-cased item type, so MetadataType.Field gives "field".
        /// Values left at their defaults are not written: PrimaryKey false, Size, Precision and
        /// Scale 0, Nullable true, ReadOnly false. Numbers and flags use the invariant culture so
        /// that ReadXMLNode can parse them back.
        /// </summary>
        public override void WriteXMLNode(XmlWriter writer, ICollection<MetadataItem> itemsToSave = null)
        {
            writer.WriteStartElement(this.Type.ToString().ToLower());

            writer.WriteAttributeString(Constants.AttributeNameAttribute, this.Name);

            if (!String.IsNullOrEmpty(this.AltName))
                writer.WriteAttributeString(Constants.AttributeAltNameAttribute, this.AltName);

            if (this.PrimaryKey)
                writer.WriteAttributeString(Constants.XmlPrimaryKey, this.PrimaryKey.ToString(CultureInfo.InvariantCulture));

            if (!String.IsNullOrEmpty(this.FieldTypeName))
                writer.WriteAttributeString(Constants.XmlTypeName, this.FieldTypeName);

            writer.WriteAttributeString(Constants.XmlType, this.FieldType.ToString());

            if (this.Size != 0)
                writer.WriteAttributeString(Constants.XmlSize, this.Size.ToString(CultureInfo.InvariantCulture));

            if (this.Precision != 0)
                writer.WriteAttributeString(Constants.XmlPrecision, this.Precision.ToString(CultureInfo.InvariantCulture));

            if (this.Scale != 0)
                writer.WriteAttributeString(Constants.XmlScale, this.Scale.ToString(CultureInfo.InvariantCulture));

            // Nullable defaults to true, so only false is written.
            if (!this.Nullable)
                writer.WriteAttributeString(Constants.XmlNullable, this.Nullable.ToString(CultureInfo.InvariantCulture));

            if (this.ReadOnly)
                writer.WriteAttributeString(Constants.XmlReadOnly, this.ReadOnly.ToString(CultureInfo.InvariantCulture));

            // Child elements come after every attribute, because XmlWriter cannot write attributes
            // once element content has begun.
            if (!String.IsNullOrEmpty(this.Expression))
                writer.WriteElementString(Constants.XmlExpression, this.Expression);

            if (!String.IsNullOrEmpty(this.Description))
                writer.WriteElementString(Constants.StringDescription, this.Description);

            if (!String.IsNullOrEmpty(this.UserData))
                writer.WriteElementString(Constants.StringUserData, this.UserData);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Attributes that are not present leave the current values alone, and unknown attributes
        /// are ignored. A malformed number, flag or DbType name throws from the matching Parse
        /// call.
        /// </summary>
        public override void ReadXMLNode(XmlReader reader)
        {
            while (reader.MoveToNextAttribute())
            {
                if (reader.Name == Constants.AttributeNameAttribute)
                    this.Name = reader.Value;
                else if (reader.Name == Constants.AttributeAltNameAttribute)
                    this.AltName = reader.Value;
                else if (reader.Name == Constants.XmlPrimaryKey)
                    this.PrimaryKey = Boolean.Parse(reader.Value);
                else if (reader.Name == Constants.XmlTypeName)
                    this.FieldTypeName = reader.Value;
                else if (reader.Name == Constants.XmlType)
                    this.FieldType = (System.Data.DbType)Enum.Parse(typeof(System.Data.DbType), reader.Value);
                else if (reader.Name == Constants.XmlSize)
                    this.Size = Int64.Parse(reader.Value);
                else if (reader.Name == Constants.XmlPrecision)
                    this.Precision = Int32.Parse(reader.Value);
                else if (reader.Name == Constants.XmlScale)
                    this.Scale = Int32.Parse(reader.Value);
                else if (reader.Name == Constants.XmlNullable)
                    this.Nullable = Boolean.Parse(reader.Value);
                else if (reader.Name == Constants.XmlReadOnly)
                    this.ReadOnly = Boolean.Parse(reader.Value);
            }

            // Moves the reader back from the attributes to the element, so that IsEmptyElement and
            // Depth describe the element itself.
            reader.MoveToElement();

            if (!reader.IsEmptyElement)
            {
                // The loop stops at this element's end tag, which is back at baseDepth, or at the
                // end of input.
                int baseDepth = reader.Depth;

                // Child elements with any other name are skipped, and ReadString takes the text of
                // the child elements that are recognised.
                while (reader.Read() && reader.Depth > baseDepth)
                {
                    if (reader.IsStartElement())
                    {
                        string localName = reader.LocalName;

                        if (localName == Constants.XmlExpression)
                            this.Expression = reader.ReadString();
                        else if (localName == Constants.StringDescription)
                            this.Description = reader.ReadString();
                        else if (localName == Constants.StringUserData)
                            this.UserData = reader.ReadString();
                    }
                }
            }
        }

        #endregion
    }
}
