/*
 * Text box column whose cell template is a TextBoxWithButtonCell, so its cells show the extra
 * button while edited.
 */
namespace CyviNix.SyveVio
{
  using System;
  using System.Windows.Forms;

  public sealed class TextBoxWithButtonColumn : DataGridViewTextBoxColumn
  {
    /// <summary>
    /// The template is made with the column and set in the constructor; the column disposes it in
    /// its own Dispose.
    /// </summary>
    private readonly TextBoxWithButtonCell template = new TextBoxWithButtonCell();

    public TextBoxWithButtonColumn()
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
        if (value == null || value.GetType().IsAssignableFrom(typeof(TextBoxWithButtonCell)))
        {
          base.CellTemplate = value;
        }
        else
        {
          throw new InvalidCastException("Value provided for CellTemplate must be of type TextBoxWithButtonCell.");
        }
      }
    }
  }
  
}
