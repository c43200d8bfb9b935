/*
 * Serves as the base for SQL dialect parsers that make two passes over the scanner's tokens. In
 * the first pass the WayCalc methods grow a WayPointList of candidate paths. Expect and the
 * CheckLA helpers advance or prune each path end against the tokens, AddWayNode and
 * ListAddWithWayNode extend paths with child way points, and the furthest match is tracked for
 * BadToken. SelectBestWay then picks the path that matched the most tokens. UnrollWay flattens
 * that path root-first into CurrentWay and ExpectedTokens, and Get and GetWayNode replay them in
 * order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
    public abstract class BaseParser
    {
        /// <summary>
        /// Every grammar rule comes as a pair: the WayCalc method extends the candidate ways in the
        /// list passed in, and the matching Parse method builds the syntax tree node for that rule.
        /// </summary>
        public abstract void ParseSelectWayCalc(WayPointList ways);
        public abstract SQLSelectStatement ParseSelect();

        public abstract void ParseObjectNameWayCalc(WayPointList ways);
        public abstract SQLDatabaseObject ParseObjectName();

        public abstract void ParseExpressionWayCalc(WayPointList ways);
        public abstract SQLExpressionItem ParseExpression();

        public abstract void ParseSelectItemWayCalc(WayPointList ways);
        public abstract SQLSelectItem ParseSelectItem();

        public abstract void ParseLogicalExpressionWayCalc(WayPointList ways);
        public abstract SQLExpressionItem ParseLogicalExpression();

        public abstract void ParseFromSourceWayCalc(WayPointList ways);
        public abstract SQLFromSource ParseFromSource();

        public abstract void ParseIdentifierWayCalc(WayPointList ways);
        public abstract AstTokenIdentifier ParseIdentifier();

        public abstract void ParseSubQueryWayCalc(WayPointList ways);
        public abstract SQLSubSelectStatement ParseSubQuery();

        /// <summary>
        /// A qualified name is read as an object name unless the dialect has its own rule.
        /// </summary>
        public virtual void ParseQualifiedNameWayCalc(WayPointList ways)
        {
            ParseObjectNameWayCalc(ways);
        }

        /// <summary>
        /// The parse side follows the same default as ParseQualifiedNameWayCalc and returns the
        /// object name node as the qualified name.
        /// </summary>
        public virtual SQLQualifiedName ParseQualifiedName()
        {
            return ParseObjectName();
        }

        private BaseSQLContext fSQLContext;

        public BaseSQLContext SQLContext => fSQLContext;

        protected bool fStrictLogicalExpressions = true;
        /// <summary>
        /// Way points of the chosen path, root first, filled by UnrollWay; taken from
        /// WayPointListCache here and handed back by the finalizer.
        /// </summary>
        protected readonly WayPointList CurrentWay = WayPointListCache.Get();
        protected BaseScanner Scanner;
        protected readonly List<Token> ExpectedTokens = new List<Token>();
        /// <summary>
        /// Highest TokenNum at which Expect matched a token; -1 means no match yet, so BadToken is
        /// 0.
        /// </summary>
        protected int fLastGoodToken = -1;
        protected bool fAllowBooleanConstants = false;
        /// <summary>
        /// Index into ExpectedTokens of currentToken; it is -1 after UnrollWay, so the first Get
        /// reads index 0.
        /// </summary>
        protected int tokenNumber = 0;
        protected Token currentToken;
        protected Token CurrentToken
        {
            get => currentToken;
            set => currentToken = value;
        }

        protected Token t
        {
            get => currentToken;
            set => currentToken = value;
        }

        /// <summary>
        /// Whether a select list may be empty (while a query is being built); ValidateQuery turns it off.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowEmptySelectList { get; set; } = true;

        /// <summary>
        /// Whether text in double quotes is an identifier rather than a string.
        /// </summary>
        [DefaultValue(false)]
        public bool DoubleQuotedIdentifiers { get; set; }
        /// <summary>
        /// The token right after the last matched one: a last match at 4 gives 5.
        /// </summary>
        public int BadToken => GetBadToken();
        protected int wayPointNumber = 0;
        public int ServerVersion;

        [DefaultValue(true)]
        public bool StrictLogicalExpressions
        {
            get => fStrictLogicalExpressions;
            set => fStrictLogicalExpressions = value;
        }

        [DefaultValue(false)]
        public bool AllowBooleanConstants
        {
            get => fAllowBooleanConstants;
            set => fAllowBooleanConstants = value;
        }

        public BaseParser(BaseScanner scanner, BaseSQLContext sqlContext)
        {
            Scanner = scanner;
            fSQLContext = sqlContext;
        }

        ~BaseParser()
        {
            WayPointListCache.Put(CurrentWay);
        }

        /// <summary>
        /// Keeps only the ends whose next token, after skipping comment tokens, has a kind in
        /// tokens, and reports whether any end is left. Ends are walked from last to first so that
        /// RemoveAt does not shift the ones still to visit. The outer while only guards the empty
        /// case, because its body returns on the first pass.
        /// </summary>
        protected bool CheckLAToken(WayPointList ends, params int[] tokens)
        {
            while (ends.Count > 0)
            {
                var n = ends.Count - 1;
                while (n >= 0)
                {
                    var ep = ends[n];
                    var k = 1;
                    Token tk;
                    while (true)
                    {
                        tk = Scanner.GetToken(ep.TokenNum + k);
                        if (Array.IndexOf(tokens, tk.kind) != -1)
                            break;
                        if (!tk.comment)
                        {
                            ends.RemoveAt(n);
                            break;
                        }
                        k++;
                    }

                    n--;
                }

                return ends.Count > 0;
            }

            return false;
        }

        /// <summary>
        /// The opposite filter: drops each end whose next non-comment token, or a comment token
        /// before it, has a listed kind, and keeps the rest.
        /// </summary>
        protected bool CheckLANotToken(WayPointList ends, params int[] tokens)
        {
            while (ends.Count > 0)
            {
                var n = ends.Count - 1;
                while (n >= 0)
                {
                    var ep = ends[n];
                    var k = 1;
                    while (true)
                    {
                        Token tk = Scanner.GetToken(ep.TokenNum + k);
                        if (Array.IndexOf(tokens, tk.kind) >= 0)
                        {
                            ends.RemoveAt(n);
                            break;
                        }

                        if (!tk.comment)
                            break;
                        k++;
                    }

                    n--;
                }

                return ends.Count > 0;
            }

            return false;
        }

        /// <summary>
        /// Same as CheckLANotToken, but compares the token text val with the given strings instead
        /// of the kind.
        /// </summary>
        protected bool CheckLANotIn(WayPointList ends, params string[] strings)
        {
            while (ends.Count > 0)
            {
                var n = ends.Count - 1;
                while (n >= 0)
                {
                    var ep = ends[n];
                    var k = 1;
                    while (true)
                    {
                        Token tk = Scanner.GetToken(ep.TokenNum + k);
                        if (Array.IndexOf(strings, tk.val) >= 0)
                        {
                            ends.RemoveAt(n);
                            break;
                        }

                        if (!tk.comment)
                            break;
                        k++;
                    }

                    n--;
                }

                return ends.Count > 0;
            }

            return false;
        }

        /// <summary>
        /// Like CheckLANotToken, but starts at the second token after the end, so the token
        /// directly after it is not tested.
        /// </summary>
        protected bool CheckLA2NotToken(WayPointList ends, params int[] tokens)
        {
            while (ends.Count > 0)
            {
                var n = ends.Count - 1;
                while (n >= 0)
                {
                    var ep = ends[n];
                    var k = 2;
                    while (true)
                    {
                        Token tk = Scanner.GetToken(ep.TokenNum + k);
                        if (Array.IndexOf(tokens, tk.kind) >= 0)
                        {
                            ends.RemoveAt(n);
                            break;
                        }

                        if (!tk.comment)
                            break;
                        k++;
                    }

                    n--;
                }

                return ends.Count > 0;
            }

            return false;
        }

        /// <summary>
        /// Replaces each end in place with a new child way point carrying data, so the caller's
        /// list now holds the deeper nodes.
        /// </summary>
        public void AddWayNode(WayPointList ends, int data)
        {
            if (ends.Count == 0)
                return;

            for (var n = 0; n < ends.Count; n++)
            {
                var ep = ends[n];
                ends[n] = new WayPoint(ep, data);
            }
        }

        /// <summary>
        /// Unlike AddWayNode, leaves ends untouched and appends the new children to result, so one
        /// set of ends can branch into several alternatives.
        /// </summary>
        public void ListAddWithWayNode(WayPointList result, WayPointList ends, int data)
        {
            if (ends.Count == 0)
                return;

            for (var n = 0; n < ends.Count; n++)
                result.Add(new WayPoint(ends[n], data));
        }

        /// <summary>
        /// Advances each end to the next token of kind n, passing over comment tokens; a
        /// non-comment token of another kind drops that end. A matched token is stored on the way
        /// point, which is what SelectBestWay later counts and UnrollWay replays.
        /// </summary>
        public void Expect(WayPointList ends, int n)
        {
            if (ends.Count == 0)
                return;

            var i = ends.Count - 1;
            while (i >= 0)
            {
                var ep = ends[i];

                Token t;
                while (true)
                {
                    t = Scanner.GetToken(ep.NextToken());
                    if (t.kind == n)
                    {
                        ep.ExpectedTokens.Add(t);
                        if (ep.TokenNum > fLastGoodToken)
                            fLastGoodToken = ep.TokenNum;
                        break;
                    }

                    if (!t.comment)
                    {
                        ends.RemoveAt(i);
                        break;
                    }
                }

                i--;
            }
        }

        private int GetBadToken()
        {
        	return fLastGoodToken+1;
        }

        /// <summary>
        /// Scores each way by the total number of expected tokens on its whole parent chain and
        /// returns the highest. On a tie the earlier way wins, because only a strictly greater
        /// count replaces best. A single way is returned without scoring, and an empty list gives
        /// null. For example, chains holding 3 and 5 tokens pick the second.
        /// </summary>
        public WayPoint SelectBestWay(WayPointList ways)
        {
            while (ways.Count != 0)
            {
                if (ways.Count == 1)
                    return ways[0];
                WayPoint best = null;
                var bestTokensCount = -1;
                foreach (var way in ways)
                {
                    var _way = WayPointListCache.Get();
                    try
                    {
                        for (var wp = way; wp != null; wp = wp.Parent)
                            _way.Insert(0, wp);

                        var tokensCount = 0;
                        foreach (var point in _way)
                        {
                            if (point.IsHaveExpectedTokens) tokensCount += point.ExpectedTokens.Count;
                        }

                        if (tokensCount > bestTokensCount)
                        {
                            bestTokensCount = tokensCount;
                            best = way;
                        }
                    }
                    finally
                    {
                        WayPointListCache.Put(_way);
                    }
                }
                return best;
            }
            return null;
        }

        /// <summary>
        /// Steps to the next replayed token; reading past the end of ExpectedTokens throws
        /// ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        public void Get()
        {
            tokenNumber++;
            currentToken = ExpectedTokens[tokenNumber];
        }

        /// <summary>
        /// Prepares the replay pass for the chosen way. It rebuilds CurrentWay root-first from wp's
        /// parent chain, joins every way point's expected tokens in that order, and resets the
        /// token, way point and bad-token counters. A null wp leaves both lists empty.
        /// </summary>
        public void UnrollWay(WayPoint wp)
        {
            CurrentWay.Clear();
            while (wp != null)
            {
                CurrentWay.Insert(0, wp);
                wp = wp.Parent;
            }

            ExpectedTokens.Clear();
            foreach (var wp1 in CurrentWay) ExpectedTokens.AddRange(wp1.ExpectedTokens);
            wayPointNumber = -1;
            currentToken = null;
            tokenNumber = -1;
            fLastGoodToken = -1;
        }

        /// <summary>
        /// Returns the next way point of the unrolled path in root-first order; the first call
        /// after UnrollWay yields CurrentWay[0].
        /// </summary>
        public WayPoint GetWayNode()
        {
            wayPointNumber++;
            return CurrentWay[wayPointNumber];
        }

        public bool IsIDS(int i)
        {
            return true;
        }
    }
}
