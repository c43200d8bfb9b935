/*
 * Turns tokens into expression objects: typed constants, a windowed call with optional partition,
 * ordering and frame parts, a call followed by an ordering clause, case and cast nodes, a
 * substring node, and two text-list call shapes. Every method follows one pattern:
 * GetWayNode().Data picks the grammar alternative, Get() advances past a token, and sub-parsers
 * fill fields or lists through out parameters. Where no dedicated node type is used, an
 * AstNodeWithList collects keywords, symbols, spaces and child items in source order. All nodes
 * share SQLContext, and an unexpected alternative index throws a generic Exception.
 */
using System;
using System.Data;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : BaseParser
{
    /// <summary>
    /// Builds one constant operand and sets its DbType and type name for later typing; the out
    /// parameter is assigned before the switch, so every branch except case 8 returns this same
    /// constant object.
    /// </summary>
    public void ParseConstantExpression(out SQLExpressionItem a)
    {
        SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
        a = constant;
        AstTokenString token;

        // The alternative index picks the literal kind: 0, 1 and 4 copy the consumed token's text
        // as a number, 3 takes a string token, 5 to 7 are a prefix keyword followed by a string,
        // and 9 to 19 are single keywords or a builtin.
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                constant.AddNumber(t.val, false, 2);
                a.DataType = DbType.Int32;
                a.DataTypeName = ResourceStrings.GetInternedString("", 61125);
                break;
            case 1:
                Get();
                constant.AddNumber(t.val, false, 2);
                a.DataType = DbType.Double;
                a.DataTypeName = ResourceStrings.GetInternedString("", 60655);
                break;
            // Case 2 sets neither DbType nor a type name, so the item keeps whatever defaults
            // SQLExpressionConstant starts with.
            case 2:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 57850), false, 2);
                break;
            case 3:
                ParseStringToken(out token);
                constant.Add(token);
                a.DataType = DbType.String;
                a.DataTypeName = ResourceStrings.GetInternedString("", 60074);
                break;
            case 4:
                Get();
                constant.AddNumber(t.val, false, 2);
                a.DataType = DbType.Binary;
                a.DataTypeName = ResourceStrings.GetInternedString("", 61547);
                break;
            case 5:
                Get();
                // Get() consumes the prefix token, but the keyword written is a fixed interned
                // string rather than the token's text, so the emitted keyword does not depend on
                // how the token was spelled.
                ParseStringToken(out token);
                constant.AddKeyword(ResourceStrings.GetInternedString("", 62798));
                constant.AddSpace();
                constant.Add(token);
                a.DataType = DbType.Date;
                // The type name reuses the same interned string as the keyword added just above.
                a.DataTypeName = ResourceStrings.GetInternedString("", 62798);
                break;
            case 6:
                Get();
                ParseStringToken(out token);
                constant.AddKeyword(ResourceStrings.GetInternedString("", 59705));
                constant.AddSpace();
                constant.Add(token);
                a.DataType = DbType.Time;
                a.DataTypeName = ResourceStrings.GetInternedString("", 59705);
                break;
            case 7:
                Get();
                ParseStringToken(out token);
                constant.AddKeyword(ResourceStrings.GetInternedString("", 59636));
                constant.AddSpace();
                constant.Add(token);
                a.DataType = DbType.DateTime;
                a.DataTypeName = ResourceStrings.GetInternedString("", 59636);
                break;
            case 8:
                // ParseDateTimeLiteral assigns the out parameter itself, so the constant built at
                // the top is replaced and the DbType and name below are set on the literal's own
                // item.
                ParseDateTimeLiteral(out a);
                a.DataType = DbType.DateTime;
                a.DataTypeName = ResourceStrings.GetInternedString("", 58985);
                break;
            case 9:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 59055), false, 2);
                a.DataType = DbType.Date;
                a.DataTypeName = ResourceStrings.GetInternedString("", 62798);
                break;
            case 10:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 59648), false, 2);
                a.DataType = DbType.Date;
                a.DataTypeName = ResourceStrings.GetInternedString("", 62798);
                break;
            case 11:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 60157), false, 2);
                a.DataType = DbType.DateTime;
                a.DataTypeName = ResourceStrings.GetInternedString("", 59636);
                break;
            case 12:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 58312), false, 2);
                a.DataType = DbType.DateTime;
                a.DataTypeName = ResourceStrings.GetInternedString("", 59636);
                break;
            case 13:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 59479), false, 2);
                a.DataType = DbType.Time;
                a.DataTypeName = ResourceStrings.GetInternedString("", 59705);
                break;
            case 14:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 62720), false, 2);
                a.DataType = DbType.DateTime;
                a.DataTypeName = ResourceStrings.GetInternedString("", 59636);
                break;
            case 15:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 62942), false, 2);
                a.DataType = DbType.Time;
                a.DataTypeName = ResourceStrings.GetInternedString("", 59705);
                break;
            case 16:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 58889), false, 2);
                a.DataType = DbType.Int32;
                a.DataTypeName = ResourceStrings.GetInternedString("", 61125);
                break;
            case 17:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 61405), false, 2);
                a.DataType = DbType.String;
                a.DataTypeName = ResourceStrings.GetInternedString("", 60074);
                break;
            case 18:
                Get();
                constant.AddKeyword(ResourceStrings.GetInternedString("", 59273), false, 2);
                a.DataType = DbType.Binary;
                a.DataTypeName = ResourceStrings.GetInternedString("", 59273);
                break;
            case 19:
                Get();
                // Unlike the neighbouring cases this value is added through AddBuiltin rather than
                // AddKeyword.
                constant.AddBuiltin(ResourceStrings.GetInternedString("", 58780));
                a.DataType = DbType.Int32;
                a.DataTypeName = ResourceStrings.GetInternedString("", 61125);
                break;
            default:
                // Any index outside 0 to 19 aborts the parse.
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Builds an analytic expression as a flat list: the operand, a keyword and opening symbol,
    /// optional partition, ordering and frame parts, then a closing symbol.
    /// </summary>
    public void ParseAnalyticExpression(out SQLExpressionItem a)
    {
        a = new SQLExpressionAnalytic(SQLContext);
        AstNodeWithList list = new AstNodeWithList(SQLContext);
        ((SQLExpressionNodeList)a).Items = list;

        SQLExpressionItem operand;
        // The operand has one of three shapes, chosen by index 0, 1 or 2, and always becomes the
        // list's first element.
        switch (GetWayNode().Data)
        {
            case 0:
                ParseFunctionOrAggregate(out operand);
                list.Add(operand);
                break;
            case 1:
                ParseOverClauseOperand(out operand);
                list.Add(operand);
                break;
            case 2:
                ParseOrderedOperand(out operand);
                list.Add(operand);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }

        list.Space();
        // The keyword token and the opening symbol token are consumed without any way check, so
        // they must directly follow the operand.
        Get();
        list.AddKeyword(ResourceStrings.GetInternedString("", 57466), false, 2);
        list.AddSpace(2);
        Get();
        list.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);

        // Records whether a partition part was written so that a separating space is added only
        // when an ordering part follows it.
        bool hasPartition = false;
        if (GetWayNode().Data == 1)
        {
            // ParsePartitionClause appends straight into list instead of returning a node.
            ParsePartitionClause(list);
            hasPartition = true;
        }

        if (GetWayNode().Data == 1)
        {
            if (hasPartition)
            {
                list.AddSpace(2);
            }

            SQLOrderByClause orderBy;
            ParseOrderByClause(out orderBy);
            // The ordering clause is parsed first but appended after its two keywords, so the list
            // order still matches the text order.
            list.AddKeyword(ResourceStrings.GetInternedString("", 62512), false, 2);
            list.AddKeyword(ResourceStrings.GetInternedString("", 63667), true, 2);
            list.AddSpace(2);
            list.Add(orderBy);

            // A frame part can only occur after an ordering part, because this check is nested
            // inside that branch.
            if (GetWayNode().Data == 1)
            {
                list.AddSpace(2);
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        list.AddKeyword(ResourceStrings.GetInternedString("", 61494), false, 2);
                        break;
                    case 1:
                        Get();
                        list.AddKeyword(ResourceStrings.GetInternedString("", 59089), false, 2);
                        break;
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }

                list.AddSpace(2);
                AstNodeWithList bound;
                // Index 0 is the two-bound form: a consumed token, a bound, a second consumed
                // token with its joining keyword, then another bound; index 1 is a single bound
                // with no keyword.
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        ParseWindowFrameBound(out bound);
                        list.AddKeyword(ResourceStrings.GetInternedString("", 63414), false, 2);
                        list.AddSpace(2);
                        list.Add(bound);
                        Get();
                        ParseWindowFrameBound(out bound);
                        // Space() is chained before the joining keyword and AddSpace follows it,
                        // so the keyword is separated from both bounds.
                        list.Space().AddKeyword(ResourceStrings.GetInternedString("", 62011), false, 2);
                        list.AddSpace(2);
                        list.Add(bound);
                        break;
                    case 1:
                        ParseWindowFrameBound(out bound);
                        list.Add(bound);
                        break;
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
            }
        }

        // The closing symbol is consumed whichever optional parts were present.
        Get();
        list.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
    }

    /// <summary>
    /// Builds a function call followed by a parenthesised ordering clause, with an optional
    /// trailing partition part, all as one flat list.
    /// </summary>
    public void ParseOrderedList(out SQLExpressionItem a)
    {
        a = new SQLExpressionNodeList(SQLContext);
        AstNodeWithList list = new AstNodeWithList(SQLContext);
        ((SQLExpressionNodeList)a).Items = list;

        SQLExpressionItem function;
        ParseFunctionOrAggregate(out function);
        list.Add(function);

        list.Space();
        // Three tokens are consumed here with no way checks: one for the first keyword, then two
        // before the opening symbol and its keyword, so this sequence is fixed.
        Get();
        list.Keyword(ResourceStrings.GetInternedString("", 62216)).Space();
        Get();
        Get();
        list.Symbol(ResourceStrings.GetInternedString("", 57973)).Keyword(ResourceStrings.GetInternedString("", 62032)).Space();

        // When the outer check passes, a second index chooses between two alternative keywords;
        // neither adds a trailing space, since the Space() before the ordering keyword supplies
        // it.
        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    list.Keyword(ResourceStrings.GetInternedString("", 58992));
                    break;
                case 1:
                    Get();
                    list.Keyword(ResourceStrings.GetInternedString("", 58580));
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }

        SQLOrderByClause orderBy;
        ParseOrderByClause(out orderBy);
        list.Space().Keyword(ResourceStrings.GetInternedString("", 62512)).Space();
        // When the parsed clause reports Siblings, an extra keyword is placed between the two
        // ordering keywords.
        if (orderBy.Siblings)
        {
            list.Keyword(ResourceStrings.GetInternedString("", 60594)).Space();
        }
        list.Keyword(ResourceStrings.GetInternedString("", 63667)).Space().Add(orderBy);
        Get();
        list.Symbol(ResourceStrings.GetInternedString("", 62372));

        // The optional tail consumes two tokens, writes a keyword and opening symbol, lets
        // ParsePartitionClause append into the same list, then consumes and writes the closing
        // symbol.
        if (GetWayNode().Data == 1)
        {
            Get();
            Get();
            list.Space().Keyword(ResourceStrings.GetInternedString("", 57466)).Symbol(ResourceStrings.GetInternedString("", 57973));
            ParsePartitionClause(list);
            Get();
            list.Symbol(ResourceStrings.GetInternedString("", 62372));
        }
    }

    /// <summary>
    /// Builds a case-function node holding a list of test/result items and an optional else
    /// expression.
    /// </summary>
    public void ParseCaseFunction(out SQLExpressionItem a)
    {
        SQLExpressionCaseFunction caseFunction = new SQLExpressionCaseFunction(SQLContext);
        a = caseFunction;
        Get();

        SQLCaseFunctionItem item;
        // Index 0 parses a value expression first and then pairs whose tests are plain
        // expressions; index 1 has no value and parses tests with ParseOrExpression; both forms
        // need at least one pair before the loop.
        switch (GetWayNode().Data)
        {
            case 0:
                ParseExpressionItem(out caseFunction.Value);
                // Each item is added to caseFunction before its fields are parsed; the out
                // arguments then fill item.Test and item.Result in place.
                item = new SQLCaseFunctionItem(SQLContext);
                caseFunction.Add(item);
                // These Get() calls consume the token before each test and the one between test
                // and result.
                Get();
                ParseExpressionItem(out item.Test);
                Get();
                ParseExpressionItem(out item.Result);
                // Repeats while the index says another pair follows; with two extra pairs it runs
                // twice, giving three items in total.
                while (GetWayNode().Data == 1)
                {
                    item = new SQLCaseFunctionItem(SQLContext);
                    caseFunction.Add(item);
                    Get();
                    ParseExpressionItem(out item.Test);
                    Get();
                    ParseExpressionItem(out item.Result);
                }
                break;
            case 1:
                item = new SQLCaseFunctionItem(SQLContext);
                caseFunction.Add(item);
                Get();
                ParseOrExpression(out item.Test);
                Get();
                ParseExpressionItem(out item.Result);
                while (GetWayNode().Data == 1)
                {
                    item = new SQLCaseFunctionItem(SQLContext);
                    caseFunction.Add(item);
                    Get();
                    ParseOrExpression(out item.Test);
                    Get();
                    ParseExpressionItem(out item.Result);
                }
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }

        // The else part is optional; when absent ElseExpression is left untouched.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out caseFunction.ElseExpression);
        }

        // The closing token is consumed whether or not an else part was parsed.
        Get();
    }

    /// <summary>
    /// Fills a cast node's operand and target type; two tokens are consumed before the operand, one
    /// between operand and type, and one after the type.
    /// </summary>
    public void ParseCastExpression(out SQLExpressionItem a)
    {
        SQLExpressionCast cast = new SQLExpressionCast(SQLContext);
        a = cast;
        Get();
        Get();

        switch (GetWayNode().Data)
        {
            case 0:
                ParseExpressionItem(out cast.LExpression);
                break;
            // Index 1 wraps a sub-select as the operand: a node list holding a keyword and a
            // SQLExpressionSelect whose SubQuery is parsed between two consumed tokens.
            case 1:
                Get();
                AstNodeWithList list = new AstNodeWithList(SQLContext);
                cast.LExpression = new SQLExpressionNodeList(SQLContext);
                ((SQLExpressionNodeList)cast.LExpression).Items = list;
                SQLExpressionSelect select = new SQLExpressionSelect(SQLContext);
                list.AddKeyword(ResourceStrings.GetInternedString("", 58240));
                Get();
                ParseSubSelectStatement(out select.SubQuery);
                Get();
                // The select node is appended only after its sub-query is fully parsed.
                list.Add(select);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }

        Get();
        // SQLType writes the target type straight into cast.CastToType.
        SQLType(out cast.CastToType);
        Get();
    }

    /// <summary>
    /// Builds a substring node with two required arguments and an optional third, stored in Params
    /// in parse order.
    /// </summary>
    public void ParseSubStringFunction(out SQLExpressionItem a)
    {
        Get();
        Get();

        SQLExpressionItem argument;
        ParseExpressionItem(out argument);

        SQLExpressionFunctionSubString subString = new SQLExpressionFunctionSubString(SQLContext);
        a = subString;
        // Params is created fresh, so for a three-argument call it holds the arguments at
        // positions 0, 1 and 2.
        subString.Params = new SQLExpressionList(SQLContext);
        subString.Params.Add(argument);

        Get();
        ParseExpressionItem(out argument);
        subString.Params.Add(argument);

        // The third argument is parsed only when the index is 1; otherwise Params keeps two
        // entries.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out argument);
            subString.Params.Add(argument);
        }

        Get();
    }

    /// <summary>
    /// Builds a string-typed text list: builtin name, opening symbol, a first argument, an optional
    /// separator, a second argument, an optional third argument after a symbol, and a closing
    /// symbol.
    /// </summary>
    public void ParseStringFunction(out SQLExpressionItem a)
    {
        AstNodeWithList list = new AstNodeWithList(SQLContext);
        SQLExpressionNodeList nodeList = new SQLExpressionNodeList(SQLContext);
        a = nodeList;
        // The result type is fixed to String whatever the argument types are.
        a.DataType = DbType.String;
        a.DataTypeName = ResourceStrings.GetInternedString("", 63000);
        nodeList.Items = list;

        Get();
        list.AddBuiltin(ResourceStrings.GetInternedString("", 60467));
        Get();
        list.AddSymbol(ResourceStrings.GetInternedString("", 57973));

        SQLExpressionItem argument;
        ParseExpressionItem(out argument);
        list.Add(argument);

        // The separator between the first two arguments is optional; if present it is either a
        // keyword spaced on both sides or a symbol followed by a space, and if absent the second
        // argument follows the first with no space.
        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    list.Space().Keyword(ResourceStrings.GetInternedString("", 59863)).Space();
                    break;
                case 1:
                    Get();
                    list.Symbol(ResourceStrings.GetInternedString("", 62373)).Space();
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }

        // The second argument is always required.
        ParseExpressionItem(out argument);
        list.Add(argument);

        if (GetWayNode().Data == 1)
        {
            Get();
            list.Symbol(ResourceStrings.GetInternedString("", 62373)).Space();
            ParseExpressionItem(out argument);
            list.Add(argument);
        }

        Get();
        list.AddSymbol(ResourceStrings.GetInternedString("", 62372));
    }

    /// <summary>
    /// Builds a text list: builtin name and opening symbol, an optional mode keyword, an optional
    /// leading expression, then a required keyword, the target expression and a closing symbol.
    /// </summary>
    public void ParseTrimFunction(out SQLExpressionItem a)
    {
        AstNodeWithList list = new AstNodeWithList(SQLContext);
        SQLExpressionNodeList nodeList = new SQLExpressionNodeList(SQLContext);
        a = nodeList;
        nodeList.Items = list;

        Get();
        Get();
        list.Builtin(ResourceStrings.GetInternedString("", 61634)).Symbol(ResourceStrings.GetInternedString("", 57973));

        // Index 0 writes no mode keyword; indexes 1 to 3 each consume one token and write their
        // own keyword with a trailing space.
        switch (GetWayNode().Data)
        {
            case 0:
                break;
            case 1:
                Get();
                list.Keyword(ResourceStrings.GetInternedString("", 57731)).Space();
                break;
            case 2:
                Get();
                list.Keyword(ResourceStrings.GetInternedString("", 60876)).Space();
                break;
            case 3:
                Get();
                list.Keyword(ResourceStrings.GetInternedString("", 60578)).Space();
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }

        SQLExpressionItem argument;
        // The leading expression is optional and is followed by a space so the required keyword
        // stays separated from it.
        if (GetWayNode().Data == 1)
        {
            ParseExpressionItem(out argument);
            list.Add(argument);
            list.Space();
        }

        // This keyword token is consumed unconditionally, so it must precede the target even when
        // no leading expression was given.
        Get();
        list.Keyword(ResourceStrings.GetInternedString("", 60356)).Space();
        ParseExpressionItem(out argument);
        list.Add(argument);
        Get();
        list.Symbol(ResourceStrings.GetInternedString("", 62372));
    }
}
}
