/*
 * Describes one context-menu entry sent to the client: a key, a caption, optional data, a Guid and
 * child entries. Constructors fill these from an action type, an action object or a name and key.
 * When an object is given, it is registered in the current session's hash store, and the returned
 * Guid lets a later request look that object up again.
 */
using System;
using System.Collections.Generic;
using CyviNix.SyveVio.Web.Server.Handlers;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class ContextMenuItemDto
    {
        public string Key;
        public string Name;
        public string Data;
        public Guid? Guid;
        public List<ContextMenuItemDto> Items = new List<ContextMenuItemDto>();

        public bool? Checked = false;
        public IActionDto Action;

        public ContextMenuItemDto()
        {
        }

        public ContextMenuItemDto(Type actionType)
        {
            Action = Models.Action.CreateInstance(actionType);
            Name = Models.Action.GetCaption(actionType);
            Key = Models.Action.GetKey(actionType);
        }

        public ContextMenuItemDto(IActionDto action)
        {
            Action = action;
            Name = action.Caption;
            Key = action.Key;
            Data = action.Data;
            Guid = action.Guid;
        }

        public ContextMenuItemDto(Type actionType, object obj) : this(actionType)
        {
            Guid = SessionStore.Current.HashStore.GetGuid(obj);
        }

        public ContextMenuItemDto(string name, string key)
        {
            Key = key;
            Name = name;
        }

        public ContextMenuItemDto(string name, string key, object obj) : this(name, key)
        {
            Guid = SessionStore.Current.HashStore.GetGuid(obj);
        }

        /// <summary>
        /// Creates a child entry, appends it to Items and returns it, so submenus can be filled in
        /// turn.
        /// </summary>
        public ContextMenuItemDto AddItem(string name, string key)
        {
            ContextMenuItemDto item = new ContextMenuItemDto(name, key);
            Items.Add(item);
            return item;
        }
    }
}
