/*
 * Splits SQL source text into tokens with a hand-written state machine that works on lookup tables
 * inherited from BaseScanner. InitInternal fills two tables: one marks the characters skipped
 * between tokens, the other maps a token's first character to a starting state. NextToken skips
 * those characters, tries the two comment readers, then steps through states in a switch,
 * appending each accepted character, until a state sets the token kind. Words are first given kind
 * 4 and then passed to CheckLiteral, which replaces the kind when the lowercased text is a
 * reserved word. The comment readers look one character ahead and rewind the shared cursor fields
 * (ch, valCh, pos, line, lineStart, fBuffer.Pos) when no comment starts, so NextToken can still
 * scan '/' and '-' as operators.
 */
using CyviNix.SyveVio;
using System;
using System.Text;
namespace CyviNix.SyveVio
{

/// <summary>
/// Scanner for one SQL dialect. The ignore and start tables, the cursor fields and NextCh are not
/// declared here and come from BaseScanner; this class only supplies the table contents, the
/// keyword mapping and the token-building logic.
/// </summary>
internal class SqlScanner2 : BaseScanner
{
    public const int MaxCharCode = 0x10000;
    /// <summary>
    /// Has the value 355 (0x163). NextToken stores this kind when the first character has no start
    /// state, or when a state meets a character it cannot accept, for example an unclosed quote or
    /// a lone '|'.
    /// </summary>
    public const int ErrorKind = 0x163;
    /// <summary>
    /// Same value as ErrorKind, so testing a token's kind against either name gives the same
    /// answer.
    /// </summary>
    public const int ErrorTokenKind = 0x163;
    /// <summary>
    /// NextToken sets kind 0 when ch is -1, the end-of-input value it tests for, so a parsing loop
    /// can stop when it sees this kind.
    /// </summary>
    public const int EndOfInputKind = 0;
    /// <summary>
    /// Each TokenKindN constant below equals N, and the hexadecimal and decimal spellings differ
    /// only in notation, for example TokenKind16 = 0x10 = 16. NextToken and CheckLiteral write
    /// numeric literals into Token.kind rather than these names, so any renumbering has to be made
    /// in the constants and in both methods.
    /// </summary>
    public const int TokenKind1 = 1;
    /// <summary>
    /// Kind 2 is given to a number made only of digits, such as 42 or 0, when no '.', 'e' or 'x'
    /// follows it (states 31 and 32).
    /// </summary>
    public const int TokenKind2 = 2;
    /// <summary>
    /// Kind 3 covers numbers with a fraction or an exponent: '3.5', '3.', '.5', '2e10' and '1.5e-3'
    /// all end here, through states 1 to 7 or 36 to 43.
    /// </summary>
    public const int TokenKind3 = 3;
    /// <summary>
    /// Kind 4 is the provisional kind of a word that starts with a letter. CheckLiteral replaces it
    /// when the lowercased text is a reserved word and leaves it unchanged otherwise.
    /// </summary>
    public const int TokenKind4 = 4;
    /// <summary>
    /// Kind 5 is a double-quoted run ended by the next '"'. Unlike the single-quoted form, a
    /// doubled '""' is not kept as an embedded quote, so "a""b" scans as the two tokens "a" and
    /// "b".
    /// </summary>
    public const int TokenKind5 = 5;
    /// <summary>
    /// Kind 6 is a hexadecimal literal: '0x' followed by at least one of 0-9 or a-f, as in 0x1f.
    /// '0x' with no digit after it becomes the error kind.
    /// </summary>
    public const int TokenKind6 = 6;
    /// <summary>
    /// Kind 7 is a single-quoted string. Two quotes in a row stay inside it, so 'it''s' is one
    /// token whose text keeps both quotes.
    /// </summary>
    public const int TokenKind7 = 7;
    /// <summary>
    /// Kind 8 is the same quoted form with an 'x' in front, as in x'0a'. The token text keeps the x
    /// and the quotes.
    /// </summary>
    public const int TokenKind8 = 8;
    /// <summary>
    /// Kind 9 is a '?' marker in one of three shapes: a bare '?', '?' followed by name characters
    /// (#, $, digits, _ or lowercase letters), or '?' followed by a double-quoted name in which
    /// doubled quotes are allowed.
    /// </summary>
    public const int TokenKind9 = 9;
    /// <summary>
    /// Kind 10 takes the same three shapes as kind 9 but starts with ':'. A lone ':' is also kind
    /// 10.
    /// </summary>
    public const int TokenKind10 = 10;
    public const int TokenKind11 = 11;
    /// <summary>
    /// Kind 12 is the first reserved-word kind CheckLiteral assigns (for "abort"). From here the
    /// word kinds rise in the order of CheckLiteral's cases, with gaps where punctuation kinds are
    /// interleaved.
    /// </summary>
    public const int TokenKind12 = 12;
    public const int TokenKind13 = 13;
    public const int TokenKind14 = 14;
    public const int TokenKind15 = 15;
    public const int TokenKind16 = 0x10;
    public const int TokenKind17 = 0x11;
    public const int TokenKind18 = 0x12;
    public const int TokenKind19 = 0x13;
    public const int TokenKind20 = 20;
    public const int TokenKind21 = 0x15;
    public const int TokenKind22 = 0x16;
    public const int TokenKind23 = 0x17;
    public const int TokenKind24 = 0x18;
    public const int TokenKind25 = 0x19;
    public const int TokenKind26 = 0x1a;
    public const int TokenKind27 = 0x1b;
    public const int TokenKind28 = 0x1c;
    public const int TokenKind29 = 0x1d;
    public const int TokenKind30 = 30;
    public const int TokenKind31 = 0x1f;
    public const int TokenKind32 = 0x20;
    public const int TokenKind33 = 0x21;
    public const int TokenKind34 = 0x22;
    public const int TokenKind35 = 0x23;
    public const int TokenKind36 = 0x24;
    public const int TokenKind37 = 0x25;
    public const int TokenKind38 = 0x26;
    public const int TokenKind39 = 0x27;
    public const int TokenKind40 = 40;
    public const int TokenKind41 = 0x29;
    public const int TokenKind42 = 0x2a;
    public const int TokenKind43 = 0x2b;
    public const int TokenKind44 = 0x2c;
    public const int TokenKind45 = 0x2d;
    public const int TokenKind46 = 0x2e;
    public const int TokenKind47 = 0x2f;
    public const int TokenKind48 = 0x30;
    public const int TokenKind49 = 0x31;
    public const int TokenKind50 = 50;
    public const int TokenKind51 = 0x33;
    public const int TokenKind52 = 0x34;
    public const int TokenKind53 = 0x35;
    public const int TokenKind54 = 0x36;
    public const int TokenKind55 = 0x37;
    public const int TokenKind56 = 0x38;
    public const int TokenKind57 = 0x39;
    public const int TokenKind58 = 0x3a;
    public const int TokenKind59 = 0x3b;
    public const int TokenKind60 = 60;
    public const int TokenKind61 = 0x3d;
    public const int TokenKind62 = 0x3e;
    public const int TokenKind63 = 0x3f;
    public const int TokenKind64 = 0x40;
    public const int TokenKind65 = 0x41;
    public const int TokenKind66 = 0x42;
    public const int TokenKind67 = 0x43;
    public const int TokenKind68 = 0x44;
    public const int TokenKind69 = 0x45;
    public const int TokenKind70 = 70;
    public const int TokenKind71 = 0x47;
    public const int TokenKind72 = 0x48;
    public const int TokenKind73 = 0x49;
    public const int TokenKind74 = 0x4a;
    public const int TokenKind75 = 0x4b;
    public const int TokenKind76 = 0x4c;
    public const int TokenKind77 = 0x4d;
    public const int TokenKind78 = 0x4e;
    public const int TokenKind79 = 0x4f;
    public const int TokenKind80 = 80;
    public const int TokenKind81 = 0x51;
    public const int TokenKind82 = 0x52;
    public const int TokenKind83 = 0x53;
    public const int TokenKind84 = 0x54;
    public const int TokenKind85 = 0x55;
    public const int TokenKind86 = 0x56;
    public const int TokenKind87 = 0x57;
    public const int TokenKind88 = 0x58;
    public const int TokenKind89 = 0x59;
    public const int TokenKind90 = 90;
    public const int TokenKind91 = 0x5b;
    public const int TokenKind92 = 0x5c;
    public const int TokenKind93 = 0x5d;
    public const int TokenKind94 = 0x5e;
    public const int TokenKind95 = 0x5f;
    public const int TokenKind96 = 0x60;
    public const int TokenKind97 = 0x61;
    public const int TokenKind98 = 0x62;
    public const int TokenKind99 = 0x63;
    public const int TokenKind100 = 100;
    public const int TokenKind101 = 0x65;
    public const int TokenKind102 = 0x66;
    public const int TokenKind103 = 0x67;
    public const int TokenKind104 = 0x68;
    public const int TokenKind105 = 0x69;
    public const int TokenKind106 = 0x6a;
    public const int TokenKind107 = 0x6b;
    public const int TokenKind108 = 0x6c;
    public const int TokenKind109 = 0x6d;
    public const int TokenKind110 = 110;
    public const int TokenKind111 = 0x6f;
    public const int TokenKind112 = 0x70;
    public const int TokenKind113 = 0x71;
    public const int TokenKind114 = 0x72;
    public const int TokenKind115 = 0x73;
    public const int TokenKind116 = 0x74;
    public const int TokenKind117 = 0x75;
    public const int TokenKind118 = 0x76;
    public const int TokenKind119 = 0x77;
    public const int TokenKind120 = 120;
    public const int TokenKind121 = 0x79;
    public const int TokenKind122 = 0x7a;
    public const int TokenKind123 = 0x7b;
    public const int TokenKind124 = 0x7c;
    public const int TokenKind125 = 0x7d;
    public const int TokenKind126 = 0x7e;
    public const int TokenKind127 = 0x7f;
    public const int TokenKind128 = 0x80;
    public const int TokenKind129 = 0x81;
    public const int TokenKind130 = 130;
    public const int TokenKind131 = 0x83;
    public const int TokenKind132 = 0x84;
    public const int TokenKind133 = 0x85;
    public const int TokenKind134 = 0x86;
    public const int TokenKind135 = 0x87;
    public const int TokenKind136 = 0x88;
    public const int TokenKind137 = 0x89;
    public const int TokenKind138 = 0x8a;
    public const int TokenKind139 = 0x8b;
    public const int TokenKind140 = 140;
    public const int TokenKind141 = 0x8d;
    public const int TokenKind142 = 0x8e;
    public const int TokenKind143 = 0x8f;
    public const int TokenKind144 = 0x90;
    public const int TokenKind145 = 0x91;
    public const int TokenKind146 = 0x92;
    public const int TokenKind147 = 0x93;
    public const int TokenKind148 = 0x94;
    public const int TokenKind149 = 0x95;
    public const int TokenKind150 = 150;
    public const int TokenKind151 = 0x97;
    public const int TokenKind152 = 0x98;
    public const int TokenKind153 = 0x99;
    public const int TokenKind154 = 0x9a;
    public const int TokenKind155 = 0x9b;
    public const int TokenKind156 = 0x9c;
    public const int TokenKind157 = 0x9d;
    public const int TokenKind158 = 0x9e;
    public const int TokenKind159 = 0x9f;
    public const int TokenKind160 = 160;
    public const int TokenKind161 = 0xa1;
    public const int TokenKind162 = 0xa2;
    public const int TokenKind163 = 0xa3;
    public const int TokenKind164 = 0xa4;
    public const int TokenKind165 = 0xa5;
    public const int TokenKind166 = 0xa6;
    public const int TokenKind167 = 0xa7;
    public const int TokenKind168 = 0xa8;
    public const int TokenKind169 = 0xa9;
    public const int TokenKind170 = 170;
    public const int TokenKind171 = 0xab;
    public const int TokenKind172 = 0xac;
    public const int TokenKind173 = 0xad;
    public const int TokenKind174 = 0xae;
    public const int TokenKind175 = 0xaf;
    public const int TokenKind176 = 0xb0;
    public const int TokenKind177 = 0xb1;
    public const int TokenKind178 = 0xb2;
    public const int TokenKind179 = 0xb3;
    public const int TokenKind180 = 180;
    public const int TokenKind181 = 0xb5;
    public const int TokenKind182 = 0xb6;
    public const int TokenKind183 = 0xb7;
    public const int TokenKind184 = 0xb8;
    public const int TokenKind185 = 0xb9;
    public const int TokenKind186 = 0xba;
    public const int TokenKind187 = 0xbb;
    public const int TokenKind188 = 0xbc;
    public const int TokenKind189 = 0xbd;
    public const int TokenKind190 = 190;
    public const int TokenKind191 = 0xbf;
    public const int TokenKind192 = 0xc0;
    public const int TokenKind193 = 0xc1;
    public const int TokenKind194 = 0xc2;
    public const int TokenKind195 = 0xc3;
    public const int TokenKind196 = 0xc4;
    public const int TokenKind197 = 0xc5;
    public const int TokenKind198 = 0xc6;
    public const int TokenKind199 = 0xc7;
    public const int TokenKind200 = 200;
    public const int TokenKind201 = 0xc9;
    public const int TokenKind202 = 0xca;
    public const int TokenKind203 = 0xcb;
    public const int TokenKind204 = 0xcc;
    public const int TokenKind205 = 0xcd;
    public const int TokenKind206 = 0xce;
    public const int TokenKind207 = 0xcf;
    public const int TokenKind208 = 0xd0;
    public const int TokenKind209 = 0xd1;
    public const int TokenKind210 = 210;
    public const int TokenKind211 = 0xd3;
    public const int TokenKind212 = 0xd4;
    public const int TokenKind213 = 0xd5;
    public const int TokenKind214 = 0xd6;
    public const int TokenKind215 = 0xd7;
    public const int TokenKind216 = 0xd8;
    public const int TokenKind217 = 0xd9;
    public const int TokenKind218 = 0xda;
    public const int TokenKind219 = 0xdb;
    public const int TokenKind220 = 220;
    public const int TokenKind221 = 0xdd;
    public const int TokenKind222 = 0xde;
    public const int TokenKind223 = 0xdf;
    public const int TokenKind224 = 0xe0;
    public const int TokenKind225 = 0xe1;
    public const int TokenKind226 = 0xe2;
    public const int TokenKind227 = 0xe3;
    public const int TokenKind228 = 0xe4;
    public const int TokenKind229 = 0xe5;
    public const int TokenKind230 = 230;
    public const int TokenKind231 = 0xe7;
    public const int TokenKind232 = 0xe8;
    public const int TokenKind233 = 0xe9;
    public const int TokenKind234 = 0xea;
    public const int TokenKind235 = 0xeb;
    public const int TokenKind236 = 0xec;
    public const int TokenKind237 = 0xed;
    public const int TokenKind238 = 0xee;
    public const int TokenKind239 = 0xef;
    public const int TokenKind240 = 240;
    public const int TokenKind241 = 0xf1;
    public const int TokenKind242 = 0xf2;
    public const int TokenKind243 = 0xf3;
    public const int TokenKind244 = 0xf4;
    public const int TokenKind245 = 0xf5;
    public const int TokenKind246 = 0xf6;
    public const int TokenKind247 = 0xf7;
    public const int TokenKind248 = 0xf8;
    public const int TokenKind249 = 0xf9;
    public const int TokenKind250 = 250;
    public const int TokenKind251 = 0xfb;
    public const int TokenKind252 = 0xfc;
    public const int TokenKind253 = 0xfd;
    public const int TokenKind254 = 0xfe;
    public const int TokenKind255 = 0xff;
    public const int TokenKind256 = 0x100;
    public const int TokenKind257 = 0x101;
    public const int TokenKind258 = 0x102;
    public const int TokenKind259 = 0x103;
    public const int TokenKind260 = 260;
    public const int TokenKind261 = 0x105;
    public const int TokenKind262 = 0x106;
    public const int TokenKind263 = 0x107;
    public const int TokenKind264 = 0x108;
    public const int TokenKind265 = 0x109;
    public const int TokenKind266 = 0x10a;
    public const int TokenKind267 = 0x10b;
    public const int TokenKind268 = 0x10c;
    public const int TokenKind269 = 0x10d;
    public const int TokenKind270 = 270;
    public const int TokenKind271 = 0x10f;
    public const int TokenKind272 = 0x110;
    public const int TokenKind273 = 0x111;
    public const int TokenKind274 = 0x112;
    public const int TokenKind275 = 0x113;
    public const int TokenKind276 = 0x114;
    public const int TokenKind277 = 0x115;
    public const int TokenKind278 = 0x116;
    public const int TokenKind279 = 0x117;
    public const int TokenKind280 = 280;
    public const int TokenKind281 = 0x119;
    public const int TokenKind282 = 0x11a;
    public const int TokenKind283 = 0x11b;
    public const int TokenKind284 = 0x11c;
    public const int TokenKind285 = 0x11d;
    public const int TokenKind286 = 0x11e;
    public const int TokenKind287 = 0x11f;
    public const int TokenKind288 = 0x120;
    public const int TokenKind289 = 0x121;
    public const int TokenKind290 = 290;
    public const int TokenKind291 = 0x123;
    public const int TokenKind292 = 0x124;
    public const int TokenKind293 = 0x125;
    public const int TokenKind294 = 0x126;
    public const int TokenKind295 = 0x127;
    public const int TokenKind296 = 0x128;
    public const int TokenKind297 = 0x129;
    public const int TokenKind298 = 0x12a;
    public const int TokenKind299 = 0x12b;
    public const int TokenKind300 = 300;
    public const int TokenKind301 = 0x12d;
    /// <summary>
    /// Kind 302 ("size") ends the unbroken run of word kinds. After it CheckLiteral jumps to 309,
    /// because 303 and 304 are the comment kinds and 305 to 308 go to ';', ',', '(' and ')'.
    /// </summary>
    public const int TokenKind302 = 0x12e;
    /// <summary>
    /// Kind 303 is the kind ReadBlockComment gives its tokens.
    /// </summary>
    public const int TokenKind303 = 0x12f;
    /// <summary>
    /// Kind 304 is the kind ReadLineComment gives its tokens. Kinds above this value have no named
    /// constant and appear only as literals in the methods below.
    /// </summary>
    public const int TokenKind304 = 0x130;
    /// <summary>
    /// Uppercase reserved words handed out by GetKeywords. This list is kept apart from the
    /// lowercase strings in CheckLiteral, so a new keyword has to be added to both, and only
    /// CheckLiteral changes how tokens are classified.
    /// </summary>
    private static string[] Keywords = new string[] { 
        "ABORT", "ABS", "ACOS", "ADD", "ADD_DAYS", "ADD_HOURS", "ADD_MINUTES", "ADD_MONTHS", "ADD_MSECS", "ADD_WEEKS", "ADD_YEARS", "ALL", "ALTER", "AND", "ANY", "AS", "ASC", "ASCIICHAR", "ASIN", "ASSIGN", 
        "AT", "ATN", "AVG", "BACKUP", "BEFORE", "BEGIN", "BEGINTRAN", "BETWEEN", "BITAND", "BITNOT", "BITOR", "BITXOR", "BREAK", "BY", "BYTE_LEN", "BYTE_SUBSTR", "BYTES_IN_CHAR", "CASE", "CEILING", "CHANGE", 
        "CHAR", "CHARSET_ID", "CHARSET_NAME", "CHAR_LEN", "CHAR_SUBSTR", "CHECK", "CHECKPOINT", "CHR", "CLOSE", "COAL", "COALESCE", "COLUMN", "COMBINE", "COMMIT", "COMPUTE", "CONFIRM", "CONSTRAINT", "CONTINUE", "COS", "COUNT", 
        "CREATE", "CREATE_TIMEOUT", "CROSS", "CUBE", "CURRENT", "CURRENTVERSION", "CURSOR", "DATA", "DATABASE", "DATE", "DATEADD", "DATEDIFF", "DATEFMT", "DATENAME", "DATEPART", "DATETIME", "DATE_DIFF", "DAY", "DB_NAME", "DBA", 
        "DBCC", "DBSERVER", "DECLARE", "DEFAULT", "DECODE", "DELETE", "DELETE_TIMEOUT", "DESC", "DIRECT", "DISCONNECT", "DISK", "DISK_FREE", "DISK_SIZE", "DISTINCT", "DO", "DOUBLE", "DROP", "DUMP", "DUPLICATES", "EACH", 
        "ELSE", "ELSIF", "END", "ESCAPE", "EVENT", "EXCEPTION", "EXEC", "EXECUTE_EVENT", "EXECUTE_PROCEDURE", "EXIT", "EXP", "F_BREAK", "F_CLOSE", "F_ERROR", "F_FETCH", "F_OPEN", "FIRST", "FIRST_DAY_OF_MONTH", "FIRST_DAY_OF_WEEK", "FIRST_DAY_OF_YEAR", 
        "FLOAT", "FLOOR", "FOR", "FORWARD", "FREE_SLOTS", "FREE_SPACE", "FROM", "FULL", "FUNCTION", "G_ABS", "G_ACOS", "G_ASIN", "G_ATAN", "G_ATN2", "G_COS", "G_DIFFERENCE", "G_EXP", "G_LENGTH", "G_LOG", "G_LOG10", 
        "G_NORMALCDF", "G_NORMALPDF", "G_POWER", "G_SIGN", "G_SIN", "G_SOUND_CODE", "G_SQRT", "G_TAN", "GET", "GET_IDENTITY_COUNTER", "GLOBAL", "GRANT", "GROUP", "GROUPBY", "GROUPING", "HAVING", "HEXTOINT", "HOLDLOCK", "HOUR", "HOUR_MIN_TO_SECS", 
        "HOUR_TO_SECS", "IDENTITY", "IF", "IN", "INDEX", "INNER", "INOUT", "INPUT", "INSERT", "INT", "INTEGER", "INTERSECT", "INTTOHEX", "INTO", "IS", "ISNULL", "ISOLATION", "JOIN", "KEY", "KILL", 
        "LAST", "LAST_DAY_OF_MONTH", "LAST_DAY_OF_WEEK", "LAST_DAY_OF_YEAR", "LEAVE", "LEFT", "LENGTH", "LIMIT", "LIST", "LOAD", "LOG", "LOG10", "LOGIN_TIMEOUT", "LONG", "LOWER", "LTRIM", "MAX", "MAX_CONNECTIONS", "MAXTYPE", "MB_NAME", 
        "MIN", "MINUTE", "MINUTE_TO_SECS", "MOD", "MODE", "MONTH", "MSECS_TO_DATE", "MSECS_TO_DATETIME", "MSECS_TO_DAY", "MSECS_TO_HOUR", "MSECS_TO_MINUTE", "MSECS_TO_MONTH", "MSECS_TO_SECOND", "MSECS_TO_SECOND_F", "MSECS_TO_TIME", "MSECS_TO_YEAR", "MSGDLGOPT", "MSGERRLOG", "MSGINFOMSGBOX", "MSGLOGMSG", 
        "MSGTODESKTOP", "NEXT", "NEXT_DAY", "NEXT_MONTH", "NEXT_YEAR", "NOCOUNT", "NODENAME", "NOT", "NOTFOUND", "NOW", "NOWAIT", "NULL", "NUMBER", "NVARCHAR", "OCTET_LEN", "OF", "ON", "OPEN", "OPERATION", "OPTION", 
        "OR", "ORDER", "OTHERWISE", "OUTER", "OUTPUT", "PARTITION", "PERMIT", "PI", "PLAN", "PRECISION", "PREPARE", "PRIMARY", "PRINT", "PROCEDURE", "PUFFER", "RAND", "RAW", "RECOVER", "REFERENCE", "RELEASE", 
        "RENAME", "REORG", "REPEAT", "REPLACE", "RESOURCE", "RESULT", "RESUME", "RETURN", "RETURNS", "REVOKE", "RIGHT", "RIGHT_IDENT", "ROLLBACK", "ROW", "ROW_COUNT", "RTRIM", "SAVE", "SAVEPOINT", "SCROLL", "SECOND", 
        "SECOND_F", "SECS_TO_HOUR", "SECS_TO_MINS", "SELECT", "SERVER", "SET", "SHARE", "SHOW", "SIGN", "SIN", "SIZE", "SMALLINT", "SOUND_CODE", "SQLERRM", "SQLERRMSG", "SQLERRNATIVE", "SQLERRORLEVEL", "SQRT", "START", "STATIC", 
        "STRING_LEN", "STRING_SUBSTR", "SUBSTR", "SUM", "SYSTEM_DATE", "SYSTEM_DATETIME", "SYSTEM_TIME", "TABLE", "TAN", "THEN", "TIME", "TIME_DIFF", "TIMEOUT", "TIMEOUT_ERROR", "TIMESTAMP", "TINYINT", "TO"
     };

