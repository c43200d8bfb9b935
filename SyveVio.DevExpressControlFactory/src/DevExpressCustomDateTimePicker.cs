using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace CyviNix.SyveVio
{
    internal class DevExpressCustomDateTimePicker : DevExpress.XtraEditors.TimeEdit, ICustomDateTimePicker
    {
        /// <summary>
        /// Stored only; nothing here applies it to the editor's display.
        /// </summary>
        private System.Windows.Forms.DateTimePickerFormat _format;

        /// <summary>
        /// Gets or sets the format of the date and time displayed in the control.
        /// </summary>
        public System.Windows.Forms.DateTimePickerFormat Format { get { return _format; } set { _format = value; } }

        /// <summary>
        /// Stored only; nothing here changes the editor's buttons from it.
        /// </summary>
        private bool _showUpDown;
        /// <summary>
        /// Gets or sets a value indicating whether an up-down control is used to adjust the date and time value.
        /// </summary>
        public bool ShowUpDown { get { return _showUpDown; } set { _showUpDown = value; } }

        /// <summary>
        /// Gets or sets the custom date/time format string.
        /// </summary>
        public string CustomFormat { get { return Properties.EditMask; } set { Properties.EditMask = value; } }

        /// <summary>
        /// Gets or sets the date/time value assigned to the control.
        /// </summary>
        public System.DateTime Value { get { return EditValue == null ? DateTime.MinValue : (DateTime)EditValue; } set { EditValue = value; } }


        public DevExpressCustomDateTimePicker()
            : base()
        {
            // A delay of 1 makes value-change notifications near immediate, as in the combo box.
            Properties.EditValueChangedDelay = 1;
            // Advancing-caret date mask moves the caret to the next part as each part is filled
            // in.
            Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
            Properties.EditFormat.FormatType = FormatType.DateTime;
        }

        /// <summary>
        /// Returns the control by which the date time picker is implemented.
        /// </summary>
        /// <returns>The <see cref="System.Windows.Forms.Control"/> used by the date time picker (usually, self)</returns>
        public Control GetControl()
        {
            return this;
        }

        #region Interface implementation

        bool ICustomDateTimePicker.Visible { get { return Visible; } set { Visible = value; } }
        Rectangle ICustomDateTimePicker.Bounds { get { return Bounds; } set { Bounds = value; } }
        int ICustomDateTimePicker.Top { get { return Top; } set { Top = value; } }
        int ICustomDateTimePicker.Right { get { return Right; } }
        int ICustomDateTimePicker.Height { get { return Height; } set { Height = value; } }
        event KeyEventHandler ICustomDateTimePicker.KeyDown { add { KeyDown += value; } remove { KeyDown -= value; } }
        event MouseEventHandler ICustomDateTimePicker.MouseWheel { add { MouseWheel += value; } remove { MouseWheel -= value; } }
        bool ICustomDateTimePicker.Focus() { return Focus(); }
        void ICustomDateTimePicker.Hide() { Hide(); }

        #endregion
    }
}
