/// <summary>
/// Keeps upper-cased hash indexes of report items, plus the parameter and record collections that
/// are written to and read from XML. BucketTable spreads ReportItem objects over a fixed number of
/// lazily created Bucket lists. It files each item either by the text of its reference's first
/// clause or by its Comment, and stores the chosen bucket on the item so removal needs no rehash.
/// NameSetBuilder merges two name lists and then walks them one position at a time.
/// StoredParameter, ParameterCollection and ParameterOwner copy parameter settings and convert them
/// to and from XML, and ParameterOwner can fold one token per parameter into its reference label.
/// TypeRegistry holds DbComponent subclasses for lookup by name, and RecordCollection wraps a
/// ClauseCollection2 of records and calls Suspend after most of its edits.
/// </summary>
internal class BucketTable : System.IDisposable
{
    /// <summary>
    /// Number of slots; every hash is reduced modulo this value, so a count of zero makes each
    /// lookup throw DivideByZeroException.
    /// </summary>
    private uint bucketCount;
    /// <summary>
    /// One slot per hash value modulo bucketCount; a slot stays null until GetBucket first needs
    /// it.
    /// </summary>
    private System.Collections.Generic.List<Bucket> buckets;

    public BucketTable(uint count)
    {
        bucketCount = count;
        buckets = new System.Collections.Generic.List<Bucket>();
        // The list must hold bucketCount slots after this call, because GetBucket indexes up to
        // bucketCount - 1 and creates a Bucket only where it reads null.
        SqlHelpers.ResizeList(buckets, (int)bucketCount, false);
    }

    /// <summary>
    /// Disposes every bucket created so far and drops the list, so any later lookup or Add throws
    /// NullReferenceException.
    /// </summary>
    public void Dispose()
    {
        foreach (Bucket bucket in buckets)
        {
            bucket?.Dispose();
        }
        buckets.Clear();
        buckets = null;
    }

    /// <summary>
    /// Upper-cases the text, then, for each character from index 1 on, rotates the 32-bit result
    /// left by 2 and XORs in the character code. The first character is never mixed in, so an empty
    /// or one-character string hashes to 0, and "AB" and "XB" both give 66. For "ABC", i=1 gives 66
    /// and i=2 gives (66 &lt;&lt; 2) ^ 67 = 264 ^ 67 = 331, which lands in slot 11 of a 16-slot
    /// table.
    /// </summary>
    private uint ComputeHash(string text)
    {
        string upper = text.ToUpper();
        uint result = 0u;
        for (int i = 1; i < upper.Length; i++)
        {
            // (result << 2) | (result >> 30) is a rotate, so high bits wrap round instead of being
            // shifted out.
            result = ((result << 2) | (result >> 30)) ^ upper[i];
        }
        return result;
    }

    /// <summary>
    /// Hashes only the text of the reference's first clause, so references that share that first
    /// clause share a bucket; an empty reference goes to the last slot.
    /// </summary>
    private uint GetReferenceHash(ClauseList2 reference)
    {
        if (reference.Count == 0)
        {
            return bucketCount - 1u;
        }
        return ComputeHash(reference[0].Text);
    }

    /// <summary>
    /// Depends on name alone: reference and qualifier do not affect the slot, and an empty name
    /// maps to the last slot.
    /// </summary>
    private uint GetNameHash(ClauseList2 reference, CasedTextNode qualifier, CasedTextNode name)
    {
        if (name.IsEmpty())
        {
            return bucketCount - 1u;
        }
        return ComputeHash(name.Text);
    }

    /// <summary>
    /// Reduces the hash modulo bucketCount and creates the Bucket on first use, so the returned
    /// bucket is never null.
    /// </summary>
    private Bucket GetBucket(uint hash)
    {
        uint index = hash % bucketCount;
        if (buckets[(int)index] == null)
        {
            buckets[(int)index] = new Bucket(this);
        }
        return buckets[(int)index];
    }

    private Bucket GetReferenceBucket(ClauseList2 reference)
    {
        return GetBucket(GetReferenceHash(reference));
    }

    private Bucket GetNameBucket(ClauseList2 reference, CasedTextNode qualifier, CasedTextNode name)
    {
        return GetBucket(GetNameHash(reference, qualifier, name));
    }

