/*
 * Parses a select statement in two styles that share the parser's position. The methods that take
 * a WayPointList are small grammar rules: each passes numeric codes to Expect and calls other
 * rules in a fixed order, handing the same list down, so the order of calls inside a method is the
 * order in which its parts are handled. The methods from ParseStatement on instead read
 * GetWayNode().Data to pick a branch, consume nodes with Get, and fill an SQLSelectStatement with
 * its clause objects. When a Data value matches none of a branch's cases, an Exception is thrown
 * whose message comes from StringResolver.Decode.
 */
using System;

namespace CyviNix.SyveVio {

	internal partial class WayPointParser3 : BaseParser {

		/// <summary>
		/// Three Expect calls and two nested rules run in a fixed order; codes 204 and 205 bracket
		/// the nested rules, the same opening and closing pair used by ParseBracketedQuery,
		/// ParseInsertSource, ParseTableHint and the others below.
		/// </summary>
		public void ParseParenthesizedSection(WayPointList wayPoints) {
			Expect(wayPoints, 185);
			Expect(wayPoints, 204);
			ParseDistinctSpec(wayPoints);
			ParseRepeatedTerm203List(wayPoints);
			Expect(wayPoints, 205);
		}

		/// <summary>
		/// Shared body for ParseBracketedQuery and ParseParenthesizedQuery, which both place it
		/// between codes 204 and 205; it is the target rule followed by three optional tails.
		/// </summary>
		public void ParseQueryBody(WayPointList wayPoints) {
			ParseWayPointTarget(wayPoints);
			ParseOptionalTail191(wayPoints);
			ParseOptionalTail51(wayPoints);
		}

		public void ParseStatementTail(WayPointList wayPoints) {
			ParseSimpleStatement(wayPoints);
			ParseRepeatedTerm203Group(wayPoints);
		}

		public void ParseSimpleStatement(WayPointList wayPoints) {
			ParseLookaheadSetAlternatives(wayPoints);
		}

		/// <summary>
		/// The expression root and optional block come first, then code 41, then the bracketed
		/// query body.
		/// </summary>
		public void ParseBracketedQuery(WayPointList wayPoints) {
			ParseExpressionRoot(wayPoints);
			ParseOptionalBlock204(wayPoints);
			Expect(wayPoints, 41);
			Expect(wayPoints, 204);
			ParseQueryBody(wayPoints);
			Expect(wayPoints, 205);
		}

		public void ParseExpressionRoot(WayPointList wayPoints) {
			ParseThreeWayAlternatives(wayPoints);
		}

		public void ParseCompoundStatement(WayPointList wayPoints) {
			ParseSelectCore(wayPoints);
			ParseOptionalPairCommaOrParen(wayPoints);
		}

		/// <summary>
		/// Reused by ParseCompoundStatement, ParseSelectList, ParseSelectTail, ParseIntoTarget and
		/// ParseCommonTableQuery, so changing ParseSelectBlock changes all of them.
		/// </summary>
		public void ParseSelectCore(WayPointList wayPoints) {
			ParseSelectBlock(wayPoints);
		}

		public void ParseTableSourceList(WayPointList wayPoints) {
			ParseAlternativeBlock102204(wayPoints);
		}

		/// <summary>
		/// A required source part followed by five optional tails in fixed order; reordering the
		/// calls changes the order in which the grammar accepts those tails.
		/// </summary>
		public void ParseFromClause(WayPointList wayPoints) {
			ParseWhereSource(wayPoints);
			ParseOptionalIntoClause(wayPoints);
			ParseOptionalTail63(wayPoints);
			ParseOptionalTail189(wayPoints);
			ParseOptionalTail78(wayPoints);
			ParseOptionalTail81(wayPoints);
		}

		/// <summary>
		/// Code 102 must come first, before the sequence, the continuation block and
		/// ParseTopClause.
		/// </summary>
		public void ParseWhereSource(WayPointList wayPoints) {
			Expect(wayPoints, 102);
			ParseSequenceWith29169(wayPoints);
			ParseBlockWithContinuation138(wayPoints);
			ParseTopClause(wayPoints);
		}

		public void ParseGroupByPart(WayPointList wayPoints) {
			Expect(wayPoints, 113);
			ParseColumnList(wayPoints);
		}

