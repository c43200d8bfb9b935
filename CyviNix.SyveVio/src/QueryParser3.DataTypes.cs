/*
 * Recursive-descent routines that consume tokens with Get() and choose between alternatives by the
 * integer Data of GetWayNode(), so each method expects the token stream to be positioned at its
 * first token and leaves it just past its last one. Some routines fill structured nodes
 * (SQLExpressionCaseFunction, SQLExpressionCast, SQLSelectItem subclasses, SQLType subclasses) by
 * passing their fields straight into the recursive out-parameter parsers. Others produce flat
 * keyword, symbol and builtin token lists in an AstNodeWithList. Every node is constructed with
 * the shared SQLContext, and SQLType is reached from the cast and convert parsers.
 */
using CyviNix.SyveVio;

using System;
namespace CyviNix.SyveVio
{

internal partial class QueryParser3 : BaseParser {
	/// <summary>
	/// Appends the window text to the caller's list rather than returning a node; consumed tokens
	/// and emitted text are kept apart, so each Get() only advances the input while the
	/// Keyword/Symbol/Add calls decide the output.
	/// </summary>
	public void ParseWindowClause(AstNodeWithList a) {
		int i = GetWayNode().Data;
		SQLOrderByClause source;
		SQLExpressionItem expression;
		// Optional leading form: three tokens are consumed at once, and the keywords, opening
		// symbol, order-by clause and closing symbol are emitted separately.
		if (i == 1) {
			Get();
			Get();
			Get();
			a.Keyword(ResourceStrings.GetInternedString("", 62655)).AddSpace(SQLFormattingOptions.kDoubleLine);
			a.Keyword(ResourceStrings.GetInternedString("", 57533)).AddSpace(SQLFormattingOptions.kDoubleLine);
			a.Symbol(ResourceStrings.GetInternedString("", 57973));
			ParseOrderByClause(out source);
			// The two keywords are emitted after ParseOrderByClause has consumed its tokens but
			// before the parsed clause is added, so they still appear in front of it in the
			// output.
			a.AddKeyword(ResourceStrings.GetInternedString("", 62512), false, SQLFormattingOptions.kDoubleLine);
			a.AddKeyword(ResourceStrings.GetInternedString("", 63667), true, SQLFormattingOptions.kDoubleLine);
			a.AddSpace(SQLFormattingOptions.kDoubleLine);
			a.Add(source);
			Get();
			a.Symbol(ResourceStrings.GetInternedString("", 62372)).AddSpace(SQLFormattingOptions.kDoubleLine);
		}
		Get();
		a.AddKeyword(ResourceStrings.GetInternedString("", 57466), false, SQLFormattingOptions.kDoubleLine);
		a.AddSpace(SQLFormattingOptions.kDoubleLine);
		Get();
		// Opens the window body with the same symbol id (57973) that the final AddSymbol(62372) at
		// the end of the method closes.
		a.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, SQLFormattingOptions.kDoubleLine);
		// Records whether a partition list was written, so the later order-by is only separated by
		// an extra space when something precedes it.
		bool hasPartition = false;
		if (GetWayNode().Data == 1) {
			Get();
			hasPartition = true;
			a.AddKeyword(ResourceStrings.GetInternedString("", 58367), false, SQLFormattingOptions.kDoubleLine);
			a.AddSpace(SQLFormattingOptions.kDoubleLine);
			Get();
			a.AddKeyword(ResourceStrings.GetInternedString("", 63667), false, SQLFormattingOptions.kDoubleLine);
			a.AddSpace(SQLFormattingOptions.kDoubleLine);
			ParseExpressionItem(out expression);
			a.Add(expression);
			// Each further item consumes its separator token, parses the expression, then emits
			// the separator (62373) before the expression; for three items this gives item, sep,
			// item, sep, item.
			while (GetWayNode().Data == 1) {
				Get();
				ParseExpressionItem(out expression);
				a.AddSymbol(ResourceStrings.GetInternedString("", 62373), false, SQLFormattingOptions.kDoubleLine);
				a.AddSpace(SQLFormattingOptions.kDoubleLine);
				a.Add(expression);
			}
		}
		if (GetWayNode().Data == 1) {
			if (hasPartition) {
				a.AddSpace(SQLFormattingOptions.kDoubleLine);
			}
			ParseOrderByClause(out source);
			a.AddKeyword(ResourceStrings.GetInternedString("", 62512), false, SQLFormattingOptions.kDoubleLine);
			a.AddKeyword(ResourceStrings.GetInternedString("", 63667), true, SQLFormattingOptions.kDoubleLine);
			a.AddSpace(SQLFormattingOptions.kDoubleLine);
			a.Add(source);
		}
		Get();
		a.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, SQLFormattingOptions.kDoubleLine);
	}

	/// <summary>
	/// The node is assigned to the out parameter before any parsing, and its Value, Test, Result
	/// and ElseExpression fields are filled in place through out arguments.
	/// </summary>
	public void ParseCaseExpression(out SQLExpressionItem a) {
		SQLExpressionCaseFunction CaseFunction = new SQLExpressionCaseFunction(SQLContext);
		SQLExpressionCaseFunction s = CaseFunction;
		a = s;
		Get();
		int swayNode_Data = GetWayNode().Data;

		switch(swayNode_Data)
		{
		// This branch parses a leading Value expression and uses ParseExpressionItem for each
		// Test; branch 1 has no Value and uses ParseOrExpression for its Tests.
		case 0:
		{
			ParseExpressionItem(out CaseFunction.Value);

			// At least one test/result pair is always required; the while loop adds any further
			// pairs, each added to CaseFunction before its fields are parsed.
			SQLCaseFunctionItem caseFunctionItem = new SQLCaseFunctionItem(SQLContext);

			CaseFunction.Add(caseFunctionItem);

			Get();

			ParseExpressionItem(out caseFunctionItem.Test);

			Get();

			ParseExpressionItem(out caseFunctionItem.Result);
			while (GetWayNode().Data == 1)
			{
				caseFunctionItem = new SQLCaseFunctionItem(SQLContext);

				CaseFunction.Add(caseFunctionItem);

				Get();

				ParseExpressionItem(out caseFunctionItem.Test);

				Get();

				ParseExpressionItem(out caseFunctionItem.Result);
			}

			break;
		}
		case 1:
		{
			SQLCaseFunctionItem caseFunctionItem = new SQLCaseFunctionItem(SQLContext);

			CaseFunction.Add(caseFunctionItem);

			Get();

			ParseOrExpression(out caseFunctionItem.Test);

			Get();

			ParseExpressionItem(out caseFunctionItem.Result);
			while (GetWayNode().Data == 1)
			{
				caseFunctionItem = new SQLCaseFunctionItem(SQLContext);

				CaseFunction.Add(caseFunctionItem);

				Get();

				ParseOrExpression(out caseFunctionItem.Test);

				Get();

				ParseExpressionItem(out caseFunctionItem.Result);
			}

			break;
		}
		default:
			// This branch throws a literal message, unlike the other parsers here, which use
			// resource string 63448.
			throw new Exception("Invalid grammar.");
		}
		// The else part is optional, and ElseExpression is only assigned when it is present; the
		// final Get() consumes the closing token in both cases.
		if(GetWayNode().Data == 1)
		{
			Get();

			ParseExpressionItem(out CaseFunction.ElseExpression);
		}

		Get();
	}

	/// <summary>
	/// Condition goes through ParseOrExpression, while both result branches go through
	/// ParseExpressionItem; ElseExpression stays unset when the optional branch is absent.
	/// </summary>
	public void ParseIfExpression(out SQLExpressionItem a) {
		SQLExpressionIfExpression ifExpression = new SQLExpressionIfExpression(SQLContext);
		a = ifExpression;
		Get();
		ParseOrExpression(out ifExpression.Condition);
		Get();
		ParseExpressionItem(out ifExpression.ThenExpression);
		if (GetWayNode().Data == 1) {
			Get();
			ParseExpressionItem(out ifExpression.ElseExpression);
		}
		Get();
	}

	/// <summary>
	/// Two tokens are consumed before the operand and one between operand and type, then SQLType
	/// parses the target type and the last Get() consumes the closing token.
	/// </summary>
	public void ParseCastExpression(out SQLExpressionItem a) {
		SQLExpressionCast cast = new SQLExpressionCast(SQLContext);
		a = cast;
		Get();
		Get();
		ParseExpressionItem(out cast.LExpression);
		Get();
		SQLType(out cast.CastToType);
		Get();
	}

	/// <summary>
	/// Unlike the cast parser, the type is parsed before the operand expression.
	/// </summary>
	public void ParseConvertExpression(out SQLExpressionItem a) {
		SQLExpressionConvert convert = new SQLExpressionConvert(SQLContext);
		a = convert;
		Get();
		Get();
		SQLType(out convert.CastToType);
		Get();
		ParseExpressionItem(out convert.LExpression);
		if (GetWayNode().Data == 1) {
			Get();
			Get();
			// The style number is built from t.val read right after the second Get(), so it takes
			// the text of the token that Get() has just consumed.
			convert.Style = new AstTokenNumber(SQLContext, t.val);
		}
		Get();
	}

	/// <summary>
	/// Builds a flat token list rather than a structured node: opening symbol 62645, one of three
	/// builtin words, a space and a string taken from t.val, then closing symbol 60328.
	/// </summary>
	public void ParseExtractFunction(out SQLExpressionItem a) {
		SQLExpressionNodeList function = new SQLExpressionNodeList(SQLContext);
		a = function;
		AstNodeWithList nodes = new AstNodeWithList(SQLContext);
		function.Items = nodes;
		Get();
		nodes.Symbol(ResourceStrings.GetInternedString("", 62645));
		switch (GetWayNode().Data) {
		case 0:
			Get();
			nodes.Builtin(ResourceStrings.GetInternedString("", 61627));
			break;
		case 1:
			Get();
			nodes.Builtin(ResourceStrings.GetInternedString("", 59550));
			break;
		case 2:
			Get();
			nodes.Builtin(ResourceStrings.GetInternedString("", 61541));
			break;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		Get();
		nodes.Space().String_(t.val);
		Get();
		nodes.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	/// <summary>
	/// Same token-list shape as the extract parser, but with a single fixed builtin and no
	/// alternative to choose.
	/// </summary>
	public void ParseSubstringFunction(out SQLExpressionItem a) {
		SQLExpressionNodeList function = new SQLExpressionNodeList(SQLContext);
		a = function;
		AstNodeWithList nodes = new AstNodeWithList(SQLContext);
		function.Items = nodes;
		Get();
		nodes.Symbol(ResourceStrings.GetInternedString("", 62645));
		Get();
		nodes.Builtin(ResourceStrings.GetInternedString("", 60304));
		Get();
		nodes.Space().String_(t.val);
		Get();
		nodes.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	public void ParseAggregateFunction(out SQLExpressionItem a) {
		SQLExpressionNodeList function = new SQLExpressionNodeList(SQLContext);
		a = function;
		AstNodeWithList nodes = new AstNodeWithList(SQLContext);
		function.Items = nodes;
		Get();
		nodes.Symbol(ResourceStrings.GetInternedString("", 62645));
		// The optional symbol (59921) is emitted only when its token is present, and comes before
		// the builtin word.
		if (GetWayNode().Data == 1) {
			Get();
			nodes.Symbol(ResourceStrings.GetInternedString("", 59921));
		}
		Get();
		nodes.Builtin(ResourceStrings.GetInternedString("", 57472)).Space();
		// The argument is either a full expression or a bare identifier; any other choice value
		// throws.
		switch (GetWayNode().Data) {
		case 0:
		{
			SQLExpressionItem argument;
			ParseExpressionItem(out argument);
			nodes.Add(argument);
			break;
		}
		case 1:
		{
			AstTokenIdentifier identifier;
			ParseIdentifier(out identifier);
			nodes.Add(identifier);
			break;
		}
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		Get();
		nodes.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	/// <summary>
	/// Always emits builtin 60012 followed by a space and one parsed expression between the opening
	/// and closing symbols.
	/// </summary>
	public void ParseDistinctFunction(out SQLExpressionItem a) {
		SQLExpressionNodeList function = new SQLExpressionNodeList(SQLContext);
		a = function;
		AstNodeWithList nodes = new AstNodeWithList(SQLContext);
		function.Items = nodes;
		Get();
		nodes.Symbol(ResourceStrings.GetInternedString("", 62645));
		Get();
		nodes.Builtin(ResourceStrings.GetInternedString("", 60012)).Space();
		SQLExpressionItem argument;
		ParseExpressionItem(out argument);
		nodes.Add(argument);
		Get();
		nodes.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	public void ParseUserType(out SQLType a) {
		SQLTypeUser userType = new SQLTypeUser(SQLContext);
		a = userType;
		ParseQualifiedName(out userType.TypeName);
	}

	/// <summary>
	/// Each loop pass parses an identifier, consumes the following separator and inserts the
	/// identifier at index 0, so the list ends up in reverse reading order: for a.b.c the list
	/// grows [a], then [b, a], and the final identifier gives [c, b, a].
	/// </summary>
	public void ParseQualifiedName(out SQLQualifiedName a) {
		a = new SQLQualifiedName(SQLContext);
		AstTokenIdentifier identifier;
		while (GetWayNode().Data == 1) {
			ParseIdentifier(out identifier);
			Get();
			a.Insert(0, identifier);
		}
		// The last identifier is always parsed outside the loop, so the name has at least one
		// part.
		ParseIdentifier(out identifier);
		a.Insert(0, identifier);
	}

	/// <summary>
	/// The first choice separates user types (delegated to ParseUserType) from standard types;
	/// standard types are then split by a second choice into three groups that differ in what may
	/// follow the type keyword.
	/// </summary>
	public void SQLType(out SQLType st) {
		switch (GetWayNode().Data) {
		case 0:
			ParseUserType(out st);
			return;
		case 1:
			break;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		SQLTypeStandard standardType = new SQLTypeStandard(SQLContext);
		AstNodeWithList tokens = new AstNodeWithList(SQLContext);
		standardType.Tokens = tokens;
		st = standardType;
		// Group 0 types return straight after their keywords and never take a trailing number
		// list.
		switch (GetWayNode().Data) {
		case 0:
			switch (GetWayNode().Data) {
			case 0:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 61935));
				return;
			case 1:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 61852));
				return;
			case 2:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 61125));
				return;
			case 3:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 57705));
				return;
			case 4:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 60601));
				return;
			case 5:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 59830));
				return;
			case 6:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 61470));
				return;
			case 7:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 62795));
				return;
			case 8:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 63424));
				return;
			case 9:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 58629));
				return;
			case 10:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 62908));
				return;
			case 11:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 59457));
				return;
			case 12:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 63074));
				return;
			// Two-token types consume both tokens first, then emit both keywords, passing true
			// only for the second one.
			case 13:
				Get();
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 57803));
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 59457), true);
				return;
			case 14:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 62094));
				return;
			case 15:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 63027));
				return;
			case 16:
				Get();
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 61515));
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 62829), true);
				return;
			case 17:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 59614));
				return;
			case 18:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 63208));
				return;
			case 19:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 60013));
				return;
			case 20:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 62666));
				return;
			case 21:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 62142));
				return;
			case 22:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 60081));
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		// Group 1 types may be followed by a list holding a single number.
		case 1:
			switch (GetWayNode().Data) {
			case 0:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 60999));
				break;
			case 1:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 59804));
				break;
			case 2:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 58955));
				break;
			case 3:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 60921));
				break;
			// This alternative has an optional leading keyword (57803) followed by a space, a
			// required choice between two keywords, and an optional trailing keyword (61637).
			case 4:
				if (GetWayNode().Data == 1) {
					Get();
					tokens.AddKeyword(ResourceStrings.GetInternedString("", 57803));
					tokens.AddSpace(SQLFormattingOptions.kDoubleLine);
				}
				switch (GetWayNode().Data) {
				case 0:
					Get();
					tokens.AddKeyword(ResourceStrings.GetInternedString("", 59671));
					break;
				case 1:
					Get();
					tokens.AddKeyword(ResourceStrings.GetInternedString("", 59195));
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				if (GetWayNode().Data == 1) {
					Get();
					tokens.AddKeyword(ResourceStrings.GetInternedString("", 61637), true);
				}
				break;
			case 5:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 59209));
				break;
			case 6:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 61547));
				break;
			case 7:
				Get();
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 59209));
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 61637), true);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			// Without the optional suffix the type ends here; with it, two tokens are consumed
			// before t.val is read as the number, and the last Get() consumes the closing token.
			if (GetWayNode().Data != 1) {
				return;
			}
			Get();
			Get();
			tokens.AddSymbol(ResourceStrings.GetInternedString("", 57973));
			tokens.AddNumber(t.val);
			tokens.AddSymbol(ResourceStrings.GetInternedString("", 62372));
			Get();
			return;
		// Group 2 types may take one or two numbers; for a type written with 10 and 2, the tokens
		// come out as open symbol, 10, separator 62373, 2, close symbol.
		case 2:
			switch (GetWayNode().Data) {
			case 0:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 60655));
				break;
			case 1:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 59214));
				break;
			case 2:
				Get();
				tokens.AddKeyword(ResourceStrings.GetInternedString("", 57387));
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			if (GetWayNode().Data != 1) {
				return;
			}
			Get();
			Get();
			tokens.AddSymbol(ResourceStrings.GetInternedString("", 57973));
			tokens.AddNumber(t.val);
			if (GetWayNode().Data == 1) {
				Get();
				Get();
				tokens.AddSymbol(ResourceStrings.GetInternedString("", 62373));
				tokens.AddNumber(t.val);
			}
			tokens.AddSymbol(ResourceStrings.GetInternedString("", 62372));
			Get();
			return;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Branches in order: all columns, an alias written before its expression, all columns of a
	/// database object, and an expression with an optional alias after it.
	/// </summary>
	public void ParseSelectItem(out SQLSelectItem a) {
		a = null;
		switch (GetWayNode().Data) {
		case 0:
			Get();
			a = new SQLSelectItemAllColumns(SQLContext);
			return;
		case 1:
		{
			// In this form the alias is parsed first, the Get() consumes the token between alias
			// and expression, and only then is the expression parsed.
			SQLAliasExpression alias = new SQLAliasEqualsExpression(SQLContext);
			ParseAliasExpression(alias);
			Get();
			SQLSelectItemExpression expressionItem = new SQLSelectItemExpression(SQLContext);
			a = expressionItem;
			ParseExpressionItem(out expressionItem.Expression);
			expressionItem.Alias = alias;
			return;
		}
		case 2:
		{
			SQLSelectItemAllTableColumns tableColumns = new SQLSelectItemAllTableColumns(SQLContext);
			a = tableColumns;
			// After the database object is read, Get() consumes one more token, which is not added
			// to the node.
			ReadDatabaseObject(out tableColumns.DatabaseObject);
			Get();
			return;
		}
		case 3:
		{
			SQLSelectItemExpression expressionItem = new SQLSelectItemExpression(SQLContext);
			a = expressionItem;
			ParseExpressionItem(out expressionItem.Expression);
			// The alias is optional; AsKeyword is set only when its keyword token was consumed
			// before the alias itself.
			if (GetWayNode().Data == 1) {
				SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(SQLContext);
				if (GetWayNode().Data == 1) {
					Get();
					alias.AsKeyword = true;
				}
				ParseAliasExpression(alias);
				expressionItem.Alias = alias;
			}
			return;
		}
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}
}
}
