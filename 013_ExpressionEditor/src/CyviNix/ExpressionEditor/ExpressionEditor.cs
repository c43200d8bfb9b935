/*
 * Wraps a modal SQL expression editing dialog as a component that can be placed in the designer.
 * The constructor builds one ExpressionEditorForm, and the editor option, color and position
 * properties read or write straight through to that form or its SqlEditor. Assigning QueryBuilder
 * subscribes to the builder's metadata, syntax-provider and language events and refreshes the
 * form's metadata, data source, operator and keyword trees. The handlers repeat those refreshes
 * later unless this component or the builder is disposing. Callers set Expression or
 * ExpressionAST, call Show, and read Expression back when Show returns true.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

using CyviNix.ExpressionEditor.TextEditorControl;

namespace CyviNix.ExpressionEditor
{
    /// <summary>
    /// ToolboxItem(true) offers the component in the designer toolbox, and ToolboxBitmap takes its
    /// icon from the ExpressionEditorForm type's resources.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ExpressionEditorForm))]
    public class ExpressionEditor : Component, IExpressionEditor
    {
        /// <summary>
        /// Supplies metadata, the SQL context and language events; null until assigned, and
        /// assigning it goes through the property setter so event subscriptions stay paired.
        /// </summary>
        private QueryBuilder m_QueryBuilder = null;
        /// <summary>
        /// Created once in the constructor and owned by this component; it is disposed in Dispose
        /// and must not be replaced, because every pass-through property dereferences it.
        /// </summary>
        private ExpressionEditorForm m_EditorForm;
        /// <summary>
        /// Cached separately from the panel's Visible so the getter reports the requested value
        /// even before the form is shown, when a child control's Visible reads false.
        /// </summary>
        private bool m_leftPaneVisible = true;
        private bool m_showSettingsButton = true;
        /// <summary>
        /// Default of 200 matches the DefaultValue attribute on SplitterPosition, so the designer
        /// omits it when unchanged.
        /// </summary>
        private int m_SplitterPosition = 200;
        private bool m_closeOnEscape = true;

        public event ValidateContextMenuEventHandler ValidateContextMenu;

        /// <summary>
        /// Optional formatter; when set, ExpressionAST uses its SQLBuilder instead of the AST's own
        /// context builder.
        /// </summary>
        private BaseSQLBuilder m_SQLBuilder;
        private bool m_LoadFieldsOnSearching = true;

        private UnionSubQuery m_ActiveUnionSubQuery = null;

        /// <summary>
        /// True only while the Dispose(true) body runs, so event handlers fired by the teardown
        /// return early instead of refreshing a form that is being disposed.
        /// </summary>
        private bool m_IsDisposing = false;
        /// <summary>
        /// Set only on the managed-dispose path; a finalizer-driven Dispose(false) leaves it false.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Value that ResetTextEditorFont restores.
        /// </summary>
        readonly Font DEFAULT_FONT = new Font("Courier New", 9f);

        /// <summary>
        /// Builds the dialog up front, so every property works before the first Show; the form
        /// receives this component so it can reach its settings and localization methods.
        /// </summary>
        public ExpressionEditor()
        {
            m_EditorForm= new ExpressionEditorForm(this);

            // Relays the editor's context-menu validation out through this component's
            // ValidateContextMenu event; the matching unsubscribe is in Dispose.
            m_EditorForm.SqlEditor.ValidateContextMenu += SqlEditor_ValidateContextMenu;
        }

        /// <summary>
        /// Designer constructor; adding to the container makes the container dispose this component
        /// when the container itself is disposed.
        /// </summary>
        public ExpressionEditor(IContainer container)
            : this()
        {
            container.Add(this);
        }


        /// <summary>
        /// The order matters: handlers are detached and the builder cleared while m_EditorForm is
        /// still alive, because the QueryBuilder setter calls into the form, and only then is the
        /// form disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_IsDisposing = true;

                m_EditorForm.SqlEditor.ValidateContextMenu -= SqlEditor_ValidateContextMenu;
                m_ActiveUnionSubQuery = null;
                // Runs the QueryBuilder setter with null: it unsubscribes from the old builder's
                // events (skipped if that builder is itself disposing), clears the editor's
                // builder and refreshes the trees empty; m_IsDisposing suppresses any handler
                // reentry meanwhile.
                QueryBuilder = null;
                m_EditorForm.Dispose();

                m_IsDisposing = false;
                m_IsDisposed = true;
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Displays the expression editor dialog. Returns true if "Ok" button was pressed.
        /// </summary>
        public bool Show()
        {
            // ShowDialog blocks until the form closes; Cancel, Escape (when CloseOnEscape is on)
            // or the close box all give a result other than OK, so they return false.
            return m_EditorForm.ShowDialog() == DialogResult.OK;
        }

        /// <summary>Gets or sets an SQL expression.</summary> 
        [Category("Editor"), Browsable(true)]
        public string Expression
        {
            get
            {
                // The text lives only in the SqlEditor; this component keeps no copy, so edits
                // made in the dialog are visible here as soon as it closes.
                return m_EditorForm.SqlEditor.Text;
            }
            set
            {
                m_EditorForm.SqlEditor.Text = value;
            }
        }

        /// <summary>Sets the expression from an AST node with self-formatting functionality.</summary> 
        [Browsable(false)]
        public AstNode ExpressionAST
        {
            // Write-only; renders the node to text and stores it through Expression.
            set
            {
                // A null node, or no QueryBuilder assigned, yields an empty expression rather than
                // an exception.
                if (value != null)
                {
                    if (QueryBuilder != null)
                    {
                        // With an SQLBuilder assigned, its formatting rules win; otherwise the
                        // node formats itself with the builder from its own SQLContext. For
                        // example, ExpressionAST = node with SQLBuilder null uses
                        // node.SQLContext.SQLBuilderExpression.
                        if (m_SQLBuilder != null)
                            Expression = value.SimpleSQL(m_SQLBuilder.SQLBuilder);
                        else
                            Expression = value.SimpleSQL(value.SQLContext.SQLBuilderExpression);
                    }
                    else
                        Expression = "";
                }
                else
                    Expression = "";
            }
        }

        /// <summary>Gets or sets an ActiveUnionSubQuery that can be used in scalar subquery expression.</summary> 
        [Browsable(false)]
        public UnionSubQuery ActiveUnionSubQuery
        {
            get
            {
                return m_ActiveUnionSubQuery;
            }
            // Stored only; assigning it does not refresh any tree on the form.
            set
            {
                m_ActiveUnionSubQuery = value;
            }
        }

        /// <summary>Editor font.</summary> 
        [Category("Editor"), Browsable(true)]
        public Font TextEditorFont
        {
            get
            {
                return m_EditorForm.SqlEditor.Font;
            }
            set
            {
                m_EditorForm.SqlEditor.Font = value;
            }
        }

        /// <summary>Resets Editor font to default.</summary>
        public void ResetTextEditorFont()
        {
            // Assigns the shared DEFAULT_FONT instance, so every reset hands the editor the same
            // Font object.
            TextEditorFont = DEFAULT_FONT;
        }

        /// <summary>Gets or sets whether the Left pane is displayed.</summary> 
        [Browsable(true), DefaultValue(true)]
        public bool LeftPaneVisible
        {
            get
            {
                return m_leftPaneVisible;
            }
            set
            {
                m_leftPaneVisible = value;
                // Hides the outer editor panel of the left splitter, so the left pane's contents
                // go with it.
                m_EditorForm.LeftPaneSplitter.OuterEditorPanel.Visible = m_leftPaneVisible;
            }
        }

        /// <summary>Sets QueryBuilder instance to use for services, like getting catalog metadata.</summary> 
        [Browsable(true)]
        public QueryBuilder QueryBuilder
        {
            get
            {
                return m_QueryBuilder;
            }
            set
            {
                // Detaches from the previous builder first, so assigning the same builder twice
                // leaves one subscription per event instead of two; a builder already disposing is
                // left untouched.
                if (m_QueryBuilder != null)
                {
                    if (!m_QueryBuilder.IsDisposing)
                    {
                        m_QueryBuilder.SQLContext.SyntaxProviderChanged -= sqlContext_SyntaxProviderChanged;
                        m_QueryBuilder.MetadataContainer.Updated -= HandleMetadataUpdated;
                        // A new EventHandler wrapping the same method compares equal to the one
                        // added earlier, so this removal matches the subscription made below.
                        m_QueryBuilder.LanguageChanged -= new EventHandler(qb_LanguageChanged);
                    }
                }

                m_QueryBuilder = value;
                // The editor gets the builder before the refresh calls, so the trees and the
                // operator and keyword lists are rebuilt from the new builder, or emptied when it
                // is null.
                m_EditorForm.SqlEditor.QueryBuilder = value;
                m_EditorForm.RefreshMetadataTree();
                m_EditorForm.RefreshDataSourceTree();
                m_EditorForm.LoadComparisonOperators();
                m_EditorForm.RefreshKeywordTree();

                // Subscriptions are added only for a non-null builder; with null, the refreshes
                // above already cleared the form.
                if (m_QueryBuilder != null)
                {
                    m_QueryBuilder.MetadataContainer.Updated += HandleMetadataUpdated;
                    m_QueryBuilder.SQLContext.SyntaxProviderChanged += sqlContext_SyntaxProviderChanged;
                    m_QueryBuilder.LanguageChanged += new EventHandler(qb_LanguageChanged);
                    // Invoked once directly so the form adopts the new builder's current language
                    // without waiting for a change event.
                    qb_LanguageChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>Defines the splitter distance between an outer and inner editor panels.</summary> 
        [Browsable(true), DefaultValue(200)]
        public int SplitterPosition
        {
            get
            {
                return m_SplitterPosition;
            }
            // Only updates the field; no form control is touched here.
            set
            {
                m_SplitterPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the Settings button is visible.
        /// </summary>
        [Browsable(true), DefaultValue(true), Description("Show/hide the settings button")]
        public bool ShowSettingsButton
        {
            get
            {
                return m_showSettingsButton;
            }
            // Only updates the field; the form is not changed by this setter.
            set
            {
                this.m_showSettingsButton = value;
            }
        }

        #region SqlTextEditor

        /// <summary>When AutoIndent is true and you press ENTER, the new line of text is automatically indented to the same tab stop as the line preceding it.</summary>
        [Category("Editor"), Browsable(true), DefaultValue(true), Description("When and you press ENTER, the new line of text is automatically indented to the same tab stop as the line preceding it. ")]
        public bool AutoIndent
        {
            get
            {
                return m_EditorForm.SqlEditor.AutoIndent;
            }
            set
            {
                m_EditorForm.SqlEditor.AutoIndent = value;
            }
        }
        
        /// <summary>Always show scroll bars regardless of control size and text length?</summary>
        [Category("Editor"), Browsable(true), DefaultValue(false), Description("Always show scroll bars.")]
        public bool ScrollBarsAlwaysVisible
        {
            get
            {
                return m_EditorForm.SqlEditor.ScrollBarsAlwaysVisible;
            }
            set
            {
                m_EditorForm.SqlEditor.ScrollBarsAlwaysVisible = value;
            }
        }

        /// <summary>Gets or sets the editor's tab size.</summary> 
        [Category("Editor"), Browsable(true), DefaultValue(4)]
        public int TabSize
        {
            get
            {
                return m_EditorForm.SqlEditor.TabSize;
            }
            set
            {
                m_EditorForm.SqlEditor.TabSize = value;
            }
        }
        
        /// <summary>Highlight matching parentheses.</summary>
        [Category("Editor"), Browsable(true), DefaultValue(ParenthesesHighlighting.HighlightWithColor), Description("Highlight matching parentheses with color or outline.")]
        public ParenthesesHighlighting HighlightMatchingParentheses
        {
            get
            {
                // The editor and this component each declare a ParenthesesHighlighting enum; the
                // casts convert by underlying numeric value, so both enums must keep the same
                // member values in the same meaning.
                return (ParenthesesHighlighting)m_EditorForm.SqlEditor.HighlightMatchingParentheses;
            }
            set
            {
                m_EditorForm.SqlEditor.HighlightMatchingParentheses = (CyviNix.ExpressionEditor.TextEditorControl.ParenthesesHighlighting) value;
            }
        }
        
        /// <summary>Auto-insert closing parentheses and quotes.</summary>
        [Category("Editor"), Browsable(true), DefaultValue(true), Description("Auto-insert closing parentheses and quotes.")]
        public bool AutoInsertPairs
        {
            get
            {
                return m_EditorForm.SqlEditor.AutoInsertPairs;
            }
            set
            {
                m_EditorForm.SqlEditor.AutoInsertPairs = value;
            }
        }
        
        /// <summary>Close editor by ESC key?</summary>
        [Browsable(true), DefaultValue(true)]
        public bool CloseOnEscape
        {
            get
            {
                return m_closeOnEscape;
            }
            set
            {
                m_closeOnEscape = value;
                // Form.CancelButton is the button clicked when Escape is pressed; assigning null
                // stops Escape from closing the dialog, and true restores the form's own
                // cancelButton.
                m_EditorForm.CancelButton = m_closeOnEscape ? m_EditorForm.cancelButton : null;
            }
        }
        
        /// <summary>Case of auto-completed SQL keyworks.</summary>
        [Category("Editor"), Browsable(true), DefaultValue(AutocompletedKeywordsCasing.Uppercase), Description("Case of auto-completed SQL keywords.")]
        public AutocompletedKeywordsCasing AutocompletedKeywordsCasing
        {
            get
            {
                return m_EditorForm.SqlEditor.KeywordsCasing;
            }
            set
            {
                m_EditorForm.SqlEditor.KeywordsCasing = value;
            }
        }

        /// <summary>Consider DBObject alt names in editor's suggestion list.</summary>
        [Category("Editor"), Browsable(true), DefaultValue(true), Description("If metadata objects has the alt name specified, use it in the suggesion list instead of the real object name.")]
        public bool UseAltNames 
        { 
            get
            {
                return m_EditorForm.SqlEditor.UseAltNames;
            }
            set
            {
                m_EditorForm.SqlEditor.UseAltNames = value;
            }
        }

        /// <summary>Returns true if component is being disposing</summary>
        [Browsable(false)]
        public bool IsDisposing
        {
            get
            {
                // Exposed so other components holding this editor can skip calls into it during
                // teardown, as this class does with QueryBuilder.IsDisposing.
                return this.m_IsDisposing;
            }
        }
        /// <summary>Returns true if component is being disposed</summary>
        [Browsable(false)]
        public bool IsDisposed
        {
            get
            {
                return m_IsDisposed;
            }
        }
        
        /// <summary>Gets or sets the position control form position when shown</summary>
        public FormStartPosition StartPosition
        {
            // Only with FormStartPosition.Manual do Left and Top set before Show keep effect;
            // other values let the form place itself when shown.
            get
            {
                return m_EditorForm.StartPosition;
            }
            set
            {
                m_EditorForm.StartPosition = value;
            }
        }

        /// <summary>Gets or sets left coordinate of control form</summary>
        public int Left
        {
            get
            {
                return m_EditorForm.Left;
            }
            set
            {
                m_EditorForm.Left = value;
            }
        }
        
        /// <summary>Gets or sest top coordinate of control form</summary>
        public int Top
        {
            get
            {
                return m_EditorForm.Top;
            }
            set
            {
                m_EditorForm.Top = value;
            }
        }
        
        /// <summary>Gets or sets width of control form</summary>
        public int Width
        {
            get
            {
                return m_EditorForm.Width;
            }
            set
            {
                m_EditorForm.Width = value;
            }
        }
        
        /// <summary>Gets or sets height of control form</summary>
        public int Height
        {
            get
            {
                return m_EditorForm.Height;
            }
            set
            {
                m_EditorForm.Height = value;
            }
        }

        /// <summary>Disables code completion in editor</summary>
        [Category("Editor"), Browsable(true), DefaultValue(false), Description("Disables code completion in editor.")]
        public bool DisableCodeCompletion
        {
            get
            {
                return m_EditorForm.SqlEditor.DisableCodeCompletion;
            }
            set
            {
                m_EditorForm.SqlEditor.DisableCodeCompletion = value;
            }
        }
        
        /// <summary>Enables word wrapping in editor</summary>
        [Category("Editor"), Browsable(true), DefaultValue(false), Description("Enables word wrapping in editor.")]
        public bool WordWrap
        {
            get
            {
                return m_EditorForm.SqlEditor.WordWrap;
            }
            set
            {
                m_EditorForm.SqlEditor.WordWrap = value;
            }
        }

        /// <summary>
        /// Like each color below, this property has a ShouldSerialize and Reset pair that the
        /// designer finds by name: ShouldSerialize returns false at the default, so that value is
        /// not written to designer code, and Reset restores the default from the property grid.
        /// </summary>
        [Category("Editor Colors"), Browsable(true)]
        public Color BackColor
        {
            get
            {
                return m_EditorForm.SqlEditor.BackColor;
            }
            set
            {
                m_EditorForm.SqlEditor.BackColor = value;
            }
        }
        private bool ShouldSerializeBackColor()
        {
            // Example: a BackColor equal to SystemColors.Window returns false, so nothing is
            // emitted; any other color is written out.
            return BackColor != SystemColors.Window;
        }

        public void ResetBackColor()
        {
            BackColor = SystemColors.Window;
        }

        [Category("Editor Colors"), Browsable(true), Description("Normal text color")]
        public Color TextColor
        {
            get
            {
                return m_EditorForm.SqlEditor.TextColor;
            }
            set
            {
                m_EditorForm.SqlEditor.TextColor = value;
            }
        }
        private bool ShouldSerializeTextColor()
        {
            return TextColor != SystemColors.WindowText;
        }
        /// <summary>
        /// Private, unlike ResetBackColor, but the designer still finds it by its name.
        /// </summary>
        private void ResetTextColor()
        {
            TextColor = SystemColors.WindowText;
        }
        
        [Category("Editor Colors"), Browsable(true), Description("Background color of selected text")]
        public Color SelectionBackColor
        {
            get
            {
                return m_EditorForm.SqlEditor.SelectionBackColor;
            }
            set
            {
                m_EditorForm.SqlEditor.SelectionBackColor = value;
            }
        }
        private bool ShouldSerializeSelectionBackColor()
        {
            return SelectionBackColor != SystemColors.Highlight;
        }
        private void ResetSelectionBackColor()
        {
            SelectionBackColor = SystemColors.Highlight;
        }

        [Category("Editor Colors"), Browsable(true), Description("Selected text color")]
        public Color SelectionTextColor
        {
            get
            {
                return m_EditorForm.SqlEditor.SelectionTextColor;
            }
            set
            {
                m_EditorForm.SqlEditor.SelectionTextColor = value;
            }
        }
        private bool ShouldSerializeSelectionTextColor()
        {
            return SelectionTextColor != SystemColors.HighlightText;
        }
        private void ResetSelectionTextColor()
        {
            SelectionTextColor = SystemColors.HighlightText;
        }

        [Category("Editor Colors"), Browsable(true), Description("Background color of inactive selected text")]
        public Color InactiveSelectionBackColor
        {
            get
            {
                return m_EditorForm.SqlEditor.InactiveSelectionBackColor;
            }
            set
            {
                m_EditorForm.SqlEditor.InactiveSelectionBackColor = value;
            }
        }
        private bool ShouldSerializeInactiveSelectionBackColor()
        {
            return InactiveSelectionBackColor != SystemColors.InactiveCaption;
        }
        private void ResetInactiveSelectionBackColor()
        {
            InactiveSelectionBackColor = SystemColors.InactiveCaption;
        }

        [Category("Editor Colors"), Browsable(true), Description("Color of commentaries")]
        public Color CommentColor
        {
            get
            {
                return m_EditorForm.SqlEditor.CommentColor;
            }
            set
            {
                m_EditorForm.SqlEditor.CommentColor = value;
            }
        }

        /// <summary>
        /// The default is a fixed named color rather than a system color, so it does not follow the
        /// Windows theme.
        /// </summary>
        private bool ShouldSerializeCommentColor()
        {
            return CommentColor != Color.Green;
        }

        private void ResetCommentColor()
        {
            CommentColor = Color.Green;
        }

        [Category("Editor Colors"), Browsable(true), Description("Color of quoted string constants")]
        public Color StringColor
        {
            get
            {
                return m_EditorForm.SqlEditor.StringColor;
            }
            set
            {
                m_EditorForm.SqlEditor.StringColor = value;
            }
        }

        private bool ShouldSerializeStringColor()
        {
            return StringColor != Color.DarkRed;
        }

        private void ResetStringColor()
        {
            StringColor = Color.DarkRed;
        }

        [Category("Editor Colors"), Browsable(true), Description("Color of numbers")]
        public Color NumberColor
        {
            get
            {
                return m_EditorForm.SqlEditor.NumberColor;
            }
            set
            {
                m_EditorForm.SqlEditor.NumberColor = value;
            }
        }
        private bool ShouldSerializeNumberColor()
        {
            return NumberColor != Color.DarkCyan;
        }
        private void ResetNumberColor()
        {
            NumberColor = Color.DarkCyan;
        }

        [Category("Editor Colors"), Browsable(true), Description("Color of keywords")]
        public Color KeywordColor
        {
            get
            {
                return m_EditorForm.SqlEditor.KeywordColor;
            }
            set
            {
                m_EditorForm.SqlEditor.KeywordColor = value;
            }
        }
        private bool ShouldSerializeKeywordColor()
        {
            return KeywordColor != Color.Blue;
        }
        private void ResetKeywordColor()
        {
            KeywordColor = Color.Blue;
        }

        [Category("Editor Colors"), Browsable(true), Description("Color of functions")]
        public Color FunctionColor
        {
            get
            {
                return m_EditorForm.SqlEditor.FunctionColor;
            }
            set
            {
                m_EditorForm.SqlEditor.FunctionColor = value;
            }
        }
        private bool ShouldSerializeFunctionColor()
        {
            return FunctionColor != Color.Purple;
        }
        private void ResetFunctionColor()
        {
            FunctionColor = Color.Purple;
        }

        /// <summary>Call to customize keywords</summary>
        public event AddCustomKeywordsEventHandler CustomizeKeywords
        {
            add 
            {
                m_EditorForm.SqlEditor.CustomizeKeywords += value;
            }
            remove 
            {
                m_EditorForm.SqlEditor.CustomizeKeywords -= value;
            }
        }
        
        /// <summary>Call to customize functions</summary>
        public event AddCustomFunctionsEventHandler CustomizeFunctions
        {
            // Each added handler triggers an immediate keyword-tree rebuild, so the functions it
            // supplies appear at once.
            add 
            {
                m_EditorForm.SqlEditor.CustomizeFunctions += value;

                m_EditorForm.RefreshKeywordTree();

                // Remove then re-add keeps exactly one refresh handler and moves it to the end of
                // the invocation list, so it runs after every caller's handler has changed the
                // list; removing a handler that was not attached does nothing.
                m_EditorForm.SqlEditor.CustomizeFunctions -= library_CustomizeFunctions;
                m_EditorForm.SqlEditor.CustomizeFunctions += library_CustomizeFunctions;
            }
            remove 
            {
                // The refresh handler stays attached after a caller's handler is removed; it only
                // rebuilds the tree.
                m_EditorForm.SqlEditor.CustomizeFunctions -= value;
            }
        }
        /// <summary>
        /// Called by the editor with the function list; the list is ignored and the tree is rebuilt
        /// from the editor's current state.
        /// </summary>
        private void library_CustomizeFunctions(Dictionary<string, AdvancedKeywordInfo> list)
        {
            m_EditorForm.RefreshKeywordTree();
        }

        #endregion

        /// <summary>Load object fields on demand when searching through database objects.</summary>
        [Browsable(true), DefaultValue(true), Description("Load object fields on demand when searching through database objects.")]
        public bool LoadFieldsOnSearching 
        { 
            get
            {
                return m_LoadFieldsOnSearching;
            }
            // Only updates the field; nothing else in this class reads it.
            set
            {
                m_LoadFieldsOnSearching = value;
            }
        }

        /// <summary>Gets or sets SQLBulder component used for text formatting.</summary>
        [Browsable(true), DefaultValue(null), Description("Defines query text formatting component and formatting rules.")]
        public BaseSQLBuilder SQLBuilder
        {
            get
            {
                return m_SQLBuilder;
            }
            set
            {
                // Takes effect the next time ExpressionAST is assigned; text already in the editor
                // is not reformatted.
                m_SQLBuilder = value;
            }
        }

        /// <summary>
        /// Runs when the builder's SQL context switches syntax provider; it reloads the same
        /// comparison operators and keyword tree that the QueryBuilder setter loads.
        /// </summary>
        private void sqlContext_SyntaxProviderChanged(object sender, EventArgs e)
        {
            if (IsDisposing)
                return;

            // The builder check guards against events raised while the builder tears itself down.
            if ((m_QueryBuilder != null) && (!m_QueryBuilder.IsDisposing))
            {
                m_EditorForm.LoadComparisonOperators();
                m_EditorForm.RefreshKeywordTree();
            }
        }

        /// <summary>
        /// Internal so the form or other classes in this assembly can trigger the same guarded
        /// metadata tree refresh that the builder's Updated event does.
        /// </summary>
        internal void HandleMetadataUpdated(object sender, EventArgs e)
        {
            if (IsDisposing)
                return;

            if ((m_QueryBuilder == null) || (m_QueryBuilder.IsDisposing))
                return;

            m_EditorForm.RefreshMetadataTree();
        }

        /// <summary>
        /// Listeners receive this component as sender, not the editor that raised the original
        /// event, and the Sender argument is not forwarded; with no listeners nothing happens.
        /// </summary>
        internal void OnValidateContextMenu(object Sender, ContextMenuStrip cms)
        {
            if (ValidateContextMenu != null) 
                ValidateContextMenu (this, cms);
        }

        private void SqlEditor_ValidateContextMenu(object Sender, ContextMenuStrip cms)
        {
            OnValidateContextMenu(Sender, cms);
        }
        
        #region Localization

        /// <summary>
        /// Provides custom string localization
        /// </summary>
        /// <param name="id">String resource ID</param>
        /// <param name="defaultText">Default text returned when now value returned by localizer</param>
        protected internal virtual String GetLocalizedString(String id, String defaultText)
        {
            // Virtual so a subclass can replace all dialog text lookups; the base passes both
            // arguments to Localizer unchanged.
            return Localizer.GetString(id, defaultText);
        }

        /// <summary>
        /// Provides custom dialog localization
        /// </summary>
        /// <param name="form">Dialog form to localize</param>
        protected internal virtual void LocalizeForm(Form form)
        {
            // Override together with GetLocalizedString to localize dialog controls differently
            // from the shared Localizer.
            Localizer.LocalizeForm(form);
        }
        
        #endregion

        /// <summary>
        /// Subscribed to the builder's LanguageChanged and also called directly from the
        /// QueryBuilder setter; the form re-applies its localized texts each time.
        /// </summary>
        private void qb_LanguageChanged(object sender, EventArgs e)
        {
            m_EditorForm.ApplyLocalization();
        }

        /// <summary>Shows suggestion list after count of character typed.</summary>
        [Category("Editor"), Browsable(true), DefaultValue(1), Description("Show suggestion list after count of character typed.")]
        public int ShowSuggestionAfterCharCount
        {
            get
            {
                return m_EditorForm.SqlEditor.ShowSuggestionAfterCharCount;
            }
            set
            {
                m_EditorForm.SqlEditor.ShowSuggestionAfterCharCount = value;
            }
        }

        /// <summary>Defines entities contained in the editor's suggestion list</summary>
        [Category("Editor"), Browsable(true), DefaultValue(SuggestionObjectType.All), Description("Defines entities contained in the editor's suggestion list.")]
        [TypeConverter(typeof (FlagsEnumConverter))]
        public SuggestionObjectType SuggestionListContent
        {
            get
            {
                return m_EditorForm.SqlEditor.SuggestionListContent;
            }
            set
            {
                m_EditorForm.SqlEditor.SuggestionListContent = value;
            }
        }

        /// <summary>Show database objects on the top of suggestion list before keywords and functionns.</summary>
        [Category("Editor"), Browsable(true), DefaultValue(false), Description("Show database objects on the top of suggestion list before keywords and functions.")]
        public bool KeepMetadataObjectsOnTopOfSuggestionList 
        {
            get
            {
                return m_EditorForm.SqlEditor.KeepMetadataObjectsOnTopOfSuggestionList;
            }
            set
            {
                m_EditorForm.SqlEditor.KeepMetadataObjectsOnTopOfSuggestionList = value;
            }
        }
    }
}
