/*
 * Walks and filters lists of parse nodes against the token table of a ControlModel, with
 * subclasses supplying paired Apply and Read operations for each section. Reset must run before
 * navigating: it loads the chain from a node up to its root into path and sets cursor, level and
 * maxIndex to -1. After that, Next returns path entries root first and Advance steps level through
 * the table's tokens. The filter methods check the token after each node's level and drop nodes
 * whose token index or alias does not fit, releasing them as they go. PruneAndTrack filters the
 * same way while raising maxIndex, which Depth reports.
 */
using System;

abstract class NodeCursor {
    private DataSession source;
    protected ControlModel table;
    /// <summary>
    /// Highest Level among the nodes kept by PruneAndTrack, or -1 after Reset; Depth reports this
    /// value plus one.
    /// </summary>
    protected int maxIndex;
    protected bool isActive = true;
    protected bool isMarked = false;
    /// <summary>
    /// Token level reached by Advance; it is -1 after Reset, so the first Advance reads token 0.
    /// </summary>
    protected int level;
    protected Cell current;
    /// <summary>
    /// Index of the last path entry returned by Next; it is -1 after Reset, so Next starts at the
    /// root.
    /// </summary>
    protected int cursor;
    /// <summary>
    /// Ancestor chain from the root down to the node passed to Reset; the list is taken from
    /// SqlHelpers.ItemLists in the constructor and handed back in the finalizer.
    /// </summary>
    protected ItemList2 path;
    internal int rank;
    internal abstract void ApplyHeader (ItemList2 items);
    internal abstract DerivedNode ReadHeader ();
    internal abstract void ApplyBody (ItemList2 items);
    internal abstract TableReference ReadBody ();
    internal abstract void ApplyFooter (ItemList2 items);
    internal abstract SqlExpression ReadFooter ();
    internal abstract void ApplyBorder (ItemList2 items);
    internal abstract SqlNode2 ReadBorder ();
    internal abstract void ApplyMargin (ItemList2 items);
    internal abstract SqlExpression ReadMargin ();
    internal abstract void ApplyPadding (ItemList2 items);
    internal abstract SqlNode ReadPadding ();
    internal abstract void ApplyShadow (ItemList2 items);
    internal abstract CasedTextNode ReadShadow ();
    internal abstract void ApplyOutline (ItemList2 items);
    internal abstract BlockNode ReadOutline ();
    internal DataSession Source => source;
    internal int Depth => GetDepth ();
    [System.ComponentModel.DefaultValue (true)]
    internal bool IsActive {
        get {
            return isActive;
        }
        set {
            isActive = value;
        }
    }
    [System.ComponentModel.DefaultValue (false)]
    internal bool IsMarked {
        get {
            return isMarked;
        }
        set {
            isMarked = value;
        }
    }
    internal NodeCursor (ControlModel model, DataSession session) {
        table = model;
        source = session;
        path = SqlHelpers.ItemLists.CreateList ();
    }
    /// <summary>
    /// Returns the pooled path list to SqlHelpers.ItemLists when the cursor is finalized.
    /// </summary>
    ~ NodeCursor () {
        SqlHelpers.ItemLists.ResetList (path);
        path = null;
    }
    /// <summary>
    /// Keeps only nodes whose following token (at Level + 1) has an index listed in indexes, and
    /// reports whether any node is left. Iterating from the end lets RemoveAndRelease drop an item
    /// without shifting the items not yet visited. For example, with indexes {2, 5}, a node whose
    /// next token has index 3 is removed.
    /// </summary>
    protected bool RetainListed (ItemList2 items, int[] indexes) {
        for (int count = items.Count; count != 0; count--) {
            Node node = (Node) items[count - 1];
            Cell cell = table.GetToken (node.Level + 1);
            if ( Array.IndexOf (indexes, cell.Index) == -1)
                items.RemoveAndRelease (count - 1);
        }
        return items.Count > 0;
    }
    ///<summary>Removes the nodes from the list that are in a different position than the given ones</summary> 
    protected bool RetainOnly (ItemList2 items, int index) {
        for (int count = items.Count; count != 0; count--) {
            Node node = (Node) items[count - 1];
            Cell cell = table.GetToken (node.Level + 1);
            if (cell.Index != index)
                items.RemoveAndRelease (count - 1);
        }
        return items.Count > 0;
    }
    ///<summary>Removes the nodes from the list that are in any of the given positions</summary> 
    protected bool RemoveListed (ItemList2 items, int[] indexes) {
        for (int count = items.Count; count != 0; count--) {
            Node node = (Node) items[count - 1];
            Cell cell = table.GetToken (node.Level + 1);
            if ( Array.IndexOf (indexes, cell.Index) >= 0)
                items.RemoveAndRelease (count - 1);
        }
        return items.Count > 0;
    }
    /// <summary>
    /// Drops nodes whose following token has exactly this index, the opposite test to RetainOnly.
    /// </summary>
    protected bool RemoveMatching (ItemList2 items, int index) {
        for (int count = items.Count; count != 0; count--) {
            Node node = (Node) items[count - 1];
            Cell cell = table.GetToken (node.Level + 1);
            if (cell.Index == index)
                items.RemoveAndRelease (count - 1);
        }
        return items.Count > 0;
    }
    /// <summary>
    /// Compares the following token's Alias with the names, so nodes are removed by name rather
    /// than by index.
    /// </summary>
    protected bool RemoveNamed (ItemList2 items, string[] names) {
        for (int count = items.Count; count != 0; count--) {
            Node node = (Node) items[count - 1];
            Cell cell = table.GetToken (node.Level + 1);
            if ( Array.IndexOf (names, cell.Alias) >= 0)
                items.RemoveAndRelease (count - 1);
        }
        return items.Count > 0;
    }
    /// <summary>
    /// Same test as RemoveListed, but it looks two tokens past the node's level instead of one.
    /// </summary>
    protected bool RemoveListedTwoAhead (ItemList2 items, int[] indexes) {
        for (int count = items.Count; count != 0; count--) {
            Node node = (Node) items[count - 1];
            Cell cell = table.GetToken (node.Level + 2);
            if ( Array.IndexOf (indexes, cell.Index) >= 0)
                items.RemoveAndRelease (count - 1);
        }
        return items.Count > 0;
    }
    /// <summary>
    /// Replaces each node in place with a node built from it for the given mode. The old node's
    /// Leave is called before the new node's Enter. An empty list returns at once.
    /// </summary>
    internal void RebuildNodes (ItemList2 items, int mode) {
        if (items.Count == 0)
            return;
        var count = items.Count;
        for (int index = 0; index < count; index++) {
            Node oldNode = (Node) items[index];
            Node newNode = SqlHelpers.Nodes.CreateNode (oldNode, mode);
            oldNode.Leave ();
            newNode.Enter ();
            items[index] = newNode;
        }
    }
    /// <summary>
    /// Appends to items one node built from each entry of sources for the given mode; nodes already
    /// in items are left as they are.
    /// </summary>
    internal void RemoveCorresponding (ItemList2 items, ItemList2 sources, int mode) {
        if (sources.Count == 0)
            return;
        for (int index = 0; index < sources.Count; index++)
            items.AddItem (SqlHelpers.Nodes.CreateNode ((Node) sources[index], mode));
    }
    ///<summary>Moves to the next level of expression</summary> 
    internal void Advance () {
        // Reads the token at the new level, so after Reset the first call loads token 0 into
        // current.
        level++;
        current = table.GetToken (level);
    }
    private int GetDepth () {
        return maxIndex + 1;
    }
    ///<summary>Removes the nodes from the list that are not in the same position as the given position. Updates the internal pointer of the helper</summary> 
    internal void PruneAndTrack (ItemList2 items, int index) {
        if (items.Count == 0)
            return;
        // Walks backwards so that removals do not shift nodes not yet visited. Each node's Advance
        // result picks the token to test, and Advance is called on every node, including the ones
        // then removed.
        for (int position = items.Count - 1; position >= 0; position--) {
            Node node = (Node) items[position];
            Cell cell = table.GetToken (node.Advance ());
            if (cell.Index != index) {
                items.RemoveAndRelease (position);
                continue;
            }
            // Each kept node raises maxIndex to its Level. For example, starting from -1, kept
            // levels 2 and 4 leave maxIndex at 4 and Depth at 5.
            if (node.Level <= maxIndex)
                continue;
            maxIndex = node.Level;
        }
    }
    ///<summary>Resets the state of the helper</summary> 
    internal void Reset (Node node) {
        path.Clear ();
        // Inserting each ancestor at the front puts the root first and the given node last.
        for (Node ancestor = node; ancestor != null; ancestor = ancestor.Parent)
            path.InsertItem (0, ancestor);
        cursor = -1;
        current = null;
        level = -1;
        maxIndex = -1;
    }
    /// <summary>
    /// Joins each node's Position from the root down with no separator. A root at 1, its child at 2
    /// and a grandchild at 0 give "120".
    /// </summary>
    internal static String BuildPath (Node node) {
        var builder = new System.Text.StringBuilder ();
        for (; node != null; node = node.Parent)
            builder.Insert (0, node.Position.ToString ());
        return builder.ToString ();
    }
    /// <summary>
    /// Increments before reading, so the first call after Reset returns the root.
    /// </summary>
    internal Node Next () {
        cursor++;
        return (Node) path[cursor];
    }
    internal bool IsValid (int value) {
        return true;
    }
}
