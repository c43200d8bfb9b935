namespace CyviNix.SyveVio
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  public class TextBoxWithButtonCell : DataGridViewTextBoxCell
  {
    private readonly Panel panel;

    private readonly Button button;

    public TextBoxWithButtonCell()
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
      base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
      if (!this.DataGridView.EditingPanel.Controls.Contains(this.panel))
      {
        this.DataGridView.EditingPanel.Controls.Add(this.panel);
      }
      ((TextBoxWithButtonEditingControl)this.DataGridView.EditingControl).Text = (string)this.GetValue(rowIndex);
    }

    public override void DetachEditingControl()
    {
      if (this.DataGridView.EditingPanel.Controls.Contains(this.panel))
      {
        this.DataGridView.EditingPanel.Controls.Remove(this.panel);
      }
      base.DetachEditingControl();
    }

    private void ButtonClicked(object sender, EventArgs e)
    {
      ((TextBoxWithButtonEditingControl)this.DataGridView.EditingControl).FireButtonClickedEvent();
    }

    public override Type EditType
    {
      get
      {
        return typeof(TextBoxWithButtonEditingControl);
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
      var e = this.DataGridView.EditingControl;
      e.Width = e.Width - this.DataGridView.EditingPanel.Height;
      this.panel.Width = this.DataGridView.EditingPanel.Height;
      this.panel.Height = this.DataGridView.EditingPanel.Height;
      this.panel.Location = new Point(this.DataGridView.EditingPanel.Size.Width - this.DataGridView.EditingPanel.Size.Height, 0);
    }
  }
}
