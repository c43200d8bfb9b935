using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Provides SQL building services.
	/// </summary>
	public class SQLBuilder : UpdatablePersistent
	{
		/// <summary>
		/// The text written in place of an expression that is still to be entered.
		/// </summary>
		public string ExpressionPlaceholderText = Constants.strInsertValue;

		#region Private Fields

		private MetadataContainer _metadataContainer;
		private bool fNewLine;
		private bool fSpace;
		private int fSpaceNewLineIndex;
		private SQLBuilderSelectFormat fExpressionsSubQueryFormat;
		private SQLBuilderSelectFormat fMainQueryFormat;
		private KeywordFormat fKeywordFormat;
		private SQLBuilderSelectFormat fFromSubQueryFormat;
		private SQLBuilderSelectFormat fCTESubQueryFormat;
		private ObjectPrefixSkipping fObjectPrefixSkipping;
		private bool fUseAltNames;
		private bool fExpandVirtualFields;
		private bool fExpandVirtualObjects;
		private SkipKeywordMode fOuterKeywordInLinks;
		private SkipKeywordMode fInnerKeywordInLinks;
		private SkipKeywordMode fAsKeywordInExpressionAlias;
		private SkipKeywordMode fAsKeywordInObjectAlias;
		private bool fParenthesizeSingleCriterion = false;

		#endregion



		#region Public Events

		private BuildSQLForNodeEventHandler fBeginBuildSQLForNode;
		/// <summary>
		/// Occurs before building SQL for the node.
		/// </summary>
		public event BuildSQLForNodeEventHandler BeginBuildSQLForNode
		{
			add { fBeginBuildSQLForNode += value; }
			remove { fBeginBuildSQLForNode -= value; }
		}
		private BuildSQLForNodeEventHandler fEndBuildSQLForNode;
		/// <summary>
		/// Occurs after building SQL for the node.
		/// </summary>
		public event BuildSQLForNodeEventHandler EndBuildSQLForNode
		{
			add { fEndBuildSQLForNode += value; }
			remove { fEndBuildSQLForNode -= value; }
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the metadata container.
		/// </summary>
		/// <value>Metadata container with required metadata objects descriptions.</value>
		public MetadataContainer MetadataContainer
		{
			get { return this._metadataContainer; }
			set { SetMetadataContainer(value); }
		}
		/// <summary>
		/// Gets the resulting SQL.
		/// </summary>
		/// <value>resulting SQL string.</value>
		public string Result
		{
			get { return fResult.ToString(); }
		}
		/// <summary>
		/// Gets of sets the right margin for building SQL.
		/// </summary>
		/// <value>Margin, in characters. If zero, the margin is treated as unlimited.</value>
		public int RightMargin
		{
			get { return fRightMargin; }
			set { SetRightMargin(value); }
		}
		/// <summary>
		/// Gets or sets the keyword format.
		/// </summary>
		/// <value>Keyword format,</value>
		public KeywordFormat KeywordFormat
		{
			get { return fKeywordFormat; }
			set { SetKeywordFormat(value); }
		}
		/// <summary>
		/// Gets or sets how identifiers are quoted.
		/// </summary>
		public IdentQuotation QuoteIdentifiers
		{
			get { return fQuoteIdentifiers; }
			set { SetQuoteIdentifiers(value); }
		}
		/// <summary>
		/// Gets or sets the main query, or current SELECT statement, format.
		/// </summary>
		public SQLBuilderSelectFormat MainQueryFormat
		{
			get { return fMainQueryFormat; }
			set { SetMainQueryFormat(value); }
		}

		/// <summary>
		/// Gets or sets the format of the SQL sub-query built from the expressions clause of the main query being formatted.
		/// </summary>
		public SQLBuilderSelectFormat ExpressionsSubQueryFormat
		{
			get { return fExpressionsSubQueryFormat; }
			set { SetExpressionsSubQueryFormat(value); }
		}

		/// <summary>
		/// Gets or sets the format of the SQL sub-query built from the FROM clause of the main query being formatted.
		/// </summary>
		public SQLBuilderSelectFormat FromSubQueryFormat
		{
			get { return fFromSubQueryFormat; }
			set { SetFromSubQueryFormat(value); }
		}
		/// <summary>
		/// Gets or sets the format of the SQL sub-query built from the WITH clause of the main query being formatted.
		/// </summary>
		public SQLBuilderSelectFormat CTESubQueryFormat
		{
			get { return fCTESubQueryFormat; }
			set { SetCTESubQueryFormat(value); }
		}
		/// <summary>
		/// Determines how prefix with owner name must be written.
		/// </summary>
		public ObjectPrefixSkipping ObjectPrefixSkipping
		{
			get { return fObjectPrefixSkipping; }
			set { SetObjectPrefixSkipping(value); }
		}
		/// <summary>
		/// Determines if alternative names are used instead of real object names.
		/// </summary>
		public bool UseAltNames
		{
			get { return fUseAltNames; }
			set { SetUseAltNames(value); }
		}
		/// <summary>
		/// Determines if AND criterion groups are parenthesized.
		/// </summary>
		public bool ParenthesizeANDGroups 
		{ 
			get { return fParenthesizeANDGroups; }
			set { SetParenthesizeANDGroups(value); }
		}
	
		public bool ParenthesizeSingleCriterion
		{ 
			get { return fParenthesizeSingleCriterion; }
			set { SetParenthesizeSingleCriterion(value); }
		}
		/// <summary>
		/// Determines how the OUTER keyword is written in links.
		/// </summary>
		public SkipKeywordMode OuterKeywordInLinks
		{
			get { return fOuterKeywordInLinks; }
			set { SetOuterKeywordInLinks(value); }
		}
		public SkipKeywordMode InnerKeywordInLinks
		{
			get { return fInnerKeywordInLinks; }
			set { SetInnerKeywordInLinks(value); }
		}
		public SkipKeywordMode AsKeywordInExpressionAlias
		{
			get { return fAsKeywordInExpressionAlias; }
			set { SetAsKeywordInExpressionAlias(value); }
		}
		public SkipKeywordMode AsKeywordInObjectAlias
		{
			get { return fAsKeywordInObjectAlias; }
			set { SetAsKeywordInObjectAlias(value); }
		}
		/// <summary>
		/// Determines if the virtual field expressions are expanded to their 
		/// actual content when they are being formatted.
		/// </summary>
		public bool ExpandVirtualFields
		{
			get { return fExpandVirtualFields; }
			set { SetExpandVirtualFields(value); }
		}
		/// <summary>
		/// Determines if virtual objects are expanded to their actual content when building the query.
		/// </summary>
		public bool ExpandVirtualObjects
		{
			get { return fExpandVirtualObjects; }
			set { SetExpandVirtualObjects(value); }
		}
		#endregion

		#region Protected Fields
		internal readonly IList<MetadataField> metadataFields = new List<MetadataField>();
		internal readonly IList<MetadataObject> metadataObjects = new List<MetadataObject>();
		protected string NewLineStr = "\r\n";
		private int fRightMargin = 80;
		protected double fRightWeight = 80;
		#endregion

		#region Private Fields
		private ArrayList fIndentStack = new ArrayList();
		private int fCurrentIndent = -1;
		private IdentQuotation fQuoteIdentifiers = IdentQuotation.IfNeed;
		private bool fParenthesizeANDGroups = true;
		private StringBuilder fResult = new StringBuilder();
		#endregion

		#region Construction/Destruction

		/// <summary>
		/// Initializes a new instance of the <see cref="SQLBuilder" /> class.
		/// </summary>
		/// <param name="parent">The parent UpdatablePersistent.</param>
		public SQLBuilder(UpdatablePersistent parent) : base(parent)
		{
			this.fUseAltNames = true;
			this.fMainQueryFormat = new SQLBuilderSelectFormat(this);
			this.fExpressionsSubQueryFormat = new SQLBuilderSelectFormat(this);
			this.fExpressionsSubQueryFormat.MainPartsFromNewLine = false;
			this.fExpressionsSubQueryFormat.FromClauseFormat.NewLineAfterDatasource = false;
			this.fExpressionsSubQueryFormat.FromClauseFormat.NewLineAfterJoin = false;
			this.fExpressionsSubQueryFormat.FromClauseFormat.NewLineBeforeJoinExpression = false;
			this.fExpressionsSubQueryFormat.FromClauseFormat.NewLineBeforeComma = false;
			this.fFromSubQueryFormat = new SQLBuilderSelectFormat(this);
			this.fCTESubQueryFormat = new SQLBuilderSelectFormat(this);
		}
		/// <summary>
		/// Releases all resources used by this <see cref="T:UpdatablePersistent" />.
		/// </summary>
		public override void Dispose()
		{
			fCTESubQueryFormat.Dispose();
			fFromSubQueryFormat.Dispose();
			fExpressionsSubQueryFormat.Dispose();
			fMainQueryFormat.Dispose();

			base.Dispose();
		}

		#endregion

		#region Property Set's
		private void SetRightMargin(int value)
		{
			if (this.fRightMargin != value)
			{
				this.fRightMargin = value;
				if (fRightMargin > 0)
					fRightWeight = fRightMargin;
				else
					fRightWeight = Int32.MaxValue;
				NotifyUpdated();
			}
		}
		private void SetMainQueryFormat(SQLBuilderSelectFormat value)
		{
			fMainQueryFormat.Assign(value);
		}
		private void SetExpressionsSubQueryFormat(SQLBuilderSelectFormat value)
		{
			fExpressionsSubQueryFormat.Assign(value);
		}

		private void SetFromSubQueryFormat(SQLBuilderSelectFormat value)
		{
			fFromSubQueryFormat.Assign(value);
		}
		private void SetCTESubQueryFormat(SQLBuilderSelectFormat value)
		{
			fCTESubQueryFormat.Assign(value);
		}
		private void SetKeywordFormat(KeywordFormat value)
		{
			if (this.fKeywordFormat != value)
			{
				this.fKeywordFormat = value;
				NotifyUpdated();
			}
		}
		private void SetQuoteIdentifiers(IdentQuotation value)
		{
			if (this.fQuoteIdentifiers != value)
			{
				this.fQuoteIdentifiers = value;
				NotifyUpdated();
			}
		}
		#endregion


		#region Protected Methods
		protected void WriteStringToResult(string s)
		{
			this.fResult.Append(s);
		}

		protected void CheckSpaceWritten()
		{
			if (this.fSpace)
			{
				this.fSpace = false;
				this.SpaceInternal(this.fSpaceNewLineIndex);
			}
		}
		protected double CurrentIndent()
		{
			if (fCurrentIndent == -1)
				return 0;
			else
				return (double)fIndentStack[fCurrentIndent];
		}
		protected virtual double CalcWeight(string elVal)
		{
			return elVal.Length;
		}
		protected void WriteIndent()
		{
			StringBuilder sp = new StringBuilder();
			double cindent = CurrentIndent();
			if (cindent > 0)
			{
				double spw = CalcWeight(@" ");
				int SpCount = (int)Math.Ceiling(cindent / spw);
				sp.Length = SpCount;
				for (int i = 0; i < SpCount; i++)
					sp[i] = ' ';
				this.WriteStringToResult(sp.ToString());
			}
		}

		#endregion
		#region Virtual Methods
		protected virtual void DoAddIndent(double indent)
		{
			this.fCurrentIndent = this.fCurrentIndent + 1;
			if (this.fIndentStack.Count < (this.fCurrentIndent + 1))
			{
				for (int i = 0; i < 10; i++)
				{
					this.fIndentStack.Add(0);
				}
			}
			if (this.fCurrentIndent > 0)
			{
				this.fIndentStack[this.fCurrentIndent] = (double)this.fIndentStack[this.fCurrentIndent - 1] + indent;
			}
			else
			{
				this.fIndentStack[this.fCurrentIndent] = indent;
			}
		}
		protected virtual void DoEndIndent()
		{
			this.fIndentStack[this.fCurrentIndent] = 0;
			this.fCurrentIndent = (this.fCurrentIndent - 1);
		}
		protected virtual void BeginBuildInternal()
		{
			this.fResult.Length = 0;
		}
		protected virtual void EndBuildInternal()
		{

		}
		protected virtual void SpaceInternal(int newLineIndex)
		{
			this.WriteSymbol(@" ");
		}
		protected virtual void NewLineInternal()
		{
			this.WriteSymbol(this.NewLineStr);
		}
		protected virtual void GoodNewLinePosInternal(int newLineIndex)
		{

		}
		protected virtual void WriteKeywordInternal(string keyword)
		{
			this.WriteStringToResult(keyword);
		}
		protected virtual void WriteIdentifierInternal(string identifier)
		{
			this.WriteStringToResult(identifier);
		}
		protected virtual void WriteBuiltinInternal(string builtin)
		{
			this.WriteStringToResult(builtin);
		}
		protected virtual void WriteSymbolInternal(string symbol)
		{
			this.WriteStringToResult(symbol);
		}
		protected virtual void WriteNumberInternal(string number)
		{
			this.WriteStringToResult(number);
		}
		protected virtual void WriteStringInternal(string str)
		{
			this.WriteStringToResult(str);
		}
		protected virtual void WriteCommentInternal(string comment)
		{
            this.WriteStringToResult(comment);
		}

		#endregion
		#region Public Methods

		/// <summary>
		/// Begins building SQL.
		/// </summary>
		public void BeginBuild()
		{
			this.BeginBuildInternal();
			this.fCurrentIndent = -1;
			this.WriteIndent();
			this.fNewLine = true;
			this.fSpace = false;
			this.fSpaceNewLineIndex = Int32.MaxValue;
		}
		/// <summary>
		/// Ends building SQL.
		/// </summary>
		public void EndBuild()
		{
			this.EndBuildInternal();
		}
		/// <summary>
		/// Prepares writer 
		/// for space to be written.
		/// </summary>
		/// <param name="newLineIndex">A Preferences to write space.</param>
		public void Space(int newLineIndex)
		{
			if (!this.fSpace)
			{
                this.fSpace = true;
                this.fSpaceNewLineIndex = newLineIndex;
            }
			else
			{
				if (newLineIndex < this.fSpaceNewLineIndex)
				{
                    this.fSpaceNewLineIndex = newLineIndex;
                }
			}
		}

		/// <summary>
		/// Prepares writer for space to be written.
		/// </summary>
		public void Space()
		{
			this.Space(3);
		}
		/// <summary>
		/// Increases indentation by specified amount.
		/// </summary>
		/// <param name="indent">Size in characters, should be positive.</param>
		public virtual void AddIndent(double indent)
		{
			DoAddIndent(indent);
		}/// <summary>
		/// Returns the indentation to previous value.
		/// </summary>
		public virtual void EndIndent()
		{
			DoEndIndent();
		}
		/// <summary>
		/// Prepares writer for new line to be written.
		/// </summary>
		public virtual void NewLine()
		{
            if (!this.fNewLine)
			{
				this.NewLineInternal();
				this.WriteIndent();
                this.fNewLine = true;
			}
			this.fSpace = false;
		}
		/// <summary>
		/// Checks to see if a new line should be written based on specified preferences and writes either new line or space.
		/// Space is written if new line is unavailable.
		/// </summary>
		/// <param name="newLine">Represents if the new line is required.</param>
		/// <param name="newLineIndex">Specifies preferences to write space.</param>
		public void NewLineOrSpace(bool newLine, int newLineIndex)
		{
			if (newLine)
				NewLine();
			else
				Space(newLineIndex);
		}
		/// <summary>
		/// Checks to see if a new line should be written and writes it if true or writes the space if false.
		/// </summary>
		/// <param name="newLine">Represents if the new line is required. If false writes space.</param>
		public void NewLineOrSpace(bool newLine)
		{
            NewLineOrSpace(newLine, 1);
		}
		public void GoodNewLinePos(int newLineIndex)
		{
			GoodNewLinePosInternal(newLineIndex);
		}
		/// <summary>
		/// Makes the default transformations with specified keyword 
		/// and appends it to the resulting string.
		/// </summary>
		/// <param name="keyword">Keyword to be written.</param>
		// "order by" -> "Order By": the first char of each word upper, the others lower
		private static string FirstUpper(string keyword)
		{
			char[] chars = keyword.ToLowerInvariant().ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				if (i == 0 || chars[i - 1] == ' ')
					chars[i] = char.ToUpperInvariant(chars[i]);
			}
			return new string(chars);
		}

		public void WriteKeyword(string keyword)
		{
			this.CheckSpaceWritten();
			switch(this.KeywordFormat)
			{
				case KeywordFormat.UpperCase:
					this.WriteKeywordInternal(keyword.ToUpperInvariant());
					break;
				case KeywordFormat.LowerCase:
					this.WriteKeywordInternal(keyword.ToLowerInvariant());
					break;
				case KeywordFormat.FirstUpper:
					this.WriteKeywordInternal(FirstUpper(keyword));
					break;
				default:
					this.WriteKeywordInternal(keyword);
					break;
			}
			this.fNewLine = false;
		}

        public void WriteBuiltin(string builtin)
        {
            this.CheckSpaceWritten();
            this.WriteBuiltinInternal(builtin);
            this.fNewLine = false;
        }
		/// <summary>
		/// Writes keyword and prepares writer for space to be written.
		/// </summary>
		/// <param name="keyword">Keyword to be written.</param>
		/// <param name="newLineIndex">Preferences to write space.</param>
		public void WriteKeywordAndSpace(string keyword, int newLineIndex)
		{
			this.WriteKeyword(keyword);
			this.Space(newLineIndex);
		}

		/// <summary>
		/// Writes keyword and prepares writer for space to be written.
		/// </summary>
		/// <param name="keyword">Keyword to be written.</param>
		public void WriteKeywordAndSpace(string keyword)
		{
			this.WriteKeywordAndSpace(keyword, 3);
		}
		/// <summary>
		/// Appends identifier name to the resulting string.
		/// </summary>
		/// <param name="identifier">Identifier to be written.</param>
		public void WriteIdentifier(string identifier)
		{
			this.CheckSpaceWritten();
			this.WriteIdentifierInternal(identifier);
			this.fNewLine = false;
		}
		/// <summary>
		/// Appends symbol name to the resulting string.
		/// </summary>
		/// <param name="symbol">Symbol to be written.</param>
		public void WriteSymbol(string symbol)
		{
			this.CheckSpaceWritten();
			this.WriteSymbolInternal(symbol);
			this.fNewLine = false;
		}

		/// <summary>
		/// Appends number to the resulting string.
		/// </summary>
		/// <param name="number">Number to be written.</param>
		public void WriteNumber(string number)
		{
			this.CheckSpaceWritten();
			this.WriteNumberInternal(number);
			this.fNewLine = false;
		}
		/// <summary>
		/// Appends string to the resulting string.
		/// </summary>
		/// <param name="str">String to be written.</param>
		public void WriteString(string str)
		{
			this.CheckSpaceWritten();
			this.WriteStringInternal(str);
			this.fNewLine = false;
		}

		/// <summary>
		/// Appends comment to the resulting string.
		/// </summary>
		/// <param name="comment">Comment to be written.</param>
		public void WriteComment(string comment)
		{
			this.CheckSpaceWritten();
            this.WriteCommentInternal(comment);
			this.fNewLine = false;
		}
		public void SetObjectPrefixSkipping(ObjectPrefixSkipping value)
		{
			if (this.fObjectPrefixSkipping != value)
			{
				this.fObjectPrefixSkipping = value;
				NotifyUpdated();
			}
		}
		#endregion

		private void SetMetadataContainer(MetadataContainer value)
		{
			if (!Object.ReferenceEquals(this._metadataContainer, value))
			{
				this._metadataContainer = value;
				NotifyUpdated();
			}
		}
		private void SetUseAltNames(bool value)
		{
			if (this.fUseAltNames != value)
			{
				this.fUseAltNames = value;
				NotifyUpdated();
			}
		}
		/// <summary>
		/// Assigns the specified value.
		/// </summary>
		/// <param name="source">The source.</param>
		public override void Assign(object source)
		{
			SQLBuilder src = source as SQLBuilder;
			if (src != null)
			{
				using (new UpdateRegion(this))
				{
					RightMargin = src.RightMargin;
					KeywordFormat = src.KeywordFormat;
					QuoteIdentifiers = src.QuoteIdentifiers;
					MainQueryFormat = src.MainQueryFormat;
					ExpressionsSubQueryFormat = src.ExpressionsSubQueryFormat;
					FromSubQueryFormat = src.FromSubQueryFormat;
					CTESubQueryFormat = src.CTESubQueryFormat;
					ObjectPrefixSkipping = src.ObjectPrefixSkipping;
					UseAltNames = src.UseAltNames;
					ExpandVirtualObjects = src.ExpandVirtualObjects;
					ParenthesizeANDGroups = src.ParenthesizeANDGroups;
					ParenthesizeSingleCriterion = src.ParenthesizeSingleCriterion;
				}
			}
			else
				base.Assign(source);
		}

		private void SetParenthesizeANDGroups(bool value)
		{
			if (value != ParenthesizeANDGroups)
			{
				fParenthesizeANDGroups = value;
				NotifyUpdated();
			}
		}
		private void SetParenthesizeSingleCriterion(bool value)
		{
			if (value != ParenthesizeSingleCriterion)
			{
				fParenthesizeSingleCriterion = value;
				NotifyUpdated();
			}
		}
		private void SetOuterKeywordInLinks(SkipKeywordMode value)
		{
			if (this.fOuterKeywordInLinks != value)
			{
				this.fOuterKeywordInLinks = value;
				NotifyUpdated();
			}
		}

		private void SetInnerKeywordInLinks(SkipKeywordMode value)
		{
			if (this.fInnerKeywordInLinks != value)
			{
				this.fInnerKeywordInLinks = value;
				NotifyUpdated();
			}
		}

		private void SetAsKeywordInExpressionAlias(SkipKeywordMode value)
		{
			if (this.fAsKeywordInExpressionAlias != value)
			{
				this.fAsKeywordInExpressionAlias = value;
				NotifyUpdated();
			}
		}

		private void SetAsKeywordInObjectAlias(SkipKeywordMode value)
		{
			if (this.fAsKeywordInObjectAlias != value)
			{
				this.fAsKeywordInObjectAlias = value;
				NotifyUpdated();
			}
		}
		private void SetExpandVirtualFields(bool value)
		{
			if (this.fExpandVirtualFields != value)
			{
				this.fExpandVirtualFields = value;
				NotifyUpdated();
			}
		}

		private void SetExpandVirtualObjects(bool value)
		{
			if (this.fExpandVirtualObjects != value)
			{
				fExpandVirtualObjects = value;
				NotifyUpdated();
			}
		}

		
		internal void RaiseBeginBuildSQLForNode(AstNode el)
		{
			if (fBeginBuildSQLForNode != null) fBeginBuildSQLForNode(this, el);
		}
		internal void RaiseEndBuildSQLForNode(AstNode el)
		{
			if (fEndBuildSQLForNode != null) fEndBuildSQLForNode(this, el);
		}

	}
}
