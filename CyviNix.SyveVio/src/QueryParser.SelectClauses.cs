/*
 * Parses SELECT subqueries into SQL syntax-tree objects by recursive descent: each method advances
 * with Get(), asks GetWayNode().Data which alternative applies, and fills the node it creates or
 * is handed. ParseSubQueryExpression chooses between a single select and a union list.
 * ParseSubQuerySelect runs ParseSelectBody and then tries each optional trailing clause in a fixed
 * order, so clauses are accepted only in that order. Generic results go on the node itself, while
 * dialect results (select options, INTO file, LIMIT, PROCEDURE, lock mode, charset, collation,
 * rollup) go on its Extender cast to a MySQL extender type. All methods share the parser's token
 * position, so each must consume exactly its own tokens before returning.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

partial class QueryParser : BaseParser
{
    public void ParseSubQueryExpression(out SQLSubQueryExpression expression)
    {
        // The decision value picks a plain select (0) or a union list (1); any other value throws
        // an Exception whose message comes from ResourceStrings, as every default branch in this
        // file does.
        switch (GetWayNode().Data)
        {
            case 0:
                ParseSubQuerySelect(out expression);
                break;
            case 1:
                // The Get calls before and after the union parse consume the tokens that bracket
                // the union list, so the caller resumes just past it.
                Get();
                expression = new SQLSubQueryExpressions(SQLContext);
                ParseSubQueryUnions((SQLSubQueryExpressions)expression);
                Get();
                break;
            default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
        }
    }
    public void ParseSubQuerySelect(out SQLSubQueryExpression expression)
    {
        // The expression is created first so the extender and the typed select below refer to the
        // same node the caller receives.
        expression = new SQLSubQuerySelectExpression(SQLContext);
        // The cast assumes the node's Extender is the MySQL select extender; any other extender
        // type throws InvalidCastException here.
        MySQLSubQuerySelectExpressionExtender extender = (MySQLSubQuerySelectExpressionExtender)expression.Extender;
        SQLSubQuerySelectExpression select = (SQLSubQuerySelectExpression)expression;
        ParseSelectBody(select);
        // Each trailing clause is optional and tested once, in this order; a clause that appears
        // out of order is not picked up by this method and is left for the caller.
        if (GetWayNode().Data == 1)/*FROM*/
        {
            ParseFromClause(out ((SQLSubQuerySelectExpression)expression).From);
        }
        if (GetWayNode().Data == 1)/*WHERE*/
        {
            // Consumes the clause keyword before parsing the condition, since
            // ParseOrExpressionTerm expects to start at the expression.
            Get();
            ParseOrExpressionTerm(out ((SQLSubQuerySelectExpression)expression).Where);
        }
        if (GetWayNode().Data == 1)/*GROUP BY*/
        {
            ParseGroupByList(out ((SQLSubQuerySelectExpression)expression).GroupBy);
        }
        if (GetWayNode().Data == 1)/*HAVING*/
        {
            Get();
            ParseOrExpressionTerm(out ((SQLSubQuerySelectExpression)expression).Having);
        }
        if (GetWayNode().Data == 1)/*ORDER BY*/
        {
            ParseOrderByClause(out ((SQLSubQuerySelectExpression)expression).OrderBy);
        }
        if (GetWayNode().Data == 1)/*LIMIT*/
        {
            // LIMIT, PROCEDURE and lock mode have no slot on the generic select node, so they are
            // stored on the extender.
            ParseLimit(out extender.Limit);
        }
        if (GetWayNode().Data == 1)/*PROCEDURE*/
        {
            ParseProcedureClause(out extender.Proc);
        }
        if (GetWayNode().Data == 1)/*FOR UPDATE LOCK IN SHARE MODE*/
        {
            ParseLockMode(extender);
        }
    }
    public void ParseSelectBody(SQLSubQuerySelectExpression select)
    {
        MySQLSubQuerySelectExpressionExtender extender = (MySQLSubQuerySelectExpressionExtender)select.Extender;
        // Consumes the leading keyword of the select before the mode and options are examined.
        Get();
        switch (GetWayNode().Data)
        {
            case 0:/*ALL*/
                Get();
                select.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
                break;
            case 1:/*DISTINCT*/
                Get();
                select.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
                break;
            case 2:/*DISTINCTROW*/
                Get();
                select.SelectMode = new SQLSubQuerySelectModeDistinctRow(SQLContext);
                break;
            // With no mode keyword no token is consumed and SelectMode is left null, which marks a
            // select without an explicit mode.
            case 3:
                select.SelectMode = null;
                break;
            default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
        }
        // Options are OR-ed into one flag set, so several options combine and a repeated option
        // leaves the flags unchanged.
        while (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:/*HIGH_PRIORITY*/
                    Get();
                    extender.Options |= MySQLSubQuerySelectOption.HighPriority;
                    break;
                case 1:/*STRAIGHT_JOIN*/
                    Get();
                    extender.Options |= MySQLSubQuerySelectOption.StraightJoin;
                    break;
                case 2:/*SQL_SMALL_RESULT*/
                    Get();
                    extender.Options |= MySQLSubQuerySelectOption.SQLSmallResult;
                    break;
                case 3:/*SQL_BIG_RESULT*/
                    Get();
                    extender.Options |= MySQLSubQuerySelectOption.SQLBigResult;
                    break;
                case 4:/*SQL_BUFFER_RESULT*/
                    Get();
                    extender.Options |= MySQLSubQuerySelectOption.SQLBufferResult;
                    break;
                case 5:/*SQL_CACHE*/
                    Get();
                    extender.Options |= MySQLSubQuerySelectOption.SQLCache;
                    break;
                case 6:/*SQL_NO_CACHE*/
                    Get();
                    extender.Options |= MySQLSubQuerySelectOption.SQLNoCache;
                    break;
                case 7:/*SQL_CALC_FOUND_ROWS*/
                    Get();
                    extender.Options |= MySQLSubQuerySelectOption.SQLCalcFoundRows;
                    break;
                default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
            }
        }
        // Select items are parsed after the mode and options; the optional INTO part follows them.
        ParseSelectItems(out select.SelectItems);
        if (GetWayNode().Data == 1)/*INTO*/
        {
            switch (GetWayNode().Data)
            {
                case 0:/*OUTFILE*/
                    // Two tokens are consumed before the file name, then a new outfile node
                    // replaces any previous IntoFile.
                    Get();
                    Get();
                    extender.IntoFile = new MySQLSelectIntoOutfile(SQLContext);
                    ParseTokenString(out extender.IntoFile.FileName);
                    if (GetWayNode().Data == 1)/*FIELDS*/
                    {
                        Get();
                        if (GetWayNode().Data == 1)/*TERMINATED*/
                        {
                            Get();
                            Get();
                            // IntoFile is typed as the base class, so outfile-only fields need the
                            // cast; it holds because the node was created just above as
                            // MySQLSelectIntoOutfile.
                            ParseTokenString(out ((MySQLSelectIntoOutfile)extender.IntoFile).FieldsTerminatedBy);
                        }
                        if (GetWayNode().Data == 1)/*[ OPTIONALLY ] ENCLOSED*/
                        {
                            // The inner check sets FieldsEnclosedByOptionally only when its
                            // keyword is present; otherwise the flag keeps its default.
                            if (GetWayNode().Data == 1) { Get();/*OPTIONALLY*/((MySQLSelectIntoOutfile)extender.IntoFile).FieldsEnclosedByOptionally = true; }
                            Get();
                            Get();
                            ParseTokenString(out ((MySQLSelectIntoOutfile)extender.IntoFile).FieldsEnclosedBy);
                        }
                        if (GetWayNode().Data == 1)/*ESCAPED*/
                        {
                            Get();
                            Get();
                            ParseTokenString(out ((MySQLSelectIntoOutfile)extender.IntoFile).FieldsEscapedBy);
                        }
                    }
                    // The line options are checked after the field options, and each sub-option
                    // inside both groups is optional.
                    if (GetWayNode().Data == 1)/*LINES*/
                    {
                        Get();
                        if (GetWayNode().Data == 1)/*STARTING*/
                        {
                            Get();
                            Get();
                            ParseTokenString(out ((MySQLSelectIntoOutfile)extender.IntoFile).LinesStartingBy);
                        }
                        if (GetWayNode().Data == 1)/*TERMINATED*/
                        {
                            Get();
                            Get();
                            ParseTokenString(out ((MySQLSelectIntoOutfile)extender.IntoFile).LinesTerminatedBy);
                        }
                    }
                    break;
                case 1:/*DUMPFILE*/
                    Get();
                    Get();
                    // The dump-file form takes only a file name, so none of the field or line
                    // options are parsed for it.
                    extender.IntoFile = new MySQLSelectIntoDumpFile(SQLContext);
                    ParseTokenString(out extender.IntoFile.FileName);
                    break;
                default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
            }
        }
    }
    public void ParseFromClause(out SQLFromClause fromClause)
    {
        // The clause object exists even when no sources follow, so From is never left null once
        // this method runs.
        fromClause = new SQLFromClause(SQLContext);
        Get();
        if (GetWayNode().Data == 1)
        {
            ParseFromSources(fromClause);
        }
    }
    public void ParseGroupByList(out SQLGroupByList groupBy)
    {
        groupBy = new SQLGroupByList(SQLContext);
        // Two Gets consume the grouping keywords; at least one expression is then required before
        // the comma loop.
        Get();
        Get();
        SQLExpressionItem item;
        ParseOrExpressionTerm(out item);
        groupBy.Add(item);
        while (GetWayNode().Data == 1)/*,*/
        {
            Get();
            ParseOrExpressionTerm(out item);
            groupBy.Add(item);
        }
        if (GetWayNode().Data == 1)/*WITH */
        {
            // Two tokens are consumed and only the WithRollup flag is recorded, so the rollup
            // keywords are not kept as nodes.
            Get();
            Get();
            ((MySQLGroupByListExtender)groupBy.Extender).WithRollup = true;
        }
    }
    /// <summary>
    /// Each branch reads integers from CurrentToken.val with int.Parse, which throws
    /// FormatException on non-numeric text and OverflowException beyond Int32 range.
    /// </summary>
    public void ParseLimit(out SQLLimit limit)
    {
        Get();
        switch (GetWayNode().Data)
        {
            // In this form the first number read becomes Limit and, after two more tokens, the
            // next becomes Offset.
            case 0:/*int_literal,OFFSET,int_literal*/
                Get();
                limit = new SQLLimitOffset(SQLContext);
                limit.Limit = int.Parse(CurrentToken.val);
                Get();
                Get();
                ((SQLOffsetLimit)limit).Offset = int.Parse(CurrentToken.val);
                break;
            // The comma form reads the offset first: tokens 10 , 20 give Offset 10 and Limit 20.
            case 1:/*int_literal,,int_literal*/
                Get();
                limit = new SQLOffsetLimit(SQLContext);
                ((SQLOffsetLimit)limit).Offset = int.Parse(CurrentToken.val);
                Get();
                Get();
                limit.Limit = int.Parse(CurrentToken.val);
                break;
            // A single number sets only Limit on a plain SQLLimit node.
            case 2:/*int_literal*/
                Get();
                limit = new SQLLimit(SQLContext);
                limit.Limit = int.Parse(CurrentToken.val);
                break;
            default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
        }
    }
    public void ParseProcedureClause(out SQLExpressionItem procedure)
    {
        // Consumes the clause keyword, then parses the procedure call as an expression item.
        Get();
        ParseExpressionItem(out procedure);
    }
    public void ParseLockMode(MySQLSubQuerySelectExpressionExtender extender)
    {
        switch (GetWayNode().Data)
        {
            // One form spans two tokens and the other four; the token counts here must match the
            // keywords or the parser position drifts.
            case 0:/*FOR UPDATE*/
                Get();
                Get();
                extender.Lock = MySQLSubQueryLockMode.ForUpdate;
                break;
            case 1:/*LOCK IN SHARE MODE*/
                Get();
                Get();
                Get();
                Get();
                extender.Lock = MySQLSubQueryLockMode.LockInShare;
                break;
            default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
        }
    }
    /// <summary>
    /// Parses a name followed by a parenthesized argument list and decides from the name whether
    /// the result is an aggregate or an ordinary function.
    /// </summary>
    public void ParseExpressionItem(out SQLExpressionItem item)
    {
        SQLQualifiedName name;
        switch (GetWayNode().Data)
        {
            case 0:
                ParseBuiltinQualifiedName(out name);
                break;
            case 1:
                ParseQualifiedNameParts(out name);
                break;
            default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
        }
        // Consumes the token after the name before the argument list is examined.
        Get();
        switch (GetWayNode().Data)
        {
            // An empty argument list always yields an aggregate node with only its Name set;
            // Prefix and Params are not assigned in this branch.
            case 0:/*)*/
                Get();
                item = new SQLExpressionAggregate(SQLContext);
                ((SQLExpressionAggregate)item).Name = name;
                break;
            case 1:/*<empty_set>,all_of_<paramlist>,)*/
                // The prefix defaults to All, so an explicit ALL and no prefix give the same
                // result; only DISTINCT changes it.
                SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;
                if (GetWayNode().Data == 1)/*ALL, DISTINCT*/
                {
                    switch (GetWayNode().Data)
                    {
                        case 0:/*ALL*/
                            Get();
                            break;
                        case 1:/*DISTINCT*/
                            Get();
                            prefix = SQLAggregateParamPrefix.Distinct;
                            break;
                        default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
                    }
                }
                SQLExpressionList parameters;
                ParseExpressionList(out parameters);
                // The context's name checks decide the node type, so the same syntax becomes an
                // aggregate only when the name is known as a prefixed, built-in or custom
                // aggregate.
                if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) ||
                    SQLContext.IsNameOfCustomAggregate(name))
                {
                    item = new SQLExpressionAggregate(SQLContext);
                    ((SQLExpressionAggregate)item).Name = name;
                    // Normalization runs on the name after it is attached to the node, so the node
                    // holds the normalized form.
                    SQLContext.AggregateNormalize(((SQLExpressionAggregate)item).Name);
                    ((SQLExpressionAggregate)item).Prefix = prefix;
                    ((SQLExpressionAggregate)item).Params = parameters;
                }
                else
                {
                    // Unknown names become functions, and the DISTINCT prefix parsed above is not
                    // stored on them.
                    item = new SQLExpressionFunction(SQLContext);
                    ((SQLExpressionFunction)item).Name = name;
                    ((SQLExpressionFunction)item).Params = parameters;
                }
                break;
            default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
        }
        // Consumes the final token of the call on every successful branch.
        Get();
    }
    public void ParseSelectItems(out SQLSelectItems items)
    {
        items = new SQLSelectItems(SQLContext);
        SQLSelectItem item;
        switch (GetWayNode().Data)
        {
            // This branch returns an empty item list without consuming tokens.
            case 0:
                break;
            case 1:
                ParseSelectItem7(out item);
                items.Add(item);
                // Items are separated by commas; the loop stops at the first token that is not a
                // separator, so a trailing comma is not allowed.
                while (GetWayNode().Data == 1)/*,*/
                {
                    Get();
                    ParseSelectItem7(out item);
                    items.Add(item);
                }
                break;
            default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
        }
    }
    public void ParseTokenString(out AstTokenString tokenString)
    {
        tokenString = new AstTokenString(SQLContext);
        MySQLastTokenStringExtender extender = (MySQLastTokenStringExtender)tokenString.Extender;
        // An optional character-set identifier may precede the literal and is stored on the
        // extender.
        if (GetWayNode().Data == 1)
        {
            ParseIdentifier(out extender.Charset);
        }
        Get();
        // The literal's raw token text is stored as read, with no unescaping in this method.
        tokenString.Token = CurrentToken.val;
        if (GetWayNode().Data == 1)/*COLLATE*/
        {
            Get();
            ParseIdentifier(out extender.Collation);
        }
    }
    public void ParseSelectItem7(out SQLSelectItem item)
    {
        switch (GetWayNode().Data)
        {
            // This branch consumes one token and produces an all-columns item with no table name.
            case 0:
                Get();
                item = new SQLSelectItemAllColumns(SQLContext);
                break;
            case 1:/*NAME_*,.,**/
                item = new SQLSelectItemAllTableColumns(SQLContext);
                ParseDatabaseObject(out ((SQLSelectItemAllTableColumns)item).DatabaseObject);
                // After the table or owner-qualified name, this Get consumes the remaining token
                // of the qualified form.
                Get();
                break;
            case 2:/*NAME_*/
                item = new SQLSelectItemExpression(SQLContext);
                ParseOrExpressionTerm(out ((SQLSelectItemExpression)item).Expression);
                SQLAliasExpression alias;
                if (GetWayNode().Data == 1)/*AS,NAME_*|<empty_set>*/
                {
                    alias = new SQLAliasExpressionAlias(SQLContext);
                    if(GetWayNode().Data==1)/*AS*/
                    { Get(); ((SQLAliasExpressionAlias)alias).AsKeyword = true; }
                    ParseAliasExpression(alias);
                    ((SQLSelectItemExpression)item).Alias = alias;
                }
                break;
            default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
        }
    }
    /// <summary>
    /// Parts are inserted at index 0, so the last-parsed name ends up first: for db.tbl, db is
    /// inserted giving [db], then tbl is inserted giving [tbl, db].
    /// </summary>
    public void ParseDatabaseObject(out SQLDatabaseObject databaseObject)
    {
        databaseObject = new SQLDatabaseObject(SQLContext);
        AstTokenIdentifier part;
        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    ParseIdentifier(out part);
                    databaseObject.Insert(0, part);
                    break;
                case 1:
                    // When the qualifier is skipped, an owner-typed part is inserted through
                    // InsertIdentifier instead of a parsed identifier, so the object still gets
                    // its qualifier position.
                    databaseObject.InsertIdentifier(0, "", false, MetadataNameType.ntObjectOwner);
                    break;
                default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
            }
            // Consumes the separator between qualifier and object name, in both branches above.
            Get();
        }
        ParseIdentifier(out part);
        databaseObject.Insert(0, part);
    }
    /// <summary>
    /// Used for a FROM clause and for a parenthesized group, and calls back into ParseFromSource6,
    /// so nested parentheses recurse through these two methods.
    /// </summary>
    public void ParseFromSources(SQLFromGroup group)
    {
        SQLFromSource source;
        ParseFromSource6(out source);
        // A null source is skipped so the group holds only real sources.
        if (source != null)
        {
            group.Add(source);
        }
        // Each further source is parsed as a join and added in order after the first.
        while (GetWayNode().Data == 1)
        {
            ParseJoinedSource(out source);
            if (source != null) { group.Add(source); }
        }
    }
    public void ParseFromSource6(out SQLFromSource source)
    {
        switch (GetWayNode().Data)
        {
            case 0:/*(*/
                Get();
                // Inside the parenthesis, the decision chooses between a nested source group and a
                // subquery; both consume the closing token afterwards.
                switch (GetWayNode().Data)
                {
                    case 0:
                        source = new SQLFromGroup(SQLContext);
                        ParseFromSources((SQLFromGroup)source);
                        Get();
                        break;
                    case 1:
                        source = new SQLFromQuery(SQLContext);
                        ParseSubSelect(out ((SQLFromQuery)source).SubQuery);
                        Get();
                        // A subquery source may carry an alias after its closing token.
                        if (GetWayNode().Data == 1)/*AS,NAME_*|<empty_set>*/
                        {
                            ParseAlias(out ((SQLFromQuery)source).Alias);
                        }
                        break;
                    default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
                }
                break;
            // A name followed by an argument list is a table function; the Gets around the list
            // consume its opening and closing tokens.
            case 1:/*NAME_*,(*/
                source = new SQLFromFunction(SQLContext);
                ParseDatabaseObject(out ((SQLFromFunction)source).Name);
                Get();
                ParseExpressionList(out ((SQLFromFunction)source).Params);
                Get();
                if (GetWayNode().Data == 1)/*AS,NAME_*|<empty_set>*/
                {
                    ParseAlias(out ((SQLFromFunction)source).Alias);
                }
                break;
            // A plain name is a table or view reference with an optional alias.
            case 2:/*NAME_*/
                source = new SQLFromObject(SQLContext);
                ParseDatabaseObject(out ((SQLFromObject)source).Name);
                if (GetWayNode().Data == 1)/*AS,NAME_*|<empty_set>*/
                {
                    ParseAlias(out ((SQLFromObject)source).Alias);
                }
                break;
            default: throw new Exception(ResourceStrings.GetInternedString("MQCBAAIYFRQZFhEGBxZJDxkUBwYZ", 63448));
        }
    }
}
}
