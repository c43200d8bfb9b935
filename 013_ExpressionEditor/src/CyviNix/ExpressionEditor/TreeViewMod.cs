/*
 * A TreeView that diverts the message numbered by WmLButtonDblClk. When a TvmMinwidthSet handler
 * is attached, it raises that event and returns before base.WndProc, so the default handling is
 * skipped; with no handler the message passes through normally. For message 0x114 it repaints at
 * once and queues another repaint.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace CyviNix.ExpressionEditor
{
    internal class TreeViewMod : TreeView
    {
        private const int WmLButtonDblClk = 515;
        private EventHandler tvmMinwidthSet;

        public event EventHandler TvmMinwidthSet
        {
            add { tvmMinwidthSet += value; }
            remove { tvmMinwidthSet -= value; }
        }

        public TreeViewMod()
        {
            // Without this style, OnNotifyMessage would not be called.
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
        }

        protected override void WndProc(ref Message m)
        {      
            
            if (m.Msg == WmLButtonDblClk && tvmMinwidthSet != null)
            {        
                tvmMinwidthSet(this, EventArgs.Empty);
                return;        
            }            
            base.WndProc(ref m);             
        }

        protected override void OnNotifyMessage(Message m)        
        {
            if (m.Msg == 0x114)
            {
                // BeginInvoke queues a second Refresh to run after the current message, in
                // addition to the immediate one below.
                this.BeginInvoke(new MethodInvoker(Refresh));
                this.Refresh();
            }
            
        }
    }
}
