/*
 * Turns a token stream into SQL syntax-tree nodes by recursive descent, covering the select list,
 * FROM sources, GROUP BY lists and boolean conditions. At each decision point GetWayNode().Data
 * yields a small integer that picks the alternative. Get() or ConsumeToken() moves past tokens,
 * and CurrentToken.val supplies the text for leaf nodes. Conditions descend from ParseOrExpression
 * through ParseAndExpression and ParseNotExpression to ParsePredicate, so AND binds tighter than
 * OR and NOT tighter than AND. Arithmetic goes through ParseAdditiveExpression and
 * ParseMultiplicativeExpression. Every node is built with the shared SQLContext, and most switches
 * throw System.Exception with a resource-string message on an unrecognised alternative.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlGrammarParser : BaseParser
{
    /// <summary>
    /// Consumes the clause's opening token, records an optional mode, then fills SelectItems. The
    /// for(;;) body always ends in break, so it runs exactly once.
    /// </summary>
    public void ParseSelectClause( SQLSubQuerySelectExpression selectExpression )
    {
        for( ; ; )
        {
            Get();
            switch( GetWayNode().Data )
            {
                // Alternative 0 means no mode word, so SelectMode stays null rather than becoming
                // an explicit ALL object. Alternatives 1 and 2 each consume their mode token
                // first.
                case   0 :
                    selectExpression.SelectMode = null;
                    break;
                case   1 :
                    Get();
                    selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
                    break;
                case   2 :
                    Get();
                    selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext); 
                    break;
                default :
                    throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
            }
            break;
        }
        // Runs after the mode is set, so the item list starts at the token following any mode
        // word.
        ParseSelectItems( out selectExpression.SelectItems );
    }
    /// <summary>
    /// Always returns a non-null SQLFromClause. When the alternative is not 1, the clause has no
    /// sources and no error is raised. The leading Get() moves past the clause's opening token.
    /// </summary>
    public void ParseFromClause( out SQLFromClause result )
    {
        result = new SQLFromClause(SQLContext);
        for( ; ; )
        {
            Get();
            switch( GetWayNode().Data )
            {
                case   1 :
                    // SQLFromClause is passed where a SQLFromGroup is expected, so the clause
                    // itself is the group that collects the top-level sources.
                    ParseFromSources( result );
                    break;
                default :
                    break;
            }
            break;
        }
    }
    /// <summary>
    /// Builds an OR list lazily: a single operand comes back unwrapped, and the SQLExpressionOr is
    /// created only at the first separator, seeded with the operand parsed so far. For a OR b OR c
    /// the result is one flat SQLExpressionOr holding three children, not nested pairs.
    /// </summary>
    public void ParseOrExpression( out SQLExpressionItem result )
    {
        SQLExpressionOr lExprOr = null;
        ParseAndExpression( out result );
        while( GetWayNode().Data == 1 )
        {
            // Consumes the separator before the next operand is parsed.
            Get();
            if( lExprOr == null )
            {
                lExprOr = new SQLExpressionOr(SQLContext);
                lExprOr.Add( result );
            }
            ParseAndExpression( out result );
            lExprOr.Add( result );
        }
        if( lExprOr != null )
            result = lExprOr;
    }
    /// <summary>
    /// Two leading tokens are consumed before the first expression, and at least one expression is
    /// always required. Further expressions follow while the separator alternative is seen.
    /// </summary>
    public void ParseGroupByClause( out SQLGroupByList result )
    {
        result = new SQLGroupByList(SQLContext);
        Get();
        Get();
        SQLExpressionItem lExpr;
        ParseExpressionItem( out lExpr );
        result.Add( lExpr );
        while( GetWayNode().Data == 1 )
        {
            Get();
            ParseExpressionItem( out lExpr );
            result.Add( lExpr );
        }
    }
    /// <summary>
    /// Returns an empty but non-null list for alternative 0. Alternative 1 requires at least one
    /// item and keeps reading items after each separator.
    /// </summary>
    public void ParseSelectItems( out SQLSelectItems result )
    {
        result = new SQLSelectItems(SQLContext);
        SQLSelectItem lItem;
        switch ( GetWayNode().Data )
        {
            case 0:
                break;
            case 1:
                ParseSelectItem9( out lItem );
                result.Add( lItem );
                while ( GetWayNode().Data == 1 )
                {
                    Get();
                    ParseSelectItem9( out lItem );
                    result.Add( lItem );
                }
                break;
            default:
                throw new Exception( ResourceStrings.GetInternedString( "", 63448 ) );
        }
    }
    /// <summary>
    /// Picks one of four item shapes. Each path assigns result, so the initial null only survives
    /// if an exception is thrown.
    /// </summary>
    public void ParseSelectItem9( out SQLSelectItem result )
    {
        result = null;
        SQLAliasExpression lExpr1;
        switch( GetWayNode().Data )
        {
            // Alternative 0 consumes a single token and produces an all-columns item with no table
            // qualifier.
            case   0 :
                Get();
                result = new SQLSelectItemAllColumns(SQLContext);
                break;
            case   1 :
                // In this form the alias comes before the expression, and the Get() between them
                // consumes the token that separates alias from expression.
                lExpr1 = new SQLAliasEqualsExpression(SQLContext);
                ParseAlias( lExpr1 );
                Get();
                result = new SQLSelectItemExpression(SQLContext);
                ParseExpressionItem( out ((SQLSelectItemExpression)result).Expression );
                ((SQLSelectItemExpression)result).Alias = lExpr1;
                break;
            case   2 :
                // Qualified all-columns form: the object name is parsed, then Get() consumes the
                // token that follows it.
                result = new SQLSelectItemAllTableColumns(SQLContext);
                ParseDatabaseObject( out ((SQLSelectItemAllTableColumns)result).DatabaseObject );
                Get();
                break;
            case   3 :
                result = new SQLSelectItemExpression(SQLContext);
                ParseExpressionItem( out ((SQLSelectItemExpression)result).Expression );
                // The alias is optional. When present, AsKeyword records whether a separate token
                // was consumed before the alias name.
                if( GetWayNode().Data == 1 )
                {
                    lExpr1 = new SQLAliasExpressionAlias(SQLContext);
                    if( GetWayNode().Data == 1 )
                    {
                        Get();
                        ((SQLAliasExpressionAlias)lExpr1).AsKeyword = true;
                    }
                    ParseAlias( lExpr1 );
                    ((SQLSelectItemExpression)result).Alias = lExpr1;
                }
                break;
            default :
                throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
        }
    }

    /// <summary>
    /// Stores either an identifier or a string literal in Alias, so code reading it back must
    /// handle both token types.
    /// </summary>
    public void ParseAlias( SQLAliasExpression alias )
    {
        switch( GetWayNode().Data )
        {
            case   0 :
                AstTokenIdentifier lIdent;
                ParseIdentifier5( out lIdent );
                alias.Alias = lIdent;
                break;
            case   1 :
                AstTokenString lString;
                ParseStringToken( out lString );
                alias.Alias = lString;
                break;
            default :
                throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
        }
    }

    /// <summary>
    /// Reads one to four name parts. The nested checks decide how many extra parts precede the
    /// final one, and each non-final part is followed by a token that Get() consumes.
    /// </summary>
    public void ParseDatabaseObject( out SQLDatabaseObject result )
    {
        result = new SQLDatabaseObject(SQLContext);
        AstTokenIdentifier lIdent;
        if( GetWayNode().Data == 1 )
        {
            if( GetWayNode().Data == 1 )
            {
                if( GetWayNode().Data == 1 )
                {
                    ParseIdentifier5( out lIdent );
                    // Insert at index 0 prepends, so the parts end up in reverse order of
                    // appearance: for three parts read as p1, p2, p3, the list becomes [p3, p2,
                    // p1].
                    result.Insert( 0, lIdent );
                    Get();
                }
                ParseIdentifier5( out lIdent );
                result.Insert( 0, lIdent );
                Get();
            }
            ParseIdentifier5( out lIdent );
            result.Insert( 0, lIdent );
            Get();
        }
        // The last part is always read, so a single-part name yields a list of one identifier.
        ParseIdentifier5( out lIdent );
        result.Insert( 0, lIdent );
    }

    /// <summary>
    /// Requires at least one source and appends further sources after each separator. The same
    /// routine serves the top-level FROM list and nested groups.
    /// </summary>
    public void ParseFromSources( SQLFromGroup group )
    {
        SQLFromSource lSource;
        ParseFromSource8( out lSource );
        group.Add( lSource );
        while( GetWayNode().Data == 1 )
        {
            Get();
            ParseFromSource8( out lSource );
            group.Add( lSource );
        }
    }

    /// <summary>
    /// Three source shapes: a bracketed group or subquery, a function call, or a plain object.
    /// result is assigned on every path that does not throw.
    /// </summary>
    public void ParseFromSource8( out SQLFromSource result )
    {
        switch( GetWayNode().Data )
        {
            case   0 :
                // Consumes the opening token before deciding between a nested source group and a
                // subquery.
                Get();
                switch( GetWayNode().Data )
                {
                    case   0 :
                        result = new SQLFromGroup(SQLContext);
                        // Recursion lets groups nest to any depth. The Get() after it consumes the
                        // closing token, and a nested group takes no alias.
                        ParseFromSources( (SQLFromGroup)result );
                        Get();
                        break;
                    case   1 :
                        result = new SQLFromQuery(SQLContext);
                        ParseSubSelectStatement( out ((SQLFromQuery)result).SubQuery );
                        // Consumes the closing token after the subquery, so the optional alias is
                        // checked against the token after it.
                        Get();
                        if( GetWayNode().Data == 1 )
                            ParseObjectAlias( out result.Alias );
                        break;
                    default :
                        throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
                }
                break;
            case   1 :
                result = new SQLFromFunction(SQLContext);
                // The function name uses the same multi-part name parsing as plain objects. The
                // Get() calls around the parameter list consume its opening and closing tokens.
                ParseDatabaseObject( out ((SQLFromFunction)result).Name );
                Get();
                // ParseParenExpressionList leaves Params null when the call has no arguments.
                ParseParenExpressionList( out ((SQLFromFunction)result).Params );
                Get();
                if( GetWayNode().Data == 1 )
                    ParseObjectAlias( out result.Alias );
                break;
            case   2 :
                // A plain object reference, optionally aliased; nothing is consumed after the
                // name.
                result = new SQLFromObject(SQLContext);
                ParseDatabaseObject( out ((SQLFromObject)result).Name );
                if( GetWayNode().Data == 1 )
                    ParseObjectAlias( out result.Alias );
                break;
            default :
                throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
        }
    }

    /// <summary>
    /// Always returns a non-null alias. AsKeyword is true only when a separate token was consumed
    /// before the name.
    /// </summary>
    public void ParseObjectAlias( out SQLAliasObjectAlias result )
    {
        result = new SQLAliasObjectAlias(SQLContext);
        if( GetWayNode().Data == 1 )
        {
            Get();
            result.AsKeyword = true;
        }
        ParseIdentifier5( out result.Alias );
    }

    /// <summary>
    /// Unlike ParseExpressionList, this returns null rather than an empty list when no expression
    /// starts here, so an empty argument list is represented by null.
    /// </summary>
    public void ParseParenExpressionList( out SQLExpressionList result )
    {
        result = null;
        if( GetWayNode().Data != 1 )
            return;
        SQLExpressionItem lExpr;
        ParseExpressionItem( out lExpr );
        result = new SQLExpressionList(SQLContext);
        result.Add( lExpr );
        while( GetWayNode().Data == 1 )
        {
            Get();
            ParseExpressionItem( out lExpr );
            result.Add( lExpr );
        }
    }

    /// <summary>
    /// Three identifier forms; each consumes exactly one token and builds the identifier from
    /// CurrentToken.val after that step.
    /// </summary>
    public void ParseIdentifier5( out AstTokenIdentifier result )
    {
        switch( GetWayNode().Data )
        {
            case   0 :
                Get();
                result = new AstTokenIdentifier(SQLContext, CurrentToken.val, false);
                break;
            case   1 :
                Get();
                // Quoted form: delimiters are stripped by Helpers.ExtractQuotedIdentifier, which
                // receives the same resource string as both opening and closing delimiter. The
                // true flag marks the identifier as quoted.
                result = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(CurrentToken.val, ResourceStrings.GetInternedString( "", 61008 ), ResourceStrings.GetInternedString( "", 61008 )), true);
                break;
            case   2 :
                // This form advances with ConsumeToken() instead of Get(), then reads the text the
                // same way as the unquoted form.
                ConsumeToken();
                result = new AstTokenIdentifier(SQLContext, CurrentToken.val, false);
                break;
            default :
                throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
        }
    }

    /// <summary>
    /// Consumes one token without checking an alternative and stores its text unchanged.
    /// </summary>
    public void ParseStringToken( out AstTokenString result )
    {
        Get();
        result = new AstTokenString(SQLContext, CurrentToken.val);
    }
    /// <summary>
    /// Requires at least one expression and always returns a non-null list, unlike
    /// ParseParenExpressionList.
    /// </summary>
    public void ParseExpressionList( out SQLExpressionList result )
    {
        result = new SQLExpressionList(SQLContext);
        SQLExpressionItem lExpr;
        ParseExpressionItem( out lExpr );
        result.Add( lExpr );
        while( GetWayNode().Data == 1 )
        {
            Get();
            ParseExpressionItem( out lExpr );
            result.Add( lExpr );
        }
    }
    /// <summary>
    /// Same lazy flattening as ParseOrExpression, one level down: a AND b AND c becomes one
    /// SQLExpressionAnd with three children, and a lone operand is returned unwrapped.
    /// </summary>
    public void ParseAndExpression( out SQLExpressionItem result )
    {
        SQLExpressionAnd lExprAnd = null;
        ParseNotExpression( out result );
        while( GetWayNode().Data == 1 )
        {
            Get();
            if( lExprAnd == null )
            {
                lExprAnd = new SQLExpressionAnd(SQLContext);
                lExprAnd.Add( result );
            }
            ParseNotExpression( out result );
            lExprAnd.Add( result );
        }
        if( lExprAnd != null )
            result = lExprAnd;
    }
    /// <summary>
    /// Each leading negation token wraps the rest in a new SQLExpressionNot, so two of them give
    /// two nested nodes. The loop body always breaks after one pass.
    /// </summary>
    public void ParseNotExpression( out SQLExpressionItem result )
    {
        for( ; ; )
        {
            switch( GetWayNode().Data )
            {
                case   0 :
                    Get();
                    ParseNotExpression( out result );
                    result = new SQLExpressionNot(SQLContext, result);
                    break;
                case   1 :
                    ParsePredicate( out result );
                    break;
                default :
                    throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
            }
            break;
        }
    }
    public void ParsePredicate( out SQLExpressionItem result )
    {
        switch( GetWayNode().Data )
        {
            case   0 :
                // Bracketed condition: the opening token is consumed and a full OR expression is
                // parsed. Get() then consumes the closing token before the SQLExpressionBrackets
                // wrapper is made.
                Get();
                ParseOrExpression( out result );
                Get();
                result = new SQLExpressionBrackets(SQLContext, result);
                break;
            case   1 :
                // The left operand is optional. With alternative 0 it stays null, and that null is
                // carried into whichever predicate node is built next.
                switch( GetWayNode().Data )
                {
                    case   0 :
                        result = null;
                        break;
                    case   1 :
                        ParseExpressionItem( out result );
                        break;
                    default :
                        throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
                }
                // lNot collects an optional negation for the IS and IN forms; the LIKE and BETWEEN
                // forms set HaveNot directly on their nodes.
                bool lNot = false;
                SQLOperator lOper;
                switch( GetWayNode().Data )
                {
                    case   0 :
                        // This form is stored as a binary operator node whose right side is a
                        // keyword constant. Which of two keywords is added depends on the next
                        // alternative.
                        Get();
                        lOper = new SQLOperator(SQLContext, ResourceStrings.GetInternedString( "", 63182 ));
                        SQLExpressionConstant lConst = new SQLExpressionConstant(SQLContext);
                        switch( GetWayNode().Data )
                        {
                            case   0 :
                                Get();
                                lConst.AddKeyword( ResourceStrings.GetInternedString( "", 61645 ), false, 2 );
                                break;
                            case   1 :
                                Get();
                                lConst.AddKeyword( ResourceStrings.GetInternedString( "", 58449 ), false, 2 );
                                break;
                            default :
                                throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
                        }
                        result = new SQLExpressionOperatorBinary(SQLContext, result, lOper, lConst);
                        break;
                    case   1 :
                        ParseComparisonOperator( out lOper );
                        // The comparison node is built with its left side and operator first. Its
                        // RExpression is filled afterwards, either by a plain expression or by a
                        // quantified subquery comparison.
                        result = new SQLExpressionOperatorBinary(SQLContext, result, lOper);
                        switch( GetWayNode().Data )
                        {
                            case   0 :
                                ParseExpressionItem( out ((SQLExpressionOperatorBinary)result).RExpression );
                                break;
                            case   1 :
                                ParseQuantifiedComparison( out ((SQLExpressionOperatorBinary)result).RExpression );
                                break;
                            default :
                                throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
                        }
                        break;
                    case   2 :
                        // Consumes the first keyword, then an optional negation, then Get()
                        // consumes the final token before the node is built.
                        Get();
                        if( GetWayNode().Data == 1 )
                        {
                            Get();
                            lNot = true;
                        }
                        Get();
                        result = new SQLExpressionIsNull(SQLContext, result);
                        ((SQLExpressionIs)result).HaveNot = lNot;
                        break;
                    case   3 :
                        // The template wraps the left operand, and the optional negation comes
                        // before the operator token. LikeOperator is always set to the literal
                        // LIKE here, and an escape expression is parsed only when its alternative
                        // follows the pattern.
                        SQLExpressionLikeTemplate lTempl = new SQLExpressionLikeTemplate(SQLContext, result);
                        result = lTempl;
                        if( GetWayNode().Data == 1 )
                        {
                            Get();
                            lTempl.HaveNot = true;
                        }
                        Get();
                        lTempl.LikeOperator = "LIKE";
                        ParseExpressionItem( out lTempl.Like );
                        if( GetWayNode().Data == 1 )
                        {
                            Get();
                            ParseExpressionItem( out lTempl.Escape );
                        }
                        break;
                    case   4 :
                        // The left operand is passed to the constructor and also assigned to
                        // LExpression. Min and Max are parsed with one token consumed between
                        // them.
                        SQLExpressionBetween lBetw = new SQLExpressionBetween(SQLContext, result);
                        lBetw.LExpression = result;
                        result = lBetw;
                        if( GetWayNode().Data == 1 )
                        {
                            Get();
                            lBetw.HaveNot = true;
                        }
                        Get();
                        ParseExpressionItem( out lBetw.Min );
                        Get();
                        ParseExpressionItem( out lBetw.Max );
                        break;
                    case   5 :
                        // Optional negation, then two tokens are consumed before the contents.
                        // Either a subquery or a value list follows, and the final Get() consumes
                        // the closing token.
                        if( GetWayNode().Data == 1 )
                        {
                            Get();
                            lNot = true;
                        }
                        Get();
                        Get();
                        SQLExpressionIn lIn = null;
                        switch( GetWayNode().Data )
                        {
                            case   0 :
                                lIn = new SQLExpressionInSubQuery(SQLContext, result);
                                ParseSubSelectStatement( out ((SQLExpressionInSubQuery)lIn).SubQuery );
                                break;
                            case   1 :
                                lIn = new SQLExpressionInSet(SQLContext, result);
                                ParseExpressionList( out ((SQLExpressionInSet)lIn).SetItems );
                                break;
                            default :
                                throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
                        }
                        lIn.HaveNot = lNot;
                        result = lIn;
                        Get();
                        break;
                    default :
                        throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
                }
                break;
            case   2 :
                // Two tokens are consumed before the subquery and one after it; the EXISTS node
                // has no left operand.
                Get();
                Get();
                result = new SQLExpressionExists(SQLContext);
                ParseSubSelectStatement( out ((SQLExpressionExists)result).SubQuery );
                Get();
                break;
            default :
                throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
        }
    }
    /// <summary>
    /// Each of the nine alternatives consumes one token and does nothing else. The operator node
    /// therefore stores whatever text CurrentToken.val holds after that step, not a fixed spelling.
    /// </summary>
    public void ParseComparisonOperator( out SQLOperator result )
    {
        switch( GetWayNode().Data )
        {
            case   0 :
                Get();
                break;
            case   1 :
                Get();
                break;
            case   2 :
                Get();
                break;
            case   3 :
                Get();
                break;
            case   4 :
                Get();
                break;
            case   5 :
                Get();
                break;
            case   6 :
                Get();
                break;
            case   7 :
                Get();
                break;
            case   8 :
                Get();
                break;
            default :
                throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
        }
        result = new SQLOperator(SQLContext, CurrentToken.val);
    }
    /// <summary>
    /// Maps the quantifier token to All, Some or Any, consumes the following token, parses the
    /// subquery and consumes the closing token. CompareType is set once the loop's single pass is
    /// done.
    /// </summary>
    public void ParseQuantifiedComparison( out SQLExpressionItem result )
    {
        SQLCompareWithSet lAll = default(SQLCompareWithSet);
        for( ; ; )
        {
            switch( GetWayNode().Data )
            {
                case   0 :
                    Get();
                    lAll = SQLCompareWithSet.All;
                    break;
                case   1 :
                    Get();
                    lAll = SQLCompareWithSet.Some;
                    break;
                case   2 :
                    Get();
                    lAll = SQLCompareWithSet.Any;
                    break;
                default :
                    throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
            }
            Get();
            result = new SQLExpressionCompWithSubQuery(SQLContext);
            ParseSubSelectStatement( out ((SQLExpressionCompWithSubQuery)result).SubQuery );
            Get();
            break;
        }
        ((SQLExpressionCompWithSet)result).CompareType = lAll;
    }

    /// <summary>
    /// Left-associative: each operator wraps the tree built so far as the left side, and the next
    /// operand then fills RExpression. For a op1 b op2 c the result is Binary(Binary(a, op1, b),
    /// op2, c).
    /// </summary>
    public void ParseAdditiveExpression( out SQLExpressionItem result )
    {
        ParseMultiplicativeExpression( out result );
        while ( GetWayNode().Data == 1 )
        {
            SQLOperator lOper;
            switch ( GetWayNode().Data )
            {
                case 0 :
                    Get();
                    // The operator text comes from CurrentToken.val after Get(), so the three
                    // alternatives differ only in which token was matched.
                    lOper = new SQLOperator(SQLContext, CurrentToken.val);
                    result = new SQLExpressionOperatorBinary(SQLContext, result, lOper);
                    break;
                case 1 :
                    Get();
                    lOper = new SQLOperator(SQLContext, CurrentToken.val);
                    result = new SQLExpressionOperatorBinary(SQLContext, result, lOper);
                    break;
                case 2 :
                    Get();
                    lOper = new SQLOperator(SQLContext, CurrentToken.val);
                    result = new SQLExpressionOperatorBinary(SQLContext, result, lOper);
                    break;
                default :
                    throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
            }
            ParseMultiplicativeExpression( out ((SQLExpressionOperatorBinary)result).RExpression );
        }
    }

    /// <summary>
    /// Same left-associative loop as ParseAdditiveExpression, with ParseOperatorPrefix supplying
    /// each operand. Because additive operands come from here, these operators group before
    /// additive ones.
    /// </summary>
    public void ParseMultiplicativeExpression( out SQLExpressionItem result )
    {
        ParseOperatorPrefix( out result );
        while ( GetWayNode().Data == 1 )
        {
            SQLOperator lOper;
            switch ( GetWayNode().Data )
            {
                case 0 :
                    Get();
                    lOper = new SQLOperator(SQLContext, CurrentToken.val);
                    result = new SQLExpressionOperatorBinary(SQLContext, result, lOper);
                    break;
                case 1 :
                    Get();
                    lOper = new SQLOperator(SQLContext, CurrentToken.val);
                    result = new SQLExpressionOperatorBinary(SQLContext, result, lOper);
                    break;
                case 2 :
                    Get();
                    lOper = new SQLOperator(SQLContext, CurrentToken.val);
                    result = new SQLExpressionOperatorBinary(SQLContext, result, lOper);
                    break;
                default :
                    throw new System.Exception( ResourceStrings.GetInternedString( "", 63448 ) );
            }
            // RExpression is filled through an out argument directly on the node created in this
            // iteration, so the next iteration wraps a complete node.
            ParseOperatorPrefix( out ((SQLExpressionOperatorBinary)result).RExpression );
        }
    }
}
}