    /// <summary>
    /// Returns the static array itself rather than a copy, so a caller that writes into it changes
    /// the list for every instance.
    /// </summary>
    public override string[] GetKeywords() => 
        Keywords;

    /// <summary>
    /// Fills the two tables NextToken reads. ignore marks the characters skipped between tokens,
    /// and start maps a token's first character to its starting state. Each state number stored
    /// here needs a matching case in NextToken's switch, and any character left unset falls to
    /// DefaultState.
    /// </summary>
    public override void InitInternal()
    {
        // Codes 1 through 32 are the control characters, including tab, line feed and carriage
        // return, plus the space. Code 0 is not skipped, so it goes to the start table and gets
        // the error kind.
        for (int i = 1; i <= 0x20; i++)
        {
            this.ignore[i] = true;
        }
        // NextToken treats state 0 as the error result, not as a case. Any code not listed below,
        // such as '#', '%', or the uppercase letter codes 65 to 90 if they appear in ch, produces
        // a one-character error token.
        this.start.DefaultState = 0;
        // '!' enters state 70, which succeeds only as part of '!<', '!>' or '!='.
        this.start[0x21] = 70;
        // '"' starts a double-quoted token in state 9, and the next entry sends '\'' to state 13
        // for single-quoted strings, which allow doubled quotes.
        this.start[0x22] = 9;
        this.start[0x27] = 13;
        // '(', ')', '*', '+', ',' and '-' lead to states that accept at once. '-' gets here only
        // when it does not begin a '--' line comment, or when comments are turned off.
        this.start[40] = 0x2e;
        this.start[0x29] = 0x2f;
        this.start[0x2a] = 0x35;
        this.start[0x2b] = 0x31;
        this.start[0x2c] = 0x2d;
        this.start[0x2d] = 50;
        // '.' goes to state 66, which decides between a number such as '.5', the pair '.*' and a
        // lone dot.
        this.start[0x2e] = 0x42;
        this.start[0x2f] = 0x36;
        // '0' has its own state (32) because only a leading zero may be followed by 'x' to form a
        // hexadecimal literal. The digits '1' to '9' share state 31.
        this.start[0x30] = 0x20;
        for (int j = 0x31; j <= 0x39; j++)
        {
            this.start[j] = 0x1f;
        }
        // ':' and '@' each open a prefixed-name state (34 and 35) that can also stand alone. ';'
        // accepts at once as kind 305.
        this.start[0x3a] = 0x22;
        this.start[0x3b] = 0x2c;
        // '<', '=' and '>' lead to comparison states. '<' and '>' each look one character ahead
        // for '=', and '<' also looks for '>'.
        this.start[60] = 0x44;
        this.start[0x3d] = 0x30;
        this.start[0x3e] = 0x45;
        // '?' enters state 67, the parameter marker, which can also form '?='.
        this.start[0x3f] = 0x43;
        this.start[0x40] = 0x23;
        // Letters a to w start a plain word in state 8. 'x' (0x78) is split out because it may
        // open an x'...' literal, and y and z go back to state 8.
        for (int k = 0x61; k <= 0x77; k++)
        {
            this.start[k] = 8;
        }
        this.start[0x78] = 0x21;
        for (int m = 0x79; m <= 0x7a; m++)
        {
            this.start[m] = 8;
        }
        // '{', '|', '}' and '~' complete the table. A '|' on its own is an error, because state 51
        // needs a second '|'.
        this.start[0x7b] = 0x38;
        this.start[0x7c] = 0x33;
        this.start[0x7d] = 0x39;
        this.start[0x7e] = 0x37;
    }

