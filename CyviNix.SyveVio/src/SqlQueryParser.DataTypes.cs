/*
 * Recursive-descent routines of the SQL parser, each reading one grammar rule. Every method asks
 * GetWayNode().Data which alternative applies, consumes that alternative's tokens with Get(), and
 * appends matching keywords, symbols, numbers, spaces or sub-nodes to the AstNodeWithList it is
 * given. Emitted keywords and symbols are fixed ResourceStrings lookups rather than the consumed
 * token text, while numbers are copied from CurrentToken.val straight after the Get() that reads
 * them. Rules nest through direct calls; for example, ParseColumnList repeats
 * ParseColumnDefinition, and ParseTableReference2 chains ParseParenthesizedNumber and
 * ParseOffsetClause. Every switch rejects an unexpected alternative by throwing an Exception with
 * one shared resource message.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : BaseParser
{
	#region 'BNF goals'

	/// <summary>
	/// Writes one of three keyword sequences, then an optional bracketed list. In each branch the
	/// number of Get() calls equals the number of keywords written (four, three or one), so the
	/// token position stays in step with the output.
	/// </summary>
	public void ParseCreateStatement(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				Get();
				Get();
				Get();
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 57803), false, 2);
				Node.AddSpace(2);
				Node.AddKeyword(ResourceStrings.GetInternedString("", 59195), false, 2);
				Node.AddSpace(2);
				Node.AddKeyword(ResourceStrings.GetInternedString("", 58858), false, 2);
				Node.AddSpace(2);
				Node.AddKeyword(ResourceStrings.GetInternedString("", 57383), false, 2);
			}
				break;

			case 1:
			{
				Get();
				Get();
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 59804), false, 2);
				Node.AddSpace(2);
				Node.AddKeyword(ResourceStrings.GetInternedString("", 58858), false, 2);
				Node.AddSpace(2);
				Node.AddKeyword(ResourceStrings.GetInternedString("", 57383), false, 2);
			}
				break;

			case 2:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 60158), false, 2);
			}
				break;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		// A separate GetWayNode() decision after the switch picks the optional suffix. Value 1
		// consumes the opening token, delegates the items to ParseNumericList, then consumes the
		// closing token; any other value adds nothing.
		if (GetWayNode().Data == 1)
		{
			Get();
			Node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
			ParseNumericList(Node);
			Get();
			Node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
		}
	}

	/// <summary>
	/// Writes a type keyword and, for the first three alternatives only, an optional bracketed
	/// length with an optional second number.
	/// </summary>
	public void ParseTypeWithLength(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				// This alternative consumes two tokens but writes a single keyword, so the output
				// has fewer elements than the input.
				Get();
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 57387), false, 2);
			}
				break;

			case 1:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 60655), false, 2);
			}
				break;

			case 2:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 59214), false, 2);
			}
				break;

			case 3:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 57705), false, 2);
			}
				// Alternatives 3 to 6 use return rather than break, so they skip the length suffix
				// below entirely.
				return;

			case 4:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 61125), false, 2);
			}
				return;

			case 5:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 61852), false, 2);
			}
				return;

			case 6:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 61935), false, 2);
			}
				return;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		// Trace for alternative 0 with both numbers present: 2 tokens for the keyword, 2 for the
		// opening symbol and first number, 2 for the separator and second number, and 1 for the
		// closing symbol, giving 7 tokens in all.
		if (GetWayNode().Data != 1)
		{
			return;
		}

		Get();
		Get();
		Node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
		// The first Get() above consumes the opening symbol and the second consumes the number, so
		// CurrentToken.val here is the number.
		Node.AddNumber(CurrentToken.val, false, 2);
		if (GetWayNode().Data == 1)
		{
			Get();
			Get();
			// This is the same separator symbol that ParseColumnList places between definitions,
			// again followed by a space.
			Node.AddSymbol(ResourceStrings.GetInternedString("", 62373), false, 2);
			Node.AddSpace(2);
			Node.AddNumber(CurrentToken.val, false, 2);
		}
		Get();
		Node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
	}

	/// <summary>
	/// Alternative 0 allows an optional bracketed single number. Alternative 1 is one token and one
	/// keyword. Alternative 2 is two tokens written as two spaced keywords.
	/// </summary>
	public void ParseCharacterType(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				Get();
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 60999), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					Node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					Node.AddNumber(CurrentToken.val, false, 2);
					Get();
					Node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
			}
				break;

			case 1:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 61470), false, 2);
			}
				break;

			case 2:
			{
				Get();
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 61515), false, 2);
				Node.AddSpace(2);
				Node.AddKeyword(ResourceStrings.GetInternedString("", 62829), false, 2);
			}
				break;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Two single-token alternatives, each replaced by a fixed keyword.
	/// </summary>
	public void ParseNullability(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 62130), false, 2);
			}
				break;

			case 1:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 62532), false, 2);
			}
				break;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Like ParseNullability, but it emits symbols instead of keywords, with three alternatives.
	/// </summary>
	public void ParseSymbolOperator(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				Get();
				Node.AddSymbol(ResourceStrings.GetInternedString("", 59237), false, 2);
			}
				break;

			case 1:
			{
				Get();
				Node.AddSymbol(ResourceStrings.GetInternedString("", 58734), false, 2);
			}
				break;

			case 2:
			{
				Get();
				Node.AddSymbol(ResourceStrings.GetInternedString("", 63728), false, 2);
			}
				break;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Both alternatives consume three tokens and write three spaced keywords. Only the first
	/// keyword differs; the last two are identical resources.
	/// </summary>
	public void ParseTemporalOption(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				Get();
				Get();
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 59122), false, 2);
				Node.AddSpace(2);
				Node.AddKeyword(ResourceStrings.GetInternedString("", 59705), false, 2);
				Node.AddSpace(2);
				Node.AddKeyword(ResourceStrings.GetInternedString("", 58802), false, 2);
			}
				break;

			case 1:
			{
				Get();
				Get();
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 60598), false, 2);
				Node.AddSpace(2);
				Node.AddKeyword(ResourceStrings.GetInternedString("", 59705), false, 2);
				Node.AddSpace(2);
				Node.AddKeyword(ResourceStrings.GetInternedString("", 58802), false, 2);
			}
				break;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Alternative 0 is a ParseParenthesizedNumber part, then a keyword between spaces, then a
	/// ParseOffsetClause part. Alternative 1 hands the whole rule to ParseLimitClause.
	/// </summary>
	public void ParseTableReference2(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				ParseParenthesizedNumber(Node);
				Node.AddSpace(2);
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 58660), false, 2);
				Node.AddSpace(2);
				ParseOffsetClause(Node);
			}
				break;

			case 1:
			{
				ParseLimitClause(Node);
			}
				break;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Between the opening and closing symbols there is always at least one column definition,
	/// because the first is parsed before the loop is consulted. An empty bracket pair is therefore
	/// not accepted here.
	/// </summary>
	public void ParseColumnList(AstNodeWithList Node)
	{
		Get();
		Node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
		ParseColumnDefinition(Node);
		// Each decision value of 1 consumes a separator token and adds the separator plus a space
		// before the next definition. Three definitions take two iterations.
		while (GetWayNode().Data == 1)
		{
			Get();
			Node.AddSymbol(ResourceStrings.GetInternedString("", 62373), false, 2);
			Node.AddSpace(2);
			ParseColumnDefinition(Node);
		}
		Get();
		Node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
	}

	/// <summary>
	/// Adds the identifier and the type produced by ParseTypeSpecification as child nodes,
	/// separated by one space.
	/// </summary>
	public void ParseColumnDefinition(AstNodeWithList Node)
	{
		AstTokenIdentifier identifier;
		ReadIdentifier(out identifier);
		Node.Add(identifier);
		Node.AddSpace(2);
		SQLType columnType;
		ParseTypeSpecification(out columnType);
		Node.Add(columnType);
	}

	/// <summary>
	/// Wraps ParseQualifiedName6 so that its result lands as a child of a list node.
	/// </summary>
	public void ParseQualifiedNameItem2(AstNodeWithList Node)
	{
		SQLQualifiedName name;
		ParseQualifiedName6(out name);
		Node.Add(name);
	}

	/// <summary>
	/// One token becomes a fixed keyword, followed by a space and then whatever ParseNamedReference
	/// selects.
	/// </summary>
	public void ParseDefaultClause2(AstNodeWithList Node)
	{
		Get();
		Node.AddKeyword(ResourceStrings.GetInternedString("", 63699), false, 2);
		Node.AddSpace(2);
		ParseNamedReference(Node);
	}

	/// <summary>
	/// Either a qualified name from ParseQualifiedName6 or a single-token keyword.
	/// </summary>
	public void ParseNamedReference(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				SQLQualifiedName name;
				ParseQualifiedName6(out name);
				Node.Add(name);
			}
				break;

			case 1:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 60295), false, 2);
			}
				break;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Alternative 0 has the same shape as ParseParenthesizedNumber. Alternative 1 writes a keyword
	/// with an optional bracket that holds one number, or two numbers joined by a different symbol
	/// from the list separator.
	/// </summary>
	public void ParseLimitClause(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				ParseSortDirection(Node);
				if (GetWayNode().Data == 1)
				{
					Get();
					Node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					Get();
					Node.AddNumber(CurrentToken.val, false, 2);
					Get();
					Node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
			}
				break;

			case 1:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 61507), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					Get();
					Node.AddNumber(CurrentToken.val, false, 2);
					// The inner decision is only taken once the first number has been read. The
					// closing Get() below runs in both cases, so the bracket is always closed.
					if (GetWayNode().Data == 1)
					{
						Get();
						Node.AddSymbol(ResourceStrings.GetInternedString("", 59902), false, 2);
						Get();
						Node.AddNumber(CurrentToken.val, false, 2);
					}
					Get();
					Node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
			}
				break;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Five single-token keyword alternatives. ParseParenthesizedNumber, ParseLimitClause and
	/// ParseOffsetClause all reuse this rule.
	/// </summary>
	public void ParseSortDirection(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 61756), false, 2);
			}
				break;

			case 1:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 60540), false, 2);
			}
				break;

			case 2:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 59786), false, 2);
			}
				break;

			case 3:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 59629), false, 2);
			}
				break;

			case 4:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 62594), false, 2);
			}
				break;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// A ParseSortDirection keyword, optionally followed by a bracketed single number. The three
	/// Get() calls consume the opening symbol, the number and the closing symbol in that order.
	/// </summary>
	public void ParseParenthesizedNumber(AstNodeWithList Node)
	{
		ParseSortDirection(Node);
		if (GetWayNode().Data == 1)
		{
			Get();
			Node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
			Get();
			Node.AddNumber(CurrentToken.val, false, 2);
			Get();
			Node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
		}
	}

	/// <summary>
	/// Either a bare ParseSortDirection keyword, or the same keyword as ParseLimitClause
	/// alternative 1 with an optional bracketed single number but no second number.
	/// </summary>
	public void ParseOffsetClause(AstNodeWithList Node)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				ParseSortDirection(Node);
			}
				break;

			case 1:
			{
				Get();
				Node.AddKeyword(ResourceStrings.GetInternedString("", 61507), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Node.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
					Get();
					Node.AddNumber(CurrentToken.val, false, 2);
					Get();
					Node.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
				}
			}
				break;

			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	public void ParseBuiltinType(out SQLQualifiedName Node)
	{
		// The out node is created before the alternative is checked. An unknown alternative
		// therefore throws after allocation, and the caller never receives the node.
		Node = new SQLQualifiedName(SQLContext);
		// There are 31 alternatives, 0 to 30. Each consumes exactly one token and records one
		// builtin name through AddBuiltin rather than a keyword.
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 58601));
				break;
			case 1:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 60712));
				break;
			case 2:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 58113));
				break;
			case 3:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 61957));
				break;
			case 4:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 57968));
				break;
			case 5:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 61151));
				break;
			case 6:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 62115));
				break;
			case 7:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 61789));
				break;
			case 8:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 60682));
				break;
			case 9:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 57948));
				break;
			case 10:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 61112));
				break;
			case 11:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 59668));
				break;
			case 12:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 63668));
				break;
			case 13:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 61027));
				break;
			case 14:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 59303));
				break;
			case 15:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 61237));
				break;
			case 16:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 58634));
				break;
			case 17:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 57565));
				break;
			case 18:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 62014));
				break;
			case 19:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 60467));
				break;
			case 20:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 61634));
				break;
			case 21:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 60470));
				break;
			case 22:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 63057));
				break;
			case 23:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 60194));
				break;
			case 24:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 60503));
				break;
			case 25:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 57829));
				break;
			case 26:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 62683));
				break;
			case 27:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 62720));
				break;
			case 28:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 58549));
				break;
			case 29:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 57735));
				break;
			case 30:
				Get();
				Node.AddBuiltin(ResourceStrings.GetInternedString("", 59264));
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Consumes exactly one token for any of the 21 alternatives 0 to 20 and appends nothing, since
	/// there is no node to write to. Other values throw.
	/// </summary>
	public void SkipSingleToken()
	{
		switch (GetWayNode().Data)
		{
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
			case 19:
			case 20:
				Get();
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	#endregion
}
}
