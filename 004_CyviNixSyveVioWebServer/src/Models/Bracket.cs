/*
 * Abstract base for union navigation bar bracket items, giving them default style fields;
 * subclasses build their context menus.
 */
using CyviNix.SyveVio.Web.Server.Models.Action.UnionNavBar.Bracket;

namespace CyviNix.SyveVio.Web.Server.Models
{
    abstract class Bracket : UnionNavBarItemDto
    {
        public string CssClass = "Q";
        public string ToolTip = "";
        public Bracket(QueryBase item) : base(item)
        {
        }
    }
}
