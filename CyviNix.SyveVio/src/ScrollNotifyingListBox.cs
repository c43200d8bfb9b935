namespace CyviNix.SyveVio
{
/// <summary>
/// ListBox which raises an event when the WM_VSCROLL Windows message is received
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
internal class ScrollNotifyingListBox : System.Windows.Forms.ListBox {
    private const int WM_VSCROLL = 0x115;

    /// <summary>
    /// Fired when WM_VSCROLL Windows message is received
    /// </summary>
    public event System.EventHandler Scrolled;

    /// <summary>
    /// Window Procedure
    /// </summary>
    /// <param name="msg"></param>
    protected override void WndProc(ref System.Windows.Forms.Message msg) {
        if (msg.Msg == WM_VSCROLL) {
            if (this.Scrolled != null) this.Scrolled(this, System.EventArgs.Empty);
        }
        base.WndProc(ref msg);
    }
}
}
