/*
 * Adds SQL code completion to a text editor control, drawing keywords, functions, database objects
 * and their fields from a QueryBuilder and its syntax provider. Assigning QueryBuilder subscribes
 * to the builder's syntax-provider, metadata and SQL change events, creates a scanner for the
 * dialect and refreshes a suggestion catalog; the catalog's keyword lists also feed the base
 * editor's highlighting dictionaries. Key handling, document edits and mouse events all lead into
 * ShowSuggestions, which tokenizes the current line up to the caret, works out the word being
 * typed and its dotted parts, fills the popup and places it below the caret. Accepting an item
 * runs InsertSelectedSuggestion, which replaces the typed word using the line-relative column kept
 * in replaceStart. The color properties forward to the document's highlighter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
using CyviNix.ExpressionEditor.TextEditorControl;

namespace CyviNix.ExpressionEditor
{
    /// <summary>
    /// SQL text editor with code completion and syntax highlighting.
    /// </summary>
    [ToolboxItem(true), ToolboxBitmap(typeof(SqlTextEditor))]
    public class SqlTextEditor : TextEditorControl.TextEditor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SqlTextEditor"/> class.
        /// </summary>
        public SqlTextEditor()
        {
            // The popup is created first because the handlers wired below assume it exists: clicks
            // in the text, document edits, mouse-wheel requests and popup acceptance are all
            // routed into the completion logic.
            suggestionPopup = new SuggestionPopup(this.Core);
            this.Core.MouseDown += new MouseEventHandler(OnCoreMouseDown);
            this.Document.Edited += new ItemEventHandler(OnDocumentChanged);
            this.View.MouseWheelRequested += new MouseCancelEventHandler(OnViewMouseWheel);
            suggestionPopup.Accepted += new EventHandler(OnSuggestionAccepted);
        }

        /// <summary>
        /// Releases the resources used by the editor.
        /// </summary>
        /// <param name="disposing">true to release both native resources and managed resources; false to release only native resources.</param>
        protected override void Dispose(bool disposing)
        {
            #region Unsubscribe from QueryBuilder
            // Handlers are removed with fresh delegates, which compare equal to the ones added in
            // the QueryBuilder setter, so the builder stops calling back into this editor. The
            // null checks cover a builder whose context or metadata container is already gone.
            if (queryBuilder != null)
            {
                if (queryBuilder.SQLContext != null)
                {
                    queryBuilder.SQLContext.SyntaxProviderChanged -= new EventHandler(this.OnSyntaxProviderChanged);
                }

                if (queryBuilder.MetadataContainer != null)
                {
                    ((BatchUpdatableBase)queryBuilder.MetadataContainer).Updated -= new EventHandler(this.OnMetadataUpdated);
                }

                queryBuilder.SQLUpdated -= new EventHandler(this.OnSqlUpdated);
                queryBuilder = null;
            }
            // Clearing Builder drops the catalog's own reference to the builder as well, not only
            // the editor's.
            catalog.Builder = null;

            // The popup is unsubscribed before it is disposed and then set to null.
            // HideSuggestionWindow checks for null, so later calls to it change nothing.
            if (suggestionPopup != null)
            {
                suggestionPopup.Accepted -= new EventHandler(this.OnSuggestionAccepted);
                suggestionPopup.Dispose();
                suggestionPopup = null;
            }
            #endregion

            // Document.Edited is removed before base.Dispose runs, while the document is still
            // reachable through this control.
            if (Document != null)
                Document.Edited -= new ItemEventHandler(OnDocumentChanged);

            base.Dispose(disposing);
        }

        /// <summary>
        /// Occurs when suggestion list requires filling with keywords.
        /// </summary>
        public event AddCustomKeywordsEventHandler CustomizeKeywords
        {
            // Adding a handler binds the catalog to the current builder and refreshes it at once
            // so the new handler's keywords appear. Only the first Refresh flag is set, the same
            // flag that only the syntax-provider handler and the full refreshes set.
            add
            {
                this.catalog.Builder = this.QueryBuilder;
                this.catalog.AddCustomKeywords += value;
                this.catalog.Refresh(true, false, false, UseAltNames);
            }
            remove
            {
                // No refresh runs on removal, so the catalog content only changes at its next
                // Refresh.
                this.catalog.AddCustomKeywords -= value;
            }
        }

        /// <summary>
        /// Occurs when suggestion list requires filling with functions.
        /// </summary>
        public event AddCustomFunctionsEventHandler CustomizeFunctions
        {
            add
            {
                this.catalog.Builder = this.QueryBuilder;
                this.catalog.AddCustomFunctions += value;
                this.catalog.Refresh(true, false, false, UseAltNames);
            }
            remove
            {
                this.catalog.AddCustomFunctions -= value;
            }
        }

        /// <summary>
        /// Because it is not Arabic/Hebrew knowledgable editor, the <see cref="RightToLeft"/> property has not valid implementation.
        /// </summary>
        public override RightToLeft RightToLeft
        {
            // The getter always returns No and the setter ignores its value, so the editor lays
            // text out left to right whatever the parent control sets.
            get
            {
                return RightToLeft.No;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gives code in the same assembly direct access to the suggestion catalog behind this
        /// editor.
        /// </summary>
        internal SuggestionCatalog Engine
        {
            get
            {
                return this.catalog;
            }
        }

        private QueryBuilder queryBuilder;
        private SuggestionPopup suggestionPopup;

        /// <summary>
        /// The QueryBuilder component.
        /// </summary>
        public QueryBuilder QueryBuilder
        {
            get
            {
                return this.queryBuilder;
            }
            set
            {
                // Work happens only when the reference changes; assigning the same builder again
                // does not refresh the catalog.
                if (queryBuilder != value)
                {
                    // Handlers are taken off the old builder only when it is not disposing itself.
                    if (queryBuilder != null && !queryBuilder.IsDisposing)
                    {
                        queryBuilder.SQLContext.SyntaxProviderChanged -= new System.EventHandler(OnSyntaxProviderChanged);
                        ((BatchUpdatableBase)queryBuilder.MetadataContainer).Updated -= new System.EventHandler(OnMetadataUpdated);
                        queryBuilder.SQLUpdated -= new EventHandler(OnSqlUpdated);
                    }

                    // The scanner is cleared before the new builder is checked, so with no builder
                    // or no syntax provider ShowSuggestions returns false and no popup opens.
                    this.scanner = null;
                    this.queryBuilder = value;
                    if (queryBuilder != null)
                    {
                        try
                        {
                            // If the reflection probe throws, the field is reset to null before
                            // the exception leaves, so the editor is not left holding a builder
                            // with no handlers attached.
                            queryBuilder.GetType().GetProperty("SQL"); // avoid ComException when data access component from non-loaded assembly is dropped to form in designer
                        }
                        catch
                        {
                            this.queryBuilder = null;
                            throw new QueryBuilderException("Please set the QueryBuilder property!");
                        }

                        // These casts assume MetadataContainer derives from BatchUpdatableBase;
                        // otherwise the cast throws InvalidCastException and the remaining
                        // subscriptions are not made.
                        queryBuilder.SQLContext.SyntaxProviderChanged += new System.EventHandler(OnSyntaxProviderChanged);
                        ((BatchUpdatableBase)queryBuilder.MetadataContainer).Updated += new System.EventHandler(OnMetadataUpdated);
                        queryBuilder.SQLUpdated += new EventHandler(OnSqlUpdated);

                        // A scanner is created only for a builder that is not disposing and has a
                        // syntax provider; otherwise it stays null from the reset above.
                        if (!queryBuilder.IsDisposing)
                        {
                            if (queryBuilder.SyntaxProvider != null)
                                scanner = queryBuilder.SyntaxProvider.CreateScanner();
                        }
                    }

                    // This also runs when the builder is set to null, so the catalog is unbound
                    // and rebuilt, and the highlighter dictionaries are replaced with whatever the
                    // catalog then holds.
                    catalog.Builder = QueryBuilder;
                    catalog.Refresh(true, true, true, UseAltNames);
                    this.SetSimpleKeywordsDictionary(this.catalog.KeywordNames);
                    this.SetAdvancedKeywordsDictionary(this.catalog.AdvancedKeywords);
                }
            }
        }

        /// <summary>
        /// Created with the editor and never replaced, so it exists before any QueryBuilder is
        /// assigned; every search, refresh and statistics call in this class goes through it.
        /// </summary>
        private readonly SuggestionCatalog catalog = new SuggestionCatalog();
        /// <summary>
        /// Only applied in InsertSelectedSuggestion, and only to suggestion kinds other than
        /// metadata, field, simple and literal ones.
        /// </summary>
        private AutocompletedKeywordsCasing keywordsCasing = AutocompletedKeywordsCasing.Uppercase;
        /// <summary>
        /// Checked by ShowSuggestions; when set, no popup opens, even on Ctrl+Space.
        /// </summary>
        private bool disableCodeCompletion;
        /// <summary>
        /// Passed to every catalog Refresh and read when field lists are built. Changing it does
        /// not refresh the catalog, so catalog names follow it only after the next Refresh.
        /// </summary>
        private bool useAltNames = true;
        /// <summary>
        /// True only for a request made with Ctrl+Alt+Space; cleared by Ctrl+Space and whenever the
        /// popup is hidden.
        /// </summary>
        private bool useStatistics;
        /// <summary>
        /// Minimum length of the current word before an automatic popup opens.
        /// </summary>
        private int showSuggestionAfterCharCount = 1;

        /// <summary>
        /// Case of the keywords and functions inserted into the text.
        /// </summary>
        [Browsable(true), Category("Editor"), DefaultValue(AutocompletedKeywordsCasing.Uppercase)]
        public AutocompletedKeywordsCasing KeywordsCasing
        {
            get
            {
                return this.keywordsCasing;
            }
            set
            {
                this.keywordsCasing = value;
            }
        }

        /// <summary>
        /// If metadata objects has the alt name specified, use it in the suggesion list instead of the real object name.
        /// </summary>
        [Browsable(true), Category("Editor"), DefaultValue(true),
        Description("If metadata objects has the alt name specified, use it in the suggesion list instead of the real object name.")]
        public bool UseAltNames
        {
            get
            {
                return this.useAltNames;
            }
            set
            {
                this.useAltNames = value;
            }
        }
        
        /// <summary>
        /// Set DisableCodeCompletion to and 'true' to disable suggestion list
        /// </summary>
        [Browsable(true), Category("Editor"), DefaultValue(false)]
        public bool DisableCodeCompletion
        {
            get
            {
                return this.disableCodeCompletion;
            }
            set
            {
                this.disableCodeCompletion = value;
            }
        }

        /// <summary>
        /// Background color of selected text
        /// </summary>
        [Category("Text Coloring"), Browsable(true), Description("Background color of selected text")]
        public Color SelectionBackColor
        {
            // Each color setter calls OptionsChanged after writing to the highlighter, so the base
            // editor can apply the new value.
            get
            {
                return this.Document.Highlighter.SelectionColor;
            }
            set
            {
                this.Document.Highlighter.SelectionColor = value;
                this.OptionsChanged();
            }
        }

        /// <summary>
        /// The ShouldSerialize and Reset pairs follow the WinForms designer naming convention: the
        /// color is written to designer code only when it differs from the default compared here,
        /// and Reset restores that default.
        /// </summary>
        private bool ShouldSerializeSelectionBackColor()
        {
            return this.SelectionBackColor != SystemColors.Highlight;
        }

        private void ResetSelectionBackColor()
        {
            this.SelectionBackColor = SystemColors.Highlight;
        }

        /// <summary>
        /// Selected text color
        /// </summary>
        [Category("Text Coloring"), Browsable(true), Description("Selected text color")]
        public Color SelectionTextColor
        {
            get
            {
                return this.Document.Highlighter.SelectionTextColor;
            }
            set
            {
                this.Document.Highlighter.SelectionTextColor = value;
                this.OptionsChanged();
            }
        }

        private bool ShouldSerializeSelectionTextColor()
        {
            return this.SelectionTextColor != SystemColors.HighlightText;
        }

        private void ResetSelectionTextColor()
        {
            this.SelectionTextColor = SystemColors.HighlightText;
        }

        /// <summary>
        /// Background color of inactive selected text
        /// </summary>
        [Category("Text Coloring"), Browsable(true), Description("Background color of inactive selected text")]
        public Color InactiveSelectionBackColor
        {
            get
            {
                return this.Document.Highlighter.InactiveSelectionColor;
            }
            set
            {
                this.Document.Highlighter.InactiveSelectionColor = value;
                this.OptionsChanged();
            }
        }

        private bool ShouldSerializeInactiveSelectionBackColor()
        {
            return this.InactiveSelectionBackColor != SystemColors.InactiveCaption;
        }

        private void ResetInactiveSelectionBackColor()
        {
            this.InactiveSelectionBackColor = SystemColors.InactiveCaption;
        }

        /// <summary>
        /// Color of commentaries
        /// </summary>
        [Category("Text Coloring"), Browsable(true), Description("Color of commentaries")]
        public Color CommentColor
        {
            get
            {
                return this.Document.Highlighter.CommentColor;
            }
            set
            {
                this.Document.Highlighter.CommentColor = value;
                this.OptionsChanged();
            }
        }

        private bool ShouldSerializeCommentColor()
        {
            return this.CommentColor != Color.Green;
        }

        private void ResetCommentColor()
        {
            this.CommentColor = Color.Green;
        }

        /// <summary>
        /// Color of quoted string constants
        /// </summary>
        [Category("Text Coloring"), Browsable(true), Description("Color of quoted string constants")]
        public Color StringColor
        {
            get
            {
                return this.Document.Highlighter.StringColor;
            }
            set
            {
                this.Document.Highlighter.StringColor = value;
                this.OptionsChanged();
            }
        }

        private bool ShouldSerializeStringColor()
        {
            return this.StringColor != Color.DarkRed;
        }

        private void ResetStringColor()
        {
            this.StringColor = Color.DarkRed;
        }

        /// <summary>
        /// Color of numbers
        /// </summary>
        [Category("Text Coloring"), Browsable(true), Description("Color of numbers")]
        public Color NumberColor
        {
            // NumberColor reads and writes the highlighter's KeywordColor slot, not a slot named
            // for numbers.
            get
            {
                return this.Document.Highlighter.KeywordColor;
            }
            set
            {
                this.Document.Highlighter.KeywordColor = value;
                this.OptionsChanged();
            }
        }

        private bool ShouldSerializeNumberColor()
        {
            return this.NumberColor != Color.DarkCyan;
        }

        private void ResetNumberColor()
        {
            this.NumberColor = Color.DarkCyan;
        }

        /// <summary>
        /// Color of keywords
        /// </summary>
        [Category("Text Coloring"), Browsable(true), Description("Color of keywords")]
        public Color KeywordColor
        {
            // KeywordColor reads and writes the highlighter's TypeColor slot.
            get
            {
                return this.Document.Highlighter.TypeColor;
            }
            set
            {
                this.Document.Highlighter.TypeColor = value;
                this.OptionsChanged();
            }
        }

        private bool ShouldSerializeKeywordColor()
        {
            return this.KeywordColor != Color.Blue;
        }

        private void ResetKeywordColor()
        {
            this.KeywordColor = Color.Blue;
        }

        /// <summary>
        /// Color of functions
        /// </summary>
        [Category("Text Coloring"), Browsable(true), Description("Color of functions")]
        public Color FunctionColor
        {
            // FunctionColor reads and writes the highlighter's ConstantColor slot.
            get
            {
                return this.Document.Highlighter.ConstantColor;
            }
            set
            {
                this.Document.Highlighter.ConstantColor = value;
                this.OptionsChanged();
            }
        }

        private bool ShouldSerializeFunctionColor()
        {
            return this.FunctionColor != Color.Purple;
        }

        private void ResetFunctionColor()
        {
            this.FunctionColor = Color.Purple;
        }

        /// <summary>
        /// Show suggestion list after count of character typed.
        /// </summary>
        [Browsable(true), Category("Editor"), DefaultValue(1),
        Description("Show suggestion list after count of character typed.")]
        public int ShowSuggestionAfterCharCount
        {
            // No range check: with 3, typing "se" keeps the popup closed and "sel" opens it; zero
            // or less lets any non-whitespace token open it.
            get { return this.showSuggestionAfterCharCount; }
            set
            {
                this.showSuggestionAfterCharCount = value;
            }
        }

        /// <summary>
        /// Defines entities contained in the suggestion list.
        /// </summary>
        [Browsable(true), Category("Editor"), DefaultValue(SuggestionObjectType.All),
        Description("Defines entities contained in the suggestion list."),
        TypeConverter(typeof(FlagsEnumConverter))]
        public SuggestionObjectType SuggestionListContent
        {
            get
            {
                return this.catalog.EnabledTypes;
            }
            set
            {
                // A change triggers a full three-flag refresh; setting the same flags again does
                // nothing.
                if (this.catalog.EnabledTypes != value)
                {
                    this.catalog.EnabledTypes = value;
                    this.catalog.Refresh(true, true, true, UseAltNames);
                }
            }
        }

        /// <summary>
        /// Show database objects on the top of suggestion list before keywords and functions.
        /// </summary>
        [Browsable(true), Category("Editor"), DefaultValue(false),
        Description("Show database objects on the top of suggestion list before keywords and functions.")]
        public bool KeepMetadataObjectsOnTopOfSuggestionList
        {
            get
            {
                return this.catalog.MetadataFirst;
            }
            // No refresh is triggered here; the value is just stored on the catalog.
            set
            {
                this.catalog.MetadataFirst = value;
            }
        }

        /// <summary>
        /// Tokenizing depends on the dialect, so the scanner is rebuilt from the new provider, or
        /// cleared when there is none, before the full refresh and dictionary update.
        /// </summary>
        private void OnSyntaxProviderChanged(object sender, System.EventArgs args)
        {
            if (queryBuilder != null && !queryBuilder.IsDisposing && queryBuilder.SyntaxProvider != null)
                scanner = queryBuilder.SyntaxProvider.CreateScanner();
            else
                scanner = null;

            catalog.Builder = QueryBuilder;
            catalog.Refresh(true, true, true, UseAltNames);
            this.SetSimpleKeywordsDictionary(this.catalog.KeywordNames);
            this.SetAdvancedKeywordsDictionary(this.catalog.AdvancedKeywords);
        }

        /// <summary>
        /// Metadata changes refresh with only the second flag set, then push the keyword lists to
        /// the highlighter again.
        /// </summary>
        private void OnMetadataUpdated(object sender, System.EventArgs args)
        {
            this.catalog.Builder = QueryBuilder;
            this.catalog.Refresh(false, true, false, UseAltNames);
            this.SetSimpleKeywordsDictionary(this.catalog.KeywordNames);
            this.SetAdvancedKeywordsDictionary(this.catalog.AdvancedKeywords);
        }

        /// <summary>
        /// SQL changes refresh with only the third flag set, then push the keyword lists to the
        /// highlighter again.
        /// </summary>
        private void OnSqlUpdated(object sender, System.EventArgs args)
        {
            this.catalog.Builder = QueryBuilder;
            this.catalog.Refresh(false, false, true, UseAltNames);
            this.SetSimpleKeywordsDictionary(this.catalog.KeywordNames);
            this.SetAdvancedKeywordsDictionary(this.catalog.AdvancedKeywords);
        }

        /// <summary>
        /// Runs before the base editor processes a key. Setting handled marks the key as consumed;
        /// the base method is still called at the end and receives that flag.
        /// </summary>
        protected internal override void OnPreProcessKey(Keys keyData, ref bool handled)
        {
            switch (keyData)
            {
                case Keys.Escape:
                    // Escape is consumed only while the popup is showing; otherwise it reaches the
                    // editor unchanged.
                    if (suggestionPopup.Visible)
                    {
                        this.HideSuggestionWindow();
                        handled = true;
                        break;
                    }
                    break;

                // Return and Tab accept the selected item only while the popup is showing;
                // otherwise the base editor gets them as a newline or tab.
                case Keys.Return:
                case Keys.Tab:
                    if (suggestionPopup.Visible)
                    {
                        this.InsertSelectedSuggestion();
                        this.HideSuggestionWindow();
                        handled = true;
                        break;
                    }
                    break;

                // Navigation keys move through the list instead of the text while the popup is
                // showing. The navigating flag set here is cleared again when a suggestion is
                // inserted.
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    if (suggestionPopup.Visible)
                    {
                        navigating = true;
                        suggestionPopup.ForwardNavigationKey(keyData);
                        handled = true;
                        break;
                    }
                    break;

                // Ctrl+Space is an explicit request, so ShowSuggestions may open the popup even
                // with no word typed, and the normal catalog search is used.
                case Keys.Space | Keys.Control:
                    this.useStatistics = false;
                    this.ShowSuggestions(true);
                    handled = true;
                    break;

                // Ctrl+Alt+Space makes the same explicit request but switches FillSuggestionList
                // to the statistics search.
                case Keys.Space | Keys.Control | Keys.Alt:
                    this.useStatistics = true;
                    this.ShowSuggestions(true);
                    handled = true;
                    break;

                // With the popup open, other keys are turned into the character the current
                // keyboard state produces; '\0' comes back when no single character results and
                // matches no case below.
                default:
                    if (suggestionPopup.Visible)
                    {
                        char ch = GetCharFromKey((int) keyData, (int) keyData);
                        switch (ch)
                        {
                            // The selected item is inserted and the list recomputed before the dot
                            // is typed; the key is not consumed, so the base editor still types
                            // the dot.
                            case '.':
                                this.InsertSelectedSuggestion();
                                this.ShowSuggestions(false);
                                break;

                            // After inserting, if the text just inserted ends in '(' (as a
                            // function hint may), the typed '(' is consumed so the parenthesis is
                            // not doubled.
                            case '(':
                                this.InsertSelectedSuggestion();
                                this.HideSuggestionWindow();
                                if (this.GetCharAt(this.SelectionStart - 1) == '(')
                                {
                                    handled = true;
                                }
                                break;

                            // Space and comma insert the selected item but leave the popup as it
                            // is; OnPostProcessKey and the document-change handler decide
                            // afterwards whether it stays.
                            case ' ':
                            case ',':
                                this.InsertSelectedSuggestion();
                                break;

                            // A minus sign leaves both the popup and the text untouched here.
                            case '-':
                                break;
                        }
                        break;
                    }
                    break;
            }

            base.OnPreProcessKey(keyData, ref handled);
        }

        /// <summary>
        /// Runs after the key has been applied: a printable whitespace key closes the popup, and
        /// any other printable key refilters it against the new text.
        /// </summary>
        protected internal override void OnPostProcessKey(Keys keyData)
        {
            if (suggestionPopup.Visible)
            {
                if (this.Core.IsPrintableKey)
                {
                    if (this.Core.IsWhitespaceKey)
                        this.HideSuggestionWindow();
                    else
                        this.ShowSuggestions(false);
                }
            }

            base.OnPostProcessKey(keyData);
        }

        /// <summary>
        /// Any mouse click in the text closes the popup, since the caret may have moved away from
        /// the word being completed.
        /// </summary>
        private void OnCoreMouseDown(object sender, MouseEventArgs args)
        {
            if (suggestionPopup.Visible)
                this.HideSuggestionWindow();
        }

        /// <summary>
        /// Every edit recomputes the list. When ShowSuggestions declines, hiding also resets
        /// useStatistics, so a statistics list that closes this way returns to the normal catalog
        /// search on the next request.
        /// </summary>
        private void OnDocumentChanged(object sender, ResultItem args)
        {
            if (!this.ShowSuggestions(false))
                this.HideSuggestionWindow();
        }

        /// <summary>
        /// Null whenever there is no builder or syntax provider; ShowSuggestions then returns false
        /// at once.
        /// </summary>
        private BaseScanner scanner;
        /// <summary>
        /// Column, relative to the start of the caret's line, where the text to be replaced begins;
        /// -1 means the suggestion is inserted at the selection without replacing anything.
        /// </summary>
        private int replaceStart = -1;
        private bool navigating;

        /// <summary>
        /// Tab, space, comma, CR, LF and form feed all count, so a comma ends a word just like a
        /// space. An empty sequence returns true.
        /// </summary>
        private static bool IsWhitespace(IEnumerable<char> text)
        {
            foreach (char ch in text)
            {
                if ("\t ,\r\n\f".IndexOf(ch) == -1)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns whether the popup ended up visible. The two early returns leave the popup's
        /// visibility untouched, which is why OnDocumentChanged hides it on false.
        /// </summary>
        private bool ShowSuggestions(bool explicitRequest)
        {
            bool showPopup = explicitRequest;

            if (scanner == null)
                return false;

            if (this.DisableCodeCompletion)
                return false;

            string word = string.Empty;
            string[] parts = null;
            this.replaceStart = -1;

            // For other keys the word stays empty and showPopup keeps the value of
            // explicitRequest, which is false here, so the popup is hidden.
            if (explicitRequest || this.Core.IsPlainKey || this.Core.IsPrintableKey)
            {
                // Only the current line up to the caret is scanned; Math.Min keeps the length
                // inside the text when the selection start runs past it.
                int lineStart = this.GetFirstCharIndexOfCurrentLine();
                string strOriginalString = this.Text.Substring(lineStart,
                                                               Math.Min(this.SelectionStart - lineStart,
                                                                        this.TextLength - lineStart));
                this.scanner.Init(strOriginalString);
                // The scanner's final entry is skipped; index Count-2 is treated as the last token
                // typed, and a negative value means there is nothing to complete.
                int lastTokenIndex = this.scanner.Count - 2;

                // When the last token is whitespace, no word is read and showPopup keeps the
                // request's value, so Ctrl+Space after a space lists everything while typing a
                // space does not.
                if (lastTokenIndex >= 0 && !IsWhitespace(this.scanner[lastTokenIndex].val))
                {
                    word = this.GetCurrentWord(lastTokenIndex, out parts);
                    // With the default threshold of 1, typing "s" gives the word "s", length 1,
                    // which opens the popup.
                    showPopup = word.Length >= this.ShowSuggestionAfterCharCount;

                    // A line ending in a dot turns the popup off here, even for an explicit
                    // request.
                    if (strOriginalString.EndsWith("."))
                    {
                        word = "";
                        showPopup = false;
                    }
                    else if (strOriginalString.EndsWith(" "))
                    {
                        // The line ends in a space that is not part of the last qualified part, so
                        // the word is cleared and replaceStart points at the line end, making
                        // insertion append at the caret rather than replace the token.
                        if (parts == null || !parts[parts.Length - 1].EndsWith(" "))
                        {
                            word = "";
                            this.replaceStart = strOriginalString.Length;
                            if (this.Core.IsNavigationKey)
                                showPopup = false;
                        }
                    }
                }
            }

            // FillSuggestionList can still cancel, for example when nothing matches or the only
            // match is already typed in full.
            if (showPopup)
                showPopup = this.FillSuggestionList(word, parts);

            if (showPopup)
            {
                // The caret's character position is converted to screen coordinates, moved down
                // one font line and shifted by the scroll offsets. If the popup would cross the
                // screen's right edge it is pulled left, e.g. right edge 1920, width 300, X 1800
                // becomes 1620.
                Point location = this.PointToScreen(this.GetCharPos(this.SelectionStart));
                location.Y += (int)Math.Ceiling(this.Font.GetHeight());
                location.Y -= (this.View.VerticalScrollBar.Value * this.Core.LineHeight);
                location.X -= this.View.HorizontalScrollBar.Value;
                if (location.X + SuggestionPopup.DefaultSize > Screen.FromPoint(location).Bounds.Right)
                    location.X = Screen.FromPoint(location).Bounds.Right - SuggestionPopup.DefaultSize;

                suggestionPopup.Location = location;
                // Owned by the containing form so the popup stays with that window.
                suggestionPopup.Owner = this.FindForm();
            }

            // Visibility is assigned on every path, so a false result here hides a popup that was
            // open.
            suggestionPopup.Visible = showPopup;

            // Clears the column so a later insertion cannot reuse a stale replacement start.
            if (!showPopup)
                this.replaceStart = -1;

            return showPopup;
        }

        /// <summary>
        /// Walks tokens backward from lastToken, alternating names and dots, and stops at
        /// whitespace or where two names meet without a dot. For tokens "dbo" "." "Orders" "."
        /// ending at the last dot, it returns "dbo.Orders.", parts become [dbo, Orders] and start
        /// is the line-relative position of "dbo". If nothing is read, start stays -1.
        /// </summary>
        private string ReadQualifier(int lastToken, IList<string> parts, out int start)
        {
            StringBuilder stringBuilder = new StringBuilder();
            start = -1;
            if (parts != null)
                parts.Clear();
            // Starting on a dot makes the next token expected to be a name, so the dot-name
            // alternation fits both trailing-dot and trailing-name input.
            bool expectDot = scanner[lastToken].val == ".";

            for (int index = lastToken; index >= 0; --index)
            {
                string val = scanner[index].val;
                if (IsWhitespace(val))
                    break;

                // A name where a dot was expected ends the qualifier; start is set to the token
                // after it, the earliest one kept.
                if (expectDot && val != ".")
                {
                    start = scanner[index + 1].pos.pos;
                    break;
                }
                
                start = scanner[index].pos.pos;
                if (val != "." && parts != null)
                    parts.Insert(0, val);
                stringBuilder.Insert(0, val);
                expectDot = !expectDot;
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Three cases: a whitespace token gives an empty word with no parts and leaves
        /// replaceStart untouched; a name not preceded by a dot is returned alone, e.g. "na" in
        /// "SELECT na", with replaceStart at its start; anything else is read as a dotted
        /// qualifier, and ReadQualifier writes replaceStart directly.
        /// </summary>
        private string GetCurrentWord(int tokenIndex, out string[] parts)
        {
            string token = scanner[tokenIndex].val;
            if (IsWhitespace(token))
            {
                parts = null;
                return "";
            }

            // The first token on a line fails the index check and so goes to the qualifier path,
            // which then returns just that token.
            if (token != "." && tokenIndex - 1 >= 0 && scanner[tokenIndex - 1].val != ".")
            {
                this.replaceStart = scanner[tokenIndex].pos.pos;
                parts = null;
                return token;
            }

            List<string> stringList = new List<string>();
            string mPrevQualifier = this.ReadQualifier(tokenIndex, stringList, out this.replaceStart);

            parts = stringList.Count > 0 ? stringList.ToArray() : null;
            return mPrevQualifier;
        }

        /// <summary>
        /// Fills the popup list for the typed text and returns whether it has items. BeginUpdate
        /// and EndUpdate are paired in finally, so drawing resumes even on the early returns.
        /// </summary>
        private bool FillSuggestionList(string text, string[] parts)
        {
            SuggestionPopup.SuggestionList listBox = this.suggestionPopup.list;
            listBox.BeginUpdate();
            try
            {
                if (this.useStatistics)
                {
                    IList<Suggestion> filteredSuggestionList = this.catalog.SearchStatistics(text.ToLower(), UseAltNames);
                    // No matches, or a single match equal to the typed text ignoring case (typing
                    // "orders" when only "Orders" matches), means there is nothing left to
                    // complete.
                    if (filteredSuggestionList.Count == 0 || (filteredSuggestionList.Count == 1 && string.Compare(text, filteredSuggestionList[0].Name, StringComparison.OrdinalIgnoreCase) == 0))
                        return false;
                    this.suggestionPopup.list.DataSource = filteredSuggestionList;
                }
                else
                {
                    // Pending statistics are applied before the catalog is searched.
                    this.catalog.ApplyPendingStatistics();
                    List<Suggestion> suggestionList = this.catalog.SearchCatalog(text.ToLower());
                    if (suggestionList.Count == 0)
                    {
                        // Make suggestion list for object.

                        if (text.Length > 0 && parts != null)
                        {
                            Suggestion mObj = null;
                            int i = parts.Length;
                            string[] objNameChunks = new string[0];
                            string prevObjName = string.Empty;
                            // Tries the longest prefix of the parts first and drops one part per
                            // pass: for parts [dbo, Orders, Cu] it looks up "dbo.orders.cu", then
                            // "dbo.orders". On a match, objNameChunks and prevObjName keep the
                            // matching prefix.
                            while (i > 0 && mObj == null)
                            {
                                objNameChunks = new string[i];
                                Array.Copy(parts, objNameChunks, i);
                                prevObjName = String.Join(".", objNameChunks).ToLower();
                                mObj = this.catalog.FindFirstMatch(prevObjName);
                                --i;
                            }

                            if (mObj is MetadataSuggestion && ((MetadataSuggestion)mObj).Source != null)
                            {
                                // Points replaceStart just past the object name and its dot. For
                                // the line "SELECT dbo.Orders.Cu" with the caret at 20, text
                                // length 13 and prevObjName length 10 give 20-13+10+1 = 18, the
                                // column of "Cu".
                                this.replaceStart = this.SelectionStart - text.Length + prevObjName.Length + 1 - this.GetFirstCharIndexOfCurrentLine();

                                MetadataObject mObject = ((MetadataSuggestion)mObj).Source;
                                // Fields are loaded on demand before they are counted.
                                if (!mObject.Items.Fields.IsLoaded())
                                    mObject.Items.Fields.Load();

                                for (int index = 0; index < mObject.Items.Fields.Count; ++index)
                                {
                                    MetadataField mDetailObj = mObject.Items.Fields[index];
                                    string altName;
                                    string sqlName;
                                    // With alt names on, the alt name is shown and inserted,
                                    // wrapped in the provider's quote characters when it is not a
                                    // valid identifier; otherwise the real name is shown and the
                                    // SQL-formatted name inserted.
                                    if (this.UseAltNames && !string.IsNullOrEmpty(mDetailObj.AltName))
                                    {
                                        altName = mDetailObj.AltName;
                                        if (this.queryBuilder.SQLContext.IsValidIdent(altName))
                                            sqlName = altName;
                                        else
                                            sqlName = this.queryBuilder.SyntaxProvider.QuoteBegin + altName + this.queryBuilder.SyntaxProvider.QuoteEnd;
                                    }
                                    else
                                    {
                                        altName = mDetailObj.Name;
                                        sqlName = mDetailObj.GetNameSQL(this.queryBuilder.SQLContext.SQLBuilderExpression);
                                    }

                                    // When the whole dotted text named the object, every field is
                                    // listed; otherwise only fields whose SQL name starts with the
                                    // last part, ignoring case, so "Cu" keeps "CustomerID" and
                                    // drops "OrderDate".
                                    if(objNameChunks.Length >= parts.Length || sqlName.StartsWith(parts[parts.Length - 1], StringComparison.CurrentCultureIgnoreCase))
                                        suggestionList.Add(new FieldSuggestion(altName.ToLower(), altName, sqlName, mDetailObj));
                                }
                                suggestionList.Sort(new SuggestionComparer());

                                // A single field already typed in full after the object name
                                // cancels the popup.
                                if (suggestionList.Count == 1 && text.StartsWith(prevObjName + "." + suggestionList[0].Name, StringComparison.CurrentCultureIgnoreCase))
                                    return false;
                            }
                            else if (text.EndsWith(".") && parts.Length == 1) // insert ALIAS.COLUMN pair
                            {
                                string pattern = parts[0];
                                pattern = pattern.Replace(@"$", @"\$");
                                pattern = pattern.Replace(@"""", @"\""");
                                Regex regex = new Regex(@"\b" + pattern + @"\.", RegexOptions.IgnoreCase);
                                for (Match match = regex.Match(Text); match.Success; match = match.NextMatch())
                                {
                                    // For each occurrence, the text from its line start up to the
                                    // occurrence is scanned and the qualified name ending just
                                    // before it is read; nothing readable gives pos -1 and that
                                    // occurrence is skipped.
                                    int startRegion = this.Document.GetPosition(match.Index).Line;
                                    int offset = this.Document.Lines[startRegion].StartOffset;
                                    string linePrefix = Text.Substring(offset, match.Index - offset);

                                    scanner.Init(linePrefix);
                                    int index = scanner.Count - 2;
                                    if (index >= 0)
                                    {
                                        int pos;
                                        string prev;
                                        SQLQualifiedName item = null;
                                        prev = ReadQualifier(index, null, out pos);
                                        if (pos >= 0)
                                        {
                                            try
                                            {
                                                // The name must parse as a qualified name and match
                                                // a catalog entry that is a metadata suggestion but
                                                // not an ObjectSuggestion; the parsed name is only
                                                // used for this check and is disposed in finally.
                                                item = this.QueryBuilder.SQLContext.ParseQualifiedName(prev);
                                                if (item != null)
                                                {
                                                    mObj = this.catalog.FindFirstMatch(prev.ToLower());
                                                    if (mObj != null && (mObj is MetadataSuggestion && !(mObj is ObjectSuggestion)))
                                                    {
                                                        if (((MetadataSuggestion)mObj).Source != null)
                                                        {
                                                            string s = parts[0];
                                                            MetadataObject mObject = ((MetadataSuggestion)mObj).Source;
                                                            // replaceStart is set to the caret column, so the
                                                            // chosen field is inserted after the typed alias and
                                                            // dot rather than replacing them.
                                                            this.replaceStart = this.SelectionStart - this.GetFirstCharIndexOfCurrentLine();
                                                            // The alias is added to the catalog's column list as
                                                            // a flagged ObjectSuggestion for the resolved
                                                            // object, and the list is re-sorted; each time this
                                                            // branch is reached another entry is added.
                                                            ObjectSuggestion r = new ObjectSuggestion(s.ToLower(), s, s, mObject);
                                                            r.IsFlagged = true;
                                                            this.catalog.ColumnList.Add(r);
                                                            this.catalog.ColumnList.Sort(new SuggestionComparer());

                                                            if (!mObject.Items.Fields.IsLoaded())
                                                                mObject.Items.Fields.Load();

                                                            if (suggestionList == null)
                                                                suggestionList = new List<Suggestion>();

                                                            for (int fieldIndex = 0; fieldIndex < mObject.Items.Fields.Count; ++fieldIndex)
                                                            {
                                                                MetadataField mDetailObj = mObject.Items.Fields[fieldIndex];
                                                                string altName;
                                                                string sqlName;
                                                                if (this.UseAltNames && !string.IsNullOrEmpty(mDetailObj.AltName))
                                                                {
                                                                    altName = mDetailObj.AltName;
                                                                    if (this.queryBuilder.SQLContext.IsValidIdent(altName))
                                                                        sqlName = altName;
                                                                    else
                                                                        sqlName = this.queryBuilder.SyntaxProvider.QuoteBegin + altName + this.queryBuilder.SyntaxProvider.QuoteEnd;
                                                                }
                                                                else
                                                                {
                                                                    altName = mDetailObj.Name;
                                                                    sqlName = mDetailObj.GetNameSQL(this.queryBuilder.SQLContext.SQLBuilderExpression);
                                                                }

                                                                // Here every field of the resolved object is listed,
                                                                // with no prefix filter.
                                                                suggestionList.Add(new FieldSuggestion(altName.ToLower(), altName, sqlName, mDetailObj));
                                                            }
                                                            suggestionList.Sort(new SuggestionComparer());

                                                            if (suggestionList.Count == 1 && text.StartsWith(prevObjName + "." + suggestionList[0].Name, StringComparison.CurrentCultureIgnoreCase)) // cancel autocompletion when current region member already typed
                                                                return false;
                                                            // Only the first occurrence that resolves to an
                                                            // object is used. The empty catch swallows errors
                                                            // from parsing or loading, so a failing occurrence
                                                            // just moves the loop to the next one.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            finally
                                            {
                                                if (item != null)
                                                    item.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (suggestionList.Count == 1 && string.Compare(text, suggestionList[0].Name, StringComparison.OrdinalIgnoreCase) == 0)
                        return false;
                    // Assigned even when empty; the item count below then makes the method return
                    // false.
                    this.suggestionPopup.list.DataSource = suggestionList;
                }

                // The first item is preselected so Return, Tab or a separator inserts it without
                // any navigation.
                if (this.suggestionPopup.list.Items.Count > 0)
                    this.suggestionPopup.list.SelectedIndex = 0;
            }
            finally
            {
                listBox.EndUpdate();
            }

            suggestionPopup.ResizeToItems();
            // An empty list returns false, so ShowSuggestions keeps the popup hidden.
            return this.suggestionPopup.list.Items.Count > 0;
        }

        /// <summary>
        /// Replaces selected text by item from suggestion list.
        /// </summary>
        /// <param name="suggestion"></param>
        public void ReplaceSelection(string suggestion)
        {
            // Acts only while the editor is visible. A marker string read from resources is
            // removed from the suggestion, and its index becomes the caret offset from the
            // insertion start, e.g. a marker at index 6 leaves the caret 6 characters after where
            // the text began. replaceStart is reset either way.
            if (this.Visible)
            {
                int carretPosInSuggestion = suggestion.IndexOf(ResourceStrings.ReadString("", 61903));

                if (carretPosInSuggestion != -1)
                    suggestion = suggestion.Replace(ResourceStrings.ReadString("", 61903), "");

                int selstart = this.SelectionStart;
                this.SelectedText = suggestion;

                if (carretPosInSuggestion != -1)
                {
                    this.SelectionStart = selstart + carretPosInSuggestion;
                }
            }

            replaceStart = -1;
        }

        /// <summary>
        /// Inserts the list's selected item, replacing the typed word when replaceStart is set.
        /// Does nothing while the editor is hidden or nothing is selected, but still clears
        /// navigating and replaceStart.
        /// </summary>
        private void InsertSelectedSuggestion()
        {
            this.navigating = false;
            if (this.Visible && this.suggestionPopup.list.SelectedIndex != -1)
            {
                Suggestion mDetail = (Suggestion) this.suggestionPopup.list.SelectedItem;
                // Hint is the text written into the editor; the caret marker is stripped from it
                // and its index remembered, just as in ReplaceSelection.
                string insertText = mDetail.Hint;
                int caretOffset = insertText.IndexOf(ResourceStrings.ReadString("", 61903));
                if (caretOffset != -1)
                    insertText = insertText.Replace(ResourceStrings.ReadString("", 61903), "");
                // Metadata, field, simple and literal suggestions keep their exact text; all other
                // kinds get the KeywordsCasing applied.
                if (mDetail is MetadataSuggestion || mDetail is FieldSuggestion || (mDetail is SimpleSuggestion || mDetail is LiteralSuggestion))
                {
                    // do nothing
                }
                else
                {
                    switch (this.KeywordsCasing)
                    {
                        case AutocompletedKeywordsCasing.Lowercase:
                            insertText = insertText.ToLower();
                            break;
                        // Capitalized lowercases the text and uppercases the first letter of each
                        // space-separated word, so "ORDER BY" becomes "Order By"; a one-character
                        // text is simply uppercased.
                        case AutocompletedKeywordsCasing.Capitalized:
                            if (insertText.Length > 1)
                            {
                                insertText = insertText.ToLower();
                                string[] words = insertText.Split(new char[1] {' '});
                                if (words.Length == 1)
                                {
                                    insertText = char.ToUpper(insertText[0]) + insertText.Substring(1);
                                }
                                else
                                {
                                    for (int index = 0; index < words.Length; ++index)
                                    {
                                        if (words[index].Length > 0)
                                            words[index] = char.ToUpper(words[index][0]) +
                                                              words[index].Substring(1);
                                    }
                                    insertText = string.Join(" ", words);
                                }
                            }
                            else
                                insertText = insertText.ToUpper();
                            break;
                        // Uppercase, the default, and any value not listed above give an
                        // uppercased text.
                        default:
                            insertText = insertText.ToUpper();
                            break;
                    }
                }

                // Selects from the replacement column to the caret so the typed word is
                // overwritten: with the line starting at 100, replaceStart 18 and the caret at
                // 120, characters 118 to 120 are selected.
                if(replaceStart != -1)
                {
                    int lineOffset = this.GetFirstCharIndexOfCurrentLine();
                    int selEnd = this.SelectionStart;
                    this.SetSelection(lineOffset + this.replaceStart, selEnd - lineOffset - this.replaceStart);
                }

                int selectionStart = this.SelectionStart;

                this.SelectedText = insertText;
                if (caretOffset != -1)
                {
                    this.SelectionStart = selectionStart + caretOffset;
                }
            }
            replaceStart = -1;
        }

        /// <summary>
        /// Raised by the popup when it accepts an item; the item is inserted and the popup closed,
        /// as with Return.
        /// </summary>
        private void OnSuggestionAccepted(object sender, System.EventArgs args)
        {
            this.InsertSelectedSuggestion();
            this.HideSuggestionWindow();
        }

        [DllImport("User32.dll")]
        private static extern int ToAscii(int uVirtKey, int uScanCode, byte[] lpbKeyState, byte[] lpwTransKey,
                                          int fuState);

        [DllImport("User32.dll")]
        private static extern int GetKeyboardState(byte[] pbKeyState);

        /// <summary>
        /// Reads the 256-byte keyboard state and asks ToAscii for the key's character; only a
        /// result of exactly one character is used, anything else gives '\0'.
        /// </summary>
        private static char GetCharFromKey(int virtualKey, int scanCode)
        {
            byte[] lpbKeyState = new byte[256];
            byte[] lpwTransKey = new byte[2];
            GetKeyboardState(lpbKeyState);
            return (ToAscii(virtualKey, scanCode, lpbKeyState, lpwTransKey, 0) != 1) ? '\0' : (char)lpwTransKey[0];
        }

        /// <summary>
        /// While the popup is showing, the wheel scrolls the list, and handled stops the text view
        /// from scrolling.
        /// </summary>
        private void OnViewMouseWheel(MouseEventArgs args, ref bool handled)
        {
            if (suggestionPopup.Visible)
            {
                suggestionPopup.ForwardMouseWheel(args);
                handled = true;
            }
        }

        /// <summary>
        /// A hidden editor cannot keep its popup open, so the popup is closed before the base
        /// handler runs.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (!this.Visible)
                this.HideSuggestionWindow();
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Losing focus always closes the popup.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            this.HideSuggestionWindow();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Hides suggestion window.
        /// </summary>
        public void HideSuggestionWindow()
        {
            // useStatistics is reset first so the next request uses the normal catalog search. A
            // null or disposed popup is left alone.
            useStatistics = false;
            if (this.suggestionPopup != null && !this.suggestionPopup.IsDisposed)
                this.suggestionPopup.Hide();
        }

        /// <summary>
        /// Text the base editor asks for is looked up through the shared Localizer, with
        /// defaultText passed along.
        /// </summary>
        protected internal override string GetLocalizedString(string id, string defaultText)
        {
            return Helpers.Localizer.GetString(id, defaultText);
        }

        /// <summary>
        /// Forms shown by the base editor are localized through the same shared Localizer.
        /// </summary>
        protected internal override void LocalizeForm(Form form)
        {
            Helpers.Localizer.LocalizeForm(form);
        }
    }
}
