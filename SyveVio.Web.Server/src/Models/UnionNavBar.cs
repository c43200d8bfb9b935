/*
 * Defines the actions of the union navigation bar, each as a type nested in Action so that
 * Action.GetKey can name it, for example "UnionNavBar-Bracket-Remove" or
 * "UnionNavBar-Union-Click". Most actions give a Caption taken from the session's localized
 * strings. They change the union tree in DoAction, which receives the query builder and the target
 * object and reports through the out Changes what must be refreshed. Bracket actions work on a
 * UnionGroup, Union actions on a UnionSubQuery, and Operator sets the union operator of any
 * QueryBase.
 */
using System;
using CyviNix.SyveVio.Web.Server.Handlers;
// ReSharper disable once CheckNamespace
namespace CyviNix.SyveVio.Web.Server.Models
{
    // declaration of UnionNavBar object and its inner classes

	public partial class Action {
        public class Separator : ActionDto
        {
            /// <summary>
            /// An empty key and a fixed row of dashes as the caption.
            /// </summary>
            public override string Key { get { return ""; } }
            public override string Caption {get { return "------";}}
        }

    public class UnionNavBar : ActionDto
    {
        public class Bracket : ActionDto
        {
            public class Click : ActionDto
            {
                public override string Key
                {
                    // Returns the fixed key "context-menu" instead of one built from the type's
                    // nesting.
                    get { return "context-menu"; }
                }
            }

            public class Remove : ActionDto
            {
                public Remove() { }
                public Remove(QueryBase item) : base(item)
                {
                }
                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.RemoveBrackets; }
                }

                /// <summary>
                /// o is cast with "as", so a target that is not a UnionGroup gives null and the
                /// first Count call throws. Inside the update bracket, the group's operator is
                /// copied to its first child and RemoveFromBegin is called with the last child. The
                /// finally makes sure EndUpdate still runs if either step throws. The group is
                /// disposed whether or not it had children.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    var item = o as UnionGroup;
                    if (item.Count > 0)
                    {
                        item.BeginUpdate();
                        try
                        {
                            item[0].UnionOperatorFull = item.UnionOperatorFull;
                            item.RemoveFromBegin(item[item.Count - 1]);
                        }
                        finally
                        {
                            item.EndUpdate();
                        }
                    }

                    item.Dispose();
                    changes = Changes.SQL;
                    return true;
                }

            }

