/*
 * Three WinForms labels for a union navigation bar: left and right bracket glyphs marking the
 * bounds of a union group, and an operator label between subqueries. OnDragOver on a bracket
 * decides whether a Move drop is allowed. OnDragDrop then reshapes the group tree by moving a
 * subquery or group edge into or out of the bracket's group. In each drop branch, a group left
 * with no items is disposed. Right-clicking a bracket, or any mouse-up on the operator, builds a
 * context menu from the query and passes it to QueryBuilder.ShowContextMenu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    [ToolboxItem(false)]
    public sealed class LeftBracket : Bracket
    {
        public LeftBracket(UnionGroup q) : base(q)
        {
            Image = Properties.Resources.left_bracket;
            ImageAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// A right-click shows the menu at the cursor, converted to client coordinates, and returns
        /// early, so base mouse-up handling runs only for other buttons.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    {
                        var menu = GetPopupMenu();
                        Query.QueryBuilder.ShowContextMenu(menu, this, Query, PointToClient(Control.MousePosition));
                        return;
                    }
            }

            base.OnMouseUp(e);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            // The effect starts as None, so any payload not matched below is refused.
            drgevent.Effect = DragDropEffects.None;
            if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
            {
                var bracket = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
                // A dragged left bracket is accepted if it is this one, or if it belongs to a
                // sibling group placed after this group in the same parent. For example, with
                // parent items [A, B], B's bracket may be dropped on A's (0 < 1) but not the
                // reverse.
                if (bracket == this || (bracket.Query.ParentQuery == Query.ParentQuery && Query.ParentQuery.Items.IndexOf(Query) < Query.ParentQuery.Items.IndexOf(bracket.Query)))
                    drgevent.Effect = DragDropEffects.Move;
            }
            else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
            {
                var bracket = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
                // A right bracket is accepted only when it closes the group that directly encloses
                // this one.
                if (bracket.Query == Query.ParentQuery)
                    drgevent.Effect = DragDropEffects.Move;
            }
            else if (drgevent.Data.GetDataPresent(MyDataFormats.UnionButton) || drgevent.Data.GetDataPresent(MyDataFormats.Query))
                drgevent.Effect = DragDropEffects.Move;

            base.OnDragOver(drgevent);
        }

        protected override ICustomContextMenu GetPopupMenu()
        {
            return Query.LeftBracketPopupMenu();
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(MyDataFormats.UnionButton) || drgevent.Data.GetDataPresent(MyDataFormats.Query))
            {
                var list = new ArrayList();
                // The subquery payload is read from the UnionButton format first, falling back to
                // the Query format.
                var data = (IUnionButton)drgevent.Data.GetData(MyDataFormats.UnionButton);

                if (data == null)
                    data = (IUnionButton)drgevent.Data.GetData(MyDataFormats.Query);

                var sqToMove = data.UnionSubQuery;
                // The source group is captured before reparenting, so it can be disposed if the
                // move leaves it empty.
                var sourceQueryGroup = sqToMove.ParentQuery;

                ((UnionNavBar)Parent).BuildList(list, Query.RootQuery);

                var curIndex = list.IndexOf(Query);
                var crbrIndex = list.IndexOf(sqToMove);
                // The two positions come from the flattened list that the nav bar built from the
                // root query. If this group comes first (say 2 < 5), the subquery is inserted
                // before the group. Otherwise it joins the group and is moved to index 0, just
                // inside the left bracket.
                if (curIndex < crbrIndex)
                    Query.InsertBefore(sqToMove);
                else
                {
                    sqToMove.ParentQuery = Query;
                    curIndex = Query.Items.IndexOf(sqToMove);
                    Helpers.IListMove<QueryBase>(Query.Items, curIndex, 0);

                    // Realignment is needed only when the group is attached to a root query with a
                    // page.
                    if (Query.RootQuery != null)
                        Query.RootQuery.QueryPage.UnionNavBar.ReAlign();
                }

                if (sourceQueryGroup.Count == 0)
                    sourceQueryGroup.Dispose();
            }
            else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
            {
                var lb = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
                var lbq = lb.Query;

                // Dropping a bracket on itself returns before base.OnDragDrop.
                if (lb == this)
                    return;

                // If the dragged bracket opens this group's parent, this group leaves that
                // parent's start. Otherwise the dragged group's start expands to take in this
                // group.
                if (lbq == Query.ParentQuery)
                    lbq.RemoveFromBegin(Query);
                else
                    lbq.AddToBegin(Query);

                if (lbq.Count == 0)
                    lbq.Dispose();
            }
            else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
            {
                var rb = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
                var queryCont = rb.Query;

                // The same choice applies to the right edge: shrink the enclosing group's end, or
                // extend the dragged group's end over this group.
                if (queryCont == Query.ParentQuery)
                    queryCont.RemoveFromEnd(Query);
                else
                    queryCont.AddToEnd(Query);

                if (queryCont.Count == 0)
                    queryCont.Dispose();
            }

            base.OnDragDrop(drgevent);
        }
    }

    [ToolboxItem(false)]
    public class RightBracket : Bracket
    {
        public RightBracket(UnionGroup q) : base(q)
        {
            Image = Properties.Resources.right_bracket;
            ImageAlign = ContentAlignment.MiddleCenter;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {

            switch (e.Button)
            {
                case MouseButtons.Right:
                    {
                        var menu = GetPopupMenu();
                        Query.QueryBuilder.ShowContextMenu(menu, this, Query, PointToClient(Control.MousePosition));
                        return;
                    }
            }

            base.OnMouseUp(e);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            drgevent.Effect = DragDropEffects.None;
            if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
            {
                var bracket = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
                // The sibling group owning the dragged right bracket must sit before this group in
                // the parent.
                if (bracket == this || (bracket.Query.ParentQuery == Query.ParentQuery && Query.ParentQuery.Items.IndexOf(Query) > Query.ParentQuery.Items.IndexOf(bracket.Query)))
                    drgevent.Effect = DragDropEffects.Move;
            }
            else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
            {
                var bracket = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
                if (bracket.Query == Query.ParentQuery)
                    drgevent.Effect = DragDropEffects.Move;
            }
            else if (drgevent.Data.GetDataPresent(MyDataFormats.UnionButton) || drgevent.Data.GetDataPresent(MyDataFormats.Query))
                drgevent.Effect = DragDropEffects.Move;

            base.OnDragOver(drgevent);
        }

        protected override ICustomContextMenu GetPopupMenu()
        {
            return Query.RightBracketPopupMenu();
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(MyDataFormats.UnionButton) || drgevent.Data.GetDataPresent(MyDataFormats.Query))
            {
                var list = new ArrayList();
                var data = (IUnionButton)drgevent.Data.GetData(MyDataFormats.UnionButton);

                if (data == null)
                    data = (IUnionButton)drgevent.Data.GetData(MyDataFormats.Query);

                var sqToMove = data.UnionSubQuery;
                var sourceQueryGroup = sqToMove.ParentQuery;

                ((UnionNavBar)Parent).BuildList(list, Query.RootQuery);

                int curIndex, crbrIndex;
                ((UnionNavBar)Parent).FindGroupIndexes(list, Query, out curIndex, out crbrIndex);
                // FindGroupIndexes yields crbrIndex, this group's position in the flattened list.
                // curIndex is then replaced with the dragged subquery's position.
                curIndex = list.IndexOf(sqToMove);
                // A subquery lying after the group joins it at the last slot, beside the right
                // bracket. One lying before it is inserted after the group.
                if (crbrIndex < curIndex)
                {
                    sqToMove.ParentQuery = Query;
                    curIndex = Query.Items.IndexOf(sqToMove);
                    Helpers.IListMove<QueryBase>(Query.Items, curIndex, Query.Items.Count - 1);

                    if (Query.RootQuery != null)
                        Query.RootQuery.QueryPage.UnionNavBar.ReAlign();
                }
                else
                    Query.InsertAfter(sqToMove);

                if (sourceQueryGroup.Count == 0)
                    sourceQueryGroup.Dispose();
            }
            else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
            {
                var lb = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
                var lbq = lb.Query;

                if (lbq == Query.ParentQuery)
                    lbq.RemoveFromBegin(Query);
                else
                    lb.Query.AddToBegin(Query);

                if (lbq.Count == 0)
                    lbq.Dispose();
            }
            else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
            {
                var rb = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
                var rbq = rb.Query;

                // Dropping this bracket on itself ends the handler without calling base.
                if (rb == this)
                    return;

                if (rbq == Query.ParentQuery)
                    rbq.RemoveFromEnd(Query);
                else
                    rbq.AddToEnd(Query);

                if (rbq.Count == 0)
                    rbq.Dispose();
            }

            base.OnDragDrop(drgevent);
        }
    }

    [ToolboxItem(false)]
    public sealed class UnionOperator : Label
    {
        /// <summary>
        /// The owner is cast to QueryBase, so any other owner type throws InvalidCastException
        /// here.
        /// </summary>
        readonly QueryBase _qb;
        string _operator;
        ToolTip _tooltip = new ToolTip();

        public string Operator
        {
            get { return _operator; }
            set
            {
                // A null or empty value is stored as an empty string. UpdateContent runs on every
                // set, even an unchanged one, whereas All refreshes only on change.
                if (_operator != value)
                {
                    if (!string.IsNullOrEmpty(value))
                        _operator = value;
                    else
                        _operator = "";
                }
                UpdateContent();
            }
        }

        bool _all;

        public bool All
        {
            get { return _all; }
            set
            {
                if (_all != value)
                {
                    _all = value;
                    UpdateContent();
                }
            }
        }

        public UnionOperator(ControlOwner owner)
        {
            // The fields are set before UpdateContent, because it lowercases _operator and would
            // fail on null.
            _operator = "";
            _all = false;
            _qb = (QueryBase)owner;

            AutoSize = false;
            // Size and minimum size are both fixed at 16×24, with AutoSize off, so the image alone
            // fills the label.
            Size = MinimumSize = new Size(16, 24);
            Margin = new Padding(0);
            Padding = new Padding(0);
            ImageAlign = ContentAlignment.MiddleCenter;

            UpdateContent();
        }

        protected override void Dispose(bool disposing)
        {
            // The tooltip is released through Helpers.Free before the base label is disposed.
            Helpers.Free(ref _tooltip);
            base.Dispose(disposing);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            // The operator label refuses every drop.
            drgevent.Effect = DragDropEffects.None;
            base.OnDragOver(drgevent);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Any mouse button opens the menu. e.X and e.Y are already client coordinates, so no
            // conversion is needed.
            var menu = GetPopupMenu();
            _qb.QueryBuilder.ShowContextMenu(menu, this, _qb, new Point(e.X, e.Y));

            base.OnMouseUp(e);
        }

        public void UpdateContent()
        {
            // The tooltip text is the lowercased operator, with " all" appended when All is set;
            // for example, "UNION" with All gives "union all".
            var op = _operator.ToLower();
            if (All)
                op = op + " all";

            _tooltip.SetToolTip(this, op);

            // The image is taken from the syntax provider for the subquery expression's simple
            // union operator, not from _operator. It is null when no syntax provider is set.
            Image image = _qb.QueryBuilder.SyntaxProvider != null ? _qb.QueryBuilder.SyntaxProvider.GetOperatorImage(_qb.SubQueryExpression.GetSimpleUnionOperator(_qb.SQLContext.SQLBuilderExpression)) : null;
            Image = image;
        }

        public ICustomContextMenu GetPopupMenu()
        {
            var operators = new List<string>();
            // The current operator is uppercased so the check mark can be set by a
            // case-insensitive match.
            var op = _qb.SubQueryExpression.GetSimpleUnionOperator(_qb.SQLContext.SQLBuilderExpression).ToUpper();

            var menu = ControlFactory.GetCustomContextMenu();
            _qb.QueryBuilder.SyntaxProvider.GetUnionOperatorList(operators);
            // Each operator from the syntax provider becomes an item whose clicks go to
            // _qb.OnMenuItemClicked; only the matching one is checked.
            for (var j = 0; j < operators.Count; j++)
                menu.AddItem(operators[j], _qb.OnMenuItemClicked, op == operators[j].ToUpper(), true, null, null);

            return menu;
        }
    }
}
