/*
 * SELECT modifiers, with Default as the zero value.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public enum SelectProperyEnum
    {
        Default,
        Distinct,
        DistinctRow,
        All,
        Unique
    }
}