    /// <summary>
    /// ComputeHash upper-cases again, so the text is hashed in upper case either way.
    /// </summary>
    private Bucket GetBucketForText(string text)
    {
        return GetBucket(ComputeHash(text.ToUpper()));
    }

    /// <summary>
    /// Scans only the bucket that the name's text hashes to. It returns the first item, in
    /// insertion order, whose runtime type is type or derives from it and whose Matches accepts the
    /// three values. An item filed in any other bucket is not found, and no match gives null.
    /// </summary>
    public ReportItem FindTypedMatch(CasedTextNode name, CasedTextNode qualifier, ClauseList2 reference, System.Type type)
    {
        Bucket bucket = GetNameBucket(reference, qualifier, name);
        for (int index = 0; index < bucket.Count; index++)
        {
            ReportItem item = bucket[index];
            if ((item.GetType() == type || item.GetType().IsSubclassOf(type))
                && item.Matches(name, qualifier, reference))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Same bucket scan as FindTypedMatch, without the type test.
    /// </summary>
    public ReportItem FindMatch(CasedTextNode name, CasedTextNode qualifier, ClauseList2 reference)
    {
        Bucket bucket = GetNameBucket(reference, qualifier, name);
        for (int index = 0; index < bucket.Count; index++)
        {
            ReportItem item = bucket[index];
            if (item.Matches(name, qualifier, reference))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Searches the bucket chosen by the reference's first clause, the same one Add files items in.
    /// It returns the first item of type or a subclass for which IsSameReference holds, else null.
    /// </summary>
    public ReportItem FindTypedItem(ClauseList2 reference, System.Type type)
    {
        Bucket bucket = GetReferenceBucket(reference);
        for (int index = 0; index < bucket.Count; index++)
        {
            ReportItem item = bucket[index];
            if ((item.GetType() == type || item.GetType().IsSubclassOf(type))
                && item.IsSameReference(reference))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Untyped form of FindTypedItem.
    /// </summary>
    public ReportItem FindItem(ClauseList2 reference)
    {
        Bucket bucket = GetReferenceBucket(reference);
        for (int index = 0; index < bucket.Count; index++)
        {
            ReportItem item = bucket[index];
            if (item.IsSameReference(reference))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Looks in the bucket chosen by the name's hash, where AddByName files items by Comment.
    /// Comment and name are compared upper-cased, so "Orders" finds an item commented "ORDERS".
    /// </summary>
    public ReportItem FindTypedByName(string name, System.Type type)
    {
        Bucket bucket = GetBucketForText(name);
        for (int index = 0; index < bucket.Count; index++)
        {
            ReportItem item = bucket[index];
            if ((item.GetType() == type || item.GetType().IsSubclassOf(type))
                && item.Comment.ToUpper() == name.ToUpper())
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Untyped form of FindTypedByName.
    /// </summary>
    public ReportItem FindByName(string name)
    {
        Bucket bucket = GetBucketForText(name);
        for (int index = 0; index < bucket.Count; index++)
        {
            ReportItem item = bucket[index];
            if (item.Comment.ToUpper() == name.ToUpper())
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Files the item only while its owner still lists it, in the bucket of its reference's first
    /// clause. That bucket is recorded in item.Children so Remove can take the item out without
    /// rehashing. Calling Add twice without Remove puts the item in the bucket twice.
    /// </summary>
    internal void Add(ReportItem item)
    {
        if (item.Owner.IndexOfItem(item) != -1)
        {
            Bucket bucket = GetReferenceBucket(item.Reference);
            bucket.AddItem(item);
            item.Children = bucket;
        }
    }

    /// <summary>
    /// Uses the bucket stored by Add rather than the current reference, so it still finds the item
    /// after the reference has changed; an item that was never added is left untouched.
    /// </summary>
    internal void Remove(ReportItem item)
    {
        Bucket bucket = item.Children;
        if (bucket != null)
        {
            bucket.RemoveItem(item);
            item.Children = null;
        }
    }

    /// <summary>
    /// Remove must come first: it takes the item out of its old bucket through the stored
    /// reference, and then Add files it under its current reference.
    /// </summary>
    internal void Refresh(ReportItem item)
    {
        Remove(item);
        Add(item);
    }

    /// <summary>
    /// Items with a null or empty Comment, or no longer listed by their owner, are not filed.
    /// Otherwise the bucket is chosen from Comment and kept in item.Parents for RemoveByName.
    /// </summary>
    internal void AddByName(ReportItem item)
    {
        if (!string.IsNullOrEmpty(item.Comment))
        {
            if (item.Owner.IndexOfItem(item) != -1)
            {
                Bucket bucket = GetBucketForText(item.Comment);
                bucket.AddItem(item);
                item.Parents = bucket;
            }
        }
    }

    /// <summary>
    /// Name-index counterpart of Remove, using the bucket saved in item.Parents.
    /// </summary>
    internal void RemoveByName(ReportItem item)
    {
        Bucket bucket = item.Parents;
        if (bucket != null)
        {
            bucket.RemoveItem(item);
            item.Parents = null;
        }
    }

    /// <summary>
    /// Refiles the item after its Comment changes; the old bucket comes from Parents before
    /// AddByName hashes the new Comment.
    /// </summary>
    internal void RefreshByName(ReportItem item)
    {
        RemoveByName(item);
        AddByName(item);
    }

    /// <summary>
    /// Empties every created bucket but keeps the bucket objects and leaves each item's Children
    /// and Parents set. A later Remove therefore calls RemoveItem on an empty list, where
    /// List.Remove just returns false.
    /// </summary>
    internal void ClearBuckets()
    {
        for (int i = 0; i < buckets.Count; i++)
        {
            Bucket bucket = buckets[i];
            if (bucket != null)
            {
                bucket.ClearItems();
            }
        }
    }
}
/// <summary>
/// A plain list of the items that share one slot of a BucketTable.
/// </summary>
internal class Bucket : System.IDisposable
{
    private BucketTable owner;

    /// <summary>
    /// Kept in insertion order, which decides which match the Find methods return first.
    /// </summary>
    internal System.Collections.Generic.List<ReportItem> Items = new System.Collections.Generic.List<ReportItem>();

    internal int Count => Items.Count;

    public ReportItem this[int index] => Items[index];

    public Bucket(BucketTable table)
    {
        owner = table;
    }

    /// <summary>
    /// Items becomes null, so any later use of this bucket throws NullReferenceException.
    /// </summary>
    public void Dispose()
    {
        Items.Clear();
        Items = null;
    }

    internal void AddItem(ReportItem item)
    {
        Items.Add(item);
    }

    internal void RemoveItem(ReportItem item)
    {
        // List.Remove takes out only the first occurrence, so an item added twice stays in the
        // list once.
        Items.Remove(item);
    }

    internal void ClearItems()
    {
        Items.Clear();
    }
}
/// <summary>
/// Builds the set of names to walk from two lists, then steps through them by index and reports
/// names outside PrimaryNames as read-only.
/// </summary>
internal class NameSetBuilder : ItemBuilder
{
    private System.Collections.ArrayList primaryNames;
    private System.Collections.ArrayList secondaryNames;
    private System.Collections.ArrayList allNames;
    
    internal System.Collections.ArrayList PrimaryNames => primaryNames;
    internal System.Collections.ArrayList SecondaryNames => secondaryNames;
    internal System.Collections.ArrayList AllNames => allNames;

    /// <summary>
    /// Current index into AllNames. -1 means HasNextRecord has not been called yet, and
    /// IsItemReadOnly and ClearNames need it to be at least 0.
    /// </summary>
    private int position = -1;

    public NameSetBuilder(DataSession session)
        : base(session)
    {
        primaryNames = new System.Collections.ArrayList();
        secondaryNames = new System.Collections.ArrayList();
        allNames = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Appends the primary and then the secondary names to AllNames, skipping any already there,
    /// and then fills whichever list is empty with the AllNames entries missing from the other.
    /// AllNames is exposed and may already hold names: with AllNames {A,B,C}, PrimaryNames {A} and
    /// SecondaryNames empty, SecondaryNames ends up {B,C}. If both lists start empty, the primary
    /// fill runs first and takes everything, leaving nothing for the secondary list.
    /// ArrayList.IndexOf compares with Equals, so names that differ only in case are kept apart.
    /// </summary>
    internal override void OnBegin()
    {
        for (int i = 0; i < PrimaryNames.Count; i++)
        {
            string name = (string)PrimaryNames[i];
            if (AllNames.IndexOf(name) == -1)
            {
                AllNames.Add(name);
            }
        }

        for (int j = 0; j < SecondaryNames.Count; j++)
        {
            string name = (string)SecondaryNames[j];
            if (AllNames.IndexOf(name) == -1)
            {
                AllNames.Add(name);
            }
        }

        if (PrimaryNames.Count == 0)
        {
            for (int k = 0; k < AllNames.Count; k++)
            {
                string name = (string)AllNames[k];
                if (SecondaryNames.IndexOf(name) == -1)
                {
                    PrimaryNames.Add(name);
                }
            }
        }

        if (SecondaryNames.Count == 0)
        {
            for (int l = 0; l < AllNames.Count; l++)
            {
                string name = (string)AllNames[l];
                if (PrimaryNames.IndexOf(name) == -1)
                {
                    SecondaryNames.Add(name);
                }
            }
        }
    }

    /// <summary>
    /// True when the name at the current position is not in PrimaryNames.
    /// </summary>
    protected override bool IsItemReadOnly()
    {
        return primaryNames.IndexOf(AllNames[position]) == -1;
    }

    protected override void ClearNames(CasedTextNode name, CasedTextNode qualifier)
    {
        // The current name is looked up as a table, and a null result is raised as a
        // ProcessingException.
        ClauseList2 list = base.Context.LookupTable((string)AllNames[position]);
        if (list == null)
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58018), SqlHelpers.InvalidNameError));
        }
        
        // A two-part result sets qualifier from the first part and name from the second; a
        // one-part result sets only qualifier and leaves name as it was.
        if (list.Count > 1)
        {
            name.CopyFrom(list[1]);
        }

        if (list.Count > 0)
        {
            qualifier.CopyFrom(list[0]);
        }
    }

    /// <summary>
    /// Advances position and returns true while another name remains. With three names it returns
    /// true three times, moving position to 0, 1 and 2, and then returns false with position left
    /// at 2.
    /// </summary>
    protected override bool HasNextRecord()
    {
        if (position < AllNames.Count - 1)
        {
            position++;
            return true;
        }
        return false;
    }
}
/// <summary>
/// Holds one parameter's settings and converts them to and from XML elements.
/// </summary>
internal class StoredParameter : CollectionItem
{
    private CasedTextNode name;
    public CasedTextNode Name {
        get => name;
        set => name = value;
    }

    private string sourceColumn;
    internal string SourceColumn {
        get => sourceColumn;
        set => sourceColumn = value;
    }

    private System.Data.DbType dataType;
    internal System.Data.DbType DataType {
        get => dataType;
        set => dataType = value;
    }

    private int precision;
    internal int Precision {
        get => precision;
        set => precision = value;
    }

    private int scale;
    internal int Scale {
        get => scale;
        set => scale = value;
    }

    private System.Data.ParameterDirection direction;
    internal System.Data.ParameterDirection Direction {
        get => direction;
        set => direction = value;
    }

    private int size;
    internal int Size {
        get => size;
        set => size = value;
    }

    private string displayName;
    internal string DisplayName {
        get => displayName;
        set => displayName = value;
    }

    private string defaultText;
    internal string DefaultText {
        get => defaultText;
        set => defaultText = value;
    }

    /// <summary>
    /// These defaults match what LoadFromXml uses for missing elements: DbType.Object, Input
    /// direction, and zero size, precision and scale.
    /// </summary>
    public StoredParameter(ConfigNode parent, DataSession session)
        : base(parent, session)
    {
        name = new CasedTextNode(Context);
        dataType = System.Data.DbType.Object;
        precision = 0;
        scale = 0;
        direction = System.Data.ParameterDirection.Input;
        size = 0;
    }

    /// <summary>
    /// The source must be a StoredParameter, because each field is copied through a cast that
    /// throws InvalidCastException otherwise. Resume sits in finally, so it runs even when a copy
    /// step throws.
    /// </summary>
    internal override void OnSourceChanged(object source)
    {
        AddSuspension();
        try
        {
            base.OnSourceChanged(source);
            // Name is copied into the existing node instead of being replaced, so this object
            // keeps its own CasedTextNode.
            name.CopyFrom(((StoredParameter)source).Name);
            sourceColumn = ((StoredParameter)source).SourceColumn;
            dataType = ((StoredParameter)source).DataType;
            size = ((StoredParameter)source).Size;
            precision = ((StoredParameter)source).Precision;
            scale = ((StoredParameter)source).Scale;
            direction = ((StoredParameter)source).Direction;
            displayName = ((StoredParameter)source).DisplayName;
            defaultText = ((StoredParameter)source).DefaultText;
            Suspend();
        }
        finally
        {
            Resume();
        }
    }

    /// <summary>
    /// Name, data type and direction are always written. Source column, size, precision, scale and
    /// the two text values are written only when non-empty or non-zero, so a zero size and an
    /// absent size read back the same.
    /// </summary>
    internal override System.Xml.XmlElement CreateXmlElement(System.Xml.XmlDocument document, string elementName)
    {
        System.Xml.XmlElement xmlElement = base.CreateXmlElement(document, elementName);
        xmlElement.AppendChild(Name.CreateXmlElement(document, SqlHelpers.FieldNameElement));
        if (!string.IsNullOrEmpty(SourceColumn))
        {
            xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.AltNameElement, SourceColumn));
        }
        xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.DataTypeElement, DataType));
        if (Size != 0)
        {
            xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.SizeElement, Size));
        }
        if (Precision != 0)
        {
            xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.PrecisionElement, Precision));
        }
        if (Scale != 0)
        {
            xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.ScaleElement, Scale));
        }
        xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, SqlHelpers.DirectionElement, Direction));
        if (!string.IsNullOrEmpty(DisplayName))
        {
            xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, StringDecoder.Decode("", 59234), DisplayName));
        }
        if (!string.IsNullOrEmpty(DefaultText))
        {
            xmlElement.AppendChild(SqlHelpers.CreateXmlElement(document, StringDecoder.Decode("", 58985), DefaultText));
        }
        return xmlElement;
    }

    /// <summary>
    /// Each missing or empty element resets its field to the constructor default, so loading
    /// replaces all earlier values rather than merging with them. Non-numeric size, precision,
    /// scale or direction text makes int.Parse throw FormatException.
    /// </summary>
    internal override void LoadFromXml(System.Xml.XmlElement element)
    {
        base.LoadFromXml(element);
        System.Xml.XmlElement xmlElement = SqlHelpers.FindChildElement(SqlHelpers.FieldNameElement, element);
        if (xmlElement != null)
        {
            Name.ReadXmlElement(xmlElement);
        }
        string text = SqlHelpers.GetXmlValue(element, SqlHelpers.AltNameElement);
        if (!string.IsNullOrEmpty(text))
        {
            sourceColumn = text;
        }
        else
        {
            sourceColumn = "";
        }
        text = SqlHelpers.GetXmlValue(element, SqlHelpers.DataTypeElement);
        if (text != null)
        {
            try
            {
                // Enum.Parse takes a DbType member name such as String. Text it rejects is tried
                // next as a .NET type name such as System.String, mapped through ToDbType, and
                // then as an index into DbTypeByIndex, where 0 or an out-of-range index gives
                // Object. Text that fits none of these makes int.Parse throw FormatException.
                dataType = (System.Data.DbType)System.Enum.Parse(typeof(System.Data.DbType), text);
            }
            catch (System.ArgumentException)
            {
                System.Type type = System.Type.GetType(text, throwOnError: false, ignoreCase: false);
                if (type != null)
                {
                    dataType = SqlHelpers.ToDbType(type);
                }
                else
                {
                    int index = int.Parse(text);
                    if (index > 0 && index < SqlHelpers.DbTypeByIndex.Length)
                    {
                        dataType = SqlHelpers.DbTypeByIndex[index];
                    }
                    else
                    {
                        dataType = System.Data.DbType.Object;
                    }
                }
            }
        }
        else
        {
            dataType = System.Data.DbType.Object;
        }
        text = SqlHelpers.GetXmlValue(element, SqlHelpers.SizeElement);
        if (!string.IsNullOrEmpty(text))
        {
            size = int.Parse(text);
        }
        else
        {
            size = 0;
        }
        text = SqlHelpers.GetXmlValue(element, SqlHelpers.PrecisionElement);
        if (!string.IsNullOrEmpty(text))
        {
            precision = int.Parse(text);
        }
        else
        {
            precision = 0;
        }
        text = SqlHelpers.GetXmlValue(element, SqlHelpers.ScaleElement);
        if (!string.IsNullOrEmpty(text))
        {
            scale = int.Parse(text);
        }
        else
        {
            scale = 0;
        }
        text = SqlHelpers.GetXmlValue(element, SqlHelpers.DirectionElement);
        if (!string.IsNullOrEmpty(text))
        {
            // Direction is read as the enum's integer value, so 2 gives Output and 3 gives
            // InputOutput.
            direction = (System.Data.ParameterDirection)int.Parse(text);
        }
        else
        {
            direction = System.Data.ParameterDirection.Input;
        }
        // Here an empty element still counts as present; only a missing element falls back to an
        // empty string.
        text = SqlHelpers.GetXmlValue(element, SqlHelpers.FieldCommentElement);
        if (text != null)
        {
            displayName = text;
        }
        else
        {
            displayName = "";
        }
        text = SqlHelpers.GetXmlValue(element, SqlHelpers.CaptionElement);
        if (text != null)
        {
            defaultText = text;
        }
        else
        {
            defaultText = "";
        }
    }
}
/// <summary>
/// Holds StoredParameter items and records in ForceReload whether parameters have been added
/// through it.
/// </summary>
internal class ParameterCollection : NodeCollection
{
    /// <summary>
    /// Set by CreateParameter and TakeParameterAt and copied from a source collection.
    /// ParameterOwner reads it to decide whether its label gets a parameter suffix, and nothing in
    /// this class clears it.
    /// </summary>
    private bool forceReload;