            public class MoveLeftForward : ActionDto
            {
                public MoveLeftForward() { }
                public MoveLeftForward(QueryBase item) : base(item)
                {
                }
                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.MoveForward; }
                }

                /// <summary>
                /// Calls RemoveFromBegin with the first child, then asks the root query to realign
                /// the nav bar. The group is disposed once it holds no children. For example, a
                /// group with one child ends with Count 0 and is disposed.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    var item = o as UnionGroup;
                    if (item.Count > 0)
                    {
                        item.RemoveFromBegin(item[0]);
                        item.RootQuery.RequestAlignUnionNavbar();
                    }
                    if (item.Count == 0)
                        item.Dispose();

                    changes = Changes.SQL;
                    return true;
                }
            }
            public class MoveLeftBackward : ActionDto
            {
                public MoveLeftBackward() { }
                public MoveLeftBackward(QueryBase item) : base(item)
                {
                }
                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.MoveBackward; }
                }

                /// <summary>
                /// idx &gt; 0 means the group is not the first entry of its parent, and the sibling
                /// just before it is added to its start. At idx 0, or -1 when it is not found,
                /// nothing moves, but an empty group is still disposed.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    var item = o as UnionGroup;
                    var idx = item.ParentQuery.IndexOf(item);
                    if (idx > 0)
                    {
                        item.AddToBegin(item.ParentQuery[idx - 1]);
                        item.RootQuery.RequestAlignUnionNavbar();
                    }
                    if (item.Count == 0)
                        item.Dispose();

                    changes = Changes.SQL;
                    return true;
                }
            }

            public class MoveRightForward : ActionDto
            {
                public MoveRightForward() { }
                public MoveRightForward(QueryBase item) : base(item)
                {
                }
                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.MoveForward; }
                }

                /// <summary>
                /// Adds the next sibling to the group's end only when one exists. In a parent with
                /// 3 entries, a group at idx 2 gives 2 &lt; 2, which is false, so nothing moves.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    var item = o as UnionGroup;
                    var idx = item.ParentQuery.IndexOf(item);
                    if (idx < item.ParentQuery.Count - 1)
                    {
                        item.AddToEnd(item.ParentQuery[idx + 1]);
                        item.RootQuery.RequestAlignUnionNavbar();
                    }
                    if (item.Count == 0)
                        item.Dispose();

                    changes = Changes.SQL;
                    return true;
                }
            }
            public class MoveRightBackward : ActionDto
            {
                public MoveRightBackward() { }
                public MoveRightBackward(QueryBase item) : base(item)
                {
                }
                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.MoveBackward; }
                }

                /// <summary>
                /// Calls RemoveFromEnd with the last child, which mirrors MoveLeftForward at the
                /// other end. An empty group is disposed.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    var item = o as UnionGroup;
                    if (item.Count > 0)
                    {
                        item.RemoveFromEnd(item[item.Count - 1]);
                        item.RootQuery.RequestAlignUnionNavbar();
                    }
                    if (item.Count == 0)
                        item.Dispose();

                    changes = Changes.SQL;
                    return true;
                }
            }

        }

        public class Operator : ActionDto
        {
            /// <summary>
            /// Data is the operator text itself, such as "UNION ALL", and it also serves as the
            /// caption.
            /// </summary>
            public override string Data { get; set; }
            public override string Caption
            {
                get { return Data; }
            }
            
            public override string Key
            {
                // With Data "UNION ALL" the key is base.Key + "_UNION-ALL". Because
                // Action.CreateInstance(string) cuts the key at "_", every such key creates an
                // Operator.
                get { return base.Key + (string.IsNullOrEmpty(Data) ? "" : "_" + Data.Replace(" ", "-")); }
            }

            public Operator() { }
            public Operator(object o, string data) : base(o)
            {
                Data = data;
            }

            /// <summary>
            /// Sets the operator only for a QueryBase target with non-empty Data. Otherwise changes
            /// stays Nothing. The method always returns null.
            /// </summary>
            public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
            {
                changes = Changes.Nothing;
                var item = o as QueryBase;
                if (item != null)
                {
                    if (!string.IsNullOrEmpty(Data))
                    {
                        item.UnionOperatorFull = Data;
                        changes |= Changes.SQL;
                    }
                }
                return null;
            }
        }

        public class Union : ActionDto
        {
            public class Click : ActionDto
            {
                public Click() { }
                public Click(object item) : base(item) { }

                /// <summary>
                /// A null o returns false with no changes. Otherwise the union part's root query
                /// becomes the active subquery first, because the next line sets
                /// ActiveUnionSubquery on that active subquery, and SubQuery is reported so the
                /// view switches.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    var item = o as UnionSubQuery;
                    if (o == null)
                    {
                        changes = Changes.Nothing;
                        return false;
                    }

                    queryBuilder.ActiveSubQuery = item.RootQuery;
                    queryBuilder.ActiveSubQuery.ActiveUnionSubquery = item;
                    changes = Changes.SubQuery;
                    return true;
                }
            }

            public class MoveLeft : ActionDto
            {
                public MoveLeft() { }
                public MoveLeft(QueryBase item) : base(item) { }
                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.MoveBackward; }
                }

                /// <summary>
                /// Passes the move on to the union subquery's MoveLeftEvent, with this action as
                /// sender and null event args.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    (o as UnionSubQuery).MoveLeftEvent(this, null);
                    changes = Changes.SQL;
                    return true;
                }
            }

            public class MoveRight : ActionDto
            {
                public MoveRight() { }
                public MoveRight(QueryBase item) : base(item) { }

                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.MoveForward; }
                }

                /// <summary>
                /// Passes the move on to the union subquery's MoveRightEvent, with this action as
                /// sender and null event args.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    (o as UnionSubQuery).MoveRightEvent(this, null);
                    changes = Changes.SQL;
                    return true;
                }
            }

            public class NewUnionSubQuery : ActionDto
            {
                public NewUnionSubQuery() { }
                public NewUnionSubQuery(QueryBase item) : base(item) { }

                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.NewUnionSubQuery; }
                }

                /// <summary>
                /// The new union part goes into the builder's root query, unless the target has a
                /// parent query. In that case the part is added to that parent, which is cast to
                /// SubQuery.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    changes = Changes.Nothing;

                    var subQuery = queryBuilder.Query.RootQuery;
                    if ((o as QueryBase)?.ParentQuery != null)
                        subQuery = (SubQuery) (o as QueryBase).ParentQuery;

                    subQuery.BeginUpdate();

                    try
                    {
                        // The new part is added and made active inside BeginUpdate and EndUpdate,
                        // so all changes are applied as one update.
                        var unionSubQuery = subQuery.Add();

                        queryBuilder.ActiveSubQuery = subQuery;
                        queryBuilder.ActiveSubQuery.ActiveUnionSubquery = unionSubQuery;
                    }
                    finally
                    {
                        subQuery.EndUpdate();
                    }

                    changes |= Changes.SQL;

                    return true;
                }
            }

            public class CopyToNewUnionSubQuery : ActionDto
            {
                public CopyToNewUnionSubQuery() { }
                public CopyToNewUnionSubQuery(QueryBase item) : base(item) { }

                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.CopyToNewUnionSubQuery; }
                }

                /// <summary>
                /// Copies a union part into a new sibling. If o is not a UnionSubQuery, the active
                /// union part of the active subquery is copied instead.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    changes = Changes.Nothing;
                    var unionSubQuery = o as UnionSubQuery;
                    if (unionSubQuery == null)
                        unionSubQuery = queryBuilder.ActiveSubQuery.ActiveUnionSubquery;

                    // The container is the source's parent. A SubQuery target with a parent
                    // overrides this, and the root query is the fallback when neither gives one.
                    var subQuery = unionSubQuery.ParentQuery;
                    if (o is SubQuery && (o as SubQuery).ParentQuery != null)
                        subQuery = (SubQuery) (o as SubQuery).ParentQuery;

                    if (subQuery == null)
                        subQuery = queryBuilder.Query.RootQuery;

                    subQuery.BeginUpdate();

                    try
                    {
                        var newUnionSubQuery = subQuery.Add();
                        // The source's resulting AST has its column prefixes restored. It is then
                        // fixed up against the aligned columns and database objects gathered from
                        // the source, before LoadFromAST fills the new part from it.
                        var ast = unionSubQuery.ResultQueryAST;
                        ast.RestoreColumnPrefixRecursive(true);

                        var sourceAlignedColumns = new System.Collections.ArrayList();
                        var allDBObjects = new System.Collections.ArrayList();
                        unionSubQuery.GatherPrepareAndFixupContext(sourceAlignedColumns, allDBObjects, false);
                        ast.PrepareAndFixupRecursive(sourceAlignedColumns, allDBObjects, true);

                        newUnionSubQuery.LoadFromAST(ast);
                        // The copy becomes the active union part of the source's root query.
                        unionSubQuery.RootQuery.ActiveUnionSubquery = newUnionSubQuery;
                    }
                    finally
                    {
                        subQuery.EndUpdate();
                    }

                    changes |= Changes.SQL;
                    return true;
                }
            }

            public class EncloseWithBrackets : ActionDto
            {
                public EncloseWithBrackets() { }
                public EncloseWithBrackets(QueryBase item) : base(item) { }

                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.EncloseWithBrackets; }
                }

                /// <summary>
                /// Wraps a union part in a new bracket group placed where the part stood. The group
                /// takes over the part's operator.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    changes = Changes.Nothing;
                    var item = o as UnionSubQuery;
                    item.BeginUpdate();

                    try
                    {
                        var newItem = item.ParentQuery.AddGroup();
                        // perform tricky manipulation, cause update query become broken if we just add UnionGroup in the end of list and then move other union-elements in brackets, ElementData can be lost :(
                        item.ParentQuery.Move(item.ParentQuery.IndexOf(newItem), item.ParentQuery.IndexOf(item));
                        // Setting ParentQuery moves the part into the new group.
                        item.ParentQuery = newItem;
                        newItem.UnionOperatorFull = item.UnionOperatorFull;
                    }
                    finally
                    {
                        item.EndUpdate();
                    }

                    changes |= Changes.SQL;
                    return true;
                }
            }

            public class Remove : ActionDto
            {
                public Remove() { }
                public Remove(QueryBase item) : base(item) { }
                public override string Caption
                {
                    get { return SessionStore.Current.Localizer.Strings.Remove; }
                }

                /// <summary>
                /// The parent is read before Dispose, because the part is detached from it
                /// afterwards. A group left with no children is disposed as well, so removing its
                /// last member removes the bracket too.
                /// </summary>
                public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
                {
                    changes = Changes.Nothing;
                    var item = o as UnionSubQuery;

                    var parent = item.ParentQuery;
                    item.Dispose();

                    if (parent.Count == 0)
                    {
                        parent.Dispose();
                    }

                    changes |= Changes.SQL;
                    return true;
                }
            }
        }
    }
}
}
