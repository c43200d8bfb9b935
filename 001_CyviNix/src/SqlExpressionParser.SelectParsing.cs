/*
 * Builds syntax-tree nodes for a subquery by recursive descent. Each branch is picked by the Data
 * value that GetWayNode returns, Get() consumes tokens, and each method fills the nodes it creates
 * through out parameters or a container passed in. ParseSubQuery2 enters either a plain select or
 * a subquery body, and ParseSubQuerySelect reads the header and then the optional FROM, WHERE,
 * GROUP BY and HAVING parts in that fixed order. Conditions descend from OR to AND to NOT, so AND
 * groups tighter than OR. Every switch default throws System.Exception.
 */
using System;
namespace CyviNix.SyveVio
{
internal partial class SqlExpressionParser : CyviNix.SyveVio.BaseParser {
	/// <summary>
	/// Branch 0 returns the select node directly. Branch 1 consumes one token, parses the body into
	/// a SQLSubQueryExpressions node and consumes one more token after it.
	/// </summary>
	public void ParseSubQuery2(out CyviNix.SyveVio.SQLSubQueryExpression subQuery) {
		subQuery = null;
		int kind;
		kind = GetWayNode().Data;
		switch (kind) {
			case 0:
				ParseSubQuerySelect(out subQuery);
				return;
			case 1:
				Get();
				break;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}
		subQuery = new CyviNix.SyveVio.SQLSubQueryExpressions(SQLContext);
		ParseSubQueryBody((CyviNix.SyveVio.SQLSubQueryExpressions)subQuery);
		Get();
	}
	/// <summary>
	/// The clause checks run in a fixed order and each is optional, so a later clause cannot be
	/// parsed before an earlier one. For example, HAVING is only reached after any GROUP BY.
	/// </summary>
	public void ParseSubQuerySelect(out CyviNix.SyveVio.SQLSubQueryExpression subQuery) {
		subQuery = new CyviNix.SyveVio.SQLSubQuerySelectExpression(SQLContext);
		CyviNix.SyveVio.SQLSubQuerySelectExpression select;
		select = (CyviNix.SyveVio.SQLSubQuerySelectExpression)subQuery;
		ParseSelectHeader(select);
		if (GetWayNode().Data == 1) {
			ParseFromClause(out select.From);
		}
		if (GetWayNode().Data == 1) {
			// WHERE and HAVING consume their leading token here, while ParseFromClause and
			// ParseGroupBy consume their own leading tokens.
			Get();
			ParseOrExpression(out select.Where);
		}
		if (GetWayNode().Data == 1) {
			ParseGroupBy(out select.GroupBy);
		}
		if (GetWayNode().Data == 1) {
			Get();
			ParseOrExpression(out select.Having);
		}
	}
	/// <summary>
	/// The cast throws InvalidCastException unless select.Extender has the extender type. The first
	/// Get consumes the header's opening token before any optional part is checked.
	/// </summary>
	public void ParseSelectHeader(CyviNix.SyveVio.SQLSubQuerySelectExpression select) {
		CyviNix.SyveVio.InformixSQLSubQuerySelectExpressionExtender extender;
		extender = (CyviNix.SyveVio.InformixSQLSubQuerySelectExpressionExtender)select.Extender;
		Get();
		if (GetWayNode().Data == 1) {
			Get();
			Get();
			// The skip count is read from the token current after the two Gets. It is stored as
			// text and not converted to a number.
			extender.SkipCount = currentToken.Text2;
		}
		if (GetWayNode().Data == 1) {
			switch (GetWayNode().Data) {
				case 0:
					Get();
					// Each case stores its keyword as a new AstTokenKeyword, and the count token
					// that follows is read once after the switch for all three cases.
					extender.SelectRowsType = new CyviNix.SyveVio.AstTokenKeyword(SQLContext, StringResolver.Decode("", 61817));
					break;
				case 1:
					Get();
					extender.SelectRowsType = new CyviNix.SyveVio.AstTokenKeyword(SQLContext, StringResolver.Decode("", 62619));
					break;
				case 2:
					Get();
					extender.SelectRowsType = new CyviNix.SyveVio.AstTokenKeyword(SQLContext, StringResolver.Decode("", 59562));
					break;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
			Get();
			extender.SelectCount = currentToken.Text2;
		}
		switch (GetWayNode().Data) {
			case 0:
				// Branch 0 consumes no token and leaves SelectMode null, which stands for no mode
				// keyword.
				select.SelectMode = null;
				break;
			case 1:
				Get();
				select.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeAll(SQLContext);
				break;
			case 2:
				Get();
				select.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDistinct(SQLContext);
				break;
			case 3:
				Get();
				select.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeUnique(SQLContext);
				break;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}
		ParseSelectItems(out select.SelectItems);
	}
	/// <summary>
	/// The clause is created before its sources are checked, so a FROM with no sources still yields
	/// a non-null, empty SQLFromClause.
	/// </summary>
	public void ParseFromClause(out CyviNix.SyveVio.SQLFromClause fromClause) {
		fromClause = new CyviNix.SyveVio.SQLFromClause(SQLContext);
		Get();
		if (GetWayNode().Data == 1) {
			ParseFromSources(fromClause);
		}
	}
	/// <summary>
	/// An OR node is created only when a second operand appears, so a single operand comes back
	/// unwrapped. For a OR b OR c, the loop runs twice and yields one flat SQLExpressionOr holding
	/// a, b and c, not nested ones.
	/// </summary>
	public void ParseOrExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
		CyviNix.SyveVio.SQLExpressionOr orExpression;
		orExpression = null;
		ParseAndExpression(out expression);
		while (GetWayNode().Data == 1) {
			Get();
			if (orExpression == null) {
				orExpression = new CyviNix.SyveVio.SQLExpressionOr(SQLContext);
				orExpression.Add(expression);
			}
			ParseAndExpression(out expression);
			orExpression.Add(expression);
		}
		if (orExpression != null) {
			expression = orExpression;
		}
	}
	/// <summary>
	/// Two tokens are consumed before the first item, and each later item is preceded by one
	/// consumed separator. At least one item is always parsed.
	/// </summary>
	public void ParseGroupBy(out CyviNix.SyveVio.SQLGroupByList groupBy) {
		groupBy = new CyviNix.SyveVio.SQLGroupByList(SQLContext);
		Get();
		Get();
		CyviNix.SyveVio.SQLExpressionItem item;
		ParseExpressionItem(out item);
		groupBy.Add(item);
		while (GetWayNode().Data == 1) {
			Get();
			ParseExpressionItem(out item);
			groupBy.Add(item);
		}
	}
	/// <summary>
	/// When the first check fails, an empty but non-null list is returned, unlike
	/// ParseFunctionArguments, which returns null.
	/// </summary>
	public void ParseSelectItems(out CyviNix.SyveVio.SQLSelectItems selectItems) {
		selectItems = new CyviNix.SyveVio.SQLSelectItems(SQLContext);
		int kind;
		kind = GetWayNode().Data;
		if (kind != 1) {
			return;
		}
		CyviNix.SyveVio.SQLSelectItem item;
		ParseSelectItem7(out item);
		selectItems.Add(item);
		while (GetWayNode().Data == 1) {
			Get();
			ParseSelectItem7(out item);
			selectItems.Add(item);
		}
	}
	public void ParseSelectItem7(out CyviNix.SyveVio.SQLSelectItem selectItem) {
		selectItem = null;
		int kind;
		kind = GetWayNode().Data;
		CyviNix.SyveVio.SQLAliasExpression alias;
		switch (kind) {
			// Branch 0 consumes a single token and takes all columns.
			case 0:
				Get();
				selectItem = new CyviNix.SyveVio.SQLSelectItemAllColumns(SQLContext);
				return;
			case 1:
				// Branch 1 reads the alias first, consumes one token, then the expression. The
				// alias is attached only after the expression is parsed.
				alias = new CyviNix.SyveVio.SQLAliasEqualsExpression(SQLContext);
				ParseAlias(alias);
				Get();
				selectItem = new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
				ParseExpressionItem(out ((CyviNix.SyveVio.SQLSelectItemExpression)selectItem).Expression);
				((CyviNix.SyveVio.SQLSelectItemExpression)selectItem).Alias = alias;
				return;
			case 2:
				// Branch 2 parses a qualified object name followed by one consumed token, giving
				// all columns of that object.
				selectItem = new CyviNix.SyveVio.SQLSelectItemAllTableColumns(SQLContext);
				ParseDatabaseObject(out ((CyviNix.SyveVio.SQLSelectItemAllTableColumns)selectItem).DatabaseObject);
				Get();
				return;
			case 3:
				selectItem = new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
				ParseExpressionItem(out ((CyviNix.SyveVio.SQLSelectItemExpression)selectItem).Expression);
				if (GetWayNode().Data != 1) {
					return;
				}
				// Branch 3 parses the expression first. The optional alias may be preceded by a
				// consumed keyword, which sets AsKeyword.
				alias = new CyviNix.SyveVio.SQLAliasExpressionAlias(SQLContext);
				if (GetWayNode().Data == 1) {
					Get();
					((CyviNix.SyveVio.SQLAliasExpressionAlias)alias).AsKeyword = true;
				}
				ParseAlias(alias);
				((CyviNix.SyveVio.SQLSelectItemExpression)selectItem).Alias = alias;
				return;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// The alias is either an identifier (branch 0) or a string token (branch 1), and both are
	/// stored in the same Alias member.
	/// </summary>
	public void ParseAlias(CyviNix.SyveVio.SQLAliasExpression alias) {
		int kind;
		kind = GetWayNode().Data;
		switch (kind) {
			case 0:
				CyviNix.SyveVio.AstTokenIdentifier identifier;
				ParseTableIdentifier(out identifier);
				alias.Alias = identifier;
				return;
			case 1:
				CyviNix.SyveVio.AstTokenString text;
				ParseStringToken(out text);
				alias.Alias = text;
				return;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// A name has up to four parts: three optional qualifiers, each followed by one consumed token,
	/// and one required final identifier. Every part is inserted at index 0.
	/// </summary>
	public void ParseDatabaseObject(out CyviNix.SyveVio.SQLDatabaseObject databaseObject) {
		databaseObject = new CyviNix.SyveVio.SQLDatabaseObject(SQLContext);
		CyviNix.SyveVio.AstTokenIdentifier identifier;
		if (GetWayNode().Data == 1) {
			if (GetWayNode().Data == 1) {
				if (GetWayNode().Data == 1) {
					switch (GetWayNode().Data) {
						case 0:
							ParseTableIdentifier(out identifier);
							databaseObject.Insert(0, identifier);
							break;
						case 1:
							// In branch 1 no identifier is parsed for this part. InsertIdentifier
							// adds an entry at index 0 instead, and only the separator token after
							// the switch is consumed.
							databaseObject.InsertIdentifier(0, "", false, 2);
							break;
						default:
							throw new System.Exception(StringResolver.Decode("", 61205));
					}
					Get();
				}
				switch (GetWayNode().Data) {
					case 0:
						ParseTableIdentifier(out identifier);
						databaseObject.Insert(0, identifier);
						break;
					case 1:
						databaseObject.InsertIdentifier(0, "", false, 2);
						break;
					default:
						throw new System.Exception(StringResolver.Decode("", 61205));
				}
				Get();
			}
			switch (GetWayNode().Data) {
				case 0:
					ParseTableIdentifier(out identifier);
					databaseObject.Insert(0, identifier);
					break;
				case 1:
					databaseObject.InsertIdentifier(0, "", false, 2);
					break;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
			Get();
		}
		ParseTableIdentifier(out identifier);
		databaseObject.Insert(0, identifier);
	}
	/// <summary>
	/// The first source has no join. Each later source comes from ParseJoinedSource and carries its
	/// own JoinKind. Null sources are not added.
	/// </summary>
	public void ParseFromSources(CyviNix.SyveVio.SQLFromGroup group) {
		CyviNix.SyveVio.SQLFromSource source;
		ParseFromSource7(out source);
		if (source != null) {
			group.Add(source);
		}
		while (GetWayNode().Data == 1) {
			ParseJoinedSource(out source);
			if (source != null) {
				group.Add(source);
			}
		}
	}
	public void ParseFromSource7(out CyviNix.SyveVio.SQLFromSource source) {
		int kind;
		kind = GetWayNode().Data;
		switch (kind) {
			case 0:
				// Branch 0 consumes an opening token, recursively parses a nested group of
				// sources, then consumes a closing token.
				Get();
				source = new CyviNix.SyveVio.SQLFromGroup(SQLContext);
				CyviNix.SyveVio.SQLFromGroup group;
				group = (CyviNix.SyveVio.SQLFromGroup)source;
				ParseFromSources(group);
				Get();
				return;
			case 1:
				// A function source consumes tokens on both sides of its argument list.
				// ParseFunctionArguments may leave Params null when there are no arguments.
				source = new CyviNix.SyveVio.SQLFromFunction(SQLContext);
				ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromFunction)source).Name);
				Get();
				ParseFunctionArguments(out ((CyviNix.SyveVio.SQLFromFunction)source).Params);
				Get();
				if (GetWayNode().Data == 1) {
					ParseObjectAlias(out source.Alias);
				}
				return;
			case 2:
				source = new CyviNix.SyveVio.SQLFromObject(SQLContext);
				ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromObject)source).Name);
				if (GetWayNode().Data == 1) {
					ParseObjectAlias(out source.Alias);
				}
				return;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	public void ParseJoinedSource(out CyviNix.SyveVio.SQLFromSource source) {
		int kind;
		kind = GetWayNode().Data;
		CyviNix.SyveVio.SQLJoinKind joinKind;
		switch (kind) {
			// Branch 0 consumes one token and leaves JoinKind null. Branch 1 consumes two tokens
			// and marks a cross join. Neither reads an ON condition.
			case 0:
				Get();
				ParseFromSource7(out source);
				source.JoinKind = null;
				return;
			case 1:
				Get();
				Get();
				ParseFromSource7(out source);
				source.JoinKind = new CyviNix.SyveVio.SQLJoinKindCross(SQLContext);
				return;
			case 2:
				joinKind = null;
				switch (GetWayNode().Data) {
					case 0:
						// Inner, left, right and full each consume one keyword token.
						switch (GetWayNode().Data) {
							case 0:
								Get();
								joinKind = new CyviNix.SyveVio.SQLJoinKindInner(SQLContext);
								break;
							case 1:
								switch (GetWayNode().Data) {
									case 0:
										Get();
										joinKind = new CyviNix.SyveVio.SQLJoinKindLeft(SQLContext);
										break;
									case 1:
										Get();
										joinKind = new CyviNix.SyveVio.SQLJoinKindRight(SQLContext);
										break;
									case 2:
										Get();
										joinKind = new CyviNix.SyveVio.SQLJoinKindFull(SQLContext);
										break;
									default:
										throw new System.Exception(StringResolver.Decode("", 61205));
								}
								if (GetWayNode().Data == 1) {
									Get();
									((CyviNix.SyveVio.SQLJoinKindOuter)joinKind).Outer = true;
								}
								break;
							default:
								throw new System.Exception(StringResolver.Decode("", 61205));
						}
						break;
					case 1:
						// Branch 1 builds an inner join without consuming a token. The Get after
						// the switch then consumes one token in every branch.
						joinKind = new CyviNix.SyveVio.SQLJoinKindInner(SQLContext);
						break;
					default:
						throw new System.Exception(StringResolver.Decode("", 61205));
				}
				Get();
				ParseFromSource7(out source);
				// When more joins follow directly, the source just parsed and those joins are
				// wrapped in a new SQLFromGroup. The join kind and ON condition then attach to
				// that group, not to the bare source.
				if (GetWayNode().Data == 1) {
					CyviNix.SyveVio.SQLFromGroup group;
					group = new CyviNix.SyveVio.SQLFromGroup(SQLContext);
					group.Add(source);
					source = group;
					CyviNix.SyveVio.SQLFromSource joined;
					do {
						ParseJoinedSource(out joined);
						group.Add(joined);
					} while (GetWayNode().Data == 1);
				}
				source.JoinKind = joinKind;
				// The ON condition is required here: one token is consumed and a full OR
				// expression is parsed.
				Get();
				ParseOrExpression(out source.JoinOn);
				return;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}
	/// <summary>
	/// Arguments are optional. With none, the result is null, not an empty list.
	/// </summary>
	public void ParseFunctionArguments(out CyviNix.SyveVio.SQLExpressionList arguments) {
		arguments = null;
		int kind;
		kind = GetWayNode().Data;
		if (kind != 1) {
			return;
		}
		CyviNix.SyveVio.SQLExpressionItem item;
		ParseExpressionItem(out item);
		arguments = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
		arguments.Add(item);
		while (GetWayNode().Data == 1) {
			Get();
			ParseExpressionItem(out item);
			arguments.Add(item);
		}
	}
	public void ParseObjectAlias(out CyviNix.SyveVio.SQLAliasObjectAlias alias) {
		alias = new CyviNix.SyveVio.SQLAliasObjectAlias(SQLContext);
		int kind;
		kind = GetWayNode().Data;
		if (kind == 1) {
			Get();
			alias.AsKeyword = true;
		}
		ParseTableIdentifier(out alias.Alias);
	}
	/// <summary>
	/// At least one item is always parsed, and each later item is preceded by one consumed
	/// separator.
	/// </summary>
	public void ParseExpressionList(out CyviNix.SyveVio.SQLExpressionList list) {
		list = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
		CyviNix.SyveVio.SQLExpressionItem item;
		ParseExpressionItem(out item);
		list.Add(item);
		while (GetWayNode().Data == 1) {
			Get();
			ParseExpressionItem(out item);
			list.Add(item);
		}
	}
	/// <summary>
	/// Works like ParseOrExpression one level down. For a AND b, it yields one SQLExpressionAnd
	/// holding a and b, and a lone operand is returned unwrapped.
	/// </summary>
	public void ParseAndExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
		CyviNix.SyveVio.SQLExpressionAnd andExpression;
		andExpression = null;
		ParseNotExpression(out expression);
		while (GetWayNode().Data == 1) {
			Get();
			if (andExpression == null) {
				andExpression = new CyviNix.SyveVio.SQLExpressionAnd(SQLContext);
				andExpression.Add(expression);
			}
			ParseNotExpression(out expression);
			andExpression.Add(expression);
		}
		if (andExpression != null) {
			expression = andExpression;
		}
	}
	/// <summary>
	/// Each branch 0 consumes one token and recurses, so two leading NOT tokens give
	/// Not(Not(condition)). Branch 1 returns the condition without wrapping.
	/// </summary>
	public void ParseNotExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
		int kind;
		kind = GetWayNode().Data;
		switch (kind) {
			case 0:
				Get();
				ParseNotExpression(out expression);
				break;
			case 1:
				ParseCondition(out expression);
				return;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}
		expression = new CyviNix.SyveVio.SQLExpressionNot(SQLContext, expression);
	}
}
}
