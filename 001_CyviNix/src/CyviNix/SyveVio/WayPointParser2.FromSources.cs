/*
 * Parses the source part of a FROM clause and the predicates used in its conditions into AST
 * nodes, reading ahead with GetWayNode().Data to pick an alternative and consuming tokens with
 * Get(). ParseJoinedSource calls ParseFromSource5 for each source and then attaches a join kind
 * and an ON condition. ParseAndExpression, ParseNotExpression and ParsePredicate form a precedence
 * chain, and ParsePredicate recurses back into ParseOrExpression for bracketed conditions. The
 * sampling and with-clause syntax is not given typed nodes; it is rebuilt as AstNodeWithList
 * sequences of keywords, spaces, symbols and numbers. A Data value outside a switch's cases throws
 * an Exception with one shared message from StringResolver.
 */
using System;

namespace CyviNix.SyveVio
{
	internal partial class WayPointParser2 : BaseParser
	{
		/// <summary>
		/// Picks one of six source shapes by Data: 0 is a group, 1 a subquery, 2 a bracketed node
		/// list, 3 a function call, 4 an object with an optional table sample, 5 an object between
		/// surrounding tokens. Each case assigns source before parsing further, so later steps can
		/// fill its fields through out arguments. Where an optional trailing part is absent, a case
		/// uses break instead of return, and both leave the method.
		/// </summary>
		public void ParseFromSource5(out SQLFromSource source)
		{
			switch (this.GetWayNode().Data)
			{
			case 0:
			{
				source = new SQLFromGroup(this.SQLContext);
				this.Get();
				// ParseFromGroup takes the concrete SQLFromGroup, while source is typed as the
				// base class, hence the cast.
				SQLFromGroup sqlFromGroup = (SQLFromGroup)source;
				this.ParseFromGroup(sqlFromGroup);
				this.Get();
				return;
			}
			case 1:
				source = new SQLFromQuery(this.SQLContext);
				// The Extender cast throws InvalidCastException if the new query source carries a
				// different extender type.
				DB2SQLFromQueryExtender db2SQLFromQueryExtender = (DB2SQLFromQueryExtender)source.Extender;
				// Optional lateral prefix. The keyword node stored in Lateral is built from a
				// fixed string, not from the token text, so the two branches differ only in that
				// string.
				if (this.GetWayNode().Data == 1)
				{
					switch (this.GetWayNode().Data)
					{
					case 0:
						this.Get();
						db2SQLFromQueryExtender.Lateral = new AstTokenKeyword(this.SQLContext, StringResolver.Decode("喀塈渁湄س孏ή堑崙崗崌椌", 59147));
						break;
					case 1:
						this.Get();
						db2SQLFromQueryExtender.Lateral = new AstTokenKeyword(this.SQLContext, StringResolver.Decode("岠崂戁嶄㴆帧堉呋", 60266));
						break;
					default:
						throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
					}
					if (this.GetWayNode().Data == 1)
					{
						// The with-clause list is written straight into the extender's
						// ContinueHandler field through the out argument.
						this.ParseWithClause(out db2SQLFromQueryExtender.ContinueHandler);
						this.Get();
					}
				}
				this.Get();
				// The subquery is stored in the SubQuery field of the cast node, between two
				// consumed tokens.
				this.ParseSubSelect(out ((SQLFromQuery)source).SubQuery);
				this.Get();
				if (this.GetWayNode().Data == 1)
				{
					this.ParseAlias(out source.Alias);
				}
				// The column-name list is optional. Without it, the result carries at most the
				// alias.
				if (this.GetWayNode().Data != 1)
				{
					break;
				}
				this.Get();
				this.ParseAliasExpressionList(out ((SQLFromQuery)source).ColumnNamesList);
				this.Get();
				return;
			case 2:
			{
				source = new SQLFromNodeList(this.SQLContext);
				// The list re-emits the consumed bracket tokens as symbols around the inner list,
				// so printing the node reproduces them.
				AstNodeWithList astNodeWithList = new AstNodeWithList(this.SQLContext);
				((SQLFromNodeList)source).Items = astNodeWithList;
				astNodeWithList.AddSymbol(StringResolver.Decode("頖屗屘呀㵙", 60557));
				this.Get();
				AstNodeWithList innerList;
				this.ParseAliasedNodeList(out innerList);
				this.Get();
				astNodeWithList.Add(innerList);
				astNodeWithList.AddSymbol(StringResolver.Decode("頖屗屘貐㶑", 60589));
				if (this.GetWayNode().Data == 1)
				{
					this.ParseAlias(out source.Alias);
				}
				if (this.GetWayNode().Data != 1)
				{
					break;
				}
				this.Get();
				this.ParseAliasExpressionList(out ((SQLFromNodeList)source).ColumnNamesList);
				this.Get();
				return;
			}
			case 3:
				source = new SQLFromFunction(this.SQLContext);
				// Two tokens come before the name, one before the parameters and two after them.
				this.Get();
				this.Get();
				this.ParseDatabaseObject(out ((SQLFromFunction)source).Name);
				this.Get();
				// Params stays null when the call has no arguments.
				this.ParseFunctionParams(out ((SQLFromFunction)source).Params);
				this.Get();
				this.Get();
				if (this.GetWayNode().Data != 1)
				{
					break;
				}
				this.ParseAlias(out source.Alias);
				return;
			case 4:
			{
				source = new SQLFromObject(this.SQLContext);
				DB2SQLFromObjectExtender db2SQLFromObjectExtender = (DB2SQLFromObjectExtender)source.Extender;
				this.ParseDatabaseObject(out ((SQLFromObject)source).FromObj);
				if (this.GetWayNode().Data == 1)
				{
					this.ParseAlias(out source.Alias);
				}
				if (this.GetWayNode().Data != 1)
				{
					break;
				}
				this.ParseTableSample(out db2SQLFromObjectExtender.TableSample);
				return;
			}
			case 5:
				source = new SQLFromObject(this.SQLContext);
				// Both branches only consume one token, and nothing on the node records which one
				// appeared.
				switch (this.GetWayNode().Data)
				{
				case 0:
					this.Get();
					break;
				case 1:
					this.Get();
					break;
				default:
					throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
				}
				this.Get();
				this.ParseDatabaseObject(out ((SQLFromObject)source).FromObj);
				this.Get();
				if (this.GetWayNode().Data == 1)
				{
					this.ParseAlias(out source.Alias);
				}
				break;
			default:
				throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
			}
		}

