/*
 * Builds SQL syntax-tree nodes for object names, FROM sources, joins, aliases, table hints and
 * operator symbols, using a token reader driven by a decision table. At each branch point the code
 * reads GetWayNode().Data to pick an alternative, calls Get() to consume tokens, and reads t.val
 * after Get() when it needs the consumed text. ReadFromGroupItems, ReadFromSource and
 * ReadJoinedSource call one another to build nested SQLFromGroup trees, and ReadObjectName,
 * ReadAlias and ReadTableHintList fill in their parts. Any Data value outside a switch's cases
 * throws an Exception whose message comes from ResourceStrings. The overrides at the end pair each
 * WayCalc hook with a public entry point that turns an out-parameter parser into a return value.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4: BaseParser{

    /// <summary>
    /// Reads a dotted object name of one to four parts: nested Data == 1 checks decide how many
    /// leading parts come before the final identifier. Each leading part is either a parsed
    /// identifier or an identifier made by InsertIdentifier, and is followed by one consumed token.
    /// Every part, the final one included, is inserted at position 0. Tracing a.b.c: a is inserted
    /// at 0, then b at 0, then c at 0, so the identifier read last is the last one put at index 0.
    /// </summary>
    public void ReadObjectName(out SQLDatabaseObject sqlDatabaseObject){
        // The object is created before any token is read, so a failing branch throws without
        // returning a partly built name.
        sqlDatabaseObject = new SQLDatabaseObject(this.SQLContext);
        AstTokenIdentifier astTokenIdentifier;
        // Each deeper if admits one more leading part, and the innermost switch reads the leftmost
        // part. With all three conditions true, the switches run in source order: the one below,
        // then the one after its closing brace, then the outermost one.
        if(this.GetWayNode().Data == 1){
            if(this.GetWayNode().Data == 1){
                if(this.GetWayNode().Data == 1){
                    // Alternative 0 parses a written identifier. Alternative 1 consumes no token
                    // and inserts an identifier built through InsertIdentifier with DoubleQuote
                    // quoting.
                    switch(this.GetWayNode().Data){
                        case 0:
                            {
                                this.ParseIdentifier(out astTokenIdentifier);
                                sqlDatabaseObject.Insert(0, astTokenIdentifier);
                                break;
                            }
                        case 1:
                            {
                                sqlDatabaseObject.InsertIdentifier(0, "", false, TokenQuotedType.DoubleQuote);
                                break;
                            }
                        default:
                            // A Data value other than 0 or 1 cannot start a name part and aborts
                            // the whole parse.
                            throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
                    // Consumes the token that separates this part from the next; ParseIdentifier
                    // is not called for it.
                    this.Get();
                }
                // Second leading part, read the same way as the first. It is reached when the two
                // outer checks succeed, whether or not the innermost one did.
                switch(this.GetWayNode().Data){
                    case 0:
                        {
                            this.ParseIdentifier(out astTokenIdentifier);
                            sqlDatabaseObject.Insert(0, astTokenIdentifier);
                            break;
                        }
                    case 1:
                        {
                            sqlDatabaseObject.InsertIdentifier(0, "", false, TokenQuotedType.DoubleQuote);
                            break;
                        }
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
                this.Get();
            }
            // Outermost leading part, reached whenever the first Data == 1 check succeeded.
            switch(this.GetWayNode().Data){
                case 0:
                    {
                        this.ParseIdentifier(out astTokenIdentifier);
                        sqlDatabaseObject.Insert(0, astTokenIdentifier);
                        break;
                    }
                case 1:
                    {
                        sqlDatabaseObject.InsertIdentifier(0, "", false, TokenQuotedType.DoubleQuote);
                        break;
                    }
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            this.Get();
        }
        // Every path ends here, so a name always has at least this one parsed identifier.
        this.ParseIdentifier(out astTokenIdentifier);
        sqlDatabaseObject.Insert(0, astTokenIdentifier);
    }

    /// <summary>
    /// Parses a local-variable operation in three steps: a variable token, an operator symbol, and
    /// the expression that follows. The result is declared as SQLExpressionItem, so each field
    /// access casts back to SQLExpressionLocalVarOperation.
    /// </summary>
    public void ReadLocalVariableExpression(out SQLExpressionItem sqlExpressionItem){
        sqlExpressionItem = new SQLExpressionLocalVarOperation(this.SQLContext);
        // The variable token is consumed first so that t.val holds its text for the
        // AstTokenBuiltin below.
        this.Get();
        ((SQLExpressionLocalVarOperation) sqlExpressionItem).LocalVariableName = new AstTokenBuiltin(this.SQLContext, this.t.val);
        // Passing Operation and Expression by out writes straight into those fields of the node,
        // which C# allows only because they are fields and not properties.
        this.ReadOperatorSymbol(out ((SQLExpressionLocalVarOperation) sqlExpressionItem).Operation);
        this.ParseExpression(out ((SQLExpressionLocalVarOperation) sqlExpressionItem).Expression);
    }

    /// <summary>
    /// All nine alternatives consume exactly one token. The switch only checks that the current
    /// node is one of the allowed operator alternatives 0 to 8, and any other value throws before a
    /// token is consumed.
    /// </summary>
    public void ReadOperatorSymbol(out AstTokenSymbol astTokenSymbol){
        switch(this.GetWayNode().Data){
            case 0:
                {
                    this.Get();
                    break;
                }
            case 1:
                {
                    this.Get();
                    break;
                }
            case 2:
                {
                    this.Get();
                    break;
                }
            case 3:
                {
                    this.Get();
                    break;
                }
            case 4:
                {
                    this.Get();
                    break;
                }
            case 5:
                {
                    this.Get();
                    break;
                }
            case 6:
                {
                    this.Get();
                    break;
                }
            case 7:
                {
                    this.Get();
                    break;
                }
            case 8:
                {
                    this.Get();
                    break;
                }
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        // The symbol text comes from t.val after Get(), so the node records the actual operator
        // written in the source, whichever alternative matched.
        astTokenSymbol = new AstTokenSymbol(this.SQLContext, this.t.val);
    }

    /// <summary>
    /// Fills an existing group with one leading source followed by any number of joined sources.
    /// The loop runs while the table reports Data == 1, and each pass appends one source built by
    /// ReadJoinedSource.
    /// </summary>
    public void ReadFromGroupItems(SQLFromGroup sqlFromGroup){
        SQLFromSource sqlFromSource;
        this.ReadFromSource(out sqlFromSource);
        // The result is added only when it is non-null, so the group holds only sources that were
        // actually built.
        if(sqlFromSource!=null)
            sqlFromGroup.Add(sqlFromSource);
        // ReadJoinedSource may itself read further joins into a nested group, so one pass of this
        // loop can consume several join clauses.
        while(this.GetWayNode().Data == 1){
            this.ReadJoinedSource(out sqlFromSource);
            if(sqlFromSource!=null)
                sqlFromGroup.Add(sqlFromSource);
        }
    }

    /// <summary>
    /// Dispatches on the current node to one of six shapes: a bracketed nested group or subquery, a
    /// user function call, a plain object with optional alias and hints, a full-text query, a
    /// built-in function reached through alternative 0.4, or a built-in function whose name is a
    /// fixed keyword. Every path either assigns sqlFromSource or throws.
    /// </summary>
    public void ReadFromSource(out SQLFromSource sqlFromSource){
        switch(this.GetWayNode().Data){
            // Alternative 0 covers every shape that starts with a name or bracket. Alternative 1
            // is the fixed-keyword built-in function handled at the bottom.
            case 0:
                {
                    switch(this.GetWayNode().Data){
                        case 0:
                            {
                                // Consumes the opening token shared by the nested group and the
                                // subquery, before the inner switch decides between them.
                                this.Get();
                                switch(this.GetWayNode().Data){
                                    case 0:
                                        {
                                            // A nested group is read by recursing into
                                            // ReadFromGroupItems, so bracketed FROM lists can nest
                                            // to any depth.
                                            sqlFromSource = new SQLFromGroup(this.SQLContext);
                                            this.ReadFromGroupItems((SQLFromGroup) sqlFromSource);
                                            // Consumes the token that closes the nested group; the
                                            // group itself gets no alias here.
                                            this.Get();
                                            break;
                                        }
                                    case 1:
                                        {
                                            sqlFromSource = new SQLFromQuery(this.SQLContext);
                                            // ParseSubSelectStatement writes the subquery straight
                                            // into the SubQuery field through out, and the
                                            // following Get() consumes the closing token.
                                            this.ParseSubSelectStatement(out ((SQLFromQuery) sqlFromSource).SubQuery);
                                            this.Get();
                                            // The alias is optional and checked before the column
                                            // list, so a column list can be read only after the
                                            // alias check has run.
                                            if(this.GetWayNode().Data == 1)
                                                this.ReadAlias(out sqlFromSource.Alias);
                                            // The optional column-name list is framed by two
                                            // consumed tokens around ParseAliasExpressions.
                                            if(this.GetWayNode().Data == 1){
                                                this.Get();
                                                this.ParseAliasExpressions(out ((SQLFromQuery) sqlFromSource).ColumnNamesList);
                                                this.Get();
                                            }
                                            break;
                                        }
                                    default:
                                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                                break;
                            }
                        case 1:
                            {
                                // User function source: the name is read as a full object name, so
                                // qualified function names such as a.b are accepted.
                                sqlFromSource = new SQLFromFunction(this.SQLContext);
                                this.ReadObjectName(out ((SQLFromFunction) sqlFromSource).Name);
                                // The tokens before and after the argument list are consumed here
                                // and after ParseArgumentList, so ParseArgumentList sees only the
                                // arguments.
                                this.Get();
                                this.ParseArgumentList(out ((SQLFromFunction) sqlFromSource).Params);
                                this.Get();
                                if(this.GetWayNode().Data == 1)
                                    this.ReadAlias(out sqlFromSource.Alias);
                                if(this.GetWayNode().Data == 1){
                                    this.Get();
                                    this.ParseAliasExpressions(out ((SQLFromFunction) sqlFromSource).ColumnNamesList);
                                    this.Get();
                                }
                                break;
                            }
                        case 2:
                            {
                                sqlFromSource = new SQLFromObject(this.SQLContext);
                                // The cast assumes this source's Extender is an
                                // MSSQLFromSourceExtender. If Extender is some other type, the
                                // cast throws InvalidCastException before the name is read.
                                MSSQLFromSourceExtender mss = (MSSQLFromSourceExtender) sqlFromSource.Extender;
                                this.ReadObjectName(out ((SQLFromObject) sqlFromSource).Name);
                                // Alias is checked before hints, so hints written after an alias
                                // are taken, while anything the table does not flag with Data == 1
                                // ends the source.
                                if(this.GetWayNode().Data == 1)
                                    this.ReadAlias(out sqlFromSource.Alias);
                                // Table hints are stored on the extender and not on the
                                // SQLFromObject, so code reading the hints must look at
                                // ObjectJoinHint through the extender.
                                if(this.GetWayNode().Data == 1)
                                    this.ReadTableHintList(out mss.ObjectJoinHint);
                                break;
                            }
                        case 3:
                            {
                                // Full-text source: the function keyword is picked from two
                                // alternatives and stored as a keyword from ResourceStrings, not
                                // from t.val. The consumed token's spelling is therefore not kept.
                                sqlFromSource = new MSSQLFromFullTextQuery(this.SQLContext);
                                switch(this.GetWayNode().Data){
                                    case 0:
                                        {
                                            this.Get();
                                            ((MSSQLFromFullTextQuery) sqlFromSource).FuncName = new AstTokenKeyword(this.SQLContext, ResourceStrings.GetInternedString("", 59550));
                                            break;
                                        }
                                    case 1:
                                        {
                                            this.Get();
                                            ((MSSQLFromFullTextQuery) sqlFromSource).FuncName = new AstTokenKeyword(this.SQLContext, ResourceStrings.GetInternedString("", 58791));
                                            break;
                                        }
                                    default:
                                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                                // Consumes the token between the function keyword and the target
                                // object name.
                                this.Get();
                                // The full-text node's Name is reached through a cast to
                                // SQLFromObject, so the name is stored in the field that plain
                                // object sources also use.
                                this.ReadObjectName(out ((SQLFromObject) sqlFromSource).Name);
                                this.Get();
                                // The column slot is either a parsed object column (alternative 0)
                                // or a single consumed token (alternative 1). In the second case
                                // FromCol is left unset.
                                switch(this.GetWayNode().Data){
                                    case 0:
                                        {
                                            this.ParseObjectColumn(out ((MSSQLFromFullTextQuery) sqlFromSource).FromCol);
                                            break;
                                        }
                                    case 1:
                                        {
                                            this.Get();
                                            break;
                                        }
                                    default:
                                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                                this.Get();
                                AstTokenString astTokenString;
                                // The search text is read with ParseNameToken and stored in What.
                                this.ParseNameToken(out astTokenString);
                                ((MSSQLFromFullTextQuery) sqlFromSource).What = astTokenString;
                                // An optional count takes two tokens, and the second one's text
                                // becomes Count. For example, with a separator then 10, Count
                                // holds the text "10".
                                if(this.GetWayNode().Data == 1){
                                    this.Get();
                                    this.Get();
                                    ((MSSQLFromFullTextQuery) sqlFromSource).Count = new AstTokenNumber(this.SQLContext, this.t.val);
                                }
                                // Consumes the token that closes the full-text argument list,
                                // before the optional alias.
                                this.Get();
                                if(this.GetWayNode().Data == 1)
                                    this.ReadAlias(out sqlFromSource.Alias);
                                break;
                            }
                        case 4:
                            {
                                // Alternative 0.4 consumes one leading token before reading the
                                // name; apart from that its steps match the user-function shape.
                                this.Get();
                                sqlFromSource = new SQLFromBuiltInFunction(this.SQLContext);
                                this.ReadObjectName(out ((SQLFromFunction) sqlFromSource).Name);
                                this.Get();
                                this.ParseArgumentList(out ((SQLFromFunction) sqlFromSource).Params);
                                this.Get();
                                if(this.GetWayNode().Data == 1)
                                    this.ReadAlias(out sqlFromSource.Alias);
                                break;
                            }
                        default:
                            throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
                    break;
                }
            case 1:
                {
                    // Built-in function whose name is fixed: the Name object is created here and
                    // filled with a keyword from ResourceStrings instead of being parsed with
                    // ReadObjectName.
                    sqlFromSource = new SQLFromBuiltInFunction(this.SQLContext);
                    ((SQLFromFunction) sqlFromSource).Name = new SQLDatabaseObject(this.SQLContext);
                    // The keyword token is consumed without reading its text; AddKeyword below
                    // supplies the stored spelling.
                    this.Get();
                    ((SQLFromFunction) sqlFromSource).Name.AddKeyword(ResourceStrings.GetInternedString("", 60020));
                    // Consumes the token before the argument list; the Get() after
                    // ParseArgumentList consumes the token after it.
                    this.Get();
                    this.ParseArgumentList(out ((SQLFromFunction) sqlFromSource).Params);
                    this.Get();
                    if(this.GetWayNode().Data == 1)
                        this.ReadAlias(out sqlFromSource.Alias);
                    break;
                }
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Reads one source that follows the first source in a FROM list. Alternative 0 gives a source
    /// with no join kind, alternative 1 a cross join, and alternative 2 a qualified join with an ON
    /// condition. Alternative 2 can recurse to collect joins nested before their ON, and wraps them
    /// in a group.
    /// </summary>
    public void ReadJoinedSource(out SQLFromSource sqlFromSource){
        switch(this.GetWayNode().Data){
            case 0:
                {
                    // One token is consumed before the source, and JoinKind is set to null so the
                    // source carries no join kind.
                    this.Get();
                    this.ReadFromSource(out sqlFromSource);
                    sqlFromSource.JoinKind = null;
                    break;
                }
            case 1:
                {
                    // Two tokens are consumed before a cross join's source, and no ON condition is
                    // read for it.
                    this.Get();
                    this.Get();
                    this.ReadFromSource(out sqlFromSource);
                    sqlFromSource.JoinKind = new SQLJoinKindCross(this.SQLContext);
                    break;
                }
            case 2:
                {
                    SQLJoinKind sqlJoinKind;
                    sqlJoinKind = null;
                    switch(this.GetWayNode().Data){
                        case 0:
                            {
                                switch(this.GetWayNode().Data){
                                    // Alternative 0 makes an inner join without consuming a token,
                                    // and alternative 1 consumes one keyword token first; both
                                    // give the same SQLJoinKindInner.
                                    case 0:
                                        {
                                            sqlJoinKind = new SQLJoinKindInner(this.SQLContext);
                                            break;
                                        }
                                    case 1:
                                        {
                                            this.Get();
                                            sqlJoinKind = new SQLJoinKindInner(this.SQLContext);
                                            break;
                                        }
                                    case 2:
                                        {
                                            // Picks left, right or full by consuming one token.
                                            // The optional outer flag below casts to
                                            // SQLJoinKindOuter, which assumes all three kinds can
                                            // be cast to that type.
                                            switch(this.GetWayNode().Data){
                                                case 0:
                                                    {
                                                        this.Get();
                                                        sqlJoinKind = new SQLJoinKindLeft(this.SQLContext);
                                                        break;
                                                    }
                                                case 1:
                                                    {
                                                        this.Get();
                                                        sqlJoinKind = new SQLJoinKindRight(this.SQLContext);
                                                        break;
                                                    }
                                                case 2:
                                                    {
                                                        this.Get();
                                                        sqlJoinKind = new SQLJoinKindFull(this.SQLContext);
                                                        break;
                                                    }
                                                default:
                                                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                            }
                                            // When the table flags it, the extra token is consumed
                                            // and Outer is set to true on the join kind.
                                            if(this.GetWayNode().Data == 1){
                                                this.Get();
                                                ((SQLJoinKindOuter) sqlJoinKind).Outer = true;
                                            }
                                            break;
                                        }
                                    default:
                                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                                // An optional extra keyword from SkipJoinKeyword's four
                                // alternatives is consumed and not recorded in the tree.
                                if(this.GetWayNode().Data == 1)
                                    this.SkipJoinKeyword();
                                break;
                            }
                        case 1:
                            {
                                // Alternative 1 consumes no token here and builds an inner join
                                // with Inner set to false; the Get() below then consumes the join
                                // keyword.
                                sqlJoinKind = new SQLJoinKindInner(this.SQLContext);
                                ((SQLJoinKindInner) sqlJoinKind).Inner = false;
                                break;
                            }
                        default:
                            throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }
                    // Consumes the join keyword before the joined source.
                    this.Get();
                    this.ReadFromSource(out sqlFromSource);
                    // If another join follows before this join's ON, the source read so far
                    // becomes the first member of a new group, and the following joined sources
                    // are added after it. Tracing A JOIN B JOIN C ON x ON y: B and the C join go
                    // into one group, the C join takes ON x, and the group takes ON y.
                    if(this.GetWayNode().Data == 1){
                        SQLFromGroup sqlFromGroup;
                        sqlFromGroup = new SQLFromGroup(this.SQLContext);
                        sqlFromGroup.Add(sqlFromSource);
                        sqlFromSource = sqlFromGroup;
                        SQLFromSource sqlFromSource2;
                        // At least one joined source is read on entering this branch, and the loop
                        // then reads more while Data == 1. Each recursive call sets its own join
                        // kind and ON condition.
                        this.ReadJoinedSource(out sqlFromSource2);
                        sqlFromGroup.Add(sqlFromSource2);
                        while(this.GetWayNode().Data == 1){
                            this.ReadJoinedSource(out sqlFromSource2);
                            sqlFromGroup.Add(sqlFromSource2);
                        }
                    }
                    // The join kind and ON condition are set only after the nested joins are read,
                    // so they belong to the outer source or group and not to the last nested join.
                    sqlFromSource.JoinKind = sqlJoinKind;
                    this.Get();
                    // Consumes the ON token, then writes the condition straight into the JoinOn
                    // field.
                    this.ParseWhereCondition(out sqlFromSource.JoinOn);
                    break;
                }
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Builds an alias node. Alternative 1 consumes an optional keyword token and sets AsKeyword,
    /// and any other Data value skips it without error. The identifier is then always parsed.
    /// </summary>
    public void ReadAlias(out SQLAliasObjectAlias sqlAliasObjectAlias){
        sqlAliasObjectAlias = new SQLAliasObjectAlias(this.SQLContext);
        // This switch has no default, unlike the others in this class, so a missing keyword is
        // normal and does not throw.
        switch(this.GetWayNode().Data){
            case 1:
                {
                    this.Get();
                    sqlAliasObjectAlias.AsKeyword = true;
                    break;
                }
        }
        // The alias identifier is required; whether it is accepted is decided by ParseIdentifier.
        this.ParseIdentifier(out sqlAliasObjectAlias.Alias);
    }

    /// <summary>
    /// Reads a bracketed, comma-style list of table hints. The node is built from fixed keyword and
    /// symbol strings from ResourceStrings plus each hint node from ReadHintItem, so the stored
    /// text does not depend on the spelling of the consumed tokens.
    /// </summary>
    public void ReadTableHintList(out AstNodeWithList astNodeWithList){
        astNodeWithList = new AstNodeWithList(this.SQLContext);
        // An optional leading token is consumed when the table flags it; the output is the same
        // either way.
        if(this.GetWayNode().Data == 1)
            this.Get();
        this.Get();
        // The keyword and opening symbol are added once, before the first hint, and the closing
        // symbol is added only after the loop.
        astNodeWithList.AddKeyword(ResourceStrings.GetInternedString("", 59122));
        astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 57973));
        AstNode astNode;
        // At least one hint is required; an empty list fails inside ReadHintItem.
        this.ReadHintItem(out astNode);
        astNodeWithList.Add(astNode);
        // Each further hint may have a separator token before it, consumed when Data == 1 and
        // skipped otherwise.
        while(this.GetWayNode().Data == 1){
            if(this.GetWayNode().Data == 1)
                this.Get();
            this.ReadHintItem(out astNode);
            // The separator symbol and a space go before each later hint, so the first hint has no
            // separator. For three hints the order is hint1, sep, space, hint2, sep, space, hint3.
            astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 62373));
            astNodeWithList.AddSpace();
            astNodeWithList.Add(astNode);
        }
        // Consumes the closing token, then adds the closing symbol.
        this.Get();
        astNodeWithList.AddSymbol(ResourceStrings.GetInternedString("", 62372));
    }

    /// <summary>
    /// Consumes one token that must match one of four alternatives (0 to 3) and keeps nothing; any
    /// other value throws before a token is consumed.
    /// </summary>
    public void SkipJoinKeyword(){
        switch(this.GetWayNode().Data){
            case 0:
                {
                    this.Get();
                    break;
                }
            case 1:
                {
                    this.Get();
                    break;
                }
            case 2:
                {
                    this.Get();
                    break;
                }
            case 3:
                {
                    this.Get();
                    break;
                }
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Consumes one token that must match one of 33 alternatives (0 to 32). Nothing is recorded, so
    /// a caller that needs the token's text has to read t.val after this returns.
    /// </summary>
    public void ConsumeSmallKeywordSet(){
        switch(this.GetWayNode().Data){
            case 0:
                {
                    this.Get();
                    break;
                }
            case 1:
                {
                    this.Get();
                    break;
                }
            case 2:
                {
                    this.Get();
                    break;
                }
            case 3:
                {
                    this.Get();
                    break;
                }
            case 4:
                {
                    this.Get();
                    break;
                }
            case 5:
                {
                    this.Get();
                    break;
                }
            case 6:
                {
                    this.Get();
                    break;
                }
            case 7:
                {
                    this.Get();
                    break;
                }
            case 8:
                {
                    this.Get();
                    break;
                }
            case 9:
                {
                    this.Get();
                    break;
                }
            case 10:
                {
                    this.Get();
                    break;
                }
            case 11:
                {
                    this.Get();
                    break;
                }
            case 12:
                {
                    this.Get();
                    break;
                }
            case 13:
                {
                    this.Get();
                    break;
                }
            case 14:
                {
                    this.Get();
                    break;
                }
            case 15:
                {
                    this.Get();
                    break;
                }
            case 16:
                {
                    this.Get();
                    break;
                }
            case 17:
                {
                    this.Get();
                    break;
                }
            case 18:
                {
                    this.Get();
                    break;
                }
            case 19:
                {
                    this.Get();
                    break;
                }
            case 20:
                {
                    this.Get();
                    break;
                }
            case 21:
                {
                    this.Get();
                    break;
                }
            case 22:
                {
                    this.Get();
                    break;
                }
            case 23:
                {
                    this.Get();
                    break;
                }
            case 24:
                {
                    this.Get();
                    break;
                }
            case 25:
                {
                    this.Get();
                    break;
                }
            case 26:
                {
                    this.Get();
                    break;
                }
            case 27:
                {
                    this.Get();
                    break;
                }
            case 28:
                {
                    this.Get();
                    break;
                }
            case 29:
                {
                    this.Get();
                    break;
                }
            case 30:
                {
                    this.Get();
                    break;
                }
            case 31:
                {
                    this.Get();
                    break;
                }
            case 32:
                {
                    this.Get();
                    break;
                }
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Consumes one token that must match one of 204 alternatives (0 to 203). Every case does the
    /// same single Get(), so this only validates and advances. The caller reads t.val afterwards if
    /// it needs the text.
    /// </summary>
    public void ConsumeLargeKeywordSet(){
        switch(this.GetWayNode().Data){
            case 0:
                {
                    this.Get();
                    break;
                }
            case 1:
                {
                    this.Get();
                    break;
                }
            case 2:
                {
                    this.Get();
                    break;
                }
            case 3:
                {
                    this.Get();
                    break;
                }
            case 4:
                {
                    this.Get();
                    break;
                }
            case 5:
                {
                    this.Get();
                    break;
                }
            case 6:
                {
                    this.Get();
                    break;
                }
            case 7:
                {
                    this.Get();
                    break;
                }
            case 8:
                {
                    this.Get();
                    break;
                }
            case 9:
                {
                    this.Get();
                    break;
                }
            case 10:
                {
                    this.Get();
                    break;
                }
            case 11:
                {
                    this.Get();
                    break;
                }
            case 12:
                {
                    this.Get();
                    break;
                }
            case 13:
                {
                    this.Get();
                    break;
                }
            case 14:
                {
                    this.Get();
                    break;
                }
            case 15:
                {
                    this.Get();
                    break;
                }
            case 16:
                {
                    this.Get();
                    break;
                }
            case 17:
                {
                    this.Get();
                    break;
                }
            case 18:
                {
                    this.Get();
                    break;
                }
            case 19:
                {
                    this.Get();
                    break;
                }
            case 20:
                {
                    this.Get();
                    break;
                }
            case 21:
                {
                    this.Get();
                    break;
                }
            case 22:
                {
                    this.Get();
                    break;
                }
            case 23:
                {
                    this.Get();
                    break;
                }
            case 24:
                {
                    this.Get();
                    break;
                }
            case 25:
                {
                    this.Get();
                    break;
                }
            case 26:
                {
                    this.Get();
                    break;
                }
            case 27:
                {
                    this.Get();
                    break;
                }
            case 28:
                {
                    this.Get();
                    break;
                }
            case 29:
                {
                    this.Get();
                    break;
                }
            case 30:
                {
                    this.Get();
                    break;
                }
            case 31:
                {
                    this.Get();
                    break;
                }
            case 32:
                {
                    this.Get();
                    break;
                }
            case 33:
                {
                    this.Get();
                    break;
                }
            case 34:
                {
                    this.Get();
                    break;
                }
            case 35:
                {
                    this.Get();
                    break;
                }
            case 36:
                {
                    this.Get();
                    break;
                }
            case 37:
                {
                    this.Get();
                    break;
                }
            case 38:
                {
                    this.Get();
                    break;
                }
            case 39:
                {
                    this.Get();
                    break;
                }
            case 40:
                {
                    this.Get();
                    break;
                }
            case 41:
                {
                    this.Get();
                    break;
                }
            case 42:
                {
                    this.Get();
                    break;
                }
            case 43:
                {
                    this.Get();
                    break;
                }
            case 44:
                {
                    this.Get();
                    break;
                }
            case 45:
                {
                    this.Get();
                    break;
                }
            case 46:
                {
                    this.Get();
                    break;
                }
            case 47:
                {
                    this.Get();
                    break;
                }
            case 48:
                {
                    this.Get();
                    break;
                }
            case 49:
                {
                    this.Get();
                    break;
                }
            case 50:
                {
                    this.Get();
                    break;
                }
            case 51:
                {
                    this.Get();
                    break;
                }
            case 52:
                {
                    this.Get();
                    break;
                }
            case 53:
                {
                    this.Get();
                    break;
                }
            case 54:
                {
                    this.Get();
                    break;
                }
            case 55:
                {
                    this.Get();
                    break;
                }
            case 56:
                {
                    this.Get();
                    break;
                }
            case 57:
                {
                    this.Get();
                    break;
                }
            case 58:
                {
                    this.Get();
                    break;
                }
            case 59:
                {
                    this.Get();
                    break;
                }
            case 60:
                {
                    this.Get();
                    break;
                }
            case 61:
                {
                    this.Get();
                    break;
                }
            case 62:
                {
                    this.Get();
                    break;
                }
            case 63:
                {
                    this.Get();
                    break;
                }
            case 64:
                {
                    this.Get();
                    break;
                }
            case 65:
                {
                    this.Get();
                    break;
                }
            case 66:
                {
                    this.Get();
                    break;
                }
            case 67:
                {
                    this.Get();
                    break;
                }
            case 68:
                {
                    this.Get();
                    break;
                }
            case 69:
                {
                    this.Get();
                    break;
                }
            case 70:
                {
                    this.Get();
                    break;
                }
            case 71:
                {
                    this.Get();
                    break;
                }
            case 72:
                {
                    this.Get();
                    break;
                }
            case 73:
                {
                    this.Get();
                    break;
                }
            case 74:
                {
                    this.Get();
                    break;
                }
            case 75:
                {
                    this.Get();
                    break;
                }
            case 76:
                {
                    this.Get();
                    break;
                }
            case 77:
                {
                    this.Get();
                    break;
                }
            case 78:
                {
                    this.Get();
                    break;
                }
            case 79:
                {
                    this.Get();
                    break;
                }
            case 80:
                {
                    this.Get();
                    break;
                }
            case 81:
                {
                    this.Get();
                    break;
                }
            case 82:
                {
                    this.Get();
                    break;
                }
            case 83:
                {
                    this.Get();
                    break;
                }
            case 84:
                {
                    this.Get();
                    break;
                }
            case 85:
                {
                    this.Get();
                    break;
                }
            case 86:
                {
                    this.Get();
                    break;
                }
            case 87:
                {
                    this.Get();
                    break;
                }
            case 88:
                {
                    this.Get();
                    break;
                }
            case 89:
                {
                    this.Get();
                    break;
                }
            case 90:
                {
                    this.Get();
                    break;
                }
            case 91:
                {
                    this.Get();
                    break;
                }
            case 92:
                {
                    this.Get();
                    break;
                }
            case 93:
                {
                    this.Get();
                    break;
                }
            case 94:
                {
                    this.Get();
                    break;
                }
            case 95:
                {
                    this.Get();
                    break;
                }
            case 96:
                {
                    this.Get();
                    break;
                }
            case 97:
                {
                    this.Get();
                    break;
                }
            case 98:
                {
                    this.Get();
                    break;
                }
            case 99:
                {
                    this.Get();
                    break;
                }
            case 100:
                {
                    this.Get();
                    break;
                }
            case 101:
                {
                    this.Get();
                    break;
                }
            case 102:
                {
                    this.Get();
                    break;
                }
            case 103:
                {
                    this.Get();
                    break;
                }
            case 104:
                {
                    this.Get();
                    break;
                }
            case 105:
                {
                    this.Get();
                    break;
                }
            case 106:
                {
                    this.Get();
                    break;
                }
            case 107:
                {
                    this.Get();
                    break;
                }
            case 108:
                {
                    this.Get();
                    break;
                }
            case 109:
                {
                    this.Get();
                    break;
                }
            case 110:
                {
                    this.Get();
                    break;
                }
            case 111:
                {
                    this.Get();
                    break;
                }
            case 112:
                {
                    this.Get();
                    break;
                }
            case 113:
                {
                    this.Get();
                    break;
                }
            case 114:
                {
                    this.Get();
                    break;
                }
            case 115:
                {
                    this.Get();
                    break;
                }
            case 116:
                {
                    this.Get();
                    break;
                }
            case 117:
                {
                    this.Get();
                    break;
                }
            case 118:
                {
                    this.Get();
                    break;
                }
            case 119:
                {
                    this.Get();
                    break;
                }
            case 120:
                {
                    this.Get();
                    break;
                }
            case 121:
                {
                    this.Get();
                    break;
                }
            case 122:
                {
                    this.Get();
                    break;
                }
            case 123:
                {
                    this.Get();
                    break;
                }
            case 124:
                {
                    this.Get();
                    break;
                }
            case 125:
                {
                    this.Get();
                    break;
                }
            case 126:
                {
                    this.Get();
                    break;
                }
            case 127:
                {
                    this.Get();
                    break;
                }
            case 128:
                {
                    this.Get();
                    break;
                }
            case 129:
                {
                    this.Get();
                    break;
                }
            case 130:
                {
                    this.Get();
                    break;
                }
            case 131:
                {
                    this.Get();
                    break;
                }
            case 132:
                {
                    this.Get();
                    break;
                }
            case 133:
                {
                    this.Get();
                    break;
                }
            case 134:
                {
                    this.Get();
                    break;
                }
            case 135:
                {
                    this.Get();
                    break;
                }
            case 136:
                {
                    this.Get();
                    break;
                }
            case 137:
                {
                    this.Get();
                    break;
                }
            case 138:
                {
                    this.Get();
                    break;
                }
            case 139:
                {
                    this.Get();
                    break;
                }
            case 140:
                {
                    this.Get();
                    break;
                }
            case 141:
                {
                    this.Get();
                    break;
                }
            case 142:
                {
                    this.Get();
                    break;
                }
            case 143:
                {
                    this.Get();
                    break;
                }
            case 144:
                {
                    this.Get();
                    break;
                }
            case 145:
                {
                    this.Get();
                    break;
                }
            case 146:
                {
                    this.Get();
                    break;
                }
            case 147:
                {
                    this.Get();
                    break;
                }
            case 148:
                {
                    this.Get();
                    break;
                }
            case 149:
                {
                    this.Get();
                    break;
                }
            case 150:
                {
                    this.Get();
                    break;
                }
            case 151:
                {
                    this.Get();
                    break;
                }
            case 152:
                {
                    this.Get();
                    break;
                }
            case 153:
                {
                    this.Get();
                    break;
                }
            case 154:
                {
                    this.Get();
                    break;
                }
            case 155:
                {
                    this.Get();
                    break;
                }
            case 156:
                {
                    this.Get();
                    break;
                }
            case 157:
                {
                    this.Get();
                    break;
                }
            case 158:
                {
                    this.Get();
                    break;
                }
            case 159:
                {
                    this.Get();
                    break;
                }
            case 160:
                {
                    this.Get();
                    break;
                }
            case 161:
                {
                    this.Get();
                    break;
                }
            case 162:
                {
                    this.Get();
                    break;
                }
            case 163:
                {
                    this.Get();
                    break;
                }
            case 164:
                {
                    this.Get();
                    break;
                }
            case 165:
                {
                    this.Get();
                    break;
                }
            case 166:
                {
                    this.Get();
                    break;
                }
            case 167:
                {
                    this.Get();
                    break;
                }
            case 168:
                {
                    this.Get();
                    break;
                }
            case 169:
                {
                    this.Get();
                    break;
                }
            case 170:
                {
                    this.Get();
                    break;
                }
            case 171:
                {
                    this.Get();
                    break;
                }
            case 172:
                {
                    this.Get();
                    break;
                }
            case 173:
                {
                    this.Get();
                    break;
                }
            case 174:
                {
                    this.Get();
                    break;
                }
            case 175:
                {
                    this.Get();
                    break;
                }
            case 176:
                {
                    this.Get();
                    break;
                }
            case 177:
                {
                    this.Get();
                    break;
                }
            case 178:
                {
                    this.Get();
                    break;
                }
            case 179:
                {
                    this.Get();
                    break;
                }
            case 180:
                {
                    this.Get();
                    break;
                }
            case 181:
                {
                    this.Get();
                    break;
                }
            case 182:
                {
                    this.Get();
                    break;
                }
            case 183:
                {
                    this.Get();
                    break;
                }
            case 184:
                {
                    this.Get();
                    break;
                }
            case 185:
                {
                    this.Get();
                    break;
                }
            case 186:
                {
                    this.Get();
                    break;
                }
            case 187:
                {
                    this.Get();
                    break;
                }
            case 188:
                {
                    this.Get();
                    break;
                }
            case 189:
                {
                    this.Get();
                    break;
                }
            case 190:
                {
                    this.Get();
                    break;
                }
            case 191:
                {
                    this.Get();
                    break;
                }
            case 192:
                {
                    this.Get();
                    break;
                }
            case 193:
                {
                    this.Get();
                    break;
                }
            case 194:
                {
                    this.Get();
                    break;
                }
            case 195:
                {
                    this.Get();
                    break;
                }
            case 196:
                {
                    this.Get();
                    break;
                }
            case 197:
                {
                    this.Get();
                    break;
                }
            case 198:
                {
                    this.Get();
                    break;
                }
            case 199:
                {
                    this.Get();
                    break;
                }
            case 200:
                {
                    this.Get();
                    break;
                }
            case 201:
                {
                    this.Get();
                    break;
                }
            case 202:
                {
                    this.Get();
                    break;
                }
            case 203:
                {
                    this.Get();
                    break;
                }
            default:
                // Only values outside 0 to 203 reach this throw, and in that case no token has
                // been consumed.
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Each WayCalc override hands the way list to one helper of this class. The paired Parse
    /// method then runs the out-parameter parser that builds the node.
    /// </summary>
    public override void ParseSelectWayCalc(WayPointList ways) {    ParseStatementBody(ways);  }

    /// <summary>
    /// Turns the out-parameter parser into a return value; the result is whatever
    /// ParseSelectStatementInto assigned.
    /// </summary>
    public override SQLSelectStatement ParseSelect(){
        SQLSelectStatement sqlSelectStatement;
        this.ParseSelectStatementInto(out sqlSelectStatement);
        return sqlSelectStatement;
    }

    /// <summary>
    /// The subquery hook uses ParseFromItems for its way list.
    /// </summary>
    public override void ParseSubQueryWayCalc(WayPointList ways) {    ParseFromItems(ways);  }

    /// <summary>
    /// Entry point for a subquery; ParseSubSelectStatement is the same parser that FROM-clause
    /// subqueries use in ReadFromSource.
    /// </summary>
    public override SQLSubSelectStatement ParseSubQuery(){
        SQLSubSelectStatement sqlSubSelectStatement;
        this.ParseSubSelectStatement(out sqlSubSelectStatement);
        return sqlSubSelectStatement;
    }

    /// <summary>
    /// The object-name hook uses ParseIdentifierWithTail for its way list.
    /// </summary>
    public override void ParseObjectNameWayCalc(WayPointList ways) {    ParseIdentifierWithTail(ways);  }

    /// <summary>
    /// Public entry point for ReadObjectName, so a standalone object name goes through the same
    /// one-to-four-part rules as names inside FROM sources.
    /// </summary>
    public override SQLDatabaseObject ParseObjectName(){
        SQLDatabaseObject sqlDatabaseObject;
        this.ReadObjectName(out sqlDatabaseObject);
        return sqlDatabaseObject;
    }

    /// <summary>
    /// The qualified-name hook uses ParseSuffix for its way list.
    /// </summary>
    public override void ParseQualifiedNameWayCalc(WayPointList ways) {    ParseSuffix(ways);  }

    /// <summary>
    /// Calls the out-parameter overload of the same name; overload resolution picks it because of
    /// the out argument, so this does not call itself.
    /// </summary>
    public override SQLQualifiedName ParseQualifiedName(){
        SQLQualifiedName sqlQualifiedName;
        this.ParseQualifiedName(out sqlQualifiedName);
        return sqlQualifiedName;
    }

    /// <summary>
    /// The expression hook uses ParseExpression2, while the parser below runs ParseExpression.
    /// </summary>
    public override void ParseExpressionWayCalc(WayPointList ways) {    ParseExpression2(ways);  }

    /// <summary>
    /// The out-parameter ParseExpression called here is the same one ReadLocalVariableExpression
    /// uses for the right-hand side.
    /// </summary>
    public override SQLExpressionItem ParseExpression(){
        SQLExpressionItem sqlExpressionItem;
        this.ParseExpression(out sqlExpressionItem);
        return sqlExpressionItem;
    }

    /// <summary>
    /// The select-item hook uses ParseNegation for its way list.
    /// </summary>
    public override void ParseSelectItemWayCalc(WayPointList ways) {    ParseNegation(ways);  }

    /// <summary>
    /// Select items are parsed by ParseSelectItem3.
    /// </summary>
    public override SQLSelectItem ParseSelectItem(){
        SQLSelectItem sqlSelectItem;
        this.ParseSelectItem3(out sqlSelectItem);
        return sqlSelectItem;
    }

    /// <summary>
    /// The logical-expression hook uses ParseLiteralSet for its way list.
    /// </summary>
    public override void ParseLogicalExpressionWayCalc(WayPointList ways) {    ParseLiteralSet(ways);  }

    /// <summary>
    /// Logical expressions are parsed by ParseWhereCondition, which also parses join ON conditions
    /// in ReadJoinedSource.
    /// </summary>
    public override SQLExpressionItem ParseLogicalExpression(){
        SQLExpressionItem sqlExpressionItem;
        this.ParseWhereCondition(out sqlExpressionItem);
        return sqlExpressionItem;
    }
}
}