		public void ParseHavingTerm(WayPointList wayPoints) {
			Expect(wayPoints, 63);
			ParseOptionalSetAlternative(wayPoints);
		}

		public void ParseOrderPart(WayPointList wayPoints) {
			ParseGroupingTerms(wayPoints);
			ParseRepeatedTerm188(wayPoints);
		}

		/// <summary>
		/// Two fixed codes, 78 then 68, precede an optional term and the select core.
		/// </summary>
		public void ParseSelectList(WayPointList wayPoints) {
			Expect(wayPoints, 78);
			Expect(wayPoints, 68);
			ParseOptionalTerm29(wayPoints);
			ParseSelectCore(wayPoints);
			ParseRepeatedTerm203Tail(wayPoints);
			ParseOptionalTail195(wayPoints);
		}

		public void ParseTopClause(WayPointList wayPoints) {
			ParseUnaryChain(wayPoints);
		}

		/// <summary>
		/// Select items are handled before the expression root; both are required.
		/// </summary>
		public void ParseColumnList(WayPointList wayPoints) {
			ParseSelectItems(wayPoints);
			ParseExpressionRoot(wayPoints);
		}

		public void ParseDistinctSpec(WayPointList wayPoints) {
			ParsePredicate(wayPoints);
		}

		public void ParseIntoClause(WayPointList wayPoints) {
			Expect(wayPoints, 11);
			ParseNotExpression(wayPoints);
		}

		public void ParseAssignmentList(WayPointList wayPoints) {
			ParseBooleanLiteral(wayPoints);
		}

		public void ParseValueList(WayPointList wayPoints) {
			ParseStatementKeywords(wayPoints);
		}

		public void ParseLiteralRow(WayPointList wayPoints) {
			ParseOperatorKeywords(wayPoints);
		}

		public void ParseRowConstructor(WayPointList wayPoints) {
			ParseComparisonKeywords(wayPoints);
		}

		public void ParseSelectTail(WayPointList wayPoints) {
			ParseSelectCore(wayPoints);
			ParseCommaListTail(wayPoints);
		}

		public void ParseGroupingTerms(WayPointList wayPoints) {
			ParseGroupingItem(wayPoints);
			ParseTokenListTail(wayPoints);
		}

		public void ParseGroupingItem(WayPointList wayPoints) {
			ParseOperandList(wayPoints);
		}

		public void ParseVariableList(WayPointList wayPoints) {
			ParseSourceItem(wayPoints);
		}

		public void ParseDeclareItem(WayPointList wayPoints) {
			ParseLegacyPredicate(wayPoints);
		}

		/// <summary>
		/// Like ParseBracketedQuery, but it starts with ParseShortWayPoints and has no code 41.
		/// </summary>
		public void ParseParenthesizedQuery(WayPointList wayPoints) {
			ParseShortWayPoints(wayPoints);
			Expect(wayPoints, 204);
			ParseQueryBody(wayPoints);
			Expect(wayPoints, 205);
		}

		public void ParseJoinSequence(WayPointList wayPoints) {
			ParseWayPointBlock(wayPoints);
			ParseWayPointPair(wayPoints);
		}

		/// <summary>
		/// ParseSelectBlock, ParseJoinedTables and ParseJoinedTable nest: each calls the next level
		/// down and then its own repeat, run or series rule.
		/// </summary>
		public void ParseSelectBlock(WayPointList wayPoints) {
			ParseJoinedTables(wayPoints);
			ParseWayPointRepeat(wayPoints);
		}

		public void ParseJoinedTables(WayPointList wayPoints) {
			ParseJoinedTable(wayPoints);
			ParseWayPointRun(wayPoints);
		}

		public void ParseJoinedTable(WayPointList wayPoints) {
			ParseJoinCondition(wayPoints);
			ParseWayPointSeries(wayPoints);
		}

		public void ParseJoinCondition(WayPointList wayPoints) {
			ParseLeadingModifiers(wayPoints);
		}

		public void ParseApplyClause(WayPointList wayPoints) {
			ParseApplyOperand(wayPoints);
			ParseRepeatedRefinements(wayPoints);
		}

		public void ParseApplyOperand(WayPointList wayPoints) {
			ParseSelectExpression(wayPoints);
			ParseBracketedSuffix(wayPoints);
		}

