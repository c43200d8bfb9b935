/*
 * Parses SQL built-in constructs by recursive descent. Each method consumes tokens with Get(),
 * reads the text of the token just consumed from CurrentToken.val, and appends keywords, symbols,
 * numbers and sub-nodes to a result object in output order. The branch taken is chosen from
 * GetWayNode().Data, and any value outside the handled cases throws a System.Exception with a
 * resource message. The methods call one another: ParsePredicate2 uses ParseKeywordToken and
 * ParseIdentifier4, and ParseDistinctArgumentList and ParseUnaryBuiltinCall both wrap
 * ParseFunctionOrAggregate.
 */
using System;

namespace CyviNix.SyveVio
{
	internal partial class ExpressionParser : BaseParser
	{
	/// <summary>
	/// Builds one SQLExpressionConstant and fills it with a flat sequence of keywords, symbols,
	/// numbers and nodes, so the result is a token stream rather than a tree. Alternatives 0 to 13
	/// are accepted. Several of them end with an optional tail that is parsed only when the next
	/// choice is 1; otherwise the method returns with what has been added so far.
	/// </summary>
	public void ParsePredicate2 ( out SQLExpressionItem a ) {
	SQLExpressionConstant c = new SQLExpressionConstant(SQLContext);
	a = c;
	AstNode e;
	AstTokenIdentifier g;
	AstTokenString i;
	int m, n;
	switch ( GetWayNode().Data ) {
	case 0: Get ( ) ;
		// The alternative can stop after this keyword. The tail below is read only when the next
		// choice is 1.
		c.AddKeyword ( ResourceStrings.GetInternedString("",61126), false, 2 ) ; if (GetWayNode().Data != 1) return;
		// The second keyword token is parsed before the fixed keyword is added, but it is appended
		// after that keyword, so the output order differs from the input order.
		ParseKeywordToken ( out e ) ; c.AddNode(e, true, 2); Get ( ) ; ParseKeywordToken ( out e ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",58660), true, 2 ) ; c.AddNode(e, true, 2); if (GetWayNode().Data != 1) return;
		// Optional bracketed number. Two tokens are consumed and the second supplies the number
		// text. The closing symbol comes from a fixed string and is appended before the last Get()
		// consumes the token in that position.
		Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",57973), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); c.AddSymbol ( ResourceStrings.GetInternedString("",62372), false, 2 ) ; Get ( ) ; return;
	// Cases 1 to 6 each consume one token and emit a fixed keyword in its place; the token's own
	// text is not used.
	case 1: Get ( ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",62246), false, 2 ) ; return;
	case 2: Get ( ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",58766), false, 2 ) ; return;
	case 3: Get ( ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",63343), false, 2 ) ; return;
	case 4: Get ( ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",61655), false, 2 ) ; return;
	case 5: Get ( ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",61079), false, 2 ) ; return;
	case 6: Get ( ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",61405), false, 2 ) ; return;
	// The string literal node from ParseStringToken is appended unchanged.
	case 7: ParseStringToken ( out i ) ; c.AddNode(i, false, 2); return;
	// A number with an optional unit keyword after it. Cases 8 and 9 consume the same shape and
	// build identical output.
	case 8: Get ( ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data != 1) return;
		Get ( ) ; ParseKeywordToken ( out e ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",60841), true, 2 ) ; c.AddNode(e, true, 2); return;
	case 9: Get ( ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data != 1) return;
		Get ( ) ; ParseKeywordToken ( out e ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",60841), true, 2 ) ; c.AddNode(e, true, 2); return;
	// Two tokens are consumed before anything is emitted. m then chooses between a bare number (0)
	// and a number followed by further components (1).
	case 10: Get ( ) ; Get ( ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",58629), false, 2 ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",57973), false, 2 ) ; m = GetWayNode().Data;
		switch ( m ) { case 0: Get ( ) ; c.AddNumber(CurrentToken.val, false, 2); break;
		case 1: Get ( ) ; c.AddNumber(CurrentToken.val, false, 2); n = GetWayNode().Data;
			// Each further component is read only if the one before it was present, so the
			// components form a prefix of the full chain. For example, if the first check is 1 and
			// the second is not, exactly one separator and number follow the leading number.
			switch ( n ) { case 0: if (GetWayNode().Data == 1) { Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",57817), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data == 1) { Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",57817), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data == 1) { Get ( ) ; c.AddNumber(CurrentToken.val, true, 0); if (GetWayNode().Data == 1) { Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data == 1) { Get ( ) ;
				// Either of two tokens is accepted here. Which one appeared is not recorded, and
				// the same fixed symbol is emitted for both.
				switch ( GetWayNode().Data ) { case 0: Get ( ) ; break;
				case 1: Get ( ) ; break;
				default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
				} c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); } } } } } break;
			// Cases 1 to 4 enter the same component sequence at later points, each with fewer
			// optional parts. Case 4 ends with a single separator and number.
			case 1: Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",57817), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); Get ( ) ; c.AddNumber(CurrentToken.val, true, 0); if (GetWayNode().Data == 1) { Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data == 1) { Get ( ) ;
				switch ( GetWayNode().Data ) { case 0: Get ( ) ; break;
				case 1: Get ( ) ; break;
				default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
				} c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); } } break;
			case 2: Get ( ) ; c.AddNumber(CurrentToken.val, true, 0); if (GetWayNode().Data == 1) { Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data == 1) { Get ( ) ;
				switch ( GetWayNode().Data ) { case 0: Get ( ) ; break;
				case 1: Get ( ) ; break;
				default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
				} c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); } } break;
			case 3: Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data == 1) { Get ( ) ;
				switch ( GetWayNode().Data ) { case 0: Get ( ) ; break;
				case 1: Get ( ) ; break;
				default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
				} c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); } break;
			case 4: Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); break;
			default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
			} break;
		default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
		} Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",62372), false, 2 ) ; ParseKeywordToken ( out e ) ; c.AddNode(e, true, 2); Get ( ) ; ParseKeywordToken ( out e ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",58660), true, 2 ) ; c.AddNode(e, true, 2); if (GetWayNode().Data != 1) return;
		Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",57973), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); c.AddSymbol ( ResourceStrings.GetInternedString("",62372), false, 2 ) ; Get ( ) ; return;
	// Two leading tokens are consumed. Then m 1 or 2 skips one more token without emitting it, m 0
	// skips nothing, and any other value fails.
	case 11: Get ( ) ; Get ( ) ; m = GetWayNode().Data;
		if ( m == 1 || m == 2 ) Get ( ) ;
		else if ( m != 0 ) throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
		m = GetWayNode().Data;
		// Five number layouts. Only case 0 makes its separator part optional; cases 2 and 3 always
		// require theirs.
		switch ( m ) { case 0: Get ( ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data == 1) { Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",57817), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); } break;
		case 1: Get ( ) ; c.AddNumber(CurrentToken.val, false, 2); Get ( ) ; c.AddNumber(CurrentToken.val, true, 0); if (GetWayNode().Data == 1) { Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data == 1) { Get ( ) ; n = GetWayNode().Data;
			switch ( n ) { case 0: Get ( ) ; break;
			case 1: Get ( ) ; break;
			default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
			} c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); } } break;
		case 2: Get ( ) ; c.AddNumber(CurrentToken.val, false, 2); Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); if (GetWayNode().Data == 1) { Get ( ) ; n = GetWayNode().Data;
			switch ( n ) { case 0: Get ( ) ; break;
			case 1: Get ( ) ; break;
			default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
			} c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); } break;
		case 3: Get ( ) ; c.AddNumber(CurrentToken.val, false, 2); Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",60945), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); break;
		case 4: Get ( ) ; c.AddNumber(CurrentToken.val, false, 2); break;
		default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
		} Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",62372), false, 2 ) ; ParseKeywordToken ( out e ) ; c.AddNode(e, true, 2); if (GetWayNode().Data == 1) { Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",57973), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); c.AddSymbol ( ResourceStrings.GetInternedString("",62372), false, 2 ) ; Get ( ) ; } Get ( ) ; ParseKeywordToken ( out e ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",58660), true, 2 ) ; c.AddNode(e, true, 2); if (GetWayNode().Data != 1) return;
		Get ( ) ; Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",57973), false, 2 ) ; c.AddNumber(CurrentToken.val, false, 2); c.AddSymbol ( ResourceStrings.GetInternedString("",62372), false, 2 ) ; Get ( ) ; return;
	// An optional qualifier identifier is emitted with a fixed separator, and only then is that
	// separator's token consumed. The main identifier follows, then another fixed separator.
	case 12: if (GetWayNode().Data == 1) { ParseIdentifier4 ( out g ) ; c.AddNode(g, false, 2); c.AddSymbol ( ResourceStrings.GetInternedString("",59902), false, 2 ) ; Get ( ) ; } ParseIdentifier4 ( out g ) ; c.AddNode(g, false, 2); Get ( ) ; c.AddSymbol ( ResourceStrings.GetInternedString("",59902), false, 2 ) ; m = GetWayNode().Data;
		// The last token picks one of two fixed keywords. The order of the cases in the switch
		// does not affect which one is chosen.
		switch ( m ) { case 1: Get ( ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",58688), false, 2 ) ; return;
		case 0: Get ( ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",58547), false, 2 ) ; return;
		default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
		}
	case 13: Get ( ) ; c.AddKeyword ( ResourceStrings.GetInternedString("",57850), false, 2 ) ; return;
	// Any choice outside 0 to 13 aborts the parse.
	default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
	}
	}
	/// <summary>
	/// Emits identifier, separator and SQL type, in that order, into an AstNodeWithList wrapped by
	/// an SQLExpressionNodeList. The separator text is fixed; the consumed token only advances the
	/// parser.
	/// </summary>
	public void ParseTypedIdentifierList ( out SQLExpressionItem a ) {
	SQLExpressionNodeList i = new SQLExpressionNodeList(SQLContext);
	a = i;
	AstNodeWithList c = new AstNodeWithList(SQLContext);
	i.Items = c;
	AstTokenIdentifier g;
	SQLType e;
	ParseIdentifier4 ( out g ) ; c.Add(g);
	Get ( ) ;
	c.AddSymbol ( ResourceStrings.GetInternedString("",61904), true ) ;
	SQLType ( out e ) ;
	c.Add(e);
	}
	/// <summary>
	/// Parses a name and its call parentheses. The result is an SQLExpressionFunction or an
	/// SQLExpressionAggregate depending on whether SQLContext recognises the name, so a is assigned
	/// only after that decision.
	/// </summary>
	public void ParseFunctionOrAggregate ( out SQLExpressionItem a ) {
	SQLQualifiedName c; SQLExpressionList e;
	SQLAggregateParamPrefix g = default(SQLAggregateParamPrefix);
	SQLExpressionAggregate aggregate;
	SQLExpressionFunction function;
	// Choice 0 parses the name with ParseBuiltinQualifiedName, choice 1 with
	// ParseQualifiedNameParts.
	int i = GetWayNode().Data;
	if ( i == 0 ) ParseBuiltinQualifiedName ( out c ) ;
	else if ( i == 1 ) ParseQualifiedNameParts ( out c ) ;
	else throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
	// Get() consumes the token after the name, and i then tells whether an argument list follows.
	Get ( ) ; i = GetWayNode().Data;
	// With choice 0 there are no arguments. The result is always an aggregate with only Name set,
	// built without consulting SQLContext, and Prefix and Params stay unset.
	switch ( i ) { case 0: Get ( ) ; aggregate = new SQLExpressionAggregate(SQLContext); aggregate.Name = c; a = aggregate; break;
	// Optional prefix. Choice 0 consumes a token and leaves the prefix at its default value, while
	// choice 1 sets it to Distinct.
	case 1: if (GetWayNode().Data == 1) { switch ( GetWayNode().Data ) { case 0: Get ( ) ; break;
		case 1: Get ( ) ; g = SQLAggregateParamPrefix.Distinct; break;
		default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
		} } ParseExpressionList ( out e ) ;
		// A name that none of the three SQLContext aggregate lookups recognises becomes a plain
		// function, and the prefix read above is dropped.
		if (!SQLContext.IsNameOfPrefixedAggregate(c) && !SQLContext.IsNameOfAggregate(c) && !SQLContext.IsNameOfCustomAggregate(c)) {
			function = new SQLExpressionFunction(SQLContext); function.Name = c; a = function;
			function.Params = e;
		} else {
			// AggregateNormalize receives the Name after it has been set on the aggregate.
			aggregate = new SQLExpressionAggregate(SQLContext); aggregate.Name = c; a = aggregate; SQLContext.AggregateNormalize(aggregate.Name);
			aggregate.Prefix = g;
			aggregate.Params = e;
		} break;
	default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
	}
	// Consumes the closing token on both paths.
	Get ( ) ;
	}
	/// <summary>
	/// Emits an opening symbol, one of three fixed built-in words, a space and a string taken from
	/// the next token's text, then a closing symbol.
	/// </summary>
	public void ParseBuiltinValueList ( out SQLExpressionItem a ) {
	SQLExpressionNodeList c = new SQLExpressionNodeList(SQLContext);
	a = c;
	AstNodeWithList e = new AstNodeWithList(SQLContext);
	c.Items = e;
	Get ( ) ;
	e.Symbol ( ResourceStrings.GetInternedString("",62645) ) ; switch ( GetWayNode().Data ) { case 0: Get ( ) ; e.Builtin ( ResourceStrings.GetInternedString("",61627) ) ; break;
	case 1: Get ( ) ; e.Builtin ( ResourceStrings.GetInternedString("",59550) ) ; break;
	case 2: Get ( ) ; e.Builtin ( ResourceStrings.GetInternedString("",61541) ) ; break;
	default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
	} Get ( ) ;
	// CurrentToken.val here is the token consumed by the Get() just before this line.
	e.Space().String_(CurrentToken.val);
	Get ( ) ;
	e.Symbol ( ResourceStrings.GetInternedString("",60328) ) ;
	}
	/// <summary>
	/// Same layout as ParseBuiltinValueList, but with a single fixed built-in word and no choice.
	/// </summary>
	public void ParseBuiltinPairList ( out SQLExpressionItem a ) {
	SQLExpressionNodeList c = new SQLExpressionNodeList(SQLContext);
	a = c;
	AstNodeWithList e = new AstNodeWithList(SQLContext);
	c.Items = e;
	Get ( ) ;
	e.Symbol ( ResourceStrings.GetInternedString("",62645) ) ; Get ( ) ; e.Builtin ( ResourceStrings.GetInternedString("",60304) ) ; Get ( ) ;
	e.Space().String_(CurrentToken.val);
	Get ( ) ;
	e.Symbol ( ResourceStrings.GetInternedString("",60328) ) ;
	}
	/// <summary>
	/// Emits an opening symbol, an extra symbol when the choice is 1, a fixed built-in word
	/// followed by a space, then a call or an identifier, and finally a closing symbol.
	/// </summary>
	public void ParseDistinctArgumentList ( out SQLExpressionItem a ) {
	SQLExpressionNodeList c = new SQLExpressionNodeList(SQLContext);
	a = c;
	AstNodeWithList e = new AstNodeWithList(SQLContext);
	c.Items = e;
	SQLExpressionItem g;
	AstTokenIdentifier i;
	Get ( ) ;
	e.Symbol ( ResourceStrings.GetInternedString("",62645) ) ; if (GetWayNode().Data == 1) { Get ( ) ; e.Symbol ( ResourceStrings.GetInternedString("",59921) ) ; } Get ( ) ; e.Builtin ( ResourceStrings.GetInternedString("",57472) ) .Space ( ) ; switch ( GetWayNode().Data ) { case 0: ParseFunctionOrAggregate ( out g ) ; e.Add(g); break;
	// An identifier is added as a token node, whereas choice 0 adds a full expression item.
	case 1: ParseIdentifier4 ( out i ) ; e.Add(i); break;
	default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
	}
	Get ( ) ;
	e.Symbol ( ResourceStrings.GetInternedString("",60328) ) ;
	}
	/// <summary>
	/// Emits an opening symbol, a fixed built-in word, one nested call from
	/// ParseFunctionOrAggregate and a closing symbol. Unlike ParseDistinctArgumentList, there is no
	/// identifier alternative.
	/// </summary>
	public void ParseUnaryBuiltinCall ( out SQLExpressionItem a ) {
	SQLExpressionNodeList c = new SQLExpressionNodeList(SQLContext);
	a = c;
	AstNodeWithList e = new AstNodeWithList(SQLContext);
	c.Items = e;
	SQLExpressionItem g;
	Get ( ) ;
	e.Symbol ( ResourceStrings.GetInternedString("",62645) ) ; Get ( ) ; e.Builtin ( ResourceStrings.GetInternedString("",60012) ) .Space ( ) ; ParseFunctionOrAggregate ( out g ) ;
	e.Add(g);
	Get ( ) ;
	e.Symbol ( ResourceStrings.GetInternedString("",60328) ) ;
	}
	/// <summary>
	/// Consumes one token and returns a keyword node with fixed text for choices 0 to 6. The
	/// token's own text is ignored, so the keyword depends only on the choice.
	/// </summary>
	public void ParseKeywordToken ( out AstNode a ) {
	int c = GetWayNode().Data;
	switch ( c ) { case 0: Get ( ) ; a = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("",61756)); return;
	case 1: Get ( ) ; a = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("",60540)); return;
	case 2: Get ( ) ; a = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("",59786)); return;
	case 3: Get ( ) ; a = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("",59629)); return;
	case 4: Get ( ) ; a = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("",62594)); return;
	case 5: Get ( ) ; a = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("",61507)); return;
	case 6: Get ( ) ; a = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("",58019)); return;
	default: throw new System.Exception ( ResourceStrings.GetInternedString("",63448) );
	}
	}
	/// <summary>
	/// Wraps a qualified name in an SQLTypeUser. TypeName is passed as the out argument, so
	/// ParseQualifiedNameParts writes straight into the field of the object already assigned to a.
	/// </summary>
	public void ParseUserTypeName ( out SQLType a ) {
	SQLTypeUser user = new SQLTypeUser(SQLContext);
	a = user;
	ParseQualifiedNameParts ( out user.TypeName ) ;
	}
}
}
