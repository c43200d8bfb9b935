using System;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Defines the DevExpress-specific Find and Replace dialog.
    /// </summary>
    /// <seealso cref="DevExpress.XtraEditors.XtraForm" />
    /// <seealso cref="System.Windows.Forms.IMessageFilter" />
    /// <seealso cref="CyviNix.SyveVio.IFindAndReplaceView" />
    public partial class DevExpressFindAndReplaceView : XtraForm, IMessageFilter, IFindAndReplaceView
    {
        /// <summary>Occurs when find next clicked.</summary>
        public event EventHandler FindNextClicked;
        /// <summary>Occurs when replace clicked.</summary>
        public event EventHandler ReplaceClicked;
        /// <summary>Occurs when replace all clicked.</summary>
        public event EventHandler ReplaceAllClicked;
        /// <summary>Occurs when F3 key pressed.</summary>
        public event KeyEventHandler F3KeyPressed;

        /// <summary>
        /// Gets or sets the index of the selected tab.
        /// </summary>
        /// <value>
        /// The index of the selected tab.
        /// </value>
        public int SelectedTabIndex
        {
            get => xtraTabControl1.SelectedTabPageIndex;
            set => xtraTabControl1.SelectedTabPageIndex = value;
        }

        /// <summary>
        /// Gets or sets the find what text.
        /// </summary>
        /// <value>
        /// The find what text.
        /// </value>
        public string FindWhatText
        {
            get => findWhatText.Text;
            set => findWhatText.Text = replaceWhatText.Text = value;
        }

        /// <summary>
        /// Gets or sets the replace with text.
        /// </summary>
        /// <value>
        /// The replace with text.
        /// </value>
        public string ReplaceWithText
        {
            get => replaceWithText.Text;
            set => replaceWithText.Text = value;
        }

        /// <summary>
        /// Gets or sets whether to find matches with the exact letter case.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [match case]; otherwise, <c>false</c>.
        /// </value>
        public bool MatchCase
        {
            get => matchCase.Checked;
            set => matchCase.Checked = matchCase2.Checked = value;
        }

        /// <summary>
        /// Gets or sets whether to find only whole words, not substrings.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [match whole word]; otherwise, <c>false</c>.
        /// </value>
        public bool MatchWholeWord
        {
            get => matchWholeWord.Checked;
            set => matchWholeWord.Checked = matchWholeWord2.Checked = value;
        }

        /// <summary>
        /// Gets or sets whether to search up from the current position.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [search up]; otherwise, <c>false</c>.
        /// </value>
        public bool SearchUp
        {
            get => searchUp.Checked;
            set => searchUp.Checked = searchUp2.Checked = value;
        }

        /// <summary>
        /// Gets or sets whether to limit search to the current selection.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [look in selection only]; otherwise, <c>false</c>.
        /// </value>
        public bool LookInSelectionOnly
        {
            get => lookInSelectionOnly.Checked;
            set => lookInSelectionOnly.Checked = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DevExpressFindAndReplaceView"/> class.
        /// </summary>
        public DevExpressFindAndReplaceView()
        {
            InitializeComponent();

            Helpers.Localizer.LocalizeForm(this);

            Application.AddMessageFilter(this);
            xtraTabControl1.SelectedPageChanged += XtraTabControl1OnSelectedPageChanged;
            findWhatText.TextChanged += FindWhatTextOnTextChanged;
            replaceWhatText.TextChanged += ReplaceWhatTextOnTextChanged;
            findNext.Click += FindNextOnClick;
            replace.Click += FindNextOnClick;
            replaceAll.Click += ReplaceOnClick;
            replaceCancel.Click += ReplaceAllOnClick;
            matchCase.CheckedChanged += MatchCaseOnCheckedChanged;
            matchCase2.CheckedChanged += MatchCase2OnCheckedChanged;
            matchWholeWord.CheckedChanged += MatchWholeWordOnCheckedChanged;
            matchWholeWord2.CheckedChanged += MatchWholeWord2OnCheckedChanged;
            searchUp.CheckedChanged += SearchUpOnCheckedChanged;
            searchUp2.CheckedChanged += SearchUp2OnCheckedChanged;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control" /> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);

            if (disposing)
            {
                xtraTabControl1.SelectedPageChanged -= XtraTabControl1OnSelectedPageChanged;
                findWhatText.TextChanged -= FindWhatTextOnTextChanged;
                replaceWhatText.TextChanged -= ReplaceWhatTextOnTextChanged;
                findNext.Click -= FindNextOnClick;
                replace.Click -= FindNextOnClick;
                replaceAll.Click -= ReplaceOnClick;
                replaceCancel.Click -= ReplaceAllOnClick;
                matchCase.CheckedChanged -= MatchCaseOnCheckedChanged;
                matchCase2.CheckedChanged -= MatchCase2OnCheckedChanged;
                matchWholeWord.CheckedChanged -= MatchWholeWordOnCheckedChanged;
                matchWholeWord2.CheckedChanged -= MatchWholeWord2OnCheckedChanged;
                searchUp.CheckedChanged -= SearchUpOnCheckedChanged;
                searchUp2.CheckedChanged -= SearchUp2OnCheckedChanged;

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets whether the replace tab page is enabled.
        /// </summary>
        public bool IsReplaceAvailable
        {
            get { return xtraTabControl1.TabPages[1].Enabled; }
        }

        /// <summary>
        /// Disables the replace tab page.
        /// </summary>
        public void DisableReplacePage()
        {
            xtraTabControl1.TabPages[1].Enabled = false;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.VisibleChanged" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                CenterToParent();
                switch (xtraTabControl1.SelectedTabPageIndex)
                {
                    case 0:
                        AcceptButton = findNext;
                        findWhatText.Focus();
                        findWhatText.SelectAll();
                        break;
                    case 1:
                        AcceptButton = replace;
                        replaceWhatText.Focus();
                        replaceWhatText.SelectAll();
                        break;
                }
            }

            base.OnVisibleChanged(e);
        }

        private void MatchCaseOnCheckedChanged(object sender, EventArgs e)
        {
            matchCase2.Checked = matchCase.Checked;
        }

        private void MatchCase2OnCheckedChanged(object sender, EventArgs e)
        {
            matchCase.Checked = matchCase2.Checked;
        }

        private void MatchWholeWordOnCheckedChanged(object sender, EventArgs e)
        {
            matchWholeWord2.Checked = matchWholeWord.Checked;
        }

        private void MatchWholeWord2OnCheckedChanged(object sender, EventArgs e)
        {
            matchWholeWord.Checked = matchWholeWord2.Checked;
        }

        private void SearchUpOnCheckedChanged(object sender, EventArgs e)
        {
            searchUp2.Checked = searchUp.Checked;
        }

        private void SearchUp2OnCheckedChanged(object sender, EventArgs e)
        {
            searchUp.Checked = searchUp2.Checked;
        }

        private void XtraTabControl1OnSelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            switch (xtraTabControl1.SelectedTabPageIndex)
            {
                case 0:
                    AcceptButton = findNext;
                    findWhatText.Focus();
                    findWhatText.SelectAll();
                    break;
                case 1:
                    AcceptButton = replace;
                    replaceWhatText.Focus();
                    replaceWhatText.SelectAll();
                    break;
            }
        }

        private void FindWhatTextOnTextChanged(object sender, EventArgs e)
        {
            replaceWhatText.Text = findWhatText.Text;
        }

        private void ReplaceWhatTextOnTextChanged(object sender, EventArgs e)
        {
            findWhatText.Text = replaceWhatText.Text;
        }

        private void FindNextOnClick(object sender, EventArgs e)
        {
            if (FindNextClicked != null)
                FindNextClicked(this, new EventArgs());
        }

        private void ReplaceOnClick(object sender, EventArgs e)
        {
            if (ReplaceClicked != null)
                ReplaceClicked(this, new EventArgs());
        }

        private void ReplaceAllOnClick(object sender, EventArgs e)
        {
            if (ReplaceAllClicked != null)
                ReplaceAllClicked(this, new EventArgs());
        }

        /// <summary>
        /// Filters out a message before it is dispatched.
        /// </summary>
        /// <param name="m">The message to be dispatched. You cannot modify this message.</param>
        /// <returns>
        /// <see langword="true"/> to filter the message and stop it from being dispatched; <see langword="false"/> to allow the message to continue to the next filter or control.
        /// </returns>
        public bool PreFilterMessage(ref Message m)
        {
            const int wmKeydown = 0x100;
            switch (m.Msg)
            {
                case wmKeydown:
                    switch (m.WParam.ToInt32())
                    {

                        case 27: //esc
                            Close();
                            return true;
                        case 114: //f3
                            if (F3KeyPressed != null)
                            {
                                F3KeyPressed(this,
                                    new KeyEventArgs(Keys.F3 | (ModifierKeys == Keys.Shift ? Keys.Shift : Keys.None)));
                            }
                            return true;
                    }
                    break;
            }
            return false;
        }

        #region IFindAndReplaceView members
        bool IFindAndReplaceView.Visible
        {
            get => Visible;
            set => Visible = value;
        }
        event EventHandler IFindAndReplaceView.VisibleChanged
        {
            add => VisibleChanged += value;
            remove => VisibleChanged -= value;
        }

        void IFindAndReplaceView.Show(IWin32Window owner)
        {
            Show(owner);
        }
        void IFindAndReplaceView.Activate()
        {
            Activate();
        }
        #endregion
    }
}