    internal bool ForceReload {
        get => forceReload;
        set => forceReload = value;
    }

    /// <summary>
    /// Casts each item, so an item of any other type throws InvalidCastException.
    /// </summary>
    internal StoredParameter this[int index] => (StoredParameter)Items[index];

    public ParameterCollection(ConfigNode parent, DataSession session)
        : base(parent, session, typeof(StoredParameter))
    {
    }

    protected override string ItemElementName()
    {
        return SqlHelpers.ParameterElement;
    }

    /// <summary>
    /// ForceReload is copied only when the source is a ParameterCollection; other sources go only
    /// to the base copy.
    /// </summary>
    internal override void OnSourceChanged(object source)
    {
        AddSuspension();
        try
        {
            base.OnSourceChanged(source);
            if (source is ParameterCollection)
            {
                forceReload = ((ParameterCollection)source).ForceReload;
                Suspend();
            }
        }
        finally
        {
            Resume();
        }
    }

    internal StoredParameter CreateParameter()
    {
        forceReload = true;
        return (StoredParameter)AddNewItem();
    }

    internal int IndexOfParameter(StoredParameter parameter)
    {
        return IndexOfItem(parameter);
    }

    /// <summary>
    /// Inserts a new parameter at index and returns it, setting ForceReload just as CreateParameter
    /// does.
    /// </summary>
    internal StoredParameter TakeParameterAt(int index)
    {
        forceReload = true;
        return (StoredParameter)InsertNewItem(index);
    }

