/*
 * Parses a group of grammar rules while keeping every live parse path at once in a WayPointList,
 * so no rule commits to a single choice. Each rule method takes the incoming paths and tries each
 * of its alternatives from the same starting point. It marks each try with AddWayNode, using the
 * alternative's index, and checks tokens with Expect or passes the paths on to other rule methods.
 * The paths that come through are left in the caller's list. Scratch lists come from
 * WayPointListCache and are returned in finally blocks, and an empty incoming list ends any rule
 * at once.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser : BaseParser
{
	/// <summary>
	/// Has ten alternatives, each a single token tested by CheckLAToken and then consumed by Expect
	/// with the same number. The index given to AddWayNode, 0 to 9, records on the path which token
	/// it took.
	/// </summary>
	protected void ParseKeywordPredicate(WayPointList wpl)
	{
		// With no live paths there is nothing to extend, so the rule returns before taking any
		// list from the cache.
		if (wpl.Count == 0)
			return;
		// Holds the incoming paths as a snapshot that every alternative below starts again from.
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.MoveFrom(wpl);
			// Collects what comes out of each alternative. Alternatives do not exclude each other,
			// so if two guards pass for the same input, both results are kept side by side.
			var _tempWPList = WayPointListCache.Get();
			try
			{
				// Reloading wpl before each guard means tokens consumed or nodes added in one
				// alternative never carry over into the next.
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 267))
				{
					// Add Way node 0
					AddWayNode(wpl, 0);
					Expect(wpl, 267);
					// Appends instead of replacing, so the paths that earlier alternatives
					// produced stay in the accumulator.
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 284))
				{
					// Add Way node 1
					AddWayNode(wpl, 1);
					Expect(wpl, 284);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 285))
				{
					// Add Way node 2
					AddWayNode(wpl, 2);
					Expect(wpl, 285);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 147))
				{
					// Add Way node 3
					AddWayNode(wpl, 3);
					Expect(wpl, 147);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 75))
				{
					// Add Way node 4
					AddWayNode(wpl, 4);
					Expect(wpl, 75);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 286))
				{
					// Add Way node 5
					AddWayNode(wpl, 5);
					Expect(wpl, 286);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 287))
				{
					// Add Way node 6
					AddWayNode(wpl, 6);
					Expect(wpl, 287);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 288))
				{
					// Add Way node 7
					AddWayNode(wpl, 7);
					Expect(wpl, 288);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 289))
				{
					// Add Way node 8
					AddWayNode(wpl, 8);
					Expect(wpl, 289);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 290))
				{
					// Add Way node 9
					AddWayNode(wpl, 9);
					Expect(wpl, 290);
					_tempWPList.AddFrom(wpl);
				}
				// Now we have all the paths encoded and we need to prepare the WPList for use by other code
				wpl.MoveFrom(_tempWPList);
			}
			finally
			{
				// Returning the accumulator in finally keeps the pool balanced when Expect or a
				// nested rule throws. It goes back before the snapshot list does.
				WayPointListCache.Put(_tempWPList);
			}
		}
		finally
		{
			// The snapshot is returned last, matching the order in which the two lists were taken.
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Has two alternatives: a quantifier followed by a column name, or a type name on its own.
	/// </summary>
	protected void ParseOperandList(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.MoveFrom(wpl);
			var _tempWPList = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(_currentWPList);
				// These three tokens are exactly the guards of ParseQuantifier's three
				// alternatives.
				if (CheckLAToken(wpl, 281, 291, 282))
				{
					// Add Way node 0
					AddWayNode(wpl, 0);
					// ParseColumnName continues from wherever ParseQuantifier left each path, so
					// the order of these two calls is the order of the input.
					ParseQuantifier(wpl);
					ParseColumnName(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				// Node 1 is chosen by a long set of lookahead tokens and hands the whole path to
				// ParseTypeName without consuming anything here.
				if (CheckLAToken(wpl, 54, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 294, 176))
				{
					// Add Way node 1
					AddWayNode(wpl, 1);
					ParseTypeName(wpl);
					_tempWPList.AddFrom(wpl);
				}
				// Now we have all the paths encoded and we need to prepare the WPList for use by other code
				wpl.MoveFrom(_tempWPList);
			}
			finally
			{
				WayPointListCache.Put(_tempWPList);
			}
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Has three single-token alternatives, tested in the order 282, 281, 291. The way node index,
	/// not the token number, is what records the choice on the path.
	/// </summary>
	protected void ParseQuantifier(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.MoveFrom(wpl);
			var _tempWPList = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 282))
				{
					// Add Way node 0
					AddWayNode(wpl, 0);
					Expect(wpl, 282);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 281))
				{
					// Add Way node 1
					AddWayNode(wpl, 1);
					Expect(wpl, 281);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 291))
				{
					// Add Way node 2
					AddWayNode(wpl, 2);
					Expect(wpl, 291);
					_tempWPList.AddFrom(wpl);
				}
				// Now we have all the paths encoded and we need to prepare the WPList for use by other code
				wpl.MoveFrom(_tempWPList);
			}
			finally
			{
				WayPointListCache.Put(_tempWPList);
			}
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Has twenty-two alternatives: forms enclosed by tokens 256 and 257, hand-offs to other rules,
	/// and three bare tokens. Because each alternative starts from the snapshot, their order here
	/// sets only the way node numbers and the order in which results are appended, not which one
	/// wins.
	/// </summary>
	protected void ParsePrimaryExpression(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.MoveFrom(wpl);
			var _tempWPList = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 256))
				{
					// Add Way node 0
					AddWayNode(wpl, 0);
					// Between 256 and 257 this alternative reads one ParseWayPointValue, while
					// node 4 reads a ParseWayPointSequence between the same pair.
					Expect(wpl, 256);
					ParseWayPointValue(wpl);
					Expect(wpl, 257);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				// Node 1 hands the path to ParseDefaultValue. Its guard set overlaps those of
				// nodes 2 and 3, so a single lookahead can send copies of the path down all three.
				if (CheckLAToken(wpl, 376, 241, 75, 382, 389, 366, 378, 395, 244, 309, 387, 147, 380, 18, 362, 303, 330, 369, 242, 298, 364, 310, 6, 392, 311, 320, 4, 317, 13, 42, 245, 16, 339, 296, 313, 307, 243, 386, 377, 17, 301, 292, 224, 325, 363, 19, 379, 314, 312, 393, 371, 318, 24, 322, 297, 306, 248, 124, 329, 11, 15, 391, 299, 328, 305, 361, 396, 152, 368, 332, 365, 22, 12, 326, 373, 357, 3, 383, 87, 225, 384, 397, 327, 334, 390, 336, 315, 226, 323, 337, 319, 321, 20, 381, 249, 304, 176, 360, 370, 7, 359, 341, 26, 295, 394, 25, 367, 385, 316, 331, 300, 246, 302, 333, 14, 247, 21, 372, 5, 214, 324, 374, 23, 308, 375, 388, 2))
				{
					// Add Way node 1
					AddWayNode(wpl, 1);
					ParseDefaultValue(wpl);
					_tempWPList.AddFrom(wpl);
				}

				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 358, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					// Add Way node 2
					AddWayNode(wpl, 2);
					ParseValueRow(wpl);
					_tempWPList.AddFrom(wpl);
				}

				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 129, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 325, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 11, 15, 299, 328, 305, 334, 332, 22, 12, 326, 320, 87, 331, 327, 336, 315, 323, 337, 319, 321, 20, 342, 249, 304, 25, 341, 357, 295, 330, 316, 181, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					// Add Way node 3
					AddWayNode(wpl, 3);
					ParseSelectList2(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				// Node 0 has the same guard, so for a lookahead that passes it, both branches run
				// from the snapshot and both results are appended. For example, 3 incoming paths
				// that all survive both branches leave as 6 paths: three marked with way node 0
				// and three with way node 4.
				if (CheckLAToken(wpl, 256))
				{
					// Add Way node 4
					AddWayNode(wpl, 4);
					Expect(wpl, 256);
					ParseWayPointSequence(wpl);
					Expect(wpl, 257);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				// Nodes 5 to 18 each pass the path to another rule without calling Expect here, so
				// the guard token is left in place for that rule.
				if (CheckLAToken(wpl, 407))
				{
					// Add Way node 5
					AddWayNode(wpl, 5);
					ParseMergeStatement(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 44))
				{
					// Add Way node 6
					AddWayNode(wpl, 6);
					ParseTruncate(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 357))
				{
					// Add Way node 7
					AddWayNode(wpl, 7);
					ParseCreateTable(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 12))
				{
					// Add Way node 8
					AddWayNode(wpl, 8);
					ParseDropTable(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 54))
				{
					// Add Way node 9
					AddWayNode(wpl, 9);
					ParseAlterTable(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 342))
				{
					// Add Way node 10
					AddWayNode(wpl, 10);
					ParseCreateIndex(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				// Node 11 is the only hand-off here that is guarded by two tokens.
				if (CheckLAToken(wpl, 293, 294))
				{
					// Add Way node 11
					AddWayNode(wpl, 11);
					ParseCreateView(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 119))
				{
					// Add Way node 12
					AddWayNode(wpl, 12);
					ParseGrant(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				// Nodes 13 to 16 share the guard 335. When it passes, the path is tried in turn as
				// a check constraint, a foreign key, a references clause and a unique key, and
				// each one that succeeds adds paths.
				if (CheckLAToken(wpl, 335))
				{
					// Add Way node 13
					AddWayNode(wpl, 13);
					ParseCheckConstraint(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 335))
				{
					// Add Way node 14
					AddWayNode(wpl, 14);
					ParseForeignKey(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 335))
				{
					// Add Way node 15
					AddWayNode(wpl, 15);
					ParseReferences(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 335))
				{
					// Add Way node 16
					AddWayNode(wpl, 16);
					ParseUniqueKey(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 140))
				{
					// Add Way node 17
					AddWayNode(wpl, 17);
					ParseInsertValues(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 292))
				{
					// Add Way node 18
					AddWayNode(wpl, 18);
					ParseIndexOptions(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				// Nodes 19 to 21 each accept one bare token and nothing after it.
				if (CheckLAToken(wpl, 8))
				{
					// Add Way node 19
					AddWayNode(wpl, 19);
					Expect(wpl, 8);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 9))
				{
					// Add Way node 20
					AddWayNode(wpl, 20);
					Expect(wpl, 9);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 10))
				{
					// Add Way node 21
					AddWayNode(wpl, 21);
					Expect(wpl, 10);
					_tempWPList.AddFrom(wpl);
				}
				// Now we have all the paths encoded and we need to prepare the WPList for use by other code
				wpl.MoveFrom(_tempWPList);
			}
			finally
			{
				WayPointListCache.Put(_tempWPList);
			}
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Has eighteen alternatives: four bare tokens, a JoinTail either alone or after one of three
	/// leading tokens, ParseBetweenTail, and nine pairs of a leading token followed by its own
	/// suffix rule.
	/// </summary>
	protected void ParseValueExpression(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.MoveFrom(wpl);
			var _tempWPList = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 2))
				{
					// Add Way node 0
					AddWayNode(wpl, 0);
					Expect(wpl, 2);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 3))
				{
					// Add Way node 1
					AddWayNode(wpl, 1);
					Expect(wpl, 3);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 152))
				{
					// Add Way node 2
					AddWayNode(wpl, 2);
					Expect(wpl, 152);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				// Node 3 enters ParseJoinTail directly, without the leading token that nodes 5 to
				// 7 consume first.
				if (CheckLAToken(wpl, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 7, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					// Add Way node 3
					AddWayNode(wpl, 3);
					ParseJoinTail(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 6))
				{
					// Add Way node 4
					AddWayNode(wpl, 4);
					Expect(wpl, 6);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 243))
				{
					// Add Way node 5
					AddWayNode(wpl, 5);
					Expect(wpl, 243);
					ParseJoinTail(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 247))
				{
					// Add Way node 6
					AddWayNode(wpl, 6);
					Expect(wpl, 247);
					ParseJoinTail(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 248))
				{
					// Add Way node 7
					AddWayNode(wpl, 7);
					Expect(wpl, 248);
					ParseJoinTail(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				// ParseBetweenTail is entered without any Expect here, so the guard token is left
				// for that rule to consume.
				if (CheckLAToken(wpl, 363, 371, 390, 373, 386, 360, 367, 391, 359, 381, 372, 380, 385, 383, 374, 368, 366, 378, 369, 370, 384, 388, 382, 361, 377, 379, 362, 376, 365, 375, 364, 389, 387))
				{
					// Add Way node 8
					AddWayNode(wpl, 8);
					ParseBetweenTail(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				// Nodes 9 to 17 share one shape: Expect takes the guard token, and then the suffix
				// rule yields paths with and without an optional enclosed part.
				if (CheckLAToken(wpl, 392))
				{
					// Add Way node 9
					AddWayNode(wpl, 9);
					Expect(wpl, 392);
					ParseIntervalSuffix(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 393))
				{
					// Add Way node 10
					AddWayNode(wpl, 10);
					Expect(wpl, 393);
					ParseCastSuffix(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 394))
				{
					// Add Way node 11
					AddWayNode(wpl, 11);
					Expect(wpl, 394);
					ParseCollateSuffix(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 224))
				{
					// Add Way node 12
					AddWayNode(wpl, 12);
					Expect(wpl, 224);
					ParseExtractSuffix(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 225))
				{
					// Add Way node 13
					AddWayNode(wpl, 13);
					Expect(wpl, 225);
					ParseTrimSuffix(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 226))
				{
					// Add Way node 14
					AddWayNode(wpl, 14);
					Expect(wpl, 226);
					ParseSubstringSuffix(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 395))
				{
					// Add Way node 15
					AddWayNode(wpl, 15);
					Expect(wpl, 395);
					ParseOverlaySuffix(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 396))
				{
					// Add Way node 16
					AddWayNode(wpl, 16);
					Expect(wpl, 396);
					ParsePositionSuffix(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 397))
				{
					// Add Way node 17
					AddWayNode(wpl, 17);
					Expect(wpl, 397);
					ParseConvertSuffix(wpl);
					_tempWPList.AddFrom(wpl);
				}
				// Now we have all the paths encoded and we need to prepare the WPList for use by other code
				wpl.MoveFrom(_tempWPList);
			}
			finally
			{
				WayPointListCache.Put(_tempWPList);
			}
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Shows the shape shared by all nine suffix rules. One path skips the optional part and is
	/// marked with way node 0. When the lookahead passes, another path consumes tokens 256 and 257
	/// and is marked with way node 1.
	/// </summary>
	protected void ParseIntervalSuffix(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			// CopyFrom rather than MoveFrom keeps wpl intact, because wpl goes on to try the
			// optional part while the copy stands for skipping it.
			_currentWPList.CopyFrom(wpl);
			// The skipping path is marked before the optional part is tried, so the two outcomes
			// can be told apart after they are merged.
			AddWayNode(_currentWPList, 0);
			if (CheckLAToken(wpl, 256))
			{
				// Add Way node 1
				AddWayNode(wpl, 1);
				Expect(wpl, 256);
				Expect(wpl, 257);
			}
			// Merging the copy back makes the enclosed part optional. For example, when the guard
			// passes and both Expect calls keep the path, one incoming path can leave as two: one
			// marked 0, and one marked 1 with two tokens consumed.
			wpl.AddFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Follows the same steps as ParseIntervalSuffix: way node 0 on a copy for skipping, way node 1
	/// on wpl for the 256 and 257 pair, then the copy is appended.
	/// </summary>
	protected void ParseCastSuffix(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.CopyFrom(wpl);
			AddWayNode(_currentWPList, 0);
			if (CheckLAToken(wpl, 256))
			{
				// Add Way node 1
				AddWayNode(wpl, 1);
				Expect(wpl, 256);
				Expect(wpl, 257);
			}
			wpl.AddFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Follows the same optional 256 and 257 pattern, so a change to this shared shape has to be
	/// repeated in all nine suffix rules.
	/// </summary>
	protected void ParseCollateSuffix(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.CopyFrom(wpl);
			AddWayNode(_currentWPList, 0);
			if (CheckLAToken(wpl, 256))
			{
				// Add Way node 1
				AddWayNode(wpl, 1);
				Expect(wpl, 256);
				Expect(wpl, 257);
			}
			wpl.AddFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Has a body identical to ParseCastSuffix. Only the leading token that ParseValueExpression
	/// consumes before the call tells the two apart.
	/// </summary>
	protected void ParseExtractSuffix(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.CopyFrom(wpl);
			AddWayNode(_currentWPList, 0);
			if (CheckLAToken(wpl, 256))
			{
				// Add Way node 1
				AddWayNode(wpl, 1);
				Expect(wpl, 256);
				Expect(wpl, 257);
			}
			wpl.AddFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	protected void ParseTrimSuffix(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.CopyFrom(wpl);
			AddWayNode(_currentWPList, 0);
			if (CheckLAToken(wpl, 256))
			{
				// Add Way node 1
				AddWayNode(wpl, 1);
				Expect(wpl, 256);
				Expect(wpl, 257);
			}
			wpl.AddFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Follows the same pattern; only the single way node pair 0 and 1 is recorded, whatever the
	/// leading token was.
	/// </summary>
	protected void ParseSubstringSuffix(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.CopyFrom(wpl);
			AddWayNode(_currentWPList, 0);
			if (CheckLAToken(wpl, 256))
			{
				// Add Way node 1
				AddWayNode(wpl, 1);
				Expect(wpl, 256);
				Expect(wpl, 257);
			}
			wpl.AddFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	protected void ParseOverlaySuffix(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.CopyFrom(wpl);
			AddWayNode(_currentWPList, 0);
			if (CheckLAToken(wpl, 256))
			{
				// Add Way node 1
				AddWayNode(wpl, 1);
				Expect(wpl, 256);
				Expect(wpl, 257);
			}
			wpl.AddFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	protected void ParsePositionSuffix(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.CopyFrom(wpl);
			AddWayNode(_currentWPList, 0);
			if (CheckLAToken(wpl, 256))
			{
				// Add Way node 1
				AddWayNode(wpl, 1);
				Expect(wpl, 256);
				Expect(wpl, 257);
			}
			wpl.AddFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Is the last of the nine identical suffix rules and follows the same merge order: the
	/// optional part on wpl first, then the skipping paths appended.
	/// </summary>
	protected void ParseConvertSuffix(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.CopyFrom(wpl);
			AddWayNode(_currentWPList, 0);
			if (CheckLAToken(wpl, 256))
			{
				// Add Way node 1
				AddWayNode(wpl, 1);
				Expect(wpl, 256);
				Expect(wpl, 257);
			}
			wpl.AddFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Node 0 reads a value, token 232, a value, token 207 and a value, then continues with
	/// ParseAndTerms. Node 1 drops the leading value, reading 232, a value, 207 and a value, then
	/// continues with ParseOrTerms.
	/// </summary>
	protected void ParseBooleanTerm(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.MoveFrom(wpl);
			var _tempWPList = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(_currentWPList);
				// Node 0 opens with a whole value, so its guard lists many starting tokens,
				// whereas node 1 needs only token 232.
				if (CheckLAToken(wpl, 294, 54, 150, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 84, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176))
				{
					// Add Way node 0
					AddWayNode(wpl, 0);
					ParseWayPointValue(wpl);
					Expect(wpl, 232);
					ParseWayPointValue(wpl);
					Expect(wpl, 207);
					ParseWayPointValue(wpl);
					ParseAndTerms(wpl);
					_tempWPList.AddFrom(wpl);
				}
				wpl.CopyFrom(_currentWPList);
				if (CheckLAToken(wpl, 232))
				{
					// Add Way node 1
					AddWayNode(wpl, 1);
					Expect(wpl, 232);
					ParseWayPointValue(wpl);
					Expect(wpl, 207);
					ParseWayPointValue(wpl);
					ParseOrTerms(wpl);
					_tempWPList.AddFrom(wpl);
				}
				// Now we have all the paths encoded and we need to prepare the WPList for use by other code
				wpl.MoveFrom(_tempWPList);
			}
			finally
			{
				WayPointListCache.Put(_tempWPList);
			}
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Repeats a group made of token 232, a value, token 207 and a value, and collects in a
	/// separate list the paths that finish each repetition.
	/// </summary>
	protected void ParseAndTerms(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			// The copy is the result being built. It starts as the incoming paths, gets way node 0
			// when its lookahead passes the check against 343 or 80, and grows by one batch on
			// each pass.
			_currentWPList.CopyFrom(wpl);
			if (CheckLAToken(_currentWPList, 343, 80))
			{
				// Add Way node 0
				AddWayNode(_currentWPList, 0);
			}
			// The loop runs as long as any path stays in wpl, so it ends only when wpl has become
			// empty during some pass. The paths handed back come from _currentWPList, not from
			// wpl.
			do
			{
				if (CheckLAToken(wpl, 232))
				{
					// Add Way node 1
					AddWayNode(wpl, 1);
					Expect(wpl, 232);
					ParseWayPointValue(wpl);
					Expect(wpl, 207);
					ParseWayPointValue(wpl);
					// Adds the paths that just finished a repetition to the result, naming way
					// node 0 in the call.
					ListAddWithWayNode(_currentWPList, wpl, 0);
				}
			} while (wpl.Count != 0);
			// Once wpl is empty, the collected paths replace it, so callers see paths that stopped
			// after zero or more repetitions.
			wpl.MoveFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Follows the same steps as ParseAndTerms, token for token. ParseBooleanTerm decides which one
	/// runs by the alternative that matched.
	/// </summary>
	protected void ParseOrTerms(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.CopyFrom(wpl);
			if (CheckLAToken(_currentWPList, 343, 80))
			{
				// Add Way node 0
				AddWayNode(_currentWPList, 0);
			}
			do
			{
				if (CheckLAToken(wpl, 232))
				{
					// Add Way node 1
					AddWayNode(wpl, 1);
					Expect(wpl, 232);
					ParseWayPointValue(wpl);
					Expect(wpl, 207);
					ParseWayPointValue(wpl);
					ListAddWithWayNode(_currentWPList, wpl, 0);
				}
			} while (wpl.Count != 0);
			wpl.MoveFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
	/// <summary>
	/// Handles an optional part. The copy stands for skipping it and is marked with way node 0 when
	/// checked against 343, while wpl tries token 80 followed by a value under way node 1.
	/// </summary>
	protected void ParseLikeEscape(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		var _currentWPList = WayPointListCache.Get();
		try
		{
			_currentWPList.CopyFrom(wpl);
			if (CheckLAToken(_currentWPList, 343))
			{
				// Add Way node 0
				AddWayNode(_currentWPList, 0);
			}
			if (CheckLAToken(wpl, 80))
			{
				// Add Way node 1
				AddWayNode(wpl, 1);
				Expect(wpl, 80);
				ParseWayPointValue(wpl);
			}
			// Appending the copy keeps the paths that skipped the optional part alongside those
			// that read it, in the caller's list.
			wpl.AddFrom(_currentWPList);
		}
		finally
		{
			WayPointListCache.Put(_currentWPList);
		}
	}
}
}
