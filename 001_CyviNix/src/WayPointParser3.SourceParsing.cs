/*
 * Builds SQL syntax-tree nodes by recursive descent. Each method reads GetWayNode().Data to choose
 * a branch, calls Get() to consume tokens, and fills an out parameter or a node passed in. Token
 * text is read from currentToken.Text2 only after the Get() that consumes that token. The methods
 * nest into each other: select items reach expressions and database objects, and FROM sources
 * reach joined sources, which call back into FROM sources. Every node is built with the shared
 * SQLContext, and any branch value outside a switch's expected cases throws an exception with the
 * message ParserUnknownError.
 */
using System;
using CyviNix.SyveVio;

internal partial class WayPointParser3 : BaseParser {

	/// <summary>
	/// The first branch value picks one of four fixed function names and consumes that name's
	/// token. The first argument is always a builtin token, and each later argument is a full
	/// expression. For example, branch 1 followed by two extra expressions yields the name "left"
	/// with three Params.
	/// </summary>
	public void ParseFunctionExpression(out SQLExpressionItem n) {
		SQLExpressionFunction n1 = new SQLExpressionFunction(SQLContext);
		n = n1;
		n1.Name = new SQLQualifiedName(SQLContext);
		switch (GetWayNode().Data) {
		case 0:
			Get();
			n1.Name.AddName("user", false);
			break;
		case 1:
			Get();
			n1.Name.AddName("left", false);
			break;
		case 2:
			Get();
			n1.Name.AddName("right", false);
			break;
		case 3:
			Get();
			n1.Name.AddName("replace", false);
			break;
		default:
			throw new Exception("ParserUnknownError");
		}

		// Consumes the token between the name and the first argument; ParseBuiltinToken does its
		// own Get, so the argument is the token after this one.
		Get();
		AstTokenBuiltin tkb;
		ParseBuiltinToken(out tkb);
		n1.Params = new AstNodeWithList(SQLContext);
		n1.Params.Add(tkb);

		// Each pass consumes a separator and then parses one more argument expression.
		while (GetWayNode().Data == 1) {
			Get();

			SQLExpressionItem item;
			ParseExpression6(out item);
			n1.Params.Add(item);
		}

		// Consumes the closing token so the caller starts on the input after the call.
		Get();
	}

	/// <summary>
	/// The token list is attached to tst.Tokens before it is filled, so every later Add shows up in
	/// the result. Branch 0 delegates to a qualified name, branches 1, 2 and 4 consume two tokens
	/// and add fixed identifiers, and branch 3 reads an optional prefix, a varchar or nvarchar
	/// name, and an optional suffix.
	/// </summary>
	public void SQLType(out SQLType st) {
		SQLTypeStandard tst = new SQLTypeStandard(SQLContext);
		AstNodeWithList lst = new AstNodeWithList(SQLContext);
		tst.Tokens = lst;
		switch (GetWayNode().Data) {
		case 0:
			SQLQualifiedName qn;
			ParseQualifiedName(out qn);
			lst.Add(qn);
			break;
		case 1:
			Get();
			Get();
			lst.AddIdentifier("max");
			lst.AddIdentifier("max", true);
			break;
		case 2:
			Get();
			Get();
			lst.AddIdentifier("xml");
			lst.AddIdentifier("xml", true);
			break;
		case 3:
			if (GetWayNode().Data == 1) {
				Get();
				lst.AddIdentifier("max");
				lst.AddSpace();
			}

			switch (GetWayNode().Data) {
			case 0:
				Get();
				lst.AddIdentifier("varchar");
				break;
			case 1:
				Get();
				lst.AddIdentifier("nvarchar");
				break;
			default:
				throw new Exception("ParserUnknownError");
			}

			if (GetWayNode().Data == 1) {
				Get();
				lst.AddIdentifier("max", true);
			}
			break;
		case 4:
			Get();
			Get();
			lst.AddIdentifier("timestamp");
			lst.AddIdentifier("timestamp", true);
			break;
		default:
			throw new Exception("ParserUnknownError");
		}

		// Optional parenthesised size, either a number with an optional second number or an
		// identifier; the inner cases consume the closing token themselves, and ")" is appended
		// afterwards.
		if (GetWayNode().Data == 1) {
			Get();
			lst.AddSymbol("(");
			switch (GetWayNode().Data) {
			case 0:
				Get();
				// Text2 belongs to the token consumed by the Get just above.
				lst.AddNumber(currentToken.Text2);
				if (GetWayNode().Data == 1) {
					Get();
					// The first Get consumes the separator and the second consumes the number
					// whose text is read next; for 10 and 2 the list gets "(", 10, ".", 2, ")".
					Get();
					lst.Symbol(".").Number(currentToken.Text2);
				}
				Get();
				break;
			case 1:
				Get();
				lst.AddIdentifier(currentToken.Text2);
				Get();
				break;
			default:
				throw new Exception("ParserUnknownError");
			}

			lst.AddSymbol(")");
		}

		st = tst;
	}