    /// <summary>
    /// Reclassifies a word token in place by matching its text against the reserved words. Text
    /// that matches nothing keeps the kind the caller set, which is 4 at both call sites in
    /// NextToken.
    /// </summary>
    public override void CheckLiteral(Token t)
    {
        // The invariant culture makes "SELECT", "Select" and "select" all give 295, whatever the
        // machine's locale. t.val keeps its original spelling, and both callers set it just before
        // the call, so it is not null here.
        string str = t.val.ToLowerInvariant();
        // Each case sets one fixed kind. A string may appear only once as a case label in C#, so
        // one word cannot map to two kinds.
        switch (str)
        {
            case "abort":
                t.kind = 12;
                break;
            case "abs":
                t.kind = 13;
                break;
            case "acos":
                t.kind = 14;
                break;
            case "add":
                t.kind = 15;
                break;
            case "add_days":
                t.kind = 16;
                break;
            case "add_hours":
                t.kind = 17;
                break;
            case "add_minutes":
                t.kind = 18;
                break;
            case "add_months":
                t.kind = 19;
                break;
            case "add_msecs":
                t.kind = 20;
                break;
            case "add_weeks":
                t.kind = 21;
                break;
            case "add_years":
                t.kind = 22;
                break;
            case "all":
                t.kind = 23;
                break;
            case "alter":
                t.kind = 24;
                break;
            case "and":
                t.kind = 25;
                break;
            case "any":
                t.kind = 26;
                break;
            case "as":
                t.kind = 27;
                break;
            case "asc":
                t.kind = 28;
                break;
            case "ascii_char":
                t.kind = 29;
                break;
            case "asin":
                t.kind = 30;
                break;
            case "assign":
                t.kind = 31;
                break;
            case "at":
                t.kind = 32;
                break;
            case "atn":
                t.kind = 33;
                break;
            case "avg":
                t.kind = 34;
                break;
            case "backup":
                t.kind = 35;
                break;
            case "before":
                t.kind = 36;
                break;
            case "begin":
                t.kind = 37;
                break;
            case "begintran":
                t.kind = 38;
                break;
            case "between":
                t.kind = 39;
                break;
            case "bitand":
                t.kind = 40;
                break;
            case "bitnot":
                t.kind = 41;
                break;
            case "bitor":
                t.kind = 42;
                break;
            case "bitxor":
                t.kind = 43;
                break;
            case "break":
                t.kind = 44;
                break;
            case "by":
                t.kind = 45;
                break;
            case "byte_len":
                t.kind = 46;
                break;
            case "byte_substr":
                t.kind = 47;
                break;
            case "bytes_in_char":
                t.kind = 48;
                break;
            case "case":
                t.kind = 49;
                break;
            case "ceiling":
                t.kind = 50;
                break;
            case "change":
                t.kind = 51;
                break;
            case "char":
                t.kind = 52;
                break;
            case "charset_id":
                t.kind = 53;
                break;
            case "charset_name":
                t.kind = 54;
                break;
            case "char_len":
                t.kind = 55;
                break;
            case "char_substr":
                t.kind = 56;
                break;
            case "check":
                t.kind = 57;
                break;
            case "checkpoint":
                t.kind = 58;
                break;
            case "chr":
                t.kind = 59;
                break;
            case "close":
                t.kind = 60;
                break;
            case "coal":
                t.kind = 61;
                break;
            case "coalesce":
                t.kind = 62;
                break;
            case "column":
                t.kind = 63;
                break;
            case "combine":
                t.kind = 64;
                break;
            case "commit":
                t.kind = 65;
                break;
            case "compute":
                t.kind = 66;
                break;
            case "confirm":
                t.kind = 67;
                break;
            case "constraint":
                t.kind = 68;
                break;
            case "continue":
                t.kind = 69;
                break;
            case "cos":
                t.kind = 70;
                break;
            case "count":
                t.kind = 71;
                break;
            case "create":
                t.kind = 72;
                break;
            case "create_timeout":
                t.kind = 73;
                break;
            case "cross":
                t.kind = 74;
                break;
            case "cube":
                t.kind = 75;
                break;
            case "current":
                t.kind = 76;
                break;
            case "currentversion":
                t.kind = 77;
                break;
            case "cursor":
                t.kind = 78;
                break;
            case "data":
                t.kind = 79;
                break;
            case "database":
                t.kind = 80;
                break;
            case "date":
                t.kind = 81;
                break;
            case "dateadd":
                t.kind = 82;
                break;
            case "datediff":
                t.kind = 83;
                break;
            case "datefmt":
                t.kind = 84;
                break;
            case "datename":
                t.kind = 85;
                break;
            case "datepart":
                t.kind = 86;
                break;
            case "datetime":
                t.kind = 87;
                break;
            case "date_diff":
                t.kind = 88;
                break;
            case "day":
                t.kind = 89;
                break;
            case "db_name":
                t.kind = 90;
                break;
            case "dba":
                t.kind = 91;
                break;
            case "dbcc":
                t.kind = 92;
                break;
            case "dbserver":
                t.kind = 93;
                break;
            case "declare":
                t.kind = 94;
                break;
            case "default":
                t.kind = 95;
                break;
            case "decode":
                t.kind = 96;
                break;
            case "delete":
                t.kind = 97;
                break;
            case "delete_timeout":
                t.kind = 98;
                break;
            case "desc":
                t.kind = 99;
                break;
            case "direct":
                t.kind = 100;
                break;
            case "disconnect":
                t.kind = 101;
                break;
            case "disk":
                t.kind = 102;
                break;
            case "disk_free":
                t.kind = 103;
                break;
            case "disk_size":
                t.kind = 104;
                break;
            case "distinct":
                t.kind = 105;
                break;
            case "do":
                t.kind = 106;
                break;
            case "double":
                t.kind = 107;
                break;
            case "drop":
                t.kind = 108;
                break;
            case "dump":
                t.kind = 109;
                break;
            case "duplicates":
                t.kind = 110;
                break;
            case "each":
                t.kind = 111;
                break;
            case "else":
                t.kind = 112;
                break;
            case "elsif":
                t.kind = 113;
                break;
            case "end":
                t.kind = 114;
                break;
            case "escape":
                t.kind = 115;
                break;
            case "event":
                t.kind = 116;
                break;
            case "exception":
                t.kind = 117;
                break;
            case "exec":
                t.kind = 118;
                break;
            case "execute_event":
                t.kind = 119;
                break;
            case "execute_procedure":
                t.kind = 120;
                break;
            case "exit":
                t.kind = 121;
                break;
            case "exp":
                t.kind = 122;
                break;
            case "f_break":
                t.kind = 123;
                break;
            case "f_close":
                t.kind = 124;
                break;
            case "f_error":
                t.kind = 125;
                break;
            case "f_fetch":
                t.kind = 126;
                break;
            case "f_open":
                t.kind = 127;
                break;
            case "first":
                t.kind = 128;
                break;
            case "first_day_of_month":
                t.kind = 129;
                break;
            case "first_day_of_week":
                t.kind = 130;
                break;
            case "first_day_of_year":
                t.kind = 131;
                break;
            case "float":
                t.kind = 132;
                break;
            case "floor":
                t.kind = 133;
                break;
            case "for":
                t.kind = 134;
                break;
            case "forward":
                t.kind = 135;
                break;
            case "free_slots":
                t.kind = 136;
                break;
            case "free_space":
                t.kind = 137;
                break;
            case "from":
                t.kind = 138;
                break;
            case "full":
                t.kind = 139;
                break;
            case "function":
                t.kind = 140;
                break;
            case "g_abs":
                t.kind = 141;
                break;
            case "g_acos":
                t.kind = 142;
                break;
            case "g_asin":
                t.kind = 143;
                break;
            case "g_atan":
                t.kind = 144;
                break;
            case "g_atn2":
                t.kind = 145;
                break;
            case "g_cos":
                t.kind = 146;
                break;
            case "g_difference":
                t.kind = 147;
                break;
            case "g_exp":
                t.kind = 148;
                break;
            case "g_length":
                t.kind = 149;
                break;
            case "g_log":
                t.kind = 150;
                break;
            case "g_log10":
                t.kind = 151;
                break;
            case "g_normalcdf":
                t.kind = 152;
                break;
            case "g_normalpdf":
                t.kind = 153;
                break;
            case "g_power":
                t.kind = 154;
                break;
            case "g_sign":
                t.kind = 155;
                break;
            case "g_sin":
                t.kind = 156;
                break;
            case "g_sound_code":
                t.kind = 157;
                break;
            case "g_sqrt":
                t.kind = 158;
                break;
            case "g_tan":
                t.kind = 159;
                break;
            case "get":
                t.kind = 160;
                break;
            case "get_identity_counter":
                t.kind = 161;
                break;
            case "global":
                t.kind = 162;
                break;
            case "grant":
                t.kind = 163;
                break;
            case "group":
                t.kind = 164;
                break;
            case "groupby":
                t.kind = 165;
                break;
            case "grouping":
                t.kind = 166;
                break;
            case "having":
                t.kind = 167;
                break;
            case "hextoint":
                t.kind = 168;
                break;
            case "holdlock":
                t.kind = 169;
                break;
            case "hour":
                t.kind = 170;
                break;
            case "hour_min_to_secs":
                t.kind = 171;
                break;
            case "hour_to_secs":
                t.kind = 172;
                break;
            case "identity":
                t.kind = 173;
                break;
            case "if":
                t.kind = 174;
                break;
            case "in":
                t.kind = 175;
                break;
            case "index":
                t.kind = 176;
                break;
            case "inner":
                t.kind = 177;
                break;
            case "inout":
                t.kind = 178;
                break;
            case "input":
                t.kind = 179;
                break;
            case "insert":
                t.kind = 180;
                break;
            case "int":
                t.kind = 181;
                break;
            case "integer":
                t.kind = 182;
                break;
            case "intersect":
                t.kind = 183;
                break;
            case "inttohex":
                t.kind = 184;
                break;
            case "into":
                t.kind = 185;
                break;
            case "is":
                t.kind = 186;
                break;
            case "isnull":
                t.kind = 187;
                break;
            case "isolation":
                t.kind = 188;
                break;
            case "join":
                t.kind = 189;
                break;
            case "key":
                t.kind = 190;
                break;
            case "kill":
                t.kind = 191;
                break;
            case "last":
                t.kind = 192;
                break;
            case "last_day_of_month":
                t.kind = 193;
                break;
            case "last_day_of_week":
                t.kind = 194;
                break;
            case "last_day_of_year":
                t.kind = 195;
                break;
            case "leave":
                t.kind = 196;
                break;
            case "left":
                t.kind = 197;
                break;
            case "length":
                t.kind = 198;
                break;
            case "limit":
                t.kind = 199;
                break;
            case "list":
                t.kind = 200;
                break;
            case "load":
                t.kind = 201;
                break;
            case "log":
                t.kind = 202;
                break;
            case "log10":
                t.kind = 203;
                break;
            case "login_timeout":
                t.kind = 204;
                break;
            case "long":
                t.kind = 205;
                break;
            case "lower":
                t.kind = 206;
                break;
            case "ltrim":
                t.kind = 207;
                break;
            case "max":
                t.kind = 208;
                break;
            case "max_connections":
                t.kind = 209;
                break;
            case "maxtype":
                t.kind = 210;
                break;
            case "mb_name":
                t.kind = 211;
                break;
            case "min":
                t.kind = 212;
                break;
            case "minute":
                t.kind = 213;
                break;
            case "minute_to_secs":
                t.kind = 214;
                break;
            case "mod":
                t.kind = 215;
                break;
            case "mode":
                t.kind = 216;
                break;
            case "month":
                t.kind = 217;
                break;
            case "msecs_to_date":
                t.kind = 218;
                break;
            case "msecs_to_datetime":
                t.kind = 219;
                break;
            case "msecs_to_day":
                t.kind = 220;
                break;
            case "msecs_to_hour":
                t.kind = 221;
                break;
            case "msecs_to_minute":
                t.kind = 222;
                break;
            case "msecs_to_month":
                t.kind = 223;
                break;
            case "msecs_to_second":
                t.kind = 224;
                break;
            case "msecs_to_second_f":
                t.kind = 225;
                break;
            case "msecs_to_time":
                t.kind = 226;
                break;
            case "msecs_to_year":
                t.kind = 227;
                break;
            case "msgdlgopt":
                t.kind = 228;
                break;
            case "msgerrlog":
                t.kind = 229;
                break;
            case "msgbox":
                t.kind = 230;
                break;
            case "msglogmsg":
                t.kind = 231;
                break;
            case "msgtodesktop":
                t.kind = 232;
                break;
            case "next":
                t.kind = 233;
                break;
            case "next_day":
                t.kind = 234;
                break;
            case "next_month":
                t.kind = 235;
                break;
            case "next_year":
                t.kind = 236;
                break;
            case "nocount":
                t.kind = 237;
                break;
            case "nodename":
                t.kind = 238;
                break;
            case "not":
                t.kind = 239;
                break;
            case "notfound":
                t.kind = 240;
                break;
            case "now":
                t.kind = 241;
                break;
            case "nowait":
                t.kind = 242;
                break;
            case "null":
                t.kind = 243;
                break;
            case "number":
                t.kind = 244;
                break;
            case "nvarchar":
                t.kind = 245;
                break;
            case "octet_len":
                t.kind = 246;
                break;
            case "of":
                t.kind = 247;
                break;
            case "on":
                t.kind = 248;
                break;
            case "open":
                t.kind = 249;
                break;
            case "operation":
                t.kind = 250;
                break;
            case "option":
                t.kind = 251;
                break;
            case "or":
                t.kind = 252;
                break;
            case "order":
                t.kind = 253;
                break;
            case "otherwise":
                t.kind = 254;
                break;
            case "outer":
                t.kind = 255;
                break;
            case "output":
                t.kind = 256;
                break;
            case "partition":
                t.kind = 257;
                break;
            case "permit":
                t.kind = 258;
                break;
            case "pi":
                t.kind = 259;
                break;
            case "plan":
                t.kind = 260;
                break;
            case "precision":
                t.kind = 261;
                break;
            case "prepare":
                t.kind = 262;
                break;
            case "primary":
                t.kind = 263;
                break;
            case "print":
                t.kind = 264;
                break;
            case "procedure":
                t.kind = 265;
                break;
            case "puffer":
                t.kind = 266;
                break;
            case "rand":
                t.kind = 267;
                break;
            case "raw":
                t.kind = 268;
                break;
            case "recover":
                t.kind = 269;
                break;
            case "reference":
                t.kind = 270;
                break;
            case "release":
                t.kind = 271;
                break;
            case "rename":
                t.kind = 272;
                break;
            case "reorg":
                t.kind = 273;
                break;
            case "repeat":
                t.kind = 274;
                break;
            case "replace":
                t.kind = 275;
                break;
            case "resource":
                t.kind = 276;
                break;
            case "result":
                t.kind = 277;
                break;
            case "resume":
                t.kind = 278;
                break;
            case "return":
                t.kind = 279;
                break;
            case "returns":
                t.kind = 280;
                break;
            case "revoke":
                t.kind = 281;
                break;
            case "right":
                t.kind = 282;
                break;
            case "right_ident":
                t.kind = 283;
                break;
            case "rollback":
                t.kind = 284;
                break;
            case "row":
                t.kind = 285;
                break;
            case "row_count":
                t.kind = 286;
                break;
            case "rtrim":
                t.kind = 287;
                break;
            case "save":
                t.kind = 288;
                break;
            case "savepoint":
                t.kind = 289;
                break;
            case "scroll":
                t.kind = 290;
                break;
            case "second":
                t.kind = 291;
                break;
            case "second_f":
                t.kind = 292;
                break;
            case "secs_to_hour":
                t.kind = 293;
                break;
            case "secs_to_mins":
                t.kind = 294;
                break;
            case "select":
                t.kind = 295;
                break;
            case "server":
                t.kind = 296;
                break;
            case "set":
                t.kind = 297;
                break;
            case "share":
                t.kind = 298;
                break;
            case "show":
                t.kind = 299;
                break;
            case "sign":
                t.kind = 300;
                break;
            case "sin":
                t.kind = 301;
                break;
            case "size":
                t.kind = 302;
                break;
            // "smallint" takes 309. The interleaving continues further on: 313 is '=', which sits
            // between "sqlerrmsg" (312) and "sqlerrnative" (314).
            case "smallint":
                t.kind = 309;
                break;
            case "sound_code":
                t.kind = 310;
                break;
            case "sqlerrm":
                t.kind = 311;
                break;
            case "sqlerrmsg":
                t.kind = 312;
                break;
            case "sqlerrnative":
                t.kind = 314;
                break;
            case "sqlerrorlevel":
                t.kind = 315;
                break;
            case "sqrt":
                t.kind = 316;
                break;
            // The gap 317 to 323 between "sqrt" (316) and "start" (324) belongs to '+', '-', '||',
            // '*', '/', '~' and '{', in that order.
            case "start":
                t.kind = 324;
                break;
            case "static":
                t.kind = 325;
                break;
            case "string_len":
                t.kind = 326;
                break;
            // 327 is taken by '}', between "string_len" (326) and this word (328), and 329 ('?=')
            // separates this word from "substr" (330).
            case "string_substr":
                t.kind = 328;
                break;
            case "substr":
                t.kind = 330;
                break;
            case "sum":
                t.kind = 331;
                break;
            case "system_date":
                t.kind = 332;
                break;
            case "system_datetime":
                t.kind = 333;
                break;
            case "system_time":
                t.kind = 334;
                break;
            case "table":
                t.kind = 335;
                break;
            case "tan":
                t.kind = 336;
                break;
            case "then":
                t.kind = 337;
                break;
            case "time":
                t.kind = 338;
                break;
            case "time_diff":
                t.kind = 339;
                break;
            case "timeout":
                t.kind = 340;
                break;
            case "timeout_error":
                t.kind = 341;
                break;
            case "timestamp":
                t.kind = 342;
                break;
            case "tinyint":
                t.kind = 343;
                break;
            // "to" takes 345 because 344 is the pair '.*'. Kinds 346 to 354 are the remaining
            // operators ('.', '<', '>', '<=', '>=', '!<', '!>', '<>', '!='), and 355 is the error
            // kind.
            case "to":
                t.kind = 345;
                break;
        }
    }

