/*
 * A WinForms control that shows and edits the owning TextEditor's document. Painting is handed to
 * TextPainter over the whole client rectangle, and the default background clearing is suppressed.
 * Key presses become insertions, clipboard text is pasted, and mouse moves are routed to
 * MouseActions. Changing the back or fore color recreates the matching brush, and changing the
 * font recomputes character height. Gaining or losing focus forces a repaint. BeginUpdate and
 * EndUpdate forward update batching to the TextEditor, and coordinate conversions return
 * Point.Empty until a window handle exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
    /// <summary>
    /// suppressKeyPress is passed by ref, so a handler can set it and the caller sees the new
    /// value.
    /// </summary>
    internal delegate void BeforeProcessDialogKeyEventHandler(Keys keyData, ref bool suppressKeyPress);
    internal delegate void AfterProcessDialogKeyEventHandler(Keys keyData);

    internal sealed partial class TextView : Control
    {
        #region TextView Events

        public event BeforeProcessDialogKeyEventHandler BeforeProcessDialogKey;

        public event AfterProcessDialogKeyEventHandler AfterProcessDialogKey;

        #endregion

        private readonly TextEditor textEditor;
        private readonly TextViewPanel panel;
        private readonly TextPainter painter;
        private Point scrollPos = new Point();
        private Brush backBrush;
        private Brush foreBrush;
        private Caret caret;
        private TextRange selection;
        private TextRange oleDropCaretPos;
        private bool rejectPlainKeys;
        /// <summary>
        /// Set by OnKeyPress to true for any non-control character, so punctuation and spaces count
        /// as well as letters and digits.
        /// </summary>
        private bool letterOrDigit;
        private bool whiteSpace;
        private bool selecting;
        private bool oleDropping;
        
        public Point Scroll
        {
            get { return scrollPos; }
        }

        #region Properties

        /// <summary>
        /// Gets caret instance
        /// </summary>
        public Caret Caret
        {
            get { return caret; }
        }

        /// <summary>
        /// Gets text document
        /// </summary>
        public TextDocument Document
        {
            get { return textEditor.Document; }
        }

        /// <summary>
        /// Gets the text painter
        /// </summary>
        public TextPainter Painter
        {
            get { return painter; }
        }

        /// <summary>
        /// Gets column offset for scrolling
        /// </summary>
        public int ScrollHorizontal { get; private set; }

        /// <summary>
        /// Gets row offset for scrolling
        /// </summary>
        public int ScrollVertical { get; private set; }

        /// <summary>
        /// Gets or sets top visible row index
        /// </summary>
        public int TopRow { get; set; }

        /// <summary>
        /// Gets number of fully visible rows
        /// </summary>
        public int VisibleRows
        {
            // Integer division rounds down, and the extra row covers a partly shown last line.
            // Height 100 with LineHeight 15 gives 6 + 1 = 7.
            get { return Height / painter.LineHeight + 1; }
        }

        /// <summary>
        /// Gets number of fully visible columns
        /// </summary>
        public int VisibleColumns
        {
            // One column fewer than fit completely. Width 200 with CharWidth 8 gives 25 - 1 = 24.
            get { return Width / painter.CharWidth - 1; }
        }

        /// <summary>
        /// Gets line height
        /// </summary>
        public int LineHeight { get; private set; }

        /// <summary>
        /// Gets the background brush
        /// </summary>
        public Brush BackBrush
        {
            get { return backBrush; }
        }

        /// <summary>
        /// Gets the foreground brush
        /// </summary>
        public Brush ForeBrush
        {
            get { return foreBrush; }
        }

        /// <summary>
        /// Gets the text area
        /// </summary>
        public TextEditor TextEditor
        {
            get { return textEditor; }
        }

        /// <summary>
        /// Gets the view panel
        /// </summary>
        public TextViewPanel ViewPanel
        {
            get { return panel; }
        }

        public bool RejectPlainKeys
        {
            get { return rejectPlainKeys; }
            set { rejectPlainKeys = value; }
        }

        /// <summary>
        /// The current selection in the document
        /// </summary>
        public TextRange Selection
        {
            get { return selection; }
        }

        public bool LetterOrDigit
        {
            get { return letterOrDigit; }
            set { letterOrDigit = value; }
        }

        public bool WhiteSpace
        {
            get { return whiteSpace; }
            set { whiteSpace = value; }
        }

        public bool Selecting
        {
            get { return selecting; }
        }

        public bool OLEDropping
        {
            get { return oleDropping; }
        }

        public TextRange OLEDropCaretPos
        {
            get { return oleDropCaretPos; }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Foldings are reconnected before the synchronous Refresh, so the repaint uses the updated
        /// structure.
        /// </summary>
        private void DocumentChanged(object sender, DocumentChangedEventArgs args)
        {
            ConnectFoldings();
            Refresh();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // The old brush is disposed before it is replaced, releasing its GDI+ handle on each
            // color change.
            backBrush.Dispose();
            backBrush = new SolidBrush(BackColor);
            base.OnBackColorChanged(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            foreBrush.Dispose();
            foreBrush = new SolidBrush(ForeColor);
            base.OnForeColorChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // Recomputes character metrics so later painting and caret mapping use the new font.
            UpdateCharHeight();
        }

        /// <summary>
        /// We don't want auto-background-clearing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        #endregion


        public void BeginUpdate()
        {
            textEditor.BeginUpdate();
        }

        public void EndUpdate()
        {
            textEditor.EndUpdate();
        }

        /// <summary>
        /// Paint the control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Uses the whole client area rather than e.ClipRectangle, so every paint redraws
            // everything regardless of the invalidated region.
            Rectangle clip = ClientRectangle;

            painter.Draw(g, clip);

            base.OnPaint(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Both flags are set before base.OnKeyPress raises KeyPress, so subscribers can read
            // them for the current character.
            letterOrDigit = !Char.IsControl(e.KeyChar);
            whiteSpace = Char.IsWhiteSpace(e.KeyChar);
            base.OnKeyPress(e);
            // The insertion runs even if a KeyPress subscriber set Handled. Handled is then forced
            // to true.
            InsertAndPositionCaretAfter(e.KeyChar);
            e.Handled = true;
        }

        /// <summary>
        /// Inserts and positions the caret after the inserted character, for characters in the
        /// printable char group.
        /// </summary>
        private void InsertAndPositionCaretAfter(char c)
        {
            // Characters below space, such as backspace, tab, carriage return and line feed, are
            // not inserted here.
            if (c >= ' ')
                InsertString(c);
        }

        public void ClearSelection()
        {
            // Collapses the selection to zero length at its current start, then repaints at once.
            selection = new TextRange(selection.Start, 0);
            Refresh();
        }

        public Point CaretLocationFromCharIndex(int charIndex)
        {
            Point result;
            // No Graphics can be created before the handle exists, so Point.Empty is returned. The
            // using block disposes the Graphics after the conversion overload finishes.
            if (IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                {
                    result = CaretLocationFromCharIndex(g, charIndex);
                }
            }
            else
                return Point.Empty;
            return result;
        }

        public Point CharIndexFromCaretLocation(int offset, int line)
        {
            Point result;
            if (IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                {
                    result = CharIndexFromCaretLocation(g, offset, line);
                }
            }
            else
                return Point.Empty;
            return result;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            MouseActions.OnMouseMove(this, e);
            base.OnMouseMove(e);
        }

        public void Paste()
        {
            if (Clipboard.ContainsText())
            {
                string s = Clipboard.GetText();
                // An empty clipboard string is ignored; non-empty text goes to the string overload
                // of InsertString.
                if (s.Length > 0)
                    InsertString(s);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Refresh repaints synchronously before the base class raises GotFocus.
            Refresh();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Refresh();
            base.OnLostFocus(e);
        }
    }
}
