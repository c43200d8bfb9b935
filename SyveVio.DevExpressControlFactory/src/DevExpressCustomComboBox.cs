namespace CyviNix.SyveVio
{
    /// <summary>
    /// This is a component for SyveVio which provides an extended interface of ComboBox class
    /// </summary>
    public sealed class DevExpressCustomComboBox : DevExpress.XtraEditors.ComboBoxEdit, ICustomComboBox
    {
        /// <summary>
        /// Backing delegate for DropDownClosed; raised only from OnComboBoxClosed, so the event
        /// fires only when the popup closes with a value that counts as chosen.
        /// </summary>
        private System.EventHandler DropDownClosedHandler;
        /// <summary>
        /// Add and remove retry with CompareExchange until no other thread has swapped the delegate
        /// in between, so concurrent subscriptions are never lost.
        /// </summary>
        public event System.EventHandler DropDownClosed { add { System.EventHandler eventHandler = DropDownClosedHandler; System.EventHandler value2; do { value2 = eventHandler; System.EventHandler value3 = (System.EventHandler)System.Delegate.Combine(value2, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref DropDownClosedHandler, value3, value2); } while (eventHandler != value2); } remove { System.EventHandler eventHandler = DropDownClosedHandler; System.EventHandler value2; do { value2 = eventHandler; System.EventHandler value3 = (System.EventHandler)System.Delegate.Remove(value2, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref DropDownClosedHandler, value3, value2); } while (eventHandler != value2); } }

        /// <summary>
        /// Gets or sets number of items that are shown in the dropdown box.
        /// </summary>
        /// <returns>
        /// A System.Int32 representing the maximum number of items that can be displayed in the dropdown box.
        /// </returns>
        public int MaxDropDownItems
        {
            get
            {
                // Maps onto the editor's DropDownRows, so the count limits visible rows in the
                // popup rather than the number of items held.
                return Properties.DropDownRows;
            }
            set
            {
                Properties.DropDownRows = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the combo box is displaying its dropdown portion.
        /// </summary>
        /// <returns>
        /// true if the dropdown portion is visible; otherwise, false.
        /// </returns>
        public bool DroppedDown
        {
            get
            {
                return IsPopupOpen;
            }
            set
            {
                // Setting true opens the popup and false closes it; reading reports IsPopupOpen,
                // which may differ from the last value set if the user closed the popup.
                if (value)
                    ShowPopup();
                else
                    ClosePopup();
            }
        }

        /// <summary>
        /// Gets the number of items in the collection.
        /// </summary>
        /// <returns>
        /// System.Int32. Read-only. Represents the number of items in the combo box item collection.
        /// </returns>
        public int ItemCount
        {
            get
            {
                return Properties.Items.Count;
            }
        }

        public DevExpressCustomComboBox()
        {
            // Default firing mode with a delay of 1 keeps EditValueChanged close to immediate, so
            // listeners see each edit rather than a batched one.
            Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            Properties.EditValueChangedDelay = 1;

            // Both handlers are needed: CloseUp decides whether the picked value is taken, Closed
            // decides whether DropDownClosed is raised.
            CloseUp += OnComboBoxCloseUp;
            Closed += OnComboBoxClosed;
        }

        void OnComboBoxCloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // An Immediate close leaves AcceptValue as the editor set it.
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate)
                return;

            // Any close other than Cancel or Immediate commits the highlighted item, so closing by
            // clicking away still keeps the choice.
            if (e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Cancel)
                e.AcceptValue = true;
        }

        void OnComboBoxClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Immediate and Cancel closes do not raise DropDownClosed, matching the case where no
            // value was accepted in OnComboBoxCloseUp.
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel)
                return;

            if (DropDownClosedHandler != null)
                DropDownClosedHandler(this, new System.EventArgs());
        }

        /// <summary>
        /// Returns the control by which the combo box is implemented.
        /// </summary>
        /// <returns>
        /// The System.Windows.Forms.Control used by the combo box (usually, self)
        /// </returns>
        public System.Windows.Forms.Control GetControl()
        {
            return this;
        }

        /// <summary>
        /// Adds a specified object to the list of DevExpressCustomComboBox entries
        /// </summary>
        /// <param name="item">The object to add to the list.</param>
        public void AddItem(object item)
        {
            Properties.Items.Add(item);
        }

        /// <summary>
        /// Clears the collection of combo box items
        /// </summary>
        public void ClearItems()
        {
            Properties.Items.Clear();
        }
    }
}
