/*
 * Declares the Text and Symbol span kinds and a mouse-wheel preprocessing callback whose ref abort
 * flag a handler can set.
 */
namespace CyviNix.ExpressionEditor.TextEditorControl
{
    internal enum ColorSpanType
    {
        Text,
        Symbol
    }

    internal delegate void PreprocessMouseWheelEventHandler(System.Windows.Forms.MouseEventArgs e, ref bool abort);
}
