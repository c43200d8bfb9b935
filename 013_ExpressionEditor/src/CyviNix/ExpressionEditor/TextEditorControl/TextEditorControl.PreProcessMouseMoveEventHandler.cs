using System.Windows.Forms;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	/// <summary>
	/// A base class for the events that are raised from the TextEditorControl MouseMove event. 
	/// Used for custom processing and columns selection.
	/// </summary>
	/// <param name="source">The source of the event.</param>
	/// <param name="eventArgs">A <see cref="System.Windows.Forms.MouseEventArgs">MouseEventArgs</see> object that contains general information about MouseMove event.</param>
	/// <param name="handled">Used to specify whether event has been handled by user.</param>
	public delegate void PreProcessMouseMoveEventHandler(object source, MouseEventArgs eventArgs, ref bool handled);
}
