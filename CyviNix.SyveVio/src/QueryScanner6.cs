/*
 * Splits query text into tokens, one token per NextToken call, working on reader state it inherits
 * (ch, valCh, pos, line, lineStart, fBuffer). InitInternal fills the ignore set and the start
 * table, which maps the first character's code to a state number. NextToken runs that state in a
 * switch whose cases consume characters and jump to each other with goto until a token kind is
 * fixed. Words reach the identifier state and go to CheckLiteral, which gives matching keywords
 * and symbols their own kinds without regard to case. When AllowComments is set, ReadLineComment
 * and ReadBlockComment run first and either return a comment token or put the reader back where it
 * was.
 */
using System;
using System.Text;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

#region COCO


/// <summary>
/// Token kinds are plain int values: 0 for end of input, 249 for text no state accepts, 147 and 148
/// for comments, and the rest set by NextToken's states or by CheckLiteral.
/// </summary>
internal class QueryScanner6 : BaseScanner
{
	/// <summary>
	/// One past 0xFFFF, the highest code the identifier loops in NextToken accept.
	/// </summary>
	public const int CharMaxBmp = 65536;
	/// <summary>
	/// NextToken gives this kind, marked NoSym, when the current state cannot take the next
	/// character or input ends inside a quoted or bracketed token; the characters read so far still
	/// become the token value.
	/// </summary>
	public const int ErrorKind = 249;
	public const int InvalidTokenKind = 249;
	/// <summary>
	/// NextToken returns this kind when ch is -1 before a token starts.
	/// </summary>
	public const int EndOfInputKind = 0;
	/// <summary>
	/// These names only mirror their values; the scanner code here writes kinds as literal numbers,
	/// so renaming or renumbering these constants does not change what NextToken or CheckLiteral
	/// produce.
	/// </summary>
	public const int TokenKind1 = 1;
	public const int TokenKind2 = 2;
	public const int TokenKind3 = 3;
	public const int TokenKind4 = 4;
	public const int TokenKind5 = 5;
	public const int TokenKind6 = 6;
	public const int TokenKind7 = 7;
	public const int TokenKind8 = 8;
	public const int TokenKind9 = 9;
	public const int TokenKind10 = 10;
	public const int TokenKind11 = 11;
	public const int TokenKind12 = 12;
	public const int TokenKind13 = 13;
	public const int TokenKind14 = 14;
	public const int TokenKind15 = 15;
	public const int TokenKind16 = 16;
	public const int TokenKind17 = 17;
	public const int TokenKind18 = 18;
	public const int TokenKind19 = 19;
	public const int TokenKind20 = 20;
	public const int TokenKind21 = 21;
	public const int TokenKind22 = 22;
	public const int TokenKind23 = 23;
	public const int TokenKind24 = 24;
	public const int TokenKind25 = 25;
	public const int TokenKind26 = 26;
	public const int TokenKind27 = 27;
	public const int TokenKind28 = 28;
	public const int TokenKind29 = 29;
	public const int TokenKind30 = 30;
	public const int TokenKind31 = 31;
	public const int TokenKind32 = 32;
	public const int TokenKind33 = 33;
	public const int TokenKind34 = 34;
	public const int TokenKind35 = 35;
	public const int TokenKind36 = 36;
	public const int TokenKind37 = 37;
	public const int TokenKind38 = 38;
	public const int TokenKind39 = 39;
	public const int TokenKind40 = 40;
	public const int TokenKind41 = 41;
	public const int TokenKind42 = 42;
	public const int TokenKind43 = 43;
	public const int TokenKind44 = 44;
	public const int TokenKind45 = 45;
	public const int TokenKind46 = 46;
	public const int TokenKind47 = 47;
	public const int TokenKind48 = 48;
	public const int TokenKind49 = 49;
	public const int TokenKind50 = 50;
	public const int TokenKind51 = 51;
	public const int TokenKind52 = 52;
	public const int TokenKind53 = 53;
	public const int TokenKind54 = 54;
	public const int TokenKind55 = 55;
	public const int TokenKind56 = 56;
	public const int TokenKind57 = 57;
	public const int TokenKind58 = 58;
	public const int TokenKind59 = 59;
	public const int TokenKind60 = 60;
	public const int TokenKind61 = 61;
	public const int TokenKind62 = 62;
	public const int TokenKind63 = 63;
	public const int TokenKind64 = 64;
	public const int TokenKind65 = 65;
	public const int TokenKind66 = 66;
	public const int TokenKind67 = 67;
	public const int TokenKind68 = 68;
	public const int TokenKind69 = 69;
	public const int TokenKind70 = 70;
	public const int TokenKind71 = 71;
	public const int TokenKind72 = 72;
	public const int TokenKind73 = 73;
	public const int TokenKind74 = 74;
	public const int TokenKind75 = 75;
	public const int TokenKind76 = 76;
	public const int TokenKind77 = 77;
	public const int TokenKind78 = 78;
	public const int TokenKind79 = 79;
	public const int TokenKind80 = 80;
	public const int TokenKind81 = 81;
	public const int TokenKind82 = 82;
	public const int TokenKind83 = 83;
	public const int TokenKind84 = 84;
	public const int TokenKind85 = 85;
	public const int TokenKind86 = 86;
	public const int TokenKind87 = 87;
	public const int TokenKind88 = 88;
	public const int TokenKind89 = 89;
	public const int TokenKind90 = 90;
	public const int TokenKind91 = 91;
	public const int TokenKind92 = 92;
	public const int TokenKind93 = 93;
	public const int TokenKind94 = 94;
	public const int TokenKind95 = 95;
	public const int TokenKind96 = 96;
	public const int TokenKind97 = 97;
	public const int TokenKind98 = 98;
	public const int TokenKind99 = 99;
	public const int TokenKind100 = 100;
	public const int TokenKind101 = 101;
	public const int TokenKind102 = 102;
	public const int TokenKind103 = 103;
	public const int TokenKind104 = 104;
	public const int TokenKind105 = 105;
	public const int TokenKind106 = 106;
	public const int TokenKind107 = 107;
	public const int TokenKind108 = 108;
	public const int TokenKind109 = 109;
	public const int TokenKind110 = 110;
	public const int TokenKind111 = 111;
	public const int TokenKind112 = 112;
	public const int TokenKind113 = 113;
	public const int TokenKind114 = 114;
	public const int TokenKind115 = 115;
	public const int TokenKind116 = 116;
	public const int TokenKind117 = 117;
	public const int TokenKind118 = 118;
	public const int TokenKind119 = 119;
	public const int TokenKind120 = 120;
	public const int TokenKind121 = 121;
	public const int TokenKind122 = 122;
	public const int TokenKind123 = 123;
	public const int TokenKind124 = 124;
	public const int TokenKind125 = 125;
	public const int TokenKind126 = 126;
	public const int TokenKind127 = 127;
	public const int TokenKind128 = 128;
	public const int TokenKind129 = 129;
	public const int TokenKind130 = 130;
	public const int TokenKind131 = 131;
	public const int TokenKind132 = 132;
	public const int TokenKind133 = 133;
	public const int TokenKind134 = 134;
	public const int TokenKind135 = 135;
	public const int TokenKind136 = 136;
	public const int TokenKind137 = 137;
	public const int TokenKind138 = 138;
	public const int TokenKind139 = 139;
	public const int TokenKind140 = 140;
	public const int TokenKind141 = 141;
	public const int TokenKind142 = 142;
	public const int TokenKind143 = 143;
	public const int TokenKind144 = 144;
	public const int TokenKind145 = 145;
	public const int TokenKind146 = 146;
	/// <summary>
	/// Kind of the tokens ReadLineComment returns; such tokens also carry comment = true.
	/// </summary>
	public const int LineCommentKind = 147;
	/// <summary>
	/// Kind of the tokens ReadBlockComment returns, likewise flagged as comments.
	/// </summary>
	public const int BlockCommentKind = 148;

