/*
 * A designer-droppable component that configures and opens a SQL expression editor dialog. It
 * forwards almost every property, event and call to a private ExpressionEditorHost, which is built
 * in the constructor and holds the real state. Callers usually set QueryBuilder, Expression and
 * the appearance options first, then call Show, which reports whether the dialog ended with OK.
 * Each colour property is paired with ShouldSerialize and Reset methods, so the designer writes
 * only values that differ from the defaults. Dispose marks the component as disposing and then
 * releases the host.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.ExpressionEditor
{
	/// <summary>
	/// ToolboxItem(true) lists the component in the designer toolbox, and ToolboxBitmap takes the
	/// icon from the ExpressionEditorForm type.
	/// </summary>
	[ToolboxItem(true), ToolboxBitmap(typeof(ExpressionEditorForm))]
	public class ExpressionEditor : Component, IExpressionEditor
	{
		/// <summary>
		/// Only ResetTextEditorFont uses this font, and the constructor never applies it, so until
		/// a reset the editor font is whatever the host starts with.
		/// </summary>
		private readonly Font defaultFont = new Font("Courier New", 9);
		/// <summary>
		/// Created once in the constructor and never replaced, so every forwarding member below can
		/// use it without a null check.
		/// </summary>
		private readonly ExpressionEditorHost host;
		/// <summary>
		/// Set at the start of Dispose, before the host is released, and exposed read-only through
		/// IsDisposing.
		/// </summary>
		private bool disposing;

		public ExpressionEditor()
		{
			// The host gets a reference back to this component and must exist before any property
			// is assigned, since every setter writes straight into it.
			this.host = new ExpressionEditorHost(this);
		}

		/// <summary>
		/// Designer-generated code uses this overload. Chaining to the parameterless constructor
		/// creates the host before the component joins the container, and the container's own
		/// disposal then disposes this component and, through it, the host.
		/// </summary>
		public ExpressionEditor(IContainer container)
			: this()
		{
			container.Add(this);
		}

		[Category("Editor"),
		 Browsable(true)]
		public string Expression
		{
			get { return host.Sql; }
			set { host.Sql = value; }
		}

		[Browsable(false)]
		public AstNode ExpressionAST
		{
			// Write-only: the tree goes to the host's SqlFromAst and can't be read back here, so
			// text is read through Expression.
			set { host.SqlFromAst = value; }
		}

		[Browsable(false)]
		public UnionSubQuery ActiveUnionSubQuery
		{
			get { return host.UnionQuery; }
			set { host.UnionQuery = value; }
		}

		[Category("Editor"),
		 Browsable(true)]
		public Font TextEditorFont
		{
			get { return host.EditorFont; }
			set { host.EditorFont = value; }
		}

		/// <summary>
		/// The designer finds this method through the Reset&lt;Property&gt; naming convention; it
		/// assigns the Courier New 9 font held in defaultFont.
		/// </summary>
		public void ResetTextEditorFont()
		{
			host.EditorFont = this.defaultFont;
		}

		/// <summary>
		/// DefaultValue attributes only tell the designer which value to skip when serializing and
		/// which value a reset restores; they never set the host's starting value. If the host's
		/// own default differed, a value equal to the attribute would not be saved and the host's
		/// value would apply at runtime.
		/// </summary>
		[DefaultValue(true),
		 Browsable(true)]
		public bool LeftPaneVisible
		{
			get { return host.LeftPaneVisible; }
			set { host.LeftPaneVisible = value; }
		}

		[Browsable(true)]
		public QueryBuilder QueryBuilder
		{
			get { return host.QueryBuilder; }
			set { host.QueryBuilder = value; }
		}

		[DefaultValue(200),
		 Browsable(true)]
		public int SplitterPosition
		{
			get { return host.SplitterPosition; }
			set { host.SplitterPosition = value; }
		}

		[Description("Show/hide the settings button"),
		 DefaultValue(true),
		 Browsable(true)]
		public bool ShowSettingsButton
		{
			get { return host.ShowSettingsButton; }
			set { host.ShowSettingsButton = value; }
		}

		[Category("Editor"),
		 DefaultValue(true),
		 Browsable(true),
		 Description("When and you press ENTER, the new line of text is automatically indented to the same tab stop as the line preceding it. ")]
		public bool AutoIndent
		{
			get { return host.AutoIndent; }
			set { host.AutoIndent = value; }
		}

		[Category("Editor"),
		 Description("Always show scroll bars."),
		 Browsable(true),
		 DefaultValue(false)]
		public bool ScrollBarsAlwaysVisible
		{
			get { return host.ScrollBarsAlwaysVisible; }
			set { host.ScrollBarsAlwaysVisible = value; }
		}

		[DefaultValue(4),
		 Category("Editor"),
		 Browsable(true)]
		public int TabSize
		{
			get { return host.TabSize; }
			set { host.TabSize = value; }
		}

		[Description("Highlight matching parentheses with color or outline."),
		 DefaultValue(ParenthesesHighlighting.HighlightWithColor),
		 Browsable(true),
		 Category("Editor")]
		public ParenthesesHighlighting HighlightMatchingParentheses
		{
			get { return host.HighlightParentheses; }
			set { host.HighlightParentheses = value; }
		}

		[Browsable(true),
		 Category("Editor"),
		 DefaultValue(true),
		 Description("Auto-insert closing parentheses and quotes.")]
		public bool AutoInsertPairs
		{
			get { return host.AutoInsertPairs; }
			set { host.AutoInsertPairs = value; }
		}

		[Browsable(true),
		 DefaultValue(true)]
		public bool CloseOnEscape
		{
			get { return host.CloseOnEscape; }
			set { host.CloseOnEscape = value; }
		}

		[Category("Editor"),
		 Description("Case of auto-completed SQL keywords."),
		 Browsable(true),
		 DefaultValue((AutocompletedKeywordsCasing.Uppercase))]
		public AutocompletedKeywordsCasing AutocompletedKeywordsCasing
		{
			get { return host.KeywordsCasing; }
			set { host.KeywordsCasing = value; }
		}

		[DefaultValue(true),
		 Description("If metadata objects has the alt name specified, use it in the suggesion list instead of the real object name."),
		 Browsable(true),
		 Category("Editor")]
		public bool UseAltNames
		{
			get { return host.UseAltNames; }
			set { host.UseAltNames = value; }
		}

		[Browsable(false)]
		public bool IsDisposing
		{
			// Reports the flag only: false until Dispose begins, true from then on, even while the
			// host is still being released.
			get { return disposing; }
		}

		/// <summary>
		/// The placement and size members carry no attributes, so they appear in the property grid
		/// with no designer default and go straight to the host.
		/// </summary>
		public FormStartPosition StartPosition
		{
			get { return host.StartPosition; }
			set { host.StartPosition = value; }
		}

		public int Left
		{
			get { return host.Left; }
			set { host.Left = value; }
		}

		public int Top
		{
			get { return host.Top; }
			set { host.Top = value; }
		}

		public int Width
		{
			get { return host.Width; }
			set { host.Width = value; }
		}

		public int Height
		{
			get { return host.Height; }
			set { host.Height = value; }
		}

		[Category("Editor"),
		 DefaultValue(false),
		 Browsable(true),
		 Description("Disables code completion in editor.")]
		public bool DisableCodeCompletion
		{
			get { return host.DisableCodeCompletion; }
			set { host.DisableCodeCompletion = value; }
		}

		[Description("Enables word wrapping in editor."),
		 Browsable(true),
		 Category("Editor"),
		 DefaultValue(false)]
		public bool WordWrap
		{
			get { return host.WordWrap; }
			set { host.WordWrap = value; }
		}

		#region Color schema

		[Category("Editor Colors"),
		 Browsable(true)]
		public Color BackColor
		{
			get { return host.BackColor; }
			set { host.BackColor = value; }
		}

		/// <summary>
		/// The designer finds this private method by reflection. A BackColor equal to
		/// SystemColors.Window is not written into designer code and keeps following the system
		/// colour; any other value, including a plain colour that matches the current window
		/// colour, is saved.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return BackColor != SystemColors.Window;
		}

		/// <summary>
		/// Unlike the other colour resets, this one is public, but it does the same kind of
		/// assignment.
		/// </summary>
		public void ResetBackColor()
		{
			BackColor = SystemColors.Window;
		}

		[Description("Normal text color"),
		 Category("Editor Colors"),
		 Browsable(true)]
		public Color TextColor
		{
			get { return host.TextColor; }
			set { host.TextColor = value; }
		}

		private bool ShouldSerializeTextColor()
		{
			return TextColor != SystemColors.WindowText;
		}

		private void ResetTextColor()
		{
			TextColor = SystemColors.WindowText;
		}

		[Description("Background color of selected text"),
		 Browsable(true),
		 Category("Editor Colors")]
		public Color SelectionBackColor
		{
			get { return host.SelectionBackColor; }
			set { host.SelectionBackColor = value; }
		}

		private bool ShouldSerializeSelectionBackColor()
		{
			return SelectionBackColor != SystemColors.Highlight;
		}

		private void ResetSelectionBackColor()
		{
			SelectionBackColor = SystemColors.Highlight;
		}

		[Description("Selected text color"),
		 Category("Editor Colors"),
		 Browsable(true)]
		public Color SelectionTextColor
		{
			get { return host.SelectionTextColor; }
			set { host.SelectionTextColor = value; }
		}

		private bool ShouldSerializeSelectionTextColor()
		{
			return SelectionTextColor != SystemColors.HighlightText;
		}

		private void ResetSelectionTextColor()
		{
			SelectionTextColor = SystemColors.HighlightText;
		}

		[Description("Background color of inactive selected text"),
		 Browsable(true),
		 Category("Editor Colors")]
		public Color InactiveSelectionBackColor
		{
			get { return host.InactiveSelectionBackColor; }
			set { host.InactiveSelectionBackColor = value; }
		}

		private bool ShouldSerializeInactiveSelectionBackColor()
		{
			return InactiveSelectionBackColor != SystemColors.InactiveCaption;
		}

		private void ResetInactiveSelectionBackColor()
		{
			InactiveSelectionBackColor = SystemColors.InactiveCaption;
		}

		[Description("Color of commentaries"),
		 Browsable(true),
		 Category("Editor Colors")]
		public Color CommentColor
		{
			get { return host.CommentColor; }
			set { host.CommentColor = value; }
		}

		private bool ShouldSerializeCommentColor()
		{
			// Color equality in System.Drawing also compares the colour's name and known-colour
			// state. Color.FromArgb(0, 128, 0) therefore counts as different from Color.Green and
			// is serialized, even though its ARGB value is the same.
			return CommentColor != Color.Green;
		}

		private void ResetCommentColor()
		{
			CommentColor = Color.Green;
		}

		[Description("Color of quoted string constants"),
		 Browsable(true),
		 Category("Editor Colors")]
		public Color StringColor
		{
			get { return host.StringColor; }
			set { host.StringColor = value; }
		}

		private bool ShouldSerializeStringColor()
		{
			return StringColor != Color.DarkRed;
		}

		private void ResetStringColor()
		{
			StringColor = Color.DarkRed;
		}

		[Description("Color of numbers"),
		 Browsable(true),
		 Category("Editor Colors")]
		public Color NumberColor
		{
			get { return host.NumberColor; }
			set { host.NumberColor = value; }
		}

		private bool ShouldSerializeNumberColor()
		{
			return NumberColor != Color.DarkCyan;
		}

		private void ResetNumberColor()
		{
			NumberColor = Color.DarkCyan;
		}

		[Description("Color of keywords"),
		 Browsable(true),
		 Category("Editor Colors")]
		public Color KeywordColor
		{
			get { return host.KeywordColor; }
			set { host.KeywordColor = value; }
		}

		private bool ShouldSerializeKeywordColor()
		{
			return KeywordColor != Color.Blue;
		}

		private void ResetKeywordColor()
		{
			KeywordColor = Color.Blue;
		}

		[Description("Color of functions"),
		 Browsable(true),
		 Category("Editor Colors")]
		public Color FunctionColor
		{
			get { return host.FunctionColor; }
			set { host.FunctionColor = value; }
		}

		private bool ShouldSerializeFunctionColor()
		{
			return FunctionColor != Color.Purple;
		}

		private void ResetFunctionColor()
		{
			FunctionColor = Color.Purple;
		}

		#endregion

		/// <summary>
		/// The add and remove accessors store handlers on the host's event. This component keeps no
		/// delegate and raises nothing itself, so a handler fires only when the host raises the
		/// event.
		/// </summary>
		public event AddCustomKeywordsEventHandler CustomizeKeywords
		{
			add { host.CustomizeKeywords += value; }
			remove { host.CustomizeKeywords -= value; }
		}

		public event AddCustomFunctionsEventHandler CustomizeFunctions
		{
			add { host.CustomizeFunctions += value; }
			remove { host.CustomizeFunctions -= value; }
		}

		public event TextEditorControl.ValidateContextMenuEventHandler ValidateContextMenu
		{
			add { host.ValidateContextMenu += value; }
			remove { host.ValidateContextMenu -= value; }
		}

		[Description("Load object fields on demand when searching through database objects."),
		 DefaultValue(true),
		 Browsable(true)]
		public bool LoadFieldsOnSearching
		{
			// The public name LoadFieldsOnSearching maps to the host's LoadMetadataOnExpand; only
			// the names differ, and the value passes through unchanged.
			get { return host.LoadMetadataOnExpand; }
			set { host.LoadMetadataOnExpand = value; }
		}

		[Description("Defines query text formatting component and formatting rules."),
		 Browsable(true),
		 DefaultValue(null)]
		public BaseSQLBuilder SQLBuilder
		{
			get { return host.SqlBuilder; }
			set { host.SqlBuilder = value; }
		}

		[Description("Show suggestion list after count of character typed."),
		 Browsable(true),
		 Category("Editor"),
		 DefaultValue(1)]
		public int ShowSuggestionAfterCharCount
		{
			get { return host.ShowSuggestionAfterCharCount; }
			set { host.ShowSuggestionAfterCharCount = value; }
		}

		[Description("Defines entities contained in the editor's suggestion list."),
		 Browsable(true),
		 Category("Editor"),
		 DefaultValue(SuggestionObjectType.All),
		 TypeConverter(typeof(FlagsEnumConverter))]
		public SuggestionObjectType SuggestionListContent
		{
			get { return host.SuggestionContent; }
			set { host.SuggestionContent = value; }
		}

		[Description("Show database objects on the top of suggestion list before keywords and functions."),
		 Browsable(true),
		 Category("Editor"),
		 DefaultValue(false)]
		public bool KeepMetadataObjectsOnTopOfSuggestionList
		{
			get { return host.KeepMetadataObjectsOnTop; }
			set { host.KeepMetadataObjectsOnTop = value; }
		}

		/// <summary>
		/// The flag is set before the disposing check, so it becomes true on every call to
		/// Dispose(bool). The host is released only on an explicit dispose (disposing true). The
		/// base call comes last, so the component leaves its container and raises Disposed only
		/// after the host has been released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			this.disposing = true;
			if (disposing)
			{
				host.Dispose();
			}
			base.Dispose(disposing);
		}

		public bool Show()
		{
			// Returns true only when the host's dialog returns DialogResult.OK; any other result,
			// such as Cancel, gives false.
			return host.ShowEditorDialog() == DialogResult.OK;
		}
	}
}
