/*
 * Grammar rules of a query parser that move a whole set of parse positions, held in a
 * WayPointList, through a rule together rather than one cursor at a time. Each method reads the
 * live entries in list and leaves in that same list whatever remains after the rule. Rules with
 * alternatives reset list from a saved copy before each branch and union the branch results, so
 * ambiguous input keeps every viable path. AddWayNode is called with the index of the branch or
 * part being entered. Optional parts merge a skip path with a consuming path, and repeated parts
 * loop until the working list runs dry. Scratch lists are borrowed from WayPointListCache and
 * handed back in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
{
		/// <summary>
		/// Three alternatives, each started from a fresh copy of the incoming entries; the third
		/// checks 90, 88, 89, 87 and 91, which is the union of the codes ParseSuffixList's two
		/// alternatives check for, so any entry ParseSuffixList could accept can reach it.
		/// </summary>
		protected void ParseTrailingClause(WayPointList list)
		{
			// An empty list means no path reaches this rule, so nothing is done and list stays
			// empty; the same early return opens every rule here.
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			// The incoming entries are moved into currentList so list can be reset from the same
			// starting entries before each alternative.
			currentList.MoveFrom(list);

			// childNodes collects the output of every alternative that is taken; an entry whose
			// lookahead satisfies more than one check contributes to each.
			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (CheckLAToken(list, 39 ))
			{
				AddWayNode(list, 0); Expect(list, 39); 
				ParseCountOperand(list);
				// Results are appended rather than replacing earlier ones, so one alternative's
				// output survives the reset before the next alternative.
				childNodes.AddFrom(list);
			}
			// The reset throws away what the previous branch did to list, so no alternative starts
			// from another's progress.
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 86 ))
			{
				// Alternative 1 needs 86 and then 87, in that order, before the count operand.
				AddWayNode(list, 1); Expect(list, 86);  Expect(list, 87); 
				ParseCountOperand(list);
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 90, 88, 89, 87, 91 ))
			{
				AddWayNode(list, 2);
				ParseSuffixList(list);
				// Because 87 must follow ParseSuffixList here, ParseSuffixList has a branch that
				// consumes nothing when 87 is next, and ParseOptionalTerminator tags its skip path
				// on 87.
				Expect(list, 87); 
				ParseCountOperand(list);
				// ParseOptionalAlias tags its skip path only when 82 is next, which matches the
				// Expect for 82 that follows.
				ParseOptionalAlias(list);
				Expect(list, 82); 
				ParseOperand(list);
				childNodes.AddFrom(list);
			}
			// list ends as the union of all taken alternatives; if none was taken it is left
			// empty, so every later rule on this path returns at once.
			list.MoveFrom(childNodes);
			}
			finally
			{
				// Both scratch lists go back to WayPointListCache even if a nested call throws,
				// childNodes before currentList, the reverse of the order they were taken.
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}

		/// <summary>
		/// Alternative 0 checks for 90, 88, 89 and 91, the codes ParseComparisonOperator2 can open
		/// with; alternative 1 consumes nothing and is taken only when 87, the token
		/// ParseTrailingClause expects next, is the lookahead.
		/// </summary>
		protected void ParseSuffixList(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			currentList.MoveFrom(list);

			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (CheckLAToken(list, 90, 88, 89, 91 ))
			{
				AddWayNode(list, 0);
				ParseComparisonOperator2(list); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 87 ))
			{
				AddWayNode(list, 1); 
				childNodes.AddFrom(list);
			}
			list.MoveFrom(childNodes);
			}
			finally
			{
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}

		/// <summary>
		/// Either a lone 88, or one of 91, 90 or 89 read by ParseNegationKeyword followed by an
		/// optional 92 from ParseOptionalTerminator.
		/// </summary>
		protected void ParseComparisonOperator2(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			currentList.MoveFrom(list);

			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (CheckLAToken(list, 88 ))
			{
				AddWayNode(list, 0);
				Expect(list, 88); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 91, 90, 89 ))
			{
				AddWayNode(list, 1);
				ParseNegationKeyword(list); 
				ParseOptionalTerminator(list); 
				childNodes.AddFrom(list);
			}
			list.MoveFrom(childNodes);
			}
			finally
			{
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}

		/// <summary>
		/// Three single-token alternatives whose way-node index follows the order checked: 89
		/// records 0, 90 records 1, 91 records 2.
		/// </summary>
		protected void ParseNegationKeyword(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			currentList.MoveFrom(list);

			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (CheckLAToken(list, 89 ))
			{
				AddWayNode(list, 0);
				Expect(list, 89); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 90 ))
			{
				AddWayNode(list, 1);
				Expect(list, 90); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 91 ))
			{
				AddWayNode(list, 2);
				Expect(list, 91); 
				childNodes.AddFrom(list);
			}
			list.MoveFrom(childNodes);
			}
			finally
			{
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}

		/// <summary>
		/// Optional 92: currentList is a copy that serves as the path skipping it, list is the path
		/// consuming it, and the two are merged at the end.
		/// </summary>
		protected void ParseOptionalTerminator(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{

			currentList.CopyFrom(list);
			// The skip copy gets way node 0 only when 87 is next, but it is merged back into list
			// either way.
			if (CheckLAToken(currentList, 87 ))
				AddWayNode(currentList, 0); 
			if (CheckLAToken(list, 92 ))
			{
				AddWayNode(list, 1);
				Expect(list, 92); 
			}
			list.AddFrom(currentList);
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}

		}

		/// <summary>
		/// Same optional shape; the consuming path is one ParseDistinctOperand and then whatever
		/// ParseRepeatedOperands adds, and its check set matches the loop check in
		/// ParseRepeatedOperands.
		/// </summary>
		protected void ParseOptionalAlias(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{

			currentList.CopyFrom(list);
			if (CheckLAToken(currentList, 82 ))
				AddWayNode(currentList, 0); 
			if (CheckLAToken(list, 87, 91, 86, 90, 89, 39, 88 ))
			{
				AddWayNode(list, 1);
				ParseDistinctOperand(list); 
				ParseRepeatedOperands(list); 
			}
			list.AddFrom(currentList);
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}

		}

		/// <summary>
		/// Zero or more ParseDistinctOperand: currentList starts as the zero-repetition path,
		/// tagged 0 when 82 is next, and each pass of the loop adds the entries left after one more
		/// operand through ListAddWithWayNode.
		/// </summary>
		protected void ParseRepeatedOperands(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{

			currentList.CopyFrom(list);
			if (CheckLAToken(currentList, 82 ))
				AddWayNode(currentList, 0); 
			// The loop stops only once list is empty, so it ends when the check or the nested
			// calls leave no entries; with two operands ahead, currentList ends up holding the
			// paths after zero, one and two operands.
			do
			{
				if (CheckLAToken(list, 87, 91, 86, 90, 89, 39, 88 ))
				{
					AddWayNode(list, 1);
					ParseDistinctOperand(list); 
					ListAddWithWayNode(currentList, list, 0);
				}
			}
			while (list.Count > 0);
			// The accumulated paths become the rule's result.
			list.MoveFrom(currentList);
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}

		}

		/// <summary>
		/// Optional 44 with the same shape; the skip path is tagged only when the lookahead falls
		/// in the long code set.
		/// </summary>
		protected void ParseOptionalComma2(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{

			currentList.CopyFrom(list);
			if (CheckLAToken(currentList, 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 ))
				AddWayNode(currentList, 0); 
			if (CheckLAToken(list, 44 ))
			{
				AddWayNode(list, 1);
				Expect(list, 44); 
			}
			list.AddFrom(currentList);
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}

		}

		/// <summary>
		/// Here the skip path is tagged 0 unconditionally, so the whole construct may be absent
		/// whatever follows; the consuming path is ParseOperand followed by ParseDotSegments.
		/// </summary>
		protected void ParseQualifiedNameList(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{

			currentList.CopyFrom(list);
			AddWayNode(currentList, 0); 
			if (CheckLAToken(list, 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 ))
			{
				AddWayNode(list, 1);
				ParseOperand(list); 
				ParseDotSegments(list); 
			}
			list.AddFrom(currentList);
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}

		}

		/// <summary>
		/// Zero or more repetitions of 39 followed by ParseOperand, built like
		/// ParseRepeatedOperands except that the zero-repetition path is always tagged.
		/// </summary>
		protected void ParseDotSegments(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{

			currentList.CopyFrom(list);
			AddWayNode(currentList, 0); 
			do
			{
				if (CheckLAToken(list, 39 ))
				{
					AddWayNode(list, 1);
					Expect(list, 39); 
					ParseOperand(list); 
					ListAddWithWayNode(currentList, list, 0);
				}
			}
			while (list.Count > 0);
			list.MoveFrom(currentList);
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}

		}

		/// <summary>
		/// The same loop with 65 before each ParseTableOperand.
		/// </summary>
		protected void ParseBracketedList(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{

			currentList.CopyFrom(list);
			AddWayNode(currentList, 0); 
			do
			{
				if (CheckLAToken(list, 65 ))
				{
					AddWayNode(list, 1);
					Expect(list, 65); 
					ParseTableOperand(list); 
					ListAddWithWayNode(currentList, list, 0);
				}
			}
			while (list.Count > 0);
			list.MoveFrom(currentList);
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}

		}

		/// <summary>
		/// Alternative 0 needs 94 next and must also pass CheckLA2NotToken for 31, 32 and 33; 94 is
		/// in alternative 1's set too, so an entry starting with 94 can reach ParseViewOperand as
		/// well, or instead of alternative 0 when that extra check fails.
		/// </summary>
		protected void ParseUnaryPrefix(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			currentList.MoveFrom(list);

			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (CheckLA2NotToken(list, 31, 32, 33 ) && CheckLAToken(list, 94 ))
			{
				AddWayNode(list, 0);
				Expect(list, 94); 
				ParseTableOperand(list); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			if (CheckLAToken(list, 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 ))
			{
				AddWayNode(list, 1);
				ParseViewOperand(list); 
				childNodes.AddFrom(list);
			}
			list.MoveFrom(childNodes);
			}
			finally
			{
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}

		/// <summary>
		/// Alternative 0 is tried only while fStrictLogicalExpressions is false and starts with one
		/// of the seven codes 16 to 22.
		/// </summary>
		protected void ParseLogicalExpression2(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			currentList.MoveFrom(list);

			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (!fStrictLogicalExpressions && CheckLAToken(list, 21, 16, 19, 22, 18, 17, 20 ))
			{
				AddWayNode(list, 0);
				ParseRelationalOperator2(list); 
				ParseComparisonPredicate(list); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			// Alternative 1 is guarded by CheckLANotToken over those same seven codes, and its set
			// is ParseQualifiedNameList's set without 19, 20, 21 and 22; with
			// fStrictLogicalExpressions true, an entry opening with one of the seven takes neither
			// branch and drops out.
			if (CheckLANotToken(list, 17,18,16,20,19,21,22) && CheckLAToken(list, 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 32, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258 ))
			{
				AddWayNode(list, 1);
				ParseAliasList(list); 
				ParseLogicalOrTail(list); 
				childNodes.AddFrom(list);
			}
			list.MoveFrom(childNodes);
			}
			finally
			{
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}

		/// <summary>
		/// Seven single-token alternatives checked in the order 17, 18, 16, 20, 19, 21, 22, so the
		/// way-node index is the position in that order, not the code: lookahead 20 records 3 and
		/// 16 records 2.
		/// </summary>
		protected void ParseRelationalOperator2(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			currentList.MoveFrom(list);

			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (CheckLAToken(list, 17 ))
			{
				AddWayNode(list, 0);
				Expect(list, 17); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 18 ))
			{
				AddWayNode(list, 1);
				Expect(list, 18); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 16 ))
			{
				AddWayNode(list, 2);
				Expect(list, 16); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 20 ))
			{
				AddWayNode(list, 3);
				Expect(list, 20); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 19 ))
			{
				AddWayNode(list, 4);
				Expect(list, 19); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 21 ))
			{
				AddWayNode(list, 5);
				Expect(list, 21); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 22 ))
			{
				AddWayNode(list, 6);
				Expect(list, 22); 
				childNodes.AddFrom(list);
			}
			list.MoveFrom(childNodes);
			}
			finally
			{
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}

		/// <summary>
		/// Either ParseViewOperand, checked against the same code set as ParseQualifiedNameList, or
		/// ParseBracketList starting with 110, 109 or 57, the three codes ParseJoinKeyword tells
		/// apart.
		/// </summary>
		protected void ParseComparisonPredicate(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			currentList.MoveFrom(list);

			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (CheckLAToken(list, 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 ))
			{
				AddWayNode(list, 0);
				ParseViewOperand(list); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 110, 109, 57 ))
			{
				AddWayNode(list, 1);
				ParseBracketList(list); 
				childNodes.AddFrom(list);
			}
			list.MoveFrom(childNodes);
			}
			finally
			{
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}

		/// <summary>
		/// Optional tail: the skip path is always tagged 0, and the consuming path reads one
		/// relational operator and then ParseLogicalTail, without repeating, so at most one
		/// operator is taken here.
		/// </summary>
		protected void ParseLogicalOrTail(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{

			currentList.CopyFrom(list);
			AddWayNode(currentList, 0); 
			if (CheckLAToken(list, 21, 16, 19, 22, 18, 17, 20 ))
			{
				AddWayNode(list, 1);
				ParseRelationalOperatorChoice(list); 
				ParseLogicalTail(list); 
			}
			list.AddFrom(currentList);
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}

		}

		/// <summary>
		/// Same tokens, order and indices as ParseRelationalOperator2; this copy is the one
		/// ParseLogicalOrTail calls.
		/// </summary>
		protected void ParseRelationalOperatorChoice(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			currentList.MoveFrom(list);

			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (CheckLAToken(list, 17 ))
			{
				AddWayNode(list, 0);
				Expect(list, 17); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 18 ))
			{
				AddWayNode(list, 1);
				Expect(list, 18); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 16 ))
			{
				AddWayNode(list, 2);
				Expect(list, 16); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 20 ))
			{
				AddWayNode(list, 3);
				Expect(list, 20); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 19 ))
			{
				AddWayNode(list, 4);
				Expect(list, 19); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 21 ))
			{
				AddWayNode(list, 5);
				Expect(list, 21); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 22 ))
			{
				AddWayNode(list, 6);
				Expect(list, 22); 
				childNodes.AddFrom(list);
			}
			list.MoveFrom(childNodes);
			}
			finally
			{
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}

		/// <summary>
		/// Same two alternatives as ParseComparisonPredicate, except alternative 0 goes to
		/// ParseAliasList and uses the narrower set from ParseLogicalExpression2.
		/// </summary>
		protected void ParseLogicalTail(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			currentList.MoveFrom(list);

			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (CheckLAToken(list, 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 32, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258 ))
			{
				AddWayNode(list, 0);
				ParseAliasList(list); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 110, 109, 57 ))
			{
				AddWayNode(list, 1);
				ParseBracketList(list); 
				childNodes.AddFrom(list);
			}
			list.MoveFrom(childNodes);
			}
			finally
			{
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}

		/// <summary>
		/// Three single-token alternatives: 57, 109 and 110 record indices 0, 1 and 2.
		/// </summary>
		protected void ParseJoinKeyword(WayPointList list)
		{
			if (list.Count == 0) return;

			WayPointList currentList = WayPointListCache.Get();
			try
			{
			currentList.MoveFrom(list);

			WayPointList childNodes = WayPointListCache.Get();
			try
			{

			list.CopyFrom(currentList);
			if (CheckLAToken(list, 57 ))
			{
				AddWayNode(list, 0);
				Expect(list, 57); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 109 ))
			{
				AddWayNode(list, 1);
				Expect(list, 109); 
				childNodes.AddFrom(list);
			}
			list.CopyFrom(currentList);
			
			if (CheckLAToken(list, 110 ))
			{
				AddWayNode(list, 2);
				Expect(list, 110); 
				childNodes.AddFrom(list);
			}
			list.MoveFrom(childNodes);
			}
			finally
			{
				WayPointListCache.Put(childNodes);
			}
			}
			finally
			{
				WayPointListCache.Put(currentList);
			}
		}
}
}
