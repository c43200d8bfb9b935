/*
 * Plain data for a user-edited field: its name, new name, expression, and new or deleted flags.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public class UserFieldDto
    {
        public string Field { get; set; }
        public string NewName { get; set; }
        public string Expression { get; set; }
        public bool IsNew { get; set; }
        public bool IsDeleted { get; set; }
    }
}