		/// <summary>
		/// The primary expression is the only rule between codes 204 and 205; the first operand
		/// group comes before them.
		/// </summary>
		public void ParseInsertSource(WayPointList wayPoints) {
			ParseFirstOperandGroup(wayPoints);
			Expect(wayPoints, 204);
			ParsePrimaryExpression(wayPoints);
			Expect(wayPoints, 205);
		}

		public void ParseTableHint(WayPointList wayPoints) {
			Expect(wayPoints, 197);
			Expect(wayPoints, 204);
			ParseTypeDeclaration(wayPoints);
			ParseOptionalModifierSequence(wayPoints);
			Expect(wayPoints, 205);
		}

		public void ParseRowLocking(WayPointList wayPoints) {
			Expect(wayPoints, 74);
			ParseCastOrConversion(wayPoints);
			ParseOptionalAlias(wayPoints);
			Expect(wayPoints, 190);
		}

		/// <summary>
		/// Inside the brackets, the select core and the sub-select body are split by code 41.
		/// </summary>
		public void ParseIntoTarget(WayPointList wayPoints) {
			Expect(wayPoints, 265);
			Expect(wayPoints, 204);
			ParseSelectCore(wayPoints);
			Expect(wayPoints, 41);
			ParseSubSelectBody(wayPoints);
			Expect(wayPoints, 205);
		}

		/// <summary>
		/// Code 203 separates the sub-select body from the select core inside the brackets, and an
		/// optional terminator pair closes the content before 205.
		/// </summary>
		public void ParseCommonTableQuery(WayPointList wayPoints) {
			Expect(wayPoints, 115);
			Expect(wayPoints, 204);
			ParseSubSelectBody(wayPoints);
			Expect(wayPoints, 203);
			ParseSelectCore(wayPoints);
			ParseOptionalTerminatorPair(wayPoints);
			Expect(wayPoints, 205);
		}

		/// <summary>
		/// ParseStarItem is always the first item inside the brackets, followed by a repeated
		/// group.
		/// </summary>
		public void ParseOutputClause(WayPointList wayPoints) {
			ParseOperatorAlternatives(wayPoints);
			Expect(wayPoints, 204);
			ParseStarItem(wayPoints);
			ParseRepeatedGroup(wayPoints);
			Expect(wayPoints, 205);
		}

		public void ParseSubSelectBody(WayPointList wayPoints) {
			ParseSelectItemAlternatives(wayPoints);
			ParseParenthesizedGroup(wayPoints);
		}

		public void ParseTopPercentTerm(WayPointList wayPoints) {
			Expect(wayPoints, 91);
			ParseExpressionRoot(wayPoints);
		}

		/// <summary>
		/// Made of the single code 4 and nothing else.
		/// </summary>
		public void ParseStarItem(WayPointList wayPoints) {
			Expect(wayPoints, 4);
		}

		public void ParsePivotClause(WayPointList wayPoints) {
			ParseDerivedColumnAlternatives(wayPoints);
		}

		public void ParseUnpivotClause(WayPointList wayPoints) {
			ParseOptionalPredicateTail(wayPoints);
			ParseExpressionRoot(wayPoints);
		}

		public void ParseTableAlias(WayPointList wayPoints) {
			ParseAliasSuffix(wayPoints);
			ParseRepeatedOperands(wayPoints);
		}

		public void ParseAliasSuffix(WayPointList wayPoints) {
			ParseSpecialFunction(wayPoints);
		}

		public void ParseHintList(WayPointList wayPoints) {
			ParseIdentifierReference(wayPoints);
		}

		public void ParseCollateClause2(WayPointList wayPoints) {
			ParseCollationSuffix(wayPoints);
			ParseExpressionRoot(wayPoints);
		}

		public void ParseWindowClause(WayPointList wayPoints) {
			ParseSelectItemList(wayPoints);
		}

		/// <summary>
		/// ParseOptionalPair may match nothing, but the bracketed value list and source list are
		/// required.
		/// </summary>
		public void ParseOverClause(WayPointList wayPoints) {
			ParseOptionalPair(wayPoints);
			Expect(wayPoints, 204);
			ParseValueList(wayPoints);
			ParseFromSourceList(wayPoints);
			Expect(wayPoints, 205);
		}

