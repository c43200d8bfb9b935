using System.Text;

namespace CyviNix.SyveVio
{
    using System;

    /// <summary>
    /// Scanner for the Access SQL dialect. Tables filled in InitInternal pick a start state per
    /// character. NextToken then runs a state machine where each case consumes characters and
    /// either jumps to another case or sets the token kind.
    /// </summary>
    internal class AccessScanner : BaseScanner
    {
        /// <summary>
        /// One entry per UTF-16 code unit, 0 to 65535.
        /// </summary>
        public const Int32 charSetSize = 65536;
        /// <summary>
        /// The highest kind any token gets here is 427 ('!'). noSym, equal to maxT, lies one past
        /// it, so it never matches a real token kind.
        /// </summary>
        public const Int32 maxT = 428;

        public const Int32 noSym = 428;
        public const Int32 _EOF = 0;
        /// <summary>
        /// Kinds 1 to 10 are literal and name classes set by the state machine. Kinds 11 and up are
        /// words that CheckLiteral assigns.
        /// </summary>
        public const Int32 _integer = 1;
        public const Int32 _Real = 2;
        public const Int32 _NonQuotedIdentifier = 3;
        public const Int32 _QuotedIdentifier = 4;
        public const Int32 _HexLiteral = 5;
        public const Int32 _ASCIIStringLiteral = 6;
        public const Int32 _DateLiteral = 7;
        public const Int32 _ParameterQuestion = 8;
        public const Int32 _ParameterSemicolon = 9;
        public const Int32 _ParameterAtSign = 10;
        /// <summary>
        /// Kinds 11 to 304 follow the order of the first part of the keywords array.
        /// </summary>
        public const Int32 _AVG = 11;
        public const Int32 _MIN = 12;
        public const Int32 _MAX = 13;
        public const Int32 _SUM = 14;
        public const Int32 _COUNT = 15;
        public const Int32 _STDEV = 16;
        public const Int32 _STDEVP = 17;
        public const Int32 _VAR = 18;
        public const Int32 _VARP = 19;
        public const Int32 _ABSOLUTE = 20;
        public const Int32 _ACTION = 21;
        public const Int32 _ADD = 22;
        public const Int32 _ADMINDB = 23;
        public const Int32 _ALL = 24;
        public const Int32 _ALLOCATE = 25;
        public const Int32 _ALPHANUMERIC = 26;
        public const Int32 _ALTER = 27;
        public const Int32 _AND = 28;
        public const Int32 _ANYTOKEN = 29;
        public const Int32 _ARE = 30;
        public const Int32 _AS = 31;
        public const Int32 _ASC = 32;
        public const Int32 _ASSERTION = 33;
        public const Int32 _AT = 34;
        public const Int32 _AUTHORIZATION = 35;
        public const Int32 _AUTOINCREMENT = 36;
        public const Int32 _BAND = 37;
        public const Int32 _BEGIN = 38;
        public const Int32 _BETWEEN = 39;
        public const Int32 _BINARY = 40;
        public const Int32 _BIT = 41;
        public const Int32 _BITLENGTH = 42;
        public const Int32 _BNOT = 43;
        public const Int32 _BOR = 44;
        public const Int32 _BOTH = 45;
        public const Int32 _BXOR = 46;
        public const Int32 _BY = 47;
        public const Int32 _BYTE = 48;
        public const Int32 _CASCADE = 49;
        public const Int32 _CASCADED = 50;
        public const Int32 _CASE = 51;
        public const Int32 _CAST = 52;
        public const Int32 _CATALOG = 53;
        public const Int32 _CHAR = 54;
        public const Int32 _CHARACTER = 55;
        public const Int32 _CHARLENGTH = 56;
        public const Int32 _CHARACTERLENGTH = 57;
        public const Int32 _CHECK = 58;
        public const Int32 _CLOSE = 59;
        public const Int32 _COALESCE = 60;
        public const Int32 _COLLATE = 61;
        public const Int32 _COLLATION = 62;
        public const Int32 _COLUMN = 63;
        public const Int32 _COMMIT = 64;
        public const Int32 _COMP = 65;
        public const Int32 _COMPRESSION = 66;
        public const Int32 _CONNECT = 67;
        public const Int32 _CONNECTION = 68;
        public const Int32 _CONSTRAINT = 69;
        public const Int32 _CONSTRAINTS = 70;
        public const Int32 _CONTAINER = 71;
        public const Int32 _CONTINUE = 72;
        public const Int32 _CONVERT = 73;
        public const Int32 _CORRESPONDING = 74;
        public const Int32 _COUNTER = 75;
        public const Int32 _CREATE = 76;
        public const Int32 _CREATEDB = 77;
        public const Int32 _CROSS = 78;
        public const Int32 _CURRENCY = 79;
        public const Int32 _CURRENT = 80;
        public const Int32 _CURRENTDATE = 81;
        public const Int32 _CURRENTTIME = 82;
        public const Int32 _CURRENTTIMESTAMP = 83;
        public const Int32 _CURRENTUSER = 84;
        public const Int32 _CURSOR = 85;
        public const Int32 _DATABASE = 86;
        public const Int32 _DATE = 87;
        public const Int32 _DATETIME = 88;
        public const Int32 _DAY = 89;
        public const Int32 _DEALLOCATE = 90;
        public const Int32 _DEC = 91;
        public const Int32 _DECIMAL = 92;
        public const Int32 _DECLARE = 93;
        public const Int32 _DEFAULT = 94;
        public const Int32 _DEFERRABLE = 95;
        public const Int32 _DEFERRED = 96;
        public const Int32 _DELETE = 97;
        public const Int32 _DESC = 98;
        public const Int32 _DESCRIBE = 99;
        public const Int32 _DESCRIPTOR = 100;
        public const Int32 _DIAGNOSTICS = 101;
        public const Int32 _DISALLOW = 102;
        public const Int32 _DISCONNECT = 103;
        public const Int32 _DISTINCT = 104;
        public const Int32 _DOMAIN = 105;
        public const Int32 _DOUBLE = 106;
        public const Int32 _DROP = 107;
        public const Int32 _ELSE = 108;
        public const Int32 _ENDTOKEN = 109;
        public const Int32 _ENDEXEC = 110;
        public const Int32 _ESCAPE = 111;
        public const Int32 _EXCEPT = 112;
        public const Int32 _EXCEPTION = 113;
        public const Int32 _EXCLUSIVECONNECT = 114;
        public const Int32 _EXEC = 115;
        public const Int32 _EXECUTE = 116;
        public const Int32 _EXISTS = 117;
        public const Int32 _EXTERNAL = 118;
        public const Int32 _EXTRACT = 119;
        public const Int32 _FALSE = 120;
        public const Int32 _FETCH = 121;
        public const Int32 _FIRST = 122;
        public const Int32 _FLOAT = 123;
        public const Int32 _FLOAT4 = 124;
        public const Int32 _FLOAT8 = 125;
        public const Int32 _FOR = 126;
        public const Int32 _FOREIGN = 127;
        public const Int32 _FOUND = 128;
        public const Int32 _FROMTOKEN = 129;
        public const Int32 _FULL = 130;
        public const Int32 _GENERAL = 131;
        public const Int32 _GET = 132;
        public const Int32 _GLOBAL = 133;
        public const Int32 _GO = 134;
        public const Int32 _GOTO = 135;
        public const Int32 _GRANT = 136;
        public const Int32 _GROUP = 137;
        public const Int32 _GUID = 138;
        public const Int32 _HAVING = 139;
        public const Int32 _HOUR = 140;
        public const Int32 _IDENTITY = 141;
        public const Int32 _IEEEDOUBLE = 142;
        public const Int32 _IEEESINGLE = 143;
        public const Int32 _IGNORETOKEN = 144;
        public const Int32 _IMAGE = 145;
        public const Int32 _IMMEDIATE = 146;
        public const Int32 _IN = 147;
        public const Int32 _ININDEX = 148;
        public const Int32 _INDICATOR = 149;
        public const Int32 _INHERITABLE = 150;
        public const Int32 _INITIALLY = 151;
        public const Int32 _INNER = 152;
        public const Int32 _INPUT = 153;
        public const Int32 _INSENSITIVE = 154;
        public const Int32 _INSERT = 155;
        public const Int32 _INT = 156;
        public const Int32 _INTEGER = 157;
        public const Int32 _INTEGER1 = 158;
        public const Int32 _INTEGER2 = 159;
        public const Int32 _INTEGER4 = 160;
        public const Int32 _INTERSECT = 161;
        public const Int32 _INTERVAL = 162;
        public const Int32 _INTO = 163;
        public const Int32 _IS = 164;
        public const Int32 _ISOLATION = 165;
        public const Int32 _JOIN = 166;
        public const Int32 _KEY = 167;
        public const Int32 _LANGUAGE = 168;
        public const Int32 _LAST = 169;
        public const Int32 _LEADING = 170;
        public const Int32 _LEFT = 171;
        public const Int32 _LEVEL = 172;
        public const Int32 _LIKE = 173;
        public const Int32 _LOCAL = 174;
        public const Int32 _LOGICAL = 175;
        public const Int32 _LOGICAL1 = 176;
        public const Int32 _LONG = 177;
        public const Int32 _LONGBINARY = 178;
        public const Int32 _LONGCHAR = 179;
        public const Int32 _LONGTEXT = 180;
        public const Int32 _LOWER = 181;
        public const Int32 _MATCH = 182;
        public const Int32 _MEMO = 183;
        public const Int32 _MINUTE = 184;
        public const Int32 _MODULE = 185;
        public const Int32 _MONEY = 186;
        public const Int32 _MONTH = 187;
        public const Int32 _NAMES = 188;
        public const Int32 _NATIONAL = 189;
        public const Int32 _NATURAL = 190;
        public const Int32 _NCHAR = 191;
        public const Int32 _NEXT = 192;
        public const Int32 _NO = 193;
        public const Int32 _NOT = 194;
        public const Int32 _NOTE = 195;
        public const Int32 _NULL = 196;
        public const Int32 _NULLIF = 197;
        public const Int32 _NUMBER = 198;
        public const Int32 _NUMERIC = 199;
        public const Int32 _OBJECT = 200;
        public const Int32 _OCTETLENGTH = 201;
        public const Int32 _OFOLEOBJECT = 202;
        public const Int32 _ONONLY = 203;
        public const Int32 _OPEN = 204;
        public const Int32 _OPTION = 205;
        public const Int32 _ORORDER = 206;
        public const Int32 _OUTER = 207;
        public const Int32 _OUTPUT = 208;
        public const Int32 _OVERLAPS = 209;
        public const Int32 _OWNERACCESS = 210;
        public const Int32 _PAD = 211;
        public const Int32 _PARAMETERS = 212;
        public const Int32 _PARTIAL = 213;
        public const Int32 _PASSWORD = 214;
        public const Int32 _PERCENT = 215;
        public const Int32 _PIVOT = 216;
        public const Int32 _POSITION = 217;
        public const Int32 _PRECISION = 218;
        public const Int32 _PREPARE = 219;
        public const Int32 _PRESERVE = 220;
        public const Int32 _PRIMARY = 221;
        public const Int32 _PRIOR = 222;
        public const Int32 _PRIVILEGES = 223;
        public const Int32 _PROC = 224;
        public const Int32 _PROCEDURE = 225;
        public const Int32 _PUBLIC = 226;
        public const Int32 _READ = 227;
        public const Int32 _REAL = 228;
        public const Int32 _REFERENCES = 229;
        public const Int32 _RELATIVE = 230;
        public const Int32 _RESTRICT = 231;
        public const Int32 _REVOKE = 232;
        public const Int32 _RIGHT = 233;
        public const Int32 _ROLLBACK = 234;
        public const Int32 _ROWS = 235;
        public const Int32 _SCHEMA = 236;
        public const Int32 _SCROLL = 237;
        public const Int32 _SECOND = 238;
        public const Int32 _SECTION = 239;
        public const Int32 _SELECT = 240;
        public const Int32 _SELECTSCHEMA = 241;
        public const Int32 _SELECTSECURITY = 242;
        public const Int32 _SESSION = 243;
        public const Int32 _SESSIONUSER = 244;
        public const Int32 _SET = 245;
        public const Int32 _SHORT = 246;
        public const Int32 _SINGLE = 247;
        public const Int32 _SIZE = 248;
        public const Int32 _SMALLINT = 249;
        public const Int32 _SOME = 250;
        public const Int32 _SPACE = 251;
        public const Int32 _SQL = 252;
        public const Int32 _SQLCODE = 253;
        public const Int32 _SQLERROR = 254;
        public const Int32 _SQLSTATE = 255;
        public const Int32 _STRING = 256;
        public const Int32 _SUBSTRING = 257;
        public const Int32 _SYSTEMUSER = 258;
        public const Int32 _TABLE = 259;
        public const Int32 _TABLEID = 260;
        public const Int32 _TEMPORARY = 261;
        public const Int32 _TEXT = 262;
        public const Int32 _THEN = 263;
        public const Int32 _TIME = 264;
        public const Int32 _TIMESTAMP = 265;
        public const Int32 _TIMEZONEHOUR = 266;
        public const Int32 _TIMEZONEMINUTE = 267;
        public const Int32 _TOTOKEN = 268;
        public const Int32 _TOP = 269;
        public const Int32 _TRAILING = 270;
        public const Int32 _TRANSACTION = 271;
        public const Int32 _TRANSFORM = 272;
        public const Int32 _TRANSLATE = 273;
        public const Int32 _TRANSLATION = 274;
        public const Int32 _TRIM = 275;
        public const Int32 _TRUE = 276;
        public const Int32 _UNION = 277;
        public const Int32 _UNIQUE = 278;
        public const Int32 _UNIQUEIDENTIFIER = 279;
        public const Int32 _UNKNOWN = 280;
        public const Int32 _UPDATE = 281;
        public const Int32 _UPDATEIDENTITY = 282;
        public const Int32 _UPDATEOWNER = 283;
        public const Int32 _UPDATESECURITY = 284;
        public const Int32 _UPPER = 285;
        public const Int32 _USAGE = 286;
        public const Int32 _USER = 287;
        public const Int32 _USING = 288;
        public const Int32 _VALUE = 289;
        public const Int32 _VALUES = 290;
        public const Int32 _VARBINARY = 291;
        public const Int32 _VARCHAR = 292;
        public const Int32 _VARYING = 293;
        public const Int32 _VIEW = 294;
        public const Int32 _WHEN = 295;
        public const Int32 _WHENEVER = 296;
        public const Int32 _WHERE = 297;
        public const Int32 _WITH = 298;
        public const Int32 _WORK = 299;
        public const Int32 _WRITE = 300;
        public const Int32 _YEAR = 301;
        public const Int32 _YES = 302;
        public const Int32 _YESNO = 303;
        public const Int32 _ZONE = 304;


