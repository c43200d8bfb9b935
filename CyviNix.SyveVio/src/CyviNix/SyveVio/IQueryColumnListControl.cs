using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The grid of query columns and criteria (QueryColumnListControl by default).
    /// </summary>
    public interface IQueryColumnListControl : IDisposable
    {
        QueryColumnList QueryColumnList { get; }
        QueryBuilder QueryBuilder { get; }
        IDesignPane DesignPane { get; }
        int CurrentRow { get; set; }
        int CurrentColumn { get; set; }
        Font Font { get; set; }
        Color BackColor { get; set; }
        DockStyle Dock { get; set; }
        int Height { get; set; }

        Control GetControl();
        void FillList();
        void SetColumnWidth(int index, int width);
        void SetAutoSizeColumns(bool autoSize);
        void UpdateHeaders();
        /// <summary>
        /// The column comes first, then the row, unlike the CurrentRow and CurrentColumn pair
        /// above.
        /// </summary>
        void SetCurrentCell(int column, int row);
        /// <summary>
        /// This pairs with AfterQueryColumnListChanges around every change to QueryColumnList.
        /// </summary>
        void BeforeQueryColumnListChanges();
        void AfterQueryColumnListChanges();
        /// <summary>
        /// Pushes a pending cell edit into QueryColumnList. Call it before reading the list.
        /// </summary>
        void CommitChanges();
    }
}
