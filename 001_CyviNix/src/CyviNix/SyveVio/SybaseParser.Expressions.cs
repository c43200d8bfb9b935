/*
 * Builds syntax-tree nodes for SQL expressions, type names, select items and FROM clauses as part
 * of the Sybase parser. Most methods follow one pattern: GetWayNode().Data yields an integer that
 * picks the alternative to take, Get() moves past a token, and t.val gives the text of the token
 * just taken. Methods return nodes through out parameters, often writing straight into a field of
 * a node created a moment earlier. They recurse from logical terms down through binary, factor,
 * unary and term levels to constants and columns. Way values must be read in the order the code
 * reads them, and in each switch any value without a case throws an Exception with the message
 * "Inadmissible value.".
 */
using System;

namespace CyviNix.SyveVio
{
    partial class SybaseParser : BaseParser
    {
        /// <summary>
        /// Parses one predicate of a logical expression and returns its node in ei: a bracketed
        /// logical expression, a comparison or test on a value expression, or EXISTS over a
        /// subquery. The first way value picks among those three forms. The comparison form then
        /// reads further way values to choose among equality with a truth keyword, an operator
        /// comparison, IS, LIKE, BETWEEN and IN.
        /// </summary>
        public void expressionLogicalTerm(out SQLExpressionItem ei)
        {
            switch (GetWayNode().Data)
            {
                // The bracket form takes the opening token, recurses into the full logical
                // grammar, takes the closing token, and wraps the result so the brackets survive
                // in the tree.
                case 0: // '('
                    Get();                            
                    expressionLogical(out ei);        
                    Get();                            
                    ei = new SQLExpressionBrackets(SQLContext, ei);
                    break;
                                 
                // The left operand is settled first. The way value after it then chooses which
                // predicate shape follows, and each shape wraps or replaces ei with a node that
                // keeps the operand.
                case 1: // IS | NOT | != | <> | = | <= | >= | < | >
                    switch (GetWayNode().Data)
                    {
                        // On this path no operand is parsed here, so ei reaches the equality
                        // branch below as null and becomes the left side of the binary node built
                        // there.
                        case 0: // SomeEquality
                            ei = null;
                            break;

                        case 1: // SomeNonEquality
                            expression(out ei);               
                            break;

                        default:
                            throw new Exception("Inadmissible value.");
                    }
                    
                    // Used by the IS and IN branches, which store it on their node only after the
                    // rest of the predicate has been read. LIKE and BETWEEN set HaveNot on their
                    // own node directly instead.
                    bool haveNot = false;
                    switch (GetWayNode().Data)
                    {
                        // The operator is fixed to "=" and the right side is a constant holding
                        // the keyword True or False. The next way value, read after the consumed
                        // token, chooses which keyword.
                        case 0: // SomeEquality
                            Get();
                            SQLOperator op = new SQLOperator(SQLContext, "=");
                            SQLExpressionConstant constExpr = new SQLExpressionConstant(SQLContext);
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    constExpr.AddKeyword("True", false, 2);
                                    break;
                                case 1:
                                    Get();
                                    constExpr.AddKeyword("False", false, 2);
                                    break;
                                default:
                                    throw new Exception("Inadmissible value.");
                            }
                            ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, constExpr);
                            break;

                        case 1: // SomeNonEquality
                            // comparisonOperator consumes the operator tokens and returns the
                            // node. The next way value then decides whether a plain expression or
                            // an ALL/SOME/ANY subquery follows.
                            comparisonOperator(out op);
                            switch (GetWayNode().Data)
                            {
                                case 0: // SomeExpression
                                    // The binary node is created before its right side exists.
                                    // expression then writes the right operand straight into its
                                    // RExpression field through the out argument.
                                    ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
                                    expression(out (((SQLExpressionOperatorBinary)ei).RExpression));
                                    break;

                                case 1: // SomeCompWithSet
                                    // Passes the current ei as the left operand and receives the
                                    // new comparison node back in the same variable.
                                    expressionCompWithSet(ei, op, out ei);
                                    break;

                                default:
                                    throw new Exception("Inadmissible value.");
                            }
                            break;                    

                        case 2: // IS
                            // After the first token, an optional NOT is recorded and then one of
                            // four node types is chosen. All four are then cast to SQLExpressionIs
                            // to set HaveNot, so each of them must derive from that type.
                            Get();
                            
                            int wayAlterTmp2 = GetWayNode().Data;
                            if (wayAlterTmp2 == 1)
                            { // SomeNot
                                Get();
                                haveNot = true;
                            }
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    ei = new SQLExpressionIsNull(SQLContext, ei);
                                    break;
                                
                                case 1:
                                    Get();
                                    ei = new SQLExpressionIsFalse(SQLContext, ei);
                                    break;
                                
                                case 2:
                                    Get();
                                    ei = new SQLExpressionIsTrue(SQLContext, ei);
                                    break;

                                case 3:
                                    Get();
                                    ei = new SQLExpressionIsUnknown(SQLContext, ei);
                                    break;

                                default:
                                    throw new Exception("Inadmissible value.");
                            }
                            ((SQLExpressionIs)ei).HaveNot = haveNot;
                            break;

                        case 3: // NOT | LIKE
                            // The LIKE node is created around the current operand and becomes ei
                            // at once; later steps fill its fields in place.
                            SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext, ei);
                            ei = like;
                            
                            int wayAlterTmp3 = GetWayNode().Data;
                            if (wayAlterTmp3 == 1)
                            { // SomeNot
                                Get();
                                like.HaveNot = true;
                            }
                            // This Get takes the LIKE token itself. LikeOperator is always set to
                            // "Like" here; the token text is not read.
                            Get();
                            like.LikeOperator = "Like";
                            expression(out like.Like);
                           	          	          
							// The escape clause is optional. When present, its token is skipped
							// and the escape value is parsed straight into like.Escape.
							int wayAlterTmp7 = GetWayNode().Data;
							if (wayAlterTmp7 == 1)
							{  // SomeEscape
								Get();
								expression(out like.Escape);
							}	                                                
                            break;