	/// <summary>
	/// Consumes the leading keyword, then writes the identifier straight into the Collation field.
	/// </summary>
	public void ParseCollate(out MSSQLCollate a) {
		a = new MSSQLCollate(SQLContext);
		Get();
		ParseIdentifier8(out a.Collation);
	}

	/// <summary>
	/// Consumes exactly one token and wraps its text, so callers must not consume that token before
	/// calling.
	/// </summary>
	public void ParseBuiltinToken(out AstTokenBuiltin a) {
		Get();
		a = new AstTokenBuiltin(SQLContext, currentToken.Text2);
	}

	/// <summary>
	/// Every case assigns n1, so the null start only survives if the default case throws first.
	/// </summary>
	public void ParseSelectItem9(out SQLSelectItem n) {
		SQLSelectItem n1 = null;
		switch (GetWayNode().Data) {
		case 0:
			Get();
			n1 = new SQLSelectItemAllColumns(SQLContext);
			break;
		case 1:
			// In this form the alias is parsed before the expression, one token between them is
			// consumed, and the alias is attached last.
			SQLAliasExpression ctae = new SQLAliasEqualsExpression(SQLContext);
			ParseAliasExpression(ctae);
			Get();
			n1 = new SQLSelectItemExpression(SQLContext);
			// The out argument writes directly into the field of the item just created, so n1 must
			// exist before the call.
			ParseExpression6(out ((SQLSelectItemExpression)n1).Expression);
			((SQLSelectItemExpression)n1).Alias = ctae;
			break;
		case 2:
			n1 = new SQLSelectItemAllTableColumns(SQLContext);
			SQLDatabaseObject qn3;
			ParseDatabaseObject(out qn3);
			((SQLSelectItemAllTableColumns)n1).DatabaseObject = qn3;
			Get();
			break;
		case 3:
			n1 = new SQLSelectItemExpression(SQLContext);
			ParseExpression6(out ((SQLSelectItemExpression)n1).Expression);
			// AsKeyword becomes true only when the inner check consumes an extra token before the
			// alias.
			if (GetWayNode().Data == 1) {
				SQLAliasExpression ae = new SQLAliasExpressionAlias(SQLContext);
				if (GetWayNode().Data == 1) {
					Get();
					((SQLAliasExpressionAlias)ae).AsKeyword = true;
				}

				ParseAliasExpression(ae);
				((SQLSelectItemExpression)n1).Alias = ae;
			}
			break;
		default:
			throw new Exception("ParserUnknownError");
		}

		n = n1;
	}

	/// <summary>
	/// Reads up to four name parts, inserting each at index 0, so parts end up in reverse reading
	/// order. With parts A, B, C and then D the list is [D, C, B, A]. In each optional part, branch
	/// 1 calls InsertIdentifier instead of parsing a name, and either way the following Get
	/// consumes the token after the part.
	/// </summary>
	public void ParseDatabaseObject(out SQLDatabaseObject n) {
		n = new SQLDatabaseObject(SQLContext);
		AstTokenIdentifier tki;
		if (GetWayNode().Data == 1) {
			if (GetWayNode().Data == 1) {
				if (GetWayNode().Data == 1) {
					switch (GetWayNode().Data) {
					case 0:
						ParseIdentifier8(out tki);
						n.Insert(0, tki);
						break;
					case 1:
						n.InsertIdentifier(0, "", false, 2);
						break;
					default:
						throw new Exception("ParserUnknownError");
					}

					Get();
				}

				switch (GetWayNode().Data) {
				case 0:
					ParseIdentifier8(out tki);
					n.Insert(0, tki);
					break;
				case 1:
					n.InsertIdentifier(0, "", false, 2);
					break;
				default:
					throw new Exception("ParserUnknownError");
				}

				Get();
			}

			switch (GetWayNode().Data) {
			case 0:
				ParseIdentifier8(out tki);
				n.Insert(0, tki);
				break;
			case 1:
				n.InsertIdentifier(0, "", false, 2);
				break;
			default:
				throw new Exception("ParserUnknownError");
			}

			Get();
		}

		ParseIdentifier8(out tki);
		n.Insert(0, tki);
	}

	/// <summary>
	/// Null sources are skipped, so a group can end up with fewer entries than the sources parsed.
	/// </summary>
	public void ParseFromGroupSources(SQLFromGroup n) {
		SQLFromSource cfs;
		ParseFromSource8(out cfs);
		if (cfs != null)
			n.Add(cfs);

		while (GetWayNode().Data == 1) {
			ParseJoinedSource(out cfs);
			if (cfs != null)
				n.Add(cfs);
		}
	}

