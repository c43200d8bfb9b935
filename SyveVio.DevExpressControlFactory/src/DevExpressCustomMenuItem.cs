namespace CyviNix.SyveVio
{
    /// <summary>
    /// This is a component for SyveVio which provides an extended interface of MenuItem class
    /// </summary>
    public class DevExpressCustomMenuItem : DevExpress.Utils.Menu.DXMenuCheckItem, ICustomMenuItem
    {
        private bool _isChecked;
        /// <summary>
        /// Keeps its own copy of the checked state as well as passing it to the base item, and
        /// reads back the base item's state.
        /// </summary>
        public new bool Checked { get { return base.Checked; } set { _isChecked = value; base.Checked = _isChecked; } }

        public string Text { get { return base.Caption; } set { base.Caption = value; } }

        /// <summary>
        /// Casts between Keys and Shortcut by value; both are numeric key codes with modifier bits.
        /// </summary>
        public System.Windows.Forms.Keys ShortcutKeys { get { return (System.Windows.Forms.Keys)base.Shortcut; } set { base.Shortcut = (System.Windows.Forms.Shortcut)value; } }

        private string _shortcutKeyDisplayString;
        /// <summary>
        /// Only stored; nothing in this class puts it on the displayed item.
        /// </summary>
        public string ShortcutKeyDisplayString { get { return _shortcutKeyDisplayString; } set { _shortcutKeyDisplayString = value; } }

        /// <summary>
        /// The setter ignores the value, as for the context menu.
        /// </summary>
        public System.Drawing.Font Font { get { return System.Windows.Forms.Control.DefaultFont; } set { } }

        #region Interface implementation

        System.Drawing.Image ICustomMenuItem.Image { get { return Image; } set { Image = value; } }
        object ICustomMenuItem.Tag { get { return Tag; } set { Tag = value; } }
        event System.EventHandler ICustomMenuItem.Click { add { base.Click += value; } remove { base.Click -= value; } }

        #endregion
    }
}
