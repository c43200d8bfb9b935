/*
 * Draws a scaled-down map of a union subquery's design pane, with each data source control shown
 * as a small box and a red rectangle marking the part of the pane now visible. Every mapping uses
 * one scale: the configured overview width divided by the larger of the pane's scroll width and
 * its own width. CalcSize gives a size with the pane's aspect ratio, OnPaint redraws the map, and
 * a mouse click scrolls the pane toward the clicked spot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
  [System.ComponentModel.ToolboxItem(false)]
  public class DesignPaneOverview : Panel
  {
    private readonly UnionSubQueryPanel _unionSubQueryPanel;

    public UnionSubQueryPanel UnionSubQueryPanel
    {
      get { return _unionSubQueryPanel; }
    }
    /// <summary>
    /// Starts hidden and undocked, cannot take focus, and paints itself fully with double
    /// buffering.
    /// </summary>
    public DesignPaneOverview(UnionSubQueryPanel unionSubQueryPanel)
    {
      _unionSubQueryPanel = unionSubQueryPanel;
      
      Visible = false;
      Dock = DockStyle.None;

      BorderStyle = BorderStyle.FixedSingle;
      BackColor = SystemColors.Info;

      SetStyle(ControlStyles.Selectable, false);
      SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    }

    /// <summary>
    /// Left empty because OnPaint fills the whole client area itself, so erasing first would only
    /// add flicker.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    /// <summary>
    /// Example: overview width 200, scroll width 800 and pane width 600 give a scale of 0.25, so a
    /// control at X 400 and 160 wide is drawn at X 100 and 40 wide, plus one pixel.
    /// </summary>
    public static void PaintDataSources(Graphics g, UnionSubQuery unionSubQuery)
    {
      IDesignPane designPane = unionSubQuery.DesignPane;

      float scaleOverview = (float)unionSubQuery.QueryBuilder.PanesConfigurationOptions.DesignPaneOverviewWidth / Math.Max(designPane.GetScrollSize().Width, designPane.Width);

      List<DataSource> dataSourceControlList = new List<DataSource>();
      unionSubQuery.FromClause.GetDatasources(dataSourceControlList);

      foreach (DataSource item in dataSourceControlList)
      {
        Rectangle rect = item.DSControl.Bounds;

        // Subtracting the scroll position, which WinForms scrollable controls report as negative,
        // moves the control from visible-area coordinates into whole-content coordinates.
        rect.Offset(-designPane.AutoScrollPosition.X, -designPane.AutoScrollPosition.Y);
        rect.X = (int)(rect.X * scaleOverview);
        rect.Y = (int)(rect.Y * scaleOverview);
        rect.Width = (int)(rect.Width * scaleOverview);
        rect.Height = (int)(rect.Height * scaleOverview);

        rect.Offset(1, 1);

        g.FillRectangle(SystemBrushes.Window, rect);
        g.FillRectangle(SystemBrushes.ActiveCaption, new Rectangle(rect.X, rect.Y, rect.Width, 5));
        g.FillRectangle(SystemBrushes.ActiveCaptionText, new Rectangle(rect.X + 2, rect.Y + 2, rect.Width - 6, 1));
        g.DrawRectangle(SystemPens.ActiveBorder, rect);

        // Draws one line per field, every 2 pixels from 6 below the top, and stops once a line
        // would come within 2 pixels of the bottom, so long field lists are cut to fit the box.
        for (int i = 0; i < item.Metadata.Fields.Count; i++)
        {
          if ((rect.Y + 5 + i * 2) < (rect.Bottom - 2))
            g.DrawLine(SystemPens.ActiveBorder, rect.X + 2, rect.Y + 6 + i * 2, rect.Right - 2, rect.Y + 6 + i * 2);
          else
            break;
        }

        g.DrawLine(SystemPens.Window, rect.X + 3, rect.Y + 5, rect.X + 3, rect.Bottom - 2);
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;

      g.FillRectangle(SystemBrushes.Info, ClientRectangle);

      IDesignPane designPane = _unionSubQueryPanel.DesignPane;

      float scaleOverview = (float)_unionSubQueryPanel.QueryBuilder.PanesConfigurationOptions.DesignPaneOverviewWidth / Math.Max(designPane.GetScrollSize().Width, designPane.Width);
      PaintDataSources(e.Graphics, _unionSubQueryPanel.UnionSubQuery);

      Rectangle rect = designPane.ClientRectangle;
      rect.Offset(-designPane.AutoScrollPosition.X, -designPane.AutoScrollPosition.Y);
      rect.X = (int)(rect.X * scaleOverview);
      rect.Y = (int)(rect.Y * scaleOverview);
      // The viewport rectangle is kept 5 pixels smaller than the overview so its border stays
      // inside the panel.
      rect.Width = Math.Min(Width - 5, (int)(rect.Width * scaleOverview));
      rect.Height = Math.Min(Height - 5, (int)(rect.Height * scaleOverview));

      rect.Offset(1, 1);
      e.Graphics.DrawRectangle(Pens.Firebrick, rect);
    }

    /// <summary>
    /// Example: overview width 200 and content 800 by 400 with zero margins give a height of 100
    /// and a size of 202 by 102. Each virtual dimension adds both auto-scroll margins and is never
    /// less than the pane itself.
    /// </summary>
    public static Size CalcSize(UnionSubQuery unionSubQuery)
    {
      IDesignPane designPane = unionSubQuery.DesignPane;
      if (designPane != null)
      {
        int virtualSizeW = Math.Max(designPane.GetScrollSize().Width + designPane.AutoScrollMargin.Width * 2, designPane.Width);
        int virtualSizeH = Math.Max(designPane.GetScrollSize().Height + designPane.AutoScrollMargin.Height * 2, designPane.Height);

        int viewH = (int)((float)unionSubQuery.QueryBuilder.PanesConfigurationOptions.DesignPaneOverviewWidth / virtualSizeW * virtualSizeH);

        return new Size(unionSubQuery.QueryBuilder.PanesConfigurationOptions.DesignPaneOverviewWidth + 2, viewH + 2);
      }

      return new Size(100, 50);
    }


    protected override void OnMouseUp(MouseEventArgs e)
    {
      IDesignPane designPane = _unionSubQueryPanel.DesignPane;
      float scaleOverview = (float)_unionSubQueryPanel.QueryBuilder.PanesConfigurationOptions.DesignPaneOverviewWidth / Math.Max(designPane.GetScrollSize().Width, designPane.Width);
      // Example: a 202 by 102 overview at scale 0.25 clicked at 150, 60 gives 49, 9, which divides
      // by the scale to a scroll position of 196, 36; negative results clamp to zero.
      int newLeft = e.X - ClientRectangle.Width / 2;
      int newTop = e.Y - ClientRectangle.Height / 2;

      Point pt = new Point(newLeft, newTop);
      pt.X = Math.Max(0, (int)(pt.X / scaleOverview));
      pt.Y = Math.Max(0, (int)(pt.Y / scaleOverview));

      designPane.AutoScrollPosition = pt;
      designPane.PerformLayout();
      
      base.OnMouseUp(e);
    }
  }
}