                        case 4: // NOT | BETWEEN
                            // The operand is passed to the constructor and also assigned to
                            // LExpression. Both bounds are read as full expressions with one token
                            // taken before each, so "x BETWEEN 1 AND 10" fills Min with 1 and Max
                            // with 10.
                            SQLExpressionBetween bt = new SQLExpressionBetween(SQLContext, ei);
                            bt.LExpression = ei;
                            ei = bt;
                            
                            int wayAlterTmp4 = GetWayNode().Data;
                            if (wayAlterTmp4 == 1)
                            { // SomeNot
                                Get();
                                bt.HaveNot = true;
                            }
                            Get();
                            expression(out bt.Min);
                            Get();
                            expression(out bt.Max);
                            break;
                            
                        case 5: // NOT | IN | (
                            
                            // After the optional NOT, two tokens are taken before the set or
                            // subquery and one more after it, matching the shape IN ( ... ).
                            int wayAlterTmp5 = GetWayNode().Data;
                            if (wayAlterTmp5 == 1)
                            { // SomeNot
                                Get();
                                haveNot = true;
                            }
                            Get();
                            Get();
                            
                            SQLExpressionIn inexpr = null;
                            // The node type follows the content: a subquery gives
                            // SQLExpressionInSubQuery and a list gives SQLExpressionInSet. Both
                            // are held as SQLExpressionIn so HaveNot can be set on either.
                            switch (GetWayNode().Data)
                            { // SubQuery
                                case 0:
                                    inexpr = new SQLExpressionInSubQuery(SQLContext, ei);
                                    subSelectStatement(out (((SQLExpressionInSubQuery)inexpr).SubQuery));
                                    break;

                                 case 1:  // ExpressionsList
                                    inexpr = new SQLExpressionInSet(SQLContext, ei);
                                    expressionsList(out (((SQLExpressionInSet)inexpr).SetItems));						                                    
                                    break;

                                default:
                                    throw new Exception("Inadmissible value.");
                            }
                            inexpr.HaveNot = haveNot;
                            ei = inexpr;
                            Get();
                            break;

