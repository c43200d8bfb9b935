/*
 * Captures the layout of nested data sources, union subqueries and subqueries under a control
 * owner as a QueryTreeNode tree and later restores it. BuildSnapshot records each data source's
 * bounds and name. ApplySnapshot pairs the owner's current children with snapshot nodes through
 * MatchNodes and recursively writes the saved bounds back onto matching data sources.
 * GetMatchScore recurses through MatchNodes, so scoring two subtrees compares their whole
 * structure.
 */
using System;
using System.Drawing;
using System.Collections;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class QueryTreeBuilder
{
    private static SubQueryKind GetKind(ControlOwner owner)
    {
        if (owner is DataSource)
        {
            return SubQueryKind.DataSource;
        }
        if (owner is UnionSubQuery)
        {
            return SubQueryKind.UnionSubQuery;
        }
        return SubQueryKind.SubQuery;
    }

    /// <summary>
    /// Owners that are none of the three kinds are looked through, so their qualifying descendants
    /// count as direct children of owner.
    /// </summary>
    private static void CollectChildren(ControlOwner owner, ArrayList children)
    {
        for (int i = 0; i < owner.Children.Count; i++)
        {
            ControlOwner child = owner.Children[i];
            if (child is DataSource || child is UnionSubQuery || child is SubQuery)
            {
                children.Add(child);
            }
            else
            {
                QueryTreeBuilder.CollectChildren(child, children);
            }
        }
    }

    /// <summary>
    /// The score is -1000 for a kind mismatch. Otherwise it is -1 for a differing data-source name
    /// (compared case-insensitively), minus the node's child count, plus how many of those children
    /// the owner's children match. It never exceeds 0, and 0 means the names agree and every saved
    /// child found a partner. Example: T1 against a node named t1 with 2 children, one matched,
    /// scores 0 - 2 + 1 = -1.
    /// </summary>
    private static int GetMatchScore(ControlOwner owner, QueryTreeNode node)
    {
        SubQueryKind kind = QueryTreeBuilder.GetKind(owner);
        if (kind == node.Kind)
        {
            int score = 0;
            if (node.Kind == SubQueryKind.DataSource && String.Compare(((DataSource)owner).NameInQuery, node.Name, StringComparison.OrdinalIgnoreCase) != 0)
            {
                score = -1;
            }
            score -= node.Items.Count;
            ArrayList children = new ArrayList();
            QueryTreeBuilder.CollectChildren(owner, children);
            if (children.Count > 0)
            {
                NullPaddedList matchedChildren = QueryTreeBuilder.MatchNodes(children, node.Items);
                matchedChildren.RemoveNulls();
                score += matchedChildren.Count;
            }
            return score;
        }
        return -1000;
    }

    /// <summary>
    /// Returns a list as long as owners whose entry i is the node paired with owners[i], or null,
    /// and each node is used at most once. Pass one accepts a perfect score at the same position,
    /// pass two a perfect score anywhere, and pass three the best-scoring remaining node of the
    /// same kind.
    /// </summary>
    private static NullPaddedList MatchNodes(ArrayList owners, ArrayList nodes)
    {
        NullPaddedList matched = new NullPaddedList();
        // Padding with nulls lets callers index the result by child position even where nothing
        // matches.
        matched.Count = owners.Count;
        NullPaddedList remaining = new NullPaddedList(nodes);
        for (int i = 0; i < owners.Count; i++)
        {
            // remaining is not compacted during this loop, so index i still refers to the node at
            // the owner's own position.
            if (i < remaining.Count && QueryTreeBuilder.GetMatchScore((ControlOwner)owners[i], (QueryTreeNode)remaining[i]) == 0)
            {
                matched[i] = remaining[i];
                remaining[i] = null;
            }
        }
        remaining.RemoveNulls();
        if (remaining.Count > 0)
        {
            for (int i = 0; i < matched.Count; i++)
            {
                if (matched[i] == null)
                {
                    for (int j = 0; j < remaining.Count; j++)
                    {
                        // Nodes taken in this pass are nulled rather than removed, hence the null
                        // check.
                        if (remaining[j] != null && QueryTreeBuilder.GetMatchScore((ControlOwner)owners[i], (QueryTreeNode)remaining[j]) == 0)
                        {
                            matched[i] = remaining[j];
                            remaining[j] = null;
                            break;
                        }
                    }
                }
            }
        }
        remaining.RemoveNulls();
        if (remaining.Count <= 0)
        {
            return matched;
        }
        for (int i = 0; i < matched.Count; i++)
        {
            if (matched[i] != null)
            {
                continue;
            }
            int bestIndex = 0;
            int bestScore = QueryTreeBuilder.GetMatchScore((ControlOwner)owners[i], (QueryTreeNode)remaining[0]);
            for (int j = 1; j < remaining.Count; j++)
            {
                int score = QueryTreeBuilder.GetMatchScore((ControlOwner)owners[i], (QueryTreeNode)remaining[j]);
                if (score > bestScore)
                {
                    bestScore = score;
                    bestIndex = j;
                }
            }
            // Every remaining node has a different kind, so this owner stays unmatched.
            if (bestScore <= -1000)
            {
                continue;
            }
            matched[i] = remaining[bestIndex];
            remaining[bestIndex] = null;
            // Compacting here keeps remaining[0] valid as the first candidate for the next owner.
            remaining.RemoveNulls();
            if (remaining.Count == 0)
            {
                break;
            }
        }
        return matched;
    }

    public static QueryTreeNode BuildSnapshot(ControlOwner owner)
    {
        var node = new QueryTreeNode(QueryTreeBuilder.GetKind(owner));
        // Only data sources carry bounds and a name; other kinds keep zero bounds and a null Name.
        switch (node.Kind)
        {
            case SubQueryKind.DataSource:
                var dataSource = (DataSource)owner;
                node.Left = dataSource.Left;
                node.Top = dataSource.Top;
                node.Width = dataSource.Width;
                node.Height = dataSource.Height;
                node.Name = dataSource.NameInQuery;
                break;
        }
        var children = new ArrayList();
        CollectChildren(owner, children);
        foreach (var child in children)
        {
            var childNode = BuildSnapshot((ControlOwner)child);
            if (childNode != null)
            {
                node.Items.Add(childNode);
            }
        }
        return node;
    }

    public static void ApplySnapshot(ControlOwner owner, QueryTreeNode node)
    {
        if (owner is DataSource)
        {
            // Bounds are written only when both the live owner and the saved node are data
            // sources.
            switch (node.Kind)
            {
                case SubQueryKind.DataSource:
                ((DataSource)owner).Bounds = new Rectangle(node.Left, node.Top, node.Width, node.Height);
                break;
            }
        }
        var children = new ArrayList();
        CollectChildren(owner, children);
        // Children without a matching node keep their current layout, and saved nodes left
        // unmatched are ignored.
        var matched = MatchNodes(children, node.Items);
        int i;
        for (i = 0; i < children.Count; i++)
        {
            if (matched[i] != null)
            {
                ApplySnapshot((ControlOwner)children[i], (QueryTreeNode)matched[i]);
            }
        }
    }
}
}