    internal int RemoveParameter(StoredParameter parameter)
    {
        return RemoveItem(parameter);
    }
}
/// <summary>
/// A report item that owns a ParameterCollection and, once ForceReload is set, adds one suffix
/// token per parameter to its reference label.
/// </summary>
internal class ParameterOwner : ReportItem
{
    private ParameterCollection parameters;
    public ParameterCollection Parameters {
        get => parameters;
        // The setter copies into the existing collection instead of swapping the instance, so the
        // collection created in the constructor stays the one Dispose releases.
        set => SetParameters(value);
    }

    public ParameterOwner(ConfigNode parent, DataSession session)
        : base(parent, session)
    {
        parameters = new ParameterCollection(this, Context);
    }

    /// <summary>
    /// Parameters are disposed before the base item.
    /// </summary>
    public override void Dispose()
    {
        parameters.Dispose();
        base.Dispose();
    }

    internal override void OnSourceChanged(object source)
    {
        AddSuspension();
        try
        {
            base.OnSourceChanged(source);
            if (source is ParameterOwner)
            {
                Parameters = ((ParameterOwner)source).Parameters;
            }
        }
        finally
        {
            Resume();
        }
    }

    /// <summary>
    /// When ForceReload is set, the suffix holds one token per parameter with a separator between
    /// tokens, so three parameters give token, separator, token, separator, token. With no
    /// parameters, or with ForceReload unset, the suffix is empty.
    /// </summary>
    internal override string GetReferenceName(string name)
    {
        if (Parameters.ForceReload)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            for (int i = 0; i < Parameters.Count; i++)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(StringDecoder.Decode("", 62727));
                }
                stringBuilder.Append(StringDecoder.Decode("", 60233));
            }
            return Context.Connection.FormatLabelWithSuffix(name, Reference.LabelText, stringBuilder.ToString());
        }
        return Context.Connection.FormatLabelWithSuffix(name, Reference.LabelText, "");
    }

    /// <summary>
    /// Passing the same instance does nothing, so a collection is never copied onto itself.
    /// </summary>
    private void SetParameters(ParameterCollection value)
    {
        if (value != parameters)
        {
            parameters.OnSourceChanged(value);
        }
    }

    internal override string GetKind()
    {
        return SqlHelpers.ParameterOwnerElement;
    }

    /// <summary>
    /// Reports this item to the session as changed rather than writing anything itself.
    /// </summary>
    protected override void CommitChanges()
    {
        Context.NotifyRowChanged(this);
    }
}
/// <summary>
/// Keeps an ordered list of distinct DbComponent subclasses that can be found by simple type name.
/// </summary>
internal class TypeRegistry
{
    private readonly System.Collections.Generic.List<System.Type> types;