	/// <summary>
	/// Outer branch 0 chooses among groups, subqueries, functions, objects, full-text queries and
	/// builtin functions; outer branch 1 builds a builtin function whose name is set by AddKeyword
	/// rather than parsed.
	/// </summary>
	public void ParseFromSource8(out SQLFromSource n) {
		switch (GetWayNode().Data) {
		case 0:
			switch (GetWayNode().Data) {
			case 0:
				Get();
				switch (GetWayNode().Data) {
				case 0:
					n = new SQLFromGroup(SQLContext);
					ParseFromGroupSources((SQLFromGroup)n);
					Get();
					break;
				case 1:
					n = new SQLFromQuery(SQLContext);
					ParseSubSelectStatement(out ((SQLFromQuery)n).SubQuery);
					Get();
					if (GetWayNode().Data == 1)
						ParseObjectAlias(out n.Alias);

					if (GetWayNode().Data == 1) {
						Get();
						ParseAliasExpressionList(out ((SQLFromQuery)n).ColumnNamesList);
						Get();
					}

					break;
				default:
					throw new Exception("ParserUnknownError");
				}

				break;
			case 1:
				n = new SQLFromFunction(SQLContext);
				ParseDatabaseObject(out ((SQLFromFunction)n).Name);
				Get();
				ParseExpressionList2(out ((SQLFromFunction)n).Params);
				Get();
				if (GetWayNode().Data == 1)
					ParseObjectAlias(out n.Alias);

				break;
			case 2:
				n = new SQLFromObject(SQLContext);
				// The extender is fetched before parsing, so the join hint parsed below is written
				// into this node's extender.
				MSSQLFromSourceExtender ext = (MSSQLFromSourceExtender)n.Extender;
				ParseDatabaseObject(out ((SQLFromObject)n).FromObj);
				if (GetWayNode().Data == 1)
					ParseObjectAlias(out n.Alias);

				if (GetWayNode().Data == 1)
					ParseObjectJoinHint(out ext.ObjectJoinHint);

				break;
			case 3:
				n = new MSSQLFromFullTextQuery(SQLContext);
				switch (GetWayNode().Data) {
				case 0:
					Get();
					((MSSQLFromFullTextQuery)n).FuncName = new AstTokenKeyword(SQLContext, "FREETEXTTABLE");
					break;
				case 1:
					Get();
					((MSSQLFromFullTextQuery)n).FuncName = new AstTokenKeyword(SQLContext, "CONTAINSTABLE");
					break;
				default:
					throw new Exception("ParserUnknownError");
				}

				// Token order: opening token, object, separator, a column or one consumed token,
				// separator, string, optional count, closing token, optional alias.
				Get();
				ParseDatabaseObject(out ((SQLFromObject)n).FromObj);
				Get();
				switch (GetWayNode().Data) {
				case 0:
					ParseObjectColumn(out ((MSSQLFromFullTextQuery)n).FromCol);
					break;
				case 1:
					Get();
					break;
				default:
					throw new Exception("ParserUnknownError");
				}

				Get();
				AstTokenString what;
				ParseStringToken(out what);
				((MSSQLFromFullTextQuery)n).What = what;
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					((MSSQLFromFullTextQuery)n).Count = new AstTokenNumber(SQLContext, currentToken.Text2);
				}

				Get();
				if (GetWayNode().Data == 1)
					ParseObjectAlias(out n.Alias);

				break;
			case 4:
				Get();
				n = new SQLFromBuiltInFunction(SQLContext);
				ParseDatabaseObject(out ((SQLFromFunction)n).Name);
				Get();
				ParseExpressionList2(out ((SQLFromFunction)n).Params);
				Get();
				if (GetWayNode().Data == 1)
					ParseObjectAlias(out n.Alias);

				break;
			default:
				throw new Exception("ParserUnknownError");
			}

			break;
		case 1:
			n = new SQLFromBuiltInFunction(SQLContext);
			((SQLFromFunction)n).Name = new SQLDatabaseObject(SQLContext);
			Get();
			((SQLFromFunction)n).Name.AddKeyword("");
			Get();
			ParseExpressionList2(out ((SQLFromFunction)n).Params);
			Get();
			if (GetWayNode().Data == 1)
				ParseObjectAlias(out n.Alias);

			break;
		default:
			throw new Exception("ParserUnknownError");
		}
	}

	/// <summary>
	/// Case 0 is a source with JoinKind null, case 1 a cross join after two tokens, and case 2 an
	/// explicit or implied inner or outer join followed by an ON condition.
	/// </summary>
	public void ParseJoinedSource(out SQLFromSource n) {
		switch (GetWayNode().Data) {
		case 0:
			Get();
			ParseFromSource8(out n);
			n.JoinKind = null;
			break;
		case 1:
			Get();
			Get();
			ParseFromSource8(out n);
			n.JoinKind = new SQLJoinKindCross(SQLContext);
			break;
		case 2:
			SQLJoinKind jk2 = null;
			switch (GetWayNode().Data) {
			case 0:
				switch (GetWayNode().Data) {
				case 0:
					Get();
					jk2 = new SQLJoinKindInner(SQLContext);
					break;
				case 1:
					switch (GetWayNode().Data) {
					case 0:
						Get();
						jk2 = new SQLJoinKindLeft(SQLContext);
						break;
					case 1:
						Get();
						jk2 = new SQLJoinKindRight(SQLContext);
						break;
					case 2:
						Get();
						jk2 = new SQLJoinKindFull(SQLContext);
						break;
					default:
						throw new Exception("ParserUnknownError");
					}

					if (GetWayNode().Data == 1) {
						Get();
						((SQLJoinKindOuter)jk2).Outer = true;
					}

					break;
				default:
					throw new Exception("ParserUnknownError");
				}

				if (GetWayNode().Data == 1) {
					ParseOptionalOuterKeyword();
				}

				break;
			case 1:
				// No token is consumed here; the join is inner with Inner set to false.
				jk2 = new SQLJoinKindInner(SQLContext);
				((SQLJoinKindInner)jk2).Inner = false;
				break;
			default:
				throw new Exception("ParserUnknownError");
			}

			Get();
			ParseFromSource8(out n);

			// Further joined sources wrap the current source in a group, so the join kind and ON
			// condition apply to the whole group; X followed by Y and Z gives the group [X, Y, Z].
			if (GetWayNode().Data == 1) {
				SQLFromGroup n2 = new SQLFromGroup(SQLContext);
				n2.Add(n);
				n = n2;
				SQLFromSource cfs;
				ParseJoinedSource(out cfs);
				n2.Add(cfs);

				while (GetWayNode().Data == 1) {
					ParseJoinedSource(out cfs);
					n2.Add(cfs);
				}
			}

			n.JoinKind = jk2;
			// Consumes the token before the join condition.
			Get();
			ParseOrExpression(out n.JoinOn);
			break;
		default:
			throw new Exception("ParserUnknownError");
		}
	}

	/// <summary>
	/// An optional leading token sets AsKeyword before the identifier is read.
	/// </summary>
	public void ParseObjectAlias(out SQLAliasObjectAlias n) {
		n = new SQLAliasObjectAlias(SQLContext);
		if (GetWayNode().Data == 1) {
			Get();
			n.AsKeyword = true;
		}

		ParseIdentifier8(out n.Alias);
	}

	/// <summary>
	/// Returns null rather than an empty list when no first expression follows, so callers store
	/// null in Params.
	/// </summary>
	public void ParseExpressionList2(out SQLExpressionList el) {
		SQLExpressionList el1 = null;
		if (GetWayNode().Data == 1) {
			SQLExpressionItem ctei;
			ParseExpression6(out ctei);
			el1 = new SQLExpressionList(SQLContext);
			el1.Add(ctei);

			while (GetWayNode().Data == 1) {
				Get();
				ParseExpression6(out ctei);
				el1.Add(ctei);
			}
		}

		el = el1;
	}

	/// <summary>
	/// Reads an optional token, a required one, then one or more hints. Two hints give keyword,
	/// "(", h1, ".", space, h2, ")".
	/// </summary>
	public void ParseObjectJoinHint(out AstNodeWithList astn) {
		astn = new AstNodeWithList(SQLContext);
		if (GetWayNode().Data == 1) {
			Get();
		}

		Get();
		astn.AddKeyword("");
		astn.AddSymbol("(");
		AstNode hint;
		ParseKeywordNode(out hint);
		astn.Add(hint);

		while (GetWayNode().Data == 1) {
			if (GetWayNode().Data == 1) {
				Get();
			}

			ParseKeywordNode(out hint);
			astn.AddSymbol(".");
			astn.AddSpace();
			astn.Add(hint);
		}

		Get();
		astn.AddSymbol(")");
	}

	/// <summary>
	/// Consumes exactly one token for branch values 0 through 3; any other value throws.
	/// </summary>
	public void ParseOptionalOuterKeyword() {
		switch (GetWayNode().Data) {
		case 0:
		case 1:
		case 2:
		case 3:
			Get();
			break;
		default:
			throw new Exception("ParserUnknownError");
		}
	}
}
