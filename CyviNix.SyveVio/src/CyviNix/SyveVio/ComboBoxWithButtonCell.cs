/*
 * Grid cell that edits a string in a combo box with a square button at its right. Each cell has
 * its own panel and button. While the cell is edited, PositionEditingControl narrows the editing
 * control and puts the panel in the gap, and DetachEditingControl takes it out. A button click
 * passes through the cell to the editing control, which raises ButtonClicked.
 */
namespace CyviNix.SyveVio
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  public class ComboBoxWithButtonCell : DataGridViewComboBoxCell
  {
    /// <summary>
    /// Borderless holder that is added to and removed from the editing control's parent; the button
    /// fills it, so its bounds set the button's size.
    /// </summary>
    private readonly Panel panel;

    private readonly Button button;

    public ComboBoxWithButtonCell()
      : base()
    {
      this.panel = new Panel
      {
        BorderStyle = BorderStyle.None,
        Padding = new Padding(0, 0, 0, 0),
        BackColor = this.Style.BackColor
      };

      this.button = new Button
      {
        TabStop = false,
        BackColor = SystemColors.Control,
        Image = Properties.Resources.dots.ToBitmap(),
        Dock = DockStyle.Fill
      };
      this.button.Click += this.ButtonClicked;
      this.panel.Controls.Add(this.button);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.button.Click -= this.ButtonClicked;
      }
      base.Dispose(disposing);
    }

    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      // After the base sets up the editing control, its text is set to the raw cell value, which
      // the cast requires to be a string or null.
      base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
      ((ComboBoxWithButtonEditingControl)this.DataGridView.EditingControl).Text = (string)this.GetValue(rowIndex);
    }

    public override void DetachEditingControl()
    {
      // Taking the panel out before the base detaches keeps the button from staying on screen
      // after editing; the check skips a panel that was never placed.
      if (this.panel.Parent != null)
      {
        this.panel.Parent.Controls.Remove(this.panel);
      }
      base.DetachEditingControl();
    }

    /// <summary>
    /// Forwards the click to the grid's current editing control, the one the panel was placed
    /// beside.
    /// </summary>
    private void ButtonClicked(object sender, EventArgs e)
    {
      ((ComboBoxWithButtonEditingControl)this.DataGridView.EditingControl).FireButtonClickedEvent();
    }

    public override Type EditType
    {
      get
      {
        return typeof(ComboBoxWithButtonEditingControl);
      }
    }

    public override Type ValueType
    {
      get
      {
        return typeof(string);
      }
    }

    public override object DefaultNewRowValue
    {
      get
      {
        return string.Empty;
      }
    }

    public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
    {
      base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
      // the button goes beside the editing control, into the control that holds it (the grid's editing panel;
      // Mono's DataGridView has no EditingPanel and holds the editing control itself)
      var e = this.DataGridView.EditingControl;
      // Positioning can happen more than once in one edit, so the panel is added only if it is not
      // there yet.
      if (!e.Parent.Controls.Contains(this.panel))
      {
        e.Parent.Controls.Add(this.panel);
      }
      // A 120 by 20 editing control becomes 100 wide, and the panel takes the 20 by 20 square from
      // its new right edge.
      e.Width = e.Width - e.Height;
      this.panel.Bounds = new Rectangle(e.Right, e.Top, e.Height, e.Height);
    }
  }
}
