/*
 * Split container with a top and a bottom panel, where the bottom panel keeps its size when the
 * control resizes, and each panel has a minimum size of 10. Outside code adds controls to either
 * panel, reads or sets the splitter position and hides the bottom panel. It can also subscribe to
 * ForwardedSplitterMoved and ForwardedMouseUp, which the container raises from its own
 * SplitterMoved and MouseUp events. Those handlers are attached in the constructor and detached in
 * Dispose.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
  public sealed class DevExpressSplitContainer : SplitContainerControl, ICustomSplitContainer
  {
    #region Event externalSplitterMoved

    private EventHandler splitterMoved;

    /// <summary>
    /// Lock-free add: builds the combined delegate from the current value, and CompareExchange
    /// installs it only if the field still holds that value. Otherwise the loop retries with the
    /// value it found, so concurrent subscribers are not lost.
    /// </summary>
    public event EventHandler ForwardedSplitterMoved
    {
      add
      {
        EventHandler newSplitterMoved;
        EventHandler currSplitterMoved = this.splitterMoved;

        do
        {
          newSplitterMoved = (EventHandler)Delegate.Combine(currSplitterMoved, value);
        }
        while (currSplitterMoved != (currSplitterMoved = System.Threading.Interlocked.CompareExchange (ref this.splitterMoved, newSplitterMoved, currSplitterMoved)));
      }
      remove
      {
        EventHandler newSplitterMoved;
        EventHandler currSplitterMoved = this.splitterMoved;
        do
        {
          newSplitterMoved = (EventHandler)Delegate.Remove(currSplitterMoved, value);
        }
        while (currSplitterMoved != (currSplitterMoved = System.Threading.Interlocked.CompareExchange (ref this.splitterMoved, newSplitterMoved, currSplitterMoved)));
      }
    }
    #endregion

    #region Event externalMouseUp

    private EventHandler forwardedMouseUp;

    /// <summary>
    /// Same compare-and-retry pattern as ForwardedSplitterMoved, applied to the mouse-up
    /// subscribers.
    /// </summary>
    public event EventHandler ForwardedMouseUp
    {
      add
      {
        EventHandler newForwardedMouseDown;
        EventHandler currForwardedMouseDown = this.forwardedMouseUp;

        do
        {
          newForwardedMouseDown = (EventHandler)Delegate.Combine(currForwardedMouseDown, value);
        }
        while (currForwardedMouseDown != (currForwardedMouseDown = System.Threading.Interlocked.CompareExchange (ref this.forwardedMouseUp, newForwardedMouseDown, currForwardedMouseDown)));
      }
      remove
      {
        EventHandler newForwardedMouseDown;
        EventHandler currForwardedMouseDown = this.forwardedMouseUp;
        do
        {
          newForwardedMouseDown = (EventHandler)Delegate.Remove(currForwardedMouseDown, value);
        }
        while (currForwardedMouseDown != (currForwardedMouseDown = System.Threading.Interlocked.CompareExchange (ref this.forwardedMouseUp, newForwardedMouseDown, currForwardedMouseDown)));
      }
    }
    #endregion

    public DevExpressSplitContainer()
    {
      this.TabStop = false;

      Dock = DockStyle.Fill;
      AutoSize = false;
      Size = new System.Drawing.Size(1000, 1000);

      Horizontal = false;
      FixedPanel = SplitFixedPanel.Panel2;
      Panel1.Padding = new Padding(2, 2, 2, 0);
      Panel2.Padding = new Padding(2, 0, 2, 2);

      Panel1.MinSize = 10;
      Panel2.MinSize = 10;

      BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;

      this.MouseUp += OnFwdMouseUp;

      this.SplitterMoved += OnSplitterMoved;
    }

    protected override void Dispose(bool disposing)
    {
      this.MouseUp -= OnFwdMouseUp;
      
      this.SplitterMoved -= OnSplitterMoved;

      base.Dispose(disposing);
    }

    #region ICustomSplitContainer Members

    public Control GetControl()
    {
      return this;
    }

    public void AddBottomPanelControl(Control c)
    {
      Panel2.Controls.Add(c);
    }

    public void AddTopPanelControl(Control c)
    {
      Panel1.Controls.Add(c);
    }

    int ICustomSplitContainer.  GetSplitterPosition()
    {
      return this.SplitterPosition;
    }

    public void SetSplitterPosition(int position)
    {
      this.SplitterPosition = position;
    }

    /// <summary>
    /// Hiding the bottom panel shows only Panel1, so the top panel fills the whole container.
    /// </summary>
    public void SetBottomPanelVisible(bool visible)
    {
      PanelVisibility = visible ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1;
    }

    #endregion

    /// <summary>
    /// Passes the original sender and arguments straight on; nothing is raised when no one has
    /// subscribed.
    /// </summary>
    private void OnSplitterMoved(object sender, EventArgs e)
    {
      if (splitterMoved != null)
        splitterMoved(sender, e);
    }

    /// <summary>
    /// Subscribers receive the MouseEventArgs typed as EventArgs and must cast it to read the
    /// button or position.
    /// </summary>
    private void OnFwdMouseUp(object sender, MouseEventArgs e)
    {
      if (forwardedMouseUp != null)
        forwardedMouseUp(sender, e);
    }

    #region ICustomSplitContainer Members


    void ICustomSplitContainer.SuspendLayout()
    {
      this.SuspendLayout();
    }

    void ICustomSplitContainer.ResumeLayout()
    {
      this.ResumeLayout();
    }

    #endregion

  }
}
