/*
 * Declares an internal delegate type that takes no arguments and returns nothing.
 */
namespace CyviNix.SyveVio
{
internal delegate void CloseHandler();
}
