/*
 * Panel for one subquery that hosts a UnionNavBar in its top corner. The bar is visible only while
 * the pane options enable both the union nav bar and the design pane, and this is rechecked on
 * every Updated event. The handler is attached in the constructor and detached in Dispose. Each
 * layout pass repositions the bar and brings it to the front, and showing the page starts a
 * layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

#region SubQueryTabPage (tabbed subquery panel)

internal sealed class SubQueryTabPage : Panel, IQueryTabPage
{
  QueryBuilder _queryBuilder;
  readonly UnionNavBar _navBar;
  SubQuery _query;
  public SubQuery Query
  {
    get { return _query; }
    set { _query = value; }
  }
  public QueryBuilder Builder
  {
    get { return _queryBuilder; }
    set { _queryBuilder = value; }
  }

  public UnionNavBar UnionNavBar
  {
    get { return _navBar; }
  }

  public SubQueryTabPage(QueryBuilder queryBuilder, SubQuery subQuery)
  {
    _queryBuilder = queryBuilder;
    _query = subQuery;
    BorderStyle = BorderStyle.None;
    _navBar = new UnionNavBar(this);
    _navBar.Visible = queryBuilder.PanesConfigurationOptions.UnionNavBarVisible && queryBuilder.PanesConfigurationOptions.DesignPaneVisible;
    _navBar.SuspendLayout();
    SuspendLayout();
    Controls.Add(_navBar);
    _navBar.ResumeLayout();
    ResumeLayout();
    _queryBuilder.PanesConfigurationOptions.Updated += PanesConfigurationOptions_Updated;
  }

  protected override void Dispose(bool disposing)
  {
    _queryBuilder.PanesConfigurationOptions.Updated -= PanesConfigurationOptions_Updated;
    base.Dispose(disposing);
  }

  void PanesConfigurationOptions_Updated(object sender, EventArgs e)
  {
    _navBar.Visible = _queryBuilder.PanesConfigurationOptions.UnionNavBarVisible && _queryBuilder.PanesConfigurationOptions.DesignPaneVisible;
  }


  Control IQueryTabPage.GetControl()
  {
    return this;
  }

  /// <summary>
  /// The null check covers layout raised before the constructor has created the bar.
  /// </summary>
  protected override void OnLayout(LayoutEventArgs levent)
  {
    if (_navBar != null)
      PerformNavBarLayout();
    base.OnLayout(levent);
  }

  /// <summary>
  /// Example: a 500-pixel client and a 100-pixel bar give left 380, leaving 20 pixels at the right
  /// and 5 at the top; with right-to-left layout, left becomes 500 - 380 - 100 = 20, the mirrored
  /// spot. Child index 0 keeps the bar above the page's other controls.
  /// </summary>
  private void PerformNavBarLayout()
  {
    int width = _navBar.CalcWidth();
    int height = _navBar.Height;
    Rectangle rect = new Rectangle(ClientRectangle.Location, ClientRectangle.Size);
    rect.Width -= 20;
    rect.Y += 5;
    int left = rect.Right - width;
    int top = rect.Top;

    if(RightToLeft == RightToLeft.Yes)
      left = ClientRectangle.Right - left - width;

    _navBar.Bounds = new Rectangle(left, top, width, height);
    Controls.SetChildIndex(_navBar, 0);
  }

  protected override void OnVisibleChanged(EventArgs e)
  {
    base.OnVisibleChanged(e);

    if (Visible)
      PerformLayout();
  }

  void IQueryTabPage.PerformLayout()
  {
    PerformLayout();
  }

}

#endregion
}
