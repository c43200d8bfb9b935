/*
 * Describes one column of a result or table: a multi-part name held in a ClauseList2, an optional
 * expression resolved to an SqlExpression, and type, size, key, nullability, identity, comment,
 * caption and default-value settings. FieldDefinition writes these settings to an XML element and
 * reads them back, and can copy them from another FieldDefinition or from a DataRow of column
 * metadata. Changes are wrapped in the base's AddSuspension, Suspend and Resume calls.
 * FieldDefinitionList holds FieldDefinition items and sets its dirty flag when items are added. It
 * builds new fields from a ClauseList2, a name string, a DataRow or a TextNode2, and finds fields
 * by name. Both classes copy, release or detach the ClauseList2 and SqlExpression objects they
 * replace, so a field never shares these with its caller or its source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Data.Common;

/// <exclude/>
internal class FieldDefinition : CollectionItem
{
    /// <summary>
    /// Created once in the constructor and kept for the field's life: the Name setter copies items
    /// into this list instead of replacing it, and only Dispose releases and clears it.
    /// </summary>
    private ClauseList2 _name;
    private string _defaultValue;
    private string _expression;
    /// <summary>
    /// Non-null only after an expression has resolved; every path that replaces or clears it
    /// detaches the old instance first.
    /// </summary>
    private SqlExpression _relation;
    private string _caption;
    private string _comment;
    private string _nativeType;
    private DbType _dataType;
    /// <summary>
    /// Size, Precision and Scale use 0 for "not set"; CreateXmlElement leaves out any of them that
    /// is 0, and LoadFromXml resets a missing one to 0.
    /// </summary>
    private int _columnSize;
    private int _columnPrecision;
    private int _columnScale;
    private bool _isKey;
    /// <summary>
    /// Defaults to true; the XML form stores the nullable element only when this is false, and
    /// loading treats a missing element as true.
    /// </summary>
    private bool _allowDBNull;
    private bool _isIdentity;

    /// <exclude/>
    internal ClauseList2 Name
    {
        get
        {
            return this._name;
        }
        set
        {
            // Copies the given list's items into this field's own list, so the caller still owns
            // the argument and may release it afterwards, as AddFieldFromRow does.
            this.SetName(value);
        }
    }

    /// <exclude/>
    internal string NameText
    {
        get
        {
            // Derived from the name items on each read; nothing is cached here.
            return this.GetNameText();
        }
        set
        {
            // Setting resolves the text through the context and throws ProcessingException when it
            // does not resolve; see SetNameText.
            this.SetNameText(value);
        }
    }

    /// <exclude/>
    internal string DisplayName
    {
        get
        {
            return this.GetDisplayName();
        }
    }

    /// <exclude/>
    internal string DefaultValue
    {
        get
        {
            return this._defaultValue;
        }
        set
        {
            this._defaultValue = value;
        }
    }

    /// <exclude/>
    internal string Comment
    {
        get
        {
            return this._comment;
        }
        set
        {
            this._comment = value;
        }
    }

    /// <exclude/>
    internal string Caption
    {
        get
        {
            return this._caption;
        }
        set
        {
            this._caption = value;
        }
    }

    /// <summary>
    /// Written to XML only when non-empty, and loading leaves the current value unchanged when the
    /// element is absent or empty.
    /// </summary>
    [Description("Native server data type name")]
    internal string NativeTypeName
    {
        get
        {
            return this._nativeType;
        }
        set
        {
            this._nativeType = value;
        }
    }

    /// <exclude/>
    internal DbType DataType
    {
        get
        {
            return this._dataType;
        }
        set
        {
            this._dataType = value;
        }
    }

    /// <exclude/>
    internal int Size
    {
        get
        {
            return this._columnSize;
        }
        set
        {
            this._columnSize = value;
        }
    }

    /// <exclude/>
    internal int Precision
    {
        get
        {
            return this._columnPrecision;
        }
        set
        {
            this._columnPrecision = value;
        }
    }

    /// <exclude/>
    internal int Scale
    {
        get
        {
            return this._columnScale;
        }
        set
        {
            this._columnScale = value;
        }
    }

    /// <exclude/>
    internal bool IsKey
    {
        get
        {
            return this._isKey;
        }
        set
        {
            this._isKey = value;
        }
    }

    /// <exclude/>
    internal bool AllowNull
    {
        get
        {
            return this._allowDBNull;
        }
        set
        {
            this._allowDBNull = value;
        }
    }

    /// <exclude/>
    internal bool IsIdentity
    {
        get
        {
            return this._isIdentity;
        }
        set
        {
            this._isIdentity = value;
        }
    }

    /// <exclude/>
    internal string Expression
    {
        get
        {
            return this._expression;
        }
        set
        {
            // Setting resolves the text to an SqlExpression before storing it; see SetExpression.
            this.SetExpression(value);
        }
    }

    /// <exclude/>
    internal SqlExpression ResolvedRelation
    {
        get
        {
            // The returned instance is owned by this field; OnSourceChanged duplicates it into its
            // own context instead of sharing it.
            return this._relation;
        }
    }

    /// <exclude/>
    public FieldDefinition(ConfigNode owner, DataSession session) : base(owner, session)
    {
        // The name list is bound to this field's Context, which all later lookups, copies and
        // clones use.
        this._name = new ClauseList2(this.Context);
        // Object stands for an unknown type until a source, XML or a caller sets one.
        this._dataType = DbType.Object;
        this._columnSize = 0;
        this._isKey = false;
        this._allowDBNull = true;
        this._isIdentity = false;
        // Text settings start empty, so a freshly created field writes none of them to XML.
        this._comment = "";
        this._caption = "";
        this._defaultValue = "";
        this._expression = "";
    }

    /// <exclude/>
    public override void Dispose()
    {
        // Releases owned objects before the base disposes; each reference is set to null, so a
        // second Dispose skips these steps.
        if (this._relation != null)
        {
            this._relation.Detach();
            this._relation = null;
        }
        if (this._name != null)
        {
            this._name.ReleaseItems();
            this._name = null;
        }
        base.Dispose();
    }

    private void SetName(ClauseList2 value)
    {
        // Reference check stops the field's own list from being copied onto itself.
        if (this._name != value)
        {
            this._name.CopyFrom(value);
        }
    }

    private string GetNameText()
    {
        return this.Name.HeadText;
    }

    private void SetNameText(string value)
    {
        // An unchanged name returns early, so Suspend is not called and nothing is re-resolved.
        if (value != this.NameText)
        {
            if (string.IsNullOrEmpty(value))
            {
                // Null or empty text clears the name without a lookup.
                this._name.ClearItems();
            }
            else
            {
                // The lookup returns a new ClauseList2, or null when the text is not a valid table
                // or qualified name; null raises a localized ProcessingException and leaves the
                // name unchanged.
                ClauseList2 lookup = this.Context.LookupTableOrQualified(value);
                if (lookup == null)
                {
                    throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58018), SqlHelpers.InvalidNameError));
                }
                this._name.CopyFrom(lookup);
                // The lookup result is released once its items are copied, because _name holds its
                // own copy.
                lookup.ReleaseItems();
            }
            // Reached only when the name actually changed, by either branch.
            this.Suspend();
        }
    }

    internal void AttachSource(TextNode2 value)
    {
        // Replaces the whole name with one item, cloned into this field's context so the caller's
        // node is not shared.
        this._name.ClearItems();
        this._name.PrependItem(value.CloneNode(this.Context));
    }

    private string GetDisplayName()
    {
        return this.Name.MiddleText;
    }

    internal override XmlElement CreateXmlElement(XmlDocument xmlDocument, string tagName)
    {
        // Children are appended in a fixed order: name, expression, native type and data type,
        // then any non-default size, precision, scale, key, nullable, identity, default value,
        // comment and caption. For example, a field with Size 10 and AllowNull true gets a size
        // element but no nullable element.
        XmlElement subElement = base.CreateXmlElement(xmlDocument, tagName);
        subElement.AppendChild(this.Name.BuildElement(xmlDocument, SqlHelpers.FieldNameElement, SqlHelpers.FieldNameItemElement));
        // The expression is written only when it has resolved to a relation; text alone is not
        // enough.
        if (this.HasRelation())
        {
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.FieldExpressionElement, this.Expression));
        }
        if (!string.IsNullOrEmpty(this.NativeTypeName))
        {
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.NativeTypeElement, this.NativeTypeName));
        }
        // The data type is always written, with the format attribute set to DataTypeFormatName so
        // LoadFromXml parses it by enum name.
        XmlElement xmlDataType = subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.DataTypeElement, this.DataType)) as XmlElement;
        xmlDataType.SetAttribute(SqlHelpers.DataTypeFormatAttribute, SqlHelpers.DataTypeFormatName);
        if (this.Size != 0)
        {
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.SizeElement, this.Size));
        }
        if (this.Precision != 0)
        {
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.PrecisionElement, this.Precision));
        }
        if (this.Scale != 0)
        {
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.ScaleElement, this.Scale));
        }
        if (this.IsKey)
        {
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.PrimaryKeyElement, this.IsKey));
        }
        if (!this.AllowNull)
        {
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.NullableElement, this.AllowNull));
        }
        if (this.IsIdentity)
        {
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.IdentityElement, this.IsIdentity));
        }
        if (!string.IsNullOrEmpty(this.DefaultValue))
        {
            // The default value goes under AltNameElement, which LoadFromXml reads back into
            // DefaultValue.
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.AltNameElement, this.DefaultValue));
        }
        if (!string.IsNullOrEmpty(this.Comment))
        {
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.FieldCommentElement, this.Comment));
        }
        if (!string.IsNullOrEmpty(this.Caption))
        {
            subElement.AppendChild(SqlHelpers.CreateXmlElement(xmlDocument, SqlHelpers.CaptionElement, this.Caption));
        }
        return subElement;
    }

    internal override void LoadFromXml(XmlElement item)
    {
        // Each setting is read from its child element; where an element is missing, most settings
        // fall back to their constructor default, while native type, expression, comment and
        // caption keep their current values.
        base.LoadFromXml(item);
        XmlElement subElement = SqlHelpers.FindChildElement(SqlHelpers.FieldNameElement, item);
        if (subElement != null)
        {
            // The name is read only when its element exists; otherwise the current name is kept.
            this.Name.ReadChildren(subElement, SqlHelpers.FieldNameItemElement);
        }
        string strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.FieldExpressionElement);
        if (!string.IsNullOrEmpty(strValue))
        {
            // Assigned through the property so the text is resolved to a relation, as in
            // SetExpression.
            this.Expression = strValue;
        }
        // The data type changes only when its element exists.
        subElement = SqlHelpers.FindChildElement(SqlHelpers.DataTypeElement, item);
        if (subElement != null)
        {
            // The format attribute selects how the text is parsed: by enum name, by position in
            // DbTypeByIndex, by a code looked up in TypeCodeToDbType, or, for any other or missing
            // attribute, by ParseDbType.
            string xmlValue = subElement.GetAttribute(SqlHelpers.DataTypeFormatAttribute);
            strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.DataTypeElement);
            if (!string.IsNullOrEmpty(xmlValue))
            {
                if (string.Compare(xmlValue, SqlHelpers.DataTypeFormatName, true) == 0)
                {
                    // Enum.Parse throws on a name that is not a DbType member.
                    this._dataType = (DbType)Enum.Parse(typeof(DbType), strValue);
                }
                else if (string.Compare(xmlValue, SqlHelpers.DataTypeFormatIndex, true) == 0)
                {
                    int intValue = int.Parse(strValue);
                    // Index 0 and indexes at or past the table length fall back to Object; with a
                    // 20-entry table, 19 is used and 20 gives Object.
                    if (intValue > 0 && intValue < SqlHelpers.DbTypeByIndex.Length)
                    {
                        this._dataType = SqlHelpers.DbTypeByIndex[intValue];
                    }
                    else
                    {
                        this._dataType = DbType.Object;
                    }
                }
                else if (string.Compare(xmlValue, SqlHelpers.DataTypeFormatCode, true) == 0)
                {
                    int intValue = int.Parse(strValue);
                    DbType dbType;
                    // A code with no entry in the map falls back to Object instead of throwing.
                    if (SqlHelpers.TypeCodeToDbType.TryGetValue(intValue, out dbType))
                    {
                        this._dataType = dbType;
                    }
                    else
                    {
                        this._dataType = DbType.Object;
                    }
                }
                else
                {
                    this._dataType = SqlHelpers.ParseDbType(strValue);
                }
            }
            else
            {
                this._dataType = SqlHelpers.ParseDbType(strValue);
            }
        }
        strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.NativeTypeElement);
        if (!string.IsNullOrEmpty(strValue))
        {
            this._nativeType = strValue;
        }
        strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.SizeElement);
        if (!string.IsNullOrEmpty(strValue))
        {
            // A missing or empty size element resets the size to 0; a present value must parse as
            // an integer.
            this._columnSize = int.Parse(strValue);
        }
        else
        {
            this._columnSize = 0;
        }
        strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.PrecisionElement);
        if (strValue != null)
        {
            // Precision and scale reset to 0 only when the element is missing, and otherwise go
            // through int.Parse.
            this._columnPrecision = int.Parse(strValue);
        }
        else
        {
            this._columnPrecision = 0;
        }
        strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.ScaleElement);
        if (strValue != null)
        {
            this._columnScale = int.Parse(strValue);
        }
        else
        {
            this._columnScale = 0;
        }
        strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.PrimaryKeyElement);
        if (strValue != null)
        {
            // Flags are read as integers, with any value above 0 meaning true: "1" gives true and
            // "0" gives false.
            this._isKey = int.Parse(strValue) > 0;
        }
        else
        {
            this._isKey = false;
        }
        strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.NullableElement);
        if (strValue != null)
        {
            this._allowDBNull = int.Parse(strValue) > 0;
        }
        else
        {
            // A missing nullable element means nulls are allowed, matching the constructor
            // default.
            this._allowDBNull = true;
        }
        strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.IdentityElement);
        if (strValue != null)
        {
            this._isIdentity = int.Parse(strValue) > 0;
        }
        else
        {
            this._isIdentity = false;
        }
        strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.FieldCommentElement);
        if (strValue != null)
        {
            // Comment and caption keep their current values when their elements are missing,
            // unlike the default value, which resets to empty below.
            this._comment = strValue;
        }
        strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.CaptionElement);
        if (strValue != null)
        {
            this._caption = strValue;
        }
        strValue = SqlHelpers.GetXmlValue(item, SqlHelpers.AltNameElement);
        if (strValue != null)
        {
            this._defaultValue = strValue;
        }
        else
        {
            this._defaultValue = "";
        }
    }

    internal override void OnSourceChanged(object value)
    {
        // Paired with Resume in the finally block, so every exit, including the early return and
        // any exception, balances the suspension.
        this.AddSuspension();
        try
        {
            if (value is ChangeNotifier)
            {
                // Only ChangeNotifier sources reach the base handler; a DataRow is handled here
                // alone.
                base.OnSourceChanged(value);
                if (value is FieldDefinition)
                {
                    FieldDefinition source = (FieldDefinition)value;
                    // Every setting is copied from the source field, and the name is copied into
                    // this field's own list.
                    this._name.CopyFrom(source.Name);
                    this._nativeType = source.NativeTypeName;
                    this._dataType = source.DataType;
                    this._columnSize = source.Size;
                    this._columnPrecision = source.Precision;
                    this._columnScale = source.Scale;
                    this._isKey = source.IsKey;
                    this._allowDBNull = source.AllowNull;
                    this._isIdentity = source.IsIdentity;
                    this._comment = source.Comment;
                    this._caption = source.Caption;
                    this._defaultValue = source.DefaultValue;
                    this._expression = source.Expression;
                    // The current relation is detached before it is replaced, so the old instance
                    // is not left attached.
                    if (this._relation != null)
                    {
                        this._relation.Detach();
                        this._relation = null;
                    }
                    if (source.HasRelation())
                    {
                        // The source's relation is duplicated into this context, so each field
                        // later detaches only its own instance.
                        this._relation = source.ResolvedRelation.Duplicate(this.Context);
                    }
                    else
                    {
                        this._relation = null;
                    }
                    // Suspend is called only on this branch; the DataRow branch ends with Resume
                    // alone.
                    this.Suspend();
                    return;
                }
            }
            else if (value is DataRow)
            {
                // A DataRow supplies column metadata. Each column is read in its own try, so an
                // ArgumentException, such as the one the DataRow indexer throws for a missing
                // column, leaves that one setting unchanged. Other exceptions, such as a failed
                // conversion, propagate after Resume runs.
                DataRow scalarRow = (DataRow)value;
                // A missing or DBNull hidden column counts as not hidden; a hidden row changes
                // nothing.
                bool blnHidden = false;
                try
                {
                    if (scalarRow[StringDecoder.Decode("", 58703)] != DBNull.Value)
                    {
                        blnHidden = Convert.ToBoolean(scalarRow[StringDecoder.Decode("", 58703)]);
                    }
                }
                catch (ArgumentException)
                {
                }
                if (!blnHidden)
                {
                    try
                    {
                        string columnName = Convert.ToString(scalarRow[StringDecoder.Decode("", 60561)]);
                        ClauseList2 newName = new ClauseList2(this.Context);
                        // The new name is one named term built from the column name, with the
                        // connection's active mode passed on.
                        newName.AppendNamedTerm(columnName, this.Context.Connection.HasActiveMode());
                        if (this.Name != null)
                        {
                            // The old items are released before the setter copies newName into the
                            // same list.
                            this.Name.ReleaseItems();
                        }
                        this.Name = newName;
                    }
                    catch (ArgumentException)
                    {
                    }
                    try
                    {
                        // Type.GetType is called with throwOnError false, so an unknown type name
                        // gives null instead of throwing.
                        this.DataType = SqlHelpers.ToDbType(Type.GetType(Convert.ToString(scalarRow[StringDecoder.Decode("", 62411)]), false, false));
                    }
                    catch (ArgumentException)
                    {
                    }
                    try
                    {
                        this.Size = Convert.ToInt32(scalarRow[StringDecoder.Decode("", 57361)]);
                    }
                    catch (ArgumentException)
                    {
                    }
                    try
                    {
                        this.Precision = Convert.ToInt32(scalarRow[StringDecoder.Decode("", 60013)]);
                    }
                    catch (ArgumentException)
                    {
                    }
                    try
                    {
                        this.Scale = Convert.ToInt32(scalarRow[StringDecoder.Decode("", 60377)]);
                    }
                    catch (ArgumentException)
                    {
                    }
                    try
                    {
                        // Nullability and identity are read as integers above 0, while the key
                        // flag below goes through Convert.ToBoolean.
                        this.AllowNull = Convert.ToInt32(scalarRow[StringDecoder.Decode("", 62872)]) > 0;
                    }
                    catch (ArgumentException)
                    {
                    }
                    try
                    {
                        this.IsIdentity = Convert.ToInt32(scalarRow[StringDecoder.Decode("", 60438)]) > 0;
                    }
                    catch (ArgumentException)
                    {
                    }
                    try
                    {
                        this.IsKey = Convert.ToBoolean(scalarRow[StringDecoder.Decode("", 60961)]);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
        }
        finally
        {
            this.Resume();
        }
    }

    internal void BindReference(AliasExpression value)
    {
        // The name is cleared first, so a null alias leaves the field with an empty name.
        ClauseList2 name = this._name;
        name.ClearItems();
        if (value.Alias != null)
        {
            // A CasedTextNode is cloned in as-is; any other alias text goes through the name
            // lookup in SetNameText and can throw ProcessingException.
            if (value.Alias is CasedTextNode)
            {
                this.AttachSource(value.Alias);
                return;
            }
            this.SetNameText(value.Alias.Text);
        }
    }

    private void SetExpression(string value)
    {
        // Unchanged text returns early, so an existing relation is kept without re-resolving.
        if (value != this.Expression)
        {
            // Empty or null text clears the expression and detaches the relation, so HasRelation
            // becomes false.
            if (string.IsNullOrEmpty(value))
            {
                this._expression = string.Empty;
                if (this._relation != null)
                {
                    this._relation.Detach();
                    this._relation = null;
                }
                return;
            }
            // The text is resolved before any state changes, so if SelectResultFor throws, the old
            // text and relation stay as they were.
            SqlExpression expr = this.Context.SelectResultFor(value);
            this._expression = value;
            // The previous relation is detached only after the new one exists.
            if (this._relation != null)
            {
                this._relation.Detach();
                this._relation = null;
            }
            this._relation = expr;
        }
    }

    internal bool HasRelation()
    {
        return this.ResolvedRelation != null;
    }

    /// <summary>
    /// A field with neither a name nor a resolved expression adds nothing to a result list.
    /// </summary>
    internal bool IsRedundant()
    {
        return SqlHelpers.IsEmptyChain(this.Name) && !this.HasRelation();
    }

    public override string ToString()
    {
        // Shows the name's head text, the same value as NameText.
        return this.NameText;
    }
}

/// <exclude/>
internal class FieldDefinitionList : NodeCollection, IEnumerable
{
    /// <summary>
    /// Set by AddNew and InsertNewAt and copied by OnSourceChanged; this class never clears it, so
    /// only the IsDirty setter resets it.
    /// </summary>
    private bool _isDirty;

    /// <exclude/>
    internal bool IsDirty
    {
        get
        {
            return this._isDirty;
        }
        set
        {
            this._isDirty = value;
        }
    }

    /// <exclude/>
    [IndexerNameAttribute("Item")]
    internal FieldDefinition this[int index]
    {
        get
        {
            return this.GetItem(index);
        }
        set
        {
            this.SetItem(index, value);
        }
    }

    /// <exclude/>
    public FieldDefinitionList(ConfigNode owner, DataSession session) :
            base(owner, session, typeof(FieldDefinition))
    {
    }

    /// <exclude/>
    protected FieldDefinition GetItem(int index)
    {
        // Items hold FieldDefinition objects, since the constructor passes typeof(FieldDefinition)
        // to the base as the item type.
        return (FieldDefinition)this.Items[index];
    }

    private void SetItem(int index, FieldDefinition value)
    {
        this.Items[index] = value;
    }

    /// <exclude/>
    protected override string ItemElementName()
    {
        // Tag name used for each item's element in the list's XML form.
        return SqlHelpers.FieldElement;
    }

    /// <exclude/>
    internal override void OnSourceChanged(object value)
    {
        // The base handles the source first; a FieldDefinitionList source then replaces the dirty
        // flag and all items.
        base.OnSourceChanged(value);
        FieldDefinitionList source = value as FieldDefinitionList;
        if (source != null)
        {
            this._isDirty = source.IsDirty;
            this.AddSuspension();
            try
            {
                // Items are rebuilt rather than matched: each new item copies its source item
                // through FieldDefinition.OnSourceChanged. Because AddNew sets _isDirty, the list
                // is dirty after copying any non-empty source, whatever the source's flag was.
                this.ClearItems();
                for (int i = 0; i < source.Count; i++)
                {
                    FieldDefinition item = this.AddNew();
                    item.OnSourceChanged(source[i]);
                }
                // Called once after the rebuild, inside the suspension that Resume ends in
                // finally.
                this.Suspend();
            }
            finally
            {
                this.Resume();
            }
        }
    }

    /// <exclude/>
    internal FieldDefinition AddNew()
    {
        // The flag is set before the item is created, so it stays set even if AddNewItem throws.
        this._isDirty = true;
        return (FieldDefinition)this.AddNewItem();
    }

    /// <exclude/>
    internal int IndexOfItem(FieldDefinition item)
    {
        return base.IndexOfItem(item);
    }

    /// <exclude/>
    public FieldDefinition InsertNewAt(int index, FieldDefinition item)
    {
        this._isDirty = true;
        // The new item is created by the base at the given index and returned.
        return (FieldDefinition)this.InsertNewItem(index);
    }

    /// <exclude/>
    internal int RemoveField(FieldDefinition item)
    {
        return this.RemoveItem(item);
    }

    /// <exclude/>
    public FieldDefinition AddFieldDetailed(ClauseList2 name, DbType dataType, int size, bool allowNull, bool isIdentity, string comment, string caption, string defaultValue)
    {
        FieldDefinition result;
        // The list and the new item are each suspended and resumed in finally, so an exception
        // while setting values still balances both.
        this.AddSuspension();
        try
        {
            result = this.AddNew();
            result.AddSuspension();
            try
            {
                // The name is copied into the field's own list, so the caller keeps ownership of
                // the argument. Precision, scale, key flag and expression keep their constructor
                // defaults.
                result.Name = name;
                result.DataType = dataType;
                result.Size = size;
                result.AllowNull = allowNull;
                result.IsIdentity = isIdentity;
                result.Comment = comment;
                result.Caption = caption;
                result.DefaultValue = defaultValue;
            }
            finally
            {
                result.Resume();
            }
        }
        finally
        {
            this.Resume();
        }
        return result;
    }

    /// <exclude/>
    public FieldDefinition AddField(ClauseList2 name)
    {
        // These defaults match the constructor's: Object type, size 0, nulls allowed, no identity
        // and empty texts.
        return this.AddFieldDetailed(name, DbType.Object, 0, true, false, "", "", "");
    }

    /// <exclude/>
    public FieldDefinition AddFieldByName(string name)
    {
        // Resolves the text to a name list and throws a localized ProcessingException when it does
        // not resolve.
        ClauseList2 lookup = this.Context.LookupTableOrQualified(name);
        if (lookup == null)
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58018), SqlHelpers.InvalidNameError));
        }
        return this.AddField(lookup);
    }

    /// <exclude/>
    public FieldDefinition AddFieldFromRow(DataRow scalarRow)
    {
        FieldDefinition result;
        ClauseList2 scalarID = new ClauseList2(this.Context);
        // The name is built before any suspension, so a failure here leaves the list untouched.
        string columnName = Convert.ToString(scalarRow[StringDecoder.Decode("", 60561)]);
        scalarID.AppendNamedTerm(columnName, this.Context.Connection.HasActiveMode());
        this.AddSuspension();
        try
        {
            result = this.AddNew();
            result.AddSuspension();
            try
            {
                result.Name = scalarID;
                // Released right after the setter copied its items into the field's name.
                scalarID.ReleaseItems();
                // Type and size columns are read without a check, so a missing column throws
                // ArgumentException from the DataRow indexer.
                result.DataType = SqlHelpers.ToDbType(Type.GetType(Convert.ToString(scalarRow[StringDecoder.Decode("", 62411)]), false, false));
                result.Size = Convert.ToInt32(scalarRow[StringDecoder.Decode("", 57361)]);
                // Optional columns are read only when the table has them and the value is not
                // DBNull; otherwise the constructor defaults stay. Scale is not read here.
                if (scalarRow.Table.Columns.IndexOf(StringDecoder.Decode("", 60013)) != -1 && scalarRow[StringDecoder.Decode("", 60013)] != DBNull.Value)
                {
                    result.Precision = Convert.ToInt32(scalarRow[StringDecoder.Decode("", 60013)]);
                }
                if (scalarRow.Table.Columns.IndexOf(StringDecoder.Decode("", 62872)) != -1 && scalarRow[StringDecoder.Decode("", 62872)] != DBNull.Value)
                {
                    result.AllowNull = Convert.ToInt32(scalarRow[StringDecoder.Decode("", 62872)]) > 0;
                }
                if (scalarRow.Table.Columns.IndexOf(StringDecoder.Decode("", 60438)) != -1 && scalarRow[StringDecoder.Decode("", 60438)] != DBNull.Value)
                {
                    result.IsIdentity = Convert.ToInt32(scalarRow[StringDecoder.Decode("", 60438)]) > 0;
                }
                if (scalarRow.Table.Columns.IndexOf(StringDecoder.Decode("", 60961)) != -1 && scalarRow[StringDecoder.Decode("", 60961)] != DBNull.Value)
                {
                    result.IsKey = Convert.ToBoolean(scalarRow[StringDecoder.Decode("", 60961)]);
                }
            }
            finally
            {
                result.Resume();
            }
        }
        finally
        {
            this.Resume();
        }
        return result;
    }

    /// <exclude/>
    public FieldDefinition AddFieldFromSource(TextNode2 value)
    {
        // A plain text node is resolved by name and can throw ProcessingException; a CasedTextNode
        // is cloned into a one-item name without lookup.
        CasedTextNode cased = value as CasedTextNode;
        if (cased == null)
        {
            return this.AddFieldByName(value.Text);
        }
        ClauseList2 name = new ClauseList2(this.Context);
        name.AddText(value.CloneNode(this.Context));
        FieldDefinition result = this.AddField(name);
        // Released after AddField copied the items into the new field.
        name.ReleaseItems();
        return result;
    }

    /// <exclude/>
    internal int FindFieldIndex(string name)
    {
        // Without a connection no lookup is possible, so the name is compared case-insensitively
        // with single-item field names: "price" matches a field named PRICE but not a two-part
        // name ending in PRICE.
        if (this.Context.Connection == null)
        {
            string upperName = name.ToUpper();
            for (int i = 0; i < this.Count; i++)
            {
                FieldDefinition item = this[i];
                if (item.Name[0] != null && item.Name.Count == 1 && upperName == item.Name[0].Text.ToUpper())
                {
                    return i;
                }
            }
            return -1;
        }
        // With a connection, the text is resolved and compared with each field's name through
        // ItemsEqual; text that does not resolve gives -1.
        ClauseList2 lookup = this.Context.LookupTableOrQualified(name);
        if (lookup == null)
        {
            return -1;
        }
        try
        {
            for (int i = 0; i < this.Count; i++)
            {
                FieldDefinition item = this[i];
                if (this.Context.ItemsEqual(lookup, item.Name))
                {
                    return i;
                }
            }
        }
        finally
        {
            // Releases the lookup on every path, including the early return from inside the loop.
            lookup.ReleaseItems();
        }
        return -1;
    }

    /// <exclude/>
    internal int IndexOfName(ClauseList2 name)
    {
        // Returns the first field whose name ItemsEqual matches, or -1.
        for (int i = 0; i < this.Count; i++)
        {
            FieldDefinition item = this[i];
            if (this.Context.ItemsEqual(item.Name, name))
            {
                return i;
            }
        }
        return -1;
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        // Enumerates the stored FieldDefinition objects through the base's Items.
        return this.Items.GetEnumerator();
    }
}
