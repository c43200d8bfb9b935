using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The settings dialog of the expression editor (DefaultExpressionEditorSettingsView by default).
    /// </summary>
    public interface IExpressionEditorSettingsView : IDisposable
    {
        bool ShowLeftPane { get; set; }
        Font TextEditorFont { get; set; }
        bool AutoIndent { get; set; }
        int TabSize { get; set; }
        /// <summary>
        /// This is an int, not a bool, so it can hold more than an on/off choice.
        /// AutocompletedKeywordsCasing below is an int for the same reason.
        /// </summary>
        int HighlightMatchingParentheses { get; set; }
        bool AutoInsertPairs { get; set; }
        bool CloseOnEscape { get; set; }
        int AutocompletedKeywordsCasing { get; set; }
        bool CodeCompletion { get; set; }
        bool AlwaysShowScrollBars { get; set; }
        bool WordWrap { get; set; }

        /// <summary>
        /// Property values set before ShowDialog fill the dialog. The caller reads them back after
        /// it returns.
        /// </summary>
        DialogResult ShowDialog();
    }
}
