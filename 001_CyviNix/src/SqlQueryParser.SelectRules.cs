/*
 * Rule methods of a parser that advance a whole set of candidate parse paths (a WayPointList)
 * together instead of a single position. Every method returns at once on an empty set, borrows
 * scratch lists from WayPointListCache and hands them back in finally blocks, so a throw inside a
 * nested rule does not lose a pooled list. Three shapes recur. An optional part merges the paths
 * that skip it (way node 0) with those that take it (node 1). A repeated part loops until the
 * working set is drained and keeps the paths reached after each round. A choice restarts every
 * alternative from a saved copy of the input and unions every alternative whose lookahead matches,
 * so ambiguous readings live side by side.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class SqlQueryParser : BaseParser
{
	/// <summary>
	/// Optional part: the copy in tmp_a stands for the paths that skip it and is tagged with way
	/// node 0, while paths in a that see one of the listed tokens get node 1 and run
	/// ParseTableOperation.
	/// </summary>
	protected void ParseOptionalSuffix(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			// The copy has to be taken before any parsing, because the parse calls advance the
			// paths held in a.
			tmp_a.CopyFrom(a);
			//0 - optional counter
			AddWayNode(tmp_a, 0);
			//1 - optional subexpression
			if (CheckLAToken(a, new int[]{27, 58, 159, 307, 5, 153, 314, 248, 315, 4}))
			{
				AddWayNode(a, 1);
				ParseTableOperation(a);
			}
			// Merge rather than replace, so the skip paths stay alive even when the option matched
			// and later rules can still pick either reading.
			a.AddFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Zero or more items, each opened by token 181 and followed by ParseFactorChain. tmp_a starts
	/// as the zero-item result, and after each item the paths in a are added to it with node 0, so
	/// with two items present tmp_a ends up holding the results after zero, one and two items.
	/// </summary>
	protected void ParseRepeatedGroupByItems(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			AddWayNode(tmp_a, 0);
			//1 - repeated subexpression
			do
			{
				if (CheckLAToken(a, new int[]{181}))
				{
					AddWayNode(a, 1);
					Expect(a, 181);
					ParseFactorChain(a);
					ListAddWithWayNode(tmp_a, a, 0);
				}
			} while (a.Count != 0);
			// a takes the collected results; the drained working set has nothing left worth
			// keeping.
			a.MoveFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Same repeated shape as ParseRepeatedGroupByItems, with token 306 as the separator and
	/// ParseValueExpression as the item; ParseRepeatedWithSecondTerm has an identical body.
	/// </summary>
	protected void ParseRepeatedOrderItems(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			AddWayNode(tmp_a, 0);
			//1 - repeated subexpression
			do
			{
				if (CheckLAToken(a, new int[]{306}))
				{
					AddWayNode(a, 1);
					Expect(a, 306);
					ParseValueExpression(a);
					ListAddWithWayNode(tmp_a, a, 0);
				}
			} while (a.Count != 0);
			a.MoveFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Choice among five alternatives. Alternatives 0 and 4 both open on token 307 and differ only
	/// in the inner rule, and alternatives 1 and 3 both accept 237. When two of them match, both
	/// results are kept in alt_a.
	/// </summary>
	protected void ParseSelectAlternatives(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			// Move, not copy: a is reused as the working set for each alternative, while tmp_a
			// keeps the untouched input.
			tmp_a.MoveFrom(a);
			WayPointList alt_a = WayPointListCache.Get();
			try
			{
				//0 - alternative
				a.CopyFrom(tmp_a);
				// Each alternative starts again from a.CopyFrom(tmp_a), so the tokens consumed by
				// one branch do not affect the next.
				if (CheckLAToken(a, new int[]{307}))
				{
					AddWayNode(a, 0);
					Expect(a, 307);
					ParseCastSpecification(a);
					Expect(a, 308);
					alt_a.AddFrom(a);
				}
				//1 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{237}))
				{
					AddWayNode(a, 1);
					ParseCaseExpression(a);
					alt_a.AddFrom(a);
				}
				//2 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{139}))
				{
					AddWayNode(a, 2);
					ParseCoalesceArguments(a);
					alt_a.AddFrom(a);
				}
				//3 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{157, 237}))
				{
					AddWayNode(a, 3);
					ParseCaseBranches(a);
					alt_a.AddFrom(a);
				}
				//4 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{307}))
				{
					AddWayNode(a, 4);
					Expect(a, 307);
					ParseBetweenBounds(a);
					Expect(a, 308);
					alt_a.AddFrom(a);
				}
				// a keeps only the paths gathered in alt_a; the saved input in tmp_a is dropped
				// with the scratch list.
				a.MoveFrom(alt_a);
			}
			finally
			{
				// The nested finally blocks return alt_a before tmp_a, in reverse order of
				// borrowing.
				WayPointListCache.Put(alt_a);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Repeated part with no separator token: each round runs ParseFunctionCall directly when the
	/// next token is in the set, which is ParseOptionalSuffix's set without 307.
	/// </summary>
	protected void ParseOptionalModifierList(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			AddWayNode(tmp_a, 0);
			//1 - repeated subexpression
			do
			{
				if (CheckLAToken(a, new int[]{27, 58, 159, 5, 153, 314, 248, 315, 4}))
				{
					AddWayNode(a, 1);
					ParseFunctionCall(a);
					ListAddWithWayNode(tmp_a, a, 0);
				}
			} while (a.Count != 0);
			a.MoveFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Unlike the other optional rules, the skip copy is tagged with node 0 only when token 157 is
	/// next. The taken path needs token 237, which it consumes, and the two sets are then merged.
	/// </summary>
	protected void ParseOptionalLeadingSign(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			if (CheckLAToken(tmp_a, new int[]{157}))
			{
				AddWayNode(tmp_a, 0);
			}
			//1 - optional subexpression
			if (CheckLAToken(a, new int[]{237}))
			{
				AddWayNode(a, 1);
				Expect(a, 237);
			}
			a.AddFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// All three alternatives share the same lookahead set, so every path entering here is tried as
	/// ParseLikePredicate2, ParseSimilarPredicate and ParseEscapePredicate. The choice among them
	/// is left to those rules and to later tokens.
	/// </summary>
	protected void ParseAlternativeExpressions(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.MoveFrom(a);
			WayPointList alt_a = WayPointListCache.Get();
			try
			{
				//0 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{27, 58, 159, 5, 153, 314, 248, 315, 4}))
				{
					AddWayNode(a, 0);
					ParseLikePredicate2(a);
					alt_a.AddFrom(a);
				}
				//1 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{27, 58, 159, 5, 153, 314, 248, 315, 4}))
				{
					AddWayNode(a, 1);
					ParseSimilarPredicate(a);
					alt_a.AddFrom(a);
				}
				//2 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{27, 58, 159, 5, 153, 314, 248, 315, 4}))
				{
					AddWayNode(a, 2);
					ParseEscapePredicate(a);
					alt_a.AddFrom(a);
				}
				a.MoveFrom(alt_a);
			}
			finally
			{
				WayPointListCache.Put(alt_a);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Optional part opened by token 126, which is parsed by ParseUnaryExpression; the skip paths
	/// carry node 0 as usual.
	/// </summary>
	protected void ParseOptionalTrailingClause(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			AddWayNode(tmp_a, 0);
			//1 - optional subexpression
			if (CheckLAToken(a, new int[]{126}))
			{
				AddWayNode(a, 1);
				ParseUnaryExpression(a);
			}
			a.AddFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// The initial copy is tagged with node 0 only when token 308 is next. Each later round needs
	/// token 306 followed by ParseColumnReference, and its result is added to tmp_a.
	/// </summary>
	protected void ParseOptionalLeadingKeywordRepeat(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			if (CheckLAToken(tmp_a, new int[]{308}))
			{
				AddWayNode(tmp_a, 0);
			}
			//1 - repeated subexpression
			do
			{
				if (CheckLAToken(a, new int[]{306}))
				{
					AddWayNode(a, 1);
					Expect(a, 306);
					ParseColumnReference(a);
					ListAddWithWayNode(tmp_a, a, 0);
				}
			} while (a.Count != 0);
			a.MoveFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Two alternatives: a cast specification on the listed start tokens, or ParseWindowFrame
	/// enclosed between tokens 307 and 308.
	/// </summary>
	protected void ParseOptionalFunctionCall(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.MoveFrom(a);
			WayPointList alt_a = WayPointListCache.Get();
			try
			{
				//0 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{27, 58, 159, 5, 153, 314, 248, 315, 4}))
				{
					AddWayNode(a, 0);
					ParseCastSpecification(a);
					alt_a.AddFrom(a);
				}
				//1 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{307}))
				{
					AddWayNode(a, 1);
					Expect(a, 307);
					ParseWindowFrame(a);
					Expect(a, 308);
					alt_a.AddFrom(a);
				}
				a.MoveFrom(alt_a);
			}
			finally
			{
				WayPointListCache.Put(alt_a);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Alternative 0 reads a cast specification plus ParseRepeatedQualifiedName, which gives one or
	/// more cast specifications separated by 306. Alternative 1 is the same 307, ParseCaseWhenList,
	/// 308 form used by ParseAlternativeTypedOperand.
	/// </summary>
	protected void ParseOptionalFunctionCallWithTail(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.MoveFrom(a);
			WayPointList alt_a = WayPointListCache.Get();
			try
			{
				//0 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{27, 58, 159, 5, 153, 314, 248, 315, 4}))
				{
					AddWayNode(a, 0);
					ParseCastSpecification(a);
					ParseRepeatedQualifiedName(a);
					alt_a.AddFrom(a);
				}
				//1 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{307}))
				{
					AddWayNode(a, 1);
					Expect(a, 307);
					ParseCaseWhenList(a);
					Expect(a, 308);
					alt_a.AddFrom(a);
				}
				a.MoveFrom(alt_a);
			}
			finally
			{
				WayPointListCache.Put(alt_a);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Zero or more items of token 306 followed by ParseCastSpecification; the results after every
	/// count of items are kept.
	/// </summary>
	protected void ParseRepeatedQualifiedName(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			AddWayNode(tmp_a, 0);
			//1 - repeated subexpression
			do
			{
				if (CheckLAToken(a, new int[]{306}))
				{
					AddWayNode(a, 1);
					Expect(a, 306);
					ParseCastSpecification(a);
					ListAddWithWayNode(tmp_a, a, 0);
				}
			} while (a.Count != 0);
			a.MoveFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Alternative 0 reads two case expressions separated by token 306; alternative 1 wraps
	/// ParseCaseWhenList in tokens 307 and 308.
	/// </summary>
	protected void ParseAlternativeTypedOperand(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.MoveFrom(a);
			WayPointList alt_a = WayPointListCache.Get();
			try
			{
				//0 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{237}))
				{
					AddWayNode(a, 0);
					ParseCaseExpression(a);
					Expect(a, 306);
					ParseCaseExpression(a);
					alt_a.AddFrom(a);
				}
				//1 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{307}))
				{
					AddWayNode(a, 1);
					Expect(a, 307);
					ParseCaseWhenList(a);
					Expect(a, 308);
					alt_a.AddFrom(a);
				}
				a.MoveFrom(alt_a);
			}
			finally
			{
				WayPointListCache.Put(alt_a);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Optional list of row values. Combined with ParseRepeatedExpressionTail, input of the form
	/// row, 306, row leaves paths after zero, one and two values, and later rules choose among
	/// them.
	/// </summary>
	protected void ParseExpressionStatement(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			AddWayNode(tmp_a, 0);
			//1 - optional subexpression
			if (CheckLAToken(a, new int[]{327, 322, 323, 10, 315, 63, 320, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332}))
			{
				AddWayNode(a, 1);
				ParseRowValue(a);
				ParseRepeatedExpressionTail(a);
			}
			a.AddFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Zero or more further row values, each after token 306.
	/// </summary>
	protected void ParseRepeatedExpressionTail(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			AddWayNode(tmp_a, 0);
			//1 - repeated subexpression
			do
			{
				if (CheckLAToken(a, new int[]{306}))
				{
					AddWayNode(a, 1);
					Expect(a, 306);
					ParseRowValue(a);
					ListAddWithWayNode(tmp_a, a, 0);
				}
			} while (a.Count != 0);
			a.MoveFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Zero or more further value expressions, each after token 306.
	/// </summary>
	protected void ParseRepeatedWithSecondTerm(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			AddWayNode(tmp_a, 0);
			//1 - repeated subexpression
			do
			{
				if (CheckLAToken(a, new int[]{306}))
				{
					AddWayNode(a, 1);
					Expect(a, 306);
					ParseValueExpression(a);
					ListAddWithWayNode(tmp_a, a, 0);
				}
			} while (a.Count != 0);
			a.MoveFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Zero or more factors, each after token 19.
	/// </summary>
	protected void ParseRepeatedIntervalItems(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.CopyFrom(a);
			//0 - optional counter
			AddWayNode(tmp_a, 0);
			//1 - repeated subexpression
			do
			{
				if (CheckLAToken(a, new int[]{19}))
				{
					AddWayNode(a, 1);
					Expect(a, 19);
					ParseFactor(a);
					ListAddWithWayNode(tmp_a, a, 0);
				}
			} while (a.Count != 0);
			a.MoveFrom(tmp_a);
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Token 170 can open both alternatives, since it is also in alternative 1's set. Alternative 0
	/// is taken only when the CheckLA2NotToken test on 147, 33 and 124 passes. Those three tokens
	/// also open alternatives 3, 5 and 6 of ParseBinaryOperatorAlternatives, together with 170.
	/// </summary>
	protected void ParseNotPredicateAlternatives(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.MoveFrom(a);
			WayPointList alt_a = WayPointListCache.Get();
			try
			{
				//0 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLA2NotToken(a, new int[]{147, 33, 124}))
				{
					if (CheckLAToken(a, new int[]{170}))
					{
						AddWayNode(a, 0);
						Expect(a, 170);
						ParseFactor(a);
						alt_a.AddFrom(a);
					}
				}
				//1 - alternative
				a.CopyFrom(tmp_a);
				// This set is the union of the lookahead sets of ParseSubqueryAlternatives, that
				// is, the set of its alternative 1 plus tokens 96 and 232.
				if (CheckLAToken(a, new int[]{327, 322, 323, 10, 315, 56, 63, 337, 9, 287, 248, 5, 254, 307, 33, 96, 4, 7, 27, 336, 170, 194, 64, 62, 136, 2, 232, 342, 1, 205, 341, 124, 334, 8, 325, 11, 317, 265, 147, 153, 338, 313, 253, 314, 6, 159, 242, 318, 339, 316, 331, 67, 343, 171, 340, 326, 58, 332}))
				{
					AddWayNode(a, 1);
					ParseTermAtom(a);
					alt_a.AddFrom(a);
				}
				a.MoveFrom(alt_a);
			}
			finally
			{
				WayPointListCache.Put(alt_a);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Four alternatives. Token 307 is in the sets of both alternative 0 and alternative 1, so both
	/// readings can survive. Alternatives 2 and 3 each need their keyword token, then
	/// ParseOrderedItems between 307 and 308.
	/// </summary>
	protected void ParseSubqueryAlternatives(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.MoveFrom(a);
			WayPointList alt_a = WayPointListCache.Get();
			try
			{
				//0 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{307}))
				{
					AddWayNode(a, 0);
					Expect(a, 307);
					ParseTypeSpecification(a);
					Expect(a, 308);
					alt_a.AddFrom(a);
				}
				//1 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{327, 322, 323, 10, 315, 56, 63, 337, 9, 287, 248, 5, 254, 307, 33, 4, 7, 27, 336, 170, 194, 64, 62, 136, 2, 342, 1, 205, 341, 124, 334, 8, 325, 11, 317, 265, 147, 153, 338, 313, 253, 314, 6, 159, 242, 318, 339, 316, 331, 67, 343, 171, 340, 326, 58, 332}))
				{
					AddWayNode(a, 1);
					// In non-strict mode ParseOptionalUnaryOperator may consume nothing, which
					// lets ParseBinaryOperatorAlternatives begin directly at an operator token.
					ParseOptionalUnaryOperator(a);
					ParseBinaryOperatorAlternatives(a);
					alt_a.AddFrom(a);
				}
				//2 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{96}))
				{
					AddWayNode(a, 2);
					Expect(a, 96);
					Expect(a, 307);
					ParseOrderedItems(a);
					Expect(a, 308);
					alt_a.AddFrom(a);
				}
				//3 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{232}))
				{
					AddWayNode(a, 3);
					Expect(a, 232);
					Expect(a, 307);
					ParseOrderedItems(a);
					Expect(a, 308);
					alt_a.AddFrom(a);
				}
				a.MoveFrom(alt_a);
			}
			finally
			{
				WayPointListCache.Put(alt_a);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Alternative 0 is empty: it only adds node 0 and consumes no token. It is offered when
	/// fStrictLogicalExpressions is off and the next token is one of the 17 tokens that open the
	/// alternatives of ParseBinaryOperatorAlternatives. 316 is among them even though the
	/// alternative it opens depends on ServerVersion.
	/// </summary>
	protected void ParseOptionalUnaryOperator(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.MoveFrom(a);
			WayPointList alt_a = WayPointListCache.Get();
			try
			{
				//0 - empty alternative
				a.CopyFrom(tmp_a);
				if (!fStrictLogicalExpressions && CheckLAToken(a, new int[]{136, 56, 313, 170, 336, 124, 147, 341, 340, 33, 339, 242, 342, 316, 343, 338, 337}))
				{
					AddWayNode(a, 0);
					alt_a.AddFrom(a);
				}
				//1 - alternative
				a.CopyFrom(tmp_a);
				// Alternative 1 parses an ordinary value expression as the left operand.
				if (CheckLAToken(a, new int[]{327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332}))
				{
					AddWayNode(a, 1);
					ParseValueExpression(a);
					alt_a.AddFrom(a);
				}
				a.MoveFrom(alt_a);
			}
			finally
			{
				WayPointListCache.Put(alt_a);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}

	/// <summary>
	/// Nine operator alternatives. Alternative 0 exists only in non-strict mode, and alternative 4
	/// only when ServerVersion is 25 or more. Alternatives 3 to 8 open on their own token or on
	/// 170; each runs its ParseOptional…ThenRequired170 helper first and then expects its own
	/// token.
	/// </summary>
	protected void ParseBinaryOperatorAlternatives(WayPointList a)
	{
		if (a.Count == 0) return;
		WayPointList tmp_a = WayPointListCache.Get();
		try
		{
			tmp_a.MoveFrom(a);
			WayPointList alt_a = WayPointListCache.Get();
			try
			{
				//0 - alternative
				a.CopyFrom(tmp_a);
				// Token 313 also opens alternative 1, so in non-strict mode both alternatives may
				// be carried forward.
				if (!fStrictLogicalExpressions)
				{
					if (CheckLAToken(a, new int[]{313}))
					{
						AddWayNode(a, 0);
						Expect(a, 313);
						ParseBracketAlternatives(a);
						alt_a.AddFrom(a);
					}
				}
				//1 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{340, 337, 336, 338, 341, 313, 342, 343, 339}))
				{
					AddWayNode(a, 1);
					ParseSubqueryOperand(a);
					ParseAlternativeWithSuffix(a);
					alt_a.AddFrom(a);
				}
				//2 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{136}))
				{
					AddWayNode(a, 2);
					Expect(a, 136);
					ParseOptional171ThenRequired170(a);
					Expect(a, 171);
					alt_a.AddFrom(a);
				}
				//3 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{147, 170}))
				{
					AddWayNode(a, 3);
					ParseOptional147ThenRequired170(a);
					Expect(a, 147);
					ParseValueExpression(a);
					ParseLeadingNodeThenOptional92(a);
					alt_a.AddFrom(a);
				}
				//4 - alternative
				a.CopyFrom(tmp_a);
				// Below 25 this alternative is never tried. On token 316 no other alternative here
				// matches, and on 170 only the other 170-led alternatives can continue.
				if (ServerVersion >= 25)
				{
					if (CheckLAToken(a, new int[]{170, 316}))
					{
						AddWayNode(a, 4);
						ParseOptional316ThenRequired170(a);
						Expect(a, 316);
						Expect(a, 255);
						ParseValueExpression(a);
						ParseLeadingNodeThenOptional92Group(a);
						alt_a.AddFrom(a);
					}
				}
				//5 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{33, 170}))
				{
					AddWayNode(a, 5);
					ParseOptional33ThenRequired170(a);
					Expect(a, 33);
					ParseValueExpression(a);
					// Alternative 5 reads two value expressions around token 19, after the token
					// 33 expected just before.
					Expect(a, 19);
					ParseValueExpression(a);
					alt_a.AddFrom(a);
				}
				//6 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{124, 170}))
				{
					AddWayNode(a, 6);
					ParseOptional124ThenRequired170(a);
					Expect(a, 124);
					Expect(a, 307);
					// The list between 307 and 308 is delegated to
					// ParseAlternativesWithLargeSet226.
					ParseAlternativesWithLargeSet226(a);
					Expect(a, 308);
					alt_a.AddFrom(a);
				}
				//7 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{56, 170}))
				{
					AddWayNode(a, 7);
					ParseOptional56ThenRequired170(a);
					Expect(a, 56);
					ParseValueExpression(a);
					alt_a.AddFrom(a);
				}
				//8 - alternative
				a.CopyFrom(tmp_a);
				if (CheckLAToken(a, new int[]{242, 170}))
				{
					AddWayNode(a, 8);
					ParseOptional242ThenRequired170(a);
					Expect(a, 242);
					// The optional part before the final value expression is handled by
					// ParseOptionalLargeSetThenRequired280.
					ParseOptionalLargeSetThenRequired280(a);
					ParseValueExpression(a);
					alt_a.AddFrom(a);
				}
				// Every matching operator alternative is kept; if several match, later tokens
				// decide which paths survive.
				a.MoveFrom(alt_a);
			}
			finally
			{
				WayPointListCache.Put(alt_a);
			}
		}
		finally
		{
			WayPointListCache.Put(tmp_a);
		}
	}
}