    /// <summary>
    /// Returns one token per call. It skips ignored characters, returns a comment token if one
    /// starts here, records the start position, looks up the first character's state and then runs
    /// the state machine until a case sets the kind. The token text is every character consumed, so
    /// an error token still holds what was read before the failure.
    /// </summary>
    public override Token NextToken()
    {
        // The ch != -1 test stops the end-of-input value from being used as an index into ignore.
        // The loop repeats the test because NextCh can reach the end partway through the skip.
        if ((this.ch != -1) && this.AllowSpaces)
        {
            while ((this.ch != -1) && this.ignore[this.ch])
            {
                this.NextCh();
            }
        }
        // Comments are tried before the state machine because '/' and '-' also begin ordinary
        // tokens. When the second character does not match, each reader rewinds the cursor, so the
        // code after it still sees the original character.
        if (this.AllowComments)
        {
            Token comment = null;
            // A block comment can begin only at '/', so the reader is not called for any other
            // character.
            if (this.ch == 0x2f)
            {
                comment = this.ReadBlockComment();
            }
            if (comment != null)
            {
                return comment;
            }
            // This test runs after the block-comment attempt. A '/' that was rewound fails it, so
            // only a real '-' reaches the line-comment reader.
            if (this.ch == 0x2d)
            {
                comment = this.ReadLineComment();
            }
            if (comment != null)
            {
                return comment;
            }
        }
        // builder collects the token text. dest records where the token begins, before any
        // character of it is consumed.
        StringBuilder builder = new StringBuilder();
        Token dest = new Token();
        dest.pos.pos = this.pos;
        // Columns count from 1: with lineStart 100 and pos 104 the token gets column 5.
        dest.pos.col = (this.pos - this.lineStart) + 1;
        dest.pos.line = this.line;
        // At end of input ch is -1 and cannot index start, so state -1 is chosen directly. Any
        // other character uses the table, where unmapped codes give DefaultState 0.
        int state = (this.ch == -1) ? -1 : (int)this.start[this.ch];
        // The first character is consumed before the switch, so every case below tests the second
        // and later characters. The text is built from valCh, while all tests compare ch.
        builder.Append(this.valCh);
        this.NextCh();
        // State -1 produces the end-of-input kind 0, and NextToken returns without entering the
        // machine.
        if (state == -1)
        {
            dest.kind = 0;
        }
        else if (state == 0)
        {
            // An unmapped first character becomes a one-character error token, and the next call
            // resumes scanning at the character after it.
            dest.kind = 355;
        }
        else
        {
            // Loop that drives the state machine. continue goes back into the switch with the new
            // state; break leaves the switch and then hits the break after it, which ends the loop
            // once a kind is set. States that hold a while loop consume a whole run of characters
            // in one visit.
            while (true)
            {
                switch (state)
                {
                    // State 1 follows a '.' and a digit, as in '.25'. More digits stay here, and
                    // 'e' moves to the exponent states 2 to 4; for example '.25e3' runs 66, 1, 2,
                    // 4 and ends as kind 3.
                    case 1:
                        while ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x65)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 2;
                            continue;
                        }
                        // Without an 'e' the fraction ends here. The character that stopped it is
                        // not consumed and begins the next token.
                        dest.kind = 3;
                        break;

                    // State 2 comes right after 'e'. The exponent needs a digit, with at most one
                    // sign before it, so '.5e' or '.5e+' followed by a non-digit gives the error
                    // kind with the consumed text.
                    case 2:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 4;
                            continue;
                        }
                        if ((this.ch == 0x2b) || (this.ch == 0x2d))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 3;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 3 follows the sign, so only a digit can continue the token.
                    case 3:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 4;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 4 holds the exponent digits. The first non-digit ends a kind 3 token
                    // and is left unconsumed.
                    case 4:
                        while ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        dest.kind = 3;
                        break;

                    // State 5 follows an integer and 'e', as in '12e'. It applies the same
                    // exponent rules as state 2 but is entered from states 31 and 32 rather than
                    // from a fraction.
                    case 5:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 7;
                            continue;
                        }
                        if ((this.ch == 0x2b) || (this.ch == 0x2d))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 6;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 6 follows the exponent sign of an integer; a non-digit here gives the
                    // error kind.
                    case 6:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 7;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 7 shows that '12e5' and '12e-5' end as kind 3 even though no '.' was
                    // read.
                    case 7:
                        while ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        dest.kind = 3;
                        break;

