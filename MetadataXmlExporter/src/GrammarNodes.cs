/*
 * Defines nodes that write pieces of SQL text through a TextEmitter, mostly WHEN … THEN NULL ELSE
 * fragments and ORDER BY-style items with DESC and NULLS FIRST/LAST, plus a list of cased text
 * items that round-trips through XML. Each node overrides RenderCore to write its tokens in a
 * fixed order, and overrides CopyFrom to copy its own fields before passing the rest to its base
 * class. Several render paths read emitter state (borders, format, flags) and the session's
 * connection, so one node can write different text for different emitters. LinkItem and LinkList
 * hold a target node, render it through an optional group relation, and find matching entries by
 * comparing targets and their source lists.
 */
using System ;
using System.Collections ;
using System.Xml ;
using System.Xml.Schema ;
using System.Reflection ;
using System.Reflection.Emit ;
using System.Runtime.CompilerServices ;

/// <summary>
/// Collection of cased text items.
/// </summary>
internal class ItemList: TypedNodeList {
    
    /// <summary>
    /// Accesses individual <see cref = "CasedTextNode"/> objects stored in the list.
    /// </summary>
    [IndexerName( "Entry")]
    internal CasedTextNode this [int index] { get { return GetEntry( index);}}
    
    /// <summary>
    /// The element type passed to the base list is CasedTextNode, which is why the casts in
    /// GetEntry and CreateItem hold.
    /// </summary>
    internal ItemList( DataSession session): base( session, typeof(CasedTextNode)) {
    }
    
    private CasedTextNode GetEntry( int index) {
        return (CasedTextNode) Items[ index];
    }
    
    /// <summary>
    /// Turn this list into an XML fragment.
    /// </summary>
    /// <param name="owner">Used as the factory for the fragment.</param>
    /// <param name="rootTagName">the XML tag name to use as the root of the fragment</param>
    /// <param name="itemTagName">the XML tag name to use for each item's fragment</param>
    internal XmlElement BuildElement( XmlDocument owner, string rootTagName, string itemTagName) {
        XmlElement element = owner.CreateElement( rootTagName);
        // An empty list still yields the bare root element, so callers always get a non-null
        // element back.
        if ( this.Count < 1) return element;
        
        for ( int i = 0; i < this.Count; i ++) {
            // Each item builds its own child element with the same item tag name, appended in list
            // order, so reading it back with ApplyToMatchingChildren keeps that order.
            element.AppendChild( this[i].CreateXmlElement( owner, itemTagName));
        }
        return element;
    }
    
    /// <summary>
    /// Replace the items of this list with those read from the matching child elements.
    /// </summary>
    /// <param name="xml">Element containing the item elements</param>
    /// <param name="tagName">The name of the child elements to read</param>
    internal void ApplyToMatchingChildren( XmlElement xml, string tagName) {
        // Existing items are cleared first, so the call replaces the list rather than merging into
        // it; an element with no matching children leaves the list empty.
        ClearItems();
        for ( int i = 0; i < xml.ChildNodes.Count; i++) {
            // Only direct children are scanned; text, comments and other non-element nodes cast to
            // null and are skipped.
            XmlElement child = xml.ChildNodes[i] as XmlElement;
            // The match is on Name, which includes any namespace prefix, so a prefixed element
            // does not match a bare tag name.
            if ( child != null && child.Name == tagName) {
                // The new item is added to the list before its content is read from the element.
                CasedTextNode item = CreateItem();
                item.ReadXmlElement( child);
            }
        }
    }
    
    /// <summary>
    /// Add an item.  Factory method.
    /// </summary>
    /// <returns>The new item added</returns>
    internal CasedTextNode CreateItem() {
        return (CasedTextNode) AddNewItem();
    }
    
    /// <summary>
    /// Add an item from a given string.
    /// </summary>
    /// <param name="text">Text of the item to add</param>
    /// <returns>The new item added</returns>
    public CasedTextNode CreateNamedItem( string text) {
        CasedTextNode item = CreateItem();
        item.AssignText( text);
        return item;
    }
    
    /// <summary>
    /// Creates a new item at the given position through the base list and returns it cast to
    /// CasedTextNode.
    /// </summary>
    internal CasedTextNode InsertItemAt( int index) {
        return (CasedTextNode) InsertNewItem( index);
    }
    
