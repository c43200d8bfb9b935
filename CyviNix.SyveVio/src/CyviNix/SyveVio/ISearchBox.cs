using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The quick search box above the database schema tree (SearchBox by default).
    /// </summary>
    public interface ISearchBox : IDisposable
    {
        event EventHandler TextBoxTextChanged;
        event KeyEventHandler TextBoxKeyDown;
        event EventHandler ClearButtonClick;

        bool ClearButtonEnabled { get; set; }
        string TextBoxText { get; set; }
        int TextBoxTextLength { get; }
        int TextBoxSelectionStart { get; set; }
        int TextBoxSelectionLength { get; set; }
        DockStyle Dock { get; set; }
        bool Visible { get; set; }

        Control GetControl();
        void TextBoxFocus();
    }
}