    internal int Count => GetCount();

    internal System.Type this[int index] => types[index];

    public TypeRegistry()
    {
        types = new System.Collections.Generic.List<System.Type>();
    }

    private int GetCount()
    {
        return types.Count;
    }

    internal void RegisterType(System.Type type)
    {
        // Null, duplicate and non-derived types are ignored without error. IsSubclassOf is false
        // for DbComponent itself, so the base type is never registered.
        if (type != null && !types.Contains(type) && type.IsSubclassOf(typeof(DbComponent)))
        {
            types.Add(type);
        }
    }

    /// <summary>
    /// Compares against Type.Name ignoring case and without the namespace, so "orderitem" finds a
    /// type named OrderItem. When two registered types share a name the earlier one wins, and no
    /// match gives null.
    /// </summary>
    internal System.Type FindTypeByName(string name)
    {
        for (int i = 0; i < Count; i++)
        {
            if (string.Compare(name, types[i].Name, ignoreCase: true) == 0)
            {
                return this[i];
            }
        }
        return null;
    }

    internal System.Collections.IEnumerator GetTypeEnumerator()
    {
        return types.GetEnumerator();
    }
}
internal partial class RecordCollection : ConfigNode
{
    /// <summary>
    /// Backing clause collection; the methods here mostly forward to it and call Suspend
    /// afterwards.
    /// </summary>
    internal readonly ClauseCollection2 Items;
    internal int Count => GetCount();

