/*
 * Combo box column whose cell template is a ComboBoxWithButtonCell, so its cells show the extra
 * button while edited.
 */
namespace CyviNix.SyveVio
{
  using System;
  using System.Windows.Forms;

  public sealed class ComboBoxWithButtonColumn : DataGridViewComboBoxColumn
  {
    /// <summary>
    /// The template is made with the column and set in the constructor; the column disposes it in
    /// its own Dispose.
    /// </summary>
    private readonly ComboBoxWithButtonCell template = new ComboBoxWithButtonCell();

    public ComboBoxWithButtonColumn()
    {
      CellTemplate = this.template;
    }

    protected override void Dispose(bool disposing)
    {
      this.template.Dispose();
      base.Dispose(disposing);
    }

    public override DataGridViewCell CellTemplate
    {
      get
      {
        return base.CellTemplate;
      }

      set
      {
        if (value == null || value.GetType().IsAssignableFrom(typeof(ComboBoxWithButtonCell)))
        {
          base.CellTemplate = value;
        }
        else
        {
          throw new InvalidCastException("Value provided for CellTemplate must be of type ComboBoxWithButtonCell.");
        }
      }
    }
  }
  
}
