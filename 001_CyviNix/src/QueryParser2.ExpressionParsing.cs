/*
 * Builds an expression tree from the token stream by recursive descent, from binary operators down
 * through prefix operators to primary terms such as constants, columns, function calls, casts,
 * subqueries and parameters. At each decision point the integer from base.GetWayNode().Data picks
 * the branch, and Get() moves past a token so that currentToken.Text2 holds the text just read.
 * Every node is created with the shared base.SQLContext. Nodes are often created first and then
 * filled in place by passing their fields as out arguments to the next parse method. A choice
 * value outside the handled cases throws an Exception.
 */
using System;

internal partial class QueryParser2 : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Builds a left-leaning chain of binary nodes: "x op y op z" becomes Binary(Binary(x, op, y),
    /// op, z), because each pass wraps the tree built so far as the left side before parsing the
    /// next right operand.
    /// </summary>
    public void ParseBinaryExpression ( out CyviNix.SyveVio.SQLExpressionItem a ) 
    {
        // The first operand becomes the left side of the first binary node, or the whole result
        // when the loop does not run.
        this.ParseUnaryExpression ( out a );
        while ( base.GetWayNode().Data == 1 )
        {
            int num = base.GetWayNode().Data;
            CyviNix.SyveVio.SQLOperator sQLOperator;
            switch ( num )
            {
             case 0:
                this.Get();
                break;
             case 1:
                this.Get();
                break;
             case 2:
                this.Get();
                break;
             default:
                throw new Exception ( StringResolver.Decode("la", 61205) );
            }
            // The operator is built from currentToken.Text2, so it must come after the Get() in
            // the switch above.
            sQLOperator = new  CyviNix.SyveVio.SQLOperator( base.SQLContext, this.currentToken.Text2 );
            // Reassigning a here keeps the earlier tree as the left child, which is what makes the
            // chain left-associative.
            a = new  CyviNix.SyveVio.SQLExpressionOperatorBinary( base.SQLContext, a, sQLOperator );
            // The right operand is written straight into the new node's RExpression field, which
            // must be a field since C# only allows variables as out arguments.
            this.ParseUnaryExpression ( out  ((CyviNix.SyveVio.SQLExpressionOperatorBinary)a).RExpression );
        }
    }
    
    /// <summary>
    /// Handles any number of leading prefix operators by recursion, then falls through to a primary
    /// term; the recursion stops only when branch 1 selects ParsePrimaryExpression.
    /// </summary>
    public void ParseUnaryExpression ( out CyviNix.SyveVio.SQLExpressionItem a )
    {
        int num = base.GetWayNode().Data;
        switch ( num )
        {
         case 0:
            int num2 = base.GetWayNode().Data;
            switch ( num2 )
            {
             case 0:
                this.Get();
                break;
             case 1:
                this.Get();
                break;
             case 2:
                this.Get();
                break;
             default:
                throw new Exception ( StringResolver.Decode("la", 61205) );
            }

            // The prefix node takes the operator text from the token consumed just above.
            a = new  CyviNix.SyveVio.SQLExpressionOperatorPrefix( base.SQLContext, this.currentToken.Text2 );
            // The operand is parsed recursively into LExpression, so two prefixes in a row nest as
            // Prefix(Prefix(term)).
            this.ParseUnaryExpression (  out ( (CyviNix.SyveVio.SQLExpressionExpressionItem) a ).LExpression );
            break;
         case 1:
            this.ParsePrimaryExpression ( out a );
            break;
         default:
            throw new Exception ( StringResolver.Decode("la", 61205) );
        }
    }

    /// <summary>
    /// Dispatches on the choice value to one of twelve kinds of primary term; some branches consume
    /// surrounding tokens here, others leave that to the called method.
    /// </summary>
    public void ParsePrimaryExpression ( out CyviNix.SyveVio.SQLExpressionItem a )
    {
        int num = base.GetWayNode().Data;
        switch ( num )
        {
         // Consumes the opening token, parses a full sort expression, consumes the closing token
         // and wraps the result in a brackets node so the grouping stays in the tree.
         case 0:
            this.Get();
            this.ParseSortExpression(out a);
            this.Get();
            a = new CyviNix.SyveVio.SQLExpressionBrackets(base.SQLContext, a);
            break;
         case 1:
            this.ParseConstant ( out a );
            break;
         case 2:
            // The column node is created before its parts are parsed so that ParseObjectColumn can
            // fill its Column field directly.
            a = new CyviNix.SyveVio.SQLExpressionColumn( base.SQLContext );
            this.ParseObjectColumn (out ((CyviNix.SyveVio.SQLExpressionColumn)a).Column);
            break;
         case 3:
            this.ParseFunctionOrAggregate(out a);
            break;
         case 4:
            // A subquery node: the token before and the token after the sub-select are consumed
            // here, around ParseSubSelectStatement.
            a = new CyviNix.SyveVio.SQLExpressionSelect(base.SQLContext);
            this.Get();
            this.ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionSelect)a).SubQuery);
            this.Get();
            break;
         case 5:
            this.ParseCaseFunction(out a);
            break;
         case 6:
            this.ParseCast(out a);
            break;
         case 7:
            this.ParseNodeListExpression(out a);
            break;
         case 8:
            this.ParseSubString(out a);
            break;
         // A parameter with a fixed symbol and an optional number name; when no number follows,
         // Name is not assigned here.
         case 9:
            this.Get();
            a = new CyviNix.SyveVio.SQLExpressionParameter(base.SQLContext);
            ((CyviNix.SyveVio.SQLExpressionParameter)a).Symbol = new CyviNix.SyveVio.AstTokenSymbol(base.SQLContext, StringResolver.Decode("la", 58291));
            if (base.GetWayNode().Data == 1)
            {
                this.Get();
                ((CyviNix.SyveVio.SQLExpressionParameter)a).Name = new CyviNix.SyveVio.AstTokenNumber(base.SQLContext, this.currentToken.Text2);
            }
            break;
         // A parameter whose fixed symbol differs from branch 9 and whose name is mandatory,
         // either an identifier or a number.
         case 10:
            this.Get();
            a = new CyviNix.SyveVio.SQLExpressionParameter(base.SQLContext);
            ((CyviNix.SyveVio.SQLExpressionParameter)a).Symbol = new CyviNix.SyveVio.AstTokenSymbol(base.SQLContext, StringResolver.Decode("la", 63556));
            // A choice value other than 0 or 1 after the symbol throws, so this form cannot stand
            // without a name.
            int num2 = base.GetWayNode().Data;
            CyviNix.SyveVio.AstTokenIdentifier sQLQualifiedName;
            switch ( num2 )
            {
             case 0:
                this.ParseIdentifier13(out sQLQualifiedName);
                ((CyviNix.SyveVio.SQLExpressionParameter)a).Name = sQLQualifiedName;
                break;
             case 1:
                this.Get();
                ((CyviNix.SyveVio.SQLExpressionParameter)a).Name = new CyviNix.SyveVio.AstTokenNumber(base.SQLContext, this.currentToken.Text2);
                break;
             default:
                throw new Exception ( StringResolver.Decode("la", 61205) );
            }
            break;
         case 11:
            this.ParseNodeList(out a);
            break;
         default:
            throw new Exception ( StringResolver.Decode("la", 61205) );
        }
    }
    
    /// <summary>
    /// Creates an empty constant node first, then adds a single part according to the choice value;
    /// branches 0, 1 and 4 all store the token text as a number, while 2 and 6 to 9 store a fixed
    /// keyword and ignore the token's text.
    /// </summary>
    public void ParseConstant ( out CyviNix.SyveVio.SQLExpressionItem a )
    {
        a = new CyviNix.SyveVio.SQLExpressionConstant( base.SQLContext );
        int num = base.GetWayNode().Data;
        switch ( num )
        {
         case 0:
            this.Get();
            ( (CyviNix.SyveVio.SQLExpressionConstant) a ).AddNumber( this.currentToken.Text2, false, 2 );
            break;
         case 1:
            this.Get();
            ( (CyviNix.SyveVio.SQLExpressionConstant) a ).AddNumber( this.currentToken.Text2, false, 2 );
            break;
         case 2:
            this.Get();
            ( (CyviNix.SyveVio.SQLExpressionConstant) a ).AddKeyword( StringResolver.Decode("la", 61619), false, 2 );
            break;
         case 3:
            // Only this branch delegates to another parser, which supplies a ready string token
            // instead of raw token text.
            CyviNix.SyveVio.AstTokenString sQLQualifiedName;
            this.ParseStringToken ( out  sQLQualifiedName );
            ( (CyviNix.SyveVio.SQLExpressionConstant) a ).Add ( sQLQualifiedName );
            break;
         case 4:
            this.Get();
            ( (CyviNix.SyveVio.SQLExpressionConstant) a ).AddNumber( this.currentToken.Text2, false, 2 );
            break;
         case 5:
            this.Get();
            ( (CyviNix.SyveVio.SQLExpressionConstant) a ).AddString( this.currentToken.Text2, false, 2 );
            break;
         case 6:
            this.Get();
            ( (CyviNix.SyveVio.SQLExpressionConstant) a ).AddKeyword( StringResolver.Decode("la", 57908), false, 2 );
            break;
         case 7:
            this.Get();
            ( (CyviNix.SyveVio.SQLExpressionConstant) a ).AddKeyword( StringResolver.Decode("la", 62019), false, 2 );
            break;
         case 8:
            this.Get();
            ( (CyviNix.SyveVio.SQLExpressionConstant) a ).AddKeyword( StringResolver.Decode("la", 59558), false, 2 );
            break;
         case 9:
            this.Get();
            ( (CyviNix.SyveVio.SQLExpressionConstant) a ).AddKeyword( StringResolver.Decode("la", 57477), false, 2 );
            break;
         default:
            throw new Exception ( StringResolver.Decode("la", 61205) );
        }
    }
    
    /// <summary>
    /// Reads one to five identifiers separated by consumed tokens, with one nested check per
    /// optional extra part.
    /// </summary>
    public void ParseObjectColumn ( out CyviNix.SyveVio.SQLObjectColumn a )
    {
        a = new CyviNix.SyveVio.SQLObjectColumn( base.SQLContext );
        CyviNix.SyveVio.AstTokenIdentifier sQLQualifiedName;
        // Each nested check that passes reads one more identifier before the final one; every
        // Insert(0, ...) pushes earlier parts back, so "a.b.c" is stored as c, b, a, with the last
        // part read at index 0.
        if ( base.GetWayNode().Data == 1 )
        {
            if ( base.GetWayNode().Data == 1 )
            {
                if ( base.GetWayNode().Data == 1 )
                {
                    if ( base.GetWayNode().Data == 1 )
                    {
                        this.ParseIdentifier13 ( out  sQLQualifiedName );
                        a.Insert ( 0, sQLQualifiedName );
                        this.Get();
                    }
                    this.ParseIdentifier13 ( out  sQLQualifiedName );
                    a.Insert ( 0, sQLQualifiedName );
                    this.Get();
                }
                this.ParseIdentifier13 ( out  sQLQualifiedName );
                a.Insert ( 0, sQLQualifiedName );
                this.Get();
            }
            this.ParseIdentifier13 ( out  sQLQualifiedName );
            a.Insert ( 0, sQLQualifiedName );
            this.Get();
        }
        // The final identifier is read in every case, so a column has at least one part.
        this.ParseIdentifier13 ( out  sQLQualifiedName );
        a.Insert ( 0, sQLQualifiedName );
    }
    
    /// <summary>
    /// Reads a name, then either an empty argument list or a parameter list, and decides from the
    /// name whether the node is an aggregate or a plain function.
    /// </summary>
    public void ParseFunctionOrAggregate ( out CyviNix.SyveVio.SQLExpressionItem a )
    {
        // Stays None unless the optional prefix branch 1 sets Distinct; branch 0 consumes a prefix
        // token but keeps None.
        CyviNix.SyveVio.SQLAggregateParamPrefix sQLAggregateParamPrefix = CyviNix.SyveVio.SQLAggregateParamPrefix.None;
        CyviNix.SyveVio.SQLQualifiedName sQLQualifiedName;
        int num = base.GetWayNode().Data;
        switch ( num )
        {
         case 0:
            this.ParseBuiltinName ( out  sQLQualifiedName );
            break;
         case 1:
            this.ParseQualifiedName ( out  sQLQualifiedName );
            break;
         default:
            throw new Exception ( StringResolver.Decode("la", 61205) );
        }
        // Consumes the token between the name and the arguments.
        this.Get();

        switch ( base.GetWayNode().Data )
        {
         // With no parameters the node is always an aggregate, whatever the name, and Prefix and
         // Params are not set.
         case 0:
            this.Get();
            a = new  CyviNix.SyveVio.SQLExpressionAggregate( base.SQLContext );
            ( (CyviNix.SyveVio.SQLExpressionAggregate) a ).Name = sQLQualifiedName;
            break;
         case 1:
            // The prefix token is optional; when it is absent the parameter list starts straight
            // away.
            if ( base.GetWayNode().Data == 1 )
            {
                switch ( base.GetWayNode().Data )
                {
                 case 0:
                    this.Get();
                    break;
                 case 1:
                    this.Get();
                    sQLAggregateParamPrefix = CyviNix.SyveVio.SQLAggregateParamPrefix.Distinct;
                    break;
                 default:
                    throw new Exception ( StringResolver.Decode("la", 61205) );
                }
            }
            CyviNix.SyveVio.SQLExpressionList sQLExpressionList;
            this.ParseFunctionParams ( out  sQLExpressionList );
            // The name is tested against three separate aggregate lists in SQLContext; a match in
            // any one of them makes this an aggregate, otherwise it is a function.
            if ( base.SQLContext.IsNameOfPrefixedAggregate ( sQLQualifiedName ) || base.SQLContext.IsNameOfAggregate ( sQLQualifiedName ) || base.SQLContext.IsNameOfCustomAggregate ( sQLQualifiedName ) )
            {
                a = new CyviNix.SyveVio.SQLExpressionAggregate( base.SQLContext );
                ((CyviNix.SyveVio.SQLExpressionAggregate)a).Name = sQLQualifiedName;
                // Normalization is applied to the Name just stored on the node, so it works on the
                // same object the node keeps.
                base.SQLContext.AggregateNormalize(((CyviNix.SyveVio.SQLExpressionAggregate)a).Name);
                ((CyviNix.SyveVio.SQLExpressionAggregate)a).Prefix = sQLAggregateParamPrefix;
                ((CyviNix.SyveVio.SQLExpressionAggregate)a).Params = sQLExpressionList;
            }
            else
            {
                // A plain function keeps the name and parameters but gets no prefix, so a Distinct
                // read above is not kept when the name is not an aggregate.
                a = new CyviNix.SyveVio.SQLExpressionFunction( base.SQLContext );
                ((CyviNix.SyveVio.SQLExpressionFunction)a).Name = sQLQualifiedName;
                ((CyviNix.SyveVio.SQLExpressionFunction)a).Params = sQLExpressionList;
            }
            break;
         default:
            throw new Exception ( StringResolver.Decode("la", 61205) );
        }
        // Consumes the closing token for both branches.
        this.Get();
    }
    
    /// <summary>
    /// Builds a case node with at least one test/result pair, an optional else expression and a
    /// final consumed token.
    /// </summary>
    public void ParseCaseFunction ( out CyviNix.SyveVio.SQLExpressionItem a )
    {
        CyviNix.SyveVio.SQLExpressionCaseFunction sQLExpressionCaseFunction = new CyviNix.SyveVio.SQLExpressionCaseFunction( base.SQLContext );
        // The node is assigned to a before any parsing, and each item is added to it before its
        // Test and Result are filled through out arguments.
        a = sQLExpressionCaseFunction;
        this.Get();

        int num2 = base.GetWayNode().Data;
        CyviNix.SyveVio.SQLCaseFunctionItem sQLCaseFunctionItem;
        switch ( num2 )
        {
         // This form first reads a Value, then compares against Tests parsed as sort expressions.
         case 0:
            this.ParseSortExpression ( out  sQLExpressionCaseFunction.Value );
            sQLCaseFunctionItem = new  CyviNix.SyveVio.SQLCaseFunctionItem( base.SQLContext );
            sQLExpressionCaseFunction.Add ( sQLCaseFunctionItem );
            this.Get();
            this.ParseSortExpression ( out  sQLCaseFunctionItem.Test );
            this.Get();
            this.ParseSortExpression ( out  sQLCaseFunctionItem.Result );
            while (base.GetWayNode().Data == 1)
            {
                sQLCaseFunctionItem = new CyviNix.SyveVio.SQLCaseFunctionItem( base.SQLContext );
                sQLExpressionCaseFunction.Add ( sQLCaseFunctionItem );
                this.Get();
                this.ParseSortExpression ( out  sQLCaseFunctionItem.Test );
                this.Get();
                this.ParseSortExpression ( out  sQLCaseFunctionItem.Result );
            }
            break;
         // This form has no Value; its Tests go through ParseOrExpression instead.
         case 1:
            sQLCaseFunctionItem = new  CyviNix.SyveVio.SQLCaseFunctionItem( base.SQLContext );
            sQLExpressionCaseFunction.Add ( sQLCaseFunctionItem );
            this.Get();
            this.ParseOrExpression ( out  sQLCaseFunctionItem.Test );
            this.Get();
            this.ParseSortExpression ( out  sQLCaseFunctionItem.Result );
            while (base.GetWayNode().Data == 1)
            {
                sQLCaseFunctionItem = new CyviNix.SyveVio.SQLCaseFunctionItem( base.SQLContext );
                sQLExpressionCaseFunction.Add ( sQLCaseFunctionItem );
                this.Get();
                this.ParseOrExpression ( out  sQLCaseFunctionItem.Test );
                this.Get();
                this.ParseSortExpression ( out  sQLCaseFunctionItem.Result );
            }
            break;
         default:
            throw new Exception ( StringResolver.Decode("la", 61205) );
        }
        
        // The else part is optional; when absent, ElseExpression is not assigned here.
        if ( base.GetWayNode().Data == 1 )
        {
            this.Get();
            this.ParseSortExpression ( out  sQLExpressionCaseFunction.ElseExpression );
        }
        // Consumes the closing token whether or not an else part was present.
        this.Get();
    }
    
    /// <summary>
    /// Consumes two tokens, parses the operand into LExpression, consumes one token, reads the
    /// target type into CastToType, then consumes the closing token.
    /// </summary>
    public void ParseCast ( out CyviNix.SyveVio.SQLExpressionItem a )
    {
        CyviNix.SyveVio.SQLExpressionCast sQLExpressionCast = new CyviNix.SyveVio.SQLExpressionCast( base.SQLContext );
        a = sQLExpressionCast;
        
        this.Get();
        this.Get();
        this.ParseSortExpression ( out  sQLExpressionCast.LExpression );
        this.Get();
        this.SQLType (  out sQLExpressionCast.CastToType );
        this.Get();
    }
    
    /// <summary>
    /// Passes straight through to ParseNodeList, so both produce the same node shape.
    /// </summary>
    public void ParseNodeListExpression ( out CyviNix.SyveVio.SQLExpressionItem a )
    {
        this.ParseNodeList ( out a );
    }
    
    /// <summary>
    /// Builds a substring node with two or three parameters, consuming the separator before each
    /// later parameter and the closing token at the end.
    /// </summary>
    public void ParseSubString ( out CyviNix.SyveVio.SQLExpressionItem a )
    {
        this.Get();
        this.Get();
        CyviNix.SyveVio.SQLExpressionItem sQLExpressionItem;
        this.ParseSortExpression ( out  sQLExpressionItem );
        // The Params list is created only after the first operand is parsed, then filled in source
        // order.
        a = new CyviNix.SyveVio.SQLExpressionFunctionSubString( base.SQLContext );
        ( (CyviNix.SyveVio.SQLExpressionFunctionSubString) a ).Params = new CyviNix.SyveVio.SQLExpressionList( base.SQLContext );
        ( (CyviNix.SyveVio.SQLExpressionFunctionSubString)a).Params.Add(sQLExpressionItem);
        this.Get();
        this.ParseSortExpression ( out  sQLExpressionItem );
        ( (CyviNix.SyveVio.SQLExpressionFunctionSubString)a).Params.Add(sQLExpressionItem);
        // The third parameter is optional and is added only when the choice value is 1.
        if ( base.GetWayNode().Data == 1 )
        {
            this.Get();
            this.ParseSortExpression ( out  sQLExpressionItem );
            ( (CyviNix.SyveVio.SQLExpressionFunctionSubString) a ).Params.Add ( sQLExpressionItem );
        }
        this.Get();
    }
    
    /// <summary>
    /// Builds a node-list expression whose Items hold a fixed sequence: builtin text, a symbol, a
    /// keyword token, a space, a fixed keyword, a space, a sort expression and a closing symbol.
    /// </summary>
    public void ParseNodeList ( out CyviNix.SyveVio.SQLExpressionItem a )
    {
        CyviNix.SyveVio.AstNodeWithList astNodeWithList = new CyviNix.SyveVio.AstNodeWithList( base.SQLContext );
        a = new  CyviNix.SyveVio.SQLExpressionNodeList( base.SQLContext );
        CyviNix.SyveVio.SQLExpressionNodeList sQLExpressionNodeList = (CyviNix.SyveVio.SQLExpressionNodeList)a;
        CyviNix.SyveVio.AstNodeWithList items = astNodeWithList;
        // Items points to the same list object that the following lines add to, so those additions
        // show up in the returned node.
        sQLExpressionNodeList.Items = items;

        this.Get();
        astNodeWithList.AddBuiltin ( StringResolver.Decode("la", 62848) );
        this.Get();
        astNodeWithList.AddSymbol(StringResolver.Decode("la", 60557));
        CyviNix.SyveVio.AstTokenKeyword sQLQualifiedName;
        this.ParseKeywordToken ( out  sQLQualifiedName );
        astNodeWithList.Add ( sQLQualifiedName );
        astNodeWithList.AddSpace();
        this.Get();
        astNodeWithList.AddKeyword(StringResolver.Decode("la", 59403));
        astNodeWithList.AddSpace();
        CyviNix.SyveVio.SQLExpressionItem sQLQualifiedName2;
        // The nested expression is added as one list entry after the fixed keyword and its
        // following space.
        this.ParseSortExpression ( out  sQLQualifiedName2 );
        astNodeWithList.Add ( sQLQualifiedName2 );
        this.Get();
        astNodeWithList.AddSymbol(StringResolver.Decode("la", 60589));
    }
    
    /// <summary>
    /// Chooses between the two keyword groups by the choice value.
    /// </summary>
    public void ParseKeywordToken ( out CyviNix.SyveVio.AstTokenKeyword a )
    {
        switch ( base.GetWayNode().Data )
        {
         case 0:
            this.ParseKeywordSequence ( out  a );
            break;
         case 1:
            this.ParseKeywordVariant ( out  a );
            break;
         default:
            throw new Exception ( StringResolver.Decode("la", 61205) );
        }
    }
    
    /// <summary>
    /// Either defers to ParseKeywordChoice or consumes one token and returns a fixed keyword.
    /// </summary>
    public void ParseKeywordSequence ( out CyviNix.SyveVio.AstTokenKeyword a )
    {
        int num = base.GetWayNode().Data;
        switch ( num )
        {
         case 0:
            this.ParseKeywordChoice ( out  a );
            break;
         case 1:
            this.Get();
            a = new CyviNix.SyveVio.AstTokenKeyword( base.SQLContext, StringResolver.Decode("la", 62680) );
            break;
         default:
            throw new Exception ( StringResolver.Decode("la", 61205) );
        }
    }
    
    /// <summary>
    /// Consumes one token and returns one of two fixed keywords; the token's own text is not used.
    /// </summary>
    public void ParseKeywordVariant ( out CyviNix.SyveVio.AstTokenKeyword a )
    {
        int num = base.GetWayNode().Data;
        switch ( num )
        {
         case 0:
            this.Get();
            a = new CyviNix.SyveVio.AstTokenKeyword( base.SQLContext, StringResolver.Decode("la", 60358) );
            break;
         case 1:
            this.Get();
            a = new CyviNix.SyveVio.AstTokenKeyword( base.SQLContext, StringResolver.Decode("la", 62304) );
            break;
         default:
            throw new Exception ( StringResolver.Decode("la", 61205) );
        }
    }
    
    /// <summary>
    /// Consumes one token and maps each of five choice values to its own fixed keyword; the token's
    /// own text is not used.
    /// </summary>
    public void ParseKeywordChoice ( out CyviNix.SyveVio.AstTokenKeyword a )
    {
        int num = base.GetWayNode().Data;
        switch ( num )
        {
         case 0:
            this.Get();
            a = new CyviNix.SyveVio.AstTokenKeyword( base.SQLContext, StringResolver.Decode("la", 61161) );
            break;
         case 1:
            this.Get();
            a = new CyviNix.SyveVio.AstTokenKeyword( base.SQLContext, StringResolver.Decode("la", 59328) );
            break;
         case 2:
            this.Get();
            a = new CyviNix.SyveVio.AstTokenKeyword( base.SQLContext, StringResolver.Decode("la", 61577) );
            break;
         case 3:
            this.Get();
            a = new CyviNix.SyveVio.AstTokenKeyword( base.SQLContext, StringResolver.Decode("la", 63002) );
            break;
         case 4:
            this.Get();
            a = new CyviNix.SyveVio.AstTokenKeyword( base.SQLContext, StringResolver.Decode("la", 63523) );
            break;
         default:
            throw new Exception ( StringResolver.Decode("la", 61205) );
        }
    }

    /// <summary>
    /// A user type is just a qualified name stored in TypeName.
    /// </summary>
    public void ParseUserType ( out CyviNix.SyveVio.SQLType a )
    {
        a = new CyviNix.SyveVio.SQLTypeUser( base.SQLContext );
        this.ParseQualifiedName ( out  ( (CyviNix.SyveVio.SQLTypeUser) a ).TypeName );
    }
    
    /// <summary>
    /// Reads zero or more identifier-plus-separator pairs and then one final identifier, inserting
    /// each at position 0 so the stored order is the reverse of the source order.
    /// </summary>
    public void ParseQualifiedName ( out CyviNix.SyveVio.SQLQualifiedName a )
    {
        a = new CyviNix.SyveVio.SQLQualifiedName( base.SQLContext );

        CyviNix.SyveVio.AstTokenIdentifier sQLQualifiedName;
        // The separator is consumed after its identifier, so each pass in the loop covers one
        // "name." pair.
        while (base.GetWayNode().Data == 1)
        {
            this.ParseIdentifier13 ( out  sQLQualifiedName );
            this.Get();
            a.Insert(0, sQLQualifiedName);
        }
        
        // The final identifier has no separator after it and ends up at index 0; for "a.b.c" the
        // stored order is c, b, a.
        CyviNix.SyveVio.AstTokenIdentifier sQLQualifiedName2;
        this.ParseIdentifier13 ( out  sQLQualifiedName2 );
        a.Insert ( 0, sQLQualifiedName2 );
    }
}
