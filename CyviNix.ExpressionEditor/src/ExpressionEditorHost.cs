/*
 * Hosts a SQL expression editor dialog. It owns a SqlTextEditor and a view obtained from
 * ViewFactory, and it passes most editor and window settings straight through to them. It fills
 * the view's side lists (metadata objects, objects of the current query, functions and comparison
 * operators) from the attached QueryBuilder, its resolved syntax provider and the editor engine's
 * keyword table. Picking a list item by double click, Return, context menu or drag turns it into
 * SQL text, which InsertText places at the caret. Setting QueryBuilder subscribes to its metadata,
 * syntax-provider and language events so the lists refresh while the view is shown, and Dispose
 * undoes those subscriptions. Field lists load lazily, and the tree searches share the isSearching
 * flag with the node-stepping helpers to decide whether expanding a node may load metadata.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using CyviNix.SyveVio;
using CyviNix.ExpressionEditor;
using CyviNix.ExpressionEditor.Properties;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The QueryBuilder, UnionQuery and SqlBuilder are never created here; they arrive only through the
/// property setters. Until QueryBuilder is set, the object, function and operator lists stay empty,
/// because each builder returns an empty list when it has no builder or provider.
/// </summary>
internal class ExpressionEditorHost : IDisposable
{
    /// <summary>
    /// Read only for its IsDisposing flag, so events that arrive while the owner is being torn down
    /// do no list work.
    /// </summary>
    private readonly ExpressionEditor expressionEditor;
    /// <summary>
    /// Created by ViewFactory in the constructor and disposed in Dispose; it holds the window, the
    /// trees, the filter boxes and the window-level settings.
    /// </summary>
    private readonly IExpressionEditorView view;
    /// <summary>
    /// Created in the constructor and handed to the view through AddTextEditor. Most public
    /// settings on this class read and write it directly.
    /// </summary>
    private readonly SqlTextEditor textEditor;
    private QueryBuilder queryBuilder;
    private BaseSQLBuilder sqlBuilder;
    /// <summary>
    /// Source of the query-objects tree. While it is null, that tree is filled with an empty list.
    /// </summary>
    private UnionSubQuery unionSubQuery;
    /// <summary>
    /// Backing delegate for ValidateContextMenu. PrepareContextMenu raises it with this host as
    /// sender.
    /// </summary>
    private TextEditorControl.ValidateContextMenuEventHandler validateContextMenu;
    /// <summary>
    /// True only while FindInObjectsTree or FindInQueryObjectsTree walks a tree. GetNextNode,
    /// GetPrevNode and GetFieldNodes read it so that a search does not load unloaded fields when
    /// LoadMetadataOnExpand is false.
    /// </summary>
    private Boolean isSearching;
    /// <summary>
    /// The resolved provider: for an AutoSyntaxProvider this holds the provider it detected, not
    /// the wrapper itself. Null empties the object tree and the operator list.
    /// </summary>
    private BaseSyntaxProvider syntaxProvider;

    /// <summary>
    /// The custom accessors repeat the compare-exchange loop of a field-like event, so add and
    /// remove calls made at the same time do not overwrite each other's handlers.
    /// </summary>
    public event TextEditorControl.ValidateContextMenuEventHandler ValidateContextMenu
    {
        add
        {
            TextEditorControl.ValidateContextMenuEventHandler validateContextMenuEventHandler = this.validateContextMenu;
            TextEditorControl.ValidateContextMenuEventHandler validateContextMenuEventHandler2;
            do
            {
                validateContextMenuEventHandler2 = validateContextMenuEventHandler;
                // CompareExchange stores the combined delegate only if the field still holds the
                // value read before. Otherwise it returns the newer value, and the loop retries
                // with that value until no other writer got in between.
                validateContextMenuEventHandler = Interlocked.CompareExchange(ref this.validateContextMenu, (TextEditorControl.ValidateContextMenuEventHandler)Delegate.Combine(validateContextMenuEventHandler2, value), validateContextMenuEventHandler);
            }
            while ((Object)validateContextMenuEventHandler != (Object)validateContextMenuEventHandler2);
        }
        remove
        {
            TextEditorControl.ValidateContextMenuEventHandler validateContextMenuEventHandler = this.validateContextMenu;
            TextEditorControl.ValidateContextMenuEventHandler validateContextMenuEventHandler2;
            do
            {
                validateContextMenuEventHandler2 = validateContextMenuEventHandler;
                // The same retry loop, built with Delegate.Remove. Removing a handler that was
                // never added leaves the invocation list as it was.
                validateContextMenuEventHandler = Interlocked.CompareExchange(ref this.validateContextMenu, (TextEditorControl.ValidateContextMenuEventHandler)Delegate.Remove(validateContextMenuEventHandler2, value), validateContextMenuEventHandler);
            }
            while ((Object)validateContextMenuEventHandler != (Object)validateContextMenuEventHandler2);
        }
    }

    /// <summary>
    /// Swaps the builder this host works against and moves all event subscriptions from the old
    /// builder to the new one.
    /// </summary>
    public QueryBuilder QueryBuilder
    {
        get { return this.queryBuilder; }
        set
        {
            // Detaching from the previous builder first means that assigning the same builder
            // again does not leave duplicate subscriptions.
            QueryBuilder queryBuilder = this.queryBuilder;
            if (queryBuilder != null)
            {
                // The null checks cover a builder whose context or metadata container is already
                // gone.
                if (this.queryBuilder.SQLContext != null)
                    this.queryBuilder.SQLContext.SyntaxProviderChanged -= this.OnSyntaxProviderChanged;
                if (this.queryBuilder.MetadataContainer != null)
                    ((BatchUpdatableBase)this.queryBuilder.MetadataContainer).Updated -= this.OnMetadataUpdated;
                this.queryBuilder.LanguageChanged -= this.OnLanguageChanged;
            }
            this.queryBuilder = value;
            // The text editor receives the same builder, so the editor and the side lists describe
            // the same metadata.
            this.textEditor.QueryBuilder = value;
            // Lists are rebuilt here only while the view is shown. A hidden view receives them
            // from OnViewVisibleChanged when it appears.
            if (this.view.Visible)
            {
                this.RebuildObjectTree();
                this.FillOperatorList();
                this.RebuildFunctionTree();
                this.RebuildQueryObjectsTree();
            }
            // The new builder's MetadataContainer and SQLContext are dereferenced here without
            // null checks, so a non-null builder must have both set.
            if (this.queryBuilder != null)
            {
                ((BatchUpdatableBase)this.queryBuilder.MetadataContainer).Updated += this.OnMetadataUpdated;
                this.queryBuilder.SQLContext.SyntaxProviderChanged += this.OnSyntaxProviderChanged;
                this.queryBuilder.LanguageChanged += this.OnLanguageChanged;
                // A disposing builder, or one without a provider, yields null. An
                // AutoSyntaxProvider is unwrapped to its detected provider, so comparison
                // operators and the quote strings used for alternate names come from that concrete
                // provider.
                if (this.queryBuilder.IsDisposing || this.queryBuilder.SyntaxProvider == null)
                    this.SyntaxProvider = null;
                else if (this.queryBuilder.SyntaxProvider is AutoSyntaxProvider)
                    this.SyntaxProvider = (this.queryBuilder.SyntaxProvider as AutoSyntaxProvider).DetectedSyntaxProvider;
                else
                    this.SyntaxProvider = this.queryBuilder.SyntaxProvider;
                // Localizes the view at once for the new builder, without waiting for a
                // LanguageChanged event.
                this.OnLanguageChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Changed only by the QueryBuilder setter and OnSyntaxProviderChanged, which both resolve the
    /// provider the same way.
    /// </summary>
    public BaseSyntaxProvider SyntaxProvider
    {
        get { return this.syntaxProvider; }
        private set { this.syntaxProvider = value; }
    }

    /// <summary>
    /// When set, SqlFromAst renders text through its SQLBuilder rather than through the expression
    /// builder of the node's own context.
    /// </summary>
    public BaseSQLBuilder SqlBuilder
    {
        get { return this.sqlBuilder; }
        set { this.sqlBuilder = value; }
    }

    /// <summary>
    /// Reads and writes the editor text directly, so text typed by the user is what a caller reads
    /// back.
    /// </summary>
    public String Sql
    {
        get { return this.textEditor.Text; }
        set { this.textEditor.Text = value; }
    }

    /// <summary>
    /// Write-only: renders the node as SQL text and loads that text into the editor. A null node or
    /// a missing QueryBuilder clears the editor to an empty string.
    /// </summary>
    public AstNode SqlFromAst
    {
        set
        {
            AstNode astNode = value;
            if (astNode != null)
            {
                if (this.QueryBuilder != null)
                {
                    // SqlBuilder, when set, takes precedence over the node's
                    // SQLContext.SQLBuilderExpression.
                    if (this.sqlBuilder != null)
                        this.Sql = value.GetSQL(this.sqlBuilder.SQLBuilder);
                    else
                        this.Sql = value.GetSQL(((AstNodeBase)value).SQLContext.SQLBuilderExpression);
                }
                else
                    this.Sql = "";
            }
            else
                this.Sql = "";
        }
    }

    /// <summary>
    /// Only RebuildQueryObjectsTree reads this, and it does so when the view is shown or the object
    /// filter changes; setting it does not refresh the tree by itself.
    /// </summary>
    public UnionSubQuery UnionQuery
    {
        get { return this.unionSubQuery; }
        set { this.unionSubQuery = value; }
    }

    public Font EditorFont
    {
        get { return this.textEditor.Font; }
        set { this.textEditor.Font = value; }
    }

    /// <summary>
    /// Defaults to true; the constructor pushes this value to the view before the first showing.
    /// </summary>
    private Boolean leftPaneVisible = true;

    /// <summary>
    /// Applied to the view immediately, and again each time the view becomes visible.
    /// </summary>
    public Boolean LeftPaneVisible
    {
        get { return this.leftPaneVisible; }
        set
        {
            this.leftPaneVisible = value;
            this.view.LeftPaneVisible = this.leftPaneVisible;
        }
    }

    /// <summary>
    /// Defaults to 200. Stored here and pushed to the view only when the view becomes visible.
    /// OnSplitterMouseUp writes the user's drag back here, so the next showing restores it.
    /// </summary>
    private Int32 splitterPosition = 200;

    public Int32 SplitterPosition
    {
        get { return this.splitterPosition; }
        // Setting this while the view is shown does not move the splitter until the next showing.
        set { this.splitterPosition = value; }
    }

    /// <summary>
    /// Like splitterPosition, this is applied to the view only in OnViewVisibleChanged.
    /// </summary>
    private Boolean showSettingsButton = true;

    public Boolean ShowSettingsButton
    {
        get { return this.showSettingsButton; }
        set { this.showSettingsButton = value; }
    }

    public Boolean AutoIndent
    {
        get { return this.textEditor.AutoIndent; }
        set { this.textEditor.AutoIndent = value; }
    }

    public Boolean ScrollBarsAlwaysVisible
    {
        get { return this.textEditor.ScrollBarsAlwaysVisible; }
        set { this.textEditor.ScrollBarsAlwaysVisible = value; }
    }

    public Int32 TabSize
    {
        get { return this.textEditor.TabSize; }
        set { this.textEditor.TabSize = value; }
    }

    /// <summary>
    /// Converts between two enums by numeric cast, so the members of ParenthesesHighlighting and
    /// TextEditorControl.ParenthesesHighlighting must keep matching numeric values.
    /// </summary>
    public ParenthesesHighlighting HighlightParentheses
    {
        get { return (ParenthesesHighlighting)this.textEditor.HighlightMatchingParentheses; }
        set { this.textEditor.HighlightMatchingParentheses = (TextEditorControl.ParenthesesHighlighting)value; }
    }

    public Boolean AutoInsertPairs
    {
        get { return this.textEditor.AutoInsertPairs; }
        set { this.textEditor.AutoInsertPairs = value; }
    }

    public AutocompletedKeywordsCasing KeywordsCasing
    {
        get { return this.textEditor.KeywordsCasing; }
        set { this.textEditor.KeywordsCasing = value; }
    }

    /// <summary>
    /// Stored on the view itself rather than on the editor.
    /// </summary>
    public Boolean CloseOnEscape
    {
        get { return this.view.CloseOnEscape; }
        set { this.view.CloseOnEscape = value; }
    }

    public Boolean UseAltNames
    {
        get { return this.textEditor.UseAltNames; }
        set { this.textEditor.UseAltNames = value; }
    }

    /// <summary>
    /// The window placement and size properties that follow read and write the view directly.
    /// </summary>
    public FormStartPosition StartPosition
    {
        get { return this.view.StartPosition; }
        set { this.view.StartPosition = value; }
    }

    public Int32 Left
    {
        get { return this.view.Left; }
        set { this.view.Left = value; }
    }

    public Int32 Top
    {
        get { return this.view.Top; }
        set { this.view.Top = value; }
    }

    public Int32 Width
    {
        get { return this.view.Width; }
        set { this.view.Width = value; }
    }

    public Int32 Height
    {
        get { return this.view.Height; }
        set { this.view.Height = value; }
    }

    /// <summary>
    /// The settings dialog shows this flag inverted, as a code completion option.
    /// </summary>
    public Boolean DisableCodeCompletion
    {
        get { return this.textEditor.DisableCodeCompletion; }
        set { this.textEditor.DisableCodeCompletion = value; }
    }

    public Boolean WordWrap
    {
        get { return this.textEditor.WordWrap; }
        set { this.textEditor.WordWrap = value; }
    }

    public Color BackColor
    {
        get { return this.textEditor.BackColor; }
        set { this.textEditor.BackColor = value; }
    }

    public Color TextColor
    {
        get { return this.textEditor.TextColor; }
        set { this.textEditor.TextColor = value; }
    }

    public Color SelectionBackColor
    {
        get { return this.textEditor.SelectionBackColor; }
        set { this.textEditor.SelectionBackColor = value; }
    }

    public Color SelectionTextColor
    {
        get { return this.textEditor.SelectionTextColor; }
        set { this.textEditor.SelectionTextColor = value; }
    }

    public Color InactiveSelectionBackColor
    {
        get { return this.textEditor.InactiveSelectionBackColor; }
        set { this.textEditor.InactiveSelectionBackColor = value; }
    }

    public Color CommentColor
    {
        get { return this.textEditor.CommentColor; }
        set { this.textEditor.CommentColor = value; }
    }

    public Color StringColor
    {
        get { return this.textEditor.StringColor; }
        set { this.textEditor.StringColor = value; }
    }

    public Color NumberColor
    {
        get { return this.textEditor.NumberColor; }
        set { this.textEditor.NumberColor = value; }
    }

    public Color KeywordColor
    {
        get { return this.textEditor.KeywordColor; }
        set { this.textEditor.KeywordColor = value; }
    }

    public Color FunctionColor
    {
        get { return this.textEditor.FunctionColor; }
        set { this.textEditor.FunctionColor = value; }
    }

    public Int32 ShowSuggestionAfterCharCount
    {
        get { return this.textEditor.ShowSuggestionAfterCharCount; }
        set { this.textEditor.ShowSuggestionAfterCharCount = value; }
    }

    /// <summary>
    /// Forwarded to the editor's suggestion list; it does not affect the side trees.
    /// </summary>
    public SuggestionObjectType SuggestionContent
    {
        get { return this.textEditor.SuggestionListContent; }
        set { this.textEditor.SuggestionListContent = value; }
    }

    public Boolean KeepMetadataObjectsOnTop
    {
        get { return this.textEditor.KeepMetadataObjectsOnTopOfSuggestionList; }
        set { this.textEditor.KeepMetadataObjectsOnTopOfSuggestionList = value; }
    }

    /// <summary>
    /// Matters only during a search. When false, walking a tree does not expand or load objects
    /// whose fields are not loaded yet. Outside a search, expanding a node always loads its fields.
    /// </summary>
    public Boolean LoadMetadataOnExpand
    {
        get { return this.loadMetadataOnExpand; }
        set { this.loadMetadataOnExpand = value; }
    }

    /// <summary>
    /// A pure pass-through to the editor; the host keeps no copy of these handlers.
    /// </summary>
    public event AddCustomKeywordsEventHandler CustomizeKeywords
    {
        add { this.textEditor.CustomizeKeywords += value; }
        remove { this.textEditor.CustomizeKeywords -= value; }
    }

    /// <summary>
    /// Besides passing the handler on, this keeps the function tree in step with the keywords that
    /// function handlers contribute.
    /// </summary>
    public event AddCustomFunctionsEventHandler CustomizeFunctions
    {
        add
        {
            this.textEditor.CustomizeFunctions += value;
            // A newly added handler may change the function list, so a visible tree is rebuilt at
            // once.
            if (this.view.Visible)
                this.RebuildFunctionTree();
            // Removing before adding keeps exactly one subscription of OnCustomizeFunctions,
            // however many handlers callers add.
            this.textEditor.CustomizeFunctions -= this.OnCustomizeFunctions;
            this.textEditor.CustomizeFunctions += this.OnCustomizeFunctions;
        }
        // Removing a caller's handler leaves OnCustomizeFunctions subscribed; only Dispose
        // detaches it.
        remove { this.textEditor.CustomizeFunctions -= value; }
    }

    /// <summary>
    /// Defaults to true, so expanding nodes during a search loads their fields unless a caller
    /// turns this off.
    /// </summary>
    private Boolean loadMetadataOnExpand = true;

    /// <summary>
    /// Builds the editor first and then the view, because the view receives the editor at the end.
    /// QueryBuilder is still null during construction, so the editor starts without a builder until
    /// the setter passes one on.
    /// </summary>
    public ExpressionEditorHost(ExpressionEditor expressionEditor)
    {
        this.expressionEditor = expressionEditor;
        // The font family name is read from resources and used at 9 points.
        this.textEditor = new SqlTextEditor()
        {
            Dock = DockStyle.Fill,
            Font = new Font(ResourceStrings.GetString("", 60905), 9f),
            QueryBuilder = this.QueryBuilder,
            AcceptTabs = true,
            TabIndex = 0,
            HighlightMatchingParentheses = TextEditorControl.ParenthesesHighlighting.HighlightWithColor
        };
        // Editor-level events are wired before the view exists, because they need only the editor.
        this.textEditor.ValidateContextMenu += this.OnValidateContextMenu;
        this.textEditor.PreProcessKey += this.OnPreProcessKey;
        // The handlers wired below route the view's tree, filter, button, splitter and visibility
        // events back into this host.
        this.view = ViewFactory.GetExpressionEditorView();
        this.view.LeftPaneVisible = this.LeftPaneVisible;
        this.view.SelectedTabChanged += this.OnSelectedTabChanged;
        this.view.FilterObjectsChanged += this.OnFilterObjectsChanged;
        this.view.FilterTextForObjectsChanged += this.OnFilterTextForObjectsChanged;
        this.view.FilterForObjectsKeyDown += this.OnFilterForObjectsKeyDown;
        this.view.FilterFunctionsChanged += this.OnFilterFunctionsChanged;
        this.view.FilterTextForFunctionsChanged += this.OnFilterTextForFunctionsChanged;
        this.view.FilterForFunctionsKeyDown += this.OnFilterForFunctionsKeyDown;
        this.view.SettingsButtonClick += this.OnSettingsButtonClick;
        this.view.OperatorButtonClick += this.OnOperatorButtonClick;
        this.view.ObjectTreeKeyDown += this.OnObjectTreeKeyDown;
        this.view.FunctionTreeKeyDown += this.OnFunctionTreeKeyDown;
        this.view.GetMetadataObjectFields += this.OnGetMetadataObjectFields;
        this.view.ObjectTreeDoubleClick += this.OnObjectTreeDoubleClick;
        this.view.FunctionTreeDoubleClick += this.OnFunctionTreeDoubleClick;
        this.view.ObjectTreeMouseUp += this.OnObjectTreeMouseUp;
        this.view.FunctionTreeMouseUp += this.OnFunctionTreeMouseUp;
        this.view.QueryObjectTreeKeyDown += this.OnQueryObjectTreeKeyDown;
        this.view.QueryObjectTreeDoubleClick += this.OnQueryObjectTreeDoubleClick;
        this.view.QueryObjectTreeMouseUp += this.OnQueryObjectTreeMouseUp;
        this.view.ObjectTreeMouseMove += this.OnObjectTreeMouseMove;
        this.view.FunctionTreeMouseMove += this.OnFunctionTreeMouseMove;
        this.view.QueryObjectTreeMouseMove += this.OnQueryObjectTreeMouseMove;
        this.view.SplitterMouseUp += this.OnSplitterMouseUp;
        // VisibleChanged drives the deferred list filling and the restoring of settings in
        // OnViewVisibleChanged.
        this.view.VisibleChanged += this.OnViewVisibleChanged;
        // The order in which these six images are added fixes the ImageIndex values used by the
        // tree builders: 0 for fields, 1 for tables and query sources, 2 for views, 3 for
        // procedures, 4 for synonyms and 5 for functions.
        ImageList imageList = new ImageList();
        imageList.ColorDepth = ColorDepth.Depth32Bit;
        imageList.Images.Add(Resources.azc);
        imageList.Images.Add(Resources.bat);
        imageList.Images.Add(Resources.baw);
        imageList.Images.Add(Resources.bab);
        imageList.Images.Add(Resources.bas);
        imageList.Images.Add(Resources.azi);
        this.view.SetImageList(imageList);
        // Puts the editor into the view's layout; from here on the view hosts it.
        this.view.AddTextEditor(this.textEditor);
    }

    /// <summary>
    /// Detaches the editor and view handlers, then the current builder's context, container and
    /// language handlers, and finally disposes the editor and the view. The host cannot be shown
    /// again afterwards.
    /// </summary>
    public void Dispose()
    {
        this.textEditor.ValidateContextMenu -= this.OnValidateContextMenu;
        this.textEditor.CustomizeFunctions -= this.OnCustomizeFunctions;
        this.textEditor.PreProcessKey -= this.OnPreProcessKey;
        this.view.SelectedTabChanged -= this.OnSelectedTabChanged;
        this.view.FilterObjectsChanged -= this.OnFilterObjectsChanged;
        this.view.FilterTextForObjectsChanged -= this.OnFilterTextForObjectsChanged;
        this.view.FilterForObjectsKeyDown -= this.OnFilterForObjectsKeyDown;
        this.view.FilterFunctionsChanged -= this.OnFilterFunctionsChanged;
        this.view.FilterTextForFunctionsChanged -= this.OnFilterTextForFunctionsChanged;
        this.view.FilterForFunctionsKeyDown -= this.OnFilterForFunctionsKeyDown;
        this.view.SettingsButtonClick -= this.OnSettingsButtonClick;
        this.view.ObjectTreeKeyDown -= this.OnObjectTreeKeyDown;
        this.view.FunctionTreeKeyDown -= this.OnFunctionTreeKeyDown;
        this.view.GetMetadataObjectFields -= this.OnGetMetadataObjectFields;
        this.view.ObjectTreeDoubleClick -= this.OnObjectTreeDoubleClick;
        this.view.FunctionTreeDoubleClick -= this.OnFunctionTreeDoubleClick;
        this.view.ObjectTreeMouseUp -= this.OnObjectTreeMouseUp;
        this.view.FunctionTreeMouseUp -= this.OnFunctionTreeMouseUp;
        this.view.QueryObjectTreeKeyDown -= this.OnQueryObjectTreeKeyDown;
        this.view.QueryObjectTreeMouseUp -= this.OnQueryObjectTreeMouseUp;
        this.view.ObjectTreeMouseMove -= this.OnObjectTreeMouseMove;
        this.view.FunctionTreeMouseMove -= this.OnFunctionTreeMouseMove;
        this.view.QueryObjectTreeMouseMove -= this.OnQueryObjectTreeMouseMove;
        this.view.SplitterMouseUp -= this.OnSplitterMouseUp;
        this.view.VisibleChanged -= this.OnViewVisibleChanged;
        // Uses the same null-guarded detaching as the QueryBuilder setter, so a builder whose
        // context or container is already gone is handled too.
        QueryBuilder queryBuilder = this.queryBuilder;
        if (queryBuilder != null)
        {
            if (this.queryBuilder.SQLContext != null)
                this.queryBuilder.SQLContext.SyntaxProviderChanged -= this.OnSyntaxProviderChanged;
            if (this.queryBuilder.MetadataContainer != null)
                ((BatchUpdatableBase)this.queryBuilder.MetadataContainer).Updated -= this.OnMetadataUpdated;
            this.queryBuilder.LanguageChanged -= this.OnLanguageChanged;
        }
        // Drops references to the query and SQL builder so they are not held past disposal.
        this.unionSubQuery = null;
        this.sqlBuilder = null;
        this.textEditor.Dispose();
        ((IDisposable)this.view).Dispose();
    }

    /// <summary>
    /// Gives the editor's own context menu the same title item and the same external
    /// ValidateContextMenu handlers as the tree menus.
    /// </summary>
    private void OnValidateContextMenu(Object sender, ICustomContextMenu menu)
    {
        this.PrepareContextMenu(sender, menu);
    }

    /// <summary>
    /// Shows the view modally and returns its result. OnPreProcessKey produces OK when the user
    /// presses Ctrl+Enter in the editor; the view decides every other outcome.
    /// </summary>
    public DialogResult ShowEditorDialog()
    {
        return this.view.ShowDialog();
    }

    /// <summary>
    /// Does its work only when the view becomes visible, not when it hides. The metadata object
    /// tree is not built here; it is filled when its tab is first opened, or by metadata updates
    /// while the view is shown.
    /// </summary>
    private void OnViewVisibleChanged(Object sender, EventArgs e)
    {
        if (!this.view.Visible)
            return;
        this.FillOperatorList();
        this.RebuildFunctionTree();
        this.RebuildQueryObjectsTree();
        // Stored settings are applied again on every showing, so values set while the view was
        // hidden take effect now.
        this.view.ShowSettingsButton = this.ShowSettingsButton;
        this.view.SplitterPosition = this.SplitterPosition;
        this.view.LeftPaneVisible = this.LeftPaneVisible;
        // Focuses the editor and selects its core control, so typing goes into the text as soon as
        // the dialog opens.
        this.textEditor.Focus();
        this.textEditor.Core.Select();
    }

    /// <summary>
    /// Resolves the provider the same way as the QueryBuilder setter. Only the operator and
    /// function lists are refreshed; the object tree keeps its current content.
    /// </summary>
    private void OnSyntaxProviderChanged(Object sender, EventArgs e)
    {
        QueryBuilder queryBuilder = this.queryBuilder;
        // Any teardown in progress, of the owner or of the builder, clears the provider instead of
        // reading it from a disposing object.
        if (this.expressionEditor.IsDisposing || queryBuilder == null || this.queryBuilder.IsDisposing)
            this.SyntaxProvider = null;
        else
        {
            AutoSyntaxProvider autoSyntaxProvider = (this.queryBuilder.SyntaxProvider as AutoSyntaxProvider);
            if (autoSyntaxProvider != null)
                this.SyntaxProvider = autoSyntaxProvider.DetectedSyntaxProvider;
            else
                this.SyntaxProvider = this.queryBuilder.SyntaxProvider;
            // The refresh is skipped while hidden, because OnViewVisibleChanged rebuilds these
            // lists on the next showing.
            if (this.view.Visible)
            {
                this.FillOperatorList();
                this.RebuildFunctionTree();
            }
        }
    }

    /// <summary>
    /// Rebuilds the object tree when the metadata container reports an update. Nothing happens
    /// during disposal or while the view is hidden. GetFieldNodes detaches this handler while it
    /// loads fields.
    /// </summary>
    internal void OnMetadataUpdated(Object sender, EventArgs e)
    {
        if (!this.expressionEditor.IsDisposing && this.QueryBuilder != null && !this.QueryBuilder.IsDisposing && this.view.Visible)
            this.RebuildObjectTree();
    }

    /// <summary>
    /// The view re-reads its localized texts whenever the builder's language changes.
    /// </summary>
    private void OnLanguageChanged(Object sender, EventArgs e)
    {
        this.view.LocalizeForm();
    }

    /// <summary>
    /// Ctrl+Enter accepts and closes the dialog. Setting isKeyProcessed to true tells the editor
    /// the key has already been handled.
    /// </summary>
    private void OnPreProcessKey(Object sender, Keys key, ref Boolean isKeyProcessed)
    {
        if (key == (Keys.Control | Keys.Return))
        {
            isKeyProcessed = true;
            this.view.DialogResult = DialogResult.OK;
            this.view.Close();
        }
    }

    /// <summary>
    /// Rebuilds the metadata object tree from the container's tables, views, procedures and
    /// synonyms, under a wait cursor. With no resolved SyntaxProvider the view receives an empty
    /// list, which clears the tree; otherwise QueryBuilder and its MetadataContainer must be set.
    /// </summary>
    public void RebuildObjectTree()
    {
        using (new CursorKeeper(Cursors.WaitCursor))
        {

            // In filter mode, objects whose names do not match are left out. With filtering off,
            // or with empty filter text, every object is listed, and matching is done instead by
            // FindInObjectsTree, which selects matches.
            Boolean filterObjects = this.view.FilterObjects;
            String filterTextForObjects = this.view.FilterTextForObjects;
            List<NodeData> nodeDataList = new List<NodeData>();
            if (this.SyntaxProvider != null)
            {
                IList<MetadataObject> metadataObjectList = this.QueryBuilder.MetadataContainer.FindItems<MetadataObject>(MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym);
                // Walking backwards lets Remove drop the current item without shifting items not
                // yet visited. As a result, nodes reach the view in reverse of the container's
                // order.
                for (Int32 index = metadataObjectList.Count - 1; index >= 0; --index)
                {
                    MetadataObject metadataObject = metadataObjectList[index];
                    if (filterObjects && filterTextForObjects.Length > 0)
                    {
                        // The match uses the name the node will show: the alternate name when
                        // UseAltNames is on and one exists, otherwise the plain name. The
                        // comparison is case-insensitive with invariant culture; for example,
                        // filter "ord" keeps "Orders" (IndexOf returns 0) and drops "Customers"
                        // (IndexOf returns -1).
                        if (this.UseAltNames && !String.IsNullOrEmpty(metadataObject.AltName))
                        {
                            if (metadataObject.AltName.IndexOf(filterTextForObjects, StringComparison.InvariantCultureIgnoreCase) == -1)
                            {
                                metadataObjectList.Remove(metadataObject);
                                continue;
                            }
                        }
                        else if (metadataObject.Name.IndexOf(filterTextForObjects, StringComparison.InvariantCultureIgnoreCase) == -1)
                        {
                            metadataObjectList.Remove(metadataObject);
                            continue;
                        }
                    }
                    Int32 imageIndex = -1;
                    String text;
                    String hint;

                    // Node text and tooltip follow the same name choice as the filter. The tooltip
                    // pattern comes from resources: the alternate-name pattern takes three
                    // arguments and the plain pattern takes two.
                    if (this.UseAltNames && !String.IsNullOrEmpty(metadataObject.AltName))
                    {
                        text = metadataObject.AltName;
                        hint = String.Format(ResourceStrings.GetString("", 59927), metadataObject.AltName, metadataObject.NameQuoted, metadataObject.NameFull);
                    }
                    else
                    {
                        text = metadataObject.Name;
                        hint = String.Format(ResourceStrings.GetString("", 60988), metadataObject.NameQuoted, metadataObject.NameFull);
                    }

                    NodeData objectNode = new NodeData(text)
                    {
                        Tag = metadataObject,
                        ToolTipText = hint
                    };

                    // A type matching none of these cases keeps image index -1.
                    switch (metadataObject.Type)
                    {
                        case MetadataType.Table:
                            imageIndex = 1;
                            break;
                        case MetadataType.View:
                            imageIndex = 2;
                            break;
                        case MetadataType.Procedure:
                            imageIndex = 3;
                            break;
                        case MetadataType.Synonym:
                            imageIndex = 4;
                            break;
                    }

                    objectNode.ImageIndex = imageIndex;

                    // Loaded fields become child nodes now. Otherwise a single untagged
                    // placeholder child is added so the node can still be expanded, and field
                    // nodes can be supplied later through GetMetadataObjectFields, which
                    // GetFieldNodes handles. Because the placeholder has no Tag, searches, double
                    // clicks and drags all pass over it.
                    var metadataObjectFields = metadataObject.Items.Fields;
                    if (metadataObjectFields.IsLoaded())
                    {
                        foreach (MetadataField metadataField in metadataObjectFields)
                        {
                            if (this.UseAltNames && !String.IsNullOrEmpty(metadataField.AltName))
                            {
                                text = metadataField.AltName;
                                // The tooltip shows FieldTypeName when it is non-empty, and falls
                                // back to the text of the FieldType value otherwise.
                                hint = String.Format(ResourceStrings.GetString("", 63005), metadataField.AltName, metadataField.NameQuoted, String.IsNullOrEmpty(metadataField.FieldTypeName) ? metadataField.FieldType.ToString() : metadataField.FieldTypeName);
                            }
                            else
                            {
                                text = metadataField.Name;
                                hint = String.Format(ResourceStrings.GetString("", 58460), metadataField.NameQuoted, String.IsNullOrEmpty(metadataField.FieldTypeName) ? metadataField.FieldType.ToString() : metadataField.FieldTypeName);
                            }

                            NodeData fieldNode = new NodeData(text)
                            {
                                Tag = metadataField,
                                ToolTipText = hint,
                                ImageIndex = 0
                            };
                            objectNode.Children.Add(fieldNode);
                        }
                    }
                    else
                        objectNode.Children.Add(new NodeData(ResourceStrings.GetString("", 57673)));

                    nodeDataList.Add(objectNode);
                }
            }
            // The list is passed even when empty, so the view's tree always reflects the current
            // filter and provider.
            this.view.FillObjectTree(nodeDataList);
        }
    }

    /// <summary>
    /// Lists the data sources visible in UnionQuery, each with its fields, for the query-objects
    /// tab. Unlike the object tree, filter mode with empty text shows nothing here, because a
    /// source is added only when the text is non-empty and found in its display text.
    /// </summary>
    public void RebuildQueryObjectsTree()
    {
        Boolean filterObjects = this.view.FilterObjects;
        String filterTextForObjects = this.view.FilterTextForObjects;
        ArrayList shownSources = new ArrayList();
        List<NodeData> nodeDataList = new List<NodeData>();
        if (this.UnionQuery != null)
        {
            foreach (DataSource dataSource in this.UnionQuery.GetVisibleDataSources())
            {
                // The display text is NameInQuery. For an aliased source that is not a subquery,
                // the text is extended with the underlying object name between two resource
                // strings. Filtering matches against this whole text, so part of the table name
                // finds its alias as well.
                String nodeText = dataSource.NameInQuery;
                if (dataSource.AliasAST != null && !(dataSource is DataSourceQuery))
                   nodeText = (nodeText + ResourceStrings.GetString("", 61665) + dataSource.GetObjectNameInQuery(dataSource.SQLContext.SQLBuilderExpression)) + ResourceStrings.GetString("", 58539);
                if (filterObjects)
                {
                    if (filterTextForObjects.Length > 0 && nodeText.IndexOf(filterTextForObjects, StringComparison.InvariantCultureIgnoreCase) != -1)
                        shownSources.Add(dataSource);
                }
                else
                    shownSources.Add(dataSource);
            }
            // The display text is rebuilt here exactly as in the filter pass above, so both
            // computations must stay in step or the filter will match text that is not shown.
            foreach (Object value in shownSources)
            {
                if (value is DataSource dataSource)
                {
                    String nodeText = dataSource.NameInQuery;
                    if (dataSource.AliasAST != null && !(dataSource is DataSourceQuery))
                        nodeText = (nodeText + ResourceStrings.GetString("", 61665) + dataSource.GetObjectNameInQuery(dataSource.SQLContext.SQLBuilderExpression)) + ResourceStrings.GetString("", 58539);
                    // Sources share image 1 with tables; the node's Tag is the DataSource, which
                    // the double-click, menu and drag handlers read.
                    NodeData sourceNode = new NodeData(nodeText)
                    {
                        Tag = dataSource,
                        ImageIndex = 1
                    };
                    // As in the object tree, unloaded fields give a single untagged placeholder
                    // child. These field nodes carry no tooltip.
                    MetadataSelection<MetadataField> metadataObjectFields = dataSource.Metadata.Fields;
                    if (metadataObjectFields.IsLoaded())
                    {
                        foreach (MetadataField metadataField in metadataObjectFields)
                        {
                            if (this.UseAltNames && !String.IsNullOrEmpty(metadataField.AltName))
                                nodeText = metadataField.AltName;
                            else
                                nodeText = metadataField.Name;
                            NodeData fieldNode = new NodeData(nodeText)
                            {
                                Tag = metadataField,
                                ImageIndex = 0
                            };
                            sourceNode.Children.Add(fieldNode);
                        }
                    }
                    else
                        sourceNode.Children.Add(new NodeData(ResourceStrings.GetString("", 57673)));

                    nodeDataList.Add(sourceNode);
               }
                else
                {
                    SQLWithClauseItem sqlWithClauseItem = (SQLWithClauseItem)value;
                    String nodeText = sqlWithClauseItem.Name.Token;
                    NodeData sourceNode = new NodeData(nodeText)
                    {
                        Tag = sqlWithClauseItem,
                        ImageIndex = 1
                    };
                    MetadataSelection<MetadataField> metadataObjectFields = sqlWithClauseItem.Metadata.Fields;
                    if (metadataObjectFields.IsLoaded())
                    {
                        foreach (MetadataField metadataField in metadataObjectFields)
                        {
                            if (this.UseAltNames && !String.IsNullOrEmpty(metadataField.AltName))
                                nodeText = metadataField.AltName;
                            else
                                nodeText = metadataField.Name;
                            NodeData fieldNode = new NodeData(nodeText)
                            {
                                Tag = metadataField,
                                ImageIndex = 0
                            };
                            sourceNode.Children.Add(fieldNode);
                        }
                    }
                    else
                        sourceNode.Children.Add(new NodeData(ResourceStrings.GetString("", 57673)));

                    nodeDataList.Add(sourceNode);

                }
            }
        }
       
       // Always called, with an empty list when UnionQuery is null, so a stale tree is cleared.
       this.view.FillQueryObjectsTree(nodeDataList);
    }

    /// <summary>
    /// The provider appends its comparison operators to the list. With no provider the view
    /// receives an empty list. OnOperatorButtonClick later inserts the text of the clicked operator
    /// button.
    /// </summary>
    public void FillOperatorList()
    {
        List<String> operators = new List<String>();
        if (this.SyntaxProvider != null)
            this.SyntaxProvider.GetComparisonOperators(operators);
        this.view.FillOperators(operators);
    }

    /// <summary>
    /// Builds a flat function list from the editor engine's AdvancedKeywords. Without a
    /// QueryBuilder the tree is cleared. In filter mode, empty text shows nothing, as in the
    /// query-objects tree.
    /// </summary>
    public void RebuildFunctionTree()
    {
        Boolean filterFunctions = this.view.FilterFunctions;
        String filterTextForFunctions = this.view.FilterTextForFunctions;
        List<NodeData> nodeDataList = new List<NodeData>();
        if (this.QueryBuilder != null)
        {
            foreach (KeyValuePair<String, TextEditorControl.AdvancedKeywordInfo> keyValuePair in this.textEditor.Engine.AdvancedKeywords)
            {
                NodeData nodeData1;
                if (filterFunctions)
                {
                    // The filter matches the dictionary key, while the node shows the entry's
                    // Name. The tooltip is the description passed through WrapText with a width of
                    // 120.
                    if (filterTextForFunctions.Length > 0 && keyValuePair.Key.IndexOf(filterTextForFunctions, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        // The Tag is the AdvancedKeywordInfo; double click, the context menu and
                        // drag all insert its Template.
                        NodeData nodeData2 = new NodeData(keyValuePair.Value.Name)
                        {
                            Tag = keyValuePair.Value,
                            ImageIndex = 5,
                            ToolTipText = TextHelper.WrapText(keyValuePair.Value.Description, 120)
                        };
                        nodeDataList.Add(nodeData2);
                    }
                }
                else
                {
                    nodeData1 = new NodeData(keyValuePair.Value.Name)
                    {
                        Tag = keyValuePair.Value,
                        ImageIndex = 5,
                        ToolTipText = TextHelper.WrapText(keyValuePair.Value.Description, 120)
                    };
                    nodeDataList.Add(nodeData1);
                }
            }
        }
        this.view.FillFunctionsTree(nodeDataList);
    }

    /// <summary>
    /// Tab index 1 holds the metadata object tree. It is built when the user switches to that tab
    /// while the view reports IsMetadataEmpty, rather than on every showing.
    /// </summary>
    private void OnSelectedTabChanged(Object sender, EventArgs e)
    {
        if (this.view.SelectedTabIndex == 1 && this.view.IsMetadataEmpty)
            this.RebuildObjectTree();
    }

    /// <summary>
    /// Both object trees share the FilterObjects switch and its text, so toggling the switch
    /// rebuilds both.
    /// </summary>
    private void OnFilterObjectsChanged(Object sender, EventArgs e)
    {
        this.RebuildObjectTree();
        this.RebuildQueryObjectsTree();
    }

    /// <summary>
    /// In filter mode each text change rebuilds both trees. Otherwise the text acts as a search
    /// that restarts from the root (isNext is true) in the tree of the current tab: tab 0 searches
    /// query objects, and any other tab searches metadata objects.
    /// </summary>
    private void OnFilterTextForObjectsChanged(Object sender, EventArgs e)
    {
        Boolean filterObjects = this.view.FilterObjects;
        if (filterObjects)
        {
            this.RebuildObjectTree();
            this.RebuildQueryObjectsTree();
        }
        else if (this.view.SelectedTabIndex == 0)
            this.FindInQueryObjectsTree(true, false);
        else
            this.FindInObjectsTree(true, false);
    }

    private void OnFilterFunctionsChanged(Object sender, EventArgs e)
    {
        this.RebuildFunctionTree();
    }

    /// <summary>
    /// Works like the object filter: in filter mode the list is rebuilt, otherwise the text selects
    /// the first matching function.
    /// </summary>
    private void OnFilterTextForFunctionsChanged(Object sender, EventArgs e)
    {
        if (this.view.FilterFunctions)
            this.RebuildFunctionTree();
        else
            this.FindInFunctionsTree(true, false);
    }

    /// <summary>
    /// Copies the current settings into the dialog and writes them all back only on OK, through the
    /// public setters, so each value reaches the editor or the view. Enum settings cross over as
    /// Int32, and code completion is shown as the inverse of DisableCodeCompletion.
    /// </summary>
    private void OnSettingsButtonClick(Object sender, EventArgs e)
    {
        using (ExpressionEditorOptionsDialog settingsDialogForm = new ExpressionEditorOptionsDialog())
        {
            settingsDialogForm.ShowLeftPane = this.LeftPaneVisible;
            settingsDialogForm.TextEditorFont = this.EditorFont;
            settingsDialogForm.AutoIndent = this.AutoIndent;
            settingsDialogForm.TabSize = this.TabSize;
            settingsDialogForm.HighlightMatchingParentheses = (Int32)this.HighlightParentheses;
            settingsDialogForm.AutoInsertPairs = this.AutoInsertPairs;
            settingsDialogForm.CloseOnEscape = this.CloseOnEscape;
            settingsDialogForm.AutocompletedKeywordsCasing = (Int32)this.KeywordsCasing;
            settingsDialogForm.CodeCompletion = !this.DisableCodeCompletion;
            settingsDialogForm.AlwaysShowScrollBars = this.ScrollBarsAlwaysVisible;
            settingsDialogForm.WordWrap = this.WordWrap;
            if (settingsDialogForm.ShowSettingsDialog() != DialogResult.OK)
                return;
            this.LeftPaneVisible = settingsDialogForm.ShowLeftPane;
            this.EditorFont = settingsDialogForm.TextEditorFont;
            this.AutoIndent = settingsDialogForm.AutoIndent;
            this.TabSize = settingsDialogForm.TabSize;
            this.HighlightParentheses = (ParenthesesHighlighting)settingsDialogForm.HighlightMatchingParentheses;
            this.AutoInsertPairs = settingsDialogForm.AutoInsertPairs;
            this.CloseOnEscape = settingsDialogForm.CloseOnEscape;
            this.KeywordsCasing = (AutocompletedKeywordsCasing)settingsDialogForm.AutocompletedKeywordsCasing;
            this.DisableCodeCompletion = !settingsDialogForm.CodeCompletion;
            this.ScrollBarsAlwaysVisible = settingsDialogForm.AlwaysShowScrollBars;
            this.WordWrap = settingsDialogForm.WordWrap;
        }
    }

    /// <summary>
    /// Inserts the caption of the clicked button, so the sender must be an ISimpleButton.
    /// </summary>
    private void OnOperatorButtonClick(Object sender, EventArgs e)
    {
        this.InsertText(((ISimpleButton)sender).Text);
    }

    /// <summary>
    /// Supplies field nodes for one metadata object when the view raises GetMetadataObjectFields.
    /// QueryBuilder must be set, because its container's Updated event is touched here.
    /// </summary>
    public List<NodeData> GetFieldNodes(MetadataObject metadataObject)
    {
        List<NodeData> nodeDataList = new List<NodeData>();
        try
        {
            ((BatchUpdatableBase)this.QueryBuilder.MetadataContainer).Updated -= this.OnMetadataUpdated;
            // The condition reduces to: fields not loaded, and either no search running or
            // LoadMetadataOnExpand true. For example, a search with LoadMetadataOnExpand false
            // leaves unloaded fields alone.
            if (!metadataObject.Items.Fields.IsLoaded() && (this.isSearching && this.LoadMetadataOnExpand || !this.isSearching))
                metadataObject.Items.Fields.Load();
        }
        finally
        {
            ((BatchUpdatableBase)this.QueryBuilder.MetadataContainer).Updated += this.OnMetadataUpdated;
        }

        // These nodes match the field nodes that RebuildObjectTree creates for loaded fields: same
        // text, tooltip pattern and image 0.
        foreach (MetadataField metadataObjectField in metadataObject.Items.Fields)
        {
            String text;
            String hint;
            if (this.UseAltNames && !String.IsNullOrEmpty(metadataObjectField.AltName))
            {
                text = metadataObjectField.AltName;
                hint = String.Format(ResourceStrings.GetString("", 63005), metadataObjectField.AltName, metadataObjectField.NameQuoted, String.IsNullOrEmpty(metadataObjectField.FieldTypeName) ? metadataObjectField.FieldType.ToString() : metadataObjectField.FieldTypeName);
            }
            else
            {
                text = metadataObjectField.Name;
                hint = String.Format(ResourceStrings.GetString("", 58460), metadataObjectField.NameQuoted, String.IsNullOrEmpty(metadataObjectField.FieldTypeName) ? metadataObjectField.FieldType.ToString() : metadataObjectField.FieldTypeName);
            }
            NodeData nodeData = new NodeData(text)
            {
                Tag = metadataObjectField,
                ToolTipText = hint,
                ImageIndex = 0
            };
            nodeDataList.Add(nodeData);
        }
        return nodeDataList;
    }

    /// <summary>
    /// Null, such as the tag of an untagged placeholder, is ignored. An alternate name is inserted
    /// bare when the SQL context accepts it as an identifier. Otherwise it is wrapped in the syntax
    /// provider's quote strings, so a name that IsValidIdent rejects becomes QuoteBegin + name +
    /// QuoteEnd. Without an alternate name, the item renders its own SQL name through its context's
    /// expression builder.
    /// </summary>
    public void InsertMetadataItem(MetadataItem item)
    {
        if (item == null)
            return;
        String sqlName;
        if (this.UseAltNames && !String.IsNullOrEmpty(item.AltName))
        {
            if (this.QueryBuilder.SQLContext.IsValidIdent(item.AltName))
                sqlName = item.AltName;
            else
                sqlName = this.SyntaxProvider.QuoteBegin + item.AltName + this.SyntaxProvider.QuoteEnd;
        }
        else
            sqlName = item.GetNameSQL(item.SQLContext.SQLBuilderExpression);
        this.InsertText(sqlName);
    }

    /// <summary>
    /// Replaces the selection with str after removing a caret marker string read from resources. If
    /// the marker was present, the caret is moved to where the marker stood.
    /// </summary>
    public void InsertText(String str)
    {
        // The offset is taken from the original string, so only the first marker's position
        // counts, while Replace below removes every occurrence.
        Int32 caretOffset = str.IndexOf(ResourceStrings.GetString("", 60603), StringComparison.Ordinal);
        // SelectionStart is captured before ReplaceSelection changes it. For example, a selection
        // starting at 10 with the marker at index 4 leaves the caret at 14.
        Int32 cursor = caretOffset != -1 ? this.textEditor.SelectionStart : -1;
        str = str.Replace(ResourceStrings.GetString("", 60603), "");
        this.textEditor.ReplaceSelection(str);
        if (caretOffset != -1)
            this.textEditor.SelectionStart = cursor + caretOffset;
        // Focus returns to the editor after clicks in the trees, menus or operator buttons.
        this.textEditor.Focus();
    }

    /// <summary>
    /// External ValidateContextMenu handlers run first, with this host as sender. The bold title
    /// item and the separator are inserted afterwards at positions 0 and 1, so they stay on top
    /// even if handlers inserted items at the start.
    /// </summary>
    public void PrepareContextMenu(Object sender, ICustomContextMenu menu)
    {
        if (this.validateContextMenu != null)
            this.validateContextMenu(this, menu);
        menu.InsertItem(0, ResourceStrings.GetString("", 62235), null, false, false, null, null).Font = new Font(menu.Font, FontStyle.Bold);
        menu.InsertSeparator(1);
    }

    /// <summary>
    /// Searches the metadata object tree for the filter text. An empty tree returns at once, and
    /// empty text clears the selection and scrolls to the top. With isNext true the walk starts at
    /// the root. Otherwise it starts one step away from the selected node so the current match is
    /// not found again, going backwards through GetPrevNode when isPreserveSelectedNode is true and
    /// forwards through GetNextNode otherwise.
    /// </summary>
    public void FindInObjectsTree(Boolean isNext, Boolean isPreserveSelectedNode)
    {

        String text = this.view.FilterTextForObjects;
        if (this.view.GetTreeNodeCount(this.view.ObjectsTree) == 0)
            return;
        if (String.IsNullOrEmpty(text))
        {
            this.view.SetSelectedTreeNode(this.view.ObjectsTree, null);
            this.view.ScrollTreeToTop(this.view.ObjectsTree);
        }
        else
        {
            // While this flag is set, stepping does not load unloaded fields when
            // LoadMetadataOnExpand is false. The finally block clears it on every exit, including
            // the early return below.
            this.isSearching = true;
            try
            {
                Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.ObjectsTree);
                Object node;
                if (isNext || selectedTreeNode == null)
                    node = this.view.GetRootTreeNode(this.view.ObjectsTree);
                else
                {
                    node = isPreserveSelectedNode ? this.GetPrevNode(selectedTreeNode) : this.GetNextNode(selectedTreeNode);
                    if (node == null)
                        return;
                }
                Boolean found;
                do
                {
                    // A node matches only if it carries a Tag, which skips placeholder children,
                    // and its text contains the search text case-insensitively. A walk that runs
                    // off the end without a match leaves the selection unchanged.
                    found = this.view.GetNodeTag(node) != null && this.view.GetNodeText(node).IndexOf(text, StringComparison.InvariantCultureIgnoreCase) != -1;
                    if (!found)
                        node = isPreserveSelectedNode ? this.GetPrevNode(node) : this.GetNextNode(node);
                }
                while (node != null && !found);
                if (found)
                    this.view.SetSelectedTreeNode(this.view.ObjectsTree, node);
            }
            finally
            {
                this.isSearching = false;
            }
        }
        // Repaints the tree so the selection change shows; the early returns above skip this.
        this.view.ObjectsTree.Invalidate();
    }

    /// <summary>
    /// Before stepping back, expands the previous node if it is a metadata object, so the step
    /// lands on that object's last field rather than on the object. For example, with A (fields a1
    /// and a2) collapsed above B, GetPrevNode(B) expands A and returns a2. Expansion is skipped
    /// only during a search when the fields are unloaded and LoadMetadataOnExpand is false.
    /// </summary>
    private Object GetPrevNode(Object node)
    {
        Object previousNode = this.view.GetPrevVisibleNode(node);
        MetadataObject metadataObject = this.view.GetNodeTag(previousNode) as MetadataObject;
        if (metadataObject != null)
        {
            if (metadataObject.Items.Fields.IsLoaded() || !this.isSearching || this.LoadMetadataOnExpand)
                this.view.ExpandNode(previousNode);
        }
        return this.view.GetPrevVisibleNode(node);
    }

    /// <summary>
    /// Expands the current node if it is a metadata object, so the next visible node is its first
    /// field. For example, GetNextNode(A) returns a1. The same skip rule as GetPrevNode applies.
    /// </summary>
    private Object GetNextNode(Object node)
    {
        MetadataObject metadataObject = this.view.GetNodeTag(node) as MetadataObject;
        if (metadataObject != null)
        {
            if (metadataObject.Items.Fields.IsLoaded() || !this.isSearching || this.LoadMetadataOnExpand)
                this.view.ExpandNode(node);
        }
        return this.view.GetNextVisibleNode(node);
    }

    /// <summary>
    /// Performs the same walk as FindInObjectsTree, with the same isSearching handling, over the
    /// query-objects tree.
    /// </summary>
    public void FindInQueryObjectsTree(Boolean isNext, Boolean isPreserveSelectedNode)
    {
        String text = this.view.FilterTextForObjects;
        if (this.view.GetTreeNodeCount(this.view.QueryObjectsTree) == 0)
            return;
        if (String.IsNullOrEmpty(text))
        {
            this.view.SetSelectedTreeNode(this.view.QueryObjectsTree, null);
            this.view.ScrollTreeToTop(this.view.QueryObjectsTree);
        }
        else
        {
            this.isSearching = true;
            try
            {
                Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.QueryObjectsTree);
                Object node;
                if (isNext || selectedTreeNode == null)
                    node = this.view.GetRootTreeNode(this.view.QueryObjectsTree);
                else
                {
                    node = isPreserveSelectedNode ? this.GetPrevNode(selectedTreeNode) : this.GetNextNode(selectedTreeNode);
                    if (node == null)
                        return;
                }
                Boolean found;
                do
                {
                    found = this.view.GetNodeTag(node) != null && this.view.GetNodeText(node).IndexOf(text, StringComparison.InvariantCultureIgnoreCase) != -1;
                    if (!found)
                        node = isPreserveSelectedNode ? this.GetPrevNode(node) : this.GetNextNode(node);
                }
                while (node != null && !found);
                if (found)
                    this.view.SetSelectedTreeNode(this.view.QueryObjectsTree, node);
            }
            finally
            {
                this.isSearching = false;
            }
        }
        this.view.QueryObjectsTree.Invalidate();
    }

    /// <summary>
    /// Performs the same walk over the function list. Every node there carries a Tag, so the match
    /// tests only the text, and isSearching is not set.
    /// </summary>
    public void FindInFunctionsTree(Boolean isNext, Boolean isPreserveSelectedNode)
    {
        String text = this.view.FilterTextForFunctions;
        if (this.view.GetTreeNodeCount(this.view.FunctionsTree) == 0)
            return;
        if (String.IsNullOrEmpty(text))
        {
            this.view.SetSelectedTreeNode(this.view.FunctionsTree, null);
            this.view.ScrollTreeToTop(this.view.FunctionsTree);
        }
        else
        {
            Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.FunctionsTree);
            Object node;
            if (isNext || selectedTreeNode == null)
                node = this.view.GetRootTreeNode(this.view.FunctionsTree);
            else
            {
                node = isPreserveSelectedNode ? this.GetPrevNode(selectedTreeNode) : this.GetNextNode(selectedTreeNode);
                if (node == null)
                    return;
            }
            Boolean found;
            // This loop is equivalent to the do-while loops in the other searches: it stops on a
            // match or when stepping returns null.
            while (true)
            {
                found = this.view.GetNodeText(node).IndexOf(text, StringComparison.InvariantCultureIgnoreCase) != -1;
                if (!found)
                    node = isPreserveSelectedNode ? this.GetPrevNode(node) : this.GetNextNode(node);
                if (node != null && !found) continue; else break;
            }
            if (found)
                this.view.SetSelectedTreeNode(this.view.FunctionsTree, node);
        }
        this.view.FunctionsTree.Invalidate();
    }

    /// <summary>
    /// F3 finds the next match, and Shift+F3 without Ctrl or Alt steps backwards. Return finds the
    /// next match and is marked handled so no other handler acts on it. Tab 0 searches query
    /// objects, and any other tab searches metadata objects.
    /// </summary>
    private void OnFilterForObjectsKeyDown(Object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3)
        {
            if (this.view.SelectedTabIndex == 0)
                this.FindInQueryObjectsTree(false, e.Shift && !e.Control && !e.Alt);
            else
                this.FindInObjectsTree(false, e.Shift && !e.Control && !e.Alt);
        }
        else if (e.KeyCode == Keys.Return)
        {
            if (this.view.SelectedTabIndex == 0)
                this.FindInQueryObjectsTree(false, false);
            else
                this.FindInObjectsTree(false, false);
            e.Handled = true;
        }
    }

    /// <summary>
    /// Uses the same key scheme as the object filter box, applied to the function list.
    /// </summary>
    private void OnFilterForFunctionsKeyDown(Object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3)
            this.FindInFunctionsTree(false, e.Shift && !e.Control && !e.Alt);
        else if (e.KeyCode == Keys.Return)
        {
            this.FindInFunctionsTree(false, false);
            e.Handled = true;
        }
    }

    /// <summary>
    /// F3 searches from the selected node. Return inserts the selected item as a double click
    /// would, and is marked handled.
    /// </summary>
    private void OnObjectTreeKeyDown(Object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3)
            this.FindInObjectsTree(false, e.Shift && !e.Control && !e.Alt);
        else if (e.KeyCode == Keys.Return)
        {
            this.OnObjectTreeDoubleClick(sender, e);
            e.Handled = true;
        }
    }

    private void OnFunctionTreeKeyDown(Object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3)
            this.FindInFunctionsTree(false, e.Shift && !e.Control && !e.Alt);
        else if (e.KeyCode == Keys.Return)
        {
            this.OnFunctionTreeDoubleClick(sender, e);
            e.Handled = true;
        }
    }

    /// <summary>
    /// Only F3 is handled here; Return in this tree does not insert anything.
    /// </summary>
    private void OnQueryObjectTreeKeyDown(Object sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.F3)
            return;
        this.FindInQueryObjectsTree(false, e.Shift && !e.Control && !e.Alt);
    }

    /// <summary>
    /// Adapts the view's request to GetFieldNodes, so expanding a lazily loaded object node goes
    /// through its detach-and-load logic.
    /// </summary>
    private List<NodeData> OnGetMetadataObjectFields(Object sender, MetadataObject metadataObject)
    {
        return this.GetFieldNodes(metadataObject);
    }

    /// <summary>
    /// The tag is read as a MetadataItem. A placeholder node yields null, which InsertMetadataItem
    /// ignores.
    /// </summary>
    private void OnObjectTreeDoubleClick(Object sender, EventArgs e)
    {
        Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.ObjectsTree);
        if (selectedTreeNode != null)
            this.InsertMetadataItem(this.view.GetNodeTag(selectedTreeNode) as MetadataItem);
    }

    /// <summary>
    /// Inserts the function's Template; InsertText handles any caret marker in it.
    /// </summary>
    private void OnFunctionTreeDoubleClick(Object sender, EventArgs e)
    {
        Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.FunctionsTree);
        Object nodeTag;
        if (selectedTreeNode == null || (nodeTag = this.view.GetNodeTag(selectedTreeNode)) == null)
            return;
        this.InsertText(((TextEditorControl.AdvancedKeywordInfo)nodeTag).Template);
    } 

    /// <summary>
    /// Acts on the right button only. Builds a menu whose items carry the text to insert in their
    /// Tag, which OnMenuItemClick reads. With an alternate name the menu offers both the
    /// alternate-name form and the real SQL name; without one it offers only the SQL name. Objects
    /// also get their full name. The menu is shown even with nothing selected, holding only the
    /// title and whatever ValidateContextMenu handlers add.
    /// </summary>
    private void OnObjectTreeMouseUp(Object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Right)
            return;
        ICustomContextMenu customContextMenu = ControlFactory.GetCustomContextMenu();
        Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.ObjectsTree);
        if (selectedTreeNode != null)
        {
            Object nodeTag = this.view.GetNodeTag(selectedTreeNode);
            if (nodeTag is MetadataObject)
            {
                MetadataObject metadataObject = (MetadataObject)nodeTag;
                String arg;
                if (this.UseAltNames && !String.IsNullOrEmpty(metadataObject.AltName))
                {
                    // The alternate name is quoted with the same rule as InsertMetadataItem: bare
                    // if IsValidIdent accepts it, otherwise wrapped in QuoteBegin and QuoteEnd.
                    if (this.QueryBuilder.SQLContext.IsValidIdent(metadataObject.AltName))
                        arg = metadataObject.AltName;
                    else
                        arg = this.SyntaxProvider.QuoteBegin + metadataObject.AltName + this.SyntaxProvider.QuoteEnd;
                    customContextMenu.AddItem(ResourceStrings.GetString("", 58749), this.OnMenuItemClick, false, true, null, arg);
                    customContextMenu.AddItem(ResourceStrings.GetString("", 62755), this.OnMenuItemClick, false, true, null, metadataObject.GetNameSQL(metadataObject.SQLContext.SQLBuilderExpression));
                }
                else
                    customContextMenu.AddItem(ResourceStrings.GetString("", 59908), this.OnMenuItemClick, false, true, null, metadataObject.GetNameSQL(metadataObject.SQLContext.SQLBuilderExpression));
                customContextMenu.AddItem(ResourceStrings.GetString("", 62006), this.OnMenuItemClick, false, true, null, metadataObject.NameFull);
            }
            else if (nodeTag is MetadataField)
            {
                MetadataField metadataField = (MetadataField)nodeTag;
                if (this.UseAltNames && !String.IsNullOrEmpty(metadataField.AltName))
                {
                    String arg;
                    if (this.QueryBuilder.SQLContext.IsValidIdent(metadataField.AltName))
                        arg = metadataField.AltName;
                    else
                        arg = this.SyntaxProvider.QuoteBegin + metadataField.AltName + this.SyntaxProvider.QuoteEnd;
                    customContextMenu.AddItem(ResourceStrings.GetString("", 58749), this.OnMenuItemClick, false, true, null, arg);
                    customContextMenu.AddItem(ResourceStrings.GetString("", 62755), this.OnMenuItemClick, false, true, null, metadataField.NameQuoted);
                }
                else
                    customContextMenu.AddItem(ResourceStrings.GetString("", 59908), this.OnMenuItemClick, false, true, null, metadataField.NameQuoted);
            }
        }
        this.PrepareContextMenu(this, customContextMenu);
        customContextMenu.Show(this.view.ObjectsTree, e.Location);
    }

    /// <summary>
    /// Acts on the right button only; a selected function node adds one item that inserts its
    /// Template.
    /// </summary>
    private void OnFunctionTreeMouseUp(Object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Right)
            return;
        ICustomContextMenu customContextMenu = ControlFactory.GetCustomContextMenu();
        Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.FunctionsTree);
        Object nodeTag;
        if (selectedTreeNode != null && (nodeTag = this.view.GetNodeTag(selectedTreeNode)) is TextEditorControl.AdvancedKeywordInfo)
            customContextMenu.AddItem(ResourceStrings.GetString("", 62025), this.OnMenuItemClick, false, true, null, ((TextEditorControl.AdvancedKeywordInfo)nodeTag).Template);
        this.PrepareContextMenu(this, customContextMenu);
        customContextMenu.Show(this.view.FunctionsTree, e.Location);
    }

    /// <summary>
    /// Every item added in this class carries a String in its Tag, which this cast depends on.
    /// </summary>
    private void OnMenuItemClick(Object sender, EventArgs e)
    {
        this.InsertText((String)((ICustomMenuItem)sender).Tag);
    }

    /// <summary>
    /// A data source inserts its NameInQuery. A field is qualified by its parent source's
    /// NameInQuery and a separator string from resources, so a field node's parent must carry a
    /// DataSource tag. For any other tag sqlText stays empty, and InsertText still runs with it.
    /// </summary>
    private void OnQueryObjectTreeDoubleClick(Object sender, EventArgs e)
    {
        Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.QueryObjectsTree);
        if (selectedTreeNode == null)
            return;
        Object nodeTag = this.view.GetNodeTag(selectedTreeNode);
        String sqlText = "";
        if (nodeTag is DataSource)
            sqlText = ((DataSource)nodeTag).NameInQuery;
        else if (nodeTag is MetadataField)
        {
            MetadataField metadataField = (MetadataField)nodeTag;
            if (this.UseAltNames && !String.IsNullOrEmpty(metadataField.AltName))
            {
                if (this.QueryBuilder.SQLContext.IsValidIdent(metadataField.AltName))
                    sqlText = metadataField.AltName;
                else
                    sqlText = this.SyntaxProvider.QuoteBegin + metadataField.AltName + this.SyntaxProvider.QuoteEnd;
            }
            else
                sqlText = metadataField.NameQuoted;
            sqlText = (((DataSource)this.view.GetNodeTag(this.view.GetParentNode(selectedTreeNode))).NameInQuery + ResourceStrings.GetString("", 60889)) + sqlText;
        }
        this.InsertText(sqlText);
    }

    /// <summary>
    /// An aliased source offers both its alias and its underlying object name as it appears in the
    /// query. An unaliased source offers only its name. Fields follow the same alternate-name rule
    /// as in the object tree.
    /// </summary>
    private void OnQueryObjectTreeMouseUp(Object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Right)
            return;
        ICustomContextMenu customContextMenu = ControlFactory.GetCustomContextMenu();
        Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.QueryObjectsTree);
        Object nodeTag;
        if (selectedTreeNode != null && (nodeTag = this.view.GetNodeTag(selectedTreeNode)) != null)
        {
            if (nodeTag is DataSource)
            {
                DataSource dataSource = (DataSource)nodeTag;
                if (dataSource.AliasAST != null)
                {
                    customContextMenu.AddItem(ResourceStrings.GetString("", 60037), this.OnMenuItemClick, false, true, null, dataSource.NameInQuery);
                    customContextMenu.AddItem(ResourceStrings.GetString("", 59908), this.OnMenuItemClick, false, true, null, dataSource.GetObjectNameInQuery(dataSource.SQLContext.SQLBuilderExpression));
                }
                else
                    customContextMenu.AddItem(ResourceStrings.GetString("", 59908), this.OnMenuItemClick, false, true, null, dataSource.NameInQuery);
            }
            else if (nodeTag is MetadataField)
            {
                MetadataField metadataField = (MetadataField)nodeTag;
                if (this.UseAltNames && !String.IsNullOrEmpty(metadataField.AltName))
                {
                    String altNameSQL;
                    if (this.QueryBuilder.SQLContext.IsValidIdent(metadataField.AltName))
                        altNameSQL = metadataField.AltName;
                    else
                        altNameSQL = this.SyntaxProvider.QuoteBegin + metadataField.AltName + this.SyntaxProvider.QuoteEnd;
                    customContextMenu.AddItem(ResourceStrings.GetString("", 58749), this.OnMenuItemClick, false, true, null, altNameSQL);
                    customContextMenu.AddItem(ResourceStrings.GetString("", 62755), this.OnMenuItemClick, false, true, null, metadataField.NameQuoted);
                }
                else
                    customContextMenu.AddItem(ResourceStrings.GetString("", 59908), this.OnMenuItemClick, false, true, null, metadataField.NameQuoted);
            }
        }
        this.PrepareContextMenu(this, customContextMenu);
        customContextMenu.Show(this.view.QueryObjectsTree, e.Location);
    }

    /// <summary>
    /// A drag starts only while the left button is held and the view's ShouldBeginDrag accepts the
    /// position. The text is built like the inserted text, except that objects without an alternate
    /// name use NameQuoted rather than GetNameSQL. Empty text, such as for a placeholder node,
    /// starts no drag.
    /// </summary>
    private void OnObjectTreeMouseMove(Object sender, MouseEventArgs e)
    {
        Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.ObjectsTree);
        if (selectedTreeNode != null)
        {
            Object nodeTag = this.view.GetNodeTag(selectedTreeNode);
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && this.view.ShouldBeginDrag(e.X, e.Y))
            {
                String dragText = "";
                if (nodeTag is MetadataObject)
                {
                    MetadataObject metadataObject = (MetadataObject)nodeTag;
                    if (this.UseAltNames && !String.IsNullOrEmpty(metadataObject.AltName))
                    {
                        if (this.QueryBuilder.SQLContext.IsValidIdent(metadataObject.AltName))
                            dragText = metadataObject.AltName;
                        else
                            dragText = this.SyntaxProvider.QuoteBegin + metadataObject.AltName + this.SyntaxProvider.QuoteEnd;
                    }
                    else
                        dragText = metadataObject.NameQuoted;
                }
                else if (nodeTag is MetadataField)
                {
                    MetadataField metadataField = (MetadataField)nodeTag;
                    if (this.UseAltNames && !String.IsNullOrEmpty(metadataField.AltName))
                    {
                        if (this.QueryBuilder.SQLContext.IsValidIdent(metadataField.AltName))
                            dragText = metadataField.AltName;
                        else
                            dragText = this.SyntaxProvider.QuoteBegin + metadataField.AltName + this.SyntaxProvider.QuoteEnd;
                    }
                    else
                        dragText = metadataField.NameQuoted;
                }
                if (String.IsNullOrEmpty(dragText))
                    return;
                this.view.ObjectsTree.DoDragDrop(dragText, DragDropEffects.Copy);
            }
        }
    }

    /// <summary>
    /// The tag is cast to AdvancedKeywordInfo, which holds for every tagged node
    /// RebuildFunctionTree creates. An empty Template starts no drag.
    /// </summary>
    private void OnFunctionTreeMouseMove(Object sender, MouseEventArgs e)
    {
        Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.FunctionsTree);
        if (selectedTreeNode == null)
            return;
        Object nodeTag = this.view.GetNodeTag(selectedTreeNode);
        if (nodeTag == null || (e.Button & MouseButtons.Left) != MouseButtons.Left)
            return;
        if (!this.view.ShouldBeginDrag(e.X, e.Y))
            return;
        String dragText = ((TextEditorControl.AdvancedKeywordInfo)nodeTag).Template;
        if (String.IsNullOrEmpty(dragText))
            return;
        this.view.FunctionsTree.DoDragDrop(dragText, DragDropEffects.Copy);
    }

    /// <summary>
    /// The drag text matches what a double click would insert: the source's name, or a field
    /// qualified by its parent source and the separator string.
    /// </summary>
    private void OnQueryObjectTreeMouseMove(Object sender, MouseEventArgs e)
    {
        Object selectedTreeNode = this.view.GetSelectedTreeNode(this.view.QueryObjectsTree);
        if (selectedTreeNode != null)
        {
            Object nodeTag = this.view.GetNodeTag(selectedTreeNode);
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && this.view.ShouldBeginDrag(e.X, e.Y))
            {
                String dragText = "";
                if (nodeTag is DataSource)
                    dragText = ((DataSource)nodeTag).NameInQuery;
                else if (nodeTag is MetadataField)
                {
                    MetadataField metadataField = (MetadataField)nodeTag;

                    if (this.UseAltNames && !String.IsNullOrEmpty(metadataField.AltName))
                    {
                        if (this.QueryBuilder.SQLContext.IsValidIdent(metadataField.AltName))
                            dragText = metadataField.AltName;
                        else
                            dragText = this.SyntaxProvider.QuoteBegin + metadataField.AltName + this.SyntaxProvider.QuoteEnd;
                    }
                    else
                        dragText = metadataField.NameQuoted;
                    dragText = (((DataSource)this.view.GetNodeTag(this.view.GetParentNode(selectedTreeNode))).NameInQuery + ResourceStrings.GetString("", 60889)) + dragText;
                }
                if (String.IsNullOrEmpty(dragText))
                    return;
                this.view.QueryObjectsTree.DoDragDrop(dragText, DragDropEffects.Copy);
            }
        }
    }

    /// <summary>
    /// Stores the new splitter position so the next showing restores it, and repaints the editor
    /// core after its area has changed.
    /// </summary>
    private void OnSplitterMouseUp(Object sender, MouseEventArgs e) {
        this.SplitterPosition = this.view.SplitterPosition;
        this.textEditor.Core.Invalidate();
    }

    /// <summary>
    /// Rebuilds the function tree when function customization runs while the view is shown; a
    /// hidden view rebuilds the tree on its next showing.
    /// </summary>
    private void OnCustomizeFunctions(Dictionary<String, TextEditorControl.AdvancedKeywordInfo> items)
    {
        if (this.view.Visible)
            this.RebuildFunctionTree();
    }
}
