using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A popup menu (ContextMenu by default).
    /// </summary>
    public interface ICustomContextMenu : ICustomContextMenuBase
    {
        /// <summary>
        /// A CancelEventHandler lets a handler set Cancel to keep the menu from showing.
        /// </summary>
        event CancelEventHandler Opening;

        int ItemCount { get; }
        RightToLeft RightToLeft { get; set; }

        void RemoveItemAt(int position);
        void Show(Control control, Point location);
    }
}
