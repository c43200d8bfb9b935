using System.Windows.Forms;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	/// <summary>
	/// A base class for events that are raised from the TextEditorControl before key has been processed.
	/// Used for custom processing and columns selection.
	/// </summary>
	/// <param name="source">The source of the event.</param>
	/// <param name="keyData">Contains status information about which key was pressed.</param>
	public delegate void PostProcessKeyEventHandler(object source, Keys keyData);
}