		/// <summary>
		/// Case 0 returns a source with a null JoinKind. Case 1 skips two tokens and marks a cross
		/// join. Case 2 settles the join kind first, then parses the right-hand source, then parses
		/// an ON condition.
		/// </summary>
		public void ParseJoinedSource(out SQLFromSource source)
		{
			switch (this.GetWayNode().Data)
			{
			case 0:
				this.Get();
				this.ParseFromSource5(out source);
				source.JoinKind = null;
				return;
			case 1:
				this.Get();
				this.Get();
				this.ParseFromSource5(out source);
				source.JoinKind = new SQLJoinKindCross(this.SQLContext);
				return;
			case 2:
			{
				// The join kind is an explicit inner, a left, right or full with an optional outer
				// flag, or, in case 1, an implicit inner for which no token is consumed here.
				SQLJoinKind sqljoinKind = null;
				switch (this.GetWayNode().Data)
				{
				case 0:
					switch (this.GetWayNode().Data)
					{
					case 0:
						this.Get();
						sqljoinKind = new SQLJoinKindInner(this.SQLContext);
						break;
					case 1:
					{
						switch (this.GetWayNode().Data)
						{
						case 0:
							this.Get();
							sqljoinKind = new SQLJoinKindLeft(this.SQLContext);
							break;
						case 1:
							this.Get();
							sqljoinKind = new SQLJoinKindRight(this.SQLContext);
							break;
						case 2:
							this.Get();
							sqljoinKind = new SQLJoinKindFull(this.SQLContext);
							break;
						default:
							throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
						}
						// Only left, right or full reach this point, so the SQLJoinKindOuter cast
						// applies only to those kinds.
						if (this.GetWayNode().Data == 1)
						{
							this.Get();
							((SQLJoinKindOuter)sqljoinKind).Outer = true;
						}
						break;
					}
					default:
						throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
					}
					break;
				case 1:
					sqljoinKind = new SQLJoinKindInner(this.SQLContext);
					break;
				default:
					throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
				}
				this.Get();
				this.ParseFromSource5(out source);
				// If more joins follow, the right-hand source and every nested joined source go
				// into a new SQLFromGroup. The kind and condition of this join then attach to the
				// group. For example, source S followed by nested joins J1 and J2 gives group [S,
				// J1, J2]. Each recursive call parses its own ON condition, so J1 and J2 keep
				// their own.
				if (this.GetWayNode().Data == 1)
				{
					SQLFromGroup sqlFromGroup = new SQLFromGroup(this.SQLContext);
					sqlFromGroup.Add(source);
					source = sqlFromGroup;
					SQLFromSource joinedSource;
					do
					{
						this.ParseJoinedSource(out joinedSource);
						sqlFromGroup.Add(joinedSource);
					}
					while (this.GetWayNode().Data == 1);
				}
				source.JoinKind = sqljoinKind;
				this.Get();
				// The condition starts at ParseOrExpression, the lowest-precedence entry point,
				// after one token is skipped.
				this.ParseOrExpression(out source.JoinOn);
				return;
			}
			default:
				throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
			}
		}

