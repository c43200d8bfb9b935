using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// An item of a popup menu (CustomMenuItem by default).
    /// </summary>
    public interface ICustomMenuItem : IDisposable
    {
        event EventHandler Click;

        string Text { get; set; }
        Image Image { get; set; }
        bool Checked { get; set; }
        bool Enabled { get; set; }
        object Tag { get; set; }
        Font Font { get; set; }
        Keys ShortcutKeys { get; set; }
        string ShortcutKeyDisplayString { get; set; }
    }
}
