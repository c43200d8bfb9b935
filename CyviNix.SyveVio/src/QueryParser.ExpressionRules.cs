/*
 * Implements a group of grammar rules for QueryParser that carry a whole set of parse positions, a
 * WayPointList, through each rule instead of one cursor, so ambiguous inputs are followed along
 * several paths at once. Each method sets aside the incoming set and tries every alternative whose
 * lookahead matches, starting each from that saved set. It tags the paths it takes with the
 * alternative's index through AddWayNode, then returns the merged paths to the caller in ways.
 * Optional parts merge a skip path with a taken path, and repeated parts loop until no paths
 * remain. Scratch lists come from WayPointListCache and are returned in finally blocks, so each
 * Get is paired with a Put even if a nested rule throws.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;

using BaseParser = CyviNix.SyveVio.BaseParser;
namespace CyviNix.SyveVio
{

internal partial class QueryParser : BaseParser
{
/// <summary>
/// Alternation: start keeps the incoming paths, and each branch copies them back into ways, checks
/// its first token and parses its sequence. It then adds what it produced to result, which finally
/// replaces ways. An empty incoming set returns at once, so no pooled lists are taken for a dead
/// path.
/// </summary>
protected void ParseIntervalOrUnit(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try { start.MoveFrom(ways); WayPointList result = WayPointListCache.Get(); try {
	ways.CopyFrom(start);
	// Branches 0 and 1 both begin with token 105 and are told apart only by their second token
	// (149 or 278). On a 105 both run from the same start and their results are merged.
	if(CheckLAToken(ways, 105)) {
	AddWayNode(ways, 0);
	Expect(ways, 105);
	Expect(ways, 149);
	Expect(ways, 275);
	Expect(ways, 259);
	// The trailing 235 276 277 group is optional here. The same three tokens also form branch 2 on
	// their own.
	ParseOptionalSuffix3(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 105)) {
	AddWayNode(ways, 1);
	Expect(ways, 105);
	Expect(ways, 278);
	Expect(ways, 259);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 235)) {
	AddWayNode(ways, 2);
	Expect(ways, 235);
	Expect(ways, 276);
	Expect(ways, 277);
	result.AddFrom(ways); }
	// ways receives only what the branches put into result, so when no lookahead matched, nothing
	// was added for the caller to continue from.
	ways.MoveFrom(result);
} finally { WayPointListCache.Put(result); } } finally { WayPointListCache.Put(start); } }

/// <summary>
/// Optional element: start holds the skip path, tagged 0 and allowed only when token 257 follows,
/// and ways runs the taken path, tagged 1. The two are merged at the end, so both readings stay
/// live.
/// </summary>
protected void ParseOptionalSuffix3(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	if(CheckLAToken(start, 257)) {
	AddWayNode(start, 0); }
	if(CheckLAToken(ways, 235)) {
	AddWayNode(ways, 1);
	Expect(ways, 235);
	Expect(ways, 276);
	Expect(ways, 277); }
	ways.AddFrom(start);
} finally { WayPointListCache.Put(start); } }

protected void ParseExpressionList(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	// The skip path's set is the taken path's set minus 358. Skipping is allowed only when an
	// expression-like token follows, because a bare 358 is claimed by the taken branch.
	if(CheckLAToken(start, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308)) {
	AddWayNode(start, 0); }
	// This set adds 358 because the group can start with it. ParseExpressionTail taken, then
	// ParseOperandChain's empty branch 1 on 358, then Expect 358 consumes it with nothing before
	// it.
	if(CheckLAToken(ways, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 358, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308)) {
	AddWayNode(ways, 1);
	ParseExpressionTail(ways);
	// After the optional tail, one more atom and a closing 358 are required on this path.
	ParseWayPointAtom(ways);
	Expect(ways, 358); }
	ways.AddFrom(start);
} finally { WayPointListCache.Put(start); } }

/// <summary>
/// Optional tail with the same skip and taken token sets as ParseExpressionList. The taken path is
/// an operand chain followed by token 358.
/// </summary>
protected void ParseExpressionTail(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	if(CheckLAToken(start, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308)) {
	AddWayNode(start, 0); }
	if(CheckLAToken(ways, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 358, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308)) {
	AddWayNode(ways, 1);
	ParseOperandChain(ways);
	Expect(ways, 358); }
	ways.AddFrom(start);
} finally { WayPointListCache.Put(start); } }

/// <summary>
/// Two alternatives: branch 0 parses one atom, while branch 1 consumes nothing and is allowed only
/// when 358 is next. The caller then expects that 358 itself.
/// </summary>
protected void ParseOperandChain(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.MoveFrom(ways);
	WayPointList result = WayPointListCache.Get(); try {
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308)) {
	AddWayNode(ways, 0);
	ParseWayPointAtom(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 358)) {
	AddWayNode(ways, 1);
	result.AddFrom(ways); }
	ways.MoveFrom(result);
} finally { WayPointListCache.Put(result); } } finally { WayPointListCache.Put(start); } }

/// <summary>
/// Repetition: start first receives the zero-iteration path tagged 0. Each pass of the loop below
/// matches 31 and then ParseAssignment2, and ListAddWithWayNode folds the resulting paths back into
/// start as further exit points.
/// </summary>
protected void ParseRepeatedGroup(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	AddWayNode(start, 0);
	// The loop stops only once ways holds no paths, so each pass must leave ways holding only
	// paths that can try another 31.
	do {
		if(CheckLAToken(ways, 31)) {
		AddWayNode(ways, 1);
		Expect(ways, 31);
		ParseAssignment2(ways);
		ListAddWithWayNode(start, ways, 0); }
	} while (ways.Count > 0);
	// start now holds every exit point: zero, one or more repetitions.
	ways.MoveFrom(start);
} finally { WayPointListCache.Put(start); } }

protected void ParseNotPredicate(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.MoveFrom(ways);
	WayPointList result = WayPointListCache.Get(); try {
	ways.CopyFrom(start);
	// Two-token lookahead: 150 picks this branch only when the token after it is not 130, 36, 105,
	// 182 or 172. Those are the tokens that follow an optional 150 in ParseBinaryOperand's
	// branches 4 to 7.
	if(CheckLA2NotToken(ways, 130, 36, 105, 182, 172) && CheckLAToken(ways, 150)) {
	AddWayNode(ways, 0);
	Expect(ways, 150);
	ParseAssignment2(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	// Fallback branch for any other expression start. Its set includes 84, which
	// ParseComparisonOrCast keeps out of its first branch.
	if(CheckLAToken(ways, 294, 54, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 84, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176)) {
	AddWayNode(ways, 1);
	ParseDeleteTarget(ways);
	result.AddFrom(ways); }
	ways.MoveFrom(result);
} finally { WayPointListCache.Put(result); } } finally { WayPointListCache.Put(start); } }

protected void ParseComparisonOrCast(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.MoveFrom(ways);
	WayPointList result = WayPointListCache.Get(); try {
	ways.CopyFrom(start);
	// Same set as ParseNotPredicate's second branch but without 84, so a leading 84 goes only to
	// branch 1 below.
	if(CheckLAToken(ways, 294, 54, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176)) {
	AddWayNode(ways, 0);
	ParseWindowClause(ways);
	ParseBinaryOperand(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	// Token 84 followed by a 256 … 257 bracketed sequence parsed by ParseWayPointSequence.
	if(CheckLAToken(ways, 84)) {
	AddWayNode(ways, 1);
	Expect(ways, 84);
	Expect(ways, 256);
	ParseWayPointSequence(ways);
	Expect(ways, 257);
	result.AddFrom(ways); }
	ways.MoveFrom(result);
} finally { WayPointListCache.Put(result); } } finally { WayPointListCache.Put(start); } }

protected void ParseBinaryOperand(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.MoveFrom(ways);
	WayPointList result = WayPointListCache.Get(); try {
	ways.CopyFrom(start);
	// Branch 0 has no lookahead and consumes nothing. The unchanged paths are always kept as the
	// "no operator" reading, alongside whatever the other branches add.
	AddWayNode(ways, 0);
	result.AddFrom(ways);
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 272)) {
	AddWayNode(ways, 1);
	Expect(ways, 272);
	ParseNullOrNumeric(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	// This set also contains 272, so on a 272 both branch 1 and branch 2 run and both sets of
	// paths are kept.
	if(CheckLAToken(ways, 401, 272, 405, 398, 406, 402, 399, 404, 400, 403)) {
	AddWayNode(ways, 2);
	ParseOverClause(ways);
	ParseUnaryOperator2(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 121)) {
	AddWayNode(ways, 3);
	Expect(ways, 121);
	ParseOptionalNegation(ways);
	Expect(ways, 152);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	// Branches 4 to 7 each start with an optional 150 prefix before their distinguishing token,
	// which is why 150 appears in each of their lookahead sets.
	if(CheckLAToken(ways, 150, 130)) {
	AddWayNode(ways, 4);
	ParseOptionalNot(ways);
	Expect(ways, 130);
	ParseWindowClause(ways);
	ParseOptionalSign(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	// Optional 150 prefix, then exactly one of 182 or 172 via ParseKeywordChoice, then a window
	// clause.
	if(CheckLAToken(ways, 172, 150, 182)) {
	AddWayNode(ways, 5);
	ParseOptionalPrefix(ways);
	ParseKeywordChoice(ways);
	ParseWindowClause(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	// Shape: optional 150, then 36, a window clause, 31 and a second window clause.
	if(CheckLAToken(ways, 150, 36)) {
	AddWayNode(ways, 6);
	ParseOptionalDot(ways);
	Expect(ways, 36);
	ParseWindowClause(ways);
	Expect(ways, 31);
	ParseWindowClause(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	// Shape: optional 150, then 105, and a parenthesised argument list between 256 and 257.
	if(CheckLAToken(ways, 105, 150)) {
	AddWayNode(ways, 7);
	ParseOptionalKeywordTarget(ways);
	Expect(ways, 105);
	Expect(ways, 256);
	ParseArgumentList(ways);
	Expect(ways, 257);
	result.AddFrom(ways); }
	ways.MoveFrom(result);
} finally { WayPointListCache.Put(result); } } finally { WayPointListCache.Put(start); } }

/// <summary>
/// Exactly one token, 214 or 87. Any other token leaves result empty.
/// </summary>
protected void ParseNullOrNumeric(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.MoveFrom(ways);
	WayPointList result = WayPointListCache.Get(); try {
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 214)) {
	AddWayNode(ways, 0);
	Expect(ways, 214);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 87)) {
	AddWayNode(ways, 1);
	Expect(ways, 87);
	result.AddFrom(ways); }
	ways.MoveFrom(result);
} finally { WayPointListCache.Put(result); } } finally { WayPointListCache.Put(start); } }

/// <summary>
/// Branch 0 reads a window clause on expression-start tokens, and branch 1 reads an aliased column
/// on 280, 28 or 279.
/// </summary>
protected void ParseUnaryOperator2(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.MoveFrom(ways);
	WayPointList result = WayPointListCache.Get(); try {
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 294, 54, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176)) {
	AddWayNode(ways, 0);
	ParseWindowClause(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 280, 28, 279)) {
	AddWayNode(ways, 1);
	ParseAliasedColumn(ways);
	result.AddFrom(ways); }
	ways.MoveFrom(result);
} finally { WayPointListCache.Put(result); } } finally { WayPointListCache.Put(start); } }

/// <summary>
/// Optional 150: skipping is allowed only when 152 follows, matching the Expect 152 in
/// ParseBinaryOperand's branch 3.
/// </summary>
protected void ParseOptionalNegation(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	if(CheckLAToken(start, 152)) {
	AddWayNode(start, 0); }
	if(CheckLAToken(ways, 150)) {
	AddWayNode(ways, 1);
	Expect(ways, 150); }
	ways.AddFrom(start);
} finally { WayPointListCache.Put(start); } }

/// <summary>
/// Optional 150: skipping is allowed only when 130 follows, matching the Expect 130 after it in
/// branch 4.
/// </summary>
protected void ParseOptionalNot(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	if(CheckLAToken(start, 130)) {
	AddWayNode(start, 0); }
	if(CheckLAToken(ways, 150)) {
	AddWayNode(ways, 1);
	Expect(ways, 150); }
	ways.AddFrom(start);
} finally { WayPointListCache.Put(start); } }

protected void ParseOptionalSign(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	// Unlike the other optional helpers, the skip path has no follow check, so it is always kept.
	// Only the taken path needs 273 followed by a window clause.
	AddWayNode(start, 0);
	if(CheckLAToken(ways, 273)) {
	AddWayNode(ways, 1);
	Expect(ways, 273);
	ParseWindowClause(ways); }
	ways.AddFrom(start);
} finally { WayPointListCache.Put(start); } }

protected void ParseOptionalPrefix(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	// Skipping is allowed only before 182 or 172, the two tokens ParseKeywordChoice accepts next.
	if(CheckLAToken(start, 182, 172)) {
	AddWayNode(start, 0); }
	if(CheckLAToken(ways, 150)) {
	AddWayNode(ways, 1);
	Expect(ways, 150); }
	ways.AddFrom(start);
} finally { WayPointListCache.Put(start); } }

/// <summary>
/// Both branches are single tokens, so at most one of them can match a given lookahead.
/// </summary>
protected void ParseKeywordChoice(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.MoveFrom(ways);
	WayPointList result = WayPointListCache.Get(); try {
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 182)) {
	AddWayNode(ways, 0);
	Expect(ways, 182);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 172)) {
	AddWayNode(ways, 1);
	Expect(ways, 172);
	result.AddFrom(ways); }
	ways.MoveFrom(result);
} finally { WayPointListCache.Put(result); } } finally { WayPointListCache.Put(start); } }

protected void ParseOptionalDot(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	// Skipping the optional 150 is allowed only before 36, the token branch 6 expects next.
	if(CheckLAToken(start, 36)) {
	AddWayNode(start, 0); }
	if(CheckLAToken(ways, 150)) {
	AddWayNode(ways, 1);
	Expect(ways, 150); }
	ways.AddFrom(start);
} finally { WayPointListCache.Put(start); } }

protected void ParseOptionalKeywordTarget(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	// Skipping the optional 150 is allowed only before 105, the token branch 7 expects next.
	if(CheckLAToken(start, 105)) {
	AddWayNode(start, 0); }
	if(CheckLAToken(ways, 150)) {
	AddWayNode(ways, 1);
	Expect(ways, 150); }
	ways.AddFrom(start);
} finally { WayPointListCache.Put(start); } }

protected void ParseArgumentList(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.MoveFrom(ways);
	WayPointList result = WayPointListCache.Get(); try {
	ways.CopyFrom(start);
	// Token 256 is also in branch 1's set, so a leading 256 is parsed both as a sequence and as an
	// on-clause, and both results are kept.
	if(CheckLAToken(ways, 235, 256, 186)) {
	AddWayNode(ways, 0);
	ParseWayPointSequence(ways);
	result.AddFrom(ways); }
	ways.CopyFrom(start);
	if(CheckLAToken(ways, 294, 54, 150, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 84, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176)) {
	AddWayNode(ways, 1);
	ParseOnClause(ways);
	result.AddFrom(ways); }
	ways.MoveFrom(result);
} finally { WayPointListCache.Put(result); } } finally { WayPointListCache.Put(start); } }

/// <summary>
/// Repetition like ParseRepeatedGroup: start holds the zero-item exit. Each pass parses a keyword
/// predicate followed by a column name, and the resulting paths are added to start as further
/// exits. The loop stops only once ways is empty.
/// </summary>
protected void ParseSequenceItems(WayPointList ways) { if (ways.Count == 0) return; WayPointList start = WayPointListCache.Get(); try {
	start.CopyFrom(ways);
	AddWayNode(start, 0);
	do {
		if(CheckLAToken(ways, 285, 288, 267, 290, 289, 75, 147, 284, 286, 287)) {
		AddWayNode(ways, 1);
		ParseKeywordPredicate(ways);
		ParseColumnName(ways);
		ListAddWithWayNode(start, ways, 0); }
	} while (ways.Count > 0);
	ways.MoveFrom(start);
} finally { WayPointListCache.Put(start); } }

} //internal QueryParser
}
