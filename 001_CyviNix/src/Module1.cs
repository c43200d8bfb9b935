/*
 * Returns its integer argument unchanged and holds no state.
 */
namespace CyviNix.SyveVio
{
internal static class Module1
{
    public static int Identity(int value)
    {
        return value;
    }
}
}