    /// <summary>
    /// True if this list contains an item with an equal name.
    /// </summary>
    /// <param name="item">The item to search for in this list.</param>
    /// <returns></returns>
    internal bool ContainsItem( CasedTextNode item) {
        for ( int i = 0; i < this.Count; i++) {
            // Containment is by name equality as the session context defines it, not by reference,
            // so a distinct object with an equal name counts as contained.
            if ( Context.AreNamesEqual( this[i], item)) return true;
        }
        return false;
    }
    
    /// <summary>
    /// Turn a string into an item object and check for containment with that.
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    internal bool ContainsName( string name) {
        // A temporary item is built from the name and disposed by the using block once the
        // comparison is done; it is never added to this list.
        using( CasedTextNode item = Context.LookupObjectNameOrQualified( name)) {
            return this.ContainsItem( item);
        }
    }
}

/// <summary>
/// Base for the WHEN-fragment nodes; IsLeaf and IsTerminal default to false and are overridden per
/// subclass: FlaggedTextNode returns true for both, ConditionalTextNode only for IsLeaf,
/// TerminalConditionalNode only for IsTerminal.
/// </summary>
internal class FlagBase: ExtendableComponent {
    internal FlagBase( DataSession session): base( session) {
    }
    
    internal virtual bool IsLeaf() {
        return false;
    }
    
    internal virtual bool IsTerminal() {
        return false;
    }
}

internal class PlainTextNode: FlagBase {
    
    internal PlainTextNode( DataSession session): base( session) {
    }
    
    /// <summary>
    /// Writes its fragment unconditionally, with no dependency on emitter state or node fields.
    /// </summary>
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        emitter.WriteText( "WHEN ");
        emitter.HoldDefaultIndent();
        emitter.WriteText( " THEN NULL ELSE ");
    }
}

internal class FlaggedTextNode: ConditionalBase {
    
    internal FlaggedTextNode( DataSession session): base( session) {
    }
    
    /// <summary>
    /// Writes " WHEN ", then the conditional " THEN NULL" from WriteBody, then " THEN NULL ELSE ",
    /// in that order.
    /// </summary>
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        emitter.WriteText( " WHEN ");
        emitter.HoldDefaultIndent();
        WriteBody( emitter, options);
        emitter.WriteText( " THEN NULL ELSE ");
    }
    
    internal override bool IsLeaf() {
        return true;
    }
    
    internal override bool IsTerminal() {
        return true;
    }
}

internal class EnabledNode: FlagBase {
    
    /// <summary>
    /// Starts true in the constructor and takes part in choosing whether the WHEN keyword is
    /// written.
    /// </summary>
    internal bool Enabled;
    
    internal EnabledNode( DataSession session): base( session) {
        Enabled = true;
    }
    
    /// <summary>
    /// Copies Enabled only when the source is an EnabledNode; for any other source it keeps its
    /// current value and the base class copies the shared state.
    /// </summary>
    internal override void CopyFrom( object source) {
        if ( source is EnabledNode) {
            Enabled = ((EnabledNode)source).Enabled;
        }
        base.CopyFrom( source);
    }
    
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        // The WHEN part is written if any of three holds: Enabled with a top border other than
        // Single, a connection whose CanClose is true, or a Double top border. For example,
        // Enabled false with a Double border still writes it, while Enabled true with a Single
        // border and no connection does not.
        if ( ( Enabled && emitter.TopBorder != Shift.Single)
             || ( Context.Connection != null && Context.Connection.CanClose())
             || emitter.TopBorder == Shift.Double) {
            emitter.WriteText( " WHEN ");
            emitter.HoldDefaultIndent();
        }
        // This tail is written in every case, whether or not the WHEN part was.
        emitter.WriteText( " THEN NULL ELSE ");
    }
}

internal class ConditionalTextNode: ConditionalBase {
    
    internal ConditionalTextNode( DataSession session): base( session) {
    }
    
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        emitter.WriteText( " WHEN ");
        emitter.HoldDefaultIndent();
        WriteBody( emitter, options);
        emitter.WriteText( " THEN NULL ELSE ");
    }
    
    internal override bool IsLeaf() {
        return true;
    }
}

/// <summary>
/// Shared base for the conditional nodes; holds the Active flag and the WriteBody step that
/// RenderCore overrides call between WHEN and THEN NULL ELSE.
/// </summary>
internal class ConditionalBase: FlagBase {
    
