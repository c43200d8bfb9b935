/*
 * Parses SQL expressions by recursive descent into a tree of SQLExpressionItem nodes, each built
 * with the shared SQLContext. Every method picks a branch from the Data value of the node that
 * GetWayNode returns, consumes tokens with Get, and hands back the node it built through its out
 * parameter. Control runs from ParseBinaryExpression, which chains operators, through
 * ParseUnaryExpression for prefix operators, down to ParsePrimaryExpression, which dispatches to
 * constants, columns, brackets, subqueries, parameters and the CASE, CAST and list forms.
 * ParsePredicate2 adds a trailing comparison, null test, LIKE, BETWEEN or IN to a left operand.
 * Several branches read t.val, the text of the token just consumed, so Get must come before that
 * read. Every switch throws System.Exception with a resource message when Data matches no case.
 */
namespace CyviNix.SyveVio
{
    internal partial class QueryParser : BaseParser
    {
        /// <summary>
        /// Works in two stages: the first switch gets a left operand or a complete EXISTS-style
        /// node, and the second wraps that operand in the predicate form chosen by the next Data
        /// value, writing the wrapped node back into a.
        /// </summary>
        public void ParsePredicate2(out SQLExpressionItem a)
        {
            // Data 0 parses an arithmetic left operand and falls through to the second switch;
            // Data 1 builds an SQLExpressionExists and returns early, so no trailing predicate is
            // ever applied to it.
            switch (GetWayNode().Data)
            {
                case 0:
                    {
                        ParseArithmeticExpression(out a);
                        break;
                    }

                case 1:
                    {
                        // Two tokens are consumed before the subselect and one after it, so this
                        // branch takes the subselect plus three surrounding tokens.
                        Get();
                        Get();
                        SQLExpressionExists exists = new SQLExpressionExists(SQLContext);
                        // a is set to the node before the subselect is parsed, and ParseSubSelect
                        // writes straight into the node's SubQuery field through out.
                        a = exists;
                        ParseSubSelect(out exists.SubQuery);
                        Get();
                        return;
                    }

                default:
                    {
                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }

            // Holds negation only for the null-test and IN branches; the LIKE and BETWEEN branches
            // set HaveNot directly on their node, which already exists when the negation token is
            // seen.
            bool haveNot = false;
            // Data 0 leaves a unchanged, so a bare arithmetic expression is a valid predicate;
            // every other case replaces a with a node whose left operand is the old a.
            switch (GetWayNode().Data)
            {
                case 1:
                    {
                        Get();
                        // Case 1 consumes one token and builds a binary node whose operator text
                        // comes from a fixed resource string rather than from the token.
                        SQLOperator op = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 63182));
                        SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
                        // The right side is a constant holding one of two fixed keywords, chosen
                        // by the next Data value after one more token is consumed.
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                {
                                    Get();
                                    constant.AddKeyword(ResourceStrings.GetInternedString("", 61645), false, 2);
                                    break;
                                }

                            case 1:
                                {
                                    Get();
                                    constant.AddKeyword(ResourceStrings.GetInternedString("", 58449), false, 2);
                                    break;
                                }

                            default:
                                {
                                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }

                        // The four-argument constructor supplies the right operand at once, unlike
                        // case 2, where the right side is filled in after construction.
                        a = new SQLExpressionOperatorBinary(SQLContext, a, op, constant);
                        break;
                    }

                case 2: // SQLOperatorBinary
                    {
                        SQLOperator op;
                        ParseComparisonOperator(out op);
                        // The binary node is created with only its left operand and operator; its
                        // RExpression field is filled afterwards through out.
                        SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, a, op);
                        a = binary;
                        // Data 0 gives a plain arithmetic right side and Data 1 a quantified
                        // subquery comparison; both write into the same RExpression field.
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                {
                                    ParseArithmeticExpression(out binary.RExpression);
                                    break;
                                }

                            case 1:
                                {
                                    ParseQuantifiedSubQueryComparison(out binary.RExpression);
                                    break;
                                }

                            default:
                                {
                                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }

                        break;
                    }

                case 3: // SQLExpressionIsNull
                    {
                        // Consumes the first token, then an optional negation token when Data is
                        // 1, then one more: for example, a negated null test consumes three tokens
                        // and a plain one consumes two.
                        Get();
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            haveNot = true;
                        }

                        Get();
                        // The new node wraps the old a, so the tested operand becomes its child
                        // before the negation flag is copied onto it.
                        a = new SQLExpressionIsNull(SQLContext, a);
                        ((SQLExpressionIs)a).HaveNot = haveNot;
                        break;
                    }

