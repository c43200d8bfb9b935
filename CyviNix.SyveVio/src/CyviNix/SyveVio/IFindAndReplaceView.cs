using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The find and replace window of the expression editor (DefaultFindAndReplaceView by default).
    /// </summary>
    public interface IFindAndReplaceView : IDisposable
    {
        event EventHandler FindNextClicked;
        event EventHandler ReplaceClicked;
        event EventHandler ReplaceAllClicked;
        /// <summary>
        /// F3 is reported separately, so find next can run while this window has the focus.
        /// </summary>
        event KeyEventHandler F3KeyPressed;
        event EventHandler VisibleChanged;

        int SelectedTabIndex { get; set; }
        string FindWhatText { get; set; }
        string ReplaceWithText { get; set; }
        bool MatchCase { get; set; }
        bool MatchWholeWord { get; set; }
        bool SearchUp { get; set; }
        bool LookInSelectionOnly { get; set; }
        bool IsReplaceAvailable { get; }
        bool Visible { get; set; }

        /// <summary>
        /// After DisableReplacePage, IsReplaceAvailable reports false. Check it before acting on
        /// the replace events.
        /// </summary>
        void DisableReplacePage();
        /// <summary>
        /// Show with an owner is modeless and keeps the window above its owner. Activate brings an
        /// already visible window forward instead of showing it again.
        /// </summary>
        void Show(IWin32Window owner);
        void Activate();
    }
}