	/// <summary>
	/// Fills the ignore set and the start table that NextToken reads; each start entry is a state
	/// number handled by a case of NextToken's switch, and state 0 means the character cannot begin
	/// a token.
	/// </summary>
	public override void InitInternal()
	{
		// Codes 1 to 32 are skipped between tokens when AllowSpaces is on; code 0 is not in this
		// set and is instead accepted inside identifiers.
		for (int i = 1; i <= 32; ++i) ignore[i] = true;

		// The default is state 8, the identifier state of NextToken.
		start.DefaultState = 8;
		// Codes 1 to 32 map to state 0, so with AllowSpaces off each of them comes back as a
		// one-character kind 249 token instead of being skipped.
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
		// From here each code gets the state of the token it opens; states 54 to 69 fix a
		// one-character kind at once, while states 74 to 80 look one character further for a
		// two-character operator.
		start[33] = 79;
		// State 12 reads a double-quoted name of kind 6.
		start[34] = 12;
		start[35] = 0;
		start[36] = 45;
		start[37] = 67;
		start[38] = 60;
		// State 20 reads a single-quoted literal of kind 9.
		start[39] = 20;
		start[40] = 56;
		start[41] = 57;
		start[42] = 58;
		start[43] = 63;
		start[44] = 55;
		start[45] = 64;
		start[46] = 74;
		start[47] = 66;

		// State 42 handles a leading zero; it is the only start state that can go on into the hex
		// states through CharCodes.x.
		start[48] = 42;
		// Codes 49 to 57 share state 41, the decimal number state.
		for (int i = 49; i <= 57; ++i) start[i] = 41;
		// States 43, 44 and 45 begin prefixed names of kinds 11, 12 and 13.
		start[58] = 43;
		start[59] = 54;
		start[60] = 77;
		start[61] = 80;
		start[62] = 76;
		start[63] = 75;
		start[64] = 44;
		// State 9 reads a bracketed name of kind 5.
		start[91] = 9;
		start[92] = 0;
		start[93] = 0;
		start[94] = 0;
		// State 15 reads a backtick-quoted name of kind 7.
		start[96] = 15;
		start[123] = 68;
		start[124] = 78;
		start[125] = 69;
	}