                case 4: // SQLExpressionLike
                    {
                        // The LIKE node wraps a and replaces it at once, so the negation check can
                        // set HaveNot on the node directly.
                        SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext, a);
                        a = like;
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            like.HaveNot = true;
                        }

                        // Consumes the operator token after the optional negation token; the
                        // stored LikeOperator is a fixed resource string, not the token's text.
                        Get();
                        like.LikeOperator = ResourceStrings.GetInternedString("", 61178);
                        // The pattern is an arithmetic expression, so it can be any operand such
                        // as a column or a parameter, not only a string literal.
                        ParseArithmeticExpression(out like.Like);
                        // An escape operand is parsed only when Data is 1 after the pattern, and
                        // one token is consumed before it; without one, Escape stays at whatever
                        // the node's constructor left it.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            ParseArithmeticExpression(out like.Escape);
                        }

                        break;
                    }

                case 5: // SQLExpressionLikeTemplate
                    {
                        // Uses the same node type as case 4, but the operator text is one of two
                        // resource strings chosen by which token follows, and this form takes no
                        // escape operand.
                        SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext, a);
                        a = like;
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            like.HaveNot = true;
                        }

                        // Each branch consumes one token and records its own fixed operator
                        // string, so the resulting tree shows which of the two forms was written.
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                {
                                    Get();
                                    like.LikeOperator = ResourceStrings.GetInternedString("", 63377);
                                    break;
                                }

                            case 1:
                                {
                                    Get();
                                    like.LikeOperator = ResourceStrings.GetInternedString("", 59871);
                                    break;
                                }

                            default:
                                {
                                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }

                        ParseArithmeticExpression(out like.Like);
                        break;
                    }

                case 6: // SQLExpressionBetween
                    {
                        // The left operand is passed to the constructor and also stored in
                        // LExpression explicitly before a is replaced by the BETWEEN node.
                        SQLExpressionBetween between = new SQLExpressionBetween(SQLContext, a);
                        between.LExpression = a;
                        a = between;
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            between.HaveNot = true;
                        }

                        // Consumes the token before Min and then one between Min and Max; both
                        // bounds are arithmetic expressions parsed in order.
                        Get();
                        ParseArithmeticExpression(out between.Min);
                        Get();
                        ParseArithmeticExpression(out between.Max);
                        break;
                    }

                case 7: // SQLExpressionIn
                    {
                        // Negation is held in the local haveNot because the IN node's concrete
                        // type is not known until after two more tokens are consumed.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            haveNot = true;
                        }

                        Get();
                        Get();
                        // Starts null, and each non-throwing branch below assigns it, so the
                        // HaveNot assignment after the switch always has a node to work on.
                        SQLExpressionIn inExpression = null;
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                {
                                    // Data 0 makes an IN node backed by a subselect and Data 1 one
                                    // backed by a list of set items; both take a as their left
                                    // operand.
                                    SQLExpressionInSubQuery inSubQuery = new SQLExpressionInSubQuery(SQLContext, a);
                                    inExpression = inSubQuery;
                                    ParseSubSelect(out inSubQuery.SubQuery);
                                    break;
                                }

                            case 1:
                                {
                                    SQLExpressionInSet inSet = new SQLExpressionInSet(SQLContext, a);
                                    inExpression = inSet;
                                    ParseSetItems(out inSet.SetItems);
                                    break;
                                }

                            default:
                                {
                                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }

                        // The negation flag is copied only after the concrete node exists, and
                        // then one closing token is consumed.
                        inExpression.HaveNot = haveNot;
                        a = inExpression;
                        Get();
                        break;
                    }

                case 0:
                    {
                        break;
                    }

                default:
                    {
                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
        }

        /// <summary>
        /// Builds a left-nested chain of binary nodes: for u1 op u2 op u3 the result is
        /// Binary(Binary(u1, op, u2), op, u3), with every operator in this loop on the same level.
        /// </summary>
        public void ParseBinaryExpression(out SQLExpressionItem a)
        {
            ParseUnaryExpression(out a);
            // The loop runs while Data is 1, so an operand that is followed by no operator returns
            // the single unary expression unchanged.
            while (GetWayNode().Data == 1)
            {
                // Each of the ten branches consumes exactly one token; the branch only selects
                // which token is accepted, and the operator's text is read from t.val afterwards.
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

                    case 9:
                        {
                            Get();
                            break;
                        }

                    default:
                        {
                            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                        }
                }

                SQLOperator b;
                // The operator keeps the literal text of the token just consumed, so its spelling
                // in the input passes into the tree.
                b = new SQLOperator(SQLContext, t.val);
                // The current a becomes the left operand, which gives the left-to-right nesting;
                // the right operand is parsed next into the node's RExpression field.
                SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, a, b);
                a = binary;
                ParseUnaryExpression(out binary.RExpression);
            }
        }

        /// <summary>
        /// Data 0 reads one of three prefix tokens and recurses, so stacked prefixes nest: two
        /// prefix tokens before an operand give Prefix(Prefix(operand)); Data 1 goes straight to a
        /// primary expression.
        /// </summary>
        public void ParseUnaryExpression(out SQLExpressionItem a)
        {
            switch (GetWayNode().Data)
            {
                case 0:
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

                            default:
                                {
                                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }

                        // The prefix node takes its operator text from t.val, the token consumed
                        // in the inner switch.
                        SQLExpressionOperatorPrefix prefix = new SQLExpressionOperatorPrefix(SQLContext, t.val);
                        a = prefix;
                        // Recursing here lets any number of prefixes be written before the
                        // operand; the innermost call ends in ParsePrimaryExpression.
                        ParseUnaryExpression(out prefix.LExpression);
                        break;
                    }

                case 1:
                    {
                        ParsePrimaryExpression(out a);
                        break;
                    }

                default:
                    {
                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
        }

        /// <summary>
        /// Dispatches among twenty-two primary forms, cases 0 to 21, either building the node
        /// inline or delegating to a dedicated method that sets a.
        /// </summary>
        public void ParsePrimaryExpression(out SQLExpressionItem a)
        {
            switch (GetWayNode().Data)
            {
                // Consumes an opening token, parses a full OR-level expression, consumes the
                // closing token and wraps the result in SQLExpressionBrackets, so the grouping
                // stays visible in the tree.
                case 0:
                    {
                        Get();
                        ParseOrExpressionTerm(out a);
                        Get();
                        a = new SQLExpressionBrackets(SQLContext, a);
                        break;
                    }

                case 1:
                    {
                        ParseConstantExpression(out a);
                        break;
                    }

                case 2:
                    {
                        // The column node is assigned to a first, and its Column field is then
                        // filled by ParseColumnReference through out.
                        SQLExpressionColumn column = new SQLExpressionColumn(SQLContext);
                        a = column;
                        ParseColumnReference(out column.Column);
                        break;
                    }

                case 3:
                    {
                        ParseExpressionItem(out a);
                        break;
                    }

                case 4:
                    {
                        // One token is consumed before the subselect and one after; the node's
                        // SubQuery field receives the parsed query.
                        SQLExpressionSelect subSelect = new SQLExpressionSelect(SQLContext);
                        a = subSelect;
                        Get();
                        ParseSubSelect(out subSelect.SubQuery);
                        Get();
                        break;
                    }

                case 5:
                    {
                        // Delegates to the fixed-layout list form, which builds its own node and
                        // assigns it to a.
                        ParseExpressionList(out a);
                        break;
                    }

                case 6:
                    {
                        // Delegates to the CASE form, which consumes its own opening and closing
                        // tokens.
                        ParseCaseExpression(out a);
                        break;
                    }

                case 7:
                    {
                        // Delegates to the CAST form; case 9 uses a separate method,
                        // ParseCastExpression2, for its cast variant.
                        ParseCastExpression(out a);
                        break;
                    }

                case 8:
                    {
                        ParseAggregateOrExpressionList(out a);
                        break;
                    }

                case 9:
                    {
                        ParseCastExpression2(out a);
                        break;
                    }

                case 10:
                    {
                        ParseBetweenPredicate(out a);
                        break;
                    }

                case 11:
                    {
                        ParseFunctionCall(out a);
                        break;
                    }

                case 12:
                    {
                        ParseComparisonExpression(out a);
                        break;
                    }

                case 13:
                    {
                        ParseBuiltinStringList(out a);
                        break;
                    }

                case 14:
                    {
                        ParseStringAssignment(out a);
                        break;
                    }

                case 15:
                    {
                        ParseIdentifierOrFunctionReference(out a);
                        break;
                    }

                case 16:
                    {
                        ParseUnaryPrefixExpression(out a);
                        break;
                    }

                case 17:
                    {
                        ParseColumnListPredicate(out a);
                        break;
                    }

                case 18:
                    {
                        ParseNodeListExpression(out a);
                        break;
                    }

                // The three parameter cases differ only in the resource string stored as Symbol;
                // each consumes one token and builds a fresh SQLExpressionParameter.
                case 19:
                    {
                        Get();
                        SQLExpressionParameter parameter = new SQLExpressionParameter(SQLContext);
                        a = parameter;
                        parameter.Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60781));
                        // Name is the token text after its first character and is set only when
                        // the token is longer than one character; for a five-character token Name
                        // gets the last four, while a one-character token leaves Name unset.
                        if (t.val.Length > 1)
                        {
                            parameter.Name = new AstToken(SQLContext, t.val.Substring(1));
                        }

                        break;
                    }

                case 20:
                    {
                        Get();
                        SQLExpressionParameter parameter = new SQLExpressionParameter(SQLContext);
                        a = parameter;
                        parameter.Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60945));
                        // Same rule as case 19: the first character of the token is dropped and
                        // the rest becomes Name.
                        if (t.val.Length > 1)
                        {
                            parameter.Name = new AstToken(SQLContext, t.val.Substring(1));
                        }

                        break;
                    }

                case 21:
                    {
                        Get();
                        SQLExpressionParameter parameter = new SQLExpressionParameter(SQLContext);
                        a = parameter;
                        parameter.Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60750));
                        // Same rule as the two cases above, with a different symbol string.
                        if (t.val.Length > 1)
                        {
                            parameter.Name = new AstToken(SQLContext, t.val.Substring(1));
                        }

                        break;
                    }

                default:
                    {
                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
        }

        /// <summary>
        /// Creates one constant node, assigns it to a up front and lets the chosen branch append
        /// its parts in order, so the node's content follows the sequence of Add calls.
        /// </summary>
        public void ParseConstantExpression(out SQLExpressionItem a)
        {
            SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
            a = constant;
            switch (GetWayNode().Data)
            {
                case 0:
                    {
                        Get();
                        // Cases 0, 1 and 4 each store the consumed token's own text as a number
                        // with the same extra arguments; they differ only in which token Data
                        // selects.
                        constant.AddNumber(t.val, false, 2);
                        break;
                    }

                case 1:
                    {
                        Get();
                        constant.AddNumber(t.val, false, 2);
                        break;
                    }

                case 2:
                    {
                        Get();
                        // Case 2 stores a fixed keyword from resources instead of the token's
                        // text.
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 57850), false, 2);
                        break;
                    }

                case 3:
                    {
                        AstTokenString value;
                        // ParseTokenString consumes its own token, so this branch calls no Get
                        // before it.
                        ParseTokenString(out value);
                        constant.Add(value);
                        break;
                    }

                case 4:
                    {
                        Get();
                        constant.AddNumber(t.val, false, 2);
                        break;
                    }

                case 5:
                    {
                        // Cases 5 to 7 consume a leading token, parse a string token, and build
                        // the constant as a fixed keyword, a space and the string, in that order.
                        Get();
                        AstTokenString value;
                        ParseTokenString(out value);
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 62798));
                        constant.AddSpace();
                        constant.Add(value);
                        break;
                    }

                case 6:
                    {
                        Get();
                        AstTokenString value;
                        ParseTokenString(out value);
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 59705));
                        constant.AddSpace();
                        constant.Add(value);
                        break;
                    }

                case 7:
                    {
                        Get();
                        AstTokenString value;
                        ParseTokenString(out value);
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 59636));
                        constant.AddSpace();
                        constant.Add(value);
                        break;
                    }

                case 8:
                    {
                        // The keyword is taken from t.val after SkipFirstGroupToken, so it is the
                        // text of whatever token that call leaves as current.
                        SkipFirstGroupToken();
                        constant.AddKeyword(t.val, false, 2);
                        break;
                    }

                case 9:
                    {
                        // Cases 9 to 17 share one shape: consume a token, store a fixed keyword,
                        // and when the next Data is 1 consume two more tokens and append two fixed
                        // symbols.
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 59648));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            // The same pair of symbol strings is used in cases 9 to 17 and also by
                            // ParseExpressionList around its content, so the two tokens consumed
                            // here are represented by fixed symbols, not their text.
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 57973));
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 62372));
                        }

                        break;
                    }

                case 10:
                    {
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 63700));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 57973));
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 62372));
                        }

                        break;
                    }

                case 11:
                    {
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 62636));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 57973));
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 62372));
                        }

                        break;
                    }

                case 12:
                    {
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 61993));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 57973));
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 62372));
                        }

                        break;
                    }

                case 13:
                    {
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 59860));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 57973));
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 62372));
                        }

                        break;
                    }

                case 14:
                    {
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 62884));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 57973));
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 62372));
                        }

                        break;
                    }

                case 15:
                    {
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 60598));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 57973));
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 62372));
                        }

                        break;
                    }

                case 16:
                    {
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 62683));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 57973));
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 62372));
                        }

                        break;
                    }

                case 17:
                    {
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("", 58054));
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 57973));
                            constant.AddSymbol(ResourceStrings.GetInternedString("", 62372));
                        }

                        break;
                    }

                default:
                    {
                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }
        }

        /// <summary>
        /// Builds the node's content piece by piece in an AstNodeWithList: a builtin, an opening
        /// symbol, a keyword token, a fixed keyword, an OR-level expression and a closing symbol,
        /// with spaces between.
        /// </summary>
        public void ParseExpressionList(out SQLExpressionItem a)
        {
            AstNodeWithList b = new AstNodeWithList(SQLContext);
            SQLExpressionNodeList nodeList = new SQLExpressionNodeList(SQLContext);
            a = nodeList;
            nodeList.Items = b;
            // Each fixed piece is added right after its token is consumed, so the stored text
            // comes from resources while the token stream stays in step.
            Get();
            b.AddBuiltin(ResourceStrings.GetInternedString("", 61957));
            Get();
            b.AddSymbol(ResourceStrings.GetInternedString("", 57973));
            AstTokenKeyword e;
            // The keyword token is parsed into e and added as parsed, then followed by a space.
            ParseKeywordToken(out e);
            b.Add(e);
            b.AddSpace();
            Get();
            b.AddKeyword(ResourceStrings.GetInternedString("", 60356));
            b.AddSpace();
            SQLExpressionItem f;
            // The inner expression is parsed at the OR level, so it can be a full condition.
            ParseOrExpressionTerm(out f);
            b.Add(f);
            // The closing token is consumed and matched by the fixed closing symbol, ending the
            // list.
            Get();
            b.AddSymbol(ResourceStrings.GetInternedString("", 62372));
        }

        /// <summary>
        /// Data 0 parses a case operand into Value before the branches, and Data 1 has no operand;
        /// both then need at least one test and result pair, followed by an optional else part and
        /// a closing token.
        /// </summary>
        public void ParseCaseExpression(out SQLExpressionItem a)
        {
            SQLExpressionCaseFunction c = new SQLExpressionCaseFunction(SQLContext);
            a = c;
            // Consumes the opening token before the form is chosen.
            Get();
            SQLCaseFunctionItem h;
            switch (GetWayNode().Data)
            {
                case 0:
                    {
                        // The operand goes into c.Value, and the first item is added to c before
                        // its Test and Result are parsed into its fields through out.
                        ParseOrExpressionTerm(out c.Value);
                        h = new SQLCaseFunctionItem(SQLContext);
                        c.Add(h);
                        // Each item consumes one token before its Test and one between Test and
                        // Result, and both are OR-level expressions.
                        Get();
                        ParseOrExpressionTerm(out h.Test);
                        Get();
                        ParseOrExpressionTerm(out h.Result);
                        // Further items are parsed while Data is 1; each is added to c before it
                        // is filled, so items keep their written order.
                        while (GetWayNode().Data == 1)
                        {
                            h = new SQLCaseFunctionItem(SQLContext);
                            c.Add(h);
                            Get();
                            ParseOrExpressionTerm(out h.Test);
                            Get();
                            ParseOrExpressionTerm(out h.Result);
                        }

                        break;
                    }

                case 1:
                    {
                        h = new SQLCaseFunctionItem(SQLContext);
                        c.Add(h);
                        Get();
                        ParseOrExpressionTerm(out h.Test);
                        Get();
                        ParseOrExpressionTerm(out h.Result);
                        while (GetWayNode().Data == 1)
                        {
                            h = new SQLCaseFunctionItem(SQLContext);
                            c.Add(h);
                            Get();
                            ParseOrExpressionTerm(out h.Test);
                            Get();
                            ParseOrExpressionTerm(out h.Result);
                        }

                        break;
                    }

                default:
                    {
                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
            }

            // The else part is optional; when present, one token is consumed and the expression
            // goes into ElseExpression.
            if (GetWayNode().Data == 1)
            {
                Get();
                ParseOrExpressionTerm(out c.ElseExpression);
            }

            // Consumes the closing token, which every form needs whether or not it has an else
            // part.
            Get();
        }

        /// <summary>
        /// Consumes two tokens, parses the OR-level operand into LExpression, consumes one token,
        /// reads the target type, then consumes a closing token.
        /// </summary>
        public void ParseCastExpression(out SQLExpressionItem a)
        {
            SQLExpressionCast c = new SQLExpressionCast(SQLContext);
            a = c;
            Get();
            Get();
            ParseOrExpressionTerm(out c.LExpression);
            Get();
            // SQLType writes the target type straight into the node's CastToType field through
            // out.
            SQLType(out c.CastToType);
            Get();
        }
    }
}
