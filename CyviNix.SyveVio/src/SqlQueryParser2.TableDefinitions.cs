/*
 * Parses SQL data-type and column-definition fragments by recursive descent, producing either an
 * SQLTypeUser holding a qualified name or an SQLTypeStandard whose Tokens list the other methods
 * fill. Each method reads GetWayNode().Data to pick a branch, calls Get() to move past the tokens
 * it handles, and appends keyword, symbol, space, number or name entries to the AstNodeWithList
 * passed down. Keywords and symbols are written from fixed resource strings, not from the source
 * token text. Numbers are the only entries copied from CurrentToken.val, and names come from
 * ParseIdentifier. A selector value with no matching case throws a plain Exception carrying the
 * same resource message in every switch.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser2 : BaseParser
{
	/// <summary>
	/// Chooses one of five fixed keyword texts by selector value and consumes one token before
	/// building the AstTokenKeyword. The consumed token's own text is not used. A selector outside
	/// 0–4 throws before Kwd is assigned.
	/// </summary>
	public void ParseKeyword(out AstTokenKeyword Kwd)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Kwd = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 61756));
				break;
			case 1:
				Get();
				Kwd = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 60540));
				break;
			case 2:
				Get();
				Kwd = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 59786));
				break;
			case 3:
				Get();
				Kwd = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 59629));
				break;
			case 4:
				Get();
				Kwd = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 62594));
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Assigns t before parsing so the cast in the next call can fill TypeName through the out
	/// parameter. The result is always an SQLTypeUser.
	/// </summary>
	public void ParseUserType(out SQLType t)
	{
		t = new SQLTypeUser(SQLContext);
		ParseQualifiedName8(out ((SQLTypeUser) t).TypeName);
	}

	/// <summary>
	/// Inserts each identifier at index 0, so the parts end up in reverse of the order they were
	/// read. For parts a, b, c the loop gives [a], then [b, a], and the final identifier c gives
	/// [c, b, a].
	/// </summary>
	public void ParseQualifiedName8(out SQLQualifiedName result)
	{
		result = new SQLQualifiedName(SQLContext);
		AstTokenIdentifier identifier;
		// Each pass reads one identifier and the token after it, and the loop stops when the
		// selector is not 1. One last identifier is still required, so a name always has at least
		// one part.
		while (GetWayNode().Data == 1)
		{
			ParseIdentifier(out identifier);
			// Consumes the separating token between parts without recording it in the name.
			Get();
			result.Insert(0, identifier);
		}
		ParseIdentifier(out identifier);
		result.Insert(0, identifier);
	}

	/// <summary>
	/// Case 0 yields a user-defined type. Case 1 yields a standard type whose token list is filled
	/// by one of three sub-parsers.
	/// </summary>
	public void ParseDataType(out SQLType T)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				ParseUserType(out T);
				break;
			case 1:
				var tmpSQLTypeStandard = new SQLTypeStandard(SQLContext);
				var tmpAstNodeWithList = new AstNodeWithList(SQLContext);
				tmpSQLTypeStandard.Tokens = tmpAstNodeWithList;
				T = tmpSQLTypeStandard;
				// This second selector read picks the sub-parser. Any value other than 0–2 throws
				// even though T has already been assigned.
				switch (GetWayNode().Data)
				{
					case 0:
						ParseCreateStatement(tmpAstNodeWithList);
						break;
					case 1:
						ParseDropClause(tmpAstNodeWithList);
						break;
					case 2:
						ParseTypeWithLength(tmpAstNodeWithList);
						break;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Dispatches on seven selector values. Only cases 0 and 1 can add trailing parts afterwards,
	/// and each of those parts is gated by a fresh selector read.
	/// </summary>
	public void ParseCreateStatement(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				ParseSizedClause(node);
				// Optional tail: two tokens are consumed and replaced by two fixed keywords, with
				// spaces around them, followed by a qualified name added through
				// ParseQualifiedNameInto.
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					node.AddSpace(2);
					node.AddKeyword(ResourceStrings.GetInternedString("", 59195), false, 2);
					node.AddSpace(2);
					node.AddKeyword(ResourceStrings.GetInternedString("", 59264), false, 2);
					node.AddSpace(2);
					ParseQualifiedNameInto(node);
				}
				// Checked independently of the previous block, so the aliased name may follow with
				// or without that tail. The space comes first because ParseAliasedName starts with
				// a keyword and adds no leading space.
				if (GetWayNode().Data == 1)
				{
					node.AddSpace(2);
					ParseAliasedName(node);
				}
				break;
			// Same pattern as case 0 but without the two-keyword tail. Only the optional aliased
			// name may follow ParseAlterStatement.
			case 1:
				ParseAlterStatement(node);
				if (GetWayNode().Data == 1)
				{
					node.AddSpace(2);
					ParseAliasedName(node);
				}
				break;
			case 2:
				ParseRangeClause(node);
				break;
			case 3:
				ParseOptionalSpec(node);
				break;
			case 4:
				ParseSimpleKeyword(node);
				break;
			case 5:
				ParseDefaultOrCheck(node);
				break;
			case 6:
				ParseReferencesClause(node);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Consumes one token, emits its fixed keyword, then leaves the rest to ParseBracketedList on
	/// the same list.
	/// </summary>
	public void ParseDropClause(AstNodeWithList node)
	{
		Get();
		node.AddKeyword(ResourceStrings.GetInternedString("", 61511), false, 2);
		ParseBracketedList(node);
	}

	/// <summary>
	/// Consumes two tokens but emits one keyword and the symbol at id 57973, then a qualified name
	/// node. One more token is consumed for the symbol at id 62372, and an optional space-prefixed
	/// alias clause may follow.
	/// </summary>
	public void ParseTypeWithLength(AstNodeWithList node)
	{
		Get();
		Get();
		node.AddKeyword(ResourceStrings.GetInternedString("", 62289), false, 2);
		node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
		ParseQualifiedNameNode(node);
		Get();
		node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
		if (GetWayNode().Data == 1)
		{
			node.AddSpace(2);
			ParseAliasClause(node);
		}
	}

	/// <summary>
	/// Six shapes. Cases 0 and 1 are a single keyword with an optional symbol-wrapped number. Cases
	/// 2 and 3 consume two keyword tokens and require the wrapped number. Case 4 is one keyword
	/// with a required wrapped number. Case 5 delegates to ParseTableConstraint.
	/// </summary>
	public void ParseSizedClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				// The keyword comes from a fixed resource string, so the output spelling does not
				// depend on how the source token was written.
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59195), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericLiteralSuffix(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			case 1:
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59671), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericLiteralSuffix(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			// Each Get() matches one emitted element: two for the keywords, one for the symbol at
			// id 57973, and one after the number for the symbol at id 62372.
			case 2:
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59195), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 61637), false, 2);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
				ParseNumericLiteralSuffix(node);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				break;
			case 3:
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59671), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 61637), false, 2);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
				ParseNumericLiteralSuffix(node);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				break;
			case 4:
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 60921), false, 2);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
				ParseNumericLiteralSuffix(node);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				break;
			case 5:
				ParseTableConstraint(node);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Wraps ParseQualifiedName8 so the reversed-order name goes into the list as a single entry.
	/// </summary>
	public void ParseQualifiedNameInto(AstNodeWithList node)
	{
		SQLQualifiedName name;
		ParseQualifiedName8(out name);
		node.Add(name);
	}

	/// <summary>
	/// Consumes one token for the keyword, adds a space, then appends a qualified name. Callers
	/// therefore supply only the leading space.
	/// </summary>
	public void ParseAliasedName(AstNodeWithList node)
	{
		Get();
		node.AddKeyword(ResourceStrings.GetInternedString("", 60342), false, 2);
		node.AddSpace(2);
		SQLQualifiedName name;
		ParseQualifiedName8(out name);
		node.Add(name);
	}

	/// <summary>
	/// Seven branches that differ in how many keyword tokens are consumed (one to three) and in
	/// whether the symbol-wrapped number is optional (cases 0–2) or required (cases 3–5). Case 6
	/// hands off to ParseAlterColumnAction.
	/// </summary>
	public void ParseAlterStatement(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 57803), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 59195), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericLiteralSuffix(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			case 1:
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 57803), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 59671), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericLiteralSuffix(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			case 2:
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59804), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericLiteralSuffix(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			// Three tokens become three keywords separated by two spaces. The fourth Get() below
			// is for the symbol at id 57973.
			case 3:
				Get();
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 57803), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 59195), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 61637), false, 2);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
				ParseNumericLiteralSuffix(node);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				break;
			case 4:
				Get();
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 57803), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 59671), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 61637), false, 2);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
				ParseNumericLiteralSuffix(node);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				break;
			case 5:
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59804), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 61637), false, 2);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
				ParseNumericLiteralSuffix(node);
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				break;
			case 6:
				ParseAlterColumnAction(node);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Both branches end with an optional symbol-wrapped ParseNumericValueList. Case 0 first turns
	/// three tokens into three keywords; case 1 turns one token into one keyword.
	/// </summary>
	public void ParseRangeClause(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59209), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 58858), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 57383), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericValueList(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			case 1:
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 57523), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericValueList(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Only chooses between ParseDateOffsetClause and ParseSpacedKeywordClause and emits nothing
	/// itself.
	/// </summary>
	public void ParseOptionalSpec(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				ParseDateOffsetClause(node);
				break;
			case 1:
				ParseSpacedKeywordClause(node);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Consumes one token and emits one fixed keyword.
	/// </summary>
	public void ParseSimpleKeyword(AstNodeWithList node)
	{
		Get();
		node.AddKeyword(ResourceStrings.GetInternedString("", 59004), false, 2);
	}

	/// <summary>
	/// Case 0 is a lone keyword. Cases 1 and 2 share one shape: a keyword, an optional numeric
	/// block, then a second optional block ending in ParseThreeKeywordClause.
	/// </summary>
	public void ParseDefaultOrCheck(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 62798), false, 2);
				break;
			case 1:
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59705), false, 2);
				// Consumes two tokens before adding the symbol and the number. The number is taken
				// from CurrentToken.val after the second Get(), whereas ParseNumericLiteralSuffix
				// calls Get() itself before reading it.
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					node.AddNumber(CurrentToken.val, false, 2);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				if (GetWayNode().Data == 1)
				{
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
					ParseThreeKeywordClause(node);
				}
				break;
			case 2:
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59636), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					node.AddNumber(CurrentToken.val, false, 2);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				if (GetWayNode().Data == 1)
				{
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
					ParseThreeKeywordClause(node);
				}
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Consumes one token for a fixed keyword and adds a space before ParseColumnOptions writes the
	/// rest to the same list.
	/// </summary>
	public void ParseReferencesClause(AstNodeWithList node)
	{
		Get();
		node.AddKeyword(ResourceStrings.GetInternedString("", 58985), false, 2);
		node.AddSpace(2);
		ParseColumnOptions(node);
	}

	/// <summary>
	/// Callers consume the token before the number and emit the symbol at id 57973 themselves. This
	/// method consumes the number token, copies CurrentToken.val as a number entry, and may add a
	/// space-prefixed ParseOptionalKeywordClause. The symbol at id 62372 after it is left to the
	/// caller.
	/// </summary>
	public void ParseNumericLiteralSuffix(AstNodeWithList node)
	{
		Get();
		node.AddNumber(CurrentToken.val, false, 2);
		if (GetWayNode().Data == 1)
		{
			node.AddSpace(2);
			ParseOptionalKeywordClause(node);
		}
	}

	/// <summary>
	/// Mirrors ParseRangeClause. Cases 0 and 1 turn three tokens into three keywords, case 2 turns
	/// one token into one keyword, and each ends with an optional symbol-wrapped
	/// ParseNumericValueList.
	/// </summary>
	public void ParseTableConstraint(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59195), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 58858), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 57383), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericValueList(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			case 1:
				Get();
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59671), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 58858), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 57383), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericValueList(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			case 2:
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59660), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericValueList(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Like ParseNumericLiteralSuffix but with two independent optional parts, each preceded by a
	/// space: ParseSymbolChoice, then ParseOptionalKeywordClause. Either, both or neither may
	/// appear.
	/// </summary>
	public void ParseNumericValueList(AstNodeWithList node)
	{
		Get();
		node.AddNumber(CurrentToken.val, false, 2);
		// Read after the number has been consumed. A value of 1 here does not stop the following
		// check from also matching.
		if (GetWayNode().Data == 1)
		{
			node.AddSpace(2);
			ParseSymbolChoice(node);
		}
		if (GetWayNode().Data == 1)
		{
			node.AddSpace(2);
			ParseOptionalKeywordClause(node);
		}
	}

	/// <summary>
	/// Case 0 consumes four tokens for four keywords joined by three spaces, case 1 consumes three,
	/// and case 2 consumes one. All three end with the same optional symbol-wrapped
	/// ParseNumericValueList.
	/// </summary>
	public void ParseAlterColumnAction(AstNodeWithList node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Get();
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 57803), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 59195), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 58858), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 57383), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericValueList(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			case 1:
				Get();
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59804), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 58858), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 57383), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericValueList(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			case 2:
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 60158), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					ParseNumericValueList(node);
					Get();
					node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}
}
}