	/// <summary>
	/// Retypes a token whose lowercased text matches a case; the match ignores case through
	/// ToLowerInvariant but t.val keeps the text as written, so "Select" becomes kind 120 with
	/// value "Select". Text with no match keeps the kind the caller set, which is 4 when called
	/// from NextToken's identifier state.
	/// </summary>
	public override void CheckLiteral(Token t)
	{
		switch (t.val.ToLowerInvariant())
		{
			case "actual": t.kind = 18; break;
			case "after": t.kind = 19; break;
			case "all": t.kind = 20; break;
			case "alter": t.kind = 21; break;
			case "and": t.kind = 22; break;
			case "any": t.kind = 23; break;
			case "as": t.kind = 24; break;
			case "asc": t.kind = 25; break;
			case "authorization": t.kind = 26; break;
			case "average": t.kind = 27; break;
			case "avg": t.kind = 28; break;
			case "before": t.kind = 29; break;
			case "begin": t.kind = 30; break;
			case "between": t.kind = 31; break;
			case "bit": t.kind = 32; break;
			case "by": t.kind = 33; break;
			case "cast": t.kind = 34; break;
			case "character": t.kind = 35; break;
			case "close": t.kind = 36; break;
			case "column": t.kind = 37; break;
			case "commit": t.kind = 38; break;
			case "copy": t.kind = 39; break;
			case "count": t.kind = 40; break;
			case "create": t.kind = 41; break;
			case "cross": t.kind = 42; break;
			case "database": t.kind = 43; break;
			case "dec": t.kind = 44; break;
			case "decimal": t.kind = 45; break;
			case "declare": t.kind = 46; break;
			case "default": t.kind = 47; break;
			case "delete": t.kind = 48; break;
			case "desc": t.kind = 49; break;
			case "distinct": t.kind = 50; break;
			case "double": t.kind = 51; break;
			case "else": t.kind = 52; break;
			case "end": t.kind = 53; break;
			case "exists": t.kind = 54; break;
			case "express": t.kind = 55; break;
			case "fetch": t.kind = 56; break;
			case "float": t.kind = 57; break;
			case "foreign": t.kind = 58; break;
			case "from": t.kind = 59; break;
			case "full": t.kind = 60; break;
			case "function": t.kind = 61; break;
			case "go": t.kind = 62; break;
			case "goto": t.kind = 63; break;
			case "grant": t.kind = 64; break;
			case "group": t.kind = 65; break;
			case "having": t.kind = 66; break;
			case "identified": t.kind = 67; break;
			case "if": t.kind = 68; break;
			case "immediate": t.kind = 69; break;
			case "in": t.kind = 70; break;
			case "inner": t.kind = 71; break;
			case "insert": t.kind = 72; break;
			case "int": t.kind = 73; break;
			case "integer": t.kind = 74; break;
			case "into": t.kind = 75; break;
			case "is": t.kind = 76; break;
			case "join": t.kind = 77; break;
			case "key": t.kind = 78; break;
			case "left": t.kind = 79; break;
			case "like": t.kind = 80; break;
			case "max": t.kind = 81; break;
			case "maximum": t.kind = 82; break;
			case "min": t.kind = 83; break;
			case "minimum": t.kind = 84; break;
			case "money": t.kind = 85; break;
			case "natural": t.kind = 86; break;
			case "nchar": t.kind = 87; break;
			case "new": t.kind = 88; break;
			case "next": t.kind = 89; break;
			case "nocheck": t.kind = 90; break;
			case "not": t.kind = 91; break;
			case "null": t.kind = 92; break;
			case "nullif": t.kind = 93; break;
			case "number": t.kind = 94; break;
			case "numeric": t.kind = 95; break;
			case "nvarchar": t.kind = 96; break;
			case "of": t.kind = 97; break;
			case "offset": t.kind = 98; break;
			case "on": t.kind = 99; break;
			case "open": t.kind = 100; break;
			case "option": t.kind = 101; break;
			case "options": t.kind = 102; break;
			case "or": t.kind = 103; break;
			case "order": t.kind = 104; break;
			case "outer": t.kind = 105; break;
			case "over": t.kind = 106; break;
			case "primary": t.kind = 107; break;
			case "prior": t.kind = 108; break;
			case "privileges": t.kind = 109; break;
			case "procedure": t.kind = 110; break;
			case "public": t.kind = 111; break;
			case "real": t.kind = 112; break;
			case "references": t.kind = 113; break;
			case "revoke": t.kind = 114; break;
			case "right": t.kind = 115; break;
			case "rollback": t.kind = 116; break;
			case "rowid": t.kind = 117; break;
			case "rownum": t.kind = 118; break;
			case "schema": t.kind = 119; break;
			case "select": t.kind = 120; break;
			case "set": t.kind = 121; break;
			case "show": t.kind = 122; break;
			case "size": t.kind = 123; break;
			case "some": t.kind = 124; break;
			case "start": t.kind = 125; break;
			case "statistics": t.kind = 126; break;
			case "sum": t.kind = 127; break;
			case "synonym": t.kind = 128; break;
			case "table": t.kind = 129; break;
			case "then": t.kind = 130; break;
			case "to": t.kind = 131; break;
			case "top": t.kind = 132; break;
			case "trigger": t.kind = 133; break;
			case "uniqueidentifier": t.kind = 134; break;
			case "union": t.kind = 135; break;
			case "update": t.kind = 136; break;
			case "values": t.kind = 137; break;
			case "view": t.kind = 138; break;
			case "wait": t.kind = 139; break;
			case "when": t.kind = 140; break;
			case "where": t.kind = 141; break;
			case "while": t.kind = 142; break;
			case "with": t.kind = 143; break;
			case "work": t.kind = 144; break;
			case "*": t.kind = 153; break;
			case "?": t.kind = 154; break;
			case "::": t.kind = 155; break;
			case "@@rowcount": t.kind = 156; break;
			case "anycolumn": t.kind = 157; break;
			case "anyschema": t.kind = 158; break;
			case "anysybasedb": t.kind = 159; break;
			case "anytable": t.kind = 160; break;
			case ":": t.kind = 161; break;
			case "@": t.kind = 162; break;
			case "@>": t.kind = 163; break;
			case "<@": t.kind = 164; break;
			case ">>": t.kind = 177; break;
			case "(+)": t.kind = 178; break;
			case "{": t.kind = 179; break;
			case "#=": t.kind = 181; break;
			case "->": t.kind = 182; break;
			case "}": t.kind = 183; break;
			case "`": t.kind = 185; break;
			case "~*": t.kind = 187; break;
			case "^": t.kind = 188; break;
			case "|/": t.kind = 189; break;
			case "||/": t.kind = 190; break;
			case "~": t.kind = 191; break;
			case "!~": t.kind = 192; break;
			case "#>": t.kind = 193; break;
			case "#>>": t.kind = 194; break;
			case "<<": t.kind = 195; break;
			case "^=": t.kind = 196; break;
			case "!~~": t.kind = 197; break;
			case "^@": t.kind = 198; break;
			case "@?": t.kind = 199; break;
			case "SQLScriptBatchDelimiterMinus1": t.kind = 200; break;
			case "SQLScriptBatchDelimiterMinus2": t.kind = 201; break;
			case "~~*": t.kind = 202; break;
			case "~~": t.kind = 203; break;
			case "!=": t.kind = 204; break;
			case "!~~*": t.kind = 205; break;
			case "?|": t.kind = 206; break;
			case "||[Ignore]": t.kind = 207; break;
			case "(": t.kind = 208; break;
			case ")": t.kind = 209; break;
			case "-": t.kind = 210; break;
			case "!?": t.kind = 211; break;
			case "+": t.kind = 212; break;
			case "?#": t.kind = 213; break;
			case "?||": t.kind = 214; break;
			case "!!": t.kind = 215; break;
			case "?-|": t.kind = 216; break;
			case "@-@": t.kind = 217; break;
			case "!!=": t.kind = 218; break;
			case "~=": t.kind = 219; break;
			case "!#": t.kind = 220; break;
			case "<=>": t.kind = 221; break;
			case "?#-": t.kind = 222; break;
			case "-|-": t.kind = 223; break;
			case "!!/": t.kind = 224; break;
			case "<%": t.kind = 225; break;
			case "%>": t.kind = 226; break;
			case "!~*": t.kind = 227; break;
			case "?~*": t.kind = 228; break;
			case ">~=": t.kind = 229; break;
			case ";": t.kind = 230; break;
			case ">": t.kind = 231; break;
			case "?*": t.kind = 232; break;
			case "?>": t.kind = 233; break;
			case "=#": t.kind = 234; break;
			case "!~~ *": t.kind = 235; break;
			case "<~": t.kind = 236; break;
			case "=>": t.kind = 237; break;
			case "<~~ *": t.kind = 238; break;
			case "[": t.kind = 240; break;
			case "]": t.kind = 241; break;
			case "~<~ *": t.kind = 242; break;
			case "<": t.kind = 243; break;
			case "<*": t.kind = 244; break;
		}
	}
	/// <summary>
	/// Array handed out by GetKeywords, listing keyword and symbol strings in the order
	/// CheckLiteral lists them.
	/// </summary>
	private static string[] _kwdList = new string[] {
        "actual",
        "after",
        "all",
        "alter",
        "and",
        "any",
        "as",
        "asc",
        "authorization",
        "average",
        "avg",
        "before",
        "begin",
        "between",
        "bit",
        "by",
        "cast",
        "character",
        "close",
        "column",
        "commit",
        "copy",
        "count",
        "create",
        "cross",
        "database",
        "dec",
        "decimal",
        "declare",
        "default",
        "delete",
        "desc",
        "distinct",
        "double",
        "else",
        "end",
        "exists",
        "express",
        "fetch",
        "float",
        "foreign",
        "from",
        "full",
        "function",
        "go",
        "goto",
        "grant",
        "group",
        "having",
        "identified",
        "if",
        "immediate",
        "in",
        "inner",
        "insert",
        "int",
        "integer",
        "into",
        "is",
        "join",
        "key",
        "left",
        "like",
        "max",
        "maximum",
        "min",
        "minimum",
        "money",
        "natural",
        "nchar",
        "new",
        "next",
        "nocheck",
        "not",
        "null",
        "nullif",
        "number",
        "numeric",
        "nvarchar",
        "of",
        "offset",
        "on",
        "open",
        "option",
        "options",
        "or",
        "order",
        "outer",
        "over",
        "primary",
        "prior",
        "privileges",
        "procedure",
        "public",
        "real",
        "references",
        "revoke",
        "right",
        "rollback",
        "rowid",
        "rownum",
        "schema",
        "select",
        "set",
        "show",
        "size",
        "some",
        "start",
        "statistics",
        "sum",
        "synonym",
        "table",
        "then",
        "to",
        "top",
        "trigger",
        "uniqueidentifier",
        "union",
        "update",
        "values",
        "view",
        "wait",
        "when",
        "where",
        "while",
        "with",
        "work",
        "*",
        "?",
        "::",
        "@@rowcount",
        "anycolumn",
        "anyschema",
        "anysybasedb",
        "anytable",
        ":",
        "@",
        "@>",
        "<@",
        "(+)",
        "{",
        "#=",
        "->",
        "}",
        "`",
        "~*",
        "^",
        "|/",
        "||/",
        "~",
        "!~",
        "#>",
        "#>>",
        "<<",
        "^=",
        "!~~",
        "^@",
        "@?",
        "SQLScriptBatchDelimiterMinus1",
        "SQLScriptBatchDelimiterMinus2",
        "~~*",
        "~~",
        "!=",
        "!~~*",
        "?|",
        "||[Ignore]",
        "(",
        ")",
        "-",
        "!?",
        "+",
        "?#",
        "?||",
        "!!",
        "?-|",
        "@-@",
        "!!=",
        "~=",
        "!#",
        "<=>",
        "?#-",
        "-|-",
        "!!/",
        "<%",
        "%>",
        "!~*",
        "?~*",
        ">~=",
        ";",
        ">",
        "?*",
        "?>",
        "=#",
        "!~~ *",
        "<~",
        "=>",
        "<~~ *",
        "[",
        "]",
        "<",
        "<*"
    };

