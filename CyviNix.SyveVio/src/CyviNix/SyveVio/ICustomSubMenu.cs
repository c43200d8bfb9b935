using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A sub-menu of a popup menu (DefaultSubMenu by default).
    /// </summary>
    public interface ICustomSubMenu : ICustomContextMenuBase
    {
        event EventHandler DropDownOpening;

        string Text { get; set; }
        bool Enabled { get; set; }
    }
}