        /// <summary>
        /// Fills the ignore and start tables that NextToken reads. NextToken indexes start with
        /// every character it meets, so each code needs either an entry here or the default.
        /// </summary>
        public override void InitInternal()
        {
            // Codes 1 to 32 (control characters and space) are skipped by NextToken's whitespace
            // loop. Code 0 is not skipped; it is an identifier character.
            ignore[1] = true;
            ignore[2] = true;
            ignore[3] = true;
            ignore[4] = true;
            ignore[5] = true;
            ignore[6] = true;
            ignore[7] = true;
            ignore[8] = true;
            ignore[9] = true; /* '\t' */
            ignore[10] = true; /* '\n' */
            ignore[11] = true;
            ignore[12] = true;
            ignore[13] = true; /* '\r' */
            ignore[14] = true;
            ignore[15] = true;
            ignore[16] = true;
            ignore[17] = true;
            ignore[18] = true;
            ignore[19] = true;
            ignore[20] = true;
            ignore[21] = true;
            ignore[22] = true;
            ignore[23] = true;
            ignore[24] = true;
            ignore[25] = true;
            ignore[26] = true;
            ignore[27] = true;
            ignore[28] = true;
            ignore[29] = true;
            ignore[30] = true;
            ignore[31] = true;
            ignore[32] = true; /* ' ' */
            // Any code without its own entry starts an identifier. This covers uppercase letters,
            // lowercase letters with no prefix state, '_', '~', code 0 and every code above 126.
            this.start.DefaultState = 8;
            // Control characters and space map to state 0. With AllowSpaces off, each one becomes
            // its own noSym token instead of being skipped.
            this.start[1] = 0;
            this.start[2] = 0;
            this.start[3] = 0;
            this.start[4] = 0;
            this.start[5] = 0;
            this.start[6] = 0;
            this.start[7] = 0;
            this.start[8] = 0;
            this.start[9] = 0; /* '\t' */
            this.start[10] = 0; /* '\n' */
            this.start[11] = 0;
            this.start[12] = 0;
            this.start[13] = 0; /* '\r' */
            this.start[14] = 0;
            this.start[15] = 0;
            this.start[16] = 0;
            this.start[17] = 0;
            this.start[18] = 0;
            this.start[19] = 0;
            this.start[20] = 0;
            this.start[21] = 0;
            this.start[22] = 0;
            this.start[23] = 0;
            this.start[24] = 0;
            this.start[25] = 0;
            this.start[26] = 0;
            this.start[27] = 0;
            this.start[28] = 0;
            this.start[29] = 0;
            this.start[30] = 0;
            this.start[31] = 0;
            this.start[32] = 0; /* ' ' */
            this.start[33] = 90; /* '!' */
            this.start[34] = 16; /* '"' */
            this.start[35] = 19; /* '#' */
            // '$' and '%' cannot start a token. "foo$" scans as the word "foo" and then a noSym
            // "$", unless it is one of the names tracked in states 92 to 166.
            this.start[36] = 0; /* '$' */
            this.start[37] = 0; /* '%' */
            this.start[38] = 65; /* '&' */
            this.start[39] = 13; /* ''' */
            this.start[40] = 55; /* '(' */
            this.start[41] = 56; /* ')' */
            this.start[42] = 57; /* '*' */
            this.start[43] = 63; /* '+' */
            this.start[44] = 54; /* ',' */
            this.start[45] = 64; /* '-' */
            this.start[46] = 91; /* '.' */
            this.start[47] = 66; /* '/' */
            // '0' has its own state 39 for hex literals. '1' to '9' go straight to the integer
            // state 38.
            this.start[48] = 39; /* '0' */
            this.start[49] = 38; /* '1' */
            this.start[50] = 38; /* '2' */
            this.start[51] = 38; /* '3' */
            this.start[52] = 38; /* '4' */
            this.start[53] = 38; /* '5' */
            this.start[54] = 38; /* '6' */
            this.start[55] = 38; /* '7' */
            this.start[56] = 38; /* '8' */
            this.start[57] = 38; /* '9' */
            // ':', '?' and '@' each start a parameter, yielding kinds 9, 8 and 10.
            this.start[58] = 41; /* ':' */
            this.start[59] = 53; /* ';' */
            this.start[60] = 93; /* '<' */
            this.start[61] = 59; /* '=' */
            this.start[62] = 94; /* '>' */
            this.start[63] = 40; /* '?' */
            this.start[64] = 42; /* '@' */
            // '[' opens a quoted identifier that runs to the first ']'. A ']' on its own maps to
            // state 0 and is noSym.
            this.start[91] = 9; /* '[' */
            this.start[92] = 67; /* '\' */
            this.start[93] = 0; /* ']' */
            this.start[94] = 68; /* '^' */
            this.start[96] = 0; /* '`' */
            // Only the lowercase letters c, d, e, f, h, l, m, o, r, s, t and u have their own
            // start states. Uppercase letters use DefaultState 8. So "CHR$" scans as the word
            // "CHR" (kind 335 through CheckLiteral) followed by a noSym "$", not as the '$' form.
            this.start[99] = 95; /* 'c' */
            this.start[100] = 96; /* 'd' */
            this.start[101] = 92; /* 'e' */
            this.start[102] = 97; /* 'f' */
            this.start[104] = 98; /* 'h' */
            this.start[108] = 99; /* 'l' */
            this.start[109] = 100; /* 'm' */
            this.start[111] = 101; /* 'o' */
            this.start[114] = 102; /* 'r' */
            this.start[115] = 103; /* 's' */
            this.start[116] = 104; /* 't' */
            this.start[117] = 105; /* 'u' */
            this.start[123] = 0; /* '{' */
            this.start[124] = 0; /* '|' */
            this.start[125] = 0; /* '}' */
        }

