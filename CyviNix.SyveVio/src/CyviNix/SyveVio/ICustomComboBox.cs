using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A drop-down list used as an in-place editor (ComboBoxWrapper by default).
    /// </summary>
    public interface ICustomComboBox : IDisposable
    {
        event EventHandler DropDownClosed;

        int MaxDropDownItems { get; set; }
        bool DroppedDown { get; set; }
        int ItemCount { get; }

        Control GetControl();
        void AddItem(object item);
        void ClearItems();
    }
}
