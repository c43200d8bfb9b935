namespace CyviNix.SyveVio.Web.Server.Models
{
    /// <summary>
    /// Order of fields in a field list.
    /// </summary>
    public enum FieldListSortType
    {
        None,
        Name,
        Description
    }
}
