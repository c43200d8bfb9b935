using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The event handler for popup menu events.
    /// </summary>
    /// <param name="control">The <see cref="Control"/> object which fires the event.</param>
    /// <param name="menu">The menu list.</param>
    public delegate void PopupMenuEventHandler(Control control, ControlOwner controlOwner, ICustomContextMenu menu);
}