		public void ParseCreateStatement(WayPointList wayPoints) {
			ParseLogicalOperator(wayPoints);
		}

		public void ParseAlterStatement(WayPointList wayPoints) {
			ParseComparisonOperator2(wayPoints);
		}

		public void ParseDropStatement(WayPointList wayPoints) {
			ParseReservedWord(wayPoints);
		}

		public void ParseSetStatement(WayPointList wayPoints) {
			ParseWayPointAlternatives(wayPoints);
		}

		/// <summary>
		/// Parses one select statement and throws the result away, then consumes each following
		/// node whose Data is 1, so a run of such nodes of any length is used up.
		/// </summary>
		public void ParseStatement() {
			SQLSelectStatement statement;
			ParseSelectStatement(out statement);
			if (GetWayNode().Data == 1) {
				Get();
			}
			while (GetWayNode().Data == 1) {
				Get();
			}
		}

		/// <summary>
		/// The first Data value must be 0 or 1; 1 adds an SQLSelectStatement.WithClause before the
		/// union operands, 0 goes straight to them. After that, the four optional clauses are tried
		/// only in this order: SQLOrderByClause, SQLComputeClause, the for clause and the query
		/// options, so a clause that appears earlier in the input than this order allows is left
		/// for the trailing checks.
		/// </summary>
		public void ParseSelectStatement(out SQLSelectStatement statement) {
			statement = new SQLSelectStatement(SQLContext);
			// The cast requires statement.Extender to be an MSSQLSubSelectStatementExtender; any
			// other type throws InvalidCastException before any node is read.
			MSSQLSubSelectStatementExtender extender = (MSSQLSubSelectStatementExtender) statement.Extender;
			int kind = GetWayNode().Data;
			if (kind != 0 && kind != 1) {
				throw new Exception(StringResolver.Decode("design:Final/source/bg.qru", 61205));
			}
			if (kind == 1) {
				ParseWithClause(out statement.WithClause);
			}
			ParseUnionOperands(statement);
			if (GetWayNode().Data == 1) {
				ParseOrderByClause(out statement.OrderBy);
			}
			if (GetWayNode().Data == 1) {
				ParseComputeClause(out extender.Compute);
			}
			if (GetWayNode().Data == 1) {
				forClause(out extender.ForClause);
			}
			if (GetWayNode().Data == 1) {
				ParseQueryOptions(out extender.Option);
			}
			// Once the clauses are read, trailing nodes with Data 1 are consumed the same way
			// ParseStatement does it.
			if (GetWayNode().Data == 1) {
				Get();
			}
			while (GetWayNode().Data == 1) {
				Get();
			}
		}

		/// <summary>
		/// The first Get consumes the node that opens the clause, and at least one item is always
		/// parsed. Each further item needs one separator node. For example, three items take one
		/// opening Get plus two separator Gets.
		/// </summary>
		public void ParseWithClause(out SQLWithClause withClause) {
			withClause = new SQLWithClause(SQLContext);
			SQLWithClauseItem item;
			Get();
			ParseWithClauseItem(out item);
			withClause.Add(item);
			while (GetWayNode().Data == 1) {
				Get();
				ParseWithClauseItem(out item);
				withClause.Add(item);
			}
		}

		/// <summary>
		/// The first operand is added with no UnionOperator. Each later operand comes after an
		/// operator node, and its UnionOperator and All are set once it is in the list. All becomes
		/// true only in case 0, when the node after the operator has Data 1.
		/// </summary>
		public void ParseUnionOperands(SQLSubQueryExpressions expressions) {
			SQLSubQueryExpression item;
			ParseSubQueryExpression(out item);
			expressions.Add(item);
			while (GetWayNode().Data == 1) {
				bool all = false;
				string unionOperator;
				switch (GetWayNode().Data) {
				case 0:
					Get();
					unionOperator = StringResolver.Decode("design:Final/source/bg.qru", 63321);
					if (GetWayNode().Data == 1) {
						Get();
						all = true;
					}
					break;
				case 1:
					Get();
					unionOperator = StringResolver.Decode("design:Final/source/bg.qru", 63016);
					break;
				case 2:
					Get();
					unionOperator = StringResolver.Decode("design:Final/source/bg.qru", 59318);
					break;
				default:
					throw new Exception(StringResolver.Decode("design:Final/source/bg.qru", 61205));
				}
				ParseSubQueryExpression(out item);
				expressions.Add(item);
				item.UnionOperator = unionOperator;
				item.All = all;
			}
		}

