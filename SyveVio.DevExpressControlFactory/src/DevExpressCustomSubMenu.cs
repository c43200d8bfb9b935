using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Menu;
namespace CyviNix.SyveVio
{
    /// <summary>
    /// This is a component for SyveVio which provides an extended interface of Submenu class
    /// </summary>
    public class DevExpressCustomSubMenu : DXSubMenuItem, ICustomSubMenu
    {
        /// <summary>
        /// Backing delegate for DropDownOpening, raised from BeforePopup.
        /// </summary>
        private System.EventHandler DropDownOpeningHandler;

        /// <summary>
        /// Same lock-free add and remove loop as the context menu's Opening event.
        /// </summary>
        public event System.EventHandler DropDownOpening
        {
            add
            {
                System.EventHandler eventHandler = this.DropDownOpeningHandler;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.DropDownOpeningHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                System.EventHandler eventHandler = this.DropDownOpeningHandler;
                System.EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.DropDownOpeningHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Source list for this submenu, with null marking a separator; copied into Items by
        /// Populate.
        /// </summary>
        private readonly List<DXMenuItem> _contextMenu = new List<DXMenuItem>();
        public string Text { get { return base.Caption; } set { base.Caption = value; } }
        /// <summary>
        /// The setter ignores the value.
        /// </summary>
        public System.Drawing.Font Font { get { return System.Windows.Forms.Control.DefaultFont; } set { } }

        public DevExpressCustomSubMenu()
            : base()
        {
            // Lets the submenu build its items on demand when it is about to open.
            base.BeforePopup += OnprivateBeforePopup;
        }

        public override void Dispose()
        {
            // Unhooked before base disposal so the item no longer holds on to its own handler.
            base.BeforePopup -= OnprivateBeforePopup;
            base.Dispose();
        }

        void OnprivateBeforePopup(object sender, System.EventArgs e)
        {
            // Items are rebuilt only when someone listens to DropDownOpening; without a listener
            // the submenu shows what the parent's Populate put there.
            if (DropDownOpeningHandler != null)
            {
                // The handler runs before Clear and Populate, so items it adds or removes through
                // this class show in the same opening.
                DropDownOpeningHandler(this, new System.EventArgs());
                Items.Clear();
                Populate();
            }
        }

        /// <summary>
        /// Adds a submenu to the collection of menu items
        /// </summary>
        /// <param name="itemText">The text of the submenu item</param>
        public ICustomSubMenu AddSubMenu(string itemText)
        {
            var item = DevExpressControlFactory.CreateSubMenu();
            item.Text = itemText;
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
            // Position follows List.Insert rules: 0 to the current count.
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
            // Null entry; Populate sets BeginGroup on the next non-null item.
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
            // Clears both the shown items and the source list, so the submenu is empty until
            // filled again.
            Items.Clear();
            _contextMenu.Clear();
        }

        /// <summary>
        /// Same grouping rule as the context menu: each run of separators marks only the following
        /// item. Nested submenus fill themselves recursively.
        /// </summary>
        public void Populate()
        {
            Items.Clear();
            bool beginGroup = false;
            foreach (var item in _contextMenu)
            {
                if (item != null)
                {
                    if (beginGroup)
                    {
                        item.BeginGroup = true;
                        beginGroup = false;
                    }
                    Items.Add(item);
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
