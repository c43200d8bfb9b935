/*
 * Parses operator-level grammar rules over a WayPointList, which holds candidate parse paths that
 * all advance together. Each rule returns at once on an empty list, and it borrows scratch lists
 * from WayPointListCache that go back in finally blocks. Three shapes recur. A repetition loop
 * keeps the zero-round paths tagged with way node 0 and adds the paths from each further round. An
 * alternation restores a saved snapshot before each branch and unions the branch outcomes. An
 * optional part merges a skip path with the taken path. AddWayNode records on each path which
 * branch it took.
 */
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	internal partial class WayPointParser3 : BaseParser
	{
		
		/// <summary>
		/// Repetition of zero or more operand-with-suffix items, each starting with one of four
		/// lookahead tokens. On return, a holds the paths that stopped after zero, one, two or more
		/// items.
		/// </summary>
		protected void ParseOperandSequence(WayPointList a)
		{
			if (a.Count == 0)
				return;
			// result collects the finished paths; it comes from the cache and goes back in the
			// finally block even if parsing throws.
			WayPointList result = WayPointListCache.Get();
			try
			{
				result.CopyFrom(a);
				
				// This copy, tagged with way node 0, stands for ending the repetition before any
				// item.
				AddWayNode(result, 0);
				while(true)
				{
					// This lookahead set is the union of ParseOperandWithSuffix's two branch sets
					// (539, 537, 538 and 85), so a round starts only where one of its branches can
					// start.
					if ( CheckLAToken(a, new int[]{539, 537, 538, 85}) )
					{
						
						// Way node 1 marks a path that takes one more round.
						AddWayNode(a, 1);
						ParseOperandWithSuffix(a);
						
						// Paths that finished this round are saved into result as a possible
						// stopping point, while a stays live for the next round.
						ListAddWithWayNode(result, a, 0);
					}
					
					
					// This is the loop's only exit: it runs until a is empty.
					if(a.Count == 0)
						break;
				}
				
				// a is replaced by every stopping point collected, so paths that took zero rounds
				// and paths that took two rounds both come back.
				a.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		
		/// <summary>
		/// Alternation between an operator token followed by a multiplicative expression (way 0)
		/// and token 85 followed by one (way 1).
		/// </summary>
		protected void ParseOperandWithSuffix(WayPointList a)
		{
			if (a.Count == 0)
				return;
			WayPointList result = WayPointListCache.Get();
			try
			{
				// Snapshot: result takes every incoming path, so each branch can restart from the
				// same input.
				result.MoveFrom(a);
				WayPointList result2 = WayPointListCache.Get();
				try
				{
					// Restoring the snapshot means branch 0 starts from the original paths and not
					// from anything another branch changed.
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{539, 537, 538}))
					{
						
						AddWayNode(a, 0);
						ParseOperatorToken(a);
						ParseMultiplicativeExpression(a);
						
						// Branch outcomes accumulate in result2, because a is overwritten by the
						// next CopyFrom.
						result2.AddFrom(a);
					}
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{85}))
					{
						
						AddWayNode(a, 1);
						Expect(a, 85);
						ParseMultiplicativeExpression(a);
						
						result2.AddFrom(a);
					}
					
					// a becomes the union of both branches' surviving paths.
					a.MoveFrom(result2);
					return;
				}
				finally
				{
					WayPointListCache.Put(result2);
				}
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		
		/// <summary>
		/// Alternation over the single tokens 537, 538 and 539, tagged way nodes 0, 1 and 2. For
		/// example, a path whose lookahead is 538 fits only the second check, so it gets way node
		/// 1, consumes 538 and is added to result2.
		/// </summary>
		protected void ParseOperatorToken(WayPointList a)
		{
			if (a.Count == 0)
				return;
			WayPointList result = WayPointListCache.Get();
			try
			{
				result.MoveFrom(a);
				WayPointList result2 = WayPointListCache.Get();
				try
				{
					// Each branch restores the snapshot first, so a failed check in one branch
					// leaves the next branch's input intact.
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{537}))
					{
						
						AddWayNode(a, 0);
						Expect(a, 537);
						
						result2.AddFrom(a);
					}
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{538}))
					{
						
						AddWayNode(a, 1);
						Expect(a, 538);
						
						result2.AddFrom(a);
					}
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{539}))
					{
						
						AddWayNode(a, 2);
						Expect(a, 539);
						
						result2.AddFrom(a);
					}
					
					// The union of the three branches replaces a before both scratch lists go back
					// to the cache.
					a.MoveFrom(result2);
					return;
				}
				finally
				{
					WayPointListCache.Put(result2);
				}
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		
		/// <summary>
		/// Same repetition shape as ParseOperandSequence: each round is a secondary operator
		/// followed by a unary expression. The lookahead set holds exactly the three tokens that
		/// ParseSecondaryOperator accepts.
		/// </summary>
		protected void ParseSecondarySequence(WayPointList a)
		{
			if (a.Count == 0)
				return;
			WayPointList result = WayPointListCache.Get();
			try
			{
				result.CopyFrom(a);
				
				// Way node 0 on this copy marks stopping before any operator.
				AddWayNode(result, 0);
				while(true)
				{
					if ( CheckLAToken(a, new int[]{540, 541, 530}) )
					{
						
						AddWayNode(a, 1);
						ParseSecondaryOperator(a);
						ParseUnaryExpression(a);
						
						// Each completed round adds its paths to result, so chains of any length
						// remain as candidates.
						ListAddWithWayNode(result, a, 0);
					}
					
					
					if(a.Count == 0)
						break;
				}
				
				a.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		
		/// <summary>
		/// Alternation over 530, 540 and 541 as ways 0, 1 and 2. The way index follows branch
		/// order, not token order or the order of the caller's lookahead set.
		/// </summary>
		protected void ParseSecondaryOperator(WayPointList a)
		{
			if (a.Count == 0)
				return;
			WayPointList result = WayPointListCache.Get();
			try
			{
				result.MoveFrom(a);
				WayPointList result2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{530}))
					{
						
						AddWayNode(a, 0);
						Expect(a, 530);
						
						result2.AddFrom(a);
					}
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{540}))
					{
						
						AddWayNode(a, 1);
						Expect(a, 540);
						
						result2.AddFrom(a);
					}
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{541}))
					{
						
						AddWayNode(a, 2);
						Expect(a, 541);
						
						result2.AddFrom(a);
					}
					
					a.MoveFrom(result2);
					return;
				}
				finally
				{
					WayPointListCache.Put(result2);
				}
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		
		/// <summary>
		/// Two branches: a relational-operator prefix plus a unary expression (way 0), or a
		/// concatenation (way 1) that can start with any token in the long lookahead list.
		/// </summary>
		protected void ParsePrimaryTerm(WayPointList a)
		{
			if (a.Count == 0)
				return;
			WayPointList result = WayPointListCache.Get();
			try
			{
				result.MoveFrom(a);
				WayPointList result2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{542, 537, 538}))
					{
						
						AddWayNode(a, 0);
						// The tokens 542, 537 and 538 checked above are exactly the three that
						// ParseRelationalOperator2 accepts.
						ParseRelationalOperator2(a);
						ParseUnaryExpression(a);
						
						result2.AddFrom(a);
					}
					a.CopyFrom(result);
					// This list is the full lookahead for the concatenation branch. A token that
					// can start a concatenation but is missing here keeps that path out of this
					// branch.
					if(CheckLAToken(a, new int[]{400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 57, 192, 82, 276, 248, 446, 236, 487, 2, 425, 449, 199, 224, 407, 399, 296, 210, 164, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 266, 200, 254, 244, 171, 17, 178, 547, 81, 25, 12, 483, 385, 335, 21, 99, 466, 108, 338, 111, 118, 75, 355, 6, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 340, 229, 503, 55, 72, 95, 127, 56, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 9, 126, 377, 173, 197, 187, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 188, 8, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 66, 115, 307, 29, 96, 493, 397, 131, 300, 10, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 544, 429, 445, 264, 273, 461, 177, 295, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 409, 316, 336, 77, 20, 30, 488, 122, 435, 227, 311, 304, 97, 213, 67, 502, 198, 279, 441, 378, 89, 349, 7, 159, 251, 18, 148, 141, 43, 216, 348, 76, 166, 310, 368, 53, 350, 228, 382, 280, 112, 415, 494, 351, 331, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 381, 433, 376, 147, 467, 462, 88, 140, 308, 408, 205, 252, 371, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 11, 545, 370, 263, 286, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 490, 41, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 411, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 238, 480, 347, 486, 496, 220, 24, 497, 428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 221, 440, 301, 142, 36, 375, 285, 430, 34, 92, 511, 443, 120, 231, 195, 464, 262, 270, 444, 332, 469, 246, 155, 303, 387, 419, 209, 457, 505, 69, 256, 90, 4, 124, 510, 512, 267, 269, 83, 167}))
					{
						
						AddWayNode(a, 1);
						ParseConcatenation(a);
						
						result2.AddFrom(a);
					}
					
					// a returns with the paths from both branches combined.
					a.MoveFrom(result2);
					return;
				}
				finally
				{
					WayPointListCache.Put(result2);
				}
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		
		/// <summary>
		/// The order is 538, 537, 542 as ways 0, 1, 2. ParseOperatorToken also accepts 537 and 538
		/// but tags them 0 and 1, the reverse pairing.
		/// </summary>
		protected void ParseRelationalOperator2(WayPointList a)
		{
			if (a.Count == 0)
				return;
			WayPointList result = WayPointListCache.Get();
			try
			{
				result.MoveFrom(a);
				WayPointList result2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{538}))
					{
						
						AddWayNode(a, 0);
						Expect(a, 538);
						
						result2.AddFrom(a);
					}
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{537}))
					{
						
						AddWayNode(a, 1);
						Expect(a, 537);
						
						result2.AddFrom(a);
					}
					a.CopyFrom(result);
					if(CheckLAToken(a, new int[]{542}))
					{
						
						AddWayNode(a, 2);
						Expect(a, 542);
						
						result2.AddFrom(a);
					}
					
					a.MoveFrom(result2);
					return;
				}
				finally
				{
					WayPointListCache.Put(result2);
				}
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		
		/// <summary>
		/// Optional modifier: unlike the alternations, a is not moved out first. The skip path is
		/// the copy in result tagged 0, and a itself carries the taken path.
		/// </summary>
		protected void ParseOptionalModifier(WayPointList a)
		{
			if (a.Count == 0)
				return;
			WayPointList result = WayPointListCache.Get();
			try
			{
				result.CopyFrom(a);
				
				AddWayNode(result, 0);
				// These are the same 14 tokens that ParseModifierKeyword has branches for.
				if(CheckLAToken(a, new int[]{241, 240, 189, 239, 246, 409, 341, 340, 111, 247, 410, 190, 112, 242}))
				{
					
					// Way node 1 marks the path that takes the modifier.
					AddWayNode(a, 1);
					ParseModifierKeyword(a);
				}
				
				// AddFrom appends instead of replacing, so a returns holding both the modifier
				// path and the skip path.
				a.AddFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		
		/// <summary>
		/// Fourteen single-token branches. Way numbers 0 through 13 follow branch order: 409, 410,
		/// 246, 247, 111, 112, 189, 190, 241, 242, 340, 341, 239, 240.
		/// </summary>
		protected void ParseModifierKeyword(WayPointList a)
		{
			if (a.Count == 0)
				return;
			WayPointList result = WayPointListCache.Get();
			try
			{
				// save current snapshot
				result.MoveFrom(a);
				
				// begin parallel
				WayPointList result2 = WayPointListCache.Get();
				try
				{

					// begin OpThread
					a.CopyFrom(result);
					
					// Way 0 covers token 409. Like every branch here, it works on a fresh copy of
					// the snapshot and adds its result to result2.
					if (CheckLAToken(a, new int[] { 409 }))
					{
						AddWayNode(a, 0);
						
						// OpUnit
							Expect(a, 409);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 410 }))
					{
						AddWayNode(a, 1);
						
						// OpUnit
							Expect(a, 410);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 246 }))
					{
						AddWayNode(a, 2);
						
						// OpUnit
							Expect(a, 246);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 247 }))
					{
						AddWayNode(a, 3);
						
						// OpUnit
							Expect(a, 247);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					// Way 4 covers token 111. The branch order is fixed, so renumbering a branch
					// changes the way node recorded on its paths.
					if (CheckLAToken(a, new int[] { 111 }))
					{
						AddWayNode(a, 4);
						
						// OpUnit
							Expect(a, 111);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 112 }))
					{
						AddWayNode(a, 5);
						
						// OpUnit
							Expect(a, 112);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 189 }))
					{
						AddWayNode(a, 6);
						
						// OpUnit
							Expect(a, 189);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 190 }))
					{
						AddWayNode(a, 7);
						
						// OpUnit
							Expect(a, 190);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 241 }))
					{
						AddWayNode(a, 8);
						
						// OpUnit
							Expect(a, 241);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 242 }))
					{
						AddWayNode(a, 9);
						
						// OpUnit
							Expect(a, 242);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					// Way 10 covers token 340 and way 11 covers 341, two tokens that are
					// neighbours in both the way order and the caller's lookahead set.
					if (CheckLAToken(a, new int[] { 340 }))
					{
						AddWayNode(a, 10);
						
						// OpUnit
							Expect(a, 340);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 341 }))
					{
						AddWayNode(a, 11);
						
						// OpUnit
							Expect(a, 341);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 239 }))
					{
						AddWayNode(a, 12);
						
						// OpUnit
							Expect(a, 239);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					
					
					// begin OpThread
					a.CopyFrom(result);
					
					if (CheckLAToken(a, new int[] { 240 }))
					{
						AddWayNode(a, 13);
						
						// OpUnit
							Expect(a, 240);
						
						result2.AddFrom(a);
					}
					// end OpThread
					
					a.MoveFrom(result2);
					// Returning here still runs the finally blocks, which put result2 back first
					// and then result.
					return;

				}
				finally
				{
					WayPointListCache.Put(result2);
				}
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		
	}
}
