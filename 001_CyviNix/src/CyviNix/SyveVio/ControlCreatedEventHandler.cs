using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void ControlCreatedEventHandler(ControlOwner owner, Control control);
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void ControlDestroyingEventHandler(ControlOwner owner, Control control);

}
