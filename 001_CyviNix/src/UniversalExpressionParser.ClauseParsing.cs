/*
 * Builds syntax-tree nodes for parts of a query by recursive descent: the source list with its
 * joins, select items, grouping lists, aliases, dotted object names and boolean conditions. Each
 * method asks GetWayNode().Data which alternative applies, consumes tokens with Get(), and reads
 * consumed text from currentToken.Text2 where a node needs it. Results go back through out
 * parameters or into a node passed in, and every node is built with the shared SQLContext.
 * Conditions descend from ParseOrExpression through ParseAndExpression and ParseNotExpression to
 * ParsePredicate, which calls back into ParseOrExpression for bracketed terms. Any unmatched
 * branch throws an Exception with a decoded message.
 */
using System;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{

internal partial class UniversalExpressionParser : BaseParser
{
	public void ParseFromClause(out SQLFromClause a)
	{
		// The clause node is created before any token is read, so an empty clause object comes
		// back when the branch test below fails.
		a = new SQLFromClause(SQLContext);
		Get();
		// The source group is parsed into the clause node itself, passed as the SQLFromGroup that
		// ParseFromGroup fills.
		if (GetWayNode().Data == 1)
		{
			ParseFromGroup(a);
		}
	}

	public void ParseOrExpression(out SQLExpressionItem a)
	{
		// Created lazily so a single operand comes back unwrapped; for example x OR y OR z yields
		// one SQLExpressionOr holding three children, while x alone yields x itself.
		SQLExpressionOr orExpression = null;
		ParseAndExpression(out a);
		while (GetWayNode().Data == 1)
		{
			Get();
			if (orExpression == null)
			{
				orExpression = new SQLExpressionOr(SQLContext);
				// The first operand, parsed before the loop, is moved into the new node only once
				// the first separator has been seen.
				orExpression.Add(a);
			}
			ParseAndExpression(out a);
			orExpression.Add(a);
		}
		// A replaces the last operand with the combined node only when at least one separator was
		// consumed.
		if (orExpression != null)
		{
			a = orExpression;
		}
	}

	public void ParseGroupByList(out SQLGroupByList a)
	{
		a = new SQLGroupByList(SQLContext);
		// Two tokens are consumed before the first item, and at least one item is always required.
		Get();
		Get();
		SQLExpressionItem item;
		ParseExpressionItem(out item);
		a.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out item);
			a.Add(item);
		}
	}

	public void ParseSelectItems(out SQLSelectItems a)
	{
		a = new SQLSelectItems(SQLContext);
		// When the test fails, an empty SQLSelectItems is returned without consuming anything.
		if (GetWayNode().Data == 1)
		{
			SQLSelectItem item;
			ParseSelectItem3(out item);
			a.Add(item);
			while (GetWayNode().Data == 1)
			{
				Get();
				ParseSelectItem3(out item);
				a.Add(item);
			}
		}
	}

	public void ParseSelectItem3(out SQLSelectItem a)
	{
		// Every branch either assigns a and returns or throws, so this null never escapes.
		a = null;
		SQLAliasExpression alias;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				a = new SQLSelectItemAllColumns(SQLContext);
				return;
			case 1:
				// In this form the alias is read before the expression, with one token between
				// them, and the alias is attached after the expression has been parsed.
				alias = new SQLAliasEqualsExpression(SQLContext);
				ParseAliasExpression(alias);
				Get();
				a = new SQLSelectItemExpression(SQLContext);
				ParseExpressionItem(out ((SQLSelectItemExpression)a).Expression);
				((SQLSelectItemExpression)a).Alias = alias;
				return;
			case 2:
				a = new SQLSelectItemAllTableColumns(SQLContext);
				// The object name is parsed first and one token is consumed after it.
				ParseDatabaseObject(out ((SQLSelectItemAllTableColumns)a).DatabaseObject);
				Get();
				return;
			case 3:
				a = new SQLSelectItemExpression(SQLContext);
				ParseExpressionItem(out ((SQLSelectItemExpression)a).Expression);
				// The alias is optional; the second test decides whether a token is consumed first
				// and AsKeyword set before the alias itself is read.
				if (GetWayNode().Data == 1)
				{
					alias = new SQLAliasExpressionAlias(SQLContext);
					if (GetWayNode().Data == 1)
					{
						Get();
						((SQLAliasExpressionAlias)alias).AsKeyword = true;
					}
					ParseAliasExpression(alias);
					((SQLSelectItemExpression)a).Alias = alias;
				}
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseAliasExpression(SQLAliasExpression a)
	{
		// An alias is either an identifier, through the quoting rules of ParseIdentifier3, or a
		// string token taken as written.
		switch (GetWayNode().Data)
		{
			case 0:
				AstTokenIdentifier identifier;
				ParseIdentifier3(out identifier);
				a.Alias = identifier;
				return;
			case 1:
				AstTokenString text;
				ParseStringToken(out text);
				a.Alias = text;
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseDatabaseObject(out SQLDatabaseObject a)
	{
		a = new SQLDatabaseObject(SQLContext);
		// Counts how many qualifier parts precede the final name, capped at three by the nested
		// tests.
		int qualifierCount = 0;
		if (GetWayNode().Data == 1)
		{
			qualifierCount = 1;
			if (GetWayNode().Data == 1)
			{
				qualifierCount = 2;
				if (GetWayNode().Data == 1)
				{
					qualifierCount = 3;
				}
			}
		}
		AstTokenIdentifier identifier;
		// Each qualifier is parsed and then one separator token is consumed; the final name is
		// parsed afterwards without a trailing Get.
		for (int i = 0; i < qualifierCount; i++)
		{
			ParseIdentifier3(out identifier);
			// Insert at position 0 puts each newer identifier ahead of the earlier ones, so for
			// a.b.c (qualifierCount 2) the list grows as [a], then [b, a], then [c, b, a], leaving
			// the last name first.
			a.Insert(0, identifier);
			Get();
		}
		ParseIdentifier3(out identifier);
		a.Insert(0, identifier);
	}

	public void ParseFromGroup(SQLFromGroup a)
	{
		SQLFromSource source;
		// The first source carries no join kind; each later one comes from ParseJoin and carries
		// its own JoinKind.
		ParseFromSource3(out source);
		a.Add(source);
		while (GetWayNode().Data == 1)
		{
			ParseJoin(out source);
			a.Add(source);
		}
	}

	public void ParseFromSource3(out SQLFromSource a)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				// One token is consumed before either a nested group or a sub-select, and the
				// matching Get after each consumes the closing token.
				Get();
				switch (GetWayNode().Data)
				{
					case 0:
						a = new SQLFromGroup(SQLContext);
						ParseFromGroup((SQLFromGroup)a);
						Get();
						return;
					case 1:
						a = new SQLFromQuery(SQLContext);
						ParseSubSelectStatement(out ((SQLFromQuery)a).SubQuery);
						Get();
						if (GetWayNode().Data == 1)
						{
							// The alias is allowed only on the sub-select form, not on the nested
							// group.
							ParseAliasObjectAlias(out a.Alias);
						}
						return;
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
			case 1:
				a = new SQLFromFunction(SQLContext);
				ParseDatabaseObject(out ((SQLFromFunction)a).Name);
				// The function name is followed by one consumed token, the parameters, then
				// another consumed token before the optional alias.
				Get();
				ParseFunctionParams(out ((SQLFromFunction)a).Params);
				Get();
				if (GetWayNode().Data == 1)
				{
					ParseAliasObjectAlias(out a.Alias);
				}
				return;
			case 2:
				a = new SQLFromObject(SQLContext);
				ParseDatabaseObject(out ((SQLFromObject)a).Name);
				if (GetWayNode().Data == 1)
				{
					ParseAliasObjectAlias(out a.Alias);
				}
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseJoin(out SQLFromSource a)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				ParseFromSource3(out a);
				// This form has no ON condition and leaves JoinKind null.
				a.JoinKind = null;
				return;
			case 1:
				Get();
				// Two tokens are consumed before the source, and the cross kind is set only after
				// ParseFromSource3 has assigned a.
				Get();
				ParseFromSource3(out a);
				a.JoinKind = new SQLJoinKindCross(SQLContext);
				return;
			case 2:
				// The kind is chosen before the source is parsed; in case 1 the inner kind is set
				// without consuming any token.
				SQLJoinKind joinKind = null;
				switch (GetWayNode().Data)
				{
					case 0:
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								joinKind = new SQLJoinKindInner(SQLContext);
								break;
							case 1:
								switch (GetWayNode().Data)
								{
									case 0:
										Get();
										joinKind = new SQLJoinKindLeft(SQLContext);
										break;
									case 1:
										Get();
										joinKind = new SQLJoinKindRight(SQLContext);
										break;
									case 2:
										Get();
										joinKind = new SQLJoinKindFull(SQLContext);
										break;
									default:
										throw new Exception(StringResolver.Decode("", 61205));
								}
								if (GetWayNode().Data == 1)
								{
									Get();
									((SQLJoinKindOuter)joinKind).Outer = true;
								}
								break;
							default:
								throw new Exception(StringResolver.Decode("", 61205));
						}
						break;
					case 1:
						joinKind = new SQLJoinKindInner(SQLContext);
						break;
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
				Get();
				ParseFromSource3(out a);
				// Joins that follow directly are folded into a new group that replaces a, and the
				// recursive ParseJoin calls gather them before this join's own condition is read.
				if (GetWayNode().Data == 1)
				{
					SQLFromGroup fromGroup = new SQLFromGroup(SQLContext);
					fromGroup.Add(a);
					a = fromGroup;
					SQLFromSource joined;
					ParseJoin(out joined);
					fromGroup.Add(joined);
					while (GetWayNode().Data == 1)
					{
						ParseJoin(out joined);
						fromGroup.Add(joined);
					}
				}
				// Assigned after any wrapping, so the kind lands on the group rather than on the
				// first source inside it.
				a.JoinKind = joinKind;
				Get();
				// One token is consumed before the condition, which is parsed as a full OR
				// expression.
				ParseOrExpression(out a.JoinOn);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseAliasObjectAlias(out SQLAliasObjectAlias a)
	{
		a = new SQLAliasObjectAlias(SQLContext);
		// When set, the keyword token is consumed and AsKeyword recorded; the name itself always
		// goes through ParseIdentifier3.
		if (GetWayNode().Data == 1)
		{
			Get();
			a.AsKeyword = true;
		}
		ParseIdentifier3(out a.Alias);
	}

	public void ParseFunctionParams(out SQLExpressionList a)
	{
		a = new SQLExpressionList(SQLContext);
		if (GetWayNode().Data == 1)
		{
			SQLExpressionItem item;
			// Only the first parameter may be a full OR expression; the ones after each separator
			// are plain expression items.
			switch (GetWayNode().Data)
			{
				case 0:
					ParseExpressionItem(out item);
					break;
				case 1:
					ParseOrExpression(out item);
					break;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
			a.Add(item);
			while (GetWayNode().Data == 1)
			{
				Get();
				ParseExpressionItem(out item);
				a.Add(item);
			}
		}
	}

	public void ParseIdentifier3(out AstTokenIdentifier a)
	{
		// Quoted forms keep the text inside the delimiters and set the quoted flag true, while
		// plain and non-reserved-keyword forms keep the token text unchanged with the flag false.
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				a = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
				return;
			case 1:
				Get();
				a = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, "[", "]"), true);
				return;
			case 2:
				Get();
				a = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, StringResolver.Decode("", 61185), StringResolver.Decode("", 61185)), true);
				return;
			case 3:
				Get();
				a = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, "`", "`"), true);
				return;
			case 4:
				// Here ParseNonReservedKeyword consumes the token in place of Get, and its text is
				// then read from currentToken.
				ParseNonReservedKeyword();
				a = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseStringToken(out AstTokenString a)
	{
		// The consumed token's text is stored as the string value with no further processing.
		Get();
		a = new AstTokenString(SQLContext, currentToken.Text2);
	}

	public void ParseExpressionSetItems(out SQLExpressionList a)
	{
		a = new SQLExpressionList(SQLContext);
		SQLExpressionItem item;
		ParseExpressionItem(out item);
		a.Add(item);
		// Unlike ParseFunctionParams, at least one item is always parsed, even before any branch
		// test.
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out item);
			a.Add(item);
		}
	}

	public void ParseAndExpression(out SQLExpressionItem a)
	{
		// Same lazy wrapping as in ParseOrExpression, one level down, so AND binds tighter than
		// OR.
		SQLExpressionAnd andExpression = null;
		ParseNotExpression(out a);
		while (GetWayNode().Data == 1)
		{
			Get();
			if (andExpression == null)
			{
				andExpression = new SQLExpressionAnd(SQLContext);
				andExpression.Add(a);
			}
			ParseNotExpression(out a);
			andExpression.Add(a);
		}
		if (andExpression != null)
		{
			a = andExpression;
		}
	}

	public void ParseNotExpression(out SQLExpressionItem a)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				// Recursion wraps once per prefix token, so two prefixes give a SQLExpressionNot
				// inside another.
				ParseNotExpression(out a);
				a = new SQLExpressionNot(SQLContext, a);
				return;
			case 1:
				ParsePredicate(out a);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParsePredicate(out SQLExpressionItem a)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				// One token is consumed on each side of the inner OR expression, and the result is
				// wrapped to keep the grouping.
				Get();
				ParseOrExpression(out a);
				Get();
				a = new SQLExpressionBrackets(SQLContext, a);
				return;
			case 1:
				switch (GetWayNode().Data)
				{
					case 0:
						// With no left operand the predicate nodes built below receive a null left
						// side.
						a = null;
						break;
					case 1:
						ParseExpressionItem(out a);
						break;
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
				bool haveNot = false;
				SQLOperator comparison;
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						comparison = new SQLOperator(SQLContext, "=");
						// This branch builds an equality against a constant whose keyword text is
						// "null" or "NULL", chosen by which branch matches.
						SQLExpressionConstant nullConstant = new SQLExpressionConstant(SQLContext);
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								nullConstant.AddKeyword("null");
								break;
							case 1:
								Get();
								nullConstant.AddKeyword("NULL");
								break;
							default:
								throw new Exception(StringResolver.Decode("", 61205));
						}
						a = new SQLExpressionOperatorBinary(SQLContext, a, comparison, nullConstant);
						return;
					case 1:
						ParseComparisonOperator(out comparison);
						switch (GetWayNode().Data)
						{
							case 0:
								a = new SQLExpressionOperatorBinary(SQLContext, a, comparison);
								ParseExpressionItem(out ((SQLExpressionOperatorBinary)a).RExpression);
								return;
							case 1:
								// The sub-query form is built by ParseComparisonWithSubQuery,
								// which receives the left operand and operator and returns the
								// finished node through a.
								ParseComparisonWithSubQuery(a, comparison, out a);
								return;
							default:
								throw new Exception(StringResolver.Decode("", 61205));
						}
					case 2:
						Get();
						if (GetWayNode().Data == 1)
						{
							Get();
							haveNot = true;
						}
						// The optional negation token is consumed first; the Get that follows
						// consumes one more token before the node is built.
						Get();
						a = new SQLExpressionIsNull(SQLContext, a);
						((SQLExpressionIs)a).HaveNot = haveNot;
						return;
					case 3:
						SQLExpressionLikeTemplate likeExpression = new SQLExpressionLikeTemplate(SQLContext, a);
						a = likeExpression;
						if (GetWayNode().Data == 1)
						{
							Get();
							likeExpression.HaveNot = true;
						}
						Get();
						likeExpression.LikeOperator = "LIKE";
						ParseExpressionItem(out likeExpression.Like);
						// The escape expression is optional; when absent the LIKE node keeps only
						// its pattern.
						if (GetWayNode().Data != 1)
							return;
						Get();
						ParseExpressionItem(out likeExpression.Escape);
						return;
					case 4:
						SQLExpressionBetween betweenExpression = new SQLExpressionBetween(SQLContext, a);
						betweenExpression.LExpression = a;
						a = betweenExpression;
						if (GetWayNode().Data == 1)
						{
							Get();
							betweenExpression.HaveNot = true;
						}
						// One token is consumed before Min and another between Min and Max.
						Get();
						ParseExpressionItem(out betweenExpression.Min);
						Get();
						ParseExpressionItem(out betweenExpression.Max);
						return;
					case 5:
						if (GetWayNode().Data == 1)
						{
							Get();
							haveNot = true;
						}
						// The negation is checked before two tokens are consumed, and the Get
						// after the list or sub-query consumes one closing token.
						Get();
						Get();
						SQLExpressionIn inExpression = null;
						switch (GetWayNode().Data)
						{
							case 0:
								inExpression = new SQLExpressionInSubQuery(SQLContext, a);
								ParseSubSelectStatement(out ((SQLExpressionInSubQuery)inExpression).SubQuery);
								break;
							case 1:
								inExpression = new SQLExpressionInSet(SQLContext, a);
								ParseExpressionSetItems(out ((SQLExpressionInSet)inExpression).SetItems);
								break;
							default:
								throw new Exception(StringResolver.Decode("", 61205));
						}
						inExpression.HaveNot = haveNot;
						a = inExpression;
						Get();
						return;
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
			case 2:
				Get();
				Get();
				// Two tokens are consumed before the sub-select and one after it.
				a = new SQLExpressionExists(SQLContext);
				ParseSubSelectStatement(out ((SQLExpressionExists)a).SubQuery);
				Get();
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseComparisonOperator(out SQLOperator a)
	{
		// Every accepted branch consumes exactly one token; the operator text comes from that
		// token rather than from the branch number.
		switch (GetWayNode().Data)
		{
			case 1:
				Get();
				break;
			case 2:
				Get();
				break;
			case 3:
				Get();
				break;
			case 4:
				Get();
				break;
			case 5:
				Get();
				break;
			case 6:
				Get();
				break;
			case 7:
				Get();
				break;
			case 8:
				Get();
				break;
			case 0:
				Get();
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		a = new SQLOperator(SQLContext, currentToken.Text2);
	}
}
}
