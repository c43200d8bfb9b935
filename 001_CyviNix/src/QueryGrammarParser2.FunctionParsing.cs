/*
 * Parses parts of a SQL-style query grammar into AST nodes from the SyveVio namespace: dotted
 * object and column names, function and aggregate calls, conditional and conversion expressions,
 * data types, select-list items and aliases. Each branch is chosen by the Data value of the node
 * returned by GetWayNode, and Get is called to move past tokens; currentToken is read afterwards
 * wherever a number's text is needed. The routines feed one another: qualified names serve
 * function calls and user types, SQLType serves the cast and convert parsers, and
 * ParseAliasExpression serves select items. When Data matches no case, a System.Exception is
 * thrown, and every such throw here passes the same arguments to StringResolver.Decode.
 */
using Aqb = CyviNix.SyveVio;

internal partial class QueryGrammarParser2 : Aqb.BaseParser {
	/// <summary>
	/// Builds a column reference of up to five dotted parts. Each part is inserted at index 0, so
	/// the part parsed last ends up first. For a.b.c the column ends up holding c, b, a.
	/// </summary>
	public void ParseObjectColumn(out Aqb.SQLObjectColumn column) {
		column = new Aqb.SQLObjectColumn(SQLContext);
		Aqb.AstTokenIdentifier identifier;
		// The leading parts are nested optional guards, so an inner part can only be present when
		// every guard around it was taken. This keeps the number of prefix parts between zero and
		// four.
		if(this.GetWayNode().Data == 1) {
			if(this.GetWayNode().Data == 1) {
				if(this.GetWayNode().Data == 1) {
					if(this.GetWayNode().Data == 1) {
						switch(this.GetWayNode().Data) {
						case 0:
							this.ParseIdentifierName(out identifier);
							column.Insert(0, identifier);
							break;
						case 1:
							// An omitted part still takes a slot: an identifier built from an
							// empty string is inserted and no identifier is parsed, which keeps
							// later parts at the same depth.
							column.InsertIdentifier(0, "", false, 2);
							break;
						default:
							throw new System.Exception(StringResolver.Decode("q.pa", 61205));
						}
						// Get runs after every leading part, whether it was parsed or left empty,
						// to step over what follows that part.
						this.Get();
					}
					switch(this.GetWayNode().Data) {
					case 0:
						this.ParseIdentifierName(out identifier);
						column.Insert(0, identifier);
						break;
					case 1:
						column.InsertIdentifier(0, "", false, 2);
						break;
					default:
						throw new System.Exception(StringResolver.Decode("q.pa", 61205));
					}
					this.Get();
				}
				switch(this.GetWayNode().Data) {
				case 0:
					this.ParseIdentifierName(out identifier);
					column.Insert(0, identifier);
					break;
				case 1:
					column.InsertIdentifier(0, "", false, 2);
					break;
				default:
					throw new System.Exception(StringResolver.Decode("q.pa", 61205));
				}
				this.Get();
			}
			// The fourth part from the end has no empty form and must be an identifier.
			this.ParseIdentifierName(out identifier);
			column.Insert(0, identifier);
			this.Get();
		}
		// The final part is the only one that may be a keyword, not an identifier. For the keyword
		// cases, Get is called before InsertKeyword because no identifier parser consumes the
		// token.
		switch(this.GetWayNode().Data) {
		case 0:
			this.ParseIdentifierName(out identifier);
			column.Insert(0, identifier);
			break;
		case 1:
			this.Get();
			column.InsertKeyword(0, StringResolver.Decode("q.j.", 58561), false, 2);
			break;
		case 2:
			this.Get();
			column.InsertKeyword(0, StringResolver.Decode("'4:7:", 60358), false, 2);
			break;
		default:
			throw new System.Exception(StringResolver.Decode("q.pa", 61205));
		}
	}
	/// <summary>
	/// Parses a name followed by an argument list and decides from SQLContext whether the result is
	/// a plain function or an aggregate.
	/// </summary>
	public void ParseFunctionOrAggregate(out Aqb.SQLExpressionItem expression) {
		Aqb.SQLQualifiedName name;
		Aqb.SQLExpressionList parameters;
		// The prefix keeps its default unless the Distinct branch below is taken.
		Aqb.SQLAggregateParamPrefix prefix = default(Aqb.SQLAggregateParamPrefix);
		this.ParseQualifiedName(out name);
		// Steps over the token between the qualified name and the argument list.
		this.Get();
		switch(this.GetWayNode().Data) {
		// This branch creates an aggregate that has only a name, with no Params and no Prefix set.
		case 0:
			this.Get();
			expression = new Aqb.SQLExpressionAggregate(SQLContext);
			((Aqb.SQLExpressionAggregate)expression).Name = name;
			break;
		case 1:
			// The optional prefix has two forms. Case 0 only consumes a token and leaves the
			// prefix at its default, and case 1 records Distinct.
			if(this.GetWayNode().Data == 1) {
				switch(this.GetWayNode().Data) {
				case 0:
					this.Get();
					break;
				case 1:
					this.Get();
					prefix = Aqb.SQLAggregateParamPrefix.Distinct;
					break;
				default:
					throw new System.Exception(StringResolver.Decode("q.pa", 61205));
				}
			}
			this.ParseExpressionList2(out parameters);
			// A name counts as an aggregate if any one of the three SQLContext checks accepts it.
			// Only when all three reject it is a function node built, and that node has no place
			// for a prefix, so a parsed Distinct is not kept.
			if(!SQLContext.IsNameOfPrefixedAggregate(name) && !SQLContext.IsNameOfAggregate(name) && !SQLContext.IsNameOfCustomAggregate(name)) {
				expression = new Aqb.SQLExpressionFunction(SQLContext);
				((Aqb.SQLExpressionFunction)expression).Name = name;
				((Aqb.SQLExpressionFunction)expression).Params = parameters;
			} else {
				expression = new Aqb.SQLExpressionAggregate(SQLContext);
				((Aqb.SQLExpressionAggregate)expression).Name = name;
				// AggregateNormalize is given the Name already stored on the node, so whatever it
				// changes applies to the node's own name object.
				SQLContext.AggregateNormalize(((Aqb.SQLExpressionAggregate)expression).Name);
				((Aqb.SQLExpressionAggregate)expression).Prefix = prefix;
				((Aqb.SQLExpressionAggregate)expression).Params = parameters;
			}
			break;
		default:
			throw new System.Exception(StringResolver.Decode("q.pa", 61205));
		}
		// This closing Get runs for both branches of the switch.
		this.Get();
	}
	/// <summary>
	/// Handles two forms of the case expression. Case 0 parses a value to compare and then pairs of
	/// test and result expressions. Case 1 has no value and parses each test as a full boolean
	/// expression with ParseOrExpression.
	/// </summary>
	public void ParseCaseExpression(out Aqb.SQLExpressionItem expression) {
		Aqb.SQLExpressionCaseFunction sqlexpressionCaseFunction = new Aqb.SQLExpressionCaseFunction(SQLContext);
		expression = sqlexpressionCaseFunction;
		this.Get();
		Aqb.SQLCaseFunctionItem sqlcaseFunctionItem;
		// Both branches add one item before their loop, so the case function always holds at least
		// one test/result pair before the optional else.
		switch(this.GetWayNode().Data) {
		case 0:
			this.ParseExpressionItem(out sqlexpressionCaseFunction.Value);
			sqlcaseFunctionItem = new Aqb.SQLCaseFunctionItem(SQLContext);
			// The item is added to the case function before its Test and Result are filled,
			// because the out arguments write straight into the item's fields.
			sqlexpressionCaseFunction.Add(sqlcaseFunctionItem);
			this.Get();
			this.ParseExpressionItem(out sqlcaseFunctionItem.Test);
			this.Get();
			this.ParseExpressionItem(out sqlcaseFunctionItem.Result);
			while(this.GetWayNode().Data == 1) {
				sqlcaseFunctionItem = new Aqb.SQLCaseFunctionItem(SQLContext);
				sqlexpressionCaseFunction.Add(sqlcaseFunctionItem);
				this.Get();
				this.ParseExpressionItem(out sqlcaseFunctionItem.Test);
				this.Get();
				this.ParseExpressionItem(out sqlcaseFunctionItem.Result);
			}
			break;
		case 1:
			sqlcaseFunctionItem = new Aqb.SQLCaseFunctionItem(SQLContext);
			sqlexpressionCaseFunction.Add(sqlcaseFunctionItem);
			this.Get();
			this.ParseOrExpression(out sqlcaseFunctionItem.Test);
			this.Get();
			this.ParseExpressionItem(out sqlcaseFunctionItem.Result);
			while(this.GetWayNode().Data == 1) {
				sqlcaseFunctionItem = new Aqb.SQLCaseFunctionItem(SQLContext);
				sqlexpressionCaseFunction.Add(sqlcaseFunctionItem);
				this.Get();
				this.ParseOrExpression(out sqlcaseFunctionItem.Test);
				this.Get();
				this.ParseExpressionItem(out sqlcaseFunctionItem.Result);
			}
			break;
		default:
			throw new System.Exception(StringResolver.Decode("q.pa", 61205));
		}
		// The else expression is optional and stays unset when it is absent; the final Get runs
		// either way.
		if(this.GetWayNode().Data == 1) {
			this.Get();
			this.ParseExpressionItem(out sqlexpressionCaseFunction.ElseExpression);
		}
		this.Get();
	}
	/// <summary>
	/// Parses condition, then-expression and an optional else. The condition uses
	/// ParseOrExpression, while the branches use ParseExpressionItem.
	/// </summary>
	public void ParseIfExpression(out Aqb.SQLExpressionItem expression) {
		Aqb.SQLExpressionIfExpression sqlexpressionIfExpression = new Aqb.SQLExpressionIfExpression(SQLContext);
		expression = sqlexpressionIfExpression;
		this.Get();
		this.ParseOrExpression(out sqlexpressionIfExpression.Condition);
		this.Get();
		this.ParseExpressionItem(out sqlexpressionIfExpression.ThenExpression);
		if(this.GetWayNode().Data == 1) {
			this.Get();
			this.ParseExpressionItem(out sqlexpressionIfExpression.ElseExpression);
		}
		this.Get();
	}
	/// <summary>
	/// The operand comes before the target type. There are two Gets before the operand, one between
	/// operand and type, and one after the type.
	/// </summary>
	public void ParseCastExpression(out Aqb.SQLExpressionItem expression) {
		Aqb.SQLExpressionCast sqlexpressionCast = new Aqb.SQLExpressionCast(SQLContext);
		expression = sqlexpressionCast;
		this.Get();
		this.Get();
		this.ParseExpressionItem(out sqlexpressionCast.LExpression);
		this.Get();
		this.SQLType(out sqlexpressionCast.CastToType);
		this.Get();
	}
	/// <summary>
	/// Reverse order from the cast parser: the target type is parsed first, then the expression.
	/// </summary>
	public void ParseConvertExpression(out Aqb.SQLExpressionItem expression) {
		Aqb.SQLExpressionConvert sqlexpressionConvert = new Aqb.SQLExpressionConvert(SQLContext);
		expression = sqlexpressionConvert;
		this.Get();
		this.Get();
		this.SQLType(out sqlexpressionConvert.CastToType);
		this.Get();
		this.ParseExpressionItem(out sqlexpressionConvert.LExpression);
		// When the optional style is present, two Gets are made before the style is read, so the
		// number's text is taken from currentToken after that second Get.
		if(this.GetWayNode().Data == 1) {
			this.Get();
			this.Get();
			sqlexpressionConvert.Style = new Aqb.AstTokenNumber(SQLContext, this.currentToken.Text2);
		}
		this.Get();
	}
	/// <summary>
	/// A user-defined type is just a qualified name stored as TypeName.
	/// </summary>
	public void ParseUserType(out Aqb.SQLType type) {
		type = new Aqb.SQLTypeUser(SQLContext);
		this.ParseQualifiedName(out ((Aqb.SQLTypeUser)type).TypeName);
	}
	/// <summary>
	/// Reads zero or more prefix identifiers while the lookahead Data is 1, with a Get after each,
	/// and then one required last identifier. Each is inserted at index 0, so x.y.z is stored as z,
	/// y, x.
	/// </summary>
	public void ParseQualifiedName(out Aqb.SQLQualifiedName name) {
		name = new Aqb.SQLQualifiedName(SQLContext);
		Aqb.AstTokenIdentifier identifier;
		while(this.GetWayNode().Data == 1) {
			this.ParseIdentifierName(out identifier);
			this.Get();
			name.Insert(0, identifier);
		}
		this.ParseIdentifierName(out identifier);
		name.Insert(0, identifier);
	}
	/// <summary>
	/// Case 0 parses a user type by qualified name. Case 1 builds a standard type whose keywords,
	/// symbols and numbers are gathered in order in one AstNodeWithList, split into three groups.
	/// </summary>
	public void SQLType(out Aqb.SQLType st) {
		Aqb.SQLTypeStandard sqltypeStandard;
		Aqb.AstNodeWithList astNodeWithList;
		switch(this.GetWayNode().Data) {
		case 0:
			this.ParseUserType(out st);
			break;
		case 1:
			sqltypeStandard = new Aqb.SQLTypeStandard(SQLContext);
			astNodeWithList = new Aqb.AstNodeWithList(SQLContext);
			sqltypeStandard.Tokens = astNodeWithList;
			st = sqltypeStandard;
			// In the first group each choice adds one keyword and takes no length or precision.
			switch(this.GetWayNode().Data) {
			case 0:
				switch(this.GetWayNode().Data) {
				case 0:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("Hi\">", 61748));
					break;
				case 1:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("u\x0087\u000f", 58498));
					break;
				case 2:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("R\u0003X", 63142));
					break;
				case 3:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("d\u0011U", 58643));
					break;
				case 4:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("x\u0006Z", 63371));
					break;
				case 5:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("HJ\x000e", 60324));
					break;
				case 6:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("w\x0006U", 62828));
					break;
				case 7:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("ns\\", 59645));
					break;
				case 8:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("v\u0012Y", 62784));
					break;
				case 9:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("Pw~", 57953));
					break;
				case 10:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("^Go", 63704));
					break;
				case 11:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("F\u0013", 58171));
					break;
				case 12:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode(" 9", 61723));
					break;
				case 13:
					// Cases 13 and 16 consume two tokens and add two keywords. The second keyword
					// is added with the extra true argument, which no single-keyword case passes.
					this.Get();
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("V\u000e[\x0011", 62864));
					astNodeWithList.AddKeyword(StringResolver.Decode("F\u0013", 58171), true);
					break;
				case 14:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("\n\x001cN", 61709));
					break;
				case 15:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("&\x00107", 61362));
					break;
				case 16:
					this.Get();
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("\x001eC\x001fW\x0005", 59944));
					astNodeWithList.AddKeyword(StringResolver.Decode("]@C", 61008), true);
					break;
				case 17:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("Z\u0018\x0010", 60964));
					break;
				case 18:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("toS", 60266));
					break;
				case 19:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("C@o", 57682));
					break;
				case 20:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("B\\F", 61158));
					break;
				case 21:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("G\u0004A\x000fQ", 61724));
					break;
				case 22:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("J\u0003\\", 63035));
					break;
				default:
					throw new System.Exception(StringResolver.Decode("q.pa", 61205));
				}
				break;
			case 1:
				// In the second group a keyword choice may be followed by one optional bracketed
				// number.
				switch(this.GetWayNode().Data) {
				case 0:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("Y\r4", 62212));
					break;
				case 1:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("S\u0018R", 59098));
					break;
				case 2:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("Z\u000fS", 59778));
					break;
				case 3:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("I\n\x00104", 62431));
					break;
				case 4:
					// Case 4 has three parts: an optional leading keyword followed by a space, a
					// required choice between two keywords, and an optional trailing keyword added
					// with the true flag.
					if(this.GetWayNode().Data == 1) {
						this.Get();
						astNodeWithList.AddKeyword(StringResolver.Decode("V\u000e[\x0011", 62864));
						astNodeWithList.AddSpace(2);
					}
					switch(this.GetWayNode().Data) {
					case 0:
						this.Get();
						astNodeWithList.AddKeyword(StringResolver.Decode("]Y\u0006", 60780));
						break;
					case 1:
						this.Get();
						astNodeWithList.AddKeyword(StringResolver.Decode("zKf", 60737));
						break;
					default:
						throw new System.Exception(StringResolver.Decode("q.pa", 61205));
					}
					if(this.GetWayNode().Data == 1) {
						this.Get();
						astNodeWithList.AddKeyword(StringResolver.Decode("I\x0005T\x0014", 62806), true);
					}
					break;
				case 5:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("I\x001cS", 57933));
					break;
				case 6:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("\x001du^", 61282));
					break;
				case 7:
					this.Get();
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("I\x001cS", 57933));
					astNodeWithList.AddKeyword(StringResolver.Decode("I\x0005T\x0014", 62806), true);
					break;
				default:
					throw new System.Exception(StringResolver.Decode("q.pa", 61205));
				}
				// The optional suffix adds a symbol, the number's text from currentToken after two
				// Gets, and a closing symbol, then calls one more Get to step past the end.
				if(this.GetWayNode().Data == 1) {
					this.Get();
					this.Get();
					astNodeWithList.AddSymbol(StringResolver.Decode("ao", 60557));
					astNodeWithList.AddNumber(this.currentToken.Text2);
					astNodeWithList.AddSymbol(StringResolver.Decode("ek", 60589));
					this.Get();
				}
				break;
			case 2:
				// In the third group the optional suffix holds one number or, when the inner guard
				// is taken, two numbers with a separating symbol between them.
				switch(this.GetWayNode().Data) {
				case 0:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("@D4", 59007));
					break;
				case 1:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("~FA", 60745));
					break;
				case 2:
					this.Get();
					astNodeWithList.AddKeyword(StringResolver.Decode("BES", 58936));
					break;
				default:
					throw new System.Exception(StringResolver.Decode("q.pa", 61205));
				}
				if(this.GetWayNode().Data == 1) {
					this.Get();
					this.Get();
					astNodeWithList.AddSymbol(StringResolver.Decode("ao", 60557));
					astNodeWithList.AddNumber(this.currentToken.Text2);
					// The second number exists only inside the first suffix, so a type can never
					// have a second number without a first.
					if(this.GetWayNode().Data == 1) {
						this.Get();
						this.Get();
						astNodeWithList.AddSymbol(StringResolver.Decode("ck", 58699));
						astNodeWithList.AddNumber(this.currentToken.Text2);
					}
					astNodeWithList.AddSymbol(StringResolver.Decode("ek", 60589));
					this.Get();
				}
				break;
			default:
				throw new System.Exception(StringResolver.Decode("q.pa", 61205));
			}
			break;
		default:
			throw new System.Exception(StringResolver.Decode("q.pa", 61205));
		}
	}
	/// <summary>
	/// Parses one select-list entry in one of four forms: all columns, an alias given before its
	/// expression, all columns of a named object, or an expression with an optional trailing alias.
	/// </summary>
	public void ParseSelectItem17(out Aqb.SQLSelectItem selectItem) {
		Aqb.SQLAliasExpression sqlaliasExpression;
		switch(this.GetWayNode().Data) {
		case 0:
			this.Get();
			selectItem = new Aqb.SQLSelectItemAllColumns(SQLContext);
			break;
		case 1:
			// In this form the alias is parsed before its expression and stored as an equals-style
			// alias; a Get separates the two.
			sqlaliasExpression = new Aqb.SQLAliasEqualsExpression(SQLContext);
			this.ParseAliasExpression(sqlaliasExpression);
			this.Get();
			selectItem = new Aqb.SQLSelectItemExpression(SQLContext);
			this.ParseExpressionItem(out ((Aqb.SQLSelectItemExpression)selectItem).Expression);
			((Aqb.SQLSelectItemExpression)selectItem).Alias = sqlaliasExpression;
			break;
		case 2:
			selectItem = new Aqb.SQLSelectItemAllTableColumns(SQLContext);
			// The object's parts are read by ParseDatabaseObject, and the Get that follows steps
			// past what comes after the object name.
			this.ParseDatabaseObject(out ((Aqb.SQLSelectItemAllTableColumns)selectItem).DatabaseObject);
			this.Get();
			break;
		case 3:
			selectItem = new Aqb.SQLSelectItemExpression(SQLContext);
			this.ParseExpressionItem(out ((Aqb.SQLSelectItemExpression)selectItem).Expression);
			// The trailing alias is optional. A nested check sets AsKeyword and calls Get for the
			// optional keyword before the alias name is read.
			if(this.GetWayNode().Data == 1) {
				sqlaliasExpression = new Aqb.SQLAliasExpressionAlias(SQLContext);
				if(this.GetWayNode().Data == 1) {
					this.Get();
					((Aqb.SQLAliasExpressionAlias)sqlaliasExpression).AsKeyword = true;
				}
				this.ParseAliasExpression(sqlaliasExpression);
				((Aqb.SQLSelectItemExpression)selectItem).Alias = sqlaliasExpression;
			}
			break;
		default:
			throw new System.Exception(StringResolver.Decode("q.pa", 61205));
		}
	}
	/// <summary>
	/// Fills an alias object supplied by the caller, so the caller picks the alias subclass. The
	/// alias text comes from either an identifier or a string token.
	/// </summary>
	public void ParseAliasExpression(Aqb.SQLAliasExpression aliasExpression) {
		Aqb.AstTokenIdentifier identifier;
		Aqb.AstTokenString stringToken;
		switch(this.GetWayNode().Data) {
		case 0:
			this.ParseIdentifierName(out identifier);
			aliasExpression.Alias = identifier;
			break;
		case 1:
			this.ParseStringToken(out stringToken);
			aliasExpression.Alias = stringToken;
			break;
		default:
			throw new System.Exception(StringResolver.Decode("q.pa", 61205));
		}
	}
	/// <summary>
	/// Builds an object name of up to four dotted parts, with the same scheme as the column parser:
	/// nested optional leading parts that can be left empty, each inserted at index 0. Unlike that
	/// parser, its final part is always an identifier.
	/// </summary>
	public void ParseDatabaseObject(out Aqb.SQLDatabaseObject databaseObject) {
		databaseObject = new Aqb.SQLDatabaseObject(SQLContext);
		Aqb.AstTokenIdentifier identifier;
		if(this.GetWayNode().Data == 1) {
			if(this.GetWayNode().Data == 1) {
				if(this.GetWayNode().Data == 1) {
					switch(this.GetWayNode().Data) {
					case 0:
						this.ParseIdentifierName(out identifier);
						databaseObject.Insert(0, identifier);
						break;
					case 1:
						databaseObject.InsertIdentifier(0, "", false, 2);
						break;
					default:
						throw new System.Exception(StringResolver.Decode("q.pa", 61205));
					}
					this.Get();
				}
				switch(this.GetWayNode().Data) {
				case 0:
					this.ParseIdentifierName(out identifier);
					databaseObject.Insert(0, identifier);
					break;
				case 1:
					databaseObject.InsertIdentifier(0, "", false, 2);
					break;
				default:
					throw new System.Exception(StringResolver.Decode("q.pa", 61205));
				}
				this.Get();
			}
			switch(this.GetWayNode().Data) {
			case 0:
				this.ParseIdentifierName(out identifier);
				databaseObject.Insert(0, identifier);
				break;
			case 1:
				databaseObject.InsertIdentifier(0, "", false, 2);
				break;
			default:
				throw new System.Exception(StringResolver.Decode("q.pa", 61205));
			}
			this.Get();
		}
		// No Get follows the final identifier, so the caller decides what to consume next, as the
		// Get in the select-item parser shows.
		this.ParseIdentifierName(out identifier);
		databaseObject.Insert(0, identifier);
	}
}
