/*
 * Combo box whose items are the images of an ImageList, each drawn by the control at the top-left
 * of its item bounds. Setting ImageSource replaces the items with the new list's images, and
 * assigning null clears them.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
namespace CyviNix.SyveVio
{

#region ImageComboBox (special combobox for tab selection in multi-subquery mode)

internal class ImageComboBox : ComboBox
{
  public ImageList ImageSource
  {
    get { return _imageList; }
    set
    {
      if (_imageList != null)
        Items.Clear();

      _imageList = value;

      if (_imageList != null)
      {
        foreach (Image i in _imageList.Images)
          Items.Add(i);
      }
    }
  }
  private ImageList _imageList = new ImageList();

  public ImageComboBox()
  {
    DrawMode = DrawMode.OwnerDrawFixed;
    ResizeRedraw = true;
  }

  protected override void OnDrawItem(DrawItemEventArgs e)
  {
    e.DrawBackground();
    e.DrawFocusRectangle();

    // Index -1 means there is no item to draw, so the default drawing is used.
    if (e.Index != -1)
    {
      e.Graphics.DrawImage((Image)Items[e.Index], e.Bounds.Left, e.Bounds.Top);
      return;
    }

    base.OnDrawItem(e);
  }
}
#endregion
}