    internal ClauseList2 this[int index]
    {
        get => GetItem(index);
        set => SetItem(index, value);
    }

    public RecordCollection(ConfigNode parent, DataSession session)
        : base(parent, session)
    {
        Items = new ClauseCollection2(session);
    }

    public override void Dispose()
    {
        Items?.Dispose();
        base.Dispose();
    }

    private int GetCount()
    {
        return Items.Count;
    }

    private ClauseList2 GetItem(int index)
    {
        return Items[index];
    }

    /// <summary>
    /// Replaces the record at index and then calls Suspend, as the other edits here do.
    /// </summary>
    private void SetItem(int index, ClauseList2 value)
    {
        Items[index] = value;
        Suspend();
    }

    /// <summary>
    /// Replaces the records with one record per item of the list.
    /// </summary>
    internal void Assign(ClauseList2 rows)
    {
        // Existing records are disposed first, and each new record is a fresh one-element list
        // holding the row's CloneNode result; an empty rows list leaves the collection empty.
        Items.DisposeItems();
        for (int i = 0; i < rows.Count; i++)
        {
            ClauseList2 record = new ClauseList2(Context);
            record.AddText(rows[i].CloneNode(Context));
            Items.AddClause(record);
        }
        Suspend();
    }

    internal System.Xml.XmlElement ToXml(System.Xml.XmlDocument document, string elementName, string itemName)
    {
        return Items.BuildXml(document, elementName, itemName);
    }

