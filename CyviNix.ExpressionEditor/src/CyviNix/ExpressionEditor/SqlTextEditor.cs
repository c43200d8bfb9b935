/*
 * Adds SQL code completion to a text editor: a suggestion catalog, fed by a QueryBuilder's syntax
 * provider, metadata and SQL events, supplies the candidates shown in a popup list. On each edit
 * or completion hotkey, UpdateSuggestionWindow scans the current line up to the caret, works out
 * the token being typed and where the replacement should start, and FillSuggestionList filters the
 * catalog for that token. AcceptSuggestion then overwrites the text from replaceStart to the caret
 * with the chosen item. The scanner, replaceStart, listNavigated and useStatistics fields are
 * shared across these calls and reset when the popup hides. Coloring properties store their values
 * in Core and call OptionsChanged after each change.
 */
namespace CyviNix.ExpressionEditor
{
	using CyviNix.SyveVio;
	using CyviNix.ExpressionEditor.TextEditorControl;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	[ToolboxItem(true), ToolboxBitmap(typeof(SqlTextEditor))]
	public class SqlTextEditor : TextEditor
	{
		public SqlTextEditor()
		{
			// The popup is created before any handlers are attached, because several of those
			// handlers read suggestionPopup.Visible as soon as they run.
			this.suggestionPopup = new SuggestionPopup(this.TextArea);
			this.TextArea.MouseDown += this.TextArea_MouseDown;
			
			base.Core.ben += this.Core_Changed;
			this.View.bdh += this.View_MouseHandled;

			this.suggestionPopup.Accepted += this.SuggestionPopup_Accepted;
		}

		/// <summary>
		/// Detaches every handler attached in the constructor or by the QueryBuilder setter, each
		/// behind a null check, then detaches the catalog from the builder before the base class
		/// disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.TextArea != null)
					this.TextArea.MouseDown -= this.TextArea_MouseDown;
				if (this.View != null)
					this.View.bdh -= this.View_MouseHandled;
				if (this.queryBuilder != null)
				{
					if (this.queryBuilder.SQLContext != null)
						this.queryBuilder.SQLContext.SyntaxProviderChanged -= this.OnSyntaxProviderChanged;
					if (this.queryBuilder.MetadataContainer != null)
						this.queryBuilder.MetadataContainer.Updated -= this.OnMetadataUpdated;
					// The builder itself is not checked for disposal here, unlike in the
					// QueryBuilder setter.
					this.queryBuilder.SQLUpdated -= this.OnSqlUpdated;
					this.queryBuilder = null;
				}
				this.catalog.Builder = null;

				if (this.suggestionPopup != null)
				{
					this.suggestionPopup.Accepted -= this.SuggestionPopup_Accepted;
					Helpers.Free(ref this.suggestionPopup);
				}
				if (this.Core != null)
					this.Core.ben -= this.Core_Changed;
			}