        /// <summary>
        /// Turns a scanned word into its keyword kind. A word not listed keeps the kind the caller
        /// set, which is always _NonQuotedIdentifier (3). Matching ignores case, but t.val keeps
        /// the case as typed. Only unquoted words are passed here; quoted identifiers, strings and
        /// parameters are not.
        /// </summary>
        public override void CheckLiteral(Token t)
        {
            // The comparison uses a lowercased copy, so "Select", "SELECT" and "select" all give
            // _SELECT.
            switch (t.val.ToLower())
            {
                // Aggregate function names take kinds 11 to 19, ahead of the keyword block that
                // starts at 20.
                case "avg":
                    t.kind = _AVG;
                    break;
                case "min":
                    t.kind = _MIN;
                    break;
                case "max":
                    t.kind = _MAX;
                    break;
                case "sum":
                    t.kind = _SUM;
                    break;
                case "count":
                    t.kind = _COUNT;
                    break;
                case "stdev":
                    t.kind = _STDEV;
                    break;
                case "stdevp":
                    t.kind = _STDEVP;
                    break;
                case "var":
                    t.kind = _VAR;
                    break;
                case "varp":
                    t.kind = _VARP;
                    break;
                case "absolute":
                    t.kind = _ABSOLUTE;
                    break;
                case "action":
                    t.kind = _ACTION;
                    break;
                case "add":
                    t.kind = _ADD;
                    break;
                case "admindb":
                    t.kind = _ADMINDB;
                    break;
                case "all":
                    t.kind = _ALL;
                    break;
                case "allocate":
                    t.kind = _ALLOCATE;
                    break;
                case "alphanumeric":
                    t.kind = _ALPHANUMERIC;
                    break;
                case "alter":
                    t.kind = _ALTER;
                    break;
                case "and":
                    t.kind = _AND;
                    break;
                // Some constant names differ from their word: "any" gives _ANYTOKEN, and "end",
                // "from", "to" and "ignore" give _ENDTOKEN, _FROMTOKEN, _TOTOKEN and _IGNORETOKEN.
                case "any":
                    t.kind = _ANYTOKEN;
                    break;
                case "are":
                    t.kind = _ARE;
                    break;
                case "as":
                    t.kind = _AS;
                    break;
                case "asc":
                    t.kind = _ASC;
                    break;
                case "assertion":
                    t.kind = _ASSERTION;
                    break;
                case "at":
                    t.kind = _AT;
                    break;
                case "authorization":
                    t.kind = _AUTHORIZATION;
                    break;
                case "autoincrement":
                    t.kind = _AUTOINCREMENT;
                    break;
                case "band":
                    t.kind = _BAND;
                    break;
                case "begin":
                    t.kind = _BEGIN;
                    break;
                case "between":
                    t.kind = _BETWEEN;
                    break;
                case "binary":
                    t.kind = _BINARY;
                    break;
                case "bit":
                    t.kind = _BIT;
                    break;
                case "bit_length":
                    t.kind = _BITLENGTH;
                    break;
                case "bnot":
                    t.kind = _BNOT;
                    break;
                case "bor":
                    t.kind = _BOR;
                    break;
                case "both":
                    t.kind = _BOTH;
                    break;
                case "bxor":
                    t.kind = _BXOR;
                    break;
                case "by":
                    t.kind = _BY;
                    break;
                case "byte":
                    t.kind = _BYTE;
                    break;
                case "cascade":
                    t.kind = _CASCADE;
                    break;
                case "cascaded":
                    t.kind = _CASCADED;
                    break;
                case "case":
                    t.kind = _CASE;
                    break;
                case "cast":
                    t.kind = _CAST;
                    break;
                case "catalog":
                    t.kind = _CATALOG;
                    break;
                case "char":
                    t.kind = _CHAR;
                    break;
                case "character":
                    t.kind = _CHARACTER;
                    break;
                case "char_length":
                    t.kind = _CHARLENGTH;
                    break;
                case "character_length":
                    t.kind = _CHARACTERLENGTH;
                    break;
                case "check":
                    t.kind = _CHECK;
                    break;
                case "close":
                    t.kind = _CLOSE;
                    break;
                case "coalesce":
                    t.kind = _COALESCE;
                    break;
                case "collate":
                    t.kind = _COLLATE;
                    break;
                case "collation":
                    t.kind = _COLLATION;
                    break;
                case "column":
                    t.kind = _COLUMN;
                    break;
                case "commit":
                    t.kind = _COMMIT;
                    break;
                case "comp":
                    t.kind = _COMP;
                    break;
                case "compression":
                    t.kind = _COMPRESSION;
                    break;
                case "connect":
                    t.kind = _CONNECT;
                    break;
                case "connection":
                    t.kind = _CONNECTION;
                    break;
                case "constraint":
                    t.kind = _CONSTRAINT;
                    break;
                case "constraints":
                    t.kind = _CONSTRAINTS;
                    break;
                case "container":
                    t.kind = _CONTAINER;
                    break;
                case "continue":
                    t.kind = _CONTINUE;
                    break;
                case "convert":
                    t.kind = _CONVERT;
                    break;
                case "corresponding":
                    t.kind = _CORRESPONDING;
                    break;
                case "counter":
                    t.kind = _COUNTER;
                    break;
                case "create":
                    t.kind = _CREATE;
                    break;
                case "createdb":
                    t.kind = _CREATEDB;
                    break;
                case "cross":
                    t.kind = _CROSS;
                    break;
                case "currency":
                    t.kind = _CURRENCY;
                    break;
                case "current":
                    t.kind = _CURRENT;
                    break;
                case "current_date":
                    t.kind = _CURRENTDATE;
                    break;
                case "current_time":
                    t.kind = _CURRENTTIME;
                    break;
                case "current_timestamp":
                    t.kind = _CURRENTTIMESTAMP;
                    break;
                case "current_user":
                    t.kind = _CURRENTUSER;
                    break;
                case "cursor":
                    t.kind = _CURSOR;
                    break;
                case "database":
                    t.kind = _DATABASE;
                    break;
                case "date":
                    t.kind = _DATE;
                    break;
                case "datetime":
                    t.kind = _DATETIME;
                    break;
                case "day":
                    t.kind = _DAY;
                    break;
                case "deallocate":
                    t.kind = _DEALLOCATE;
                    break;
                case "dec":
                    t.kind = _DEC;
                    break;
                case "decimal":
                    t.kind = _DECIMAL;
                    break;
                case "declare":
                    t.kind = _DECLARE;
                    break;
                case "default":
                    t.kind = _DEFAULT;
                    break;
                case "deferrable":
                    t.kind = _DEFERRABLE;
                    break;
                case "deferred":
                    t.kind = _DEFERRED;
                    break;
                case "delete":
                    t.kind = _DELETE;
                    break;
                case "desc":
                    t.kind = _DESC;
                    break;
                case "describe":
                    t.kind = _DESCRIBE;
                    break;
                case "descriptor":
                    t.kind = _DESCRIPTOR;
                    break;
                case "diagnostics":
                    t.kind = _DIAGNOSTICS;
                    break;
                case "disallow":
                    t.kind = _DISALLOW;
                    break;
                case "disconnect":
                    t.kind = _DISCONNECT;
                    break;
                case "distinct":
                    t.kind = _DISTINCT;
                    break;
                case "domain":
                    t.kind = _DOMAIN;
                    break;
                case "double":
                    t.kind = _DOUBLE;
                    break;
                case "drop":
                    t.kind = _DROP;
                    break;
                case "else":
                    t.kind = _ELSE;
                    break;
                case "end":
                    t.kind = _ENDTOKEN;
                    break;
                case "escape":
                    t.kind = _ESCAPE;
                    break;
                case "except":
                    t.kind = _EXCEPT;
                    break;
                case "exception":
                    t.kind = _EXCEPTION;
                    break;
                case "exclusiveconnect":
                    t.kind = _EXCLUSIVECONNECT;
                    break;
                case "exec":
                    t.kind = _EXEC;
                    break;
                case "execute":
                    t.kind = _EXECUTE;
                    break;
                case "exists":
                    t.kind = _EXISTS;
                    break;
                case "external":
                    t.kind = _EXTERNAL;
                    break;
                case "extract":
                    t.kind = _EXTRACT;
                    break;
                case "false":
                    t.kind = _FALSE;
                    break;
                case "fetch":
                    t.kind = _FETCH;
                    break;
                case "first":
                    t.kind = _FIRST;
                    break;
                case "float":
                    t.kind = _FLOAT;
                    break;
                case "float4":
                    t.kind = _FLOAT4;
                    break;
                case "float8":
                    t.kind = _FLOAT8;
                    break;
                case "for":
                    t.kind = _FOR;
                    break;
                case "foreign":
                    t.kind = _FOREIGN;
                    break;
                case "found":
                    t.kind = _FOUND;
                    break;
                case "from":
                    t.kind = _FROMTOKEN;
                    break;
                case "full":
                    t.kind = _FULL;
                    break;
                case "general":
                    t.kind = _GENERAL;
                    break;
                case "get":
                    t.kind = _GET;
                    break;
                case "global":
                    t.kind = _GLOBAL;
                    break;
                case "go":
                    t.kind = _GO;
                    break;
                case "goto":
                    t.kind = _GOTO;
                    break;
                case "grant":
                    t.kind = _GRANT;
                    break;
                case "group":
                    t.kind = _GROUP;
                    break;
                case "guid":
                    t.kind = _GUID;
                    break;
                case "having":
                    t.kind = _HAVING;
                    break;
                case "hour":
                    t.kind = _HOUR;
                    break;
                case "identity":
                    t.kind = _IDENTITY;
                    break;
                case "ieeedouble":
                    t.kind = _IEEEDOUBLE;
                    break;
                case "ieeesingle":
                    t.kind = _IEEESINGLE;
                    break;
                case "ignore":
                    t.kind = _IGNORETOKEN;
                    break;
                case "image":
                    t.kind = _IMAGE;
                    break;
                case "immediate":
                    t.kind = _IMMEDIATE;
                    break;
                case "in":
                    t.kind = _IN;
                    break;
                case "inindex":
                    t.kind = _ININDEX;
                    break;
                case "indicator":
                    t.kind = _INDICATOR;
                    break;
                case "inheritable":
                    t.kind = _INHERITABLE;
                    break;
                case "initially":
                    t.kind = _INITIALLY;
                    break;
                case "inner":
                    t.kind = _INNER;
                    break;
                case "input":
                    t.kind = _INPUT;
                    break;
                case "insensitive":
                    t.kind = _INSENSITIVE;
                    break;
                case "insert":
                    t.kind = _INSERT;
                    break;
                case "int":
                    t.kind = _INT;
                    break;
                case "integer":
                    t.kind = _INTEGER;
                    break;
                case "integer1":
                    t.kind = _INTEGER1;
                    break;
                case "integer2":
                    t.kind = _INTEGER2;
                    break;
                case "integer4":
                    t.kind = _INTEGER4;
                    break;
                case "intersect":
                    t.kind = _INTERSECT;
                    break;
                case "interval":
                    t.kind = _INTERVAL;
                    break;
                case "into":
                    t.kind = _INTO;
                    break;
                case "is":
                    t.kind = _IS;
                    break;
                case "isolation":
                    t.kind = _ISOLATION;
                    break;
                case "join":
                    t.kind = _JOIN;
                    break;
                case "key":
                    t.kind = _KEY;
                    break;
                case "language":
                    t.kind = _LANGUAGE;
                    break;
                case "last":
                    t.kind = _LAST;
                    break;
                case "leading":
                    t.kind = _LEADING;
                    break;
                case "left":
                    t.kind = _LEFT;
                    break;
                case "level":
                    t.kind = _LEVEL;
                    break;
                case "like":
                    t.kind = _LIKE;
                    break;
                case "local":
                    t.kind = _LOCAL;
                    break;
                case "logical":
                    t.kind = _LOGICAL;
                    break;
                case "logical1":
                    t.kind = _LOGICAL1;
                    break;
                case "long":
                    t.kind = _LONG;
                    break;
                case "longbinary":
                    t.kind = _LONGBINARY;
                    break;
                case "longchar":
                    t.kind = _LONGCHAR;
                    break;
                case "longtext":
                    t.kind = _LONGTEXT;
                    break;
                case "lower":
                    t.kind = _LOWER;
                    break;
                case "match":
                    t.kind = _MATCH;
                    break;
                case "memo":
                    t.kind = _MEMO;
                    break;
                case "minute":
                    t.kind = _MINUTE;
                    break;
                case "module":
                    t.kind = _MODULE;
                    break;
                case "money":
                    t.kind = _MONEY;
                    break;
                case "month":
                    t.kind = _MONTH;
                    break;
                case "names":
                    t.kind = _NAMES;
                    break;
                case "national":
                    t.kind = _NATIONAL;
                    break;
                case "natural":
                    t.kind = _NATURAL;
                    break;
                case "nchar":
                    t.kind = _NCHAR;
                    break;
                case "next":
                    t.kind = _NEXT;
                    break;
                case "no":
                    t.kind = _NO;
                    break;
                case "not":
                    t.kind = _NOT;
                    break;
                case "note":
                    t.kind = _NOTE;
                    break;
                case "null":
                    t.kind = _NULL;
                    break;
                case "nullif":
                    t.kind = _NULLIF;
                    break;
                case "number":
                    t.kind = _NUMBER;
                    break;
                case "numeric":
                    t.kind = _NUMERIC;
                    break;
                case "object":
                    t.kind = _OBJECT;
                    break;
                case "octet_length":
                    t.kind = _OCTETLENGTH;
                    break;
                case "ofoleobject":
                    t.kind = _OFOLEOBJECT;
                    break;
                case "ononly":
                    t.kind = _ONONLY;
                    break;
                case "open":
                    t.kind = _OPEN;
                    break;
                case "option":
                    t.kind = _OPTION;
                    break;
                case "ororder":
                    t.kind = _ORORDER;
                    break;
                case "outer":
                    t.kind = _OUTER;
                    break;
                case "output":
                    t.kind = _OUTPUT;
                    break;
                case "overlaps":
                    t.kind = _OVERLAPS;
                    break;
                case "owneraccess":
                    t.kind = _OWNERACCESS;
                    break;
                case "pad":
                    t.kind = _PAD;
                    break;
                case "parameters":
                    t.kind = _PARAMETERS;
                    break;
                case "partial":
                    t.kind = _PARTIAL;
                    break;
                case "password":
                    t.kind = _PASSWORD;
                    break;
                case "percent":
                    t.kind = _PERCENT;
                    break;
                case "pivot":
                    t.kind = _PIVOT;
                    break;
                case "position":
                    t.kind = _POSITION;
                    break;
                case "precision":
                    t.kind = _PRECISION;
                    break;
                case "prepare":
                    t.kind = _PREPARE;
                    break;
                case "preserve":
                    t.kind = _PRESERVE;
                    break;
                case "primary":
                    t.kind = _PRIMARY;
                    break;
                case "prior":
                    t.kind = _PRIOR;
                    break;
                case "privileges":
                    t.kind = _PRIVILEGES;
                    break;
                case "proc":
                    t.kind = _PROC;
                    break;
                case "procedure":
                    t.kind = _PROCEDURE;
                    break;
                case "public":
                    t.kind = _PUBLIC;
                    break;
                case "read":
                    t.kind = _READ;
                    break;
                case "real":
                    t.kind = _REAL;
                    break;
                case "references":
                    t.kind = _REFERENCES;
                    break;
                case "relative":
                    t.kind = _RELATIVE;
                    break;
                case "restrict":
                    t.kind = _RESTRICT;
                    break;
                case "revoke":
                    t.kind = _REVOKE;
                    break;
                case "right":
                    t.kind = _RIGHT;
                    break;
                case "rollback":
                    t.kind = _ROLLBACK;
                    break;
                case "rows":
                    t.kind = _ROWS;
                    break;
                case "schema":
                    t.kind = _SCHEMA;
                    break;
                case "scroll":
                    t.kind = _SCROLL;
                    break;
                case "second":
                    t.kind = _SECOND;
                    break;
                case "section":
                    t.kind = _SECTION;
                    break;
                case "select":
                    t.kind = _SELECT;
                    break;
                case "selectschema":
                    t.kind = _SELECTSCHEMA;
                    break;
                case "selectsecurity":
                    t.kind = _SELECTSECURITY;
                    break;
                case "session":
                    t.kind = _SESSION;
                    break;
                case "session_user":
                    t.kind = _SESSIONUSER;
                    break;
                case "set":
                    t.kind = _SET;
                    break;
                case "short":
                    t.kind = _SHORT;
                    break;
                case "single":
                    t.kind = _SINGLE;
                    break;
                case "size":
                    t.kind = _SIZE;
                    break;
                case "smallint":
                    t.kind = _SMALLINT;
                    break;
                case "some":
                    t.kind = _SOME;
                    break;
                case "space":
                    t.kind = _SPACE;
                    break;
                case "sql":
                    t.kind = _SQL;
                    break;
                case "sqlcode":
                    t.kind = _SQLCODE;
                    break;
                case "sqlerror":
                    t.kind = _SQLERROR;
                    break;
                case "sqlstate":
                    t.kind = _SQLSTATE;
                    break;
                case "string":
                    t.kind = _STRING;
                    break;
                case "substring":
                    t.kind = _SUBSTRING;
                    break;
                case "system_user":
                    t.kind = _SYSTEMUSER;
                    break;
                case "table":
                    t.kind = _TABLE;
                    break;
                case "tableid":
                    t.kind = _TABLEID;
                    break;
                case "temporary":
                    t.kind = _TEMPORARY;
                    break;
                case "text":
                    t.kind = _TEXT;
                    break;
                case "then":
                    t.kind = _THEN;
                    break;
                case "time":
                    t.kind = _TIME;
                    break;
                case "timestamp":
                    t.kind = _TIMESTAMP;
                    break;
                case "timezone_hour":
                    t.kind = _TIMEZONEHOUR;
                    break;
                case "timezone_minute":
                    t.kind = _TIMEZONEMINUTE;
                    break;
                case "to":
                    t.kind = _TOTOKEN;
                    break;
                case "top":
                    t.kind = _TOP;
                    break;
                case "trailing":
                    t.kind = _TRAILING;
                    break;
                case "transaction":
                    t.kind = _TRANSACTION;
                    break;
                case "transform":
                    t.kind = _TRANSFORM;
                    break;
                case "translate":
                    t.kind = _TRANSLATE;
                    break;
                case "translation":
                    t.kind = _TRANSLATION;
                    break;
                case "trim":
                    t.kind = _TRIM;
                    break;
                case "true":
                    t.kind = _TRUE;
                    break;
                case "union":
                    t.kind = _UNION;
                    break;
                case "unique":
                    t.kind = _UNIQUE;
                    break;
                case "uniqueidentifier":
                    t.kind = _UNIQUEIDENTIFIER;
                    break;
                case "unknown":
                    t.kind = _UNKNOWN;
                    break;
                case "update":
                    t.kind = _UPDATE;
                    break;
                case "updateidentity":
                    t.kind = _UPDATEIDENTITY;
                    break;
                case "updateowner":
                    t.kind = _UPDATEOWNER;
                    break;
                case "updatesecurity":
                    t.kind = _UPDATESECURITY;
                    break;
                case "upper":
                    t.kind = _UPPER;
                    break;
                case "usage":
                    t.kind = _USAGE;
                    break;
                case "user":
                    t.kind = _USER;
                    break;
                case "using":
                    t.kind = _USING;
                    break;
                case "value":
                    t.kind = _VALUE;
                    break;
                case "values":
                    t.kind = _VALUES;
                    break;
                case "varbinary":
                    t.kind = _VARBINARY;
                    break;
                case "varchar":
                    t.kind = _VARCHAR;
                    break;
                case "varying":
                    t.kind = _VARYING;
                    break;
                case "view":
                    t.kind = _VIEW;
                    break;
                case "when":
                    t.kind = _WHEN;
                    break;
                case "whenever":
                    t.kind = _WHENEVER;
                    break;
                case "where":
                    t.kind = _WHERE;
                    break;
                case "with":
                    t.kind = _WITH;
                    break;
                case "work":
                    t.kind = _WORK;
                    break;
                case "write":
                    t.kind = _WRITE;
                    break;
                case "year":
                    t.kind = _YEAR;
                    break;
                case "yes":
                    t.kind = _YES;
                    break;
                case "yesno":
                    t.kind = _YESNO;
                    break;
                case "zone":
                    t.kind = _ZONE;
                    break;
                // From here on, kinds are plain numbers with no named constant. They skip the
                // values NextToken uses for operators and '$' names, so a new entry must pick a
                // number not used in either place.
                case "order":
                    t.kind = 306;/*order*/
                    break;
                case "distinctrow":
                    t.kind = 310;/*distinct row*/
                    break;
                case "on":
                    t.kind = 313;/*on*/
                    break;
                case "or":
                    t.kind = 314;/*or*/
                    break;
                case "mod":
                    t.kind = 327;/*mod*/
                    break;
                case "abs":
                    t.kind = 328;/*abs*/
                    break;
                case "atn":
                    t.kind = 329;/*atn*/
                    break;
                case "cbool":
                    t.kind = 330;/*cbool*/
                    break;
                case "cbyte":
                    t.kind = 331;/*cbyte*/
                    break;
                case "ccur":
                    t.kind = 332;/*ccur*/
                    break;
                case "cdate":
                    t.kind = 333;/*cdate*/
                    break;
                case "cdbl":
                    t.kind = 334;/*cdbl*/
                    break;
                case "chr":
                    t.kind = 335;/*chr*/
                    break;
                case "chrb":
                    t.kind = 336;/*chrb*/
                    break;
                case "chrw":
                    t.kind = 337;/*chrw*/
                    break;
                case "cint":
                    t.kind = 340;/*cint*/
                    break;
                case "clng":
                    t.kind = 341;/*clng*/
                    break;
                case "cos":
                    t.kind = 342;/*cos*/
                    break;
                case "csng":
                    t.kind = 343;/*csng*/
                    break;
                case "cstr":
                    t.kind = 344;/*cstr*/
                    break;
                case "cvar":
                    t.kind = 345;/*cvar*/
                    break;
                case "cvdate":
                    t.kind = 346;/*cvdate*/
                    break;
                case "cverr":
                    t.kind = 347;/*cverr*/
                    break;
                case "dateadd":
                    t.kind = 349;/*dateadd*/
                    break;
                case "datediff":
                    t.kind = 350;/*datediff*/
                    break;
                case "datepart":
                    t.kind = 351;/*datepart*/
                    break;
                case "dateserial":
                    t.kind = 352;/*dateserial*/
                    break;
                case "datevalue":
                    t.kind = 353;/*datevalue*/
                    break;
                case "ddb":
                    t.kind = 354;/*ddb*/
                    break;
                case "error":
                    t.kind = 355;/*error*/
                    break;
                case "exp":
                    t.kind = 357;/*exp*/
                    break;
                case "fix":
                    t.kind = 358;/*fix*/
                    break;
                case "format":
                    t.kind = 359;/*format*/
                    break;
                case "fv":
                    t.kind = 361;/*fv*/
                    break;
                case "hex":
                    t.kind = 362;/*hex*/
                    break;
                case "iif":
                    t.kind = 364;/*iif*/
                    break;
                case "instr":
                    t.kind = 365;/*instr*/
                    break;
                case "ipmt":
                    t.kind = 366;/*ipmt*/
                    break;
                case "irr":
                    t.kind = 367;/*irr*/
                    break;
                case "isdate":
                    t.kind = 368;/*isdate*/
                    break;
                case "isempty":
                    t.kind = 369;/*isempty*/
                    break;
                case "iserror":
                    t.kind = 370;/*iserror*/
                    break;
                case "isnull":
                    t.kind = 371;/*isnull*/
                    break;
                case "isnumeric":
                    t.kind = 372;/*isnumeric*/
                    break;
                case "isobject":
                    t.kind = 373;/*isobject*/
                    break;
                case "lcase":
                    t.kind = 374;/*lcase*/
                    break;
                case "leftb":
                    t.kind = 376;/*leftb*/
                    break;
                case "len":
                    t.kind = 379;/*len*/
                    break;
                case "log":
                    t.kind = 380;/*log*/
                    break;
                case "ltrim":
                    t.kind = 381;/*ltrim*/
                    break;
                case "mid":
                    t.kind = 383;/*mid*/
                    break;
                case "mirr":
                    t.kind = 385;/*mirr*/
                    break;
                case "now":
                    t.kind = 386;/*now*/
                    break;
                case "nper":
                    t.kind = 387;/*nper*/
                    break;
                case "npv":
                    t.kind = 388;/*npv*/
                    break;
                case "oct":
                    t.kind = 389;/*oct*/
                    break;
                case "pmt":
                    t.kind = 391;/*pmt*/
                    break;
                case "ppmt":
                    t.kind = 392;/*ppmt*/
                    break;
                case "pv":
                    t.kind = 393;/*pv*/
                    break;
                case "qbcolor":
                    t.kind = 394;/*qbcolor*/
                    break;
                case "rate":
                    t.kind = 395;/*rate*/
                    break;
                case "rgb":
                    t.kind = 396;/*rgb*/
                    break;
                case "rightb":
                    t.kind = 397;/*rightb*/
                    break;
                case "rnd":
                    t.kind = 400;/*rnd*/
                    break;
                case "rtrim":
                    t.kind = 401;/*rtrim*/
                    break;
                case "sgn":
                    t.kind = 403;/*sgn*/
                    break;
                case "sin":
                    t.kind = 404;/*sin*/
                    break;
                case "sln":
                    t.kind = 405;/*sln*/
                    break;
                case "sqr":
                    t.kind = 407;/*sqr*/
                    break;
                case "str":
                    t.kind = 408;/*str*/
                    break;
                case "strcomp":
                    t.kind = 410;/*strcomp*/
                    break;
                case "strconv":
                    t.kind = 411;/*strconv*/
                    break;
                case "syd":
                    t.kind = 413;/*syd*/
                    break;
                case "tan":
                    t.kind = 414;/*tan*/
                    break;
                case "timer":
                    t.kind = 416;/*timer*/
                    break;
                case "timeserial":
                    t.kind = 417;/*timeserial*/
                    break;
                case "timevalue":
                    t.kind = 418;/*timevalue*/
                    break;
                case "typename":
                    t.kind = 420;/*typename*/
                    break;
                case "ucase":
                    t.kind = 421;/*ucase*/
                    break;
                case "val":
                    t.kind = 423;/*val*/
                    break;
                case "vartype":
                    t.kind = 424;/*vartype*/
                    break;
                case "weekday":
                    t.kind = 425;/*weekday*/
                    break;
            }
        }

