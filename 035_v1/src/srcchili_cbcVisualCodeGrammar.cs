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
    
    internal ItemList( DataSession aseContext): base( aseContext, typeof(CasedTextNode)) {
    }
    
    private CasedTextNode GetEntry( int index) {
        return (CasedTextNode) Items[ index];
    }
    
    /// <summary>
    /// Turn this list into an XML fragment.
    /// </summary>
    /// <param name="owner">Used as the factory for the fragment.</param>
    /// <param name="rootTagName">the XML tag name to use as the root of the fragment</param>
    /// <param name="foldername">the folder name to place in each item's xml fragment</param>
    internal XmlElement BuildElement( XmlDocument owner, string rootTagName, string foldername) {
        XmlElement tagLib = owner.CreateElement( rootTagName);
        if ( this.Count < 1) return tagLib;
        
        for ( int i = 0; i < this.Count; i ++) {
            tagLib.AppendChild( this[i].CreateXmlElement( owner, foldername));
        }
        return tagLib;
    }
    
    /// <summary>
    /// Replace the items of this list with those read from the matching child elements.
    /// </summary>
    /// <param name="xml">Element containing the item elements</param>
    /// <param name="tagName">The name of the child elements to read</param>
    internal void ApplyToMatchingChildren( XmlElement xml, string tagName) {
        ClearItems();
        for ( int i = 0; i < xml.ChildNodes.Count; i++) {
            XmlElement kid = xml.ChildNodes[i] as XmlElement;
            if ( kid != null && kid.Name == tagName) {
                CasedTextNode newLagTag = CreateItem();
                newLagTag.ReadXmlElement( kid);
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
    /// <param name="lagTags">Text of the item to add</param>
    /// <returns>The new item added</returns>
    public CasedTextNode CreateNamedItem( string lagTags) {
        CasedTextNode item = CreateItem();
        item.AssignText( lagTags);
        return item;
    }
    
    internal CasedTextNode GetItemAt( int index) {
        return (CasedTextNode) InsertNewItem( index);
    }
    
    /// <summary>
    /// True if this list contains an item with an equal name.
    /// </summary>
    /// <param name="lagTag">The item to search for in this list.</param>
    /// <returns></returns>
    internal bool ContainsItem( CasedTextNode lagTag) {
        for ( int i = 0; i < this.Count; i++) {
            if ( Context.AreNamesEqual( this[i], lagTag)) return true;
        }
        return false;
    }
    
    /// <summary>
    /// Turn a string into an item object and check for containment with that.
    /// </summary>
    /// <param name="lagTag"></param>
    /// <returns></returns>
    internal bool ContainsName( string lagTag) {
        using( CasedTextNode lt = Context.LookupObjectNameOrQualified( lagTag)) {
            return this.ContainsItem( lt);
        }
    }
}

internal class FlagBase: ExtendableComponent {
    internal FlagBase( DataSession aseContext): base( aseContext) {
    }
    
    internal virtual bool IsLeaf() {
        return false;
    }
    
    internal virtual bool IsTerminal() {
        return false;
    }
}

internal class PlainTextNode: FlagBase {
    
    internal PlainTextNode( DataSession aseContext): base( aseContext) {
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        context.WriteText( "WHEN ");
        context.HoldDefaultIndent();
        context.WriteText( " THEN NULL ELSE ");
    }
}

internal class FlaggedTextNode: ConditionalBase {
    
    internal FlaggedTextNode( DataSession aseContext): base( aseContext) {
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        context.WriteText( " WHEN ");
        context.HoldDefaultIndent();
        WriteBody( context, e);
        context.WriteText( " THEN NULL ELSE ");
    }
    
    internal override bool IsLeaf() {
        return true;
    }
    
    internal override bool IsTerminal() {
        return true;
    }
}

internal class EnabledNode: FlagBase {
    
    internal bool Enabled;
    
    internal EnabledNode( DataSession aseContext): base( aseContext) {
        Enabled = true;
    }
    
    internal override void CopyFrom( object swapee) {
        if ( swapee is EnabledNode) {
            Enabled = ((EnabledNode)swapee).Enabled;
        }
        base.CopyFrom( swapee);
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        if ( ( Enabled && context.TopBorder != Shift.Single)
             || ( Context.Connection != null && Context.Connection.CanClose())
             || context.TopBorder == Shift.Double) {
            context.WriteText( " WHEN ");
            context.HoldDefaultIndent();
        }
        context.WriteText( " THEN NULL ELSE ");
    }
}

internal class ConditionalTextNode: ConditionalBase {
    
    internal ConditionalTextNode( DataSession aseContext): base( aseContext) {
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        context.WriteText( " WHEN ");
        context.HoldDefaultIndent();
        WriteBody( context, e);
        context.WriteText( " THEN NULL ELSE ");
    }
    
    internal override bool IsLeaf() {
        return true;
    }
}

internal class ConditionalBase: FlagBase {
    
    internal bool Active;
    
    internal ConditionalBase( DataSession aseContext): base( aseContext) {
    }
    
    internal override void CopyFrom( object swapee) {
        if ( swapee is ConditionalBase) {
            Active = ((ConditionalBase)swapee).Active;
        }
        base.CopyFrom( swapee);
    }
    
    protected void WriteBody( TextEmitter context, RunnerOptions e) {
        if ( ( Active && context.LeftBorder != Shift.Single)
             || ( Context.Connection != null && Context.Connection.IsPending())
             || context.LeftBorder == Shift.Double) {
            context.WriteText( " THEN NULL");
            context.HoldDefaultIndent();
        }
    }
}

internal class TerminalConditionalNode: ConditionalBase {
    
    internal TerminalConditionalNode( DataSession aseContext): base( aseContext) {
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        context.WriteText( " WHEN ");
        context.HoldDefaultIndent();
        WriteBody( context, e);
        context.WriteText( " THEN NULL ELSE ");
    }
    
    internal override bool IsTerminal() {
        return true;
    }
}

internal class OrdinalNode: ExtendableComponent {
    
    /// <summary>
    /// The integer value.
    /// </summary>
    internal int Ordinal;
    
    internal OrdinalNode( DataSession aseContext): base( aseContext) {
    }
    
    internal override void CopyFrom( object swapee) {
        if ( swapee is OrdinalNode) {
            Ordinal = ((OrdinalNode)swapee).Ordinal;
        }
        base.CopyFrom( swapee);
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        context.TryNewLine( e.Enabled);
        context.WriteText( "WHEN ");
        context.HoldDefaultIndent();
        context.PushValue( e.Priority);
        context.WriteBlock(this.Ordinal.ToString());
        context.Pop();
    }
}

internal class ExtendedOrdinalNode: NamedOrdinalNode {
    
    internal ExtendedOrdinalNode( DataSession aseContext): base( aseContext) {
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        context.TryNewLine( e.Enabled);
        context.WriteText( "WHEN ");
        context.HoldDefaultIndent();
        context.PushValue( e.Priority);
        context.WriteBlock(Ordinal.ToString());
        context.HoldDefaultIndent();
        context.WriteText( ") IS NULL THEN NULL ELSE ");
        context.HoldDefaultIndent();
        context.WriteBlock(this.Priority.ToString());
        
        context.Pop();
    }
}

internal class LinkItem: ClauseList2 {
    
    internal SqlNode Target;
    
    internal bool Flagged;
    
    private FieldDefinition group;
    
    public FieldDefinition Group {
        set {SetGroup(value);}
        get {return group;}
    }
    
    internal LinkItem( DataSession aseContext): base( aseContext) {
    }
    
    internal void ResetGroup() {
        Target = null;
        Group = null;
        this.ReleaseItems();
    }
    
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
        Target = null;
    }
    
    internal override void CopyFrom( object swapee) {
        LinkItem temp = swapee as LinkItem;
        if ( temp != null) {
            this.Target = temp.Target;
            this.Flagged = temp.Flagged;
            Group = temp.Group;
        }
        base.CopyFrom( swapee);
    }
    
    internal override void PrepareDescendants( ArrayList widgetNames) {
        if ( widgetNames.IndexOf( this) == -1) widgetNames.Add( this);
        base.PrepareDescendants( widgetNames);
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        if ( this.Target != null) {
            if ( this.Group != null && context.Bold && Group.HasRelation()) {
                SqlExpression select = Group.ResolvedRelation.Duplicate( Context);
                try {
                    ArrayList names = new ArrayList();
                    ArrayList exprs = new ArrayList();
                    exprs.Add( this.Target);
                    ValueCheckExpression save = this.Target.Alias;
                    try {
                        this.Target.Alias = null;
                        select.Resolve( names, exprs);
                    } finally {
                        this.Target.Alias = save;
                    }
                    select.Render( context, e);
                } finally {
                    select.Detach();
                }
            }
            else {
                if ( this.Target.EmitWithAlias( context, e)) {
                    context.WriteToken( ".");
                }
                this.WriteParts( context, e);
                this.Target.WriteSourceLink( context, e);
            }
        }
        else {
            base.RenderCore( context, e);
        }
        if ( Flagged) {
            context.WriteToken( " NULLS FIRST");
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
    
    internal override void WriteParts( TextEmitter context, RunnerOptions e) {
        if ( this.Target != null && this.Count > 0) {
            if ( context.Enabled) {
                if ( Group != null) {
                    if ( !string.IsNullOrEmpty( Group.DefaultValue)) {
                        if ( context.Unit != Format.Plain) {
                            if ( Context.ObjectExists( Group.DefaultValue)) {
                                if ( context.Unit == Format.Quoted) {
                                    context.WriteSegment( Context.Connection.Title + Group.DefaultValue + Context.Connection.Caption);
                                }
                                else {
                                    context.WriteSegment( Group.DefaultValue);
                                }
                            }
                            else {
                                context.WriteSegment( Context.Connection.Title + Group.DefaultValue + Context.Connection.Caption);
                            }
                        }
                        else {
                            context.WriteSegment( Group.DefaultValue);
                        }
                    }
                    else {
                        base.WriteParts( context, e);
                    }
                }
                else {
                    base.WriteParts( context, e);
                }
            }
            else {
                base.WriteParts( context, e);
            }
        }
        else {
            base.WriteParts( context, e);
        }
    }
    
    private void SetGroup( FieldDefinition value) {
        if ( group != value) {
            if ( value != null) {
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
        bool matched = (object)this.Target == (object)oldObj;
        if ( matched) {
            this.Target = newObj;
        }
        return matched;
    }
}

internal partial class LinkList: ClauseCollection2 {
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
    internal LinkList( DataSession aseContext): base( aseContext) {
        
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
    
    internal void AddRange( LinkList alist) {
        CopyFrom( alist);
    }
    
    internal int IndexOf2( LinkItem value) {
        return AddClause( value);
    }
    
    internal LinkItem FindItem( LinkItem value) {
        return (LinkItem)RemoveClause( value);
    }
    
    internal int Search( LinkItem value) {
        return this.RemoveAndDispose( value);
    }
    
    internal void InsertAt( int loc, LinkItem value) {
        this.InsertClause( loc, value);
    }
    
    /// <summary>
    /// Get the source list of an object.
    /// </summary>
    /// <param name="fo">Object to check.</param>
    /// <returns>The source list of fo, null if it has none.</returns>
    private ClauseList2 GetSourceList( SqlNode fo) {
        if ( fo is ObjectReference) {
            return ((ObjectReference)fo).FromObj;
        }
        if ( fo is FunctionCall2) {
            return ((FunctionCall2)fo).Name;
        }
        return null;
    }
    
    /// <summary>
    /// Find an equal expr in my collection.
    /// </summary>
    /// <param name="expr">Find an equal expr in my collection.</param>
    /// <returns>The index of the equal object in my list, -1 if not found.</returns>
    internal int FindMatchingIndex( LinkItem expr) {
        int rval = -1;
        for ( int iter = 0; iter < this.Count; iter++) {
            LinkItem item = this[iter];
            SqlNode qdbo = item.Target;
            SqlNode expr2  = expr.Target;
            if ( (object)qdbo == (object)expr2) {
                if ( Context.ItemsEqual( item, expr)) {
                    rval = iter;
                    break;
                }
            }
            else if ( Context.ItemsEqual( item, expr)) {
                // the targets differ, so compare their source lists
                if ( ( item.Target != null) && ( expr.Target != null)) {
                    ClauseList2 dblqdbo = GetSourceList( item.Target);
                    ClauseList2 dblqdbo2 = GetSourceList( expr.Target);
                    if ( ( dblqdbo != null) && ( dblqdbo2 != null)) {
                        if ( Context.ItemsEqual( dblqdbo, dblqdbo2)) {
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
    
    internal ScalarNode( DataSession aseContext): base( aseContext) {
    }
    
    internal override void CopyFrom( object swapee) {
        if ( swapee is ScalarNode) {
            Rank = ((ScalarNode)swapee).Rank;
        }
        base.CopyFrom( swapee);
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        base.RenderCore( context, e);
        context.TryNewLine( e.Enabled);
        context.WriteText( "WHEN ");
        context.HoldIndent( 3);
        context.PushValue( e.Priority);
        context.WriteBlock(this.Rank.ToString());
        context.Pop();
    }
}

internal class NamedOrdinalNode: OrdinalNode {
    
    internal int Priority;
    
    internal NamedOrdinalNode( DataSession aseContext): base( aseContext) {
    }
    
    internal override void CopyFrom( object swapee) {
        if ( swapee is NamedOrdinalNode) {
            Priority = ((NamedOrdinalNode)swapee).Priority;
        }
        base.CopyFrom( swapee);
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        context.TryNewLine( e.Enabled);
        context.WriteText( "WHEN ");
        context.HoldDefaultIndent();
        context.PushValue( e.Priority);
        context.WriteBlock(this.Priority.ToString());
        context.WriteToken( ") IS NULL THEN 1 ELSE 0 END, ");
        context.HoldDefaultIndent();
        context.WriteBlock(Ordinal.ToString());
        
        context.Pop();
    }
}

internal class TextNode: ExtendableComponent {
    
    internal string Text;
    
    internal TextNode( DataSession aseContext): base( aseContext) {}
    
    internal TextNode( DataSession aseContext, string str): base( aseContext) {
        this.Text = str;
    }
    
    internal override void CopyFrom( object swapee) {
        if ( swapee is TextNode) {
            this.Text = ((TextNode)swapee).Text;
        }
        base.CopyFrom( swapee);
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        context.WriteToken( Text);
    }
}

internal class ClauseList: NodeCollection2 {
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
    internal ClauseList( DataSession aseContext): base(aseContext) {
        
    }
    internal override void CopyFrom( object swapee) {
        if ( swapee is ClauseList) {
            Distinct = ((ClauseList)swapee).Distinct;
        }
        base.CopyFrom( swapee);
    }
    internal ExpressionNode GetClause( int index) {
        return (ExpressionNode) Items[index];
    }
    internal void SetClause( int index, ExpressionNode swapee) {
        Items[index] = swapee;
    }
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        this.WriteWithQuery( context, e, null);
    }
    
    internal void WriteDistinct( TextEmitter context, RunnerOptions e) {
        context.WriteText( "ORDER BY ");
        if ( Distinct) {
            context.HoldDefaultIndent();
            context.WriteText( "DISTINCT (");
        }
        context.HoldDefaultIndent();
        
        context.WriteText( ")");
    }
    internal void WriteWithQuery( TextEmitter context, RunnerOptions e, FlagOptions exclusionList) {
        NodeCollection2 orderExpr = new NodeCollection2( Context);
        try {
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
            this.WriteWithSeparator( context, e, orderExpr);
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
    
    internal Mode Kind;
    
    /// <summary>
    /// A clause written after the expression.
    /// </summary>
    public NodeCollection2 PostExpression;
    
    internal Level Mode;
    
    internal ExpressionNode( DataSession aseContext): base( aseContext) {}
    
    protected override void RegisterFields( FieldRegistry fx) {
        base.RegisterFields( fx);
        fx.AddField( typeof(ExpressionNode).GetField( "Expression", SqlHelpers.InstanceMembers));
        fx.AddField( typeof(ExpressionNode).GetField( "aaz", SqlHelpers.InstanceMembers));
    }
    
    internal override void CopyFrom( object swapee) {
        if ( swapee is ExpressionNode) {
            this.Kind = ((ExpressionNode)swapee).Kind;
            this.Mode = ((ExpressionNode)swapee).Mode;
        }
        base.CopyFrom( swapee);
    }
    
    internal override void RenderCore( TextEmitter context, RunnerOptions e) {
        this.RenderChainDefault( this.Expression, context, e);
        this.WriteKind( context, e);
        this.WriteSegment( context, e);
        if ( this.PostExpression != null) {
            context.HoldDefaultIndent();
            this.PostExpression.Render( context, e);
        }
    }
    
    internal void WriteKind( TextEmitter context, RunnerOptions e) {
        if ( this.Kind != global::Mode.Ascending) {
            context.HoldDefaultIndent();
            context.WriteText( " DESC");
        }
    }
    
    internal void WriteSegment( TextEmitter context, RunnerOptions e) {
        switch ( Mode) {
            case Level.First:
                context.HoldDefaultIndent();
                context.WriteText( " NULLS FIRST");
                context.HoldDefaultIndent();
                context.WriteText( StringDecoder.Decode( "", 59377));
                return;
            
            case Level.Last:
                {
                    context.HoldDefaultIndent();
                    context.WriteText( " NULLS LAST");
                    context.HoldDefaultIndent();
                    context.WriteText( " ");
                    return;
                }
        }
    }
}