		/// <summary>
		/// Two Gets consume the two leading nodes before the first item; later items each follow
		/// one separator node.
		/// </summary>
		public void ParseOrderByClause(out SQLOrderByClause orderBy) {
			orderBy = new SQLOrderByClause(SQLContext);
			SQLOrderByItem item;
			Get();
			Get();
			ParseOrderByItem(out item);
			orderBy.Add(item);
			while (GetWayNode().Data == 1) {
				Get();
				ParseOrderByItem(out item);
				orderBy.Add(item);
			}
		}

		/// <summary>
		/// Each compute item is added to the clause first and filled after. It needs four steps: a
		/// qualified name, one node, an expression and one more node. The ByPart list is created
		/// only when a node with Data 1 follows the last item; if none does, the method returns and
		/// leaves ByPart unset.
		/// </summary>
		public void ParseComputeClause(out SQLComputeClause compute) {
			compute = new SQLComputeClause(SQLContext);
			Get();
			SQLComputeItem item = new SQLComputeItem(SQLContext);
			compute.Add(item);
			ParseQualifiedName2(out item.FuncName);
			Get();
			ParseExpression6(out item.Expression);
			Get();
			while (GetWayNode().Data == 1) {
				Get();
				item = new SQLComputeItem(SQLContext);
				compute.Add(item);
				ParseQualifiedName2(out item.FuncName);
				Get();
				ParseExpression6(out item.Expression);
				Get();
			}
			if (GetWayNode().Data != 1) {
				return;
			}
			Get();
			compute.ByPart = new SQLExpressionList(SQLContext);
			SQLExpressionItem expression;
			ParseExpression6(out expression);
			compute.ByPart.Add(expression);
			while (GetWayNode().Data == 1) {
				Get();
				ParseExpression6(out expression);
				compute.ByPart.Add(expression);
			}
		}

