using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Internal panel of a UnionSubQuery: the design pane on top, the query column list below it
    /// and the design pane overview in the top right corner. For internal use only.
    /// </summary>
    [Browsable(false)]
    [ToolboxItem(false)]
    public sealed class UnionSubQueryPanel : Panel
    {
        private readonly UnionSubQuery unionSubQuery;
        private readonly QueryBuilder queryBuilder;
        private readonly IDesignPane designPane;
        private readonly DesignPaneOverview overview;
        internal ICustomSplitContainer splitContainer;
        private bool splitterMoved;

        /// <summary>
        /// Owner UnionSubQuery component
        /// </summary>
        public UnionSubQuery UnionSubQuery
        {
            get { return unionSubQuery; }
        }

        public QueryBuilder QueryBuilder
        {
            get { return queryBuilder; }
        }

        public IDesignPane DesignPane
        {
            get { return designPane; }
        }

        public ICustomSplitContainer Splitter
        {
            get { return splitContainer; }
        }

        public UnionSubQueryPanel(UnionSubQuery usq, QueryBuilder queryBuilder)
        {
            unionSubQuery = usq;
            this.queryBuilder = queryBuilder;
            splitContainer = ControlFactory.GetSplitContainer();
            designPane = ControlFactory.GetDesignPane(this);
            overview = new DesignPaneOverview(this);
            splitContainer.SuspendLayout();
            SuspendLayout();

            Dock = DockStyle.Fill;
            BorderStyle = BorderStyle.None;
            Controls.Add(overview);
            Controls.Add(splitContainer.GetControl());
            splitContainer.AddTopPanelControl(designPane.GetControl());
            designPane.FlatBorder = queryBuilder.VisualOptions.FlatBorders;

            splitContainer.ResumeLayout();
            ResumeLayout();

            splitContainer.ForwardedMouseUp += Splitter_ForwardedMouseUp;
            splitContainer.ForwardedSplitterMoved += Splitter_ForwardedSplitterMoved;
        }

        protected override void Dispose(bool disposing)
        {
            splitContainer.ForwardedMouseUp -= Splitter_ForwardedMouseUp;
            splitContainer.ForwardedSplitterMoved -= Splitter_ForwardedSplitterMoved;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the query column list control in the bottom part of the panel.
        /// </summary>
        public void PlaceControl(Control control)
        {
            splitContainer.AddBottomPanelControl(control);
        }

        public void EnsureDataSourceVisible(IDataSourceControl dataSourceControl)
        {
            designPane.EnsureDataSourceVisible(dataSourceControl);
        }

        /// <summary>
        /// Shows the overview in the top right corner of the design pane when the option asks for it:
        /// always, never, or (Auto) when the diagram does not fit in the pane.
        /// </summary>
        public void UpdateOverviewPane()
        {
            // the design pane lays itself out while it is being created, before this panel holds it
            if (designPane == null || overview == null)
                return;

            bool visible;
            switch (queryBuilder.PanesConfigurationOptions.DesignPaneOverviewVisible)
            {
                case DesignPaneOverviewVisibility.Visible:
                    visible = true;
                    break;
                case DesignPaneOverviewVisibility.Hidden:
                    visible = false;
                    break;
                default:
                    visible = designPane.GetHScrollVisible() || designPane.GetVScrollVisible();
                    break;
            }

            if (visible)
            {
                Size size = DesignPaneOverview.CalcSize(unionSubQuery);
                Control pane = designPane.GetControl();
                Point topRight = PointToClient(pane.PointToScreen(new Point(pane.ClientSize.Width, 0)));
                overview.Bounds = new Rectangle(topRight.X - size.Width - 2, topRight.Y + 2, size.Width, size.Height);
                overview.BringToFront();
                overview.Invalidate();
            }

            overview.Visible = visible;
        }

        private void Splitter_ForwardedSplitterMoved(object sender, EventArgs e)
        {
            PerformLayout();
        }

        private void Splitter_ForwardedMouseUp(object sender, EventArgs e)
        {
            splitterMoved = true;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            bool moved = splitterMoved;
            splitterMoved = false;

            // the splitter position is the height of the column list: it follows the splitter
            // when the user moves it, otherwise the splitter follows the option
            if (moved)
            {
                if (splitContainer.GetSplitterPosition() > 0)
                    queryBuilder.PanesConfigurationOptions.QueryColumnsPaneHeight = splitContainer.GetSplitterPosition();
            }
            else if (splitContainer.GetControl().Height - queryBuilder.PanesConfigurationOptions.QueryColumnsPaneHeight > 0)
                splitContainer.SetSplitterPosition(queryBuilder.PanesConfigurationOptions.QueryColumnsPaneHeight);
        }
    }
}