		/// <summary>
		/// Consumes three tokens and emits three fixed keywords in their place. It then parses one
		/// or more sample specs, so at least one spec is required.
		/// </summary>
		public void ParseWithClause(out AstNodeWithList list)
		{
			list = new AstNodeWithList(this.SQLContext);
			this.Get();
			this.Get();
			this.Get();
			list.AddKeyword(StringResolver.Decode("㼑ㄠ㼑ㄠ㼖岘", 57595), false, 2);
			list.AddSpace(2);
			list.AddKeyword(StringResolver.Decode("帑䄀帏䄀帒䄀帑䄀帆䄀帑䄀帆䄀", 60784), false, 2);
			list.AddSpace(2);
			list.AddKeyword(StringResolver.Decode("崉渜屄", 60025), false, 2);
			list.AddSpace(2);
			AstNodeWithList sampleSpec;
			this.ParseSampleSpec(out sampleSpec);
			list.Add(sampleSpec);
			// The separator symbol is added before each later spec, so n specs get n-1 separators.
			while (this.GetWayNode().Data == 1)
			{
				this.Get();
				this.ParseSampleSpec(out sampleSpec);
				list.AddSymbol(StringResolver.Decode("嬒ës", 58699), false, 2);
				list.AddSpace(2);
				list.Add(sampleSpec);
			}
		}

		/// <summary>
		/// The leading keyword is optional and only sets AsKeyword. The identifier is always
		/// parsed.
		/// </summary>
		public void ParseAlias(out SQLAliasObjectAlias alias)
		{
			alias = new SQLAliasObjectAlias(this.SQLContext);
			if (this.GetWayNode().Data == 1)
			{
				this.Get();
				alias.AsKeyword = true;
			}
			this.ParseIdentifier5(out alias.Alias);
		}

		/// <summary>
		/// Returns null rather than an empty list when no parameters follow, so callers must handle
		/// null Params.
		/// </summary>
		public void ParseFunctionParams(out SQLExpressionList parameters)
		{
			parameters = null;
			if (this.GetWayNode().Data != 1)
			{
				return;
			}
			SQLExpressionItem sqlexpressionItem;
			this.ParseExpressionItem(out sqlexpressionItem);
			parameters = new SQLExpressionList(this.SQLContext);
			parameters.Add(sqlexpressionItem);
			while (this.GetWayNode().Data == 1)
			{
				this.Get();
				this.ParseExpressionItem(out sqlexpressionItem);
				parameters.Add(sqlexpressionItem);
			}
		}

