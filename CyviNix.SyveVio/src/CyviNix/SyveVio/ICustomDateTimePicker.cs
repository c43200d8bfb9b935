using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A date/time editor (DateTimePickerWrapper by default).
    /// </summary>
    public interface ICustomDateTimePicker : IDisposable
    {
        event KeyEventHandler KeyDown;
        event MouseEventHandler MouseWheel;

        DateTimePickerFormat Format { get; set; }
        bool ShowUpDown { get; set; }
        /// <summary>
        /// As with the Windows Forms DateTimePicker, CustomFormat applies only when Format is
        /// DateTimePickerFormat.Custom.
        /// </summary>
        string CustomFormat { get; set; }
        DateTime Value { get; set; }
        Font Font { get; set; }
        Color BackColor { get; set; }
        Rectangle Bounds { get; set; }
        int Top { get; set; }
        int Height { get; set; }
        /// <summary>
        /// Right is read-only because it derives from the bounds: Left 10 and Width 120 give 130.
        /// </summary>
        int Right { get; }
        bool Visible { get; set; }

        Control GetControl();
        bool Focus();
        void Hide();
    }
}
