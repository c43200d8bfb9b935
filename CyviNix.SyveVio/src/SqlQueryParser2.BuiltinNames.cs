/*
 * Grammar routines for a SQL parser that turn tokens into formatted AST output. Each routine reads
 * GetWayNode().Data to pick a branch, consumes tokens with Get(), and appends keywords, symbols,
 * spaces and numeric token values to the AstNodeWithList passed in. Keywords and symbols are
 * written as fixed strings, not copied from the tokens; only numbers and parsed names come from
 * the input. Routines nest by sharing one node: ParseConstantExpression calls ParseColumnOptions,
 * which builds on ParseNumericRange, ParseLimitClause, ParseOffsetClause and ParseSortOrder. An
 * unmatched branch value throws an Exception, and the overrides at the end pair a WayCalc entry
 * with a parse entry that returns the built object.
 */
using System; 
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

partial class SqlQueryParser2: BaseParser
{
	public void ParseDateOffsetClause( AstNodeWithList node )
	{
		// Branches 0 to 2 emit one keyword followed by an optional parenthesised suffix of one or
		// two numbers; branches 3 to 6 emit a single keyword with no suffix.
		switch(GetWayNode().Data)
		{
			case 0:
			{
				// Two tokens are consumed but only one keyword is emitted, so a two-token input
				// yields a single word in the output.
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 57387), false, 2);
				// A branch value of 1 means a size suffix follows; any other value leaves the
				// keyword bare and ends the branch.
				if (GetWayNode().Data == 1)
				{
					// The first Get() takes the opening parenthesis and the second takes the
					// number, so CurrentToken.val below is the number's text; input (10,2) yields
					// "(", "10", ",", " ", "2", ")".
					Get();
					Get();
					node.AddSymbol(@"(", false, 2);
					node.AddNumber(CurrentToken.val, false, 2);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						node.AddSymbol(@",", false, 2);
						node.AddSpace(2);
						node.AddNumber(CurrentToken.val, false, 2);
					}
					// Consumes the closing parenthesis, which is written back as a literal rather
					// than read from the token.
					Get();
					node.AddSymbol(@")", false, 2);
				}
				break;
			}
			case 1:
			{
				Get();
				node.AddKeyword(@"UNSPECIFIED", false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					node.AddSymbol(@"(", false, 2);
					node.AddNumber(CurrentToken.val, false, 2);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						node.AddSymbol(@",", false, 2);
						node.AddSpace(2);
						node.AddNumber(CurrentToken.val, false, 2);
					}
					Get();
					node.AddSymbol(@")", false, 2);
				}
				break;
			}
			case 2:
			{
				Get();
				node.AddKeyword(@"VARYING", false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					node.AddSymbol(@"(", false, 2);
					node.AddNumber(CurrentToken.val, false, 2);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						node.AddSymbol(@",", false, 2);
						node.AddSpace(2);
						node.AddNumber(CurrentToken.val, false, 2);
					}
					Get();
					node.AddSymbol(@")", false, 2);
				}
				break;
			}
			case 3:
			{
				Get();
				node.AddKeyword(@"INTERVAL", false, 2);
				break;
			}
			case 4:
			{
				Get();
				node.AddKeyword(@"NCHAR", false, 2);
				break;
			}
			case 5:
			{
				Get();
				node.AddKeyword(@"USING", false, 2);
				break;
			}
			case 6:
			{
				Get();
				node.AddKeyword(@"DESC", false, 2);
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseSpacedKeywordClause( AstNodeWithList node )
	{
		switch(GetWayNode().Data)
		{
			// Two tokens become one keyword, optionally followed by a parenthesised single number;
			// unlike ParseDateOffsetClause, no second number is accepted here.
			case 0:
			{
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 60999), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					node.AddSymbol(@"(", false, 2);
					node.AddNumber(CurrentToken.val, false, 2);
					Get();
					node.AddSymbol(@")", false, 2);
				}
				break;
			}
			case 1:
			{
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 61470), false, 2);
				break;
			}
			case 2:
			{
				// Two consumed tokens become two keywords joined by exactly one space.
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 61515), false, 2);
				node.AddSpace(2);
				node.AddKeyword(ResourceStrings.GetInternedString("", 62829), false, 2);
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseOptionalKeywordClause( AstNodeWithList node )
	{
		switch(GetWayNode().Data)
		{
			// Each branch consumes one token and writes one keyword, so this routine always adds
			// exactly one item or throws.
			case 0:
			{
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 62130), false, 2);
				break;
			}
			case 1:
			{
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 62532), false, 2);
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseSymbolChoice( AstNodeWithList node )
	{
		switch(GetWayNode().Data)
		{
			// Each branch consumes one token and writes one of three symbols taken from the string
			// table.
			case 0:
			{
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 59237), false, 2);
				break;
			}
			case 1:
			{
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 58734), false, 2);
				break;
			}
			case 2:
			{
				Get();
				node.AddSymbol(ResourceStrings.GetInternedString("", 63728), false, 2);
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseThreeKeywordClause( AstNodeWithList node )
	{
		switch(GetWayNode().Data)
		{
			// Both branches consume three tokens and emit three space-separated keywords; they
			// differ only in the first keyword.
			case 0:
			{
				Get();
				Get();
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59122), false, 2);
				node.AddSpace(2);
				node.AddKeyword(@"INSERTED", false, 2);
				node.AddSpace(2);
				node.AddKeyword(@"INTO", false, 2);
				break;
			}
			case 1:
			{
				Get();
				Get();
				Get();
				node.AddKeyword(@"OUTPUT", false, 2);
				node.AddSpace(2);
				node.AddKeyword(@"INSERTED", false, 2);
				node.AddSpace(2);
				node.AddKeyword(@"INTO", false, 2);
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseColumnOptions( AstNodeWithList node )
	{
		switch(GetWayNode().Data)
		{
			case 0:
			{
				// Writes a sort-order keyword with an optional (n), then one consumed token as a
				// fixed keyword, then the offset clause, with single spaces between them.
				ParseNumericRange(node);
				node.AddSpace(2);
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 58660), false, 2);
				node.AddSpace(2);
				ParseOffsetClause(node);
				break;
			}
			case 1:
			{
				// Delegates to ParseLimitClause, which chooses its own branch from the next way
				// node.
				ParseLimitClause(node);
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseBracketedList( AstNodeWithList node )
	{
		// At least one identifier/type pair is required; each extra pair is gated by branch value
		// 1 and preceded by ", ". Input (a int, b int) yields "(", pair, ", ", pair, ")".
		Get();
		node.AddSymbol(@"(", false, 2);
		ParseIdentifierWithType(node);
		while (GetWayNode().Data == 1)
		{
			Get();
			node.AddSymbol(@",", false, 2);
			node.AddSpace(2);
			ParseIdentifierWithType(node);
		}
		// Consumes the closing parenthesis once no further pair is signalled.
		Get();
		node.AddSymbol(@")", false, 2);
	}

	public void ParseIdentifierWithType( AstNodeWithList node )
	{
		AstTokenIdentifier identifier;
		// The identifier and the data type are parsed into their own objects and added to the node
		// as children, separated by one space.
		ParseIdentifier(out identifier);
		node.Add(identifier);
		node.AddSpace(2);
		SQLType dataType;
		ParseDataType(out dataType);
		node.Add(dataType);
	}

	public void ParseQualifiedNameNode( AstNodeWithList node )
	{
		SQLQualifiedName name;
		ParseQualifiedName8(out name);
		node.Add(name);
	}

	public void ParseAliasClause( AstNodeWithList node )
	{
		// One token is consumed and written as a fixed keyword, followed by a space and either a
		// qualified name or a second keyword.
		Get();
		node.AddKeyword(ResourceStrings.GetInternedString("", 63699), false, 2);
		node.AddSpace(2);
		ParseQualifiedNameWithOption(node);
	}

	public void ParseQualifiedNameWithOption( AstNodeWithList node )
	{
		switch(GetWayNode().Data)
		{
			// Branch 0 parses a full qualified name as a child object; branch 1 consumes a single
			// token and writes it as a fixed keyword.
			case 0:
			{
				SQLQualifiedName name;
				ParseQualifiedName8(out name);
				node.Add(name);
				break;
			}
			case 1:
			{
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 60295), false, 2);
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseLimitClause( AstNodeWithList node )
	{
		switch(GetWayNode().Data)
		{
			case 0:
			{
				// Branch 0 matches ParseNumericRange: a sort-order keyword with an optional single
				// parenthesised number.
				ParseSortOrder(node);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(@"(", false, 2);
					Get();
					node.AddNumber(CurrentToken.val, false, 2);
					Get();
					node.AddSymbol(@")", false, 2);
				}
				break;
			}
			case 1:
			{
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 61507), false, 2);
				// Branch 1 takes an optional (n) or (n, m); the second number follows a separator
				// from the string table with no added space.
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(@"(", false, 2);
					Get();
					node.AddNumber(CurrentToken.val, false, 2);
					if (GetWayNode().Data == 1)
					{
						Get();
						node.AddSymbol(ResourceStrings.GetInternedString("", 59902), false, 2);
						Get();
						node.AddNumber(CurrentToken.val, false, 2);
					}
					Get();
					node.AddSymbol(@")", false, 2);
				}
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseSortOrder( AstNodeWithList node )
	{
		// Five single-token keyword choices, shared by ParseLimitClause, ParseNumericRange and
		// ParseOffsetClause.
		switch(GetWayNode().Data)
		{
			case 0:
			{
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 61756), false, 2);
				break;
			}
			case 1:
			{
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 60540), false, 2);
				break;
			}
			case 2:
			{
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59786), false, 2);
				break;
			}
			case 3:
			{
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 59629), false, 2);
				break;
			}
			case 4:
			{
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 62594), false, 2);
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseNumericRange( AstNodeWithList node )
	{
		ParseSortOrder(node);
		// The parenthesised number is optional and gated by branch value 1; input (5) yields "(",
		// "5", ")".
		if (GetWayNode().Data == 1)
		{
			Get();
			node.AddSymbol(@"(", false, 2);
			Get();
			node.AddNumber(CurrentToken.val, false, 2);
			Get();
			node.AddSymbol(@")", false, 2);
		}
	}

	public void ParseOffsetClause( AstNodeWithList node )
	{
		switch(GetWayNode().Data)
		{
			case 0:
			{
				ParseSortOrder(node);
				break;
			}
			case 1:
			{
				// Writes the same keyword as branch 1 of ParseLimitClause, but only a single
				// parenthesised number is allowed here.
				Get();
				node.AddKeyword(ResourceStrings.GetInternedString("", 61507), false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					node.AddSymbol(@"(", false, 2);
					Get();
					node.AddNumber(CurrentToken.val, false, 2);
					Get();
					node.AddSymbol(@")", false, 2);
				}
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseBuiltinName( out SQLQualifiedName name )
	{
		// The name object is created before branching, bound to SQLContext, so every branch adds
		// to a fresh name.
		name= new SQLQualifiedName(SQLContext);
		switch(GetWayNode().Data)
		{
			// Each of the 31 branches consumes one token and adds one builtin part taken from the
			// string table.
			case 0:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61888));
				break;
			}
			case 1:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 58601));
				break;
			}
			case 2:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 60712));
				break;
			}
			case 3:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 58113));
				break;
			}
			case 4:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61957));
				break;
			}
			case 5:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 57968));
				break;
			}
			case 6:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61151));
				break;
			}
			case 7:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 62115));
				break;
			}
			case 8:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61789));
				break;
			}
			case 9:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 60682));
				break;
			}
			case 10:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 57948));
				break;
			}
			case 11:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61112));
				break;
			}
			case 12:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 59668));
				break;
			}
			case 13:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 63668));
				break;
			}
			case 14:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61027));
				break;
			}
			case 15:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 59303));
				break;
			}
			case 16:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61237));
				break;
			}
			case 17:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 58634));
				break;
			}
			case 18:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 57565));
				break;
			}
			case 19:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 62014));
				break;
			}
			case 20:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 60467));
				break;
			}
			case 21:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61634));
				break;
			}
			case 22:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 60470));
				break;
			}
			case 23:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 63057));
				break;
			}
			case 24:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 63700));
				break;
			}
			case 25:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 62683));
				break;
			}
			case 26:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 58312));
				break;
			}
			case 27:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 62720));
				break;
			}
			case 28:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 58549));
				break;
			}
			case 29:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 57735));
				break;
			}
			case 30:
			{
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 59264));
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void SkipKeyword()
	{
		// Branch values 0 to 15 consume one token and add nothing to any node; any other value
		// throws.
		switch(GetWayNode().Data)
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
			{
				Get();
				break;
			}
			default:
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ParseConstantExpression( SQLExpressionItem item )
	{
		// The cast throws InvalidCastException when the item is not an SQLExpressionConstant.
		SQLExpressionConstant constant= (SQLExpressionConstant)item;
		Get();
		constant.AddKeyword(ResourceStrings.GetInternedString("", 58985), false, 2);
		constant.AddSpace(2);
		// Branch value 1 means one of two symbols precedes the name; the inner switch picks which
		// one is written.
		if (GetWayNode().Data == 1)
		{
			switch(GetWayNode().Data)
			{
				case 0:
				{
					Get();
					constant.AddSymbol(ResourceStrings.GetInternedString("", 62469), false, 2);
					break;
				}
				case 1:
				{
					Get();
					constant.AddSymbol(ResourceStrings.GetInternedString("", 57817), false, 2);
					break;
				}
				default:
				{
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
			}
		}
		AstTokenString text;
		// The name token is added as a child object, followed by a space before the options.
		ParseNameToken(out text);
		constant.Add(text);
		constant.AddSpace(2);
		// The options node is attached before ParseColumnOptions fills it, so it sits after the
		// name in the constant's list whatever ParseColumnOptions appends.
		AstNodeWithList options= new AstNodeWithList(SQLContext);
		constant.Add(options);
		ParseColumnOptions(options);
	}

	/// <summary>
	/// Each WayCalc override forwards the WayPointList to the grammar routine for its construct.
	/// </summary>
	public override void ParseSelectWayCalc(WayPointList ways)
	{
		ParseRootBody(ways);
	}

	public override SQLSelectStatement ParseSelect()
	{
		SQLSelectStatement statement;
		// The statement comes back through the out parameter and is returned unchanged.
		ParseSelectStatementCore(out statement);
		return statement;
	}

	public override void ParseSubQueryWayCalc(WayPointList ways)
	{
		ParseNestedClause(ways);
	}

	/// <summary>
	/// Returns the sub-select built by ParseSubSelectStatement.
	/// </summary>
	public override SQLSubSelectStatement ParseSubQuery()
	{
		SQLSubSelectStatement statement;
		ParseSubSelectStatement(out statement);
		return statement;
	}

	public override void ParseObjectNameWayCalc(WayPointList ways)
	{
		ParseExpressionTail(ways);
	}

	/// <summary>
	/// Returns the database object built by ParseDatabaseObject.
	/// </summary>
	public override SQLDatabaseObject ParseObjectName()
	{
		SQLDatabaseObject databaseObject;
		ParseDatabaseObject(out databaseObject);
		return databaseObject;
	}

	public override void ParseQualifiedNameWayCalc(WayPointList ways)
	{
		ParseValueTail(ways);
	}

	/// <summary>
	/// Uses the same ParseQualifiedName8 routine as ParseQualifiedNameNode, but returns the name
	/// instead of adding it to a node.
	/// </summary>
	public override SQLQualifiedName ParseQualifiedName()
	{
		SQLQualifiedName name;
		ParseQualifiedName8(out name);
		return name;
	}

} // class SqlQueryParser2
}
