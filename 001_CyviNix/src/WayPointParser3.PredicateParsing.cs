/*
 * Turns a token stream into SQL syntax-tree nodes by recursive descent. Each method reads
 * GetWayNode().Data to pick a branch, calls Get() to consume a token, and reads the text of the
 * token just consumed from currentToken.Text2. ParseAndExpression, ParseNotExpression and
 * ParsePredicate form a precedence chain: a conjunction holds negations, and each negation ends in
 * a predicate. ParsePredicate calls ParseOrExpression for bracketed conditions and
 * ParseExpression6 for operands. ParseKeywordNode, ParseConstantExpression and ParseQualifiedName2
 * build leaf nodes, and each switch with a default branch throws an Exception with the message
 * "Syntax error" for a branch value it does not expect.
 */
using System;
using CyviNix.SyveVio;

internal partial class WayPointParser3: BaseParser
{
	/// <summary>
	/// Builds a node for a built-in function name or keyword. Most branches consume one token and
	/// return a fixed keyword node, so the spelling in the output comes from the literal here and
	/// not from the consumed token's text.
	/// </summary>
	public void ParseKeywordNode(out AstNode _root)
	{
		switch (GetWayNode().Data)
		{
			case 1: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "LOCALTIMESTAMP");
				break;
			}
			case 2: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "LOCALTIME");
				break;
			}
			case 3: 
			{
				Get();
				// INTERVAL becomes a list node so that an optional bracketed identifier list can
				// be appended to it.
				AstNodeWithList _alist1 = new AstNodeWithList(SQLContext);
				_alist1.AddKeyword("INTERVAL");
				_root = _alist1;
				// Data == 1 picks the bracketed form. Without it the node holds only the keyword.
				if (GetWayNode().Data == 1)
				{
					Get();
					_alist1.Symbol("(");
					AstTokenIdentifier _a1 = null;
					ParseIdentifier8(out _a1);
					_alist1.Add(_a1);
					// A second token is consumed here and a second "(" is written, so this form
					// produces two opening brackets. The two Get() calls below consume the
					// matching closers and write both ")" symbols.
					Get();
					_alist1.Symbol("(");
					AstTokenIdentifier _a2 = null;
					ParseIdentifier8(out _a2);
					_alist1.Add(_a2);
					// Each further identifier is preceded by a consumed separator, which is
					// written as ", " before the identifier is added.
					while (GetWayNode().Data == 1)
					{
						Get();
						_alist1.Symbol(",");
						_alist1.Space();
						_a2 = null;
						ParseIdentifier8(out _a2);
						_alist1.Add(_a2);
					}
					Get();
					Get();
					_alist1.Symbol(")").Symbol(")");
				}
				break;
			}
			case 4: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "TRANSLATE");
				break;
			}
			case 5: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "POSITION");
				break;
			}
			case 6: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "TRAILING");
				break;
			}
			case 7: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "LEADING");
				break;
			}
			case 8: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "CONVERT");
				break;
			}
			case 9: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "SUBSTRING");
				break;
			}
			case 10: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "EXTRACT");
				break;
			}
			case 11: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "NULLIF");
				break;
			}
			case 12: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "OVERLAY");
				break;
			}
			case 13: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "LOWER");
				break;
			}
			case 14: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "CHAR_LENGTH");
				break;
			}
			case 15: 
			{
				Get();
				AstNodeWithList _alist1 = new AstNodeWithList(SQLContext);
				// This form writes "TO = " and then the number 0. The second consumed token's text
				// is not copied, so the output is "TO = 0" whatever that token held.
				_alist1.Keyword("TO").Space().Symbol("=").Space();
				_root = _alist1;
				Get();
				_alist1.Number("0");
				break;
			}
			case 16: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "MOD");
				break;
			}
			case 17: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "ABS");
				break;
			}
			case 18: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "REPLACE");
				break;
			}
			case 19: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "FLOOR");
				break;
			}
			case 20: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "ACOS");
				break;
			}
			case 21: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "LTRIM");
				break;
			}
			case 22: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "TAN");
				break;
			}
			case 23: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "TRIM");
				break;
			}
			case 24: 
			{
				Get();
				_root = new AstTokenKeyword(SQLContext, "SQRT");
				break;
			}
			case 0: 
			{
				Get();
				// The "len" branch keeps everything in one list node: either a bracketed argument
				// list or an "= (identifier)" form.
				AstNodeWithList _alist1 = new AstNodeWithList(SQLContext);
				_root = _alist1;
				_alist1.AddKeyword("len");
				switch (GetWayNode().Data)
				{
					case 0: 
					{
						Get();
						_alist1.AddSymbol("(");
						// The first argument is either an identifier parsed by ParseIdentifier8 or
						// a number token whose text is copied as is.
						switch (GetWayNode().Data)
						{
							case 0: 
							{
								AstTokenIdentifier _a1 = null;
								ParseIdentifier8(out _a1);
								_alist1.Add(_a1);
								break;
							}
							case 1: 
							{
								Get();
								_alist1.AddNumber(currentToken.Text2);
								break;
							}
							default : throw new Exception("Syntax error");
						}
						// Each extra argument follows a consumed separator and may again be an
						// identifier or a number. For example, one identifier followed by a number
						// gives "len(" + identifier + ", " + number + ")".
						while (GetWayNode().Data == 1)
						{
							Get();
							_alist1.Symbol(",").Space();
							switch (GetWayNode().Data)
							{
								case 0: 
								{
									AstTokenIdentifier _a2 = null;
									ParseIdentifier8(out _a2);
									_alist1.Add(_a2);
									break;
								}
								case 1: 
								{
									Get();
									_alist1.Number(currentToken.Text2);
									break;
								}
								default : throw new Exception("Syntax error");
							}
						}
						// Consumes the closing token and writes ")" after the last argument.
						Get();
						_alist1.AddSymbol(")");
						break;
					}
					case 1: 
					{
						// Two tokens are consumed before the identifier and one after it. Only the
						// identifier reaches the output, which is written as " = (" + identifier +
						// ")".
						Get();
						Get();
						AstTokenIdentifier _a1 = null;
						ParseIdentifier8(out _a1);
						Get();
						_alist1.Space().Symbol("=").Space().Symbol("(").Node(_a1).Symbol(")");
						break;
					}
					default : throw new Exception("Syntax error");
				}
				break;
			}
			default : throw new Exception("Syntax error");
		}
	}


    /// <summary>
    /// Builds a constant expression from a single literal or keyword token. The node is created
    /// before the switch, so every successful branch only appends one item to it.
    /// </summary>
    public void ParseConstantExpression(out SQLExpressionItem _expression_item)
    {
        _expression_item = new SQLExpressionConstant(SQLContext);
        switch (GetWayNode().Data)
        {
            // Branches 0, 1 and 4 all copy the consumed token's text as a number. They differ only
            // in the branch value that selected them.
            case 0:
                {
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddNumber(currentToken.Text2);
                    break;
                }

            case 1:
                {
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddNumber(currentToken.Text2);
                    break;
                }

            case 2:
                {
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddKeyword("NULL");
                    break;
                }

            case 3:
                {
                    // String literals go through ParseStringToken, which yields an AstTokenString
                    // node instead of raw text.
                    AstTokenString _ident1 = null;
                    ParseStringToken(out _ident1);
                    ((SQLExpressionConstant)_expression_item).Add(_ident1);
                    break;
                }

            case 4:
                {
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddNumber(currentToken.Text2);
                    break;
                }

            case 5:
                {
                    // The consumed token's text is added as a string, not through the string-token
                    // parser used in branch 3.
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddString(currentToken.Text2);
                    break;
                }

            case 6:
                {
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddBuiltin(currentToken.Text2);
                    break;
                }

            case 7:
                {
                    // SkipSimpleToken is used instead of Get(), and the keyword text is then read
                    // from currentToken, so the output keeps the token's own spelling.
                    SkipSimpleToken();
                    ((SQLExpressionConstant)_expression_item).AddKeyword(currentToken.Text2);
                    break;
                }

            case 8:
                {
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddKeyword("CURRENT_DATE");
                    break;
                }

            case 9:
                {
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddKeyword("DEFAULT");
                    break;
                }

            case 10:
                {
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddKeyword("NEW");
                    break;
                }

            case 11:
                {
                    // Branches 11 to 13 add a keyword whose text comes from StringResolver.Decode
                    // instead of a literal.
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddKeyword(StringResolver.Decode("", 57477));
                    break;
                }

            case 12:
                {
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddKeyword(StringResolver.Decode("", 58561));
                    break;
                }

            case 13:
                {
                    Get();
                    ((SQLExpressionConstant)_expression_item).AddKeyword(StringResolver.Decode("", 61347));
                    break;
                }

            // On an unexpected branch value the exception leaves the method, and the constant
            // created above is never returned to the caller.
            default : throw new Exception("Syntax error");
        }
}

        /// <summary>
        /// Accepts any of nine token kinds as a single-part name. Each branch only consumes its
        /// token; the shared code below then builds the name from that token's text.
        /// </summary>
        public void ParseQualifiedName2(out SQLQualifiedName _proc_name)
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

                default : throw new Exception("Syntax error");
            }
            // Runs only after one of the branches has consumed a token, so currentToken.Text2 is
            // the name just read.
            _proc_name = new SQLQualifiedName(SQLContext);
            _proc_name.AddIdentifier(currentToken.Text2);
        }
        /// <summary>
        /// Parses one or more expressions. The list is never empty on return, because the first
        /// expression is parsed before the loop tests for a separator.
        /// </summary>
        public void ParseExpressionList(out SQLExpressionList _expression_list)
        {
            _expression_list = new SQLExpressionList(SQLContext);
            SQLExpressionItem _expr1 = null;
            ParseExpression6(out _expr1);
            _expression_list.Add(_expr1);
            // The separator token is consumed but not stored. The list holds only the expressions,
            // in source order.
            while (GetWayNode().Data == 1)
            {
                Get();
                _expr1 = null;
                ParseExpression6(out _expr1);
                _expression_list.Add(_expr1);
            }
        }
        /// <summary>
        /// Collects conjuncts into one flat SQLExpressionAnd instead of a nested tree. For operands
        /// a, b and c joined by two separators, the loop adds a, then b, then c to a single node
        /// with three children.
        /// </summary>
        public void ParseAndExpression(out SQLExpressionItem _expression_item)
        {
            SQLExpressionAnd AST2 = null;
            ParseNotExpression(out _expression_item);
            while (GetWayNode().Data == 1)
            {
                Get();
                // The AND node is created lazily on the first separator, and the operand parsed so
                // far becomes its first child.
                if (AST2 == null)
                {
                    AST2 = new SQLExpressionAnd(SQLContext);
                    AST2.Add(_expression_item);
                }
                ParseNotExpression(out _expression_item);
                AST2.Add(_expression_item);
            }
            // With no separator the single operand is returned unwrapped, so a lone predicate
            // never gets a one-child AND node.
            if (AST2 != null)
            {
                _expression_item = AST2;
            }
        }
        /// <summary>
        /// Parses a chain of prefix negations by recursion: each consumed prefix wraps whatever the
        /// recursive call returns. Two prefixes before a predicate p give Not(Not(p)).
        /// </summary>
        public void ParseNotExpression(out SQLExpressionItem _expression_item)
        {
            switch (GetWayNode().Data)
            {
                case 0: 
                {
                    Get();
                    SQLExpressionItem __expression_item1 = null;
                    ParseNotExpression(out __expression_item1);
                    _expression_item = new SQLExpressionNot(SQLContext, __expression_item1);
                    break;
                }

                case 1: 
                {
                    ParsePredicate(out _expression_item);
                    break;
                }

                default : throw new Exception("Syntax error");
            }
        }
        /// <summary>
        /// Parses one condition. It handles bracketed conditions, comparisons and IS, LIKE, BETWEEN
        /// and IN tests on a left operand, subquery existence tests, and an ALL/SOME full-text
        /// form. The locals declared at the top are scratch slots for individual branches.
        /// </summary>
        public void ParsePredicate(out SQLExpressionItem _expression_item)
        {
            SQLOperator _op1 = null; ;
            SQLExpressionLikeTemplate _expr1 = null; ;
            SQLExpressionBetween _expr2 = null; ;
            SQLExpressionIn _expr3 = null; ;
            bool _n1 = false;
            SQLExpressionConstant _expr4 = null;
            AstTokenString _ident1 = null;
            AstTokenKeyword _word1 = null;
            switch (GetWayNode().Data)
            {
                case 0: 
                {
                    // Consumes the opening token, parses a full condition by calling back up to
                    // ParseOrExpression, and consumes the closing token. The result is wrapped so
                    // the brackets are kept in the tree.
                    Get();
                    ParseOrExpression(out _expression_item);
                    Get();
                    _expression_item = new SQLExpressionBrackets(SQLContext, _expression_item);
                    break;
                }

                case 1: 
                {
                    // Branch 0 leaves the left operand null, so every form below has to accept a
                    // null left side.
                    switch (GetWayNode().Data)
                    {
                        case 0: 
                        {
                            _expression_item = null;
                            break;
                        }

                        case 1: 
                        {
                            ParseExpression6(out _expression_item);
                            break;
                        }

                        default : throw new Exception("Syntax error");
                    }
                    // Reset before the tail is parsed, because the IS and IN forms set this flag
                    // when they see a negation.
                    _n1 = false;
                    switch (GetWayNode().Data)
                    {
                        case 0: 
                        {
                            // This form builds "= ALL" or "= SOME" with a constant on the right.
                            // No subquery or list is parsed after the ALL or SOME keyword.
                            Get();
                            _op1 = new SQLOperator(SQLContext, "=");
                            _expr4 = new SQLExpressionConstant(SQLContext);
                            switch (GetWayNode().Data)
                            {
                                case 0: 
                                {
                                    Get();
                                    _expr4.AddKeyword("ALL");
                                    break;
                                }

                                case 1: 
                                {
                                    Get();
                                    _expr4.AddKeyword("SOME");
                                    break;
                                }

                                default : throw new Exception("Syntax error");
                            }
                            _expression_item = new SQLExpressionOperatorBinary(SQLContext, _expression_item, _op1, _expr4);
                            break;
                        }

                        case 1: 
                        {
                            // After the operator, branch 0 parses a scalar right side straight
                            // into the RExpression field of the new binary node. Branch 1 hands
                            // the left side and the operator to ParseComparisonWithSet, which
                            // returns the replacement node.
                            ParseComparisonOperator(out _op1);
                            switch (GetWayNode().Data)
                            {
                                case 0: 
                                {
                                    _expression_item = new SQLExpressionOperatorBinary(SQLContext, _expression_item, _op1);
                                    ParseExpression6(out ((SQLExpressionOperatorBinary)_expression_item).RExpression);
                                    break;
                                }

                                case 1: 
                                {
                                    ParseComparisonWithSet(_expression_item, _op1, out _expression_item);
                                    break;
                                }

                                default : throw new Exception("Syntax error");
                            }
                            break;
                        }

                        case 2: 
                        {
                            Get();
                            // An optional negation token between the IS token and the tested value
                            // sets _n1.
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                _n1 = true;
                            }
                            switch (GetWayNode().Data)
                            {
                                case 0: 
                                {
                                    Get();
                                    _expression_item = new SQLExpressionIsNull(SQLContext, _expression_item);
                                    break;
                                }

                                case 1: 
                                {
                                    Get();
                                    _expression_item = new SQLExpressionIsFalse(SQLContext, _expression_item);
                                    break;
                                }

                                case 2: 
                                {
                                    Get();
                                    _expression_item = new SQLExpressionIsTrue(SQLContext, _expression_item);
                                    break;
                                }

                                case 3: 
                                {
                                    Get();
                                    _expression_item = new SQLExpressionIsUnknown(SQLContext, _expression_item);
                                    break;
                                }

                                default : throw new Exception("Syntax error");
                            }
                            ((SQLExpressionIs)_expression_item).HaveNot = _n1;
                            break;
                        }

                        case 3: 
                        {
                            // The LIKE node wraps the left operand at once. An optional negation
                            // token comes before the operator token consumed next.
                            _expr1 = new SQLExpressionLikeTemplate(SQLContext, _expression_item);
                            _expression_item = _expr1;
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                _expr1.HaveNot = true;
                            }
                            Get();
                            // The operator text is fixed at "like" whatever the consumed token's
                            // spelling was.
                            _expr1.LikeOperator = "like";
                            ParseExpression6(out _expr1.Like);
                            // An escape expression is parsed only when Data == 1. Otherwise Escape
                            // keeps whatever value the node was created with.
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                ParseExpression6(out _expr1.Escape);
                            }
                            break;
                        }

                        case 4: 
                        {
                            _expr2 = new SQLExpressionBetween(SQLContext, _expression_item);
                            // The left operand is passed to the constructor and also stored in
                            // LExpression explicitly.
                            _expr2.LExpression = _expression_item;
                            _expression_item = _expr2;
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                _expr2.HaveNot = true;
                            }
                            // Consumes the operator token, then parses Min, consumes the token
                            // between the bounds, and parses Max.
                            Get();
                            ParseExpression6(out _expr2.Min);
                            Get();
                            ParseExpression6(out _expr2.Max);
                            break;
                        }

                        case 5: 
                        {
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                _n1 = true;
                            }
                            // Two tokens are consumed before the set begins. The closing token is
                            // consumed after the set, at the end of this branch.
                            Get();
                            Get();
                            _expr3 = null;
                            switch (GetWayNode().Data)
                            {
                                case 0: 
                                {
                                    // Branch 0 reads a subquery and branch 1 reads an expression
                                    // list. Either way the node exists only after this switch, so
                                    // the negation flag is copied onto it afterwards.
                                    _expr3 = new SQLExpressionInSubQuery(SQLContext, _expression_item);
                                    ParseSubSelectStatement(out ((SQLExpressionInSubQuery)_expr3).SubQuery);
                                    break;
                                }

                                case 1: 
                                {
                                    _expr3 = new SQLExpressionInSet(SQLContext, _expression_item);
                                    ParseExpressionList(out ((SQLExpressionInSet)_expr3).SetItems);
                                    break;
                                }

                                default : throw new Exception("Syntax error");
                            }
                            _expr3.HaveNot = _n1;
                            _expression_item = _expr3;
                            Get();
                            break;
                        }

                        default : throw new Exception("Syntax error");
                    }
                    break;
                }

                case 2: 
                {
                    // Two tokens are consumed before the subquery and one after it, and only the
                    // subquery is kept in the node.
                    Get();
                    Get();
                    _expression_item = new SQLExpressionExists(SQLContext);
                    ParseSubSelectStatement(out ((SQLExpressionExists)_expression_item).SubQuery);
                    Get();
                    break;
                }

                case 3: 
                {
                    // The ALL or SOME keyword becomes the node's FunctionName. The token consumed
                    // next is not stored.
                    switch (GetWayNode().Data)
                    {
                        case 0: 
                        {
                            Get();
                            _word1 = new AstTokenKeyword(SQLContext, "ALL");
                            break;
                        }

                        case 1: 
                        {
                            Get();
                            _word1 = new AstTokenKeyword(SQLContext, "SOME");
                            break;
                        }

                        default : throw new Exception("Syntax error");
                    }
                    _expression_item = new SQLExpressionFulltextSearchItem(SQLContext);
                    ((SQLExpressionFulltextSearchItem)_expression_item).FunctionName = _word1;
                    Get();
                    // Branch 0 parses a column. Branch 1 consumes a token and leaves Column unset,
                    // so code reading this node must allow for a missing column.
                    switch (GetWayNode().Data)
                    {
                        case 0: 
                        {
                            ParseObjectColumn(out ((SQLExpressionFulltextSearchItem)_expression_item).Column);
                            break;
                        }

                        case 1: 
                        {
                            Get();
                            break;
                        }

                        default : throw new Exception("Syntax error");
                    }
                    // Consumes a separator token, reads the search text as a string token into
                    // What, and then consumes the closing token.
                    Get();
                    _ident1 = null;
                    ParseStringToken(out _ident1);
                    ((SQLExpressionFulltextSearchItem)_expression_item).What = _ident1;
                    Get();
                    break;
                }

                default : throw new Exception("Syntax error");
            }
        }
}