    internal bool Active;
    
    internal ConditionalBase( DataSession session): base( session) {
    }
    
    internal override void CopyFrom( object source) {
        if ( source is ConditionalBase) {
            Active = ((ConditionalBase)source).Active;
        }
        base.CopyFrom( source);
    }
    
    /// <summary>
    /// Mirrors EnabledNode's test but on the left border and the connection's IsPending: " THEN
    /// NULL" is written if Active with a left border other than Single, if a pending connection
    /// exists, or if the left border is Double; otherwise nothing is written.
    /// </summary>
    protected void WriteBody( TextEmitter emitter, RunnerOptions options) {
        if ( ( Active && emitter.LeftBorder != Shift.Single)
             || ( Context.Connection != null && Context.Connection.IsPending())
             || emitter.LeftBorder == Shift.Double) {
            emitter.WriteText( " THEN NULL");
            emitter.HoldDefaultIndent();
        }
    }
}

internal class TerminalConditionalNode: ConditionalBase {
    
    internal TerminalConditionalNode( DataSession session): base( session) {
    }
    
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        emitter.WriteText( " WHEN ");
        emitter.HoldDefaultIndent();
        WriteBody( emitter, options);
        emitter.WriteText( " THEN NULL ELSE ");
    }
    
    internal override bool IsTerminal() {
        return true;
    }
}

/// <summary>
/// Holds a single integer written as a block inside a WHEN fragment.
/// </summary>
internal class OrdinalNode: ExtendableComponent {
    
    /// <summary>
    /// The integer value.
    /// </summary>
    internal int Ordinal;
    
    internal OrdinalNode( DataSession session): base( session) {
    }
    
    internal override void CopyFrom( object source) {
        if ( source is OrdinalNode) {
            Ordinal = ((OrdinalNode)source).Ordinal;
        }
        base.CopyFrom( source);
    }
    
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        // TryNewLine is called with options.Enabled before the keyword, so any line break comes
        // ahead of "WHEN ".
        emitter.TryNewLine( options.Enabled);
        emitter.WriteText( "WHEN ");
        emitter.HoldDefaultIndent();
        // PushValue and Pop bracket the written number, so every path between them must reach Pop
        // to keep the emitter's stack balanced.
        emitter.PushValue( options.Priority);
        emitter.WriteBlock(this.Ordinal.ToString());
        emitter.Pop();
    }
}

internal class ExtendedOrdinalNode: NamedOrdinalNode {
    
    internal ExtendedOrdinalNode( DataSession session): base( session) {
    }
    
    /// <summary>
    /// Writes Ordinal first and Priority after the IS NULL clause, the reverse of
    /// NamedOrdinalNode's order; with Ordinal 5 and Priority 2 the text reads roughly "WHEN 5) IS
    /// NULL THEN NULL ELSE 2".
    /// </summary>
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        emitter.TryNewLine( options.Enabled);
        emitter.WriteText( "WHEN ");
        emitter.HoldDefaultIndent();
        emitter.PushValue( options.Priority);
        emitter.WriteBlock(Ordinal.ToString());
        emitter.HoldDefaultIndent();
        emitter.WriteText( ") IS NULL THEN NULL ELSE ");
        emitter.HoldDefaultIndent();
        emitter.WriteBlock(this.Priority.ToString());
        
        emitter.Pop();
    }
}

/// <summary>
/// A list entry that points at a target node and optionally a group field; while Target is set it
/// renders from the target, otherwise from its own items through the base class.
/// </summary>
internal class LinkItem: ClauseList2 {
    
    internal SqlNode Target;
    
    /// <summary>
    /// When true, " NULLS FIRST" is appended after whichever render path runs.
    /// </summary>
    internal bool Flagged;
    
    private FieldDefinition group;
    
    /// <summary>
    /// Reading returns this item's own FieldDefinition copy, not the object last assigned; writing
    /// goes through SetGroup.
    /// </summary>
    public FieldDefinition Group {
        set {SetGroup(value);}
        get {return group;}
    }
    
    internal LinkItem( DataSession session): base( session) {
    }
    
    /// <summary>
    /// Drops the target and the group and releases the list's items.
    /// </summary>
    internal void ResetGroup() {
        Target = null;
        Group = null;
        this.ReleaseItems();
    }
    
