/*
 * Sides a linked object sits on; DataSourceDto uses Right for referenced and Left for referencing
 * objects.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public enum LinkObjectDirection
    {
        Left,
        Right,
        Both
    }
}
