/*
 * Builds SQL syntax-tree objects from a token stream by recursive descent, covering FROM-clause
 * join chains, aliases, comma-separated expression lists and the layered expression grammar. Every
 * decision comes from GetWayNode().Data, a branch number read fresh on each call, so the loop test
 * and the switch that follows it each read their own number. Get() consumes one token, and
 * CurrentToken.val then holds the text of the token just consumed, which is where operator and
 * parameter names come from. The layers call downward: AND over NOT, NOT over predicates, additive
 * over unary, unary over postfix and postfix over primary, with parentheses and subqueries calling
 * back up. Any branch number outside a switch's cases throws an Exception whose message comes from
 * ResourceStrings.
 */
namespace CyviNix.SyveVio
{
    using System;
    /// <summary> Parser class. </summary>
    internal partial class ExpressionParser : BaseParser
    {
        /// <summary> JOINED_TABLE </summary>
        public void ParseFromSourceWithJoins(out SQLFromSource _result)
        {
            // ( ! FROM_ITEM
            // | ! "Cross" ! "Join" FROM_ITEM
            // | JOIN_HEADER FROM_ITEM { JOINED_TABLE } ! ON EXPRESSION )
            switch (GetWayNode().Data)
            {
                // A plain source keeps a null JoinKind and returns at once, so it never reaches
                // the shared ON-condition parse at the end of the method.
                case 0:
                    {
                        // ! FROM_ITEM
                        Get();
                        // The single Get above consumes the marker token that the branch number
                        // says comes first, and then the source itself is parsed.
                        ParseFromSource5(out _result);
                        _result.JoinKind = null;
                        return;
                    }
                // The two Get calls consume the two words of a cross join, and that branch also
                // returns before the ON step, so a cross join never takes a JoinOn condition.
                case 1:
                    {
                        // ! "Cross" ! "Join" r:FROM_ITEM
                        Get();
                        Get();
                        ParseFromSource5(out _result);
                        // JoinKind is set only after ParseFromSource5 returns, because the out
                        // call creates the _result object that the property is assigned on.
                        _result.JoinKind = new SQLJoinKindCross(SQLContext);
                        return;
                    }
                // This is the only branch that falls through to the closing Get and the ON
                // expression, so a qualified join always ends with a condition.
                case 2:
                    {
                        // h:FROM_ITEM_JOINED_CONDITION_HEADER
                        SQLJoinKind join = null;
                        // The outer choice picks between a spelled-out join header and a bare join
                        // word. In both paths the Get after this switch consumes the join word
                        // itself.
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                {
                                    /* ( "Inner" ! | ( "Left" ! | "Right" ! | "Full" ! ) [ "Outer"! ] ) "Join" 
                                     * | "Join" */
                                    switch (GetWayNode().Data)
                                    {
                                        // Inner join: the Get consumes the qualifier, and the join
                                        // word is left for the shared Get after the header switch.
                                        case 0:
                                            {
                                                Get();
                                                join = new SQLJoinKindInner(SQLContext);
                                                break;
                                            }
                                        case 1:
                                            {
                                                // Left, right and full each consume their own
                                                // keyword and create the matching join-kind object
                                                // before the optional outer word is checked.
                                                switch (GetWayNode().Data)
                                                {
                                                    case 0:
                                                        {
                                                            Get();
                                                            join = new SQLJoinKindLeft(SQLContext);
                                                            break;
                                                        }
                                                    case 1:
                                                        {
                                                            Get();
                                                            join = new SQLJoinKindRight(SQLContext);
                                                            break;
                                                        }
                                                    case 2:
                                                        {
                                                            Get();
                                                            join = new SQLJoinKindFull(SQLContext);
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                                        }
                                                }
                                                // The optional outer keyword is handled only after a
                                                // left, right or full kind has been created, so the
                                                // cast applies only to those three objects.
                                                if (GetWayNode().Data == 1)
                                                {
                                                    Get();
                                                    ((SQLJoinKindOuter)(join)).Outer = true;
                                                }
                                                break;
                                            }
                                        default:
                                            {
                                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                            }
                                    }
                                    break;
                                }
                            // A bare join word consumes nothing here. It defaults to an inner
                            // join, and its only token is consumed by the Get that follows the
                            // switch.
                            case 1:
                                {
                                    join = new SQLJoinKindInner(SQLContext);
                                    break;
                                }
                            default:
                                {
                                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }
                        // This Get consumes the join word, which every header path has left
                        // unread.
                        Get();
                        ParseFromSource5(out _result);
                        // When further joined tables follow the right operand, that operand and
                        // each following join are collected into one SQLFromGroup. The join kind
                        // and ON condition parsed here then attach to the group as a whole.
                        if (GetWayNode().Data == 1)
                        {
                            var group = new SQLFromGroup(SQLContext);
                            group.Add(_result);
                            _result = group;
                            // Each pass calls this method recursively, so a nested join consumes
                            // its own ON clause before control returns. The loop runs as long as
                            // the next branch number is 1.
                            do
                            {
                                SQLFromSource src;
                                ParseFromSourceWithJoins(out src);
                                group.Add(src);
                            } while (GetWayNode().Data == 1);
                        }
                        // When grouping happened, _result is now the group, so the join kind goes
                        // on the group and not on the first source.
                        _result.JoinKind = join;
                        break;
                    }
                default:
                    {
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
            // This Get consumes the ON keyword, and ParseOrExpression then fills JoinOn directly
            // on the object that was just built or grouped.
            Get();

            ParseOrExpression(out _result.JoinOn);
        }

        /// <summary> ALIAS_OBJECT </summary>
        public void ParseAlias(out SQLAliasObjectAlias _result)
        {
            // [ "AS" ! ] alias:IDENT
            _result = new SQLAliasObjectAlias(SQLContext);

            // The AS keyword is optional. AsKeyword records only that it was written, and the
            // alias identifier is parsed in both cases.
            if (GetWayNode().Data == 1)
            {
                Get();
                _result.AsKeyword = true;
            }
            ParseIdentifier4(out _result.Alias);
        }

        /// <summary> Comma separated values list </summary>
        public void ParseExpressionList(out SQLExpressionList _result)
        {
            // [ EXPRESSION { ! COMMA EXPRESSION } ]
            _result = null;
            // An empty list yields null and not an empty SQLExpressionList, so callers must check
            // for null.
            SQLExpressionItem expression;
            // The list object is created only once a first expression is present. Each later item
            // is preceded by a consumed separator token.
            if (GetWayNode().Data == 1)
            {
                ParseExpressionItem(out expression);
                _result = new SQLExpressionList(SQLContext);
                _result.Add(expression);

                // For example, "a, b, c" adds a, then on two passes consumes a comma and adds b,
                // then c, giving three items.
                while (GetWayNode().Data == 1)
                {
                    Get();
                    ParseExpressionItem(out expression);
                    _result.Add(expression);
                }
            }
        }

        /// <summary> Comma separated values list </summary>
        public void ParseInSetItems(out SQLExpressionList _result)
        {
            // EXPRESSION { ! COMMA EXPRESSION }
            _result = new SQLExpressionList(SQLContext);
            // Unlike ParseExpressionList, this method always creates the list and always parses a
            // first item, so an IN set has at least one member.
            SQLExpressionItem expression;
            ParseExpressionItem(out expression);
            _result.Add(expression);

            // Each extra pass consumes the separator before parsing the next item, and the loop
            // ends when the branch number is no longer 1.
            while (GetWayNode().Data == 1)
            {
                Get();
                ParseExpressionItem(out expression);
                _result.Add(expression);
            }
        }
        /// <summary> EXPRESSION </summary>
        public void ParseAndExpression(out SQLExpressionItem _result)
        {
            // NOT_OPERATOR_EXPRESSIONS { "and" ! NOT_OPERATOR_EXPRESSIONS }
            ParseNotExpression(out _result);
            // The AND node is created lazily on the first operator, so a single operand comes back
            // unwrapped and not inside a one-item AND.
            SQLExpressionAnd and = null;
            while (GetWayNode().Data == 1)
            {
                Get();
                // Chains are flattened into one node. For "x and y and z" the node is made at the
                // first operator with x, then y and z are appended, giving one SQLExpressionAnd
                // with three children and no nesting.
                if (and == null)
                {
                    and = new SQLExpressionAnd(SQLContext);
                    and.Add(_result);
                }
                ParseNotExpression(out _result);
                and.Add(_result);
            }

            if (and != null)
                _result = and;
        }

        /// <summary>
        /// Handles prefix NOT. For "not not p" the method calls itself twice and wraps p in two
        /// SQLExpressionNot nodes, the innermost built first.
        /// </summary>
        public void ParseNotExpression(out SQLExpressionItem _result)
        {
            // ( not:"not"! not:NOT_OPERATOR_EXPRESSIONS | r:NOT_OPERATOR_EXPRESSIONS)
            switch (GetWayNode().Data)
            {
                case 0:
                    {
                        // not:"not"! not:NOT_OPERATOR_EXPRESSIONS
                        Get();
                        ParseNotExpression(out _result);
                        _result = new SQLExpressionNot(SQLContext, _result);
                        break;
                    }
                case 1:
                    {
                        // r:NOT_OPERATOR_EXPRESSIONS
                        ParsePredicate(out _result);
                        break;
                    }
                default:
                    {
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
        }

        /// <summary>
        /// Parses one predicate: a parenthesized OR expression, an optional left operand followed
        /// by one comparison-style tail, or EXISTS with a subquery. The tail's node takes the left
        /// operand, which may be null when the grammar omits it.
        /// </summary>
        public void ParsePredicate(out SQLExpressionItem _result)
        {
            // ( ! LPAREN EXPRESSION RPAREN !
            // | [ EXPRESSION ] ( OPERATOR QUANTIFIER
            //   | COMPARISON ( EXPRESSION | QUANTIFIED_SUBQUERY )
            //   | "is" [ "not" ] "null"
            //   | [ "not" ] "like" EXPRESSION [ "escape" EXPRESSION ]
            //   | [ "not" ] "between" EXPRESSION "and" EXPRESSION
            //   | [ "not" ] "in" LPAREN ( SUBQUERY | SET_OF_EXPRESSIONS ) RPAREN )
            // | "exists" LPAREN SUBQUERY RPAREN )
            _result = null;
            switch (GetWayNode().Data)
            {
                // Parenthesized condition: the first Get consumes the opening bracket and the
                // second the closing bracket, and the OR expression between them is wrapped in
                // SQLExpressionBrackets so the grouping stays in the tree.
                case 0:
                    {
                        Get();
                        ParseOrExpression(out _result);
                        Get();
                        _result = new SQLExpressionBrackets(SQLContext, _result);
                        break;
                    }
                case 1:
                    {
                        // The left operand is optional. On branch 0, _result stays null and is
                        // handed into whichever tail node follows.
                        int saveWayNode0 = GetWayNode().Data;
                        switch (saveWayNode0)
                        {
                            case 0:
                                {
                                    _result = null;
                                    break;
                                }
                            case 1:
                                {
                                    ParseExpressionItem(out _result);
                                    break;
                                }
                            default:
                                {
                                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }
                        // have_not1 serves both the IS NULL and the IN tails. Only one tail runs
                        // per call, so the two uses never meet.
                        bool have_not1 = false;
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                {
                                    // The Get consumes this tail's first token. The operator and
                                    // the constant keyword are then built from fixed resource
                                    // strings and not from token text.
                                    Get();

                                    var op = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 63182));
                                    SQLExpressionConstant compvalue = new SQLExpressionConstant(SQLContext);
                                    switch(GetWayNode().Data)
                                    {
                                        case 0:
                                            {
                                                Get();
                                                // Each keyword branch consumes its token and adds
                                                // the matching fixed keyword to the constant with
                                                // the arguments false and 2.
                                                compvalue.AddKeyword(ResourceStrings.GetInternedString("", 61645), false, 2);
                                                break;
                                            }
                                        case 1:
                                            {
                                                Get();
                                                compvalue.AddKeyword(ResourceStrings.GetInternedString("", 58449), false, 2);
                                                break;
                                            }
                                        default:
                                            {
                                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                            }
                                    }
                                    // This binary node gets its right side from the constructor,
                                    // which differs from the comparison branch where the right
                                    // side is filled later.
                                    _result = new SQLExpressionOperatorBinary(SQLContext, _result, op, compvalue);
                                    break;
                                }
                            case 1:
                                {
                                    SQLOperator op;
                                    ParseComparisonOperator(out op);
                                    // The binary node is created with only the left operand and
                                    // the operator. Its RExpression field is then filled in place
                                    // by the out call of whichever right-hand form is chosen.
                                    _result = new SQLExpressionOperatorBinary(SQLContext, _result, op);
                                    switch (GetWayNode().Data)
                                    {
                                        // Branch 0 takes an ordinary expression as the right side,
                                        // and branch 1 takes a quantified subquery comparison.
                                        case 0:
                                            {
                                                ParseExpressionItem(out ((SQLExpressionOperatorBinary)(_result)).RExpression);
                                                break;
                                            }
                                        case 1:
                                            {
                                                ParseQuantifiedSubQueryComparison(out ((SQLExpressionOperatorBinary)(_result)).RExpression);
                                                break;
                                            }
                                        default:
                                            {
                                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                            }
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    // "is" !["not" !lnot:"not"] "null"
                                    Get();

                                    // Three tokens at most: the Get above consumes IS, this
                                    // optional Get consumes NOT, and the Get below consumes NULL.
                                    // HaveNot records whether NOT was present.
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        have_not1 = true;
                                    }

                                    Get();
                                    _result = new SQLExpressionIsNull(SQLContext, _result);
                                    ((SQLExpressionIsNull) _result).HaveNot = have_not1;

                                    break;
                                }
                            case 3:
                                {
                                    // [ "not" ] "like" EXPRESSION [ "escape" EXPRESSION ]
                                    var like = new SQLExpressionLikeTemplate(SQLContext, _result);
                                    // The LIKE node is made before its parts are parsed so that
                                    // the optional NOT, the pattern and the escape can be written
                                    // straight into its fields.
                                    _result = like;
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        like.HaveNot = true;
                                    }

                                    // This Get consumes the LIKE word itself. LikeOperator is then
                                    // set from a fixed resource string, so the node does not keep
                                    // the spelling of the token.
                                    Get();
                                    like.LikeOperator = ResourceStrings.GetInternedString("", 61178);
                                    ParseExpressionItem(out like.Like);
                                    // The escape clause is optional. Escape is parsed only when
                                    // the branch number is 1, after its keyword is consumed.
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        ParseExpressionItem(out like.Escape);
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    // [ "not" ] "between" EXPRESSION "and" EXPRESSION
                                    var between = new SQLExpressionBetween(SQLContext, _result);
                                    // LExpression is set to the same left operand that is passed
                                    // to the constructor, and _result is then replaced by the
                                    // BETWEEN node.
                                    between.LExpression = _result;
                                    _result = between;

                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        between.HaveNot = true;
                                    }

                                    // The first Get consumes BETWEEN and the second, between Min
                                    // and Max, consumes the AND word. For "x between 1 and 9", Min
                                    // is 1 and Max is 9.
                                    Get();
                                    ParseExpressionItem(out between.Min);
                                    Get();
                                    ParseExpressionItem(out between.Max);
                                    break;
                                }
                            case 5:
                                {
                                    // [ "not" ] "in" LPAREN ( SUBQUERY | SET_OF_EXPRESSIONS ) RPAREN
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        have_not1 = true;
                                    }

                                    // These two Gets consume the IN word and the opening bracket.
                                    // The closing bracket is consumed by the Get after the node is
                                    // stored.
                                    Get();
                                    Get();
                                    SQLExpressionIn _res = null;
                                    // Branch 0 builds an IN-subquery node and branch 1 an IN-set
                                    // node with at least one item. Both take the left operand and
                                    // share the HaveNot flag set below.
                                    switch (GetWayNode().Data)
                                    {
                                        case 0:
                                            {
                                                _res = new SQLExpressionInSubQuery(SQLContext, _result);
                                                // ! r:SUBQUERY ! 
                                                ParseSubSelectStatement(out ((SQLExpressionInSubQuery) _res).SubQuery);
                                                break;
                                            }
                                        case 1:
                                            {
                                                _res = new SQLExpressionInSet(SQLContext, _result);
                                                // r:SET_OF_EXPRESSIONS
                                                ParseInSetItems(out ((SQLExpressionInSet) _res).SetItems);
                                                break;
                                            }
                                        default:
                                            {
                                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                            }
                                    }

                                    _res.HaveNot = have_not1;
                                    _result = _res;

                                    Get();
                                    break;
                                }
                            default:
                                {
                                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }
                        break;
                    }
                // EXISTS takes no left operand. The Gets consume the keyword and the opening
                // bracket, then the subquery is parsed, then the closing bracket is consumed.
                case 2:
                    {
                        Get();
                        Get();
                        _result = new SQLExpressionExists(SQLContext);
                        ParseSubSelectStatement(out ((SQLExpressionExists)(_result)).SubQuery);
                        Get();
                        break;
                    }
                default:
                    {
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
        }

        /// <summary>
        /// Each of the nine branches only consumes one token. The operator object then takes its
        /// text from CurrentToken.val, so the result spells the operator exactly as written in the
        /// input.
        /// </summary>
        public void ParseComparisonOperator(out SQLOperator _result)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    {
                        Get();
                        break;
                    }
                case 1:
                    {
                        Get();
                        break;
                    }
                case 2:
                    {
                        Get();
                        break;
                    }
                case 3:
                    {
                        Get();
                        break;
                    }
                case 4:
                    {
                        Get();
                        break;
                    }
                case 5:
                    {
                        Get();
                        break;
                    }
                case 6:
                    {
                        Get();
                        break;
                    }
                case 7:
                    {
                        Get();
                        break;
                    }
                case 8:
                    {
                        Get();
                        break;
                    }
                default:
                    {
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
            _result = new SQLOperator(SQLContext, CurrentToken.val);
        }

        /// <summary>
        /// Parses a quantifier followed by a bracketed subquery. Branches 0, 1 and 2 map to All,
        /// Some and Any, and the Get after the switch consumes the opening bracket.
        /// </summary>
        public void ParseQuantifiedSubQueryComparison(out SQLExpressionItem _result)
        {
            // QUANTIFIER LPAREN SUBQUERY RPAREN
            SQLCompareWithSet compareType;
            switch (GetWayNode().Data)
            {
                case 0:
                    {
                        Get();
                        compareType = SQLCompareWithSet.All;
                        break;
                    }
                case 1:
                    {
                        Get();
                        compareType = SQLCompareWithSet.Some;
                        break;
                    }
                case 2:
                    {
                        Get();
                        compareType = SQLCompareWithSet.Any;
                        break;
                    }
                default:
                    {
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
            Get();

            // The node is created before the subquery is parsed so the out call can fill its
            // SubQuery field in place. The Get that follows consumes the closing bracket.
            _result = new SQLExpressionCompWithSubQuery(SQLContext);
            ParseSubSelectStatement(out ((SQLExpressionCompWithSubQuery)(_result)).SubQuery);
            Get();
            ((SQLExpressionCompWithSet)(_result)).CompareType = compareType;
        }

        /// <summary>
        /// Every one of the five operator alternatives binds at the same level and groups from left
        /// to right. For "a - b + c", the first pass builds (a - b), and the second wraps it as ((a
        /// - b) + c).
        /// </summary>
        public void ParseAdditiveExpression(out SQLExpressionItem _result)
        {
            // UNARY_OPERATOR_EXPRESSION { OPERATOR UNARY_OPERATOR_EXPRESSION }
            ParseUnaryExpression(out _result);

            // The loop test and the switch read two separate branch numbers: the first decides
            // whether another operator follows, and the second decides which token form it has.
            while (GetWayNode().Data == 1)
            {
                switch (GetWayNode().Data)
                {
                    case 0:
                        {
                            Get();
                            break;
                        }
                    case 1:
                        {
                            Get();
                            break;
                        }
                    case 2:
                        {
                            Get();
                            break;
                        }
                    case 3:
                        {
                            Get();
                            break;
                        }
                    case 4:
                        {
                            Get();
                            break;
                        }
                    default:
                        {
                            throw new Exception(ResourceStrings.GetInternedString("", 63448));
                        }
                }

                // The operator text comes from the token that the chosen branch just consumed.
                var op = new SQLOperator(SQLContext, CurrentToken.val);
                _result = new SQLExpressionOperatorBinary(SQLContext, _result, op);
                // The binary node is built with its left side first, and its RExpression is filled
                // by the out call to the unary parser.
                ParseUnaryExpression(out ((SQLExpressionOperatorBinary)(_result)).RExpression);
            }
        }

        /// <summary>
        /// Handles a leading sign by recursion, so "- - x" becomes two nested prefix nodes. Without
        /// a sign, parsing goes straight to the postfix level.
        /// </summary>
        public void ParseUnaryExpression(out SQLExpressionItem _result)
        {
            // ( "+" | "-" ) UNARY_OPERATOR_EXPRESSION
            // | POSTFIX_EXPRESSION

            int saveWayNode0 = GetWayNode().Data;
            switch (saveWayNode0)
            {
                case 0:
                    {
                        int saveWayNode1 = GetWayNode().Data;
                        switch (saveWayNode1)
                        {
                            case 0:
                                {
                                    Get();
                                    break;
                                }
                            case 1:
                                {
                                    Get();
                                    break;
                                }
                            default:
                                {
                                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }
                        // The prefix node keeps the sign's token text. Its operand is parsed
                        // through the SQLExpressionExpressionItem view of the node, whose
                        // LExpression field receives it.
                        _result = new SQLExpressionOperatorPrefix(SQLContext, CurrentToken.val);
                        ParseUnaryExpression(out ((SQLExpressionExpressionItem)_result).LExpression);
                        break;
                    }
                case 1:
                    {
                        ParsePostfixExpression(out _result);
                        break;
                    }
                default:
                    {
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
        }

        /// <summary>
        /// Applies postfix forms in a loop after one primary expression, each form wrapping or
        /// extending the result so far. "x" with a field selection and then a cast ends as a cast
        /// of a field selection.
        /// </summary>
        public void ParsePostfixExpression(out SQLExpressionItem _result)
        {
            // PRIMARY_EXPRESSION { cast to SQLTYPE | field selection | substring range }
            ParsePrimaryExpression(out _result);
            while (GetWayNode().Data == 1)
            {
                switch (GetWayNode().Data)
                {
                    case 0:
                        {
                            // The Get consumes the cast marker token, SQLType parses the target
                            // type, and the current result is wrapped in a cast node carrying that
                            // type.
                            Get();
                            SQLType type;
                            SQLType(out type);
                            _result = new SQLExpressionCastOperator(SQLContext, _result);
                            ((SQLExpressionCastOperator)(_result)).CastToType = type;
                            break;
                        }
                    case 1:
                        {
                            // The Get consumes the selection separator. The field is then an
                            // identifier, a fixed keyword token, or, on branch 2, a consumed token
                            // that leaves field null.
                            Get();
                            AstToken field = null;
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    {
                                        AstTokenIdentifier id;

                                        ParseIdentifier4(out id);
                                        field = id;
                                        break;
                                    }
                                case 1:
                                    {
                                        Get();
                                        field = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 59273));
                                        break;
                                    }
                                case 2:
                                    {
                                        Get();
                                        break;
                                    }
                                default:
                                    {
                                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                    }
                            }

                            // When the base is a column reference, the new name part is inserted
                            // at position 0 of its name list and no wrapper is added. For a.b the
                            // list goes from [a] to [b, a], so parts are stored last first. This
                            // break leaves only the switch, so the postfix loop goes on.
                            if (field != null && _result is SQLExpressionColumn)
                            {
                                ((SQLExpressionColumn)(_result)).Column.Insert(0, field);
                                break;
                            }

                            // Any other base, or a null field from branch 2, is wrapped in a
                            // field-selection node with the field as its name.
                            _result = new SQLExpressionFieldSelection(SQLContext, _result);
                            ((SQLExpressionFieldSelection)(_result)).FieldName = field;
                            break;
                        }
                    case 2:
                        {
                            // The substring form consumes five tokens in order: an opener, the
                            // first value, a separator, the last value and a closer. First and
                            // Last keep the raw token text of the second and fourth tokens.
                            Get();
                            Get();
                            _result = new InformixSQLSubstringOperator(SQLContext, _result);
                            ((InformixSQLSubstringOperator)(_result)).First = CurrentToken.val;
                            Get();
                            Get();
                            ((InformixSQLSubstringOperator)(_result)).Last = CurrentToken.val;
                            Get();
                            break;
                        }
                    default:
                        {
                            throw new Exception(ResourceStrings.GetInternedString("", 63448));
                        }
                }
            }
        }

        /// <summary>
        /// Chooses one of seventeen primary forms by branch number. Most forms are handed to a
        /// dedicated parser, and column references, bracketed forms and parameters are built here.
        /// </summary>
        public void ParsePrimaryExpression(out SQLExpressionItem _result)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    {
                        ParseCastExpression(out _result);
                        break;
                    }
                case 1:
                    {
                        // column:( IDENT | KEYWORD )
                        var cast = new SQLObjectColumn(SQLContext);
                        // The column object is linked into the expression first, so the name part
                        // inserted below lands in the list that the expression holds. Later field
                        // selections in the postfix loop extend that same list.
                        _result = new SQLExpressionColumn(SQLContext);
                        var cast1 = (SQLExpressionColumn)_result;
                        var cast2 = cast;
                        {
                            cast1.Column = cast2;
                        }
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                {
                                    AstTokenIdentifier id;

                                    ParseIdentifier4(out id);
                                    cast.Insert(0, id);
                                    break;
                                }
                            case 1:
                                {
                                    // A keyword used as a column name is consumed, and a fixed
                                    // keyword from the resource strings is stored in its place,
                                    // with the arguments false and 2.
                                    Get();

                                    cast.InsertKeyword(0, ResourceStrings.GetInternedString("", 59273), false, 2);

                                    break;
                                }
                            default:
                                {
                                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }
                        break;
                    }
                case 2:
                    {
                        ParseCaseExpression(out _result);
                        break;
                    }
                case 3:
                    {
                        ParseConstructorExpression(out _result);
                        break;
                    }
                case 4:
                    {
                        ParseCollectionSubquery(out _result);
                        break;
                    }
                case 5:
                    {
                        ParsePredicate2(out _result);
                        break;
                    }
                case 6:
                    {
                        ParseTypedIdentifierList(out _result);
                        break;
                    }
                case 7:
                    {
                        ParseFunctionOrAggregate(out _result);
                        break;
                    }
                // Branch 8 is a bracketed subquery and branch 9 is a bracketed expression. In
                // both, the first Get consumes the opening bracket and the last Get the closing
                // bracket.
                case 8:
                    {
                        // LPAREN SUBQUERY RPAREN
                        _result = new SQLExpressionSelect(SQLContext);
                        Get();
                        ParseSubSelectStatement(out ((SQLExpressionSelect)(_result)).SubQuery);
                        Get();
                        break;
                    }
                case 9:
                    {

                        Get();
                        ParseExpressionItem(out _result);
                        Get();

                        // The inner expression is wrapped in SQLExpressionBrackets so that the
                        // parentheses stay visible in the tree.
                        _result = new SQLExpressionBrackets(SQLContext, _result);

                        break;
                    }
                case 10:
                    {
                        ParseBuiltinValueList(out _result);
                        break;
                    }
                case 11:
                    {
                        ParseBuiltinPairList(out _result);
                        break;
                    }
                case 12:
                    {
                        ParseDistinctArgumentList(out _result);
                        break;
                    }
                case 13:
                    {
                        ParseUnaryBuiltinCall(out _result);
                        break;
                    }
                // Branches 14, 15 and 16 build a parameter whose symbol is a fixed string that
                // differs per branch. Name is the token text without its first character, taken
                // only when the token is longer than one character, so a lone symbol has no name.
                case 14:
                    {
                        // PARAMETER
                        Get();

                        _result = new SQLExpressionParameter(SQLContext);
                        ((SQLExpressionParameter)(_result)).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60781));

                        if(CurrentToken.val.Length > 1)
                            ((SQLExpressionParameter)(_result)).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));

                        break;
                    }
                case 15:
                    {
                        // PARAMETER
                        Get();

                        _result = new SQLExpressionParameter(SQLContext);
                        ((SQLExpressionParameter)(_result)).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60945));
                        
                        // Same rule as the other two parameter branches, written with an early
                        // break. A one-character token leaves Name unset.
                        if(CurrentToken.val.Length <= 1)
                            break;

                        ((SQLExpressionParameter)(_result)).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));

                        break;
                    }
                case 16:
                    {
                        // PARAMETER
                        Get();

                        _result = new SQLExpressionParameter(SQLContext);
                        ((SQLExpressionParameter)(_result)).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60750));
                        
                        // For a token such as one marker character followed by "id", Substring(1)
                        // yields "id" as the Name. A token of exactly one character is skipped and
                        // keeps Name null.
                        if(CurrentToken.val.Length > 1)
                            ((SQLExpressionParameter)(_result)).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));

                        break;
                    }
                default:
                    {
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
        }
    }
}
