/*
 * Adapts a DevExpress text editor to ICustomTextBox by mapping a flat-border flag onto the
 * editor's border style and forwarding the interface's layout, focus and input members to the
 * inherited control members.
 */
namespace CyviNix.SyveVio
{
    /// <summary>
    /// This is a component for SyveVio which provides an extended interface of TextBox class
    /// </summary>
    public sealed class DevExpressCustomTextBox : DevExpress.XtraEditors.TextEdit, ICustomTextBox
    {
        /// <summary>
        /// Reads true only when BorderStyle is exactly Flat; setting false writes Default, so any
        /// other style set elsewhere is replaced.
        /// </summary>
        public bool FlatBorder
        {
            get
            {
                return BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            }
            set
            {
                BorderStyle = value ? DevExpress.XtraEditors.Controls.BorderStyles.Flat : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            }
        }

        /// <summary>
        /// Returns the editor itself, so callers that host or position the control work on this
        /// same instance.
        /// </summary>
        public System.Windows.Forms.Control GetControl()
        {
            return this;
        }

        #region Interface implementation

        /// <summary>
        /// These explicit members just forward to the inherited control members; Right has only a
        /// getter here.
        /// </summary>
        bool ICustomTextBox.Visible { get { return Visible; } set { Visible = value; } }
        System.Drawing.Rectangle ICustomTextBox.Bounds { get { return Bounds; } set { Bounds = value; } }
        int ICustomTextBox.Right { get { return Right; } }
        int ICustomTextBox.Top { get { return Top; } set { Top = value; } }
        int ICustomTextBox.Height { get { return Height; } set { Height = value; } }
        event System.Windows.Forms.KeyEventHandler ICustomTextBox.KeyDown { add { this.KeyDown += value; } remove { this.KeyDown -= value; } }
        event System.Windows.Forms.MouseEventHandler ICustomTextBox.MouseWheel { add { this.MouseWheel += value; } remove { this.MouseWheel -= value; } }
        event System.EventHandler ICustomTextBox.TextChanged { add { this.TextChanged += value; } remove { this.TextChanged -= value; } }
        bool ICustomTextBox.Focus() { return Focus(); }
        void ICustomTextBox.Hide() { Hide(); }

        #endregion
    }
}
