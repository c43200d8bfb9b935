/*
 * Levels a tree selection can refer to: database, schema or type.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public enum TreeSelectTypeDto
    {
        Database,
        Schema,
        Type
    }
}
