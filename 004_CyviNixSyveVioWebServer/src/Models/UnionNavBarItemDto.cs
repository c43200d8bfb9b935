/*
 * Base for items of the union navigation bar: it holds the query object, exposes that object's
 * session GUID and builds a context menu through the subclass's GetContextMenu.
 */
using CyviNix.SyveVio.Web.Server.Models.Action.UnionNavBar;
using Newtonsoft.Json;
using System;

namespace CyviNix.SyveVio.Web.Server.Models
{
    abstract class UnionNavBarItemDto
    {
        public string CssClass;
        public string ToolTip;
        public string Command;

        /// <summary>
        /// Excluded from JSON; the client identifies the item by Guid, which is looked up in the
        /// hash store on each read.
        /// </summary>
        [JsonIgnore]
        public QueryBase Item;

        public ActionDto Action { get; set; }

        public Guid? Guid
        {
            get
            {
                return SessionStore.Current.HashStore.GetGuid(Item);
            }
        }

        public UnionNavBarItemDto(QueryBase item)
        {
            Item = item;
        }

        protected UnionNavBarItemDto()
        {
        }

        protected abstract ContextMenuDto GetContextMenu();

        public string ToString()
        {
            return Command;
        }

        /// <summary>
        /// Builds a new menu on every read, including when Json.NET serializes the item.
        /// </summary>
        public ContextMenuDto ContextMenu
        {
            get
            {
                return this.GetContextMenu();
            }
        }
    }
}
