/*
 * Alt31 takes a set of parse positions held in a WayPointList and tries 284 alternatives against
 * it, one after another. It keeps the positions reached by every alternative whose lookahead check
 * passes. The incoming list is moved aside into backupEnds, and each alternative starts again from
 * that saved set, tests the lookahead with CheckLAToken, tags the positions with its alternative
 * index through AddWayNode and then consumes input. The first alternative consumes input through
 * identifierWayCalc; all the others call Expect with a single token. The positions from the
 * passing alternatives are gathered in retV31, which finally replaces the contents of ends, so the
 * caller's list is both the input and the output. Both helper lists are borrowed from
 * WayPointListCache and handed back in finally blocks.
 */
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	internal partial class AccessParser : BaseParser
	{
		
		/// <summary>
		/// Works on ends in place: on entry it holds the positions to continue from, and on return
		/// it holds the union of the positions reached by each alternative whose check passed.
		/// Alternatives do not exclude each other, since there is no early exit after a match;
		/// every one of the 284 blocks is visited on every call that gets past the empty check.
		/// Each block repeats one fixed shape: reset ends, check the lookahead, record the index,
		/// consume, collect. Any new alternative has to follow that shape, or it will see positions
		/// left behind by the block before it.
		/// </summary>
		protected void Alt31( WayPointList ends )
{
	// With no positions there is nothing to continue from, so the method returns at once. It
	// leaves ends empty and never borrows a list from WayPointListCache, which is why this check
	// comes before the first Get.
	if ( ends.Count == 0 )
	{
		return;
	}
	// backupEnds is taken from the cache here, and its matching Put sits in the outer finally at
	// the end of the method. The outer try starts right after the Get, so the list is returned
	// however the method exits, including when a later call throws.
	WayPointList backupEnds = WayPointListCache.Get();
	try
	{
		// From here on, the original positions live in backupEnds. ends becomes scratch space that
		// each alternative overwrites, so nothing in the loop-like sequence below may rely on ends
		// still holding the caller's input.
		backupEnds.MoveFrom( ends );
		// retV31 is the accumulator for the results of every passing alternative. It has its own
		// try/finally, nested inside the one for backupEnds, so the two lists go back to the cache
		// in the reverse order of borrowing.
		WayPointList retV31 = WayPointListCache.Get();
		try
		{
			{
				// The reset has to come before CheckLAToken, because the check is given ends and
				// not backupEnds. Without it, this block would test and extend whatever positions
				// were in ends before. In the first block that reset matters less, since MoveFrom
				// just emptied ends into backupEnds, but it keeps every block the same.
				ends.CopyFrom( backupEnds );
				// Unlike the other blocks, this check lists 16 tokens at once, because the branch
				// goes on into identifierWayCalc rather than expecting one token. Ten of these
				// tokens (11, 12, 13, 14, 15, 54, 87, 171, 191 and 233) also have their own
				// single-token block further down. Six of them (3, 4, 16, 17, 18 and 19) are
				// accepted only here.
				if ( CheckLAToken( ends, new int[]{3, 19, 18, 4, 15, 14, 191, 13, 171, 87, 54, 11, 17, 16, 233, 12} ))
				{
					// Alternative indexes run from 0 here up to 283 in the last block, one per
					// block and with no gaps. The token numbers checked by the later blocks do
					// have gaps. AddWayNode is called before any input is consumed, so it sees
					// ends in exactly the state that CheckLAToken just tested.
					AddWayNode( ends, 0 );
					// This is the only block that hands ends to another rule method instead of to
					// Expect. Whatever positions identifierWayCalc leaves in ends are what this
					// alternative contributes.
					identifierWayCalc( ends );
					// AddFrom appends to the results rather than replacing them, so the ends from
					// this branch stay in retV31 while the following blocks reset ends and try
					// their own alternatives. Results land in retV31 in block order.
					retV31.AddFrom( ends );
				}
			}
			{
				// Token 11 is also in the first block's set. When the lookahead allows 11, both
				// block 0 and this block pass their checks. retV31 then holds the positions from
				// identifierWayCalc, tagged 0, followed by the positions after Expect(11), tagged
				// 1.
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{11} ))
				{
					AddWayNode( ends, 1 );
					// In every single-token block, the token passed to Expect is the same one
					// CheckLAToken just tested, so Expect only runs on positions where that token
					// was allowed by the check.
					Expect( ends, 11 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 12 is another overlap with the first block: a lookahead of 12 passes both
				// block 0 and this block, index 2.
				if ( CheckLAToken( ends, new int[]{12} ))
				{
					AddWayNode( ends, 2 );
					Expect( ends, 12 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 13 overlaps with the first block in the same way, giving results tagged 0
				// and 3 for the same lookahead.
				if ( CheckLAToken( ends, new int[]{13} ))
				{
					AddWayNode( ends, 3 );
					Expect( ends, 13 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 14 overlaps with the first block too; this block records index 4.
				if ( CheckLAToken( ends, new int[]{14} ))
				{
					AddWayNode( ends, 4 );
					Expect( ends, 14 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 15 is the last of the low overlaps with the first block; this block
				// records index 5.
				if ( CheckLAToken( ends, new int[]{15} ))
				{
					AddWayNode( ends, 5 );
					Expect( ends, 15 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// The single-token blocks jump from 15 to 20 here. Tokens 16, 17, 18 and 19 have
				// no block of their own and can only be taken through the first block and
				// identifierWayCalc.
				if ( CheckLAToken( ends, new int[]{20} ))
				{
					// From this block until token 146, the recorded index is always the token
					// minus 14. For example, token 20 gives 6, and token 146 gives 132.
					AddWayNode( ends, 6 );
					Expect( ends, 20 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{21} ))
				{
					AddWayNode( ends, 7 );
					Expect( ends, 21 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{22} ))
				{
					AddWayNode( ends, 8 );
					Expect( ends, 22 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{23} ))
				{
					AddWayNode( ends, 9 );
					Expect( ends, 23 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{24} ))
				{
					AddWayNode( ends, 10 );
					Expect( ends, 24 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{25} ))
				{
					AddWayNode( ends, 11 );
					Expect( ends, 25 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{26} ))
				{
					AddWayNode( ends, 12 );
					Expect( ends, 26 );
					retV31.AddFrom( ends );
				}
			}
			{
				// Worked check of the offset-14 rule in the middle of the run: token 27 gives 27 -
				// 14 = 13, the index this block records. Token 100 further down gives 86.
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{27} ))
				{
					AddWayNode( ends, 13 );
					Expect( ends, 27 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{28} ))
				{
					AddWayNode( ends, 14 );
					Expect( ends, 28 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{29} ))
				{
					AddWayNode( ends, 15 );
					Expect( ends, 29 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{30} ))
				{
					AddWayNode( ends, 16 );
					Expect( ends, 30 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{31} ))
				{
					AddWayNode( ends, 17 );
					Expect( ends, 31 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{32} ))
				{
					AddWayNode( ends, 18 );
					Expect( ends, 32 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{33} ))
				{
					AddWayNode( ends, 19 );
					Expect( ends, 33 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{34} ))
				{
					AddWayNode( ends, 20 );
					Expect( ends, 34 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{35} ))
				{
					AddWayNode( ends, 21 );
					Expect( ends, 35 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{36} ))
				{
					AddWayNode( ends, 22 );
					Expect( ends, 36 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{37} ))
				{
					AddWayNode( ends, 23 );
					Expect( ends, 37 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{38} ))
				{
					AddWayNode( ends, 24 );
					Expect( ends, 38 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{39} ))
				{
					AddWayNode( ends, 25 );
					Expect( ends, 39 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{40} ))
				{
					AddWayNode( ends, 26 );
					Expect( ends, 40 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{41} ))
				{
					AddWayNode( ends, 27 );
					Expect( ends, 41 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{42} ))
				{
					AddWayNode( ends, 28 );
					Expect( ends, 42 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{43} ))
				{
					AddWayNode( ends, 29 );
					Expect( ends, 43 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{44} ))
				{
					AddWayNode( ends, 30 );
					Expect( ends, 44 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{45} ))
				{
					AddWayNode( ends, 31 );
					Expect( ends, 45 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{46} ))
				{
					AddWayNode( ends, 32 );
					Expect( ends, 46 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{47} ))
				{
					AddWayNode( ends, 33 );
					Expect( ends, 47 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{48} ))
				{
					AddWayNode( ends, 34 );
					Expect( ends, 48 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{49} ))
				{
					AddWayNode( ends, 35 );
					Expect( ends, 49 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{50} ))
				{
					AddWayNode( ends, 36 );
					Expect( ends, 50 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{51} ))
				{
					AddWayNode( ends, 37 );
					Expect( ends, 51 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{52} ))
				{
					AddWayNode( ends, 38 );
					Expect( ends, 52 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{53} ))
				{
					AddWayNode( ends, 39 );
					Expect( ends, 53 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 54 is in the first block's set as well. A lookahead of 54 therefore passes
				// block 0 and this block, index 40, and both sets of positions end up in retV31.
				if ( CheckLAToken( ends, new int[]{54} ))
				{
					AddWayNode( ends, 40 );
					Expect( ends, 54 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{55} ))
				{
					AddWayNode( ends, 41 );
					Expect( ends, 55 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{56} ))
				{
					AddWayNode( ends, 42 );
					Expect( ends, 56 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{57} ))
				{
					AddWayNode( ends, 43 );
					Expect( ends, 57 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{58} ))
				{
					AddWayNode( ends, 44 );
					Expect( ends, 58 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{59} ))
				{
					AddWayNode( ends, 45 );
					Expect( ends, 59 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{60} ))
				{
					AddWayNode( ends, 46 );
					Expect( ends, 60 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{61} ))
				{
					AddWayNode( ends, 47 );
					Expect( ends, 61 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{62} ))
				{
					AddWayNode( ends, 48 );
					Expect( ends, 62 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{63} ))
				{
					AddWayNode( ends, 49 );
					Expect( ends, 63 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{64} ))
				{
					AddWayNode( ends, 50 );
					Expect( ends, 64 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{65} ))
				{
					AddWayNode( ends, 51 );
					Expect( ends, 65 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{66} ))
				{
					AddWayNode( ends, 52 );
					Expect( ends, 66 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{67} ))
				{
					AddWayNode( ends, 53 );
					Expect( ends, 67 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{68} ))
				{
					AddWayNode( ends, 54 );
					Expect( ends, 68 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{69} ))
				{
					AddWayNode( ends, 55 );
					Expect( ends, 69 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{70} ))
				{
					AddWayNode( ends, 56 );
					Expect( ends, 70 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{71} ))
				{
					AddWayNode( ends, 57 );
					Expect( ends, 71 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{72} ))
				{
					AddWayNode( ends, 58 );
					Expect( ends, 72 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{73} ))
				{
					AddWayNode( ends, 59 );
					Expect( ends, 73 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{74} ))
				{
					AddWayNode( ends, 60 );
					Expect( ends, 74 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{75} ))
				{
					AddWayNode( ends, 61 );
					Expect( ends, 75 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{76} ))
				{
					AddWayNode( ends, 62 );
					Expect( ends, 76 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{77} ))
				{
					AddWayNode( ends, 63 );
					Expect( ends, 77 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{78} ))
				{
					AddWayNode( ends, 64 );
					Expect( ends, 78 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{79} ))
				{
					AddWayNode( ends, 65 );
					Expect( ends, 79 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{80} ))
				{
					AddWayNode( ends, 66 );
					Expect( ends, 80 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{81} ))
				{
					AddWayNode( ends, 67 );
					Expect( ends, 81 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{82} ))
				{
					AddWayNode( ends, 68 );
					Expect( ends, 82 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{83} ))
				{
					AddWayNode( ends, 69 );
					Expect( ends, 83 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{84} ))
				{
					AddWayNode( ends, 70 );
					Expect( ends, 84 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{85} ))
				{
					AddWayNode( ends, 71 );
					Expect( ends, 85 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{86} ))
				{
					AddWayNode( ends, 72 );
					Expect( ends, 86 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 87 is another token shared with the first block. When it is allowed,
				// retV31 receives ends tagged 0 and ends tagged 73.
				if ( CheckLAToken( ends, new int[]{87} ))
				{
					AddWayNode( ends, 73 );
					Expect( ends, 87 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{88} ))
				{
					AddWayNode( ends, 74 );
					Expect( ends, 88 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{89} ))
				{
					AddWayNode( ends, 75 );
					Expect( ends, 89 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{90} ))
				{
					AddWayNode( ends, 76 );
					Expect( ends, 90 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{91} ))
				{
					AddWayNode( ends, 77 );
					Expect( ends, 91 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{92} ))
				{
					AddWayNode( ends, 78 );
					Expect( ends, 92 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{93} ))
				{
					AddWayNode( ends, 79 );
					Expect( ends, 93 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{94} ))
				{
					AddWayNode( ends, 80 );
					Expect( ends, 94 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{95} ))
				{
					AddWayNode( ends, 81 );
					Expect( ends, 95 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{96} ))
				{
					AddWayNode( ends, 82 );
					Expect( ends, 96 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{97} ))
				{
					AddWayNode( ends, 83 );
					Expect( ends, 97 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{98} ))
				{
					AddWayNode( ends, 84 );
					Expect( ends, 98 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{99} ))
				{
					AddWayNode( ends, 85 );
					Expect( ends, 99 );
					retV31.AddFrom( ends );
				}
			}
			{
				// Halfway through the offset-14 run, token 100 is checked and index 86 is
				// recorded. Changing the order of the blocks would not change which positions are
				// collected, since each one starts from backupEnds. It would only change the order
				// in which their results sit in retV31.
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{100} ))
				{
					AddWayNode( ends, 86 );
					Expect( ends, 100 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{101} ))
				{
					AddWayNode( ends, 87 );
					Expect( ends, 101 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{102} ))
				{
					AddWayNode( ends, 88 );
					Expect( ends, 102 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{103} ))
				{
					AddWayNode( ends, 89 );
					Expect( ends, 103 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{104} ))
				{
					AddWayNode( ends, 90 );
					Expect( ends, 104 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{105} ))
				{
					AddWayNode( ends, 91 );
					Expect( ends, 105 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{106} ))
				{
					AddWayNode( ends, 92 );
					Expect( ends, 106 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{107} ))
				{
					AddWayNode( ends, 93 );
					Expect( ends, 107 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{108} ))
				{
					AddWayNode( ends, 94 );
					Expect( ends, 108 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{109} ))
				{
					AddWayNode( ends, 95 );
					Expect( ends, 109 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{110} ))
				{
					AddWayNode( ends, 96 );
					Expect( ends, 110 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{111} ))
				{
					AddWayNode( ends, 97 );
					Expect( ends, 111 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{112} ))
				{
					AddWayNode( ends, 98 );
					Expect( ends, 112 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{113} ))
				{
					AddWayNode( ends, 99 );
					Expect( ends, 113 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{114} ))
				{
					AddWayNode( ends, 100 );
					Expect( ends, 114 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{115} ))
				{
					AddWayNode( ends, 101 );
					Expect( ends, 115 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{116} ))
				{
					AddWayNode( ends, 102 );
					Expect( ends, 116 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{117} ))
				{
					AddWayNode( ends, 103 );
					Expect( ends, 117 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{118} ))
				{
					AddWayNode( ends, 104 );
					Expect( ends, 118 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{119} ))
				{
					AddWayNode( ends, 105 );
					Expect( ends, 119 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{120} ))
				{
					AddWayNode( ends, 106 );
					Expect( ends, 120 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{121} ))
				{
					AddWayNode( ends, 107 );
					Expect( ends, 121 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{122} ))
				{
					AddWayNode( ends, 108 );
					Expect( ends, 122 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{123} ))
				{
					AddWayNode( ends, 109 );
					Expect( ends, 123 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{124} ))
				{
					AddWayNode( ends, 110 );
					Expect( ends, 124 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{125} ))
				{
					AddWayNode( ends, 111 );
					Expect( ends, 125 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{126} ))
				{
					AddWayNode( ends, 112 );
					Expect( ends, 126 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{127} ))
				{
					AddWayNode( ends, 113 );
					Expect( ends, 127 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{128} ))
				{
					AddWayNode( ends, 114 );
					Expect( ends, 128 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{129} ))
				{
					AddWayNode( ends, 115 );
					Expect( ends, 129 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{130} ))
				{
					AddWayNode( ends, 116 );
					Expect( ends, 130 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{131} ))
				{
					AddWayNode( ends, 117 );
					Expect( ends, 131 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{132} ))
				{
					AddWayNode( ends, 118 );
					Expect( ends, 132 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{133} ))
				{
					AddWayNode( ends, 119 );
					Expect( ends, 133 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{134} ))
				{
					AddWayNode( ends, 120 );
					Expect( ends, 134 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{135} ))
				{
					AddWayNode( ends, 121 );
					Expect( ends, 135 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{136} ))
				{
					AddWayNode( ends, 122 );
					Expect( ends, 136 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{137} ))
				{
					AddWayNode( ends, 123 );
					Expect( ends, 137 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{138} ))
				{
					AddWayNode( ends, 124 );
					Expect( ends, 138 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{139} ))
				{
					AddWayNode( ends, 125 );
					Expect( ends, 139 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{140} ))
				{
					AddWayNode( ends, 126 );
					Expect( ends, 140 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{141} ))
				{
					AddWayNode( ends, 127 );
					Expect( ends, 141 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{142} ))
				{
					AddWayNode( ends, 128 );
					Expect( ends, 142 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{143} ))
				{
					AddWayNode( ends, 129 );
					Expect( ends, 143 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{144} ))
				{
					AddWayNode( ends, 130 );
					Expect( ends, 144 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{145} ))
				{
					AddWayNode( ends, 131 );
					Expect( ends, 145 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// This is the last block of the offset-14 run: token 146 maps to index 132.
				if ( CheckLAToken( ends, new int[]{146} ))
				{
					AddWayNode( ends, 132 );
					Expect( ends, 146 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Tokens 147 and 148 have no block, and neither is in the first block's set. A
				// lookahead of either one is matched by no alternative here, so it adds nothing to
				// retV31. From this block the offset is 16: token 149 maps to index 133, and so on
				// up to token 195 at index 179.
				if ( CheckLAToken( ends, new int[]{149} ))
				{
					AddWayNode( ends, 133 );
					Expect( ends, 149 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{150} ))
				{
					AddWayNode( ends, 134 );
					Expect( ends, 150 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{151} ))
				{
					AddWayNode( ends, 135 );
					Expect( ends, 151 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{152} ))
				{
					AddWayNode( ends, 136 );
					Expect( ends, 152 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{153} ))
				{
					AddWayNode( ends, 137 );
					Expect( ends, 153 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{154} ))
				{
					AddWayNode( ends, 138 );
					Expect( ends, 154 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{155} ))
				{
					AddWayNode( ends, 139 );
					Expect( ends, 155 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{156} ))
				{
					AddWayNode( ends, 140 );
					Expect( ends, 156 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{157} ))
				{
					AddWayNode( ends, 141 );
					Expect( ends, 157 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{158} ))
				{
					AddWayNode( ends, 142 );
					Expect( ends, 158 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{159} ))
				{
					AddWayNode( ends, 143 );
					Expect( ends, 159 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{160} ))
				{
					AddWayNode( ends, 144 );
					Expect( ends, 160 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{161} ))
				{
					AddWayNode( ends, 145 );
					Expect( ends, 161 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{162} ))
				{
					AddWayNode( ends, 146 );
					Expect( ends, 162 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{163} ))
				{
					AddWayNode( ends, 147 );
					Expect( ends, 163 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{164} ))
				{
					AddWayNode( ends, 148 );
					Expect( ends, 164 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{165} ))
				{
					AddWayNode( ends, 149 );
					Expect( ends, 165 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{166} ))
				{
					AddWayNode( ends, 150 );
					Expect( ends, 166 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{167} ))
				{
					AddWayNode( ends, 151 );
					Expect( ends, 167 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{168} ))
				{
					AddWayNode( ends, 152 );
					Expect( ends, 168 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{169} ))
				{
					AddWayNode( ends, 153 );
					Expect( ends, 169 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{170} ))
				{
					AddWayNode( ends, 154 );
					Expect( ends, 170 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 171 is also listed in the first block's check. When it is allowed, this
				// block (index 155) and block 0 both contribute positions.
				if ( CheckLAToken( ends, new int[]{171} ))
				{
					AddWayNode( ends, 155 );
					Expect( ends, 171 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{172} ))
				{
					AddWayNode( ends, 156 );
					Expect( ends, 172 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{173} ))
				{
					AddWayNode( ends, 157 );
					Expect( ends, 173 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{174} ))
				{
					AddWayNode( ends, 158 );
					Expect( ends, 174 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{175} ))
				{
					AddWayNode( ends, 159 );
					Expect( ends, 175 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{176} ))
				{
					AddWayNode( ends, 160 );
					Expect( ends, 176 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{177} ))
				{
					AddWayNode( ends, 161 );
					Expect( ends, 177 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{178} ))
				{
					AddWayNode( ends, 162 );
					Expect( ends, 178 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{179} ))
				{
					AddWayNode( ends, 163 );
					Expect( ends, 179 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{180} ))
				{
					AddWayNode( ends, 164 );
					Expect( ends, 180 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{181} ))
				{
					AddWayNode( ends, 165 );
					Expect( ends, 181 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{182} ))
				{
					AddWayNode( ends, 166 );
					Expect( ends, 182 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{183} ))
				{
					AddWayNode( ends, 167 );
					Expect( ends, 183 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{184} ))
				{
					AddWayNode( ends, 168 );
					Expect( ends, 184 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{185} ))
				{
					AddWayNode( ends, 169 );
					Expect( ends, 185 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{186} ))
				{
					AddWayNode( ends, 170 );
					Expect( ends, 186 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{187} ))
				{
					AddWayNode( ends, 171 );
					Expect( ends, 187 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{188} ))
				{
					AddWayNode( ends, 172 );
					Expect( ends, 188 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{189} ))
				{
					AddWayNode( ends, 173 );
					Expect( ends, 189 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{190} ))
				{
					AddWayNode( ends, 174 );
					Expect( ends, 190 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 191 is shared with the first block too. Its single-token block records
				// index 175, which fits the offset-16 rule: 191 - 16 = 175.
				if ( CheckLAToken( ends, new int[]{191} ))
				{
					AddWayNode( ends, 175 );
					Expect( ends, 191 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{192} ))
				{
					AddWayNode( ends, 176 );
					Expect( ends, 192 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{193} ))
				{
					AddWayNode( ends, 177 );
					Expect( ends, 193 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{194} ))
				{
					AddWayNode( ends, 178 );
					Expect( ends, 194 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{195} ))
				{
					AddWayNode( ends, 179 );
					Expect( ends, 195 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 196 is skipped, so from this block the offset becomes 17. Token 197 maps
				// to index 180, and token 201 maps to index 184.
				if ( CheckLAToken( ends, new int[]{197} ))
				{
					AddWayNode( ends, 180 );
					Expect( ends, 197 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{198} ))
				{
					AddWayNode( ends, 181 );
					Expect( ends, 198 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{199} ))
				{
					AddWayNode( ends, 182 );
					Expect( ends, 199 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{200} ))
				{
					AddWayNode( ends, 183 );
					Expect( ends, 200 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{201} ))
				{
					AddWayNode( ends, 184 );
					Expect( ends, 201 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Tokens 202 and 203 have no block, so the offset grows to 19 for the two tokens
				// 204 and 205, which record indexes 185 and 186.
				if ( CheckLAToken( ends, new int[]{204} ))
				{
					AddWayNode( ends, 185 );
					Expect( ends, 204 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{205} ))
				{
					AddWayNode( ends, 186 );
					Expect( ends, 205 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 206 is skipped. From here the offset is 20 all the way to token 301: token
				// 207 maps to index 187, and token 301 maps to index 281.
				if ( CheckLAToken( ends, new int[]{207} ))
				{
					AddWayNode( ends, 187 );
					Expect( ends, 207 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{208} ))
				{
					AddWayNode( ends, 188 );
					Expect( ends, 208 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{209} ))
				{
					AddWayNode( ends, 189 );
					Expect( ends, 209 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{210} ))
				{
					AddWayNode( ends, 190 );
					Expect( ends, 210 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{211} ))
				{
					AddWayNode( ends, 191 );
					Expect( ends, 211 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{212} ))
				{
					AddWayNode( ends, 192 );
					Expect( ends, 212 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{213} ))
				{
					AddWayNode( ends, 193 );
					Expect( ends, 213 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{214} ))
				{
					AddWayNode( ends, 194 );
					Expect( ends, 214 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{215} ))
				{
					AddWayNode( ends, 195 );
					Expect( ends, 215 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{216} ))
				{
					AddWayNode( ends, 196 );
					Expect( ends, 216 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{217} ))
				{
					AddWayNode( ends, 197 );
					Expect( ends, 217 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{218} ))
				{
					AddWayNode( ends, 198 );
					Expect( ends, 218 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{219} ))
				{
					AddWayNode( ends, 199 );
					Expect( ends, 219 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{220} ))
				{
					AddWayNode( ends, 200 );
					Expect( ends, 220 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{221} ))
				{
					AddWayNode( ends, 201 );
					Expect( ends, 221 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{222} ))
				{
					AddWayNode( ends, 202 );
					Expect( ends, 222 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{223} ))
				{
					AddWayNode( ends, 203 );
					Expect( ends, 223 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{224} ))
				{
					AddWayNode( ends, 204 );
					Expect( ends, 224 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{225} ))
				{
					AddWayNode( ends, 205 );
					Expect( ends, 225 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{226} ))
				{
					AddWayNode( ends, 206 );
					Expect( ends, 226 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{227} ))
				{
					AddWayNode( ends, 207 );
					Expect( ends, 227 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{228} ))
				{
					AddWayNode( ends, 208 );
					Expect( ends, 228 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{229} ))
				{
					AddWayNode( ends, 209 );
					Expect( ends, 229 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{230} ))
				{
					AddWayNode( ends, 210 );
					Expect( ends, 230 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{231} ))
				{
					AddWayNode( ends, 211 );
					Expect( ends, 231 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{232} ))
				{
					AddWayNode( ends, 212 );
					Expect( ends, 232 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 233 is the last token shared with the first block's set. Its own block
				// records index 213, since 233 - 20 = 213, so a lookahead of 233 yields results
				// tagged 0 and 213.
				if ( CheckLAToken( ends, new int[]{233} ))
				{
					AddWayNode( ends, 213 );
					Expect( ends, 233 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{234} ))
				{
					AddWayNode( ends, 214 );
					Expect( ends, 234 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{235} ))
				{
					AddWayNode( ends, 215 );
					Expect( ends, 235 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{236} ))
				{
					AddWayNode( ends, 216 );
					Expect( ends, 236 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{237} ))
				{
					AddWayNode( ends, 217 );
					Expect( ends, 237 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{238} ))
				{
					AddWayNode( ends, 218 );
					Expect( ends, 238 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{239} ))
				{
					AddWayNode( ends, 219 );
					Expect( ends, 239 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{240} ))
				{
					AddWayNode( ends, 220 );
					Expect( ends, 240 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{241} ))
				{
					AddWayNode( ends, 221 );
					Expect( ends, 241 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{242} ))
				{
					AddWayNode( ends, 222 );
					Expect( ends, 242 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{243} ))
				{
					AddWayNode( ends, 223 );
					Expect( ends, 243 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{244} ))
				{
					AddWayNode( ends, 224 );
					Expect( ends, 244 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{245} ))
				{
					AddWayNode( ends, 225 );
					Expect( ends, 245 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{246} ))
				{
					AddWayNode( ends, 226 );
					Expect( ends, 246 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{247} ))
				{
					AddWayNode( ends, 227 );
					Expect( ends, 247 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{248} ))
				{
					AddWayNode( ends, 228 );
					Expect( ends, 248 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{249} ))
				{
					AddWayNode( ends, 229 );
					Expect( ends, 249 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Still under the offset-20 rule: token 250 maps to index 230. With one branch per
				// token, adding a token in the middle would force every later index in this
				// sequence to shift by one.
				if ( CheckLAToken( ends, new int[]{250} ))
				{
					AddWayNode( ends, 230 );
					Expect( ends, 250 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{251} ))
				{
					AddWayNode( ends, 231 );
					Expect( ends, 251 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{252} ))
				{
					AddWayNode( ends, 232 );
					Expect( ends, 252 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{253} ))
				{
					AddWayNode( ends, 233 );
					Expect( ends, 253 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{254} ))
				{
					AddWayNode( ends, 234 );
					Expect( ends, 254 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{255} ))
				{
					AddWayNode( ends, 235 );
					Expect( ends, 255 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{256} ))
				{
					AddWayNode( ends, 236 );
					Expect( ends, 256 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{257} ))
				{
					AddWayNode( ends, 237 );
					Expect( ends, 257 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{258} ))
				{
					AddWayNode( ends, 238 );
					Expect( ends, 258 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{259} ))
				{
					AddWayNode( ends, 239 );
					Expect( ends, 259 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{260} ))
				{
					AddWayNode( ends, 240 );
					Expect( ends, 260 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{261} ))
				{
					AddWayNode( ends, 241 );
					Expect( ends, 261 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{262} ))
				{
					AddWayNode( ends, 242 );
					Expect( ends, 262 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{263} ))
				{
					AddWayNode( ends, 243 );
					Expect( ends, 263 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{264} ))
				{
					AddWayNode( ends, 244 );
					Expect( ends, 264 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{265} ))
				{
					AddWayNode( ends, 245 );
					Expect( ends, 265 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{266} ))
				{
					AddWayNode( ends, 246 );
					Expect( ends, 266 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{267} ))
				{
					AddWayNode( ends, 247 );
					Expect( ends, 267 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{268} ))
				{
					AddWayNode( ends, 248 );
					Expect( ends, 268 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{269} ))
				{
					AddWayNode( ends, 249 );
					Expect( ends, 269 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{270} ))
				{
					AddWayNode( ends, 250 );
					Expect( ends, 270 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{271} ))
				{
					AddWayNode( ends, 251 );
					Expect( ends, 271 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{272} ))
				{
					AddWayNode( ends, 252 );
					Expect( ends, 272 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{273} ))
				{
					AddWayNode( ends, 253 );
					Expect( ends, 273 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{274} ))
				{
					AddWayNode( ends, 254 );
					Expect( ends, 274 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{275} ))
				{
					AddWayNode( ends, 255 );
					Expect( ends, 275 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{276} ))
				{
					AddWayNode( ends, 256 );
					Expect( ends, 276 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{277} ))
				{
					AddWayNode( ends, 257 );
					Expect( ends, 277 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{278} ))
				{
					AddWayNode( ends, 258 );
					Expect( ends, 278 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{279} ))
				{
					AddWayNode( ends, 259 );
					Expect( ends, 279 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{280} ))
				{
					AddWayNode( ends, 260 );
					Expect( ends, 280 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{281} ))
				{
					AddWayNode( ends, 261 );
					Expect( ends, 281 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{282} ))
				{
					AddWayNode( ends, 262 );
					Expect( ends, 282 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{283} ))
				{
					AddWayNode( ends, 263 );
					Expect( ends, 283 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{284} ))
				{
					AddWayNode( ends, 264 );
					Expect( ends, 284 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{285} ))
				{
					AddWayNode( ends, 265 );
					Expect( ends, 285 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{286} ))
				{
					AddWayNode( ends, 266 );
					Expect( ends, 286 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{287} ))
				{
					AddWayNode( ends, 267 );
					Expect( ends, 287 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{288} ))
				{
					AddWayNode( ends, 268 );
					Expect( ends, 288 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{289} ))
				{
					AddWayNode( ends, 269 );
					Expect( ends, 289 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{290} ))
				{
					AddWayNode( ends, 270 );
					Expect( ends, 290 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{291} ))
				{
					AddWayNode( ends, 271 );
					Expect( ends, 291 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{292} ))
				{
					AddWayNode( ends, 272 );
					Expect( ends, 292 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{293} ))
				{
					AddWayNode( ends, 273 );
					Expect( ends, 293 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{294} ))
				{
					AddWayNode( ends, 274 );
					Expect( ends, 294 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{295} ))
				{
					AddWayNode( ends, 275 );
					Expect( ends, 295 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{296} ))
				{
					AddWayNode( ends, 276 );
					Expect( ends, 296 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{297} ))
				{
					AddWayNode( ends, 277 );
					Expect( ends, 297 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{298} ))
				{
					AddWayNode( ends, 278 );
					Expect( ends, 298 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{299} ))
				{
					AddWayNode( ends, 279 );
					Expect( ends, 299 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 300 maps to index 280 under the offset-20 rule, one block before that run
				// ends at token 301.
				if ( CheckLAToken( ends, new int[]{300} ))
				{
					AddWayNode( ends, 280 );
					Expect( ends, 300 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{301} ))
				{
					AddWayNode( ends, 281 );
					Expect( ends, 301 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				// Token 302 has no block, so the last two blocks use an offset of 21: token 303
				// maps to index 282, and token 304 maps to index 283.
				if ( CheckLAToken( ends, new int[]{303} ))
				{
					AddWayNode( ends, 282 );
					Expect( ends, 303 );
					retV31.AddFrom( ends );
				}
			}
			{
				ends.CopyFrom( backupEnds );
				if ( CheckLAToken( ends, new int[]{304} ))
				{
					// This is the final block, with index 283 and token 304, which makes 284
					// alternatives in all, numbered 0 to 283.
					AddWayNode( ends, 283 );
					Expect( ends, 304 );
					retV31.AddFrom( ends );
				}
			}
			// Only now does ends receive a result. Its final contents are whatever MoveFrom brings
			// over from retV31, which holds only what the blocks whose checks passed added through
			// AddFrom. The scratch positions left in ends by the last block tried are not part of
			// the result. A lookahead matched by none of the checks therefore leaves no
			// alternative's positions in ends.
			ends.MoveFrom( retV31 );
		}
		finally
		{
			// retV31 goes back to the cache whether the blocks finish or a call such as Expect or
			// identifierWayCalc throws, so it must not be touched after this point. It is returned
			// before backupEnds, the reverse of the order in which the two lists were borrowed.
			WayPointListCache.Put( retV31 );
		}
	}
	finally
	{
		// backupEnds is returned last, in the outer finally. It was borrowed first and is still
		// needed by every block until the accumulation ends, so it cannot go back before retV31 is
		// done.
		WayPointListCache.Put( backupEnds );
	}
}
	}
}
