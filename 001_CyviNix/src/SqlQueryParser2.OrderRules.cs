/*
 * Parses small keyword choices as alternatives over the parse paths held in a WayPointList. Each
 * method saves the incoming paths in a start list, retries every alternative from that saved copy,
 * tags the alternative's index with AddWayNode and consumes its tokens with Expect. It then
 * collects the passing branches into a merged list that replaces the input. Temporary lists are
 * borrowed from WayPointListCache and returned in finally blocks.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

                internal partial class SqlQueryParser2: BaseParser {
            /// <summary>
            /// Alternatives 0 and 1 match tokens 189 and 227; if neither lookahead check passes,
            /// merged stays empty and so ways ends empty.
            /// </summary>
            protected void ParseSignedPairOptional(WayPointList ways) {
// An empty input means no live paths, so there is nothing to extend and no cache list is taken.
if (ways.Count == 0) {
return;
};
WayPointList start = WayPointListCache.Get();
try {
start.MoveFrom(ways);
WayPointList merged = WayPointListCache.Get();
try {
// Restoring from start before each branch keeps one branch's consumed tokens out of the next.
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 189 })) {
AddWayNode(ways, 0);
Expect(ways, 189);
merged.AddFrom(ways);
};
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 227 })) {
AddWayNode(ways, 1);
Expect(ways, 227);
merged.AddFrom(ways);
};
ways.MoveFrom(merged);
} finally {
// Returned in finally so the pooled list goes back even if Expect throws.
WayPointListCache.Put(merged);
}
} finally {
WayPointListCache.Put(start);
}
}
/// <summary>
/// Here start keeps the incoming paths, tagged 0 without consuming anything when 132 is ahead,
/// while ways itself may take 229 as alternative 1.
/// </summary>
protected void ParsePrefixSuffixOptional(WayPointList ways) {
if (ways.Count == 0) {
return;
};
WayPointList start = WayPointListCache.Get();
try {
start.CopyFrom(ways);
if (CheckLAToken(start, new int[] { 132 })) {
AddWayNode(start, 0);
};
if (CheckLAToken(ways, new int[] { 229 })) {
AddWayNode(ways, 1);
Expect(ways, 229);
};
// Adding start back keeps the paths that skipped 229, which makes the construct optional.
ways.AddFrom(start);
} finally {
WayPointListCache.Put(start);
}
}
/// <summary>
/// Same shape as ParseSignedPairOptional, with tokens 2 and 1 as alternatives 0 and 1.
/// </summary>
protected void ParseAscDescPair(WayPointList ways) {
if (ways.Count == 0) {
return;
};
WayPointList start = WayPointListCache.Get();
try {
start.MoveFrom(ways);
WayPointList merged = WayPointListCache.Get();
try {
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 2 })) {
AddWayNode(ways, 0);
Expect(ways, 2);
merged.AddFrom(ways);
};
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 1 })) {
AddWayNode(ways, 1);
Expect(ways, 1);
merged.AddFrom(ways);
};
ways.MoveFrom(merged);
} finally {
WayPointListCache.Put(merged);
}
} finally {
WayPointListCache.Put(start);
}
}
protected void ParseVersionedBracketed(WayPointList ways) {
if (ways.Count == 0) {
return;
};
WayPointList start = WayPointListCache.Get();
try {
start.MoveFrom(ways);
WayPointList merged = WayPointListCache.Get();
try {
ways.CopyFrom(start);
// Alternative 0 exists only when ServerVersion is 10 or above; below that only alternative 1 can
// survive.
if (ServerVersion >= 10) {
if (CheckLAToken(ways, new int[] { 230 })) {
AddWayNode(ways, 0);
Expect(ways, 230);
// Tokens 132 and 133 enclose the nested ParseAscDescOptions call.
Expect(ways, 132);
ParseAscDescOptions(ways);
Expect(ways, 133);
merged.AddFrom(ways);
};
};
ways.CopyFrom(start);
// Alternative 1 consumes nothing and is added unconditionally, so a path that skips the construct
// always remains.
AddWayNode(ways, 1);
merged.AddFrom(ways);
ways.MoveFrom(merged);
} finally {
WayPointListCache.Put(merged);
}
} finally {
WayPointListCache.Put(start);
}
}
/// <summary>
/// Body matches ParseAscDescPair token for token.
/// </summary>
protected void ParseAscDescOptions(WayPointList ways) {
if (ways.Count == 0) {
return;
};
WayPointList start = WayPointListCache.Get();
try {
start.MoveFrom(ways);
WayPointList merged = WayPointListCache.Get();
try {
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 2 })) {
AddWayNode(ways, 0);
Expect(ways, 2);
merged.AddFrom(ways);
};
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 1 })) {
AddWayNode(ways, 1);
Expect(ways, 1);
merged.AddFrom(ways);
};
ways.MoveFrom(merged);
} finally {
WayPointListCache.Put(merged);
}
} finally {
WayPointListCache.Put(start);
}
}
/// <summary>
/// Tokens 23, 46, 103, 117 and 178 are each tried from the same start and tagged 0 to 4 in that
/// order; every passing branch is merged.
/// </summary>
protected void ParseFiveKeywordAlternatives(WayPointList ways) {
if (ways.Count == 0) {
return;
};
WayPointList start = WayPointListCache.Get();
try {
start.MoveFrom(ways);
WayPointList merged = WayPointListCache.Get();
try {
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 23 })) {
AddWayNode(ways, 0);
Expect(ways, 23);
merged.AddFrom(ways);
};
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 46 })) {
AddWayNode(ways, 1);
Expect(ways, 46);
merged.AddFrom(ways);
};
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 103 })) {
AddWayNode(ways, 2);
Expect(ways, 103);
merged.AddFrom(ways);
};
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 117 })) {
AddWayNode(ways, 3);
Expect(ways, 117);
merged.AddFrom(ways);
};
ways.CopyFrom(start);
if (CheckLAToken(ways, new int[] { 178 })) {
AddWayNode(ways, 4);
Expect(ways, 178);
merged.AddFrom(ways);
};
ways.MoveFrom(merged);
} finally {
WayPointListCache.Put(merged);
}
} finally {
WayPointListCache.Put(start);
}
}
}
