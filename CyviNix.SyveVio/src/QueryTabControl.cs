/*
 * Tab control with no tab strip: each page's control fills the panel, and only the selected page
 * is shown. Selection is an index into the page list, and each change makes the selected page's
 * query the builder's active subquery. The appearance, layout direction and image list members
 * return fixed values and ignore assignments.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

#region QueryTabControl (standard tabs)

[ToolboxItem(false)]
internal class QueryTabControl : Panel, ICustomTabControl
{
  private QueryBuilder _queryBuilder;
  public QueryBuilder Builder
  {
    get { return _queryBuilder; }
    set { _queryBuilder = value; }
  }
  private readonly List<IQueryTabPage> _pages = new List<IQueryTabPage>();
  private int _selectedIndex = -1;

  public QueryTabControl(QueryBuilder queryBuilder)
  {
    _queryBuilder = queryBuilder;
  }

  #region Properties
  public int SelectedIndex
  {
    get
    {
      return _selectedIndex;
    }
    set
    {

      // Any value outside the page list throws, which includes every value while no pages exist;
      // choosing the current index does nothing.
      if (value < 0 || value > _pages.Count - 1)
        throw new System.IndexOutOfRangeException(ResourceStrings.GetInternedString("", 62640));

      if (_selectedIndex != value)
      {

        int old = _selectedIndex;

        _selectedIndex = value;
        // The new page is shown before the old one is hidden, so a page stays visible throughout
        // the switch.
        _pages[_selectedIndex].GetControl().Show();

        if (old != -1)
          _pages[old].GetControl().Hide();

        OnSelectedTabChanged();
      }
    }
  }
  public IQueryTabPage SelectedTab
  {
    get
    {
      if (_selectedIndex != -1)
        return _pages[_selectedIndex];

      return null;
    }
    set
    {
      // Pages are matched by reference, and a page not in the list leaves the selection unchanged.
      for (int i = 0; i < _pages.Count; i++)
        if (_pages[i] == value)
        {
          SelectedIndex = i;
          break;
        }
    }
  }
  #endregion
  #region ICustomTabControl Member

  public Control GetControl()
  {
    return this;
  }

  public TabAppearance TabsAppearance
  {
    get { return TabAppearance.Normal; }
    set { }
  }

  public bool RightToLeftLayout
  {
    get { return false; }
    set { }
  }

  public ImageList ImageList
  {
    get { return null; }
    set { }
  }

  public void OnSelectedTabChanged()
  {
    if (_queryBuilder != null)
    {
      if (SelectedTab != null)
        _queryBuilder.ActiveSubQuery = SelectedTab.Query;
    }
  }

  /// <summary>
  /// Adding a page neither selects nor hides it, and the selected index stays as it was.
  /// </summary>
  public void AddPage(IQueryTabPage page)
  {
    Control newControl = page.GetControl();
    Controls.Add(newControl);
    newControl.Dock = DockStyle.Fill;
    _pages.Add(page);
  }

  /// <summary>
  /// Swaps the page with the one at the target index; only the list order changes, not the panel's
  /// child controls.
  /// </summary>
  public void SetPageIndex(IQueryTabPage page, int index)
  {
    int oldIndex = _pages.IndexOf(page);

    if (oldIndex != index)
    {
      IQueryTabPage old = _pages[index];
      _pages[index] = page;
      _pages[oldIndex] = old;
    }
  }
  #endregion
}

#endregion
}
