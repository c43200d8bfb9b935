/*
 * A combo box grid cell that shows a square button at the right of the editor while the cell is
 * being edited. The cell owns a panel that holds the button. It adds the panel to the grid's
 * EditingPanel when editing starts and narrows the editing control to make room each time the grid
 * positions it. It removes the panel on detach. A click on the button is passed to the
 * ComboBoxWithButtonEditingControl, which raises ButtonClicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
    public class ComboBoxWithButtonCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// The panel is on the grid's EditingPanel only between InitializeEditingControl and
        /// DetachEditingControl.
        /// </summary>
        private readonly Panel _pnlButton;
        private readonly Button _btnEdit;

        public ComboBoxWithButtonCell()
        {
            _pnlButton = new Panel
                { BorderStyle = BorderStyle.None, Padding = new Padding(0, 0, 0, 0), BackColor = this.Style.BackColor };

            // TabStop is false so tabbing skips the button. Dock Fill makes the button fill the
            // panel, and PositionEditingControl sets the panel's size.
            _btnEdit = new Button
                {
                    TabStop = false, 
                    BackColor = System.Drawing.SystemColors.Control,
                    Image = Resources.DropDownArrow.ToBitmap(),
                    Dock = DockStyle.Fill
                };

            _btnEdit.Click += _btnEdit_Click;

            _pnlButton.Controls.Add(_btnEdit);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _btnEdit.Click -= _btnEdit_Click;
            }

            base.Dispose(disposing);
        }

        public override void InitializeEditingControl(int rowIndex,
          object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The check keeps the panel from being added twice if editing starts again before a
            // detach.
            if (!DataGridView.EditingPanel.Controls.Contains(_pnlButton))
                DataGridView.EditingPanel.Controls.Add(_pnlButton);
            // The cast relies on EditType. The direct string cast throws for a stored value that
            // is not a string and gives null text for null.
            ComboBoxWithButtonEditingControl editingControl = (ComboBoxWithButtonEditingControl)DataGridView.EditingControl;
            editingControl.Text = (string)GetValue(rowIndex);
        }

        public override void DetachEditingControl()
        {
            // The panel is removed before the base detach so the button does not stay on the
            // EditingPanel after editing ends.
            if (DataGridView.EditingPanel.Controls.Contains(_pnlButton))
                DataGridView.EditingPanel.Controls.Remove(_pnlButton);

            base.DetachEditingControl();
        }

        private void _btnEdit_Click(object sender, EventArgs e)
        {
            // The button is only on screen while this cell is edited, so EditingControl is
            // expected to be of the type EditType names.
            var editingControl = (ComboBoxWithButtonEditingControl)DataGridView.EditingControl;
            editingControl.FireButtonClickedEvent();
        }

        public override Type EditType => typeof (ComboBoxWithButtonEditingControl);

        public override Type ValueType => typeof (string);

        public override object DefaultNewRowValue => string.Empty;

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip,
                   DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded,
                   bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle,
                 singleVerticalBorderAdded, singleHorizontalBorderAdded,
                 isFirstDisplayedColumn, isFirstDisplayedRow);

            // Takes a square with sides equal to the EditingPanel height from the right end of the
            // editor. With a 120 by 22 panel and a 120 wide control, the control becomes 98 wide
            // and the 22 by 22 button panel sits at x 98.
            var dataGridViewControl = DataGridView.EditingControl;
            dataGridViewControl.Width = dataGridViewControl.Width - DataGridView.EditingPanel.Height;
            _pnlButton.Width = DataGridView.EditingPanel.Height;
            _pnlButton.Height = DataGridView.EditingPanel.Height;
            _pnlButton.Location = new System.Drawing.Point(DataGridView.EditingPanel.Size.Width - DataGridView.EditingPanel.Size.Height, 0);
        }
    }
}