                    // State 8 accepts '$', digits, '_' and lowercase letter codes as word
                    // characters. Unlike the prefixed names in states 19, 23 and 27, a '#' ends a
                    // word. Words skip the break below: this case sets val itself and returns, so
                    // CheckLiteral sees the finished text.
                    case 8:
                        while ((this.ch == 0x24) || ((this.ch >= 0x30) && (this.ch <= 0x39)) || (this.ch == 0x5f) || ((this.ch >= 0x61) && (this.ch <= 0x7a)))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        dest.kind = 4;
                        dest.val = builder.ToString();
                        // CheckLiteral may change the kind from 4 to a reserved-word kind, for
                        // example "from" becomes 138.
                        this.CheckLiteral(dest);
                        return dest;

                    // State 9 takes everything up to the next '"', line breaks included. If the
                    // input ends first, the token gets the error kind and holds the unclosed text.
                    case 9:
                        while ((this.ch != 0x22) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 10;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 10 is reached once the closing '"' has been consumed, so the token is
                    // complete.
                    case 10:
                        dest.kind = 5;
                        break;

                    // State 11 follows '0x'. At least one hex digit is needed before the token can
                    // end.
                    case 11:
                        if (((this.ch >= 0x30) && (this.ch <= 0x39)) || ((this.ch >= 0x61) && (this.ch <= 0x66)))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 12;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 12 continues the hex run over 0-9 and a-f. A later letter past 'f', as
                    // in '0x1g', ends the token before 'g', and 'g' then starts a new word.
                    case 12:
                        while (((this.ch >= 0x30) && (this.ch <= 0x39)) || ((this.ch >= 0x61) && (this.ch <= 0x66)))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        dest.kind = 6;
                        break;

                    // State 13 reads the body of a single-quoted string up to the next '\''.
                    case 13:
                        while ((this.ch != 0x27) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x27)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 14;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 14 follows a consumed '\''. If another '\'' comes right after it, that
                    // is an embedded quote and scanning resumes in state 15; anything else ends
                    // the string. For example 'a''b' runs 13, 14, 15, 14 and gives kind 7 with the
                    // text 'a''b'.
                    case 14:
                        if (this.ch == 0x27)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 15;
                            continue;
                        }
                        dest.kind = 7;
                        break;