    internal void LoadFromXml(System.Xml.XmlElement element, string itemName)
    {
        Items.ReadXml(element, itemName);
    }

    /// <summary>
    /// Items are copied only from another RecordCollection; other sources go only to the base copy.
    /// </summary>
    internal override void OnSourceChanged(object source)
    {
        base.OnSourceChanged(source);
        if (source is RecordCollection)
        {
            Items.CopyFrom(((RecordCollection)source).Items);
        }
    }

    /// <summary>
    /// Adds the record as cast to this collection's context and returns the index AddClause gives
    /// it.
    /// </summary>
    internal int AddRecord(ClauseList2 record)
    {
        int index = Items.AddClause(record.CastClause(Context));
        Suspend();
        return index;
    }

    /// <summary>
    /// The looked-up list is temporary: AddRecord stores a cast of it, and ReleaseItems runs in
    /// finally even if the add throws.
    /// </summary>
    internal int AddByName(string name)
    {
        ClauseList2 list = Context.LookupTableOrQualified(name);
        try
        {
            return AddRecord(list);
        }
        finally
        {
            list.ReleaseItems();
        }
    }

    /// <summary>
    /// Wraps one cloned value in a temporary list so it can be added like a looked-up name, then
    /// releases that list.
    /// </summary>
    internal int AddFromValue(CasedTextNode value)
    {
        ClauseList2 list = new ClauseList2(Context);
        try
        {
            list.AddText(value.CloneCasedText(Context));
            return AddRecord(list);
        }
        finally
        {
            list.ReleaseItems();
        }
    }