                        default:
                            throw new Exception("Inadmissible value.");
                    }
                    break;

                // EXISTS takes two tokens before the subquery and one after it. The node is built
                // with no left operand, and the subquery is parsed straight into its SubQuery
                // field.
                case 2: // EXISTS
                    Get();
                    Get();
                    ei = new SQLExpressionExists(SQLContext);
                    subSelectStatement(out (((SQLExpressionExists)ei).SubQuery));
                    Get();
                    break;

                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Reads a comparison operator and returns it as an SQLOperator node. Nine alternatives
        /// each take exactly one token, and the node copies that token's text from t.val, so the
        /// operator keeps its source spelling.
        /// </summary>
        public void comparisonOperator(out SQLOperator o)
        {
            switch (GetWayNode().Data)
            {
                case 0: // SomeBinaryOperator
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

                        case 4:
                            Get();
                            break;
                        
                        case 5:
                            Get();
                            break;

                        case 6:
                            Get();
                            break;
                        
                        case 7:
                            Get();
                            break;

                        case 8:
                            Get();
                            break;

                        default:
                            throw new Exception("Inadmissible value.");
                    }
                    o = new SQLOperator(SQLContext, t.val);
                    break;

                // The two special alternatives each take two tokens and store fixed text instead
                // of copying the token: "*=" for the left form and "=*" for the right.
                case 1: // LeftSpecAlterOper
                    Get();
                    Get();
                    o = new SQLOperator(SQLContext, "*=");
                    break;

                case 2: // RightSpecAlterOper
                    Get();
                    Get();
                    o = new SQLOperator(SQLContext, "=*");
                    break;

                default:
                    throw new Exception("Inadmissible value.");
            }
        }
        
        /// <summary>
        /// Builds a comparison against a subquery quantified by ALL, SOME or ANY, with e as the
        /// left operand and o as the operator, and returns it in ei. Because e is a value
        /// parameter, the caller can pass the same variable it receives ei in.
        /// </summary>
        public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei)
        {
            // Every case overwrites this initial All; any other way value throws before the value
            // is used.
            SQLCompareWithSet comparison = SQLCompareWithSet.All;

            switch (GetWayNode().Data)
            {
                case 0: // ALL
                    Get();
                    comparison = SQLCompareWithSet.All;
                    break;

                case 1: // SOME
                    Get();
                    comparison = SQLCompareWithSet.Some;
                    break;

                case 2: // ANY
                    Get();
                    comparison = SQLCompareWithSet.Any;
                    break;
                
                default:
                    throw new Exception("Inadmissible value.");
            }
            
            // Takes the token before the subquery. The subquery is then parsed directly into the
            // new node's SubQuery field, and the token after it is taken.
            Get();
            
            ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
            subSelectStatement(out (((SQLExpressionCompWithSubQuery)ei).SubQuery));
            
            // The quantifier is stored only after the closing token, through a cast to
            // SQLExpressionCompWithSet, so the node type created above must derive from it.
            Get();
            
            ((SQLExpressionCompWithSet)ei).CompareType = comparison;
        }
        
        /// <summary>
        /// Parses a chain of factors joined by the six operators handled here. The loop makes the
        /// chain left-associative: for a op1 b op2 c, the first pass builds (a op1 b) and the
        /// second wraps it as ((a op1 b) op2 c). Because operands come from expressionFactor, the
        /// operators handled there bind tighter than these.
        /// </summary>
        public void expressionBinary(out SQLExpressionItem ei)
        {
            expressionFactor(out ei);
            
            // The loop test and the switch each read a separate way value. Each further operator
            // therefore uses two values, plus one final value that ends the loop.
            while (GetWayNode().Data == 1) // SomeBinary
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

                    case 4:
                        Get();
                        break;

                    case 5:
                        Get();
                        break;

                    default:
                        throw new Exception("Inadmissible value.");
                }
                // t.val is the operator token just taken, so all six cases yield the same node
                // shape and differ only in its text.
                SQLOperator op = new SQLOperator(SQLContext, t.val);
                
                // The tree built so far becomes the left child before the right operand is parsed,
                // which is what makes the grouping lean left.
                ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
                expressionFactor(out (((SQLExpressionOperatorBinary)ei).RExpression));
            }
        }
        
        /// <summary>
        /// Same layering as expressionBinary, one level down. Unary operands are joined by three
        /// operators and grouped to the left, so x op y op z gives ((x op y) op z).
        /// </summary>
        public void expressionFactor(out SQLExpressionItem ei)
        {
            expressionUnary(out ei);
            
            while (GetWayNode().Data == 1) // SomeFactor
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

                    default:
                        throw new Exception("Inadmissible value.");
                }
                
                SQLOperator op = new SQLOperator(SQLContext, t.val);

                ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
                expressionUnary(out (((SQLExpressionOperatorBinary)ei).RExpression));
            }
        }

        /// <summary>
        /// Parses either a prefix operator applied to another unary expression, or a term. The
        /// recursion lets prefixes stack, so two prefix tokens in a row yield a prefix node whose
        /// operand is itself a prefix node.
        /// </summary>
        public void expressionUnary(out SQLExpressionItem ei)
        {
            switch (GetWayNode().Data)
            {
                case 0: // SomeUnary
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
                            throw new Exception("Inadmissible value.");
                    }

                    // The operator text comes from the token just taken. The operand is written
                    // into LExpression through a cast to SQLExpressionExpressionItem, so the
                    // prefix node type must derive from it.
                    ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);
                    expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
                    break;

                case 1: // SomeTermSelect
                    
                    expressionTerm(out ei);
                    break;

                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Parses the smallest expression units: brackets, constants, variables, columns, function
        /// calls, scalar subqueries, CASE, IF, CAST, CONVERT and parameters. Alternatives that
        /// start with the same token are told apart only by the way value, not by lookahead here.
        /// Examples are the brackets in cases 0 and 5 and the @ sign in cases 2 and 12.
        /// </summary>
        public void expressionTerm(out SQLExpressionItem ei)
        {
            AstTokenIdentifier identif;

            switch (GetWayNode().Data)
            {
                case 0: // LeftBracket
                    Get();
                    expression(out ei);
                    Get();
                    ei = new SQLExpressionBrackets(SQLContext, ei);
                    break;

                case 1: // Constant
                    constant(out ei);
                    break;

                // Case 2 gives a variable node holding only an identifier. Case 12 gives a
                // parameter node that also records "@" as its symbol and accepts a number as the
                // name.
                case 2: // AT
                    Get();
                    identifier(out identif);
                    ei = new SQLExpressionVariable(SQLContext);
                    ((SQLExpressionVariable)ei).Variable = identif;
                    break;

                case 3: // DBColumn
                    // The column node is created first so that dbColumn can fill its Column field
                    // through the out argument.
                    ei = new SQLExpressionColumn(SQLContext);
                    dbColumn(out (((SQLExpressionColumn)ei).Column));
                    break;

                case 4: // SQLFunction
                    SQLFunction(out ei);
                    break;

                // A bracketed subquery used as a value. The tokens before and after are taken
                // here, and the query is parsed straight into the node's SubQuery field.
                case 5: // LeftBracket
                    ei = new SQLExpressionSelect(SQLContext);
                    Get();
                    subSelectStatement(out (((SQLExpressionSelect)ei).SubQuery));
                    Get();
                    break;

                case 6: // CaseFunction
                    caseFunction(out ei);
                    break;

                case 7: // IfFunction
                    ifExpression(out ei);
                    break;

                case 8: // CastFunction
                    castFunction(out ei);
                    break;

                case 9: // ConvertFunction
                    convertFunction(out ei);
                    break;

                // A ? parameter may stand alone or carry a number. When the number is present, its
                // text from t.val becomes the parameter's Name; otherwise Name is not assigned
                // here.
                case 10: // QUESTION
                    Get();
                    ei = new SQLExpressionParameter(SQLContext);
                   	((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");	                    
                   	
					int wayAlterTmp2 = GetWayNode().Data;
					if (wayAlterTmp2 == 1)
					{  // Number
						Get();
						((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
					}
                    break;

                // Unlike the ? form, the : and @ forms require a name, either an identifier or a
                // number; any other way value throws.
                case 11: // COLON
                    Get();
                    ei = new SQLExpressionParameter(SQLContext);
                   	((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":");	                    
                   	
                    switch (GetWayNode().Data)
                    {
                        case 0: // Identifier
                            identifier(out identif);
                            ((SQLExpressionParameter)ei).Name = identif;
                            break;

                        case 1: // Number
                            Get();
                       		((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
                            break;

                        default:
                            throw new Exception("Inadmissible value.");
                    }
                    break; 

                case 12: // AT
                    Get();
                    ei = new SQLExpressionParameter(SQLContext);
                    ((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "@");	                    
                   	
                    switch (GetWayNode().Data)
                    {
                        case 0: // Identifier
                            identifier(out identif);
                            ((SQLExpressionParameter)ei).Name = identif;
                            break;

                        case 1: // Number
                            Get();
                       		((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
                            break;

                        default:
                            throw new Exception("Inadmissible value.");
                    }
                    break;                                        

                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Builds a constant node first and then adds one item to it according to the way value.
        /// Numbers, keywords and strings each go through their own Add method.
        /// </summary>
        public void constant(out SQLExpressionItem ei)
        {
            ei = new SQLExpressionConstant(SQLContext);
            
            switch (GetWayNode().Data)
            {              
                // Cases 0, 1 and 4 are handled the same way: one token is taken and its text is
                // added as a number.
                case 0: // Number
                    Get();
                    ((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
                    break;
                
                case 1: // Number
                    Get();
                    ((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
                    break;
                
                // NULL and the four special keywords further down store fixed text rather than the
                // token text, so their spelling in the tree does not depend on the source.
                case 2: // NULL
                    Get();
                    ((SQLExpressionConstant)ei).AddKeyword("Null", false, 2);
                    break;
                
                // stringLiteral parses the literal into a token object, which is added to the
                // constant as a whole.
                case 3: // StringLiteral              
                    AstTokenString val;
                    stringLiteral(out val);
                    ((SQLExpressionConstant)ei).Add(val);
                    break;
                
                case 4: // SignificantMinus Number      
                    Get();
                    ((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
                    break;
                
                case 5: // SignificantMinus FLOATNUM         
                    Get();
                    ((SQLExpressionConstant)ei).AddString(t.val, false, 2);
                    break;
                
                // systemVariable consumes its own tokens. The keyword added is t.val, the text of
                // the last token it took.
                case 6: // SystemVariable                  
                    systemVariable();
                    ((SQLExpressionConstant)ei).AddKeyword(t.val, false, 2);
                    break;
                
                case 7: // Current_TimeStamp                   
                    Get();
                    ((SQLExpressionConstant)ei).AddKeyword("Current_TimeStamp", false, 2);
                    break;
                
                case 8: // Current_User                   
                    Get();
                    ((SQLExpressionConstant)ei).AddKeyword("Current_User", false, 2);
                    break;
                
                case 9: // Session_User                   
                    Get();
                    ((SQLExpressionConstant)ei).AddKeyword("Session_User", false, 2);
                    break;
                
                case 10: // System_User                   
                    Get();
                    ((SQLExpressionConstant)ei).AddKeyword("System_User", false, 2);
                    break;

                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Parses a column reference of one or more dotted parts into c. Each part goes to position
        /// 0 of the column's list, so the part read last, the column name, ends up first: for a.b.c
        /// the parts are stored as c, b, a.
        /// </summary>
        public void dbColumn(out SQLObjectColumn c)
        {
            c = new SQLObjectColumn(SQLContext);
            AstTokenIdentifier ident;
            
            // Each nested test adds one more leading part, and each level takes a dot token after
            // its part. The way values decide how many prefix parts exist; the tokens are not
            // scanned.
            if (GetWayNode().Data == 1) // SomeManyObjectParts
            {                           
				if (GetWayNode().Data == 1) // ServerDomainObject
   				{  					    
                    
                    if (GetWayNode().Data == 1) // ServerDomain
    	            {                		    
                        if (GetWayNode().Data == 1) // Имя
    		            {                			    
                            // At this level and the next two, a part may be omitted. That
                            // alternative takes no token but still inserts an identifier, so the
                            // list keeps one entry for each dot taken.
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    identifier(out ident);
                                    c.Insert(0, ident);
                                    break;
                                case 1:
                                    c.InsertIdentifier(0, "", false, 2);
                                    break;
                                default:
                                    throw new Exception("Inadmissible value.");
                            }
                                
                    		Get();				    
    		            }		            
                    
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                identifier(out ident);
                                c.Insert(0, ident);
                                break;
                            case 1:
                                c.InsertIdentifier(0, "", false, 2);
                                break;                            
                            default:
                                throw new Exception("Inadmissible value.");                            
                        }
                                
            		    Get();
    				}  			    	               
                    
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            identifier(out ident);
                            c.Insert(0, ident);
                            break;
                        case 1:
                            c.InsertIdentifier(0, "", false, 2);
                            break;                    
                        default:
                            throw new Exception("Inadmissible value.");
                    }
                            
     			    Get();
                } 
                
                // The part just before the final dot must be a real identifier; no omitted form is
                // offered here.
                identifier(out ident);
                c.Insert(0, ident);
                
                Get(); // POINT
            }
            
            // The final part is either a name or one of two keywords, which are stored as fixed
            // text in place of a name.
            switch (GetWayNode().Data)
            {
                case 0:
                    identifier(out ident);
                    c.Insert(0, ident);
                    break;

                case 1:
                    Get();
                    c.InsertKeyword(0, "IdentityCol", false, 2);
                    break;

                case 2:
                    Get();
                    c.InsertKeyword(0, "RowGUIDCol", false, 2);
                    break;

                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Parses a function call and decides from its name whether it is an aggregate or an
        /// ordinary function. The qualified name and the opening token come first. The closing
        /// token is taken once at the end, for both branches.
        /// </summary>
        public void SQLFunction(out SQLExpressionItem ei)
        {
            SQLQualifiedName qn;
            SQLExpressionList el;
            // Defaults to All and changes only when the second prefix alternative is chosen. It is
            // stored only on aggregate nodes.
            SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;

            qualifiedName(out qn);

            Get();
            
            switch (GetWayNode().Data)
            {
                // The star form takes one token and returns an aggregate node. Only its Name is
                // set here; Prefix and Params are not assigned.
                case 0: // StarRightBracket
                    Get();                                  
                    ei = new SQLExpressionAggregate(SQLContext);
                    ((SQLExpressionAggregate)ei).Name = qn;
                    break;
            
                case 1: // SomeFunctionParamList
                    
                    // SomePrefix
					int wayAlterTmp2 = GetWayNode().Data;
					if (wayAlterTmp2 == 1)
					{		
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								break;

							case 1:
								Get();
								prefix = SQLAggregateParamPrefix.Distinct;
								break;
								
							default:
								throw new Exception("Inadmissible value.");
						}							
					}
                    
                    functionParametersList(out el);
                    // The aggregate test looks only at the name, through SQLContext, not at the
                    // syntax. A known aggregate name yields an aggregate node even with no prefix,
                    // while an unrecognised name becomes a plain function, and any prefix read is
                    // not kept.
                    if (SQLContext.IsNameOfPrefixedAggregate(qn) ||
                        SQLContext.IsNameOfAggregate(qn) ||
                        SQLContext.IsNameOfCustomAggregate(qn))
                    {
                        ei = new SQLExpressionAggregate(SQLContext);
                        ((SQLExpressionAggregate)ei).Name = qn;
                        // AggregateNormalize is applied to the Name already stored on the node,
                        // after it was assigned from qn.
                        SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);
                        ((SQLExpressionAggregate)ei).Prefix = prefix;
                        ((SQLExpressionAggregate)ei).Params = el;
                    }
                    else
                    {
                        ei = new SQLExpressionFunction(SQLContext);
                        ((SQLExpressionFunction)ei).Name = qn;
                        ((SQLExpressionFunction)ei).Params = el;
                    }
                    break;
                
                default:
                    throw new Exception("Inadmissible value.");
            }
            Get();
        }

        /// <summary>
        /// Parses a CASE expression. The first form reads a value and then items whose tests are
        /// value expressions. The second form has no value, and its tests are logical expressions.
        /// Both forms need at least one item of test and result, accept an optional else part, and
        /// end by taking one closing token.
        /// </summary>
        public void caseFunction(out SQLExpressionItem ei)
        {
            SQLExpressionCaseFunction ecf = new SQLExpressionCaseFunction(SQLContext);
            // ei is set to the node at once, so all later parsing fills the same object the caller
            // receives.
            ei = ecf;
            SQLCaseFunctionItem cfi;

            Get();
            
            switch (GetWayNode().Data)
            {
                case 0: // SomeExpression                   		                                              
                    expression(out ecf.Value);

                    // The first item is added to the case node before its fields are parsed.
                    // expression then fills Test and Result in place, with one token taken before
                    // each.
                    cfi = new SQLCaseFunctionItem(SQLContext);
                    ecf.Add(cfi);
                    
                    Get();
                    expression(out cfi.Test);                   
                    Get();	                    
                    expression(out cfi.Result);                   
					
					// Each further item repeats the same shape. The loop stops on the first way
					// value other than 1.
					while (GetWayNode().Data == 1) // SomeCaseFunctionItem
					{
						cfi = new SQLCaseFunctionItem(SQLContext);
						ecf.Add(cfi);                    
						Get();
						expression(out cfi.Test);
						Get();                        
						expression(out cfi.Result);
					}                                        
                    break;

                case 1: // SomeExpressionLogical
                    
                    cfi = new SQLCaseFunctionItem(SQLContext);
                    ecf.Add(cfi);

                    Get();
                    expressionLogical(out cfi.Test);                    
                    Get();
                    expression(out cfi.Result);
                    
					// Same loop as the first form, but each test is parsed by expressionLogical.
					while (GetWayNode().Data == 1) // SomeCaseFunctionItem
					{
						cfi = new SQLCaseFunctionItem(SQLContext);
						ecf.Add(cfi);                    
						Get();
						expressionLogical(out cfi.Test);
						Get();                        
						expression(out cfi.Result);
					}
						                    
                    break;

                default:
                	throw new Exception("Inadmissible value.");
            }

			// SomeElse
			int wayAlterTmp2 = GetWayNode().Data;
			// The else part is optional, and ElseExpression is not assigned when it is absent. The
			// token after this step is taken in either case.
			if (wayAlterTmp2 == 1)
			{	
				Get();
				expression(out ecf.ElseExpression);
			}				                
            
            Get();
        }

        /// <summary>
        /// Parses an IF expression in this order: one token, a logical condition, one token, the
        /// then-value, an optional else-value after its own token, and one closing token.
        /// </summary>
        public void ifExpression(out SQLExpressionItem ei)
        {
            SQLExpressionIfExpression e = new SQLExpressionIfExpression(SQLContext);
            ei = e;

            Get();
            expressionLogical(out e.Condition);

            Get();
            expression(out e.ThenExpression);

			// SomeElse
			int wayAlterTmp4 = GetWayNode().Data;
			if (wayAlterTmp4 == 1)
			{	
				Get();
				expression(out e.ElseExpression);
			}

            Get();
        }

        /// <summary>
        /// CAST takes two tokens before the operand, one between the operand and the type, and one
        /// at the end. The operand goes to LExpression and the type to CastToType.
        /// </summary>
        public void castFunction(out SQLExpressionItem ei)
        {
            SQLExpressionCast e = new SQLExpressionCast(SQLContext);
            ei = e;

            Get();
            Get();
            expression(out e.LExpression);

            Get();
            SQLType(out e.CastToType);

            Get();
        }

        /// <summary>
        /// CONVERT reads the type before the operand, the reverse of CAST, yet fills fields named
        /// the same way: CastToType for the type and LExpression for the operand.
        /// </summary>
        public void convertFunction(out SQLExpressionItem ei)
        {
            SQLExpressionConvert e = new SQLExpressionConvert(SQLContext);
            ei = e;

            Get();
            Get();
            SQLType(out e.CastToType);

            Get();
            expression(out e.LExpression);

			// SomeStyle		
			int wayAlterTmp2 = GetWayNode().Data;
			// An optional style follows as two tokens. Only the text of the second one, taken from
			// t.val, is stored as a number.
			if (wayAlterTmp2 == 1)
			{
				Get();				
				Get();
				e.Style = new AstTokenNumber(SQLContext, t.val);
			}
			
            Get();
        }
              
        /// <summary>
        /// A user type is just a qualified name. The node is created first so that qualifiedName
        /// can write into its TypeName field.
        /// </summary>
        public void SQLTypeUser(out SQLType t)
        {
            t = new SQLTypeUser(SQLContext);            
            qualifiedName(out ((SQLTypeUser)t).TypeName);
        }

		/// <summary>
		/// Reads zero or more identifier-and-dot pairs and then a final identifier. Each part goes
		/// to position 0, so for owner.type the name is stored as type, owner.
		/// </summary>
		public void qualifiedName(out SQLQualifiedName qn)
        {
            qn = new SQLQualifiedName(SQLContext);
            AstTokenIdentifier ident;

            while (GetWayNode().Data == 1) // SomeManyParts
            {
                identifier(out ident);
                Get(); // POINT
                qn.Insert(0, ident);
            }

            identifier(out ident);
            qn.Insert(0, ident);
        }

        /// <summary>
        /// Returns either a user type or a standard type whose words and punctuation are kept as a
        /// token list. Standard types fall into three groups: fixed names, names with an optional
        /// single size, and decimal-style names with an optional precision and scale.
        /// </summary>
        public void SQLType(out SQLType st)
        {
            switch (GetWayNode().Data)
            {
                case 0: // SomeTypeUser
                    SQLTypeUser(out st);
                    break;

                case 1: // SomeTypeStandart
                    SQLTypeStandard standart = new SQLTypeStandard(SQLContext);
                    AstNodeWithList withList = new AstNodeWithList(SQLContext);
                    standart.Tokens = withList;
                    st = standart;

                    switch (GetWayNode().Data)
                    {
                        case 0: // Without params
                            // Each case takes one token per word. The two-word names in cases 13
                            // and 16 take two tokens and add two keywords.
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    withList.AddKeyword("BigInt");
                                    break;

                                case 1:
                                    Get();
                                    withList.AddKeyword("Int");
                                    break;

                                case 2:
                                    Get();
                                    withList.AddKeyword("Integer");
                                    break;

                                case 3:
                                    Get();
                                    withList.AddKeyword("SmallInt");
                                    break;

                                case 4:
                                    Get();
                                    withList.AddKeyword("TinyInt");
                                    break;

                                case 5:
                                    Get();
                                    withList.AddKeyword("Bit");
                                    break;

                                case 6:
                                    Get();
                                    withList.AddKeyword("Real");
                                    break;

                                case 7:
                                    Get();
                                    withList.AddKeyword("Money");
                                    break;

                                case 8:
                                    Get();
                                    withList.AddKeyword("SmallMoney");
                                    break;

                                case 9:
                                    Get();
                                    withList.AddKeyword("DateTime");
                                    break;

                                case 10:
                                    Get();
                                    withList.AddKeyword("SmallDateTime");
                                    break;

                                case 11:
                                    Get();
                                    withList.AddKeyword("Text");
                                    break;

                                case 12:
                                    Get();
                                    withList.AddKeyword("NText");
                                    break;

                                case 13: // NATIONAL TEXT
                                    Get();
                                    Get();
                                    withList.AddKeyword("National");
                                    withList.AddKeyword("Text", true);
                                    break;

                                case 14:
                                    Get();
                                    withList.AddKeyword("Image");
                                    break;

                                case 15:
                                    Get();
                                    withList.AddKeyword("Cursor");
                                    break;

                                case 16: // DOUBLE PRECISION
                                    Get();
                                    Get();
                                    withList.AddKeyword("Double");
                                    withList.AddKeyword("Precision", true);
                                    break;

                                case 17:
                                    Get();
                                    withList.AddKeyword("SQL_Variant");
                                    break;

                                case 18:
                                    Get();
                                    withList.AddKeyword("Table");
                                    break;

                                case 19:
                                    Get();
                                    withList.AddKeyword("TimeStamp");
                                    break;

                                case 20:
                                    Get();
                                    withList.AddKeyword("RowVersion");
                                    break;

                                case 21:
                                    Get();
                                    withList.AddKeyword("UniqueIdentifier");
                                    break;
                                    
                                case 22:
                                    Get();
                                    withList.AddKeyword("XML");
                                    break;
                                    
                                default:
                                    throw new Exception("Inadmissible value.");
                            }
                            break;

                        case 1: // With in params                   
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    withList.AddKeyword("Float");
                                    break;

                                case 1:
                                    Get();
                                    withList.AddKeyword("NChar");
                                    break;

                                case 2:
                                    Get();
                                    withList.AddKeyword("NVarChar");
                                    break;

                                case 3:
                                    Get();
                                    withList.AddKeyword("VarChar");
                                    break;

                                case 4:                                    
			                        // This family may be preceded by NATIONAL. When present, that
			                        // keyword and a space are added before the type word, and an
			                        // optional VARYING is added after it.
			                        if (GetWayNode().Data == 1) // SomeNational
			                        {				    
			                            Get();			                                        
			                            withList.AddKeyword("National");
			                            withList.AddSpace(2);
			                        }
			                        
                                        switch (GetWayNode().Data)
                                        {
                                            case 0:
                                                Get();
                                                withList.AddKeyword("Char");
                                                break;
                                            
                                            case 1:
                                                Get();
                                                withList.AddKeyword("Character");
                                                break;
                                             
                                            default:
                                                throw new Exception("Inadmissible value.");
                                        }
                                        
					                    if (GetWayNode().Data == 1) // VARYING
					                    {
					                        Get();
					                        withList.AddKeyword("Varying", true);
					                    }
					                                                                       
                                    break;
                                    
                                case 5:
                                    Get();
                                    withList.AddKeyword("Binary");
                                    break;
                                    
                                case 6:
                                    Get();
                                    withList.AddKeyword("VarBinary");
                                    break;
                                    
                                case 7: // BINARY VARYING
                                    Get();
                                    Get();
                                    withList.AddKeyword("Binary");
                                    withList.AddKeyword("Varying", true);
                                    break;

                                default:
                                    throw new Exception("Inadmissible value.");
                            }

                            // SomeNumberPrecision or nothing
							if (GetWayNode().Data == 1) // (
							{
								// Optional size in brackets. The first Get takes the opening
								// bracket and the second takes the number, so t.val is the size;
								// for a VarChar of size 30 the list becomes VarChar ( 30 ).
								Get();
								Get();
								withList.AddSymbol("(");		                            	        
		                        withList.AddNumber(t.val);	                        
		                        withList.AddSymbol(")");
								Get();
							}						
                            break;

                        // Decimal-style types accept a precision and, inside the same brackets, an
                        // optional second number.
                        case 2: // NUMBER
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    withList.AddKeyword("Decimal");
                                    break;
                                    
                                case 1:
                                    Get();
                                    withList.AddKeyword("Dec");
                                    break;

                                case 2:
                                    Get();
                                    withList.AddKeyword("Numeric");
                                    break;

                                default:
                                    throw new Exception("Inadmissible value.");
                            }
						// SomeNumberPrecisionRadix or nothing
						if (GetWayNode().Data == 1) // (						
							{
								// Traced for precision 10 and scale 2: the two Gets take the
								// bracket and 10, and "(" and 10 are added. The inner test takes
								// the separator and 2 and adds "," and 2. Then ")" is added and
								// the closing token is taken.
								Get();
								Get();
								withList.AddSymbol("(");    
		                        withList.AddNumber(t.val);	                        
		                        if (GetWayNode().Data == 1) // SomePrecision
		                        {		                        
                                    Get();
                                    Get();
		                            withList.AddSymbol(",");		                            
		                            withList.AddNumber(t.val);                            
                                }
                                withList.AddSymbol(")");
								Get();
							}
		                    break;
		                    
		                default:
		                    throw new Exception("Inadmissible value.");
                    }
                    break;
                
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Parses one select-list item into si: a bare star, an alias = expression form, all
        /// columns of a named object, or an expression with an optional alias.
        /// </summary>
        public void selectItem(out SQLSelectItem si)
        {
            si = null;
            SQLAliasExpression ae;

            switch (GetWayNode().Data)
            {
                case 0: // StarSelectItem
                    Get();
                    si = new SQLSelectItemAllColumns(SQLContext);
                    break;

                case 1: // SomeAlias   
                    // In the alias-first form the alias is read before the expression, with one
                    // token between them. It still ends up in the same Alias field as the
                    // trailing-alias form.
                    ae = new SQLAliasEqualsExpression(SQLContext);
                    
                    aliasExpression(ae);
                    
                    Get();                    
                    si = new SQLSelectItemExpression(SQLContext);
                    expression(out (((SQLSelectItemExpression)si).Expression));
                    ((SQLSelectItemExpression)si).Alias = ae;
                    break;
                    
                // The object name is parsed by dbObject and the token after it is taken. The node
                // stores only the object.
                case 2:                   
                    si = new SQLSelectItemAllTableColumns(SQLContext);
                    dbObject(out (((SQLSelectItemAllTableColumns)si).DatabaseObject));
                    Get();
                    break;

                case 3: 
                    si = new SQLSelectItemExpression(SQLContext);
                    expression(out (((SQLSelectItemExpression)si).Expression));

                    // Two way values are read: one for whether an alias exists, then one for
                    // whether AS precedes it, which is recorded as AsKeyword.
                    if (GetWayNode().Data == 1) // SomeAlias                    
                    {                        
                        ae = new SQLAliasExpressionAlias(SQLContext);
		                                        
				    	int wayAlterTmp2 = GetWayNode().Data;
				    	if (wayAlterTmp2 == 1) // AS
				    	{ 
	                        Get();
	                        ((SQLAliasExpressionAlias)ae).AsKeyword = true;
	                    }
		                                                    		                                                                                        
		                aliasExpression(ae);
		                ((SQLSelectItemExpression)si).Alias = ae;
                    }
                    break;
                    
                default:
                    throw new Exception("Inadmissible value.");
			}
        }
        
        /// <summary>
        /// Fills the Alias of an existing alias node with an identifier or a string literal token.
        /// The caller creates the node and so decides its kind.
        /// </summary>
        public void aliasExpression(SQLAliasExpression a)
        {
            switch (GetWayNode().Data)
            {
                case 0: // Identifier
                    AstTokenIdentifier x;
                    identifier(out x);
                    a.Alias = x;
                    break;

                case 1: // StringLiteral
                    AstTokenString s;
                    stringLiteral(out s);
                    a.Alias = s;
                    break;

                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Parses a database object name of up to four dotted parts into o. Each part is placed at
        /// position 0, so the object's own name, read last, ends up first.
        /// </summary>
        public void dbObject(out SQLDatabaseObject o)
        {
            o = new SQLDatabaseObject(SQLContext);
            AstTokenIdentifier ident;

			// Up to three leading parts are controlled by nested way values, and each level takes
			// a dot after its part. At these levels a part may be omitted; it is then recorded
			// without taking a token.
			if (GetWayNode().Data == 1) // SomeManyParts
   			{  
                if (GetWayNode().Data == 1) 
    	        {                
                    if (GetWayNode().Data == 1) 
                    {
                        switch (GetWayNode().Data)
                        {
                            case 0: // Identifier
                                identifier(out ident);
                                o.Insert(0, ident);
                                break;
                            
                            case 1: // Star                            
                                o.InsertIdentifier(0, "", false, 2);
                                break;
                            
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                        Get();
                    }

                    switch (GetWayNode().Data)
                    {
                        case 0: // Identifier
                            identifier(out ident);
                            o.Insert(0, ident);
                            break;
                        
                        case 1: // Star                            
                            o.InsertIdentifier(0, "", false, 2);
                            break;
                        
                        default:
                            throw new Exception("Inadmissible value.");
                    }
                    Get();
                }
                
                switch (GetWayNode().Data)
                {
                    case 0: // Identifier
                        identifier(out ident);
                        o.Insert(0, ident);
                        break;
                    
                    case 1: // Star                        
                        o.InsertIdentifier(0, "", false, 2);
                        break;
                    
                    default:
                        throw new Exception("Inadmissible value.");
                }
                Get(); // POINT					    
            }
            
            // The last part is always a real identifier.
            identifier(out ident);
            o.Insert(0, ident);
        }

		/// <summary>
		/// Adds the first table source to fi and then adds each joined table that follows, skipping
		/// any null result.
		/// </summary>
		public void tableSource(SQLFromGroup fi)
        {
            SQLFromSource fs;
            
            subTableSource(out fs);		

			if (fs != null)
            	fi.Add(fs);

			while (GetWayNode().Data == 1) // SomeJoined
			{
				joinedTable(out fs);
				if (fs != null)
	            	fi.Add(fs);
			}
        }
        
        /// <summary>
        /// Parses one table source and returns it in fs. It may be a bracketed group or subquery, a
        /// function used as a table, a plain object with an optional alias and table hints, or a
        /// built-in function.
        /// </summary>
        public void subTableSource(out SQLFromSource fs)
        {
            switch (GetWayNode().Data)
            {
                case 0: // LEFT BRACET
                    Get();
                    
                    switch (GetWayNode().Data)
                    {
                        // A bracketed group recurses into tableSource, so joins can nest to any
                        // depth. Unlike a bracketed subquery, a bracketed group gets no alias
                        // here.
                        case 0: // TableSource
                            fs = new SQLFromGroup(SQLContext);
                            tableSource((SQLFromGroup)fs);
                            Get();
                            break;

                        case 1: // SubSelect
                            fs = new SQLFromQuery(SQLContext);
                            subSelectStatement(out (((SQLFromQuery)fs).SubQuery));
                            Get();
                            
                    		// SomeAliasObject?
							int wayAlterTmp2 = GetWayNode().Data;
							if (wayAlterTmp2 == 1) // SomeADA
							{
                            	// aliasObject writes into the Alias field that all table source
                            	// types reach through SQLFromSource.
                            	aliasObject(out fs.Alias);
							}
                            break;

                        default:
                            throw new Exception("Inadmissible value.");
                    }

                    break;

                // Reads the function name, a token, the argument list, and another token, in that
                // order, followed by an optional alias.
                case 1: // FROMUDFunction
                    fs = new SQLFromFunction(SQLContext);
                    dbObject(out (((SQLFromFunction)fs).Name));
                    Get();
                    functionParametersList(out (((SQLFromFunction)fs).Params));
                    Get();

					// SomeAliasObject?
					int wayAlterTmp3 = GetWayNode().Data;
					if (wayAlterTmp3 == 1) // SomeAOL
					{
                        aliasObject(out fs.Alias);
					}
                    break;

                case 2: // FROMDBObject
                    fs = new SQLFromObject(SQLContext);
                    dbObject(out (((SQLFromObject)fs).Name));                    

					// SomeAliasObject?
					int wayAlterTmp4 = GetWayNode().Data;
					if (wayAlterTmp4 == 1) // SomeAOL
					{
                       	aliasObject(out fs.Alias);
					}

					// SomeTableHint?
					int wayAlterTmp5 = GetWayNode().Data;
					// Table hints take an optional leading token, then an opening token, one hint,
					// further hints each after a separator, and a closing token. The hints are
					// parsed but not stored on the source node here.
					if (wayAlterTmp5 == 1)
					{
						if (GetWayNode().Data == 1) 
						{
							Get();
						}
						Get();

						tableHint();

						while (GetWayNode().Data == 1)
						{
							Get();
							tableHint();
						}
                	
	                	Get();
					}
                    break;

                // The built-in form takes one extra leading token and creates
                // SQLFromBuiltInFunction. It then fills that node through a cast to
                // SQLFromFunction, so the type must derive from it.
                case 3: // BUILT IN FUNCTION
                    Get();
                    fs = new SQLFromBuiltInFunction(SQLContext);
                    dbObject(out (((SQLFromFunction)fs).Name));
                    Get();
                    functionParametersList(out (((SQLFromFunction)fs).Params));
                    Get();

           				// SomeAlias?
           				int wayAlterTmp8 = GetWayNode().Data;
           				if (wayAlterTmp8 == 1) // SomeAlias
           				{
                            aliasObject(out fs.Alias);
           				}
                    break;
                    
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Parses one join step after the first table source and returns the joined source in js.
        /// The comma alternative and case 1 give a source with no join kind, and CROSS gives a
        /// cross join. The last alternative reads a join kind, a source and an ON condition.
        /// </summary>
        public void joinedTable(out SQLFromSource js)
        {
            SQLJoinKind jk;
            SQLFromGroup jg;
            SQLFromSource fs;
            
            switch (GetWayNode().Data)
            {
                // The comma form and case 1 both set JoinKind to null on the source they return.
                case 0: // COMMA
                    Get();
                    subTableSource(out js);
                    
                    js.JoinKind = null;
                    break;

                case 1: // FULLUDFunction
                    Get();
                    subTableSource(out js);
                    js.JoinKind = null;
                    break;

                case 2: // CROSS
                    Get();
                    Get();
                    subTableSource(out js);
                    js.JoinKind = new SQLJoinKindCross(SQLContext);
                    break;

                case 3: // JOIN
                    jk = null;
                    
                    // The kind is chosen in two layers. Explicit keywords give inner, or left,
                    // right or full with an optional OUTER and an optional join hint. The second
                    // alternative takes no keyword at all and gives an inner join.
                    switch (GetWayNode().Data)
                    {
                        case 0: // HARD
					        switch (GetWayNode().Data)
					        {
					            case 0:
					                Get();
					                jk = new SQLJoinKindInner(SQLContext);
					                break;
					                
					            case 1:
					                switch (GetWayNode().Data)
					                {
					                    case 0:
					                        Get();
					                        jk = new SQLJoinKindLeft(SQLContext);
					                        break;
					                    
					                    case 1:
					                        Get();
					                        jk = new SQLJoinKindRight(SQLContext);
					                        break;
					                    
					                    case 2:
					                        Get();
					                        jk = new SQLJoinKindFull(SQLContext);
					                        break;
					                    
					                    default:
					                        throw new Exception("Inadmissible value.");
					                }
					                
					                // SomeOuter
					   				int wayAlterTmp9 = GetWayNode().Data;
					   				// OUTER sets Outer through a cast to SQLJoinKindOuter, so the
					   				// left, right and full kinds must derive from it. The inner
					   				// kind never reaches this step.
					   				if (wayAlterTmp9 == 1)
					   				{
						                Get();
						                ((SQLJoinKindOuter)jk).Outer = true;
					                }
					                break;
					            
					            default:
					                throw new Exception("Inadmissible value.");
						    }
						    
						    // SomeJoinHint
			   				int wayAlterTmp11 = GetWayNode().Data;
			   				// A join hint is read only on the explicit-keyword path; the
			   				// keyword-less form skips this step.
			   				if (wayAlterTmp11 == 1)
			   				{
					            joinHint();
					        }
						    break;

                        case 1: // SOFT	
                        	jk = new SQLJoinKindInner(SQLContext);
                        	break;

                        default:
                            throw new Exception("Inadmissible value.");
                    }
                    		
                    // Takes the join token, then parses the joined source.
                    Get();
                    subTableSource(out js);

                    // SomeOnJoined
		   			int wayAlterTmp16 = GetWayNode().Data;
		   			// When further joins follow before this join's ON, the source and those joins
		   			// are wrapped in a new group. The group, not the single source, then receives
		   			// this join's kind and condition. For A JOIN B JOIN C ON x ON y, B and the
		   			// join to C form one group, which is joined to A on y.
		   			if (wayAlterTmp16 == 1)
		   			{
		   			    jg = new SQLFromGroup(SQLContext);
                	    jg.Add(js);
                	    js = jg;

                	    joinedTable(out fs);
                    	jg.Add(fs);
		   			    
                		while (GetWayNode().Data == 1) // SomeJoined
                		{
                    		joinedTable(out fs);
                    		jg.Add(fs);
                		}
                    }

                    js.JoinKind = jk;
                    Get();                    
                    // The ON token is taken, and the condition is parsed straight into the JoinOn
                    // field of js, which may be the group built above.
                    expressionLogical(out js.JoinOn);                    
                    break;
                
                default:
                    throw new Exception("Inadmissible value.");
            }
        }
        
        /// <summary>
        /// Builds a table alias with an optional AS, recorded in AsKeyword, and a required
        /// identifier, which is written directly into the Alias field.
        /// </summary>
        public void aliasObject(out SQLAliasObjectAlias a)
        {
            a = new SQLAliasObjectAlias(SQLContext);

				int wayAlterTmp2 = GetWayNode().Data;
				if (wayAlterTmp2 == 1) // SomeAs
				{
                    	Get();
                    	a.AsKeyword = true;
            	}
            
            identifier(out a.Alias);
        }
    }
}
