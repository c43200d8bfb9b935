/*
 * Defines grammar rules that each take a WayPointList of parse positions and advance it in place,
 * passing it to Expect for fixed token numbers and to other rules. Sequence rules call these in a
 * fixed order, so each step starts from the positions the step before it left. Choice rules fork.
 * They park the incoming positions in a list taken from WayPointListCache and restore them before
 * testing each alternative's lookahead token. Each matching path is tagged with the alternative's
 * index through AddWayNode, and the results of every matching alternative are appended to a second
 * cached list that is handed back through the same argument. The four choice rules return at once
 * on an empty list, and every cached list goes back to WayPointListCache in a finally block.
 */
using System.CodeDom.Compiler;

using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization.Advanced;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser2: CyviNix.SyveVio.BaseParser {
	/// <summary>
	/// Chooses among 31 single-token alternatives tagged with way-node indices 0 to 30 in the order
	/// written. Every branch starts from the same saved positions, and every branch that passes its
	/// lookahead test appends its advanced paths to the result. The block order therefore sets each
	/// token's node index and the order of paths in the result; it does not pick a winner.
	/// </summary>
	protected  void ParseLeadingAlternatives2( CyviNix.SyveVio.WayPointList backtrackPoint ) 
	{
		// With no live paths there is nothing to extend, so the rule returns before taking
		// anything from the cache and leaves the list empty for the caller.
		if( backtrackPoint.Count == 0 )
			return;

		// Holds the incoming positions while backtrackPoint is reused as scratch space for each
		// branch.
		WayPointList saveWayPointList = WayPointListCache.Get();
		try 
		{
			// Moving rather than copying frees backtrackPoint to be overwritten branch by branch;
			// from here on, the original positions live only in saveWayPointList.
			saveWayPointList.MoveFrom( backtrackPoint );

			// Gathers the paths produced by every branch whose test passes.
			WayPointList optimizedWayPointList = WayPointListCache.Get();
			try 
			{
				// Each branch has to begin at the original positions. Without this restore, a
				// branch would start from wherever the previous Expect left the list.
				backtrackPoint.CopyFrom( saveWayPointList );
				// Example: for a path whose next token is 47, this test fails and the next one
				// passes, so that path is tagged with node 1 and Expect is given 47.
				if( CheckLAToken( backtrackPoint, new int[] {201}))
				{AddWayNode( backtrackPoint, 0 );
				Expect(backtrackPoint, 201);
				// AddFrom appends, so paths gathered from earlier branches stay when a later
				// branch also matches.
				optimizedWayPointList.AddFrom( backtrackPoint );}
				// The same restore comes before every remaining branch, for the same reason as the
				// first one.
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {47}))
				{AddWayNode( backtrackPoint, 1 );
				Expect(backtrackPoint, 47);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {49}))
				{AddWayNode( backtrackPoint, 2 );
				Expect(backtrackPoint, 49);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {183}))
				{AddWayNode( backtrackPoint, 3 );
				Expect(backtrackPoint, 183);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {112}))
				{AddWayNode( backtrackPoint, 4 );
				Expect(backtrackPoint, 112);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {40}))
				{AddWayNode( backtrackPoint, 5 );
				Expect(backtrackPoint, 40);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {15}))
				{AddWayNode( backtrackPoint, 6 );
				Expect(backtrackPoint, 15);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {166}))
				{AddWayNode( backtrackPoint, 7 );
				Expect(backtrackPoint, 166);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {154}))
				{AddWayNode( backtrackPoint, 8 );
				Expect(backtrackPoint, 154);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {110}))
				{AddWayNode( backtrackPoint, 9 );
				Expect(backtrackPoint, 110);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {202}))
				{AddWayNode( backtrackPoint, 10 );
				Expect(backtrackPoint, 202);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {253}))
				{AddWayNode( backtrackPoint, 11 );
				Expect(backtrackPoint, 253);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {117}))
				{AddWayNode( backtrackPoint, 12 );
				Expect(backtrackPoint, 117);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {44}))
				{AddWayNode( backtrackPoint, 13 );
				Expect(backtrackPoint, 44);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {45}))
				{AddWayNode( backtrackPoint, 14 );
				Expect(backtrackPoint, 45);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {297}))
				{AddWayNode( backtrackPoint, 15 );
				Expect(backtrackPoint, 297);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {259}))
				{AddWayNode( backtrackPoint, 16 );
				Expect(backtrackPoint, 259);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {285}))
				{AddWayNode( backtrackPoint, 17 );
				Expect(backtrackPoint, 285);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {158}))
				{AddWayNode( backtrackPoint, 18 );
				Expect(backtrackPoint, 158);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {61}))
				{AddWayNode( backtrackPoint, 19 );
				Expect(backtrackPoint, 61);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {273}))
				{AddWayNode( backtrackPoint, 20 );
				Expect(backtrackPoint, 273);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {277}))
				{AddWayNode( backtrackPoint, 21 );
				Expect(backtrackPoint, 277);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {195}))
				{AddWayNode( backtrackPoint, 22 );
				Expect(backtrackPoint, 195);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {178}))
				{AddWayNode( backtrackPoint, 23 );
				Expect(backtrackPoint, 178);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {76}))
				{AddWayNode( backtrackPoint, 24 );
				Expect(backtrackPoint, 76);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {156}))
				{AddWayNode( backtrackPoint, 25 );
				Expect(backtrackPoint, 156);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {77}))
				{AddWayNode( backtrackPoint, 26 );
				Expect(backtrackPoint, 77);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {157}))
				{AddWayNode( backtrackPoint, 27 );
				Expect(backtrackPoint, 157);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {181}))
				{AddWayNode( backtrackPoint, 28 );
				Expect(backtrackPoint, 181);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {53}))
				{AddWayNode( backtrackPoint, 29 );
				Expect(backtrackPoint, 53);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {243}))
				{AddWayNode( backtrackPoint, 30 );
				Expect(backtrackPoint, 243);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				// The merged results of all matching branches are handed back to the caller
				// through backtrackPoint.
				backtrackPoint.MoveFrom( optimizedWayPointList );
			}
			finally 
			{
				// Sits in finally, so the result list returns to the cache even if a call inside
				// the try throws.
				WayPointListCache.Put(optimizedWayPointList);
			}
		}
		finally 
		{
			// The saved list is released in the outer finally, after the inner list, which
			// reverses the order of the two Get calls.
			WayPointListCache.Put(saveWayPointList);
		}
	}
	/// <summary>
	/// Uses the same save, restore, test and merge scheme over 16 single-token alternatives with
	/// indices 0 to 15. Tokens 331, 332 and 333 are three separate branches, each with its own
	/// index, not one test covering several tokens.
	/// </summary>
	protected  void ParseSecondAlternatives( CyviNix.SyveVio.WayPointList backtrackPoint ) 
	{
		// An empty input means no live path, so the rule returns before using the cache.
		if( backtrackPoint.Count == 0 )
			return;

		WayPointList saveWayPointList = WayPointListCache.Get();
		try 
		{
			// Parks the original positions; backtrackPoint now serves only as the working list for
			// one branch at a time.
			saveWayPointList.MoveFrom( backtrackPoint );

			WayPointList optimizedWayPointList = WayPointListCache.Get();
			try 
			{
				// Restores the start positions for the first branch; the same step comes before
				// each later branch.
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {29}))
				{AddWayNode( backtrackPoint, 0 );
				Expect(backtrackPoint, 29);
				// Appends this branch's paths to the result; nothing here stops several branches
				// from contributing.
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {160}))
				{AddWayNode( backtrackPoint, 1 );
				Expect(backtrackPoint, 160);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {164}))
				{AddWayNode( backtrackPoint, 2 );
				Expect(backtrackPoint, 164);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {260}))
				{AddWayNode( backtrackPoint, 3 );
				Expect(backtrackPoint, 260);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {64}))
				{AddWayNode( backtrackPoint, 4 );
				Expect(backtrackPoint, 64);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {278}))
				{AddWayNode( backtrackPoint, 5 );
				Expect(backtrackPoint, 278);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {113}))
				{AddWayNode( backtrackPoint, 6 );
				Expect(backtrackPoint, 113);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				// 331, 332 and 333 are tested one after another, and each resets to the saved
				// positions first.
				if( CheckLAToken( backtrackPoint, new int[] {331}))
				{AddWayNode( backtrackPoint, 7 );
				Expect(backtrackPoint, 331);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {332}))
				{AddWayNode( backtrackPoint, 8 );
				Expect(backtrackPoint, 332);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {333}))
				{AddWayNode( backtrackPoint, 9 );
				Expect(backtrackPoint, 333);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {324}))
				{AddWayNode( backtrackPoint, 10 );
				Expect(backtrackPoint, 324);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {323}))
				{AddWayNode( backtrackPoint, 11 );
				Expect(backtrackPoint, 323);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {325}))
				{AddWayNode( backtrackPoint, 12 );
				Expect(backtrackPoint, 325);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {327}))
				{AddWayNode( backtrackPoint, 13 );
				Expect(backtrackPoint, 327);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {38}))
				{AddWayNode( backtrackPoint, 14 );
				Expect(backtrackPoint, 38);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {329}))
				{AddWayNode( backtrackPoint, 15 );
				Expect(backtrackPoint, 329);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				// The paths from every matching branch become the rule's output.
				backtrackPoint.MoveFrom( optimizedWayPointList );
			}
			finally 
			{
				// Returned in finally so the cache gets the list back on every exit path.
				WayPointListCache.Put(optimizedWayPointList);
			}
		}
		finally 
		{
			// The outer list is released last, mirroring the order in which the lists were
			// obtained.
			WayPointListCache.Put(saveWayPointList);
		}
	}
	/// <summary>
	/// A two-way rule. The paths are copied aside before a tail starting with 316 or 317 is tried
	/// on backtrackPoint, and the copy is appended afterwards. The result therefore keeps paths
	/// that take the tail alongside paths that do not.
	/// </summary>
	protected  void ParseOptionalSuffix( CyviNix.SyveVio.WayPointList backtrackPoint ) 
	{
		// No paths means nothing to extend, so the rule returns before using the cache.
		if( backtrackPoint.Count == 0 )
			return;

		WayPointList saveWayPointList = WayPointListCache.Get();
		try 
		{
			// Uses CopyFrom, unlike the choice rules, so backtrackPoint keeps its paths and the
			// tail branch can run on it directly while the copy holds the route that skips the
			// tail.
			saveWayPointList.CopyFrom( backtrackPoint );

			// A lookahead of 8, 6, 7 or 9 only tags the set-aside paths with node 0; no Expect
			// runs on them, so no token is taken there.
			if( CheckLAToken( saveWayPointList, new int[] {8, 6, 7, 9 }) )
				{AddWayNode( saveWayPointList, 0 );}
			// Either 316 or 317 ahead starts the tail, and ParseTailPairChoice then splits between
			// the two.
			if( CheckLAToken( backtrackPoint, new int[] {317, 316})){
				AddWayNode( backtrackPoint, 1 );
				ParseTailPairChoice( backtrackPoint );}
			// The set-aside paths are appended whether or not the tail branch ran, so the route
			// that skips the tail is never dropped.
			backtrackPoint.AddFrom( saveWayPointList );
		}
		finally 
		{
			// The copy goes back to the cache even if the tail parse throws.
			WayPointListCache.Put(saveWayPointList);
		}
	}
	/// <summary>
	/// Two single-token alternatives, 316 as node 0 and 317 as node 1, handled with the same save,
	/// restore, test and merge steps as the larger choice rules. ParseOptionalSuffix calls it only
	/// after a lookahead test for one of these two tokens.
	/// </summary>
	protected  void ParseTailPairChoice( CyviNix.SyveVio.WayPointList backtrackPoint ) 
	{
		if( backtrackPoint.Count == 0 )
			return;

		WayPointList saveWayPointList = WayPointListCache.Get();
		try 
		{
			// Parks the incoming positions so both branches can restart from them.
			saveWayPointList.MoveFrom( backtrackPoint );

			WayPointList optimizedWayPointList = WayPointListCache.Get();
			try 
			{
				// Restores the start positions before the 316 branch.
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {316}))
				{
				AddWayNode( backtrackPoint, 0 );
				Expect(backtrackPoint, 316);
				// The 316 branch's paths are appended; the 317 branch below can add more.
				optimizedWayPointList.AddFrom( backtrackPoint );}
				// Restores again, so the 317 branch does not start after the 316 that Expect took.
				backtrackPoint.CopyFrom( saveWayPointList );
				if( CheckLAToken( backtrackPoint, new int[] {317}))
				{
				AddWayNode( backtrackPoint, 1 );
				Expect(backtrackPoint, 317);
				optimizedWayPointList.AddFrom( backtrackPoint );}
				// Both branches' results are handed back through backtrackPoint.
				backtrackPoint.MoveFrom( optimizedWayPointList );
			}
			finally 
			{
				// The result list goes back to the cache on every exit path.
				WayPointListCache.Put(optimizedWayPointList);
			}
		}
		finally 
		{
			// The saved list is released after the result list.
			WayPointListCache.Put(saveWayPointList);
		}
	}
