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
            catalog.Builder = null;

            if (suggestionPopup != null)
            {
                suggestionPopup.Accepted -= new EventHandler(this.OnSuggestionAccepted);
                suggestionPopup.Dispose();
                suggestionPopup = null;
            }
            #endregion

            if (Document != null)
                Document.Edited -= new ItemEventHandler(OnDocumentChanged);

            base.Dispose(disposing);
        }

        /// <summary>
        /// Occurs when suggestion list requires filling with keywords.
        /// </summary>
        public event AddCustomKeywordsEventHandler CustomizeKeywords
        {
            add
            {
                this.catalog.Builder = this.QueryBuilder;
                this.catalog.AddCustomKeywords += value;
                this.catalog.Refresh(true, false, false, UseAltNames);
            }
            remove
            {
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
            get
            {
                return RightToLeft.No;
            }
            set
            {
            }
        }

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
                if (queryBuilder != value)
                {
                    if (queryBuilder != null && !queryBuilder.IsDisposing)
                    {
                        queryBuilder.SQLContext.SyntaxProviderChanged -= new System.EventHandler(OnSyntaxProviderChanged);
                        ((BatchUpdatableBase)queryBuilder.MetadataContainer).Updated -= new System.EventHandler(OnMetadataUpdated);
                        queryBuilder.SQLUpdated -= new EventHandler(OnSqlUpdated);
                    }

                    this.scanner = null;
                    this.queryBuilder = value;
                    if (queryBuilder != null)
                    {
                        try
                        {
                            queryBuilder.GetType().GetProperty("SQL"); // avoid ComException when data access component from non-loaded assembly is dropped to form in designer
                        }
                        catch
                        {
                            this.queryBuilder = null;
                            throw new QueryBuilderException("Please set the QueryBuilder property!");
                        }

                        queryBuilder.SQLContext.SyntaxProviderChanged += new System.EventHandler(OnSyntaxProviderChanged);
                        ((BatchUpdatableBase)queryBuilder.MetadataContainer).Updated += new System.EventHandler(OnMetadataUpdated);
                        queryBuilder.SQLUpdated += new EventHandler(OnSqlUpdated);

                        if (!queryBuilder.IsDisposing)
                        {
                            if (queryBuilder.SyntaxProvider != null)
                                scanner = queryBuilder.SyntaxProvider.CreateScanner();
                        }
                    }

                    catalog.Builder = QueryBuilder;
                    catalog.Refresh(true, true, true, UseAltNames);
                    this.SetSimpleKeywordsDictionary(this.catalog.KeywordNames);
                    this.SetAdvancedKeywordsDictionary(this.catalog.AdvancedKeywords);
                }
            }
        }

        private readonly SuggestionCatalog catalog = new SuggestionCatalog();
        private AutocompletedKeywordsCasing keywordsCasing = AutocompletedKeywordsCasing.Uppercase;
        private bool disableCodeCompletion;
        private bool useAltNames = true;
        private bool useStatistics;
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
            set
            {
                this.catalog.MetadataFirst = value;
            }
        }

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

        private void OnMetadataUpdated(object sender, System.EventArgs args)
        {
            this.catalog.Builder = QueryBuilder;
            this.catalog.Refresh(false, true, false, UseAltNames);
            this.SetSimpleKeywordsDictionary(this.catalog.KeywordNames);
            this.SetAdvancedKeywordsDictionary(this.catalog.AdvancedKeywords);
        }

        private void OnSqlUpdated(object sender, System.EventArgs args)
        {
            this.catalog.Builder = QueryBuilder;
            this.catalog.Refresh(false, false, true, UseAltNames);
            this.SetSimpleKeywordsDictionary(this.catalog.KeywordNames);
            this.SetAdvancedKeywordsDictionary(this.catalog.AdvancedKeywords);
        }

        protected internal override void OnPreProcessKey(Keys keyData, ref bool handled)
        {
            switch (keyData)
            {
                case Keys.Escape:
                    if (suggestionPopup.Visible)
                    {
                        this.HideSuggestionWindow();
                        handled = true;
                        break;
                    }
                    break;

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

                case Keys.Space | Keys.Control:
                    this.useStatistics = false;
                    this.ShowSuggestions(true);
                    handled = true;
                    break;

                case Keys.Space | Keys.Control | Keys.Alt:
                    this.useStatistics = true;
                    this.ShowSuggestions(true);
                    handled = true;
                    break;

                default:
                    if (suggestionPopup.Visible)
                    {
                        char ch = GetCharFromKey((int) keyData, (int) keyData);
                        switch (ch)
                        {
                            case '.':
                                this.InsertSelectedSuggestion();
                                this.ShowSuggestions(false);
                                break;

                            case '(':
                                this.InsertSelectedSuggestion();
                                this.HideSuggestionWindow();
                                if (this.GetCharAt(this.SelectionStart - 1) == '(')
                                {
                                    handled = true;
                                }
                                break;

                            case ' ':
                            case ',':
                                this.InsertSelectedSuggestion();
                                break;

                            case '-':
                                break;
                        }
                        break;
                    }
                    break;
            }

            base.OnPreProcessKey(keyData, ref handled);
        }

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

        private void OnCoreMouseDown(object sender, MouseEventArgs args)
        {
            if (suggestionPopup.Visible)
                this.HideSuggestionWindow();
        }

        private void OnDocumentChanged(object sender, ResultItem args)
        {
            if (!this.ShowSuggestions(false))
                this.HideSuggestionWindow();
        }

        private BaseScanner scanner;
        private int replaceStart = -1;
        private bool navigating;

        private static bool IsWhitespace(IEnumerable<char> text)
        {
            foreach (char ch in text)
            {
                if ("\t ,\r\n\f".IndexOf(ch) == -1)
                    return false;
            }

            return true;
        }

        private bool ShowSuggestions(bool explicitRequest)
        {
            bool flag = explicitRequest;

            if (scanner == null)
                return false;

            if (this.DisableCodeCompletion)
                return false;

            string str = string.Empty;
            string[] strArray = null;
            this.replaceStart = -1;

            if (explicitRequest || this.Core.IsPlainKey || this.Core.IsPrintableKey)
            {
                int num1 = this.GetFirstCharIndexOfCurrentLine();
                string strOriginalString = this.Text.Substring(num1,
                                                               Math.Min(this.SelectionStart - num1,
                                                                        this.TextLength - num1));
                this.scanner.Init(strOriginalString);
                int num2 = this.scanner.Count - 2;

                if (num2 >= 0 && !IsWhitespace(this.scanner[num2].val))
                {
                    str = this.GetCurrentWord(num2, out strArray);
                    flag = str.Length >= this.ShowSuggestionAfterCharCount;

                    if (strOriginalString.EndsWith("."))
                    {
                        str = "";
                        flag = false;
                    }
                    else if (strOriginalString.EndsWith(" "))
                    {
                        if (strArray == null || !strArray[strArray.Length - 1].EndsWith(" "))
                        {
                            str = "";
                            this.replaceStart = strOriginalString.Length;
                            if (this.Core.IsNavigationKey)
                                flag = false;
                        }
                    }
                }
            }

            if (flag)
                flag = this.FillSuggestionList(str, strArray);

            if (flag)
            {
                Point location = this.PointToScreen(this.GetCharPos(this.SelectionStart));
                location.Y += (int)Math.Ceiling((double)this.Font.GetHeight());
                location.Y -= (this.View.VerticalScrollBar.Value * this.Core.LineHeight);
                location.X -= this.View.HorizontalScrollBar.Value;
                if (location.X + 200 > Screen.FromPoint(location).Bounds.Right)
                    location.X = Screen.FromPoint(location).Bounds.Right - 200;

                suggestionPopup.Location = location;
                suggestionPopup.Owner = this.FindForm();
            }

            suggestionPopup.Visible = flag;

            if (!flag)
                this.replaceStart = -1;

            return flag;
        }

        private string ReadQualifier(int lastToken, IList<string> parts, out int start)
        {
            StringBuilder stringBuilder = new StringBuilder();
            start = -1;
            if (parts != null)
                parts.Clear();
            bool flag = scanner[lastToken].val == ".";

            for (int index = lastToken; index >= 0; --index)
            {
                string val = scanner[index].val;
                if (IsWhitespace(val))
                    break;

                if (flag && val != ".")
                {
                    start = scanner[index + 1].pos.pos;
                    break;
                }
                
                start = scanner[index].pos.pos;
                if (val != "." && parts != null)
                    parts.Insert(0, val);
                stringBuilder.Insert(0, val);
                flag = !flag;
            }

            return stringBuilder.ToString();
        }

        private string GetCurrentWord(int tokenIndex, out string[] parts)
        {
            string str = scanner[tokenIndex].val;
            if (IsWhitespace(str))
            {
                parts = null;
                return "";
            }

            if (str != "." && tokenIndex - 1 >= 0 && scanner[tokenIndex - 1].val != ".")
            {
                this.replaceStart = scanner[tokenIndex].pos.pos;
                parts = null;
                return str;
            }

            List<string> stringList = new List<string>();
            string mPrevQualifier = this.ReadQualifier(tokenIndex, stringList, out this.replaceStart);

            parts = stringList.Count > 0 ? stringList.ToArray() : null;
            return mPrevQualifier;
        }

        private bool FillSuggestionList(string text, string[] parts)
        {
            SuggestionPopup.SuggestionList listBox = this.suggestionPopup.list;
            listBox.BeginUpdate();
            try
            {
                bool flag = this.useStatistics;
                if (flag)
                {
                    IList<Suggestion> filteredSuggestionList = (IList<Suggestion>) this.catalog.SearchStatistics(text.ToLower(), UseAltNames);
                    if (filteredSuggestionList.Count == 0 || (filteredSuggestionList.Count == 1 && string.Compare(text, filteredSuggestionList[0].Name, StringComparison.OrdinalIgnoreCase) == 0))
                        return false;
                    this.suggestionPopup.list.DataSource = (object) filteredSuggestionList;
                }
                else
                {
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
                                this.replaceStart = this.SelectionStart - text.Length + prevObjName.Length + 1 - this.GetFirstCharIndexOfCurrentLine();

                                MetadataObject mObject = ((MetadataSuggestion)mObj).Source;
                                if (!mObject.Items.Fields.IsLoaded())
                                    mObject.Items.Fields.Load();

                                for (int index = 0; index < mObject.Items.Fields.Count; ++index)
                                {
                                    MetadataField mDetailObj = mObject.Items.Fields[index];
                                    string altName;
                                    string str1;
                                    if (this.UseAltNames && !string.IsNullOrEmpty(mDetailObj.AltName))
                                    {
                                        altName = mDetailObj.AltName;
                                        if (this.queryBuilder.SQLContext.IsValidIdent(altName))
                                            str1 = altName;
                                        else
                                            str1 = this.queryBuilder.SyntaxProvider.QuoteBegin + altName + this.queryBuilder.SyntaxProvider.QuoteEnd;
                                    }
                                    else
                                    {
                                        altName = mDetailObj.Name;
                                        str1 = mDetailObj.GetNameSQL(this.queryBuilder.SQLContext.SQLBuilderExpression);
                                    }

                                    if(objNameChunks.Length >= parts.Length || str1.StartsWith(parts[parts.Length - 1], StringComparison.CurrentCultureIgnoreCase))
                                        suggestionList.Add(new FieldSuggestion(altName.ToLower(), altName, str1, mDetailObj));
                                }
                                suggestionList.Sort(new SuggestionComparer());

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
                                    int startRegion = this.Document.GetPosition(match.Index).Line;
                                    int offset = this.Document.Lines[startRegion].StartOffset;
                                    string xxx = Text.Substring(offset, match.Index - offset);

                                    scanner.Init(xxx);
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
                                                            this.replaceStart = this.SelectionStart - this.GetFirstCharIndexOfCurrentLine();
                                                            ObjectSuggestion r = new ObjectSuggestion(s.ToLower(), s, s, mObject);
                                                            r.IsFlagged = true;
                                                            this.catalog.ColumnList.Add(r);
                                                            this.catalog.ColumnList.Sort(new SuggestionComparer());

                                                            if (!mObject.Items.Fields.IsLoaded())
                                                                mObject.Items.Fields.Load();

                                                            if (suggestionList == null)
                                                                suggestionList = new List<Suggestion>();

                                                            for (int jj = 0; jj < mObject.Items.Fields.Count; ++jj)
                                                            {
                                                                MetadataField mDetailObj = mObject.Items.Fields[jj];
                                                                string altName;
                                                                string str1;
                                                                if (this.UseAltNames && !string.IsNullOrEmpty(mDetailObj.AltName))
                                                                {
                                                                    altName = mDetailObj.AltName;
                                                                    if (this.queryBuilder.SQLContext.IsValidIdent(altName))
                                                                        str1 = altName;
                                                                    else
                                                                        str1 = this.queryBuilder.SyntaxProvider.QuoteBegin + altName + this.queryBuilder.SyntaxProvider.QuoteEnd;
                                                                }
                                                                else
                                                                {
                                                                    altName = mDetailObj.Name;
                                                                    str1 = mDetailObj.GetNameSQL(this.queryBuilder.SQLContext.SQLBuilderExpression);
                                                                }

                                                                suggestionList.Add(new FieldSuggestion(altName.ToLower(), altName, str1, mDetailObj));
                                                            }
                                                            suggestionList.Sort(new SuggestionComparer());

                                                            if (suggestionList.Count == 1 && text.StartsWith(prevObjName + "." + suggestionList[0].Name, StringComparison.CurrentCultureIgnoreCase)) // cancel autocompletion when current region member already typed
                                                                return false;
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
                    this.suggestionPopup.list.DataSource = (object)suggestionList;
                }

                if (this.suggestionPopup.list.Items.Count > 0)
                    this.suggestionPopup.list.SelectedIndex = 0;
            }
            finally
            {
                listBox.EndUpdate();
            }

            suggestionPopup.ResizeToItems();
            return this.suggestionPopup.list.Items.Count > 0;
        }

        /// <summary>
        /// Replaces selected text by item from suggestion list.
        /// </summary>
        /// <param name="suggestion"></param>
        public void ReplaceSelection(string suggestion)
        {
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

        private void InsertSelectedSuggestion()
        {
            this.navigating = false;
            if (this.Visible && this.suggestionPopup.list.SelectedIndex != -1)
            {
                Suggestion mDetail = (Suggestion) this.suggestionPopup.list.SelectedItem;
                string str1 = mDetail.Hint;
                int num1 = str1.IndexOf(ResourceStrings.ReadString("", 61903));
                if (num1 != -1)
                    str1 = str1.Replace(ResourceStrings.ReadString("", 61903), "");
                if (mDetail is MetadataSuggestion || mDetail is FieldSuggestion || (mDetail is SimpleSuggestion || mDetail is LiteralSuggestion))
                {
                    // do nothing
                }
                else
                {
                    switch (this.KeywordsCasing)
                    {
                        case AutocompletedKeywordsCasing.Lowercase:
                            str1 = str1.ToLower();
                            break;
                        case AutocompletedKeywordsCasing.Capitalized:
                            if (str1.Length > 1)
                            {
                                str1 = str1.ToLower();
                                string[] strArray = str1.Split(new char[1] {' '});
                                if (strArray.Length == 1)
                                {
                                    str1 = char.ToUpper(str1[0]) + str1.Substring(1);
                                }
                                else
                                {
                                    for (int index = 0; index < strArray.Length; ++index)
                                    {
                                        if (strArray[index].Length > 0)
                                            strArray[index] = char.ToUpper(strArray[index][0]) +
                                                              strArray[index].Substring(1);
                                    }
                                    str1 = string.Join(" ", strArray);
                                }
                            }
                            else
                                str1 = str1.ToUpper();
                            break;
                        default:
                            str1 = str1.ToUpper();
                            break;
                    }
                }

                if(replaceStart != -1)
                {
                    int lineOffset = this.GetFirstCharIndexOfCurrentLine();
                    int selEnd = this.SelectionStart;
                    this.SetSelection(lineOffset + this.replaceStart, selEnd - lineOffset - this.replaceStart);
                }

                int num2 = this.SelectionStart;

                this.SelectedText = str1;
                if (num1 != -1)
                {
                    this.SelectionStart = num2 + num1;
                }
            }
            replaceStart = -1;
        }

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

        private static char GetCharFromKey(int virtualKey, int scanCode)
        {
            byte[] lpbKeyState = new byte[256];
            byte[] lpwTransKey = new byte[2];
            GetKeyboardState(lpbKeyState);
            return (ToAscii(virtualKey, scanCode, lpbKeyState, lpwTransKey, 0) != 1) ? '\0' : (char)lpwTransKey[0];
        }

        private void OnViewMouseWheel(MouseEventArgs args, ref bool handled)
        {
            if (suggestionPopup.Visible)
            {
                suggestionPopup.ForwardMouseWheel(args);
                handled = true;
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
        /// Hides suggestion window.
        /// </summary>
        public void HideSuggestionWindow()
        {
            useStatistics = false;
            if (this.suggestionPopup != null && !this.suggestionPopup.IsDisposed)
                this.suggestionPopup.Hide();
        }

        protected internal override string GetLocalizedString(string id, string defaultText)
        {
            return Helpers.Localizer.GetString(id, defaultText);
        }

        protected internal override void LocalizeForm(Form form)
        {
            Helpers.Localizer.LocalizeForm(form);
        }
    }
}
