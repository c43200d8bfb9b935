/*
 * Abstract component base that gives a family of data-source controls default behavior: capability
 * flags, label formatting, a registry that maps source types to target types, and factories that
 * build a model and a presenter from types that subclasses resolve. TryValidate shows how the
 * factories fit together: it builds a model, tokenizes the text, creates a presenter over a new
 * session and runs it on one node to decide whether the text is valid. The Process methods share
 * one schema-loading pattern. Each checks the session's database, then either hands off directly
 * or suspends the item and its conditions, clears the conditions, runs a hook and a database load
 * with failures discarded, and resumes in finally blocks. Shared state is the ordered mapping
 * list, a cache of inherited lookups and static images chosen by file extension.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

[ToolboxItem(false)]
internal abstract class ControlBase : Component
{
    /// <summary>
    /// Shared images returned by GetIconForExtension. Nothing in this class assigns them, so each
    /// lookup returns null until they are set elsewhere.
    /// </summary>
    internal static Image ImageDocument;
    internal static Image ImageFolder;
    internal static Image ImageArchive;
    internal static Image ImageScript;
    internal static Image ImageSheet;
    internal static Image ImageGeneric;

    /// <summary>
    /// Ordered source-to-target pairs scanned by FindMappedType. AddTypeMapping rejects a source
    /// type that already has an exact entry.
    /// </summary>
    private readonly List<TypePair> typeMappings = new List<TypePair>();
    private bool enabled = true;
    private bool hidden;
    /// <summary>
    /// Cache of FindMappedType results for inherited lookups, keyed by the queried type. Null
    /// results are stored too, so a miss is remembered.
    /// </summary>
    private Dictionary<Type, Type> mappedTypes = new Dictionary<Type, Type>();

    internal event EventHandler Changed;

    /// <summary>
    /// Hides Component.Disposed. Dispose(bool) raises this event, not the inherited one.
    /// </summary>
    internal new event EventHandler Disposed;

    #region Properties

    [Browsable(false)]
    internal string Title
    {
        get { return GetTitle(); }
    }

    [Browsable(false)]
    internal string Caption
    {
        get { return GetCaption(); }
    }

    [Browsable(false)]
    internal string TypeName
    {
        get { return GetTypeName(); }
    }

    /// <summary>
    /// Routes through GetMode and SetMode. In the base class GetMode always returns Default and
    /// SetMode ignores its value, so assigning has no effect unless both are overridden.
    /// </summary>
    [DefaultValue(Options.Default)]
    internal virtual Options Mode
    {
        get { return GetMode(); }
        set { SetMode(value); }
    }

    /// <summary>
    /// The base getter is always false and the setter discards its value. Clone and CopyFrom still
    /// copy it, so subclasses that store it keep it.
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(false)]
    internal virtual bool IsLocked
    {
        get { return false; }
        set { }
    }

    [DefaultValue(true)]
    internal virtual bool Enabled
    {
        get { return enabled; }
        set { SetEnabled(value); }
    }

    /// <summary>
    /// Stored directly with no hook, unlike Enabled, whose setter goes through the overridable
    /// SetEnabled.
    /// </summary>
    [DefaultValue(false)]
    internal bool Hidden
    {
        get { return hidden; }
        set { hidden = value; }
    }
    #endregion

    #region Implementation of IDisposable
    /// <summary>
    /// The Disposed event fires only for explicit disposal (disposing true). Base disposal then
    /// runs on the same path.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (Disposed != null)
            {
                Disposed(this, EventArgs.Empty);
            }
            base.Dispose(disposing);
        }
    }

    #endregion

    ~ControlBase()
    {
    }

    protected ControlBase()
    {
    }

    /// <summary>
    /// Builds a new instance of the runtime type with Activator, so each concrete subclass needs a
    /// public parameterless constructor. Only Mode and IsLocked are copied. Enabled, Hidden and the
    /// type mappings start fresh.
    /// </summary>
    internal virtual ControlBase Clone()
    {
        ControlBase clone = (ControlBase)Activator.CreateInstance(GetType());
        clone.Mode = Mode;
        clone.IsLocked = IsLocked;
        return clone;
    }

    /// <summary>
    /// Copies Mode, IsLocked, Enabled and Hidden only when the source is a ControlBase. Any other
    /// component, or null, leaves this instance unchanged.
    /// </summary>
    internal void CopyFrom(Component source)
    {
        ControlBase other = source as ControlBase;
        if (other != null)
        {
            Mode = other.Mode;
            IsLocked = other.IsLocked;
            Enabled = other.Enabled;
            Hidden = other.Hidden;
        }
    }

    #region Type Registry

    /// <summary>
    /// Uses an exact lookup (inherited false), so registering a subclass of an already mapped type
    /// is allowed. A repeated exact source type throws a ProcessingException whose message embeds
    /// the type's name.
    /// </summary>
    protected void AddTypeMapping(Type sourceType, Type targetType)
    {
        if (FindMappedType(sourceType, false) == null)
        {
            TypePair map = new TypePair();
            map.SourceType = sourceType;
            map.TargetType = targetType;
            typeMappings.Add(map);
            return;
        }
        throw new ProcessingException(StringDecoder.Decode("", 62197) + (sourceType == null ? null : sourceType.ToString()) + StringDecoder.Decode("", 60172));
    }

    /// <summary>
    /// Registers the types in order. If one is a duplicate, the exception ends the loop and the
    /// earlier entries stay registered.
    /// </summary>
    protected void AddTypeMappings(Type[] sourceTypes, Type targetType)
    {
        for (int i = 0; i < sourceTypes.Length; i++)
        {
            AddTypeMapping(sourceTypes[i], targetType);
        }
    }

    /// <summary>
    /// Removes only the first entry whose source type matches. Does nothing when there is none.
    /// </summary>
    protected void RemoveTypeMapping(Type sourceType)
    {
        for (int i = 0; i < typeMappings.Count; i++)
        {
            TypePair map = typeMappings[i];
            if (map.SourceType == sourceType)
            {
                typeMappings.RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// Returns null by default. CreateModel, GetSupportedNames and TryValidate need an override
    /// that returns a type with a parameterless constructor.
    /// </summary>
    protected virtual Type ResolveControlType()
    {
        return null;
    }

    internal Type ControlType()
    {
        return ResolveControlType();
    }

    /// <summary>
    /// Returns null by default. CreatePresenter needs an override that returns a type whose
    /// constructor takes a model and a session.
    /// </summary>
    protected virtual Type ResolvePresenterType()
    {
        return null;
    }

    internal Type PresenterType()
    {
        return ResolvePresenterType();
    }

    protected virtual void OnModelCreated(ControlModel model)
    {
    }

    /// <summary>
    /// CreateModel already calls OnModelCreated, so calling this on a model it returned runs the
    /// hook a second time.
    /// </summary>
    internal void InitializeModel(ControlModel model)
    {
        OnModelCreated(model);
    }

    protected virtual void OnPresenterCreated(NodeCursor presenter)
    {
    }

    /// <summary>
    /// CreatePresenter already calls OnPresenterCreated, so calling this on a presenter it returned
    /// runs the hook a second time.
    /// </summary>
    internal void AttachPresenter(NodeCursor presenter)
    {
        OnPresenterCreated(presenter);
    }

    /// <summary>
    /// Raises Changed with empty args. Does nothing when no handler is attached.
    /// </summary>
    protected void RaiseChanged()
    {
        if (Changed != null)
        {
            Changed(this, EventArgs.Empty);
        }
    }
    #endregion

    protected virtual Options GetMode()
    {
        return Options.Default;
    }

    protected virtual void SetMode(Options value)
    {
    }

    internal virtual string GetTitle()
    {
        return StringDecoder.Decode("", 57465);
    }

    internal virtual string GetCaption()
    {
        return StringDecoder.Decode("", 57465);
    }

    /// <summary>
    /// Counts BaseType steps from type up to diffType. For C : B : A, the offset of C to A is 2 and
    /// of A to A is 0. If diffType is not an ancestor, the count runs until BaseType reaches null.
    /// </summary>
    private int getTypeOffset(Type type, Type diffType)
    {
        int currentOffset = 0;
        while (type != null && type != diffType)
        {
            currentOffset++;
            type = type.BaseType;
        }
        return currentOffset;
    }

    /// <summary>
    /// An exact source match returns immediately in both modes and is not cached. With inherited
    /// false, only exact matches count and nothing is cached. With inherited true, a cached entry
    /// wins first. Otherwise the mapping with the nearest ancestor source is chosen. For C : B : A
    /// with A→X and B→Y, A gives X at offset 2, then B's offset 1 is smaller, so Y is returned and
    /// cached for C.
    /// </summary>
    internal virtual Type FindMappedType(Type type, bool inherited)
    {
        Type maxType = null;
        if (inherited && mappedTypes.TryGetValue(type, out maxType))
        {
            return maxType;
        }
        int maxOffset = -1;
        for (int i = 0; i < typeMappings.Count; i++)
        {
            TypePair customMap = typeMappings[i];
            if (customMap.SourceType == type)
                return customMap.TargetType;
            if (inherited && (type == customMap.SourceType || type.IsSubclassOf(customMap.SourceType)))
            {
                int currentOffset = getTypeOffset(type, customMap.SourceType);
                // The strict comparison keeps the first mapping when two ancestors are at the same
                // distance.
                if (maxType == null || maxOffset > currentOffset)
                {
                    maxType = customMap.TargetType;
                    maxOffset = currentOffset;
                }
            }
        }
        if (inherited)
        {
            mappedTypes[type] = maxType;
        }
        return maxType;
    }

    /// <summary>
    /// Each Build method clears the collection first, so repeated calls replace its contents
    /// instead of adding to them. The header holds one named clause.
    /// </summary>
    internal virtual void BuildHeader(ClauseCollection2 clauses)
    {
        clauses.DisposeItems();
        clauses.AddNamedClause(StringDecoder.Decode("", 61103), false);
    }

    internal virtual void BuildFooter(ClauseCollection2 clauses)
    {
        clauses.DisposeItems();
    }

    /// <summary>
    /// Five named clauses, added in this fixed order.
    /// </summary>
    internal virtual void BuildDetails(ClauseCollection2 clauses)
    {
        clauses.DisposeItems();
        clauses.AddNamedClause(StringDecoder.Decode("", 62804), false);
        clauses.AddNamedClause(StringDecoder.Decode("", 61103), false);
        clauses.AddNamedClause(StringDecoder.Decode("", 59396), false);
        clauses.AddNamedClause(StringDecoder.Decode("", 60320), false);
        clauses.AddNamedClause(StringDecoder.Decode("", 59750), false);
    }

    /// <summary>
    /// Clears the list, then adds six fixed entries in order.
    /// </summary>
    internal virtual void FillOptions(IList list)
    {
        list.Clear();
        list.Add(StringDecoder.Decode("", 58430));
        list.Add(StringDecoder.Decode("", 59625));
        list.Add(StringDecoder.Decode("", 63501));
        list.Add(StringDecoder.Decode("", 59256));
        list.Add(StringDecoder.Decode("", 59707));
        list.Add(StringDecoder.Decode("", 63144));
    }

    /// <summary>
    /// These two entries are the canonical spellings used by ResolveCaseInsensitive.
    /// </summary>
    internal virtual void FillDefaults(IList list)
    {
        list.Clear();
        list.Add(StringDecoder.Decode("", 62275));
        list.Add(StringDecoder.Decode("", 62537));
    }

    /// <summary>
    /// Returns the FillDefaults entry that equals name when both are lower-cased with the current
    /// culture, or name unchanged when none does. If the defaults held "Abc", the input "aBC" would
    /// come back as "Abc". The name must be non-null.
    /// </summary>
    internal string ResolveCaseInsensitive(string name)
    {
        List<string> names = new List<string>();
        string lowerName = name.ToLower();
        FillDefaults(names);
        for (int i = 0; i < names.Count; i++)
        {
            if (lowerName == names[i].ToLower())
                return names[i];
        }
        return name;
    }

    /// <summary>
    /// Upper-cases the extension with the current culture and compares it with seven keys in order.
    /// Two keys map to ImageArchive. An unmatched extension returns null.
    /// </summary>
    internal Image GetIconForExtension(string extension)
    {
        string key = extension.ToUpper();
        if (key == StringDecoder.Decode("", 61289))
            return ImageDocument;
        if (key == StringDecoder.Decode("", 62679))
            return ImageFolder;
        if (key == StringDecoder.Decode("", 61586))
            return ImageArchive;
        if (key == StringDecoder.Decode("", 58987))
            return ImageScript;
        if (key == StringDecoder.Decode("", 59404))
            return ImageSheet;
        if (key == StringDecoder.Decode("", 62508))
            return ImageGeneric;
        if (key == StringDecoder.Decode("", 61188))
            return ImageArchive;
        return null;
    }

    /// <summary>
    /// The first pass compares each field name with the whole link through the context's
    /// ItemsEqual. Only when that fails and the link has exactly one part does a second pass match
    /// that part's upper-cased text against each non-empty DefaultValue. The first matching index
    /// wins, and -1 means no match.
    /// </summary>
    internal virtual int FindColumnIndex(LinkItem link, FieldDefinitionList fields)
    {
        for (int i = 0; i < fields.Count; i++)
        {
            if (link.Context.ItemsEqual(fields[i].Name, link))
                return i;
        }
        if (link.Count != 1)
            return -1;
        string text = link[0].Text.ToUpper();
        for (int i = 0; i < fields.Count; i++)
        {
            if (!string.IsNullOrEmpty(fields[i].DefaultValue) && fields[i].DefaultValue.ToUpper() == text)
                return i;
        }
        return -1;
    }

    /// <summary>
    /// True only when left is strictly longer than right and left's first right.Count nodes match
    /// right by CompareBaseNames. For example, [a, b, c] against [a, b] gives true, while equal
    /// lengths give false.
    /// </summary>
    private bool ItemsMatch(LinkItem link, ArrayList left, ArrayList right)
    {
        bool result = left.Count > right.Count;
        if (result)
        {
            for (int i = 0; i < right.Count; i++)
            {
                result = link.Context.CompareBaseNames((TextNode2)left[i], (TextNode2)right[i]) == 0;
                if (!result)
                    return result;
            }
        }
        return result;
    }

    /// <summary>
    /// Finds where the link's own parts begin after the table's qualified name, trying three
    /// alignments in turn. These are the link alone, then the configured attributes before it, then
    /// the attributes plus one keyword. Example: table [p, k, t], attributes [p], keyword k, link
    /// [t, f]. Only the third alignment gives [p, k, t, f], which matches, so the result is 3 - 1 -
    /// 1 = 1, the index of f. A link of one part or none returns -1.
    /// </summary>
    internal virtual int FindInsertIndex(LinkItem link, TableReference table)
    {
        if (link.Count <= 1)
            return -1;
        ArrayList tableItems = new ArrayList();
        ArrayList linkItems = new ArrayList();
        ArrayList prefixItems = new ArrayList();
        ArrayList combined = new ArrayList();
        table.CollectItems(tableItems);
        link.CollectItems(linkItems);
        if (ItemsMatch(link, linkItems, tableItems))
            return tableItems.Count;
        link.Context.Configuration.Attributes.CollectItems(prefixItems);
        combined.AddRange(prefixItems);
        combined.AddRange(linkItems);
        if (ItemsMatch(link, combined, tableItems))
            return tableItems.Count - prefixItems.Count;
        // Keywords are tried in list order, and the first that aligns decides the index.
        for (int i = 0; i < link.Context.Configuration.Keywords.Count; i++)
        {
            combined.Clear();
            combined.AddRange(prefixItems);
            combined.Add(link.Context.Configuration.Keywords[i]);
            combined.AddRange(linkItems);
            if (ItemsMatch(link, combined, tableItems))
                return tableItems.Count - prefixItems.Count - 1;
        }
        return -1;
    }

    internal virtual void OnStateChanged(DbComponent database)
    {
    }

    /// <summary>
    /// True for Default or Alternate, read through the overridable Mode getter.
    /// </summary>
    internal bool HasActiveMode()
    {
        return Mode == Options.Default || Mode == Options.Alternate;
    }

    internal virtual bool IsDefaultMode()
    {
        return Mode == Options.Default;
    }

    internal virtual bool UsesSchemas()
    {
        return true;
    }

    internal virtual bool UsesTableAlias()
    {
        return true;
    }

    internal virtual bool UsesDefaultAttributes()
    {
        return true;
    }

    internal virtual bool IsCaseSensitive()
    {
        return false;
    }

    internal virtual bool SupportsDefaultTarget()
    {
        return false;
    }

    internal virtual bool SupportsKeys()
    {
        return false;
    }

    /// <summary>
    /// Returns a new ClauseList2 bound to the session.
    /// </summary>
    internal virtual ClauseList2 GetDefaultTarget(DataSession session)
    {
        return new ClauseList2(session);
    }

    /// <summary>
    /// Returns a cased clone of the first configured keyword when there is one. Otherwise returns a
    /// new node with no text.
    /// </summary>
    internal virtual CasedTextNode GetDefaultSchema(DataSession session)
    {
        if (session.Configuration != null && session.Configuration.Keywords.Count > 0)
            return session.Configuration.Keywords[0].CloneCasedText(session);
        return new CasedTextNode(session, "");
    }

    internal virtual void LoadKeys(DataSession session, ItemList keys)
    {
    }

    internal virtual string GetUpperCaseFunction()
    {
        return "UPPER";
    }

    /// <summary>
    /// Adds seven comparison operators, with both inequality spellings. Unlike FillOptions, this
    /// adds to the list without clearing it.
    /// </summary>
    internal virtual void CollectOperators(List<string> list)
    {
        list.AddRange(new string[] { "=", "<>", "!=", "<", ">", "<=", ">=" });
    }

    internal virtual bool AllowsSelection()
    {
        return true;
    }

    internal virtual bool IsMultiValued()
    {
        return false;
    }

    internal virtual bool SupportsEditing()
    {
        return false;
    }

    internal virtual bool SupportsSorting()
    {
        return true;
    }

    internal virtual bool SupportsFiltering()
    {
        return true;
    }

    internal virtual bool IsReadOnlyView()
    {
        return false;
    }

    internal virtual bool AllowsResize()
    {
        return true;
    }

    internal virtual bool AllowsDrag()
    {
        return true;
    }

    internal virtual bool IsOptional()
    {
        return false;
    }

    internal virtual bool IsCollapsed()
    {
        return false;
    }

    internal virtual bool ShowsHeader()
    {
        return true;
    }

    internal virtual bool AllowsCopy()
    {
        return true;
    }

    internal virtual bool IsEnabledByDefault()
    {
        return true;
    }

    internal virtual bool IsHighlighted()
    {
        return false;
    }

    internal virtual bool IsPrintable()
    {
        return true;
    }

    internal virtual bool IsExpandable()
    {
        return false;
    }

    internal virtual bool SupportsUndo()
    {
        return true;
    }

    internal virtual bool SupportsRedo()
    {
        return true;
    }

    internal virtual bool CanSave()
    {
        return true;
    }

    internal virtual bool RequiresConfirmation()
    {
        return false;
    }

    internal virtual bool AllowsRead()
    {
        return true;
    }

    internal virtual bool AllowsWrite()
    {
        return true;
    }

    internal virtual bool ShowsDetailSuffix()
    {
        return true;
    }

    internal virtual bool IsSystemItem()
    {
        return false;
    }

    internal virtual bool IsTemporary()
    {
        return false;
    }

    internal virtual Type GetTypeFor(object data)
    {
        return null;
    }

    internal virtual string GetTypeName()
    {
        return GetType().Name;
    }

    public override string ToString()
    {
        return GetTypeName();
    }

    /// <summary>
    /// Passes straight to the session's database without a null check, unlike the Process methods,
    /// so session.Database must be set.
    /// </summary>
    internal virtual void EmitTo(DataSession session, ClauseCollection2 clauses)
    {
        session.Database.FinishBuild(session, clauses);
    }

    internal virtual void EmitBinding(DataSession session, EmitInfo info, FilterRuleList rules, ClauseList2 clauses)
    {
        session.Database.ValidateRelations(session, info, rules, clauses);
    }

    internal virtual void EmitSummary(DataSession session, EmitInfo info, FilterRuleList rules, ClauseList2 clauses)
    {
        session.Database.ApplyRelations(session, info, rules, clauses);
    }

    internal virtual void OnEmit(DataSession session, EmitInfo info, ClauseList2 clauses)
    {
    }

    /// <summary>
    /// A subclass that returns false from AllowsRead makes this throw a translated
    /// ProcessingException before the database is touched.
    /// </summary>
    internal virtual ClauseList2 ReadRelations(DataSession session)
    {
        if (!AllowsRead())
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 59946), SqlHelpers.ReadNotSupported));
        }
        return session.Database.LoadRelations(session);
    }

    /// <summary>
    /// Follows the same pattern as ReadRelations, but is gated by AllowsWrite before the schema is
    /// finalized.
    /// </summary>
    internal virtual void WriteValue(DataSession session, ItemList items)
    {
        if (!AllowsWrite())
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61421), SqlHelpers.WriteNotSupported));
        }
        session.Database.FinalizeSchema(session, items);
    }

    internal virtual string FormatValue(string data)
    {
        return data;
    }

    /// <summary>
    /// Joins four fixed pieces around the type and the data. An empty or null dataType is replaced
    /// by a fixed fallback text.
    /// </summary>
    internal virtual string FormatLabel(string dataType, string data)
    {
        string first;
        if (string.IsNullOrEmpty(dataType))
        {
            first = StringDecoder.Decode("", 57777);
        }
        else
        {
            first = dataType;
        }
        return StringDecoder.Decode("", 57703) + first + StringDecoder.Decode("", 60085) + data + StringDecoder.Decode("", 62893);
    }

    /// <summary>
    /// The suffix is wrapped in two fixed pieces and appended when it is non-empty or
    /// ShowsDetailSuffix is true. Because ShowsDetailSuffix is true in the base class, the suffix
    /// is added there even when empty. FormatValue, which returns its input unchanged in the base
    /// class, runs before FormatLabel.
    /// </summary>
    internal virtual string FormatLabelWithSuffix(string dataType, string data, string suffix)
    {
        if (!string.IsNullOrEmpty(suffix) || ShowsDetailSuffix())
            return FormatLabel(dataType, FormatValue(data + StringDecoder.Decode("", 60317) + suffix + StringDecoder.Decode("", 58385)));
        return FormatLabel(dataType, FormatValue(data));
    }

    /// <summary>
    /// FormatPrefixed, FormatSuffixed and FormatWrapped all equal FormatLabel here, so they differ
    /// only where a subclass overrides them.
    /// </summary>
    internal virtual string FormatPrefixed(string dataType, string data)
    {
        return FormatLabel(dataType, data);
    }

    internal virtual string FormatSuffixed(string dataType, string data)
    {
        return FormatLabel(dataType, data);
    }

    internal virtual string FormatWrapped(string dataType, string data)
    {
        return FormatLabel(dataType, data);
    }

    /// <summary>
    /// Tokenizes the text with a fresh model, then runs a presenter over a new session whose
    /// Connection is this control. The presenter starts from a single node. A non-empty list after
    /// ApplyHeader and PruneAndTrack means the text is valid. Otherwise the token at the
    /// presenter's Depth gives the error location.
    /// </summary>
    internal bool TryValidate(string text, ref string message)
    {
        ControlModel model = CreateModel();
        model.Tokenize(text);
        DataSession session = new DataSession(null);
        session.Connection = this;
        NodeCursor presenter = CreatePresenter(model, session);
        Node node = SqlHelpers.Nodes.CreateNode(null, 0);
        try
        {
            node.Enter();
            ItemList2 list = SqlHelpers.ItemLists.CreateList();
            try
            {
                list.AddItem(node);
                presenter.ApplyHeader(list);
                presenter.PruneAndTrack(list, SqlHelpers.MaxDepth);
                if (list.Count != 0)
                {
                    return true;
                }
                Cell cell;
                if (presenter.Depth != -1)
                {
                    cell = model.GetToken(presenter.Depth);
                }
                else
                {
                    cell = null;
                }
                // The error text is built only when the caller passes a non-null message, and that
                // value is then replaced. A null message still returns false.
                if (message != null)
                {
                    message = string.Format(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58451), SqlHelpers.ParseError) + StringDecoder.Decode("", 57712) + SqlHelpers.Localization.Translate(StringDecoder.Decode("", 62946), SqlHelpers.DefaultLoadErrorLocationText), cell.Alias, cell.Item.Third, cell.Item.Second);
                }
                return false;
            }
            finally
            {
                // Resetting the list and leaving the node happen in the reverse order of
                // acquisition, and both run even when true is returned early.
                SqlHelpers.ItemLists.ResetList(list);
            }
        }
        finally
        {
            node.Leave();
        }
    }

    internal virtual CasedTextNode CreateSourceInfo(DataSession session)
    {
        return null;
    }

    internal virtual Direction GetDefaultKind(DbComponent database)
    {
        return Direction.Output;
    }

    internal virtual bool IsPending()
    {
        return false;
    }

    internal virtual bool CanClose()
    {
        return true;
    }

    internal virtual void BuildPreamble(ClauseCollection2 clauses)
    {
        clauses.DisposeItems();
    }

    /// <summary>
    /// Creates the presenter with Activator using the model and session as constructor arguments,
    /// then runs OnPresenterCreated before returning.
    /// </summary>
    internal NodeCursor CreatePresenter(ControlModel model, DataSession session)
    {
        NodeCursor presenter = (NodeCursor)Activator.CreateInstance(ResolvePresenterType(), new object[] { model, session });
        OnPresenterCreated(presenter);
        return presenter;
    }

    /// <summary>
    /// Every call creates a new model and runs OnModelCreated on it.
    /// </summary>
    internal ControlModel CreateModel()
    {
        ControlModel model = (ControlModel)Activator.CreateInstance(ResolveControlType());
        OnModelCreated(model);
        return model;
    }

    /// <summary>
    /// A missing database throws. With schema disabled, the lighter TryLoadProcedureColumns runs
    /// and no suspension happens. Otherwise the procedure stays suspended for the whole step. The
    /// conditions are cleared and reloaded only when they are not already dirty. When they are
    /// dirty, the method only suspends and resumes.
    /// </summary>
    internal virtual void ProcessProcedure(DataSession session, ProcedureNode procedure)
    {
        if (session.Database == null)
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61838), SqlHelpers.DatabaseMissing));
        }
        if (!session.Database.SchemaEnabled)
        {
            session.Database.TryLoadProcedureColumns(session, procedure);
            return;
        }
        procedure.AddSuspension();
        try
        {
            if (!procedure.Conditions.IsDirty)
            {
                procedure.Conditions.AddSuspension();
                try
                {
                    procedure.Conditions.ClearItems();
                    // IsDirty is forced false after clearing and before the hook and the load run.
                    procedure.Conditions.IsDirty = false;
                    // The hook and the load each have their own catch that discards the exception.
                    // A failing hook therefore does not stop the load, and neither failure reaches
                    // the caller.
                    try
                    {
                        OnBeforeProcedure(session, procedure);
                    }
                    catch
                    {
                    }
                    try
                    {
                        session.Database.LoadProcedureColumns(session, procedure);
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    // Each Resume in a finally block pairs with the AddSuspension before its try,
                    // so suspensions stay balanced when a call throws.
                    procedure.Conditions.Resume();
                }
            }
        }
        finally
        {
            procedure.Resume();
        }
    }

    /// <summary>
    /// Follows the same steps as ProcessProcedure for a FunctionNode, using the function-column
    /// loaders and the OnBeforeFunction hook.
    /// </summary>
    internal virtual void ProcessTransaction(DataSession session, FunctionNode function)
    {
        if (session.Database == null)
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61838), SqlHelpers.DatabaseMissing));
        }
        if (!session.Database.SchemaEnabled)
        {
            session.Database.TryLoadFunctionColumns(session, function);
            return;
        }
        function.AddSuspension();
        try
        {
            if (!function.Conditions.IsDirty)
            {
                function.Conditions.AddSuspension();
                try
                {
                    function.Conditions.ClearItems();
                    function.Conditions.IsDirty = false;
                    try
                    {
                        OnBeforeFunction(session, function);
                    }
                    catch
                    {
                    }
                    try
                    {
                        session.Database.LoadFunctionColumns(session, function);
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    function.Conditions.Resume();
                }
            }
        }
        finally
        {
            function.Resume();
        }
    }

    /// <summary>
    /// Runs in two stages. The first, made of OnBeforeBatch and PrepareViewColumns, runs only when
    /// the parameters do not force a reload. The second, made of OnAfterBatch and LoadViewColumns,
    /// always runs. With schema disabled, only LoadViewSchema runs.
    /// </summary>
    internal virtual void ProcessBatch(DataSession session, ParameterOwner owner)
    {
        if (session.Database == null)
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61838), SqlHelpers.DatabaseMissing));
        }
        if (!session.Database.SchemaEnabled)
        {
            session.Database.LoadViewSchema(session, owner);
            return;
        }
        owner.AddSuspension();
        try
        {
            if (!owner.Parameters.ForceReload)
            {
                owner.Conditions.AddSuspension();
                try
                {
                    owner.Conditions.ClearItems();
                    owner.Conditions.IsDirty = false;
                    try
                    {
                        OnBeforeBatch(session, owner);
                    }
                    catch
                    {
                    }
                    try
                    {
                        session.Database.PrepareViewColumns(session, owner);
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    owner.Conditions.Resume();
                }
            }
            // The conditions are cleared again here, so items the first stage added to them do not
            // remain after this stage.
            owner.Conditions.AddSuspension();
            try
            {
                owner.Conditions.ClearItems();
                owner.Conditions.IsDirty = false;
                try
                {
                    OnAfterBatch(session, owner);
                }
                catch
                {
                }
                try
                {
                    session.Database.LoadViewColumns(session, owner);
                }
                catch
                {
                }
            }
            finally
            {
                owner.Conditions.Resume();
            }
        }
        finally
        {
            owner.Resume();
        }
    }

    internal virtual void OnBeforeBatch(DataSession session, ParameterOwner owner)
    {
    }

    /// <summary>
    /// OnAfterBatch, OnBeforeProcedure, OnBeforeFunction and OnBeforeStream all forward to
    /// OnItemLoading by default, but OnBeforeBatch does not. Overriding OnItemLoading alone
    /// therefore affects every hook except the one before a batch.
    /// </summary>
    internal virtual void OnAfterBatch(DataSession session, ParameterOwner owner)
    {
        OnItemLoading(session, owner);
    }

    internal virtual void OnItemLoading(DataSession session, ReportItem item)
    {
    }

    /// <summary>
    /// Follows the same steps as ProcessProcedure for a RecordSet, using the parameter-column
    /// loaders and the OnBeforeStream hook.
    /// </summary>
    internal virtual void ProcessStream(DataSession session, RecordSet records)
    {
        if (session.Database == null)
        {
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61838), SqlHelpers.DatabaseMissing));
        }
        if (!session.Database.SchemaEnabled)
        {
            session.Database.TryLoadParameterColumns(session, records);
            return;
        }
        records.AddSuspension();
        try
        {
            if (!records.Conditions.IsDirty)
            {
                records.Conditions.AddSuspension();
                try
                {
                    records.Conditions.ClearItems();
                    records.Conditions.IsDirty = false;
                    try
                    {
                        OnBeforeStream(session, records);
                    }
                    catch
                    {
                    }
                    try
                    {
                        session.Database.LoadParameterColumns(session, records);
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    records.Conditions.Resume();
                }
            }
        }
        finally
        {
            records.Resume();
        }
    }

    internal virtual void OnBeforeProcedure(DataSession session, ProcedureNode procedure)
    {
        OnItemLoading(session, procedure);
    }

    internal virtual void OnBeforeFunction(DataSession session, FunctionNode function)
    {
        OnItemLoading(session, function);
    }

    internal virtual void OnBeforeStream(DataSession session, RecordSet records)
    {
        OnItemLoading(session, records);
    }

    internal virtual void OnInitialize()
    {
    }

    internal virtual bool IsReservedName(string name)
    {
        return false;
    }

    /// <summary>
    /// Compares the name, ignoring case with the current culture, against two fixed names. A match
    /// with either returns true.
    /// </summary>
    internal virtual bool IsDefaultName(string name)
    {
        return string.Compare(name, StringDecoder.Decode("", 63729), true) == 0 || string.Compare(name, StringDecoder.Decode("", 58360), true) == 0;
    }

    /// <summary>
    /// Loads the columns for the name into fields when a database is present. Otherwise it throws
    /// the same translated missing-database error as the Process methods.
    /// </summary>
    internal virtual void WriteNamed(DataSession session, string name, FieldDefinitionList fields)
    {
        if (session.Database != null)
        {
            session.Database.LoadColumns(session, name, fields);
            return;
        }
        throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61838), SqlHelpers.DatabaseMissing));
    }

    /// <summary>
    /// Builds a new model each call, running OnModelCreated, only to read its token names.
    /// </summary>
    internal string[] GetSupportedNames()
    {
        return CreateModel().GetTokenNames();
    }

    internal virtual bool IsBusy()
    {
        return false;
    }

    internal virtual bool IsCancelled()
    {
        return false;
    }

    internal virtual string GetNoDataText()
    {
        return StringDecoder.Decode("", 62525);
    }

    /// <summary>
    /// Looks up a table or qualified name in the session, then passes the result to
    /// WriteFieldValue. Overriding WriteFieldValue therefore changes this path as well.
    /// </summary>
    internal virtual void WriteField(DataSession session, ItemList items, string name)
    {
        ClauseList2 clauses = session.LookupTableOrQualified(name);
        WriteFieldValue(session, items, clauses);
    }

    internal virtual void WriteFieldValue(DataSession session, ItemList items, ClauseList2 clauses)
    {
        session.Database.ApplyConstraints(session, items, clauses);
    }

    /// <summary>
    /// The Enabled setter routes here so subclasses can react to changes. IsDisabled reads through
    /// the virtual Enabled getter, so it reflects any override of that getter.
    /// </summary>
    protected virtual void SetEnabled(bool value)
    {
        enabled = value;
    }

    protected bool IsDisabled()
    {
        return !Enabled;
    }

    /// <summary>
    /// Attaching state disables the control through the Enabled setter, so an override of
    /// SetEnabled sees this change.
    /// </summary>
    internal virtual void OnStateAttached(DbComponent database)
    {
        Enabled = false;
    }

    internal virtual bool HasChildren()
    {
        return false;
    }

    internal virtual string GetFormatName()
    {
        return StringDecoder.Decode("", 59554);
    }

    internal virtual string GetDefaultFormat()
    {
        return StringDecoder.Decode("", 62546);
    }

    /// <summary>
    /// OnBeforeRender and OnAfterRender do nothing in the base class.
    /// </summary>
    internal virtual void OnBeforeRender(TextEmitter emitter, RunnerOptions options)
    {
    }

    internal virtual void OnAfterRender(TextEmitter emitter, RunnerOptions options)
    {
    }
}
