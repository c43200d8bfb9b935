/*
 * Puts a union subquery's diagram pane in the top half of a split container that fills this panel,
 * and other controls go in the bottom half. The splitter position and the query builder's
 * CriteriaListHeight are kept in step. After a forwarded mouse-up, the next layout copies the
 * splitter position into CriteriaListHeight. Any other layout pushes the stored height back to the
 * splitter.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Internal panel of TUnionSubQuery instance. For internal use only.
    /// </summary>
    [Browsable(false)]
    public sealed class UnionSubQueryPanel : Panel
    {
        private readonly UnionSubQuery generator;
        private readonly QueryBuilder queryBuilder;
        private readonly IDiagramPane designPane;
        internal ICustomSplitContainer splitContainer;
        /// <summary>
        /// Set by a forwarded mouse-up and cleared by the next OnLayout, where it chooses the
        /// direction of the height sync.
        /// </summary>
        private bool b_sizeChanged;

        /// <summary>
        /// Owner TUnionSubQuery component
        /// </summary>
        public UnionSubQuery UnionSubQuery
        {
            get
            {
                return generator;
            }
        }
        

        public QueryBuilder QueryBuilder
        {
            get
            {
                return queryBuilder;
            }
        }

        internal IDiagramPane DiagramPane
        {
            get
            {
                return designPane;
            }
        }

        public ICustomSplitContainer Splitter
        {
            get
            {
                return splitContainer;
            }
        }

        public UnionSubQueryPanel(UnionSubQuery usq, QueryBuilder queryBuilder)
        {
            generator = usq;
            this.queryBuilder = queryBuilder;
            splitContainer = ControlFactory.GetSplitContainer();
            designPane = ControlFactory.GetDiagramPane(this);
            // Layout stays suspended on both containers while the children are added.
            splitContainer.SuspendLayout();
            SuspendLayout();
                        
            Dock = DockStyle.Fill;
            BorderStyle = BorderStyle.None;
            Controls.Add(splitContainer.GetControl());
            splitContainer.AddTopPanelControl(designPane.GetControl());
            designPane.FlatBorder = queryBuilder.FlatBorders;

            splitContainer.ResumeLayout();
            ResumeLayout();

            splitContainer.ForwardedMouseUp += Splitter_ForwardedMouseUp;
            splitContainer.ForwardedSplitterMoved += Splitter_ForwardedSplitterMoved;
        }
        
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before base disposal so the split container no longer calls
            // into this panel.
            splitContainer.ForwardedMouseUp -= Splitter_ForwardedMouseUp;
            splitContainer.ForwardedSplitterMoved -= Splitter_ForwardedSplitterMoved;
            base.Dispose(disposing);
        }

        private void Splitter_ForwardedSplitterMoved(object sender, EventArgs e)
        {
            PerformLayout();
        }

        private void Splitter_ForwardedMouseUp(object sender, EventArgs e)
        {
            b_sizeChanged = true;
        }
        
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // The flag is read and cleared first, so one mouse-up affects only one layout pass.
            var b = b_sizeChanged;
            b_sizeChanged = false;

            // Without a pending mouse-up, the stored height is applied only when it is less than
            // the container height. For a container 300 high, a stored 120 is applied and 300 is
            // not.
            if (b)
            {
                // A splitter position of zero or less leaves CriteriaListHeight unchanged.
                if (splitContainer.GetSplitterPosition() > 0)
                    QueryBuilder.CriteriaListOptions.CriteriaListHeight = splitContainer.GetSplitterPosition();
            }
            else
            if (splitContainer.GetControl().Height - this.QueryBuilder.CriteriaListOptions.CriteriaListHeight > 0)
                splitContainer.SetSplitterPosition(this.QueryBuilder.CriteriaListOptions.CriteriaListHeight);
        }

        internal void AddBottomControl(Control c)
        {
            splitContainer.AddBottomPanelControl(c);
        }
    }
}
