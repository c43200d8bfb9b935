/*
 * Union operator control placed between the queries of a union, shown as an image with a tooltip.
 * Operator and All hold the displayed text, and changing either one rebuilds the content through
 * UpdateContent. Any mouse-up opens a menu of the syntax provider's union operators, and clicks on
 * it are handled by the owning query.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    [
     System.ComponentModel.ToolboxItem(false)
    ]
    public sealed class UnionOperator : Label
    {
        private readonly QueryBase m_owner;
        private ToolTip _toolTip = new ToolTip();

        private string _operator = "UNION";
        public string Operator
        {
            get { return _operator; }
            set { SetOperator(value); }
        }

        private bool _all = false;
        public bool All
        {
            get { return _all; }
            set { SetAll(value); }
        }

        public UnionOperator(ControlOwner owner)
        {
            // The owner must be a QueryBase, or the cast throws. It is assigned before
            // UpdateContent, which reads it.
            m_owner = (QueryBase)owner;

            AutoSize = false;
            MinimumSize = Size = new Size(16, 24);
            Margin = new Padding(0);
            Padding = new Padding(0);
            ImageAlign = ContentAlignment.MiddleCenter;

            UpdateContent();
        }

        protected override void Dispose(bool disposing)
        {
            // The tooltip is released before the base dispose runs.
            Helpers.Free(ref _toolTip);
            base.Dispose(disposing);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            // The operator never accepts drops.
            drgevent.Effect = DragDropEffects.None;
            base.OnDragOver(drgevent);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            GetPopupMenu();
            // The menu is placed at the mouse-up point in this control's client coordinates,
            // whatever button was released.
            m_owner.QueryBuilder.PopupMenuPopup(this, m_owner, new Point(e.X, e.Y));
            base.OnMouseUp(e);
        }

        private void SetAll(bool value)
        {
            bool oldAll = _all;
            if (oldAll != value)
            {
                _all = value;
                UpdateContent();
            }
        }

        private void SetOperator(string value)
        {
            if (_operator != value)
            {
                // Null or empty input falls back to "UNION". The content is refreshed even when
                // the value is unchanged.
                if (string.IsNullOrEmpty(value))
                    _operator = "UNION";
                else
                    _operator = value;
            }

            UpdateContent();
        }

        public void UpdateContent()
        {
            // For example, Operator "EXCEPT" with All true gives the tooltip "except all".
            string s = _operator.ToLower();

            if (All)
                s += " all";

            _toolTip.SetToolTip(this, s);

            // The image comes from the syntax provider and is keyed by the operator stored in the
            // query's syntax tree, not by Operator. Without a provider, no image is shown.
            Image = (m_owner.QueryBuilder.SyntaxProvider != null) ?
                         m_owner.QueryBuilder.SyntaxProvider.GetImageByName(
                                                 m_owner.AstQueryBase.GetSimpleUnionOperator(m_owner.SQLContext.SQLBuilderExpression)) : null;
        }

        public ContextMenu GetPopupMenu()
        {
            List<string> originalList = new List<string>();

            // The current operator is upper-cased so each menu entry can be compared with it in
            // upper case. That match is passed when the entry is added to the menu.
            string s = m_owner.AstQueryBase.GetSimpleUnionOperator(m_owner.SQLContext.SQLBuilderExpression).ToUpper();

            m_owner.QueryBuilder.SyntaxProvider.GetUnionOperatorList(originalList);

            m_owner.QueryBuilder.PopupMenuClear();
            for (int i = 0; i < originalList.Count; i++)
                m_owner.QueryBuilder.PopupMenuAddItem(null, originalList[i], new EventHandler(m_owner.OnUnionMenuItemClick), false, s == originalList[i].ToUpper(), true, null);
            
            m_owner.QueryBuilder.PopupMenuCompleted();

            return m_owner.QueryBuilder.PopupMenu;
        }
    }
}
