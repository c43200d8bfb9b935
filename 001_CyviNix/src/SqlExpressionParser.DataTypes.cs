/*
 * Parses SQL data type declarations and several expression forms (casts, CASE expressions,
 * constructor expressions over a list of elements, and collection subqueries) into AST nodes for
 * this partial parser class. Every method picks its branch from the integer Data of the node
 * returned by GetWayNode, calls Get to move past matched tokens, and returns the built node
 * through an out parameter. SQLType records a standard type as an ordered list of keywords,
 * symbols, numbers and nested nodes, and calls itself for field and element types.
 * ParseCastExpression uses SQLType for its target type, while the other methods build on shared
 * parsers such as ParseExpressionItem, ParseOrExpression and ParseSubSelect.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

partial class SqlExpressionParser : BaseParser
{
    /// <summary>
    /// Branch 0 hands the whole type to ParseUserType. Branch 1 builds a standard type here, and
    /// any other Data value throws. Because the type is kept as a token list, the order of the Add
    /// calls below sets the order of the entries in that list.
    /// </summary>
    public void SQLType(out SQLType st)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParseUserType(out st);
                break;
            case 1:
                // The list is attached to a.Tokens before it is filled, so every Add below lands
                // in the returned type.
                SQLTypeStandard a = new SQLTypeStandard(SQLContext);
                AstNodeWithList astNodeWithList = new AstNodeWithList(SQLContext);
                a.Tokens = astNodeWithList;
                // This second-level choice picks a family of types, and each family then switches
                // again on a further GetWayNode value.
                switch (GetWayNode().Data)
                {
                    case 0:
                        // Types with no arguments: each case moves past one token and records one
                        // keyword, and no number is parsed in this group.
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 58498));
                                break;
                            case 1:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 63142));
                                break;
                            case 2:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 58643));
                                break;
                            case 3:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 59801));
                                break;
                            case 4:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 57908));
                                break;
                            case 5:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 62828));
                                break;
                            case 6:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 58171));
                                break;
                            case 7:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 58636));
                                break;
                            case 8:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 58390));
                                break;
                            case 9:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 62545));
                                break;
                            case 10:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 60913));
                                break;
                            case 11:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 62932));
                                break;
                            case 12:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 58239));
                                break;
                            default:
                                // Every unexpected branch value in this file throws with the same
                                // decoded message.
                                throw new Exception(StringResolver.Decode("", 61205));
                        }
                        break;
                    case 1:
                        // Types that may take one numeric argument after the keyword.
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 60780));
                                break;
                            case 1:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 60737));
                                break;
                            case 2:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 59098));
                                break;
                            case 3:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 57506));
                                break;
                            case 4:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 57645));
                                break;
                            case 5:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 61471));
                                break;
                            case 6:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 62212));
                                break;
                            case 7:
                                // This case matches a two-token type, so two Get calls pair with
                                // two recorded keywords, and the second keyword passes true as the
                                // extra argument.
                                Get();
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 59944));
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 61008), true);
                                break;
                            default:
                                throw new Exception(StringResolver.Decode("", 61205));
                        }
                        // The numeric argument is optional. Data 1 means it is present, and any
                        // other value ends the type after the keyword.
                        if (GetWayNode().Data != 1)
                        {
                            break;
                        }
                        // After these two Get calls, currentToken holds the number, so Text2 is
                        // read from it. The two symbols are recorded around the number, and the
                        // last Get moves past the token that follows it.
                        Get();
                        Get();
                        astNodeWithList.AddSymbol(StringResolver.Decode("", 60557));
                        astNodeWithList.AddNumber(currentToken.Text2);
                        astNodeWithList.AddSymbol(StringResolver.Decode("", 60589));
                        Get();
                        break;
                    case 2:
                        // Types that may take one or two numeric arguments.
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 59778));
                                break;
                            // Cases 0 and 1 record the same keyword, so two different input
                            // branches produce identical token lists.
                            case 1:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 59778));
                                break;
                            case 2:
                                Get();
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 60737));
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 62806), true);
                                break;
                            case 3:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 59007));
                                break;
                            case 4:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 60745));
                                break;
                            case 5:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 58936));
                                break;
                            case 6:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 59645));
                                break;
                            default:
                                throw new Exception(StringResolver.Decode("", 61205));
                        }
                        if (GetWayNode().Data != 1)
                        {
                            break;
                        }
                        Get();
                        Get();
                        astNodeWithList.AddSymbol(StringResolver.Decode("", 60557));
                        astNodeWithList.AddNumber(currentToken.Text2);
                        // A second number is optional. When present it is preceded by the same
                        // symbol that case 4 places between fields, which gives keyword, symbol,
                        // number, symbol, number, symbol for two arguments.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            astNodeWithList.AddSymbol(StringResolver.Decode("", 58699));
                            astNodeWithList.AddNumber(currentToken.Text2);
                        }
                        astNodeWithList.AddSymbol(StringResolver.Decode("", 60589));
                        Get();
                        break;
                    case 3:
                        // Types made of a keyword, a first qualifier with an optional number, a
                        // connecting token, and a second qualifier with its own optional number.
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 59993));
                                break;
                            case 1:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 57953));
                                break;
                            default:
                                throw new Exception(StringResolver.Decode("", 61205));
                        }
                        AstNode keywordNode;
                        // Each qualifier comes from ParseKeywordNode and is added as a nested
                        // node, not as a keyword.
                        ParseKeywordNode(out keywordNode);
                        astNodeWithList.AddNode(keywordNode, true);
                        // The number after the first qualifier is parsed only when Data is 1.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            astNodeWithList.AddSymbol(StringResolver.Decode("", 60557));
                            astNodeWithList.AddNumber(currentToken.Text2, true);
                            astNodeWithList.AddSymbol(StringResolver.Decode("", 60589));
                            Get();
                        }
                        // This Get moves past the token between the two qualifiers. The keyword
                        // recorded for it is a fixed decoded string and is not read from the token
                        // text.
                        Get();
                        ParseKeywordNode(out keywordNode);
                        astNodeWithList.AddKeyword(StringResolver.Decode("", 57884), true);
                        astNodeWithList.AddNode(keywordNode, true);
                        if (GetWayNode().Data != 1)
                        {
                            break;
                        }
                        Get();
                        Get();
                        astNodeWithList.AddSymbol(StringResolver.Decode("", 60557));
                        astNodeWithList.AddNumber(currentToken.Text2, true);
                        astNodeWithList.AddSymbol(StringResolver.Decode("", 60589));
                        Get();
                        break;
                    case 4:
                        // Composite type: after two tokens, a keyword and a symbol are recorded,
                        // followed by one or more pairs of an identifier and a type, where each
                        // type is parsed by a recursive SQLType call.
                        Get();
                        Get();
                        astNodeWithList.AddKeyword(StringResolver.Decode("", 60356));
                        astNodeWithList.AddSymbol(StringResolver.Decode("", 60557));
                        AstTokenIdentifier identifier;
                        ParseTableIdentifier(out identifier);
                        astNodeWithList.AddNode(identifier);
                        SQLType st2;
                        SQLType(out st2);
                        astNodeWithList.AddNode(st2, true);
                        // Each further field is parsed while Data is 1, and a symbol is added
                        // before each extra identifier. Three fields therefore produce two such
                        // symbols.
                        while (GetWayNode().Data == 1)
                        {
                            Get();
                            ParseTableIdentifier(out identifier);
                            astNodeWithList.AddSymbol(StringResolver.Decode("", 58699));
                            astNodeWithList.AddNode(identifier, true);
                            SQLType(out st2);
                            astNodeWithList.AddNode(st2, true);
                        }
                        // One more token is consumed after the last field, and the symbol that
                        // ends the argument pairs is then recorded.
                        Get();
                        astNodeWithList.AddSymbol(StringResolver.Decode("", 60589));
                        break;
                    case 5:
                        // The three keywords here are the same decoded strings that
                        // ParseConstructorExpression uses as names in its branches 1 to 3.
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 61626));
                                break;
                            case 1:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 60272));
                                break;
                            case 2:
                                Get();
                                astNodeWithList.AddKeyword(StringResolver.Decode("", 59014));
                                break;
                            default:
                                throw new Exception(StringResolver.Decode("", 61205));
                        }
                        Get();
                        SQLType elementType;
                        // The element type is a full SQLType, so element types can nest to any
                        // depth, including composite types from case 4.
                        SQLType(out elementType);
                        Get();
                        astNodeWithList.AddSymbol(StringResolver.Decode("", 60557));
                        // The element type is wrapped in the same two symbols used around numeric
                        // arguments above.
                        astNodeWithList.AddNode(elementType);
                        astNodeWithList.AddSymbol(StringResolver.Decode("", 60589));
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
                // This assignment is reached only when a standard branch finishes without
                // throwing. In branch 0, st was assigned by ParseUserType.
                st = a;
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Expects two tokens before the operand, one token between the operand and the type, and one
    /// token after the type. Through these calls, a first holds the operand and then the wrapping
    /// cast node.
    /// </summary>
    public void ParseCastExpression(out SQLExpressionItem a)
    {
        Get();
        Get();
        ParseExpressionItem(out a);
        Get();
        SQLType type;
        SQLType(out type);
        Get();
        // The cast node is built only after both the operand and the type are parsed, because the
        // operand is passed to its constructor and the type is set on it right after.
        a = new SQLExpressionCast(SQLContext, a);
        ((SQLExpressionTypeCast)a).CastToType = type;
    }

    /// <summary>
    /// Builds one CASE node holding a list of test/result items. Branch 0 first parses a Value
    /// expression and then parses its tests as ordinary expressions. Branch 1 parses no Value and
    /// reads each test with ParseOrExpression.
    /// </summary>
    public void ParseCaseExpression(out SQLExpressionItem a)
    {
        SQLExpressionCaseFunction sQLExpressionCaseFunction = new SQLExpressionCaseFunction(SQLContext);
        SQLCaseFunctionItem item;
        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                ParseExpressionItem(out sQLExpressionCaseFunction.Value);
                // Each item is added to the node before its fields are filled, and the out
                // arguments then write into an item that is already in the list.
                item = new SQLCaseFunctionItem(SQLContext);
                sQLExpressionCaseFunction.Add(item);
                Get();
                ParseExpressionItem(out item.Test);
                Get();
                ParseExpressionItem(out item.Result);
                // At least one test/result pair is required, and each further pair is parsed while
                // Data is 1.
                while (GetWayNode().Data == 1)
                {
                    item = new SQLCaseFunctionItem(SQLContext);
                    sQLExpressionCaseFunction.Add(item);
                    Get();
                    ParseExpressionItem(out item.Test);
                    Get();
                    ParseExpressionItem(out item.Result);
                }
                break;
            case 1:
                // Here the tests go through ParseOrExpression rather than ParseExpressionItem, so
                // each test is read at the level of a full condition.
                item = new SQLCaseFunctionItem(SQLContext);
                sQLExpressionCaseFunction.Add(item);
                Get();
                ParseOrExpression(out item.Test);
                Get();
                ParseExpressionItem(out item.Result);
                while (GetWayNode().Data == 1)
                {
                    item = new SQLCaseFunctionItem(SQLContext);
                    sQLExpressionCaseFunction.Add(item);
                    Get();
                    ParseOrExpression(out item.Test);
                    Get();
                    ParseExpressionItem(out item.Result);
                }
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
        // The else expression is parsed only when Data is 1. Otherwise ElseExpression is left
        // untouched by this method.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out sQLExpressionCaseFunction.ElseExpression);
        }
        // The node is returned before the final Get, which consumes one more token after the else
        // part or after the last pair.
        a = sQLExpressionCaseFunction;
        Get();
    }

    /// <summary>
    /// Builds a constructor node whose Name is one of four fixed decoded strings chosen by Data,
    /// followed by one or more element expressions kept in parse order.
    /// </summary>
    public void ParseConstructorExpression(out SQLExpressionItem a)
    {
        InformixSQLConctructorExpression informixSQLConctructorExpression = new InformixSQLConctructorExpression(SQLContext);
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                informixSQLConctructorExpression.Name = StringResolver.Decode("", 60356);
                break;
            case 1:
                Get();
                informixSQLConctructorExpression.Name = StringResolver.Decode("", 61626);
                break;
            case 2:
                Get();
                informixSQLConctructorExpression.Name = StringResolver.Decode("", 60272);
                break;
            case 3:
                Get();
                informixSQLConctructorExpression.Name = StringResolver.Decode("", 59014);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
        // One token lies between the name and the first element, and the first element is
        // required.
        Get();
        ParseExpressionItem(out a);
        informixSQLConctructorExpression.Add(a);
        // The loop adds elements while Data is 1. The variable a is reused as scratch storage for
        // each element.
        while (true)
        {
            if (GetWayNode().Data != 1)
            {
                break;
            }
            Get();
            ParseExpressionItem(out a);
            informixSQLConctructorExpression.Add(a);
        }
        Get();
        // Only here does a become the constructor node. Until now it held the last element parsed,
        // and one token is consumed just before this.
        a = informixSQLConctructorExpression;
    }

    /// <summary>
    /// Two tokens precede the subquery and one follows it. Name is always the same decoded string,
    /// which is also the Name that branch 2 of ParseConstructorExpression sets.
    /// </summary>
    public void ParseCollectionSubquery(out SQLExpressionItem a)
    {
        InformixSQLCollectionSubquery informixSQLCollectionSubquery = new InformixSQLCollectionSubquery(SQLContext);
        Get();
        Get();
        informixSQLCollectionSubquery.Name = StringResolver.Decode("", 60272);
        // ParseSubSelect writes straight into the node's SubQuery field, so no temporary variable
        // is needed.
        ParseSubSelect(out informixSQLCollectionSubquery.SubQuery);
        Get();
        a = informixSQLCollectionSubquery;
    }
}
}