/// <summary>
/// The public entry point, which only forwards the caller's list to ParseRootBody.
/// </summary>
public  void ParseRoot( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
	ParseRootBody( backtrackPoint);
}
/// <summary>
/// Runs five rules in fixed order on one shared list. Each starts where the one before it left the
/// paths, so reordering these calls changes the token order that is accepted.
/// </summary>
public  void ParseRootBody( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseLeadingPrefixRepeat( backtrackPoint);
		ParseOptionalPrefixThenSuffix( backtrackPoint);
		ParseChainedSuffix( backtrackPoint);
		ParseNodeWithOptionalTail( backtrackPoint);
		ParseNodeThenRepeatedPrefix( backtrackPoint);
}
/// <summary>
/// Token 299 has to come first. ParseBracketedClause and ParseNodeThenRepeatedCall then continue
/// from the positions after it.
/// </summary>
public  void ParseKeywordClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 299);
		ParseBracketedClause( backtrackPoint);
		ParseNodeThenRepeatedCall( backtrackPoint);
}
/// <summary>
/// ParseNestedClause also calls this pair, so a change here affects every bracketed clause that
/// reaches ParseNestedClause.
/// </summary>
public  void ParseChainedSuffix( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseItemStart( backtrackPoint);
		ParseNodeThenRepeatedKeywordGroup( backtrackPoint);
}
/// <summary>
/// Tokens 190 and then 37 both have to come before the comma-separated term and its completion.
/// </summary>
public  void ParseParenthesizedClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 190);
		Expect(backtrackPoint, 37);
		ParseCommaSeparatedTerm( backtrackPoint);
		ParseNodeThenRepeatedCompletion( backtrackPoint);
}
/// <summary>
/// Runs ParseTermCore and ParseParenthesizedOptionalGroup, then token 23, then ParseNestedClause
/// between 306 and 307.
/// </summary>
public  void ParseBracketedClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseTermCore( backtrackPoint);
		ParseParenthesizedOptionalGroup( backtrackPoint);
		// Token 23 separates the leading term parts from the bracketed nested clause.
		Expect(backtrackPoint, 23);
		// Token 306 opens the nested part and 307 closes it after ParseNestedClause; the same pair
		// surrounds nested content in many rules here.
		Expect(backtrackPoint, 306);
		ParseNestedClause( backtrackPoint);
		Expect(backtrackPoint, 307);
}
/// <summary>
/// ParseLeadingPart followed by ParseNodeThenRepeatedReference on the same paths.
/// </summary>
public  void ParseSubsequence( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseLeadingPart( backtrackPoint);
		ParseNodeThenRepeatedReference( backtrackPoint);
}
public  void ParseLeadingPart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseOperandAlternatives( backtrackPoint);
}
public  void ParseTermCore( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseLiteralAlternatives( backtrackPoint);
}
/// <summary>
/// Starts with ParseChainedSuffix, which ParseRootBody also uses, and then adds
/// ParseNodeWithOptionalAlias.
/// </summary>
public  void ParseNestedClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseChainedSuffix( backtrackPoint);
		ParseNodeWithOptionalAlias( backtrackPoint);
}
/// <summary>
/// Three steps in order: a unit, then ParseNodeWithOptionalSortOrder, then
/// ParseOptionalLimitClause.
/// </summary>
public  void ParseCommaSeparatedTerm( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseUnit( backtrackPoint);
		ParseNodeWithOptionalSortOrder( backtrackPoint);
		ParseOptionalLimitClause( backtrackPoint);
}
/// <summary>
/// Many rules here reach ParseTableReference through this single forwarder, so changing it changes
/// every place that takes a unit.
/// </summary>
public  void ParseUnit( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseTableReference( backtrackPoint);
}
public  void ParseItemStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseSubqueryAlternatives( backtrackPoint);
}
/// <summary>
/// ParseSelectTerm comes first, and then four further rules run in the fixed order written here on
/// the same paths.
/// </summary>
public  void ParseFieldList( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseSelectTerm( backtrackPoint);
		ParseOptionalClause121( backtrackPoint);
		ParseOptionalClause296( backtrackPoint);
		ParseOptionalClause128( backtrackPoint);
		ParseOptionalClause130( backtrackPoint);
}
/// <summary>
/// Token 240 has to open the term before the rest of it is parsed.
/// </summary>
public  void ParseSelectTerm( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 240);
		ParseNodeWithOptionalKeywords( backtrackPoint);
		ParseListRest( backtrackPoint);
}
/// <summary>
/// Token 121 comes first, and then ParseOptionalExpression continues from the position after it.
/// </summary>
public  void ParseKeywordAfter121( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 121);
		ParseOptionalExpression( backtrackPoint);
}
public  void ParseCombinedPart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseHeadPart( backtrackPoint);
		ParseNodeThenRepeatedKeyword189( backtrackPoint);
}
/// <summary>
/// Tokens 128 and then 37 come before a unit, the same 37 that follows the leading token in
/// ParseParenthesizedClause.
/// </summary>
public  void ParseAliasedTerm( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 128);
		Expect(backtrackPoint, 37);
		ParseUnit( backtrackPoint);
		ParseNodeThenRepeatedKeyword14( backtrackPoint);
}
public  void ParseListRest( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseSelectListAlternatives( backtrackPoint);
}
public  void ParseCastTerm( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseTrailingAlternatives( backtrackPoint);
}
/// <summary>
/// ParseTermCore ends this rule, and it also appears in ParseBracketedClause, ParseInfixTail,
/// ParseFromTail, ParseValueTail and ParseSubqueryTail.
/// </summary>
public  void ParseExpressionTail( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		OptionalExpressionSuffix( backtrackPoint);
		ParseTermCore( backtrackPoint);
}
/// <summary>
/// ParseOperandStart then RepeatedOperandList, in that order.
/// </summary>
public  void ParseCompoundPart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseOperandStart( backtrackPoint);
		RepeatedOperandList( backtrackPoint);
}
public  void ParseOperandStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParenthesizedOperandGroup( backtrackPoint);
}
public  void ParseGroupStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		TypedTableReference( backtrackPoint);
}
public  void ParseInfixTail( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		OptionalCommaTerminator( backtrackPoint);
		ParseTermCore( backtrackPoint);
}
public  void ParseNegation( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ExpressionWithRepeats( backtrackPoint);
}
public  void ParseUnaryOperand( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ArithmeticOperator( backtrackPoint);
}
/// <summary>
/// A unit followed by RepeatedCommaValues, both on the same paths.
/// </summary>
public  void ParseUnitTail( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseUnit( backtrackPoint);
		RepeatedCommaValues( backtrackPoint);
}
/// <summary>
/// ParseHeadCore first, then RepeatedKeywordClauses continues from where it stopped.
/// </summary>
public  void ParseHeadPart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseHeadCore( backtrackPoint);
		RepeatedKeywordClauses( backtrackPoint);
}
public  void ParseHeadCore( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		PredicateAlternatives( backtrackPoint);
}
public  void ParseLiteralStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		PrimaryExpressionAlternatives( backtrackPoint);
}
public  void ParseIdentifierRef( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseComparisonOperator( backtrackPoint);
}
/// <summary>
/// ParseKeywordChoice, then the same 306 to 307 bracket around ParseNestedClause that
/// ParseBracketedClause uses, but without a token 23 in front.
/// </summary>
public  void ParseBracketedIdentifier( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseKeywordChoice( backtrackPoint);
		Expect(backtrackPoint, 306);
		ParseNestedClause( backtrackPoint);
		Expect(backtrackPoint, 307);
}
/// <summary>
/// Two bracketed groups joined by token 194. Each group holds two units separated by token 14, so a
/// path has to pass all eleven steps in order.
/// </summary>
public  void ParseQualifiedName( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 306);
		ParseUnit( backtrackPoint);
		Expect(backtrackPoint, 14);
		ParseUnit( backtrackPoint);
		Expect(backtrackPoint, 307);
		Expect(backtrackPoint, 194);
		Expect(backtrackPoint, 306);
		ParseUnit( backtrackPoint);
		Expect(backtrackPoint, 14);
		ParseUnit( backtrackPoint);
		Expect(backtrackPoint, 307);
}
/// <summary>
/// ParseJoinPart and then ParseAccumulatedOperatorChain, so the chain always starts after the join
/// part.
/// </summary>
public  void ParseTableReference( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseJoinPart( backtrackPoint);
		ParseAccumulatedOperatorChain( backtrackPoint);
}
/// <summary>
/// ParseJoinCore and then ParseRepeatedSetTerms.
/// </summary>
public  void ParseJoinPart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseJoinCore( backtrackPoint);
		ParseRepeatedSetTerms( backtrackPoint);
}
public  void ParseJoinCore( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseOptionalQuantifiedTail( backtrackPoint);
}
public  void ParseOnClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseSelectItemAlternatives( backtrackPoint);
}
public  void ParseUsingClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseOperatorSuffix( backtrackPoint);
}
/// <summary>
/// ParseBracketedTerm and then ParseTermCore.
/// </summary>
public  void ParseFromTail( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseBracketedTerm( backtrackPoint);
		ParseTermCore( backtrackPoint);
}
/// <summary>
/// ParseComparisonSuffix comes before the 306 and 307 bracket, which encloses
/// ParseArithmeticSuffix.
/// </summary>
public  void ParseBracketedTarget( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseComparisonSuffix( backtrackPoint);
		Expect(backtrackPoint, 306);
		ParseArithmeticSuffix( backtrackPoint);
		Expect(backtrackPoint, 307);
}
/// <summary>
/// Token 42 opens this rule and token 102 closes it, with ParseRangePredicate and ParseNotSuffix
/// between them.
/// </summary>
public  void ParseGroupByClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 42);
		ParseRangePredicate( backtrackPoint);
		ParseNotSuffix( backtrackPoint);
		Expect(backtrackPoint, 102);
}
/// <summary>
/// Token 43, then a bracketed unit and call arguments separated by token 23; ParseBracketedClause
/// also uses 23 before its bracketed part.
/// </summary>
public  void ParseHavingClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 43);
		Expect(backtrackPoint, 306);
		ParseUnit( backtrackPoint);
		Expect(backtrackPoint, 23);
		ParseCallArgs( backtrackPoint);
		Expect(backtrackPoint, 307);
}
public  void ParseOrderStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseWhereClause( backtrackPoint);
}
/// <summary>
/// Token 259, which is also alternative 16 in ParseLeadingAlternatives2, is followed by a bracketed
/// pair of units separated by 121 and then ParseOptionalUnarySuffix.
/// </summary>
public  void ParseOrderByClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 259);
		Expect(backtrackPoint, 306);
		ParseUnit( backtrackPoint);
		Expect(backtrackPoint, 121);
		ParseUnit( backtrackPoint);
		ParseOptionalUnarySuffix( backtrackPoint);
		Expect(backtrackPoint, 307);
}
/// <summary>
/// ParseLimitClause, ParseOffsetClause, ParseFetchClause and ParseTopClause all open with 322 and
/// close with 326. What comes between them tells them apart.
/// </summary>
public  void ParseLimitClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 322);
		ParseJoinTypeKeyword( backtrackPoint);
		// Token 6 just before the closing 326 is shared with ParseOffsetClause.
		Expect(backtrackPoint, 6);
		Expect(backtrackPoint, 326);
}
/// <summary>
/// All four steps are fixed tokens, with 327 in second place; 327 is also alternative 13 in
/// ParseSecondAlternatives.
/// </summary>
public  void ParseOffsetClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 322);
		Expect(backtrackPoint, 327);
		Expect(backtrackPoint, 6);
		Expect(backtrackPoint, 326);
}
/// <summary>
/// Token 38 sits between two rule calls; it is also alternative 14 in ParseSecondAlternatives.
/// </summary>
public  void ParseFetchClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 322);
		ParseOptionalKeywordSuffix( backtrackPoint);
		Expect(backtrackPoint, 38);
		ParseSelectItemSuffix( backtrackPoint);
		Expect(backtrackPoint, 326);
}
/// <summary>
/// Token 329, which is alternative 15 in ParseSecondAlternatives, comes before the bracketed
/// target.
/// </summary>
public  void ParseTopClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 322);
		Expect(backtrackPoint, 329);
		ParseBracketedTarget( backtrackPoint);
		Expect(backtrackPoint, 326);
}
/// <summary>
/// Token 112, which is also alternative 4 in ParseLeadingAlternatives2, is followed by a bracketed
/// group holding a condition start, token 121 and a unit.
/// </summary>
public  void ParseWhereClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 112);
		Expect(backtrackPoint, 306);
		ParseConditionStart( backtrackPoint);
		Expect(backtrackPoint, 121);
		ParseUnit( backtrackPoint);
		Expect(backtrackPoint, 307);
}
public  void ParseConditionStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseValueKeywordChoice( backtrackPoint);
}
public  void ParseComparisonStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseSubValueChoice( backtrackPoint);
}
public  void ParsePredicateStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseSignKeywordChoice( backtrackPoint);
}
public  void ParseRangeStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseKeywordChoiceList( backtrackPoint);
}
/// <summary>
/// ParseNullCheck and ParseInValueTail only forward to ParseValueTail, so they accept the same
/// tokens; ParseNotInClause adds token 54 in front.
/// </summary>
public  void ParseNullCheck( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseValueTail( backtrackPoint);
}
/// <summary>
/// ParseRepeatedOperandList and then ParseTermCore.
/// </summary>
public  void ParseValueTail( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseRepeatedOperandList( backtrackPoint);
		ParseTermCore( backtrackPoint);
}
public  void ParseCallArgs( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseComparisonOperands( backtrackPoint);
}
public  void ParseSetOperand( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParsePostfixOperators( backtrackPoint);
}
/// <summary>
/// Token 232 and then a bracketed subquery.
/// </summary>
public  void ParseCaseStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 232);
		ParseSubquery( backtrackPoint);
}
/// <summary>
/// Token 212, then ParseStart between 306 and 307, and then ParseOptionalIsClause after the closing
/// token.
/// </summary>
public  void ParseCaseExpression( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 212);
		Expect(backtrackPoint, 306);
		ParseStart( backtrackPoint);
		Expect(backtrackPoint, 307);
		ParseOptionalIsClause( backtrackPoint);
}
public  void ParseExistsClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseMemberAccessSuffix( backtrackPoint);
}
public  void ParseInValueTail( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseValueTail( backtrackPoint);
}
/// <summary>
/// Token 54 has to come before the shared value tail.
/// </summary>
public  void ParseNotInClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 54);
		ParseValueTail( backtrackPoint);
}
public  void ParseLikeClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseQualifiedReference( backtrackPoint);
}
public  void ParseBetweenClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseNegatableOperator( backtrackPoint);
}
public  void ParseIsClause( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseOptionalPredicateSuffix( backtrackPoint);
}
/// <summary>
/// Accepts exactly one token, 35, and nothing else.
/// </summary>
public  void ParseStarTerm( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 35);
}
public  void ParseIntervalStart( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseSelectItemSuffix2( backtrackPoint);
}
/// <summary>
/// Token 144 comes before ParseFunctionCall.
/// </summary>
public  void ParseCastOperand( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 144);
		ParseFunctionCall( backtrackPoint);
}
/// <summary>
/// ParseNumberLiteral and ParseTypedLiteral both begin with token 2 and differ only in the rules
/// that follow it.
/// </summary>
public  void ParseNumberLiteral( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 2);
		ParseOptionalOrderDirection( backtrackPoint);
}
public  void ParseStringLiteral( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseFunctionOrCastSuffix( backtrackPoint);
}
/// <summary>
/// Token 2 is followed by two further rules in the order written.
/// </summary>
public  void ParseTypedLiteral( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 2);
		ParseOptionalMultiplicativeOperator( backtrackPoint);
		ParseOptionalSortDirection( backtrackPoint);
}
/// <summary>
/// Forwards to ParseLeadingAlternatives, a rule separate from ParseLeadingAlternatives2 above.
/// </summary>
public  void ParseDateLiteral( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseLeadingAlternatives( backtrackPoint);
}
public  void ParseTimeLiteral( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseKeywordAlternatives2( backtrackPoint);
}
public  void ParseIntervalLiteral( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseKeywordChoice2( backtrackPoint);
}
public  void ParseBooleanLiteral( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseLiteralPair( backtrackPoint);
}
public  void ParseNullLiteral( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseTripleKeywordChoice( backtrackPoint);
}
public  void ParseParameterRef( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseOptionalWithCount( backtrackPoint);
}
public  void ParseFunctionCall( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseExpressionChoice( backtrackPoint);
}
/// <summary>
/// Bracketed by 306 and 307; inside, ParseSubqueryTail runs first and ParseRepeatedItems then
/// continues from its positions.
/// </summary>
public  void ParseSubquery( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		Expect(backtrackPoint, 306);
		ParseSubqueryTail( backtrackPoint);
		ParseRepeatedItems( backtrackPoint);
		Expect(backtrackPoint, 307);
}
/// <summary>
/// ParseTermCore and then ParseCallArgs, the same argument rule that ParseHavingClause places
/// before its closing 307.
/// </summary>
public  void ParseSubqueryTail( CyviNix.SyveVio.WayPointList backtrackPoint ) 
{
		ParseTermCore( backtrackPoint);
		ParseCallArgs( backtrackPoint);
}
} // end SqlQueryParser2
}