                    // State 15 works like state 13 but is entered after a doubled quote. It loops
                    // back to 14, so a string can hold any number of doubled quotes.
                    case 15:
                        while ((this.ch != 0x27) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x27)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 14;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // States 16 to 18 repeat 13 to 15 for the x'...' form. They differ only in the
                    // final kind, 8.
                    case 16:
                        while ((this.ch != 0x27) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x27)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 17;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    case 17:
                        if (this.ch == 0x27)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 18;
                            continue;
                        }
                        dest.kind = 8;
                        break;

                    case 18:
                        while ((this.ch != 0x27) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x27)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 17;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 19 reads the name after '?'. It accepts '#' and '$' (0x23 and 0x24),
                    // digits, '_' and lowercase letters, and ends as kind 9 without a keyword
                    // check.
                    case 19:
                        while (((this.ch >= 0x23) && (this.ch <= 0x24)) || ((this.ch >= 0x30) && (this.ch <= 0x39)) || (this.ch == 0x5f) || ((this.ch >= 0x61) && (this.ch <= 0x7a)))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        dest.kind = 9;
                        break;

                    // States 20 to 22 read a double-quoted name after '?'. As in single-quoted
                    // strings, a doubled '"' continues the name, so ?"a""b" is one kind 9 token.
                    case 20:
                        while ((this.ch != 0x22) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 21;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 21 follows a closing '"'. A second '"' right after it sends the name
                    // back into state 22; anything else ends the kind 9 token.
                    case 21:
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 22;
                            continue;
                        }
                        dest.kind = 9;
                        break;

