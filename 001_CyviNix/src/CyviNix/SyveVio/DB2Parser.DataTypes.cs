/*
 * Parses several SQL constructs from the token stream into syntax-tree nodes: the SUBSTRING,
 * POSITION and TRIM call forms, datetime field keywords, dotted qualified names, data type
 * declarations and a fixed set of built-in function names. Each rule consumes tokens with Get and
 * picks between alternatives by reading GetWayNode().Data, and nested reads are taken as separate
 * choices, so the order of those reads has to match the order of the choices being supplied. Most
 * rules append keywords, symbols, numbers and explicit spaces to an AstNodeWithList in output
 * order, so the rendered text depends on the exact order of the Add calls. Every new node shares
 * this.SQLContext, and every switch throws "Inadmissible value." when it gets a choice it does not
 * list.
 */
namespace CyviNix.SyveVio
{
	using System;

	internal partial class DB2Parser : BaseParser
	{
                    /// <summary>
                    /// Reads SUBSTRING(source, start [, length]) and returns a
                    /// SQLExpressionFunctionSubString whose Params hold the arguments in source
                    /// order. For example, SUBSTRING(name, 2, 5) gives Params [name, 2, 5], and
                    /// SUBSTRING(name, 2) gives [name, 2]. The keyword, the parenthesis and the
                    /// commas are consumed by plain Get calls with no check on their text; only the
                    /// optional third argument depends on a choice.
                    /// </summary>
                    public void substringFunction(out SQLExpressionItem ei)
                    {
                        this.Get();//substring
                        this.Get();//'('
                        SQLExpressionItem e;
                        this.expression(out e);
                        // The result node is created only after the first argument has been
                        // parsed, and e is added before the next expression call overwrites the
                        // local, so each parameter keeps its own item.
                        ei = new SQLExpressionFunctionSubString(this.SQLContext);
                        (ei as SQLExpressionFunctionSubString).Params = new SQLExpressionList(this.SQLContext);
                        (ei as SQLExpressionFunctionSubString).Params.Add(e);
                        this.Get();//','
                        this.expression(out e);
                        (ei as SQLExpressionFunctionSubString).Params.Add(e);
                        // A choice of 1 means a third argument follows; any other value goes
                        // straight to the closing parenthesis.
                        if (this.GetWayNode().Data == 1)
                        {
                            this.Get();//','
                            this.expression(out e);
                            (ei as SQLExpressionFunctionSubString).Params.Add(e);
                        }
                        this.Get();//')'
                    }

