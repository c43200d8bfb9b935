using System;
using System.ComponentModel;
using System.Collections;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Generates SQL text according to the given formatting options.
  /// </summary>
  public class SQLBuilder: UpdatablePersistent
  {
    private MetadataContainer metadataContainer;
    private bool lineStart;
    private bool spacePending;
    private int spaceNewLineIndex;
    private SQLBuilderSelectFormat expressionsSubQueryFormat;
    private SQLBuilderSelectFormat mainQueryFormat;

    /// <summary>
    /// Additional SQL generator options.
    /// </summary>
    [DefaultValue(ObjectPrefixSkippingEnum.SkipAll)]
    public ObjectPrefixSkippingEnum ObjectPrefixSkipping { get { return objectPrefixSkipping; } set { SetObjectPrefixSkipping(value); } }

    /// <summary>
    /// Use alternate objects names for SQL generation.
    /// </summary>
    [DefaultValue(true)]
    public bool UseAltNames { get { return useAltNames; } set { SetUseAltNames(value); } }

    private int rightMargin = 80;
    protected string _newLine = Environment.NewLine;
    private ArrayList indents = new ArrayList();
    private int indentLevel = -1;
    private KeywordFormat keywordFormat;
    private SQLBuilderSelectFormat fromSubQueryFormat;
    private SQLBuilderSelectFormat cteSubQueryFormat;
    private IdentQuotation quoteIdentifiers = IdentQuotation.IfNeed;
    private ObjectPrefixSkippingEnum objectPrefixSkipping;
    private bool useAltNames;
    private bool expandVirtualFields;
    private bool expandVirtualObjects;
    private System.Text.StringBuilder result = new System.Text.StringBuilder();
    protected double fRightWeight = 80;
    private bool parenthesizeANDGroups = true;
    private SkipKeywordMode outerKeywordInLinks;
    private SkipKeywordMode innerKeywordInLinks;
    private SkipKeywordMode asKeywordInExpressionAlias;
    private SkipKeywordMode asKeywordInObjectAlias;
    private bool parenthesizeSingleCriterion;

    public SQLBuilder(UpdatablePersistent parent)
      : base(parent)
    {
      useAltNames = true;
      mainQueryFormat = new SQLBuilderSelectFormat(this);
      expressionsSubQueryFormat = new SQLBuilderSelectFormat(this);
      expressionsSubQueryFormat.MainPartsFromNewLine = false;
      expressionsSubQueryFormat.FromClauseFormat.NewLineAfterDatasource = false;
      expressionsSubQueryFormat.FromClauseFormat.NewLineAfterJoin = false;
      expressionsSubQueryFormat.FromClauseFormat.NewLineBeforeJoinExpression = false;
      expressionsSubQueryFormat.FromClauseFormat.NewLineBeforeComma = false;
      fromSubQueryFormat = new SQLBuilderSelectFormat(this);
      cteSubQueryFormat = new SQLBuilderSelectFormat(this);
    }

    public override void Dispose()
    {
      cteSubQueryFormat.Dispose();
      fromSubQueryFormat.Dispose();
      expressionsSubQueryFormat.Dispose();
      mainQueryFormat.Dispose();
      base.Dispose();
    }

    /// <summary>
    /// Determines the maximum line length of the generated SQL.
    /// </summary>
    [DefaultValue(80)]
    public int RightMargin { get { return rightMargin; } set { SetRightMargin(value); } }

    /// <summary>
    /// Determines the style of keywords of the generated SQL.
    /// </summary>
    [DefaultValue(KeywordFormat.FirstUpper)]
    public KeywordFormat KeywordFormat { get { return keywordFormat; } set { SetKeywordFormat(value); } }

    /// <summary>
    /// Determine if identifiers are quoted in generated SQL.
    /// </summary>
    [DefaultValue(IdentQuotation.IfNeed)]
    public IdentQuotation QuoteIdentifiers { get { return quoteIdentifiers; } set { SetQuoteIdentifiers(value); } }

    /// <summary>
    /// Gets or sets data metadata container.
    /// </summary>
    public MetadataContainer MetadataContainer { get { return metadataContainer; } set { SetMetadataContainer(value); } }

    public string Result { get { return result.ToString(); } }

    /// <summary>
    /// A set of options describing how to format main SELECT query in generated SQL.
    /// </summary>
    public SQLBuilderSelectFormat MainQueryFormat { get { return mainQueryFormat; } set { SetMainQueryFormat(value); } }

    /// <summary>
    /// A set of options describing how to format subqueries within expressions in generated SQL.
    /// </summary>
    public SQLBuilderSelectFormat ExpressionsSubQueryFormat { get { return expressionsSubQueryFormat; } set { SetExpressionsSubQueryFormat(value); } }

    /// <summary>
    /// A set of options describing how to format FROM subquery in generated SQL.
    /// </summary>
    public SQLBuilderSelectFormat FromSubQueryFormat { get { return fromSubQueryFormat; } set { SetFromSubQueryFormat(value); } }

    /// <summary>
    /// A set of options describing how to format CTE subquery in generated SQL.
    /// </summary>
    public SQLBuilderSelectFormat CTESubQueryFormat { get { return cteSubQueryFormat; } set { SetCTESubQueryFormat(value); } }

    protected void WriteStringToResult(string s)
    {
      result.Append(s);
    }

    protected void CheckSpaceWritten()
    {
      if (spacePending)
      {
        spacePending = false;
        SpaceInternal(spaceNewLineIndex);
      }
    }

    public event BuildSQLForNodeEventHandler BeginBuildSQLForNode;

    public event BuildSQLForNodeEventHandler EndBuildSQLForNode;

    /// <summary>
    /// Current indent of formatted SQL text, in units returned by CalcWeight.
    /// </summary>
    protected double CurrentIndent()
    {
      if (indentLevel == -1)
        return 0;
      else
        return (double)indents[indentLevel];
    }

    /// <summary>
    /// Calculates text width. This is used for the case when user
    /// wants to arrange column list witin the query.
    /// By default, this is just Length.
    /// <para>User may override this method to provide better support for
    /// some specific fonts.</para>
    /// </summary>
    protected virtual double CalcWeight(string elVal)
    {
      return elVal.Length;
    }

    protected void WriteIndent()
    {
      System.Text.StringBuilder str = new System.Text.StringBuilder();
      double w = CurrentIndent();
      while (w > 0)
      {
        int div = (int)Math.Ceiling(w / CalcWeight(" "));
        str.Length = div;
        for (int I = 0; I < div; I ++)
          str[I] = ' ';
        WriteStringToResult(str.ToString());
        break;
      }
    }

    /// <summary>
    /// Adds the given amount to the current indent.
    /// </summary>
    /// <param name="indent"></param>
    protected virtual void DoAddIndent(double indent)
    {
      indentLevel++;
      while (indents.Count < indentLevel + 1)
        for (int I = 0; I < 10; I ++)
          indents.Add(0);
      if (indentLevel > 0)
        indents[indentLevel] = (double)indents[indentLevel - 1] + indent;
      else
        indents[indentLevel] = indent;
    }

    protected virtual void DoEndIndent()
    {
      indents[indentLevel] = 0;
      indentLevel--;
    }

    protected virtual void BeginBuildInternal()
    {
      result.Length = 0;
    }

    protected virtual void EndBuildInternal()
    {
    }

    protected virtual void SpaceInternal(int newLineIndex)
    {
      WriteSymbol(" ");
    }

    protected virtual void NewLineInternal()
    {
      WriteSymbol(_newLine);
    }

    protected virtual void GoodNewLinePosInternal(int newLineIndex)
    {
    }

    protected virtual void WriteKeywordInternal(string keyword)
    {
      WriteStringToResult(keyword);
    }

    protected virtual void WriteIdentifierInternal(string identifier)
    {
      WriteStringToResult(identifier);
    }

    protected virtual void WriteBuiltinInternal(string builtin)
    {
      WriteStringToResult(builtin);
    }

    protected virtual void WriteSymbolInternal(string symbol)
    {
      WriteStringToResult(symbol);
    }

    protected virtual void WriteNumberInternal(string number)
    {
      WriteStringToResult(number);
    }

    protected virtual void WriteStringInternal(string str)
    {
      WriteStringToResult(str);
    }

    protected virtual void WriteCommentInternal(string comment)
    {
      WriteStringToResult(comment);
    }

    public void BeginBuild()
    {
      BeginBuildInternal();
      lineStart = true;
      indentLevel = -1;
      WriteIndent();
      spacePending = false;
      spaceNewLineIndex = Int32.MaxValue;
    }

    public void EndBuild()
    {
      EndBuildInternal();
    }

    public void Space(int newLineIndex)
    {
      if (spacePending)
      {
        if (newLineIndex < spaceNewLineIndex)
          spaceNewLineIndex = newLineIndex;
      }
      else
      {
        spacePending = true;
        spaceNewLineIndex = newLineIndex;
      }
    }

    public void Space()
    {
      Space(3);
    }

    public virtual void AddIndent(double indent)
    {
      DoAddIndent(indent);
    }

    public virtual void EndIndent()
    {
      DoEndIndent();
    }

    public virtual void NewLine()
    {
      if (!lineStart)
      {
        NewLineInternal();
        WriteIndent();
      }
      lineStart = true;
      spacePending = false;
    }

    public void NewLineOrSpace(bool newLine, int newLineIndex)
    {
      if (newLine)
        NewLine();
      else
        Space(newLineIndex);
    }

    public void NewLineOrSpace(bool newLine)
    {
      NewLineOrSpace(newLine, 1);
    }

    public void GoodNewLinePos(int newLineIndex)
    {
      GoodNewLinePosInternal(newLineIndex);
    }

    public void WriteKeyword(string keyword)
    {
      CheckSpaceWritten();
      switch (keywordFormat)
      {
        case KeywordFormat.UpperCase:
          WriteKeywordInternal(keyword.ToUpperInvariant());
          break;
        case KeywordFormat.LowerCase:
          WriteKeywordInternal(keyword.ToLowerInvariant());
          break;
        default:
          WriteKeywordInternal(keyword);
          break;
      }
      lineStart = false;
    }

    // builtin can be "getdate", "old.field" or anything else.
    public void WriteBuiltin(string builtin)
    {
      CheckSpaceWritten();
      WriteBuiltinInternal(builtin);
      lineStart = false;
    }

    public void WriteKeywordAndSpace(string keyword, int newLineIndex)
    {
      WriteKeyword(keyword);
      Space(newLineIndex);
    }

    public void WriteKeywordAndSpace(string keyword)
    {
      WriteKeywordAndSpace(keyword, 3);
    }

    public void WriteIdentifier(string identifier)
    {
      CheckSpaceWritten();
      WriteIdentifierInternal(identifier);
      lineStart = false;
    }

    public void WriteSymbol(string symbol)
    {
      CheckSpaceWritten();
      WriteSymbolInternal(symbol);
      lineStart = false;
    }

    public void WriteNumber(string number)
    {
      CheckSpaceWritten();
      WriteNumberInternal(number);
      lineStart = false;
    }

    public void WriteString(string str)
    {
      CheckSpaceWritten();
      WriteStringInternal(str);
      lineStart = false;
    }

    public void WriteComment(string comment)
    {
      CheckSpaceWritten();
      WriteCommentInternal(comment);
      lineStart = false;
    }

    public void SetObjectPrefixSkipping(ObjectPrefixSkippingEnum value)
    {
      if (objectPrefixSkipping != value)
      {
        objectPrefixSkipping = value;
        NotifyUpdated();
      }
    }

    private void SetRightMargin(int a)
    {
      if (rightMargin != a)
      {
        rightMargin = a;
        if (rightMargin > 0)
          fRightWeight = rightMargin;
        else
          fRightWeight = Int32.MaxValue;
        NotifyUpdated();
      }
    }

    private void SetMainQueryFormat(SQLBuilderSelectFormat a)
    {
      mainQueryFormat.Assign(a);
    }

    private void SetExpressionsSubQueryFormat(SQLBuilderSelectFormat a)
    {
      expressionsSubQueryFormat.Assign(a);
    }

    private void SetFromSubQueryFormat(SQLBuilderSelectFormat a)
    {
      fromSubQueryFormat.Assign(a);
    }

    private void SetCTESubQueryFormat(SQLBuilderSelectFormat a)
    {
      cteSubQueryFormat.Assign(a);
    }

    private void SetKeywordFormat(KeywordFormat a)
    {
      if (keywordFormat != a)
      {
        keywordFormat = a;
        NotifyUpdated();
      }
    }

    private void SetQuoteIdentifiers(IdentQuotation a)
    {
      if (quoteIdentifiers != a)
      {
        quoteIdentifiers = a;
        NotifyUpdated();
      }
    }

    private void SetMetadataContainer(MetadataContainer a)
    {
      if (metadataContainer != a)
      {
        metadataContainer = a;
        NotifyUpdated();
      }
    }

    private void SetUseAltNames(bool a)
    {
      if (useAltNames != a)
      {
        useAltNames = a;
        NotifyUpdated();
      }
    }

    public override void Assign(object source)
    {
      if (source is SQLBuilder)
      {
        BeginUpdate();
        try
        {
          RightMargin = ((SQLBuilder)source).RightMargin;
          KeywordFormat = ((SQLBuilder)source).KeywordFormat;
          QuoteIdentifiers = ((SQLBuilder)source).QuoteIdentifiers;
          MainQueryFormat = ((SQLBuilder)source).MainQueryFormat;
          ExpressionsSubQueryFormat = ((SQLBuilder)source).ExpressionsSubQueryFormat;
          FromSubQueryFormat = ((SQLBuilder)source).FromSubQueryFormat;
          CTESubQueryFormat = ((SQLBuilder)source).CTESubQueryFormat;
          ObjectPrefixSkipping = ((SQLBuilder)source).ObjectPrefixSkipping;
          UseAltNames = ((SQLBuilder)source).UseAltNames;
          ExpandVirtualFields = ((SQLBuilder)source).ExpandVirtualFields;
          ExpandVirtualObjects = ((SQLBuilder)source).ExpandVirtualObjects;
          ParenthesizeANDGroups = ((SQLBuilder)source).ParenthesizeANDGroups;
          ParenthesizeSingleCriterion = ((SQLBuilder)source).ParenthesizeSingleCriterion;
        }
        finally
        {
          EndUpdate();
        }
      }
      else
        base.Assign(source);
    }

    /// <summary>
    /// If true, AND groups in criterions are parenthesized always (e.g. "(Col1 is NULL) AND (Col2 = 5) AND ((Col3 > 0 OR (Col4 < 10)))" )
    /// </summary>
    [DefaultValue(true)]
    public bool ParenthesizeANDGroups { get { return parenthesizeANDGroups; } set { SetParenthesizeANDGroups(value); } }

    /// <summary>
    /// If true, single criterion is parenthesized always (e.g. "(Col1 = 0)", "(Col1 is null)", "((Col1 = 5) OR (Col2 = 8))")
    /// </summary>
    [DefaultValue(false)]
    public bool ParenthesizeSingleCriterion { get { return parenthesizeSingleCriterion; } set { SetParenthesizeSingleCriterion(value); } }

    private void SetParenthesizeANDGroups(bool a)
    {
      if (a != ParenthesizeANDGroups)
      {
        parenthesizeANDGroups = a;
        NotifyUpdated();
      }
    }

    private void SetParenthesizeSingleCriterion(bool a)
    {
      if (a != ParenthesizeSingleCriterion)
      {
        parenthesizeSingleCriterion = a;
        NotifyUpdated();
      }
    }

    private void SetOuterKeywordInLinks(SkipKeywordMode a)
    {
      if (outerKeywordInLinks != a)
      {
        outerKeywordInLinks = a;
        NotifyUpdated();
      }
    }

    private void SetInnerKeywordInLinks(SkipKeywordMode a)
    {
      if (innerKeywordInLinks != a)
      {
        innerKeywordInLinks = a;
        NotifyUpdated();
      }
    }

    private void SetAsKeywordInExpressionAlias(SkipKeywordMode a)
    {
      if (asKeywordInExpressionAlias != a)
      {
        asKeywordInExpressionAlias = a;
        NotifyUpdated();
      }
    }

    private void SetAsKeywordInObjectAlias(SkipKeywordMode a)
    {
      if (asKeywordInObjectAlias != a)
      {
        asKeywordInObjectAlias = a;
        NotifyUpdated();
      }
    }

    /// <summary>
    /// If this value is set to OmittedIfAllowed, "OUTER" keyword in "LEFT OUTER JOIN", "RIGHT OUTER JOIN", "FULL OUTER JOIN" join notations is skipped if allowed by the current database schema.
    /// </summary>
    [DefaultValue(SkipKeywordMode.DontCare)]
    public SkipKeywordMode OuterKeywordInLinks { get { return outerKeywordInLinks; } set { SetOuterKeywordInLinks(value); } }

    /// <summary>
    /// If this value is set to OmittedIfAllowed, "INNER" keyword in "INNER JOIN" join notations is skipped if allowed by the current database schema.
    /// </summary>
    [DefaultValue(SkipKeywordMode.DontCare)]
    public SkipKeywordMode InnerKeywordInLinks { get { return innerKeywordInLinks; } set { SetInnerKeywordInLinks(value); } }

    /// <summary>
    /// If this value is set to OmittedIfAllowed, "AS" keyword in column alias definition is skipped if allowed by the current database schema.
    /// </summary>
    [DefaultValue(SkipKeywordMode.DontCare)]
    public SkipKeywordMode AsKeywordInExpressionAlias { get { return asKeywordInExpressionAlias; } set { SetAsKeywordInExpressionAlias(value); } }

    /// <summary>
    /// If this value is set to OmittedIfAllowed, "AS" keyword in table alias definition is skipped if allowed by the current database schema.
    /// </summary>
    [DefaultValue(SkipKeywordMode.DontCare)]
    public SkipKeywordMode AsKeywordInObjectAlias { get { return asKeywordInObjectAlias; } set { SetAsKeywordInObjectAlias(value); } }

    /// <summary>
    /// By default SQLBuilder doesn't expand virtual fields.
    /// If this flag is set to True, all virtual fields are expanded in SQLBuilder.
    /// </summary>
    [DefaultValue(false)]
    public bool ExpandVirtualFields { get { return expandVirtualFields; } set { SetExpandVirtualFields(value); } }

    /// <summary>
    /// By default SQLBuilder doesn't expand virtual objects.
    /// If this flag is set to True, all virtual objects are expanded in SQLBuilder.
    /// </summary>
    [DefaultValue(false)]
    public bool ExpandVirtualObjects { get { return expandVirtualObjects; } set { SetExpandVirtualObjects(value); } }

    private void SetExpandVirtualFields(bool a)
    {
      if (expandVirtualFields != a)
      {
        expandVirtualFields = a;
        NotifyUpdated();
      }
    }

    private void SetExpandVirtualObjects(bool a)
    {
      if (expandVirtualObjects != a)
      {
        expandVirtualObjects = a;
        NotifyUpdated();
      }
    }

    // for internal use only
    internal void RaiseBeginBuildSQLForNode(AstNode node)
    {
      if (BeginBuildSQLForNode != null)
        BeginBuildSQLForNode(this, node);
    }

    // for internal use only
    internal void RaiseEndBuildSQLForNode(AstNode node)
    {
      if (EndBuildSQLForNode != null)
        EndBuildSQLForNode(this, node);
    }
  }

  /// <summary>
  /// Describes single SQL text piece with known dimensions.
  /// </summary>
  public class SQLBuilderElement
  {
    /// <summary>
    /// Piece type.
    /// </summary>
    public SQLBuilderElementType ElementType;

    /// <summary>
    /// If this element starts with a new line, this field determines its left indent, in characters.
    /// </summary>
    public int NewLineIndex;

    /// <summary>
    /// If this element is a new line, this field determines how much indent should be added to all subsequent new line markers.
    /// </summary>
    public double AddIndent;

    /// <summary>
    /// Physical width of this element image, in pixels.
    /// </summary>
    public double Width;

    /// <summary>
    /// Original text that should be written when this element is processed.
    /// </summary>
    public string Val;

    /// <summary>
    /// Actual text that should be written when this element is processed.
    /// </summary>
    public string ValToWrite;
  }
}