                    case 22:
                        while ((this.ch != 0x22) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 21;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // States 23 to 26 are the ':' versions of 19 to 22 and end as kind 10.
                    case 23:
                        while (((this.ch >= 0x23) && (this.ch <= 0x24)) || ((this.ch >= 0x30) && (this.ch <= 0x39)) || (this.ch == 0x5f) || ((this.ch >= 0x61) && (this.ch <= 0x7a)))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        dest.kind = 10;
                        break;

                    case 24:
                        while ((this.ch != 0x22) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 25;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    case 25:
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 26;
                            continue;
                        }
                        dest.kind = 10;
                        break;

                    case 26:
                        while ((this.ch != 0x22) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 25;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // States 27 to 30 are the '@' versions of 19 to 22 and end as kind 11.
                    case 27:
                        while (((this.ch >= 0x23) && (this.ch <= 0x24)) || ((this.ch >= 0x30) && (this.ch <= 0x39)) || (this.ch == 0x5f) || ((this.ch >= 0x61) && (this.ch <= 0x7a)))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        dest.kind = 11;
                        break;

                    case 28:
                        while ((this.ch != 0x22) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 29;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    case 29:
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 30;
                            continue;
                        }
                        dest.kind = 11;
                        break;

                    case 30:
                        while ((this.ch != 0x22) && (this.ch != -1))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 29;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 31 reads decimal digits. A '.' moves to the fraction states and an 'e'
                    // to the exponent states; otherwise the run is kind 2. For example '123.' runs
                    // 31, 36 and is kind 3, while '123' stops here as kind 2.
                    case 31:
                        while ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x2e)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 36;
                            continue;
                        }
                        if (this.ch == 0x65)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 5;
                            continue;
                        }
                        dest.kind = 2;
                        break;

                    // State 32 is a leading '0'. It acts like state 31 but also accepts 'x'.
                    // Digits after the zero carry on in state 31, so '0123' is kind 2 and '0x12'
                    // is kind 6 through states 11 and 12. '10x1' has no hex path: it stops at 'x'
                    // as kind 2, and 'x1' becomes a word.
                    case 32:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 31;
                            continue;
                        }
                        if (this.ch == 0x2e)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 36;
                            continue;
                        }
                        if (this.ch == 0x65)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 5;
                            continue;
                        }
                        if (this.ch == 0x78)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 11;
                            continue;
                        }
                        dest.kind = 2;
                        break;

                    // State 33 is a word that began with 'x'. Another word character turns it into
                    // an ordinary word (state 8), and a '\'' opens the x'...' literal. Otherwise
                    // the single 'x' is itself a word and goes through CheckLiteral, just as in
                    // state 8.
                    case 33:
                        if ((this.ch == 0x24) || ((this.ch >= 0x30) && (this.ch <= 0x39)) || (this.ch == 0x5f) || ((this.ch >= 0x61) && (this.ch <= 0x7a)))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 8;
                            continue;
                        }
                        if (this.ch == 0x27)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 16;
                            continue;
                        }
                        dest.kind = 4;
                        dest.val = builder.ToString();
                        this.CheckLiteral(dest);
                        return dest;

                    // State 34 holds the lone ':' read so far. A name character leads to 23 and a
                    // '"' to 24; anything else leaves ':' on its own as kind 10.
                    case 34:
                        if (((this.ch >= 0x23) && (this.ch <= 0x24)) || ((this.ch >= 0x30) && (this.ch <= 0x39)) || (this.ch == 0x5f) || ((this.ch >= 0x61) && (this.ch <= 0x7a)))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 23;
                            continue;
                        }
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 24;
                            continue;
                        }
                        dest.kind = 10;
                        break;

                    // State 35 does the same for '@', so a bare '@' is kind 11.
                    case 35:
                        if (((this.ch >= 0x23) && (this.ch <= 0x24)) || ((this.ch >= 0x30) && (this.ch <= 0x39)) || (this.ch == 0x5f) || ((this.ch >= 0x61) && (this.ch <= 0x7a)))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 27;
                            continue;
                        }
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 28;
                            continue;
                        }
                        dest.kind = 11;
                        break;

                    // State 36 follows digits and a '.'. A digit moves on to the fraction (37), an
                    // 'e' goes straight to the exponent (38), and anything else ends a kind 3
                    // token such as '7.'.
                    case 36:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 37;
                            continue;
                        }
                        if (this.ch == 0x65)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 38;
                            continue;
                        }
                        dest.kind = 3;
                        break;

                    // State 37 reads fraction digits, and an 'e' opens the exponent in state 39.
                    case 37:
                        while ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        if (this.ch == 0x65)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 39;
                            continue;
                        }
                        dest.kind = 3;
                        break;

                    // States 38 to 43 mirror the exponent handling of 2 to 4: an optional sign,
                    // then at least one digit. '7.e5' runs 36, 38, 40 and '7.5e-2' runs 36, 37,
                    // 39, 43, 42; both end as kind 3.
                    case 38:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 40;
                            continue;
                        }
                        if ((this.ch == 0x2b) || (this.ch == 0x2d))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 41;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    case 39:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 42;
                            continue;
                        }
                        if ((this.ch == 0x2b) || (this.ch == 0x2d))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 43;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // State 40 reads the exponent digits after '.e'; the first non-digit ends the
                    // token unconsumed.
                    case 40:
                        while ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        dest.kind = 3;
                        break;

                    // State 41 follows a sign after '.e', so a missing digit here gives the error
                    // kind with text such as '7.e-'.
                    case 41:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 40;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    case 42:
                        while ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                        }
                        dest.kind = 3;
                        break;

                    case 43:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 42;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // States 44 to 50 and 52 to 65 accept at once and have no outgoing
                    // transitions. The character that led to them is already consumed, so the
                    // token text is the one or two operator characters.
                    case 44:
                        dest.kind = 305;
                        break;

                    case 45:
                        dest.kind = 306;
                        break;

                    case 46:
                        dest.kind = 307;
                        break;

                    case 47:
                        dest.kind = 308;
                        break;

                    case 48:
                        dest.kind = 313;
                        break;

                    case 49:
                        dest.kind = 317;
                        break;

                    case 50:
                        dest.kind = 318;
                        break;

                    // State 51 needs a second '|' to form the kind 319 token. A lone '|' gives the
                    // error kind with the text '|', and the next character is left for the
                    // following call.
                    case 51:
                        if (this.ch == 0x7c)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 52;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    case 52:
                        dest.kind = 319;
                        break;

                    case 53:
                        dest.kind = 320;
                        break;

                    case 54:
                        dest.kind = 321;
                        break;

                    case 55:
                        dest.kind = 322;
                        break;

                    case 56:
                        dest.kind = 323;
                        break;

                    case 57:
                        dest.kind = 327;
                        break;

                    case 58:
                        dest.kind = 329;
                        break;

                    case 59:
                        dest.kind = 344;
                        break;

                    case 60:
                        dest.kind = 349;
                        break;

                    case 61:
                        dest.kind = 350;
                        break;

                    case 62:
                        dest.kind = 351;
                        break;

                    case 63:
                        dest.kind = 352;
                        break;

                    case 64:
                        dest.kind = 353;
                        break;

                    case 65:
                        dest.kind = 354;
                        break;

                    // State 66 follows a '.'. A digit starts a fraction such as '.5' (state 1), a
                    // '*' forms the pair '.*' (kind 344), and any other character leaves the dot
                    // alone as kind 346. For example 't.*' scans as the word 't' followed by '.*'.
                    case 66:
                        if ((this.ch >= 0x30) && (this.ch <= 0x39))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 1;
                            continue;
                        }
                        if (this.ch == 0x2a)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 59;
                            continue;
                        }
                        dest.kind = 346;
                        break;

                    // State 67 follows a '?'. Its three tests use separate character sets: name
                    // characters, '"' and '='. A bare '?' ends as kind 9, and '?=' becomes kind
                    // 329 through state 58.
                    case 67:
                        if (((this.ch >= 0x23) && (this.ch <= 0x24)) || ((this.ch >= 0x30) && (this.ch <= 0x39)) || (this.ch == 0x5f) || ((this.ch >= 0x61) && (this.ch <= 0x7a)))
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 19;
                            continue;
                        }
                        if (this.ch == 0x22)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 20;
                            continue;
                        }
                        if (this.ch == 0x3d)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 58;
                            continue;
                        }
                        dest.kind = 9;
                        break;

                    // State 68 turns '<' into '<=' (349) or '<>' (353), or leaves it as '<' (347).
                    // Only one character ahead is examined, so '<<' scans as two '<' tokens.
                    case 68:
                        if (this.ch == 0x3d)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 60;
                            continue;
                        }
                        if (this.ch == 0x3e)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 64;
                            continue;
                        }
                        dest.kind = 347;
                        break;

                    // State 69 turns '>' into '>=' (350) or leaves it as '>' (348). '><' therefore
                    // scans as two tokens, unlike '<>'.
                    case 69:
                        if (this.ch == 0x3d)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 61;
                            continue;
                        }
                        dest.kind = 348;
                        break;

                    // State 70 accepts '!' only when '<', '>' or '=' follows, giving 351, 352 or
                    // 354. '!' followed by anything else is an error token that holds just '!'.
                    case 70:
                        if (this.ch == 60)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 62;
                            continue;
                        }
                        if (this.ch == 0x3e)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 63;
                            continue;
                        }
                        if (this.ch == 0x3d)
                        {
                            builder.Append(this.valCh);
                            this.NextCh();
                            state = 65;
                            continue;
                        }
                        dest.kind = 355;
                        break;

                    // Reached only for a state number with no case, in which case no kind is set
                    // here. A new start-table entry therefore needs a matching case above.
                    default:
                        break;
                }
                // Every case that does not continue falls through to here after setting its kind,
                // and this ends the outer loop.
                break;
            }
        }
        // Tokens other than words get their text here; words have already set val and returned.
        dest.val = builder.ToString();
        return dest;
    }

    protected Token ReadBlockComment()
    {
        Token token = new Token();
        // The position is taken from the '/' before it is consumed, so the comment token starts at
        // its opening delimiter.
        token.kind = 303;
        token.pos.pos = this.pos;
        token.pos.col = (this.pos - this.lineStart) + 1;
        token.pos.line = this.line;
        // comment = true lets a caller tell comment tokens from ordinary ones without comparing
        // kinds.
        token.comment = true;
        int level = 1;
        // startLine lets the method work out how many lines the comment spans when it closes.
        int startLine = this.line;
        StringBuilder builder = new StringBuilder();
        builder.Append(this.valCh);
        // These cursor values are saved before the look-ahead and all put back together if the
        // second character is not '*'. Restoring only some of them would leave pos and the buffer
        // position out of step.
        int oldLineStart = this.lineStart;
        int oldPos = this.pos;
        int oldBufferPos = this.fBuffer.Pos;
        int oldCh = this.ch;
        char oldValCh = this.valCh;
        // This NextCh call is the look-ahead, and it is the only step the rewind below has to
        // undo.
        this.NextCh();
        if (this.ch == 0x2a)
        {
            builder.Append(this.valCh);
            this.NextCh();
            while (true)
            {
                if (this.ch == 0x2a)
                {
                    builder.Append(this.valCh);
                    this.NextCh();
                    if (this.ch == 0x2f)
                    {
                        level--;
                        if (level == 0)
                        {
                            // When the outermost level closes, the number of lines the comment
                            // spanned goes into oldEols. The final '/' is then appended, and the
                            // token is returned with ch on the first character after the comment.
                            this.oldEols = this.line - startLine;
                            builder.Append(this.valCh);
                            this.NextCh();
                            token.val = builder.ToString();
                            return token;
                        }
                        builder.Append(this.valCh);
                        this.NextCh();
                    }
                }
                else if (this.ch == 0x2f)
                {
                    builder.Append(this.valCh);
                    this.NextCh();
                    // A '/' followed by '*' opens another nested level; a '/' followed by anything
                    // else is plain comment text.
                    if (this.ch == 0x2a)
                    {
                        level++;
                        builder.Append(this.valCh);
                        this.NextCh();
                    }
                }
                else
                {
                    if (this.ch == -1)
                    {
                        return null;
                    }
                    builder.Append(this.valCh);
                    this.NextCh();
                }
            }
        }
        // When the peeked character was a carriage return, the line number is stepped back and
        // lineStart restored, so the rewound position reports the same line as before the
        // look-ahead.
        if (this.ch == 13)
        {
            this.line--;
            this.lineStart = oldLineStart;
        }
        // Rewinding pos, the buffer position, ch and valCh makes the '/' current again, as if
        // NextCh had not been called.
        this.pos = oldPos;
        this.fBuffer.Pos = oldBufferPos;
        this.ch = oldCh;
        this.valCh = oldValCh;
        return null;
    }

    /// <summary>
    /// Called when ch is '-'. On a second '-' it reads to the end of the line and returns a kind
    /// 304 token; otherwise it rewinds the same way as ReadBlockComment, so '-' can be scanned as
    /// minus. The line break that ends the comment is part of the token text.
    /// </summary>
    protected Token ReadLineComment()
    {
        Token token = new Token();
        token.kind = 304;
        token.pos.pos = this.pos;
        token.pos.col = (this.pos - this.lineStart) + 1;
        token.pos.line = this.line;
        token.comment = true;
        // startLine serves the same purpose as in ReadBlockComment: working out oldEols when the
        // comment ends.
        int startLine = this.line;
        StringBuilder builder = new StringBuilder();
        builder.Append(this.valCh);
        // The same five cursor values are saved so that a lone '-' can be put back whole.
        int oldLineStart = this.lineStart;
        int oldPos = this.pos;
        int oldBufferPos = this.fBuffer.Pos;
        int oldCh = this.ch;
        char oldValCh = this.valCh;
        this.NextCh();
        // Only '--' starts a comment. A single '-' followed by a digit, as in '-5', is rewound and
        // becomes the minus token followed by a number.
        if (this.ch == 0x2d)
        {
            builder.Append(this.valCh);
            this.NextCh();
            while (true)
            {
                // Either a carriage return or a line feed ends the comment, and only that one
                // character is consumed. With CRLF input the line feed stays behind and is skipped
                // as an ignored character on the next call when AllowSpaces is set.
                if (this.ch == 13 || this.ch == 10)
                {
                    this.oldEols = this.line - startLine;
                    builder.Append(this.valCh);
                    this.NextCh();
                    // The token text runs from the first '-' through the line-break character, so
                    // the break appears in val.
                    token.val = builder.ToString();
                    return token;
                }
                if (this.ch == -1)
                {
                    return null;
                }
                builder.Append(this.valCh);
                this.NextCh();
            }
        }
        // This is the same rollback as in ReadBlockComment: the line count is undone for a
        // carriage return, then the saved cursor values are put back.
        if (this.ch == 13)
        {
            this.line--;
            this.lineStart = oldLineStart;
        }
        this.pos = oldPos;
        this.fBuffer.Pos = oldBufferPos;
        this.ch = oldCh;
        this.valCh = oldValCh;
        return null;
    }

    /// <summary>
    /// Has no setup of its own; the tables NextToken uses are filled in InitInternal.
    /// </summary>
    public SqlScanner2()
    {
    }
}
}
