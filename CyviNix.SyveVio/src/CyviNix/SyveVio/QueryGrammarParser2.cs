/*
 * A recursive-descent parser for a SQL-like query grammar that turns a token stream into AST nodes
 * bound to SQLContext. Each method reads GetWayNode().Data to choose a branch, calls Get to step
 * past tokens, and throws an Exception with a ResourceStrings message when no branch matches.
 * Expression parsing is layered: ParseOrExpression calls ParseNotExpression, which calls
 * ParsePredicate. ParseAdditiveExpression calls ParseMultiplicativeExpression, which calls
 * ParseUnaryExpression, which ends in ParsePrimaryExpression. Operator and parameter nodes read
 * t.val right after a Get call, so that order must be kept.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace CyviNix.SyveVio {
internal partial class QueryGrammarParser2 : BaseParser {
    /// <summary>
    /// Builds either a flat list of items or a bracketed nested list, chosen by the branch number.
    /// Branch 0 gives a list of one or more items. Branch 1 gives a list holding a single inner
    /// list between a leading and a trailing symbol. Any other branch throws.
    /// </summary>
    public void ParseGroupedList(out AstNodeWithList tn) {
        AstNodeWithList item;
        switch(GetWayNode().Data)
        {
            case 0:
                tn = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                jzf(out item);
                tn.Add(item);
                // The loop keeps going only while branch 1 is reported, so three items give two
                // passes, each adding one separator before its item.
                while(GetWayNode().Data == 1) 
                {
                    Get();
                    jzf(out item);
                    // The separator symbol and a space go in before the new item, so separators
                    // sit only between items and never trail the last one.
                    tn.AddSymbol(ResourceStrings.GetInternedString("", 62373), false, 2);
                    tn.AddSpace(2);
                    tn.Add(item);
                }
                break;
            
            case 1:
                // Get steps past the opening token before the inner list is parsed, and the second
                // Get steps past the closing token. The surrounding symbols are then added to the
                // node rather than taken from the tokens.
                Get();
                ParseNestedGroupedList(out item);
                Get();
                tn = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                tn.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
                tn.Add(item);
                tn.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
                break; 
            default:
                // Reached when the branch number is neither 0 nor 1.
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
    /// <summary>
    /// Same shape as ParseGroupedList except that branch 0 takes exactly two items joined by one
    /// separator, not a loop. Branch 1 recurses, so brackets can nest to any depth before the pair
    /// is reached.
    /// </summary>
    public void ParseNestedGroupedList(out AstNodeWithList tn) {
        AstNodeWithList item;
        switch (GetWayNode().Data)
        {
            case 0:
                tn = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                jzg(out item);
                tn.Add(item);
                // Steps past the single separator token between the two items. Unlike
                // ParseGroupedList there is no check here, so a second item is always expected.
                Get();
                jzg(out item);
                tn.AddSymbol(ResourceStrings.GetInternedString("", 62373), false, 2);
                tn.AddSpace(2);
                tn.Add(item);
                break;
             
            case 1:
                Get();
                ParseNestedGroupedList(out item);
                Get();
                tn = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                tn.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
                tn.Add(item);
                tn.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));                                    
        }
    }
    /// <summary>
    /// Parses the operand level of an expression and picks one of 22 branches. Branches 0 and 4
    /// consume a surrounding token pair themselves. Branches 19 to 21 build parameter nodes from
    /// the current token text. Most other branches hand the whole job to a helper.
    /// </summary>
    public void ParsePrimaryExpression(out SQLExpressionItem Node) {
        switch(GetWayNode().Data)
        {
            case 0:                    
                // Get steps past the opening token and the second Get steps past the closing one.
                // The inner expression is then wrapped so that the brackets are kept in the tree.
                Get();
                jyw(out Node);
                Get();
                Node = new CyviNix.SyveVio.SQLExpressionBrackets(SQLContext, Node);
                break;
            case 1:
                kad(out Node);
                break;
            case 2:
                // The column node is created first so that the helper can write straight into its
                // Column field through the cast.
                Node = new CyviNix.SyveVio.SQLExpressionColumn(SQLContext);
                jyp(out ((SQLExpressionColumn)Node).Column);
                break;             
            case 3:
                kae(out Node);
                break;
            case 4:
                // The select node is created before the subquery is parsed, and the Get calls on
                // either side step past the tokens that wrap it.
                Node = new CyviNix.SyveVio.SQLExpressionSelect(SQLContext);
                Get();
                jyq(out ((SQLExpressionSelect)Node).SubQuery);
                Get();
                break;
            case 5:
                kaf(out Node);
                break;
            case 6:
                kag(out Node);
                break;
            case 7:
                kah(out Node);
                break;
            case 8:
                kai(out Node);
                break;
            case 9:
                kaj(out Node);
                break;
            case 10:
                kak(out Node);
                break;
            case 11:
                kal(out Node);
                break;
            case 12:
                kam(out Node);
                break;
            case 13:
                kan(out Node);
                break;
            case 14:
                kao(out Node);
                break;
            case 15:
                kap(out Node);
                break;
            case 16:
                kaq(out Node);
                break;
            case 17:
                kar(out Node);
                break;
            case 18:
                kas(out Node);
                break;
            case 19:                 
                // The three parameter branches differ only in the symbol text they store. Each
                // takes its name from t.val with the first character dropped.
                Get();
                Node = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)Node).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60781));
                // The name is set only when t.val has more than one character. For example, a
                // five-character t.val gives a four-character name starting at index 1, while a
                // one-character t.val leaves Name unset.
                if (t.val.Length>1) ((SQLExpressionParameter)Node).Name = new CyviNix.SyveVio.AstToken(SQLContext, t.val.Substring(1));
                break;             
            case 20:
                Get();
                Node = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)Node).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60945));
                if (t.val.Length>1) ((SQLExpressionParameter)Node).Name = new CyviNix.SyveVio.AstToken(SQLContext, t.val.Substring(1));
                break;
            case 21:
                Get();
                Node = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)Node).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60750));
                if (t.val.Length>1) ((SQLExpressionParameter)Node).Name = new CyviNix.SyveVio.AstToken(SQLContext, t.val.Substring(1));
                break;
                        
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448)); 
        }
    }
    /// <summary>
    /// Always returns a non-null SQLSelectItems. Branch 0 leaves it empty, and branch 1 fills it
    /// with one or more items.
    /// </summary>
    public void ParseSelectItems(out SQLSelectItems SelectItems) {
        SQLSelectItem SelectItem;
        SelectItems = new CyviNix.SyveVio.SQLSelectItems(SQLContext);
        switch (GetWayNode().Data)
        {
            case 0:
                break;
                
            case 1:
                kaz(out SelectItem);
                SelectItems.Add(SelectItem);
                // Each further item is taken only while branch 1 is reported, and the Get before
                // it steps past the separator token.
                while(GetWayNode().Data == 1) 
                {
                    Get();
                    kaz(out SelectItem);
                    SelectItems.Add(SelectItem);
                }
                break;

            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
    /// <summary>
    /// Always parses at least one expression, then one more for each branch 1 reported after it,
    /// stepping past a separator each time.
    /// </summary>
    public void ParseExpressionList(out SQLExpressionList List) {
        SQLExpressionItem item;
        List = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
        jyw(out item);
        List.Add(item);
        while (GetWayNode().Data == 1) 
        { 
            Get(); 
            jyw(out item); 
            List.Add(item); 
        }
    }
    /// <summary>
    /// A single operand comes back unwrapped. With two or more operands, all of them go into one
    /// flat SQLExpressionAnd node in source order instead of a nested chain.
    /// </summary>
    public void ParseOrExpression(out SQLExpressionItem Node)
    {
        SQLExpressionAnd andItem = null;
        ParseNotExpression(out Node);
        while (GetWayNode().Data == 1) 
        {
            Get();
            // The container is created lazily on the first separator, and the operand parsed
            // before the loop is moved into it first. Three operands therefore give one node with
            // three children.
            if (andItem == null)
            {
                andItem = new SQLExpressionAnd(SQLContext);
                andItem.Add(Node);
            }
            ParseNotExpression(out Node);
            andItem.Add(Node);
        }
        // Only replaces Node when at least one separator was seen, so a lone operand keeps its own
        // node type.
        if (andItem != null)
            Node = andItem;
    }
    /// <summary>
    /// Each leading token on branch 0 adds one wrapper through recursion. Two such tokens give
    /// SQLExpressionNot(SQLExpressionNot(predicate)).
    /// </summary>
    public void ParseNotExpression(out SQLExpressionItem Node) 
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                ParseNotExpression(out Node);
                Node = new CyviNix.SyveVio.SQLExpressionNot(SQLContext, Node);
                break;
            
            case 1:
                ParsePredicate(out Node);
                break;
                
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
    /// <summary>
    /// Parses one condition. Branch 0 is a bracketed condition, branch 1 is a left operand followed
    /// by a comparison-style form, and branches 2 and 3 are keyword forms around a subquery.
    /// </summary>
    public void ParsePredicate(out SQLExpressionItem Node) 
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                jzb(out Node);
                Get();
                // The bracket node keeps the grouping, so the inner condition is not merged into
                // an outer list.
                Node = new CyviNix.SyveVio.SQLExpressionBrackets(SQLContext, Node);
                break;

            case 1:
                bool bNot;
                SQLOperator SQLOperatorItem;
                switch (GetWayNode().Data)
                {
                    case 0:
                        // On this branch no left operand is parsed. The nodes built below then
                        // receive a null left side.
                        Node = null;
                        break;
                    case 1:
                        jyw(out Node);
                        break;
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
                // bNot starts false and is set only in the branches that check for an optional
                // token with branch 1.
                bNot = false;
                switch(GetWayNode().Data)
                {
                    case 0:
                        Get();
                        // The operator text comes from ResourceStrings, and the right side is a
                        // constant holding one of two keywords chosen by the next branch.
                        SQLOperatorItem = new CyviNix.SyveVio.SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 63182));
                        SQLExpressionConstant constant = new CyviNix.SyveVio.SQLExpressionConstant(SQLContext);
                        switch(GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 61645), false, 2);
                                break;
                            case 1:
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58449), false, 2);
                                break;
                            default:
                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                        }
                        Node = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, Node, SQLOperatorItem, constant);
                        break;
                    case 1:
                        // The binary node is built with the left side and operator first, and its
                        // RExpression is filled in afterwards by a plain expression or a
                        // quantified subquery.
                        ParseComparisonOperator(out SQLOperatorItem);
                        Node = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, Node, SQLOperatorItem);
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                jyw(out ((SQLExpressionOperatorBinary)Node).RExpression);
                                break;
                            case 1:
                                ParseQuantifiedSubQuery(out ((SQLExpressionOperatorBinary)Node).RExpression);
                                break;
                            default:
                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                        }
                        break;
                    case 2:
                        // The first Get steps past the leading keyword. An optional token then
                        // sets bNot, and a last Get steps past the closing keyword before the node
                        // is built.
                        Get(); 
                        if(GetWayNode().Data == 1) { Get(); bNot = true; }
                        Get();
                        Node = new CyviNix.SyveVio.SQLExpressionIsNull(SQLContext, Node);
                        ((SQLExpressionIs)Node).HaveNot = bNot;
                        break;
                    case 3: 
                        {
                            SQLExpressionLikeTemplate temp;
                            temp = new CyviNix.SyveVio.SQLExpressionLikeTemplate(SQLContext, Node);
                            Node = temp;
                            // The optional token is checked before the operator keyword is stepped
                            // past, so it must come between the left operand and the operator.
                            if(GetWayNode().Data == 1) { Get(); temp.HaveNot = true; }
                            Get();
                            temp.LikeOperator = ResourceStrings.GetInternedString("", 61178);
                            jyw(out temp.Like);
                            // The escape expression is parsed only when branch 1 follows the
                            // pattern. Otherwise Escape is left unassigned.
                            if (GetWayNode().Data == 1) { Get(); jyw(out temp.Escape);}
                        } break;
                    case 4:
                    {
                        SQLExpressionLikeTemplate temp;
                        temp = new CyviNix.SyveVio.SQLExpressionLikeTemplate(SQLContext, Node);
                        Node = temp;
                        if(GetWayNode().Data == 1) { Get(); temp.HaveNot = true; }
                        // This variant steps past two keyword tokens where branch 3 steps past
                        // one, and it stores a different operator text.
                        Get(); Get();
                        temp.LikeOperator = ResourceStrings.GetInternedString("", 61301);
                        jyw(out temp.Like);
                        if (GetWayNode().Data == 1) { Get(); jyw(out temp.Escape);}
                    } break;
                    case 5:
                    {
                        // The Get calls step past the keyword before Min and the separator between
                        // Min and Max, so both bounds are always required.
                        CyviNix.SyveVio.SQLExpressionBetween temp;
                        temp = new CyviNix.SyveVio.SQLExpressionBetween(SQLContext, Node);
                        temp.LExpression = Node;
                        Node = temp;
                        if(GetWayNode().Data == 1) { Get(); temp.HaveNot = true; }
                        Get();
                        jyw(out temp.Min);
                        Get();
                        jyw(out temp.Max);
                    } break;
                    case 6:
                        // After the optional token, two Get calls step past the keyword and the
                        // opening token of the set or subquery.
                        if(GetWayNode().Data == 1) { Get(); bNot = true; }
                        Get(); Get();
                        CyviNix.SyveVio.SQLExpressionIn temp4;
                        temp4 = null;
                        switch(GetWayNode().Data)
                        {
                            case 0:
                                temp4 = new CyviNix.SyveVio.SQLExpressionInSubQuery(SQLContext, Node);
                                jyq(out ((SQLExpressionInSubQuery)temp4).SubQuery);
                                break;
                            case 1:
                                temp4 = new CyviNix.SyveVio.SQLExpressionInSet(SQLContext, Node);
                                ParseExpressionList(out ((SQLExpressionInSet)temp4).SetItems);
                                break;
                            default:
                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                        }
                        // temp4 cannot be null here, because every branch of the switch above
                        // either assigns it or throws.
                        temp4.HaveNot = bNot;
                        Node = temp4;
                        // Steps past the closing token after the subquery or value list.
                        Get();
                        break;
                    case 7:
                        if(GetWayNode().Data == 1) { Get(); bNot = true; }
                        Get();
                        // bNot is copied onto the node before its right expression is parsed, so
                        // the flag is set even if that parse throws.
                        Node = new CyviNix.SyveVio.SQLExpressionContaining(SQLContext, Node);
                        ((SQLExpressionContaining)Node).HaveNot = bNot;
                        jyw(out ((SQLExpressionContaining)Node).RExpression);
                        break;
                    case 8:
                        if(GetWayNode().Data == 1) { Get(); bNot = true; }
                        Get();
                        Node = new CyviNix.SyveVio.SQLExpressionStarting(SQLContext, Node);
                        ((SQLExpressionStarting)Node).HaveNot = bNot;
                        // An optional extra token sets HaveWith, and this check runs after the
                        // negation check.
                        if (GetWayNode().Data == 1) { Get(); ((SQLExpressionStarting)Node).HaveWith = true; }
                        jyw(out ((SQLExpressionStarting)Node).RExpression);
                        break;
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
                break;

            case 2:
                // Two Get calls step past the keyword and the opening token, and the last Get
                // steps past the closing token around the subquery.
                Get();
                Get();
                Node = new CyviNix.SyveVio.SQLExpressionExists(SQLContext);
                jyq(out ((SQLExpressionExists)Node).SubQuery);
                Get();
                break;

            case 3:
                Get();
                Get();
                Node = new CyviNix.SyveVio.SQLExpressionSingular(SQLContext);
                jyq(out ((SQLExpressionSingular)Node).SubQuery);
                Get();
                break;
            
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// All nine accepted branches do the same thing, stepping one token. The operator text is then
    /// taken from t.val, so branch 9 or higher throws before any node is built.
    /// </summary>
    public void ParseComparisonOperator(out SQLOperator SQLOperatorItem) 
    {
        switch (GetWayNode().Data)
        {
            case 0: Get(); break;
            case 1: Get(); break;
            case 2: Get(); break;
            case 3: Get(); break;
            case 4: Get(); break;
            case 5: Get(); break;
            case 6: Get(); break;
            case 7: Get(); break;
            case 8: Get(); break;
            default: throw new System.Exception(ResourceStrings.GetInternedString("", 63448)); 
        }
        SQLOperatorItem = new CyviNix.SyveVio.SQLOperator(SQLContext, t.val);
    }
    /// <summary>
    /// The three branches differ only in the CompareWithSet value. Each steps past the keyword and
    /// the opening token, and the Get after the subquery steps past the closing token.
    /// </summary>
    public void ParseQuantifiedSubQuery(out SQLExpressionItem ExpressionItem) 
    {
        SQLCompareWithSet SQLCompareWithSetType;
        
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                SQLCompareWithSetType = SQLCompareWithSet.All;
                Get();
                break;
            case 1:
                Get();
                SQLCompareWithSetType = SQLCompareWithSet.Some;
                Get();
                break;
            case 2:
                Get();
                SQLCompareWithSetType = SQLCompareWithSet.Any;
                Get();
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        // CompareType is set only after the subquery and its closing token are consumed, so a
        // failure there leaves the out value without it.
        ExpressionItem = new CyviNix.SyveVio.SQLExpressionCompWithSubQuery(SQLContext);
        jyq(out ((SQLExpressionCompWithSubQuery)ExpressionItem).SubQuery);
        Get();
        ((SQLExpressionCompWithSet)ExpressionItem).CompareType = SQLCompareWithSetType;
    }

    /// <summary>
    /// Builds a left-leaning tree. For example, a - b + c becomes Binary(Binary(a, -, b), +, c),
    /// because each pass wraps the whole result so far as the new left side.
    /// </summary>
    public void ParseAdditiveExpression(out SQLExpressionItem ExpressionItem) 
    {
        ParseMultiplicativeExpression(out ExpressionItem);
        while(GetWayNode().Data == 1) 
        {
            int wn;
            SQLOperator SQLOperatorItem;
            // The branch number is read again here to tell which of three operator tokens to step
            // past. t.val then supplies the operator text.
            wn = GetWayNode().Data;
            switch (wn)
            {
                case 0: Get(); break;
                case 1: Get(); break;
                case 2: Get(); break;
                default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            SQLOperatorItem = new CyviNix.SyveVio.SQLOperator(SQLContext, t.val);
            ExpressionItem = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, ExpressionItem, SQLOperatorItem);
            ParseMultiplicativeExpression(out ((SQLExpressionOperatorBinary)ExpressionItem).RExpression);
        }
    }

    /// <summary>
    /// Same left-leaning loop as ParseAdditiveExpression, but with two operator branches and unary
    /// operands, so these operators bind more tightly than the additive ones.
    /// </summary>
    public void ParseMultiplicativeExpression(out SQLExpressionItem ExpressionItem)
    {
        ParseUnaryExpression(out ExpressionItem);
        while(GetWayNode().Data == 1) 
        {
            int wn; 
            SQLOperator SQLOperatorItem;
            wn = GetWayNode().Data;
            switch (wn)
            {
                case 0: Get(); break;
                case 1: Get(); break;
                default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            SQLOperatorItem = new CyviNix.SyveVio.SQLOperator(SQLContext, t.val);
            ExpressionItem = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, ExpressionItem, SQLOperatorItem);
            ParseUnaryExpression(out ((SQLExpressionOperatorBinary)ExpressionItem).RExpression);
        }
    }
    /// <summary>
    /// Branch 0 takes one of three prefix operators from t.val and recurses. Two prefixes therefore
    /// nest as Prefix(Prefix(operand)).
    /// </summary>
    public void ParseUnaryExpression(out SQLExpressionItem ExpressionItem)
    {
        int wn; wn = GetWayNode().Data;
        switch(wn)
        {
            case 0:
                int wn2; wn2 = GetWayNode().Data;
                switch (wn2)
                {
                    case 0: Get(); break;
                    case 1: Get(); break;
                    case 2: Get(); break;
                    default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
                // The prefix node is built with the operator text first, and its operand is filled
                // in by the recursive call.
                ExpressionItem = new CyviNix.SyveVio.SQLExpressionOperatorPrefix(SQLContext, t.val);
                ParseUnaryExpression(out ((SQLExpressionOperatorPrefix)ExpressionItem).LExpression);
                break;

            case 1:
                // Without a prefix operator, parsing falls straight through to the primary
                // expression.
                ParsePrimaryExpression(out ExpressionItem);
                break;

            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
}
}