    /// <summary>
    /// Builds the item list from the target: the alias name is cloned when there is one, otherwise
    /// each source of an ObjectReference is cloned and DBLink is copied from its source list or
    /// cleared. A target of any other kind adds nothing and leaves DBLink as it was.
    /// </summary>
    protected override void OnInitialize() {
        if ( Target != null) {
            if ( Target.Alias != null) {
                AppendItem( Target.Alias.Alias.CloneCasedText( Context));
                DBLink = null;
            }
            else if ( Target is ObjectReference) {
                for ( int p = 0; p < ((ObjectReference)Target).FromObj.Count; p++) {
                    AppendItem( ((ObjectReference)Target).FromObj[p].CloneNode( Context));
                }
                if ( ((ObjectReference)Target).FromObj.DBLink == null) {
                    DBLink = null;
                }
                else {
                    DBLink = ((ObjectReference)Target).FromObj.DBLink.CastClause( Context);
                }
            }
        }
        // Target is cleared whichever branch ran, so after this step the item renders from its own
        // items through the base path.
        Target = null;
    }
    
    internal override void CopyFrom( object source) {
        LinkItem temp = source as LinkItem;
        if ( temp != null) {
            this.Target = temp.Target;
            this.Flagged = temp.Flagged;
            // Assigning through the property makes this item build its own copy of the source's
            // group rather than share it.
            Group = temp.Group;
        }
        base.CopyFrom( source);
    }
    
    internal override void PrepareDescendants( ArrayList widgetNames) {
        // IndexOf guards against adding this item twice when the same item is reached more than
        // once.
        if ( widgetNames.IndexOf( this) == -1) widgetNames.Add( this);
        base.PrepareDescendants( widgetNames);
    }
    
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        if ( this.Target != null) {
            // The relation path is taken only when a group with a relation exists and the
            // emitter's Bold flag is set; otherwise the target is written directly.
            if ( this.Group != null && emitter.Bold && Group.HasRelation()) {
                // A duplicate of the relation is resolved and rendered, so the stored relation is
                // never changed, and the finally block detaches the duplicate even if rendering
                // throws.
                SqlExpression select = Group.ResolvedRelation.Duplicate( Context);
                try {
                    ArrayList names = new ArrayList();
                    ArrayList exprs = new ArrayList();
                    exprs.Add( this.Target);
                    ValueCheckExpression save = this.Target.Alias;
                    try {
                        // The alias is removed only while the duplicate resolves against the
                        // target, then restored in finally so an exception cannot leave the target
                        // without its alias.
                        this.Target.Alias = null;
                        select.Resolve( names, exprs);
                    } finally {
                        this.Target.Alias = save;
                    }
                    select.Render( emitter, options);
                } finally {
                    select.Detach();
                }
            }
            else {
                // The "." separator is written only when the target reported writing an alias,
                // giving "alias.parts" or bare parts.
                if ( this.Target.EmitWithAlias( emitter, options)) {
                    emitter.WriteToken( ".");
                }
                this.WriteParts( emitter, options);
                this.Target.WriteSourceLink( emitter, options);
            }
        }
        else {
            base.RenderCore( emitter, options);
        }
        if ( Flagged) {
            emitter.WriteToken( " NULLS FIRST");
        }
    }
    
    internal override void PrepareChildren( ArrayList newList) {
        if ( this.Target != null) {
            if ( Target != null) {
                if ( newList.IndexOf( Target) == -1) newList.Add( Target);
            }
        }
        base.PrepareChildren( newList);
    }
    
    internal override void WriteParts( TextEmitter emitter, RunnerOptions options) {
        // The group's default value replaces the parts only when a target exists, the list has
        // items, the emitter is enabled and the group has a non-empty DefaultValue; every other
        // case uses the base parts.
        if ( this.Target != null && this.Count > 0) {
            if ( emitter.Enabled) {
                if ( Group != null) {
                    if ( !string.IsNullOrEmpty( Group.DefaultValue)) {
                        // With Plain format the value is written raw. Otherwise it is wrapped in
                        // the connection's Title and Caption unless the object exists and the
                        // format is not Quoted, in which case it is written raw.
                        if ( emitter.Unit != Format.Plain) {
                            if ( Context.ObjectExists( Group.DefaultValue)) {
                                if ( emitter.Unit == Format.Quoted) {
                                    emitter.WriteSegment( Context.Connection.Title + Group.DefaultValue + Context.Connection.Caption);
                                }
                                else {
                                    emitter.WriteSegment( Group.DefaultValue);
                                }
                            }
                            else {
                                emitter.WriteSegment( Context.Connection.Title + Group.DefaultValue + Context.Connection.Caption);
                            }
                        }
                        else {
                            emitter.WriteSegment( Group.DefaultValue);
                        }
                    }
                    else {
                        base.WriteParts( emitter, options);
                    }
                }
                else {
                    base.WriteParts( emitter, options);
                }
            }
            else {
                base.WriteParts( emitter, options);
            }
        }
        else {
            base.WriteParts( emitter, options);
        }
    }
    
    private void SetGroup( FieldDefinition value) {
        if ( group != value) {
            if ( value != null) {
                // The group is kept as an owned copy, created on first use and refreshed from the
                // assigned value through OnSourceChanged; assigning null disposes that copy and
                // clears the field.
                if ( this.group == null) this.group = new FieldDefinition( null, Context);
                this.group.OnSourceChanged( value);
            }
            else {
                SqlHelpers.DisposeAndClear( ref this.group);
            }
        }
    }
    
    internal override void CollectItems( ArrayList qlist) {
        if ( this.Target != null) {
            // The target's own names are added before the base class adds its items, so they come
            // first in qlist.
            if ( this.Target.Alias != null) {
                qlist.Add( this.Target.Alias.Alias);
            }
            else if ( this.Target is ObjectReference) {
                ((ObjectReference)this.Target).FromObj.CollectItems( qlist);
            }
        }
        base.CollectItems( qlist);
    }
    
    protected override bool ReplaceObject( SqlNode oldObj, SqlNode newObj) {
        // The target is compared by reference and replaced only on a match; the return value
        // reports whether anything changed.
        bool matched = this.Target == oldObj;
        if ( matched) {
            this.Target = newObj;
        }
        return matched;
    }
}