    [System.Obsolete("Use Add() method instead.")]
    internal int AddByNameLegacy(string name)
    {
        return AddByName(name);
    }

    internal void ClearItems()
    {
        Items.DisposeItems();
        Suspend();
    }

    internal void RemoveAtIndex(int index)
    {
        Items.RemoveAt(index);
        Suspend();
    }

    internal int IndexOfItem(ClauseList2 record)
    {
        return Items.IndexOf(record);
    }

    internal void InsertItem(int index, ClauseList2 record)
    {
        Items.InsertClause(index, record);
        Suspend();
    }

    internal void MoveItem(int fromIndex, int toIndex)
    {
        Items.MoveClause(fromIndex, toIndex);
        Suspend();
    }

    /// <summary>
    /// RemoveAndDispose disposes the record as well as removing it, and its returned index is
    /// passed back.
    /// </summary>
    internal int RemoveRecord(ClauseList2 record)
    {
        int index = Items.RemoveAndDispose(record);
        Suspend();
        return index;
    }

    /// <summary>
    /// Returns the index the named record had, or -1 when no record has that name, in which case
    /// nothing is removed.
    /// </summary>
    internal int RemoveByName(string name)
    {
        int index = IndexOfName(name);
        if (index != -1)
        {
            RemoveRecord(this[index]);
        }
        return index;
    }

    /// <summary>
    /// Unlike RemoveAtIndex, removes the record without calling Suspend afterwards.
    /// </summary>
    internal void RemoveAtRaw(int index)
    {
        Items.RemoveAt(index);
    }

    internal int IndexOfRecord(ClauseList2 record)
    {
        return Items.IndexOfClause(record);
    }

    internal int IndexOfName(string name)
    {
        return Items.IndexOfName(name);
    }
}
