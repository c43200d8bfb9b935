using CyviNix.SyveVio;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	/// <summary>
	/// A base class for events that are raised from the TextEditorControl before displaying the context menu.
	/// </summary>
	/// <param name="source">The source of the event.</param>
	/// <param name="menu">The context menu (WinForms or DevExpress, from ControlFactory) to be displayed.</param>
	public delegate void ValidateContextMenuEventHandler(object source, ICustomContextMenu menu);
}