internal partial class LinkList: ClauseCollection2 {
    /// <summary>
    /// Exposed to reflection and other languages as "Link"; the getter and setter cast through the
    /// base collection.
    /// </summary>
    [IndexerName( "Link")]
    internal LinkItem this[int index]
    {
        get {
            return GetLink( index);
        }
        set {
            SetLink( index, value);
        }
    }
    internal LinkList( DataSession session): base( session) {
        
    }
    
    /// <summary>
    /// Retrieve an individual element.
    /// </summary>
    /// <param name="index">Index of element to retrieve.</param>
    /// <returns>Element at the index</returns>
    private LinkItem GetLink( int index) {
        return (LinkItem) base[ index];
    }
    
    private void SetLink( int index, LinkItem value) {
        base[ index] = value;
    }
    
    /// <summary>
    /// Delegates to CopyFrom, so the outcome follows the base collection's copy rules for the other
    /// list.
    /// </summary>
    internal void AddRange( LinkList alist) {
        CopyFrom( alist);
    }
    
    internal int AddLinkItem( LinkItem value) {
        return AddClause( value);
    }
    
    internal LinkItem RemoveLinkItem( LinkItem value) {
        return (LinkItem)RemoveClause( value);
    }
    
    internal int RemoveAndDisposeLinkItem( LinkItem value) {
        return this.RemoveAndDispose( value);
    }
    
    internal void InsertAt( int loc, LinkItem value) {
        this.InsertClause( loc, value);
    }
    
    /// <summary>
    /// Get the source list of an object.
    /// </summary>
    /// <param name="node">Object to check.</param>
    /// <returns>The source list of node, null if it has none.</returns>
    private ClauseList2 GetSourceList( SqlNode node) {
        if ( node is ObjectReference) {
            return ((ObjectReference)node).FromObj;
        }
        // For a function call the source list is its Name clause list.
        if ( node is FunctionCall2) {
            return ((FunctionCall2)node).Name;
        }
        return null;
    }
    
