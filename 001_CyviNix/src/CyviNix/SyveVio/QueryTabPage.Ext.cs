using System;
using System.Windows.Forms;
using System.Drawing;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents a panel that can host and provide navigation through union subqueries.
    /// </summary>
    public sealed class QueryTabPage : TabPage, IQueryTabPage
    {
        #region Private members

        private QueryBuilder _queryBuilder;
        private readonly UnionNavBar _unionNavBar;
        private SubQuery FQuery;
        #endregion

        #region Public attributes

        /// <summary>
        /// Get or set query associated with this query tab page
        /// </summary>
        public SubQuery Query
        {
            get { return FQuery; }
            set { FQuery = value; }
        }

        /// <summary>
        /// Query builder object
        /// </summary>
        public QueryBuilder QueryBuilder
        {
            get { return this._queryBuilder; }
            set { this._queryBuilder = value; }
        }

        /// <summary>
        /// Method that is invoked when visibility of the control has been changed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                // Layout is skipped or stale while the page is hidden, so the bar is placed again
                // once the page is shown.
                PerformLayout();
            }
        }

        public UnionNavBar UnionNavBar
        {
            get { return this._unionNavBar; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="queryBuilder">Query builder object</param>
        /// <param name="query">Query associated with this page</param>
        public QueryTabPage(QueryBuilder queryBuilder, SubQuery query)
        {
            _queryBuilder = queryBuilder;
            FQuery = query;
            this.BorderStyle = BorderStyle.None;
            _unionNavBar = new UnionNavBar(this);
            // The bar's initial visibility follows the builder setting; a null queryBuilder throws
            // here.
            _unionNavBar.Visible = queryBuilder.UnionNavBarVisible;
            _unionNavBar.SuspendLayout();
            SuspendLayout();
            Controls.Add(this._unionNavBar);
            _unionNavBar.ResumeLayout();
            ResumeLayout();
        }

        Control IQueryTabPage.GetControl()
        {
            return this;
        }
        #endregion

        #region Protected methods

        // overridden for internal reasons
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The constructor triggers layout when adding the bar to Controls before _unionNavBar
            // is assigned? No: _unionNavBar is assigned before Controls.Add, but the base
            // constructor may raise layout earlier, while the field is still null.
            if (_unionNavBar != null)
                PerformLayoutUnion();

            base.OnLayout(levent);
        }

        private void PerformLayoutUnion()
        {
            int width = _unionNavBar.CalcWidth();
            int height = _unionNavBar.Height;
            Rectangle rc = this.ClientRectangle;
            // Work on a separate copy of the client rectangle before adjusting it.
            rc = new Rectangle(rc.Location, rc.Size);
            // Reserve 22 pixels on the right so the bar sits left of the edge; with a
            // 400-pixel-wide page and a 120-pixel bar, x is 400 - 22 - 120 = 258.
            rc.Width -= 22;
            // Offset the bar 5 pixels down from the top of the client area.
            rc.Y += 5;
            int x = rc.Right - width;
            int y = rc.Top;
            _unionNavBar.Bounds = new Rectangle(x, y, width, height);
            // Index 0 puts the bar at the front of the z-order, so other child controls do not
            // cover it.
            Controls.SetChildIndex(_unionNavBar, 0);
        }
        #endregion

        void IQueryTabPage.PerformLayout()
        {
            PerformLayout();
        }
    }
}
