/*
 * Splitter that the Tab key skips, with its control, visibility and left edge exposed through
 * ICustomSplitter as direct pass-throughs to the base SplitterControl.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
  [ToolboxItem(false)]
  public sealed class DevExpressSplitter: SplitterControl, ICustomSplitter
  {
    public DevExpressSplitter()
    {    
      this.TabStop = false;
    }

    #region ICustomSplitter Members

    Control ICustomSplitter.GetControl()
    {
      return this;
    }


    bool ICustomSplitter.Visible
    {
      get { return base.Visible; }
      set { base.Visible = value; }
    }

    int ICustomSplitter.Left
    {
      get { return base.Left; }
      set { base.Left = value; }
    }

    #endregion


  }
}
