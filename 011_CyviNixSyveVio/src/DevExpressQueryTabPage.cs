/*
 * Tab page for one subquery that keeps a UnionNavBar placed at its top-right corner. The
 * constructor adds the bar with its height and visibility taken from the builder. Every layout
 * pass moves the bar to the front and repositions it from its computed width, and becoming visible
 * triggers a layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace CyviNix.SyveVio
{
  [ToolboxItem(false)]
  public sealed class DevExpressQueryTabPage : XtraTabPage, IQueryTabPage
  {
    #region properties

    private QueryBuilder _queryBuilder;
    private readonly UnionNavBar _unionNavBar;
    private SubQuery _query;

    public SubQuery Query
    {
      get { return _query; }
      set { _query = value; }
    }

    public QueryBuilder QueryBuilder
    {
      get { return _queryBuilder; }
      set { _queryBuilder = value; }
    }

    public UnionNavBar UnionNavBar
    {
      get { return _unionNavBar; }
    }

    #endregion

    #region constructors

    public DevExpressQueryTabPage(QueryBuilder queryBuilder, SubQuery query)
    {
      this._queryBuilder = queryBuilder;
      this._query = query;

      BorderStyle = BorderStyle.None;

      _unionNavBar = new UnionNavBar(this);
      _unionNavBar.Visible = queryBuilder.UnionNavBarVisible;
      _unionNavBar.SuspendLayout();
      SuspendLayout();

      _unionNavBar.Dock = DockStyle.None;
      _unionNavBar.Height = 24; 
      _unionNavBar.BorderStyle = BorderStyle.None;
      Controls.Add(_unionNavBar);

      _unionNavBar.ResumeLayout();
      ResumeLayout();
    }

    #endregion



    Control IQueryTabPage.GetControl()
    {
      return this;
    }

    /// <summary>
    /// Child index 0 puts the bar in front of any other page content. For example, with the client
    /// area at (0, 0), a width of 500 and a bar width of 100, the bar's right edge sits 25 px
    /// inside the page, so x = 475 − 100 = 375 and y = 5. The bar's height, 24, is passed as its
    /// height.
    /// </summary>
    protected override void OnLayout(LayoutEventArgs levent)
    {
      if (_unionNavBar != null)
      {
        Controls.SetChildIndex(_unionNavBar, 0);
        var navBarWidth = UnionNavBar.CalcWidth();
        int aWidth = _unionNavBar.Height;

        Rectangle bounds = new Rectangle(ClientRectangle.Location, ClientRectangle.Size);
        bounds.Width -= 25;
        bounds.Y += 5;

        int navBarStartX = bounds.Right - navBarWidth;
        int navBarStartY = bounds.Top;

        _unionNavBar.SetBounds(navBarStartX, navBarStartY, (navBarWidth), aWidth);
        
      }

      base.OnLayout(levent);      
    }

    /// <summary>
    /// Layout is repeated when the page is shown so the bar is placed against the current size.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged( e );

      if ( this.Visible )
        this.PerformLayout();
    }

    #region IQueryTabPage Members

    void IQueryTabPage.PerformLayout()
    {
      this.PerformLayout();
    }

    #endregion
  }
}