		/// <summary>
		/// Rebuilds the clause as keyword and symbol text in an AstNodeWithList while it consumes
		/// nodes. Case 0 adds one keyword and returns. Case 1 picks one of four keywords and then
		/// goes through optional groups, each led by symbol 58699.
		/// </summary>
		public void forClause(out AstNodeWithList nl) {
			nl = new AstNodeWithList(SQLContext);
			AstTokenString token;
			Get();
			nl.Keyword(StringResolver.Decode("design:Final/source/bg.qru", 63265));
			switch (GetWayNode().Data) {
			case 0:
				Get();
				nl.Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 63309));
				return;
			case 1:
				Get();
				nl.Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 57727));
				switch (GetWayNode().Data) {
				case 0:
					Get();
					nl.Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 61989));
					// Variants 0 and 3 can carry a string token, wrapped in symbols 60557 and
					// 60589, the same pair ParseQueryOptions places around its list.
					if (GetWayNode().Data == 1) {
						Get();
						ParseStringToken(out token);
						Get();
						nl.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 60557)).Node(token).Symbol(StringResolver.Decode("design:Final/source/bg.qru", 60589));
					}
					break;
				case 1:
					Get();
					nl.Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 60358));
					break;
				case 2:
					Get();
					nl.Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 60883));
					break;
				case 3:
					Get();
					nl.Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 63115));
					if (GetWayNode().Data == 1) {
						Get();
						ParseStringToken(out token);
						Get();
						nl.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 60557)).Node(token).Symbol(StringResolver.Decode("design:Final/source/bg.qru", 60589));
					}
					break;
				default:
					throw new Exception(StringResolver.Decode("design:Final/source/bg.qru", 61205));
				}
				// This group consumes three nodes for its symbol and two keywords; the next four
				// groups each consume two.
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					Get();
					nl.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 58699)).Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 57933)).Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 57483));
				}
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					nl.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 58699)).Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 58241));
				}
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					nl.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 58699)).Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 60629));
					if (GetWayNode().Data == 1) {
						Get();
						ParseStringToken(out token);
						Get();
						nl.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 60557)).Node(token).Symbol(StringResolver.Decode("design:Final/source/bg.qru", 60589));
					}
				}
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					nl.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 58699)).Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 59756));
				}
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					nl.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 58699)).Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 63517));
					if (GetWayNode().Data == 1) {
						Get();
						ParseStringToken(out token);
						Get();
						nl.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 60557)).Node(token).Symbol(StringResolver.Decode("design:Final/source/bg.qru", 60589));
					}
				}
				// The last group returns early when it is missing, and again when it has no
				// trailing choice; otherwise exactly one of two keywords is added.
				if (GetWayNode().Data != 1) {
					return;
				}
				Get();
				Get();
				nl.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 58699)).Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 62851));
				if (GetWayNode().Data != 1) {
					return;
				}
				switch (GetWayNode().Data) {
				case 0:
					Get();
					nl.Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 57446));
					return;
				case 1:
					Get();
					nl.Space().Keyword(StringResolver.Decode("design:Final/source/bg.qru", 62099));
					return;
				default:
					throw new Exception(StringResolver.Decode("design:Final/source/bg.qru", 61205));
				}
			default:
				throw new Exception(StringResolver.Decode("design:Final/source/bg.qru", 61205));
			}
		}

		/// <summary>
		/// The keyword and opening symbol go into the list before any node is read. Two Gets then
		/// consume the leading nodes, and one or more keyword clauses follow, each later clause led
		/// by symbol 58699 and a space. The last Get consumes the closing node, which matches the
		/// closing symbol added here.
		/// </summary>
		public void ParseQueryOptions(out AstNodeWithList options) {
			options = new AstNodeWithList(SQLContext);
			options.AddKeyword(StringResolver.Decode("design:Final/source/bg.qru", 62608));
			options.AddSymbol(StringResolver.Decode("design:Final/source/bg.qru", 60557));
			Get();
			Get();
			ParseKeywordClause(options);
			while (GetWayNode().Data == 1) {
				Get();
				options.Symbol(StringResolver.Decode("design:Final/source/bg.qru", 58699)).Space();
				ParseKeywordClause(options);
			}
			Get();
			options.AddSymbol(StringResolver.Decode("design:Final/source/bg.qru", 60589));
		}

		/// <summary>
		/// The nested form of ParseSelectStatement. It has no with clause, compute clause or query
		/// options, and no handling of trailing nodes: only the union operands, an optional
		/// SQLOrderByClause and an optional for clause.
		/// </summary>
		public void ParseSubSelectStatement(out SQLSubSelectStatement statement) {
			statement = new SQLSubSelectStatement(SQLContext);
			MSSQLSubSelectStatementExtender extender = (MSSQLSubSelectStatementExtender) statement.Extender;
			ParseUnionOperands(statement);
			if (GetWayNode().Data == 1) {
				ParseOrderByClause(out statement.OrderBy);
			}
			if (GetWayNode().Data == 1) {
				forClause(out extender.ForClause);
			}
		}

		/// <summary>
		/// At least one alias is parsed. Each one, the first included, gets a new
		/// SQLAliasExpression, and items after the first are read only after a separator node.
		/// </summary>
		public void ParseAliasExpressionList(out AstAliasExpressionsList aliases) {
			aliases = new AstAliasExpressionsList(SQLContext);
			SQLAliasExpression alias = new SQLAliasExpression(SQLContext);
			ParseAliasExpression(alias);
			aliases.Add(alias);
			while (GetWayNode().Data == 1) {
				Get();
				alias = new SQLAliasExpression(SQLContext);
				ParseAliasExpression(alias);
				aliases.Add(alias);
			}
		}

		/// <summary>
		/// Data 0 reads an identifier and Data 1 reads a string token; either one becomes
		/// alias.Alias, and any other value throws.
		/// </summary>
		public void ParseAliasExpression(SQLAliasExpression alias) {
			switch (GetWayNode().Data) {
			case 0:
				AstTokenIdentifier identifier;
				ParseIdentifier8(out identifier);
				alias.Alias = identifier;
				break;
			case 1:
				AstTokenString text;
				ParseStringToken(out text);
				alias.Alias = text;
				break;
			default:
				throw new Exception(StringResolver.Decode("design:Final/source/bg.qru", 61205));
			}
		}
	}
}
