/*
 * Provides a small fixed-size plus button that, when clicked, adds a new union subquery beside the
 * active one of its nav bar's query and makes it active. The change runs inside
 * BeginUpdate/EndUpdate on the parent query. The root query is then asked to realign the union nav
 * bar, and only after that are Click subscribers raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio.Properties;
using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
    [ToolboxItem(false)]
    public sealed class DevExpressPlusButton : SimpleButton, ISimpleButton
    {
        private readonly UnionNavBar unionNavBar;

        public DevExpressPlusButton(UnionNavBar unionNavBar)
        {
            this.unionNavBar = unionNavBar;
            Size = MinimumSize = new Size
                (17, 17
                );
            Margin = new Padding
                (1, 4, 1, 4
                );
            Padding = new Padding
                (0
                );
            AllowDrop = false;
            TabStop = false;
            Image = Resources.plus2;
            ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;

            // The button is not selectable and has no tab stop, so clicking it does not take
            // focus; fixed width and height keep it at 17×17.
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, true);
        }

        protected override void OnClick(EventArgs e)
        {
            var
                subQuery = unionNavBar.QueryTabPage.Query.ActiveUnionSubquery;
            // The finally block calls EndUpdate even if Add or the assignment throws, so the
            // parent query is not left in update mode.
            subQuery.ParentQuery.BeginUpdate();
            try { subQuery.RootQuery.ActiveUnionSubquery = subQuery.ParentQuery.Add (); }
            finally { subQuery.ParentQuery.EndUpdate(); }
            subQuery.RootQuery.RequestAlignUnionNavbar ();
            // The base OnClick raises Click, so subscribers run after the new subquery exists and
            // the realignment has been requested.
            base.OnClick(e);
        }

        public Control GetControl() { return this; }

        event EventHandler ISimpleButton.Click
        {
            add { base.Click += value; }
            remove { base.Click -= value; }
        }
    }
}
