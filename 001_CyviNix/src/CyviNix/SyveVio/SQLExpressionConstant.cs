namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a constant SQL expression item.
	/// </summary>
	public class SQLExpressionConstant : SQLExpressionItemWithList
	{
		/// <summary>
		/// Creates a new instance of SQLExpressionConstant.
		/// </summary>
		public SQLExpressionConstant(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Output is just the concatenation of each item's SQL; an empty constant writes nothing.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Tokens are written in the order they were added, with no separators, so any spacing
			// must be added as explicit space tokens.
			for (int i = 0; i < Count; i++)
				Items[i].BuildSQL(builder, format);
		}

		/// <summary>
		/// Adds whitespace token.
		/// </summary>
		public void AddSpace(int newLineIndex)
		{
			// The newLineIndex is passed through unchanged to the space token; what its values
			// mean is decided by AstNodeSpace.
			Add(new AstNodeSpace(SQLContext, newLineIndex));
		}

		/// <summary>
		/// Adds whitespace token.
		/// </summary>
		public void AddSpace()
		{
			// Every overload without an explicit newLineIndex uses 2, so all default spacing
			// matches this call.
			AddSpace(2);
		}

		/// <summary>
		/// Adds AST node token.
		/// </summary>
		public void AddNode(AstNode node, bool spaceBefore, int newLineIndex)
		{
			// The space is added before the node, so with spaceBefore true the count grows by two
			// items rather than one.
			if (spaceBefore)
				AddSpace(newLineIndex);

			// The node is appended as is and nothing here checks it for null.
			Add(node);
		}

		/// <summary>
		/// Adds AST node token.
		/// </summary>
		public void AddNode(AstNode node, bool spaceBefore)
		{
			AddNode(node, spaceBefore, 2);
		}

		/// <summary>
		/// Adds AST node token.
		/// </summary>
		public void AddNode(AstNode node)
		{
			AddNode(node, false, 2);
		}

		/// <summary>
		/// Adds keyword token.
		/// </summary>
		public void AddKeyword(string keyword, bool spaceBefore, int newLineIndex)
		{
			// Each AddX method follows the same rule: an optional space first, then exactly one
			// token of its kind.
			if (spaceBefore)
				AddSpace(newLineIndex);

			// The keyword text is handed to the token unchanged; no case folding or validation
			// happens here.
			Add(new AstTokenKeyword(SQLContext, keyword));
		}

		/// <summary>
		/// Adds keyword token.
		/// </summary>
		public void AddKeyword(string keyword, bool spaceBefore)
		{
			AddKeyword(keyword, spaceBefore, 2);
		}

		/// <summary>
		/// Adds keyword token.
		/// </summary>
		public void AddKeyword(string keyword)
		{
			AddKeyword(keyword, false, 2);
		}

		/// <summary>
		/// Adds identifier token.
		/// </summary>
		public void AddIdentifier(string identifier, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
				AddSpace(newLineIndex);

			Add(new AstTokenIdentifier(SQLContext, identifier));
		}

		/// <summary>
		/// Adds identifier token.
		/// </summary>
		public void AddIdentifier(string identifier, bool spaceBefore)
		{
			AddIdentifier(identifier, spaceBefore, 2);
		}

		/// <summary>
		/// Adds identifier token.
		/// </summary>
		public void AddIdentifier(string identifier)
		{
			AddIdentifier(identifier, false, 2);
		}

		/// <summary>
		/// Adds built-in entity token.
		/// </summary>
		public void AddBuiltin(string builtin, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
				AddSpace(newLineIndex);

			Add(new AstTokenBuiltin(SQLContext, builtin));
		}

		/// <summary>
		/// Adds built-in entity token.
		/// </summary>
		public void AddBuiltin(string builtin, bool spaceBefore)
		{
			AddBuiltin(builtin, spaceBefore, 2);
		}

		/// <summary>
		/// Adds built-in entity token.
		/// </summary>
		public void AddBuiltin(string builtin)
		{
			AddBuiltin(builtin, false, 2);
		}

		/// <summary>
		/// Adds symbol token.
		/// </summary>
		public void AddSymbol(string symbol, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
				AddSpace(newLineIndex);

			Add(new AstTokenSymbol(SQLContext, symbol));
		}

		/// <summary>
		/// Adds symbol token.
		/// </summary>
		public void AddSymbol(string symbol, bool spaceBefore)
		{
			AddSymbol(symbol, spaceBefore, 2);
		}

		/// <summary>
		/// Adds symbol token.
		/// </summary>
		public void AddSymbol(string symbol)
		{
			AddSymbol(symbol, false, 2);
		}

		/// <summary>
		/// Adds number token.
		/// </summary>
		public void AddNumber(string number, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
				AddSpace(newLineIndex);

			Add(new AstTokenNumber(SQLContext, number));
		}

		/// <summary>
		/// Adds number token.
		/// </summary>
		public void AddNumber(string number, bool spaceBefore)
		{
			AddNumber(number, spaceBefore, 2);
		}

		/// <summary>
		/// Adds number token.
		/// </summary>
		public void AddNumber(string number)
		{
			AddNumber(number, false, 2);
		}

		/// <summary>
		/// Adds string token.
		/// </summary>
		public void AddString(string str, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
				AddSpace(newLineIndex);

			// The string value is passed unchanged to AstTokenString; any quoting on output
			// depends on that token.
			Add(new AstTokenString(SQLContext, str));
		}

		/// <summary>
		/// Adds string token.
		/// </summary>
		public void AddString(string str, bool spaceBefore)
		{
			AddString(str, spaceBefore, 2);
		}

		/// <summary>
		/// Adds string token.
		/// </summary>
		public void AddString(string str)
		{
			AddString(str, false, 2);
		}

		/// <summary>
		/// Adds whitespace token.
		/// </summary>
		public SQLExpressionConstant Space(int newLineIndex)
		{
			AddSpace(newLineIndex);
			// Returning this lets calls chain, for example Keyword("NULL").Space().Symbol("+")
			// adds three tokens in that order.
			return this;
		}

		/// <summary>
		/// Adds whitespace token.
		/// </summary>
		public SQLExpressionConstant Space()
		{
			return Space(2);
		}

		/// <summary>
		/// Adds AST node token.
		/// </summary>
		public SQLExpressionConstant Node(AstNode node)
		{
			// The chaining methods never add a leading space; call Space() between tokens where
			// separation is needed.
			AddNode(node);
			return this;
		}

		/// <summary>
		/// Adds keyword token.
		/// </summary>
		public SQLExpressionConstant Keyword(string keyword)
		{
			AddKeyword(keyword);
			return this;
		}

		/// <summary>
		/// Adds built-in entity token.
		/// </summary>
		public SQLExpressionConstant Builtin(string builtin)
		{
			AddBuiltin(builtin);
			return this;
		}

		/// <summary>
		/// Adds identifier token.
		/// </summary>
		public SQLExpressionConstant Identifier(string identifier)
		{
			AddIdentifier(identifier);
			return this;
		}

		/// <summary>
		/// Adds symbol token.
		/// </summary>
		public SQLExpressionConstant Symbol(string symbol)
		{
			AddSymbol(symbol);
			return this;
		}

		/// <summary>
		/// Adds number token.
		/// </summary>
		public SQLExpressionConstant Number(string number)
		{
			AddNumber(number);
			return this;
		}

		/// <summary>
		/// Adds string token.
		/// </summary>
		public SQLExpressionConstant String_(string @string)
		{
			// The trailing underscore and the @ prefix avoid a clash with the string keyword; the
			// call is the same as AddString with no space.
			AddString(@string);
			return this;
		}
	}
}
