using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The view of the user queries pane: a tree and a toolbar (DefaultUserQueriesView by default).
    /// </summary>
    public interface IUserQueriesView : IDisposable
    {
        event EventHandler NewFolderButtonClick;
        event EventHandler SaveNewButtonClick;
        event EventHandler SaveToSelectedButtonClick;
        event EventHandler DeleteButtonClick;

        ICustomTreeView TreeView { get; set; }
        bool ToolbarEnabled { get; set; }
        bool SaveNewButtonEnabled { get; set; }
        bool SaveToSelectedButtonEnabled { get; set; }
        bool DeleteButtonEnabled { get; set; }
        ImageList ToolbarImageList { get; set; }
        DockStyle Dock { get; set; }

        Control GetControl();
    }
}
