/*
 * Report item for a record set whose identity is an upper bound, an optional lower bound and a
 * primary key list. Each setter copies its input into an owned instance and then calls Rebuild,
 * which derives Snapshot and Items from the three values. When the upper bound is non-empty,
 * conditions, sorts and commits are forwarded to a parent item built from these names. The values
 * also round-trip through XML child elements.
 */
using System.Xml;

internal class RecordSet : ReportItem
{
    /// <summary>
    /// The three identity members are created in the constructor and replaced only by copying into
    /// them, so the instances are never swapped out.
    /// </summary>
    private ClauseList2 primaryKey;
    private CasedTextNode lowerBound;
    private CasedTextNode upperBound;
    /// <summary>
    /// Derived from the bounds by Rebuild: upper bound first, then the lower bound if it is
    /// non-empty.
    /// </summary>
    private ClauseList2 snapshot;
    /// <summary>
    /// Derived by Rebuild: the bounds followed by the primary key items.
    /// </summary>
    private ClauseList2 items;

    internal ClauseList2 PrimaryKey
    {
        get { return primaryKey; }
        set { SetPrimaryKey(value); }
    }

    public CasedTextNode LowerBound
    {
        get { return lowerBound; }
        set { SetLowerBound(value); }
    }

    public CasedTextNode UpperBound
    {
        get { return upperBound; }
        set { SetUpperBound(value); }
    }

    internal ClauseList2 Snapshot
    {
        get { return snapshot; }
    }

    internal ClauseList2 Items
    {
        get { return items; }
        set { SetItems(value); }
    }

    public ReportItem ParentRecord
    {
        get { return GetParentRecord(); }
    }

    public RecordSet(ConfigNode owner, DataSession session) : base(owner, session)
    {
        primaryKey = new ClauseList2(Context);
        lowerBound = new CasedTextNode(Context);
        upperBound = new CasedTextNode(Context);
        snapshot = new ClauseList2(Context);
        items = new ClauseList2(Context);
    }

    public override void Dispose()
    {
        // Owned lists release their items and the bound texts are cleared before base disposal.
        primaryKey.ReleaseItems();
        lowerBound.ClearText();
        upperBound.ClearText();
        snapshot.ReleaseItems();
        items.ReleaseItems();
        base.Dispose();
    }

    private void SetPrimaryKey(ClauseList2 value)
    {
        // A null value clears the key instead of replacing the instance, so callers that hold
        // PrimaryKey keep a valid list.
        if (value == null)
        {
            primaryKey.ClearItems();
        }
        else
        {
            primaryKey.CopyFrom(value);
        }
        Rebuild();
        Suspend();
    }

    private void SetLowerBound(CasedTextNode value)
    {
        if (value == null)
        {
            lowerBound.ResetText();
        }
        else
        {
            lowerBound.CopyFrom(value);
        }
        Rebuild();
        Suspend();
    }

    private void SetUpperBound(CasedTextNode value)
    {
        if (value == null)
        {
            upperBound.ResetText();
        }
        else
        {
            upperBound.CopyFrom(value);
        }
        Rebuild();
        Suspend();
    }

    /// <summary>
    /// Splits a combined list into its parts. The leading label becomes UpperBound, the second
    /// alias becomes LowerBound and the root becomes PrimaryKey. The extracted temporaries are
    /// released after the setters copy them, and AddSuspension and Resume bracket the repeated
    /// Rebuild and Suspend calls made by each setter.
    /// </summary>
    private void SetItems(ClauseList2 value)
    {
        AddSuspension();
        try
        {
            // An empty chain resets all three parts through their setters' null handling.
            if (SqlHelpers.IsEmptyChain(value))
            {
                UpperBound = null;
                LowerBound = null;
                PrimaryKey = null;
            }
            else
            {
                CasedTextNode upper = (CasedTextNode)SqlHelpers.GetLeadingLabel(value);
                try
                {
                    CasedTextNode lower = (CasedTextNode)SqlHelpers.GetSecondAlias(value);
                    try
                    {
                        ClauseList2 root = SqlHelpers.ExtractRoot(value);
                        try
                        {
                            UpperBound = upper;
                            LowerBound = lower;
                            PrimaryKey = root;
                        }
                        finally
                        {
                            if (root != null)
                            {
                                root.ReleaseItems();
                            }
                        }
                    }
                    finally
                    {
                        if (lower != null)
                        {
                            lower.ClearText();
                        }
                    }
                }
                finally
                {
                    if (upper != null)
                    {
                        upper.ClearText();
                    }
                }
            }
            Rebuild();
            Suspend();
        }
        finally
        {
            Resume();
        }
    }

