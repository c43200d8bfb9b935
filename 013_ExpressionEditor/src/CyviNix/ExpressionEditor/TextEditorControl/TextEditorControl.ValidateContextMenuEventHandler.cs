using System.Windows.Forms;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	/// <summary>
	/// A base class for events that are raised from the TextEditorControl before displaying the context menu.
	/// </summary>
	/// <param name="source">The source of the event.</param>
	/// <param name="menu">A <see cref="ContextMenuStrip">ContextMenuStrip</see> object to displayed.</param>
	public delegate void ValidateContextMenuEventHandler(object source, ContextMenuStrip menu);
}
