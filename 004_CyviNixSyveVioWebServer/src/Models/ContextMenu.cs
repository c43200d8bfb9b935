/*
 * Carries a context-menu request: action, data, active menu, and one menu description for each
 * area.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
	public class ContextMenu
	{
		public string Action;
		public string Data;
		public string ActiveMenu;
        public ContextMenuDto Canvas;
        public ContextMenuDto CanvasLink;
		public ContextMenuDto Add;
        public ContextMenuDto Table;
        public ContextMenuDto Grid;
    }
}
