using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3: BaseParser {
	/// <summary>
	/// Explores every applicable alternative at once: each alternative restarts from the saved
	/// paths in start, and the paths that survive it are pooled in merged, so the result is the
	/// union of both branches rather than a single choice.
	/// </summary>
	protected void ParseSelectListItems(WayPointList ways)
	{
		// With no live paths there is nothing to extend, and returning early also avoids taking
		// pooled lists from the cache.
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		// Moving rather than copying leaves ways empty, so start is the only record of the entry
		// paths and must stay untouched until every alternative has read it.
		start.MoveFrom(ways);
		WayPointList merged=WayPointListCache.Get();
		try {
		ways.CopyFrom(start);
		// The empty alternative (way node 0) consumes nothing and exists only when
		// AllowEmptySelectList is set; otherwise a token outside the set below leaves merged, and
		// so the result, empty.
		if (this.AllowEmptySelectList) {
			this.AddWayNode(ways,0);
			merged.AddFrom(ways);
		}
		// Resetting ways from start keeps the second alternative from seeing the paths produced by
		// the first.
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {276,310,226,11,178,185,255,140,158,282,318,222,9,23,138,4,290,16,188,311,299,261,213,69,309,286,164,202,291,281,225,320,314,196,154,319,172,238,20,257,10,312,289,285,302,14,115,200,117,304,193,248,165,190,316,288,194,150,19,223,224,175,298,301,176,18,307,5,292,295,187,132,82,184,264,95,201,192,144,92,110,46,181,206,7,317,313,212,297,293,256,195,305,103,6,17,308,119,189,283,173,211,174,284,287,2,186,218,12,3,217,13,315,274,15,8,300,161,306,191,296,215,143,41,198,279,266,303,214,171,294}
		)) {
			// Way node 1 records which alternative each surviving path took, so later stages can
			// tell the branches apart.
			this.AddWayNode(ways,1);
			this.ParseLimitClause(ways);
			this.ParseCommaSeparatedItems(ways);
			merged.AddFrom(ways);
		}
		// Pooled lists go back to the cache in the finally blocks, inner list first, so no
		// reference to start or merged may be kept past this method.
		ways.MoveFrom(merged);
		} finally {WayPointListCache.Put(merged);}
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Repeats a comma-led item any number of times, collecting in start every point where the
	/// repetition may stop: zero extra items, one, two and so on.
	/// </summary>
	protected void ParseCommaSeparatedItems(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		// Copying, not moving, keeps the entry paths in ways for the first pass of the loop while
		// start keeps the zero-repetition exit.
		start.CopyFrom(ways);
		// Way node 0 marks stopping here; for input with no leading 131 token this is the only
		// result.
		this.AddWayNode(start,0);
		do {
			if (this.CheckLAToken(ways, new int[] {131}
			)) {
				this.AddWayNode(ways,1);
				this.Expect(ways,131);
				this.ParseLimitClause(ways);
				// Each pass adds the paths that just finished one more item to start as another
				// exit, with way node 0 again marking the stop.
				this.ListAddWithWayNode(start, ways,0);
			}
		}
		while (!(ways.Count==0));
		// When the loop exits ways is already empty, so the result is exactly the exits gathered
		// in start.
		ways.MoveFrom(start);
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Same repetition scheme as ParseCommaSeparatedItems, but each item after a 131 token is
	/// parsed by ParseWayPointOperand.
	/// </summary>
	protected void ParseCommaSeparatedClauses(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.CopyFrom(ways);
		this.AddWayNode(start,0);
		do {
			if (this.CheckLAToken(ways, new int[] {131}
			)) {
				this.AddWayNode(ways,1);
				this.Expect(ways,131);
				this.ParseWayPointOperand(ways);
				this.ListAddWithWayNode(start, ways,0);
			}
		}
		while (!(ways.Count==0));
		ways.MoveFrom(start);
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Same repetition scheme again, with token 25 as the separator and ParseOperandStart for each
	/// following part.
	/// </summary>
	protected void ParseDotSeparatedNames(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.CopyFrom(ways);
		this.AddWayNode(start,0);
		do {
			if (this.CheckLAToken(ways, new int[] {25}
			)) {
				this.AddWayNode(ways,1);
				this.Expect(ways,25);
				this.ParseOperandStart(ways);
				this.ListAddWithWayNode(start, ways,0);
			}
		}
		while (!(ways.Count==0));
		ways.MoveFrom(start);
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Two alternatives, both kept when their lookahead tests pass; token 80 is in both sets, so
	/// the first is narrowed by a second-token test.
	/// </summary>
	protected void ParseOperandAlternatives(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.MoveFrom(ways);
		WayPointList merged=WayPointListCache.Get();
		try {
		ways.CopyFrom(start);
		// Rejecting 70, 30 or 60 as the second token leaves those sequences to
		// ParseComparisonSuffix, whose alternatives start with an optional 80 followed by exactly
		// 70, 30 or 60.
		if (this.CheckLA2NotToken(ways, new int[] {70,30,60}
		) && this.CheckLAToken(ways, new int[] {80}
		)) {
			this.AddWayNode(ways,0);
			this.Expect(ways,80);
			this.ParseOperandStart(ways);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {154,171,300,9,196,309,8,279,316,323,310,214,328,298,15,95,284,158,283,60,18,115,286,274,202,92,117,12,6,192,167,80,138,46,291,110,217,257,30,41,261,5,255,187,19,312,132,301,288,224,327,11,13,191,198,10,302,314,307,2,296,213,200,176,215,226,282,256,50,222,248,311,295,144,7,303,181,318,172,119,308,315,140,17,23,223,281,212,3,189,306,320,195,218,20,82,206,299,290,326,190,313,238,305,188,68,325,321,322,151,143,264,69,14,16,150,186,184,174,185,164,289,324,319,165,194,193,297,285,103,201,4,266,175,304,294,211,317,173,70,276,293,161,287,292,225}
		)) {
			this.AddWayNode(ways,1);
			this.ParseSignedTerm2(ways);
			merged.AddFrom(ways);
		}
		ways.MoveFrom(merged);
		} finally {WayPointListCache.Put(merged);}
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Four alternatives are tried from the same entry paths; token 132 starts both the first and
	/// the second, so both parses can survive.
	/// </summary>
	protected void ParsePredicate(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.MoveFrom(ways);
		WayPointList merged=WayPointListCache.Get();
		try {
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {132}
		)) {
			this.AddWayNode(ways,0);
			this.Expect(ways,132);
			this.ParseWayPointSpec(ways);
			// Token 133 closes what token 132 opened; paths that lack it are dropped by Expect.
			this.Expect(ways,133);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		// This set equals the one in ParseOperandAlternatives minus 50 and 167, so those two
		// tokens lead only to the third and fourth alternatives below.
		if (this.CheckLAToken(ways, new int[] {154,171,300,9,196,309,8,279,316,323,310,214,328,298,15,95,284,158,283,60,18,115,286,274,202,92,117,12,6,192,80,138,46,291,110,217,257,30,41,261,5,255,187,19,312,132,301,288,224,327,11,13,191,198,10,302,314,307,2,296,213,200,176,215,226,282,256,222,248,311,295,144,7,303,181,318,172,119,308,315,140,17,23,223,281,212,3,189,306,320,195,218,20,82,206,299,290,326,190,313,238,305,188,68,325,321,322,151,143,264,69,14,16,150,186,184,174,185,164,289,324,319,165,194,193,297,285,103,201,4,266,175,304,294,211,317,173,70,276,293,161,287,292,225}
		)) {
			this.AddWayNode(ways,1);
			// The operand comes first and the comparison suffix after it; in non-strict mode
			// ParseUnaryPrefix may consume nothing, which lets a predicate start directly with a
			// suffix.
			this.ParseUnaryPrefix(ways);
			this.ParseComparisonSuffix(ways);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {50}
		)) {
			this.AddWayNode(ways,2);
			this.Expect(ways,50);
			this.Expect(ways,132);
			this.ParseWayPointChain(ways);
			this.Expect(ways,133);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {167}
		)) {
			this.AddWayNode(ways,3);
			this.Expect(ways,167);
			this.Expect(ways,132);
			this.ParseFunctionPrefix(ways);
			this.Expect(ways,133);
			merged.AddFrom(ways);
		}
		ways.MoveFrom(merged);
		} finally {WayPointListCache.Put(merged);}
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Either consumes nothing (way node 0) or parses one operand (way node 1); both results are
	/// kept when both tests pass.
	/// </summary>
	protected void ParseUnaryPrefix(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.MoveFrom(ways);
		WayPointList merged=WayPointListCache.Get();
		try {
		ways.CopyFrom(start);
		// The empty branch is limited to tokens that can begin ParseComparisonSuffix (30, 60, 68,
		// 70, 80, 151 and 321 to 328), and only when fStrictLogicalExpressions is false.
		if (!this.fStrictLogicalExpressions && this.CheckLAToken(ways, new int[] {30,321,70,323,326,325,80,60,151,328,324,322,68,327}
		)) {
			this.AddWayNode(ways,0);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {200,310,226,11,185,255,140,313,282,318,222,9,300,138,4,290,16,283,188,311,299,261,213,69,309,286,164,202,291,281,225,314,196,158,154,173,320,238,20,224,257,95,293,285,302,307,191,316,117,304,193,248,165,190,256,288,194,150,19,223,312,175,298,306,46,18,301,5,292,7,187,132,82,184,295,264,176,172,201,192,144,92,110,315,181,276,317,274,212,14,319,115,195,305,103,6,17,308,23,189,119,279,211,174,284,287,2,186,218,12,3,217,13,289,15,8,297,10,161,296,215,143,41,198,206,266,303,214,171,294}
		)) {
			this.AddWayNode(ways,1);
			this.ParseWayPointOperand(ways);
			merged.AddFrom(ways);
		}
		ways.MoveFrom(merged);
		} finally {WayPointListCache.Put(merged);}
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Six alternatives for the part that follows a predicate's operand; several share start
	/// tokens, so one input can yield paths from more than one branch.
	/// </summary>
	protected void ParseComparisonSuffix(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.MoveFrom(ways);
		WayPointList merged=WayPointListCache.Get();
		try {
		ways.CopyFrom(start);
		// Token 151 also opens the second alternative, so in non-strict mode 151 followed by 164
		// or 165 keeps paths from both branches.
		if (!this.fStrictLogicalExpressions && this.CheckLAToken(ways, new int[] {151}
		)) {
			this.AddWayNode(ways,0);
			this.Expect(ways,151);
			this.ParseOrderDirection(ways);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		// These are the nine tokens ParseComparisonOperator accepts, one per alternative.
		if (this.CheckLAToken(ways, new int[] {326,328,322,321,323,151,324,327,325}
		)) {
			this.AddWayNode(ways,1);
			this.ParseNegation(ways);
			this.ParseOptionalOperand(ways);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {68}
		)) {
			this.AddWayNode(ways,2);
			this.Expect(ways,68);
			// The helper may take a leading 80 and then tests for 82, the token Expect requires
			// next.
			this.ParseOptionalTrailingToken(ways);
			this.Expect(ways,82);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		// Lookahead allows an optional 80 before the required 70; ParseOptionalPrefixedName
		// decides whether 80 is consumed.
		if (this.CheckLAToken(ways, new int[] {80,70}
		)) {
			this.AddWayNode(ways,3);
			this.ParseOptionalPrefixedName(ways);
			this.Expect(ways,70);
			this.ParseWayPointOperand(ways);
			this.ParseOptionalNotClause2(ways);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {80,30}
		)) {
			this.AddWayNode(ways,4);
			this.ParseOptionalKeywordPrefix(ways);
			this.Expect(ways,30);
			this.ParseWayPointOperand(ways);
			// Token 25 separates the two operands, so this form always reads operand, 25, operand
			// after the 30 token.
			this.Expect(ways,25);
			this.ParseWayPointOperand(ways);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {60,80}
		)) {
			this.AddWayNode(ways,5);
			this.ParseOptionalKeywordSuffix(ways);
			this.Expect(ways,60);
			this.ParseWayPointOperand(ways);
			merged.AddFrom(ways);
		}
		ways.MoveFrom(merged);
		} finally {WayPointListCache.Put(merged);}
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Has no empty alternative: a token other than 164 or 165 leaves ways empty and drops the
	/// caller's path.
	/// </summary>
	protected void ParseOrderDirection(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.MoveFrom(ways);
		WayPointList merged=WayPointListCache.Get();
		try {
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {164}
		)) {
			this.AddWayNode(ways,0);
			this.Expect(ways,164);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {165}
		)) {
			this.AddWayNode(ways,1);
			this.Expect(ways,165);
			merged.AddFrom(ways);
		}
		ways.MoveFrom(merged);
		} finally {WayPointListCache.Put(merged);}
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Both branches can apply on token 23, which is in the large set and in the set shared with
	/// ParseJoinKeyword, so both parses are kept.
	/// </summary>
	protected void ParseOptionalOperand(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.MoveFrom(ways);
		WayPointList merged=WayPointListCache.Get();
		try {
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {200,310,226,11,185,255,140,313,282,318,222,9,300,138,4,290,16,283,188,311,299,261,213,69,309,286,164,202,291,281,225,314,196,158,154,173,320,238,20,224,257,95,293,285,302,307,191,316,117,304,193,248,165,190,256,288,194,150,19,223,312,175,298,306,46,18,301,5,292,7,187,132,82,184,295,264,176,172,201,192,144,92,110,315,181,276,317,274,212,14,319,115,195,305,103,6,17,308,23,189,119,279,211,174,284,287,2,186,218,12,3,217,13,289,15,8,297,10,161,296,215,143,41,198,206,266,303,214,171,294}
		)) {
			this.AddWayNode(ways,0);
			this.ParseWayPointOperand(ways);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {23,168,26}
		)) {
			this.AddWayNode(ways,1);
			this.ParseCastArguments(ways);
			merged.AddFrom(ways);
		}
		ways.MoveFrom(merged);
		} finally {WayPointListCache.Put(merged);}
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Optional 80 token: the result combines the paths that consumed it with the paths that
	/// skipped it.
	/// </summary>
	protected void ParseOptionalTrailingToken(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList skipped=WayPointListCache.Get();
		try {
		// The skip copy is taken before ways is changed, so the skipped paths keep their position
		// in front of the optional token.
		skipped.CopyFrom(ways);
		// The skip branch is only marked when 82 follows, matching the Expect(82) its caller makes
		// next.
		if (this.CheckLAToken(skipped, new int[] {82}
		)) {
			this.AddWayNode(skipped,0);
		}
		if (this.CheckLAToken(ways, new int[] {80}
		)) {
			this.AddWayNode(ways,1);
			this.Expect(ways,80);
		}
		// Adding the skipped paths after the consuming branch returns both outcomes in one list.
		ways.AddFrom(skipped);
		} finally {WayPointListCache.Put(skipped);}
	}

	/// <summary>
	/// Same optional-80 scheme as ParseOptionalTrailingToken, with the skip branch checked against
	/// 70, which its caller expects next.
	/// </summary>
	protected void ParseOptionalPrefixedName(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList skipped=WayPointListCache.Get();
		try {
		skipped.CopyFrom(ways);
		if (this.CheckLAToken(skipped, new int[] {70}
		)) {
			this.AddWayNode(skipped,0);
		}
		if (this.CheckLAToken(ways, new int[] {80}
		)) {
			this.AddWayNode(ways,1);
			this.Expect(ways,80);
		}
		ways.AddFrom(skipped);
		} finally {WayPointListCache.Put(skipped);}
	}

	protected void ParseOptionalNotClause2(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList skipped=WayPointListCache.Get();
		try {
		skipped.CopyFrom(ways);
		// Unlike the helpers above, the skip branch is marked without any lookahead test, so
		// skipping stays possible on any input.
		this.AddWayNode(skipped,0);
		if (this.CheckLAToken(ways, new int[] {166}
		)) {
			this.AddWayNode(ways,1);
			this.Expect(ways,166);
			this.ParseWayPointOperand(ways);
		}
		ways.AddFrom(skipped);
		} finally {WayPointListCache.Put(skipped);}
	}

	/// <summary>
	/// Optional 80 again; the skip branch is checked against 30 because ParseComparisonSuffix
	/// expects 30 right after this call.
	/// </summary>
	protected void ParseOptionalKeywordPrefix(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList skipped=WayPointListCache.Get();
		try {
		skipped.CopyFrom(ways);
		if (this.CheckLAToken(skipped, new int[] {30}
		)) {
			this.AddWayNode(skipped,0);
		}
		if (this.CheckLAToken(ways, new int[] {80}
		)) {
			this.AddWayNode(ways,1);
			this.Expect(ways,80);
		}
		ways.AddFrom(skipped);
		} finally {WayPointListCache.Put(skipped);}
	}

	/// <summary>
	/// Optional 80 again; the skip branch is checked against 60, the token its caller expects next.
	/// </summary>
	protected void ParseOptionalKeywordSuffix(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList skipped=WayPointListCache.Get();
		try {
		skipped.CopyFrom(ways);
		if (this.CheckLAToken(skipped, new int[] {60}
		)) {
			this.AddWayNode(skipped,0);
		}
		if (this.CheckLAToken(ways, new int[] {80}
		)) {
			this.AddWayNode(ways,1);
			this.Expect(ways,80);
		}
		ways.AddFrom(skipped);
		} finally {WayPointListCache.Put(skipped);}
	}

	/// <summary>
	/// Maps each comparison token to its own way node: 151 gives 0 and 321 to 328 give 1 to 8, so
	/// 325 is recorded as node 5.
	/// </summary>
	protected void ParseComparisonOperator(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.MoveFrom(ways);
		WayPointList merged=WayPointListCache.Get();
		try {
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {151}
		)) {
			this.AddWayNode(ways,0);
			this.Expect(ways,151);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {321}
		)) {
			this.AddWayNode(ways,1);
			this.Expect(ways,321);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {322}
		)) {
			this.AddWayNode(ways,2);
			this.Expect(ways,322);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {323}
		)) {
			this.AddWayNode(ways,3);
			this.Expect(ways,323);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {324}
		)) {
			this.AddWayNode(ways,4);
			this.Expect(ways,324);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {325}
		)) {
			this.AddWayNode(ways,5);
			this.Expect(ways,325);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {326}
		)) {
			this.AddWayNode(ways,6);
			this.Expect(ways,326);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {327}
		)) {
			this.AddWayNode(ways,7);
			this.Expect(ways,327);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {328}
		)) {
			this.AddWayNode(ways,8);
			this.Expect(ways,328);
			merged.AddFrom(ways);
		}
		ways.MoveFrom(merged);
		} finally {WayPointListCache.Put(merged);}
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Token 23 gives way node 0, 168 gives 1 and 26 gives 2; any other token leaves the result
	/// empty.
	/// </summary>
	protected void ParseJoinKeyword(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.MoveFrom(ways);
		WayPointList merged=WayPointListCache.Get();
		try {
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {23}
		)) {
			this.AddWayNode(ways,0);
			this.Expect(ways,23);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {168}
		)) {
			this.AddWayNode(ways,1);
			this.Expect(ways,168);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {26}
		)) {
			this.AddWayNode(ways,2);
			this.Expect(ways,26);
			merged.AddFrom(ways);
		}
		ways.MoveFrom(merged);
		} finally {WayPointListCache.Put(merged);}
		} finally {WayPointListCache.Put(start);}
	}

	protected void ParseOptionalTerm(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList start=WayPointListCache.Get();
		try {
		start.MoveFrom(ways);
		WayPointList merged=WayPointListCache.Get();
		try {
		ways.CopyFrom(start);
		// Token 132 is in both lookahead sets, so input starting with it is parsed both as a chain
		// and as a column tail.
		if (this.CheckLAToken(ways, new int[] {127,132,101}
		)) {
			this.AddWayNode(ways,0);
			this.ParseWayPointChain(ways);
			merged.AddFrom(ways);
		}
		ways.CopyFrom(start);
		if (this.CheckLAToken(ways, new int[] {200,310,226,11,185,255,140,313,282,318,222,9,300,138,4,290,16,283,188,311,299,261,213,69,309,286,164,202,291,281,225,314,196,158,154,173,320,238,20,224,257,95,293,285,302,307,191,316,117,304,193,248,165,190,256,288,194,150,19,223,312,175,298,306,46,18,301,5,292,7,187,132,82,184,295,264,176,172,201,192,144,92,110,315,181,276,317,274,212,14,319,115,195,305,103,6,17,308,23,189,119,279,211,174,284,287,2,186,218,12,3,217,13,289,15,8,297,10,161,296,215,143,41,198,206,266,303,214,171,294}
		)) {
			this.AddWayNode(ways,1);
			this.ParseColumnTail(ways);
			merged.AddFrom(ways);
		}
		ways.MoveFrom(merged);
		} finally {WayPointListCache.Put(merged);}
		} finally {WayPointListCache.Put(start);}
	}

	/// <summary>
	/// Optional clause tail: the unconditional skip mark keeps the no-tail paths, and the second
	/// branch adds paths that parsed leading terms, an operand and a delimited list.
	/// </summary>
	protected void ParseOptionalClauseTail2(WayPointList ways)
	{
		if (ways.Count==0) {
			return;
		}
		WayPointList skipped=WayPointListCache.Get();
		try {
		skipped.CopyFrom(ways);
		this.AddWayNode(skipped,0);
		if (this.CheckLAToken(ways, new int[] {276,310,226,11,185,255,140,158,282,318,222,9,23,138,4,290,16,188,311,299,261,213,69,309,286,164,202,291,281,225,320,314,196,154,319,172,238,20,257,10,312,289,285,302,14,115,200,117,304,193,248,165,190,316,288,194,150,19,223,224,175,298,301,176,18,307,5,292,295,187,132,82,184,264,95,201,192,144,92,110,46,181,206,7,317,313,212,297,293,256,195,305,103,6,17,308,119,189,283,173,211,174,284,287,2,186,218,12,3,217,13,315,274,15,8,300,161,306,191,296,215,143,41,198,279,266,303,214,171,294}
		)) {
			this.AddWayNode(ways,1);
			this.ParseOptionalLeadingTerms(ways);
			this.ParseWayPointOperand(ways);
			this.ParseDelimitedList(ways);
		}
		// The skipped paths are appended last, so the result always includes the no-tail paths
		// whatever the lookahead was.
		ways.AddFrom(skipped);
		} finally {WayPointListCache.Put(skipped);}
	}
}
}
