/*
 * Parses the FROM clause and the boolean and predicate parts of a query into AST nodes built on
 * this.SQLContext and handed back through out parameters. At each choice point the method branches
 * on the value of GetWayNode().Data, and it calls Get() for tokens it needs no data from. Boolean
 * expressions descend from ParseOrExpression to ParseAndExpression, ParseNotExpression,
 * ParsePredicate, ParseConcatenation, ParseArithmetic and finally ParsePrefixExpression, so each
 * level binds tighter than the one before it. FROM lists run from ParseFromGroup through
 * ParseFromSource2 and ParseJoinedSource, which call each other again for nested groups.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class ActiveQueryParser : BaseParser
{
	/// <summary>
	/// The caller creates frm. One source is always parsed first, and each further item comes from
	/// ParseJoinedSource for as long as the decision value stays 1. ParseFromSource2 also calls
	/// this method for nested groups, which fills the new group in place.
	/// </summary>
	public void ParseFromGroup(SQLFromGroup frm)
	{
		ParseFromSource2(out SQLFromSource sql);
		frm.Add(sql);
		while (GetWayNode().Data == 1) {
			ParseJoinedSource(out sql);
			frm.Add(sql);
		}
	}

	// Элемент последовательности разделенный запятыми
	public void ParseFromSource2(out SQLFromSource frm)
	{
		// Every branch that does not throw assigns frm. Case 0 starts after one Get() and is
		// either a nested group or a subquery. Case 1 is a function source and case 2 is a plain
		// named object. Any other value throws.
		switch (GetWayNode().Data) {
			case 0: Get();
				switch (GetWayNode().Data) {
					case 0: {
							// The nested group is filled by recursion, and the Get() after it
							// takes the token that closes the group.
							frm = new SQLFromGroup(this.SQLContext);
							ParseFromGroup((SQLFromGroup)frm);
							Get();
							break;
						}
					case 1: {
							frm = new SQLFromQuery(this.SQLContext);
							// After the subquery and its closing Get(), an alias and then a column
							// list may follow. The column list sits between two Get() calls.
							ParseSubSelectStatement(out ((SQLFromQuery)frm).SubQuery);
							Get();
							if (GetWayNode().Data == 1) {
								ParseAlias(out (frm).Alias);
							}
							if (GetWayNode().Data == 1) {
								Get();
								ParseColumnNameList(out ((SQLFromQuery)frm).ColumnNamesList);
							
								Get();
							}
							break;
						}
					default: throw new Exception(StringResolver.Decode("\x5cd9\x5ca9\x5caa\x5c8b\x5ca1\x5c9b\x5ca7\x5c9b\x5ca5\x5cec\x5ceb\x5ce9\x5cf2\x5cd3\x5cf6\x5ceb\x5ce2\x5ccf\x5cea\x5cd6\x5cfc\x5ce8\x5cf2\x5ce5\x5ce8\x5cfe\x5cdd\x5cce\x5cfe\x5cd1\x5defrue", 61205));
				}
				break;
			case 1: {
					// The argument list between the two Get() calls may come back null when there
					// are no arguments. The alias is optional.
					frm = new SQLFromFunction(this.SQLContext);
					ParseDatabaseObject(out ((SQLFromFunction)frm).Name);
					Get();
					ParseFunctionArguments(out ((SQLFromFunction)frm).Params);
					Get();
					if (GetWayNode().Data == 1) {
						ParseAlias(out (frm).Alias);
					}
				
				break;
			}
			case 2: {
					frm = new SQLFromObject(this.SQLContext);
					ParseDatabaseObject(out ((SQLFromObject)frm).Name);
					if (GetWayNode().Data == 1) {
						ParseAlias(out (frm).Alias);
					}
				
				break;
			}
			default: throw new Exception(StringResolver.Decode("\x5cd9\x5ca9\x5caa\x5c8b\x5ca1\x5c9b\x5ca7\x5c9b\x5ca5\x5cec\x5ceb\x5ce9\x5cf2\x5cd3\x5cf6\x5ceb\x5ce2\x5ccf\x5cea\x5cd6\x5cfc\x5ce8\x5cf2\x5ce5\x5ce8\x5cfe\x5cdd\x5cce\x5cfe\x5cd1\x5defrue", 61205));
		}
	}
	// Элемент последовательности разделенный запятыми либо join с группировкой
	public void ParseJoinedSource(out SQLFromSource source)
	{
		// Case 0 is a comma-separated item, case 1 is a cross join taking two tokens, and case 2
		// is a join with a kind and an ON condition.
		switch (GetWayNode().Data) {
			case 0: Get();
				ParseFromSource2(out source);
				// A null JoinKind marks a plain comma-separated item, as opposed to the explicit
				// SQLJoinKindCross of case 1.
				source.JoinKind = null;
				break;
			case 1: Get();
				Get();
				ParseFromSource2(out source);
				// A cross join source gets no JoinOn condition.
				source.JoinKind = new SQLJoinKindCross(this.SQLContext);
				break;
			case 2: {
					// The join kind is chosen in two levels: inner, left, right or full, with the
					// optional outer flag for the last three. Case 1 at the outer level is an
					// implicit inner join that takes no token.
					SQLJoinKind joinKind = null;
					switch (GetWayNode().Data) {
						case 0:
							switch (GetWayNode().Data) {
								case 0: Get();
									joinKind = new SQLJoinKindInner(this.SQLContext);
									break;
								case 1:
									switch (GetWayNode().Data) {
										case 0: Get();
											joinKind = new SQLJoinKindLeft(this.SQLContext);
											break;
										case 1: Get();
											joinKind = new SQLJoinKindRight(this.SQLContext);
											break;
										case 2: Get();
											joinKind = new SQLJoinKindFull(this.SQLContext);
											break;
										default: throw new Exception(StringResolver.Decode("", 61205));
									}
									// The cast works only if the left, right and full kinds are
									// SQLJoinKindOuter; otherwise it throws InvalidCastException
									// at run time.
									if (GetWayNode().Data == 1) {
										Get();
										((SQLJoinKindOuter)joinKind).Outer = true;
									}
									break;
								default: throw new Exception(StringResolver.Decode("", 61205));
							}
							break;
						case 1: joinKind = new SQLJoinKindInner(this.SQLContext);
							break;
						default: throw new Exception(StringResolver.Decode("", 61205));
					}
					Get();
					ParseFromSource2(out source);
					// If more joins follow at once, the first source is wrapped in a new group,
					// and each further joined source (by recursion) is added to it. The join kind
					// and the ON condition parsed afterwards then belong to the group, not to the
					// first source.
					if (GetWayNode().Data == 1) {
						SQLFromGroup group = new SQLFromGroup(this.SQLContext);
						group.Add(source);
						source = group;
						do {
							ParseJoinedSource(out SQLFromSource joined);
							group.Add(joined);
						} while (GetWayNode().Data == 1);
					}
					source.JoinKind = joinKind;
					// The condition is written straight into the JoinOn field of whichever node
					// source now points to.
					Get();
					ParseConditionItem(out source.JoinOn);
					break;
				}
			default: throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	// Парсинг алиаса
	public void ParseAlias(out SQLAliasObjectAlias alias)
	{
		// AsKeyword records only whether the optional leading token was present. The identifier is
		// always parsed.
		alias = new SQLAliasObjectAlias(this.SQLContext);
		if (GetWayNode().Data == 1) {
			Get();
			alias.AsKeyword = true;
		}
		ParseIdentifier2(out alias.Alias);
	}
	public void ParseFunctionArguments(out SQLExpressionList list)
	{
		// The list stays null, not empty, when the first check fails, so callers must accept a
		// null Params.
		list = null;
		SQLExpressionItem item;
		if (GetWayNode().Data == 1) {
			ParseExpressionItem(out item);
			list = new SQLExpressionList(this.SQLContext);
			list.Add(item);
		
			while (GetWayNode().Data == 1) {
				Get();
				ParseExpressionItem(out item);
				list.Add(item);
			}
		}
	}
	/// <summary>
	/// The set always holds at least one item. Each following item is preceded by a separator
	/// consumed with Get().
	/// </summary>
	public void ParseSetItems(out SQLExpressionList set)
	{
		set = new SQLExpressionList(this.SQLContext);
		SQLExpressionItem item;
		ParseExpressionItem(out item);
		set.Add(item);
		while (GetWayNode().Data == 1) {
			Get();
			ParseExpressionItem(out item);
			set.Add(item);
		}
	}

	// Парсинг выражения
	public void ParseOrExpression(out SQLExpressionItem result)
	{
		// The OR node is created lazily, so a single operand comes back unwrapped. For a OR b OR
		// c, one SQLExpressionOr holds three children rather than nested pairs.
		SQLExpressionOr newExpr = null;
		
		ParseAndExpression(out result);
		while (GetWayNode().Data == 1) {
			Get();
			if (newExpr == null) {
				newExpr = new SQLExpressionOr(this.SQLContext);
				newExpr.Add(result);
			}
		
			ParseAndExpression(out result);
			newExpr.Add(result);
		}
		if (newExpr != null) {
			result = newExpr;
		}
	}
	// Парсинг AND
	public void ParseAndExpression(out SQLExpressionItem result)
	{
		// This builds a flat AND node with the same lazy wrapping. Its operands come from
		// ParseNotExpression, which is why AND binds tighter than OR.
		SQLExpressionAnd newExpr = null;
		
		ParseNotExpression(out result);
		while (GetWayNode().Data == 1) {
			Get();
			if (newExpr == null) {
				newExpr = new SQLExpressionAnd(this.SQLContext);
				newExpr.Add(result);
			}
		
			ParseNotExpression(out result);
			newExpr.Add(result);
		}
		if (newExpr != null) {
			result = newExpr;
		}
	}

	public void ParseNotExpression(out SQLExpressionItem result)
	{
		switch (GetWayNode().Data) {
			// NOT is parsed by recursion, so NOT NOT x gives two nested SQLExpressionNot nodes
			// around x.
			case 0: Get(); ParseNotExpression(out result); result = new SQLExpressionNot(this.SQLContext, result);
				break;
			case 1: ParsePredicate(out result); break;
			default: throw new Exception(StringResolver.Decode("\x5af7\x5a95\x5ab3\x5a8a\x5ab4\x5a91\x5ac2\x5aed\x5a81\x5aed\x5a95\x5afe\x5a8c\x5a81\x5af2\x5ee8\x5ace\x5aa5\x5ade\x5aef\x5a98\x5aea\x5ef0\x5aee\x5ae2\x5ac7\x5ee2\x5ae4\x5ae0true", 61205));
		}
	}
	public void ParsePredicate(out SQLExpressionItem expr)
	{
		// Case 0 is a bare concatenation. Case 1 parses a left operand and then exactly one
		// predicate form. Case 2 is an EXISTS subquery.
		switch (GetWayNode().Data) {
			case 0: ParseConcatenation(out expr);
				break;
			case 1: {
					switch (GetWayNode().Data) {
						// In this branch expr is null, and the predicate form chosen below takes
						// that null as its left operand.
						case 0: expr = null;
							break;
						case 1: ParseConcatenation(out expr);
							break;
						default: throw new Exception(StringResolver.Decode("\x600f\x6099\x5fcb\x6080\x606c\x5fb8\x6096\x5fc0\x6083\x5fc8\x6080\x6086\x5ffa\x6097\x5fba\x6096\x1c1c2f3\x1c1c2e3\x1c1c2e7\x60b3false", 61205));
					}
					// exprNot starts false on each call and is set only by the optional NOT in the
					// IS NULL, IS value and IN branches.
					bool exprNot = false;
					switch (GetWayNode().Data) {
						case 0: {
								Get();
								// The operator text is fixed here. The right side is a constant
								// holding one of two keywords, chosen by the next decision.
								SQLOperator likeOperator = new SQLOperator(this.SQLContext, StringResolver.Decode("\x44af\x44af\x44bc\x4486\x44bd\x44bc\x44b4\x44ad\x44a2\x44bd\x44c1\x44c9\x44d5\x44b9\x44cb\x44d0\x44c3\x44cc\x44cb\x4489\x448d\x448c\x448e\x4480\x1c4489\x1c448f\x448e\x1c449e\x1c4494\x4480\x4483\x4488\x4480\x4481\x448c\x4483\x449b\x4488\x4483\x449f\x1c449e\x449e\x4491\x1c44a4\x44c1\x44c2\x44cb\x44c0\x44c8\x44cf\x44c8\x44d3\x44b3\x44b7\x44b5\x44b5\x44d4\x44d8\x44c1\x44cf\x44c3\x44c3\x44cc\x44c1\x44cf\x44d3\x44c7\x44c0\x44c1\x44c7\x44c2\x44c1\x44d5\x44b2\x44c3\x44c2\x44bd\x44c0\x44c9\x44c0\x44c4\x44c8\x44c2\x44c7\x44c3\x44c8\x44c1", 59121));
								SQLExpressionConstant rightExpression = new SQLExpressionConstant(this.SQLContext);
							
								switch (GetWayNode().Data) {
									case 0: Get();
										rightExpression.AddKeyword(StringResolver.Decode("\x3696\x1c36b7\x36a9\x369d\x369e", 59682));
										break;
									case 1: Get();
										rightExpression.AddKeyword(StringResolver.Decode("\x3666\x1c367b\x366f\x3699\x3682", 60344));
										break;
									default: throw new Exception(StringResolver.Decode("\x5149\x5147\x5103\x5155\x511d\x5148\x5153\x5114\x5118\x512f\true", 61205));
								}
								expr = new SQLExpressionOperatorBinary(SQLContext, expr, likeOperator, rightExpression);
								break;
							}
						// The operator is parsed first. Then either a plain right operand follows,
						// or a quantified comparison replaces expr as a whole.
						case 1: ParseComparisonOperator(out SQLOperator op);
							switch (GetWayNode().Data) {
								// The binary node is built with no right side, which is filled in
								// through the out argument on the next line.
								case 0: expr = new SQLExpressionOperatorBinary(SQLContext, expr, op);
									ParseConcatenation(out ((SQLExpressionOperatorBinary)expr).RExpression);
									break;
								case 1: ParseQuantifiedComparison(expr, op, out expr);
									break;
								default: throw new Exception(StringResolver.Decode("\x696c\x696a\x6936\x4816\x4809\x484e\x4816\x4811\x4904\x4914\x48e6\x48e0\x48f5\x48f5\x491e\x48f0\x4905\x4913\x4907\x4907\x4910\x4907\x4913\x4917\x490b\x4904\x4905\x490b\x4906\true", 61205));
							}
							break;
						// This takes one Get(), then a second one only if NOT is present, then a
						// final Get() before the node is built.
						case 2: Get();
							if (GetWayNode().Data == 1) {
								Get();
								exprNot = true;
							}
						
							Get();
							expr = new SQLExpressionIsNull(this.SQLContext, expr);
							((SQLExpressionIs)expr).HaveNot = exprNot;
							break;
						case 3: Get();
							if (GetWayNode().Data == 1) {
								Get();
								exprNot = true;
							}
						
							{
								// The constant is attached to exprIs before its keyword is set.
								// The switch below fills it in through the cnst reference.
								SQLExpressionIsValue exprIs = new SQLExpressionIsValue(this.SQLContext, expr);
								expr = exprIs;
								SQLExpressionConstant cnst = new SQLExpressionConstant(this.SQLContext);
								exprIs.Value = cnst;
								((SQLExpressionIs)expr).HaveNot = exprNot;
								switch (GetWayNode().Data) {
									case 0: Get();
										cnst.Keyword(StringResolver.Decode("\x5ed9\x5ec0\x5ed8\x5ece\x5ec6\x5edd\x5ed0", 60798));
										break;
									case 1: Get();
										cnst.Keyword(StringResolver.Decode("\x5ef8\x5edb\x5eec\x5ed1\x5ef9", 58888));
										break;
									default: throw new Exception(StringResolver.Decode("\x1c1393\x13a8\x13ac\x13a0\x13a8\x139e\x1395\x13a7\x13a1\x13b0\x13b6\x13b2\x13b0\x13af\x13a1\true", 61205));
								}
							}
						
							break;
						case 4: {
								// The operator text is set after the optional NOT and one Get().
								// The pattern is required, and the escape expression is parsed
								// only when the decision value is 1.
								SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext, expr);
								expr = like;
								if (GetWayNode().Data == 1) {
									Get();
									like.HaveNot = true;
								}
							
								Get();
								like.LikeOperator = StringResolver.Decode("\x5eb4\x5ea5\x5ed0\x5ecc\x5ed6\x5eca\x1c5eb9\x5eb5\x5eb7", 61240);
								ParseConcatenation(out like.Like);
							
								if (GetWayNode().Data == 1) {
									Get();
									ParseConcatenation(out like.Escape);
								}
							
								break;
							}
						case 5: {
								// The left operand is passed to the constructor and also assigned
								// to LExpression. A Get() comes before each of Min and Max.
								SQLExpressionBetween b = new SQLExpressionBetween(this.SQLContext, expr);
								b.LExpression = expr;
								expr = b;
							
								if (GetWayNode().Data == 1) {
									Get();
									b.HaveNot = true;
								}
							
								Get();
								ParseConcatenation(out b.Min);
							
								Get();
								ParseConcatenation(out b.Max);
							
								break;
							}
						case 6: {
								// The optional NOT is followed by two Get() calls, then either a
								// subquery or a set of items. A closing Get() comes at the end.
								if (GetWayNode().Data == 1) {
									Get();
									exprNot = true;
								}
							
								Get();
								Get();
								SQLExpressionIn sqlin = null;
								switch (GetWayNode().Data) {
									case 0: sqlin = new SQLExpressionInSubQuery(this.SQLContext, expr);
										ParseSubSelectStatement(out ((SQLExpressionInSubQuery)sqlin).SubQuery);
										break;
									case 1: sqlin = new SQLExpressionInSet(this.SQLContext, expr);
										ParseSetItems(out ((SQLExpressionInSet)sqlin).SetItems);
										break;
									default: throw new Exception(StringResolver.Decode("\x1c4329\x431d\x4304\x4310\x431b\x1c1c44c0\x1c44c0\x1c1c3ff7\x3fe9\x3fe9\x4002\x3fe7\x4002\x4013\x400b\x3fe0\x1c4024\x4001\x3feb\x4006\x1c4008\x4008\x4011\x1c4014\x4009\x4005\x1c400c\x3fb0\x3fd0\x1c1c3fca\x3f9c\x3f9c\x3fcf\x3fd1\x3fc3\x3ff4\x1c3f96\x3f98\x3f9d\x1c1c4324\x431af\x43004\x43141\x43140\x42df\x42da\x43137\x430f\x42c9\x439f\x4307\x434c\x43204\x43214\x1c43320\x43219\x43b0\x431a\x431b\x431b\x4320\x1c43217\x43219\x430e\x4320\x1c43322\x4326\x1c431c\x43017\x43329\x43318\x430c\x1c432e\x4305\x4309\x4315\x1c432f\x431d\x4302\x1c4304\x4306\x4302\x4303\x432a\x431c\true", 61205));
								}
								// sqlin cannot be null here, because the default branch throws
								// first.
								sqlin.HaveNot = exprNot;
								expr = sqlin;
								Get();
								break;
							}
						case 7: Get();
							// The right side comes from ParseExpressionItem, not from
							// ParseConcatenation as in the other forms.
							SQLExpressionOverlapsSimple os = new SQLExpressionOverlapsSimple(this.SQLContext, expr);
							expr = os;
							ParseExpressionItem(out os.RExpression);
							break;
						default: throw new Exception(StringResolver.Decode("\x13d7\x13d4\x13de\x13e6\x1389\x13f2\x13db\x13de\x13dd\x13c2\x13ce\x13c0\x13d5\x13c1\x13d7\x13d5\x13cd\x13de\x1c13f0\x13c0\x13c7\x13c0\x13c8\x13d1\x13c6\x13d1\x13c7\x13c4\true", 61205));
					}
					break;
				}
			case 2: Get();
				Get();
				// Two Get() calls come before the subquery and one after it.
				expr = new SQLExpressionExists(this.SQLContext);
				ParseSubSelectStatement(out ((SQLExpressionExists)expr).SubQuery);
				Get();
				break;
			default: throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseConcatenation(out SQLExpressionItem expr)
	{
		// The operator chain is built leaning left: a op b op c becomes ((a op b) op c).
		ParseArithmetic(out expr);
		while (GetWayNode().Data == 1) {
			switch (GetWayNode().Data) {
				case 0: Get();
					break;
				case 1: Get();
					break;
				case 2: Get();
					break;
				default: throw new Exception(StringResolver.Decode("\x1c1c27d\x2760\x27eb\x27ed\x27f0\x27ff\x27fc\x27e8\x27ee\x27e1\x2825\x1c1c272\x1c1d36e\x1c1d36f\x354b\x355c\true", 61205));
			}
			// The operator text is read from currentToken.Text2 as it stands after the branch's
			// Get() call.
			SQLOperator op = new SQLOperator(SQLContext, currentToken.Text2);
			expr = new SQLExpressionOperatorBinary(SQLContext, expr, op);
			ParseArithmetic(out ((SQLExpressionOperatorBinary)expr).RExpression);
		}
		
		// Each suffix loop wraps the current expression in a new node list. Its first item is the
		// previous expression, followed by symbols and the parsed type, so repeated suffixes nest.
		while (GetWayNode().Data == 1) {
			Get();
			SQLType concatType;
		
			ParseSqlType(out concatType);
			Get();
			SQLExpressionItem firstSecond = expr;
			AstNodeWithList itemsNode = new AstNodeWithList(this.SQLContext);
			SQLExpressionNodeList nodes = new SQLExpressionNodeList(this.SQLContext);
			nodes.Items = itemsNode;
			itemsNode.Add(firstSecond);
		
			expr = nodes;
			itemsNode.Space().Symbol(StringResolver.Decode("\x1ebbfdd\x1fc95\x1fcaa\x1fc98\x36485\x36480\x36488\x36491\x3646b\true", 60557)).Add(concatType);
		
			itemsNode.Symbol(StringResolver.Decode("\x29856\x29856\x29854\x2983f\x29860\x2985e\x29844\x29846\x29865\x29863\x29861\x2985c todo", 60589));
		}
	}
	/// <summary>
	/// Each of the fifteen cases, 0 through 0xE, calls Get() once, and the operator is then built
	/// from currentToken.Text2. Any other value throws before op is assigned.
	/// </summary>
	public void ParseComparisonOperator(out SQLOperator op)
	{
		switch (GetWayNode().Data) {
			case 0: Get();
				break;
			case 1: Get();
				break;
			case 2: Get();
				break;
			case 3: Get();
				break;
			case 4: Get();
				break;
			case 5: Get();
				break;
			case 6: Get();
				break;
			case 7: Get();
				break;
			case 8: Get();
				break;
			case 9: Get();
				break;
			case 0xA: Get();
				break;
			case 0xB: Get();
				break;
			case 0xC: Get();
				break;
			case 0xD: Get();
				break;
			case 0xE: Get();
				break;
			default: throw new Exception(StringResolver.Decode("\x295ff\x2959e\x295f7\x295a9\x29619\x2960a\x295fc\x295e6\x295f4\x295e8\x295e7\x29632\x29634\x29634\x29633\x2961d\x29617\x295e9\x29601\x2960d\x2961a\x2960b\x2960b\x29607\x29619\x29619\x2960c\x2960b\x295fa\true", 61205));
		}
		op = new SQLOperator(SQLContext, currentToken.Text2);
	}

	/// <summary>
	/// The quantifier (All, Some or Any) is chosen first, then one Get() is taken, then a subquery
	/// or a set of items, then a closing Get().
	/// </summary>
	public void ParseQuantifiedComparison(SQLExpressionItem lexpr, SQLOperator op, out SQLExpressionItem result)
	{
		SQLCompareWithSet ctype;
		switch (GetWayNode().Data) {
			case 0: Get();
				ctype = SQLCompareWithSet.All;
				break;
			case 1: Get();
				ctype = SQLCompareWithSet.Some;
				break;
			case 2: Get();
				ctype = SQLCompareWithSet.Any;
				break;
			default: throw new Exception(StringResolver.Decode("\x22dcc\x22d40\x22d4a\x22d65\x22d66\x22d3b\x22d75\x22d34\x22d25\true", 61205));
		}
		Get();
		switch (GetWayNode().Data) {
			case 0: {
					SQLExpressionCompWithSubQuery r = new SQLExpressionCompWithSubQuery(this.SQLContext, lexpr, op);
					ParseSubSelectStatement(out r.SubQuery);
					result = r;
					break;
				}
			case 1: {
					SQLExpressionCompWithSetSetOfExpressions r = new SQLExpressionCompWithSetSetOfExpressions(this.SQLContext, lexpr, op);
					ParseSetItems(out r.Items);
					result = r;
					break;
				}
			default: throw new Exception(StringResolver.Decode("\x1c1c2d0\x1c1c2d0\x1c1c2d0\x2d71\x2d7b\x2d64\x2d6f\x2d67\x2d65\x2d78\x2d62\x2d69\x1c1c2e0\x1c1c2d1\x1c1c2d1\x1c1d327\x1c1d326\x1c1d326\true", 61205));
		}
		Get();
		((SQLExpressionCompWithSet)result).CompareType = ctype;
	}

	// Добавление операторов к выражению
	public void ParseArithmetic(out SQLExpressionItem expr)
	{
		// All five operator branches share one loop, so there is no precedence among them. a op1 b
		// op2 c groups as ((a op1 b) op2 c), with operands from ParsePrefixExpression.
		ParsePrefixExpression(out expr);
		while (GetWayNode().Data == 1) {
			switch (GetWayNode().Data) {
				case 0: Get();
					break;
				case 1: Get();
					break;
				case 2: Get();
					break;
				case 3: Get();
					break;
				case 4: Get();
					break;
				default: throw new Exception(StringResolver.Decode("\true", 61205));
			}
			// As in ParseConcatenation, the operator text comes from currentToken.Text2 after the
			// branch's Get() call.
			SQLOperator opExpr = new SQLOperator(SQLContext, currentToken.Text2);
			expr = new SQLExpressionOperatorBinary(SQLContext, expr, opExpr);
			ParsePrefixExpression(out ((SQLExpressionOperatorBinary)expr).RExpression);
		}
	}
}
}
