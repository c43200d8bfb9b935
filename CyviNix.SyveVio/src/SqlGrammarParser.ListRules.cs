/*
 * Parsing rules for list, optional and alternative constructs of an SQL grammar. Each rule runs
 * over a WayPointList that holds every parse path still alive, not a single position. Each rule
 * returns at once on an empty list, borrows scratch lists from WayPointListCache and gives them
 * back in finally blocks, and leaves in ways the paths that survive it. Optional rules keep a copy
 * of the input as the skip path and merge it back after trying the element. Repetition rules loop,
 * folding each longer match into the saved set, and choice rules run every alternative from the
 * same start and pool the survivors. AddWayNode records on the paths the number of the branch
 * taken.
 */
using static CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlGrammarParser: BaseParser
{
/// <summary>
/// Passes the scanner and SQL context straight to BaseParser; the rules below read tokens only
/// through its helpers, such as CheckLAToken and Expect.
/// </summary>
public SqlGrammarParser(BaseScanner scanner,BaseSQLContext context): base(scanner,context){}
/// <summary>
/// Repeats token 21 zero or more times. The untouched input is kept in saved as the zero-repetition
/// result, and each pass that consumes another 21 adds its paths to saved, so every repetition
/// count stays available.
/// </summary>
protected void ParseCommaList(WayPointList ways)
{
// With no live paths there is nothing to parse, so the rule returns before borrowing from the
// cache; every rule here starts this way.
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
// The skip path gets branch mark 0 only when the next token is 35 or 31; otherwise saved is kept
// without a mark.
if( CheckLAToken(saved,new int[]{35,31}) )
AddWayNode(saved,0);
// The loop runs until no path remains in ways, so it stops only once the check, Expect and inner
// rules have dropped every path that cannot take one more element.
do
{
if( CheckLAToken(ways,new int[]{21}) )
{
AddWayNode(ways,1);
Expect(ways,21);
// ListAddWithWayNode folds the paths that matched one more element into saved with mark 0, so
// after the loop saved holds the results for every number of repetitions.
ListAddWithWayNode(saved,ways,0);
}
} while( ways.Count != 0 );
// MoveFrom hands saved's paths back through the caller's list; saved itself still goes back to the
// cache in finally.
ways.MoveFrom(saved);
}
finally
{
// Putting the list back in finally keeps the pool balanced even when Expect or an inner rule
// throws.
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Optional element: saved, marked 0, is the path that skips it, while paths whose next token is 22
/// are marked 1 and go through ParseParenthesizedList3.
/// </summary>
protected void ParseAliasedItem(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{22}) )
{
AddWayNode(ways,1);
ParseParenthesizedList3(ways);
}
// AddFrom joins the skip paths to whatever survived the optional branch instead of replacing them,
// so both readings continue to the caller.
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Same loop as ParseCommaList, except that the skip path is always marked 0.
/// </summary>
protected void ParseItemList(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
do
{
if( CheckLAToken(ways,new int[]{21}) )
{
AddWayNode(ways,1);
Expect(ways,21);
ListAddWithWayNode(saved,ways,0);
}
} while( ways.Count != 0 );
ways.MoveFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Each round needs one of 27, 28 or 29, then an operator, an optional modifier and a base node.
/// For "a 27 b 28 c" this yields results after zero, one and two rounds.
/// </summary>
protected void ParseComparisonTail(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
do
{
if( CheckLAToken(ways,new int[]{27,28,29}) )
{
AddWayNode(ways,1);
ParseComparisonOperator(ways);
ParseOptionalModifier(ways);
ParseBaseNode(ways);
ListAddWithWayNode(saved,ways,0);
}
} while( ways.Count != 0 );
ways.MoveFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Choice among three single-token operators. Each alternative restarts from a fresh copy of start,
/// so a failed check or Expect in one branch cannot spoil the next.
/// </summary>
protected void ParseComparisonOperator(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList start=WayPointListCache.Get();
try
{
// MoveFrom empties ways into start, leaving ways free to be refilled for each alternative.
start.MoveFrom(ways);
WayPointList results=WayPointListCache.Get();
try
{
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{27}) )
{
AddWayNode(ways,0);
Expect(ways,27);
// AddFrom collects this branch's survivors; results becomes the rule's output only at the end.
results.AddFrom(ways);
}
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{28}) )
{
AddWayNode(ways,1);
Expect(ways,28);
results.AddFrom(ways);
}
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{29}) )
{
AddWayNode(ways,2);
Expect(ways,29);
results.AddFrom(ways);
}
// Only paths added to results leave the rule, so branches whose check fails contribute nothing.
ways.MoveFrom(results);
}
finally
{
WayPointListCache.Put(results);
}
}
finally
{
WayPointListCache.Put(start);
}
}
/// <summary>
/// Optional token 30. As in ParseCommaList, the skip path is marked 0 only when the next token is
/// 35 or 31.
/// </summary>
protected void ParseOptionalModifier(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
if( CheckLAToken(saved,new int[]{35,31}) )
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{30}) )
{
AddWayNode(ways,1);
Expect(ways,30);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Loop in which each round is token 24 followed by ParseCommaSeparatedNodes.
/// </summary>
protected void ParseDelimitedTermList(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
do
{
if( CheckLAToken(ways,new int[]{24}) )
{
AddWayNode(ways,1);
Expect(ways,24);
ParseCommaSeparatedNodes(ways);
ListAddWithWayNode(saved,ways,0);
}
} while( ways.Count != 0 );
ways.MoveFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Same body as ParseAliasedItem: an optional ParseParenthesizedList3 entered on token 22.
/// </summary>
protected void ParseOptionalAliasSuffix(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{22}) )
{
AddWayNode(ways,1);
ParseParenthesizedList3(ways);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// The optional part starts on 25 or 26, and ParseLogicalOperator then decides which of the two it
/// is.
/// </summary>
protected void ParseLogicalOperatorTail(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{25,26}) )
{
AddWayNode(ways,1);
ParseLogicalOperator(ways);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Two-way choice between 25 (branch 0) and 26 (branch 1), built like ParseComparisonOperator.
/// </summary>
protected void ParseLogicalOperator(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList start=WayPointListCache.Get();
try
{
start.MoveFrom(ways);
WayPointList results=WayPointListCache.Get();
try
{
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{25}) )
{
AddWayNode(ways,0);
Expect(ways,25);
results.AddFrom(ways);
}
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{26}) )
{
AddWayNode(ways,1);
Expect(ways,26);
results.AddFrom(ways);
}
ways.MoveFrom(results);
}
finally
{
WayPointListCache.Put(results);
}
}
finally
{
WayPointListCache.Put(start);
}
}
/// <summary>
/// Branch 0 starts on 35 and parses a qualified node. Branch 1 needs 31, then a ParseWayPointTerm,
/// then 32, so the closing token must follow the inner term.
/// </summary>
protected void ParseUnaryOrParenthesized(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList start=WayPointListCache.Get();
try
{
start.MoveFrom(ways);
WayPointList results=WayPointListCache.Get();
try
{
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{35}) )
{
AddWayNode(ways,0);
ParseQualifiedNode(ways);
results.AddFrom(ways);
}
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{31}) )
{
AddWayNode(ways,1);
Expect(ways,31);
ParseWayPointTerm(ways);
Expect(ways,32);
results.AddFrom(ways);
}
ways.MoveFrom(results);
}
finally
{
WayPointListCache.Put(results);
}
}
finally
{
WayPointListCache.Put(start);
}
}
/// <summary>
/// Optional star node entered on token 42; the skip path is always kept, marked 0.
/// </summary>
protected void ParseOptionalPredicate(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{42}) )
{
AddWayNode(ways,1);
ParseStarNode(ways);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Optional clause: token 33 followed by an aliased node.
/// </summary>
protected void ParseOptionalKeywordClause(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{33}) )
{
AddWayNode(ways,1);
Expect(ways,33);
ParseAliasedNode(ways);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Optional bracketed node entered when the next token is 37.
/// </summary>
protected void ParseOptionalTrailingClause(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{37}) )
{
AddWayNode(ways,1);
ParseBracketedNode(ways);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Optional clause: token 34 followed by an aliased node, the same shape as
/// ParseOptionalKeywordClause.
/// </summary>
protected void ParseOptionalJoinClause(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{34}) )
{
AddWayNode(ways,1);
Expect(ways,34);
ParseAliasedNode(ways);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Three alternatives. Branch 0 consumes nothing and has no lookahead check, so every input path
/// survives with mark 0 alongside any that take 30 or 36.
/// </summary>
protected void ParseSuffixOptions(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList start=WayPointListCache.Get();
try
{
start.MoveFrom(ways);
WayPointList results=WayPointListCache.Get();
try
{
ways.CopyFrom(start);
AddWayNode(ways,0);
results.AddFrom(ways);
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{30}) )
{
AddWayNode(ways,1);
Expect(ways,30);
results.AddFrom(ways);
}
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{36}) )
{
AddWayNode(ways,2);
Expect(ways,36);
results.AddFrom(ways);
}
ways.MoveFrom(results);
}
finally
{
WayPointListCache.Put(results);
}
}
finally
{
WayPointListCache.Put(start);
}
}
/// <summary>
/// The long token set is the lookahead that allows the optional condition; for any other next
/// token, only the skip path can carry a result.
/// </summary>
protected void ParseOptionalOperand(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{111,121,123,114,122,102,65,13,131,112,126,68,46,47,12,67,115,100,124,61,135,113,98,11,101,129,103,63,62,117,5,125,134,118,119,95,99,133,108,14,91,31,106,96,90,137,97,88,104,132,120,110,4,109,127,128,116,130,94,15,105,92,93,107,136,89}) )
{
AddWayNode(ways,1);
ParseWhereCondition(ways);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Loop in which each round is token 43 followed by a table reference.
/// </summary>
protected void ParseCommaSeparatedTerms(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
do
{
if( CheckLAToken(ways,new int[]{43}) )
{
AddWayNode(ways,1);
Expect(ways,43);
ParseTableReference(ways);
ListAddWithWayNode(saved,ways,0);
}
} while( ways.Count != 0 );
ways.MoveFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Loop in which each round is token 24 followed by a node name.
/// </summary>
protected void ParseOrderedTermList(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
do
{
if( CheckLAToken(ways,new int[]{24}) )
{
AddWayNode(ways,1);
Expect(ways,24);
ParseNodeName(ways);
ListAddWithWayNode(saved,ways,0);
}
} while( ways.Count != 0 );
ways.MoveFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Branch 0, the empty select list, is offered only when AllowEmptySelectList is set. Otherwise a
/// list must start with a token from the set and is one item followed by ParseSelectItemList.
/// </summary>
protected void ParseSelectList(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList start=WayPointListCache.Get();
try
{
start.MoveFrom(ways);
WayPointList results=WayPointListCache.Get();
try
{
ways.CopyFrom(start);
if( AllowEmptySelectList )
{
AddWayNode(ways,0);
results.AddFrom(ways);
}
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{111,121,129,123,140,114,49,122,102,65,59,13,131,112,126,68,46,141,47,86,12,67,38,115,9,100,124,61,135,6,113,11,139,101,108,138,103,63,62,117,5,8,125,134,118,119,95,99,133,2,54,14,91,31,106,96,94,90,137,97,88,69,60,104,132,120,7,110,4,109,127,128,116,130,98,55,15,105,92,93,10,107,136,3,89}) )
{
AddWayNode(ways,1);
ParseSelectListItem(ways);
// ParseSelectItemList then adds zero or more items, each preceded by 24, so both "item" and "item
// 24 item" yield paths.
ParseSelectItemList(ways);
results.AddFrom(ways);
}
ways.MoveFrom(results);
}
finally
{
WayPointListCache.Put(results);
}
}
finally
{
WayPointListCache.Put(start);
}
}
protected void ParseSelectItemList(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
do
{
if( CheckLAToken(ways,new int[]{24}) )
{
AddWayNode(ways,1);
Expect(ways,24);
ParseSelectListItem(ways);
ListAddWithWayNode(saved,ways,0);
}
} while( ways.Count != 0 );
ways.MoveFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Four alternatives with overlapping lookahead sets. A path may satisfy several, and results then
/// carries each reading on to the later rules.
/// </summary>
protected void ParseComparisonExpression(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList start=WayPointListCache.Get();
try
{
start.MoveFrom(ways);
WayPointList results=WayPointListCache.Get();
try
{
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{38}) )
{
AddWayNode(ways,0);
Expect(ways,38);
results.AddFrom(ways);
}
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{111,121,123,114,122,102,65,13,131,112,126,68,46,47,12,67,115,100,124,61,135,113,11,101,129,103,63,62,117,5,125,134,118,119,95,99,133,108,14,91,106,96,94,90,137,97,88,104,132,120,7,110,4,109,127,128,116,130,98,15,105,92,93,107,136,89}) )
{
AddWayNode(ways,1);
// Branch 1 is an item followed by 39 and a node name; branch 2 is a join item closed by 40.
ParseFromItem(ways);
Expect(ways,39);
ParseNodeName(ways);
results.AddFrom(ways);
}
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{111,121,123,114,122,102,65,13,131,112,126,68,46,47,12,67,115,100,124,61,135,113,11,101,129,103,63,62,117,5,125,134,118,119,95,99,133,108,14,91,106,96,94,90,137,97,88,104,132,120,110,4,109,127,128,116,130,98,15,105,92,93,107,136,89}) )
{
AddWayNode(ways,2);
ParseJoinItem(ways);
Expect(ways,40);
results.AddFrom(ways);
}
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{111,121,123,140,126,49,122,98,65,59,13,131,112,97,68,46,110,141,47,86,12,3,120,115,100,124,61,135,6,113,11,139,101,129,103,63,62,117,5,8,125,134,118,119,95,99,133,108,2,54,14,91,31,106,96,90,114,137,9,88,69,60,104,132,109,7,136,138,4,127,128,116,130,94,55,15,105,92,93,10,107,102,67,89}) )
{
AddWayNode(ways,3);
ParseNodeName(ways);
ParseOptionalOperatorTail(ways);
results.AddFrom(ways);
}
ways.MoveFrom(results);
}
finally
{
WayPointListCache.Put(results);
}
}
finally
{
WayPointListCache.Put(start);
}
}
/// <summary>
/// The lookahead includes 41, the token ParseOptionalNullOrder can take first, so the tail is
/// entered either on 41 or on a token from the shared set.
/// </summary>
protected void ParseOptionalOperatorTail(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{111,121,123,114,122,102,65,13,131,112,126,68,46,47,12,67,115,100,124,61,135,113,11,101,129,103,63,62,117,5,125,134,118,119,95,99,133,108,14,91,106,96,94,90,137,97,88,41,104,132,120,7,110,4,109,127,128,116,130,98,15,105,92,93,107,136,89}) )
{
AddWayNode(ways,1);
ParseOptionalNullOrder(ways);
ParseFromItem(ways);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Optional token 41. The skip path is marked 0 only if the next token lies in the large set.
/// </summary>
protected void ParseOptionalNullOrder(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
if( CheckLAToken(saved,new int[]{111,121,123,114,122,102,65,13,131,112,126,68,46,47,12,67,115,100,124,61,135,113,11,101,129,103,63,62,117,5,125,134,118,119,95,99,133,108,14,91,106,96,94,90,137,97,88,104,132,120,7,110,4,109,127,128,116,130,98,15,105,92,93,107,136,89}) )
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{41}) )
{
AddWayNode(ways,1);
Expect(ways,41);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Choice between an identifier node (branch 0) and, on token 7, a semicolon node (branch 1).
/// </summary>
protected void ParseOperandOrNegation(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList start=WayPointListCache.Get();
try
{
start.MoveFrom(ways);
WayPointList results=WayPointListCache.Get();
try
{
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{111,121,123,114,122,102,65,13,131,112,126,68,46,47,12,67,115,100,124,61,135,113,11,101,129,103,63,62,117,5,125,134,118,119,95,99,133,108,14,91,106,96,94,90,137,97,88,104,132,120,110,4,109,127,128,116,130,98,15,105,92,93,107,136,89}) )
{
AddWayNode(ways,0);
ParseIdentifierNode(ways);
results.AddFrom(ways);
}
ways.CopyFrom(start);
if( CheckLAToken(ways,new int[]{7}) )
{
AddWayNode(ways,1);
ParseSemicolonNode(ways);
results.AddFrom(ways);
}
ways.MoveFrom(results);
}
finally
{
WayPointListCache.Put(results);
}
}
finally
{
WayPointListCache.Put(start);
}
}
/// <summary>
/// Optional operand ended by 87. The skip mark and the branch use one lookahead set, so when the
/// set matches, both the skipped and the parsed paths are kept.
/// </summary>
protected void ParseOptionalCheckedOperand(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
if( CheckLAToken(saved,new int[]{111,121,123,114,122,102,65,13,131,112,126,68,46,47,12,67,115,100,124,61,135,113,11,101,129,103,63,62,117,5,125,134,118,119,95,99,133,108,14,91,106,96,94,90,137,97,88,104,132,120,110,4,109,127,128,116,130,98,15,105,92,93,107,136,89}) )
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{111,121,123,114,122,102,65,13,131,112,126,68,46,47,12,67,115,100,124,61,135,113,11,101,129,103,63,62,117,5,125,134,118,119,95,99,133,108,14,91,106,96,94,90,137,97,88,104,132,120,110,4,109,127,128,116,130,98,15,105,92,93,107,136,89}) )
{
AddWayNode(ways,1);
ParseOptionalNestedOperand(ways);
ParseIdentifierNode(ways);
Expect(ways,87);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
/// <summary>
/// Same shape as ParseOptionalCheckedOperand, with ParseOptionalPostfixTail before the identifier
/// and the closing 87.
/// </summary>
protected void ParseOptionalNestedOperand(WayPointList ways)
{
if( ways.Count == 0 ) return;
WayPointList saved=WayPointListCache.Get();
try
{
saved.CopyFrom(ways);
if( CheckLAToken(saved,new int[]{111,121,123,114,122,102,65,13,131,112,126,68,46,47,12,67,115,100,124,61,135,113,11,101,129,103,63,62,117,5,125,134,118,119,95,99,133,108,14,91,106,96,94,90,137,97,88,104,132,120,110,4,109,127,128,116,130,98,15,105,92,93,107,136,89}) )
AddWayNode(saved,0);
if( CheckLAToken(ways,new int[]{111,121,123,114,122,102,65,13,131,112,126,68,46,47,12,67,115,100,124,61,135,113,11,101,129,103,63,62,117,5,125,134,118,119,95,99,133,108,14,91,106,96,94,90,137,97,88,104,132,120,110,4,109,127,128,116,130,98,15,105,92,93,107,136,89}) )
{
AddWayNode(ways,1);
ParseOptionalPostfixTail(ways);
ParseIdentifierNode(ways);
Expect(ways,87);
}
ways.AddFrom(saved);
}
finally
{
WayPointListCache.Put(saved);
}
}
}
}