        /// <summary>
        /// Returns the shared static array itself, not a copy. A caller that writes into it changes
        /// the list for every AccessScanner.
        /// </summary>
        public override string[] GetKeywords()
        {
            return keywords;
        }

        /// <summary>
        /// Returns the next token, with its start position, kind and text. Whitespace and comments
        /// are skipped first when enabled. Malformed input becomes a noSym token instead of an
        /// exception.
        /// </summary>
        public override Token NextToken()
        {
            // Codes 1 to 32 are skipped only while AllowSpaces is set. The test against -1 comes
            // first so the ignore table is never indexed with -1.
            while (this.ch != Helpers.EOF && this.AllowSpaces && this.ignore[this.ch])
            {
                NextCh();
            }

            // With AllowComments off, '/' and '-' are always operators.
            if (this.AllowComments)
            {
                // 47 is '/' and 45 is '-'. Each Comment method peeks one character ahead and
                // restores the reader on a mismatch, so a lone '/' or '-' reaches the switch below
                // intact.
                if ((this.ch == 47 && this.Comment0()) || (this.ch == 45 && this.Comment1()))
                {
                    // Calls itself again to skip whitespace after the comment and any further
                    // comments. Each consecutive comment adds one nested call.
                    return NextToken();
                }
            }

            StringBuilder k = new StringBuilder();
            Token t = new Token();
            // The position is taken before the first character is consumed, so it points at the
            // token's first character.
            t.pos.pos = this.pos;
            // Columns count from 1. For example, pos 14 with lineStart 10 gives column 5.
            t.pos.col = this.pos - this.lineStart + 1;
            t.pos.line = this.line;
            Int32 state;
            // End of input is tested before indexing the start table, which is indexed by ch.
            if (this.ch == Helpers.EOF)
            {
                state = -1;
            }
            else
            {
                state = (Int32)this.start[this.ch];
            }
            // The first character is appended and consumed for every state, including 0. So an
            // unrecognised character becomes a one-character noSym token and scanning moves on.
            // Tests use ch, while the text appended is valCh.
            k.Append(this.valCh);
            NextCh();

            switch (state)
            {
                case -1:
                    {
                        t.kind = Helpers.eofSym;
                        break;
                    } /* NextCh already done */
                // Characters whose start entry is 0 ('$', '%', ']', '`', '{', '|', '}', and
                // control codes when spaces are not skipped) each become a single noSym token.
                case 0:
                    {
                        t.kind = noSym;
                        break;
                    } /* NextCh already done */
                // Reached only from '.' followed by a digit, with that digit already consumed, as
                // in ".25". A lowercase 'e' starts an exponent. A second '.' is not part of the
                // number, so ".5.5" gives two _Real tokens.
                case 1:
                    while ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 2;
                    }
                    t.kind = 2;
                    break;

                // Exponent after a fraction, as in ".5e3". A digit or a sign must follow, so ".5e"
                // is noSym.
                case 2:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 4;
                    }
                    if (this.ch == '+' || this.ch == '-')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 3;
                    }
                    t.kind = noSym;
                    break;

