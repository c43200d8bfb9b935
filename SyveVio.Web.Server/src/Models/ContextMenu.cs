/*
 * Holds the data for a context menu: an action string, data, client data, the name of the active
 * menu and one ContextMenuDto per menu location. ContextMenuDto keeps an ordered item list. Each
 * AddItem overload appends to it, and the two overloads that build the item also return it so the
 * caller can change it further.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class ContextMenu
    {
        public string Action;
        public string Data;
        public object ClientData;

        public string ActiveMenu;

        public ContextMenuDto Canvas;
        public ContextMenuDto CanvasLink;
        public ContextMenuDto Add;
        public ContextMenuDto CTE;
        public ContextMenuDto TableCTE;
        public ContextMenuDto UnionsAdd;

        public ContextMenuDto Table;
        public ContextMenuDto Grid;
    }

    public class ContextMenuDto
    {
        /// <summary>
        /// Created at construction, so AddItem never sees a null list. Items keep the order in
        /// which they were added.
        /// </summary>
        public List<ContextMenuItemDto> Items = new List<ContextMenuItemDto>();

        public void AddItem(ContextMenuItemDto item)
        {
            Items.Add(item);
        }

        public ContextMenuItemDto AddItem(string name, string key)
        {
            var item = new ContextMenuItemDto(name, key);
            Items.Add(item);
            return item;
        }

        public ContextMenuItemDto AddItem(IActionDto action)
        {
            var item = new ContextMenuItemDto(action);
            Items.Add(item);
            return item;
        }
    }
}
