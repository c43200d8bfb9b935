/*
 * Parses the select list, the FROM clause with its joins, and the levels of expression precedence
 * of an SQL grammar into SQL* tree nodes that all share SQLContext. Each method reads
 * GetWayNode().Data to choose an alternative: in a switch, a case value picks the grammar branch,
 * and in a loop the value 1 means the optional part repeats. Get() is called at the places where
 * the grammar has fixed keywords or punctuation. Expressions descend through ParseOrExpression
 * (AND), ParseNotExpression, ParsePredicate and ParsePredicateSuffix, ParseComparisonChain,
 * ParseComparison, ParseAdditive, ParseMultiplicative and ParseUnary to ParseExpression9, so each
 * lower method binds tighter. A Data value that no case accepts throws an Exception whose message
 * comes from StringResolver.Decode.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser5 : BaseParser
{
    // SelectItem = AllColumns | DatabaseObject DOT AllTableColumns | Expression [AliasGroup] .
    public void ParseSelectItem15(out SQLSelectItem AResult)
    {
        // Every case below either replaces this null or throws, so a caller gets either a node or
        // an exception.
        AResult = null;
        switch (GetWayNode().Data)
        {
            case 0: // AllColumns
                Get();
                // The all-columns item carries only its kind, so nothing from the token is stored.
                AResult = new SQLSelectItemAllColumns(SQLContext);
                break;
            case 1: // DatabaseObject DOT AllTableColumns
                // The node is created before its name is parsed because the out argument writes
                // straight into its DatabaseObject field.
                AResult = new SQLSelectItemAllTableColumns(SQLContext);
                ParseObjectName2(out ((SQLSelectItemAllTableColumns)AResult).DatabaseObject);
                Get();
                break;
            case 2: // Expression [AliasGroup]
                AResult = new SQLSelectItemExpression(SQLContext);
                ParseExpressionOr(out ((SQLSelectItemExpression)AResult).Expression);
                // Without an alias the item is complete and its Alias stays unset.
                if (GetWayNode().Data != 1)
                    break;
                // The first test decides whether an alias group follows at all; per the grammar,
                // the next test decides whether the optional AS keyword comes before it.
                SQLAliasExpression tSQLAliasExpression = new SQLAliasExpressionAlias(SQLContext);
                if (GetWayNode().Data == 1)
                {
                    Get();
                    ((SQLAliasExpressionAlias)tSQLAliasExpression).AsKeyword = true;
                }
                ParseAliasExpression(tSQLAliasExpression);
                ((SQLSelectItemExpression)AResult).Alias = tSQLAliasExpression;
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
    // DatabaseObject = [Ident DOT] Ident .
    public void ParseObjectName2(out SQLDatabaseObject AResult)
    {
        // The object collects its identifiers through Insert calls rather than by position.
        AResult = new SQLDatabaseObject(SQLContext);
        AstTokenIdentifier tAstTokenIdentifier;
        // Data 1 means a qualifier and DOT come before the final identifier; otherwise the name is
        // a single identifier.
        if (GetWayNode().Data == 1)
        {
            ParseIdentifierToken(out tAstTokenIdentifier);
            // Each identifier is inserted at index 0, so for s.t the qualifier s goes in first and
            // t is then inserted at the same index.
            AResult.Insert(0, tAstTokenIdentifier);
            Get();
        }
        ParseIdentifierToken(out tAstTokenIdentifier);
        AResult.Insert(0, tAstTokenIdentifier);
    }
    // Alias = Ident | String .
    public void ParseAliasExpression(SQLAliasExpression AResult)
    {
        // An identifier and a string literal both end up in the same Alias member, so consumers
        // must handle either token type.
        switch (GetWayNode().Data)
        {
            case 0: // Ident
                AstTokenIdentifier tAstTokenIdentifier;
                ParseIdentifierToken(out tAstTokenIdentifier);
                AResult.Alias = tAstTokenIdentifier;
                break;
            case 1: // String
                AstTokenString tAstTokenString;
                ParseTokenString(out tAstTokenString);
                AResult.Alias = tAstTokenString;
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
    // FromGroup = FromSource {JoinSource} .
    public void ParseFromGroup(SQLFromGroup AResult)
    {
        SQLFromSource tSQLFromSource;
        // The first source is required; only the later ones depend on a loop decision.
        ParseFromSource15(out tSQLFromSource);
        if (tSQLFromSource != null)
            AResult.Add(tSQLFromSource);

        // Each further comma or JOIN source is appended after the previous one, so the list keeps
        // the order of the text.
        while (GetWayNode().Data == 1)
        {
            SQLFromSource tSQLFromSource2;
            ParseJoinSource(out tSQLFromSource2);
            if (tSQLFromSource2 != null)
                AResult.Add(tSQLFromSource2);
        }
    }
    // FromSource = LPAREN FromGroup RPAREN |
    //				LPAREN SubQuery RPAREN [ObjectAlias] |
    //				DatabaseObject LPAREN Params RPAREN [ObjectAlias] |
    //				DatabaseObject [ObjectAlias] .
    public void ParseFromSource15(out SQLFromSource AResult)
    {
        switch (GetWayNode().Data)
        {
            // After the opening parenthesis the parser decides between a nested FROM group and a
            // subquery.
            case 0: // LPAREN ( FromGroup | SubQuery ) RPAREN
                Get();
                switch (GetWayNode().Data)
                {
                    case 0: // FromGroup RPAREN
                        AResult = new SQLFromGroup(SQLContext);
                        // Parenthesised groups recurse into ParseFromGroup, so nesting such as
                        // ((a, b) JOIN c ON ...) builds groups inside groups.
                        ParseFromGroup((SQLFromGroup)AResult);
                        // This Get() is the closing parenthesis.
                        Get();
                        break;
                    case 1: // SubQuery RPAREN [ObjectAlias]
                        AResult = new SQLFromQuery(SQLContext);
                        ParseSubSelectStatement(out ((SQLFromQuery)AResult).SubQuery);
                        Get();
                        // Only the subquery form takes an alias; a parenthesised FROM group has
                        // none in this grammar.
                        if (GetWayNode().Data == 1)
                            ParseObjectAlias(out AResult.Alias);
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
                break;
            case 1: // DatabaseObject LPAREN Params RPAREN [ObjectAlias]
                AResult = new SQLFromFunction(SQLContext);
                ParseObjectName2(out ((SQLFromFunction)AResult).Name);
                // The Get() calls on either side of the parameters are the two parentheses.
                Get();
                // Params stays null when the parentheses are empty; see ParseFunctionParams.
                ParseFunctionParams(out ((SQLFromFunction)AResult).Params);
                Get();
                if (GetWayNode().Data == 1)
                    ParseObjectAlias(out AResult.Alias);
                break;
            case 2: // DatabaseObject [ObjectAlias]
                AResult = new SQLFromObject(SQLContext);
                ParseObjectName2(out ((SQLFromObject)AResult).Name);
                if (GetWayNode().Data == 1)
                    ParseObjectAlias(out AResult.Alias);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
    // JoinSource = ',' FromSource | CROSS JOIN FromSource | [JoinKind] JOIN FromSource ON Expression .
    public void ParseJoinSource(out SQLFromSource AResult)
    {
        switch (GetWayNode().Data)
        {
            case 0: // ',' FromSource
                Get();
                ParseFromSource15(out AResult);
                // A null JoinKind marks a comma-separated source, which distinguishes it from
                // every JOIN form.
                AResult.JoinKind = null;
                break;
            case 1: // CROSS JOIN
                // The two Get() calls are CROSS and JOIN; a cross join has no ON condition.
                Get();
                Get();
                ParseFromSource15(out AResult);
                AResult.JoinKind = new SQLJoinKindCross(SQLContext);
                break;
            case 2: // [JoinKind] JOIN FromSource ON Expression
                SQLJoinKind tSQLJoinKind = null;
                // This inner choice decides between an explicit join kind and a bare JOIN; both
                // paths then share the JOIN, source and ON steps below.
                switch (GetWayNode().Data)
                {
                    case 0: // JoinKind
                        switch (GetWayNode().Data)
                        {
                            case 0: // INNER
                                Get();
                                tSQLJoinKind = new SQLJoinKindInner(SQLContext);
                                break;
                            case 1: // ( LEFT | RIGHT | FULL ) [OUTER]
                                switch (GetWayNode().Data)
                                {
                                    case 0: // LEFT
                                        Get();
                                        tSQLJoinKind = new SQLJoinKindLeft(SQLContext);
                                        break;
                                    case 1: // RIGHT
                                        Get();
                                        tSQLJoinKind = new SQLJoinKindRight(SQLContext);
                                        break;
                                    case 2: // FULL
                                        Get();
                                        tSQLJoinKind = new SQLJoinKindFull(SQLContext);
                                        break;
                                    default:
                                        throw new Exception(StringResolver.Decode("", 61205));
                                }
                                // OUTER is accepted only after LEFT, RIGHT or FULL, and the cast
                                // requires all three of those node types to be SQLJoinKindOuter.
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    ((SQLJoinKindOuter)tSQLJoinKind).Outer = true;
                                }
                                break;
                            default:
                                throw new Exception(StringResolver.Decode("", 61205));
                        }
                        break;
                    case 1: // JOIN
                        // A bare JOIN produces the same node type as INNER JOIN, so the two
                        // spellings are not told apart in the tree.
                        tSQLJoinKind = new SQLJoinKindInner(SQLContext);
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
                // This Get() is the JOIN keyword shared by both paths.
                Get();
                ParseFromSource15(out AResult);
                // The kind is set after the source is parsed because ParseFromSource15 creates the
                // node that receives it.
                AResult.JoinKind = tSQLJoinKind;
                // This Get() is ON; the join condition is parsed by ParseWhereExpression into
                // JoinOn.
                Get();
                ParseWhereExpression(out AResult.JoinOn);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
    // ObjectAlias = [AS] Ident .
    public void ParseObjectAlias(out SQLAliasObjectAlias AResult)
    {
        // The alias node is created first so the flag and the identifier can be written into its
        // fields.
        AResult = new SQLAliasObjectAlias(SQLContext);
        if (GetWayNode().Data == 1)
        {
            Get();
            AResult.AsKeyword = true;
        }
        // The identifier is required whether or not AS came before it.
        ParseIdentifierToken(out AResult.Alias);
    }
    // Params = [Expression {',' Expression}] .
    public void ParseFunctionParams(out SQLExpressionList AResult)
    {
        // An empty parameter list yields null rather than an empty SQLExpressionList, and any Data
        // value other than 1 also leaves it null.
        AResult = null;
        switch (GetWayNode().Data)
        {
            case 0: // Null
                break;
            case 1: // Expression
                AResult = new SQLExpressionList(SQLContext);
                SQLExpressionItem tSQLExpressionItem;
                ParseExpressionOr(out tSQLExpressionItem);
                AResult.Add(tSQLExpressionItem);
                // Each further comma-separated argument is appended in order.
                while (GetWayNode().Data == 1)
                {
                    Get();
                    ParseExpressionOr(out tSQLExpressionItem);
                    AResult.Add(tSQLExpressionItem);
                }
                break;
        }
    }
    // SetItems = Expression {',' Expression} .
    public void ParseInSetItems(out SQLExpressionList AResult)
    {
        // Unlike function parameters, an IN list always holds at least one expression.
        AResult = new SQLExpressionList(SQLContext);
        SQLExpressionItem tSQLExpressionItem;
        ParseExpressionOr(out tSQLExpressionItem);
        AResult.Add(tSQLExpressionItem);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionOr(out tSQLExpressionItem);
            AResult.Add(tSQLExpressionItem);
        }
    }
    // Expression = Expression1 {AND Expression1} .
    public void ParseOrExpression(out SQLExpressionItem AResult)
    {
        // The AND node is created only when a second operand appears, so a single operand is
        // returned unwrapped.
        SQLExpressionAnd tSQLExpressionAnd = null;

        ParseNotExpression(out AResult);
        while (GetWayNode().Data == 1)
        {
            // For a AND b AND c the first pass wraps a, and the later passes add b and c, giving
            // one flat AND node with three items rather than nested pairs.
            if (tSQLExpressionAnd == null)
            {
                tSQLExpressionAnd = new SQLExpressionAnd(SQLContext);
                tSQLExpressionAnd.Add(AResult);
            }
            Get();
            ParseNotExpression(out AResult);
            tSQLExpressionAnd.Add(AResult);
        }
        // Without this step AResult would hold only the last operand.
        if (tSQLExpressionAnd != null)
            AResult = tSQLExpressionAnd;
    }
    // Expression1 = NOT Expression1 | Expression2 .
    public void ParseNotExpression(out SQLExpressionItem AResult)
    {
        switch (GetWayNode().Data)
        {
            case 0: // NOT Expression1
                Get();
                // The recursion handles repeated NOT, so NOT NOT x becomes Not(Not(x)); the
                // operand is parsed first and then wrapped.
                ParseNotExpression(out AResult);
                AResult = new SQLExpressionNot(SQLContext, AResult);
                break;
            case 1: // Expression2
                ParsePredicate(out AResult);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
    // Expression2 = Expression2Part {Expression2Part} | Expression4 {Expression2Part} .
    public void ParsePredicate(out SQLExpressionItem AResult)
    {
        switch (GetWayNode().Data)
        {
            case 0: // Expression2Part {Expression2Part}
                SQLExpressionItem t1;
                // This branch starts with a suffix and no left operand, so the first node receives
                // null as its left side.
                ParsePredicateSuffix(null, out t1);
                while (GetWayNode().Data == 1)
                    ParsePredicateSuffix(t1, out t1);
                AResult = t1;
                break;
            case 1: // Expression4 {Expression2Part}
                ParseComparisonChain(out AResult);
                // Each suffix takes the current result as its left side, so e ISNULL NOTNULL
                // becomes NotNull(IsNullOp(e)).
                while (GetWayNode().Data == 1)
                    ParsePredicateSuffix(AResult, out AResult);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
    // Expression2Part = Operator Expression4 | IS [NOT] NULL | [NOT] LIKE_Operator Expression4 [ESCAPE Expression5] |
    //		[NOT] BETWEEN Expression4 AND Expression4 | [NOT] IN LPAREN ( SubQuery | ExpressionList | Table ) RPAREN |
    //		NOTNULL | ISNULL .
    public void ParsePredicateSuffix(SQLExpressionItem ALeft, out SQLExpressionItem AResult)
    {
        switch (GetWayNode().Data)
        {
            case 0: // Operator Expression4
                SQLOperator tSQLOperator;
                SQLExpressionItem tSQLExpressionItem;
                // The right side is parsed at the ComparisonChain level, so it binds tighter than
                // this operator.
                ParseRelationalOperator(out tSQLOperator);
                ParseComparisonChain(out tSQLExpressionItem);
                AResult = new SQLExpressionOperatorBinary(SQLContext, ALeft, tSQLOperator, tSQLExpressionItem);
                break;
            case 1: // IS [NOT] NULL
                // The Get() calls are IS, then optionally NOT, then NULL; NOT only sets HaveNot on
                // the same node.
                Get();
                AResult = new SQLExpressionIsNull(SQLContext, ALeft);
                if (GetWayNode().Data == 1)
                {
                    Get();
                    ((SQLExpressionIs)AResult).HaveNot = true;
                }
                Get();
                break;
            case 2: // [NOT] LIKE_Operator Expression4 [ESCAPE Expression5]
                // The left side and the result are set before NOT and the operator are read, so
                // every later field is filled on this one node.
                SQLExpressionLikeTemplate tSQLExpressionLikeTemplate = new SQLExpressionLikeTemplate(SQLContext);
                tSQLExpressionLikeTemplate.LExpression = ALeft;
                AResult = tSQLExpressionLikeTemplate;
                if (GetWayNode().Data == 1)
                {
                    Get();
                    tSQLExpressionLikeTemplate.HaveNot = true;
                }
                switch (GetWayNode().Data)
                {
                    case 0: // LIKE
                        Get();
                        // LikeOperator holds the text stored for each variant: empty for LIKE, "i"
                        // for ILIKE and "s" for SIMILAR.
                        tSQLExpressionLikeTemplate.LikeOperator = "";
                        break;
                    case 1: // ILIKE
                        Get();
                        tSQLExpressionLikeTemplate.LikeOperator = "i";
                        break;
                    case 2: // SIMILAR
                        Get();
                        tSQLExpressionLikeTemplate.LikeOperator = "s";
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
                // The pattern is parsed at the ComparisonChain level, so it cannot contain a
                // further suffix or an AND.
                ParseComparisonChain(out tSQLExpressionLikeTemplate.Like);
                // AResult is already set at this point, so returning here has the same effect as
                // the break below.
                if (GetWayNode().Data != 1)
                    return;
                Get();
                // ESCAPE takes only an Expression5, which is a narrower level than the pattern.
                ParseComparison(out tSQLExpressionLikeTemplate.Escape);
                break;
            case 3: // [NOT] BETWEEN Expression4 AND Expression4
                SQLExpressionBetween tSQLExpressionBetween = new SQLExpressionBetween(SQLContext);
                tSQLExpressionBetween.LExpression = ALeft;
                AResult = tSQLExpressionBetween;
                if (GetWayNode().Data == 1)
                {
                    Get();
                    tSQLExpressionBetween.HaveNot = true;
                }
                // This Get() is BETWEEN, and the one before Max is the AND between the bounds.
                Get();
                // The bounds are parsed below the level that handles AND, which is why x BETWEEN 1
                // AND 2 AND y keeps the last AND for ParseOrExpression.
                ParseComparisonChain(out tSQLExpressionBetween.Min);
                Get();
                ParseComparisonChain(out tSQLExpressionBetween.Max);
                break;
            case 4: // [NOT] IN LPAREN ( SubQuery | ExpressionList | Table ) RPAREN
                // NOT is kept in a local because the node type is known only after the inner
                // switch; HaveNot is set on it afterwards through a cast that requires all three
                // IN node types to be SQLExpressionIn.
                bool IsNot = false;
                if (GetWayNode().Data == 1)
                {
                    Get();
                    IsNot = true;
                }
                // The two Get() calls are IN and the opening parenthesis; the Get() after the
                // switch is the closing one.
                Get();
                Get();

                switch (GetWayNode().Data)
                {
                    case 0: // SubQuery
                        AResult = new SQLExpressionInSubQuery(SQLContext, ALeft);
                        ParseSubSelectStatement(out ((SQLExpressionInSubQuery)AResult).SubQuery);
                        break;
                    case 1: // ExpressionList
                        SQLExpressionInSet tSQLExpressionInSet = new SQLExpressionInSet(SQLContext, ALeft);
                        AResult = tSQLExpressionInSet;
                        ParseInSetItems(out tSQLExpressionInSet.SetItems);
                        break;
                    case 2: // Table
                        SQLiteExpressionInTable tSQLiteExpressionInTable = new SQLiteExpressionInTable(SQLContext, ALeft);
                        AResult = tSQLiteExpressionInTable;
                        // The table form stores only an object name; no parentheses or parameters
                        // follow it.
                        ParseObjectName2(out tSQLiteExpressionInTable.Table);
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }

                ((SQLExpressionIn)AResult).HaveNot = IsNot;
                Get();
                break;
            case 5: // NOTNULL
                Get();
                AResult = new SQLExpressionNotNull(SQLContext, ALeft);
                break;
            case 6: // ISNULL
                Get();
                AResult = new SQLExpressionIsNullOp(SQLContext, ALeft);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
    // Expression4 = Operator Expression5 {Operator Expression5} | Expression5 {Operator Expression5} .
    public void ParseComparisonChain(out SQLExpressionItem AResult)
    {
        SQLOperator tSQLOperator;
        SQLExpressionItem tSQLExpressionItem;
        switch (GetWayNode().Data)
        {
            case 0: // Operator Expression5 {Operator Expression5}
                // This form starts with an operator, so the first binary node has a null left
                // side: = a = b becomes Binary(Binary(null, =, a), =, b).
                AResult = null;
                ParseEqualityOperator(out tSQLOperator);
                ParseComparison(out tSQLExpressionItem);
                AResult = new SQLExpressionOperatorBinary(SQLContext, AResult, tSQLOperator, tSQLExpressionItem);
                while (GetWayNode().Data == 1)
                {
                    ParseEqualityOperator(out tSQLOperator);
                    ParseComparison(out tSQLExpressionItem);
                    AResult = new SQLExpressionOperatorBinary(SQLContext, AResult, tSQLOperator, tSQLExpressionItem);
                }
                break;
            case 1: // Expression5 {Operator Expression5}
                // The chain is left-associative: each new operator wraps the whole result so far
                // as its left side.
                ParseComparison(out AResult);
                while (GetWayNode().Data == 1)
                {
                    ParseEqualityOperator(out tSQLOperator);
                    ParseComparison(out tSQLExpressionItem);
                    AResult = new SQLExpressionOperatorBinary(SQLContext, AResult, tSQLOperator, tSQLExpressionItem);
                }
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
    public void ParseRelationalOperator(out SQLOperator AResult)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                break;
            case 1:
                Get();
                break;
            case 2:
                Get();
                break;
            case 3:
                Get();
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
        // Every case only accepts the token; the operator text is read afterwards from
        // currentToken.Text2, so one construction serves all four cases.
        AResult = new SQLOperator(SQLContext, currentToken.Text2);
    }
    // Expression5 = Expression6 {Operator Expression6} .
    public void ParseComparison(out SQLExpressionItem AResult)
    {
        ParseAdditive(out AResult);
        // Each pass reads one operator, stores its text after the Get(), and parses the next
        // operand at the additive level.
        while (GetWayNode().Data == 1)
        {
            SQLOperator tSQLOperator;
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    break;
                case 1:
                    Get();
                    break;
                case 2:
                    Get();
                    break;
                case 3:
                    Get();
                    break;
                default:
                    throw new Exception(StringResolver.Decode("", 61205));
            }
            tSQLOperator = new SQLOperator(SQLContext, currentToken.Text2);
            SQLExpressionItem tSQLExpressionItem;
            ParseAdditive(out tSQLExpressionItem);
            AResult = new SQLExpressionOperatorBinary(SQLContext, AResult, tSQLOperator, tSQLExpressionItem);
        }
    }
    public void ParseEqualityOperator(out SQLOperator AResult)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                break;
            case 1:
                Get();
                break;
            case 2:
                Get();
                break;
            case 3:
                Get();
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
        AResult = new SQLOperator(SQLContext, currentToken.Text2);
    }
    // Expression6 = Expression7 {( '+' | '-' ) Expression7} .
    public void ParseAdditive(out SQLExpressionItem AResult)
    {
        // Addition and subtraction associate to the left: a - b - c becomes Binary(Binary(a, -,
        // b), -, c).
        ParseMultiplicative(out AResult);
        while (GetWayNode().Data == 1)
        {
            SQLOperator tSQLOperator;
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    break;
                case 1:
                    Get();
                    break;
                default:
                    throw new Exception(StringResolver.Decode("", 61205));
            }
            tSQLOperator = new SQLOperator(SQLContext, currentToken.Text2);
            SQLExpressionItem tSQLExpressionItem;
            ParseMultiplicative(out tSQLExpressionItem);
            AResult = new SQLExpressionOperatorBinary(SQLContext, AResult, tSQLOperator, tSQLExpressionItem);
        }
    }
    // Expression7 = Expression8 {Operator7Star Expression8} .
    public void ParseMultiplicative(out SQLExpressionItem AResult)
    {
        // The three multiplicative operators share one construction; the case only decides which
        // of them are accepted.
        ParseUnary(out AResult);
        while (GetWayNode().Data == 1)
        {
            SQLOperator tSQLOperator;
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    break;
                case 1:
                    Get();
                    break;
                case 2:
                    Get();
                    break;
                default:
                    throw new Exception(StringResolver.Decode("", 61205));
            }
            tSQLOperator = new SQLOperator(SQLContext, currentToken.Text2);
            SQLExpressionItem tExpressionItem;
            ParseUnary(out tExpressionItem);
            AResult = new SQLExpressionOperatorBinary(SQLContext, AResult, tSQLOperator, tExpressionItem);
        }
    }
    // Expression8 = PrefixOperator Expression8 | Expression9 .
    public void ParseUnary(out SQLExpressionItem AResult)
    {
        switch (GetWayNode().Data)
        {
            case 0: // PrefixOperator Expression8
                // This inner switch accepts one of four prefix operator tokens, and the text is
                // then taken from currentToken.Text2.
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        break;
                    case 1:
                        Get();
                        break;
                    case 2:
                        Get();
                        break;
                    case 3:
                        Get();
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
                // The prefix node is built from the operator text first, and its operand is parsed
                // into LExpression through a cast, so - - x nests as Prefix(Prefix(x)).
                AResult = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
                ParseUnary(out ((SQLExpressionExpressionItem)AResult).LExpression);
                break;
            case 1: // Expression9
                // Operands without a prefix operator continue at the Expression9 level.
                ParseExpression9(out AResult);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
}
}