			base.Dispose(disposing);
		}

		private readonly SqlSuggestionCatalog catalog = new SqlSuggestionCatalog();

		/// <summary>
		/// Adding a handler attaches the current builder to the catalog and refreshes it with only
		/// the first of the three source flags set, so the new handler's keywords appear at once.
		/// </summary>
		public event AddCustomKeywordsEventHandler CustomizeKeywords
		{
			add
			{
				this.catalog.Builder = this.QueryBuilder;
				this.catalog.CustomKeywordsAdding += value;
				this.catalog.RefreshSuggestions(true, false, false, this.UseAltNames);
			}
			remove { this.catalog.CustomKeywordsAdding -= value; }
		}

		/// <summary>
		/// Same pattern as CustomizeKeywords, but for custom functions.
		/// </summary>
		public event AddCustomFunctionsEventHandler CustomizeFunctions
		{
			add
			{
				this.catalog.Builder = this.QueryBuilder;
				this.catalog.CustomFunctionsAdding += value;
				this.catalog.RefreshSuggestions(true, false, false, this.UseAltNames);
			}
			remove { this.catalog.CustomFunctionsAdding -= value; }
		}

		/// <summary>
		/// Right-to-left layout is always reported as off, and assignments are ignored.
		/// </summary>
		public override RightToLeft RightToLeft
		{
			get { return RightToLeft.No; }
			set { }
		}

		internal SqlSuggestionCatalog Keywords
		{
			get { return this.catalog; }
		}

		private QueryBuilder queryBuilder = null;

		/// <summary>
		/// Changing the builder moves every event subscription to the new instance, rebuilds the
		/// scanner and syntax provider, and reloads the whole catalog and both keyword
		/// dictionaries.
		/// </summary>
		public QueryBuilder QueryBuilder
		{
			get
			{
				return this.queryBuilder;
			}

			set
			{
				// Assigning the same instance again does nothing, so a second assignment cannot
				// subscribe the handlers twice.
				if (this.queryBuilder == value)
					return;

				if (null != this.queryBuilder)
				{
					// The old builder is only unsubscribed while it is not disposing.
					if (!this.queryBuilder.IsDisposing)
					{
						this.queryBuilder.SQLContext.SyntaxProviderChanged -= this.OnSyntaxProviderChanged;
						this.queryBuilder.MetadataContainer.Updated -= this.OnMetadataUpdated;
						this.queryBuilder.SQLUpdated -= this.OnSqlUpdated;
					}
				}

				// The scanner is cleared first, so when the new value is null it stays null and
				// UpdateSuggestionWindow returns false without doing anything.
				this.scanner = null;
				this.queryBuilder = value;

				if (this.queryBuilder != null)
				{
					try
					{
						this.queryBuilder.GetType().GetProperty("");
					}
					catch (Exception)
					{
						this.queryBuilder = null;
						// The field is cleared before throwing, so the editor keeps no reference
						// to the rejected builder.
						throw new QueryBuilderException("Invalid value passed: QueryBuilder object was disposed");
					}

					this.queryBuilder.SQLContext.SyntaxProviderChanged += this.OnSyntaxProviderChanged;
					this.queryBuilder.MetadataContainer.Updated += this.OnMetadataUpdated;
					this.queryBuilder.SQLUpdated += this.OnSqlUpdated;
					if (!this.queryBuilder.IsDisposing && null != this.queryBuilder.SyntaxProvider)
					{
						// An auto-detecting provider is replaced by the provider it detected, so
						// highlighting follows the real dialect; the scanner, though, is still
						// created from the builder's own provider.
						AutoSyntaxProvider asql = this.queryBuilder.SyntaxProvider as AutoSyntaxProvider;
						if (asql != null)
							this.SyntaxProvider = asql.DetectedSyntaxProvider;
						else
							this.SyntaxProvider = this.queryBuilder.SyntaxProvider;

						this.scanner = this.queryBuilder.SyntaxProvider.CreateScanner();
					}
					else
					{
						this.scanner = null;
						this.SyntaxProvider = null;
					}
				}

				this.catalog.Builder = this.QueryBuilder;
				// All three source flags are set here, the same full reload that ReloadData and
				// OnSyntaxProviderChanged do.
				this.catalog.RefreshSuggestions(true, true, true, this.UseAltNames);

				// The editor's highlight dictionaries are refilled from the catalog after each
				// refresh, so coloring matches the suggestions.
				this.SetSimpleKeywordsDictionary(this.catalog.keywordNames);
				this.SetAdvancedKeywordsDictionary(this.catalog.advancedKeywords);

			}
		}

		private BaseSyntaxProvider syntaxProvider = null;

		public BaseSyntaxProvider SyntaxProvider
		{
			get { return this.syntaxProvider; }
			private set { this.syntaxProvider = value; }
		}

		private AutocompletedKeywordsCasing keywordsCasing = AutocompletedKeywordsCasing.Uppercase;

		[DefaultValue(AutocompletedKeywordsCasing.Uppercase), Category("Editor"), Browsable(true)]
		public AutocompletedKeywordsCasing KeywordsCasing
		{
			get { return this.keywordsCasing; }
			set { this.keywordsCasing = value; }
		}

		private bool useAltNames = true;

		[DefaultValue(true), Category("Editor"), Browsable(true), Description("If metadata objects has the alt name specified, use it in the suggesion list instead of the real object name.")]
		public bool UseAltNames
		{
			get { return this.useAltNames; }
			set { this.useAltNames = value; }
		}

		private bool disableCodeCompletion = false;

		[DefaultValue(false), Category("Editor"), Browsable(true)]
		public bool DisableCodeCompletion
		{
			get { return this.disableCodeCompletion; }
			set { this.disableCodeCompletion = value; }
		}

		[Category("Coloring"), Browsable(true), Description("Background color of selected text")]
		public Color SelectionBackColor
		{
			get
			{
				return this.Core.beh.bbv;
			}

			set
			{
				this.Core.beh.bbv = value;
				this.OptionsChanged();
			}
		}

		/// <summary>
		/// ShouldSerialize and Reset pairs follow the Windows Forms designer convention: a color is
		/// saved only when it differs from the default used here, and Reset puts that default back.
		/// </summary>
		private bool ShouldSerializeSelectionBackColor()
		{
			return this.SelectionBackColor != SystemColors.Highlight;
		}

		private void ResetSelectionBackColor()
		{
			this.SelectionBackColor = SystemColors.Highlight;
		}

		[Category("Coloring"), Browsable(true), Description("Selected text color")]
		public Color SelectionTextColor
		{
			get
			{
				return this.Core.beh.bbw;
			}

			set
			{
				this.Core.beh.bbw = value;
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

		[Category("Coloring"), Browsable(true), Description("Background color of inactive selected text")]
		public Color InactiveSelectionBackColor
		{
			get
			{
				return this.Core.beh.bbx;
			}

			set
			{
				this.Core.beh.bbx = value;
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

		[Category("Coloring"), Browsable(true), Description("Color of commentaries")]
		public Color CommentColor
		{
			get
			{
				return this.Core.beh.bby;
			}

			set
			{
				this.Core.beh.bby = value;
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

		[Category("Coloring"), Browsable(true), Description("Color of quoted string constants")]
		public Color StringColor
		{
			get
			{
				return this.Core.beh.bbz;
			}

			set
			{
				this.Core.beh.bbz = value;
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
					
		[Category("Coloring"), Browsable(true), Description("Color of numbers")]
		public Color NumberColor
		{
			get
			{
				return this.Core.beh.bca;
			}
			set
			{
				this.Core.beh.bca = value;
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

		[Category("Coloring"), Browsable(true), Description("Color of keywords")]
		public Color KeywordColor
		{
			get
			{
				return this.Core.beh.bcb;
			}
			set
			{
				this.Core.beh.bcb = value;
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

		[Category("Coloring"), Browsable(true), Description("Color of functions")]
		public Color FunctionColor
		{
			get
			{
				return this.Core.beh.bcc;
			}
			set
			{
				this.Core.beh.bcc = value;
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

		private bool listNavigated = false;
		private int showSuggestionAfterCharCount = 1;

		/// <summary>
		/// Compared against the length of the token before the caret; with the default of 1, a
		/// single typed letter is enough to open the list.
		/// </summary>
		[DefaultValue(1), Category("Editor"), Browsable(true), Description("Show suggestion list after count of character typed.")]
		public int ShowSuggestionAfterCharCount
		{
			get
			{
				return this.showSuggestionAfterCharCount;
			}
			set
			{
				this.showSuggestionAfterCharCount = value;
			}
		}

		[DefaultValue(SuggestionObjectType.All), Category("Editor"), Browsable(true), TypeConverter(typeof(FlagsEnumConverter)), Description("Defines entities contained in the suggestion list.")]
		public SuggestionObjectType SuggestionListContent
		{
			get
			{
				return this.catalog.suggestionTypes;
			}

			// The catalog is reloaded only when the set of object types really changes.
			set
			{
				if (this.catalog.suggestionTypes != value)
				{
					this.catalog.suggestionTypes = value;
					this.ReloadData();
				}
			}
		}

		[DefaultValue(false), Category("Editor"), Browsable(true), Description("Show database objects on the top of suggestion list before keywords and functions.")]
		public bool KeepMetadataObjectsOnTopOfSuggestionList
		{
			get
			{
				return this.catalog.reverseSort;
			}

			set
			{
				this.catalog.reverseSort = value;
			}
		}

		/// <summary>
		/// Repeats the provider and scanner selection from the QueryBuilder setter. When the
		/// builder is null, disposing or has no provider, it clears both so that completion stops.
		/// </summary>
		private void OnSyntaxProviderChanged(object sender, EventArgs e)
		{
			if (this.queryBuilder != null && !this.queryBuilder.IsDisposing && this.queryBuilder.SyntaxProvider != null)
			{
				AutoSyntaxProvider asql = this.queryBuilder.SyntaxProvider as AutoSyntaxProvider;
				if (asql != null)
					this.SyntaxProvider = asql.DetectedSyntaxProvider;
				else
					this.SyntaxProvider = this.queryBuilder.SyntaxProvider;

				this.scanner = this.queryBuilder.SyntaxProvider.CreateScanner();
			}
			else
			{
				this.scanner = null;
				this.SyntaxProvider = null;
			}

			this.catalog.Builder = this.QueryBuilder;
			this.catalog.RefreshSuggestions(true, true, true, this.UseAltNames);

			this.SetSimpleKeywordsDictionary(this.catalog.keywordNames);
			this.SetAdvancedKeywordsDictionary(this.catalog.advancedKeywords);
		}

		/// <summary>
		/// A metadata change refreshes the catalog with only the second source flag set.
		/// </summary>
		private void OnMetadataUpdated(object sender, EventArgs e)
		{
			this.catalog.Builder = this.QueryBuilder;
			this.catalog.RefreshSuggestions(false, true, false, this.UseAltNames);

			this.SetSimpleKeywordsDictionary(this.catalog.keywordNames);
			this.SetAdvancedKeywordsDictionary(this.catalog.advancedKeywords);
		}

		/// <summary>
		/// An SQL change refreshes the catalog with only the third source flag set.
		/// </summary>
		private void OnSqlUpdated(object sender, EventArgs e)
		{
			this.catalog.Builder = this.QueryBuilder;
			this.catalog.RefreshSuggestions(false, false, true, this.UseAltNames);

			this.SetSimpleKeywordsDictionary(this.catalog.keywordNames);
			this.SetAdvancedKeywordsDictionary(this.catalog.advancedKeywords);
		}

		/// <summary>
		/// Decides which keys the popup consumes before the editor handles them; setting handled
		/// stops the editor from also acting on the key.
		/// </summary>
		protected internal override void OnPreProcessKey(Keys keyData, ref bool handled)
		{
			bool processChar = false;

			// allow suggestion window to handle key presses
			if (keyData > Keys.Escape)
			{
				switch (keyData)
				{
					case Keys.PageDown:
					case Keys.PageUp:
					case Keys.Home:
					case Keys.End:
					case Keys.Up:
					case Keys.Down:
						// Navigation keys are only taken over while the popup is open;
						// listNavigated records that the user has moved through the list, which
						// allows later punctuation to accept the selected item.
						if (this.suggestionPopup.Visible)
						{
							this.listNavigated = true;
							this.suggestionPopup.SendNavigationKey(keyData);
							handled = true;
						}
						break;
					// Ctrl+Space forces the list open from the plain catalog; Ctrl+Alt+Space does
					// the same but switches on statistics-based filtering.
					case Keys.Space | Keys.Control:
						this.useStatistics = false;
						this.UpdateSuggestionWindow(true);
						handled = true;
						break;
					case Keys.Space | Keys.Control | Keys.Alt:
						this.useStatistics = true;
						this.UpdateSuggestionWindow(true);
						handled = true;
						break;
					default:
						processChar = true;
						break;
				}
			}
			else
			{
				switch (keyData)
				{
					case Keys.Escape:
						if (this.suggestionPopup.Visible)
						{
							this.HideSuggestionWindow();
							handled = true;
						}
						break;
					case Keys.Enter:
					case Keys.Tab:
						// Enter and Tab accept the selected item only while the popup is visible;
						// otherwise they reach the editor unchanged.
						if (this.suggestionPopup.Visible)
						{
							this.AcceptSuggestion();
							this.HideSuggestionWindow();
							handled = true;
						}
						break;
					default:
						processChar = true;
						break;
				}
			}

			// allow suggestion window to process last character
			if (processChar && this.suggestionPopup.Visible && this.listNavigated)
			{
				// Punctuation accepts the selection only after the user has navigated the list, so
				// typing a bare '(' or ' ' while the list is merely open does not insert an item.
				switch (KeyToChar((int)keyData, (int)keyData))
				{
					case '(':
						AcceptSuggestion();
						HideSuggestionWindow();
						// If the inserted item already ended in '(', the typed '(' is swallowed so
						// the text does not get two of them.
						if (GetCharAt(SelectionStart - 1) == '(')
							handled = true;
						break;
					case ' ':
					case ',':
						AcceptSuggestion();
						break;
					case '.':
						AcceptSuggestion();
						// After a '.', the list is rebuilt at once for the members of the item
						// just accepted.
						this.UpdateSuggestionWindow(false);
						break;
				}
			}
			base.OnPreProcessKey(keyData, ref handled);
		}

		/// <summary>
		/// Runs after the editor has applied the key, so the list is rebuilt from text that already
		/// contains the new character.
		/// </summary>
		protected internal override void OnPostProcessKey(Keys keyData)
		{
			// refresh suggestion window only after key was processed
			if (this.suggestionPopup.Visible && this.TextArea.beb)
			{
				if (this.TextArea.bea)
					this.HideSuggestionWindow();
				else
					this.UpdateSuggestionWindow(false);
			}
			base.OnPostProcessKey(keyData);
		}

		private void TextArea_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.suggestionPopup.Visible)
				this.HideSuggestionWindow();
		}

		/// <summary>
		/// Any text change updates the list, and the popup is hidden whenever the update would not
		/// show it.
		/// </summary>
		private void Core_Changed(object sender, SearchHit e)
		{
			if (!this.UpdateSuggestionWindow(false))
				this.HideSuggestionWindow();
		}

		private SuggestionPopup suggestionPopup;
		private bool useStatistics;
		private int replaceStart = -1;

		/// <summary>
		/// True when every character is an operator, bracket, comma, dot or whitespace; an empty
		/// sequence also counts as a separator because the loop never runs.
		/// </summary>
		private static bool IsSeparatorToken(IEnumerable<char> val)
		{
			foreach (char curVal in val)
			{
				if ("+-=/%*&|^<>!(),. \t".IndexOf(curVal) == -1)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Show/update/hide suggestion list window. 
		/// Return true if window is shown.
		/// </summary>
		private bool UpdateSuggestionWindow(bool forceShow)
		{
			bool show = forceShow;
			string lastToken = string.Empty;
			string[] prevWords = null;
            
			// Without a scanner (no builder or no syntax provider) or with completion turned off,
			// the popup is never shown.
			if (this.scanner == null)
				return false;
			if (DisableCodeCompletion)
				return false;

			this.replaceStart = -1;

			int iind;
			if (forceShow || this.TextArea.bdy || this.TextArea.beb)
			{
				iind = this.GetFirstCharIndexOfCurrentLine();
				// Only the current line up to the caret is scanned; Math.Min keeps the length
				// inside the text when the caret sits past its end.
				var scText = Text.Substring(iind, Math.Min(SelectionStart - iind, TextLength - iind));
                
				this.scanner.Init(scText);
				// skip the last (non separator) token (if any) after Init
				int len = scanner.Count - 2;

				if ((len>=0) && (!IsSeparatorToken(scanner[len].val)))
				{
					lastToken = GetLastToken(len, out prevWords);
					show = (lastToken.Length >= ShowSuggestionAfterCharCount);
					// Text ending in a dot keeps the list closed unless it was forced open, and
					// the typed word is not used as a filter.
					if (scText.EndsWith("."))
					{
						lastToken = "";
						show = false;
					} 
					else if (scText.EndsWith(" "))
					{
						// After a trailing space a new word begins: the filter becomes empty and
						// replacement starts at the caret column, so an accepted item is inserted
						// rather than replacing the previous word.
						if (prevWords == null || !(prevWords[prevWords.Length - 1].EndsWith(" ")))
						{
							lastToken = "";
							replaceStart = scText.Length;
							if (this.TextArea.bdz)
								show = false;
						}
					}
				}
			}

			if (show)
				show = FillSuggestionList(lastToken, prevWords, forceShow);

			if (show)
			{
				// The caret point is moved down one font line and adjusted by the view's scroll
				// offsets, so the popup opens just below the caret line.
				Point pos = this.PointToScreen(GetCharPos(this.SelectionStart));
				pos.Y += (int)Math.Ceiling(Font.GetHeight());
				pos.Y -= (this.View.bdd.Value * this.TextArea.bdm);
				pos.X -= this.View.bdc.Value;
				
				// check if it fits
				if (pos.X + SuggestionPopup.DefaultPopupSize > Screen.FromPoint(pos).Bounds.Right)
					pos.X = Screen.FromPoint(pos).Bounds.Right - SuggestionPopup.DefaultPopupSize;
				
				this.suggestionPopup.Location = pos;
				this.suggestionPopup.Owner = FindForm();
			}
			this.suggestionPopup.Visible = show;
			if (show)
				return true;
			// replaceStart is reset whenever the popup is hidden, so a later accept cannot reuse a
			// stale column.
			this.replaceStart = -1;
			return false;
		}

		/// <summary>
		/// Walks backwards from pos and alternates between identifiers and dots. For the tokens dbo
		/// . ord it returns "dbo.ord", fills words with dbo and ord, and sets i to the start of
		/// dbo. It stops at a separator token, or when two non-dot tokens meet; in that second case
		/// i is the start of the token after the stop. i stays -1 when nothing is collected.
		/// </summary>
		private string CollectQualifiedName(int pos, IList<string> words, out int i)
		{
			StringBuilder sb = new StringBuilder();
			i = -1;

			if (words != null)
				words.Clear();

			// bik is true when the next token to the left is expected to be a dot.
			bool bik = this.scanner[pos].val == ".";
			for (int len = pos; len >= 0; len--)
			{
				String str = this.scanner[len].val;
				if (IsSeparatorToken(str))
					break;

				if (bik && str != ".")
				{
					i = scanner[len + 1].pos.pos;
					break;
				}
				i = this.scanner[len].pos.pos;
				if (str != "." && words != null)
					words.Insert(0, str);
				sb.Insert(0, str);
				bik = !bik;
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns the word being typed and sets replaceStart to where it begins. A plain word
		/// (neither it nor the token before it is a dot) returns alone with no prevWords; otherwise
		/// the whole dotted chain is collected and its parts returned in prevWords.
		/// </summary>
		private string GetLastToken(int pos, out string[] prevWords)
		{
			String token = this.scanner[pos].val;

			if (IsSeparatorToken(token))
			{
				prevWords = null;
				return "";
			}
		
			// When pos is 0 the check on the previous token fails, so a single word at the start
			// of the line goes through CollectQualifiedName.
			if (this.scanner[pos].val != "." && (pos - 1) >= 0 && this.scanner[pos - 1].val != ".")
			{
				this.replaceStart = this.scanner[pos].pos.pos;
				prevWords = null;
				return token;
			}

			List<string> pWords = new List<string>();
			string result = this.CollectQualifiedName(pos, pWords, out this.replaceStart);
			prevWords = pWords.Count > 0 ? pWords.ToArray() : null;

			return result;
		}
		
		/// <summary>
		/// Fills the popup list for the typed text and returns whether it has items. The
		/// do/while(false) lets break skip to ResizeToFit; returns inside the try still run
		/// EndUpdate through finally.
		/// </summary>
		private bool FillSuggestionList(String item, string[] prevWords, bool isMetadataStrong)
		{
			do
			{
				if (isMetadataStrong)
				{
					using (new CursorKeeper(Cursors.WaitCursor))
					{
						//Make sure the current completion chain has been loaded
						this.catalog.LoadSuggestions(this.UseAltNames);
					}
				}

				this.suggestionPopup.suggestionList.BeginUpdate();
				try
				{


				if (this.useStatistics)
				{
					List<SuggestionItem> selectedItems = this.catalog.FilterStatisticsSuggestions(item.ToLower(), this.UseAltNames);

					// do not show the list if we have no list items or
					// the list contains only item that was changed
					if (selectedItems.Count == 0 || (selectedItems.Count == 1 && string.Compare(item, selectedItems[0].Text, StringComparison.OrdinalIgnoreCase) == 0))
						return false;

					this.suggestionPopup.suggestionList.DataSource = selectedItems;

					if (this.suggestionPopup.suggestionList.Items.Count > 0)
						this.suggestionPopup.suggestionList.SelectedIndex = 0;

					break;
				}
				else
				{
					if (!isMetadataStrong)
					{
						// When the list opens by typing rather than by hotkey, metadata
						// suggestions are refreshed first, but only if the popup was closed.
						if (!this.suggestionPopup.Visible)
							this.catalog.RefreshSuggestions(false, true, false, this.UseAltNames);
						
						this.catalog.RefreshAliasesIfPending();
					}
				}

				// scan down from current position according to the prefix
				List<SuggestionItem> list = this.catalog.FindSuggestions(item.ToLower());

				// With no prefix match for a dotted name, ever shorter leading parts of prevWords
				// are tried. For dbo, orders, cu it tries "dbo.orders.cu" first, then
				// "dbo.orders", and stops at the first catalog hit.
				if (list.Count == 0 && item.Length > 0 && prevWords != null)
				{
					SuggestionItem node = null;
					int ix = prevWords.Length;

					String[] prWords = new String[0];
					String pPrefix = string.Empty;

					while (ix > 0 && node == null)
					{
						prWords = new String[ix];
						Array.Copy(prevWords, prWords, ix);
						pPrefix = string.Join(".", prWords).ToLower();
						node = this.catalog.FindSuggestion(pPrefix);
						ix--;
					}

					if (node != null)
					{
						MetadataObjectSuggestion objectNode = (node as MetadataObjectSuggestion);
						if (objectNode != null && objectNode.Source != null)
						{
							// Column just after the matched prefix and its dot. With the line
							// starting at 100, caret at 111, item "orders.cu" (9) and pPrefix
							// "orders" (6): 111 - 9 + 6 + 1 - 100 = 9, the column of "c" in "x
							// orders.cu".
							this.replaceStart = this.SelectionStart - item.Length + pPrefix.Length + 1 - this.GetFirstCharIndexOfCurrentLine();
							MetadataObject mo = objectNode.Source;

							// Fields are loaded on demand unless the builder is offline.
							if (!mo.Items.Fields.IsLoaded() && !this.QueryBuilder.OfflineMode)
								mo.Items.Fields.Load();
							
							foreach (MetadataField field in mo.Items.Fields)
							{
								string fname, fnameSQL;
								// Alt names that are not valid identifiers are wrapped in the
								// provider's quote characters; real names take their SQL form from
								// the field itself.
								if (UseAltNames && !string.IsNullOrEmpty(field.AltName))
								{
									fname = field.AltName;
									if (this.queryBuilder.SQLContext.IsValidIdent(fname))
										fnameSQL = fname;
									else
										fnameSQL = this.SyntaxProvider.QuoteBegin + fname + this.SyntaxProvider.QuoteEnd;
								}
								else
								{
									fname = field.Name;
									fnameSQL = field.GetNameSQL(field.SQLContext.SQLBuilderExpression);
								}
								// When the match came from a shorter prefix than the full chain,
								// the last typed part filters the fields by its start, ignoring
								// case.
								if (prWords.Length >= prevWords.Length || fnameSQL.StartsWith(prevWords[prevWords.Length - 1], StringComparison.CurrentCultureIgnoreCase))
									list.Add(new FieldSuggestion(fname.ToLower(), fname, fnameSQL, field));
							}
							
							list.Sort(new SuggestionComparer());

							if ((list.Count == 1) && item.StartsWith(pPrefix + "." + list[0].Text, StringComparison.CurrentCultureIgnoreCase))
								return false;
						}
						else
						{
							NamespaceSuggestion namespaceNode = (node as NamespaceSuggestion);
							if (namespaceNode != null && namespaceNode.Namespace != null)
							{
								MetadataItem namespaceItem = namespaceNode.Namespace;
								// An empty namespace is filled with views, procedures, tables and
								// table functions (online only), then the catalog is refreshed and
								// searched again.
								if ((namespaceItem.Items).Count == 0 && !this.QueryBuilder.OfflineMode)
								{
									namespaceItem.Items.Load(MetadataType.View | MetadataType.Procedure | MetadataType.Table | MetadataType.TableFunction, false);
									this.catalog.RefreshSuggestions(false, true, false, this.UseAltNames);
									list = this.catalog.FindSuggestions(item.ToLower());
								}
							}
						}
					}
					else if (item.EndsWith(".") && prevWords.Length == 1)
					{
						String colname = prevWords[0];
						colname = colname.Replace("[]", "\\[");
						colname = colname.Replace("]\"", "\\]");
						Regex regex = new Regex(@"\b" + colname + @"\."+@"((\[(((.+?)\])+))|([a-zA-Z_]\w*))",  RegexOptions.IgnoreCase);
						for (Match match = regex.Match(this.Text); match.Success; match = match.NextMatch())
						{
							int mi = this.Core.aoi(match.Index).bcq;
							int ind = this.Core.bej[mi].bci;
							string subStr = this.Text.Substring(ind, match.Index - ind);
							// The scanner is reinitialised on the text before the match, so the
							// token list read earlier in UpdateSuggestionWindow no longer applies.
							this.scanner.Init(subStr);
							int reverseLen = this.scanner.Count - 2;
							if (reverseLen >= 0)
							{
								int tokenStart;
								SQLQualifiedName qualName = null;
								string lastToken = CollectQualifiedName(reverseLen, null, out tokenStart);
								if (tokenStart >= 0)
								{
									try
									{
										qualName = this.QueryBuilder.SQLContext.ParseQualifiedName(lastToken);
										if (qualName != null)
										{
											node = this.catalog.FindSuggestion(lastToken.ToLower());
											if (node != null && node is MetadataObjectSuggestion)
											{
												MetadataObjectSuggestion objectSuggestion = node as MetadataObjectSuggestion;
												// A match found through an object that is not itself
												// an alias is recorded as a flagged alias
												// suggestion, and that object's fields are listed.
												if (!(objectSuggestion is FlaggedObjectSuggestion) && objectSuggestion.Source != null)
												{
													string cname = prevWords[0];
													MetadataObject tbl = objectSuggestion.Source;
													this.replaceStart = this.SelectionStart - this.GetFirstCharIndexOfCurrentLine();
													var aliasSuggestion = new FlaggedObjectSuggestion(cname.ToLower(), cname, cname, tbl);
													aliasSuggestion.Flagged = true;
													this.catalog.AliasSuggestions.Add(aliasSuggestion);
													this.catalog.AliasSuggestions.Sort(new SuggestionComparer());

													if (!tbl.Items.Fields.IsLoaded())
														tbl.Items.Fields.Load();
													foreach (MetadataField field in tbl.Items.Fields)
													{
														string fname, fnameSQL;
														if (UseAltNames && !string.IsNullOrEmpty(field.AltName))
														{
															fname = field.AltName;
															if (this.queryBuilder.SQLContext.IsValidIdent(fname))
																fnameSQL = fname;
															else
																fnameSQL = this.SyntaxProvider.QuoteBegin + fname + this.SyntaxProvider.QuoteEnd;
														}
														else
														{
															fname = field.Name;
															fnameSQL = field.GetNameSQL(field.SQLContext.SQLBuilderExpression);
														}
														list.Add(new FieldSuggestion(fname.ToLower(), fname, fnameSQL, field));
													}
													list.Sort(new SuggestionComparer());
													if (list.Count == 1 && item.StartsWith(pPrefix + "." + list[0].Text, StringComparison.CurrentCultureIgnoreCase))
														return false;
													else
														break;
												}
											}
										}
									}
									catch { /*ignore ParseQualifiedName and unexpected errors so far */  }
									finally
									{
										if (qualName != null)
											qualName.Dispose();
									}
								}
							}
						}
					}

				}

				// Same rule as the statistics branch: a list holding only the typed text is not
				// shown.
				if (list.Count == 1 && string.Compare(item, list[0].Text, StringComparison.OrdinalIgnoreCase) == 0)
					return false;

				this.suggestionPopup.suggestionList.DataSource = list;

				if (this.suggestionPopup.suggestionList.Items.Count > 0)
					this.suggestionPopup.suggestionList.SelectedIndex = 0;
				}
				finally
				{
					this.suggestionPopup.suggestionList.EndUpdate();
				}
			} while (false);

			this.suggestionPopup.ResizeToFit();

			// show window only if we have items
			return (this.suggestionPopup.suggestionList.Items.Count > 0);
		}

		/// <summary>
		/// A "|" in the text marks where the caret should land; it is removed, and the caret is
		/// placed at that offset from the start of the insertion.
		/// </summary>
		public void ReplaceSelection(string suggestion)
		{
			if (this.Visible)
			{
				int cpos = suggestion.IndexOf("|");
				if (cpos != -1)
					suggestion = suggestion.Replace("|", "");

				int pos = this.SelectionStart;
				this.SelectedText = suggestion;

				if (cpos != -1)
					this.SelectionStart = pos + cpos;
			}
			this.replaceStart = -1;
		}

		/// <summary>
		/// Inserts the selected item in place of the typed word; listNavigated and replaceStart are
		/// always reset, even when nothing is selected.
		/// </summary>
		private void AcceptSuggestion()
		{
			this.listNavigated = false;

			if (this.Visible && this.suggestionPopup.suggestionList.SelectedIndex != -1)
			{
				SuggestionItem qn = (SuggestionItem)suggestionPopup.suggestionList.SelectedItem;
            
				string suggestion = qn.Tooltip;

				int cpos = suggestion.IndexOf("|");
				if (cpos != -1)
					suggestion = suggestion.Replace("|", "");

				// Casing applies only to keywords and functions; object, field and namespace names
				// are inserted as the catalog stores them.
				if (!(qn is MetadataObjectSuggestion || qn is FieldSuggestion || qn is NamespaceSuggestion))
				{
					switch (KeywordsCasing)
					{
						case AutocompletedKeywordsCasing.Lowercase:
							suggestion = suggestion.ToLower();
							break;
						// Capitalized lowercases the text and then uppercases the first letter of
						// each space-separated word, so "order by" becomes "Order By"; a single
						// character is simply uppercased.
						case AutocompletedKeywordsCasing.Capitalized:
							if (suggestion.Length > 1)
							{
								suggestion = suggestion.ToLower();
								string[] words = suggestion.Split(' ');
								if (words.Length == 1)
									suggestion = char.ToUpper(suggestion[0]) + suggestion.Substring(1);
								else                   
								{
									for (int i = 0; i < words.Length; i++)
									{
										if (words[i].Length > 0)
											words[i] = char.ToUpper(words[i][0]) + words[i].Substring(1);
									}
									suggestion = String.Join(" ", words);
								}
							}
							else
								suggestion = suggestion.ToUpper();
							break;
						default:
							suggestion = suggestion.ToUpper();
							break;
					}
				}

				// Selects from the replacement column to the caret so the inserted text overwrites
				// it. With line start 100, replaceStart 7 and caret 110, characters 107 to 109 are
				// replaced.
				if (this.replaceStart != -1)
				{
					int st = GetFirstCharIndexOfCurrentLine();
					int ss = this.SelectionStart;
					this.SetSelection(st + this.replaceStart, ss - st - this.replaceStart);
				}

				// add suggestion to the end of the current string
				int pos = this.SelectionStart;
				this.SelectedText = suggestion;

				// For an item such as "COUNT(|)", "COUNT()" is inserted and the caret is put
				// between the parentheses at pos + 6.
				if (cpos != -1)
					this.SelectionStart = pos + cpos;
			}
			this.replaceStart = -1;
		}

		private void SuggestionPopup_Accepted(object sender, EventArgs e)
		{
			AcceptSuggestion();
			HideSuggestionWindow();
		}

		/// <summary>
		/// Converts a virtual key into the character the current keyboard state produces, returning
		/// '\0' unless ToAscii yields exactly one character.
		/// </summary>
		private static char KeyToChar(int key, int scanCode)
		{
			var keyState = new byte[256];
			var chars = new byte[2];
			return KeyToChar(key, scanCode, keyState, chars);
		}
		private static char KeyToChar(int key, int scanCode, byte [] keyState, byte [] chars)
		{
			GetKeyboardState(keyState);
			if (ToAscii(key, scanCode, keyState, chars, 0) == 1)
				return (char)chars[0];
			return '\0';
		}

		[DllImport("User32.dll")]
		private static extern int ToAscii(int uVirtKey, int uScanCode, byte[] lpKeyState, byte[] lpChar, int uFlags);

		[DllImport("User32.dll")]
		private static extern int GetKeyboardState(byte[] pbKeyState);

		// do not hide suggestion box when scrollbar is clicked
		// cancel parent function otherwise
		private void View_MouseHandled(MouseEventArgs e, ref bool cancel)
		{
			// While the popup is open, mouse events from the view are forwarded to the list as
			// wheel input and cancelled for the editor.
			if (this.suggestionPopup.Visible)
			{
				this.suggestionPopup.ForwardMouseWheel(e);
				cancel = true;
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (!this.Visible)
				this.HideSuggestionWindow();
			base.OnVisibleChanged(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			this.HideSuggestionWindow();
			base.OnLostFocus(e);
		}

		/// <summary>
		/// Also clears useStatistics, so statistics filtering lasts only until the popup closes.
		/// </summary>
		public void HideSuggestionWindow()
		{
			this.useStatistics = false;
			// Guards against being called during or after Dispose, which hands the popup to
			// Helpers.Free.
			if (this.suggestionPopup != null && !this.suggestionPopup.IsDisposed)
				this.suggestionPopup.Hide();
		}

		private BaseScanner scanner = null;

		protected internal override string GetLocalizedString(string id, string defaultText)
		{
			return Helpers.Localizer.GetString(id, defaultText);
		}

		protected internal override void LocalizeForm(Form form)
		{
			Helpers.Localizer.LocalizeForm(form);
		}

		/// <summary>
		/// Full reload of the catalog with all three source flags set, followed by refilling both
		/// highlight dictionaries.
		/// </summary>
		public void ReloadData()
		{
			this.catalog.Builder = this.QueryBuilder;
			this.catalog.RefreshSuggestions(true, true, true, this.UseAltNames);

			this.SetSimpleKeywordsDictionary(this.catalog.keywordNames);
			this.SetAdvancedKeywordsDictionary(this.catalog.advancedKeywords);
		}
	}
}