                // A sign must be followed by a digit, so ".5e+" is noSym.
                case 3:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 4;
                    }
                    t.kind = noSym;
                    break;

                case 4:
                    while ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    t.kind = 2;
                    break;

                // Exponent written directly after integer digits, as in "2e10". It needs a digit
                // or a sign. "2e" becomes noSym "2e", so a lowercase 'e' right after digits is
                // always taken as an exponent.
                case 5:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 7;
                    }
                    if (this.ch == '+' || this.ch == '-')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 6;
                    }
                    t.kind = noSym;
                    break;

                // A sign must be followed by a digit, so "2e+" is noSym.
                case 6:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 7;
                    }
                    t.kind = noSym;
                    break;

                case 7:
                    while ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    t.kind = 2;
                    break;

                // Identifier characters are digits, 'A'-'Z', 'a'-'z', '_', code 0, and every code
                // from '~' (126) upward. So letters outside ASCII join identifiers, while '$',
                // '#', '@' and the operators end them.
                case 8:
                    while (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    t.kind = 3;
                    // t.val must be set before CheckLiteral, because CheckLiteral reads it. The
                    // direct return skips the shared tail below, which would otherwise set val
                    // again.
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // '[' identifier. Everything up to the first ']' belongs to it, including spaces
                // and quotes. There is no doubling here, so "[a]]" gives "[a]" and then a noSym
                // for the second ']'. Without a closing ']' the rest of the input is consumed and
                // the token is noSym.
                case 9:
                    while (this.ch != ']' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == ']')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 10;
                    }
                    t.kind = noSym;
                    break;

                // The brackets stay in the value. CheckLiteral is not applied, so "[select]" is a
                // _QuotedIdentifier (4), not a keyword.
                case 10:
                    t.kind = 4;
                    break;

                // After "0x" at least one hex digit is required. Only '0'-'9' and lowercase
                // 'a'-'f' count. "0x" alone or "0xG" gives noSym "0x", and "0xFF" gives noSym "0x"
                // followed by the word "FF".
                case 11:
                    if ('0' <= this.ch && this.ch <= '9' || 'a' <= this.ch && this.ch <= 'f')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 12;
                    }
                    t.kind = noSym;
                    break;

                // Example: "0x1f" yields _HexLiteral (5) with value "0x1f".
                case 12:
                    while ('0' <= this.ch && this.ch <= '9' || 'a' <= this.ch && this.ch <= 'f')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    t.kind = 5;
                    break;

                // Single-quoted string. It reads up to the next quote. Without a closing quote the
                // rest of the input is consumed and the token is noSym.
                case 13:
                    while (this.ch != '\'' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == '\'')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 14;
                    }
                    t.kind = noSym;
                    break;

                // The closing quote was just read. A second quote directly after it is a doubled
                // quote, and the literal continues in state 15. For example, 'it''s' is one token
                // whose value keeps both quotes as typed; nothing is unescaped. An empty pair ''
                // gives an empty literal of kind 6.
                case 14:
                    if (this.ch == '\'')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 15;
                    }
                    t.kind = 6;
                    break;

                case 15:
                    while (this.ch != '\'' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == '\'')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 14;
                    }
                    t.kind = noSym;
                    break;

                // Double-quoted text follows the same doubling rule through states 17 and 18. It
                // produces _ASCIIStringLiteral (6), the same kind as single-quoted text, not an
                // identifier.
                case 16:
                    while (this.ch != '"' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == '"')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 17;
                    }
                    t.kind = noSym;
                    break;

                case 17:
                    if (this.ch == '"')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 18;
                    }
                    t.kind = 6;
                    break;

                case 18:
                    while (this.ch != '"' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == '"')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 17;
                    }
                    t.kind = noSym;
                    break;

                // '#' literal. Anything up to the next '#' is taken without checking its content,
                // so "#abc#" is a _DateLiteral (7). Without a closing '#' the rest of the input is
                // consumed and the token is noSym.
                case 19:
                    while (this.ch != '#' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == '#')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 20;
                    }
                    t.kind = noSym;
                    break;

                case 20:
                    t.kind = 7;
                    break;

                // Name part of a '?' parameter, using the identifier character set of state 8. It
                // yields _ParameterQuestion (8) with the '?' kept in the value, and CheckLiteral
                // is not applied.
                case 21:
                    while (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    t.kind = 8;
                    break;

                // Bracketed parameter. Unlike a plain '[' identifier, a doubled "]]" does not end
                // it; states 23 and 24 keep reading. For example, "?[a]]b]" is one token. Running
                // into the end of input gives noSym.
                case 22:
                    while (this.ch != ']' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == ']')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 23;
                    }
                    t.kind = noSym;
                    break;

                // A ']' was just read. Another ']' right after it means a doubled bracket, and the
                // name continues in state 24.
                case 23:
                    if (this.ch == ']')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 24;
                    }
                    t.kind = 8;
                    break;

                case 24:
                    while (this.ch != ']' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == ']')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 23;
                    }
                    t.kind = noSym;
                    break;

                // Name part of a ':' parameter. It yields kind 9 with the ':' kept in the value.
                case 25:
                    while (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    t.kind = 9;
                    break;

                // Bracketed ':' parameter, with the same "]]" doubling rule as state 22.
                case 26:
                    while (this.ch != ']' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == ']')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 27;
                    }
                    t.kind = noSym;
                    break;

                case 27:
                    if (this.ch == ']')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 28;
                    }
                    t.kind = 9;
                    break;

                case 28:
                    while (this.ch != ']' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == ']')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 27;
                    }
                    t.kind = noSym;
                    break;

                // Name part of an '@' parameter. It yields kind 10 with the '@' kept in the value.
                case 29:
                    while (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    t.kind = 10;
                    break;

                // Bracketed '@' parameter, with the same "]]" doubling rule as state 22.
                case 30:
                    while (this.ch != ']' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == ']')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 31;
                    }
                    t.kind = noSym;
                    break;

                case 31:
                    if (this.ch == ']')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 32;
                    }
                    t.kind = 10;
                    break;

                case 32:
                    while (this.ch != ']' && this.ch != Helpers.EOF)
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == ']')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 31;
                    }
                    t.kind = noSym;
                    break;

                // Reached only after 'end-'. Each of 'e', 'x', 'e', 'c' must now follow in turn.
                // Any other character ends the token as noSym, holding the text read so far. For
                // example, "end-1" yields a noSym token "end-", and the '1' starts the next token.
                case 33:
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 34;
                    }
                    t.kind = noSym;
                    break;

                case 34:
                    if (this.ch == 'x')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 35;
                    }
                    t.kind = noSym;
                    break;

                case 35:
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 36;
                    }
                    t.kind = noSym;
                    break;

                case 36:
                    if (this.ch == 'c')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 37;
                    }
                    t.kind = noSym;
                    break;

                // 'end-exec' is matched one character at a time in lowercase only. "END-EXEC"
                // therefore scans as the word END, the operator '-', and the word EXEC.
                case 37:
                    t.kind = _ENDEXEC;
                    break;

                // Integer digits. '.' moves to the fraction state 43, a lowercase 'e' to the
                // exponent state 5, and anything else ends an _integer. Digits are only collected
                // and no value is computed, so length or overflow is never checked here. Example:
                // "1.5e-3" runs 38 -> 43 -> 45 -> 48 -> 52 -> 51 and yields _Real with value
                // "1.5e-3".
                case 38:
                    while ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == '.')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 43;
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 5;
                    }
                    t.kind = 1;
                    break;

                // A leading '0' has its own state so that "0x" can start a hex literal. "0"
                // followed by digits joins state 38, so "007" is an _integer with value "007". A
                // lone "0" is an _integer too.
                case 39:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 38;
                    }
                    if (this.ch == '.')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 43;
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 5;
                    }
                    if (this.ch == 'x')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 11;
                    }
                    t.kind = 1;
                    break;

                // After '?': an identifier character gives the name form "?abc". '[' gives the
                // bracketed form. Anything else leaves a bare '?' as _ParameterQuestion (8).
                case 40:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 21;
                    }
                    if (this.ch == '[')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 22;
                    }
                    // A bare '?' with nothing name-like after it is still a parameter.
                    t.kind = 8;
                    break;

                // ':' starts a parameter the same way '?' does, with the same name and bracket
                // forms. It yields _ParameterSemicolon (9), and a bare ':' is also kind 9.
                case 41:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 25;
                    }
                    if (this.ch == '[')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 26;
                    }
                    t.kind = 9;
                    break;

                // '@' starts a parameter with the same forms, yielding _ParameterAtSign (10). A
                // bare '@' is also kind 10.
                case 42:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 29;
                    }
                    if (this.ch == '[')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 30;
                    }
                    t.kind = 10;
                    break;

                // After digits and '.': "12." alone is already _Real (2). Digits continue the
                // fraction in 45, and 'e' starts an exponent in 46, as in "12.e5".
                case 43:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 45;
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 46;
                    }
                    t.kind = 2;
                    break;

                // After "en", only 'd' continues toward 'end' and 'end-exec'. Any other identifier
                // character makes an ordinary word.
                case 44:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'c' || 'e' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'd')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 47;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After the first fraction digit, more digits follow. A lowercase 'e' moves to the
                // exponent in 48.
                case 45:
                    while ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 48;
                    }
                    t.kind = 2;
                    break;

                // An exponent must start with a digit or a sign, otherwise the whole text, such as
                // "12.e", becomes noSym.
                case 46:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 49;
                    }
                    if (this.ch == '+' || this.ch == '-')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 50;
                    }
                    t.kind = noSym;
                    break;

                // After "end": an identifier character gives a longer word such as "ending". A '-'
                // commits the scanner to 'end-exec'. Anything else leaves "end" as a word, which
                // CheckLiteral turns into _ENDTOKEN.
                case 47:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '-')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 33;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // Same exponent rule as state 46, for numbers like "1.25e".
                case 48:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 51;
                    }
                    if (this.ch == '+' || this.ch == '-')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 52;
                    }
                    t.kind = noSym;
                    break;

                case 49:
                    while ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    t.kind = 2;
                    break;

                // A sign must be followed by a digit, so "1.e+" is noSym.
                case 50:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 49;
                    }
                    t.kind = noSym;
                    break;

                case 51:
                    while ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                    }
                    t.kind = 2;
                    break;

                // A sign must be followed by a digit, so "1.5e-" is noSym.
                case 52:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 51;
                    }
                    t.kind = noSym;
                    break;

                // Single-character and completed tokens map as follows: ';' 305, ',' 307, '(' 308,
                // ')' 309, '*' 311, ".*" 312, '=' 315, "<>" 316, "<=" 318, ">=" 320, '+' 321, '-'
                // 322, '&' 323, '/' 324, '\' 325, '^' 326, and '!' 427 in state 90. These numbers
                // interleave with the kinds CheckLiteral gives to words such as 'order' (306) and
                // 'on' (313), so one numbering is shared and must not collide.
                case 53:
                    t.kind = 305;
                    break;
                case 54:
                    t.kind = 307;
                    break;
                case 55:
                    t.kind = 308;
                    break;
                case 56:
                    t.kind = 309;
                    break;
                case 57:
                    t.kind = 311;
                    break;
                case 58:
                    t.kind = 312;
                    break;
                case 59:
                    t.kind = 315;
                    break;
                case 60:
                    t.kind = 316;
                    break;
                case 61:
                    t.kind = 318;
                    break;
                case 62:
                    t.kind = 320;
                    break;
                case 63:
                    t.kind = 321;
                    break;
                case 64:
                    t.kind = 322;
                    break;
                case 65:
                    t.kind = 323;
                    break;
                case 66:
                    t.kind = 324;
                    break;
                case 67:
                    t.kind = 325;
                    break;
                case 68:
                    t.kind = 326;
                    break;
                // States 69 to 89 are entered only through a '$' that completes one of the names
                // tracked in states 92 to 166. Their kinds fill the gaps CheckLiteral leaves in
                // its numbering. For example, 'chr' gets 335 from CheckLiteral while 'chr$' gets
                // 338 here, so the two forms never share a kind. These '$' forms appear in neither
                // CheckLiteral nor the keywords array.
                case 69:
                    t.kind = 338;
                    break;
                case 70:
                    t.kind = 339;
                    break;
                case 71:
                    t.kind = 348;
                    break;
                case 72:
                    t.kind = 356;
                    break;
                case 73:
                    t.kind = 360;
                    break;
                case 74:
                    t.kind = 363;
                    break;
                case 75:
                    t.kind = 375;
                    break;
                case 76:
                    t.kind = 377;
                    break;
                case 77:
                    t.kind = 378;
                    break;
                case 78:
                    t.kind = 382;
                    break;
                case 79:
                    t.kind = 384;
                    break;
                case 80:
                    t.kind = 390;
                    break;
                case 81:
                    t.kind = 398;
                    break;
                case 82:
                    t.kind = 399;
                    break;
                case 83:
                    t.kind = 402;
                    break;
                case 84:
                    t.kind = 406;
                    break;
                case 85:
                    t.kind = 409;
                    break;
                case 86:
                    t.kind = 412;
                    break;
                case 87:
                    t.kind = 415;
                    break;
                case 88:
                    t.kind = 419;
                    break;
                case 89:
                    t.kind = 422;
                    break;
                case 90:
                    t.kind = 427;
                    break;

                // '.' followed by a digit is a fraction such as ".5". ".*" is one token of kind
                // 312, so "t.*" scans as the word t and then ".*". Otherwise the '.' stands alone
                // as kind 426.
                case 91:
                    if ('0' <= this.ch && this.ch <= '9')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 1;
                    }
                    if (this.ch == '*')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 58;
                    }
                    // A '.' not followed by a digit or '*' stands alone as kind 426, for example
                    // between a table and column name.
                    t.kind = 426;
                    break;

                // States 92 to 166 follow lowercase prefixes of the names that take a '$' suffix
                // ('chr$', 'date$', 'error$', 'format$', 'hex$', 'lcase$', 'left$', 'leftb$',
                // 'ltrim$', 'mid$', 'oct$', 'right$', 'rightb$', 'rtrim$', 'space$', 'str$',
                // 'string$', 'time$', 'trim$', 'ucase$'), plus 'end-exec'. Each state first tests
                // for any identifier character except the letters it branches on. On a match it
                // falls back to plain identifier state 8. With no identifier character next, the
                // text so far is an ordinary word and goes through CheckLiteral. The excluded
                // letters must stay in step with the branches below. If a branch letter were also
                // in the first test, that test would win and the branch could never be reached.
                // After 'e', 'n' leads toward 'end-exec' and 'r' toward 'error$'.
                case 92:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'm' || 'o' <= this.ch && this.ch <= 'q' || 's' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'n')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 44;
                    }
                    if (this.ch == 'r')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 106;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // Longest match: "<>" gives 316, "<=" gives 318, and '<' alone gives 317. "<>="
                // therefore scans as "<>" and then "=".
                case 93:
                    if (this.ch == '>')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 60;
                    }
                    if (this.ch == '=')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 61;
                    }
                    t.kind = 317;
                    break;

                // ">=" gives 320 and '>' alone gives 319. "><" is two tokens.
                case 94:
                    if (this.ch == '=')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 62;
                    }
                    t.kind = 319;
                    break;

                // After 'c', only 'h' continues toward 'chr$' and 'chrb$'.
                case 95:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'g' || 'i' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'h')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 107;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After 'd', only 'a' continues toward 'date$' (kind 348).
                case 96:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'b' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'a')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 108;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After 'f', only 'o' continues toward 'format$' (kind 360).
                case 97:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'n' || 'p' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'o')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 109;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After 'h', only 'e' continues toward 'hex$' (kind 363).
                case 98:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'd' || 'f' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 110;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After 'l': 'c' leads to 'lcase$', 'e' to 'left$' and 'leftb$', and 't' to
                // 'ltrim$'.
                case 99:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'b' || this.ch == 'd' || 'f' <= this.ch && this.ch <= 's' || 'u' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'c')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 111;
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 112;
                    }
                    if (this.ch == 't')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 113;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After 'm', only 'i' continues toward 'mid$' (kind 384).
                case 100:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'h' || 'j' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'i')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 114;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After 'o', only 'c' continues toward 'oct$' (kind 390).
                case 101:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'b' || 'd' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'c')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 115;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After 'r': 'i' leads to 'right$' and 'rightb$', and 't' to 'rtrim$'.
                case 102:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'h' || 'j' <= this.ch && this.ch <= 's' || 'u' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'i')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 116;
                    }
                    if (this.ch == 't')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 117;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After 's': 'p' leads to 'space$', and 't' to 'str$' and 'string$'.
                case 103:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'o' || 'q' <= this.ch && this.ch <= 's' || 'u' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'p')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 118;
                    }
                    if (this.ch == 't')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 119;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After 't': 'i' leads to 'time$', and 'r' to 'trim$'.
                case 104:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'h' || 'j' <= this.ch && this.ch <= 'q' || 's' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'i')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 120;
                    }
                    if (this.ch == 'r')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 121;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After 'u', only 'c' continues toward 'ucase$' (kind 422).
                case 105:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'b' || 'd' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'c')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 122;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 106:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'q' || 's' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'r')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 123;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 107:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'q' || 's' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'r')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 124;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 108:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 's' || 'u' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 't')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 125;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 109:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'q' || 's' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'r')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 126;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 110:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'w' || 'y' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'x')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 127;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 111:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'b' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'a')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 128;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 112:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'e' || 'g' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'f')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 129;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 113:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'q' || 's' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'r')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 130;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 114:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'c' || 'e' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'd')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 131;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 115:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 's' || 'u' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 't')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 132;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 116:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'f' || 'h' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'g')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 133;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 117:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'q' || 's' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'r')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 134;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 118:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'b' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'a')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 135;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 119:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'q' || 's' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'r')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 136;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 120:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'l' || 'n' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'm')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 137;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 121:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'h' || 'j' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'i')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 138;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 122:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'b' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'a')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 139;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 123:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'n' || 'p' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'o')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 140;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After "chr": '$' completes 'chr$' (state 69, kind 338), and 'b' continues toward
                // 'chrb$'. 'w' is covered by the first test, so "chrw" becomes a plain word that
                // CheckLiteral gives kind 337.
                case 124:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || this.ch == 'a' || 'c' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 69;
                    }
                    if (this.ch == 'b')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 141;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 125:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'd' || 'f' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 142;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 126:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'l' || 'n' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'm')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 143;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 127:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 74;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 128:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'r' || 't' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 's')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 144;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 129:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 's' || 'u' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 't')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 145;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 130:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'h' || 'j' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'i')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 146;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 131:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 79;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 132:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 80;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 133:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'g' || 'i' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'h')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 147;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 134:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'h' || 'j' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'i')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 148;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 135:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'b' || 'd' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'c')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 149;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After "str": '$' completes 'str$' (kind 409), and 'i' continues toward
                // 'string$'. "strcomp" and "strconv" go through state 8 and get their kinds from
                // CheckLiteral.
                case 136:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'h' || 'j' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 85;
                    }
                    if (this.ch == 'i')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 150;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 137:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'd' || 'f' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 151;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 138:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'l' || 'n' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'm')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 152;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 139:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'r' || 't' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 's')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 153;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 140:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'q' || 's' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'r')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 154;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 141:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 70;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 142:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 71;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 143:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'b' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'a')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 155;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 144:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'd' || 'f' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 156;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After "left": '$' gives 'left$' (kind 377) and 'b' continues toward 'leftb$'.
                // Plain "left" falls through to CheckLiteral and becomes _LEFT.
                case 145:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || this.ch == 'a' || 'c' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 76;
                    }
                    if (this.ch == 'b')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 157;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 146:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'l' || 'n' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'm')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 158;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 147:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 's' || 'u' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 't')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 159;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 148:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'l' || 'n' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'm')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 160;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 149:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'd' || 'f' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 161;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 150:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'm' || 'o' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'n')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 162;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 151:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 87;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 152:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 88;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 153:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'd' || 'f' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'e')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 163;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 154:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 72;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 155:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 's' || 'u' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 't')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 164;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 156:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 75;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 157:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 77;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 158:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 78;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                // After "right": '$' gives 'right$' (kind 398) and 'b' continues toward 'rightb$'.
                // Plain "right" becomes _RIGHT through CheckLiteral.
                case 159:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || this.ch == 'a' || 'c' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 81;
                    }
                    if (this.ch == 'b')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 165;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 160:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 83;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 161:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 84;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 162:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'f' || 'h' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == 'g')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 166;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 163:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 89;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 164:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 73;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 165:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 82;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;

                case 166:
                    if (this.ch == 0 || '0' <= this.ch && this.ch <= '9' || 'A' <= this.ch && this.ch <= 'Z' || this.ch == '_' || 'a' <= this.ch && this.ch <= 'z' || this.ch >= '~')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 8;
                    }
                    if (this.ch == '$')
                    {
                        k.Append(this.valCh);
                        NextCh();
                        goto case 86;
                    }
                    t.kind = 3;
                    t.val = k.ToString();
                    CheckLiteral(t);
                    return t;
            }
            // Every path that breaks out of the switch stores all consumed text. This includes
            // noSym tokens, such as "0x" or an unterminated "'abc", which keep the malformed text.
            t.val = k.ToString();
            return t;
        }

        protected bool Comment0()
        {
            // Snapshot of every reader field the one-character peek below can change, so a failed
            // match can be undone exactly.
            Int32 level = 1;
            Int32 line0 = this.line;
            Int32 lineStart0 = this.lineStart;
            Int32 pos0 = this.pos;
            Int32 bufferPos0 = this.fBuffer.Pos;
            Int32 ch0 = this.ch;
            Char valCh0 = this.valCh;
            NextCh();
            if (this.ch == '*')
            {
                NextCh();
                for (;;)
                {
                    if (this.ch == '*')
                    {
                        NextCh();
                        if (this.ch == '/')
                        {
                            level--;
                            if (level == 0)
                            {
                                // Records how many lines the comment spanned. For example, a
                                // comment opened on line 3 and closed on line 5 gives 2.
                                this.oldEols = this.line - line0;
                                // Steps past the closing '/' so the next token starts after the
                                // comment.
                                NextCh();
                                return true;
                            }
                            NextCh();
                        }
                    }
                    else if (this.ch == Helpers.EOF)
                    {
                        return false;
                    }
                    else
                    {
                        NextCh();
                    }
                }
            }
            else
            {
                // If the peeked character was an end-of-line, line and lineStart are put back.
                // This keeps them matching the snapshot taken before the peek.
                if (this.ch == Helpers.EOL)
                {
                    this.line--;
                    this.lineStart = lineStart0;
                }

                // Restoring pos, the buffer position, ch and valCh together makes the peek
                // invisible to NextToken.
                this.pos = pos0;
                this.fBuffer.Pos = bufferPos0;
                this.ch = ch0;
                this.valCh = valCh0;
                return false;
            }
        }

        /// <summary>
        /// Tries to skip a "--" comment starting at the current '-'. It returns false and restores
        /// the reader when the next character is not '-'. So "a-b" and "-5" keep their minus
        /// operator, but "a--b" starts a comment at the second character.
        /// </summary>
        protected bool Comment1()
        {
            Int32 level = 1;
            Int32 line0 = this.line;
            Int32 lineStart0 = this.lineStart;
            Int32 pos0 = this.pos;
            Int32 bufferPos0 = this.fBuffer.Pos;
            Int32 ch0 = this.ch;
            Char valCh0 = this.valCh;
            NextCh();
            if (this.ch == '-')
            {
                NextCh();
                for (;;)
                {
                    // A '\r' or a '\n' ends this comment.
                    if (this.ch == '\r' || this.ch == '\n')
                    {
                        level--;
                        if (level == 0)
                        {
                            this.oldEols = this.line - line0;
                            // The line break is consumed here. A '\n' after a '\r' is left for the
                            // whitespace loop in NextToken.
                            NextCh();
                            return true;
                        }
                        NextCh();
                    }
                    else if (this.ch == Helpers.EOF)
                    {
                        return false;
                    }
                    else
                    {
                        NextCh();
                    }
                }
            }
            else
            {
                // Same rollback as in Comment0: puts line and lineStart back if the peeked
                // character was an end-of-line.
                if (this.ch == Helpers.EOL)
                {
                    this.line--;
                    this.lineStart = lineStart0;
                }

                this.pos = pos0;
                this.fBuffer.Pos = bufferPos0;
                this.ch = ch0;
                this.valCh = valCh0;
                return false;
            }
        }

        /// <summary>
        /// The character tables are filled in InitInternal, not here.
        /// </summary>
        public AccessScanner()
        {
        }

        /// <summary>
        /// Holds the same words CheckLiteral matches, in the same order. The block from "avg" to
        /// "zone" follows the constants 11 to 304. The '$' names and "end-exec" come from the state
        /// machine and are not listed. A new keyword needs its constant, a case in CheckLiteral,
        /// and an entry here.
        /// </summary>
        private static string[] keywords =
        { 
            "avg", "min", "max", "sum", "count", "stdev", "stdevp", "var", "varp", "absolute", "action", "add", "admindb", 
            "all", "allocate", "alphanumeric", "alter", "and", "any", "are", "as", "asc", "assertion", "at", "authorization", 
            "autoincrement", "band", "begin", "between", "binary", "bit", "bit_length", "bnot", "bor", "both", "bxor", "by", 
            "byte", "cascade", "cascaded", "case", "cast", "catalog", "char", "character", "char_length", "character_length", 
            "check", "close", "coalesce", "collate", "collation", "column", "commit", "comp", "compression", "connect", 
            "connection", "constraint", "constraints", "container", "continue", "convert", "corresponding", "counter", "create", 
            "createdb", "cross", "currency", "current", "current_date", "current_time", "current_timestamp", "current_user", 
            "cursor", "database", "date", "datetime", "day", "deallocate", "dec", "decimal", "declare", "default", "deferrable", 
            "deferred", "delete", "desc", "describe", "descriptor", "diagnostics", "disallow", "disconnect", "distinct", "domain", 
            "double", "drop", "else", "end", "escape", "except", "exception", "exclusiveconnect", "exec", "execute", "exists", 
            "external", "extract", "false", "fetch", "first", "float", "float4", "float8", "for", "foreign", "found", "from", 
            "full", "general", "get", "global", "go", "goto", "grant", "group", "guid", "having", "hour", "identity", "ieeedouble", 
            "ieeesingle", "ignore", "image", "immediate", "in", "inindex", "indicator", "inheritable", "initially", "inner", "input", 
            "insensitive", "insert", "int", "integer", "integer1", "integer2", "integer4", "intersect", "interval", "into", "is", 
            "isolation", "join", "key", "language", "last", "leading", "left", "level", "like", "local", "logical", "logical1", 
            "long", "longbinary", "longchar", "longtext", "lower", "match", "memo", "minute", "module", "money", "month", "names", 
            "national", "natural", "nchar", "next", "no", "not", "note", "null", "nullif", "number", "numeric", "object", 
            "octet_length", "ofoleobject", "ononly", "open", "option", "ororder", "outer", "output", "overlaps", "owneraccess", "pad", 
            "parameters", "partial", "password", "percent", "pivot", "position", "precision", "prepare", "preserve", "primary", 
            "prior", "privileges", "proc", "procedure", "public", "read", "real", "references", "relative", "restrict", "revoke", 
            "right", "rollback", "rows", "schema", "scroll", "second", "section", "select", "selectschema", "selectsecurity", 
            "session", "session_user", "set", "short", "single", "size", "smallint", "some", "space", "sql", "sqlcode", "sqlerror", 
            "sqlstate", "string", "substring", "system_user", "table", "tableid", "temporary", "text", "then", "time", "timestamp", 
            "timezone_hour", "timezone_minute", "to", "top", "trailing", "transaction", "transform", "translate", "translation", "trim", 
            "true", "union", "unique", "uniqueidentifier", "unknown", "update", "updateidentity", "updateowner", "updatesecurity", 
            "upper", "usage", "user", "using", "value", "values", "varbinary", "varchar", "varying", "view", "when", "whenever", 
            "where", "with", "work", "write", "year", "yes", "yesno", "zone", "order", "distinctrow", "on", "or", "mod", 
            "abs", "atn", "cbool", "cbyte", "ccur", "cdate", "cdbl", "chr", "chrb", "chrw", "cint", "clng", "cos", "csng", "cstr", 
            "cvar", "cvdate", "cverr", "dateadd", "datediff", "datepart", "dateserial", "datevalue", "ddb", "error", "exp", "fix", 
            "format", "fv", "hex", "iif", "instr", "ipmt", "irr", "isdate", "isempty", "iserror", "isnull", "isnumeric", "isobject", 
            "lcase", "leftb", "len", "log", "ltrim", "mid", "mirr", "now", "nper", "npv", "oct", "pmt", "ppmt", "pv", "qbcolor", "rate", 
            "rgb", "rightb", "rnd", "rtrim", "sgn", "sin", "sln", "sqr", "str", "strcomp", "strconv", "syd", "tan", "timer", "timeserial",
            "timevalue", "typename", "ucase", "val", "vartype", "weekday"
        };
    }
}