                    /// <summary>
                    /// Reads POSITION in one of two forms and renders it as a flat token list
                    /// instead of a dedicated function node. For example, POSITION(x IN y USING
                    /// OCTETS) becomes "Position(x In y Using Octets)", and POSITION(x, y,
                    /// CODEUNITS32) becomes "Position(x, y, CodeUnits32)". No space is added after
                    /// the opening parenthesis or before the closing one.
                    /// </summary>
                    public void positionFunction(out SQLExpressionItem ei)
                    {
                        // l is assigned to Items before anything is appended, so every later
                        // append on l shows up in the returned ei.
                        AstNodeWithList l = new AstNodeWithList(this.SQLContext);
                        ei = new SQLExpressionNodeList(this.SQLContext);
                        (ei as SQLExpressionNodeList).Items = l;
                        this.Get();//position
                        l.AddBuiltin("Position");
                        this.Get();//'('
                        l.AddSymbol("(");
                        SQLExpressionItem item;
                        this.expression(out item);
                        l.Add(item);
                        // Choice 0 is the IN form, where the units clause is optional. Choice 1 is
                        // the comma form, where the units argument is required.
                        switch (this.GetWayNode().Data)
                        {
                            case (int)0:
                                this.Get();//in
                                // The "In" keyword is appended after its token has been consumed,
                                // with spaces on both sides of it, and the second expression is
                                // parsed between the two appends.
                                l.AddSpace();
                                l.AddKeyword("In");
                                this.expression(out item);
                                l.AddSpace();
                                l.Add(item);
                                // The USING clause can only follow the IN form. When it is
                                // present, unitsSpecification consumes the units keyword itself
                                // and returns it as a token.
                                if (this.GetWayNode().Data == 1)
                                {
                                    this.Get();//using
                                    AstTokenKeyword ass;
                                    this.unitsSpecification(out ass);
                                    l.AddSpace();
                                    l.AddKeyword("Using");
                                    l.AddSpace();
                                    l.Add(ass);
                                }
                                break;
                            case (int)1:
                                this.Get();//','
                                this.expression(out item);
                                l.AddSymbol(",");
                                l.AddSpace();
                                l.Add(item);
                                // In the comma form, the second comma is consumed before
                                // unitsSpecification runs, because the units keyword follows it
                                // directly and is not optional.
                                this.Get();//','
                                AstTokenKeyword a;
                                this.unitsSpecification(out a);
                                l.AddSymbol(",");
                                l.AddSpace();
                                l.Add(a);
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                        this.Get();//')'
                        l.AddSymbol(")");
                    }

                    /// <summary>
                    /// Reads TRIM([spec] [chars] FROM source) into a flat token list. For example,
                    /// TRIM(LEADING '0' FROM x) becomes "Trim(Leading '0' From x)", and TRIM(FROM
                    /// x) becomes "Trim(From x)". The spec, the trim characters and the source are
                    /// read one after another, each through its own choice or call.
                    /// </summary>
                    public void trimFunction(out SQLExpressionItem ei)
                    {
                        AstNodeWithList l = new AstNodeWithList(this.SQLContext);
                        ei = new SQLExpressionNodeList(this.SQLContext);
                        (ei as SQLExpressionNodeList).Items = l;
                        this.Get();//trim
                        this.Get();//'('
                        l.AddBuiltin("Trim");
                        l.AddSymbol("(");
                        // Choices 1 to 6 give the full or single-letter spelling of the trim side,
                        // and each one is followed by a space. Choice 0 means no side was given
                        // and adds nothing.
                        switch (this.GetWayNode().Data)
                        {
                            case (int)1:
                                this.Get();//'Both'
                                l.AddKeyword("Both");
                                l.AddSpace();
                                break;
                            case (int)2:
                                this.Get();//'B'
                                l.AddKeyword("B");
                                l.AddSpace();
                                break;
                            case (int)3:
                                this.Get();//'Leading'
                                l.AddKeyword("Leading");
                                l.AddSpace();
                                break;
                            case (int)4:
                                this.Get();//'L'
                                l.AddKeyword("L");
                                l.AddSpace();
                                break;
                            case (int)5:
                                this.Get();//'Trailing'
                                l.AddKeyword("Trailing");
                                l.AddSpace();
                                break;
                            case (int)6:
                                this.Get();//'T'
                                l.AddKeyword("T");
                                l.AddSpace();
                                break;
                            case (int)0:
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                        // This read is separate from the spec choice above, so the trim characters
                        // can appear with or without a side keyword. The trailing space keeps them
                        // apart from "From".
                        if (this.GetWayNode().Data == 1)
                        {
                            SQLExpressionItem item;
                            this.expression(out item);
                            l.Add(item);
                            l.AddSpace();
                        }
                        // "From" is appended whether or not a spec or trim characters came before
                        // it, so the list always has the source after "From".
                        this.Get();//'from'
                        l.AddKeyword("From");
                        l.AddSpace();
                        {
                            SQLExpressionItem item;
                            this.expression(out item);
                            l.Add(item);
                        }
                        this.Get();//')'
                        l.AddSymbol(")");
                    }

                    /// <summary>
                    /// Maps the next choice to one of three character-unit keywords, consuming a
                    /// single token for it. Because the default case throws, kw is assigned on
                    /// every path that returns, which is what lets the compiler accept the out
                    /// parameter.
                    /// </summary>
                    public void unitsSpecification(out AstTokenKeyword kw)
                    {
                        switch (this.GetWayNode().Data)
                        {
                            case (int)0:
                                this.Get();//CodeUnits16
                                kw = new AstTokenKeyword(this.SQLContext, "CodeUnits16");
                                break;
                            case (int)1:
                                this.Get();//CodeUnits32
                                kw = new AstTokenKeyword(this.SQLContext, "CodeUnits32");
                                break;
                            case (int)2:
                                this.Get();//Octets
                                kw = new AstTokenKeyword(this.SQLContext, "Octets");
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                    }

                    /// <summary>
                    /// Dispatches to the datetime or time-zone keyword rule. Those rules consume
                    /// their own tokens and set kw, so this rule adds no tokens of its own.
                    /// </summary>
                    public void extractField(out AstTokenKeyword kw)
                    {
                        switch (this.GetWayNode().Data)
                        {
                            case (int)0:
                                this.datetimeField(out kw);
                                break;
                            case (int)1:
                                this.timeZoneField(out kw);
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                    }

                    /// <summary>
                    /// Keeps "second" apart from the other datetime fields. Choice 0 delegates to
                    /// nonSecondDatetimeField, and choice 1 consumes the token itself and returns
                    /// "Second".
                    /// </summary>
                    public void datetimeField(out AstTokenKeyword kw)
                    {
                        switch (this.GetWayNode().Data)
                        {
                            case (int)0:
                                this.nonSecondDatetimeField(out kw);
                                break;
                            case (int)1:
                                this.Get();//'second'
                                kw = new AstTokenKeyword(this.SQLContext, "Second");
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                    }

                    /// <summary>
                    /// Choice 0 returns "TimeZone_Hour" and choice 1 returns "TimeZone_Minute",
                    /// each after consuming exactly one token.
                    /// </summary>
                    public void timeZoneField(out AstTokenKeyword kw)
                    {
                        switch (this.GetWayNode().Data)
                        {
                            case (int)0:
                                this.Get();//'timezone_hour'
                                kw = new AstTokenKeyword(this.SQLContext, "TimeZone_Hour");
                                break;
                            case (int)1:
                                this.Get();//'timezone_minute'
                                kw = new AstTokenKeyword(this.SQLContext, "TimeZone_Minute");
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                    }

                    /// <summary>
                    /// Returns one of five field keywords, from year to minute, after consuming its
                    /// token. datetimeField, startField, endField and singleDatetimeField all use
                    /// it, so adding or reordering cases here changes every one of those rules.
                    /// </summary>
                    public void nonSecondDatetimeField(out AstTokenKeyword kw)
                    {
                        switch (this.GetWayNode().Data)
                        {
                            case (int)0:
                                this.Get();//'year'
                                kw = new AstTokenKeyword(this.SQLContext, "Year");
                                break;
                            case (int)1:
                                this.Get();//'month'
                                kw = new AstTokenKeyword(this.SQLContext, "Month");
                                break;
                            case (int)2:
                                this.Get();//'day'
                                kw = new AstTokenKeyword(this.SQLContext, "Day");
                                break;
                            case (int)3:
                                this.Get();//'hour'
                                kw = new AstTokenKeyword(this.SQLContext, "Hour");
                                break;
                            case (int)4:
                                this.Get();//'minute'
                                kw = new AstTokenKeyword(this.SQLContext, "Minute");
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                    }

                    /// <summary>
                    /// Builds a user-defined type whose TypeName is filled directly by
                    /// qualifiedName. Passing (t as SQLTypeUser).TypeName as an out argument
                    /// compiles only because TypeName is a field; a property could not be passed
                    /// that way.
                    /// </summary>
                    public void SQLTypeUser(out SQLType t)
                    {
                        //identifier_item
                        t = new SQLTypeUser(this.SQLContext);
                        this.qualifiedName(out (t as SQLTypeUser).TypeName);
                    }

                    /// <summary>
                    /// Reads identifiers separated by dots and inserts each one at index 0, so the
                    /// name is stored with its last part first. For example, a.b.c inserts a, then
                    /// b (giving [b, a]), then c, which leaves [c, b, a].
                    /// </summary>
                    public void qualifiedName(out SQLQualifiedName qn)
                    {
                        qn = new SQLQualifiedName(this.SQLContext);
                        AstTokenIdentifier i;
                        // Each pass while the choice is 1 reads one identifier together with its
                        // following dot. The final identifier, read after the loop, has no dot, so
                        // a single-part name skips the loop entirely.
                        while (this.GetWayNode().Data == 1)
                        {
                            this.identifier(out i);
                            this.Get();//'.'
                            qn.Insert(0, i);
                        }
                        this.identifier(out i);
                        qn.Insert(0, i);
                    }

                    /// <summary>
                    /// Choice 0 reads a user-defined type by qualified name. Choice 1 reads a
                    /// standard type as a token list with six families: double precision,
                    /// character, bit, decimal, time and interval. Each family renders its keywords
                    /// with the spacing set below.
                    /// </summary>
                    public void SQLType(out SQLType st)
                    {
                        switch (this.GetWayNode().Data)
                        {
                            case (int)0:
                                this.SQLTypeUser(out st);
                                break;
                            case (int)1:
                                SQLTypeStandard standardType;
                                standardType = new SQLTypeStandard(this.SQLContext);
                                AstNodeWithList tokens;
                                // tokens is stored on standardType and then aliased as l, so every
                                // append in the nested switches fills st.Tokens.
                                tokens = new AstNodeWithList(this.SQLContext);
                                standardType.Tokens = tokens;
                                st = standardType;
                                {
                                    AstNodeWithList l;
                                    l = tokens;
                                    switch (this.GetWayNode().Data)
                                    {
                                        case (int)0:
                                            // DOUBLE PRECISION consumes two tokens and renders
                                            // them as two keywords, with the second one passed the
                                            // extra true argument.
                                            this.Get();//'double'
                                            this.Get();//'precision'
                                            l.AddKeyword("Double");
                                            l.AddKeyword("Precision", true);
                                            break;
                                        case (int)1:
                                            // The character family first picks its base keyword
                                            // and then applies the optional length, CCSID and FOR
                                            // … DATA suffixes. Those suffixes are checked in that
                                            // fixed order after any base choice from 0 to 5.
                                            switch (this.GetWayNode().Data)
                                            {
                                                case (int)0:
                                                    // This read is a new choice: 0 for the long spelling
                                                    // and 1 for the short spelling of the character
                                                    // keyword.
                                                    switch (this.GetWayNode().Data)
                                                    {
                                                        case (int)0:
                                                            this.Get();//'character'
                                                            l.AddKeyword("Character");
                                                            break;
                                                        case (int)1:
                                                            this.Get();//'char'
                                                            l.AddKeyword("Char");
                                                            break;
                                                        default:
                                                            throw new Exception("Inadmissible value.");
                                                    }
                                                    // Inside this branch, the next read picks 0 for
                                                    // VARYING or 1 for LARGE OBJECT. The outer ==1 test
                                                    // and the inner switch therefore use two consecutive
                                                    // choices, not the same value read twice.
                                                    if (this.GetWayNode().Data == 1)
                                                    {
                                                        switch (this.GetWayNode().Data)
                                                        {
                                                            case (int)0:
                                                                this.Get();//'varying'
                                                                l.AddSpace();
                                                                l.AddKeyword("Varying");
                                                                break;
                                                            case (int)1:
                                                                this.Get();//'large'
                                                                this.Get();//'object'
                                                                l.AddSpace();
                                                                l.AddKeyword("Large");
                                                                l.AddSpace();
                                                                l.AddKeyword("Object");
                                                                break;
                                                            default:
                                                                throw new Exception("Inadmissible value.");
                                                        }
                                                    }
                                                    break;
                                                case (int)1:
                                                    this.Get();//'varchar'
                                                    l.AddKeyword("varchar");
                                                    break;
                                                case (int)2:
                                                    this.Get();//'clob'
                                                    l.AddKeyword("clob");
                                                    break;
                                                case (int)3:
                                                    this.Get();
                                                    l.AddKeyword("clob");
                                                    break;
                                                case (int)4:
                                                    this.Get();
                                                    l.AddKeyword("clob");
                                                    break;
                                                case (int)5:
                                                    this.Get();
                                                    l.AddKeyword("clob");
                                                    break;
                                                default:
                                                    throw new Exception("Inadmissible value.");
                                            }
                                            // The optional length applies to every
                                            // character-family base. For example, CHAR(10) renders
                                            // as "Char(10)", with no space before the parenthesis.
                                            if (this.GetWayNode().Data == 1)
                                            {
                                                this.Get();//'('
                                                this.Get();//val
                                                l.AddSymbol("(");
                                                l.AddNumber(this.t.val);
                                                l.AddSymbol(")");
                                                this.Get();//')'
                                            }
                                            // The optional CCSID suffix has a space on each side
                                            // of the keyword. Its value is either a number (choice
                                            // 0) or one of three encoding keywords (choices 1 to
                                            // 3).
                                            if (this.GetWayNode().Data == 1)
                                            {
                                                this.Get();//'ccsid'
                                                l.AddSpace();
                                                l.AddKeyword("CCSID");
                                                l.AddSpace();
                                                switch (this.GetWayNode().Data)
                                                {
                                                    case (int)0:
                                                        this.Get();//val
                                                        l.AddNumber(this.t.val);
                                                        break;
                                                    case (int)1:
                                                        this.Get();//'ASCII'
                                                        l.AddKeyword("ASCII");
                                                        break;
                                                    case (int)2:
                                                        this.Get();//'EBCDIC'
                                                        l.AddKeyword("EBCDIC");
                                                        break;
                                                    case (int)3:
                                                        this.Get();//'Unicode'
                                                        l.AddKeyword("Unicode");
                                                        break;
                                                    default:
                                                        throw new Exception("Inadmissible value.");
                                                }
                                            }
                                            // The optional FOR … DATA suffix comes after CCSID.
                                            // For example, a trailing FOR MIXED DATA appends " For
                                            // Mixed Data", and the closing DATA token is consumed
                                            // whichever of the three subtype keywords was chosen.
                                            if (this.GetWayNode().Data == 1)
                                            {
                                                this.Get();//'for'
                                                l.AddSpace();
                                                l.AddKeyword("For");
                                                l.AddSpace();
                                                switch (this.GetWayNode().Data)
                                                {
                                                    case (int)0:
                                                        this.Get();//'SBCS'
                                                        l.AddKeyword("SBCS");
                                                        break;
                                                    case (int)1:
                                                        this.Get();//'Mixed'
                                                        l.AddKeyword("Mixed");
                                                        break;
                                                    case (int)2:
                                                        this.Get();//'Bit'
                                                        l.AddKeyword("Bit");
                                                        break;
                                                    default:
                                                        throw new Exception("Inadmissible value.");
                                                }
                                                this.Get();//'data'
                                                l.AddSpace();
                                                l.AddKeyword("Data");
                                            }
                                            break;
                                        case (int)2:
                                            // Both bit choices consume a single bit token. Only
                                            // choice 0 may go on to read VARYING, which is
                                            // appended with the true flag and no explicit space.
                                            switch (this.GetWayNode().Data)
                                            {
                                                case (int)0:
                                                    this.Get();//'bit'
                                                    l.AddKeyword("Bit");
                                                    if (this.GetWayNode().Data == 1)
                                                    {
                                                        this.Get();//'varying'
                                                        l.AddKeyword("Varying", true);
                                                    }
                                                    break;
                                                case (int)1:
                                                    this.Get();//'bit'
                                                    l.AddKeyword("Bit");
                                                    break;
                                                default:
                                                    throw new Exception("Inadmissible value.");
                                            }
                                            // The optional length for the bit family works like
                                            // the character one, so BIT(8) renders as "Bit(8)".
                                            if (this.GetWayNode().Data == 1)
                                            {
                                                this.Get();//'('
                                                this.Get();//val
                                                l.AddSymbol("(");
                                                l.AddNumber(this.t.val);
                                                l.AddSymbol(")");
                                                this.Get();//')'
                                            }
                                            break;
                                        case (int)3:
                                            // Decimal family: the short spelling dec keeps "Dec",
                                            // while both numeric and num render as "Numeric".
                                            switch (this.GetWayNode().Data)
                                            {
                                                case (int)0:
                                                    this.Get();//'decimal'
                                                    l.AddKeyword("Decimal");
                                                    break;
                                                case (int)1:
                                                    this.Get();//'dec'
                                                    l.AddKeyword("Dec");
                                                    break;
                                                case (int)2:
                                                    this.Get();//'numeric'
                                                    l.AddKeyword("Numeric");
                                                    break;
                                                case (int)3:
                                                    this.Get();//'num'
                                                    l.AddKeyword("Numeric");
                                                    break;
                                                default:
                                                    throw new Exception("Inadmissible value.");
                                            }
                                            // The optional precision can carry a scale. For
                                            // example, DECIMAL(10,2) gives "Decimal", "(", "10",
                                            // ",", "2", ")" and renders as "Decimal(10,2)".
                                            // Without a scale, DECIMAL(10) gives "Decimal(10)".
                                            if (this.GetWayNode().Data == 1)
                                            {
                                                this.Get();//'('
                                                this.Get();//val
                                                l.AddSymbol("(");
                                                l.AddNumber(this.t.val);
                                                if (this.GetWayNode().Data == 1)
                                                {
                                                    this.Get();//','
                                                    this.Get();//val
                                                    l.AddSymbol(",");
                                                    l.AddNumber(this.t.val);
                                                }
                                                l.AddSymbol(")");
                                                this.Get();//')'
                                            }
                                            break;
                                        case (int)4:
                                            // Time family: choice 0 is TIME and choice 1 is
                                            // TIMESTAMP. The optional precision and time-zone
                                            // suffixes are checked afterward, in that order.
                                            switch (this.GetWayNode().Data)
                                            {
                                                case (int)0:
                                                    this.Get();//'time'
                                                    l.AddKeyword("Time");
                                                    break;
                                                case (int)1:
                                                    this.Get();//'timestamp'
                                                    l.AddKeyword("TimeStamp");
                                                    break;
                                                default:
                                                    throw new Exception("Inadmissible value.");
                                            }
                                            if (this.GetWayNode().Data == 1)
                                            {
                                                this.Get();//'('
                                                this.Get();//val
                                                l.AddSymbol("(");
                                                l.AddNumber(this.t.val);
                                                l.AddSymbol(")");
                                                this.Get();//')'
                                            }
                                            // WITH TIME ZONE consumes three tokens, and each
                                            // keyword is appended with the true flag. For example,
                                            // TIMESTAMP(6) WITH TIME ZONE yields "TimeStamp", "(",
                                            // "6", ")", "With", "Time", "Zone".
                                            if (this.GetWayNode().Data == 1)
                                            {
                                                this.Get();//'with'
                                                this.Get();//'time'
                                                this.Get();//'zone'
                                                l.AddKeyword("With", true);
                                                l.AddKeyword("Time", true);
                                                l.AddKeyword("Zone", true);
                                            }
                                            break;
                                        case (int)5:
                                            // The interval keyword is followed by a space, and
                                            // then either a range (choice 0) or a single field
                                            // (choice 1). For example, INTERVAL DAY(2) TO
                                            // SECOND(3) becomes "Interval Day(2) To Second(3)",
                                            // with startField and endField appending into this
                                            // same list.
                                            this.Get();//'interval'
                                            l.AddKeyword("Interval");
                                            l.AddSpace();
                                            switch (this.GetWayNode().Data)
                                            {
                                                case (int)0:
                                                    this.startField(l);
                                                    this.Get();//'to'
                                                    l.AddSpace();
                                                    l.AddKeyword("To", true);
                                                    l.AddSpace();
                                                    this.endField(l);
                                                    break;
                                                case (int)1:
                                                    this.singleDatetimeField(l);
                                                    break;
                                                default:
                                                    throw new Exception("Inadmissible value.");
                                            }
                                            break;
                                        default:
                                            throw new Exception("Inadmissible value.");
                                    }
                                }
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                    }

                    /// <summary>
                    /// Appends a start field for an interval range, with an optional single
                    /// precision number. Only non-second fields are accepted here, so a range
                    /// cannot start at SECOND through this rule.
                    /// </summary>
                    public void startField(AstNodeWithList l)
                    {
                        AstTokenKeyword t;
                        this.nonSecondDatetimeField(out t);
                        l.Add(t);
                        if (this.GetWayNode().Data == 1)
                        {
                            this.Get();//'('
                            this.Get();//val
                            l.AddSymbol("(");
                            l.AddNumber(this.t.val);
                            l.AddSymbol(")");
                            this.Get();//')'
                        }
                    }

                    /// <summary>
                    /// Appends the end field of a range. Choice 0 takes a non-second field with no
                    /// precision. Choice 1 takes SECOND with an optional single precision, so HOUR
                    /// TO MINUTE(2) has no branch for the trailing number.
                    /// </summary>
                    public void endField(AstNodeWithList l)
                    {
                        switch (this.GetWayNode().Data)
                        {
                            case (int)0:
                                AstTokenKeyword t;
                                this.nonSecondDatetimeField(out t);
                                l.Add(t);
                                break;
                            case (int)1:
                                this.Get();//'second'
                                l.AddKeyword("Second");
                                if (this.GetWayNode().Data == 1)
                                {
                                    this.Get();//'('
                                    this.Get();//val
                                    l.AddSymbol("(");
                                    l.AddNumber(this.t.val);
                                    l.AddSymbol(")");
                                    this.Get();//')'
                                }
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                    }

                    /// <summary>
                    /// Appends a single interval field. A non-second field takes at most one
                    /// number. SECOND can take a leading precision and an optional fractional
                    /// precision, so SECOND(2,6) renders as "Second(2,6)".
                    /// </summary>
                    public void singleDatetimeField(AstNodeWithList l)
                    {
                        switch (this.GetWayNode().Data)
                        {
                            case (int)0:
                                AstTokenKeyword t;
                                this.nonSecondDatetimeField(out t);
                                l.Add(t);
                                if (this.GetWayNode().Data == 1)
                                {
                                    this.Get();//'('
                                    this.Get();//val
                                    l.AddSymbol("(");
                                    l.AddNumber(this.t.val);
                                    l.AddSymbol(")");
                                    this.Get();//')'
                                }
                                break;
                            case (int)1:
                                this.Get();//'second'
                                l.AddKeyword("Second");
                                if (this.GetWayNode().Data == 1)
                                {
                                    this.Get();//'('
                                    this.Get();//val
                                    l.AddSymbol("(");
                                    l.AddNumber(this.t.val);
                                    // The second number appears only after a comma inside the same
                                    // parentheses. Without it, SECOND(2) renders as "Second(2)".
                                    if (this.GetWayNode().Data == 1)
                                    {
                                        this.Get();//','
                                        this.Get();//val
                                        l.AddSymbol(",");
                                        l.AddNumber(this.t.val);
                                    }
                                    l.AddSymbol(")");
                                    this.Get();//')'
                                }
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                    }

                    /// <summary>
                    /// Returns a one-part qualified name holding one of ten built-in function
                    /// names, chosen by the values 0 to 9, after consuming its single token. Unlike
                    /// qualifiedName, nothing is read in a loop and no dots are handled.
                    /// </summary>
                    public void builtInFunctionName(out SQLQualifiedName qn)
                    {
                        qn = new SQLQualifiedName(this.SQLContext);
                        switch (this.GetWayNode().Data)
                        {
                            case (int)0:
                                this.Get();//'day'
                                qn.AddBuiltin("Day");
                                break;
                            case (int)1:
                                this.Get();//'days'
                                qn.AddBuiltin("Days");
                                break;
                            case (int)2:
                                this.Get();//'hour'
                                qn.AddBuiltin("Hour");
                                break;
                            case (int)3:
                                this.Get();//'microsecond'
                                qn.AddBuiltin("Microsecond");
                                break;
                            case (int)4:
                                this.Get();//'minute'
                                qn.AddBuiltin("Minute");
                                break;
                            case (int)5:
                                this.Get();//'month'
                                qn.AddBuiltin("Month");
                                break;
                            case (int)6:
                                this.Get();//'second'
                                qn.AddBuiltin("Second");
                                break;
                            case (int)7:
                                this.Get();//'year'
                                qn.AddBuiltin("Year");
                                break;
                            case (int)8:
                                this.Get();//'right'
                                qn.AddBuiltin("Right");
                                break;
                            case (int)9:
                                this.Get();//'left'
                                qn.AddBuiltin("Left");
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }
                    }
	}
}
