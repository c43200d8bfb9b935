using System;
using System.Drawing;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Items shared by a context menu and its sub-menus.
    /// </summary>
    public interface ICustomContextMenuBase : IDisposable
    {
        Font Font { get; set; }

        ICustomSubMenu AddSubMenu(string itemText);
        ICustomSubMenu InsertSubMenu(int position, string itemText);
        /// <summary>
        /// Adding and inserting each come in a full and a short form; the short form leaves check
        /// state, enabled state, image and tag unspecified.
        /// </summary>
        ICustomMenuItem AddItem(string itemText, EventHandler eventHandler, bool isChecked, bool isEnabled, Image image, object tag);
        ICustomMenuItem AddItem(string itemText, EventHandler eventHandler);
        ICustomMenuItem InsertItem(int position, string itemText, EventHandler eventHandler, bool isChecked, bool isEnabled, Image image, object tag);
        ICustomMenuItem InsertItem(int position, string itemText, EventHandler eventHandler);
        void AddSeparator();
        void InsertSeparator(int position);
        void ClearItems();
        void Populate();
    }
}
