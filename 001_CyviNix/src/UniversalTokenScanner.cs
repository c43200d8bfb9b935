#pragma warning disable 1570,1584,1591,1573,0219,0618,0162,0168,0169,0649,0693,0675

using System;
using System.Collections.Generic;

using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{

/// <summary>
/// Every value stored in the start table is a case of the switch in NextToken, and each kind number
/// below is what a state or CheckLiteral writes to Token.kind.
/// </summary>
internal class UniversalTokenScanner : BaseScanner
{
    public const int FlagLimit = 65536;
    /// <summary>
    /// ErrorKind and UnknownKind share the value 136, which NextToken writes as a literal when no
    /// rule accepts a character or when a token is left unfinished, such as an unclosed quote or
    /// "1e" with no exponent digits.
    /// </summary>
    public const int ErrorKind = 136;
    public const int UnknownKind = 136;
    public const int Code0 = 0;
    public const int Code1 = 1;
    public const int Code2 = 2;
    public const int Code3 = 3;
    public const int Code4 = 4;
    public const int Code5 = 5;
    public const int Code6 = 6;
    public const int Code7 = 7;
    public const int Code8 = 8;
    public const int Code9 = 9;
    public const int Code10 = 10;
    public const int Code11 = 11;
    public const int Code12 = 12;
    public const int Code13 = 13;
    public const int Code14 = 14;
    public const int Code15 = 15;
    public const int Code16 = 16;
    public const int Code17 = 17;
    public const int Code18 = 18;
    public const int Code19 = 19;
    public const int Code20 = 20;
    public const int Code21 = 21;

    /// <summary>
    /// GetKeywords hands out this list, but CheckLiteral does not consult it and classifies words
    /// through its own dictionary instead.
    /// </summary>
    private static string[] keywords;

    /// <summary>
    /// Runs once, before the type is first used, so the array is ready for any GetKeywords call.
    /// </summary>
    static UniversalTokenScanner()
    {
        keywords = new string[]
        {
            "and",
            "left",
            "any",
            "exists",
            "in",
            "of",
            "or",
            "not",
            "null",
            "cast",
            "inner",
            "join",
            "outer",
            "case",
            "then",
            "when",
            "else",
            "end",
            "group",
            "having",
            "is",
            "as",
            "for",
            "full",
            "by",
            "like",
            "between",
            "date",
            "datetime",
            "time",
            "min",
            "max",
            "distinct",
            "top",
            "percent",
            "order",
            "using",
            "all",
            "escape",
            "true",
            "false",
            "single",
            "integer",
            "float",
            "boolean",
            "guid",
            "int",
            "order_by",
            "rollup",
            "no",
            "lock",
            "modify",
            "check",
            "option",
            "data",
            "describe",
            "into",
            "union",
            "intersect",
            "except",
            "year",
            "month",
            "day",
            "from",
            "hour",
            "minute",
            "second",
            "millisecond",
            "week",
            "quater",
            "function",
            "procedure",
            "symmetric",
            "asymmetric",
            "with",
            "select",
            "semi",
            "break",
            "sum",
            "count",
            "avg",
            "varchar",
            "char",
            "nvarchar",
            "numeric",
            "over",
            "partition",
            "window",
            "grouping",
            "grouping_id",
            "rows",
            "range",
            "unbounded",
            "preceding",
            "bool",
            "following",
            "integerdatetime",
            "stringdatetime",
            "decimal"
        };
    }

    /// <summary>
    /// Sets up the two character-indexed tables NextToken reads: ignore marks characters skipped
    /// before a token, and start maps a token's first character to its entry state in the NextToken
    /// switch.
    /// </summary>
    public override void InitInternal()
    {
        // Characters 1 to 32 (the control characters and the space) are skippable, while character
        // 0 is not marked and is never skipped.
        ignore[1] = (ignore[2] = (ignore[3] = (ignore[4] = (ignore[5] = (ignore[6] = (ignore[7] = (ignore[8] = (ignore[9] = (ignore[10] = (ignore[11] = (ignore[12] = (ignore[13] = (ignore[14] = (ignore[15] = (ignore[16] = (ignore[17] = (ignore[18] = (ignore[19] = (ignore[20] = (ignore[21] = (ignore[22] = (
						ignore[23] = (ignore[24] = (ignore[25] = (ignore[26] = (ignore[27] = (ignore[28] = (ignore[29] = (ignore[30] = (ignore[31] = (ignore[32] = true)))))))))))))))))))))))))))))));
        // Letters, '_' and '#' have no entry of their own, so they rely on DefaultState to reach
        // state 18, the identifier loop whose result goes to CheckLiteral.
        start.DefaultState = 18;
        // Control characters and the space map to state 0, a one-character token of kind 136; they
        // only get here when AllowSpaces is off and NextToken has not skipped them.
        start[1] = 0;
        start[2] = 0;
        start[3] = 0;
        start[4] = 0;
        start[5] = 0;
        start[6] = 0;
        start[7] = 0;
        start[8] = 0;
        start[9] = 0;
        start[10] = 0;
        start[11] = 0;
        start[12] = 0;
        start[13] = 0;
        start[14] = 0;
        start[15] = 0;
        start[16] = 0;
        start[17] = 0;
        start[18] = 0;
        start[19] = 0;
        start[20] = 0;
        start[21] = 0;
        start[22] = 0;
        start[23] = 0;
        start[24] = 0;
        start[25] = 0;
        start[26] = 0;
        start[27] = 0;
        start[28] = 0;
        start[29] = 0;
        start[30] = 0;
        start[31] = 0;
        start[32] = 0;
        // '!' enters state 68, which forms a token only with a following '=', '>' or '<'.
        start[33] = 68;
        // A double quote opens state 22, a quoted name where a doubled quote stands for one quote
        // character.
        start[34] = 22;
        // '$' cannot start a token, yet state 18 accepts it inside an identifier, so "a$b" is one
        // word while "$b" gives a kind 136 token then "b".
        start[36] = 0;
        start[37] = 56;
        start[38] = 0;
        // An apostrophe opens state 30, a string literal closed by a single apostrophe, where two
        // apostrophes in a row continue it.
        start[39] = 30;
        start[40] = 46;
        start[41] = 47;
        start[42] = 48;
        // '+' is a plain one-character token (state 51); '-' reaches state 52 only after
        // ReadLineComment has declined a "--" comment.
        start[43] = 51;
        start[44] = 33;
        start[45] = 52;
        // '.' enters state 66, which may become a number such as ".5", the pair ".*" or a lone
        // '.'.
        start[46] = 66;
        start[47] = 55;
        // A leading '0' gets its own state 35 because only that digit may be followed by 'x' to
        // start a hex literal.
        start[48] = 35;
        // Digits 1 to 9 start state 34, the integer part of a decimal number.
        start[49] = (start[50] = (start[51] = (start[52] = (start[53] = (start[54] = (start[55] = (start[56] = (start[57] = 34))))))));
        start[58] = 58;
        start[59] = 45;
        // '<' enters state 67, which looks ahead for '>' or '='.
        start[60] = 67;
        start[61] = 49;
        start[62] = 69;
        start[63] = 57;
        // '@' alone is kind 70, but state 18 accepts '@' inside a word, so "a@b" is one identifier
        // while "@a" is '@' then "a".
        start[64] = 59;
        // '[' opens state 19, a bracketed name in which "]]" stands for a literal ']'.
        start[91] = 19;
        // '\', ']' and '^' match no rule and give kind 136.
        start[92] = (start[93] = (start[94] = 0));
        // A backtick opens state 25, a quoted name using the same doubling rule as brackets.
        start[96] = 25;
        // '{' starts the brace literal of states 8 to 17, such as "{d 'x'}".
        start[123] = 8;
        // '|' is only accepted as part of "||"; a lone '|' ends as kind 136.
        start[124] = 53;
        start[125] = 0;
    }

    /// <summary>
    /// Turns an identifier token into a keyword token when its text matches a dictionary entry.
    /// Only t.kind changes, and t.val keeps its original case. A word that is not found keeps the
    /// kind 4 that NextToken gave it.
    /// </summary>
    public override void CheckLiteral(Token t)
    {
        // Invariant lowercasing makes the match case-insensitive without depending on the current
        // culture, so "Select" and "SELECT" both find "select".
        string text = t.val.ToLowerInvariant();

        if (text != null)
        {
            // The loop runs at most twice: a first pass builds the dictionary when it is absent
            // and continues, and the second pass performs the lookup; both exits below are breaks.
            while(true)
            {
                // The dictionary is built lazily on the first call and kept in
                // LookupTables.KeywordIndexes, so later calls and other scanner instances reuse
                // it.
                if(LookupTables.KeywordIndexes == null)
                {
                    // Each word maps to a dense index from 0 to 99 that the switch below turns
                    // into a kind; Dictionary.Add throws on a repeated key, so each word may
                    // appear only once.
                    Dictionary<string, int> keywordIndexes = new Dictionary<string, int>(100);
                    keywordIndexes.Add("and", 0);
                    keywordIndexes.Add("left", 1);
                    keywordIndexes.Add("any", 2);
                    keywordIndexes.Add("exists", 3);
                    keywordIndexes.Add("in", 4);
                    keywordIndexes.Add("of", 5);
                    keywordIndexes.Add("or", 6);
                    keywordIndexes.Add("not", 7);
                    keywordIndexes.Add("null", 8);
                    keywordIndexes.Add("cast", 9);
                    keywordIndexes.Add("inner", 10);
                    keywordIndexes.Add("join", 11);
                    keywordIndexes.Add("outer", 12);
                    keywordIndexes.Add("case", 13);
                    keywordIndexes.Add("then", 14);
                    keywordIndexes.Add("when", 15);
                    keywordIndexes.Add("else", 16);
                    keywordIndexes.Add("end", 17);
                    keywordIndexes.Add("group", 18);
                    keywordIndexes.Add("having", 19);
                    keywordIndexes.Add("is", 20);
                    keywordIndexes.Add("as", 21);
                    keywordIndexes.Add("for", 22);
                    keywordIndexes.Add("full", 23);
                    keywordIndexes.Add("by", 24);
                    keywordIndexes.Add("like", 25);
                    keywordIndexes.Add("between", 26);
                    keywordIndexes.Add("date", 27);
                    keywordIndexes.Add("datetime", 28);
                    keywordIndexes.Add("time", 29);
                    keywordIndexes.Add("min", 30);
                    keywordIndexes.Add("max", 31);
                    keywordIndexes.Add("distinct", 32);
                    keywordIndexes.Add("top", 33);
                    keywordIndexes.Add("percent", 34);
                    keywordIndexes.Add("order", 35);
                    keywordIndexes.Add("using", 36);
                    keywordIndexes.Add("all", 37);
                    keywordIndexes.Add("escape", 38);
                    keywordIndexes.Add("true", 39);
                    keywordIndexes.Add("false", 40);
                    keywordIndexes.Add("single", 41);
                    keywordIndexes.Add("currency", 42);
                    keywordIndexes.Add("integer", 43);
                    keywordIndexes.Add("float", 44);
                    keywordIndexes.Add("boolean", 45);
                    keywordIndexes.Add("guid", 46);
                    keywordIndexes.Add("int", 47);
                    keywordIndexes.Add("order_by", 48);
                    keywordIndexes.Add("rollup", 49);
                    keywordIndexes.Add("no", 50);
                    keywordIndexes.Add("lock", 51);
                    keywordIndexes.Add("modify", 52);
                    keywordIndexes.Add("check", 53);
                    keywordIndexes.Add("option", 54);
                    keywordIndexes.Add("data", 55);
                    keywordIndexes.Add("describe", 56);
                    keywordIndexes.Add("into", 57);
                    keywordIndexes.Add("union", 58);
                    keywordIndexes.Add("intersect", 59);
                    keywordIndexes.Add("except", 60);
                    keywordIndexes.Add("year", 61);
                    keywordIndexes.Add("month", 62);
                    keywordIndexes.Add("day", 63);
                    keywordIndexes.Add("from", 64);
                    keywordIndexes.Add("hour", 65);
                    keywordIndexes.Add("minute", 66);
                    keywordIndexes.Add("second", 67);
                    keywordIndexes.Add("millisecond", 68);
                    keywordIndexes.Add("week", 69);
                    keywordIndexes.Add("quater", 70);
                    keywordIndexes.Add("function", 71);
                    keywordIndexes.Add("procedure", 72);
                    keywordIndexes.Add("symmetric", 73);
                    keywordIndexes.Add("asymmetric", 74);
                    keywordIndexes.Add("with", 75);
                    keywordIndexes.Add("select", 76);
                    keywordIndexes.Add("semi", 77);
                    keywordIndexes.Add("break", 78);
                    keywordIndexes.Add("sum", 79);
                    keywordIndexes.Add("count", 80);
                    keywordIndexes.Add("avg", 81);
                    keywordIndexes.Add("varchar", 82);
                    keywordIndexes.Add("char", 83);
                    keywordIndexes.Add("nvarchar", 84);
                    keywordIndexes.Add("numeric", 85);
                    keywordIndexes.Add("over", 86);
                    keywordIndexes.Add("partition", 87);
                    keywordIndexes.Add("window", 88);
                    keywordIndexes.Add("grouping", 89);
                    keywordIndexes.Add("grouping_id", 90);
                    keywordIndexes.Add("rows", 91);
                    keywordIndexes.Add("range", 92);
                    keywordIndexes.Add("unbounded", 93);
                    keywordIndexes.Add("preceding", 94);
                    keywordIndexes.Add("bool", 95);
                    keywordIndexes.Add("following", 96);
                    keywordIndexes.Add("integerdatetime", 97);
                    keywordIndexes.Add("stringdatetime", 98);
                    keywordIndexes.Add("decimal", 99);
                    // Storing the table before continue makes the next pass take the lookup path
                    // instead of building again.
                    LookupTables.KeywordIndexes = keywordIndexes;
                    continue;
                }

                int value;

                // A word not in the dictionary falls through to the last break and keeps kind 4.
                if (LookupTables.KeywordIndexes.TryGetValue(text, out value))
                {
                    // Indexes map to kinds in offset blocks: 0-7 give 12-19, 8-15 give 23-30,
                    // 16-20 give 33-37, 21-41 give 41-61, 42 gives 67, and 43-99 give 71-127. The
                    // skipped kinds are the ones NextToken assigns to comments and punctuation.
                    // For example "select" has index 76, and 76 + 28 gives kind 104.
                    switch (value)
                    {
                        case 0:
                            t.kind = 12;
                            return;
                        case 1:
                            t.kind = 13;
                            return;
                        case 2:
                            t.kind = 14;
                            return;
                        case 3:
                            t.kind = 15;
                            return;
                        case 4:
                            t.kind = 16;
                            return;
                        case 5:
                            t.kind = 17;
                            return;
                        case 6:
                            t.kind = 18;
                            return;
                        case 7:
                            t.kind = 19;
                            return;
                        // The jump from 19 to 23 leaves kinds 20, 21 and 22 to line comments,
                        // block comments and ';'.
                        case 8:
                            t.kind = 23;
                            return;
                        case 9:
                            t.kind = 24;
                            return;
                        case 10:
                            t.kind = 25;
                            return;
                        case 11:
                            t.kind = 26;
                            return;
                        case 12:
                            t.kind = 27;
                            return;
                        case 13:
                            t.kind = 28;
                            return;
                        case 14:
                            t.kind = 29;
                            return;
                        case 15:
                            t.kind = 30;
                            return;
                        // Kinds 31 and 32 belong to '(' and ')', hence the jump from 30 to 33.
                        case 16:
                            t.kind = 33;
                            return;
                        case 17:
                            t.kind = 34;
                            return;
                        case 18:
                            t.kind = 35;
                            return;
                        case 19:
                            t.kind = 36;
                            return;
                        case 20:
                            t.kind = 37;
                            return;
                        // Kinds 38 to 40 belong to '*', '=' and ".*", so index 21 starts at 41.
                        case 21:
                            t.kind = 41;
                            return;
                        case 22:
                            t.kind = 42;
                            return;
                        case 23:
                            t.kind = 43;
                            return;
                        case 24:
                            t.kind = 44;
                            return;
                        case 25:
                            t.kind = 45;
                            return;
                        case 26:
                            t.kind = 46;
                            return;
                        case 27:
                            t.kind = 47;
                            return;
                        case 28:
                            t.kind = 48;
                            return;
                        case 29:
                            t.kind = 49;
                            return;
                        case 30:
                            t.kind = 50;
                            return;
                        case 31:
                            t.kind = 51;
                            return;
                        case 32:
                            t.kind = 52;
                            return;
                        case 33:
                            t.kind = 53;
                            return;
                        case 34:
                            t.kind = 54;
                            return;
                        case 35:
                            t.kind = 55;
                            return;
                        case 36:
                            t.kind = 56;
                            return;
                        case 37:
                            t.kind = 57;
                            return;
                        case 38:
                            t.kind = 58;
                            return;
                        case 39:
                            t.kind = 59;
                            return;
                        case 40:
                            t.kind = 60;
                            return;
                        case 41:
                            t.kind = 61;
                            return;
                        // Kinds 62 to 66 belong to '+', '-', "||", '/' and '%', so index 42 lands
                        // on 67. Kinds 68 to 70 belong to '?', ':' and '@', so index 43 lands on
                        // 71.
                        case 42:
                            t.kind = 67;
                            return;
                        case 43:
                            t.kind = 71;
                            return;
                        case 44:
                            t.kind = 72;
                            return;
                        case 45:
                            t.kind = 73;
                            return;
                        case 46:
                            t.kind = 74;
                            return;
                        case 47:
                            t.kind = 75;
                            return;
                        case 48:
                            t.kind = 76;
                            return;
                        case 49:
                            t.kind = 77;
                            return;
                        case 50:
                            t.kind = 78;
                            return;
                        case 51:
                            t.kind = 79;
                            return;
                        case 52:
                            t.kind = 80;
                            return;
                        case 53:
                            t.kind = 81;
                            return;
                        case 54:
                            t.kind = 82;
                            return;
                        case 55:
                            t.kind = 83;
                            return;
                        case 56:
                            t.kind = 84;
                            return;
                        case 57:
                            t.kind = 85;
                            return;
                        case 58:
                            t.kind = 86;
                            return;
                        case 59:
                            t.kind = 87;
                            return;
                        case 60:
                            t.kind = 88;
                            return;
                        case 61:
                            t.kind = 89;
                            return;
                        case 62:
                            t.kind = 90;
                            return;
                        case 63:
                            t.kind = 91;
                            return;
                        case 64:
                            t.kind = 92;
                            return;
                        case 65:
                            t.kind = 93;
                            return;
                        case 66:
                            t.kind = 94;
                            return;
                        case 67:
                            t.kind = 95;
                            return;
                        case 68:
                            t.kind = 96;
                            return;
                        case 69:
                            t.kind = 97;
                            return;
                        case 70:
                            t.kind = 98;
                            return;
                        case 71:
                            t.kind = 99;
                            return;
                        case 72:
                            t.kind = 100;
                            return;
                        case 73:
                            t.kind = 101;
                            return;
                        case 74:
                            t.kind = 102;
                            return;
                        case 75:
                            t.kind = 103;
                            return;
                        case 76:
                            t.kind = 104;
                            return;
                        case 77:
                            t.kind = 105;
                            return;
                        case 78:
                            t.kind = 106;
                            return;
                        case 79:
                            t.kind = 107;
                            return;
                        case 80:
                            t.kind = 108;
                            return;
                        case 81:
                            t.kind = 109;
                            return;
                        case 82:
                            t.kind = 110;
                            return;
                        case 83:
                            t.kind = 111;
                            return;
                        case 84:
                            t.kind = 112;
                            return;
                        case 85:
                            t.kind = 113;
                            return;
                        case 86:
                            t.kind = 114;
                            return;
                        case 87:
                            t.kind = 115;
                            return;
                        case 88:
                            t.kind = 116;
                            return;
                        case 89:
                            t.kind = 117;
                            return;
                        case 90:
                            t.kind = 118;
                            return;
                        case 91:
                            t.kind = 119;
                            return;
                        case 92:
                            t.kind = 120;
                            return;
                        case 93:
                            t.kind = 121;
                            return;
                        case 94:
                            t.kind = 122;
                            return;
                        case 95:
                            t.kind = 123;
                            return;
                        case 96:
                            t.kind = 124;
                            return;
                        case 97:
                            t.kind = 125;
                            return;
                        case 98:
                            t.kind = 126;
                            return;
                        case 99:
                            t.kind = 127;
                            return;
                    }
                    // An index without a case would leave the kind unchanged, but every index the
                    // dictionary holds, 0 through 99, has a case.
                    break;
                }
                break;
            }
        }
    }

    /// <summary>
    /// Returns the static array itself rather than a copy, so every caller and every scanner
    /// instance shares the same array object.
    /// </summary>
    public override string[] GetKeywords()
    {
        return keywords;
    }

    /// <summary>
    /// Reads one token starting at the current character ch. It may skip ignorable characters, may
    /// return a comment token, and otherwise runs the state machine. The result's val holds every
    /// character consumed for the token, including when the kind is 136.
    /// </summary>
    public override Token NextToken()
    {
        if (AllowSpaces)
        {
            // The EOF test comes first so the ignore table is never indexed with the end marker;
            // only characters 1 to 32 are passed over.
            while (ch != Helpers.EOF && ignore[ch])
                NextCh();
        }

        // A '-' or '/' is only a comment when the next character repeats the pattern; otherwise
        // the reader rewinds and returns null, and the character is scanned below as an operator.
        if (AllowComments)
        {
            Token token = null;

            if (ch == 45)
                token = ReadLineComment();

            if (token != null)
                return token;
            // After ReadLineComment rewinds, ch is '-' again, so this test fails and no block
            // comment is tried for it.
            if (ch == 47)
                token = ReadBlockComment();

            if (token != null)
                return token;
        }

        // Each state appends valCh before calling NextCh, so the text keeps quotes, brackets and
        // braces exactly as read.
        global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();

        Token result = new Token();

        // The position is taken before the first character is consumed; col is 1-based, e.g. pos
        // 10 with lineStart 7 gives column 4.
        result.pos.pos = pos;
        result.pos.col = pos - lineStart + 1;
        result.pos.line = line;

        // EOF maps to -1 because it cannot index the start table; any other character takes its
        // state from the table InitInternal filled.
        int state = ch == Helpers.EOF ? -1 : (int)start[ch];

        // The first character is consumed before the switch, so every state sees the character
        // after it in ch; this also runs at EOF, before the end-of-file kind is set.
        stringBuilder.Append(valCh);
        NextCh();

        switch (state)
        {
            case -1:
                result.kind = Helpers.eofSym;
                break;
            // State 0 is a one-character token of kind 136 for characters that no rule accepts.
            case 0:
                result.kind = 136;
                break;
            // States 1 to 4 finish a number that began with '.' and a digit, coming from state 66:
            // more digits, then an optional 'e' with an optional sign and digits. ".5" gives kind
            // 2, while ".5e" gives kind 136 with val ".5e".
            case 1:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 101)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 2;
                }

                result.kind = 2;
                break;
            // An exponent needs at least one digit, optionally after a single '+' or '-'; ".5e+"
            // stops in state 3 with kind 136.
            case 2:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 4;
                }

                if (ch == 43 || ch == 45)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 3;
                }

                result.kind = 136;
                break;
            case 3:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 4;
                }

                result.kind = 136;
                break;
            case 4:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                result.kind = 2;
                break;
            // States 5 to 7 apply the same exponent rule to a number whose integer part came from
            // state 34 or 35; "12e-3" runs 34, 5, 6, 7 and gives kind 2.
            case 5:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 7;
                }

                if (ch == 43 || ch == 45)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 6;
                }

                result.kind = 136;
                break;
            case 6:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 7;
                }

                result.kind = 136;
                break;
            case 7:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                result.kind = 2;
                break;
            // States 8 to 17 read a brace literal: '{', one optional whitespace, 'd', 't' or "ts",
            // one optional whitespace, an optional 'n', a quoted value, one optional whitespace
            // and '}'. For example "{ts 'x'}" runs 8, 36, 10, 11, 13, 14, 17 and gives kind 3.
            case 8:
                // Tab, line feed, carriage return and space count as whitespace here; each
                // whitespace step moves to a state that does not accept another, so two spaces in
                // a row end as kind 136.
                if (ch >= 9 && ch <= 10 || ch == 13 || ch == 32)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 9;
                }

                if (ch == 116)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 36;
                }

                if (ch == 100)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 10;
                }

                result.kind = 136;
                break;
            // One whitespace has been taken after '{', so only 'd' or 't' may follow.
            case 9:
                if (ch == 116)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 36;
                }

                if (ch == 100)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 10;
                }

                result.kind = 136;
                break;
            // After 'd' or "ts", the value may follow after one whitespace, after an 'n', or
            // directly.
            case 10:
                if (ch >= 9 && ch <= 10 || ch == 13 || ch == 32)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 11;
                }

                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 13;
                }

                if (ch == 110)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 12;
                }

                result.kind = 136;
                break;
            case 11:
                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 13;
                }

                if (ch == 110)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 12;
                }

                result.kind = 136;
                break;
            // The 'n' marker must be followed immediately by the apostrophe, with no whitespace
            // between.
            case 12:
                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 13;
                }

                result.kind = 136;
                break;
            // The quoted value may hold anything except an apostrophe; reaching EOF first gives
            // kind 136 with the text read so far.
            case 13:
                while (ch != 39 && ch != Helpers.EOF)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 14;
                }

                result.kind = 136;
                break;
            // After a closing apostrophe, a second apostrophe leads through state 16 and continues
            // the value, so 'a''b' is one value; otherwise one optional whitespace and then '}'
            // complete the literal.
            case 14:
                if (ch >= 9 && ch <= 10 || ch == 13 || ch == 32)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 15;
                }

                if (ch == 125)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 17;
                }

                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 16;
                }

                result.kind = 136;
                break;
            case 15:
                if (ch == 125)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 17;
                }

                result.kind = 136;
                break;
            case 16:
                while (ch != 39 && ch != Helpers.EOF)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 14;
                }

                result.kind = 136;
                break;
            // Only a closing '}' reaches this state, so kind 3 is given only to a fully formed
            // brace literal.
            case 17:
                result.kind = 3;
                break;
            // The identifier loop continues over NUL, '#', '$', digits, '@' to 'Z', '_', 'a' to
            // 'z' and every code from 126 up, so non-ASCII letters stay inside the word. It sets
            // val itself and returns early so CheckLiteral can read the text and change the kind.
            case 18:
                while (ch == 0 || ch >= 35 && ch <= 36 || ch >= 48 && ch <= 57 || ch >= 64 && ch <= 90 || ch == 95 || ch >= 97 && ch <= 122 || ch >= 126)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                result.kind = 4;
                result.val = stringBuilder.ToString();
                CheckLiteral(result);
                return result;
            // States 19 to 21 read a bracketed name up to ']', where "]]" stands for a literal ']'
            // and keeps the name open; "[a]]b]" is one kind 5 token, and an unclosed bracket at
            // EOF gives 136.
            case 19:
                while (ch != 93 && ch != Helpers.EOF)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 93)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 20;
                }

                result.kind = 136;
                break;
            // Here a ']' has just been consumed; a second ']' continues the name, and any other
            // character ends it as kind 5.
            case 20:
                if (ch == 93)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 21;
                }

                result.kind = 5;
                break;
            case 21:
                while (ch != 93 && ch != Helpers.EOF)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 93)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 20;
                }

                result.kind = 136;
                break;
            // States 22 to 24 apply the same doubling rule to double quotes and give kind 6, so
            // "a""b" is one token.
            case 22:
                while (ch != 34 && ch != Helpers.EOF)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 34)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 23;
                }

                result.kind = 136;
                break;
            case 23:
                if (ch == 34)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 24;
                }

                result.kind = 6;
                break;
            case 24:
                while (ch != 34 && ch != Helpers.EOF)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 34)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 23;
                }

                result.kind = 136;
                break;
            // States 25 to 27 apply the same doubling rule to backticks and give kind 7.
            case 25:
                while (ch != 96 && ch != Helpers.EOF)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 96)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 26;
                }

                result.kind = 136;
                break;
            case 26:
                if (ch == 96)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 27;
                }

                result.kind = 7;
                break;
            case 27:
                while (ch != 96 && ch != Helpers.EOF)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 96)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 26;
                }

                result.kind = 136;
                break;
            // States 28 and 29 read hex digits after "0x", accepting only lowercase 'a' to 'f'. So
            // "0xFF" ends after "0x" with kind 136, and "FF" is scanned next as an identifier.
            case 28:
                if (ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 29;
                }

                result.kind = 136;
                break;
            case 29:
                while (ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                result.kind = 8;
                break;
            // States 30 to 32 read an apostrophe string with doubled apostrophes kept inside, so
            // 'it''s' is one kind 9 token.
            case 30:
                while (ch != 39 && ch != Helpers.EOF)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 31;
                }

                result.kind = 136;
                break;
            case 31:
                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 32;
                }

                result.kind = 9;
                break;
            case 32:
                while (ch != 39 && ch != Helpers.EOF)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 31;
                }

                result.kind = 136;
                break;
            // A comma is a complete one-character token of kind 11.
            case 33:
                result.kind = 11;
                break;
            // State 34 reads the digits of an integer. A '.' moves to the fraction states 37 to 44
            // and an 'e' to the exponent states 5 to 7; otherwise the token is kind 1, e.g. "42".
            case 34:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 46)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 37;
                }

                if (ch == 101)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 5;
                }

                result.kind = 1;
                break;
            // State 35 handles a leading '0' and also accepts 'x' for hex; another digit joins
            // state 34, so "007" is kind 1.
            case 35:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 34;
                }

                if (ch == 46)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 37;
                }

                if (ch == 101)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 5;
                }

                if (ch == 120)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 28;
                }

                result.kind = 1;
                break;
            // After "{t", an 's' gives "ts", whitespace skips to state 11, and an apostrophe or
            // 'n' starts the value directly.
            case 36:
                if (ch >= 9 && ch <= 10 || ch == 13 || ch == 32)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 11;
                }

                if (ch == 115)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 10;
                }

                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 13;
                }

                if (ch == 110)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 12;
                }

                result.kind = 136;
                break;
            // States 37 to 44 finish a number with a decimal point: "3." and "3.14" are kind 2,
            // and an exponent after either needs a digit. For example "3.1e+2" runs 34, 37, 38,
            // 40, 44, 43.
            case 37:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 38;
                }

                if (ch == 101)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 39;
                }

                result.kind = 2;
                break;
            case 38:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                if (ch == 101)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 40;
                }

                result.kind = 2;
                break;
            // An 'e' right after the point lands here, so "3.e5" runs 37, 39, 41 and gives kind 2.
            case 39:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 41;
                }

                if (ch == 43 || ch == 45)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 42;
                }

                result.kind = 136;
                break;
            case 40:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 43;
                }

                if (ch == 43 || ch == 45)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 44;
                }

                result.kind = 136;
                break;
            case 41:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                result.kind = 2;
                break;
            case 42:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 41;
                }

                result.kind = 136;
                break;
            case 43:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                result.kind = 2;
                break;
            case 44:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 43;
                }

                result.kind = 136;
                break;
            // States 45 to 65 are fixed punctuation and operator tokens; states 50, 54 and 60 to
            // 65 are reached only through the gotos, as the second character of a pair.
            case 45:
                result.kind = 22;
                break;
            case 46:
                result.kind = 31;
                break;
            case 47:
                result.kind = 32;
                break;
            case 48:
                result.kind = 38;
                break;
            case 49:
                result.kind = 39;
                break;
            case 50:
                result.kind = 40;
                break;
            case 51:
                result.kind = 62;
                break;
            case 52:
                result.kind = 63;
                break;
            // "||" becomes kind 64 through state 54; a single '|' is kind 136 with val "|".
            case 53:
                if (ch == 124)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 54;
                }

                result.kind = 136;
                break;
            case 54:
                result.kind = 64;
                break;
            case 55:
                result.kind = 65;
                break;
            case 56:
                result.kind = 66;
                break;
            case 57:
                result.kind = 68;
                break;
            case 58:
                result.kind = 69;
                break;
            case 59:
                result.kind = 70;
                break;
            case 60:
                result.kind = 128;
                break;
            case 61:
                result.kind = 129;
                break;
            case 62:
                result.kind = 130;
                break;
            case 63:
                result.kind = 131;
                break;
            case 64:
                result.kind = 133;
                break;
            case 65:
                result.kind = 134;
                break;
            // A digit after '.' continues as a fraction in state 1, and '*' forms ".*" with kind
            // 40; a lone '.' is kind 10.
            case 66:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 1;
                }

                if (ch == 42)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 50;
                }

                result.kind = 10;
                break;
            // "<>" gives 128, "<=" gives 130, and a lone '<' gives 132.
            case 67:
                if (ch == 62)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 60;
                }

                if (ch == 61)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 62;
                }

                result.kind = 132;
                break;
            // "!=" gives 129, "!>" gives 131, "!<" gives 134, and a lone '!' gives 136.
            case 68:
                if (ch == 61)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 61;
                }

                if (ch == 62)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 63;
                }

                if (ch == 60)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 65;
                }

                result.kind = 136;
                break;
            // ">=" gives 133 and a lone '>' gives 135.
            case 69:
                if (ch == 61)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 64;
                }

                result.kind = 135;
                break;
        }

        // Every state that breaks reaches this line, so val is set for error tokens too; only
        // state 18 returned earlier with its own val.
        result.val = stringBuilder.ToString();

        return result;
    }

    /// <summary>
    /// Tries to read a "--" comment at the current '-', saving the reader state first. If the next
    /// character is not '-', it restores that state and returns null, leaving the '-' for
    /// NextToken. A confirmed comment runs to the first carriage return or EOL character, which is
    /// included in val and consumed, and the token has kind 20 with comment set.
    /// </summary>
    protected Token ReadLineComment()
    {
        Token token = new Token();

        token.kind = 20;
        token.pos.pos = pos;
        token.pos.col = pos - lineStart + 1;
        token.pos.line = line;
        token.comment = true;

        // The level starts at 1 and a single line end brings it to 0, so the comment ends at its
        // first line end.
        int level = 1;

        int commentLine = line;

        global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();

        stringBuilder.Append(valCh);

        // These values are saved before the look-ahead NextCh, so a failed match can put the
        // position, buffer position, ch and valCh back as they were.
        int savedLineStart = lineStart;

        int savedPos = pos;

        int savedBufferPos = fBuffer.Pos;

        int savedCh = ch;

        char savedValCh = valCh;

        NextCh();

        if (ch == 45)
        {
            stringBuilder.Append(valCh);
            NextCh();

            while (true)
            {
                if (ch == 13 || ch == Helpers.EOL)
                {
                    level--;

                    if (level == 0)
                    {
                        // oldEols receives the current line minus the line where the comment
                        // began.
                        oldEols = line - commentLine;

                        stringBuilder.Append(valCh);
                        NextCh();

                        token.val = stringBuilder.ToString();

                        return token;
                    }

                    stringBuilder.Append(valCh);
                    NextCh();
                    continue;
                }

                // At EOF before any line end, the method returns null without rewinding, so
                // NextToken goes on from the end of input and no comment token is made for this
                // text.
                if (ch == Helpers.EOF)
                    break;

                stringBuilder.Append(valCh);
                NextCh();

            }

            return null;
        }

        // If the look-ahead read an EOL character, line is stepped back one and lineStart
        // restored, so the line bookkeeping matches the rewound position, as for a '-' that ends a
        // line.
        if (ch == Helpers.EOL)
        {
            line--;
            lineStart = savedLineStart;
        }

        pos = savedPos;
        fBuffer.Pos = savedBufferPos;
        ch = savedCh;
        valCh = savedValCh;

        return null;
    }

    protected Token ReadBlockComment()
    {
        Token token = new Token();

        token.kind = 21;
        token.pos.pos = pos;
        token.pos.col = pos - lineStart + 1;
        token.pos.line = line;
        token.comment = true;

        int level = 1;

        int commentLine = line;

        global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();

        stringBuilder.Append(valCh);

        int savedLineStart = lineStart;

        int savedPos = pos;

        int savedBufferPos = fBuffer.Pos;

        int savedCh = ch;

        char savedValCh = valCh;

        NextCh();

        if (ch == 42)
        {
            stringBuilder.Append(valCh);
            NextCh();

            while (true)
            {
                if (ch == 42)
                {
                    stringBuilder.Append(valCh);
                    NextCh();

                    if (ch == 47)
                    {
                        --level;

                        if (level == 0)
                        {
                            oldEols = line - commentLine;

                            stringBuilder.Append(valCh);
                            NextCh();

                            token.val = stringBuilder.ToString();

                            return token;
                        }

                        stringBuilder.Append(valCh);
                        NextCh();
                    }

                    continue;
                }

                if (ch == Helpers.EOF)
                    break;

                stringBuilder.Append(valCh);
                NextCh();

            }

            return null;
        }

        // A failed look-ahead that read an EOL character steps line back and restores lineStart
        // before the other saved fields are put back.
        if (ch == Helpers.EOL)
        {
            line--;
            lineStart = savedLineStart;
        }

        pos = savedPos;
        fBuffer.Pos = savedBufferPos;
        ch = savedCh;
        valCh = savedValCh;

        return null;
    }
}
}
