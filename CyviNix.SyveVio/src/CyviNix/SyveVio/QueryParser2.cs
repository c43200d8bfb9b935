/*
 * Builds an expression tree from SQL text by recursive descent. ParsePrefixExpression falls
 * through to ParseArraySelection, which calls ParseCastExpression, which calls
 * ParseBetweenExpression, which calls ParsePrimaryExpression, so each level wraps the node
 * returned by the level below. Every branch is picked by the value of GetWayNode().Data, and the
 * code calls Get() before it reads t.val. Each method returns its node through an out parameter,
 * and the loops fold repeated suffixes into left-nested nodes. When no branch matches, each method
 * throws an Exception carrying the same fixed resource message.
 */
using System;

namespace CyviNix.SyveVio
{
	internal partial class QueryParser2 : BaseParser
	{
		/// <summary>
		/// Handles prefix operators by calling itself once per operator, so two prefix tokens give
		/// two nested SQLExpressionOperatorPrefix nodes around the operand; with no prefix it hands
		/// off to ParseArraySelection.
		/// </summary>
		public void ParsePrefixExpression(out SQLExpressionItem a)
		{
			int data = GetWayNode().Data;
			if (data == 0)
			{
				int data2 = GetWayNode().Data;
				if (data2 == 0)
				{
					Get();
				}
				else if (data2 == 1)
				{
					Get();
				}
				else
				{
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				// The node takes t.val here, before the recursive call below makes its own Get()
				// calls, so the operator text comes from the token taken just above.
				a = new SQLExpressionOperatorPrefix(SQLContext, t.val);
				// The operand is written straight into the new node's LExpression through out, so
				// the cast needs SQLExpressionOperatorPrefix to derive from
				// SQLExpressionExpressionItem, or it throws InvalidCastException.
				ParsePrefixExpression(out ((SQLExpressionExpressionItem)a).LExpression);
				return;
			}
			if (data == 1)
			{
				ParseArraySelection(out a);
				return;
			}
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		/// <summary>
		/// Each loop pass wraps the current node as the base of a new selection, so two selection
		/// suffixes give a selection whose base is another selection around the cast result.
		/// </summary>
		public void ParseArraySelection(out SQLExpressionItem a)
		{
			ParseCastExpression(out a);
			while (GetWayNode().Data == 1)
			{
				PostgreSQLExpressionArraySelection arraySelection = new PostgreSQLExpressionArraySelection(SQLContext, a);
				// The variable a is replaced before the indexes are parsed, so the out arguments
				// below fill fields of the node that is already the result.
				a = arraySelection;
				Get();
				ParseExpression4(out arraySelection.BeginIndex);
				// EndIndex is assigned only on this branch; otherwise the field keeps whatever
				// value the node was created with, and the selection carries only BeginIndex.
				if (GetWayNode().Data == 1)
				{
					Get();
					ParseExpression4(out arraySelection.EndIndex);
				}
				// This Get() ends each selection, so the loop test always sees the input that
				// follows a complete suffix.
				Get();
			}
		}

		/// <summary>
		/// Repeated casts nest left to right: two matches give a cast whose inner operand is the
		/// first cast, and the inner CastToType is parsed first.
		/// </summary>
		public void ParseCastExpression(out SQLExpressionItem a)
		{
			ParseBetweenExpression(out a);
			while (GetWayNode().Data == 1)
			{
				Get();
				// The node is built before SQLType runs, because SQLType writes straight into its
				// CastToType field through out.
				a = new SQLExpressionCastOperator(SQLContext, a);
				SQLType(out ((SQLExpressionCastOperator)a).CastToType);
			}
		}

		/// <summary>
		/// The three tokens consumed by Get() below are not stored anywhere; the output is rebuilt
		/// from three fixed keywords, so their original spelling is not kept in the tree.
		/// </summary>
		public void ParseBetweenExpression(out SQLExpressionItem a)
		{
			ParsePrimaryExpression(out a);
			while (GetWayNode().Data == 1)
			{
				SQLExpressionItem a2;
				Get();
				Get();
				Get();
				ParsePrimaryExpression(out a2);
				SQLExpressionNodeList sQLExpressionNodeList = new SQLExpressionNodeList(SQLContext);
				AstNodeWithList astNodeWithList = new AstNodeWithList(SQLContext);
				sQLExpressionNodeList.Items = astNodeWithList;
				// The old node has to go into the list before a is overwritten on the next line,
				// or the left operand would be lost.
				astNodeWithList.Add(a);
				a = sQLExpressionNodeList;
				// This yields left operand, space, keyword, space, keyword, space, keyword, space,
				// right operand. On a second loop pass the finished list becomes the next left
				// operand.
				astNodeWithList.Space().Keyword(ResourceStrings.GetInternedString("", 58980)).Space()
					.Keyword(ResourceStrings.GetInternedString("", 59705))
					.Space()
					.Keyword(ResourceStrings.GetInternedString("", 58802))
					.Space()
					.Add(a2);
			}
		}

		/// <summary>
		/// The first decision picks between a custom type, parsed by ParseCustomType, and a
		/// standard type, whose text is collected as keywords and symbols in the token list of a
		/// SQLTypeStandard.
		/// </summary>
		public void SQLType(out SQLType st)
		{
			int data = GetWayNode().Data;
			if (data == 0)
			{
				ParseCustomType(out st);
				return;
			}
			if (data != 1)
			{
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			SQLTypeStandard sQLTypeStandard = new SQLTypeStandard(SQLContext);
			AstNodeWithList astNodeWithList = new AstNodeWithList(SQLContext);
			sQLTypeStandard.Tokens = astNodeWithList;
			// st is assigned before the nested switches, so the out parameter already holds the
			// node that every branch below adds tokens to.
			st = sQLTypeStandard;
			// The second decision picks one of four groups: group 0 allows no length suffix, group
			// 1 allows one number, group 2 allows one or two numbers, and group 3 allows a number
			// plus a trailing keyword clause.
			switch (GetWayNode().Data)
			{
			case 0:
				// Each branch in this group returns at once after adding its keyword, so no suffix
				// check follows.
				switch (GetWayNode().Data)
				{
				case 0:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61935));
					return;
				case 1:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 63306));
					return;
				case 2:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 58557));
					return;
				case 3:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 62196));
					return;
				case 4:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61852));
					return;
				case 5:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59289));
					return;
				case 6:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61125));
					return;
				case 7:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60884));
					return;
				case 8:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59004));
					return;
				case 9:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60453));
					return;
				case 10:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 57494));
					return;
				case 11:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61030));
					return;
				case 12:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61174));
					return;
				case 13:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 62798));
					return;
				// The only two-token name in this group consumes both tokens and writes the second
				// keyword with a space before it.
				case 14:
					Get();
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61515));
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 62829), _addSpaceBefore: true);
					return;
				case 15:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 58905));
					return;
				case 16:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 57758));
					return;
				case 17:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61814));
					return;
				case 18:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60367));
					return;
				case 19:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61832));
					return;
				case 20:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 62795));
					return;
				case 21:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 58143));
					return;
				case 22:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60227));
					return;
				case 23:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60806));
					return;
				case 24:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61470));
					return;
				case 25:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 62441));
					return;
				case 26:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 57705));
					return;
				case 27:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59336));
					return;
				case 28:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59976));
					return;
				case 29:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 58077));
					return;
				case 30:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59457));
					return;
				case 31:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59705));
					return;
				case 32:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61446));
					return;
				case 33:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60013));
					return;
				case 34:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59399));
					return;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
			// Names in this group may take a second keyword with a space before it, as in branches
			// 0 and 2, before the shared length check below.
			case 1:
				switch (GetWayNode().Data)
				{
				case 0:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59830));
					if (GetWayNode().Data == 1)
					{
						Get();
						astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61637), _addSpaceBefore: true);
					}
					break;
				case 1:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 62077));
					break;
				case 2:
					switch (GetWayNode().Data)
					{
					case 0:
						Get();
						astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59671));
						break;
					case 1:
						Get();
						astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59195));
						break;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					if (GetWayNode().Data == 1)
					{
						Get();
						astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61637), _addSpaceBefore: true);
					}
					break;
				case 3:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 58985));
					break;
				case 4:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60999));
					break;
				case 5:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59804));
					break;
				case 6:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 58955));
					break;
				case 7:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60921));
					break;
				case 8:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59209));
					break;
				case 9:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61547));
					break;
				case 10:
					// Both tokens are consumed here and the second keyword is added
					// unconditionally, unlike branches 0 and 2, where it is optional.
					Get();
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59209));
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 61637), _addSpaceBefore: true);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				// A length suffix takes two Get() calls, then writes symbol, number, symbol from
				// t.val, and one more Get() ends it; for a length of 10 the list gets symbol, 10,
				// symbol after the keywords.
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 57973));
					astNodeWithList.AddNumber(t.val);
					astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 62372));
					Get();
				}
				break;
			case 2:
				switch (GetWayNode().Data)
				{
				case 0:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60655));
					break;
				case 1:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 57387));
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				// Here the second number is optional: a suffix holding 10 and then 2 yields
				// symbol, 10, separator symbol, 2, closing symbol, while a suffix holding only 10
				// yields symbol, 10, closing symbol.
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 57973));
					astNodeWithList.AddNumber(t.val);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 62373));
						astNodeWithList.AddNumber(t.val);
					}
					astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 62372));
					Get();
				}
				break;
			case 3:
				switch (GetWayNode().Data)
				{
				case 0:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59705));
					break;
				case 1:
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60013));
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				// The optional length suffix is handled before the trailing clause, so both may
				// appear, but only in this order.
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 57973));
					astNodeWithList.AddNumber(t.val);
					astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 62372));
					Get();
				}
				// The trailing clause adds one of two keywords, then consumes two more tokens and
				// writes two fixed keywords, each with a space before it.
				if (GetWayNode().Data == 1)
				{
					switch (GetWayNode().Data)
					{
					case 0:
						Get();
						astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59122), _addSpaceBefore: true);
						break;
					case 1:
						Get();
						astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 60598), _addSpaceBefore: true);
						break;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					Get();
					Get();
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59705), _addSpaceBefore: true);
					astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 58802), _addSpaceBefore: true);
				}
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		/// <summary>
		/// Selects among 23 primary forms, numbered 0 to 22; the default throws. Several branches
		/// hand off whole forms to other parse methods, and the rest build their nodes inline.
		/// </summary>
		public void ParsePrimaryExpression(out SQLExpressionItem a)
		{
			int data = GetWayNode().Data;
			SQLOperator a4;
			AstTokenIdentifier a5;
			SQLExpressionItem a6;
			int data2;
			switch (data)
			{
			// The operator comes either from ParseOperator or from t.val after a single Get() in
			// one of nine branches. In both cases the operand is parsed by ParseAdditiveExpression
			// and wrapped with the operator.
			case 0:
				data2 = GetWayNode().Data;
				if (data2 == 0)
				{
					ParseOperator(out a4);
				}
				else
				{
					if (data2 != 1)
					{
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					switch (GetWayNode().Data)
					{
					case 0:
						Get();
						break;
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
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					a4 = new SQLOperator(SQLContext, t.val);
				}
				ParseAdditiveExpression(out a);
				a = new SQLExpressionOperatorPrefix(SQLContext, a, a4);
				break;
			// After the opening Get(), one expression is parsed. Branch 0 closes it as brackets,
			// and then field selections may follow. Branch 1 continues it as a comma-style list of
			// expressions.
			case 1:
				{
					Get();
					ParseExpression4(out a);
					switch (GetWayNode().Data)
					{
					case 0:
						Get();
						a = new SQLExpressionBrackets(SQLContext, a);
						// Each field selection wraps the previous node, so two selections give
						// nested SQLExpressionFieldSelection nodes whose innermost base is the
						// brackets node.
						while (GetWayNode().Data == 1)
						{
							Get();
							a = new SQLExpressionFieldSelection(SQLContext, a);
							ParseIdentifier2(out a5);
							((SQLExpressionFieldSelection)a).FieldName = a5;
						}
						break;
					case 1:
					{
						// With three expressions e1, e2 and e3, the list becomes opening symbol,
						// e1, separator, space, e2, separator, space, e3, closing symbol.
						SQLExpressionNodeList sQLExpressionNodeList = new SQLExpressionNodeList(SQLContext);
						AstNodeWithList astNodeWithList = new AstNodeWithList(SQLContext);
						astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 57973)).Add(a);
						sQLExpressionNodeList.Items = astNodeWithList;
						a = sQLExpressionNodeList;
						Get();
						ParseExpression4(out a6);
						astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 62373)).Space()
							.Add(a6);
						while (GetWayNode().Data == 1)
						{
							Get();
							ParseExpression4(out a6);
							astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 62373)).Space()
								.Add(a6);
						}
						Get();
						astNodeWithList.Symbol(ResourceStrings.GetInternedString("", 62372));
						break;
					}
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					break;
				}
			case 2:
				ParseConstantExpression(out a);
				break;
			// The number is read from t.val after the second Get(); int.Parse throws
			// FormatException or OverflowException if that text is not a valid Int32.
			case 3:
				Get();
				Get();
				a = new PostgreSQLPositionalParam(SQLContext);
				((PostgreSQLPositionalParam)a).ParamNum = int.Parse(t.val);
				while (GetWayNode().Data == 1)
				{
					Get();
					a = new SQLExpressionFieldSelection(SQLContext, a);
					ParseIdentifier2(out a5);
					((SQLExpressionFieldSelection)a).FieldName = a5;
				}
				break;
			// The column node is created first so ParseObjectColumn can write its Column field
			// through out.
			case 4:
				a = new SQLExpressionColumn(SQLContext);
				ParseObjectColumn(out ((SQLExpressionColumn)a).Column);
				break;
			// A function result may be wrapped twice. First comes a node list followed by a
			// parenthesized keyword expression; then an analytic node whose items begin with
			// whatever a is at that point. So when both are present, the analytic wraps the node
			// list.
			case 5:
				ParseFunctionOrAggregate(out a);
				if (GetWayNode().Data == 1)
				{
					AstNodeWithList nodeListItems = new AstNodeWithList(SQLContext);
					nodeListItems.Add(a);
					nodeListItems.Space();
					a = new SQLExpressionNodeList(SQLContext);
					((SQLExpressionNodeList)a).Items = nodeListItems;
					ParseParenthesizedKeywordExpression(nodeListItems);
				}
				if (GetWayNode().Data == 1)
				{
					AstNodeWithList analyticItems = new AstNodeWithList(SQLContext);
					analyticItems.Add(a);
					analyticItems.Space();
					a = new SQLExpressionAnalytic(SQLContext);
					((SQLExpressionAnalytic)a).Items = analyticItems;
					ParseNamedClause(analyticItems);
				}
				break;
			// The subquery sits between two Get() calls, and the second one ends the form so
			// parsing resumes after it.
			case 6:
				a = new SQLExpressionSelect(SQLContext);
				Get();
				ParseSubSelectStatement(out ((SQLExpressionSelect)a).SubQuery);
				Get();
				break;
			case 7:
				ParseCaseExpression(out a);
				break;
			case 8:
				ParseCastExpression2(out a);
				break;
			case 9:
				ParseSubStringExpression(out a);
				break;
			case 10:
				ParseSignedOperand(out a);
				break;
			// Two tokens are consumed before the subquery, and one more after it.
			case 11:
				Get();
				Get();
				a = new SQLExpressionExists(SQLContext);
				ParseSubSelectStatement(out ((SQLExpressionExists)a).SubQuery);
				Get();
				break;
			case 12:
				ParseTrimExpression(out a);
				break;
			case 13:
				ParseCollatedStringExpression(out a);
				break;
			case 14:
				ParseDateTimeFunction(out a);
				break;
			case 15:
				ParseUnaryBuiltinExpression(out a);
				break;
			// Branches 16 to 19 differ only in the fixed symbol they store. A Name is set only
			// when t.val is longer than one character, and it drops the first character, so a
			// five-character token keeps its last four and a one-character token leaves Name
			// unset.
			case 16:
				Get();
				a = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60781));
				if (t.val.Length <= 1)
				{
					break;
				}
				((SQLExpressionParameter)a).Name = new AstToken(SQLContext, t.val.Substring(1));
				break;
			case 17:
				Get();
				a = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60945));
				if (t.val.Length <= 1)
				{
					break;
				}
				((SQLExpressionParameter)a).Name = new AstToken(SQLContext, t.val.Substring(1));
				break;
			case 18:
				Get();
				a = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60750));
				if (t.val.Length <= 1)
				{
					break;
				}
				((SQLExpressionParameter)a).Name = new AstToken(SQLContext, t.val.Substring(1));
				break;
			case 19:
				Get();
				a = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 58175));
				if (t.val.Length <= 1)
				{
					break;
				}
				((SQLExpressionParameter)a).Name = new AstToken(SQLContext, t.val.Substring(1));
				break;
			case 20:
				ParseExtraPrimaryExpression(out a);
				break;
			case 21:
				ParseExtraPrimaryExpression2(out a);
				break;
			case 22:
				ParseExtraPrimaryExpression3(out a);
				break;
			// Reached when the decision value is outside 0 to 22.
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}
}
