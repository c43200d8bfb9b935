using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using Control = System.Windows.Forms.Control;
using RightToLeft = System.Windows.Forms.RightToLeft;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// This is a component for SyveVio which provides an extended interface of ContextMenu class
    /// </summary>
    public class DevExpressCustomContextMenu : ICustomContextMenu
    {
        /// <summary>
        /// Item list kept apart from the popup's own Items; a null entry stands for a separator.
        /// The popup is refilled from this list on every Show.
        /// </summary>
        private readonly System.Collections.Generic.List<DXMenuItem> _contextMenu = new System.Collections.Generic.List<DXMenuItem>();
        private readonly BarManager _barManager;
        private readonly DXPopupMenu _dxPopupMenu;

        /// <summary>
        /// Backing delegate for Opening, raised from the popup's BeforePopup.
        /// </summary>
        private System.ComponentModel.CancelEventHandler OpeningHandler;

        public event System.ComponentModel.CancelEventHandler Opening
        {
            // Lock-free add: repeats until the delegate read at the start of the pass is still the
            // stored one when the new combined delegate is swapped in.
            add
            {
                System.ComponentModel.CancelEventHandler cancelEventHandler = this.OpeningHandler;
                System.ComponentModel.CancelEventHandler cancelEventHandler2;
                do
                {
                    cancelEventHandler2 = cancelEventHandler;
                    System.ComponentModel.CancelEventHandler value2 = (System.ComponentModel.CancelEventHandler)System.Delegate.Combine(cancelEventHandler2, value);
                    cancelEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.CancelEventHandler>(ref this.OpeningHandler, value2, cancelEventHandler2);
                }
                while (cancelEventHandler != cancelEventHandler2);
            }
            remove
            {
                System.ComponentModel.CancelEventHandler cancelEventHandler = this.OpeningHandler;
                System.ComponentModel.CancelEventHandler cancelEventHandler2;
                do
                {
                    cancelEventHandler2 = cancelEventHandler;
                    System.ComponentModel.CancelEventHandler value2 = (System.ComponentModel.CancelEventHandler)System.Delegate.Remove(cancelEventHandler2, value);
                    cancelEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.CancelEventHandler>(ref this.OpeningHandler, value2, cancelEventHandler2);
                }
                while (cancelEventHandler != cancelEventHandler2);
            }
        }

        public int ItemCount
        {
            get
            {
                // Counts separators too, since they are stored as null entries.
                return _contextMenu.Count;
            }
        }

        /// <summary>
        /// The setter ignores the value; the menu always reports the default control font.
        /// </summary>
        public Font Font { get { return System.Windows.Forms.Control.DefaultFont; } set { } }

        private RightToLeft _rightToLeft;
        public RightToLeft RightToLeft { get { return _rightToLeft; } set { _rightToLeft = value; } }

        public DevExpressCustomContextMenu()
        {
            _barManager = new BarManager();
            // Standard view type is set once here; items are attached later by Populate.
            _dxPopupMenu = new DXPopupMenu() { MenuViewType = MenuViewType.Standard };
            _dxPopupMenu.BeforePopup += OnprivateBeforePopup;
        }

        void OnprivateBeforePopup(object sender, System.EventArgs e)
        {
            // A fresh CancelEventArgs is passed and its Cancel flag is never read, so handlers
            // cannot stop the menu from opening.
            if (OpeningHandler != null)
                OpeningHandler(sender, new System.ComponentModel.CancelEventArgs());
        }

        #region IDisposable implementation

        /// <summary>
        /// Items are disposed before the popup and bar manager, and the list is cleared so
        /// ItemCount reads zero afterwards.
        /// </summary>
        public void Dispose()
        {
            foreach (var item in _contextMenu)
                if (item != null)
                    item.Dispose();

            _contextMenu.Clear();

            _dxPopupMenu.BeforePopup -= OnprivateBeforePopup;
            _dxPopupMenu.Dispose();
            _barManager.Dispose();
        }

        #endregion

        /// <summary>
        /// Adds a submenu to the collection of menu items
        /// </summary>
        /// <param name="itemText">The text of the submenu item</param>
        public ICustomSubMenu AddSubMenu(string itemText)
        {
            var item = DevExpressControlFactory.CreateSubMenu();
            item.Text = itemText;
            // The factory result is cast to DXMenuItem; the list holds only that type.
            _contextMenu.Add((DXMenuItem)item);

            return item;
        }

        /// <summary>
        /// Adds a submenu at specified position to the collection of menu items
        /// </summary>
        /// <param name="position">The position where to insert new submenu item</param>
        /// <param name="itemText">The text of the submenu item</param>
        public ICustomSubMenu InsertSubMenu(int position, string itemText)
        {
            var item = DevExpressControlFactory.CreateSubMenu();
            item.Text = itemText;
            // Position follows List.Insert rules: 0 to ItemCount inclusive, where ItemCount
            // appends.
            _contextMenu.Insert(position, (DXMenuItem)item);

            return item;
        }

        /// <summary>
        /// Adds a new item to the collection of context menu items
        /// </summary>
        /// <param name="itemText">The text of the context menu item</param>
        /// <param name="eventHandler">The delegate that runs when context menu item is clicked</param>
        /// <param name="isChecked">Defines the checked state of the item</param>
        /// <param name="isEnabled">Defines whether the item is enabled or disabled</param>
        /// <param name="image">The context menu item icon</param>
        /// <param name="tag">Additional information associated with the item</param>
        public ICustomMenuItem AddItem(string itemText, System.EventHandler eventHandler, bool isChecked, bool isEnabled, System.Drawing.Image image, object tag)
        {
            var item = DevExpressControlFactory.CreateMenuItem();
            item.Checked = isChecked;
            item.Enabled = isEnabled;
            item.Image = image;
            item.Tag = tag;
            item.Text = itemText;
            // A null handler leaves the item with no Click subscriber.
            item.Click += eventHandler;
            _contextMenu.Add((DXMenuItem)item);

            return item;
        }

        /// <summary>
        /// Adds a new item to the collection of context menu items
        /// </summary>
        /// <param name="itemText">The text of the context menu item</param>
        /// <param name="eventHandler">The delegate that runs when context menu item is clicked</param>
        public ICustomMenuItem AddItem(string itemText, System.EventHandler eventHandler)
        {
            return AddItem(itemText, eventHandler, false, true, null, null);
        }

        /// <summary>
        /// Inserts a new item on specified position to the collection of context menu items
        /// </summary>
        /// <param name="position">The position where to insert new context menu item</param>
        /// <param name="itemText">The text of the context menu item</param>
        /// <param name="eventHandler">The delegate that runs when context menu item is clicked</param>
        /// <param name="isChecked">Defines the checked state of the item</param>
        /// <param name="isEnabled">Defines whether the item is enabled or disabled</param>
        /// <param name="image">The context menu item icon</param>
        /// <param name="tag">Additional information associated with the item</param>
        public ICustomMenuItem InsertItem(int position, string itemText, System.EventHandler eventHandler, bool isChecked, bool isEnabled, System.Drawing.Image image, object tag)
        {
            var item = DevExpressControlFactory.CreateMenuItem();
            item.Checked = isChecked;
            item.Enabled = isEnabled;
            item.Image = image;
            item.Tag = tag;
            item.Text = itemText;
            item.Click += eventHandler;
            _contextMenu.Insert(position, (DXMenuItem)item);

            return item;
        }

        /// <summary>
        /// Inserts a new item on specified position to the collection of context menu items
        /// </summary>
        /// <param name="position">The position where to insert new context menu item</param>
        /// <param name="itemText">The text of the context menu item</param>
        /// <param name="eventHandler">The delegate that runs when context menu item is clicked</param>
        public ICustomMenuItem InsertItem(int position, string itemText, System.EventHandler eventHandler)
        {
            return InsertItem(position, itemText, eventHandler, false, true, null, null);
        }

        /// <summary>
        /// Adds a separator to the collection of context menu items
        /// </summary>
        public void AddSeparator()
        {
            // Stored as null; Populate turns it into BeginGroup on the next real item. A trailing
            // separator, or several in a row, show as a single break or none.
            _contextMenu.Add(null);
        }

        /// <summary>
        /// Inserts a separator to the collection of context menu items at the specified position
        /// </summary>
        /// <param name="position">Position where to insert a new separator</param>
        public void InsertSeparator(int position)
        {
            _contextMenu.Insert(position, null);
        }

        /// <summary>
        /// Clears the collection of context menu items
        /// </summary>
        public void ClearItems()
        {
            // Popup items are cleared as well, so a cleared menu shows nothing even if Populate is
            // not called again.
            _dxPopupMenu.Items.Clear();
            _contextMenu.Clear();
        }

        /// <summary>
        /// Removes the item at specified position
        /// </summary>
        /// <param name="position">Position of the item to remove</param>
        public void RemoveItemAt(int position)
        {
            // Removes from the source list only; the popup picks up the change on the next Show.
            _contextMenu.RemoveAt(position);
        }

        /// <summary>
        /// Displays the context menu at the specified location.
        /// </summary>
        /// <param name="control">The control to draw the context menu in.</param>
        /// <param name="location">The screen coordinates for the menu.</param>
        public void Show(Control control, Point location)
        {
            // Clearing first keeps items from being added twice when the menu is shown again.
            _dxPopupMenu.Items.Clear();
            Populate();
            // An empty menu, or one with only separators, is not shown at all.
            if (_dxPopupMenu.Items.Count > 0)
            {
                // The bar manager is tied to the target control before showing, as the popup is
                // drawn through it.
                _barManager.Form = control;
                ((IDXDropDownControl)_dxPopupMenu).Show(_barManager, control, location);
            }
        }

        /// <summary>
        /// Copies the item list into the popup in order and fills nested submenus. Example: [A,
        /// null, null, B] adds A, then B with BeginGroup set; a null first entry sets no break on
        /// anything before it.
        /// </summary>
        public void Populate()
        {
            bool beginGroup = false;
            foreach (var item in _contextMenu)
            {
                if (item != null)
                {
                    if (beginGroup)
                    {
                        // BeginGroup is only ever set to true here, never reset, so an item once
                        // grouped keeps its break across repopulations.
                        item.BeginGroup = true;
                        beginGroup = false;
                    }
                    _dxPopupMenu.Items.Add(item);
                    if (item is ICustomSubMenu)
                        ((ICustomSubMenu)item).Populate();
                }
                else
                {
                    beginGroup = true;
                }
            }
        }
    }
}