		/// <summary>
		/// Emits a fixed keyword, then one of two keywords, then a bracketed expression, and
		/// optionally a second keyword with another bracketed expression. The real bracket tokens
		/// are consumed by Get around ParseExpressionItem and re-added as symbols.
		/// </summary>
		public void ParseTableSample(out AstNodeWithList list)
		{
			list = new AstNodeWithList(this.SQLContext);
			this.Get();
			list.AddKeyword(StringResolver.Decode("嘤嬜崩", 57744), false, 2);
			list.AddSpace(2);
			switch (this.GetWayNode().Data)
			{
			case 0:
				this.Get();
				list.AddKeyword(StringResolver.Decode("崉渜屄Ƌ稔", 61315), false, 2);
				list.AddSpace(2);
				break;
			case 1:
				this.Get();
				list.AddKeyword(StringResolver.Decode("崉渜屄", 57527), false, 2);
				break;
			default:
				throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
			}
			this.Get();
			SQLExpressionItem sqlexpressionItem;
			this.ParseExpressionItem(out sqlexpressionItem);
			this.Get();
			list.AddSymbol(StringResolver.Decode("頖屗屘呀㵙", 60557), false, 2);
			list.Add(sqlexpressionItem);
			list.AddSymbol(StringResolver.Decode("頖屗屘貐㶑", 60589), false, 2);
			// The second keyword and expression are optional and appear at most once.
			if (this.GetWayNode().Data != 1)
			{
				return;
			}
			this.Get();
			list.AddSpace(2);
			list.AddKeyword(StringResolver.Decode("帑圀崟", 62469), false, 2);
			this.Get();
			this.ParseExpressionItem(out sqlexpressionItem);
			this.Get();
			list.AddSymbol(StringResolver.Decode("頖屗屘呀㵙", 60557), false, 2);
			list.Add(sqlexpressionItem);
			list.AddSymbol(StringResolver.Decode("頖屗屘貐㶑", 60589), false, 2);
		}

		/// <summary>
		/// Emits two fixed keywords, an optional third, a string token, and then an optional run of
		/// numbers. For example, three numbers give one keyword, three numbers and two separators.
		/// </summary>
		public void ParseSampleSpec(out AstNodeWithList list)
		{
			list = new AstNodeWithList(this.SQLContext);
			this.Get();
			list.AddKeyword(StringResolver.Decode("嵒峕", 58246), false, 2);
			list.AddSpace(2);
			this.Get();
			list.AddKeyword(StringResolver.Decode("嵔嫈崠", 60842), false, 2);
			list.AddSpace(2);
			if (this.GetWayNode().Data == 1)
			{
				this.Get();
				list.AddKeyword(StringResolver.Decode("崣圉崟Ɬ稔", 62326), false, 2);
				list.AddSpace(2);
			}
			AstTokenString stringToken;
			this.ParseStringToken(out stringToken);
			list.Add(stringToken);
			list.AddSpace(2);
			if (this.GetWayNode().Data != 1)
			{
				return;
			}
			this.Get();
			this.Get();
			list.AddKeyword(StringResolver.Decode("搗ㄠ崌", 57753), false, 2);
			list.AddSpace(2);
			// AddNumber takes the text of the token just consumed, so the second Get of each pair
			// must land on the number.
			list.AddNumber(this.currentToken.Text2, false, 2);
			while (this.GetWayNode().Data == 1)
			{
				this.Get();
				this.Get();
				list.AddSymbol(StringResolver.Decode("嬒", 58699), false, 2);
				list.AddSpace(2);
				list.AddNumber(this.currentToken.Text2, false, 2);
			}
		}

		/// <summary>
		/// Consumes one token and wraps its Text2. The token's kind is not checked here.
		/// </summary>
		public void ParseStringToken(out AstTokenString token)
		{
			this.Get();
			token = new AstTokenString(this.SQLContext, this.currentToken.Text2);
		}

		/// <summary>
		/// At least one item is required. The separator tokens are consumed but not stored.
		/// </summary>
		public void ParseSetItems(out SQLExpressionList list)
		{
			list = new SQLExpressionList(this.SQLContext);
			SQLExpressionItem sqlexpressionItem;
			this.ParseExpressionItem(out sqlexpressionItem);
			list.Add(sqlexpressionItem);
			while (this.GetWayNode().Data == 1)
			{
				this.Get();
				this.ParseExpressionItem(out sqlexpressionItem);
				list.Add(sqlexpressionItem);
			}
		}

