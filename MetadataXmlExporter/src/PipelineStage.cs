/*
 * Holds the base classes of a metadata export pipeline and of an XML-backed tree of configuration
 * nodes. PipelineStage.Execute drives a row loop through virtual hooks: each row yields a section
 * name, owner and chain, the section is looked up in the writer, a second row yields a sort rule,
 * and the rule's join rows are filled. BatchWriter runs a simpler loop that copies each non-empty
 * row into a target list. ConfigNode and NodeCollection build nodes through cached constructor
 * delegates, copy state from a source node, and write themselves to and read themselves from XML.
 * Each multi-step change is wrapped in AddSuspension and Resume, with Suspend called after it.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Xml;

/// <summary>
/// Subclasses supply rows by overriding HasMoreRows, FillRow, OnSecondaryRow and BuildJoinRows; the
/// base versions produce nothing, so Execute on a bare PipelineStage runs no loop passes.
/// </summary>
internal class PipelineStage
{
    private DataSession context;
    private FilterRuleList mapping;
    private EmitInfo writer;
    private string primaryKey;
    private string secondaryKey;
    private string filterKey;
    private CasedTextNode primaryValue;
    private CasedTextNode secondaryValue;
    private ClauseList2 filterChain;
    private string lookupKey;
    private string altLookupKey;
    private string finalKey;
    private CasedTextNode lookupValue;
    private CasedTextNode altLookupValue;
    private ClauseList2 finalChain;
    private bool trimValues;

    internal DataSession Context
    {
        get
        {
            return context;
        }
    }

    public FilterRuleList Mapping
    {
        get
        {
            return mapping;
        }
        set
        {
            mapping = value;
        }
    }

    public EmitInfo Writer
    {
        get
        {
            return writer;
        }
        set
        {
            writer = value;
        }
    }

    internal bool TrimValues
    {
        get
        {
            return trimValues;
        }
        set
        {
            trimValues = value;
        }
    }

    internal string PrimaryKey
    {
        get
        {
            return primaryKey;
        }
        set
        {
            primaryKey = value;
        }
    }

    internal string SecondaryKey
    {
        get
        {
            return secondaryKey;
        }
        set
        {
            secondaryKey = value;
        }
    }

    internal string FilterKey
    {
        get
        {
            return filterKey;
        }
        set
        {
            filterKey = value;
        }
    }

    internal string LookupKey
    {
        get
        {
            return lookupKey;
        }
        set
        {
            lookupKey = value;
        }
    }

    internal string AltLookupKey
    {
        get
        {
            return altLookupKey;
        }
        set
        {
            altLookupKey = value;
        }
    }

    internal string FinalKey
    {
        get
        {
            return finalKey;
        }
        set
        {
            finalKey = value;
        }
    }

    internal PipelineStage(DataSession context)
    {
        this.context = context;
    }

    internal virtual void OnBeforeRun()
    {
    }

    /// <summary>
    /// Turns each non-empty key string, trimmed when TrimValues is set, into a resolved value
    /// through the session. A null or empty key leaves its field unchanged, so the Apply methods
    /// then skip it.
    /// </summary>
    protected virtual void ResolveKeys()
    {
        if (!string.IsNullOrEmpty(primaryKey))
        {
            primaryValue = Context.LookupObjectNameOrQualified(TrimIfNeeded(primaryKey));
        }
        if (!string.IsNullOrEmpty(secondaryKey))
        {
            secondaryValue = Context.LookupObjectNameOrQualified(TrimIfNeeded(secondaryKey));
        }
        if (!string.IsNullOrEmpty(filterKey))
        {
            filterChain = Context.LookupTableOrQualified(TrimIfNeeded(filterKey));
        }
        if (!string.IsNullOrEmpty(lookupKey))
        {
            lookupValue = Context.LookupObjectNameOrQualified(TrimIfNeeded(lookupKey));
        }
        if (!string.IsNullOrEmpty(altLookupKey))
        {
            altLookupValue = Context.LookupObjectNameOrQualified(TrimIfNeeded(altLookupKey));
        }
        if (!string.IsNullOrEmpty(finalKey))
        {
            finalChain = Context.LookupTableOrQualified(TrimIfNeeded(finalKey));
        }
    }

    internal virtual void OnAfterRun()
    {
    }

    protected virtual void FillRow(ClauseList2 chain, CasedTextNode owner, CasedTextNode name)
    {
    }

    /// <summary>
    /// Overwrites the caller's name, owner and chain with the resolved primary, secondary and
    /// filter values, but only for those that were resolved; the rest keep what the caller put in
    /// them.
    /// </summary>
    protected void ApplyFilterValues(ClauseList2 chain, CasedTextNode owner, CasedTextNode name)
    {
        if (primaryValue != null)
        {
            name.CopyFrom(primaryValue);
        }
        if (secondaryValue != null)
        {
            owner.CopyFrom(secondaryValue);
        }
        if (filterChain != null)
        {
            chain.CopyFrom(filterChain);
        }
    }

    protected virtual void OnSecondaryRow(ClauseList2 chain, CasedTextNode owner, CasedTextNode name)
    {
    }

    /// <summary>
    /// Same pattern as ApplyFilterValues, using the lookup, alternate lookup and final values.
    /// </summary>
    protected virtual void ApplyFinalValues(ClauseList2 chain, CasedTextNode owner, CasedTextNode name)
    {
        if (lookupValue != null)
        {
            name.CopyFrom(lookupValue);
        }
        if (altLookupValue != null)
        {
            owner.CopyFrom(altLookupValue);
        }
        if (finalChain != null)
        {
            chain.CopyFrom(finalChain);
        }
    }

    protected virtual void OnMatched(ReportItem item, RuleItem rule)
    {
    }

    protected virtual bool HasMoreRows()
    {
        return false;
    }

    protected virtual bool IsActive()
    {
        return true;
    }

    /// <summary>
    /// Trim is only called when TrimValues is true, so a null value then throws; ResolveKeys passes
    /// only non-empty keys.
    /// </summary>
    protected string TrimIfNeeded(string value)
    {
        if (TrimValues)
        {
            return value.Trim();
        }
        return value;
    }

    /// <summary>
    /// The eight temporaries are created once and reused on every pass, so each pass must clear
    /// them before filling them. Writer.AddSuspension here pairs with Writer.Resume in the finally
    /// block, which runs even when a hook throws.
    /// </summary>
    internal void Execute(EmitInfo writer, FilterRuleList mapping, ClauseList2 defaultChain)
    {
        ClauseList2 primaryChain = new ClauseList2(Context);
        ClauseList2 secondaryChain = new ClauseList2(Context);
        CasedTextNode primaryOwner = new CasedTextNode(Context);
        CasedTextNode secondaryOwner = new CasedTextNode(Context);
        CasedTextNode primaryName = new CasedTextNode(Context);
        CasedTextNode secondaryName = new CasedTextNode(Context);
        ClauseList2 leftRows = new ClauseList2(Context);
        ClauseList2 rightRows = new ClauseList2(Context);
        RuleItem rule = null;
        this.mapping = mapping;
        this.writer = writer;
        Writer.AddSuspension();
        try
        {
            ClauseList2 fallbackChain;
            // The session's default target is fetched once, before the loop, and only when schemas
            // are in use and no default chain was passed; otherwise fallbackChain stays null.
            if (Context.Connection.UsesSchemas() && SqlHelpers.IsEmptyChain(defaultChain))
            {
                fallbackChain = Context.Connection.GetDefaultTarget(Context);
            }
            else
            {
                fallbackChain = null;
            }
            OnBeforeRun();
            while (HasMoreRows())
            {
                // The primary name and owner follow the connection's case sensitivity, unlike the
                // secondary ones set below, which always keep case.
                primaryName.Text = "";
                primaryName.KeepCase = Context.Connection.IsCaseSensitive();
                primaryOwner.Text = "";
                primaryOwner.KeepCase = Context.Connection.IsCaseSensitive();
                primaryChain.ClearItems();
                secondaryChain.ClearItems();
                FillRow(primaryChain, primaryOwner, primaryName);
                // Chain precedence for a row: the chain FillRow gave, then defaultChain, then the
                // session fallback. These are applied only when the connection uses schemas.
                // Without schemas an empty chain stays empty.
                if (Context.Connection.UsesSchemas() && SqlHelpers.IsEmptyChain(primaryChain))
                {
                    if (!SqlHelpers.IsEmptyChain(defaultChain))
                    {
                        primaryChain.CopyFrom(defaultChain);
                    }
                    else if (!SqlHelpers.IsEmptyChain(fallbackChain))
                    {
                        primaryChain.CopyFrom(fallbackChain);
                    }
                }
                // A row with an empty name is skipped; so is one whose section the writer cannot
                // find.
                if (!primaryName.IsEmpty())
                {
                    ProcedureNode node = writer.FindSection(primaryName, primaryOwner, primaryChain);
                    if (node != null)
                    {
                        secondaryName.Text = "";
                        secondaryName.KeepCase = true;
                        secondaryOwner.Text = "";
                        secondaryOwner.KeepCase = true;
                        OnSecondaryRow(secondaryChain, secondaryOwner, secondaryName);
                        if (Context.Connection.UsesSchemas() && SqlHelpers.IsEmptyChain(secondaryChain))
                        {
                            if (!SqlHelpers.IsEmptyChain(defaultChain))
                            {
                                secondaryChain.CopyFrom(defaultChain);
                            }
                            else if (!SqlHelpers.IsEmptyChain(fallbackChain))
                            {
                                secondaryChain.CopyFrom(fallbackChain);
                            }
                        }
                        if (!secondaryName.IsEmpty())
                        {
                            // The new rule is created in the section's sort list and takes the
                            // secondary chain, owner and name. It then goes through the pair
                            // hooks; the nested finally blocks make OnFinishMatch and OnEndPair
                            // run even when an inner hook throws.
                            rule = node.Sorts.NewItem();
                            rule.Data = secondaryChain;
                            rule.LeftValue = secondaryOwner;
                            rule.RightValue = secondaryName;
                            OnBeginPair(node, rule);
                            try
                            {
                                OnMatched(node, rule);
                                try
                                {
                                    leftRows.ClearItems();
                                    rightRows.ClearItems();
                                    BuildJoinRows(node, rule, leftRows, rightRows);
                                    // Emptiness is tested before the rows are assigned. If
                                    // BuildJoinRows filled only rightRows, Left is then made to
                                    // copy from Right, so both sides end up alike.
                                    bool leftEmpty = SqlHelpers.IsEmptyChain(leftRows);
                                    rule.Left.Assign(leftRows);
                                    rule.Right.Assign(rightRows);
                                    if (leftEmpty)
                                    {
                                        rule.Left.OnSourceChanged(rule.Right);
                                    }
                                }
                                finally
                                {
                                    OnFinishMatch();
                                }
                            }
                            finally
                            {
                                OnEndPair(node, rule);
                            }
                        }
                    }
                }
                // rule is not reset between passes, so this check runs on every pass after the
                // first rule has been created.
                if (rule != null)
                {
                    RuleCollection rules = rule.Owner2;
                    int ruleIndex = rules.IndexOfItem(rule);
                    // An earlier rule with the same left, values, right and data counts as a
                    // duplicate. Example: with rules [A, B, R] where A matches the new rule R,
                    // ruleIndex is 2 and matchIndex is 0, so A is removed and R stays. A match at
                    // R's own index removes nothing.
                    int matchIndex = rules.FindMatch(rule.Left, rule.LeftValue, rule.RightValue, rule.Right, rule.Data);
                    if (ruleIndex != -1 && matchIndex != -1 && matchIndex < ruleIndex)
                    {
                        rules.RemoveItemAt(matchIndex);
                    }
                }
            }
            // The resolved key values are disposed and nulled only when the loop ends normally; if
            // a hook throws, they stay set.
            SqlHelpers.DisposeAndClear<ClauseList2>(ref finalChain);
            SqlHelpers.DisposeAndClear<CasedTextNode>(ref altLookupValue);
            SqlHelpers.DisposeAndClear<CasedTextNode>(ref lookupValue);
            SqlHelpers.DisposeAndClear<ClauseList2>(ref filterChain);
            SqlHelpers.DisposeAndClear<CasedTextNode>(ref secondaryValue);
            SqlHelpers.DisposeAndClear<CasedTextNode>(ref primaryValue);
        }
        finally
        {
            // OnAfterRun is inside the finally block, so it runs even if OnBeforeRun or a row hook
            // threw.
            OnAfterRun();
            primaryChain.ReleaseItems();
            secondaryChain.ReleaseItems();
            primaryOwner.ClearText();
            secondaryOwner.ClearText();
            primaryName.ClearText();
            secondaryName.ClearText();
            leftRows.ReleaseItems();
            rightRows.ReleaseItems();
            Writer.Resume();
        }
    }

    protected virtual void OnBeginPair(ReportItem item, RuleItem rule)
    {
    }

    protected virtual void OnEndPair(ReportItem item, RuleItem rule)
    {
    }

    protected virtual void OnFinishMatch()
    {
    }

    protected virtual void BuildJoinRows(ReportItem item, RuleItem rule, ClauseList2 leftRows, ClauseList2 rightRows)
    {
    }

    protected virtual void OnCleanup()
    {
    }
}

/// <summary>
/// WriteRows loops while HasPendingRows returns true. ClearRow is the hook that fills each row; the
/// base version sets the text to empty, so rows stay empty and nothing is added.
/// </summary>
internal class BatchWriter
{
    private DataSession context;
    private bool trimValues;

    internal DataSession Context
    {
        get
        {
            return context;
        }
    }

    internal bool TrimValues
    {
        get
        {
            return trimValues;
        }
        set
        {
            trimValues = value;
        }
    }

    internal BatchWriter(DataSession context)
    {
        this.context = context;
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void OnFinish()
    {
    }

    protected virtual bool HasPendingRows()
    {
        return false;
    }

    protected string TrimValue(string value)
    {
        if (TrimValues)
        {
            return value.Trim();
        }
        return value;
    }

    /// <summary>
    /// Overrides put the next row's text into row; a row left empty is not copied to the target.
    /// </summary>
    protected virtual void ClearRow(CasedTextNode row)
    {
        row.Text = "";
    }

    internal void WriteRows(ItemList target)
    {
        OnStart();
        try
        {
            while (HasPendingRows())
            {
                // A fresh row is built on every pass and its text is cleared in the finally block
                // whether or not it was copied into the target.
                CasedTextNode row = new CasedTextNode(Context);
                try
                {
                    ClearRow(row);
                    if (!row.IsEmpty())
                    {
                        CasedTextNode item = target.CreateItem();
                        item.CopyFrom(row);
                    }
                }
                finally
                {
                    row.ClearText();
                }
            }
        }
        finally
        {
            OnFinish();
        }
    }
}

/// <summary>
/// Base of the configuration tree: holds a session and an untyped payload, and copies that payload
/// from a source node in OnSourceChanged.
/// </summary>
internal class ConfigNode : ChangeNotifier
{
    private DataSession context;
    internal object payload;

    internal DataSession Context
    {
        get
        {
            return context;
        }
    }

    public ConfigNode(ConfigNode parent, DataSession context) : base(parent)
    {
        this.context = context;
    }

    /// <summary>
    /// Drops the session reference before the base disposal; Context returns null after this.
    /// </summary>
    public override void Dispose()
    {
        context = null;
        base.Dispose();
    }

    internal virtual XmlElement CreateXmlElement(XmlDocument document, string name)
    {
        return document.CreateElement(name);
    }

    /// <summary>
    /// Only a ConfigNode source is handled here, by taking over its payload reference; any other
    /// source goes to the base class. The copy is bracketed by AddSuspension and Resume with
    /// Suspend after the change, the pattern every mutation in this file follows.
    /// </summary>
    internal override void OnSourceChanged(object source)
    {
        ConfigNode node = source as ConfigNode;
        if (node == null)
        {
            base.OnSourceChanged(source);
            return;
        }
        AddSuspension();
        try
        {
            payload = node.payload;
            Suspend();
        }
        finally
        {
            Resume();
        }
    }

    /// <summary>
    /// Returns a new instance of type by calling its (ConfigNode, DataSession) constructor through
    /// a delegate cached per type. The first lookup runs without the lock; inside the lock the
    /// cache is checked again, so two threads building the same type add only one delegate. The
    /// emitted method loads both arguments, calls that constructor and returns the object, so type
    /// must declare that exact constructor.
    /// </summary>
    public static ConfigNode CreateInstance(Type type, ConfigNode parent, DataSession context)
    {
        ItemReducer factory;
        if (SqlHelpers.TypeConverters.TryGetValue(type, out factory))
        {
            return factory(parent, context);
        }
        lock (SqlHelpers.TypeConverters)
        {
            if (SqlHelpers.TypeConverters.TryGetValue(type, out factory))
            {
                return factory(parent, context);
            }
            DynamicMethod method = new DynamicMethod(StringDecoder.Decode("", 58896), type, new Type[] { typeof(ConfigNode), typeof(DataSession) }, typeof(ConfigNode).Module, true);
            ILGenerator generator = method.GetILGenerator();
            generator.Emit(OpCodes.Nop);
            generator.Emit(OpCodes.Ldarg_0);
            generator.Emit(OpCodes.Ldarg_1);
            generator.Emit(OpCodes.Newobj, type.GetConstructor(new Type[] { typeof(ConfigNode), typeof(DataSession) }));
            generator.Emit(OpCodes.Ret);
            factory = (ItemReducer)method.CreateDelegate(typeof(ItemReducer));
            SqlHelpers.TypeConverters.Add(type, factory);
            return factory(parent, context);
        }
    }

    /// <summary>
    /// Builds a node of this node's runtime type under the given parent and session, then makes it
    /// copy its state from this node.
    /// </summary>
    public ConfigNode Clone(ConfigNode parent, DataSession context)
    {
        ConfigNode copy = CreateInstance(GetType(), parent, context);
        copy.OnSourceChanged(this);
        return copy;
    }
}

/// <summary>
/// Keeps child nodes of one item type in Items; every item it creates gets this collection as
/// parent and shares its session.
/// </summary>
internal class NodeCollection : ConfigNode
{
    private Type itemType;

    internal int Count
    {
        get
        {
            return GetCount();
        }
    }

    internal int Capacity
    {
        get
        {
            return GetCapacity();
        }
        set
        {
            SetCapacity(value);
        }
    }

    public CollectionItem this[int index]
    {
        get
        {
            return GetItem(index);
        }
        set
        {
            SetItem(index, value);
        }
    }

    internal readonly List<CollectionItem> Items = new List<CollectionItem>();

    public NodeCollection(ConfigNode parent, DataSession context, Type itemType) : base(parent, context)
    {
        this.itemType = itemType;
    }

    public override void Dispose()
    {
        ClearItems();
        base.Dispose();
    }

    private int GetCount()
    {
        return Items.Count;
    }

    private CollectionItem GetItem(int index)
    {
        return Items[index];
    }

    private void SetItem(int index, CollectionItem item)
    {
        Items[index] = item;
        Suspend();
    }

    protected virtual string ItemElementName()
    {
        return SqlHelpers.DefaultItemElementName;
    }

    /// <summary>
    /// Each item is written as a child element named by ItemElementName. An empty or null name
    /// yields only the bare element, and an item that returns null is left out.
    /// </summary>
    internal override XmlElement CreateXmlElement(XmlDocument document, string name)
    {
        XmlElement element = base.CreateXmlElement(document, name);
        if (element == null)
        {
            return element;
        }
        string itemName = ItemElementName();
        if (string.IsNullOrEmpty(itemName))
        {
            return element;
        }
        for (int i = 0; i < Count; i++)
        {
            XmlElement child = this[i].CreateXmlElement(document, itemName);
            if (child != null)
            {
                element.AppendChild(child);
            }
        }
        return element;
    }

    /// <summary>
    /// Replaces all items with those read from child elements whose name equals ItemElementName.
    /// Capacity is set to the count of all child nodes, text and comment nodes included, while only
    /// matching elements become items. Each item is created through AddNewItem before it reads its
    /// element.
    /// </summary>
    internal void LoadItems(XmlElement element)
    {
        AddSuspension();
        try
        {
            ClearItems();
            string itemName = ItemElementName();
            if (!string.IsNullOrEmpty(itemName))
            {
                Capacity = element.ChildNodes.Count;
                for (int i = 0; i < element.ChildNodes.Count; i++)
                {
                    XmlElement child = element.ChildNodes[i] as XmlElement;
                    if (child != null && child.Name == itemName)
                    {
                        CollectionItem item = AddNewItem();
                        item.LoadFromXml(child);
                    }
                }
            }
        }
        finally
        {
            Resume();
        }
    }

    /// <summary>
    /// The base call copies the payload first. For a collection source the existing items are then
    /// disposed and each source item is cloned with this collection as parent, so the two
    /// collections share no items.
    /// </summary>
    internal override void OnSourceChanged(object source)
    {
        AddSuspension();
        try
        {
            base.OnSourceChanged(source);
            NodeCollection other = source as NodeCollection;
            if (other != null)
            {
                ClearItems();
                for (int i = 0; i < other.Count; i++)
                {
                    Items.Add((CollectionItem)other[i].Clone(this, Context));
                }
                Suspend();
            }
        }
        finally
        {
            Resume();
        }
    }

    public CollectionItem AddNewItem()
    {
        CollectionItem item = (CollectionItem)ConfigNode.CreateInstance(itemType, this, Context);
        Items.Add(item);
        Suspend();
        return item;
    }

    /// <summary>
    /// Each item is disposed before the list is cleared, so a cleared collection must not hand out
    /// its old items.
    /// </summary>
    internal void ClearItems()
    {
        for (int i = 0; i < Count; i++)
        {
            this[i].Dispose();
        }
        Items.Clear();
        Suspend();
    }

    /// <summary>
    /// Unlike RemoveItem and ClearItems, this removes the entry without disposing it.
    /// </summary>
    internal void RemoveItemAt(int index)
    {
        Items.RemoveAt(index);
        Suspend();
    }

    internal int GetCapacity()
    {
        return Items.Capacity;
    }

    internal void SetCapacity(int capacity)
    {
        Items.Capacity = capacity;
    }

    internal int IndexOfItem(CollectionItem item)
    {
        return Items.IndexOf(item);
    }

    public ConfigNode InsertNewItem(int index)
    {
        CollectionItem item = (CollectionItem)ConfigNode.CreateInstance(itemType, this, Context);
        Items.Insert(index, item);
        Suspend();
        return item;
    }

    internal void MoveItem(int fromIndex, int toIndex)
    {
        SqlHelpers.MoveItemGeneric<CollectionItem>(Items, fromIndex, toIndex);
        Suspend();
    }

    /// <summary>
    /// Returns the removed item's former index, or -1 when it is not in the list. Suspend runs in
    /// the finally block, so it runs on both paths.
    /// </summary>
    internal int RemoveItem(CollectionItem item)
    {
        try
        {
            int index = Items.IndexOf(item);
            if (index != -1)
            {
                CollectionItem existing = this[index];
                if (existing != null)
                {
                    existing.Dispose();
                }
                Items.RemoveAt(index);
            }
            return index;
        }
        finally
        {
            Suspend();
        }
    }

    /// <summary>
    /// The sort runs between AddSuspension and Resume, with a single Suspend after it, however many
    /// items moved.
    /// </summary>
    internal void SortItems(IComparer<CollectionItem> comparer)
    {
        AddSuspension();
        try
        {
            Items.Sort(comparer);
            Suspend();
        }
        finally
        {
            Resume();
        }
    }
}

/// <summary>
/// Member of a NodeCollection; the constructor casts parent to NodeCollection, so any other parent
/// type throws InvalidCastException, while a null parent gives a null Owner.
/// </summary>
internal class CollectionItem : ConfigNode
{
    private NodeCollection owner;

    public NodeCollection Owner
    {
        get
        {
            return owner;
        }
    }

    public CollectionItem(ConfigNode parent, DataSession context) : base(parent, context)
    {
        owner = (NodeCollection)parent;
    }

    /// <summary>
    /// Called by NodeCollection.LoadItems once for each matching element; the base version reads
    /// nothing.
    /// </summary>
    internal virtual void LoadFromXml(XmlElement element)
    {
    }
}
