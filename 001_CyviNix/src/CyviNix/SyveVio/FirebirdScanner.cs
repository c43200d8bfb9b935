/*
 * Turns SQL text into tokens, one per NextToken call, using a table-driven state machine.
 * InitInternal fills the ignore and start tables that NextToken reads, so it has to run before the
 * first token is requested. NextToken skips ignored characters and, when enabled, comments through
 * Comment0 and Comment1. It then picks an entry state from start using the current character and
 * walks the states, appending each accepted character to a builder. Tokens that begin with a
 * letter are finished as identifiers and handed to CheckLiteral, which replaces the kind with a
 * keyword kind when the lowercased text matches. The reading position, line counters and current
 * character live in inherited fields that all these methods share.
 */
using System;
using System.Text;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Subclass of BaseScanner that supplies the Firebird-specific tables, keyword mapping and
	/// token state machine. The reading members it relies on (NextCh, ch, valCh, pos, line,
	/// lineStart, fBuffer, oldEols) and the ignore and start tables are not declared in this class.
	/// </summary>
	internal class FirebirdScanner: BaseScanner
	{
		public const int charSetSize = 65536;
		/// <summary>
		/// maxT and noSym share the value 342, one above the largest kind the scanner assigns
		/// (341). NextToken uses noSym for any character sequence that no state can finish as a
		/// token.
		/// </summary>
		public const int maxT = 342;
		public const int noSym = 342;
		/// <summary>
		/// _EOF is listed as kind 0, but NextToken labels the end of input with Helpers.eofSym
		/// instead.
		/// </summary>
		public const int _EOF = 0;
		/// <summary>
		/// Kinds 1 to 11 are produced directly by the state machine in NextToken: numbers, the ODBC
		/// date-time escape, identifiers, quoted names, hex and string literals and the three
		/// parameter forms. NextToken writes several of them as bare numbers (for example
		/// result.kind = 2 for _Real), so renumbering a constant here does not change what the
		/// scanner emits.
		/// </summary>
		public const int _integer = 1;
		public const int _Real = 2;
		public const int _ODBCDateTime = 3;
		public const int _NonQuotedIdentifier = 4;
		public const int _QuotedIdentifier = 5;
		public const int _HexLiteral = 6;
		public const int _ASCIIStringLiteral = 7;
		public const int _BinaryStringLiteral = 8;
		public const int _ParameterQuestion = 9;
		public const int _ParameterSemicolon = 10;
		public const int _ParameterAtSign = 11;
		/// <summary>
		/// Kinds from _ACTION up to _TRAILING (12 to 302) are keyword kinds. The state machine
		/// never emits them itself; they appear only when CheckLiteral rewrites an identifier
		/// token.
		/// </summary>
		public const int _ACTION = 12;
		public const int _ACTIVE = 13;
		public const int _ADD = 14;
		public const int _ADMIN = 15;
		public const int _AFTER = 16;
		public const int _ALL = 17;
		public const int _ALTER = 18;
		public const int _AND = 19;
		public const int _ANYTOKEN = 20;
		public const int _AS = 21;
		public const int _ASC = 22;
		public const int _ASCENDING = 23;
		public const int _AT = 24;
		public const int _AUTO = 25;
		public const int _AUTODDL = 26;
		public const int _AVG = 27;
		public const int _BASED = 28;
		public const int _BASENAME = 29;
		public const int _BASENAME2 = 30;
		public const int _BEFORE = 31;
		public const int _BEGIN = 32;
		public const int _BETWEEN = 33;
		public const int _BLOB = 34;
		public const int _BLOBEDIT = 35;
		public const int _BUFFER = 36;
		public const int _BY = 37;
		public const int _CACHE = 38;
		public const int _CASCADE = 39;
		public const int _CHAR = 40;
		public const int _CHARACTER = 41;
		public const int _CHECK = 42;
		public const int _CHECKPOINTLEN = 43;
		public const int _CHECKPOINTLENGTH = 44;
		public const int _COLLATE = 45;
		public const int _COLLATION = 46;
		public const int _COLUMN = 47;
		public const int _COMMIT = 48;
		public const int _COMMITTED = 49;
		public const int _COMPILETIME = 50;
		public const int _COMPUTED = 51;
		public const int _CLOSE = 52;
		public const int _CONDITIONAL = 53;
		public const int _CONNECT = 54;
		public const int _CONSTRAINT = 55;
		public const int _CONTAINING = 56;
		public const int _CONTINUE = 57;
		public const int _COUNT = 58;
		public const int _CREATE = 59;
		public const int _CSTRING = 60;
		public const int _CURRENT = 61;
		public const int _CURRENTDATE = 62;
		public const int _CURRENTTIME = 63;
		public const int _CURRENTTIMESTAMP = 64;
		public const int _CURSOR = 65;
		public const int _DATABASE = 66;
		public const int _DATE = 67;
		public const int _DAY = 68;
		public const int _DBKEY = 69;
		public const int _DEBUG = 70;
		public const int _DEC = 71;
		public const int _DECIMAL = 72;
		public const int _DECLARE = 73;
		public const int _DEFAULT = 74;
		public const int _DELETE = 75;
		public const int _DESC = 76;
		public const int _DESCENDING = 77;
		public const int _DESCRIBE = 78;
		public const int _DESCRIPTOR = 79;
		public const int _DISCONNECT = 80;
		public const int _DISPLAY = 81;
		public const int _DISTINCT = 82;
		public const int _DO = 83;
		public const int _DOMAIN = 84;
		public const int _DOUBLE = 85;
		public const int _DROP = 86;
		public const int _ECHO = 87;
		public const int _EDIT = 88;
		public const int _ELSE = 89;
		public const int _ENDTOKEN = 90;
		public const int _ENTRYPOINT = 91;
		public const int _ESCAPE = 92;
		public const int _EVENT = 93;
		public const int _EXCEPTION = 94;
		public const int _EXECUTE = 95;
		public const int _EXISTS = 96;
		public const int _EXIT = 97;
		public const int _EXTERN = 98;
		public const int _EXTERNAL = 99;
		public const int _FETCH = 100;
		public const int _FILE = 101;
		public const int _FILTER = 102;
		public const int _FLOAT = 103;
		public const int _FOR = 104;
		public const int _FOREIGN = 105;
		public const int _FOUND = 106;
		public const int _FREEIT = 107;
		public const int _FROMTOKEN = 108;
		public const int _FULL = 109;
		public const int _FUNCTION = 110;
		public const int _GDSCODE = 111;
		public const int _GENERATOR = 112;
		public const int _GLOBAL = 113;
		public const int _GOTO = 114;
		public const int _GRANT = 115;
		public const int _GROUP = 116;
		public const int _GROUPCOMMITWAIT = 117;
		public const int _GROUPCOMMITWAITTIME = 118;
		public const int _HAVING = 119;
		public const int _HELP = 120;
		public const int _HOUR = 121;
		public const int _IFTOKEN = 122;
		public const int _IMMEDIATE = 123;
		public const int _IN = 124;
		public const int _INACTIVE = 125;
		public const int _INDEX = 126;
		public const int _INDICATOR = 127;
		public const int _INIT = 128;
		public const int _INNER = 129;
		public const int _INPUT = 130;
		public const int _INPUTTYPE = 131;
		public const int _INSERT = 132;
		public const int _INT = 133;
		public const int _INTEGER = 134;
		public const int _INTO = 135;
		public const int _IS = 136;
		public const int _ISOLATION = 137;
		public const int _ISQL = 138;
		public const int _JOIN = 139;
		public const int _KEY = 140;
		public const int _LCMESSAGES = 141;
		public const int _LCTYPE = 142;
		public const int _LEFT = 143;
		public const int _LENGTH = 144;
		public const int _LEV = 145;
		public const int _LEVEL = 146;
		public const int _LIKE = 147;
		public const int _LOGFILE = 148;
		public const int _LOGBUFFERSIZE = 149;
		public const int _LOGBUFSIZE = 150;
		public const int _LONG = 151;
		public const int _MANUAL = 152;
		public const int _MAX = 153;
		public const int _MAXIMUM = 154;
		public const int _MAXIMUMSEGMENT = 155;
		public const int _MAXSEGMENT = 156;
		public const int _MERGE = 157;
		public const int _MESSAGE = 158;
		public const int _MIN = 159;
		public const int _MINIMUM = 160;
		public const int _MINUTE = 161;
		public const int _MODULENAME = 162;
		public const int _MONTH = 163;
		public const int _NAMES = 164;
		public const int _NATIONAL = 165;
		public const int _NATURAL = 166;
		public const int _NCHAR = 167;
		public const int _NO = 168;
		public const int _NOAUTO = 169;
		public const int _NOT = 170;
		public const int _NULL = 171;
		public const int _NUMERIC = 172;
		public const int _NUMLOGBUFS = 173;
		public const int _NUMLOGBUFFERS = 174;
		public const int _OCTETLENGTH = 175;
		public const int _OF = 176;
		public const int _ON = 177;
		public const int _ONLY = 178;
		public const int _OPEN = 179;
		public const int _OPTION = 180;
		public const int _OR = 181;
		public const int _ORDER = 182;
		public const int _OUTER = 183;
		public const int _OUTPUT = 184;
		public const int _OUTPUTTYPE = 185;
		public const int _OVERFLOW = 186;
		public const int _PAGE = 187;
		public const int _PAGELENGTH = 188;
		public const int _PAGES = 189;
		public const int _PAGESIZE = 190;
		public const int _PARAMETER = 191;
		public const int _PASSWORD = 192;
		public const int _PLAN = 193;
		public const int _POSITION = 194;
		public const int _POSTEVENT = 195;
		public const int _PRECISION = 196;
		public const int _PREPARE = 197;
		public const int _PROCEDURE = 198;
		public const int _PROTECTED = 199;
		public const int _PRIMARY = 200;
		public const int _PRIVILEGES = 201;
		public const int _PUBLIC = 202;
		public const int _QUIT = 203;
		public const int _RAWPARTITIONS = 204;
		public const int _RDBDBKEY = 205;
		public const int _READ = 206;
		public const int _REAL = 207;
		public const int _RECORDVERSION = 208;
		public const int _REFERENCES = 209;
		public const int _RELEASE = 210;
		public const int _RESERV = 211;
		public const int _RESERVING = 212;
		public const int _RESTRICT = 213;
		public const int _RETAIN = 214;
		public const int _RETURN = 215;
		public const int _RETURNINGVALUES = 216;
		public const int _RETURNS = 217;
		public const int _REVOKE = 218;
		public const int _RIGHT = 219;
		public const int _ROLE = 220;
		public const int _ROLLBACK = 221;
		public const int _RUNTIME = 222;
		public const int _SCHEMA = 223;
		public const int _SECOND = 224;
		public const int _SEGMENT = 225;
		public const int _SELECT = 226;
		public const int _SET = 227;
		public const int _SHADOW = 228;
		public const int _SHARED = 229;
		public const int _SHELL = 230;
		public const int _SHOW = 231;
		public const int _SINGULAR = 232;
		public const int _SIZE = 233;
		public const int _SMALLINT = 234;
		public const int _SNAPSHOT = 235;
		public const int _SOME = 236;
		public const int _SORT = 237;
		public const int _SQLCODE = 238;
		public const int _SQLERROR = 239;
		public const int _SQLWARNING = 240;
		public const int _STABILITY = 241;
		public const int _STARTING = 242;
		public const int _STARTS = 243;
		public const int _STATEMENT = 244;
		public const int _STATIC = 245;
		public const int _STATISTICS = 246;
		public const int _SUBTYPE = 247;
		public const int _SUM = 248;
		public const int _SUSPEND = 249;
		public const int _TABLE = 250;
		public const int _TERMINATOR = 251;
		public const int _THEN = 252;
		public const int _TIME = 253;
		public const int _TIMESTAMP = 254;
		public const int _TOTOKEN = 255;
		public const int _TRANSACTION = 256;
		public const int _TRANSLATE = 257;
		public const int _TRANSLATION = 258;
		public const int _TRIGGER = 259;
		public const int _TYPE = 260;
		public const int _UNCOMMITTED = 261;
		public const int _UNION = 262;
		public const int _UNIQUE = 263;
		public const int _UPDATE = 264;
		public const int _USER = 265;
		public const int _USING = 266;
		public const int _VALUE = 267;
		public const int _VALUES = 268;
		public const int _VARCHAR = 269;
		public const int _VARIABLE = 270;
		public const int _VARYING = 271;
		public const int _VERSION = 272;
		public const int _VIEW = 273;
		public const int _WAIT = 274;
		public const int _WEEKDAY = 275;
		public const int _WHEN = 276;
		public const int _WHENEVER = 277;
		public const int _WHERE = 278;
		public const int _WHILE = 279;
		public const int _WITH = 280;
		public const int _WORK = 281;
		public const int _WRITE = 282;
		public const int _YEAR = 283;
		public const int _YEARDAY = 284;
		public const int _BIGINT = 285;
		public const int _BOTH = 286;
		public const int _CASE = 287;
		public const int _CROSS = 288;
		public const int _CURRENTCONNECTION = 289;
		public const int _CURRENTROLE = 290;
		public const int _CURRENTTRANSACTION = 291;
		public const int _CURRENTUSER = 292;
		public const int _INSENSITIVE = 293;
		public const int _LEADING = 294;
		public const int _RECREATE = 295;
		public const int _RECURSIVE = 296;
		public const int _ROWCOUNT = 297;
		public const int _ROWS = 298;
		public const int _SAVEPOINT = 299;
		public const int _SENSITIVE = 300;
		public const int _START = 301;
		/// <summary>
		/// Kinds above 302 have no named constants here. CheckLiteral writes values between 307 and
		/// 332 for some keywords, and NextToken writes values between 303 and 341 for punctuation
		/// and operators, both as bare numbers and interleaved with each other.
		/// </summary>
		public const int _TRAILING = 302;

		/// <summary>
		/// Fills the two lookup tables NextToken reads. ignore marks character codes skipped
		/// between tokens, and start maps the first character of a token to its entry state.
		/// </summary>
		public override void InitInternal()
		{
			// Codes 1 through 32 are all marked ignorable, which covers the control characters and
			// the space. Code 0 is left out, so a zero character reaches the start lookup instead
			// and, having no entry there, comes back as a one-character noSym token.
			ignore [1] = true;
			ignore [2] = true;
			ignore [3] = true;
			ignore [4] = true;
			ignore [5] = true;
			ignore [6] = true;
			ignore [7] = true;
			ignore [8] = true;
			ignore [9] = true;
			ignore [10] = true;
			ignore [11] = true;
			ignore [12] = true;
			ignore [13] = true;
			ignore [14] = true;
			ignore [15] = true;
			ignore [16] = true;
			ignore [17] = true;
			ignore [18] = true;
			ignore [19] = true;
			ignore [20] = true;
			ignore [21] = true;
			ignore [22] = true;
			ignore [23] = true;
			ignore [24] = true;
			ignore [25] = true;
			ignore [26] = true;
			ignore [27] = true;
			ignore [28] = true;
			ignore [29] = true;
			ignore [30] = true;
			ignore [31] = true;
			ignore [32] = true;
			// Any character without an explicit start entry falls back to state 0, which NextToken
			// turns into a single-character noSym token. As far as start is concerned this
			// includes codes 65 to 90, 35 to 38, 91 to 96, 125 and everything above 126.
			start.DefaultState = 0;
			// Punctuation entry states: '!', '<' and '>' go to 78, 76 and 77, which look one
			// character ahead for a two-character operator. '"' starts a quoted identifier at 19
			// and '\'' starts a string literal at 23. The other single characters here go to
			// states that emit a fixed kind at once, except '.', whose state 75 also looks ahead.
			start [33] = 78;
			start [34] = 19;
			start [39] = 23;
			start [40] = 58;
			start [41] = 59;
			start [42] = 65;
			start [43] = 61;
			start [44] = 57;
			start [45] = 62;
			start [46] = 75;
			start [47] = 66;
			// '0' gets its own state 42 rather than the digit state 41 because only a leading zero
			// may be followed by 'x' to start a hex literal. For every other continuation 42
			// behaves like 41.
			start [48] = 42;
			start [49] = 41;
			start [50] = 41;
			start [51] = 41;
			start [52] = 41;
			start [53] = 41;
			start [54] = 41;
			start [55] = 41;
			start [56] = 41;
			start [57] = 41;
			// ':', '?' and '@' open the three parameter forms at states 45, 44 and 46. Each
			// accepts either a run of parameter characters or a double-quoted name.
			start [58] = 45;
			start [59] = 56;
			start [60] = 76;
			start [61] = 60;
			start [62] = 77;
			start [63] = 44;
			start [64] = 46;
			// Every code from 97 to 122 starts an identifier at state 18 except 120 ('x'). That
			// code gets state 43, so x followed by a quote can become a binary string literal.
			start [97] = 18;
			start [98] = 18;
			start [99] = 18;
			start [100] = 18;
			start [101] = 18;
			start [102] = 18;
			start [103] = 18;
			start [104] = 18;
			start [105] = 18;
			start [106] = 18;
			start [107] = 18;
			start [108] = 18;
			start [109] = 18;
			start [110] = 18;
			start [111] = 18;
			start [112] = 18;
			start [113] = 18;
			start [114] = 18;
			start [115] = 18;
			start [116] = 18;
			start [117] = 18;
			start [118] = 18;
			start [119] = 18;
			start [120] = 43;
			start [121] = 18;
			start [122] = 18;
			// '{' enters the ODBC date-time escape at state 8. '|' at 63 needs a second '|' or
			// yields noSym, and '~' at 67 emits kind 320 directly.
			start [123] = 8;
			start [124] = 63;
			start [126] = 67;
		}

		/// <summary>
		/// Reclassifies an identifier token in place. The text is lowercased and, when it equals
		/// one of the case labels, t.kind is overwritten with that keyword's kind; any other text
		/// leaves t.kind as the caller set it (4 from NextToken). t.val itself is not changed, so
		/// the token keeps its spelling as read.
		/// </summary>
		public override void CheckLiteral(Token t)
		{
			// ToLower() uses the current culture's casing rules. All labels are lowercase, so text
			// read as SELECT or Select reaches the "select" case.
			switch (t.val.ToLower ()) {
				case "action":
					t.kind = _ACTION;
					break;
				case "active":
					t.kind = _ACTIVE;
					break;
				case "add":
					t.kind = _ADD;
					break;
				case "admin":
					t.kind = _ADMIN;
					break;
				case "after":
					t.kind = _AFTER;
					break;
				case "all":
					t.kind = _ALL;
					break;
				case "alter":
					t.kind = _ALTER;
					break;
				case "and":
					t.kind = _AND;
					break;
				// The spelling "any" maps to _ANYTOKEN, so the constant name and the keyword text
				// differ; "end", "from", "if" and "to" follow the same pattern further down.
				case "any":
					t.kind = _ANYTOKEN;
					break;
				case "as":
					t.kind = _AS;
					break;
				case "asc":
					t.kind = _ASC;
					break;
				case "ascending":
					t.kind = _ASCENDING;
					break;
				case "at":
					t.kind = _AT;
					break;
				case "auto":
					t.kind = _AUTO;
					break;
				case "autoddl":
					t.kind = _AUTODDL;
					break;
				case "avg":
					t.kind = _AVG;
					break;
				case "based":
					t.kind = _BASED;
					break;
				case "basename":
					t.kind = _BASENAME;
					break;
				// "basename" and "base_name" are separate labels with separate kinds (_BASENAME
				// and _BASENAME2), so a parser sees two different tokens for them.
				case "base_name":
					t.kind = _BASENAME2;
					break;
				case "before":
					t.kind = _BEFORE;
					break;
				case "begin":
					t.kind = _BEGIN;
					break;
				case "between":
					t.kind = _BETWEEN;
					break;
				case "blob":
					t.kind = _BLOB;
					break;
				case "blobedit":
					t.kind = _BLOBEDIT;
					break;
				case "buffer":
					t.kind = _BUFFER;
					break;
				case "by":
					t.kind = _BY;
					break;
				case "cache":
					t.kind = _CACHE;
					break;
				case "cascade":
					t.kind = _CASCADE;
					break;
				case "char":
					t.kind = _CHAR;
					break;
				case "character":
					t.kind = _CHARACTER;
					break;
				case "check":
					t.kind = _CHECK;
					break;
				case "check_point_len":
					t.kind = _CHECKPOINTLEN;
					break;
				case "check_point_length":
					t.kind = _CHECKPOINTLENGTH;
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
				case "committed":
					t.kind = _COMMITTED;
					break;
				case "compiletime":
					t.kind = _COMPILETIME;
					break;
				case "computed":
					t.kind = _COMPUTED;
					break;
				case "close":
					t.kind = _CLOSE;
					break;
				case "conditional":
					t.kind = _CONDITIONAL;
					break;
				case "connect":
					t.kind = _CONNECT;
					break;
				case "constraint":
					t.kind = _CONSTRAINT;
					break;
				case "containing":
					t.kind = _CONTAINING;
					break;
				case "continue":
					t.kind = _CONTINUE;
					break;
				case "count":
					t.kind = _COUNT;
					break;
				case "create":
					t.kind = _CREATE;
					break;
				case "cstring":
					t.kind = _CSTRING;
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
				case "cursor":
					t.kind = _CURSOR;
					break;
				case "database":
					t.kind = _DATABASE;
					break;
				case "date":
					t.kind = _DATE;
					break;
				case "day":
					t.kind = _DAY;
					break;
				case "db_key":
					t.kind = _DBKEY;
					break;
				case "debug":
					t.kind = _DEBUG;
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
				case "delete":
					t.kind = _DELETE;
					break;
				case "desc":
					t.kind = _DESC;
					break;
				case "descending":
					t.kind = _DESCENDING;
					break;
				case "describe":
					t.kind = _DESCRIBE;
					break;
				case "descriptor":
					t.kind = _DESCRIPTOR;
					break;
				case "disconnect":
					t.kind = _DISCONNECT;
					break;
				case "display":
					t.kind = _DISPLAY;
					break;
				case "distinct":
					t.kind = _DISTINCT;
					break;
				case "do":
					t.kind = _DO;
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
				case "echo":
					t.kind = _ECHO;
					break;
				case "edit":
					t.kind = _EDIT;
					break;
				case "else":
					t.kind = _ELSE;
					break;
				case "end":
					t.kind = _ENDTOKEN;
					break;
				case "entry_point":
					t.kind = _ENTRYPOINT;
					break;
				case "escape":
					t.kind = _ESCAPE;
					break;
				case "event":
					t.kind = _EVENT;
					break;
				case "exception":
					t.kind = _EXCEPTION;
					break;
				case "execute":
					t.kind = _EXECUTE;
					break;
				case "exists":
					t.kind = _EXISTS;
					break;
				case "exit":
					t.kind = _EXIT;
					break;
				case "extern":
					t.kind = _EXTERN;
					break;
				case "external":
					t.kind = _EXTERNAL;
					break;
				case "fetch":
					t.kind = _FETCH;
					break;
				case "file":
					t.kind = _FILE;
					break;
				case "filter":
					t.kind = _FILTER;
					break;
				case "float":
					t.kind = _FLOAT;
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
				case "free_it":
					t.kind = _FREEIT;
					break;
				case "from":
					t.kind = _FROMTOKEN;
					break;
				case "full":
					t.kind = _FULL;
					break;
				case "function":
					t.kind = _FUNCTION;
					break;
				case "gdscode":
					t.kind = _GDSCODE;
					break;
				case "generator":
					t.kind = _GENERATOR;
					break;
				case "global":
					t.kind = _GLOBAL;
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
				case "group_commit_wait":
					t.kind = _GROUPCOMMITWAIT;
					break;
				case "group_commit_wait_time":
					t.kind = _GROUPCOMMITWAITTIME;
					break;
				case "having":
					t.kind = _HAVING;
					break;
				case "help":
					t.kind = _HELP;
					break;
				case "hour":
					t.kind = _HOUR;
					break;
				case "if":
					t.kind = _IFTOKEN;
					break;
				case "immediate":
					t.kind = _IMMEDIATE;
					break;
				case "in":
					t.kind = _IN;
					break;
				case "inactive":
					t.kind = _INACTIVE;
					break;
				case "index":
					t.kind = _INDEX;
					break;
				case "indicator":
					t.kind = _INDICATOR;
					break;
				case "init":
					t.kind = _INIT;
					break;
				case "inner":
					t.kind = _INNER;
					break;
				case "input":
					t.kind = _INPUT;
					break;
				case "input_type":
					t.kind = _INPUTTYPE;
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
				case "into":
					t.kind = _INTO;
					break;
				case "is":
					t.kind = _IS;
					break;
				case "isolation":
					t.kind = _ISOLATION;
					break;
				case "isql":
					t.kind = _ISQL;
					break;
				case "join":
					t.kind = _JOIN;
					break;
				case "key":
					t.kind = _KEY;
					break;
				case "lc_messages":
					t.kind = _LCMESSAGES;
					break;
				case "lc_type":
					t.kind = _LCTYPE;
					break;
				case "left":
					t.kind = _LEFT;
					break;
				case "length":
					t.kind = _LENGTH;
					break;
				case "lev":
					t.kind = _LEV;
					break;
				case "level":
					t.kind = _LEVEL;
					break;
				case "like":
					t.kind = _LIKE;
					break;
				case "logfile":
					t.kind = _LOGFILE;
					break;
				case "log_buffer_size":
					t.kind = _LOGBUFFERSIZE;
					break;
				case "log_buf_size":
					t.kind = _LOGBUFSIZE;
					break;
				case "long":
					t.kind = _LONG;
					break;
				case "manual":
					t.kind = _MANUAL;
					break;
				case "max":
					t.kind = _MAX;
					break;
				case "maximum":
					t.kind = _MAXIMUM;
					break;
				case "maximum_segment":
					t.kind = _MAXIMUMSEGMENT;
					break;
				case "max_segment":
					t.kind = _MAXSEGMENT;
					break;
				case "merge":
					t.kind = _MERGE;
					break;
				case "message":
					t.kind = _MESSAGE;
					break;
				case "min":
					t.kind = _MIN;
					break;
				case "minimum":
					t.kind = _MINIMUM;
					break;
				case "minute":
					t.kind = _MINUTE;
					break;
				case "module_name":
					t.kind = _MODULENAME;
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
				case "no":
					t.kind = _NO;
					break;
				case "noauto":
					t.kind = _NOAUTO;
					break;
				case "not":
					t.kind = _NOT;
					break;
				case "null":
					t.kind = _NULL;
					break;
				case "numeric":
					t.kind = _NUMERIC;
					break;
				case "num_log_bufs":
					t.kind = _NUMLOGBUFS;
					break;
				case "num_log_buffers":
					t.kind = _NUMLOGBUFFERS;
					break;
				case "octet_length":
					t.kind = _OCTETLENGTH;
					break;
				case "of":
					t.kind = _OF;
					break;
				case "on":
					t.kind = _ON;
					break;
				case "only":
					t.kind = _ONLY;
					break;
				case "open":
					t.kind = _OPEN;
					break;
				case "option":
					t.kind = _OPTION;
					break;
				case "or":
					t.kind = _OR;
					break;
				case "order":
					t.kind = _ORDER;
					break;
				case "outer":
					t.kind = _OUTER;
					break;
				case "output":
					t.kind = _OUTPUT;
					break;
				case "output_type":
					t.kind = _OUTPUTTYPE;
					break;
				case "overflow":
					t.kind = _OVERFLOW;
					break;
				case "page":
					t.kind = _PAGE;
					break;
				case "pagelength":
					t.kind = _PAGELENGTH;
					break;
				case "pages":
					t.kind = _PAGES;
					break;
				case "page_size":
					t.kind = _PAGESIZE;
					break;
				case "parameter":
					t.kind = _PARAMETER;
					break;
				case "password":
					t.kind = _PASSWORD;
					break;
				case "plan":
					t.kind = _PLAN;
					break;
				case "position":
					t.kind = _POSITION;
					break;
				case "post_event":
					t.kind = _POSTEVENT;
					break;
				case "precision":
					t.kind = _PRECISION;
					break;
				case "prepare":
					t.kind = _PREPARE;
					break;
				case "procedure":
					t.kind = _PROCEDURE;
					break;
				case "protected":
					t.kind = _PROTECTED;
					break;
				case "primary":
					t.kind = _PRIMARY;
					break;
				case "privileges":
					t.kind = _PRIVILEGES;
					break;
				case "public":
					t.kind = _PUBLIC;
					break;
				case "quit":
					t.kind = _QUIT;
					break;
				case "raw_partitions":
					t.kind = _RAWPARTITIONS;
					break;
				// This label can only be matched because IsIdentChar accepts code 36 ('$'), which
				// lets state 18 keep the '$' inside the identifier.
				case "rdb$db_key":
					t.kind = _RDBDBKEY;
					break;
				case "read":
					t.kind = _READ;
					break;
				case "real":
					t.kind = _REAL;
					break;
				case "record_version":
					t.kind = _RECORDVERSION;
					break;
				case "references":
					t.kind = _REFERENCES;
					break;
				case "release":
					t.kind = _RELEASE;
					break;
				case "reserv":
					t.kind = _RESERV;
					break;
				case "reserving":
					t.kind = _RESERVING;
					break;
				case "restrict":
					t.kind = _RESTRICT;
					break;
				case "retain":
					t.kind = _RETAIN;
					break;
				case "return":
					t.kind = _RETURN;
					break;
				case "returning_values":
					t.kind = _RETURNINGVALUES;
					break;
				case "returns":
					t.kind = _RETURNS;
					break;
				case "revoke":
					t.kind = _REVOKE;
					break;
				case "right":
					t.kind = _RIGHT;
					break;
				case "role":
					t.kind = _ROLE;
					break;
				case "rollback":
					t.kind = _ROLLBACK;
					break;
				case "runtime":
					t.kind = _RUNTIME;
					break;
				case "schema":
					t.kind = _SCHEMA;
					break;
				case "second":
					t.kind = _SECOND;
					break;
				case "segment":
					t.kind = _SEGMENT;
					break;
				case "select":
					t.kind = _SELECT;
					break;
				case "set":
					t.kind = _SET;
					break;
				case "shadow":
					t.kind = _SHADOW;
					break;
				case "shared":
					t.kind = _SHARED;
					break;
				case "shell":
					t.kind = _SHELL;
					break;
				case "show":
					t.kind = _SHOW;
					break;
				case "singular":
					t.kind = _SINGULAR;
					break;
				case "size":
					t.kind = _SIZE;
					break;
				case "smallint":
					t.kind = _SMALLINT;
					break;
				case "snapshot":
					t.kind = _SNAPSHOT;
					break;
				case "some":
					t.kind = _SOME;
					break;
				case "sort":
					t.kind = _SORT;
					break;
				case "sqlcode":
					t.kind = _SQLCODE;
					break;
				case "sqlerror":
					t.kind = _SQLERROR;
					break;
				case "sqlwarning":
					t.kind = _SQLWARNING;
					break;
				case "stability":
					t.kind = _STABILITY;
					break;
				case "starting":
					t.kind = _STARTING;
					break;
				case "starts":
					t.kind = _STARTS;
					break;
				case "statement":
					t.kind = _STATEMENT;
					break;
				case "static":
					t.kind = _STATIC;
					break;
				case "statistics":
					t.kind = _STATISTICS;
					break;
				case "sub_type":
					t.kind = _SUBTYPE;
					break;
				case "sum":
					t.kind = _SUM;
					break;
				case "suspend":
					t.kind = _SUSPEND;
					break;
				case "table":
					t.kind = _TABLE;
					break;
				case "terminator":
					t.kind = _TERMINATOR;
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
				case "to":
					t.kind = _TOTOKEN;
					break;
				case "transaction":
					t.kind = _TRANSACTION;
					break;
				case "translate":
					t.kind = _TRANSLATE;
					break;
				case "translation":
					t.kind = _TRANSLATION;
					break;
				case "trigger":
					t.kind = _TRIGGER;
					break;
				case "type":
					t.kind = _TYPE;
					break;
				case "uncommitted":
					t.kind = _UNCOMMITTED;
					break;
				case "union":
					t.kind = _UNION;
					break;
				case "unique":
					t.kind = _UNIQUE;
					break;
				case "update":
					t.kind = _UPDATE;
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
				case "varchar":
					t.kind = _VARCHAR;
					break;
				case "variable":
					t.kind = _VARIABLE;
					break;
				case "varying":
					t.kind = _VARYING;
					break;
				case "version":
					t.kind = _VERSION;
					break;
				case "view":
					t.kind = _VIEW;
					break;
				case "wait":
					t.kind = _WAIT;
					break;
				case "weekday":
					t.kind = _WEEKDAY;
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
				case "while":
					t.kind = _WHILE;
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
				case "yearday":
					t.kind = _YEARDAY;
					break;
				case "bigint":
					t.kind = _BIGINT;
					break;
				case "both":
					t.kind = _BOTH;
					break;
				case "case":
					t.kind = _CASE;
					break;
				case "cross":
					t.kind = _CROSS;
					break;
				case "current_connection":
					t.kind = _CURRENTCONNECTION;
					break;
				case "current_role":
					t.kind = _CURRENTROLE;
					break;
				case "current_transaction":
					t.kind = _CURRENTTRANSACTION;
					break;
				case "current_user":
					t.kind = _CURRENTUSER;
					break;
				case "insensitive":
					t.kind = _INSENSITIVE;
					break;
				case "leading":
					t.kind = _LEADING;
					break;
				case "recreate":
					t.kind = _RECREATE;
					break;
				case "recursive":
					t.kind = _RECURSIVE;
					break;
				case "row_count":
					t.kind = _ROWCOUNT;
					break;
				case "rows":
					t.kind = _ROWS;
					break;
				case "savepoint":
					t.kind = _SAVEPOINT;
					break;
				case "sensitive":
					t.kind = _SENSITIVE;
					break;
				case "start":
					t.kind = _START;
					break;
				case "trailing":
					t.kind = _TRAILING;
					break;
				// From here on the kinds are bare numbers with no matching named constant. They
				// skip 311, 315 to 320 and 331, which NextToken gives to operator tokens instead.
				case "nulls":
					t.kind = 307;
					break;
				case "first":
					t.kind = 308;
					break;
				case "last":
					t.kind = 309;
					break;
				case "skip":
					t.kind = 310;
					break;
				case "true":
					t.kind = 312;
					break;
				case "false":
					t.kind = 313;
					break;
				case "similar":
					t.kind = 314;
					break;
				case "overlay":
					t.kind = 321;
					break;
				case "placing":
					t.kind = 322;
					break;
				case "dateadd":
					t.kind = 323;
					break;
				case "datediff":
					t.kind = 324;
					break;
				case "extract":
					t.kind = 325;
					break;
				case "timezone_hour":
					t.kind = 326;
					break;
				case "timezone_minute":
					t.kind = 327;
					break;
				case "millisecond":
					t.kind = 328;
					break;
				case "iif":
					t.kind = 329;
					break;
				case "cast":
					t.kind = 330;
					break;
				case "substring":
					t.kind = 332;
					break;
			}
		}

		/// <summary>
		/// Returns the shared static keywords array itself rather than a copy. Every scanner
		/// instance and caller sees the same array, so a change made through the result is visible
		/// to all of them.
		/// </summary>
		public override string[] GetKeywords() {
			return keywords;
		}

		/// <summary>
		/// The character predicates compare raw character codes against code bounds.
		/// </summary>
		private static bool IsDigitChar(int c) {
			// Accepts codes 48 to 57, the ASCII digits '0' to '9'. The number states use it, and
			// so do the other predicates below.
			return c >= 48 && c <= 57;
		}

		private static bool IsBlankChar(int c) {
			// Accepts tab (9), line feed (10), carriage return (13) and space (32). Only the ODBC
			// escape states call it, to allow one blank at certain points inside the escape.
			return c >= 9 && c <= 10 || c == 13 || c == 32;
		}

		private static bool IsHexChar(int c) {
			// Hex digits are the ASCII digits plus codes 97 to 102, 'a' to 'f'; codes 65 to 70 are
			// not in the set. After "0x", the first character outside this set ends the hex
			// literal.
			return IsDigitChar (c) || c >= 97 && c <= 102;
		}

		private static bool IsIdentChar(int c) {
			// Identifier characters are '$' (36), digits, '_' (95) and codes 97 to 122. This set
			// decides where a state-18 identifier stops, so '$' and '_' stay inside the word, as
			// in rdb$db_key.
			return c == 36 || IsDigitChar (c) || c == 95 || c >= 97 && c <= 122;
		}

		private static bool IsParamChar(int c) {
			// Parameter names accept the identifier set plus '#', because the range 35 to 36
			// covers both '#' and '$'.
			return c >= 35 && c <= 36 || IsDigitChar (c) || c == 95 || c >= 97 && c <= 122;
		}

		/// <summary>
		/// Stores valCh, then advances. Every accepting step in NextToken goes through here, so the
		/// token text is built from valCh while all state decisions test ch.
		/// </summary>
		private void AppendCh(StringBuilder builder) {
			builder.Append (valCh);
			NextCh ();
		}

		/// <summary>
		/// Each case below either consumes a character and moves to another state with continue, or
		/// sets result.kind and leaves the switch, after which the trailing break ends the loop. On
		/// a failed path the characters consumed so far stay in val and the token gets noSym, so
		/// every call advances at least one character.
		/// </summary>
		public override Token NextToken() {
			// Ignorable characters are skipped only when AllowSpaces is set. Otherwise a blank
			// falls through to the start lookup, which has no entry for code 32, and comes back as
			// a one-character noSym token.
			if (ch != Helpers.EOF && AllowSpaces) {
				// The ch != Helpers.EOF test must come before the indexing, because -1 is not a valid index
				// into ignore.
				while (ch != Helpers.EOF && ignore [ch]) {
					NextCh ();
				}
			}
			if (AllowComments) {
				// The && short-circuit means Comment0 runs only on '-' and Comment1 only on '/'.
				// Each returns false after rewinding when the next character does not complete the
				// opener, so a lone '-' or '/' falls through and is scanned as an operator (kinds
				// 316 and 319).
				if (ch == 45 && Comment0 () || ch == 47 && Comment1 ()) {
					// A consumed comment is followed by a fresh call, which repeats the space and
					// comment skipping. Runs of blanks and comments in any mix are therefore
					// passed over before the token starts.
					return NextToken ();
				}
			}
			StringBuilder builder = new StringBuilder ();
			Token result = new Token ();
			// The position is captured after skipping, so it points at the token's first
			// character. col is one-based: pos 14 with lineStart 10 gives col 5.
			result.pos.pos = pos;
			result.pos.col = pos - lineStart + 1;
			result.pos.line = line;
			int state;
			if (ch == Helpers.EOF) {
				state = -1;
			} else {
				// start is indexed by ch, the same value the character predicates test, while the
				// builder stores valCh.
				state = (int)start [ch];
			}
			// The first character is appended and consumed before the state is examined, which is
			// why every state below looks only at the character after it. At end of input this
			// still appends valCh to the builder.
			builder.Append (valCh);
			NextCh ();
			if (state == -1) {
				result.kind = Helpers.eofSym;
			} else if (state == 0) {
				result.kind = noSym;
			} else {
				// The loop runs until a case breaks out. state changes only right before continue,
				// so each pass handles exactly one state.
				while (true) {
					switch (state) {
						// States 1 to 4 continue a number that began with '.' and a digit (reached
						// from state 75): digits, then an optional 'e' with an optional sign and
						// at least one digit. '.5' ends as kind 2, while '.5e' with no digits
						// after it ends as noSym.
						case 1:
							while (IsDigitChar (ch)) {
								AppendCh (builder);
							}
							if (ch == 101) {
								AppendCh (builder);
								state = 2;
								continue;
							}
							// A number that began with '.' is always kind 2, with or without an
							// exponent.
							result.kind = 2;
							break;
						case 2:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 4;
								continue;
							}
							if (ch == 43 || ch == 45) {
								AppendCh (builder);
								state = 3;
								continue;
							}
							result.kind = noSym;
							break;
						case 3:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 4;
								continue;
							}
							result.kind = noSym;
							break;
						case 4:
							while (IsDigitChar (ch)) {
								AppendCh (builder);
							}
							result.kind = 2;
							break;
						// States 5 to 7 read the exponent of a number with no decimal point,
						// entered from 41 or 42 on 'e'. '12e5' and '12e+5' end as kind 2, while
						// '12e' followed by anything other than a digit or sign is noSym.
						case 5:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 7;
								continue;
							}
							if (ch == 43 || ch == 45) {
								AppendCh (builder);
								state = 6;
								continue;
							}
							result.kind = noSym;
							break;
						case 6:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 7;
								continue;
							}
							result.kind = noSym;
							break;
						case 7:
							while (IsDigitChar (ch)) {
								AppendCh (builder);
							}
							result.kind = 2;
							break;
						// States 8 to 17 read the ODBC escape opened by '{': an optional single
						// blank, then 't', 'd' or 't' followed by 's', another optional blank, an
						// optional 'n', then one or more quoted parts and '}'. Tracing {ts 'v'}: 8
						// takes 't' to 47, 's' to 10 and the blank to 11. The quote goes to 13,
						// 'v' is read, the closing quote goes to 14 and '}' to 17, giving kind 3.
						case 8:
							if (IsBlankChar (ch)) {
								AppendCh (builder);
								state = 9;
								continue;
							}
							if (ch == 116) {
								AppendCh (builder);
								state = 47;
								continue;
							}
							if (ch == 100) {
								AppendCh (builder);
								state = 10;
								continue;
							}
							result.kind = noSym;
							break;
						case 9:
							if (ch == 116) {
								AppendCh (builder);
								state = 47;
								continue;
							}
							if (ch == 100) {
								AppendCh (builder);
								state = 10;
								continue;
							}
							result.kind = noSym;
							break;
						case 10:
							if (IsBlankChar (ch)) {
								AppendCh (builder);
								state = 11;
								continue;
							}
							if (ch == 39) {
								AppendCh (builder);
								state = 13;
								continue;
							}
							if (ch == 110) {
								AppendCh (builder);
								state = 12;
								continue;
							}
							result.kind = noSym;
							break;
						case 11:
							if (ch == 39) {
								AppendCh (builder);
								state = 13;
								continue;
							}
							if (ch == 110) {
								AppendCh (builder);
								state = 12;
								continue;
							}
							result.kind = noSym;
							break;
						case 12:
							if (ch == 39) {
								AppendCh (builder);
								state = 13;
								continue;
							}
							result.kind = noSym;
							break;
						// State 13 reads everything up to the next quote, including blanks and
						// braces. Reaching end of input first gives noSym with all the text read
						// so far.
						case 13:
							while (ch != 39 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 39) {
								AppendCh (builder);
								state = 14;
								continue;
							}
							result.kind = noSym;
							break;
						// After a closing quote, a second quote right away starts another quoted
						// part at 16, and '}' finishes the escape. A single blank is allowed
						// first, but then '}' must follow.
						case 14:
							if (IsBlankChar (ch)) {
								AppendCh (builder);
								state = 15;
								continue;
							}
							if (ch == 125) {
								AppendCh (builder);
								state = 17;
								continue;
							}
							if (ch == 39) {
								AppendCh (builder);
								state = 16;
								continue;
							}
							result.kind = noSym;
							break;
						case 15:
							if (ch == 125) {
								AppendCh (builder);
								state = 17;
								continue;
							}
							result.kind = noSym;
							break;
						case 16:
							while (ch != 39 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 39) {
								AppendCh (builder);
								state = 14;
								continue;
							}
							result.kind = noSym;
							break;
						case 17:
							result.kind = 3;
							break;
						// Apart from a lone x at 43, this is the only place an identifier is
						// completed. val is set here, not after the loop, because the token
						// returns early and CheckLiteral needs val filled in to match keywords.
						case 18:
							while (IsIdentChar (ch)) {
								AppendCh (builder);
							}
							result.kind = 4;
							result.val = builder.ToString ();
							CheckLiteral (result);
							return result;
						// A quoted identifier runs to the next '"'. There is no doubled-quote
						// escape here as there is for string literals, so after "a" the next '"'
						// begins a separate quoted-identifier token.
						case 19:
							while (ch != 34 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 34) {
								AppendCh (builder);
								state = 20;
								continue;
							}
							result.kind = noSym;
							break;
						case 20:
							result.kind = 5;
							break;
						// At least one hex digit is required after '0x' (state 21), then state 22
						// takes the rest. '0x1f' is kind 6, while '0x' alone or '0xg' is noSym
						// with val "0x".
						case 21:
							if (IsHexChar (ch)) {
								AppendCh (builder);
								state = 22;
								continue;
							}
							result.kind = noSym;
							break;
						case 22:
							while (IsHexChar (ch)) {
								AppendCh (builder);
							}
							result.kind = 6;
							break;
						// String-literal states: 23 reads to a quote, and 24 checks whether
						// another quote follows at once, which 25 treats as an escaped quote
						// before reading on. 'it''s' runs 23 ('it'), 24, 25 ('s'), 24 again, and
						// ends as kind 7 with val holding the quotes as written.
						case 23:
							while (ch != 39 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 39) {
								AppendCh (builder);
								state = 24;
								continue;
							}
							result.kind = noSym;
							break;
						case 24:
							if (ch == 39) {
								AppendCh (builder);
								state = 25;
								continue;
							}
							result.kind = 7;
							break;
						case 25:
							while (ch != 39 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 39) {
								AppendCh (builder);
								state = 24;
								continue;
							}
							result.kind = noSym;
							break;
						// States 26 to 28 repeat the string-literal pattern for text opened by x'
						// (from state 43) and end as kind 8.
						case 26:
							while (ch != 39 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 39) {
								AppendCh (builder);
								state = 27;
								continue;
							}
							result.kind = noSym;
							break;
						case 27:
							if (ch == 39) {
								AppendCh (builder);
								state = 28;
								continue;
							}
							result.kind = 8;
							break;
						case 28:
							while (ch != 39 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 39) {
								AppendCh (builder);
								state = 27;
								continue;
							}
							result.kind = noSym;
							break;
						// States 29 to 32 finish a '?' parameter. 29 takes a run of parameter
						// characters, while 30 to 32 read a double-quoted name in which a doubled
						// '"' stays inside it, like the string states. Both paths end as kind 9.
						case 29:
							while (IsParamChar (ch)) {
								AppendCh (builder);
							}
							result.kind = 9;
							break;
						case 30:
							while (ch != 34 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 34) {
								AppendCh (builder);
								state = 31;
								continue;
							}
							result.kind = noSym;
							break;
						case 31:
							if (ch == 34) {
								AppendCh (builder);
								state = 32;
								continue;
							}
							result.kind = 9;
							break;
						case 32:
							while (ch != 34 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 34) {
								AppendCh (builder);
								state = 31;
								continue;
							}
							result.kind = noSym;
							break;
						// States 33 to 36 do the same for parameters opened by ':', ending as
						// _ParameterSemicolon.
						case 33:
							while (IsParamChar (ch)) {
								AppendCh (builder);
							}
							result.kind = _ParameterSemicolon;
							break;
						case 34:
							while (ch != 34 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 34) {
								AppendCh (builder);
								state = 35;
								continue;
							}
							result.kind = noSym;
							break;
						case 35:
							if (ch == 34) {
								AppendCh (builder);
								state = 36;
								continue;
							}
							result.kind = _ParameterSemicolon;
							break;
						case 36:
							while (ch != 34 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 34) {
								AppendCh (builder);
								state = 35;
								continue;
							}
							result.kind = noSym;
							break;
						// States 37 to 40 do the same for parameters opened by '@', ending as
						// _ParameterAtSign.
						case 37:
							while (IsParamChar (ch)) {
								AppendCh (builder);
							}
							result.kind = _ParameterAtSign;
							break;
						case 38:
							while (ch != 34 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 34) {
								AppendCh (builder);
								state = 39;
								continue;
							}
							result.kind = noSym;
							break;
						case 39:
							if (ch == 34) {
								AppendCh (builder);
								state = 40;
								continue;
							}
							result.kind = _ParameterAtSign;
							break;
						case 40:
							while (ch != 34 && ch != Helpers.EOF) {
								AppendCh (builder);
							}
							if (ch == 34) {
								AppendCh (builder);
								state = 39;
								continue;
							}
							result.kind = noSym;
							break;
						// Digits after a leading digit: a '.' moves to the fraction states from 48
						// and an 'e' to the exponent states from 5; otherwise the run ends as kind
						// 1. For '42', the loop takes '2' and the result is kind 1 with val "42".
						case 41:
							while (IsDigitChar (ch)) {
								AppendCh (builder);
							}
							if (ch == 46) {
								AppendCh (builder);
								state = 48;
								continue;
							}
							if (ch == 101) {
								AppendCh (builder);
								state = 5;
								continue;
							}
							result.kind = 1;
							break;
						case 42:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 41;
								continue;
							}
							if (ch == 46) {
								AppendCh (builder);
								state = 48;
								continue;
							}
							if (ch == 101) {
								AppendCh (builder);
								state = 5;
								continue;
							}
							if (ch == 120) {
								AppendCh (builder);
								state = 21;
								continue;
							}
							result.kind = 1;
							break;
						// An 'x' followed by an identifier character carries on as an ordinary
						// identifier at 18, and one followed by a quote becomes a binary string. A
						// lone 'x' is returned here as an identifier, still passed through
						// CheckLiteral.
						case 43:
							if (IsIdentChar (ch)) {
								AppendCh (builder);
								state = 18;
								continue;
							}
							if (ch == 39) {
								AppendCh (builder);
								state = 26;
								continue;
							}
							result.kind = 4;
							result.val = builder.ToString ();
							CheckLiteral (result);
							return result;
						// A '?' not followed by a parameter character or '"' is still a complete
						// parameter token of kind 9 with val "?". States 45 and 46 treat a lone
						// ':' and '@' the same way.
						case 44:
							if (IsParamChar (ch)) {
								AppendCh (builder);
								state = 29;
								continue;
							}
							if (ch == 34) {
								AppendCh (builder);
								state = 30;
								continue;
							}
							result.kind = 9;
							break;
						case 45:
							if (IsParamChar (ch)) {
								AppendCh (builder);
								state = 33;
								continue;
							}
							if (ch == 34) {
								AppendCh (builder);
								state = 34;
								continue;
							}
							result.kind = _ParameterSemicolon;
							break;
						case 46:
							if (IsParamChar (ch)) {
								AppendCh (builder);
								state = 37;
								continue;
							}
							if (ch == 34) {
								AppendCh (builder);
								state = 38;
								continue;
							}
							result.kind = _ParameterAtSign;
							break;
						// State 47 follows 't' from 8 or 9. It accepts everything state 10
						// accepts, and it also accepts 's', which moves on to 10.
						case 47:
							if (IsBlankChar (ch)) {
								AppendCh (builder);
								state = 11;
								continue;
							}
							if (ch == 115) {
								AppendCh (builder);
								state = 10;
								continue;
							}
							if (ch == 39) {
								AppendCh (builder);
								state = 13;
								continue;
							}
							if (ch == 110) {
								AppendCh (builder);
								state = 12;
								continue;
							}
							result.kind = noSym;
							break;
						// After digits and '.', a digit goes to 49, an 'e' goes straight to the
						// exponent at 50, and anything else ends the token as kind 2, so '12.'
						// alone is a real.
						case 48:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 49;
								continue;
							}
							if (ch == 101) {
								AppendCh (builder);
								state = 50;
								continue;
							}
							result.kind = 2;
							break;
						// State 49 reads the fraction digits. An 'e' moves to 51, whose path
						// through 51, 55 and 54 mirrors the 50, 53 and 52 path.
						case 49:
							while (IsDigitChar (ch)) {
								AppendCh (builder);
							}
							if (ch == 101) {
								AppendCh (builder);
								state = 51;
								continue;
							}
							result.kind = 2;
							break;
						case 50:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 52;
								continue;
							}
							if (ch == 43 || ch == 45) {
								AppendCh (builder);
								state = 53;
								continue;
							}
							result.kind = noSym;
							break;
						// Tracing 1.5e-3: 41 takes '1', '.' goes to 48, '5' to 49, 'e' to 51, '-'
						// to 55 and '3' to 54, which ends as kind 2 with val "1.5e-3". '1.5e-'
						// alone stops at 55 with noSym.
						case 51:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 54;
								continue;
							}
							if (ch == 43 || ch == 45) {
								AppendCh (builder);
								state = 55;
								continue;
							}
							result.kind = noSym;
							break;
						case 52:
							while (IsDigitChar (ch)) {
								AppendCh (builder);
							}
							result.kind = 2;
							break;
						case 53:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 52;
								continue;
							}
							result.kind = noSym;
							break;
						case 54:
							while (IsDigitChar (ch)) {
								AppendCh (builder);
							}
							result.kind = 2;
							break;
						case 55:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 54;
								continue;
							}
							result.kind = noSym;
							break;
						// States 56 to 62 and 64 to 74 have already accepted their characters and
						// only assign a fixed kind. The two-character states 69 to 74 are reached
						// from 76, 77 and 78 after the second character was appended.
						case 56:
							result.kind = 303;
							break;
						case 57:
							result.kind = 304;
							break;
						case 58:
							result.kind = 305;
							break;
						case 59:
							result.kind = 306;
							break;
						case 60:
							result.kind = 311;
							break;
						case 61:
							result.kind = 315;
							break;
						case 62:
							result.kind = 316;
							break;
						// A single '|' is not a token; only '||' reaches 64 and kind 317.
						case 63:
							if (ch == 124) {
								AppendCh (builder);
								state = 64;
								continue;
							}
							result.kind = noSym;
							break;
						case 64:
							result.kind = 317;
							break;
						case 65:
							result.kind = 318;
							break;
						case 66:
							result.kind = 319;
							break;
						case 67:
							result.kind = 320;
							break;
						case 68:
							result.kind = 331;
							break;
						case 69:
							result.kind = 336;
							break;
						case 70:
							result.kind = 337;
							break;
						case 71:
							result.kind = 338;
							break;
						case 72:
							result.kind = 339;
							break;
						case 73:
							result.kind = 340;
							break;
						case 74:
							result.kind = 341;
							break;
						// '.' followed by a digit becomes a number through state 1, '.*' becomes
						// kind 331, and a lone '.' is kind 333.
						case 75:
							if (IsDigitChar (ch)) {
								AppendCh (builder);
								state = 1;
								continue;
							}
							if (ch == 42) {
								AppendCh (builder);
								state = 68;
								continue;
							}
							result.kind = 333;
							break;
						// '<' looks at one more character: '<=' gives 336, '<>' gives 340, and a
						// lone '<' gives 334. State 77 does the same for '>' and '>=' (335 and
						// 337).
						case 76:
							if (ch == 61) {
								AppendCh (builder);
								state = 69;
								continue;
							}
							if (ch == 62) {
								AppendCh (builder);
								state = 73;
								continue;
							}
							result.kind = 334;
							break;
						case 77:
							if (ch == 61) {
								AppendCh (builder);
								state = 70;
								continue;
							}
							result.kind = 335;
							break;
						// '!' must combine with '<', '>' or '=' (kinds 338, 339 and 341); a lone
						// '!' is noSym.
						case 78:
							if (ch == 60) {
								AppendCh (builder);
								state = 71;
								continue;
							}
							if (ch == 62) {
								AppendCh (builder);
								state = 72;
								continue;
							}
							if (ch == 61) {
								AppendCh (builder);
								state = 74;
								continue;
							}
							result.kind = noSym;
							break;
						default:
							break;
					}
					// This break exits the while loop. Every case that did not continue has set
					// result.kind by this point.
					break;
				}
			}
			// Every token except identifiers, which returned earlier, gets its text here,
			// including noSym and end-of-input tokens.
			result.val = builder.ToString ();

			return result;
		}

		/// <summary>
		/// Tries to consume a '--' line comment with ch at the first '-'. It snapshots line,
		/// lineStart, pos, the buffer position, ch and valCh, then peeks one character; if that is
		/// not a second '-', it puts them all back and returns false, so the caller sees the '-'
		/// untouched. On a match it reads up to the first carriage return or end-of-line, moves
		/// past it and returns true. depth starts at 1 and drops to 0 at that first line end, so
		/// the comment always ends there.
		/// </summary>
		protected bool Comment0() {
			int depth = 1;
			int startLine = line;
			int oldLineStart = lineStart;
			int oldPos = pos;
			// fBuffer.Pos must be saved along with pos, because restoring pos alone would leave
			// the buffer reading after the peeked character.
			int bufferPos = fBuffer.Pos;
			int oldCh = ch;
			char oldValCh = valCh;
			NextCh ();
			if (ch == 45) {
				NextCh ();
				while (true) {
					if (ch == 13 || ch == Helpers.EOL) {
						depth--;
						if (depth == 0) {
							// oldEols records line - startLine, the change in line counted while
							// the comment was read.
							oldEols = line - startLine;
							NextCh ();
							break;
						}
						NextCh();
					} else {
						if (ch == Helpers.EOF)
							return false;
						NextCh();
					}
				}

				return true;
			}
			// If the peeked character was an end-of-line, line is decremented and lineStart put
			// back before the other fields are restored, so a line break that was only peeked is
			// not counted.
			if (ch == Helpers.EOL) {
				line--;
				lineStart = oldLineStart;
			}
			pos = oldPos;
			fBuffer.Pos = bufferPos;
			ch = oldCh;
			valCh = oldValCh;
			return false;
		}

		protected bool Comment1()
		{
			int depth = 1;
			int startLine = line;
			int oldLineStart = lineStart;
			int oldPos = pos;
			int bufferPos = fBuffer.Pos;
			int oldCh = ch;
			char oldValCh = valCh;
			NextCh();
			if (ch == 42) {
				NextCh();
				while (true) {
					if (ch == 42) {
						NextCh();
						if (ch == 47) {
							depth--;
							if (depth == 0)
							{
								// oldEols is set only when the outermost comment closes, so it
								// covers the whole nested span.
								oldEols = line - startLine;
								NextCh();
								break;
							}
							NextCh();
						}
					}
					else if (ch == 47) {
						// A '/' not followed by '*' is ordinary text. The character after it is
						// left in ch and rechecked on the next pass.
						NextCh();
						if (ch == 42) {
							depth++;
							NextCh();
						}
					}
					else {
						if (ch == Helpers.EOF) {
							return false;
						}
						NextCh ();
					}
				}

				return true;
			}
			if (ch == Helpers.EOL) {
				line--;
				lineStart = oldLineStart;
			}
			pos = oldPos;
			fBuffer.Pos = bufferPos;
			ch = oldCh;
			valCh = oldValCh;
			return false;
		}

		#region keywords
		/// <summary>
		/// Keyword spellings returned by GetKeywords. They correspond to CheckLiteral's case
		/// labels, including those mapped to bare numeric kinds, so a keyword added in one place
		/// must also be added in the other for the two lookups to agree.
		/// </summary>
		private static string[] keywords = new string[] {
			"action",
			"active",
			"add",
			"admin",
			"after",
			"all",
			"alter",
			"and",
			"any",
			"as",
			"asc",
			"ascending",
			"at",
			"auto",
			"autoddl",
			"avg",
			"based",
			"basename",
			"base_name",
			"before",
			"begin",
			"between",
			"blob",
			"blobedit",
			"buffer",
			"by",
			"cache",
			"cascade",
			"char",
			"character",
			"check",
			"check_point_len",
			"check_point_length",
			"collate",
			"collation",
			"column",
			"commit",
			"committed",
			"compiletime",
			"computed",
			"close",
			"conditional",
			"connect",
			"constraint",
			"containing",
			"continue",
			"count",
			"create",
			"cstring",
			"current",
			"current_date",
			"current_time",
			"current_timestamp",
			"cursor",
			"database",
			"date",
			"day",
			"db_key",
			"debug",
			"dec",
			"decimal",
			"declare",
			"default",
			"delete",
			"desc",
			"descending",
			"describe",
			"descriptor",
			"disconnect",
			"display",
			"distinct",
			"do",
			"domain",
			"double",
			"drop",
			"echo",
			"edit",
			"else",
			"end",
			"entry_point",
			"escape",
			"event",
			"exception",
			"execute",
			"exists",
			"exit",
			"extern",
			"external",
			"fetch",
			"file",
			"filter",
			"float",
			"for",
			"foreign",
			"found",
			"free_it",
			"from",
			"full",
			"function",
			"gdscode",
			"generator",
			"global",
			"goto",
			"grant",
			"group",
			"group_commit_wait",
			"group_commit_wait_time",
			"having",
			"help",
			"hour",
			"if",
			"immediate",
			"in",
			"inactive",
			"index",
			"indicator",
			"init",
			"inner",
			"input",
			"input_type",
			"insert",
			"int",
			"integer",
			"into",
			"is",
			"isolation",
			"isql",
			"join",
			"key",
			"lc_messages",
			"lc_type",
			"left",
			"length",
			"lev",
			"level",
			"like",
			"logfile",
			"log_buffer_size",
			"log_buf_size",
			"long",
			"manual",
			"max",
			"maximum",
			"maximum_segment",
			"max_segment",
			"merge",
			"message",
			"min",
			"minimum",
			"minute",
			"module_name",
			"month",
			"names",
			"national",
			"natural",
			"nchar",
			"no",
			"noauto",
			"not",
			"null",
			"numeric",
			"num_log_bufs",
			"num_log_buffers",
			"octet_length",
			"of",
			"on",
			"only",
			"open",
			"option",
			"or",
			"order",
			"outer",
			"output",
			"output_type",
			"overflow",
			"page",
			"pagelength",
			"pages",
			"page_size",
			"parameter",
			"password",
			"plan",
			"position",
			"post_event",
			"precision",
			"prepare",
			"procedure",
			"protected",
			"primary",
			"privileges",
			"public",
			"quit",
			"raw_partitions",
			"rdb$db_key",
			"read",
			"real",
			"record_version",
			"references",
			"release",
			"reserv",
			"reserving",
			"restrict",
			"retain",
			"return",
			"returning_values",
			"returns",
			"revoke",
			"right",
			"role",
			"rollback",
			"runtime",
			"schema",
			"second",
			"segment",
			"select",
			"set",
			"shadow",
			"shared",
			"shell",
			"show",
			"singular",
			"size",
			"smallint",
			"snapshot",
			"some",
			"sort",
			"sqlcode",
			"sqlerror",
			"sqlwarning",
			"stability",
			"starting",
			"starts",
			"statement",
			"static",
			"statistics",
			"sub_type",
			"sum",
			"suspend",
			"table",
			"terminator",
			"then",
			"time",
			"timestamp",
			"to",
			"transaction",
			"translate",
			"translation",
			"trigger",
			"type",
			"uncommitted",
			"union",
			"unique",
			"update",
			"user",
			"using",
			"value",
			"values",
			"varchar",
			"variable",
			"varying",
			"version",
			"view",
			"wait",
			"weekday",
			"when",
			"whenever",
			"where",
			"while",
			"with",
			"work",
			"write",
			"year",
			"yearday",
			"bigint",
			"both",
			"case",
			"cross",
			"current_connection",
			"current_role",
			"current_transaction",
			"current_user",
			"insensitive",
			"leading",
			"recreate",
			"recursive",
			"row_count",
			"rows",
			"savepoint",
			"sensitive",
			"start",
			"trailing",
			"nulls",
			"first",
			"last",
			"skip",
			"true",
			"false",
			"similar",
			"overlay",
			"placing",
			"dateadd",
			"datediff",
			"extract",
			"timezone_hour",
			"timezone_minute",
			"millisecond",
			"iif",
			"cast",
			"substring"
		};
		#endregion
	}
}
