/*
 * Runs part of a generalized parser in which each procedure takes a WayPointList holding every
 * parse path that is still alive and replaces its contents with the paths that survive one grammar
 * rule. Rules come in three shapes. An optional element copies the paths, records a skip on the
 * copy, parses the element on the original and merges both. A repetition keeps a running result
 * set and loops while any path can still continue. A choice sets the input aside, tries each
 * alternative on a fresh copy and gathers all matches. AddWayNode tags paths with the branch index
 * taken, scratch lists come from WayPointListCache and go back in finally blocks, and each
 * procedure returns at once when no paths remain.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
				{
					/// <summary>
					/// Backing list for Identifiers, created empty in the constructor so the getter
					/// has a list before any assignment.
					/// </summary>
					private System.Collections.Generic.List<string> excludedNames;

					#region Property: Identifiers

					/// <summary>
					/// The getter hands out the stored list itself, so edits made through it change
					/// the parser's list. Assignment does not write the field directly but goes
					/// through SetExcludedNames.
					/// </summary>
					public System.Collections.Generic.List<string> Identifiers
					{
						get { return this.excludedNames; }
						set { this.SetExcludedNames(value); }
					}

					#endregion

					/// <summary>
					/// Scanner and context go straight to BaseParser; the only state this class
					/// adds is the identifier list.
					/// </summary>
					public QueryParser2(BaseScanner InScanner, BaseSQLContext InContext) : base(InScanner, InContext)
					{
						this.excludedNames = new System.Collections.Generic.List<string>();
					}

					#region Definition of Procedure ParseCommaSeparatedWithPrefix

					/// <summary>
					/// Zero or more repetitions of token 38, gathered in OldWL as one path per
					/// repetition count. Unlike ParseCommaSeparatedTerms, the zero-repetition path
					/// is recorded only when CheckLAToken accepts 42, 80 or 40 on the copy.
					/// </summary>
					protected void ParseCommaSeparatedWithPrefix(CyviNix.SyveVio.WayPointList WL)
					{
					// With no live paths there is nothing to extend, and returning here also
					// avoids borrowing a list from the cache.
					if (WL.Count == 0)
					{
						return;
					}
					// Borrowed scratch list; the finally block returns it to the cache even if a
					// call below throws.
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					// OldWL starts as a copy of the incoming paths and becomes the result set,
					// beginning with the route that takes no repetition.
					OldWL.CopyFrom(WL);

					if (CheckLAToken(OldWL, 42, 80, 40))
					{
					AddWayNode(OldWL, 0);
					} // if CheckLAToken

					// Each pass takes one more token 38 on the paths in WL and adds them to OldWL,
					// so after n passes OldWL holds routes for 0 through n repetitions. The loop
					// stops only once WL is empty, so a pass must leave WL empty when no path can
					// take another 38.
					do
					{
					if (CheckLAToken(WL, 38))
					{
					AddWayNode(WL, 1);
					Expect(WL, 38);
					// Paths that just consumed a separator join the result set, while WL keeps
					// them for the next pass.
					ListAddWithWayNode(OldWL, WL, 0);
					} // if CheckLAToken

					} while(WL.Count != 0);

					// The emptied WL is refilled with every collected route, so the caller sees
					// each repetition count as a separate path.
					WL.MoveFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseCommaSeparatedWithPrefix

					#endregion

					#region Definition of Procedure ParseParenthesizedTerm

					/// <summary>
					/// Optional element led by token 40. The skip route on the copy is tagged 0
					/// only when 42 or 80 is accepted; paths on token 40 are tagged 1 and continue
					/// into ParseParenthesizedArgs2.
					/// </summary>
					protected void ParseParenthesizedTerm(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					if (CheckLAToken(OldWL, 42, 80))
					{
					AddWayNode(OldWL, 0);
					} // if CheckLAToken

					if (CheckLAToken(WL, 40))
					{
					AddWayNode(WL, 1);
					ParseParenthesizedArgs2(WL);
					} // if CheckLAToken

					// AddFrom merges rather than replaces, so the caller gets both the skipping
					// and the consuming routes.
					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseParenthesizedTerm

					#endregion

					#region Definition of Procedure ParseDivisionTail

					/// <summary>
					/// Optional element led by token 47. The skip route is recorded whatever token
					/// comes next, and no Expect runs here, so token 47 is left for
					/// ParseBracketedItem2.
					/// </summary>
					protected void ParseDivisionTail(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 47))
					{
					AddWayNode(WL, 1);
					ParseBracketedItem2(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseDivisionTail

					#endregion

					#region Definition of Procedure ParseSubtractionTail

					/// <summary>
					/// Same optional shape for token 45: an unconditional skip route plus, on 45,
					/// ParseMinusSuffix, which receives the token unconsumed.
					/// </summary>
					protected void ParseSubtractionTail(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 45))
					{
					AddWayNode(WL, 1);
					ParseMinusSuffix(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseSubtractionTail

					#endregion

					#region Definition of Procedure ParseDotTail

					/// <summary>
					/// Same optional shape for token 46: an unconditional skip route plus, on 46,
					/// ParseDotSuffix, which receives the token unconsumed.
					/// </summary>
					protected void ParseDotTail(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 46))
					{
					AddWayNode(WL, 1);
					ParseDotSuffix(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseDotTail

					#endregion

					#region Definition of Procedure ParseCommaSeparatedTerms

					/// <summary>
					/// Zero or more repetitions of token 38. The zero-repetition route is recorded
					/// with no lookahead test, so this rule never removes the paths it was given.
					/// </summary>
					protected void ParseCommaSeparatedTerms(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					// Loops until WL is empty, adding to OldWL each path that has just consumed
					// another 38; for example, input "38 38 x" yields routes after zero, one and
					// two separators.
					do
					{
					if (CheckLAToken(WL, 38))
					{
					AddWayNode(WL, 1);
					Expect(WL, 38);
					ListAddWithWayNode(OldWL, WL, 0);
					} // if CheckLAToken

					} while(WL.Count != 0);

					WL.MoveFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseCommaSeparatedTerms

					#endregion

					#region Definition of Procedure ParseClosingParenTerm

					/// <summary>
					/// Optional token 41. The skip route is kept only when CheckLAToken accepts one
					/// of the long code set on the copy; a path whose next token is 41 consumes it.
					/// </summary>
					protected void ParseClosingParenTerm(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					// This set decides where leaving out the 41 is allowed: a following token not
					// listed here gives no skip route.
					if (CheckLAToken(OldWL, 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233))
					{
					AddWayNode(OldWL, 0);
					} // if CheckLAToken

					if (CheckLAToken(WL, 41))
					{
					AddWayNode(WL, 1);
					Expect(WL, 41);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseClosingParenTerm

					#endregion

					#region Definition of Procedure ParseDelimitedExpressions

					/// <summary>
					/// Zero or more items, each token 39 followed by ParseCallArguments, with the
					/// zero-item route recorded unconditionally.
					/// </summary>
					protected void ParseDelimitedExpressions(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					do
					{
					if (CheckLAToken(WL, 39))
					{
					AddWayNode(WL, 1);
					Expect(WL, 39);
					ParseCallArguments(WL);
					ListAddWithWayNode(OldWL, WL, 0);
					} // if CheckLAToken

					} while(WL.Count != 0);

					WL.MoveFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseDelimitedExpressions

					#endregion

					#region Definition of Procedure ParseComparisonChain

					/// <summary>
					/// Zero or more comparison steps. Each step is an operator among 54, 55 and 56,
					/// then an optional 57, then ParseNestedOperand.
					/// </summary>
					protected void ParseComparisonChain(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					do
					{
					// The guard lists the same three codes that ParseComparisonOperator branches
					// on, so only paths it can continue are sent into it.
					if (CheckLAToken(WL, 56, 55, 54))
					{
					AddWayNode(WL, 1);
					ParseComparisonOperator(WL);
					ParseOptionalEscapeClause(WL);
					ParseNestedOperand(WL);
					ListAddWithWayNode(OldWL, WL, 0);
					} // if CheckLAToken

					} while(WL.Count != 0);

					WL.MoveFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseComparisonChain

					#endregion

					#region Definition of Procedure ParseComparisonOperator

					/// <summary>
					/// Choice among tokens 54, 55 and 56, tagged 0, 1 and 2 in that order.
					/// </summary>
					protected void ParseComparisonOperator(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					// MoveFrom empties WL into OldWL, leaving WL free to be reloaded for each
					// alternative.
					OldWL.MoveFrom(WL);

					CyviNix.SyveVio.WayPointList NewWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					#region  Alternative 0

					// Each alternative restarts from the saved input, so tokens consumed by one
					// branch do not carry into the next.
					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 54))
					{
					AddWayNode(WL, 0);
					Expect(WL, 54);
					// NewWL collects by appending, so matches from several branches can coexist; a
					// path whose next token is 55 passes only the alternative-1 guard.
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					#region  Alternative 1

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 55))
					{
					AddWayNode(WL, 1);
					Expect(WL, 55);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					#region  Alternative 2

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 56))
					{
					AddWayNode(WL, 2);
					Expect(WL, 56);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					// If no branch matched, WL ends empty and the calling loop or procedure stops
					// at its Count check.
					WL.MoveFrom(NewWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(NewWL);}
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseComparisonOperator

					#endregion

					#region Definition of Procedure ParseOptionalEscapeClause

					/// <summary>
					/// Optional token 57. The skip route is tagged 0 only when 42 or 80 is accepted
					/// on the copy; on 57 the token is consumed and the route is tagged 1.
					/// </summary>
					protected void ParseOptionalEscapeClause(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					if (CheckLAToken(OldWL, 42, 80))
					{
					AddWayNode(OldWL, 0);
					} // if CheckLAToken

					if (CheckLAToken(WL, 57))
					{
					AddWayNode(WL, 1);
					Expect(WL, 57);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalEscapeClause

					#endregion

					#region Definition of Procedure ParseDelimitedTerms

					/// <summary>
					/// Zero or more items, each token 39 followed by ParseCaseExpression, with the
					/// zero-item route always kept.
					/// </summary>
					protected void ParseDelimitedTerms(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					do
					{
					if (CheckLAToken(WL, 39))
					{
					AddWayNode(WL, 1);
					Expect(WL, 39);
					ParseCaseExpression(WL);
					ListAddWithWayNode(OldWL, WL, 0);
					} // if CheckLAToken

					} while(WL.Count != 0);

					WL.MoveFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseDelimitedTerms

					#endregion

					#region Definition of Procedure ParseDelimitedSequence

					/// <summary>
					/// Zero or more items, each token 39 followed by ParseOperandAtom, with the
					/// zero-item route always kept.
					/// </summary>
					protected void ParseDelimitedSequence(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					do
					{
					if (CheckLAToken(WL, 39))
					{
					AddWayNode(WL, 1);
					Expect(WL, 39);
					ParseOperandAtom(WL);
					ListAddWithWayNode(OldWL, WL, 0);
					} // if CheckLAToken

					} while(WL.Count != 0);

					WL.MoveFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseDelimitedSequence

					#endregion

					#region Definition of Procedure ParseParenthesizedArgs

					/// <summary>
					/// Optional group of token 42, ParseOperandWithSuffix and token 43. The skip
					/// route is kept only when 44 is accepted on the copy.
					/// </summary>
					protected void ParseParenthesizedArgs(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					if (CheckLAToken(OldWL, 44))
					{
					AddWayNode(OldWL, 0);
					} // if CheckLAToken

					if (CheckLAToken(WL, 42))
					{
					AddWayNode(WL, 1);
					// The opening 42 is consumed here and the closing 43 is expected after the
					// operand, so a path without the closing token is handled by Expect.
					Expect(WL, 42);
					ParseOperandWithSuffix(WL);
					Expect(WL, 43);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseParenthesizedArgs

					#endregion

					#region Definition of Procedure ParseUnaryOperator

					/// <summary>
					/// Choice among token 2, token 3 and a long set of codes that lead into
					/// ParseFunctionCall2, tagged 0, 1 and 2.
					/// </summary>
					protected void ParseUnaryOperator(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.MoveFrom(WL);

					CyviNix.SyveVio.WayPointList NewWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					#region  Alternative 0

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 2))
					{
					AddWayNode(WL, 0);
					Expect(WL, 2);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					#region  Alternative 1

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 3))
					{
					AddWayNode(WL, 1);
					Expect(WL, 3);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					#region  Alternative 2

					WL.CopyFrom(OldWL);

					// Unlike the first two branches, this one calls no Expect, so the matched
					// token is left in place for ParseFunctionCall2.
					if (CheckLAToken(WL, 252, 63, 260, 223, 177, 218, 259, 122, 228, 267, 253, 263, 142, 124, 224, 126, 144, 229, 141, 30, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 221, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 230, 235, 161, 143, 247, 239, 150, 237, 234, 151, 155, 125, 240, 232, 258, 145, 245, 156, 26, 250, 219, 251, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 233))
					{
					AddWayNode(WL, 2);
					ParseFunctionCall2(WL);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					WL.MoveFrom(NewWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(NewWL);}
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseUnaryOperator

					#endregion

					#region Definition of Procedure ParseOptionalCallSuffix

					/// <summary>
					/// Optional element led by token 40. The skip route is kept only when 42 or 80
					/// is accepted; token 40 paths go to ParseParenthesizedArgs2.
					/// </summary>
					protected void ParseOptionalCallSuffix(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					if (CheckLAToken(OldWL, 42, 80))
					{
					AddWayNode(OldWL, 0);
					} // if CheckLAToken

					if (CheckLAToken(WL, 40))
					{
					AddWayNode(WL, 1);
					ParseParenthesizedArgs2(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalCallSuffix

					#endregion

					#region Definition of Procedure ParseOptionalDivisionSuffix

					/// <summary>
					/// Optional element led by token 47. The skip route is always recorded, and
					/// token 47 is passed on unconsumed to ParseBracketedItem2.
					/// </summary>
					protected void ParseOptionalDivisionSuffix(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 47))
					{
					AddWayNode(WL, 1);
					ParseBracketedItem2(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalDivisionSuffix

					#endregion

					#region Definition of Procedure ParseOptionalMinusSuffix

					/// <summary>
					/// Optional element led by token 45. The skip route is always recorded, and
					/// token 45 is passed on unconsumed to ParseMinusSuffix.
					/// </summary>
					protected void ParseOptionalMinusSuffix(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 45))
					{
					AddWayNode(WL, 1);
					ParseMinusSuffix(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalMinusSuffix

					#endregion

					#region Definition of Procedure ParseOptionalDotSuffix

					/// <summary>
					/// Optional element led by token 46. The skip route is always recorded, and
					/// token 46 is passed on unconsumed to ParseDotSuffix.
					/// </summary>
					protected void ParseOptionalDotSuffix(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 46))
					{
					AddWayNode(WL, 1);
					ParseDotSuffix(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalDotSuffix

					#endregion

					#region Definition of Procedure ParseLogicalOperatorTail

					/// <summary>
					/// Optional operator. The skip route is always recorded, and paths on 49 or 50,
					/// exactly the codes ParseLogicalOperator branches on, continue there.
					/// </summary>
					protected void ParseLogicalOperatorTail(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 49, 50))
					{
					AddWayNode(WL, 1);
					ParseLogicalOperator(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseLogicalOperatorTail

					#endregion

					#region Definition of Procedure ParseLogicalOperator

					/// <summary>
					/// Choice between token 49 (tag 0) and token 50 (tag 1), explored as separate
					/// copies of the input and merged in NewWL.
					/// </summary>
					protected void ParseLogicalOperator(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.MoveFrom(WL);

					CyviNix.SyveVio.WayPointList NewWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					#region  Alternative 0

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 49))
					{
					AddWayNode(WL, 0);
					Expect(WL, 49);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					#region  Alternative 1

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 50))
					{
					AddWayNode(WL, 1);
					Expect(WL, 50);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					// With neither token present, NewWL stays empty and so does WL.
					WL.MoveFrom(NewWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(NewWL);}
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseLogicalOperator

					#endregion

					#region Definition of Procedure ParseOptionalIsSuffix

					/// <summary>
					/// Optional suffix: an unconditional skip route, or token 51 consumed and then
					/// followed by ParseIsOperator.
					/// </summary>
					protected void ParseOptionalIsSuffix(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 51))
					{
					AddWayNode(WL, 1);
					Expect(WL, 51);
					ParseIsOperator(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalIsSuffix

					#endregion

					#region Definition of Procedure ParseIsOperator

					/// <summary>
					/// Choice between token 52 (tag 0) and token 53 (tag 1) after the 51 consumed
					/// by ParseOptionalIsSuffix.
					/// </summary>
					protected void ParseIsOperator(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.MoveFrom(WL);

					CyviNix.SyveVio.WayPointList NewWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					#region  Alternative 0

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 52))
					{
					AddWayNode(WL, 0);
					Expect(WL, 52);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					#region  Alternative 1

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 53))
					{
					AddWayNode(WL, 1);
					Expect(WL, 53);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					WL.MoveFrom(NewWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(NewWL);}
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseIsOperator

					#endregion

					#region Definition of Procedure ParseBracketedIdentifiers

					/// <summary>
					/// Zero or more items, each token 93 followed by ParseColumnOperand, with the
					/// zero-item route always kept.
					/// </summary>
					protected void ParseBracketedIdentifiers(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					do
					{
					if (CheckLAToken(WL, 93))
					{
					AddWayNode(WL, 1);
					Expect(WL, 93);
					ParseColumnOperand(WL);
					ListAddWithWayNode(OldWL, WL, 0);
					} // if CheckLAToken

					} while(WL.Count != 0);

					WL.MoveFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseBracketedIdentifiers

					#endregion

					#region Definition of Procedure ParseOptionalSubqueryTerm

					/// <summary>
					/// Two-way choice with no empty branch, so a path that matches neither 80 nor
					/// 42 is dropped. Token 80 is passed unconsumed to ParseMultiplicativeChain;
					/// token 42 opens a ParseTermChain closed by 43.
					/// </summary>
					protected void ParseOptionalSubqueryTerm(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.MoveFrom(WL);

					CyviNix.SyveVio.WayPointList NewWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					#region  Alternative 0

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 80))
					{
					AddWayNode(WL, 0);
					ParseMultiplicativeChain(WL);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					#region  Alternative 1

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 42))
					{
					AddWayNode(WL, 1);
					Expect(WL, 42);
					ParseTermChain(WL);
					Expect(WL, 43);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					WL.MoveFrom(NewWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(NewWL);}
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalSubqueryTerm

					#endregion

					#region Definition of Procedure ParseOptionalIntoClause

					/// <summary>
					/// Two-way choice in which branch 1 is empty and always taken, so every
					/// incoming path survives. Branch 0 is added only when the syntax provider
					/// allows it.
					/// </summary>
					protected void ParseOptionalIntoClause(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.MoveFrom(WL);

					CyviNix.SyveVio.WayPointList NewWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					#region  Alternative 0

					WL.CopyFrom(OldWL);

					// When DenyIntoClause is set, branch 0 is never tried and token 76 gets no
					// special route here.
					if (!SQLContext.SyntaxProvider.DenyIntoClause)
					{

					if (CheckLAToken(WL, 76))
					{
					AddWayNode(WL, 0);
					ParseConcatTerm(WL);
					NewWL.AddFrom(WL);
					} // if CheckLAToken

					} // if SQLContext.SyntaxProvider.DenyIntoClause
					#endregion

					#region  Alternative 1

					WL.CopyFrom(OldWL);

					// No guard on the empty alternative, so a path that also matches 76 comes back
					// twice, once tagged 0 after ParseConcatTerm and once tagged 1 untouched.
					AddWayNode(WL, 1);
					NewWL.AddFrom(WL);
					#endregion

					WL.MoveFrom(NewWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(NewWL);}
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalIntoClause

					#endregion

					#region Definition of Procedure ParseOptionalOrderSuffix

					/// <summary>
					/// Optional suffix: an unconditional skip route, or token 85 passed unconsumed
					/// to ParseEscapeClause2.
					/// </summary>
					protected void ParseOptionalOrderSuffix(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 85))
					{
					AddWayNode(WL, 1);
					ParseEscapeClause2(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalOrderSuffix

					#endregion

					#region Definition of Procedure ParseOptionalColonSuffix

					/// <summary>
					/// Optional suffix: an unconditional skip route, or token 58 consumed and
					/// followed by ParseOperand.
					/// </summary>
					protected void ParseOptionalColonSuffix(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 58))
					{
					AddWayNode(WL, 1);
					Expect(WL, 58);
					ParseOperand(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalColonSuffix

					#endregion

					#region Definition of Procedure ParseOptionalKeywordSuffix

					/// <summary>
					/// Optional suffix: an unconditional skip route, or token 69 passed unconsumed
					/// to ParseCastOperand.
					/// </summary>
					protected void ParseOptionalKeywordSuffix(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 69))
					{
					AddWayNode(WL, 1);
					ParseCastOperand(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalKeywordSuffix

					#endregion

					#region Definition of Procedure ParseOptionalSemicolonSuffix

					/// <summary>
					/// Optional suffix: an unconditional skip route, or token 59 consumed and
					/// followed by ParseOperand.
					/// </summary>
					protected void ParseOptionalSemicolonSuffix(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 59))
					{
					AddWayNode(WL, 1);
					Expect(WL, 59);
					ParseOperand(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalSemicolonSuffix

					#endregion

					#region Definition of Procedure ParseOptionalLessSuffix

					/// <summary>
					/// Optional suffix: an unconditional skip route, or token 60 consumed and
					/// followed by ParseAliasedOperand.
					/// </summary>
					protected void ParseOptionalLessSuffix(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 60))
					{
					AddWayNode(WL, 1);
					Expect(WL, 60);
					ParseAliasedOperand(WL);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseOptionalLessSuffix

					#endregion

					#region Definition of Procedure ParseLikeOrBetweenTail

					/// <summary>
					/// Three-way choice: an empty branch tagged 0 that every path passes, token 57
					/// tagged 1, or token 81 tagged 2 followed by ParseBetweenOperand.
					/// </summary>
					protected void ParseLikeOrBetweenTail(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.MoveFrom(WL);

					CyviNix.SyveVio.WayPointList NewWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					#region  Alternative 0

					WL.CopyFrom(OldWL);

					// Branch 0 has no guard, so the input always survives unchanged, next to any
					// routes from branches 1 and 2.
					AddWayNode(WL, 0);
					NewWL.AddFrom(WL);
					#endregion

					#region  Alternative 1

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 57))
					{
					AddWayNode(WL, 1);
					Expect(WL, 57);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					#region  Alternative 2

					WL.CopyFrom(OldWL);

					if (CheckLAToken(WL, 81))
					{
					AddWayNode(WL, 2);
					Expect(WL, 81);
					ParseBetweenOperand(WL);
					NewWL.AddFrom(WL);
					} // if CheckLAToken
					#endregion

					WL.MoveFrom(NewWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(NewWL);}
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseLikeOrBetweenTail

					#endregion

					#region Definition of Procedure ParseBetweenOperand

					/// <summary>
					/// Optional group: an unconditional skip route, or token 82 followed by 42,
					/// ParseSignedOperand and 43.
					/// </summary>
					protected void ParseBetweenOperand(CyviNix.SyveVio.WayPointList WL)
					{
					if (WL.Count == 0)
					{
						return;
					}
					CyviNix.SyveVio.WayPointList OldWL = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
					try{

					OldWL.CopyFrom(WL);

					AddWayNode(OldWL, 0);

					if (CheckLAToken(WL, 82))
					{
					AddWayNode(WL, 1);
					// The three Expect calls run in order on the same paths, so the 42 must follow
					// 82 directly, and 43 must follow the operand.
					Expect(WL, 82);
					Expect(WL, 42);
					ParseSignedOperand(WL);
					Expect(WL, 43);
					} // if CheckLAToken

					WL.AddFrom(OldWL);
					} finally{CyviNix.SyveVio.Helpers.WayPointListCache.Put(OldWL);}
					} // ParseBetweenOperand

					#endregion

				}
}
