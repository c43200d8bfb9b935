/*
 * Parses parts of a token grammar while following a whole set of parse positions at once: every
 * method receives one WayPointList, advances all of its entries together and leaves the survivors
 * in that same list for the next step. The choice methods try each alternative on a fresh copy of
 * the incoming set, record the branch index with AddWayNode, consume the branch's token, and then
 * return the union of every branch that matched. Scratch lists come from WayPointListCache and go
 * back to it in finally blocks. The remaining methods are fixed sequences of Expect calls and
 * sub-parsers, and their order is the grammar's order.
 */
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CyviNix.SyveVio;

using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{
internal partial class DelegatingQueryParser : BaseParser {
    /// <summary>
    /// Tries all 31 single-token alternatives against the same starting set rather than stopping at
    /// the first match. If more than one branch accepts, each contributes its advanced positions to
    /// the result. The number passed to AddWayNode is the branch's index, from 0 to 30, and not its
    /// token, so inserting a branch in the middle changes the index of every branch after it.
    /// </summary>
    protected void ParseWayPointChoiceA(WayPointList a) {
			// With no live positions there is nothing to advance, so the method skips the pool
			// round trip and leaves a empty.
			if (a.Count == 0) {
				return;
			}
			// Holds the untouched starting positions so that every branch begins from the same
			// state, whatever earlier branches did to a.
			WayPointList wayPointList = WayPointListCache.Get();
			try {
				wayPointList.MoveFrom(a);
				// Collects the advanced positions from the branches that matched; it becomes the
				// method's result.
				WayPointList wayPointList2 = WayPointListCache.Get();
				try {
					// Reloads a from the saved start before the test, because a still holds the
					// previous branch's consumed state; without the reload, branch 1 would run on
					// top of branch 0.
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						131
					})) {
						// Records branch 0 on the positions before Expect consumes token 131, so
						// the node is attached to the state the branch started from.
						AddWayNode(a, 0);
						Expect(a, 131);
						// Added rather than assigned, so the positions from earlier matching
						// branches are kept.
						wayPointList2.AddFrom(a);
					}
					// Every later branch repeats this reload, test, record, consume and collect
					// pattern with its own token and index.
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						238
					})) {
						AddWayNode(a, 1);
						Expect(a, 238);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						239
					})) {
						AddWayNode(a, 2);
						Expect(a, 239);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						240
					})) {
						AddWayNode(a, 3);
						Expect(a, 240);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						71
					})) {
						AddWayNode(a, 4);
						Expect(a, 71);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						241
					})) {
						AddWayNode(a, 5);
						Expect(a, 241);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						242
					})) {
						AddWayNode(a, 6);
						Expect(a, 242);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						243
					})) {
						AddWayNode(a, 7);
						Expect(a, 243);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						244
					})) {
						AddWayNode(a, 8);
						Expect(a, 244);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						245
					})) {
						AddWayNode(a, 9);
						Expect(a, 245);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						246
					})) {
						AddWayNode(a, 10);
						Expect(a, 246);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						247
					})) {
						AddWayNode(a, 11);
						Expect(a, 247);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						248
					})) {
						AddWayNode(a, 12);
						Expect(a, 248);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						249
					})) {
						AddWayNode(a, 13);
						Expect(a, 249);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						250
					})) {
						AddWayNode(a, 14);
						Expect(a, 250);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						251
					})) {
						AddWayNode(a, 15);
						Expect(a, 251);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						149
					})) {
						AddWayNode(a, 16);
						Expect(a, 149);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						252
					})) {
						AddWayNode(a, 17);
						Expect(a, 252);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						253
					})) {
						AddWayNode(a, 18);
						Expect(a, 253);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						254
					})) {
						AddWayNode(a, 19);
						Expect(a, 254);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						255
					})) {
						AddWayNode(a, 20);
						Expect(a, 255);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						160
					})) {
						AddWayNode(a, 21);
						Expect(a, 160);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						256
					})) {
						AddWayNode(a, 22);
						Expect(a, 256);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						257
					})) {
						AddWayNode(a, 23);
						Expect(a, 257);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						47
					})) {
						AddWayNode(a, 24);
						Expect(a, 47);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						258
					})) {
						AddWayNode(a, 25);
						Expect(a, 258);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						48
					})) {
						AddWayNode(a, 26);
						Expect(a, 48);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						259
					})) {
						AddWayNode(a, 27);
						Expect(a, 259);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						112
					})) {
						AddWayNode(a, 28);
						Expect(a, 112);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						34
					})) {
						AddWayNode(a, 29);
						Expect(a, 34);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						211
					})) {
						AddWayNode(a, 30);
						Expect(a, 211);
						wayPointList2.AddFrom(a);
					}
					// Hands the union of matching branches back through a. When no branch's token
					// matched, the accumulator is empty and every parse position ends here.
					a.MoveFrom(wayPointList2);
				} finally {
					// Both scratch lists return to the pool even when Expect or AddWayNode throws;
					// the inner one is released first because it was taken last.
					WayPointListCache.Put(wayPointList2);
				}
			} finally {
				WayPointListCache.Put(wayPointList);
			}
		}
    /// <summary>
    /// Uses the same all-branches scheme as ParseWayPointChoiceA over 16 alternatives, with indices
    /// 0 to 15. Token 199 appears here as branch 13, token 201 as branch 14 and token 202 as branch
    /// 15; ParseWayPointString, ParseWayPointLimit and ParseWayPointTag also expect these same
    /// tokens after 194.
    /// </summary>
    protected void ParseWayPointChoiceB(WayPointList a) {
			if (a.Count == 0) {
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try {
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try {
					// The reload before each test is needed for the same reason as in
					// ParseWayPointChoiceA: each branch must start from the saved positions.
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						260
					})) {
						AddWayNode(a, 0);
						Expect(a, 260);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						261
					})) {
						AddWayNode(a, 1);
						Expect(a, 261);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						262
					})) {
						AddWayNode(a, 2);
						Expect(a, 262);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						263
					})) {
						AddWayNode(a, 3);
						Expect(a, 263);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						264
					})) {
						AddWayNode(a, 4);
						Expect(a, 264);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						161
					})) {
						AddWayNode(a, 5);
						Expect(a, 161);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						72
					})) {
						AddWayNode(a, 6);
						Expect(a, 72);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						225
					})) {
						AddWayNode(a, 7);
						Expect(a, 225);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						226
					})) {
						AddWayNode(a, 8);
						Expect(a, 226);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						227
					})) {
						AddWayNode(a, 9);
						Expect(a, 227);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						196
					})) {
						AddWayNode(a, 10);
						Expect(a, 196);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						195
					})) {
						AddWayNode(a, 11);
						Expect(a, 195);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						197
					})) {
						AddWayNode(a, 12);
						Expect(a, 197);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						199
					})) {
						AddWayNode(a, 13);
						Expect(a, 199);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						201
					})) {
						AddWayNode(a, 14);
						Expect(a, 201);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						202
					})) {
						AddWayNode(a, 15);
						Expect(a, 202);
						wayPointList2.AddFrom(a);
					}
					// When none of the 16 tokens matched, a comes back empty and the caller
					// continues with no live positions.
					a.MoveFrom(wayPointList2);
				} finally {
					WayPointListCache.Put(wayPointList2);
				}
			} finally {
				WayPointListCache.Put(wayPointList);
			}
		}
    /// <summary>
    /// An optional construct. The positions that skip it are kept in a separate copy, and the
    /// positions that enter it are parsed in a, so both outcomes reach the caller.
    /// </summary>
    protected void ParseOptionalWayPointTail(WayPointList a) {
			// An empty set has nothing to skip or enter, so the method leaves at once.
			if (a.Count == 0) {
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try {
				// Copied, not moved, so a keeps its positions for the entering path below.
				wayPointList.CopyFrom(a);
				// The skipping path is marked with node 0 only when token 6 is the lookahead;
				// otherwise the copy is still merged back below, but without that node.
				if (CheckLAToken(wayPointList, new int[]
				{
					6
				})) {
					AddWayNode(wayPointList, 0);
				}
				// Either 188 or 189 starts the construct; ParseWayPointChoiceC then decides which
				// of the two is consumed.
				if (CheckLAToken(a, new int[]
				{
					188,
					189
				})) {
					// Node 1 marks the entering path before the choice consumes its token.
					AddWayNode(a, 1);
					this.ParseWayPointChoiceC(a);
				}
				// Merges the skipping positions into a, so the result holds positions that read
				// the construct and positions that did not.
				a.AddFrom(wayPointList);
			} finally {
				// The copy goes back to the pool on both normal and exceptional exits.
				WayPointListCache.Put(wayPointList);
			}
		}
    /// <summary>
    /// A two-branch version of the same choice pattern: index 0 consumes 188 and index 1 consumes
    /// 189. It is only reached from ParseOptionalWayPointTail after a lookahead on the same two
    /// tokens.
    /// </summary>
    protected void ParseWayPointChoiceC(WayPointList a) {
			if (a.Count == 0) {
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try {
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try {
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						188
					})) {
						AddWayNode(a, 0);
						Expect(a, 188);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, new int[]
					{
						189
					})) {
						AddWayNode(a, 1);
						Expect(a, 189);
						wayPointList2.AddFrom(a);
					}
					// If both branches somehow match, the result contains the positions from both.
					a.MoveFrom(wayPointList2);
				} finally {
					WayPointListCache.Put(wayPointList2);
				}
			} finally {
				WayPointListCache.Put(wayPointList);
			}
		}
    /// <summary>
    /// Only forwards to ParseWayPointPrimary, with the same list.
    /// </summary>
    public void ParseWayPointExpression(WayPointList a) {
			this.ParseWayPointPrimary(a);
		}
    /// <summary>
    /// Seven stages run in a fixed order, and each one works only on the positions left by the
    /// stage before it. Reordering them changes which token sequences are accepted.
    /// </summary>
    public void ParseWayPointPrimary(WayPointList a) {
			this.ParsePrimaryPrefix(a);
			this.ParsePrimaryQualifierPart(a);
			this.ParseWayPointTerm(a);
			this.ParsePrimaryBody(a);
			this.ParsePrimaryArguments(a);
			this.ParsePrimarySuffix(a);
			this.ParsePrimaryTail(a);
		}
    /// <summary>
    /// The positions must first consume token 174. ParseWayPointSuffix then reads a name, options,
    /// token 22 and a list wrapped in 178 and 179.
    /// </summary>
    public void ParseWayPointKeyword(WayPointList a) {
			this.Expect(a, 174);
			this.ParseWayPointSuffix(a);
			this.ParseKeywordTail(a);
		}
    public void ParseWayPointTerm(WayPointList a) {
			this.ParseWayPointStart(a);
			this.ParseTermTail(a);
		}
    /// <summary>
    /// Two fixed tokens, 124 and then 180, lead into the modifier and its tail.
    /// </summary>
    public void ParseWayPointGroup(WayPointList a) {
			this.Expect(a, 124);
			this.Expect(a, 180);
			this.ParseWayPointModifier(a);
			this.ParseGroupTail(a);
		}
    /// <summary>
    /// ParseWayPointPair98 and ParseWayPointPair118 differ only in their first token; both end by
    /// consuming token 2.
    /// </summary>
    public void ParseWayPointPair98(WayPointList a) {
			this.Expect(a, 98);
			this.Expect(a, 2);
		}
    public void ParseWayPointPair118(WayPointList a) {
			this.Expect(a, 118);
			this.Expect(a, 2);
		}
    /// <summary>
    /// The inner list goes between 178 and 179. ParseWayPointBody uses the same wrapping.
    /// </summary>
    public void ParseWayPointSuffix(WayPointList a) {
			this.ParseWayPointName(a);
			this.ParseSuffixOptions(a);
			this.Expect(a, 22);
			this.Expect(a, 178);
			this.ParseWayPointList(a);
			this.Expect(a, 179);
		}
    public void ParseWayPointOperand(WayPointList a) {
			this.ParseWayPointHead(a);
			this.ParseOperandTail(a);
		}
    public void ParseWayPointHead(WayPointList a) {
			this.ParseHeadItem(a);
		}
    public void ParseWayPointName(WayPointList a) {
			this.ParseNameParts(a);
		}

    /// <summary>
    /// Reads a first term and then ParseListTail; ParseWayPointSuffix and ParseWayPointBody reach
    /// this between their 178 and 179 tokens.
    /// </summary>
    public void ParseWayPointList(WayPointList a) {
			this.ParseWayPointTerm(a);
			this.ParseListTail(a);
		}
    /// <summary>
    /// Starts from a value, then reads its body and tail in that order.
    /// </summary>
    public void ParseWayPointModifier(WayPointList a) {
			this.ParseWayPointValue(a);
			this.ParseModifierBody(a);
			this.ParseModifierTail(a);
		}
    /// <summary>
    /// ParseWayPointValue is the shared entry used by modifier, qualifier, slot, call, set, flag
    /// and clause parsing; it goes through Extent, Segment and Part.
    /// </summary>
    public void ParseWayPointValue(WayPointList a) {
			this.ParseWayPointExtent(a);
		}
    public void ParseWayPointStart(WayPointList a) {
			this.ParseStartItem(a);
		}
    /// <summary>
    /// Five stages in sequence, starting with the label that must open on token 143.
    /// </summary>
    public void ParseWayPointBlock(WayPointList a) {
			this.ParseWayPointLabel(a);
			this.ParseBlockLead(a);
			this.ParseBlockBody(a);
			this.ParseBlockItems(a);
			this.ParseBlockTail(a);
		}
    public void ParseWayPointLabel(WayPointList a) {
			this.Expect(a, 143);
			this.ParseLabelBody(a);
			this.ParseWayPointTarget(a);
		}
    public void ParseWayPointOption(WayPointList a) {
			this.Expect(a, 78);
			this.ParseOptionValue(a);
		}
    public void ParseWayPointUnit(WayPointList a) {
			this.ParseWayPointRef(a);
			this.ParseUnitTail(a);
		}
    /// <summary>
    /// Has the same 83, 180 lead-in shape as ParseWayPointGroup with token 83 first, but it
    /// continues with a value instead of a modifier.
    /// </summary>
    public void ParseWayPointQualifier(WayPointList a) {
			this.Expect(a, 83);
			this.Expect(a, 180);
			this.ParseWayPointValue(a);
			this.ParseQualifierTail(a);
		}
    public void ParseWayPointTarget(WayPointList a) {
			this.ParseTargetItem(a);
		}
    public void ParseWayPointFilter(WayPointList a) {
			this.ParseSourceItem(a);
		}
    public void ParseWayPointSource(WayPointList a) {
			this.ParseJoinedItem(a);
			this.ParseWayPointName(a);
		}
    public void ParseWayPointSpec(WayPointList a) {
			this.ParseWayPointKind(a);
			this.ParseRepeatedNameParts(a);
		}
    public void ParseWayPointKind(WayPointList a) {
			this.ParseParenthesizedGroup(a);
		}
    public void ParseWayPointBound(WayPointList a) {
			this.ParseAlternativeOperand(a);
		}
    public void ParseWayPointRange(WayPointList a) {
			this.ParseOptionalKeyword(a);
			this.ParseWayPointName(a);
		}
    public void ParseWayPointCount(WayPointList a) {
			this.ParseValueExpression(a);
		}
    public void ParseWayPointTerminator(WayPointList a) {
			this.Expect(a, 6);
		}
    public void ParseWayPointSlot(WayPointList a) {
			this.ParseWayPointValue(a);
			this.ParseCommaSeparatedValues(a);
		}
    public void ParseWayPointRef(WayPointList a) {
			this.ParseWayPointRefName(a);
			this.ParseRepeatedClauseItems(a);
		}
    public void ParseWayPointRefName(WayPointList a) {
			this.ParseUnaryOrPredicate(a);
		}
    public void ParseWayPointIdent(WayPointList a) {
			this.ParseBooleanFactor(a);
		}
    public void ParseWayPointAlias(WayPointList a) {
			this.ParseComparisonOperatorSymbol(a);
		}
    /// <summary>
    /// The quantifier keyword comes first, and then a 178–179 wrapped list parsed by
    /// ParseWayPointList.
    /// </summary>
    public void ParseWayPointBody(WayPointList a) {
			this.ParseQuantifierKeyword(a);
			this.Expect(a, 178);
			this.ParseWayPointList(a);
			this.Expect(a, 179);
		}
    /// <summary>
    /// Reads two wrapped pairs, 178 value 11 value 179, joined by token 129. The four value reads
    /// all use ParseWayPointValue.
    /// </summary>
    public void ParseWayPointCall(WayPointList a) {
			this.Expect(a, 178);
			this.ParseWayPointValue(a);
			this.Expect(a, 11);
			this.ParseWayPointValue(a);
			this.Expect(a, 179);
			this.Expect(a, 129);
			this.Expect(a, 178);
			this.ParseWayPointValue(a);
			this.Expect(a, 11);
			this.ParseWayPointValue(a);
			this.Expect(a, 179);
		}
    /// <summary>
    /// ParseWayPointExtent calls ParseWayPointSegment and then the additive parser; Segment calls
    /// Part and then the multiplicative parser; Part calls the concatenation parser. The
    /// concatenation parser therefore runs first, on the innermost level.
    /// </summary>
    public void ParseWayPointExtent(WayPointList a) {
			this.ParseWayPointSegment(a);
			this.ParseAdditiveExpression(a);
		}
    public void ParseWayPointSegment(WayPointList a) {
			this.ParseWayPointPart(a);
			this.ParseMultiplicativeExpression(a);
		}
    public void ParseWayPointPart(WayPointList a) {
			this.ParseConcatenationExpression(a);
		}
    public void ParseWayPointMark(WayPointList a) {
			this.ParsePrimaryExpression(a);
		}
    public void ParseWayPointEnd(WayPointList a) {
			this.ParseEndItem(a);
		}
    public void ParseWayPointRest(WayPointList a) {
			this.ParseRestLead(a);
			this.ParseWayPointName(a);
		}
    /// <summary>
    /// The group items are read between 178 and 179, after the lead.
    /// </summary>
    public void ParseWayPointGroupEnd(WayPointList a) {
			this.ParseGroupEndLead(a);
			this.Expect(a, 178);
			this.ParseGroupEndItems(a);
			this.Expect(a, 179);
		}
    /// <summary>
    /// Starts on token 28 and must end on token 63, with the items and the tail read in between.
    /// </summary>
    public void ParseWayPointOrder(WayPointList a) {
			this.Expect(a, 28);
			this.ParseOrderItems(a);
			this.ParseOrderTail(a);
			this.Expect(a, 63);
		}
    /// <summary>
    /// Inside 178 and 179 it reads a value, token 22 and then an emitted item.
    /// </summary>
    public void ParseWayPointSet(WayPointList a) {
			this.Expect(a, 29);
			this.Expect(a, 178);
			this.ParseWayPointValue(a);
			this.Expect(a, 22);
			this.ParseWayPointEmit(a);
			this.Expect(a, 179);
		}
    /// <summary>
    /// Forwards to ParseWayPointClause, which needs token 71 first. Token 71 is also branch 4 of
    /// ParseWayPointChoiceA.
    /// </summary>
    public void ParseWayPointMode(WayPointList a) {
			this.ParseWayPointClause(a);
		}
    /// <summary>
    /// Opens on token 149, which is also branch 16 of ParseWayPointChoiceA. Inside 178 and 179 it
    /// reads a value, token 78, a second value and a tail.
    /// </summary>
    public void ParseWayPointFlag(WayPointList a) {
			this.Expect(a, 149);
			this.Expect(a, 178);
			this.ParseWayPointValue(a);
			this.Expect(a, 78);
			this.ParseWayPointValue(a);
			this.ParseFlagTail(a);
			this.Expect(a, 179);
		}
    /// <summary>
    /// ParseWayPointNumber, ParseWayPointString, ParseWayPointLimit and ParseWayPointTag all open
    /// on token 194 and close on token 198. Number and String also read token 6 just before the
    /// close.
    /// </summary>
    public void ParseWayPointNumber(WayPointList a) {
			this.Expect(a, 194);
			this.ParseNumberItem(a);
			this.Expect(a, 6);
			this.Expect(a, 198);
		}
    /// <summary>
    /// Unlike ParseWayPointNumber, the middle part here is a fixed token, 199, and not a sub-parse.
    /// </summary>
    public void ParseWayPointString(WayPointList a) {
			this.Expect(a, 194);
			this.Expect(a, 199);
			this.Expect(a, 6);
			this.Expect(a, 198);
		}
    /// <summary>
    /// The lead part comes before token 201 and the tail part after it.
    /// </summary>
    public void ParseWayPointLimit(WayPointList a) {
			this.Expect(a, 194);
			this.ParseLimitLead(a);
			this.Expect(a, 201);
			this.ParseLimitTail(a);
			this.Expect(a, 198);
		}
    /// <summary>
    /// Token 202 is followed by the full wrapped group that ParseWayPointGroupEnd reads.
    /// </summary>
    public void ParseWayPointTag(WayPointList a) {
			this.Expect(a, 194);
			this.Expect(a, 202);
			this.ParseWayPointGroupEnd(a);
			this.Expect(a, 198);
		}
    /// <summary>
    /// Reads a condition and a value separated by token 78, all within 178 and 179.
    /// </summary>
    public void ParseWayPointClause(WayPointList a) {
			this.Expect(a, 71);
			this.Expect(a, 178);
			this.ParseWayPointCondition(a);
			this.Expect(a, 78);
			this.ParseWayPointValue(a);
			this.Expect(a, 179);
		}
    public void ParseWayPointCondition(WayPointList a) {
			this.ParseConditionItem(a);
		}
    public void ParseWayPointTest(WayPointList a) {
			this.ParseTestItem(a);
		}
    public void ParseWayPointCompare(WayPointList a) {
			this.ParseCompareItem(a);
		}
    public void ParseWayPointMatch(WayPointList a) {
			this.ParseMatchItem(a);
		}
    /// <summary>
    /// ParseWayPointCast and ParseWayPointReturn both forward to ParseWayPointAccess, so they
    /// accept the same input.
    /// </summary>
    public void ParseWayPointCast(WayPointList a) {
			this.ParseWayPointAccess(a);
		}
    public void ParseWayPointAccess(WayPointList a) {
			this.ParseAccessLead(a);
			this.ParseWayPointName(a);
		}
    public void ParseWayPointEmit(WayPointList a) {
			this.ParseEmitItem(a);
		}
    public void ParseWayPointInsert(WayPointList a) {
			this.ParseInsertItem(a);
		}
    /// <summary>
    /// Token 234 must come first, and then the join target.
    /// </summary>
    public void ParseWayPointJoin(WayPointList a) {
			this.Expect(a, 234);
			this.ParseJoinTarget(a);
		}
    /// <summary>
    /// The output items sit inside 178 and 179, and the tail is read after the closing token.
    /// </summary>
    public void ParseWayPointOutput(WayPointList a) {
			this.Expect(a, 235);
			this.Expect(a, 178);
			this.ParseOutputItems(a);
			this.Expect(a, 179);
			this.ParseOutputTail(a);
		}
    public void ParseWayPointTransform(WayPointList a) {
			this.ParseTransformItem(a);
		}
    public void ParseWayPointReturn(WayPointList a) {
			this.ParseWayPointAccess(a);
		}
    /// <summary>
    /// Token 35 is consumed before the same access parse that ParseWayPointReturn uses.
    /// </summary>
    public void ParseWayPointDot(WayPointList a) {
			this.Expect(a, 35);
			this.ParseWayPointAccess(a);
		}
    public void ParseWayPointPipe(WayPointList a) {
			this.ParsePipeItem(a);
		}
    public void ParseWayPointGather(WayPointList a) {
			this.ParseGatherItem(a);
		}
    public void ParseWayPointSort(WayPointList a) {
			this.ParseSortItem(a);
		}
    /// <summary>
    /// Accepts exactly one token, 230, and no more.
    /// </summary>
    public void ParseWayPointWhere(WayPointList a) {
			this.Expect(a, 230);
		}
    public void ParseWayPointSelect(WayPointList a) {
			this.ParseSelectItem(a);
		}
    /// <summary>
    /// Token 93 comes first, and then ParseWayPointFinal.
    /// </summary>
    public void ParseWayPointLookup(WayPointList a) {
			this.Expect(a, 93);
			this.ParseWayPointFinal(a);
		}
    /// <summary>
    /// ParseWayPointFetch and ParseWayPointUpdate both start with token 2. Update then reads a body
    /// and a tail where Fetch reads only a tail.
    /// </summary>
    public void ParseWayPointFetch(WayPointList a) {
			this.Expect(a, 2);
			this.ParseFetchTail(a);
		}
    public void ParseWayPointStore(WayPointList a) {
			this.ParseStoreItem(a);
		}
    public void ParseWayPointUpdate(WayPointList a) {
			this.Expect(a, 2);
			this.ParseUpdateBody(a);
			this.ParseUpdateTail(a);
		}
    public void ParseWayPointRemove(WayPointList a) {
			this.ParseRemoveItem(a);
		}
    public void ParseWayPointAppend(WayPointList a) {
			this.ParseAppendItem(a);
		}
    public void ParseWayPointPrepend(WayPointList a) {
			this.ParsePrependItem(a);
		}
    public void ParseWayPointMerge(WayPointList a) {
			this.ParseMergeItem(a);
		}
    public void ParseWayPointSplit(WayPointList a) {
			this.ParseSplitItem(a);
		}
    public void ParseWayPointReplace(WayPointList a) {
			this.ParseReplaceItem(a);
		}
    /// <summary>
    /// Forwards to ParseFinalItem; ParseWayPointLookup reaches this after its token 93.
    /// </summary>
    public void ParseWayPointFinal(WayPointList a) {
			this.ParseFinalItem(a);
		}
}
}
