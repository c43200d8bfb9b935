#pragma warning disable 1570,1584,1591,1573,0219,0618,0162,0168,0169,0649,0693,0675

using System;
using System.Collections.Generic;

using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{

internal class UniversalTokenScanner : BaseScanner
{
    public const int FlagLimit = 65536;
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

    private static string[] keywords;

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

    public override void InitInternal()
    {
        ignore[1] = (ignore[2] = (ignore[3] = (ignore[4] = (ignore[5] = (ignore[6] = (ignore[7] = (ignore[8] = (ignore[9] = (ignore[10] = (ignore[11] = (ignore[12] = (ignore[13] = (ignore[14] = (ignore[15] = (ignore[16] = (ignore[17] = (ignore[18] = (ignore[19] = (ignore[20] = (ignore[21] = (ignore[22] = (
						ignore[23] = (ignore[24] = (ignore[25] = (ignore[26] = (ignore[27] = (ignore[28] = (ignore[29] = (ignore[30] = (ignore[31] = (ignore[32] = true)))))))))))))))))))))))))))))));
        start.DefaultState = 18;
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
        start[33] = 68;
        start[34] = 22;
        start[36] = 0;
        start[37] = 56;
        start[38] = 0;
        start[39] = 30;
        start[40] = 46;
        start[41] = 47;
        start[42] = 48;
        start[43] = 51;
        start[44] = 33;
        start[45] = 52;
        start[46] = 66;
        start[47] = 55;
        start[48] = 35;
        start[49] = (start[50] = (start[51] = (start[52] = (start[53] = (start[54] = (start[55] = (start[56] = (start[57] = 34))))))));
        start[58] = 58;
        start[59] = 45;
        start[60] = 67;
        start[61] = 49;
        start[62] = 69;
        start[63] = 57;
        start[64] = 59;
        start[91] = 19;
        start[92] = (start[93] = (start[94] = 0));
        start[96] = 25;
        start[123] = 8;
        start[124] = 53;
        start[125] = 0;
    }

    public override void CheckLiteral(Token t)
    {
        string text = t.val.ToLowerInvariant();

        if (text != null)
        {
            while(true)
            {
                Dictionary<string, int> dictionary = LookupTables.KeywordIndexes;

                if(dictionary == null)
                {
                    Dictionary<string, int> dictionary2 = new Dictionary<string, int>(100);
                    dictionary2.Add("and", 0);
                    dictionary2.Add("left", 1);
                    dictionary2.Add("any", 2);
                    dictionary2.Add("exists", 3);
                    dictionary2.Add("in", 4);
                    dictionary2.Add("of", 5);
                    dictionary2.Add("or", 6);
                    dictionary2.Add("not", 7);
                    dictionary2.Add("null", 8);
                    dictionary2.Add("cast", 9);
                    dictionary2.Add("inner", 10);
                    dictionary2.Add("join", 11);
                    dictionary2.Add("outer", 12);
                    dictionary2.Add("case", 13);
                    dictionary2.Add("then", 14);
                    dictionary2.Add("when", 15);
                    dictionary2.Add("else", 16);
                    dictionary2.Add("end", 17);
                    dictionary2.Add("group", 18);
                    dictionary2.Add("having", 19);
                    dictionary2.Add("is", 20);
                    dictionary2.Add("as", 21);
                    dictionary2.Add("for", 22);
                    dictionary2.Add("full", 23);
                    dictionary2.Add("by", 24);
                    dictionary2.Add("like", 25);
                    dictionary2.Add("between", 26);
                    dictionary2.Add("date", 27);
                    dictionary2.Add("datetime", 28);
                    dictionary2.Add("time", 29);
                    dictionary2.Add("min", 30);
                    dictionary2.Add("max", 31);
                    dictionary2.Add("distinct", 32);
                    dictionary2.Add("top", 33);
                    dictionary2.Add("percent", 34);
                    dictionary2.Add("order", 35);
                    dictionary2.Add("using", 36);
                    dictionary2.Add("all", 37);
                    dictionary2.Add("escape", 38);
                    dictionary2.Add("true", 39);
                    dictionary2.Add("false", 40);
                    dictionary2.Add("single", 41);
                    dictionary2.Add("currency", 42);
                    dictionary2.Add("integer", 43);
                    dictionary2.Add("float", 44);
                    dictionary2.Add("boolean", 45);
                    dictionary2.Add("guid", 46);
                    dictionary2.Add("int", 47);
                    dictionary2.Add("order_by", 48);
                    dictionary2.Add("rollup", 49);
                    dictionary2.Add("no", 50);
                    dictionary2.Add("lock", 51);
                    dictionary2.Add("modify", 52);
                    dictionary2.Add("check", 53);
                    dictionary2.Add("option", 54);
                    dictionary2.Add("data", 55);
                    dictionary2.Add("describe", 56);
                    dictionary2.Add("into", 57);
                    dictionary2.Add("union", 58);
                    dictionary2.Add("intersect", 59);
                    dictionary2.Add("except", 60);
                    dictionary2.Add("year", 61);
                    dictionary2.Add("month", 62);
                    dictionary2.Add("day", 63);
                    dictionary2.Add("from", 64);
                    dictionary2.Add("hour", 65);
                    dictionary2.Add("minute", 66);
                    dictionary2.Add("second", 67);
                    dictionary2.Add("millisecond", 68);
                    dictionary2.Add("week", 69);
                    dictionary2.Add("quater", 70);
                    dictionary2.Add("function", 71);
                    dictionary2.Add("procedure", 72);
                    dictionary2.Add("symmetric", 73);
                    dictionary2.Add("asymmetric", 74);
                    dictionary2.Add("with", 75);
                    dictionary2.Add("select", 76);
                    dictionary2.Add("semi", 77);
                    dictionary2.Add("break", 78);
                    dictionary2.Add("sum", 79);
                    dictionary2.Add("count", 80);
                    dictionary2.Add("avg", 81);
                    dictionary2.Add("varchar", 82);
                    dictionary2.Add("char", 83);
                    dictionary2.Add("nvarchar", 84);
                    dictionary2.Add("numeric", 85);
                    dictionary2.Add("over", 86);
                    dictionary2.Add("partition", 87);
                    dictionary2.Add("window", 88);
                    dictionary2.Add("grouping", 89);
                    dictionary2.Add("grouping_id", 90);
                    dictionary2.Add("rows", 91);
                    dictionary2.Add("range", 92);
                    dictionary2.Add("unbounded", 93);
                    dictionary2.Add("preceding", 94);
                    dictionary2.Add("bool", 95);
                    dictionary2.Add("following", 96);
                    dictionary2.Add("integerdatetime", 97);
                    dictionary2.Add("stringdatetime", 98);
                    dictionary2.Add("decimal", 99);
                    LookupTables.KeywordIndexes = dictionary2;
                    continue;
                }

                int value;

                if (LookupTables.KeywordIndexes.TryGetValue(text, out value))
                {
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
                    break;
                }
                break;
            }
        }
    }

    public override string[] GetKeywords()
    {
        return keywords;
    }

    public override Token NextToken()
    {
        if (AllowSpaces)
        {
            while (ch != -1 && ignore[ch])
                NextCh();
        }

        if (AllowComments)
        {
            Token token = null;

            if (ch == 45)
                token = ReadLineComment();

            if (token != null)
                return token;
            if (ch == 47)
                token = ReadBlockComment();

            if (token != null)
                return token;
        }

        global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();

        Token token2 = new Token();

        token2.pos.pos = pos;
        token2.pos.col = pos - lineStart + 1;
        token2.pos.line = line;

        int num2 = ch == Helpers.EOF ? -1 : (int)start[ch];

        stringBuilder.Append(valCh);
        NextCh();

        switch (num2)
        {
            case -1:
                token2.kind = Helpers.eofSym;
                break;
            case 0:
                token2.kind = 136;
                break;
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

                token2.kind = 2;
                break;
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

                token2.kind = 136;
                break;
            case 3:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 4;
                }

                token2.kind = 136;
                break;
            case 4:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                token2.kind = 2;
                break;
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

                token2.kind = 136;
                break;
            case 6:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 7;
                }

                token2.kind = 136;
                break;
            case 7:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                token2.kind = 2;
                break;
            case 8:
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

                token2.kind = 136;
                break;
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

                token2.kind = 136;
                break;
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

                token2.kind = 136;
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

                token2.kind = 136;
                break;
            case 12:
                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 13;
                }

                token2.kind = 136;
                break;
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

                token2.kind = 136;
                break;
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

                token2.kind = 136;
                break;
            case 15:
                if (ch == 125)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 17;
                }

                token2.kind = 136;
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

                token2.kind = 136;
                break;
            case 17:
                token2.kind = 3;
                break;
            case 18:
                while (ch == 0 || ch >= 35 && ch <= 36 || ch >= 48 && ch <= 57 || ch >= 64 && ch <= 90 || ch == 95 || ch >= 97 && ch <= 122 || ch >= 126)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                token2.kind = 4;
                token2.val = stringBuilder.ToString();
                CheckLiteral(token2);
                return token2;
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

                token2.kind = 136;
                break;
            case 20:
                if (ch == 93)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 21;
                }

                token2.kind = 5;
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

                token2.kind = 136;
                break;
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

                token2.kind = 136;
                break;
            case 23:
                if (ch == 34)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 24;
                }

                token2.kind = 6;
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

                token2.kind = 136;
                break;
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

                token2.kind = 136;
                break;
            case 26:
                if (ch == 96)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 27;
                }

                token2.kind = 7;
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

                token2.kind = 136;
                break;
            case 28:
                if (ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 29;
                }

                token2.kind = 136;
                break;
            case 29:
                while (ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                token2.kind = 8;
                break;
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

                token2.kind = 136;
                break;
            case 31:
                if (ch == 39)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 32;
                }

                token2.kind = 9;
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

                token2.kind = 136;
                break;
            case 33:
                token2.kind = 11;
                break;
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

                token2.kind = 1;
                break;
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

                token2.kind = 1;
                break;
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

                token2.kind = 136;
                break;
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

                token2.kind = 2;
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

                token2.kind = 2;
                break;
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

                token2.kind = 136;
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

                token2.kind = 136;
                break;
            case 41:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                token2.kind = 2;
                break;
            case 42:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 41;
                }

                token2.kind = 136;
                break;
            case 43:
                while (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                }

                token2.kind = 2;
                break;
            case 44:
                if (ch >= 48 && ch <= 57)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 43;
                }

                token2.kind = 136;
                break;
            case 45:
                token2.kind = 22;
                break;
            case 46:
                token2.kind = 31;
                break;
            case 47:
                token2.kind = 32;
                break;
            case 48:
                token2.kind = 38;
                break;
            case 49:
                token2.kind = 39;
                break;
            case 50:
                token2.kind = 40;
                break;
            case 51:
                token2.kind = 62;
                break;
            case 52:
                token2.kind = 63;
                break;
            case 53:
                if (ch == 124)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 54;
                }

                token2.kind = 136;
                break;
            case 54:
                token2.kind = 64;
                break;
            case 55:
                token2.kind = 65;
                break;
            case 56:
                token2.kind = 66;
                break;
            case 57:
                token2.kind = 68;
                break;
            case 58:
                token2.kind = 69;
                break;
            case 59:
                token2.kind = 70;
                break;
            case 60:
                token2.kind = 128;
                break;
            case 61:
                token2.kind = 129;
                break;
            case 62:
                token2.kind = 130;
                break;
            case 63:
                token2.kind = 131;
                break;
            case 64:
                token2.kind = 133;
                break;
            case 65:
                token2.kind = 134;
                break;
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

                token2.kind = 10;
                break;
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

                token2.kind = 132;
                break;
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

                token2.kind = 136;
                break;
            case 69:
                if (ch == 61)
                {
                    stringBuilder.Append(valCh);
                    NextCh();
                    goto case 64;
                }

                token2.kind = 135;
                break;
        }

        token2.val = stringBuilder.ToString();

        return token2;
    }

    protected Token ReadLineComment()
    {
        Token token = new Token();

        token.kind = 20;
        token.pos.pos = pos;
        token.pos.col = pos - lineStart + 1;
        token.pos.line = line;
        token.comment = true;

        int num = 1;

        int commentLine = line;

        global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();

        stringBuilder.Append(valCh);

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
                if (ch == 13 || ch == 10)
                {
                    num--;

                    if (num == 0)
                    {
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

                if (ch == Helpers.EOF)
                    break;

                stringBuilder.Append(valCh);
                NextCh();

            }

            return null;
        }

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

        int num = 1;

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
                        checked { --num; }

                        if (num == 0)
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
