/*
 * Turns a union group into a flat list of navigation-bar items: a button for each union subquery,
 * operator items between them, brackets around nested groups and a plus button at the end. Each
 * item builds its own context menu, offering only the actions that the item's position and the SQL
 * syntax provider allow. Items keep the query object they stand for, so a chosen action knows what
 * it acts on.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{

    internal class UnionNavBar
    {

        public List<UnionNavBarItemDto> Items;

        internal UnionNavBar()
        {
            Items = new List<UnionNavBarItemDto>();
        }

        public UnionNavBar(QueryBuilder queryBuilder)
        {
            Items = Build(queryBuilder.ActiveSubQuery);
        }

        /// <summary>
        /// Children are handled in order, and nested groups recurse. Each call, including the
        /// nested ones, ends with its own plus button, so [Q1, (Q2 UNION Q3)] gives Q1, operator,
        /// "(", Q2, operator, Q3, "+", ")", "+".
        /// </summary>
        public List<UnionNavBarItemDto> Build(UnionGroup q)
        {
            var list = new List<UnionNavBarItemDto>();
            for (var i = 0; i < q.Count; i++)
            {
                var u = q[i];
                // No operator comes before the first item of a list. Because each nested call
                // starts an empty list, the first member of a group gets no operator either.
                if (!string.IsNullOrEmpty(u.UnionOperatorFull) && list.Count > 0)
                    list.Add(new UnionOperator(u));

                if (u is UnionSubQuery)
                {
                    // The button is marked active only for the root query's active union subquery.
                    list.Add(new UnionButton(u, q.RootQuery.ActiveUnionSubquery == u));
                }
                else if (u is UnionGroup)
                {
                    list.Add(new LeftBracket(u));
                    list.AddRange(Build((UnionGroup)u));
                    list.Add(new RightBracket(u));
                }
            }

            list.Add(new PlusButton());
            return list;
        }

        /// <summary>
        /// Finds the first two positions of q in l: the first match is cleared for a moment so that
        /// IndexOf finds the next one, then it is put back. When q occurs only once, i2 is -1.
        /// </summary>
        internal void FindQueryBounds(ArrayList l, UnionGroup q, out int i1, out int i2)
        {
            i1 = l.IndexOf(q);
            l[i1] = null;
            i2 = l.IndexOf(q);
            //*Restore the remved items
            l[i1] = q;
        }

    }

    internal class UnionButton : UnionNavBarItemDto
    {
        public string CssClass = "Q";
        public string Text = "Q";
        public string ToolTip = "";

        public UnionButton(QueryBase item, bool active)
            : base(item)
        {

            // The active state is added as an extra CSS class, giving "Q active".
            if (active)
                CssClass += " active";

            Active = active;
            Action = new Action.UnionNavBar.Union.Click(item);
        }

        protected override ContextMenuDto GetContextMenu()
        {
            var menu = new ContextMenuDto();
            var q = Item as UnionSubQuery;
            if (q == null)
                return menu;

            // Moving left is offered when the parent group is itself nested, so the item can leave
            // the group, or when the item is not first in its group.
            if (q.ParentQuery != null)
            {
                if (q.ParentQuery.ParentQuery != null || q.ParentQuery.IndexOf(Item) > 0)
                    menu.AddItem(new Action.UnionNavBar.Union.MoveLeft(Item));
            }
            // Moving right mirrors this and is offered unless the item is last in a top-level
            // group.
            if (q.ParentQuery != null)
            {
                if (q.ParentQuery.ParentQuery != null || q.ParentQuery.IndexOf(Item) < (q.ParentQuery.Count - 1))
                    menu.AddItem(new Action.UnionNavBar.Union.MoveRight(Item));
            }
            // The separator is added only when a move item is above it.
            if (menu.Items.Count > 0)
                menu.AddItem(new Action.Separator());

            var provider = q.SQLContext.SyntaxProvider;
            if (provider != null)
            {
                // Union-related actions depend on provider support. The subquery variants of the
                // checks are used when the root query is itself a subquery.
                if (q.RootQuery.IsSubQuery ? provider.IsSupportSubQueryUnions() : provider.IsSupportUnions())
                {
                    menu.AddItem(new Action.UnionNavBar.Union.NewUnionSubQuery(Item));
                    menu.AddItem(new Action.UnionNavBar.Union.CopyToNewUnionSubQuery(Item));
                }
                if (q.RootQuery.IsSubQuery ? provider.IsSupportSubQueryBracketsInUnions() : provider.IsSupportBracketsInUnions())
                {
                    menu.AddItem(new Action.UnionNavBar.Union.EncloseWithBrackets(Item));
                }
            }

            // Remove is offered only while more than one plain union subquery exists, so the last
            // one always remains.
            if (q.RootQuery.PlainUnionSubQueries.Count > 1)
                menu.AddItem(new Action.UnionNavBar.Union.Remove(Item));
            return menu;
        }
    }

    internal abstract class Bracket : UnionNavBarItemDto
    {
        /// <summary>
        /// LeftBracket and RightBracket declare their own CssClass field, which hides this one.
        /// </summary>
        public string CssClass = "Q";
        public string ToolTip = "";

        public Bracket(QueryBase item)
            : base(item)
        {
        }
    }

    internal class LeftBracket : Bracket
    {
        public string CssClass = "left-bracket";
        public string Text = "(";

        public LeftBracket(QueryBase item)
            : base(item)
        {
        }

        protected override ContextMenuDto GetContextMenu()
        {
            var menu = new ContextMenuDto();
            var ug = Item as UnionGroup;
            // Moving the left bracket backward needs a sibling before the group, and moving it
            // forward needs the group to contain something.
            if (ug.ParentQuery.IndexOf(ug) > 0)
                menu.AddItem(new Action.UnionNavBar.Bracket.MoveLeftBackward(Item));
            if (ug.Count > 0)
                menu.AddItem(new Action.UnionNavBar.Bracket.MoveLeftForward(Item));
            if (menu.Items.Count > 0)
                menu.AddItem(new Action.Separator());
            // Remove is always offered, whatever the bracket's position.
            menu.AddItem(new Action.UnionNavBar.Bracket.Remove(Item));
            return menu;
        }
    }

    internal class PlusButton : UnionNavBarItemDto
    {
        public string CssClass = "plus-button";
        public string Text = "+";


        /// <summary>
        /// These actions are created with no item.
        /// </summary>
        protected override ContextMenuDto GetContextMenu()
        {
            var menu = new ContextMenuDto();
            menu.AddItem(new Action.UnionNavBar.Union.NewUnionSubQuery());
            menu.AddItem(new Action.UnionNavBar.Union.CopyToNewUnionSubQuery());
            return menu;
        }
    }

    internal class RightBracket : Bracket
    {
        public string CssClass = "right-bracket";
        public string Text = ")";

        public RightBracket(QueryBase item)
            : base(item)
        {
        }

        protected override ContextMenuDto GetContextMenu()
        {
            var menu = new ContextMenuDto();
            var ug = Item as UnionGroup;
            // Moving the right bracket backward needs a non-empty group, and moving it forward
            // needs a sibling after the group.
            if (ug.Count > 0)
                menu.AddItem(new Action.UnionNavBar.Bracket.MoveRightBackward(Item));
            if (ug.ParentQuery.IndexOf(ug) < ug.ParentQuery.Count - 1)
                menu.AddItem(new Action.UnionNavBar.Bracket.MoveRightForward(Item));

            if (menu.Items.Count > 0)
                menu.AddItem(new Action.Separator());
            menu.AddItem(new Action.UnionNavBar.Bracket.Remove(Item));
            return menu;
        }
    }

    internal class UnionOperator : UnionNavBarItemDto
    {

        public string CssClass = "union-operator";

        public UnionOperator(QueryBase item)
            : base(item)
        {
            // Turns the operator into a CSS class, so "UNION ALL" becomes "union-operator
            // union-all".
            if (!string.IsNullOrEmpty(item.UnionOperatorFull))
                CssClass = "union-operator " + item.UnionOperatorFull.Replace(" ", "-").ToLower();
            ToolTip = item.UnionOperatorFull;
        }

        protected override ContextMenuDto GetContextMenu()
        {
            var q = Item;
            var list = new List<string>();

            // Build creates operator items only for queries with a non-empty operator, so calling
            // ToUpper here has a value to work on.
            var unionOperator = q.UnionOperatorFull.ToUpper();
            q.QueryBuilder.SyntaxProvider.GetUnionOperatorList(list);

            var menu = new ContextMenuDto();
            for (var i = 0; i < list.Count; i++)
            {
                var action = new Action.UnionNavBar.Operator(Item, list[i]);
                // The provider's list is compared without regard to case, and the entry equal to
                // the current operator is shown checked.
                bool selectedOp = unionOperator == list[i].ToUpper();
                var subMenu = menu.AddItem(action);
                if (selectedOp) subMenu.Checked = true;
            }
            return menu;
        }
    }

}
