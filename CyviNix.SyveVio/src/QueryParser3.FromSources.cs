/*
 * Builds the syntax-tree objects for a query's FROM part: table and function sources,
 * parenthesised groups and subqueries, join chains with their kinds and ON conditions, aliases and
 * dotted object names. At every decision point the code reads an integer branch number from
 * GetWayNode().Data and picks a path by it. Get() consumes tokens between those decisions. A
 * branch number with no matching case throws a plain System.Exception carrying an interned
 * resource message. Every node is built with the shared SQLContext, and the overrides at the end
 * expose these readers as typed entry points that return their out results.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{
internal partial class QueryParser3: BaseParser
    {
        /// <summary>
        /// Fills the Alias of an expression the caller has already created: branch 0 stores an
        /// identifier token, and branch 1 stores a string token read by ReadStringToken.
        /// </summary>
        public void ParseAliasExpression(SQLAliasExpression a)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    {
                        AstTokenIdentifier ato1;
                        ParseIdentifier(out ato1);
                        a.Alias = ato1;
                        return;
                    }
                case 1:
                    {
                        AstTokenString ato2;
                        ReadStringToken(out ato2);
                        a.Alias = ato2;
                        return;
                    }
                default:
                    // Every throw in this file uses this same resource message and key, so an
                    // error alone does not show which decision failed.
                    throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
            }
        }

        /// <summary>
        /// Reads a dotted name of one to four parts. Each of the three nested checks that succeeds
        /// adds one more leading part before the final identifier. Every part is passed to Insert
        /// with position 0 rather than appended, so if Insert places items at the given index, the
        /// last part read ends up first.
        /// </summary>
        public void ReadDatabaseObject(out SQLDatabaseObject a)
        {
            a = new SQLDatabaseObject(SQLContext);
            AstTokenIdentifier ato1;
            // Worked example: if the first three decisions read 1, 1, 0, the innermost block is
            // skipped. Two prefix parts are then read, each followed by Get(), and then the final
            // identifier, giving three parts.
            if (GetWayNode().Data == 1)
            {
                if (GetWayNode().Data == 1)
                {
                    if (GetWayNode().Data == 1)
                    {
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                ParseIdentifier(out ato1);
                                a.Insert(0, ato1);
                                break;
                            case 1:
                                // Branch 1 stands for a part with no identifier. InsertIdentifier
                                // fills that slot, so the positions of the other parts stay the
                                // same.
                                a.InsertIdentifier(0, "", false, 2);
                                break;
                            default:
                                throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
                        }

                        // Consumes the token that follows a prefix part before the next part is
                        // read.
                        Get();
                    }

                    switch (GetWayNode().Data)
                    {
                        case 0:
                            ParseIdentifier(out ato1);
                            a.Insert(0, ato1);
                            break;
                        case 1:
                            a.InsertIdentifier(0, "", false, 2);
                            break;
                        default:
                            throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
                    }

                    Get();
                }

                switch (GetWayNode().Data)
                {
                    case 0:
                        ParseIdentifier(out ato1);
                        a.Insert(0, ato1);
                        break;
                    case 1:
                        a.InsertIdentifier(0, "", false, 2);
                        break;
                    default:
                        throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
                }

                Get();
            }

            // The last part has no empty alternative and is always parsed as an identifier.
            ParseIdentifier(out ato1);
            a.Insert(0, ato1);
        }

        /// <summary>
        /// Appends the leading source and then one source per joined element, for as long as the
        /// decision reads 1. Results that come back null are skipped, so the group can hold fewer
        /// entries than elements parsed.
        /// </summary>
        public void ReadFromGroup(SQLFromGroup a)
        {
            SQLFromSource ato1;
            ReadFromSource(out ato1);
            if (ato1 != null)
            {
                a.Add(ato1);
            }

            while (GetWayNode().Data == 1)
            {
                ReadJoinedSource(out ato1);
                if (ato1 != null)
                {
                    a.Add(ato1);
                }
            }
        }

        /// <summary>
        /// Creates one of four source kinds according to the first decision. Case 0 is a bracketed
        /// group or subquery, case 1 a function call, case 2 a plain object, and case 3 a built-in
        /// function that has one leading token. The created node is assigned to a before its parts
        /// are parsed, so a throw part-way leaves a partly filled node.
        /// </summary>
        public void ReadFromSource(out SQLFromSource a)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    // Consumes the opening token before deciding between a nested group and a
                    // subquery. Each of those branches consumes the closing token with its own
                    // Get().
                    Get();
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            {
                                SQLFromGroup ato1;
                                a = ato1 = new SQLFromGroup(SQLContext);
                                ReadFromGroup(ato1);
                                Get();
                                return;
                            }
                        case 1:
                            {
                                SQLFromQuery ato1;
                                a = ato1 = new SQLFromQuery(SQLContext);
                                ParseSubSelectStatement(out ato1.SubQuery);
                                Get();
                                // Only value 1 reads an alias. Any other value falls through
                                // silently, and Alias is left as the constructor set it.
                                switch (GetWayNode().Data)
                                {
                                    case 1:
                                        ReadAlias(out ato1.Alias);
                                        break;
                                }

                                return;
                            }
                        default:
                            throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
                    }
                // A function source reads the name, then an opening token, the argument list and a
                // closing token, each token by one Get(), and then an optional alias.
                case 1:
                    {
                        SQLFromFunction ll;
                        a = ll = new SQLFromFunction(SQLContext);
                        ReadDatabaseObject(out ll.Name);
                        Get();
                        // Params is null when the call has no arguments, because
                        // ReadExpressionList creates a list only when at least one item is
                        // present.
                        ReadExpressionList(out ll.Params);
                        Get();
                        switch (GetWayNode().Data)
                        {
                            case 1:
                                ReadAlias(out ll.Alias);
                                break;
                        }
                        return;
                    }
                case 2:
                    {
                        SQLFromObject ll1;
                        a = ll1 = new SQLFromObject(SQLContext);
                        ReadDatabaseObject(out ll1.Name);
                        switch (GetWayNode().Data)
                        {
                            case 1:
                                ReadAlias(out ll1.Alias);
                                break;
                        }

                        // The optional trailing bracketed sequence after an object source is
                        // consumed but not stored in the tree. An optional token, the opener and
                        // one simple token come first.
                        switch (GetWayNode().Data)
                        {
                            case 1:
                                switch (GetWayNode().Data)
                                {
                                    case 1:
                                        Get();
                                        break;
                                }

                                Get();
                                SkipSimpleToken();
                                // Each decision of 1 consumes a separator and skips one more
                                // simple token. Any other value consumes the closing token and
                                // ends the loop. For example, decisions 1, 1, 0 skip two more
                                // tokens and then the closer.
                                while (true)
                                {
                                    switch (GetWayNode().Data)
                                    {
                                        case 1:
                                            Get();
                                            SkipSimpleToken();
                                            continue;
                                        default:
                                            Get();
                                            break;
                                    }

                                    break;
                                }

                                break;
                        }

                        return;
                    }
                // This branch matches case 1 except for the extra leading Get() and the node type
                // SQLFromBuiltInFunction.
                case 3:
                    {
                        Get();
                        SQLFromBuiltInFunction ll2;
                        a = ll2 = new SQLFromBuiltInFunction(SQLContext);
                        ReadDatabaseObject(out ll2.Name);
                        Get();
                        ReadExpressionList(out ll2.Params);
                        Get();
                        switch (GetWayNode().Data)
                        {
                            case 1:
                                ReadAlias(out ll2.Alias);
                                break;
                        }
                        return;
                    }
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
            }
        }

        /// <summary>
        /// Reads one element that follows the first source of a group. The returned node carries
        /// the join kind, and for explicit joins also the ON condition.
        /// </summary>
        public void ReadJoinedSource(out SQLFromSource a)
        {
            switch (GetWayNode().Data)
            {
                // Cases 0 and 1 each consume one token and leave JoinKind null with no ON
                // condition parsed.
                case 0:
                    Get();
                    ReadFromSource(out a);
                    a.JoinKind = null;
                    return;
                case 1:
                    Get();
                    ReadFromSource(out a);
                    a.JoinKind = null;
                    return;
                // A cross join consumes two tokens before its source and parses no ON condition.
                case 2:
                    Get();
                    Get();
                    ReadFromSource(out a);
                    a.JoinKind = new SQLJoinKindCross(SQLContext);
                    return;
                // The explicit-join branch first settles the join kind. Case 0 of the next
                // decision reads keywords, and case 1 defaults to inner without consuming any
                // token.
                case 3:
                    {
                        SQLJoinKind ato1 = null;
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        Get();
                                        ato1 = new SQLJoinKindInner(SQLContext);
                                        break;
                                    case 1:
                                        {
                                            switch (GetWayNode().Data)
                                            {
                                                case 0:
                                                    Get();
                                                    ato1 = new SQLJoinKindLeft(SQLContext);
                                                    break;
                                                case 1:
                                                    Get();
                                                    ato1 = new SQLJoinKindRight(SQLContext);
                                                    break;
                                                case 2:
                                                    Get();
                                                    ato1 = new SQLJoinKindFull(SQLContext);
                                                    break;
                                                default:
                                                    throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
                                            }

                                            // The optional outer marker is applied to the left,
                                            // right or full kind built just above. The cast uses
                                            // as, so its result is null for a type that is not
                                            // SQLJoinKindOuter.
                                            switch (GetWayNode().Data)
                                            {
                                                case 1:
                                                    Get();
                                                    (ato1 as SQLJoinKindOuter).Outer = true;
                                                    break;
                                            }

                                            break;
                                        }
                                    default:
                                        throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
                                }

                                // An optional modifier after the join-kind keywords is consumed by
                                // SkipJoinModifier and kept nowhere in the tree.
                                switch (GetWayNode().Data)
                                {
                                    case 1:
                                        SkipJoinModifier();
                                        break;
                                }

                                break;
                            case 1:
                                ato1 = new SQLJoinKindInner(SQLContext);
                                break;
                            default:
                                throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
                        }

                        // Consumes the token that closes the join-kind part before the joined
                        // source is read.
                        Get();
                        ReadFromSource(out a);
                        // When further joined elements follow at once, the source and those
                        // elements are wrapped in a new group. This is done by recursion, so
                        // nested joins form a tree that the trailing ON condition then applies to.
                        if (GetWayNode().Data == 1)
                        {
                            SQLFromGroup ato2 = new SQLFromGroup(SQLContext);
                            ato2.Add(a);
                            a = ato2;
                            SQLFromSource ato4;
                            ReadJoinedSource(out ato4);
                            ato2.Add(ato4);
                            while (GetWayNode().Data == 1)
                            {
                                ReadJoinedSource(out ato4);
                                ato2.Add(ato4);
                            }
                        }

                        // JoinKind is set after any wrapping, so it belongs to the group and not
                        // to the first source inside it.
                        a.JoinKind = ato1;
                        // Consumes the token that introduces the condition, then parses the
                        // condition with the OR-level expression parser into JoinOn.
                        Get();
                        ParseOrExpression(out a.JoinOn);
                        return;
                    }
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
            }
        }

        /// <summary>
        /// Decision 1 consumes a keyword before the alias name and records that in AsKeyword. The
        /// alias itself is always an identifier.
        /// </summary>
        public void ReadAlias(out SQLAliasObjectAlias a)
        {
            a = new SQLAliasObjectAlias(SQLContext);
            int t_ = GetWayNode().Data;
            if (t_ == 1)
            {
                Get();
                a.AsKeyword = true;
            }

            ParseIdentifier(out a.Alias);
        }

        /// <summary>
        /// Returns null rather than an empty list when the first decision is not 1. Each item after
        /// the first is preceded by one separator consumed with Get().
        /// </summary>
        public void ReadExpressionList(out SQLExpressionList a)
        {
            a = null;
            if (GetWayNode().Data == 1)
            {
                SQLExpressionItem ato2;
                ParseExpressionItem(out ato2);
                a = new SQLExpressionList(SQLContext);
                a.Add(ato2);
                while (GetWayNode().Data == 1)
                {
                    Get();
                    ParseExpressionItem(out ato2);
                    a.Add(ato2);
                }
            }
        }

        /// <summary>
        /// Value 0 returns without consuming anything, values 1 through 14 consume one token, and
        /// anything else, such as 15 or -1, throws.
        /// </summary>
        public void SkipSimpleToken()
        {
            int t_ = GetWayNode().Data;
            if (t_ == 0)
            {
                return;
            }

            if (t_ < 1 || t_ > 14)
            {
                throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
            }

            Get();
        }

        /// <summary>
        /// All four accepted alternatives consume exactly one token, and any other value throws.
        /// The choice only checks that the token is allowed.
        /// </summary>
        public void SkipJoinModifier()
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    return;
                case 1:
                    Get();
                    return;
                case 2:
                    Get();
                    return;
                case 3:
                    Get();
                    return;
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
            }
        }

        /// <summary>
        /// Get() runs first, so CurrentToken is the token just consumed, and its val becomes the
        /// string value.
        /// </summary>
        public void ReadStringToken(out AstTokenString a)
        {
            Get();
            a = new AstTokenString(SQLContext, CurrentToken.val);
        }

        /// <summary>
        /// Accepts branch numbers 0 through 32, bounds included, and consumes one token. Values
        /// outside that range throw before anything is consumed.
        /// </summary>
        public void SkipKeywordToken()
        {
            int t_ = GetWayNode().Data;
            if (t_ < 0 || t_ > 32)
            {
                throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
            }

            Get();
        }

        /// <summary>
        /// Same as SkipKeywordToken but with the wider accepted range 0 through 55.
        /// </summary>
        public void SkipReservedKeyword()
        {
            int t_ = GetWayNode().Data;
            if (t_ < 0 || t_ > 55)
            {
                throw new System.Exception(ResourceStrings.GetInternedString("образец разбора для имени таблицы/столбца содержит неизвестное слово", 63448));
            }

            Get();
        }

        /// <summary>
        /// Each entry point below is a pair: a ...WayCalc override that hands the WayPointList to
        /// one way-calculation method, and a parse override that runs the matching reader in this
        /// class and returns its out result.
        /// </summary>
        public override void ParseSelectWayCalc(WayPointList ways)
        {
            ParseQueryBody(ways);
        }

        public override SQLSelectStatement ParseSelect()
        {
            SQLSelectStatement ret;
            ParseSelectStatementBody(out ret);
            return ret;
        }

        public override void ParseSubQueryWayCalc(WayPointList ways)
        {
            ParseSubExpression(ways);
        }

        public override SQLSubSelectStatement ParseSubQuery()
        {
            SQLSubSelectStatement ret;
            ParseSubSelectStatement(out ret);
            return ret;
        }

        public override void ParseObjectNameWayCalc(WayPointList ways)
        {
            ParseGroupedQuery(ways);
        }

        public override SQLDatabaseObject ParseObjectName()
        {
            SQLDatabaseObject ret;
            ReadDatabaseObject(out ret);
            return ret;
        }

        public override void ParseQualifiedNameWayCalc(WayPointList ways)
        {
            ParseQueryBody2(ways);
        }

        public override SQLQualifiedName ParseQualifiedName()
        {
            SQLQualifiedName ret;
            ParseQualifiedName(out ret);
            return ret;
        }

        public override void ParseExpressionWayCalc(WayPointList ways)
        {
            ParseValue(ways);
        }

        public override SQLExpressionItem ParseExpression()
        {
            SQLExpressionItem ret;
            ParseExpressionItem(out ret);
            return ret;
        }

        public override void ParseSelectItemWayCalc(WayPointList ways)
        {
            ParseJoinPart(ways);
        }

        public override SQLSelectItem ParseSelectItem()
        {
            SQLSelectItem ret;
            ParseSelectItem(out ret);
            return ret;
        }

        public override void ParseLogicalExpressionWayCalc(WayPointList ways)
        {
            ParseCombinedItem(ways);
        }

        public override SQLExpressionItem ParseLogicalExpression()
        {
            SQLExpressionItem ret;
            ParseOrExpression(out ret);
            return ret;
        }

        public override void ParseFromSourceWayCalc(WayPointList ways)
        {
            ParseLeadingClause(ways);
        }

        public override SQLFromSource ParseFromSource()
        {
            SQLFromSource ret;
            ReadFromSource(out ret);
            return ret;
        }

        public override void ParseIdentifierWayCalc(WayPointList ways)
        {
            ParseTerm(ways);
        }

        public override AstTokenIdentifier ParseIdentifier()
        {
            AstTokenIdentifier ret;
            ParseIdentifier(out ret);
            return ret;
        }

    }
}