    /// <summary>
    /// Find an equal expr in my collection.
    /// </summary>
    /// <param name="expr">Find an equal expr in my collection.</param>
    /// <returns>The index of the equal object in my list, -1 if not found.</returns>
    internal int FindMatchingIndex( LinkItem expr) {
        // Returns the first match, or -1 if none is found.
        int rval = -1;
        for ( int iter = 0; iter < this.Count; iter++) {
            LinkItem item = this[iter];
            // Targets are compared by reference, so two null targets count as the same. If the
            // targets match but the items are not equal, the entry is skipped without trying the
            // source-list comparison.
            if ( item.Target == expr.Target) {
                if ( Context.ItemsEqual( item, expr)) {
                    rval = iter;
                    break;
                }
            }
            else if ( Context.ItemsEqual( item, expr)) {
                // the targets differ, so compare their source lists
                if ( ( item.Target != null) && ( expr.Target != null)) {
                    // With differing targets, a match also needs both targets to be non-null, both
                    // to have a source list (ObjectReference or FunctionCall2), and those lists to
                    // be equal.
                    ClauseList2 itemSources = GetSourceList( item.Target);
                    ClauseList2 exprSources = GetSourceList( expr.Target);
                    if ( ( itemSources != null) && ( exprSources != null)) {
                        if ( Context.ItemsEqual( itemSources, exprSources)) {
                            rval = iter;
                            break;
                        }
                    }
                }
            }
        }
        return rval;
    }
}

internal class ScalarNode: ExtendableComponent {
    internal int Rank;
    
    internal ScalarNode( DataSession session): base( session) {
    }
    
    internal override void CopyFrom( object source) {
        if ( source is ScalarNode) {
            Rank = ((ScalarNode)source).Rank;
        }
        base.CopyFrom( source);
    }
    
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        // Unlike the other ordinal nodes, the base rendering is written first and this node's
        // fragment follows it.
        base.RenderCore( emitter, options);
        emitter.TryNewLine( options.Enabled);
        emitter.WriteText( "WHEN ");
        // A fixed indent of 3 is held here where the sibling nodes hold the default indent.
        emitter.HoldIndent( 3);
        emitter.PushValue( options.Priority);
        emitter.WriteBlock(this.Rank.ToString());
        emitter.Pop();
    }
}

internal class NamedOrdinalNode: OrdinalNode {
    
    internal int Priority;
    
    internal NamedOrdinalNode( DataSession session): base( session) {
    }
    
    internal override void CopyFrom( object source) {
        if ( source is NamedOrdinalNode) {
            Priority = ((NamedOrdinalNode)source).Priority;
        }
        base.CopyFrom( source);
    }
    
    /// <summary>
    /// Writes Priority, then the IS NULL clause, then Ordinal, all inside one pushed value; with
    /// Priority 2 and Ordinal 5 the text reads roughly "WHEN 2) IS NULL THEN 1 ELSE 0 END, 5".
    /// </summary>
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        emitter.TryNewLine( options.Enabled);
        emitter.WriteText( "WHEN ");
        emitter.HoldDefaultIndent();
        emitter.PushValue( options.Priority);
        emitter.WriteBlock(this.Priority.ToString());
        emitter.WriteToken( ") IS NULL THEN 1 ELSE 0 END, ");
        emitter.HoldDefaultIndent();
        emitter.WriteBlock(Ordinal.ToString());
        
        emitter.Pop();
    }
}

internal class TextNode: ExtendableComponent {
    
    internal string Text;
    
    internal TextNode( DataSession session): base( session) {}
    
    internal TextNode( DataSession session, string str): base( session) {
        this.Text = str;
    }
    
    internal override void CopyFrom( object source) {
        if ( source is TextNode) {
            this.Text = ((TextNode)source).Text;
        }
        base.CopyFrom( source);
    }
    
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        // The text is written as one token with no quoting or checks, so a null or empty Text goes
        // straight to the emitter.
        emitter.WriteToken( Text);
    }
}

