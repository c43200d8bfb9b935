/*
 * A list box that raises Scrolled whenever its window procedure receives message code 0x115, and
 * then passes every message on to the default handling.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
namespace CyviNix.SyveVio
{

[ToolboxItem(false)]
internal class DragListBox : ListBox
{
    public event EventHandler Scrolled;
    protected override void WndProc(ref Message msg)
    {
        switch (msg.Msg)
        {
            case 0x115:
                {
                    Scrolled?.Invoke(this, EventArgs.Empty);

                }
                break;
        }
        base.WndProc(ref msg);
    }
}
}
