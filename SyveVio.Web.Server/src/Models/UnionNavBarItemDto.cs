/*
 * Abstract base for navigation bar items bound to a query object. It holds display text, a style
 * class, a tooltip, a command and an action. Subclasses supply the context menu.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    abstract class UnionNavBarItemDto
    {
        public ActionDto Action { get; set; }

        public bool Active;
        /// <summary>
        /// Computed on every read from the current session's hash store; null when there is no
        /// current session.
        /// </summary>
        public System.Guid? Guid
        {
            get
            {
                if (SessionStore.Current != null)
                    return SessionStore.Current.HashStore.GetGuid(Item);
                return null;
            }
        }
        public string Text = "";
        public string CssClass;
        public string ToolTip;
        public string Command;

        public UnionNavBarItemDto(QueryBase item)
        {
            this.Item = item;
        }
        protected UnionNavBarItemDto() { }


        /// <summary>
        /// Returns the Command text, which may be null.
        /// </summary>
        public string ToString()
        {
            return Command;
        }

        protected abstract ContextMenuDto GetContextMenu();


        // for registering in HashStore
        [Newtonsoft.Json.JsonIgnore]
        public QueryBase Item;

        /// <summary>
        /// Calls the subclass's GetContextMenu on every read, including when the item is
        /// serialized.
        /// </summary>
        public ContextMenuDto ContextMenu
        {
            get
            {
                return GetContextMenu();
            }
        }
    }
}