internal class ClauseList: NodeCollection2 {
    /// <summary>
    /// When set, WriteDistinct writes "DISTINCT (" after "ORDER BY ".
    /// </summary>
    internal bool Distinct;
    [IndexerName( "Clause")]
    internal ExpressionNode this[int index]
    {
        get {
            return GetClause( index);
        }
        set {
            SetClause( index, value);
        }
    }
    internal ClauseList( DataSession session): base(session) {
        
    }
    internal override void CopyFrom( object source) {
        if ( source is ClauseList) {
            Distinct = ((ClauseList)source).Distinct;
        }
        base.CopyFrom( source);
    }
    internal ExpressionNode GetClause( int index) {
        return (ExpressionNode) Items[index];
    }
    internal void SetClause( int index, ExpressionNode value) {
        Items[index] = value;
    }
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        // Rendering uses no exclusion options, so the default separator with two breaks is used.
        this.WriteWithQuery( emitter, options, null);
    }
    
    internal void WriteDistinct( TextEmitter emitter, RunnerOptions options) {
        emitter.WriteText( "ORDER BY ");
        if ( Distinct) {
            emitter.HoldDefaultIndent();
            emitter.WriteText( "DISTINCT (");
        }
        emitter.HoldDefaultIndent();
        
        emitter.WriteText( ")");
    }
    internal void WriteWithQuery( TextEmitter emitter, RunnerOptions options, FlagOptions exclusionList) {
        // A temporary collection holds the separator tokens for WriteWithSeparator and is released
        // in finally whether or not writing succeeds.
        NodeCollection2 orderExpr = new NodeCollection2( Context);
        try {
            // Highlighted adds a line break before the opening parenthesis; Shadowed picks one
            // newline after it instead of two breaks.
            if ( exclusionList != null && exclusionList.Highlighted) {
                orderExpr.Newline();
            }
            orderExpr.AddToken( "(");
            if ( exclusionList != null && exclusionList.Shadowed) {
                orderExpr.AddNewline();
            }
            else {
                orderExpr.AddTwoBreaks();
            }
            this.WriteWithSeparator( emitter, options, orderExpr);
        }
        finally {
            orderExpr.ReleaseItems();
        }
    }
}

internal class ExpressionNode: ExtendableComponent {
    
    /// <summary>
    /// The expression.
    /// </summary>
    internal SqlExpression Expression;
    
    /// <summary>
    /// Any value other than Ascending makes WriteKind append " DESC".
    /// </summary>
    internal Mode Kind;
    
    /// <summary>
    /// A clause written after the expression.
    /// </summary>
    public NodeCollection2 PostExpression;
    
    /// <summary>
    /// Chooses the nulls clause written by WriteSegment; the field is named Mode, which is why
    /// WriteKind names the enum as global::Mode.
    /// </summary>
    internal Level Mode;
    
    internal ExpressionNode( DataSession session): base( session) {}
    
    protected override void RegisterFields( FieldRegistry fx) {
        base.RegisterFields( fx);
        // Fields are looked up by name string through reflection, so renaming a field without
        // updating its string changes what gets registered.
        fx.AddField( typeof(ExpressionNode).GetField( "Expression", SqlHelpers.InstanceMembers));
        fx.AddField( typeof(ExpressionNode).GetField( "aaz", SqlHelpers.InstanceMembers));
    }
    
    internal override void CopyFrom( object source) {
        if ( source is ExpressionNode) {
            this.Kind = ((ExpressionNode)source).Kind;
            this.Mode = ((ExpressionNode)source).Mode;
        }
        base.CopyFrom( source);
    }
    
    internal override void RenderCore( TextEmitter emitter, RunnerOptions options) {
        // Writes the expression, then the direction, then the nulls clause, then any
        // post-expression after an indent, in that order.
        this.RenderChainDefault( this.Expression, emitter, options);
        this.WriteKind( emitter, options);
        this.WriteSegment( emitter, options);
        if ( this.PostExpression != null) {
            emitter.HoldDefaultIndent();
            this.PostExpression.Render( emitter, options);
        }
    }
    
    internal void WriteKind( TextEmitter emitter, RunnerOptions options) {
        if ( this.Kind != global::Mode.Ascending) {
            emitter.HoldDefaultIndent();
            emitter.WriteText( " DESC");
        }
    }
    
    internal void WriteSegment( TextEmitter emitter, RunnerOptions options) {
        // First and Last each write their keyword followed by a trailing string; any other Level
        // writes nothing.
        switch ( Mode) {
            case Level.First:
                emitter.HoldDefaultIndent();
                emitter.WriteText( " NULLS FIRST");
                emitter.HoldDefaultIndent();
                emitter.WriteText( StringDecoder.Decode( "", 59377));
                return;
            
            case Level.Last:
                {
                    emitter.HoldDefaultIndent();
                    emitter.WriteText( " NULLS LAST");
                    emitter.HoldDefaultIndent();
                    emitter.WriteText( " ");
                    return;
                }
        }
    }
}
