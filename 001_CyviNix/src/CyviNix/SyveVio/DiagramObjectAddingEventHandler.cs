using System.Windows.Forms;
using System.Drawing;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void DiagramObjectAddingEventHandler(SQLFromSource fromObject, System.Drawing.Point pos,ref bool abort);
}