		/// <summary>
		/// A single operand is returned unwrapped. The And node is created on the first separator
		/// and takes the first operand then, so three operands give one flat node with three
		/// children, not nested nodes.
		/// </summary>
		public void ParseAndExpression(out SQLExpressionItem expression)
		{
			SQLExpressionAnd sqlexpressionAnd = null;
			this.ParseNotExpression(out expression);
			while (this.GetWayNode().Data == 1)
			{
				this.Get();
				if (sqlexpressionAnd == null)
				{
					sqlexpressionAnd = new SQLExpressionAnd(this.SQLContext);
					sqlexpressionAnd.Add(expression);
				}
				this.ParseNotExpression(out expression);
				sqlexpressionAnd.Add(expression);
			}
			if (sqlexpressionAnd != null)
			{
				expression = sqlexpressionAnd;
			}
		}

		/// <summary>
		/// Each prefix token adds one wrapper by recursion, so two prefixes give Not(Not(p)).
		/// </summary>
		public void ParseNotExpression(out SQLExpressionItem expression)
		{
			switch (this.GetWayNode().Data)
			{
			case 0:
				this.Get();
				this.ParseNotExpression(out expression);
				expression = new SQLExpressionNot(this.SQLContext, expression);
				return;
			case 1:
				this.ParsePredicate(out expression);
				return;
			default:
				throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
			}
		}

		/// <summary>
		/// Case 0 is a bracketed condition, case 2 an exists-subquery. Case 1 reads a left operand,
		/// which may be null, then one of six operator forms chosen by a second lookahead.
		/// </summary>
		public void ParsePredicate(out SQLExpressionItem expression)
		{
			switch (this.GetWayNode().Data)
			{
			case 0:
				this.Get();
				this.ParseOrExpression(out expression);
				this.Get();
				expression = new SQLExpressionBrackets(this.SQLContext, expression);
				return;
			case 1:
				switch (this.GetWayNode().Data)
				{
				case 0:
					expression = null;
					break;
				case 1:
					this.ParseExpressionItem(out expression);
					break;
				default:
					throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
				}
				// Shared by the null-test and set-membership forms, which both read an optional
				// negation.
				bool haveNot = false;
				switch (this.GetWayNode().Data)
				{
				case 0:
					this.Get();
					{
						// Both the operator and the constant come from fixed strings, not from
						// token text.
						SQLOperator isOperator = new SQLOperator(this.SQLContext, StringResolver.Decode("㵘㵙㵄", 59121));
						SQLExpressionConstant sqlexpressionConstant = new SQLExpressionConstant(this.SQLContext);
						switch (this.GetWayNode().Data)
						{
						case 0:
							this.Get();
							sqlexpressionConstant.AddKeyword(StringResolver.Decode("輘輙轄", 59682), false, 2);
							break;
						case 1:
							this.Get();
							sqlexpressionConstant.AddKeyword(StringResolver.Decode("屘屙屌", 60344), false, 2);
							break;
						default:
							throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
						}
						expression = new SQLExpressionOperatorBinary(this.SQLContext, expression, isOperator, sqlexpressionConstant);
						return;
					}
				case 1:
				{
					SQLOperator compareOperator;
					this.ParseComparisonOperator(out compareOperator);
					// After the operator comes either a plain right operand or a quantified
					// comparison against a subquery.
					switch (this.GetWayNode().Data)
					{
					case 0:
						// The binary node is created before its right side, which is parsed
						// directly into RExpression.
						expression = new SQLExpressionOperatorBinary(this.SQLContext, expression, compareOperator);
						this.ParseExpressionItem(out ((SQLExpressionOperatorBinary)expression).RExpression);
						return;
					case 1:
						this.ParseQuantifiedComparison(expression, compareOperator, out expression);
						return;
					default:
						throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
					}
				}
				case 2:
					this.Get();
					if (this.GetWayNode().Data == 1)
					{
						this.Get();
						haveNot = true;
					}
					this.Get();
					// HaveNot is set through the SQLExpressionIs base type.
					expression = new SQLExpressionIsNull(this.SQLContext, expression);
					((SQLExpressionIs)expression).HaveNot = haveNot;
					return;
				case 3:
				{
					// LikeOperator is a fixed string. An escape expression is parsed only when the
					// lookahead allows one.
					SQLExpressionLikeTemplate sqlexpressionLikeTemplate = new SQLExpressionLikeTemplate(this.SQLContext, expression);
					expression = sqlexpressionLikeTemplate;
					if (this.GetWayNode().Data == 1)
					{
						this.Get();
						sqlexpressionLikeTemplate.HaveNot = true;
					}
					this.Get();
					sqlexpressionLikeTemplate.LikeOperator = StringResolver.Decode("㵀", 61240);
					this.ParseExpressionItem(out sqlexpressionLikeTemplate.Like);
					if (this.GetWayNode().Data == 1)
					{
						this.Get();
						this.ParseExpressionItem(out sqlexpressionLikeTemplate.Escape);
					}
					return;
				}
				case 4:
				{
					SQLExpressionBetween sqlexpressionBetween = new SQLExpressionBetween(this.SQLContext, expression);
					sqlexpressionBetween.LExpression = expression;
					expression = sqlexpressionBetween;
					if (this.GetWayNode().Data == 1)
					{
						this.Get();
						sqlexpressionBetween.HaveNot = true;
					}
					this.Get();
					// Min and Max are separated by exactly one consumed token.
					this.ParseExpressionItem(out sqlexpressionBetween.Min);
					this.Get();
					this.ParseExpressionItem(out sqlexpressionBetween.Max);
					return;
				}
				case 5:
				{
					if (this.GetWayNode().Data == 1)
					{
						this.Get();
						haveNot = true;
					}
					// Two tokens are consumed before the content and one after it.
					this.Get();
					this.Get();
					SQLExpressionIn sqlexpressionIn = null;
					// Data chooses between a subquery and a list of items.
					switch (this.GetWayNode().Data)
					{
					case 0:
						sqlexpressionIn = new SQLExpressionInSubQuery(this.SQLContext, expression);
						this.ParseSubSelect(out ((SQLExpressionInSubQuery)sqlexpressionIn).SubQuery);
						break;
					case 1:
						sqlexpressionIn = new SQLExpressionInSet(this.SQLContext, expression);
						this.ParseSetItems(out ((SQLExpressionInSet)sqlexpressionIn).SetItems);
						break;
					default:
						throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
					}
					sqlexpressionIn.HaveNot = haveNot;
					expression = sqlexpressionIn;
					this.Get();
					return;
				}
				default:
					throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
				}
			case 2:
				this.Get();
				this.Get();
				// Two tokens come before the subquery and one after it.
				expression = new SQLExpressionExists(this.SQLContext);
				this.ParseSubSelect(out ((SQLExpressionExists)expression).SubQuery);
				this.Get();
				return;
			default:
				throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
			}
		}

