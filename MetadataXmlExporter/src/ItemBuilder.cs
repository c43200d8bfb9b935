/*
 * Builds report items from a sequence of records and adds them to an EmitInfo target. Build runs a
 * loop over overridable hooks. HasNextRecord decides whether another record is processed, and
 * ResolveItemType picks the item type, where null skips the record. ClearNames fills the alias and
 * name, while IsItemReadOnly, GetPrefix and GetSuffix supply the rest; subclasses override these
 * hooks to read real records. Items that pass the optional filter rules go to the target, and
 * record sets are also normalized and checked against KeyIndex. MarkedItemBuilder derives the type
 * and read-only state by comparing per-record marker values with configured markers.
 */
using System;

internal class ItemBuilder
{
    private DataSession _ctx;
    private FilterRuleList _output;
    private EmitInfo _target;
    /// <summary>
    /// List created in the constructor and kept for the builder's lifetime; the KeyIndex setter
    /// copies into it rather than replacing it, so existing references to it stay valid.
    /// </summary>
    private ItemList _keyIndex;
    private System.Type _type;
    private bool _trimValues;
    internal DataSession Context
    {
        get { return this._ctx; }
    }
    public FilterRuleList Output
    {
        get { return this._output; }
        set { this._output = value; }
    }
    public EmitInfo Target
    {
        get { return this._target; }
    }
    internal System.Type ItemType
    {
        get { return this._type; }
        set { this._type = value; }
    }
    internal ItemList KeyIndex
    {
        get { return this._keyIndex; }
        set { SetKeyIndex(value); }
    }
    internal bool TrimValues
    {
        get { return this._trimValues; }
        set { this._trimValues = value; }
    }
    internal ItemBuilder(DataSession ctx)
    {
        this._ctx = ctx;
        this._keyIndex = new ItemList(ctx);
    }
    internal virtual void OnBegin()
    {
    }
    protected virtual void OnEnd()
    {
    }
    protected virtual System.Type ResolveItemType()
    {
        return this.ItemType;
    }
    protected virtual bool IsItemReadOnly()
    {
        return false;
    }
    /// <summary>
    /// The base version leaves the name empty, so Build creates no item for the record; a subclass
    /// must fill the name for anything to be built.
    /// </summary>
    protected virtual void ClearNames(CasedTextNode alias, CasedTextNode name)
    {
        alias.Text = "";
        name.Text = "";
    }
    protected virtual void NormalizeRow(ClauseList2 key, CasedTextNode lower, CasedTextNode upper)
    {
        key.ClearItems();
        lower.Text = "";
        upper.Text = "";
    }
    protected string TrimIfRequired(string orgname)
    {
        if (this.TrimValues)
            return orgname.Trim();
        return orgname;
    }
    protected virtual bool HasNextRecord()
    {
        return false;
    }
    /// <summary>
    /// Target is suspended for the whole run and resumed in the outer finally, even when a hook or
    /// item creation throws.
    /// </summary>
    internal void Build(EmitInfo target, FilterRuleList rules, ClauseList2 owner)
    {
        CasedTextNode alias = null;
        CasedTextNode name = null;
        this._output = rules;
        this._target = target;
        this.Target.AddSuspension();
        try
        {
            // When the connection supports a default target and no owner chain was passed, the
            // target's Attributes become the owner; they are first fetched from the connection if
            // still empty.
            if (this.Context.Connection.SupportsDefaultTarget() && SqlHelpers.IsEmptyChain(owner))
            {
                if (SqlHelpers.IsEmptyChain(this.Target.Attributes))
                    this.Target.Attributes = this.Context.Connection.GetDefaultTarget(this.Context);
                owner = this.Target.Attributes;
            }
            // Keys are loaded into Target.Keywords only when that list is empty, so a list already
            // filled is reused.
            if (this.Context.Connection.SupportsKeys() && this.Target.Keywords.Count == 0)
                this.Context.Connection.LoadKeys(this.Context, this.Target.Keywords);
            this.OnBegin();
            try
            {
                alias = new CasedTextNode(Context);
                name = new CasedTextNode(Context);
                ReportItem item;
                // Fetched once before the loop; an alias or lower bound equal to it is cleared, so
                // items in the default schema carry no schema name.
                CasedTextNode defaultSchema = Context.Connection.GetDefaultSchema(Context);
                while (HasNextRecord())
                {
                    System.Type itemType = ResolveItemType();
                    if (itemType != null)
                    {
                        bool readOnly = IsItemReadOnly();
                        // The two nodes are reused for every record, so they are reset here before
                        // ClearNames refills them; case handling follows the connection.
                        alias.Text = "";
                        alias.KeepCase = Context.Connection.IsCaseSensitive();
                        name.Text = "";
                        name.KeepCase = Context.Connection.IsCaseSensitive();
                        this.ClearNames(alias, name);
                        // An item that is not already read-only becomes read-only when its alias
                        // is listed in KeyIndex; with an empty KeyIndex this check is skipped.
                        if ((!readOnly) && (Context.Connection.SupportsKeys()) && (!alias.IsEmpty()) && (KeyIndex.Count > 0))
                            readOnly = KeyIndex.ContainsItem(alias);
                        if (!String.IsNullOrEmpty(name.Text))
                        {
                            // A new instance is created per record; the finally below disposes it
                            // unless it was handed to the target.
                            item = (ReportItem)ConfigNode.CreateInstance(itemType, Target, Context);
                            try
                            {
                                if ((defaultSchema != null) && (!alias.IsEmpty()) && (Context.AreNamesEqual(defaultSchema, alias)))
                                    alias.ResetText();
                                item.Target = owner;
                                item.Alias = alias;
                                item.Name = name;
                                item.IsReadOnly = readOnly;
                                item.Label = GetPrefix();
                                item.Note = GetSuffix();
                                // A null rule list accepts every item.
                                if ((rules == null) || (rules.AppliesTo(item)))
                                {
                                    target.AddItem(item);
                                    RecordSet recordSet = item as RecordSet;
                                    if (recordSet != null)
                                    {
                                        // For record sets, NormalizeRow fills the key and bounds
                                        // before Rebuild. A lower bound listed in KeyIndex then
                                        // marks the item read-only, just as the alias did above.
                                        this.NormalizeRow(recordSet.PrimaryKey, recordSet.LowerBound, recordSet.UpperBound);
                                        if ((!recordSet.LowerBound.IsEmpty()) && (defaultSchema != null) && (Context.AreNamesEqual(defaultSchema, recordSet.LowerBound)))
                                            recordSet.LowerBound.ResetText();
                                        recordSet.Rebuild();
                                        if ((!item.IsReadOnly) && (Context.Connection.SupportsKeys()) && (!recordSet.LowerBound.IsEmpty()) && (KeyIndex.Count > 0))
                                            item.IsReadOnly = KeyIndex.ContainsItem(recordSet.LowerBound);
                                    }
                                    // A Validate failure is swallowed, leaving IsEnabled as it
                                    // was, so one bad item does not stop the loop.
                                    try
                                    {
                                        item.IsEnabled = Target.Validate(item);
                                    }
                                    catch
                                    {
                                    }
                                    // Ownership passes to the target here; clearing the reference
                                    // keeps the finally from disposing an added item, while items
                                    // rejected by the rules are disposed.
                                    item = null;
                                }
                            }
                            finally
                            {
                                if (item != null)
                                    item.Dispose();
                            }
                        }
                    }
                }
                this.OnEnd();
                SqlHelpers.DisposeAndClear(ref defaultSchema);
                try
                {
                    // Pending target changes are flushed once after all records; a failure in the
                    // flush is swallowed.
                    if (target.IsDirty)
                        target.UpdateAll();
                }
                catch
                {
                }
            }
            finally
            {
                SqlHelpers.DisposeAndClear(ref name);
                SqlHelpers.DisposeAndClear(ref alias);
                this.OnEnd();
            }
        }
        finally
        {
            this.Target.Resume();
        }
    }
    private void SetKeyIndex(ItemList value)
    {
        // Assigning the same instance does nothing; any other list has its contents copied into
        // the owned list.
        if (!Object.ReferenceEquals(this._keyIndex, value))
            this._keyIndex.CopyFrom(value);
    }
    protected virtual string GetPrefix()
    {
        return "";
    }
    protected virtual string GetSuffix()
    {
        return "";
    }
}

