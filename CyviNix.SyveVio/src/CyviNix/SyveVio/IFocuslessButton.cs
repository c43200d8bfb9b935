using System;
using System.Drawing;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A small button that does not take the focus (FocuslessButton by default).
    /// </summary>
    public interface IFocuslessButton : IDisposable
    {
        event EventHandler Click;

        Image Image { get; set; }
        Rectangle Bounds { set; }
        int Left { get; set; }
        int Bottom { get; }
        bool UseVisualStyleBackColor { get; set; }

        System.Windows.Forms.Control GetControl();
    }
}