    /// <summary>
    /// With upper "U", lower "L" and key [k1, k2], Snapshot becomes [U, L] and Items becomes [U, L,
    /// k1, k2]. With an empty lower bound they become [U] and [U, k1, k2]. Inserting the lower
    /// bound at 0 before the upper bound puts the upper bound first, and the upper bound is
    /// inserted even when empty.
    /// </summary>
    internal void Rebuild()
    {
        snapshot.ClearItems();
        if (!lowerBound.IsEmpty())
        {
            snapshot.InsertText(0, lowerBound.CloneCasedText(Context));
        }
        snapshot.InsertText(0, upperBound.CloneCasedText(Context));

        items.ClearItems();
        items.CopyFrom(primaryKey);
        if (!lowerBound.IsEmpty())
        {
            items.InsertText(0, lowerBound.CloneCasedText(Context));
        }
        items.InsertText(0, upperBound.CloneCasedText(Context));
    }

    /// <summary>
    /// When a parent record resolves, conditions are read from it instead of from this item.
    /// </summary>
    protected override FieldDefinitionList GetConditions()
    {
        if (ParentRecord != null)
        {
            return ParentRecord.Conditions;
        }
        return base.GetConditions();
    }

    protected override void SetConditions(FieldDefinitionList value)
    {
        if (ParentRecord != null)
        {
            ParentRecord.Conditions = value;
            return;
        }
        base.SetConditions(value);
    }

    protected override RuleCollection GetSorts()
    {
        if (ParentRecord != null)
        {
            return ParentRecord.Sorts;
        }
        return base.GetSorts();
    }

    protected override void SetSorts(RuleCollection value)
    {
        if (ParentRecord != null)
        {
            ParentRecord.Sorts = value;
            return;
        }
        base.SetSorts(value);
    }

    /// <summary>
    /// A new lookup through the owner runs on every call, so each read of ParentRecord repeats it;
    /// an empty upper bound means there is no parent.
    /// </summary>
    protected ReportItem GetParentRecord()
    {
        if (!UpperBound.IsEmpty())
        {
            return Owner.CreateItemFromNames(UpperBound, LowerBound, PrimaryKey, typeof(ReportItem));
        }
        return null;
    }

    internal override string GetKind()
    {
        return SqlHelpers.RecordSetElement;
    }

    internal override XmlElement CreateXmlElement(XmlDocument document, string name)
    {
        // Key, lower bound and upper bound elements are written only when non-empty, so an absent
        // element on load leaves that part unchanged.
        XmlElement element = base.CreateXmlElement(document, name);

        if (PrimaryKey.Count != 0)
        {
            element.AppendChild(PrimaryKey.BuildElement(document, SqlHelpers.KeyElementName, SqlHelpers.KeyItemElementName));
        }

        if (!LowerBound.IsEmpty())
        {
            element.AppendChild(LowerBound.CreateXmlElement(document, SqlHelpers.LowerBoundElementName));
        }

        if (!UpperBound.IsEmpty())
        {
            element.AppendChild(UpperBound.CreateXmlElement(document, SqlHelpers.UpperBoundElementName));
        }

        return element;
    }

    internal override void LoadXml(XmlElement element)
    {
        // Values are read straight into the owned members, bypassing the setters, so Rebuild is
        // called explicitly at the end to refresh Snapshot and Items.
        base.LoadXml(element);

        XmlElement child = SqlHelpers.FindChildElement(SqlHelpers.KeyElementName, element);
        if (child != null)
        {
            PrimaryKey.ReadChildren(child, SqlHelpers.KeyItemElementName);
        }

        child = SqlHelpers.FindChildElement(SqlHelpers.LowerBoundElementName, element);
        if (child != null)
        {
            LowerBound.ReadXmlElement(child);
        }

        child = SqlHelpers.FindChildElement(SqlHelpers.UpperBoundElementName, element);
        if (child != null)
        {
            UpperBound.ReadXmlElement(child);
        }

        Rebuild();
    }

    internal override void OnSourceChanged(object source)
    {
        AddSuspension();
        try
        {
            base.OnSourceChanged(source);
            // Only another RecordSet source copies its identity parts; the setters copy values
            // rather than sharing the source's instances.
            if (source is RecordSet)
            {
                var other = (RecordSet)source;
                PrimaryKey = other.PrimaryKey;
                LowerBound = other.LowerBound;
                UpperBound = other.UpperBound;
                Rebuild();
                Suspend();
            }
        }
        finally
        {
            Resume();
        }
    }

    protected override void CommitChanges()
    {
        // With a parent the commit updates the parent; otherwise it signals an index change for
        // this item.
        if (ParentRecord != null)
        {
            ParentRecord.UpdateAll();
            return;
        }
        Context.NotifyIndexChanged(this);
    }

    internal override string GetReferenceName(string name)
    {
        return Context.Connection.FormatLabel(name, Reference.LabelText);
    }
}
