using System.Windows.Forms;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	/// <summary>
	/// A base class for the events that are raised from the TextEditorControl QueryContinueDrag event. 
	/// Used for custom processing and columns selection.
	/// </summary>
	/// <param name="source">The source of the event.</param>
	/// <param name="eventArgs">A <see cref="System.Windows.Forms.QueryContinueDragEventArgs">QueryContinueDragEventArgs</see> object that contains information about QueryContinueDrag event.</param>
	/// <param name="handled">Used to specify whether event has been handled by user.</param>
	public delegate void PreProcessQueryContinueDragEventHandler(object source, QueryContinueDragEventArgs eventArgs, ref bool handled);
}
