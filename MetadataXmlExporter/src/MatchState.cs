///<summary>
///  This class represents a scope
///</summary>
class MatchState {
    bool marked;
    ///<summary>The parent scope</summary> 
    internal MatchState parent;
    ///<summary>The node in a parse tree that is connected to the current scope</summary> 
    public TreeNode2 Scope;
    ///<summary>The position of the first element added in the current scope in the entries list</summary> 
    internal int blockMark;
    ///<summary>The position of the first element added in the current scope in the values list</summary> 
    internal int ruleMark;
    internal System.Collections.ArrayList entries;
    internal System.Collections.ArrayList values;
    internal System.Collections.ArrayList matches;
    /// <summary>
    /// A child scope shares its parent's entries and values lists, so a child rollback truncates
    /// the same lists the parent sees. Only a root scope creates new lists. Its matches stays null
    /// until CollectMatches runs.
    /// </summary>
    internal MatchState (MatchState parentState, TreeNode2 node) {
        parent = parentState;
        Scope = node;
        marked = false;
        if (parentState == null) {
            InitLists ();
            matches = null;
        } else {
            entries = parentState.entries;
            values = parentState.values;
        }
    }
    internal void InitLists () {
        entries = new System.Collections.ArrayList ();
        values = new System.Collections.ArrayList ();
    }
    /// <summary>
    /// Records the current list lengths. A later Rollback cuts both lists back to these lengths.
    /// </summary>
    internal void Mark () {
        marked = true;
        blockMark = entries.Count;
        ruleMark = values.Count;
    }
    /// <summary>
    /// Without a prior Mark this does nothing. Items added before Mark survive a rollback.
    /// </summary>
    internal void Rollback () {
        if (marked) {
            SqlHelpers.ResizeList (entries, blockMark, false);
            SqlHelpers.ResizeList (values, ruleMark, false);
        }
    }
    internal void AddEntry (Action entry) {
        entries.Add (entry);
    }
    internal void AddEntries (System.Collections.ArrayList list) {
        entries.AddRange (list);
    }
    internal void AddValue (SqlNode value) {
        values.Add (value);
    }
    internal void AddValues (System.Collections.ArrayList list) {
        values.AddRange (list);
    }
    ///<summary>Adds the items of a set to the values, descending into nested sets</summary>
    ///<param name="list">A reference to the items set</param>
    internal void CollectValues (ExpressionList3 list) {
        ExpressionList3 current = list;
        if (current != null) {
            for (int index = 0; index < list.Count; index++) {
                SqlNode item = list.Items[index];
                if (item is ExpressionList3)
                    CollectValues ((ExpressionList3) item);
                else
                    AddValue (item);
            }
        }
    }
    /// <summary>
    /// Replaces any earlier matches. Keeps only aliased items whose alias text is a CasedTextNode,
    /// and skips items with a missing alias at any level.
    /// </summary>
    internal void CollectMatches (NodeList2 list) {
        matches = new System.Collections.ArrayList ();
        for (int index = 0; index < list.Count; index++) {
            SqlNode2 item = list[index];
            AliasedExpression aliased = item as AliasedExpression;
            if (aliased == null)
                continue;
            AliasExpression alias = aliased.Alias;
            if (alias == null)
                continue;
            var name = alias.Alias;
            if (name == null)
                continue;
            if (name is CasedTextNode)
                matches.Add (item);
        }
    }
}
