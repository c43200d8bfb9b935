/*
 * Arranges the data sources and links of a DataSourceGroup into a join sequence and assigns each
 * source its join kind. The public DataSources and Links lists are the shared working state.
 * RemoveDataSourceAndLinks moves one source, and every link and source connected to it, from the
 * caller's lists into these fields. SortDataSources reorders them. BuildJoins then repeatedly
 * picks a source whose links agree with the sources already joined, uses ResolveJoinKindType to
 * derive and consume those links, and adds the sources back to the group. ReassignGroupMembers and
 * MergeGroup move sources and links between a nested group and its parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class JoinTreeBuilder
{
    /// <summary>
    /// Working set of sources to be joined; BuildJoins removes entries until the list is empty.
    /// </summary>
    public IList<DataSourceBase> DataSources = new List<DataSourceBase>();
    /// <summary>
    /// Links still to be consumed; ResolveJoinKindType removes each link it uses, so a link decides
    /// at most one join kind.
    /// </summary>
    public IList<Link> Links = new List<Link>();

    /// <summary>
    /// Collects the connected component of dataSource: the source itself, each remaining link that
    /// relates to it or whose left source is already collected, and, through recursion, every
    /// source those links relate to.
    /// </summary>
    public void RemoveDataSourceAndLinks(DataSourceBase dataSource, IList<DataSourceBase> remainingSources, IList<Link> remainingLinks)
    {
        // The source is taken out of the caller's list and added to DataSources at most once, so a
        // recursive call for an already collected source does not duplicate it.
        remainingSources.Remove(dataSource);
        if (DataSources.IndexOf(dataSource) == -1)
        {
            DataSources.Add(dataSource);
        }

        int index = remainingLinks.Count - 1;
        while (index >= 0)
        {
            Link link = remainingLinks[index];
            // When only one uncollected source is left and links remain, every remaining link is
            // taken whatever it relates to.
            if ((remainingSources.Count == 1 && remainingLinks.Count > 0)
                || link.RelatedSources.IndexOf(dataSource) != -1
                || DataSources.IndexOf(link.LeftDatasource) != -1)
            {
                remainingLinks.RemoveAt(index);
                Links.Add(link);
                for (int i = 0; i < link.RelatedSources.Count; i++)
                {
                    DataSourceBase related = (DataSourceBase)link.RelatedSources[i];
                    if (DataSources.IndexOf(related) == -1)
                    {
                        // The recursive call can remove further links from remainingLinks, so the
                        // index may now point past the end of the list.
                        RemoveDataSourceAndLinks(related, remainingSources, remainingLinks);
                    }
                }
            }

            // Example: at index 4 of 5 links, taking that link leaves 4, so index becomes 3; if
            // the recursion also removed two more links, Count is 2 and index becomes 1, and that
            // clamped element is examined next. The loop ends when index reaches -1.
            if (index >= remainingLinks.Count)
                index = remainingLinks.Count - 1;
            else
                index--;
        }
    }

    /// <summary>
    /// Walks order and moves each entry found in DataSources to the next free position, counting up
    /// from 0, by calling Helpers.IListExchange with that position and the found index. The last
    /// entry of order is never visited, and entries absent from DataSources are skipped without
    /// using up a position.
    /// </summary>
    public void SortDataSources(IList<DataSourceBase> order)
    {
        // With zero or one source there is nothing to reorder.
        if (DataSources.Count <= 1)
            return;

        int position = 0;
        for (int i = 0; i < order.Count - 1; i++)
        {
            int index = DataSources.IndexOf(order[i]);
            if (index == -1)
                continue;

            if (index != position)
                Helpers.IListExchange<DataSourceBase>(DataSources, position, index);

            position++;
        }
    }

    /// <summary>
    /// Empties DataSources into the joined list one source at a time and gives each source after
    /// the first a join kind. If the syntax provider forces binary ANSI joins, the joined sources
    /// are folded into nested subgroups so that no level holds more than two. Finally each entry in
    /// joined is added to the group in order.
    /// </summary>
    public void BuildJoins(DataSourceGroup group)
    {
        ArrayList joined = new ArrayList();
        ArrayList groupLinks = new ArrayList();
        DataSourceBase dataSource = null;

        while (DataSources.Count > 0)
        {
            int index = 0;
            // Picks the first remaining source that HasConsistentJoinKinds accepts against the
            // sources already joined.
            while (index < DataSources.Count && !HasConsistentJoinKinds(DataSources[index], joined))
                index++;

            Type joinKindType;
            if (index < DataSources.Count)
            {
                dataSource = DataSources[index];
                joinKindType = ResolveJoinKindType(dataSource, joined);
                DataSources.RemoveAt(index);
            }
            else
            {
                // If no source qualifies, the first remaining one is joined with CROSS when the
                // syntax supports it, or with no join kind otherwise.
                dataSource = DataSources[0];
                if (dataSource.SQLContext.SyntaxProvider.IsSupportCrossJoin())
                    joinKindType = typeof(SQLJoinKindCross);
                else
                    joinKindType = null;
                DataSources.RemoveAt(0);
            }

            joined.Add(dataSource);
            // The first source in the sequence starts the FROM list, so any join kind it had is
            // cleared.
            if (joined.Count == 1)
            {
                if (dataSource.JoinKind != null)
                    dataSource.ReplaceJoinKind(null);
            }
            else if (dataSource.JoinKind == null)
            {
                if (joinKindType != null)
                    dataSource.ReplaceJoinKind((SQLJoinKind)Activator.CreateInstance(joinKindType, new object[] { group.SQLContext }));
                else
                    dataSource.ReplaceJoinKind(null);
            }
            else if (dataSource.JoinKind.GetType() != joinKindType)
            {
                // When the type differs, a new instance is created with the group's SQLContext,
                // and the old join kind is copied into it with Assign. A join kind of the same
                // type is kept as it is.
                if (joinKindType != null)
                {
                    SQLJoinKind joinKind = (SQLJoinKind)Activator.CreateInstance(joinKindType, new object[] { group.SQLContext });
                    joinKind.Assign(dataSource.JoinKind);
                    dataSource.ReplaceJoinKind(joinKind);
                }
                else
                    dataSource.ReplaceJoinKind(null);
            }

            // Example for binary joins: joined [A, B, C] becomes [G, C], where the new subgroup G
            // holds A and B. The loop repeats until only two entries are left.
            if (joined.Count > 2 && group.SQLContext.SyntaxProvider.IsForceBinaryANSIJoins())
            {
                while (joined.Count > 2)
                {
                    DataSourceBase first = (DataSourceBase)joined[0];
                    DataSourceBase second = (DataSourceBase)joined[1];

                    DataSourceGroup subGroup = new DataSourceGroup(group.FromClause, group, group.QueryBuilder);
                    group.TryRemoveItem(subGroup);
                    subGroup.FromSource = new SQLFromGroup(group.SQLContext);
                    first.Group = subGroup;
                    second.Group = subGroup;
                    joined[0] = subGroup;
                    joined.RemoveAt(1);

                    // Links that relate only to second, or simple links joining exactly first and
                    // second, move into the subgroup. All other links have first and second
                    // replaced by the subgroup.
                    groupLinks.Clear();
                    for (int i = 0; i < group.LinkCount; i++)
                    {
                        Link link = group.Links[i];
                        if ((link.RelatedSources.Count == 1 && link.RelatedSources[0] == second)
                            || (link.Simple && link.RelatedSources.Count == 2
                                && link.RelatedSources.IndexOf(first) != -1
                                && link.RelatedSources.IndexOf(second) != -1))
                        {
                            groupLinks.Add(link);
                        }
                        else
                        {
                            link.ReplaceRelatedSource(first, subGroup);
                            link.ReplaceRelatedSource(second, subGroup);
                        }
                    }

                    for (int i = 0; i < groupLinks.Count; i++)
                    {
                        ((Link)groupLinks[i]).DataSourceGroup = subGroup;
                    }
                }
            }
        }

        // FreeResultAST runs on each source before it is re-added to the group, in the same order
        // as joined.
        for (int i = 0; i < joined.Count; i++)
        {
            ((DataSourceBase)joined[i]).FreeResultAST();
            group.AddItem2((DataSourceBase)joined[i]);
        }
    }

    /// <summary>
    /// With nothing joined yet, returns true only when no link is in scope for dataSource.
    /// Otherwise it needs at least one in-scope link, and every later in-scope FROM link that is
    /// not new must have the same side types as the first in-scope link that is not new. Those
    /// types are read from dataSource's side.
    /// </summary>
    public bool HasConsistentJoinKinds(DataSourceBase dataSource, IList joined)
    {
        bool result = joined.Count == 0;
        LinkSideType leftType = LinkSideType.Inner;
        LinkSideType rightType = LinkSideType.Inner;
        Link firstLink = null;

        for (int i = 0; i < Links.Count; i++)
        {
            Link link = Links[i];
            if (!IsLinkInScope(link, dataSource, joined))
                continue;

            if (joined.Count == 0)
                return false;

            result = true;
            if (link.IsNewLink)
                continue;

            if (firstLink == null)
            {
                firstLink = link;
                // Orients the reference types from dataSource's side. For example, if another
                // source owns the first link with Left=Outer and Right=Inner, then leftType
                // becomes Inner and rightType becomes Outer.
                if (firstLink.DatasourceOwner == dataSource
                    || (firstLink.Simple && dataSource.ContainsDatasource(firstLink.RightDatasource, true)))
                {
                    leftType = firstLink.LeftType;
                    rightType = firstLink.RightType;
                }
                else
                {
                    rightType = firstLink.LeftType;
                    leftType = firstLink.RightType;
                }
                continue;
            }

            // Links that are not placed in FROM are not compared against the first link.
            if (link.Place != LinkPlace.From)
                continue;

            bool sameKind;
            if (link.DatasourceOwner == dataSource)
                sameKind = link.LeftType == leftType && link.RightType == rightType;
            else
                sameKind = link.LeftType == rightType && link.RightType == leftType;

            if (!sameKind)
                return false;
        }

        return result;
    }

    /// <summary>
    /// A link is in scope when it touches dataSource (as its left source, as the right source of a
    /// simple link, or as the owner of a non-simple link) and the list built from its
    /// RelatedSources by a Union and then a Subtract of joined holds only dataSource.
    /// </summary>
    public bool IsLinkInScope(Link link, DataSourceBase dataSource, IList joined)
    {
        bool touches = (link.Simple && dataSource.ContainsDatasource(link.RightDatasource, true))
            || dataSource.ContainsDatasource(link.LeftDatasource, true)
            || (!link.Simple && link.DatasourceOwner == dataSource);
        if (!touches)
            return false;

        ArrayList sources = new ArrayList();
        Helpers.MergeLists(sources, link.RelatedSources, Helpers.ListMergeMode.Union, null);
        Helpers.MergeLists(sources, joined, Helpers.ListMergeMode.Subtract, null);

        return sources.Count == 1 && sources[0] == dataSource;
    }

    /// <summary>
    /// Consumes every in-scope link and maps its side types to a join kind type: Inner/Inner gives
    /// INNER, Inner/other gives RIGHT, other/Inner gives LEFT, and any other pair gives FULL. With
    /// no in-scope link, the result is CROSS if the syntax supports it, or null.
    /// </summary>
    public Type ResolveJoinKindType(DataSourceBase dataSource, IList joined)
    {
        LinkSideType leftType = LinkSideType.Inner;
        LinkSideType rightType = LinkSideType.Inner;
        bool found = false;

        // Walking backwards lets RemoveAt run without skipping entries. Because each match
        // overwrites the types, the in-scope link with the lowest index decides the result.
        for (int i = Links.Count - 1; i >= 0; i--)
        {
            Link link = Links[i];
            if (IsLinkInScope(link, dataSource, joined))
            {
                found = true;
                Links.RemoveAt(i);
                leftType = link.LeftType;
                rightType = link.RightType;
                // The types are read before SwapSides, so the swap only reorients the link for the
                // SQL emitted afterwards.
                if (link.Simple && link.DatasourceOwner != dataSource)
                {
                    link.SwapSides();
                }
            }
        }

        if (!found)
        {
            if (dataSource.QueryBuilder.SyntaxProvider.IsSupportCrossJoin())
                return typeof(SQLJoinKindCross);
            return null;
        }

        if (leftType == LinkSideType.Inner)
        {
            if (rightType == LinkSideType.Inner)
                return typeof(SQLJoinKindInner);
            return typeof(SQLJoinKindRight);
        }

        if (rightType == LinkSideType.Inner)
            return typeof(SQLJoinKindLeft);
        return typeof(SQLJoinKindFull);
    }

    /// <summary>
    /// Moves every source in DataSources from the nested group into its parent, directly after the
    /// nested group, and repoints the parent's links that referred to the nested group.
    /// </summary>
    public void ReassignGroupMembers(DataSourceGroup group)
    {
        DataSourceGroup innerGroup = group;
        DataSourceGroup parentGroup = group.Group;
        // The position is computed once. Because the loop inserts from the last source to the
        // first at that same index, the sources keep their order; for example, [X, Y] is inserted
        // as Y and then X, leaving X, Y.
        int position = parentGroup.IndexOf(innerGroup) + 1;

        for (int i = DataSources.Count - 1; i >= 0; i--)
        {
            DataSourceBase dataSource = DataSources[i];
            dataSource.Group = parentGroup;
            if (parentGroup.IndexOf(dataSource) != position)
            {
                parentGroup.TryRemoveItem(dataSource);
                parentGroup.InsertItem(position, dataSource);
            }

            for (int j = 0; j < parentGroup.LinkCount; j++)
            {
                Link link = parentGroup.Links[j];
                if (link.RelatedSources.IndexOf(innerGroup) != -1)
                {
                    // A link owned by the nested group becomes owned by the source currently being
                    // moved, and its related sources are then recalculated from its owner.
                    if (link.DatasourceOwner == innerGroup)
                        link.OwnerSource = dataSource;

                    link.UpdateRelatedSources(link.OwnerSource);
                }
            }
        }
    }

    /// <summary>
    /// Requires DataSources[0] to be a DataSourceGroup, since the cast throws otherwise. Its items
    /// and links are moved into group and recorded in DataSources and Links, replacing what was
    /// there.
    /// </summary>
    public void MergeGroup(DataSourceGroup group)
    {
        DataSourceGroup sourceGroup = (DataSourceGroup)DataSources[0];
        DataSources.Clear();

        using (new UpdateRegion(sourceGroup))
        {
            // Both loops always take element 0, so they finish only because setting Group or
            // DataSourceGroup takes the element out of sourceGroup.
            while (sourceGroup.Count > 0)
            {
                DataSourceBase dataSource = sourceGroup.Items[0];
                dataSource.Group = group;
                DataSources.Add(dataSource);
            }

            while (sourceGroup.LinkCount > 0)
            {
                Link link = sourceGroup.Links[0];
                link.DataSourceGroup = group;
                Links.Add(link);
            }
        }

        // The emptied source group is disposed once all of its items and links have been moved.
        sourceGroup.Dispose();
    }
}
}
