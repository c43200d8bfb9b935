namespace CyviNix.SyveVio
{
    /// <summary>
    /// The rules of the column reference and of the function call (dbColumn, SQLFunction), which
    /// the rest of the parser calls but which were missing: Alt32 to Alt34 and Opt32 on the way
    /// side, dbColumn on the parse side (Alt31 is in AccessParser.KeywordWays.cs). They keep the
    /// shape of the other Opt/Alt rules, so every AddWayNode here has its GetWayNode read in the
    /// parse method, in the same order.
    /// </summary>
    internal partial class AccessParser
    {
        /// <summary>
        /// Tokens that start an identifier (identifierWayCalc): names, bracketed names and the
        /// keywords that may stand as identifiers.
        /// </summary>
        private static readonly int[] IdentifierStartTokens = { 3, 19, 18, 4, 15, 14, 191, 13, 171, 87, 54, 11, 17, 16, 233, 12 };

        /// <summary>
        /// Function name: a built-in function name (0) or a qualified name (1).
        /// </summary>
        protected void Alt32(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    AddWayNode(ends, 0);
                    builtInFunctionNameWayCalc(ends);
                    endsLocal.AddFrom(ends);
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, IdentifierStartTokens))
                    {
                        AddWayNode(ends, 1);
                        qualifiedNameWayCalc(ends);
                        endsLocal.AddFrom(ends);
                    }
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Function arguments: '*' (0), or an optional ALL/DISTINCT and the parameter list (1).
        /// </summary>
        protected void Alt33(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, 311))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 311);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    AddWayNode(ends, 1);
                    Opt32(ends);
                    functionParametersListWayCalc(ends);
                    endsLocal.AddFrom(ends);
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Optional ALL or DISTINCT before the arguments.
        /// </summary>
        protected void Opt32(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.CopyFrom(ends);
                AddWayNode(localEnds, 0);
                if (CheckLAToken(ends, 24, 104))
                {
                    AddWayNode(ends, 1);
                    Alt34(ends);
                }
                ends.AddFrom(localEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// ALL (0) or DISTINCT (1).
        /// </summary>
        protected void Alt34(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, 24))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 24);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, 104))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 104);
                        endsLocal.AddFrom(ends);
                    }
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Column reference: up to four qualifiers (Opt28 to Opt31, each followed by '.' or '!')
        /// and the column name (Alt31). As in qualifiedName, parts are inserted at the front.
        /// </summary>
        public void dbColumn(out SQLObjectColumn c)
        {
            AstTokenIdentifier id;
            c = new SQLObjectColumn(SQLContext);
            if (GetWayNode().Data == 1) {
                if (GetWayNode().Data == 1) {
                    if (GetWayNode().Data == 1) {
                        if (GetWayNode().Data == 1) {
                            identifier(out id);
                            c.Insert(0, id);
                            GetWayNode();
                            Get();
                        }
                        identifier(out id);
                        c.Insert(0, id);
                        GetWayNode();
                        Get();
                    }
                    identifier(out id);
                    c.Insert(0, id);
                    GetWayNode();
                    Get();
                }
                identifier(out id);
                c.Insert(0, id);
                GetWayNode();
                Get();
            }
            // Alt31: 0 is an identifier, 1 to 283 a keyword taken as the column name.
            if (GetWayNode().Data == 0) {
                identifier(out id);
            } else {
                Get();
                id = new AstTokenIdentifier(SQLContext, t.val, false);
            }
            c.Insert(0, id);
        }
    }
}
