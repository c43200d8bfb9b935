/*
 * Declares a callback type taking a source object and a WinForms ContextMenuStrip.
 */
using System.Windows.Forms;

namespace CyviNix.ExpressionEditor
{
    public delegate void ValidateContextMenuEventHandler(object source, System.Windows.Forms.ContextMenuStrip menu);
}
