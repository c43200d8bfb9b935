using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A text box used as an in-place editor (TextBoxWrapper by default).
    /// </summary>
    public interface ICustomTextBox : IDisposable
    {
        event EventHandler TextChanged;
        event KeyEventHandler KeyDown;
        event MouseEventHandler MouseWheel;

        bool FlatBorder { get; set; }
        string Text { get; set; }
        Font Font { get; set; }
        Color BackColor { get; set; }
        Rectangle Bounds { get; set; }
        AnchorStyles Anchor { get; set; }
        int Top { get; set; }
        int Height { get; set; }
        /// <summary>
        /// Right is read-only. Move or resize the editor through Bounds or SetBounds.
        /// </summary>
        int Right { get; }
        bool Visible { get; set; }

        /// <summary>
        /// Returns the underlying control, which the caller adds to a parent's Controls to show the
        /// editor.
        /// </summary>
        Control GetControl();
        bool Focus();
        void Hide();
        void SetBounds(int x, int y, int width, int height);
    }
}
