using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// SyveVio event declaration
	/// </summary>
	public delegate void FocusedDiagramPaneControlChangedEventHandler(IDiagramPane sender, Control control);
}
