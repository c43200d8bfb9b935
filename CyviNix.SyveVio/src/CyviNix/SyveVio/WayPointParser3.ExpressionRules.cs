/*
 * Turns token sequences into SQL expression items: CASE-style branches, casts, substring calls,
 * several bracketed node-list forms, sort directions, join and set keywords, and qualified names.
 * Each method follows a fixed order of Get calls and nested Parse calls. At every choice point it
 * switches on GetWayNode().Data and throws an Exception built from resource 63448 when no branch
 * matches. Typed results such as SQLExpressionCaseFunction or SQLExpressionCast receive their
 * sub-expressions through their fields. The other forms return an SQLExpressionNodeList whose
 * Items is an AstNodeWithList, filled in output order with fixed resource strings, nested items
 * and, in two methods, t.val.
 */
using System;
using System.Data;

namespace CyviNix.SyveVio
{
	internal partial class WayPointParser3 : BaseParser
	{
		/// <summary>
		/// Branch 0 parses ce.Value first and reads each item's Test with ParseExpression; branch 1
		/// leaves Value unset and reads each Test with ParseOrExpression. Either branch adds at
		/// least one SQLCaseFunctionItem before looping while Data is 1. Because e is set to ce
		/// before any token is read, it refers to the same object the loops keep filling.
		/// </summary>
		public void ParseCaseExpression(out SQLExpressionItem e)
		{
			SQLExpressionCaseFunction ce;
			ce = new SQLExpressionCaseFunction(SQLContext);
			e = ce;
			Get();
			SQLCaseFunctionItem caseItem;
			switch (GetWayNode().Data)
			{
				case 0:
					ParseExpression(out ce.Value);
					caseItem = new SQLCaseFunctionItem(SQLContext);
					ce.Add(caseItem);
					// Each item consumes one token before its Test and one before its Result, and
					// the loop below repeats the same pairing.
					Get();
					ParseExpression(out caseItem.Test);
					Get();
					ParseExpression(out caseItem.Result);
					while (GetWayNode().Data == 1)
					{
						caseItem = new SQLCaseFunctionItem(SQLContext);
						ce.Add(caseItem);
						Get();
						ParseExpression(out caseItem.Test);
						Get();
						ParseExpression(out caseItem.Result);
					}
					break;
				case 1:
					caseItem = new SQLCaseFunctionItem(SQLContext);
					ce.Add(caseItem);
					Get();
					ParseOrExpression(out caseItem.Test);
					Get();
					ParseExpression(out caseItem.Result);
					while (GetWayNode().Data == 1)
					{
						caseItem = new SQLCaseFunctionItem(SQLContext);
						ce.Add(caseItem);
						Get();
						ParseOrExpression(out caseItem.Test);
						Get();
						ParseExpression(out caseItem.Result);
					}
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			// ElseExpression stays unassigned unless Data is 1 here, while the final Get runs on
			// both paths.
			if (GetWayNode().Data == 1)
			{
				Get();
				ParseExpression(out ce.ElseExpression);
			}
			Get();
		}

		/// <summary>
		/// cast(lexpression as type)
		/// </summary>
		public void ParseCastExpression(out SQLExpressionItem e)
		{
			SQLExpressionCast ce;
			ce = new SQLExpressionCast(SQLContext);
			e = ce;
			// Two tokens are consumed before the operand and one between the operand and SQLType,
			// so these counts must stay in step with the token stream for operand and target type
			// to line up.
			Get();
			Get();
			ParseExpression(out ce.LExpression);
			Get();
			SQLType(out ce.CastToType);
			Get();
		}

		/// <summary>
		/// Emits builtin 61957, symbol 57973, the join-type keyword, keyword 60356, the expression
		/// and then symbol 62372, with spaces between. Every path through ParseJoinType calls Get
		/// exactly once, so the Get after it is matched the same way whichever join keyword was
		/// chosen.
		/// </summary>
		public void ParseKeywordOperand(out SQLExpressionItem p)
		{
			string S;
			AstNodeWithList lAstNode;
			AstTokenKeyword tk;
			SQLExpressionItem ei;
			lAstNode = new AstNodeWithList(SQLContext);
			p = new SQLExpressionNodeList(SQLContext);
			SQLExpressionNodeList lItemList = (SQLExpressionNodeList)p;
			lItemList.Items = lAstNode;
			Get();
			S = ResourceStrings.GetInternedString("", 61957);
			lAstNode.AddBuiltin(S);
			Get();
			lAstNode.AddSymbol(ResourceStrings.GetInternedString("", 57973));
			ParseJoinType(out tk);
			lAstNode.Add(tk);
			lAstNode.AddSpace();
			Get();
			lAstNode.AddKeyword(ResourceStrings.GetInternedString("", 60356));
			lAstNode.AddSpace();
			ParseExpression(out ei);
			lAstNode.Add(ei);
			Get();
			lAstNode.AddSymbol(ResourceStrings.GetInternedString("", 62372));
		}

		public void ParseSubStringFunction(out SQLExpressionItem e)
		{
			SQLExpressionFunctionSubString subStr;
			SQLExpressionItem param;
			Get();
			Get();
			// subStr is created only after the first operand is parsed, so e stays unassigned if
			// that parse throws. Params ends with two or three entries, the third only when Data
			// is 1 after the second operand.
			ParseExpression(out param);
			subStr = new SQLExpressionFunctionSubString(SQLContext);
			e = subStr;
			subStr.Params = new SQLExpressionList(SQLContext);
			subStr.Params.Add(param);
			Get();
			ParseExpression(out param);
			subStr.Params.Add(param);
			if (GetWayNode().Data == 1)
			{
				Get();
				ParseExpression(out param);
				subStr.Params.Add(param);
			}
			Get();
		}

		/// <summary>
		/// Case 0 yields builtin, symbol, expression, keyword 58368, expression and optionally
		/// keyword 59863 with a direction. Case 1 uses symbol 62373 as a separator before both the
		/// second expression and a required sort direction. Both end with symbol 62372 after a
		/// final Get.
		/// </summary>
		public void ParseRangeExpression(out SQLExpressionItem p)
		{
			string S;
			AstNodeWithList lAstNode;
			AstTokenKeyword ws;
			SQLExpressionItem exp;
			lAstNode = new AstNodeWithList(SQLContext);
			p = new SQLExpressionNodeList(SQLContext);
			SQLExpressionNodeList lItemList = (SQLExpressionNodeList)p;
			lItemList.Items = lAstNode;
			Get();
			S = ResourceStrings.GetInternedString("", 61888);
			lAstNode.AddBuiltin(S);
			Get();
			lAstNode.AddSymbol(ResourceStrings.GetInternedString("", 57973));
			ParseExpression(out exp);
			lAstNode.Add(exp);
			switch (GetWayNode().Data)
			{
				case 0:
				{
					Get();
					lAstNode.AddSpace();
					// The keyword is appended before the second expression is parsed, so it lands
					// ahead of that expression in the list.
					lAstNode.AddKeyword(ResourceStrings.GetInternedString("", 58368));
					ParseExpression(out exp);
					lAstNode.AddSpace();
					lAstNode.Add(exp);
					if (GetWayNode().Data == 1)
					{
						Get();
						ParseSortDirection(out ws);
						lAstNode.AddSpace();
						lAstNode.AddKeyword(ResourceStrings.GetInternedString("", 59863));
						lAstNode.AddSpace();
						lAstNode.Add(ws);
					}
				}
					break;
				case 1:
				{
					Get();
					ParseExpression(out exp);
					// Symbol 62373 is appended after ParseExpression returns but before exp is
					// added, so it still precedes the expression in the output.
					lAstNode.AddSymbol(ResourceStrings.GetInternedString("", 62373));
					lAstNode.AddSpace();
					lAstNode.Add(exp);
					Get();
					ParseSortDirection(out ws);
					lAstNode.AddSymbol(ResourceStrings.GetInternedString("", 62373));
					lAstNode.AddSpace();
					lAstNode.Add(ws);
				}
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			Get();
			lAstNode.AddSymbol(ResourceStrings.GetInternedString("", 62372));
		}

		public void ParseComparisonPredicate(out SQLExpressionItem p)
		{
			AstNodeWithList lAstNode;
			SQLExpressionItem exp;
			lAstNode = new AstNodeWithList(SQLContext);
			p = new SQLExpressionNodeList(SQLContext);
			SQLExpressionNodeList lItemList = (SQLExpressionNodeList)p;
			lItemList.Items = lAstNode;
			Get();
			Get();
			lAstNode.AddBuiltin(ResourceStrings.GetInternedString("", 61634));
			lAstNode.AddSymbol(ResourceStrings.GetInternedString("", 57973));
			// Branch 0 consumes nothing and adds nothing; branches 1 to 6 each consume one token
			// and add one keyword and a space, giving seven accepted forms.
			switch (GetWayNode().Data)
			{
				case 0:
					break;
				case 1:
					Get();
					lAstNode.AddKeyword(ResourceStrings.GetInternedString("", 57731));
					lAstNode.AddSpace();
					break;
				case 2:
					Get();
					lAstNode.AddKeyword(ResourceStrings.GetInternedString("", 60022));
					lAstNode.AddSpace();
					break;
				case 3:
					Get();
					lAstNode.AddKeyword(ResourceStrings.GetInternedString("", 60876));
					lAstNode.AddSpace();
					break;
				case 4:
					Get();
					lAstNode.AddKeyword(ResourceStrings.GetInternedString("", 63209));
					lAstNode.AddSpace();
					break;
				case 5:
					Get();
					lAstNode.AddKeyword(ResourceStrings.GetInternedString("", 60578));
					lAstNode.AddSpace();
					break;
				case 6:
					Get();
					lAstNode.AddKeyword(ResourceStrings.GetInternedString("", 58949));
					lAstNode.AddSpace();
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			// The optional leading expression is parsed with no Get before it, unlike the keyword
			// branches above.
			if (GetWayNode().Data == 1)
			{
				ParseExpression(out exp);
				lAstNode.Add(exp);
				lAstNode.AddSpace();
			}
			Get();
			// Keyword 60356 is the same resource ParseKeywordOperand writes before its expression.
			lAstNode.AddKeyword(ResourceStrings.GetInternedString("", 60356));
			lAstNode.AddSpace();
			ParseExpression(out exp);
			lAstNode.Add(exp);
			Get();
			lAstNode.AddSymbol(ResourceStrings.GetInternedString("", 62372));
		}

		public void ParseLiteralOperator(out SQLExpressionItem p)
		{
			SQLExpressionNodeList l;
			AstNodeWithList astNode;
			l = new SQLExpressionNodeList(SQLContext);
			p = l;
			astNode = new AstNodeWithList(SQLContext);
			l.Items = astNode;
			// ParseLiteralOperator, ParseNegatedOperand, ParseFunctionCall and
			// ParseUnaryExpression all open with symbol 62645 and close with symbol 60328, each
			// matched to a Get. They use the chained Symbol, Builtin and Space calls rather than
			// the Add methods.
			Get();
			astNode.Symbol(ResourceStrings.GetInternedString("", 62645));
			// The three alternatives differ only in the builtin they emit: 61627, 59550 or 61541.
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					astNode.Builtin(ResourceStrings.GetInternedString("", 61627));
					break;
				case 1:
					Get();
					astNode.Builtin(ResourceStrings.GetInternedString("", 59550));
					break;
				case 2:
					Get();
					astNode.Builtin(ResourceStrings.GetInternedString("", 61541));
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			Get();
			// t.val is read right after the third Get, and it is the only text in this list not
			// taken from a resource string.
			astNode.Space().String_(t.val);
			Get();
			astNode.Symbol(ResourceStrings.GetInternedString("", 60328));
		}

		public void ParseNegatedOperand(out SQLExpressionItem p)
		{
			SQLExpressionNodeList l;
			AstNodeWithList astNode;
			l = new SQLExpressionNodeList(SQLContext);
			p = l;
			astNode = new AstNodeWithList(SQLContext);
			l.Items = astNode;
			Get();
			astNode.Symbol(ResourceStrings.GetInternedString("", 62645));
			Get();
			astNode.Builtin(ResourceStrings.GetInternedString("", 60304));
			Get();
			// As in ParseLiteralOperator, t.val is the only input text placed in the list; here
			// builtin 60304 is fixed, with no alternatives.
			astNode.Space().String_(t.val);
			Get();
			astNode.Symbol(ResourceStrings.GetInternedString("", 60328));
		}

		public void ParseFunctionCall(out SQLExpressionItem p)
		{
			SQLExpressionNodeList l;
			AstNodeWithList astNode;
			AstTokenIdentifier ti;
			SQLExpressionItem ex;
			l = new SQLExpressionNodeList(SQLContext);
			p = l;
			astNode = new AstNodeWithList(SQLContext);
			l.Items = astNode;
			Get();
			astNode.Symbol(ResourceStrings.GetInternedString("", 62645));
			// When Data is 1, an extra token is consumed and symbol 59921 is emitted ahead of
			// builtin 57472.
			if (GetWayNode().Data == 1)
			{
				Get();
				astNode.Symbol(ResourceStrings.GetInternedString("", 59921));
			}
			Get();
			astNode.Builtin(ResourceStrings.GetInternedString("", 57472)).Space();
			// Branch 0 nests a whole ParseFunctionOrAggregate result, while branch 1 adds a bare
			// identifier token.
			switch (GetWayNode().Data)
			{
				case 0:
					ParseFunctionOrAggregate(out ex);
					astNode.Add(ex);
					break;
				case 1:
					ParseIdentifier(out ti);
					astNode.Add(ti);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			Get();
			astNode.Symbol(ResourceStrings.GetInternedString("", 60328));
		}

		public void ParseUnaryExpression(out SQLExpressionItem p)
		{
			SQLExpressionNodeList l;
			AstNodeWithList astNode;
			SQLExpressionItem ex;
			l = new SQLExpressionNodeList(SQLContext);
			p = l;
			astNode = new AstNodeWithList(SQLContext);
			l.Items = astNode;
			Get();
			astNode.Symbol(ResourceStrings.GetInternedString("", 62645));
			Get();
			astNode.Builtin(ResourceStrings.GetInternedString("", 60012)).Space();
			ParseFunctionOrAggregate(out ex);
			astNode.Add(ex);
			Get();
			astNode.Symbol(ResourceStrings.GetInternedString("", 60328));
		}

		public void ParseOverClause(out SQLExpressionItem p)
		{
			AstNodeWithList lAstNode;
			lAstNode = new AstNodeWithList(SQLContext);
			p = new SQLExpressionNodeList(SQLContext);
			// DataType is fixed to DbType.String with name 63000, whatever the nested expressions
			// turn out to be.
			p.DataType = DbType.String;
			p.DataTypeName = ResourceStrings.GetInternedString("", 63000);
			SQLExpressionNodeList lItemList = (SQLExpressionNodeList)p;
			lItemList.Items = lAstNode;
			Get();
			Get();
			lAstNode.Builtin(ResourceStrings.GetInternedString("", 61806)).Symbol(ResourceStrings.GetInternedString("", 57973));
			SQLExpressionItem e;
			ParseExpression(out e);
			lAstNode.Add(e);
			// A second expression is taken only when Data is 1, and symbol 62373 separates it from
			// the first.
			if (GetWayNode().Data == 1)
			{
				Get();
				ParseExpression(out e);
				lAstNode.Symbol(ResourceStrings.GetInternedString("", 62373)).Space().Add(e);
			}
			// These four Gets consume tokens without adding anything. The chain below then writes
			// symbol 62372, keywords 62655 and 57533 and symbol 57973 as fixed text.
			Get();
			Get();
			Get();
			Get();
			lAstNode.Symbol(ResourceStrings.GetInternedString("", 62372)).Space().Keyword(ResourceStrings.GetInternedString("", 62655)).Space().Keyword(ResourceStrings.GetInternedString("", 57533)).Space().Symbol(ResourceStrings.GetInternedString("", 57973));
			SQLOrderByClause o;
			ParseOrderByClause(out o);
			// Keywords 62512 and 63667 are added after ParseOrderByClause returns yet placed
			// before o, with no Get of their own here.
			lAstNode.Keyword(ResourceStrings.GetInternedString("", 62512)).Space().Keyword(ResourceStrings.GetInternedString("", 63667)).Space().Add(o);
			Get();
			lAstNode.Symbol(ResourceStrings.GetInternedString("", 62372));
		}

		/// <summary>
		/// Each of the three branches consumes exactly one token and returns a new keyword: 61698,
		/// 62928 or 62532.
		/// </summary>
		public void ParseSortDirection(out AstTokenKeyword T)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 61698));
					break;
				case 1:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 62928));
					break;
				case 2:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 62532));
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		/// <summary>
		/// Branch 0 goes to ParseOuterJoinType, whose own branch 0 continues into ParseSetOperator,
		/// so a set-operator keyword can stand as a join type. Branch 1 goes to ParseFullJoinType.
		/// </summary>
		public void ParseJoinType(out AstTokenKeyword T)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					ParseOuterJoinType(out T);
					break;
				case 1:
					ParseFullJoinType(out T);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		public void ParseOuterJoinType(out AstTokenKeyword T)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					ParseSetOperator(out T);
					break;
				case 1:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 61507));
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		public void ParseFullJoinType(out AstTokenKeyword T)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 59484));
					break;
				case 1:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 62912));
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		/// <summary>
		/// Each of the five branches consumes one token and returns a new keyword token; no branch
		/// reads input text.
		/// </summary>
		public void ParseSetOperator(out AstTokenKeyword T)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 61756));
					break;
				case 1:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 60540));
					break;
				case 2:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 59786));
					break;
				case 3:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 59629));
					break;
				case 4:
					Get();
					T = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 62594));
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		public void ParseUserDefinedType(out SQLType p)
		{
			p = new SQLTypeUser(SQLContext);
			// TypeName is filled in place through the cast because p is declared as SQLType.
			ParseQualifiedName(out ((SQLTypeUser)p).TypeName);
		}

		public void ParseQualifiedName(out SQLQualifiedName p)
		{
			AstTokenIdentifier ti, ti1;
			switch (GetWayNode().Data)
			{
				case 0:
				{
					p = new SQLQualifiedName(SQLContext);
					ParseTwoIdentifiers(out ti, out ti1);
					// After ParseTwoIdentifiers returns ti and ti1, the list holds [ti1, ti]. Each
					// further identifier read while Data is 1 is inserted at index 0, so with ti =
					// A, ti1 = B and then C, the list becomes [C, B, A].
					p.Add(ti1);
					p.Add(ti);
					while (GetWayNode().Data == 1)
					{
						Get();
						ParseIdentifier(out ti);
						p.Insert(0, ti);
					}
				}
					break;
				case 1:
				{
					p = new SQLQualifiedName(SQLContext);
					// Each identifier in the loop is followed by one Get and inserted at index 0,
					// and the last one is read after the loop with no Get. Reading X, Y, Z in that
					// order yields [Z, Y, X].
					while (GetWayNode().Data == 1)
					{
						ParseIdentifier(out ti);
						Get();
						p.Insert(0, ti);
					}
					ParseIdentifier(out ti);
					p.Insert(0, ti);
				}
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	} // class WayPointParser3
} // module SyveVio
