internal partial class QueryGrammarParser2 : CyviNix.SyveVio.BaseParser {
	/// <summary>
	/// Runs every alternative of a thirteen-way choice side by side. Each alternative whose
	/// lookahead set admits the next token starts from the same incoming paths, and all the paths
	/// it leaves are pooled. Ambiguous input therefore keeps every surviving reading, not just the
	/// first match. The number given to AddWayNode records which alternative, 0 to 12, a path took.
	/// </summary>
	protected void ParseSelectorChain(CyviNix.SyveVio.WayPointList waypoints) {
		// With no paths to extend there is nothing to parse. Returning here also avoids renting
		// pooled lists. Every parse method in this class starts this way, so a list that has been
		// emptied makes the rest of a call chain fall through.
		if (waypoints.Count == 0) {
			return;
		}

		// Lists come from a shared cache, and each one is put back in a finally block. They are
		// returned to the cache even when a nested parse call throws.
		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			// The incoming paths are parked in tmpRoot as the common starting point. After that,
			// waypoints serves as scratch space for one alternative at a time.
			tmpRoot.MoveFrom(waypoints);
			var tmp1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				// Resetting waypoints from tmpRoot before every alternative keeps the alternatives
				// independent. Without it, an alternative would continue from wherever the
				// previous one stopped.
				waypoints.CopyFrom(tmpRoot);
				// Alternatives 0 and 5 both open with token 24 and expect 25 at the end, so on a
				// 24 both run. Both add whatever paths they leave to tmp1, which leaves the choice
				// between the bracketed term and the bracketed from-and-tail to later tokens.
				if (CheckLAToken(waypoints, new int[] { 24 })) {
					AddWayNode(waypoints, 0);
					Expect(waypoints, 24);
					ParseTerm(waypoints);
					Expect(waypoints, 25);

					// tmp1 collects results in alternative order, so paths from later alternatives
					// are appended after those from earlier ones.
					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 178, 179, 165, 197, 3, 170, 193, 1, 168, 189, 167, 194, 191, 7, 201, 202, 169, 2, 8, 204, 182, 171, 185, 177, 187, 190, 174, 188, 175, 172, 183, 181, 186, 192, 196, 184, 173, 180, 75, 195, 176, 203, 166 })) {
					AddWayNode(waypoints, 1);
					ParseCollationSuffix(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 91 })) {
					AddWayNode(waypoints, 2);
					Expect(waypoints, 91);
					ParseListItem(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				// This set equals alternative 4's set plus 162, 163 and 164. On any other token in
				// the shared part, alternatives 3 and 4 both run.
				if (CheckLAToken(waypoints, new int[] { 148, 67, 164, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 163, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
					AddWayNode(waypoints, 3);
					ParseRelationalOperand(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
					AddWayNode(waypoints, 4);
					ParseBracedSubexpression(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 24 })) {
					AddWayNode(waypoints, 5);
					Expect(waypoints, 24);
					ParseFromAndTail(waypoints);
					Expect(waypoints, 25);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 159 })) {
					AddWayNode(waypoints, 6);
					ParseBetweenPredicate(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 155 })) {
					AddWayNode(waypoints, 7);
					ParseLikePredicate2(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				// Token 129 also appears in the sets of alternatives 3 and 4. On a 129, three
				// alternatives therefore run from the same starting paths.
				if (CheckLAToken(waypoints, new int[] { 129 })) {
					AddWayNode(waypoints, 8);
					ParseInPredicate(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 130 })) {
					AddWayNode(waypoints, 9);
					ParseExistsPredicate(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 92 })) {
					AddWayNode(waypoints, 10);
					Expect(waypoints, 92);
					ParseOptionalTerminator(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 93 })) {
					AddWayNode(waypoints, 11);
					Expect(waypoints, 93);
					ParseOptionalPrefixed(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 94 })) {
					AddWayNode(waypoints, 12);
					Expect(waypoints, 94);
					ParseOptionalSuffixed(waypoints);

					tmp1.AddFrom(waypoints);
				}

				// waypoints receives the pooled results of every alternative that ran. If no
				// lookahead set matched, tmp1 has nothing to hand over.
				waypoints.MoveFrom(tmp1);
			}
			finally
			{
				// tmp1 is put back before tmpRoot, mirroring the order in which they were taken.
				// Neither list may be used after its Put.
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmp1);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// Makes token 1 optional. A copy of the incoming paths, marked 0, stands for skipping it. The
	/// originals are marked 1 and try to take token 1. Both sets are merged at the end, so both
	/// readings reach the caller.
	/// </summary>
	protected void ParseOptionalTerminator(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.CopyFrom(waypoints);
			// The skip branch is marked here without any lookahead test, unlike the guarded
			// optionals further down.
			AddWayNode(tmpRoot, 0);

			if (CheckLAToken(waypoints, new int[] { 1 })) {
				AddWayNode(waypoints, 1);
				Expect(waypoints, 1);

			}

			// Merging tmpRoot back in means input without token 1 still continues, through the
			// paths marked 0.
			waypoints.AddFrom(tmpRoot);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// A two-way choice between a list item and a bare token 1. ParseOptionalSuffixed repeats this
	/// body exactly, so a change to one of the two may need the same change in the other.
	/// </summary>
	protected void ParseOptionalPrefixed(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.MoveFrom(waypoints);
			var tmp1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpRoot);
				// This set has neither 162, 163 nor 164, so a token 1 selects only alternative 1.
				if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
					AddWayNode(waypoints, 0);
					ParseListItem(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 1 })) {
					AddWayNode(waypoints, 1);
					Expect(waypoints, 1);

					tmp1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmp1);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmp1);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// Same body as ParseOptionalPrefixed: alternative 0 is a list item, and alternative 1 is token
	/// 1.
	/// </summary>
	protected void ParseOptionalSuffixed(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.MoveFrom(waypoints);
			var tmp1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
					AddWayNode(waypoints, 0);
					ParseListItem(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 1 })) {
					AddWayNode(waypoints, 1);
					Expect(waypoints, 1);

					tmp1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmp1);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmp1);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// An eleven-way choice that is mostly single tokens: 1, 2, 75, 7, 3 and 201 to 204. Only
	/// alternative 3 (entered on token 8) and alternative 6 (the parameter set) delegate to further
	/// rules.
	/// </summary>
	protected void ParseAlternatives(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.MoveFrom(waypoints);
			var tmp1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 1 })) {
					AddWayNode(waypoints, 0);
					Expect(waypoints, 1);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 2 })) {
					AddWayNode(waypoints, 1);
					Expect(waypoints, 2);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 75 })) {
					AddWayNode(waypoints, 2);
					Expect(waypoints, 75);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 8 })) {
					AddWayNode(waypoints, 3);
					ParseSeparatorToken(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 7 })) {
					AddWayNode(waypoints, 4);
					Expect(waypoints, 7);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 3 })) {
					AddWayNode(waypoints, 5);
					Expect(waypoints, 3);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				// The set holds every token kind from 165 through 197. None of them overlaps the
				// single-token alternatives, so each token here selects exactly one alternative.
				if (CheckLAToken(waypoints, new int[] { 180, 177, 168, 169, 195, 172, 165, 171, 183, 196, 184, 185, 188, 190, 166, 192, 186, 189, 176, 193, 179, 182, 194, 181, 170, 178, 173, 191, 175, 174, 167, 187, 197 })) {
					AddWayNode(waypoints, 6);
					ParseParameter(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 201 })) {
					AddWayNode(waypoints, 7);
					Expect(waypoints, 201);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 202 })) {
					AddWayNode(waypoints, 8);
					Expect(waypoints, 202);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 203 })) {
					AddWayNode(waypoints, 9);
					Expect(waypoints, 203);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 204 })) {
					AddWayNode(waypoints, 10);
					Expect(waypoints, 204);

					tmp1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmp1);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmp1);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// A guarded optional. The copy in tmpRoot gets the skip marker 0 only when the next token is
	/// in its set. That set holds 163 and 164 but not 162. The taken branch's set is the reverse:
	/// it holds 162 but not 163 or 164. The taken branch runs ParseOperandTail, then ParseListItem,
	/// and then requires 162.
	/// </summary>
	protected void ParseSignedExpression(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.CopyFrom(waypoints);
			if (CheckLAToken(tmpRoot, new int[] { 148, 67, 164, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 163, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
				AddWayNode(tmpRoot, 0);
			}

			if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
				AddWayNode(waypoints, 1);
				ParseOperandTail(waypoints);
				ParseListItem(waypoints);
				Expect(waypoints, 162);
			}

			// tmpRoot is appended whether or not it received marker 0. An unmarked copy of the
			// incoming paths can therefore also reach the caller.
			waypoints.AddFrom(tmpRoot);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// The same guarded-optional shape as ParseSignedExpression, and again only the taken branch's
	/// set contains 162. The taken branch is ParseOperandChain, then ParseOptionalSuffix, then a
	/// closing 162.
	/// </summary>
	protected void ParseOperandTail(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.CopyFrom(waypoints);
			if (CheckLAToken(tmpRoot, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
				AddWayNode(tmpRoot, 0);
			}

			if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
				AddWayNode(waypoints, 1);
				ParseOperandChain(waypoints);
				ParseOptionalSuffix(waypoints);
				Expect(waypoints, 162);
			}

			waypoints.AddFrom(tmpRoot);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// Here both lookahead sets are identical and include 162, so whenever the taken branch is
	/// entered the skip copy is marked as well. Example: on input 162 162, one taken reading goes
	/// through ParseTermList, where ParseOptionalClause picks its empty alternative and the first
	/// 162 is expected. Then ParseOptionalTail picks its empty alternative before the second 162.
	/// </summary>
	protected void ParseOperandChain(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.CopyFrom(waypoints);
			if (CheckLAToken(tmpRoot, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
				AddWayNode(tmpRoot, 0);
			}

			if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
				AddWayNode(waypoints, 1);
				ParseTermList(waypoints);
				ParseOptionalTail(waypoints);
				Expect(waypoints, 162);
			}

			waypoints.AddFrom(tmpRoot);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// Both lookahead sets are identical and include 162. The taken branch is ParseOptionalClause
	/// followed by a required 162.
	/// </summary>
	protected void ParseTermList(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.CopyFrom(waypoints);
			if (CheckLAToken(tmpRoot, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
				AddWayNode(tmpRoot, 0);
			}

			if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
				AddWayNode(waypoints, 1);
				ParseOptionalClause(waypoints);
				Expect(waypoints, 162);
			}

			waypoints.AddFrom(tmpRoot);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// A choice between a list item and an empty alternative chosen on token 162. The list-item set
	/// lacks 162, so on a 162 only alternative 1 runs. It adds its marker and consumes nothing,
	/// leaving the 162 for the Expect that follows in ParseTermList.
	/// </summary>
	protected void ParseOptionalClause(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.MoveFrom(waypoints);
			var tmp1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
					AddWayNode(waypoints, 0);
					ParseListItem(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				// This branch calls no parse method and no Expect. The copied starting paths, with
				// only marker 1 added, go straight into tmp1.
				if (CheckLAToken(waypoints, new int[] { 162 })) {
					AddWayNode(waypoints, 1);

					tmp1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmp1);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmp1);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// Same body as ParseOptionalClause. Its caller, ParseOperandChain, expects 162 right after it,
	/// which is the token the empty alternative leaves in place.
	/// </summary>
	protected void ParseOptionalTail(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.MoveFrom(waypoints);
			var tmp1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
					AddWayNode(waypoints, 0);
					ParseListItem(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 162 })) {
					AddWayNode(waypoints, 1);

					tmp1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmp1);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmp1);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// Same body as ParseOptionalClause. Its caller, ParseOperandTail, expects 162 right after it.
	/// </summary>
	protected void ParseOptionalSuffix(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.MoveFrom(waypoints);
			var tmp1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
					AddWayNode(waypoints, 0);
					ParseListItem(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 162 })) {
					AddWayNode(waypoints, 1);

					tmp1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmp1);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmp1);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// A three-way choice: a list item, or one of the single tokens 163 and 164. Neither 163 nor
	/// 164 is in the list-item set, so each token selects at most one alternative.
	/// </summary>
	protected void ParseComparisonOperator2(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.MoveFrom(waypoints);
			var tmp1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
					AddWayNode(waypoints, 0);
					ParseListItem(waypoints);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 163 })) {
					AddWayNode(waypoints, 1);
					Expect(waypoints, 163);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 164 })) {
					AddWayNode(waypoints, 2);
					Expect(waypoints, 164);

					tmp1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmp1);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmp1);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}

	/// <summary>
	/// A two-way choice: token 87 alone, or ParseOptionalLeadingSegment followed by
	/// ParseNumericLiteral.
	/// </summary>
	protected void ParseJoinSequence(CyviNix.SyveVio.WayPointList waypoints) {
		if (waypoints.Count == 0) {
			return;
		}

		var tmpRoot = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			tmpRoot.MoveFrom(waypoints);
			var tmp1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpRoot);
				if (CheckLAToken(waypoints, new int[] { 87 })) {
					AddWayNode(waypoints, 0);
					Expect(waypoints, 87);

					tmp1.AddFrom(waypoints);
				}
				waypoints.CopyFrom(tmpRoot);
				// This set does not contain 87, so the two alternatives never run together.
				// Because the second one starts with an optional segment, its set is much wider
				// than what ParseNumericLiteral alone would need.
				if (CheckLAToken(waypoints, new int[] { 159, 67, 8, 140, 90, 171, 152, 186, 10, 192, 61, 91, 173, 153, 31, 1, 92, 177, 49, 81, 65, 48, 149, 196, 202, 201, 184, 6, 189, 93, 94, 180, 146, 75, 14, 57, 183, 144, 52, 24, 66, 197, 3, 169, 181, 163, 63, 9, 188, 5, 178, 203, 46, 13, 187, 194, 11, 129, 122, 185, 199, 55, 72, 175, 165, 62, 168, 135, 73, 7, 50, 64, 37, 56, 25, 166, 60, 182, 154, 141, 147, 204, 82, 195, 167, 136, 155, 193, 145, 47, 150, 170, 198, 179, 200, 51, 130, 54, 44, 162, 164, 119, 12, 2, 172, 143, 174, 4, 176, 190, 151, 148, 191 })) {
					AddWayNode(waypoints, 1);
					ParseOptionalLeadingSegment(waypoints);
					ParseNumericLiteral(waypoints);

					tmp1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmp1);
			}
			finally
			{
				// As in the other choice methods, tmp1 is returned before tmpRoot, and only after
				// its paths have been handed to waypoints.
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmp1);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(tmpRoot);
		}
	}
}
