using System.Windows.Forms;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	/// <summary>
	/// A base class for the events that are raised from the TextEditorControl DragOver event. 
	/// Used for custom processing and columns selection.
	/// </summary>
	/// <param name="source">The source of the event.</param>
	/// <param name="eventArgs">A <see cref="System.Windows.Forms.DragEventArgs">DragEventArgs</see> object that contains general information about DragOver event.</param>
	/// <param name="handled">Used to specify whether event has been handled by user. Regardless of the value of this parameter standard functionality will be executed.</param>
	public delegate void PreProcessDragOverEventHandler(object source, DragEventArgs eventArgs, ref bool handled);
}