		/// <summary>
		/// Each of the nine alternatives consumes exactly one token. The operator is built from
		/// that token's text, so the node carries whichever operator appeared.
		/// </summary>
		public void ParseComparisonOperator(out SQLOperator compareOperator)
		{
			switch (this.GetWayNode().Data)
			{
			case 0:
				this.Get();
				break;
			case 1:
				this.Get();
				break;
			case 2:
				this.Get();
				break;
			case 3:
				this.Get();
				break;
			case 4:
				this.Get();
				break;
			case 5:
				this.Get();
				break;
			case 6:
				this.Get();
				break;
			case 7:
				this.Get();
				break;
			case 8:
				this.Get();
				break;
			default:
				throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
			}
			compareOperator = new SQLOperator(this.SQLContext, this.currentToken.Text2);
		}

		/// <summary>
		/// The quantifier is kept as a SQLCompareWithSet value. It is assigned only after the
		/// subquery and its closing token are consumed, through a cast to SQLExpressionCompWithSet.
		/// </summary>
		public void ParseQuantifiedComparison(SQLExpressionItem left, SQLOperator compareOperator, out SQLExpressionItem result)
		{
			SQLCompareWithSet compareType;
			switch (this.GetWayNode().Data)
			{
			case 0:
				this.Get();
				compareType = SQLCompareWithSet.All;
				break;
			case 1:
				this.Get();
				compareType = SQLCompareWithSet.Some;
				break;
			case 2:
				this.Get();
				compareType = SQLCompareWithSet.Any;
				break;
			default:
				throw new Exception(StringResolver.Decode("搠吂㼀搄㴆", 61205));
			}
			this.Get();
			result = new SQLExpressionCompWithSubQuery(this.SQLContext, left, compareOperator);
			this.ParseSubSelect(out ((SQLExpressionCompWithSubQuery)result).SubQuery);
			this.Get();
			((SQLExpressionCompWithSet)result).CompareType = compareType;
		}
	}
}
