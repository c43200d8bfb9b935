/*
 * Keeps an ordered list of ReportItem objects, each built from a parsed path made of a name, an
 * optional alias and a table chain, and keeps a BucketTable cache in step with that list so items
 * can be found by path, by name triple or by key. Creation flows from a path through CreateItem,
 * which splits it into pieces, to BuildItem, which instantiates the requested subtype and appends
 * it with AddItem. Each add, insert, remove and clear method here routes through NotifyItem, which
 * updates both cache indexes, disposes deleted items and sets the modified flag. The collection
 * round-trips through an XML root element holding attributes, keywords, children and one element
 * per item; LoadXml and LoadFile clear everything before reading. Synchronize and AddEntry need a
 * connection and a database, and the ByPath entry methods check for a connection before parsing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;

#pragma warning disable 1591
/// <summary>
/// A ConfigNode that is also an enumerable list of ReportItem; enumeration yields Items in list
/// order.
/// </summary>
internal class EmitInfo : ConfigNode, IEnumerable<ReportItem>
{
    /// <summary>
    /// Lookup index over Items with a key-based and a name-based side, kept current by NotifyItem
    /// and rebuilt by RebuildCache. Dispose releases it and sets it to null, so no lookup may run
    /// after Dispose.
    /// </summary>
    public BucketTable Cache;

    /// <summary>
    /// Creates a collection with no parent node.
    /// </summary>
    public EmitInfo(DataSession context) : this(null, context) {}

    public EmitInfo(ConfigNode parent, DataSession context)
        : base(parent, context)
    {
        // Items is readonly and assigned only here, so the list object is the same for the life of
        // the collection.
        Items = new List<ReportItem>();

        // The attribute list, keyword list and child collection are created here and released in
        // Dispose; the public setters copy into them rather than replacing them.
        attributes = new ClauseList2(context);
        keywords = new ItemList(context);
        children = new RecordCollection(this, context);

       // The cache starts empty; items reach it only through NotifyItem or RebuildCache.
       Cache = new BucketTable(1024);
    }

    /// <summary>
    /// ClearItems must run first, while attributes and keywords are still set, because it clears
    /// both and disposes every item through NotifyItem. After that the owned lists and the cache
    /// are released and set to null, so a later call through Attributes, Keywords, Children or
    /// Cache throws NullReferenceException.
    /// </summary>
    public override void Dispose()
    {
        ClearItems();
        attributes.Release();
        attributes = null;
        keywords.Release();
        keywords = null;
        children.Dispose();
        children = null;
        Cache.Dispose();
        Cache = null;

        base.Dispose();
    }

    /// <summary>
    /// Turns three raw strings into parsed nodes. The name and alias go through object-name parsing
    /// and the table name through table parsing; a null or empty input skips the lookup and yields
    /// a new empty CasedTextNode or ClauseList2, so the empty branch never produces null.
    /// </summary>
    private void ParseNames(string exprname, string exptablealias, string exprfulltablename, out CasedTextNode exprNameEPT, out CasedTextNode tableAliasEPT,
        out ClauseList2 fullExpTableName)
    {
        exprNameEPT = (!string.IsNullOrEmpty(exprname)) ? Context.LookupObjectNameOrQualified(exprname) : new CasedTextNode(Context, "");


        tableAliasEPT = (!string.IsNullOrEmpty(exptablealias)) ? Context.LookupObjectNameOrQualified(exptablealias) : new CasedTextNode(Context, "");
        fullExpTableName = (!string.IsNullOrEmpty(exprfulltablename)) ? Context.LookupTableOrQualified(exprfulltablename) : new ClauseList2(Context);
    }



    /// <summary>
    /// Builds a fresh document holding only the root element from CreateXmlElement and returns its
    /// OuterXml; unlike SaveFile, no processing instruction is added in front.
    /// </summary>
    private string GetXml()
    {
        XmlDocument xmldoc = new XmlDocument();
        xmldoc.AppendChild(CreateXmlElement(xmldoc, SqlHelpers.RootElement));

        return xmldoc.OuterXml;
    }

    /// <summary>
    /// LoadXml clears the collection first, so assigning Xml replaces the whole contents rather
    /// than merging.
    /// </summary>
    private void SetXml(string value)
    {
        LoadXml(value);
    }

    /// <summary>
    /// Throws a ProcessingException with a localized message when the context has no connection;
    /// callers run it before any parsing or notification.
    /// </summary>
    private void CheckConnection()
    {
        if (Context.Connection == null)
            throw new ProcessingException(SqlHelpers.Localization.Translate("NeedConnection1", SqlHelpers.NeedConnectionText));
    }

    private void CheckDatabase()
    {
        if (Context.Database == null)
            throw new ProcessingException(SqlHelpers.Localization.Translate("NeedDatabase1", SqlHelpers.NeedDatabaseText));
    }

    /// <summary>
    /// Only stores the flag; no event or notification fires when it changes. NotifyChanged reads it
    /// to decide whether to forward attribute changes.
    /// </summary>
    private void SetSuppressed(bool value)
    {
        if (IsSuppressed != value)
        {
            isSuppressed = value;            
        }       
    }

    /// <summary>
    /// Parses the expression into a path and builds a new item from it on every call; no search for
    /// an existing item is made. The active flag ends up as the item's IsReadOnly. The parsed list
    /// is released in the finally block even if CreateItem throws.
    /// </summary>
    public ReportItem GetItem(string expression, Type ExprObjectType, bool active)
    {
        ClauseList2 fieldsList = Context.LookupTableOrQualified(expression);
        try
        {
            return this.CreateItem(fieldsList, ExprObjectType, active);
        }
        finally
        {
            fieldsList.Release();
        }
    }

    /// <summary>
    /// Same as GetItem with ProcedureNode as the requested type; the result is cast to that type.
    /// </summary>
    public ProcedureNode GetSectionByPath(string expression, bool active)
    {
        return (ProcedureNode)GetItem(expression, typeof(ProcedureNode), active);
    }

    public FunctionNode GetTableByPath(string expression, bool active)
    {
        return (FunctionNode)GetItem(expression, typeof(FunctionNode), active);
    }

    public ParameterOwner GetFrameByPath(string expression, bool active)
    {
        return (ParameterOwner)GetItem(expression, typeof(ParameterOwner), active);
    }

    /// <summary>
    /// The target path is optional. When given, it is parsed and passed to GetRecord, which stores
    /// it as the record's Items only when it is non-empty; with no target path, null is passed and
    /// the record keeps what CreateItem gave it. Both parsed lists are released in finally blocks,
    /// the inner one first.
    /// </summary>
    public RecordSet GetItemByPaths(string expression, string targetPath, bool active)
    {
        ClauseList2 fieldsList = Context.LookupTableOrQualified(expression);
        try
        {
            if (!string.IsNullOrEmpty(targetPath))
            {
                ClauseList2 targetList = Context.LookupTableOrQualified(targetPath);
                try
                {
                    return this.GetRecord(fieldsList, targetList, active);
                }
                finally
                {
                    targetList.Release();
                }
            }
            return this.GetRecord(fieldsList, null, active);
        }
        finally
        {
            fieldsList.Release();
        }
    }

    /// <summary>
    /// Splits a parsed path with three SqlHelpers calls into a leading label (the name), a second
    /// alias and a root chain. When the root chain is empty the collection's own Attributes list
    /// becomes the target, so a path of only a name and an alias still gets a table chain. Each
    /// piece is released in its own finally block, innermost first, and each release is
    /// null-guarded because the helpers may return null.
    /// </summary>
    public ReportItem CreateItem(ClauseList2 fieldsList, Type ExprObjectType, bool active)
    {
        CasedTextNode exprNameEPT = (CasedTextNode)SqlHelpers.GetLeadingLabel(fieldsList);
        try
        {
            CasedTextNode tableAliasEPT = (CasedTextNode)SqlHelpers.GetSecondAlias(fieldsList);
            try
            {
                ClauseList2 fullTableNameList = SqlHelpers.ExtractRoot(fieldsList);
                try
                {
                    if (!SqlHelpers.IsEmptyChain(fullTableNameList))
                        return this.BuildItem(tableAliasEPT, exprNameEPT, ExprObjectType, active, fullTableNameList);
                    else
                        return this.BuildItem(tableAliasEPT, exprNameEPT, ExprObjectType, active, Attributes);
                }
                finally
                {
                    if (null != fullTableNameList)
                        fullTableNameList.Release();
                }
            }
            finally
            {
                if (null != tableAliasEPT)
                    tableAliasEPT.Release();

            }
        }
        finally
        {
            if (null != exprNameEPT)
                exprNameEPT.Release();
        }
    }

    public ProcedureNode GetSection(ClauseList2 fieldsList, bool active)
    {
        return (ProcedureNode)CreateItem(fieldsList, typeof(ProcedureNode), active);
    }

    public FunctionNode GetTable(ClauseList2 fieldsList, bool active)
    {
        return (FunctionNode)CreateItem(fieldsList, typeof(FunctionNode), active);
    }

    public ParameterOwner GetFrame(ClauseList2 fieldsList, bool active)
    {
        return (ParameterOwner)CreateItem(fieldsList, typeof(ParameterOwner), active);
    }

    /// <summary>
    /// Builds a RecordSet through CreateItem, then overwrites its Items with targetList only when
    /// targetList is not an empty chain.
    /// </summary>
    public RecordSet GetRecord(ClauseList2 fieldsList, ClauseList2 targetList, bool active)
    {
        RecordSet res = (RecordSet)this.CreateItem(fieldsList, typeof(RecordSet), active);
        if (!SqlHelpers.IsEmptyChain(targetList))
            res.Items = targetList;
        return res;
    }

    /// <summary>
    /// Marks the collection dirty, instantiates the requested subtype with this collection as
    /// parent, and assigns alias, name and target before AddItem, so the cache refresh and any
    /// ItemAdded handlers receive a fully set item. The addToIds flag is stored as IsReadOnly. The
    /// new item always goes at the end of the list.
    /// </summary>
    public ReportItem BuildItem(CasedTextNode tableAliasEPT, CasedTextNode exprNameEPT, Type exprObjectType, bool addToIds, ClauseList2 fullTableNameList)
    {
        this.isDirty = true;        
            ReportItem exprObject = (ReportItem)ConfigNode.CreateInstance(exprObjectType, this, Context);

            exprObject.Alias = tableAliasEPT;
            exprObject.Name = exprNameEPT;
            exprObject.Target = fullTableNameList;

            exprObject.IsReadOnly = addToIds;

            this.AddItem(exprObject);
        

        return exprObject;
    }

    /// <summary>
    /// Despite the name, this creates nothing: it only asks the cache for an item of the given type
    /// that matches the three name parts.
    /// </summary>
    public ReportItem CreateItemFromNames(CasedTextNode exprNameEPT, CasedTextNode tableAliasEPT, ClauseList2 fullTableNameList, Type exprObjectType)
    {        
            ReportItem exprObject = Cache.FindTypedMatch(exprNameEPT, tableAliasEPT, fullTableNameList, exprObjectType);

        return exprObject;
    }


    /// <summary>
    /// Looks up an existing object in the cache.
    /// </summary>
    protected ReportItem FindItem(ClauseList2 fieldsList, Type exprObjectType)
    {
        // Builds a set of candidate keys from the path and returns the first cache hit of the
        // requested type. The first candidate is always the caller's path as given. It is followed
        // by either one candidate per keyword (name, keyword, rest) when aliases are in use and
        // none was given, one candidate (name, alias, rest) when an alias was given, or one
        // candidate (name, rest) when the connection does not use aliases. Example: with alias
        // support and no keywords, a path holding only a name and no alias yields just the first
        // candidate.
        CasedTextNode exprNameEPT = null;
        CasedTextNode tableAliasEPT = null;
        ClauseCollection2 allProperties = new ClauseCollection2(Context);
        ClauseList2 pathList = new ClauseList2(Context);
        try
        {
            // Works on a copy so that TakeFirstItem below leaves the caller's list unchanged.
            pathList.CopyFrom(fieldsList);

            if (pathList.Count <= 0)
                return null;

            // The path must start with a CasedTextNode name; any other leading element means no
            // lookup is possible.
            if (pathList[0] is CasedTextNode)
            {
                exprNameEPT = (CasedTextNode)pathList.TakeFirstItem();
            }
            else
            {
                return null;
            }
            // The alias is taken off only when the connection uses table aliases and the next
            // element is also a CasedTextNode; otherwise it stays part of the table chain.
            if (Context.Connection.UsesTableAlias())
            {
                if (pathList.Count > 0 && pathList[0] is CasedTextNode)
                    tableAliasEPT = (CasedTextNode)pathList.TakeFirstItem();
            }

            // A remaining chain made of a single empty element counts as no table chain at all.
            if ((1 == pathList.Count) && pathList[0].IsEmpty())
                pathList.ClearItems();

            // With an empty chain and a connection that uses default attributes, the collection's
            // Attributes stand in as the table chain, mirroring CreateItem's fallback.
            if ((SqlHelpers.IsEmptyChain(pathList) && this.Context.Connection.UsesDefaultAttributes()))
                if (!SqlHelpers.IsEmptyChain(Attributes))
                    pathList.CopyFrom(Attributes);

            allProperties.AddClause(fieldsList.CastClause(Context));
            ClauseList2 x;
            if (this.Context.Connection.UsesTableAlias())
            {
                if (null == tableAliasEPT || tableAliasEPT.IsEmpty())
                {
                    // Each PrependItem puts its node at the front, so prepending the keyword and
                    // then the name gives name, keyword, rest. With no keywords this loop adds
                    // nothing and only the original path is tried.
                    for (int i = 0; i < Keywords.Count; i++)
                    {
                        x = pathList.CastClause(Context);
                        x.PrependItem(Keywords[i].CloneCasedText(this.Context));
                        x.PrependItem(exprNameEPT.CloneCasedText(this.Context));

                        allProperties.AddClause(x);
                    }
                }
                else
                {
                    x = pathList.CastClause(Context);
                    x.PrependItem(tableAliasEPT.CloneCasedText(this.Context));
                    x.PrependItem(exprNameEPT.CloneCasedText(this.Context));

                    allProperties.AddClause(x);
                }
            }
            else
            {
                x = pathList.CastClause(Context);
                x.PrependItem(exprNameEPT.CloneCasedText(this.Context));

                allProperties.AddClause(x);
            }

            // Candidates are tried in the order they were added, so an exact match on the caller's
            // path wins over keyword-expanded forms.
            for (int i = 0; i < allProperties.Count; i++)
            {
                ReportItem exprObject = Cache.FindTypedItem(allProperties[i], exprObjectType);
                if (exprObject != null)
                    return exprObject;
            }
            return null;
        }
        finally
        {
            // Runs on every exit, including the early null returns. It releases the name and alias
            // taken off the copy, the candidate collection and the copy itself.
            if (null != exprNameEPT)
                exprNameEPT.Release();
            if (null != tableAliasEPT)
                tableAliasEPT.Release();
            allProperties.Dispose();
            pathList.Release();
        }
    }

    /// <summary>
    /// Returns an object using its cache key.
    /// </summary>
    protected ReportItem GetItemByName(string dbobjCacheKey, Type exprObjectType)
    {
        // Delegates to the cache's name-based index, filtered by type.
        return Cache.FindTypedByName(dbobjCacheKey, exprObjectType);
    }

    /// <summary>
    /// Converts the collection to XML and returns it in an XmlElement.
    /// </summary>
    internal override XmlElement CreateXmlElement(XmlDocument doc, string elemName)
    {
        // BeginUpdate and EndUpdate bracket the build. The root gets two attributes whose names
        // and values come from StringDecoder. The attributes, keywords and children sections are
        // written only when non-empty. Each item is then written under the element name returned
        // by its GetKind, and an item that returns null is left out.
        BeginUpdate();
        try
        {
            XmlElement result = doc.CreateElement(elemName);

            result.SetAttribute(StringDecoder.Decode("RpXmlConversionVersionAttr", 57446), StringDecoder.Decode("RpBoolTrueAttValue", 61446));
            result.SetAttribute(StringDecoder.Decode("RpXmlCreatingApplicationVersionAttr", 60693), StringDecoder.Decode("RpBoolTrueAttValue", 61446), StringDecoder.Decode("RpQueryCanvasXmlCreatingApplicationVersion", 62860));

            if (!SqlHelpers.IsEmptyChain(Attributes))
            {
                result.AppendChild(Attributes.BuildElement(doc, SqlHelpers.AttributesElement, SqlHelpers.ItemElement));
            }

            if (Keywords.Count != 0)
            {
                result.AppendChild(Keywords.BuildElement(doc, SqlHelpers.KeywordsElement, SqlHelpers.ItemElement));
            }

            if (Children.Count > 0)
            {
                result.AppendChild(Children.ToXml(doc, SqlHelpers.ChildrenElement, SqlHelpers.ChildElement));
            }

            // Items are written in list order, and ReadXmlElement appends them in the same order
            // when reading.
            for (int i = 0; i < Count; i++)
            {
                ReportItem exprObj = this[i];
                XmlElement e = exprObj.CreateXmlElement(doc, exprObj.GetKind());
                if (e != null)
                    result.AppendChild(e);
            }

            return result;
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>
    /// Deserializes a Xml element.
    /// </summary>
    public void ReadXmlElement(XmlElement xmlElem)
    {
        // Only an element whose name matches the root name is accepted; anything else throws a
        // ProcessingException naming the expected root. Existing items are kept and read items are
        // appended, which is why LoadXml and LoadFile clear first.
        if ((xmlElem.Name == SqlHelpers.RootElement))
        {
            BeginUpdate();
            try
            {
                XmlElement childElem;
                if (null != (childElem = SqlHelpers.FindChildElement(SqlHelpers.AttributesElement, xmlElem)))
                {
                    Attributes.ReadChildren(childElem, SqlHelpers.ItemElement);
                }

                if (null != (childElem = SqlHelpers.FindChildElement(SqlHelpers.KeywordsElement, xmlElem)))
                {
                    Keywords.ApplyToMatchingChildren(childElem, SqlHelpers.ItemElement);
                }

                if (null != (childElem = SqlHelpers.FindChildElement(SqlHelpers.ChildrenElement, xmlElem)))
                {
                    Children.LoadFromXml(childElem, SqlHelpers.ChildElement);
                }

                // Capacity is raised to the current count plus every child node of the root,
                // including the section elements and non-element nodes, so it is an upper bound
                // and the loop never has to grow the list.
                int expectedCount = Count + xmlElem.ChildNodes.Count;
                if (Capacity < expectedCount)
                {
                    Capacity = expectedCount;
                }


                for (int i = 0; i < xmlElem.ChildNodes.Count; i++)
                {
                    if ((childElem = (xmlElem.ChildNodes[i] as XmlElement)) == null)
                        continue;

                    Type t;

                    // The element name picks one of four item types. Any other element, including
                    // the attributes, keywords and children sections already read above, gets null
                    // and is skipped.
                    if (childElem.Name == SqlHelpers.ProcedureElement)
                        t = typeof(ProcedureNode);
                    else if (childElem.Name == SqlHelpers.FunctionElement)
                        t = typeof(FunctionNode);
                    else if (childElem.Name == SqlHelpers.RecordSetElement)
                        t = typeof(RecordSet);
                    else if (childElem.Name == SqlHelpers.ParameterOwnerElement)
                        t = typeof(ParameterOwner);
                    else
                        t = null;

                    if (t == null)
                        continue;

                    // Each item is created with this collection as parent and added before its own
                    // content is read from the element.
                    ReportItem exprObj = (ReportItem)ConfigNode.CreateInstance(t, this, this.Context);

                    this.AddItem(exprObj);
                    exprObj.LoadXml(childElem);
                }
            }
            finally
            {
                EndUpdate();
            }
        }
        else
        {
            throw new ProcessingException(String.Format(SqlHelpers.Localization.Translate("NotDatabasetObject1", SqlHelpers.NotDatabaseObjectText), SqlHelpers.RootElement));
        }
    }

    /// <summary>
    /// Copies all of its data from another object of the same type.
    /// </summary>
    internal override void OnSourceChanged(object source)
    {
        // Runs base handling first. When the source is another EmitInfo, the items are cleared and
        // replaced by clones parented to this collection, and the cache is rebuilt whatever the
        // source type. The dirty flag, attributes and keywords are copied last for two reasons:
        // ClearItems empties attributes and keywords, and each AddItem sets isDirty to true, so
        // copying them earlier would be overwritten.
        BeginUpdate();
        try
        {
            base.OnSourceChanged(source);

            if (source is EmitInfo)
            {
                this.ClearItems();
                this.Capacity = ((EmitInfo)source).Capacity;

                for (int i = 0; i < ((EmitInfo)source).Count; i++)
                {
                    ReportItem exprObjCopy = (ReportItem)((EmitInfo)source)[i].Clone(this, this.Context);

                    this.AddItem(exprObjCopy);
                }

                SignalChange();
            }

            RebuildCache();


            if (source is EmitInfo)
            {                
                this.isDirty = ((EmitInfo)source).IsDirty;

                this.Attributes.CopyFrom(((EmitInfo)source).Attributes);
                this.Keywords.CopyFrom(((EmitInfo)source).Keywords);
                MarkModified();
                 SignalChange();
            }
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>
    /// Only items whose Conditions are not dirty are told to update; the others are left as they
    /// are.
    /// </summary>
    internal void UpdateAll()
    {
        BeginUpdate();
        try
        {
            for (int i = 0; i < Count; i++)
            {
                if (!this[i].Conditions.IsDirty)
                {
                    this[i].UpdateAll();
                }                
            }
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>
    /// Adds an object to the collection.
    /// </summary>
    /// <value>
    /// Returns the index the object. 
    /// </value>
    internal int AddItem(ReportItem expr)
    {
        // Duplicates are allowed. The return value is the new last index, e.g. 3 after adding to a
        // list of three. NotifyItem marks the collection dirty and modified, refreshes both cache
        // indexes and raises ItemAdded before SignalChange.
        Items.Add(expr);
        NotifyItem(expr, Status.Added);

        SignalChange();
        return Items.Count - 1;
    }

    /// <summary>
    /// Removes all objects from the collection.
    /// </summary>
    internal void ClearItems()
    {
        // Besides removing every item, this resets the dirty flag and empties the attribute and
        // keyword lists too. Each item gets a Deleted notification, which removes it from the
        // cache and disposes it. Items are walked from the end and the list itself is emptied in
        // one step afterwards.
        BeginUpdate();
        try
        {
            this.isDirty = false;            

            this.attributes.ClearItems();

            this.keywords.ClearItems();

            for (int i = Count - 1; i >= 0; i--)
            {
                this.NotifyItem(Items[i], Status.Deleted);
            }

            Items.Clear();

            this.SignalChange();
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>
    /// Removes an object from the collection.
    /// </summary>
    /// <value>
    /// Returns the object that was passed in.
    /// </value>
    public ReportItem RemoveItem(ReportItem expr)
    {
        // Uses the Removed status, so the item leaves the cache but is not disposed; the caller
        // takes ownership of the returned object. No ItemRemoved event is raised.
        NotifyItem(expr, Status.Removed);

        Items.Remove(expr);

        SignalChange();

        return expr;
    }

    /// <summary>
    /// Returns the index of an object in the collection.
    /// </summary>
    internal int IndexOfItem(ReportItem expr)
    {
        return Items.IndexOf(expr);
    }

    /// <summary>
    /// Inserts an object at the given index.
    /// </summary>
    internal void InsertItem(int index, ReportItem item)
    {
        // List.Insert throws ArgumentOutOfRangeException for an index below 0 or above Count,
        // before any notification.
        Items.Insert(index, item);

        NotifyItem(item, Status.Added);

        SignalChange();
    }

    /// <summary>
    /// Reorders an object in the collection.
    /// </summary>
    internal void MoveItem(int oldIndex, int newIndex)
    {
        BeginUpdate();
        try
        {
            // Only the order changes, so the cache is not touched and modified is marked here
            // directly because no NotifyItem runs.
            SqlHelpers.MoveItemGeneric<ReportItem>(Items, oldIndex, newIndex);
            MarkModified();
            SignalChange();
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>
    /// Removes an object from the collection.
    /// </summary>
    /// <value>
    /// Returns the index of the object before it was removed or -1 if the object was not found in the collection.
    /// </value>
    internal int RemoveItemIndex(ReportItem expr)
    {
        // Unlike RemoveItem, this uses the Deleted status, so the item is disposed. It returns -1
        // when the item is absent, and the notification and disposal still run in that case.
        int res = IndexOfItem(expr);

        Items.Remove(expr);

        NotifyItem(expr, Status.Deleted);

        SignalChange();
        return res;
    }

    /// <summary>
    /// Typed wrapper over BuildItem for ProcedureNode.
    /// </summary>
    public ProcedureNode CreateSection(CasedTextNode exprNameEPT, CasedTextNode tableAliasEPT, bool addToIds, ClauseList2 fullTableNameList)
    {
        return (ProcedureNode)BuildItem(exprNameEPT, tableAliasEPT, typeof(ProcedureNode), addToIds, fullTableNameList);
    }

    public FunctionNode CreateTable(CasedTextNode exprNameEPT, CasedTextNode tableAliasEPT, bool addToIds, ClauseList2 fullTableNameList)
    {
        return (FunctionNode)BuildItem(exprNameEPT, tableAliasEPT, typeof(FunctionNode), addToIds, fullTableNameList);
    }

    public ParameterOwner CreateFrame(CasedTextNode exprNameEPT, CasedTextNode tableAliasEPT, bool addToIds, ClauseList2 fullTableNameList)
    {
        return (ParameterOwner)BuildItem(exprNameEPT, tableAliasEPT, typeof(ParameterOwner), addToIds, fullTableNameList);
    }

    /// <summary>
    /// Empty strings become empty nodes in ParseNames, so an item is still created and appended
    /// even when all three strings are empty.
    /// </summary>
    public ProcedureNode CreateSectionByName(string exprname, string exptablealias, bool addToIds, string exprfulltablename)
    {
        CasedTextNode exprNameEPT, tableAliasEPT;
        ClauseList2 fullTableNameList;
        ParseNames(exprname, exptablealias, exprfulltablename, out exprNameEPT, out tableAliasEPT, out fullTableNameList);
        return CreateSection(exprNameEPT, tableAliasEPT, addToIds, fullTableNameList);
    }

    public FunctionNode CreateTableByName(string exprname, string exptablealias, bool addToIds, string exprfulltablename)
    {
        CasedTextNode exprNameEPT, tableAliasEPT;
        ClauseList2 fullTableNameList;
        ParseNames(exprname, exptablealias, exprfulltablename, out exprNameEPT, out tableAliasEPT, out fullTableNameList);
        return CreateTable(exprNameEPT, tableAliasEPT, addToIds, fullTableNameList);
    }

    public ParameterOwner CreateFrameByName(string exprname, string exptablealias, bool addToIds, string exprfulltablename)
    {
        CasedTextNode exprNameEPT, tableAliasEPT;
        ClauseList2 fullTableNameList;
        ParseNames(exprname, exptablealias, exprfulltablename, out exprNameEPT, out tableAliasEPT, out fullTableNameList);
        return CreateFrame(exprNameEPT, tableAliasEPT, addToIds, fullTableNameList);
    }

    /// <summary>
    /// Cache search with ReportItem as the type filter; nothing is created.
    /// </summary>
    public ReportItem FindItemByNames(CasedTextNode exprNameEPT, CasedTextNode tableAliasEPT, ClauseList2 fullTableNameList)
    {
        return CreateItemFromNames(exprNameEPT, tableAliasEPT, fullTableNameList, typeof(ReportItem));
    }

    /// <summary>
    /// ParseNames returns an empty node for an empty name, so the null branch is reached only when
    /// the name lookup itself returns null.
    /// </summary>
    public ReportItem FindItemByText(string exprname, string exptablealias, string exprfulltablename)
    {
        ReportItem res = null;
        CasedTextNode exprNameEPT, tableAliasEPT; 
        ClauseList2 fullTableNameList;
        ParseNames(exprname, exptablealias, exprfulltablename, out exprNameEPT, out tableAliasEPT, out fullTableNameList);
        if (null != exprNameEPT)
        {
            res = CreateItemFromNames(exprNameEPT, tableAliasEPT, fullTableNameList, typeof(ReportItem));
        }
        else
        {
            res = null;
        }
        return res;
    }

    public ProcedureNode FindSection(CasedTextNode exprNameEPT, CasedTextNode tableAliasEPT, ClauseList2 fullTableNameList)
    {
        return (ProcedureNode)CreateItemFromNames(exprNameEPT, tableAliasEPT, fullTableNameList, typeof(ProcedureNode));
    }

    public ProcedureNode FindSectionByText(string exprname, string exptablealias, string exprfulltablename)
    {
        ProcedureNode res = null;
        CasedTextNode exprNameEPT, tableAliasEPT;
        ClauseList2 fullTableNameList;
        ParseNames(exprname, exptablealias, exprfulltablename, out exprNameEPT, out tableAliasEPT, out fullTableNameList);
        if (null != exprNameEPT)
        {
            res = (ProcedureNode)CreateItemFromNames(exprNameEPT, tableAliasEPT, fullTableNameList, typeof(ProcedureNode));
        }
        else
        {
            res = null;
        }
        return res;
    }

    public FunctionNode FindTable(CasedTextNode exprNameEPT, CasedTextNode tableAliasEPT, ClauseList2 fullTableNameList)
    {
        return (FunctionNode)CreateItemFromNames(exprNameEPT, tableAliasEPT, fullTableNameList, typeof(FunctionNode));
    }

    public FunctionNode FindTableByText(string exprname, string exptablealias, string exprfulltablename)
    {
        FunctionNode res = null;
        CasedTextNode exprNameEPT, tableAliasEPT;
        ClauseList2 fullTableNameList;
        ParseNames(exprname, exptablealias, exprfulltablename, out exprNameEPT, out tableAliasEPT, out fullTableNameList);
        if (null != exprNameEPT)
        {
            res = (FunctionNode)CreateItemFromNames(exprNameEPT, tableAliasEPT, fullTableNameList, typeof(FunctionNode));
        }
        else
        {
            res = null;
        }
        return res;
    }

    public ParameterOwner FindFrame(CasedTextNode exprNameEPT, CasedTextNode tableAliasEPT, ClauseList2 fullTableNameList)
    {
        return (ParameterOwner)CreateItemFromNames(exprNameEPT, tableAliasEPT, fullTableNameList, typeof(ParameterOwner));
    }

    public ParameterOwner FindFrameByText(string exprname, string exptablealias, string exprfulltablename)
    {
        ParameterOwner res = null;
        CasedTextNode exprNameEPT, tableAliasEPT;
        ClauseList2 fullTableNameList;
        ParseNames(exprname, exptablealias, exprfulltablename, out exprNameEPT, out tableAliasEPT, out fullTableNameList);
        if (null != exprNameEPT)
        {
            res = (ParameterOwner)CreateItemFromNames(exprNameEPT, tableAliasEPT, fullTableNameList, typeof(ParameterOwner));
        }
        else
        {
            res = null;
        }
        return res;
    }

    /// <summary>
    /// Cache-only lookup through FindItem's candidate keys; nothing is created.
    /// </summary>
    public ReportItem LookupItem(ClauseList2 fieldsList)
    {
        return this.FindItem(fieldsList, typeof(ReportItem));
    }

    /// <summary>
    /// A null or empty expression returns null without parsing, and so does a parse that yields
    /// null.
    /// </summary>
    public ReportItem LookupItemByPath(string expression)
    {
        if (string.IsNullOrEmpty(expression))
        {
            return null;
        }
        else
        {
            ClauseList2 fieldsList = Context.LookupTableOrQualified(expression);
            if (null != fieldsList)
                return this.FindItem(fieldsList, typeof(ReportItem));
            else
                return null;
        }
    }

    public ProcedureNode LookupSection(ClauseList2 fieldsList)
    {
        return (ProcedureNode)this.FindItem(fieldsList, typeof(ProcedureNode));
    }

    public ProcedureNode LookupSectionByPath(string expression)
    {
        if (string.IsNullOrEmpty(expression))
        {
            return null;
        }
        else
        {
            ClauseList2 fieldsList = Context.LookupTableOrQualified(expression);
            if (null != fieldsList)
                return (ProcedureNode)this.FindItem(fieldsList, typeof(ProcedureNode));
            else
                return null;
        }
    }

    public FunctionNode LookupTable(ClauseList2 fieldsList)
    {
        return (FunctionNode)this.FindItem(fieldsList, typeof(FunctionNode));
    }

    public FunctionNode LookupTableByPath(string expression)
    {
        if (string.IsNullOrEmpty(expression))
        {
            return null;
        }
        else
        {
            ClauseList2 fieldsList = Context.LookupTableOrQualified(expression);
            if (null != fieldsList)
                return (FunctionNode)this.FindItem(fieldsList, typeof(FunctionNode));
            else
                return null;
        }
    }

    public ParameterOwner LookupFrame(ClauseList2 fieldsList)
    {
        return (ParameterOwner) this.FindItem(fieldsList, typeof(ParameterOwner));
    }

    public ParameterOwner LookupFrameByPath(string expression)
    {
        if (string.IsNullOrEmpty(expression))
        {
            return null;
        }
        else
        {
            ClauseList2 fieldsList = Context.LookupTableOrQualified(expression);
            if (null != fieldsList)
                return (ParameterOwner) this.FindItem(fieldsList, typeof(ParameterOwner));
            else
                return null;
        }
    }

    public RecordSet LookupRecord(ClauseList2 fieldsList)
    {
        return (RecordSet)this.FindItem(fieldsList, typeof(RecordSet));
    }

    public RecordSet LookupRecordByPath(string expression)
    {
        if (string.IsNullOrEmpty(expression))
        {
            return null;
        }
        else
        {
            ClauseList2 fieldsList = Context.LookupTableOrQualified(expression);
            if (null != fieldsList)
                return (RecordSet)this.FindItem(fieldsList, typeof(RecordSet));
            else
                return null;
        }
    }

    public RecordSet FindRecordByText(string exprname, string exptablealias, string exprfulltablename)
    {
        RecordSet res = null;
        CasedTextNode exprNameEPT;
        CasedTextNode tableAliasEPT;
        ClauseList2 fullTableNameList;
        ParseNames(exprname, exptablealias, exprfulltablename, out exprNameEPT, out tableAliasEPT, out fullTableNameList);
        if (null != exprNameEPT)
        {
            res = (RecordSet)CreateItemFromNames(exprNameEPT, tableAliasEPT, fullTableNameList, typeof(RecordSet));
        }
        else
        {
            res = null;
        }
        return res;
    }

    /// <summary>
    /// Looks up by cache key with ReportItem as the type filter.
    /// </summary>
    public ReportItem GetItemByKey( string dbobjCacheKey)
    {
        return GetItemByName(dbobjCacheKey, typeof (ReportItem));
    }

    public ProcedureNode GetSectionByKey(string dbobjCacheKey)
    {
        return (ProcedureNode)(GetItemByName(dbobjCacheKey, typeof(ProcedureNode)));
    }

    public FunctionNode GetTableByKey(string dbobjCacheKey)
    {
        return (FunctionNode)(GetItemByName(dbobjCacheKey, typeof(FunctionNode)));
    }

    public ParameterOwner GetFrameByKey(string dbobjCacheKey)
    {
        return (ParameterOwner)(GetItemByName(dbobjCacheKey, typeof(ParameterOwner)));
    }

    public RecordSet GetRecordByKey( string dbobjCacheKey)
    {
        return (RecordSet)(GetItemByName(dbobjCacheKey, typeof(RecordSet)));
    }


    /// <summary>
    /// The dirty flag is set before the checks, so it stays set even when a missing connection or
    /// database throws. Inside one update bracket, the context is asked to handle additions, then
    /// removals, then moves, in that order, for the given rules and table chain.
    /// </summary>
    internal void Synchronize(FilterRuleList rules, ClauseList2 fullTableNameList)
    {
        this.isDirty = true;
        CheckConnection();
        CheckDatabase();

        BeginUpdate();
        try
        {
            Context.NotifyAdded(this, rules, fullTableNameList);

            Context.NotifyRemoved(this, rules, fullTableNameList);

            Context.NotifyMoved(this, fullTableNameList);
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>
    /// Builds a single rule whose name and type patterns share one exactness flag, then
    /// synchronizes with the context using that rule.
    /// </summary>
    internal void AddEntry(string name, string typeName, ClauseList2 fullTableNameList, bool exact)
    {
        this.isDirty = true;
        FilterRuleList rules = new FilterRuleList();

        FilterRule rule = rules.AddItem();
        rule.MemberNamePattern = name;
        rule.MemberIsExact = exact;
        rule.TypeNamePattern = typeName;
        rule.TypeIsExact = exact;

        Synchronize(rules, fullTableNameList);
    }

    /// <summary>
    /// Same as AddEntry with exact matching for both name and type.
    /// </summary>
    internal void AddEntryValue(string name, string typeName, ClauseList2 fullTableNameList)
    {
        this.AddEntry(name, typeName, fullTableNameList, true);
    }

    /// <summary>
    /// An empty table name passes null as the chain rather than an empty list.
    /// </summary>
    internal void AddEntryByPath(string name, string typeName, string fullTableName, bool exact)
    {
        CheckConnection();

        ClauseList2 fullTableNameList;
        if (!string.IsNullOrEmpty(fullTableName))
        {
            fullTableNameList = Context.LookupTableOrQualified(fullTableName);
        }
        else
        {
            fullTableNameList = null;
        }

        AddEntry(name, typeName, fullTableNameList, exact);
    }

    internal void AddEntryByPathValue(string name, string typeName, string fullTableName)
    {
        this.AddEntryByPath(name, typeName, fullTableName, true);
    }

    /// <summary>
    /// Removes the objects that match the given names and table.
    /// </summary>
    internal void RemoveEntry(string name, string typeName, ClauseList2 fullTableNameList, bool exact)
    {
        // Walks the list backward so that RemoveAt does not shift indexes not yet visited. An item
        // is skipped when either its target or the given chain is non-empty and the two differ by
        // ItemsEqual; when both are empty, only the rule decides. Example: an item whose target
        // has two elements, with a null chain given, is compared against null and removed only if
        // ItemsEqual says they are equal and the rule applies. Matching items are disposed through
        // RemoveAt.
        FilterRuleList rules = new FilterRuleList();

        FilterRule rule = rules.AddItem();
        rule.MemberNamePattern = name;
        rule.MemberIsExact = exact;
        rule.TypeNamePattern = typeName;
        rule.TypeIsExact = exact;

        int i = Count - 1;
        while (i >= 0)
        {
            ReportItem exprObj = Items[i];
            if ((exprObj.Target.Count != 0 || (fullTableNameList != null && fullTableNameList.Count != 0))
                && (false == Context.ItemsEqual(exprObj.Target, fullTableNameList)))
            {
                i--;
                continue;
            }
            if (rules.AppliesTo(exprObj))
                this.RemoveAt(i);

            i--;
        }
    }

    /// <summary>
    /// Same as RemoveEntry with exact matching for both name and type.
    /// </summary>
    internal void RemoveEntryValue(string name, string typeName, ClauseList2 fullTableNameList)
    {
        this.RemoveEntry(name, typeName, fullTableNameList, true);
    }

    /// <summary>
    /// Unlike RemoveEntry, this checks for a connection first, because it parses the table name; an
    /// empty table name passes null.
    /// </summary>
    internal void RemoveEntryByPath(string name, string typeName, string fullTableNameList, bool exact)
    {
        CheckConnection();

        ClauseList2 fullTableNameListFields;
        if (!string.IsNullOrEmpty(fullTableNameList))
        {
            fullTableNameListFields = Context.LookupTableOrQualified(fullTableNameList);
        }
        else
        {
            fullTableNameListFields = null;
        }

        RemoveEntry(name, typeName, fullTableNameListFields, exact);
    }

    internal void RemoveEntryByPathValue(string name, string typeName, string fullTableNameList)
    {
        this.RemoveEntryByPath(name, typeName, fullTableNameList, true);
    }

    internal void SortItems()
    {
        // Sorts with DbLinkOrderComparer.
        SortItemsBy(new DbLinkOrderComparer());
    }

    protected void SortItemsBy(IComparer<ReportItem> expressionSorter)
    {
        // Sorting raises no notification, does not mark the collection modified and leaves the
        // cache unchanged; List.Sort is not stable, so equal items may change relative order.
        Items.Sort(expressionSorter);        
    }

    /// <summary>
    /// Loads Xml text by using the LoadXml method of an XmlDocument.
    /// </summary>
    /// <param name="xml"></param>
    internal void LoadXml(string xml)
    {
        // Clears first, then reads, so the result holds only what the XML contains.
        BeginUpdate();
        try
        {
            this.ClearItems();
            this.LoadXmlDocument(xml);
        }
        finally
        {
            EndUpdate();
        }
    }

    internal void LoadXmlDocument(string xml)
    {
        BeginUpdate();
        try
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps the document from fetching external DTDs or entities while
            // parsing.
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xml);

                if (null != doc.DocumentElement)
                {
                    ReadXmlElement(doc.DocumentElement);
                }
            }
            catch (Exception e)
            {
                // Every failure, including the ProcessingException that ReadXmlElement throws for
                // a wrong root element, is wrapped in a new ProcessingException carrying the
                // original message and inner exception.
                throw new ProcessingException(String.Format(SqlHelpers.Localization.Translate("InvalidXml1", SqlHelpers.InvalidXmlText), e.Message), e);
            }
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>
    /// 	<para>Loads an XML file.</para>
    /// </summary>
    internal void LoadFile(string filespec)
    {
        BeginUpdate();
        try
        {
            this.ClearItems();
            this.LoadFileDocument(filespec);
        }
        finally
        {
            EndUpdate();
        }
    }
    /// <summary>
    /// Same as LoadXmlDocument but reads from a path.
    /// </summary>
    internal void LoadFileDocument(string path)
    {
        BeginUpdate();
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(path);


                if (null != doc.DocumentElement)
                {
                    ReadXmlElement(doc.DocumentElement);
                }
            }
            catch (FileNotFoundException e)
            {
                // Only FileNotFoundException gets the file-not-found message; a missing directory
                // or any other I/O error falls through to the invalid-XML message below.
                throw new ProcessingException(String.Format(SqlHelpers.Localization.Translate("FileNotFound1", SqlHelpers.FileNotFoundText), e.Message), e);
            }
            catch (Exception e)
            {
                throw new ProcessingException(String.Format(SqlHelpers.Localization.Translate("InvalidXml1", SqlHelpers.InvalidXmlText), e.Message), e);
            }
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>
    /// The processing instruction is appended before the root element so it opens the document. Its
    /// name and data come from StringDecoder. XmlDocument.Save creates the file or overwrites an
    /// existing one.
    /// </summary>
    internal void SaveFile(string filespec)
    {
        XmlDocument doc = new XmlDocument();

        XmlProcessingInstruction xmlHeader = doc.CreateProcessingInstruction(StringDecoder.Decode("xml", 57486), StringDecoder.Decode("RpXmlConversionXmlHeaderAtts", 61610));
        doc.AppendChild(xmlHeader);

        XmlElement xmlElem = CreateXmlElement(doc, SqlHelpers.RootElement);
        doc.AppendChild(xmlElem);

        doc.Save(filespec);
    }

    /// <summary>
    /// Forwards attribute changes to the context only while notifications are not suppressed.
    /// </summary>
    internal void NotifyChanged(string propName, FieldDefinitionList fields)
    {
        if (!IsSuppressed)
            Context.NotifyAttributeChanged(propName, fields);
    }

    /// <summary>
    /// Copies the contents into the owned list instead of replacing the reference. Passing the list
    /// itself does nothing, and null clears it.
    /// </summary>
    private void SetAttributes(ClauseList2 value)
    {
        if (value != Attributes)
        {
            if (null != value)
            {
                Attributes.CopyFrom(value);
            }
            else
            {
                Attributes.ClearItems();
            }
        }
    }

    /// <summary>
    /// Copies into the owned keyword list unless the same instance is passed in.
    /// </summary>
    private void SetKeywords(ItemList value)
    {
        if (!ReferenceEquals(keywords, value))
        {
            this.keywords.CopyFrom(value);
        }
    }

    private string GetAttributeText()
    {
        // Renders the attribute list as text through the context's PrimarySlot.
        return this.attributes.RenderToString(Context.PrimarySlot);
    }

    private void SetAttributeText(string value)
    {
        this.attributes.SetSourceClause(value);
    }

    /// <returns>a value.</returns>
    private string GetKeywordText()
    {
        // Joins the rendered keywords with semicolons, e.g. keywords a and b give "a;b". While the
        // result is still empty, a keyword that renders as empty leaves no separator behind.
        string result = "";
        for (int i1 = 0; i1 < Keywords.Count; i1++)
        {
            if (!string.IsNullOrEmpty(result))
                result += ";" + Keywords[i1].RenderToString(Context.PrimarySlot);
            else
                result = Keywords[i1].RenderToString(Context.PrimarySlot);
        }
        return result;
    }

    /// <summary>
    /// Splits on semicolons but rejoins pieces from one containing the connection's Title text
    /// through the next containing its Caption text, so a semicolon inside such a span stays within
    /// one keyword. Example: with T standing for Title and C for Caption, "a;T x;y C;b" gives a, "T
    /// x;y C" and b. Each part is trimmed and added to the existing keywords; nothing is cleared
    /// first. Nothing happens when the value equals the current KeywordText.
    /// </summary>
    private void SetKeywordText(string value)
    {
        if (KeywordText != value)
        {
            List<string> qualifierTemp = new List<string>();
            bool isAnExpression = false;
            string[] qualifierParts = value.Split(';');
            for (int i = 0; i < qualifierParts.Length; i++)
            {
                if (isAnExpression)
                {
                    qualifierTemp[qualifierTemp.Count - 1] = qualifierTemp[qualifierTemp.Count - 1] + ";" + qualifierParts[i];
                    if (qualifierParts[i].IndexOf(Context.Connection.Caption) != -1)
                    {
                        isAnExpression = false;
                    }
                }
                else
                {
                    if (qualifierParts[i].IndexOf(Context.Connection.Title) != -1)
                    {
                        isAnExpression = true;
                        // A piece that holds both the opening and closing text closes the span at
                        // once, so following pieces are split normally.
                        if (qualifierParts[i].IndexOf(Context.Connection.Caption) != -1)
                        {
                            isAnExpression = false;
                        }
                    }
                    qualifierTemp.Add(qualifierParts[i]);
                }
            }

            foreach (string part in qualifierTemp)
                this.keywords.CreateNamedItem(part.Trim());
        }
    }

    /// <summary>
    /// Marks the collection as modified.
    /// </summary>
    internal void MarkModified()
    {
        isModified = true;
    }

    /// <summary>
    /// Clears the modified flag.
    /// </summary>
    protected void ClearModified()
    {
        isModified = false;
    }

    /// <summary>
    /// Clears the modified flag after the base raises the change, so IsModified reports only
    /// changes since the last raised change.
    /// </summary>
    protected override void RaiseChanged()
    {
        base.RaiseChanged();
        ClearModified();
    }

    /// <summary>
    /// Occurs when an object is added.
    /// </summary>
    internal event Visitor ItemAdded;

    /// <summary>
    /// Occurs when an object is validated.
    /// </summary>
    internal event CancelableVisitor ItemValidating;

    internal event Visitor ItemRemoved;

    internal event Visitor ItemChanged;
    /// <summary>
    /// Returns true when no handler is attached. Handlers receive the same variable by ref, so any
    /// handler can set it to false, and later handlers see the earlier result.
    /// </summary>
    internal bool Validate(ReportItem sender)
    {
        bool value = true;
        if (null != ItemValidating)
            ItemValidating(this, sender, ref value);
        return value;
    }

    private bool isSuppressed;
    /// <summary>
    /// Gets or sets whether change notifications are suppressed.
    /// </summary>
    [DefaultValue(false)]
    internal bool IsSuppressed
    {
        get
        {
            return isSuppressed;
        }
        set
        {
            SetSuppressed(value);
        }
    }

    /// <summary>
    /// Set by NotifyItem and MoveItem and by OnSourceChanged; cleared only in RaiseChanged.
    /// </summary>
    internal bool IsModified
    {
        get
        {
            return isModified;
        }
    }

    /// <summary>
    /// Set by BuildItem, Synchronize, AddEntry and every Added notification, cleared by ClearItems
    /// and copied from the source in OnSourceChanged. It is separate from isModified, which
    /// RaiseChanged clears.
    /// </summary>
    private bool isDirty;
    internal bool IsDirty
    {
        get
        {
            return isDirty;
        }
    }

    /// <summary>
    /// Gets or sets the XML text.
    /// </summary>
    /// <value>The XML text.</value>
    internal string Xml
    {
        get
        {
            return GetXml();
        }
        set
        {
            SetXml(value);
        }
    }

    /// <summary>
    /// The reference is readonly but the list is not: changing it directly skips the cache and all
    /// notifications.
    /// </summary>
    internal readonly List<ReportItem> Items;

    /// <summary>
    /// Gets the <see cref="ReportItem">ReportItem</see> at the specified index.
    /// </summary>
    public ReportItem this[int index]
    {
        get
        {
            return Items[index];
        }
    }

    /// <summary>
    /// Returns the number of objects in the collection.
    /// </summary>
    internal int Count
    {
        get
        {
            return GetCount();
        }
    }

    /// <summary>
    /// The number of Items this collection can hold without resizing.
    /// </summary>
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

    private bool isModified;

    internal ClauseList2 Attributes
    {
        get
        {
            return attributes;
        }
        set
        {
            SetAttributes(value);
        }
    }

    internal string AttributeText
    {
        get
        {
            return GetAttributeText();
        }
        set
        {
            SetAttributeText(value);
        }
    }

    internal ItemList Keywords
    {
        get
        {
            return keywords;
        }
        set
        {
            SetKeywords(value);
        }
    }

    private ItemList keywords;

    internal string KeywordText
    {
        get
        {
            return GetKeywordText();
        }
        set
        {
            SetKeywordText(value);
        }
    }

    public RecordCollection Children
    {
        get
        {
            return children;
        }
        set
        {
            SetChildren(value);
        }
    }

    private RecordCollection children;
    private ClauseList2 attributes;

    /// <summary>
    /// Returns the number of objects in the collection.
    /// </summary>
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
    /// Empties both cache indexes and re-adds every item to each, in list order.
    /// </summary>
    private void RebuildCache()
    {
        Cache.ClearBuckets();
        for (int i = 0; i < Count; i++)
        {
            Cache.Add(Items[i]);
            Cache.AddByName(Items[i]);
        }
    }

    /// <summary>
    /// Updates the cache and raises the matching event for an added or removed object.
    /// </summary>
    protected void NotifyItem(ConfigNode expr, Status exprState)
    {
        // Added marks the collection dirty, refreshes both cache indexes and raises ItemAdded.
        // Removed only drops the item from the cache. Deleted also disposes the item. Every
        // status, including unknown ones, ends by marking the collection modified. For the three
        // known statuses, a node that is not a ReportItem throws InvalidCastException.
        switch (exprState)
        {
            case Status.Added:
                this.isDirty = true;

                Cache.Refresh((ReportItem)expr);
                Cache.RefreshByName((ReportItem)expr);
                RaiseItemAdded((ReportItem)expr);
                break;
            case Status.Removed:
                Cache.Remove((ReportItem)expr);
                Cache.RemoveByName((ReportItem)expr);
                break;
            case Status.Deleted:
                Cache.Remove((ReportItem)expr);
                Cache.RemoveByName((ReportItem)expr);
                expr.Dispose();
                break;
            default:
                break;
        }
        MarkModified();
    }

    /// <summary>
    /// Removes the object at the given index and disposes it.
    /// </summary>
    internal void RemoveAt(int index)
    {
        // Reading Items[index] first means an out-of-range index throws before anything changes.
        // The item is disposed through the Deleted notification before it leaves the list.
        ReportItem expr = Items[index];
        NotifyItem(expr, Status.Deleted);
        Items.RemoveAt(index);
        SignalChange();
    }

    /// <summary>
    /// Raises ItemRemoved only when a handler is attached.
    /// </summary>
    internal void RaiseItemRemoved(ReportItem expr)
    {
        if (null != ItemRemoved)
            ItemRemoved(this, expr);
    }

    internal void RaiseItemChanged(ReportItem expr)
    {
        if (null != ItemChanged)
            ItemChanged(this, expr);
    }

    internal void RaiseItemAdded(ReportItem expr)
    {
        if (null != ItemAdded)
            ItemAdded(this, expr);
    }

    /// <summary>
    /// Copies content into the owned child collection through OnSourceChanged instead of swapping
    /// the reference; null clears it.
    /// </summary>
    private void SetChildren(RecordCollection value)
    {                
        if (Children != value)
        {
            if (null != value)
            {
                children.OnSourceChanged(value);
            }
            else
            {
                children.ClearItems();
            }                
        }
    }

    public override string ToString()
    {
        // For three items this gives "Expressions - 3 objects.".
        return "Expressions - " + Count + " objects.";
    }

#pragma warning restore 1591

    /// <summary>
    /// Returns an enumerator that iterates through this collection.
    /// </summary>
    /// <value>an IEnumerator</value>
    public IEnumerator<ReportItem> GetEnumerator()
    {
        // Returns the list's own enumerator, which throws InvalidOperationException if the list
        // changes during enumeration.
        return Items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return Items.GetEnumerator();
    }
}