/// <summary>
/// Adds ten configurable marker values that per-record markers are compared against.
/// </summary>
internal class MarkedItemBuilder : ItemBuilder
{
    private object _markerA;
    private object _markerB;
    private object _markerC;
    private object _markerD;
    private object _markerE;
    private object _markerF;
    private object _markerG;
    private object _markerH;
    private object _markerI;
    private object _markerJ;
    internal object MarkerA
    {
        get { return this._markerA; }
        set { this._markerA = value; }
    }
    internal object MarkerB
    {
        get { return this._markerB; }
        set { this._markerB = value; }
    }
    internal object MarkerC
    {
        get { return this._markerC; }
        set { this._markerC = value; }
    }
    internal object MarkerD
    {
        get { return this._markerD; }
        set { this._markerD = value; }
    }
    internal object MarkerE
    {
        get { return this._markerE; }
        set { this._markerE = value; }
    }
    internal object MarkerF
    {
        get { return this._markerF; }
        set { this._markerF = value; }
    }
    internal object MarkerG
    {
        get { return this._markerG; }
        set { this._markerG = value; }
    }
    internal object MarkerH
    {
        get { return this._markerH; }
        set { this._markerH = value; }
    }
    internal object MarkerI
    {
        get { return this._markerI; }
        set { this._markerI = value; }
    }
    internal object MarkerJ
    {
        get { return this._markerJ; }
        set { this._markerJ = value; }
    }
    internal MarkedItemBuilder(DataSession ctx)
        : base(ctx)
    {
    }
    protected virtual object GetTypeMarker()
    {
        return null;
    }
    protected virtual object GetFlagMarker()
    {
        return null;
    }
    protected virtual object GetPendingMarker()
    {
        return null;
    }
    /// <summary>
    /// Pairs are tested in a fixed order and the first match wins: A or B gives ProcedureNode, C or
    /// D FunctionNode, E or F ParameterOwner, G or H RecordSet. A null or unmatched marker falls
    /// back to ItemType.
    /// </summary>
    protected override System.Type ResolveItemType()
    {
        object marker = GetTypeMarker();
        if (marker == null)
            return base.ResolveItemType();
        if (SqlHelpers.ContainsValue(marker, this.MarkerA) || SqlHelpers.ContainsValue(marker, this.MarkerB))
            return typeof(ProcedureNode);
        if (SqlHelpers.ContainsValue(marker, this.MarkerC) || SqlHelpers.ContainsValue(marker, this.MarkerD))
            return typeof(FunctionNode);
        if (SqlHelpers.ContainsValue(marker, this.MarkerE) || SqlHelpers.ContainsValue(marker, this.MarkerF))
            return typeof(ParameterOwner);
        if (SqlHelpers.ContainsValue(marker, this.MarkerG) || SqlHelpers.ContainsValue(marker, this.MarkerH))
            return typeof(RecordSet);
        return base.ResolveItemType();
    }
    /// <summary>
    /// A pending marker decides first and means read-only unless it contains MarkerJ. Otherwise a
    /// flag marker decides and means read-only when it contains MarkerI. Otherwise the type marker
    /// decides, where B, D, F or H means read-only. When all three hooks return null the result is
    /// false.
    /// </summary>
    protected override bool IsItemReadOnly()
    {
        object pending = GetPendingMarker();
        if (pending != null)
            return !SqlHelpers.ContainsValue(pending, this.MarkerJ);
        object flag = GetFlagMarker();
        if (flag != null)
            return SqlHelpers.ContainsValue(flag, this.MarkerI);
        object marker = GetTypeMarker();
        if (marker == null)
            return base.IsItemReadOnly();
        if (SqlHelpers.ContainsValue(marker, this.MarkerB) || SqlHelpers.ContainsValue(marker, this.MarkerD) || SqlHelpers.ContainsValue(marker, this.MarkerF))
            return true;
        return SqlHelpers.ContainsValue(marker, this.MarkerH);
    }
}
