/*
 * Lists the eight border drawing styles, from None through Bold.
 */
namespace CyviNix.ExpressionEditor
{
    internal enum CustomBorderStyle
    {
        None,
        RaisedInner,
        RaisedOuter,
        Sunken,
        Hatch,
        Flat,
        FlatTopOnly,
        Bold
    }
}
