using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void PopupMenuEventHandler(Control control, ControlOwner owner, ContextMenu menu);
}
