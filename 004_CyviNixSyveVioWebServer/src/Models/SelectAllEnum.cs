/*
 * Three selection modes, All, First and Top, with All as the default.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public enum SelectAllEnum
    {
        All,
        First,
        Top
    }
}