	/// <summary>
	/// Returns the shared static array itself, not a copy, so a caller that writes into it changes
	/// the list for every scanner instance.
	/// </summary>
	public override string[] GetKeywords()
	{
		return _kwdList;
	}
	/// <summary>
	/// Reads one token: skips ignored characters, tries comments, then picks a state from start by
	/// the first character and runs the switch, where each case either consumes a character and
	/// jumps with goto or sets t.kind and breaks. Each token carries the text it consumed in t.val
	/// and the position where it began.
	/// </summary>
	public override Token NextToken()
	{
		// The loop tests for end of input before indexing ignore, since ch is -1 there.
		if (AllowSpaces)
			while (ch != -1 && ignore[ch]) NextCh();
		// A comment reader is tried only when the current character can open one; a null result
		// means the reader was put back (or input ended) and the normal scan goes on from the
		// current character.
		if (AllowComments)
		{
			Token ct = null;
			if (ch == '-') ct = ReadLineComment();
			if (ct != null) return ct;
			// After ReadLineComment declines, ch is '-' again, so this test can only succeed when
			// the first test did not run.
			if (ch == '/') ct = ReadBlockComment();
			if (ct != null) return ct;
		}

		StringBuilder tokenValue = new StringBuilder();
		Token t = new Token();
		// Position is taken before the first character is consumed; the column is 1-based, so pos
		// 10 with lineStart 7 gives col 4.
		t.pos.pos = pos; t.pos.col = pos - lineStart + 1; t.pos.line = line;
		// End of input goes to state -1 without indexing start, which has no entry for -1.
		int state = ch == -1 ? -1 : (int)start[ch];
		// The first character is always appended and consumed, even for state 0, so a character no
		// state accepts still moves the reader forward and repeated calls cannot stall on it.
		tokenValue.Append(valCh); NextCh();

		switch (state)
		{
			case -1: t.kind = 0; break;
			// State 0 covers every code start maps to 0, including codes 1 to 32 when AllowSpaces
			// is off.
			case 0: t.kind = 249; break; // NoSym
			// State 1 reads further digits after state 74 has taken one; a CharCodes.e then needs
			// an exponent through states 2 to 4, otherwise the token is kind 3.
			case 1:
				{
					while (ch >= CharCodes.zero && ch <= CharCodes.nine)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.e)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 2;
					}
					t.kind = 3; break;
				}
			// States 2 to 4 read an exponent: an optional CharCodes.plus or CharCodes.minus, then
			// at least one digit; with no digit the token becomes kind 249 holding the text read
			// so far.
			case 2:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 4; }
				else if (ch == CharCodes.plus || ch == CharCodes.minus) { tokenValue.Append(valCh); NextCh(); goto case 3; }
				else { t.kind = 249; break; } // NoSym
			case 3:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 4; }
				else { t.kind = 249; break; } // NoSym
			case 4:
				{
					while (ch >= CharCodes.zero && ch <= CharCodes.nine)
					{
						tokenValue.Append(valCh); NextCh();
					}
					t.kind = 3; break;
				}
			// States 5 to 7 are the same exponent reader for an integer that reached CharCodes.e
			// from state 41 or 42, and also end as kind 3, so "1e5" takes states 41, 5 and 7.
			case 5:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 7; }
				else if (ch == CharCodes.plus || ch == CharCodes.minus) { tokenValue.Append(valCh); NextCh(); goto case 6; }
				else { t.kind = 249; break; } // NoSym
			case 6:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 7; }
				else { t.kind = 249; break; } // NoSym
			case 7:
				{
					while (ch >= CharCodes.zero && ch <= CharCodes.nine)
					{
						tokenValue.Append(valCh); NextCh();
					}
					t.kind = 3; break;
				}
			// State 8, the identifier state, accepts code 0, dollar, digits, letters, underscore
			// and every code from CharCodes.tilde to 0xFFFF, then returns right after CheckLiteral
			// instead of breaking, because t.val must be set before CheckLiteral reads it.
			case 8:
				{
					while (ch == 0 || ch == CharCodes.dollar
						|| ch >= CharCodes.zero && ch <= CharCodes.nine
						|| ch >= CharCodes.A && ch <= CharCodes.Z
						|| ch == CharCodes.underscore
						|| ch >= CharCodes.a && ch <= CharCodes.z
						|| ch >= CharCodes.tilde && ch <= 0xffff)
					{
						tokenValue.Append(valCh); NextCh();
					}
					t.kind = 4; t.val = tokenValue.ToString(); CheckLiteral(t);
					return t;
				}
			// States 9 to 11 read a bracketed name: text up to the closing bracket, and if an
			// opening bracket follows at once, state 10 joins the next bracketed part to the same
			// kind 5 token, so "[a][b]" is one token.
			case 9:
				{
					while (ch != CharCodes.rbracket && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.rbracket)
					{
						// The closing bracket stays in the value; state 10 then checks whether
						// another bracketed part follows.
						tokenValue.Append(valCh); NextCh();
						goto case 10;
					}
					// Input ended before the closing bracket, so the unterminated text becomes
					// kind 249.
					t.kind = 249; break; // NoSym
				}
			case 10:
				if (ch == CharCodes.lbracket) { tokenValue.Append(valCh); NextCh(); goto case 11; }
				else { t.kind = 5; break; }
			case 11:
				{
					while (ch != CharCodes.rbracket && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.rbracket)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 10;
					}
					t.kind = 249; break; // NoSym
				}
			// States 12 to 14 read a double-quoted name as kind 6; a doubled quote keeps the token
			// open, so "a""b" written with outer quotes is one token whose value still holds both
			// inner quotes.
			case 12:
				{
					while (ch != CharCodes.dquote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.dquote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 13;
					}
					// Input ended inside the quotes.
					t.kind = 249; break; // NoSym
				}
			case 13:
				if (ch == CharCodes.dquote) { tokenValue.Append(valCh); NextCh(); goto case 14; }
				else { t.kind = 6; break; }
			case 14:
				{
					while (ch != CharCodes.dquote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.dquote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 13;
					}
					t.kind = 249; break; // NoSym
				}
			// States 15 to 17 do the same for backtick-quoted names, kind 7, with a doubled
			// backtick staying inside the token.
			case 15:
				{
					while (ch != '`' && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == '`')
					{
						tokenValue.Append(valCh); NextCh();
						goto case 16;
					}
					t.kind = 249; break; // NoSym
				}
			case 16:
				if (ch == '`') { tokenValue.Append(valCh); NextCh(); goto case 17; }
				else { t.kind = 7; break; }
			case 17:
				{
					while (ch != '`' && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == '`')
					{
						tokenValue.Append(valCh); NextCh();
						goto case 16;
					}
					t.kind = 249; break; // NoSym
				}
			// States 18 and 19 read the hex digits after a leading zero and CharCodes.x; at least
			// one is required, so "0x" alone ends as kind 249 while "0x1f" is kind 8. Only
			// CharCodes.a to CharCodes.f count as letters here.
			case 18:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine || ch >= CharCodes.a && ch <= CharCodes.f)
				{
					tokenValue.Append(valCh); NextCh(); goto case 19;
				}
				else { t.kind = 249; break; } // NoSym
			case 19:
				{
					while (ch >= CharCodes.zero && ch <= CharCodes.nine
						|| ch >= CharCodes.a && ch <= CharCodes.f)
					{
						tokenValue.Append(valCh); NextCh();
					}
					t.kind = 8; break;
				}
			// States 20 to 22 read a single-quoted literal as kind 9; two quotes in a row stay
			// inside it, so 'it''s' is one token.
			case 20:
				{
					while (ch != '\'' && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.quote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 21;
					}
					t.kind = 249; break; // NoSym
				}
			case 21:
				if (ch == CharCodes.quote) { tokenValue.Append(valCh); NextCh(); goto case 22; }
				else { t.kind = 9; break; }
			case 22:
				{
					while (ch != CharCodes.quote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.quote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 21;
					}
					t.kind = 249; break; // NoSym
				}
			// States 23 to 26 finish a name begun in state 75, either from identifier characters
			// or from a double-quoted part with doubled quotes, both as kind 10.
			case 23:
				{
					while (ch == 0 || ch == CharCodes.dollar
						|| ch >= CharCodes.zero && ch <= CharCodes.nine
						|| ch >= CharCodes.A && ch <= CharCodes.Z
						|| ch == CharCodes.underscore
						|| ch >= CharCodes.a && ch <= CharCodes.z
						|| ch >= CharCodes.tilde && ch <= 0xffff)
					{
						tokenValue.Append(valCh); NextCh();
					}
					t.kind = 10; break;
				}
			case 24:
				{
					while (ch != CharCodes.dquote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.dquote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 25;
					}
					t.kind = 249; break; // NoSym
				}
			case 25:
				if (ch == CharCodes.dquote) { tokenValue.Append(valCh); NextCh(); goto case 26; }
				else { t.kind = 10; break; }
			case 26:
				{
					while (ch != CharCodes.dquote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.dquote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 25;
					}
					t.kind = 249; break; // NoSym
				}
			// States 27 to 30 do the same after state 43 and give kind 11.
			case 27:
				{
					while (ch == 0 || ch == CharCodes.dollar
						|| ch >= CharCodes.zero && ch <= CharCodes.nine
						|| ch >= CharCodes.A && ch <= CharCodes.Z
						|| ch == CharCodes.underscore
						|| ch >= CharCodes.a && ch <= CharCodes.z
						|| ch >= CharCodes.tilde && ch <= 0xffff)
					{
						tokenValue.Append(valCh); NextCh();
					}
					t.kind = 11; break;
				}
			case 28:
				{
					while (ch != CharCodes.dquote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.dquote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 29;
					}
					t.kind = 249; break; // NoSym
				}
			case 29:
				if (ch == CharCodes.dquote) { tokenValue.Append(valCh); NextCh(); goto case 30; }
				else { t.kind = 11; break; }
			case 30:
				{
					while (ch != CharCodes.dquote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.dquote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 29;
					}
					t.kind = 249; break; // NoSym
				}
			// States 31 to 34, reached from state 44, give kind 12.
			case 31:
				{
					while (ch == 0 || ch == CharCodes.dollar
						|| ch >= CharCodes.zero && ch <= CharCodes.nine
						|| ch >= CharCodes.A && ch <= CharCodes.Z
						|| ch == CharCodes.underscore
						|| ch >= CharCodes.a && ch <= CharCodes.z
						|| ch >= CharCodes.tilde && ch <= 0xffff)
					{
						tokenValue.Append(valCh); NextCh();
					}
					t.kind = 12; break;
				}
			case 32:
				{
					while (ch != CharCodes.dquote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.dquote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 33;
					}
					t.kind = 249; break; // NoSym
				}
			case 33:
				if (ch == CharCodes.dquote) { tokenValue.Append(valCh); NextCh(); goto case 34; }
				else { t.kind = 12; break; }
			case 34:
				{
					while (ch != CharCodes.dquote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.dquote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 33;
					}
					t.kind = 249; break; // NoSym
				}
			// States 35 to 38, reached from state 45, give kind 13.
			case 35:
				{
					while (ch == 0 || ch == CharCodes.dollar
						|| ch >= CharCodes.zero && ch <= CharCodes.nine
						|| ch >= CharCodes.A && ch <= CharCodes.Z
						|| ch == CharCodes.underscore
						|| ch >= CharCodes.a && ch <= CharCodes.z
						|| ch >= CharCodes.tilde && ch <= 0xffff)
					{
						tokenValue.Append(valCh); NextCh();
					}
					t.kind = 13; break;
				}
			case 36:
				{
					while (ch != CharCodes.dquote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.dquote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 37;
					}
					t.kind = 249; break; // NoSym
				}
			case 37:
				if (ch == CharCodes.dquote) { tokenValue.Append(valCh); NextCh(); goto case 38; }
				else { t.kind = 13; break; }
			case 38:
				{
					while (ch != CharCodes.dquote && ch != -1)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.dquote)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 37;
					}
					t.kind = 249; break; // NoSym
				}
			// States 39 and 40 are two-character comparisons reached from states 77 and 76 on '='.
			case 39: t.kind = 16; break;
			case 40: t.kind = 17; break;
			// State 41 reads integer digits; CharCodes.period moves to the fraction states from 46
			// and CharCodes.e to the exponent states from 5, otherwise kind 2. For "12.5e-3" the
			// path is 41, 46, 47, 49, 53, 52, ending as kind 3.
			case 41:
				{
					while (ch >= CharCodes.zero && ch <= CharCodes.nine)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.period)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 46;
					}
					if (ch == CharCodes.e)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 5;
					}
					t.kind = 2; break;
				}
			// State 42 follows a leading zero: a digit continues as state 41, so "07" is kind 2,
			// and CharCodes.x is the only way into the hex states.
			case 42:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 41; }
				else if (ch == CharCodes.period) { tokenValue.Append(valCh); NextCh(); goto case 46; }
				else if (ch == CharCodes.e) { tokenValue.Append(valCh); NextCh(); goto case 5; }
				else if (ch == CharCodes.x) { tokenValue.Append(valCh); NextCh(); goto case 18; }
				else { t.kind = 2; break; }
			// States 43 to 45 look at the character after the prefix: an identifier character or a
			// double quote continues the name, and anything else leaves the lone prefix character
			// with that state's kind (11, 12 or 13).
			case 43:
				if (ch == 0 || ch == '$'
					|| ch >= '0' && ch <= '9'
					|| ch >= 'A' && ch <= 'Z'
					|| ch == '_' || ch >= 'a' && ch <= 'z'
					|| ch >= '~' && ch <= (char)0xffff)
				{
					tokenValue.Append(valCh); NextCh(); goto case 27;
				}
				else if (ch == '"') { tokenValue.Append(valCh); NextCh(); goto case 28; }
				else { t.kind = 11; break; }
			case 44:
				if (ch == 0 || ch == '$'
					|| ch >= '0' && ch <= '9'
					|| ch >= 'A' && ch <= 'Z'
					|| ch == '_' || ch >= 'a' && ch <= 'z'
					|| ch >= '~' && ch <= (char)0xffff)
				{
					tokenValue.Append(valCh); NextCh(); goto case 31;
				}
				else if (ch == '"') { tokenValue.Append(valCh); NextCh(); goto case 32; }
				else { t.kind = 12; break; }
			case 45:
				if (ch == 0 || ch == '$'
					|| ch >= '0' && ch <= '9'
					|| ch >= 'A' && ch <= 'Z'
					|| ch == '_' || ch >= 'a' && ch <= 'z'
					|| ch >= '~' && ch <= (char)0xffff)
				{
					tokenValue.Append(valCh); NextCh(); goto case 35;
				}
				else if (ch == '"') { tokenValue.Append(valCh); NextCh(); goto case 36; }
				else { t.kind = 13; break; }
			// State 46 follows the period: "5." alone is already kind 3, a digit goes to 47 and
			// CharCodes.e to the exponent at 48.
			case 46:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 47; }
				else if (ch == CharCodes.e) { tokenValue.Append(valCh); NextCh(); goto case 48; }
				else { t.kind = 3; break; }
			// Fraction digits; a CharCodes.e after them needs an exponent through state 49.
			case 47:
				{
					while (ch >= CharCodes.zero && ch <= CharCodes.nine)
					{
						tokenValue.Append(valCh); NextCh();
					}
					if (ch == CharCodes.e)
					{
						tokenValue.Append(valCh); NextCh();
						goto case 49;
					}
					t.kind = 3; break;
				}
			// States 48, 50 and 51 read an exponent that comes right after the period, and states
			// 49, 52 and 53 one that comes after fraction digits; both end as kind 3, or as kind
			// 249 when no digit arrives.
			case 48:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 50; }
				else if (ch == CharCodes.plus || ch == CharCodes.minus) { tokenValue.Append(valCh); NextCh(); goto case 51; }
				else { t.kind = 249; break; } // NoSym
			case 49:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 52; }
				else if (ch == CharCodes.plus || ch == CharCodes.minus) { tokenValue.Append(valCh); NextCh(); goto case 53; }
				else { t.kind = 249; break; } // NoSym
			case 50:
				{
					while (ch >= CharCodes.zero && ch <= CharCodes.nine)
					{
						tokenValue.Append(valCh); NextCh();
					}
					t.kind = 3; break;
				}
			case 51:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 50; }
				else { t.kind = 249; break; } // NoSym
			case 52:
				{
					while (ch >= CharCodes.zero && ch <= CharCodes.nine)
					{
						tokenValue.Append(valCh); NextCh();
					}
					t.kind = 3; break;
				}
			case 53:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 52; }
				else { t.kind = 249; break; } // NoSym
			// States 54 to 73 have already consumed their whole token and only set its kind.
			case 54: t.kind = 149; break;
			case 55: t.kind = 150; break;
			case 56: t.kind = 151; break;
			case 57: t.kind = 152; break;
			case 58: t.kind = 165; break;
			case 59: t.kind = 166; break;
			case 60: t.kind = 167; break;
			case 61: t.kind = 169; break;
			case 62: t.kind = 170; break;
			case 63: t.kind = 171; break;
			case 64: t.kind = 172; break;
			case 65: t.kind = 173; break;
			case 66: t.kind = 174; break;
			case 67: t.kind = 175; break;
			case 68: t.kind = 180; break;
			case 69: t.kind = 184; break;
			case 70: t.kind = 186; break;
			case 71: t.kind = 246; break;
			case 72: t.kind = 247; break;
			case 73: t.kind = 248; break;
			// State 74: a digit turns this start into a fraction number through state 1,
			// CharCodes.star gives kind 166 through state 59, and anything else leaves kind 239.
			case 74:
				if (ch >= CharCodes.zero && ch <= CharCodes.nine) { tokenValue.Append(valCh); NextCh(); goto case 1; }
				else if (ch == CharCodes.star) { tokenValue.Append(valCh); NextCh(); goto case 59; }
				else { t.kind = 239; break; }
			// State 75: an identifier character or a double quote makes a kind 10 name, '=' gives
			// kind 186 through state 70, and anything else leaves kind 10 for the lone character.
			case 75:
				if (ch == 0 || ch == '$'
				|| ch >= '0' && ch <= '9'
					|| ch >= 'A' && ch <= 'Z'
					|| ch == '_' || ch >= 'a' && ch <= 'z'
					|| ch >= '~' && ch <= (char)0xffff)
				{
					tokenValue.Append(valCh); NextCh(); goto case 23;
				}
				else if (ch == '"') { tokenValue.Append(valCh); NextCh(); goto case 24; }
				else if (ch == '=') { tokenValue.Append(valCh); NextCh(); goto case 70; }
				else { t.kind = 10; break; }
			// State 76: '=' gives kind 17, '>' gives kind 170, otherwise kind 14.
			case 76:
				if (ch == '=') { tokenValue.Append(valCh); NextCh(); goto case 40; }
				else if (ch == '>') { tokenValue.Append(valCh); NextCh(); goto case 62; }
				else { t.kind = 14; break; }
			// State 77: '=' gives 16, '<' gives 169, '>' gives 247, otherwise 15.
			case 77:
				if (ch == '=') { tokenValue.Append(valCh); NextCh(); goto case 39; }
				else if (ch == '<') { tokenValue.Append(valCh); NextCh(); goto case 61; }
				else if (ch == '>') { tokenValue.Append(valCh); NextCh(); goto case 72; }
				else { t.kind = 15; break; }
			// State 78: a second '|' gives 173, otherwise 168.
			case 78:
				if (ch == '|') { tokenValue.Append(valCh); NextCh(); goto case 65; }
				else { t.kind = 168; break; }
			// State 79: a following '=' gives 248, otherwise 176.
			case 79:
				if (ch == '=') { tokenValue.Append(valCh); NextCh(); goto case 73; }
				else { t.kind = 176; break; }
			// State 80: a second '=' gives 246, otherwise 245.
			case 80:
				if (ch == '=') { tokenValue.Append(valCh); NextCh(); goto case 71; }
				else { t.kind = 245; break; }
			default: break;
		}
		// Every path that breaks out of the switch ends here, so t.val is the full text consumed,
		// also for kind 249.
		t.val = tokenValue.ToString();
		return t;
	}

	/// <summary>
	/// Reads a comment that starts with two '-' characters and runs to the first CharCodes.cr or
	/// Helpers.EOL, returning a LineCommentKind token whose value includes that line-end character.
	/// If the second character is not '-', it undoes its one-character look-ahead and returns null.
	/// </summary>
	protected Token ReadLineComment()
	{
		Token comment = new Token();
		comment.kind = LineCommentKind;
		comment.pos.pos = pos; comment.pos.col = pos - lineStart + 1; 
		comment.pos.line = line; comment.comment = true;
		// level starts at 1 and nothing raises it, so the first line end closes the comment.
		int level = 1;
		int startLine = line; 
		StringBuilder tokenValue = new StringBuilder();
		tokenValue.Append(valCh);
		// These saved values let a failed look-ahead be undone field by field.
		int saveLineStart = lineStart;
		int savepos = pos;
		int saveFilePos = fBuffer.Pos;
		int saveCh = ch;
		char saveValCh = valCh;
		// Reads one character ahead to see whether a second '-' follows.
		NextCh();
		if (ch == '-')
		{
			tokenValue.Append(valCh); NextCh();
			// Loops until a line end; at end of input it returns null with nothing restored, so
			// the comment text is dropped and NextToken then sees ch as -1 and returns kind 0.
			for (; ; )
			{
				if (ch == CharCodes.cr || ch == Helpers.EOL)
				{
					level--;
					if (level == 0)
					{
						// oldEols records how far line moved while the comment was read, line
						// minus startLine.
						oldEols = line - startLine;
						// The line-end character is kept in the value and consumed, so the next
						// token starts on the following character.
						tokenValue.Append(valCh); NextCh();
						comment.val = tokenValue.ToString();
						return comment;
					}
					else
					{
						tokenValue.Append(valCh); NextCh();
					}
				}
				else if (ch == -1) { return null; }
				else
				{
					tokenValue.Append(valCh); NextCh();
				}
			}

		}
		else
		{
			// line and lineStart are put back when the peeked character was Helpers.EOL, together
			// with pos, the buffer position, ch and valCh; NextToken then scans the lone '-'
			// through the start table.
			if (ch == Helpers.EOL) { line -= 1; lineStart = saveLineStart; }
			pos = savepos; fBuffer.Pos = saveFilePos; ch = saveCh; valCh = saveValCh;
			return null;
		}
	}

	/// <summary>
	/// Reads a comment from '/' and '*' up to the first '*' followed by '/', returning a
	/// BlockCommentKind token that keeps both delimiters; like ReadLineComment it undoes the
	/// look-ahead and returns null when the second character is not '*'.
	/// </summary>
	protected Token ReadBlockComment()
	{
		Token comment = new Token();
		comment.kind = BlockCommentKind;
		comment.pos.pos = pos; comment.pos.col = pos - lineStart + 1;
		comment.pos.line = line; comment.comment = true;
		// level is never raised, so the first closing pair ends the comment and an inner opening
		// pair is treated as plain text.
		int level = 1;
		int startLine = line;
		StringBuilder tokenValue = new StringBuilder();
		tokenValue.Append(valCh);
		int saveLineStart = lineStart;
		int savepos = pos;
		int saveFilePos = fBuffer.Pos;
		int saveCh = ch;
		char saveValCh = valCh;
		// Reads one character ahead to see whether '*' follows.
		NextCh();
		if (ch == '*')
		{
			tokenValue.Append(valCh); NextCh();

			for (; ; )
			{
				if (ch == '*')
				{
					tokenValue.Append(valCh); NextCh();
					if (ch == '/')
					{
						level--;
						if (level == 0)
						{
							// oldEols counts the line breaks inside the comment, line minus
							// startLine.
							oldEols = line - startLine;
							tokenValue.Append(valCh); NextCh();
							comment.val = tokenValue.ToString();
							return comment;
						}
						else
						{
							tokenValue.Append(valCh); NextCh();
						}
					}
				}
				else if (ch == -1) { return null; }
				else
				{
					// Any other character, line ends included, is kept as comment text.
					tokenValue.Append(valCh); NextCh();
				}
			}
		}
		else
		{
			// Same restore as in ReadLineComment; NextToken then scans the lone '/' through the
			// start table.
			if (ch == Helpers.EOL) { line -= 1; lineStart = saveLineStart; }
			pos = savepos; fBuffer.Pos = saveFilePos; ch = saveCh; valCh = saveValCh;
			return null;
		}

	}

}



#endregion // COCO
}
