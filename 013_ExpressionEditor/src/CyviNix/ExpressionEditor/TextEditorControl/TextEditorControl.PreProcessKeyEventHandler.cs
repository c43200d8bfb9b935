using System.Windows.Forms;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	/// <summary>
	/// A base class for events that are raised from the TextEditorControl before key has been processed.
	/// </summary>
	/// <param name="source">The source of the event.</param>
	/// <param name="keyData">Contains status information about which key was pressed.</param>
	/// <param name="handled">Used to specify whether standard key processing should be completed or not.</param>
	public delegate void PreProcessKeyEventHandler(object source, Keys keyData, ref bool handled);
}
