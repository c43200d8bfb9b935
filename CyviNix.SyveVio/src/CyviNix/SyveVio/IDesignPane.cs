using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The pane that holds the data source and link controls of one union sub-query (DesignPane by default).
    /// </summary>
    public interface IDesignPane : IDisposable
    {
        QueryBuilder QueryBuilder { get; }
        UnionSubQuery UnionSubQuery { get; }
        bool Disposing { get; }
        Control FocusedControl { get; set; }
        bool FlatBorder { get; set; }
        Point AutoScrollPosition { get; set; }
        Size AutoScrollMargin { get; set; }
        Rectangle ClientRectangle { get; }
        int Width { get; set; }
        int Height { get; set; }

        Control GetControl();
        Size GetScrollSize();
        bool GetVScrollVisible();
        bool GetHScrollVisible();
        /// <summary>
        /// The control passed in is not yet placed. The returned point is where it should go in the
        /// pane.
        /// </summary>
        Point FindPositionForNewDataSource(IDataSourceControl newDataSourceControl);
        void EnsureDataSourceVisible(IDataSourceControl dataSourceControl);
        void TuneDataSourceHeight(DataSource dataSource);
        /// <summary>
        /// The returned Bitmap is IDisposable, so whoever keeps it must dispose it.
        /// </summary>
        Bitmap PaintToBitmap();
        void PerformLayout();
        void Invalidate();
    }
}
