/*
 * Splits query text into tokens using a table-driven state machine. InitInternal fills two
 * per-character tables held by the base scanner: ignore marks characters skipped before a token,
 * and start picks the first state for a token's leading character. NextToken skips ignored
 * characters and tries ReadBlockComment or ReadLineComment on a '/' or '-'. It then runs the state
 * machine, appending each consumed character to a buffer until some state returns a token with a
 * numeric kind. Word-like tokens then pass through CheckLiteral, which swaps the kind for a
 * keyword's kind, and NextToken depends on the tables InitInternal fills.
 */
using System;
using System.Text;

namespace CyviNix.SyveVio {
/// <summary>
/// Token kinds are plain integers here. The constants name some of them, while NextToken and
/// CheckLiteral assign kinds as numeric literals up to 359, plus ErrorKind for input that no state
/// accepts.
/// </summary>
internal class QueryScanner2 : BaseScanner {
	/// <summary>
	/// 65536 is the number of distinct UTF-16 code units, one more than the largest char value.
	/// </summary>
	public const int MaxCharCode = 65536;
	/// <summary>
	/// Kind given to every rejected token: a character whose start state is 0, or a state that
	/// cannot continue, returns a token with this kind and the characters read so far as its value.
	/// UnknownKind holds the same number.
	/// </summary>
	public const int ErrorKind = 360;
	public const int UnknownKind = 360;
	/// <summary>
	/// TokenKind0 through TokenKind200 each equal their own suffix. The scanning code below writes
	/// kinds as literals rather than through these names, so the constants and the literals are
	/// kept in step only by hand.
	/// </summary>
	public const int TokenKind0 = 0;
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
	public const int TokenKind147 = 147;
	public const int TokenKind148 = 148;
	public const int TokenKind149 = 149;
	public const int TokenKind150 = 150;
	public const int TokenKind151 = 151;
	public const int TokenKind152 = 152;
	public const int TokenKind153 = 153;
	public const int TokenKind154 = 154;
	public const int TokenKind155 = 155;
	public const int TokenKind156 = 156;
	public const int TokenKind157 = 157;
	public const int TokenKind158 = 158;
	public const int TokenKind159 = 159;
	public const int TokenKind160 = 160;
	public const int TokenKind161 = 161;
	public const int TokenKind162 = 162;
	public const int TokenKind163 = 163;
	public const int TokenKind164 = 164;
	public const int TokenKind165 = 165;
	public const int TokenKind166 = 166;
	public const int TokenKind167 = 167;
	public const int TokenKind168 = 168;
	public const int TokenKind169 = 169;
	public const int TokenKind170 = 170;
	public const int TokenKind171 = 171;
	public const int TokenKind172 = 172;
	public const int TokenKind173 = 173;
	public const int TokenKind174 = 174;
	public const int TokenKind175 = 175;
	public const int TokenKind176 = 176;
	public const int TokenKind177 = 177;
	public const int TokenKind178 = 178;
	public const int TokenKind179 = 179;
	public const int TokenKind180 = 180;
	public const int TokenKind181 = 181;
	public const int TokenKind182 = 182;
	public const int TokenKind183 = 183;
	public const int TokenKind184 = 184;
	public const int TokenKind185 = 185;
	public const int TokenKind186 = 186;
	public const int TokenKind187 = 187;
	public const int TokenKind188 = 188;
	public const int TokenKind189 = 189;
	public const int TokenKind190 = 190;
	public const int TokenKind191 = 191;
	public const int TokenKind192 = 192;
	public const int TokenKind193 = 193;
	public const int TokenKind194 = 194;
	public const int TokenKind195 = 195;
	public const int TokenKind196 = 196;
	public const int TokenKind197 = 197;
	public const int TokenKind198 = 198;
	public const int TokenKind199 = 199;
	public const int TokenKind200 = 200;

	/// <summary>
	/// Word list handed out by GetKeywords. Scanning itself does not read it, since CheckLiteral
	/// matches words through its own switch. Entries appear in mixed case, and some words occur
	/// twice in different case, such as ON and on, so a consumer comparing exactly can see two
	/// forms of one word.
	/// </summary>
	private static string[] keywords = new string[] {
		"table",
		"union",
		"all",
		"ntext",
		"left",
		"inner",
		"integer",
		"order",
		"money",
		"outer",
		"float",
		"right",
		"datetime",
		"full",
		"SELECT",
		"WHERE",
		"ON",
		"BETWEEN",
		"AFTER",
		"FROM",
		"bigint",
		"HAVING",
		"DISTINCT",
		"ASC",
		"badToken",
		"GROUP",
		"DESC",
		"DEFAULT",
		"GO",
		"exists",
		"count",
		"system_user",
		"tinyint",
		"CROSS",
		"ascii",
		"nchar",
		"convert",
		"timestamp",
		"degree",
		"convert_tz",
		"AND",
		"not",
		"INSERT",
		"in",
		"number",
		"explain",
		"bool",
		"instr",
		"dimension",
		"sum",
		"date",
		"at",
		"format",
		"time",
		"last",
		"created",
		"varying",
		"apps",
		"for",
		"value",
		"use",
		"no",
		"sql",
		"SHOW",
		"get",
		"language",
		"degrees",
		"hex",
		"glob",
		"universe",
		"authorization",
		"temp",
		"DESCRIBE",
		"common",
		"true",
		"before",
		"safe",
		"COMMIT",
		"either",
		"skew",
		"decode",
		"severity",
		"nullif",
		"upper",
		"to",
		"external",
		"ucase",
		"unknown",
		"slice",
		"month",
		"collation",
		"crc32",
		"engines",
		"coalesce",
		"on",
		"GRANT",
		"sin",
		"smallmoney",
		"sqlstate",
		"matched",
		"minute",
		"adddate",
		"busy",
		"update",
		"interrupt",
		"nvarchar",
		"double",
		"like",
		"datepart",
		"none",
		"count_distinct",
		"SELECT_TOP_VALUE",
		"localtimestamp",
		"holdlock",
		"abs",
		"boolean",
		"deallocate",
		"with",
		"rename",
		"columns",
		"addtime",
		"go",
		"id",
		"floor",
		"names",
		"concat",
		"replace",
		"utc_date",
		"session",
		"hours",
		"content",
		"trim",
		"sysdate",
		"access",
		"by",
		"rtrim",
		"some",
		"time_format",
		"round",
		"output",
		"description",
		"savepoint",
		"sign",
		"USE",
		"semi",
		"sqrt",
		"subdate",
		"join",
		"DROP",
		"milliseconds",
		"dow",
		"rights",
		"min",
		"blob",
		"soname",
		"truncate",
		"years",
		"tls",
		"csv",
		"crash",
		"precision",
		"hash",
		"inout",
		"dont",
		"bit",
		"char",
		"no_write_to_binlog",
		"ignore",
		"srid",
		"varbinary",
		"getdate",
		"bigserial",
		"unlock",
		"boston",
		"except",
		"grant",
		"quote",
		"base64",
		"authid",
		"rlike",
		"proc",
		"smallint",
		"approx_count_distinct",
		"yes",
		"distributed",
		"pi",
		"from_unixtime",
		"varchar",
		"chr",
		"also",
		"undefined",
		"ltrim",
		"sysdatetimeoffset",
		"inet6",
		"aggregate",
		"header",
		"create",
		"convert_from",
		"BEGIN",
		"busy_timeout",
		"replication",
		"year",
		"class_origin",
		"SOCKET",
		"right_shift",
		"degrade",
		"layout",
		"dayofmonth",
		"repair",
		"collate",
		"xor",
		"fix",
		"success",
		"implements",
		"current",
		"dual",
		"firstrow",
		"ada",
		"left_shift",
		"center",
		"binlog",
		"long",
		"pow",
		"COLLATE",
		"role",
		"cos",
		"floating",
		"session_user",
		"then",
		"schedule",
		"unsigned",
		"convert_tz_offset",
		"DATASPACE",
		"group",
		"avg",
		"returning",
		"datediff",
		"agent",
		"UBIQUITY",
		"sub",
		"SELECT_COLUMN",
		"owner",
		"attributes",
		"startuptable",
		"add_months",
		"postfix",
		"collation_catalog",
		"current_user",
		"aggregates",
		"variadic",
		"rows",
		"rp",
		"minutes",
		"case",
		"show",
		"current_timestamp",
		"assignment",
		"dow_num",
		"dayname",
		"assert",
		"file",
		"extended",
		"locks",
		"call",
		"new",
		"get_catalog",
		"call_extensions",
		"transact",
		"dow_int",
		"substring",
		"quoted_identifier",
		"join_rules",
		"year_day",
		"commit",
		"seconds",
		"point",
		"time_text",
		"session_date",
		"trailing",
		"distinctrow",
		"window",
		"sp_delay_pre_response",
		"use_issue_finished",
		"indexes",
		"max",
		"catalog_name",
		"full_stoplist",
		"table_name",
		"convert_tz_text",
		"serializable",
		"COUNT",
		"access_func",
		"replace_into",
		"delimiter",
		"out",
		"sysdatetime",
		"add_utc",
		"identity",
		"smalltalk",
		"mediumint",
		"collation_name",
		"lock_name",
		"json_arrayagg",
		"UPDATE",
		"domain",
		"pattern",
		"schema",
		"oasys",
		"border",
		"transaction",
		"else",
		"float4",
		"float8",
		"sec",
		"handle",
		"CATALOG",
		"restore",
		"unique",
		"integer4"
	};

	/// <summary>
	/// Fills the ignore and start tables by character code. Codes 1 to 32 are ignored. Start maps
	/// each token-starting character to its first state, where 0 means reject at once, and every
	/// code given no entry falls to DefaultState 18, the word state.
	/// </summary>
	public override void InitInternal() {
		var t = ignore;
		// Codes 1 through 32 cover the control characters and space, including tab, line feed and
		// carriage return. NextToken skips them only when AllowSpaces is set, and code 0 is left
		// out, so a NUL is not skipped.
		t[1] = true;
		t[2] = true;
		t[3] = true;
		t[4] = true;
		t[5] = true;
		t[6] = true;
		t[7] = true;
		t[8] = true;
		t[9] = true;
		t[10] = true;
		t[11] = true;
		t[12] = true;
		t[13] = true;
		t[14] = true;
		t[15] = true;
		t[16] = true;
		t[17] = true;
		t[18] = true;
		t[19] = true;
		t[20] = true;
		t[21] = true;
		t[22] = true;
		t[23] = true;
		t[24] = true;
		t[25] = true;
		t[26] = true;
		t[27] = true;
		t[28] = true;
		t[29] = true;
		t[30] = true;
		t[31] = true;
		t[32] = true;
		// Any code without an explicit entry below starts in state 18 and is read as a word. This
		// includes uppercase letters, '#', '_', lowercase letters other than n, NUL and everything
		// from 127 up.
		start.DefaultState = 18;
		// State 0 makes NextToken return a one-character ErrorKind token. Codes 1 to 32 map here,
		// which matters only when AllowSpaces is off and they are not skipped; '$', backslash,
		// ']', backtick and '}' also map to 0 below.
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
		// '!' goes to state 87, which needs a second character to form an operator. '<' (86) and
		// '>' (88) may extend to two characters, and the other operator characters, such as '%',
		// '&', '(', ')', '*', '+', ',', '-', '/', ';', '=', '^', '|' and '~', go to states that
		// end the token at once.
		start[33] = 87;
		// A double quote starts a quoted name read by state 22, and a single quote starts a string
		// read by state 27.
		start[34] = 22;
		start[36] = 0;
		start[37] = 74;
		start[38] = 72;
		start[39] = 27;
		start[40] = 64;
		start[41] = 65;
		start[42] = 67;
		start[43] = 70;
		start[44] = 63;
		start[45] = 71;
		// '.' goes to state 85, which reads a leading-dot number such as ".5", the pair ".*", or a
		// lone '.'.
		start[46] = 85;
		start[47] = 73;
		// '0' goes to state 49, the only state that can turn into a 0x hex literal; '1' to '9' go
		// to state 48.
		start[48] = 49;
		start[49] = 48;
		start[50] = 48;
		start[51] = 48;
		start[52] = 48;
		start[53] = 48;
		start[54] = 48;
		start[55] = 48;
		start[56] = 48;
		start[57] = 48;
		start[58] = 76;
		start[59] = 62;
		start[60] = 86;
		start[61] = 66;
		start[62] = 88;
		// '?' and '@' start parameter-style names in states 51 and 52.
		start[63] = 51;
		start[64] = 52;
		// '[' opens a bracketed name read by state 19.
		start[91] = 19;
		start[92] = 0;
		start[93] = 0;
		start[94] = 68;
		start[96] = 0;
		// Only lowercase 'n' goes to state 50, where a following quote makes a prefixed string.
		// Uppercase 'N' takes the default word state, so N'x' scans as the word N followed by a
		// plain string.
		start[110] = 50;
		// '{' opens the brace-delimited literal handled by states 8 to 17.
		start[123] = 8;
		start[124] = 69;
		start[125] = 0;
		start[126] = 75;
	}

	/// <summary>
	/// Lowercases the token text with the invariant culture and, when it equals a listed word,
	/// overwrites t.kind with that word's kind. Text matching no case keeps the kind the caller
	/// set. For example, "Select" becomes "select" and gets kind 27, while "Selects" from the word
	/// state stays kind 4.
	/// </summary>
	public override void CheckLiteral(Token t) {
		// t.val must be non-null because ToLowerInvariant is called on it; every caller sets val
		// from the buffer just before. Kinds are not contiguous: 107, 134 and 156 do not appear,
		// and the operator kinds set in NextToken use others, such as 201 and 229.
		switch (t.val.ToLowerInvariant()) {
			case "table":
				t.kind = 13;
				break;
			case "union":
				t.kind = 14;
				break;
			case "all":
				t.kind = 15;
				break;
			case "ntext":
				t.kind = 16;
				break;
			case "left":
				t.kind = 17;
				break;
			case "inner":
				t.kind = 18;
				break;
			case "integer":
				t.kind = 19;
				break;
			case "order":
				t.kind = 20;
				break;
			case "money":
				t.kind = 21;
				break;
			case "outer":
				t.kind = 22;
				break;
			case "float":
				t.kind = 23;
				break;
			case "right":
				t.kind = 24;
				break;
			case "datetime":
				t.kind = 25;
				break;
			case "full":
				t.kind = 26;
				break;
			case "select":
				t.kind = 27;
				break;
			case "where":
				t.kind = 28;
				break;
			case "on":
				t.kind = 29;
				break;
			case "between":
				t.kind = 30;
				break;
			case "after":
				t.kind = 31;
				break;
			case "from":
				t.kind = 32;
				break;
			case "bigint":
				t.kind = 33;
				break;
			case "having":
				t.kind = 34;
				break;
			case "distinct":
				t.kind = 35;
				break;
			case "asc":
				t.kind = 36;
				break;
			case "badtoken":
				t.kind = 37;
				break;
			case "group":
				t.kind = 38;
				break;
			case "desc":
				t.kind = 39;
				break;
			case "default":
				t.kind = 40;
				break;
			case "go":
				t.kind = 41;
				break;
			case "exists":
				t.kind = 42;
				break;
			case "count":
				t.kind = 43;
				break;
			case "system_user":
				t.kind = 44;
				break;
			case "tinyint":
				t.kind = 45;
				break;
			case "cross":
				t.kind = 46;
				break;
			case "ascii":
				t.kind = 47;
				break;
			case "nchar":
				t.kind = 48;
				break;
			case "convert":
				t.kind = 49;
				break;
			case "timestamp":
				t.kind = 50;
				break;
			case "degree":
				t.kind = 51;
				break;
			case "convert_tz":
				t.kind = 52;
				break;
			case "and":
				t.kind = 53;
				break;
			case "not":
				t.kind = 54;
				break;
			case "insert":
				t.kind = 55;
				break;
			case "in":
				t.kind = 56;
				break;
			case "number":
				t.kind = 57;
				break;
			case "explain":
				t.kind = 58;
				break;
			case "bool":
				t.kind = 59;
				break;
			case "instr":
				t.kind = 60;
				break;
			case "dimension":
				t.kind = 61;
				break;
			case "sum":
				t.kind = 62;
				break;
			case "date":
				t.kind = 63;
				break;
			case "at":
				t.kind = 64;
				break;
			case "format":
				t.kind = 65;
				break;
			case "time":
				t.kind = 66;
				break;
			case "last":
				t.kind = 67;
				break;
			case "created":
				t.kind = 68;
				break;
			case "varying":
				t.kind = 69;
				break;
			case "apps":
				t.kind = 70;
				break;
			case "for":
				t.kind = 71;
				break;
			case "value":
				t.kind = 72;
				break;
			case "use":
				t.kind = 73;
				break;
			case "no":
				t.kind = 74;
				break;
			case "sql":
				t.kind = 75;
				break;
			case "show":
				t.kind = 76;
				break;
			case "get":
				t.kind = 77;
				break;
			case "language":
				t.kind = 78;
				break;
			case "degrees":
				t.kind = 79;
				break;
			case "hex":
				t.kind = 80;
				break;
			case "glob":
				t.kind = 81;
				break;
			case "universe":
				t.kind = 82;
				break;
			case "authorization":
				t.kind = 83;
				break;
			case "temp":
				t.kind = 84;
				break;
			case "describe":
				t.kind = 85;
				break;
			case "common":
				t.kind = 86;
				break;
			case "true":
				t.kind = 87;
				break;
			case "before":
				t.kind = 88;
				break;
			case "safe":
				t.kind = 89;
				break;
			case "commit":
				t.kind = 90;
				break;
			case "either":
				t.kind = 91;
				break;
			case "skew":
				t.kind = 92;
				break;
			case "decode":
				t.kind = 93;
				break;
			case "severity":
				t.kind = 94;
				break;
			case "nullif":
				t.kind = 95;
				break;
			case "upper":
				t.kind = 96;
				break;
			case "to":
				t.kind = 97;
				break;
			case "external":
				t.kind = 98;
				break;
			case "ucase":
				t.kind = 99;
				break;
			case "unknown":
				t.kind = 100;
				break;
			case "slice":
				t.kind = 101;
				break;
			case "month":
				t.kind = 102;
				break;
			case "collation":
				t.kind = 103;
				break;
			case "crc32":
				t.kind = 104;
				break;
			case "engines":
				t.kind = 105;
				break;
			case "coalesce":
				t.kind = 106;
				break;
			case "grant":
				t.kind = 108;
				break;
			case "sin":
				t.kind = 109;
				break;
			case "smallmoney":
				t.kind = 110;
				break;
			case "sqlstate":
				t.kind = 111;
				break;
			case "matched":
				t.kind = 112;
				break;
			case "minute":
				t.kind = 113;
				break;
			case "adddate":
				t.kind = 114;
				break;
			case "busy":
				t.kind = 115;
				break;
			case "update":
				t.kind = 116;
				break;
			case "interrupt":
				t.kind = 117;
				break;
			case "nvarchar":
				t.kind = 118;
				break;
			case "double":
				t.kind = 119;
				break;
			case "like":
				t.kind = 120;
				break;
			case "datepart":
				t.kind = 121;
				break;
			case "none":
				t.kind = 122;
				break;
			case "count_distinct":
				t.kind = 123;
				break;
			case "select_top_value":
				t.kind = 124;
				break;
			case "localtimestamp":
				t.kind = 125;
				break;
			case "holdlock":
				t.kind = 126;
				break;
			case "abs":
				t.kind = 127;
				break;
			case "boolean":
				t.kind = 128;
				break;
			case "deallocate":
				t.kind = 129;
				break;
			case "with":
				t.kind = 130;
				break;
			case "rename":
				t.kind = 131;
				break;
			case "columns":
				t.kind = 132;
				break;
			case "addtime":
				t.kind = 133;
				break;
			case "id":
				t.kind = 135;
				break;
			case "floor":
				t.kind = 136;
				break;
			case "names":
				t.kind = 137;
				break;
			case "concat":
				t.kind = 138;
				break;
			case "replace":
				t.kind = 139;
				break;
			case "utc_date":
				t.kind = 140;
				break;
			case "session":
				t.kind = 141;
				break;
			case "hours":
				t.kind = 142;
				break;
			case "content":
				t.kind = 143;
				break;
			case "trim":
				t.kind = 144;
				break;
			case "sysdate":
				t.kind = 145;
				break;
			case "access":
				t.kind = 146;
				break;
			case "by":
				t.kind = 147;
				break;
			case "rtrim":
				t.kind = 148;
				break;
			case "some":
				t.kind = 149;
				break;
			case "time_format":
				t.kind = 150;
				break;
			case "round":
				t.kind = 151;
				break;
			case "output":
				t.kind = 152;
				break;
			case "description":
				t.kind = 153;
				break;
			case "savepoint":
				t.kind = 154;
				break;
			case "sign":
				t.kind = 155;
				break;
			case "semi":
				t.kind = 157;
				break;
			case "sqrt":
				t.kind = 158;
				break;
			case "subdate":
				t.kind = 159;
				break;
			case "join":
				t.kind = 160;
				break;
			case "drop":
				t.kind = 161;
				break;
			case "milliseconds":
				t.kind = 162;
				break;
			case "dow":
				t.kind = 163;
				break;
			case "rights":
				t.kind = 164;
				break;
			case "min":
				t.kind = 165;
				break;
			case "blob":
				t.kind = 166;
				break;
			case "soname":
				t.kind = 167;
				break;
			case "truncate":
				t.kind = 168;
				break;
			case "years":
				t.kind = 169;
				break;
			case "tls":
				t.kind = 170;
				break;
			case "csv":
				t.kind = 171;
				break;
			case "crash":
				t.kind = 172;
				break;
			case "precision":
				t.kind = 173;
				break;
			case "hash":
				t.kind = 174;
				break;
			case "inout":
				t.kind = 175;
				break;
			case "dont":
				t.kind = 176;
				break;
			case "bit":
				t.kind = 177;
				break;
			case "char":
				t.kind = 178;
				break;
			case "no_write_to_binlog":
				t.kind = 179;
				break;
			case "ignore":
				t.kind = 180;
				break;
			case "srid":
				t.kind = 181;
				break;
			case "varbinary":
				t.kind = 182;
				break;
			case "getdate":
				t.kind = 183;
				break;
			case "bigserial":
				t.kind = 184;
				break;
			case "unlock":
				t.kind = 185;
				break;
			case "boston":
				t.kind = 186;
				break;
			case "except":
				t.kind = 187;
				break;
			case "quote":
				t.kind = 189;
				break;
			case "base64":
				t.kind = 190;
				break;
			case "authid":
				t.kind = 191;
				break;
			case "rlike":
				t.kind = 192;
				break;
			case "proc":
				t.kind = 193;
				break;
			case "smallint":
				t.kind = 194;
				break;
			case "approx_count_distinct":
				t.kind = 195;
				break;
			case "yes":
				t.kind = 196;
				break;
			case "distributed":
				t.kind = 197;
				break;
			case "pi":
				t.kind = 198;
				break;
			case "from_unixtime":
				t.kind = 202;
				break;
			case "varchar":
				t.kind = 206;
				break;
			case "chr":
				t.kind = 207;
				break;
			case "also":
				t.kind = 208;
				break;
			case "undefined":
				t.kind = 209;
				break;
			case "ltrim":
				t.kind = 210;
				break;
			case "sysdatetimeoffset":
				t.kind = 211;
				break;
			case "inet6":
				t.kind = 212;
				break;
			case "aggregate":
				t.kind = 213;
				break;
			case "header":
				t.kind = 214;
				break;
			case "create":
				t.kind = 215;
				break;
			case "convert_from":
				t.kind = 216;
				break;
			case "begin":
				t.kind = 217;
				break;
			case "busy_timeout":
				t.kind = 218;
				break;
			case "replication":
				t.kind = 219;
				break;
			case "year":
				t.kind = 220;
				break;
			case "class_origin":
				t.kind = 221;
				break;
			case "socket":
				t.kind = 222;
				break;
			case "right_shift":
				t.kind = 223;
				break;
			case "degrade":
				t.kind = 224;
				break;
			case "layout":
				t.kind = 225;
				break;
			case "dayofmonth":
				t.kind = 226;
				break;
			case "repair":
				t.kind = 227;
				break;
			case "collate":
				t.kind = 228;
				break;
			case "xor":
				t.kind = 230;
				break;
			case "fix":
				t.kind = 231;
				break;
			case "success":
				t.kind = 232;
				break;
			case "implements":
				t.kind = 233;
				break;
			case "current":
				t.kind = 234;
				break;
			case "dual":
				t.kind = 235;
				break;
			case "firstrow":
				t.kind = 236;
				break;
			case "ada":
				t.kind = 237;
				break;
			case "left_shift":
				t.kind = 238;
				break;
			case "center":
				t.kind = 239;
				break;
			case "binlog":
				t.kind = 240;
				break;
			case "long":
				t.kind = 241;
				break;
			case "pow":
				t.kind = 242;
				break;
			case "role":
				t.kind = 244;
				break;
			case "cos":
				t.kind = 245;
				break;
			case "floating":
				t.kind = 257;
				break;
			case "session_user":
				t.kind = 258;
				break;
			case "then":
				t.kind = 259;
				break;
			case "schedule":
				t.kind = 260;
				break;
			case "unsigned":
				t.kind = 261;
				break;
			case "convert_tz_offset":
				t.kind = 262;
				break;
			case "dataspace":
				t.kind = 263;
				break;
			case "avg":
				t.kind = 265;
				break;
			case "asymmetric":
				t.kind = 267;
				break;
			case "returning":
				t.kind = 268;
				break;
			case "datediff":
				t.kind = 269;
				break;
			case "agent":
				t.kind = 270;
				break;
			case "ubiquity":
				t.kind = 271;
				break;
			case "sub":
				t.kind = 272;
				break;
			case "select_column":
				t.kind = 273;
				break;
			case "owner":
				t.kind = 274;
				break;
			case "attributes":
				t.kind = 275;
				break;
			case "startuptable":
				t.kind = 276;
				break;
			case "add_months":
				t.kind = 277;
				break;
			case "postfix":
				t.kind = 278;
				break;
			case "collation_catalog":
				t.kind = 279;
				break;
			case "current_user":
				t.kind = 280;
				break;
			case "aggregates":
				t.kind = 281;
				break;
			case "variadic":
				t.kind = 282;
				break;
			case "rows":
				t.kind = 283;
				break;
			case "rp":
				t.kind = 284;
				break;
			case "minutes":
				t.kind = 285;
				break;
			case "case":
				t.kind = 286;
				break;
			case "current_timestamp":
				t.kind = 288;
				break;
			case "assignment":
				t.kind = 289;
				break;
			case "dow_num":
				t.kind = 290;
				break;
			case "dayname":
				t.kind = 291;
				break;
			case "assert":
				t.kind = 292;
				break;
			case "file":
				t.kind = 293;
				break;
			case "extended":
				t.kind = 294;
				break;
			case "locks":
				t.kind = 295;
				break;
			case "call":
				t.kind = 296;
				break;
			case "new":
				t.kind = 297;
				break;
			case "get_catalog":
				t.kind = 298;
				break;
			case "call_extensions":
				t.kind = 299;
				break;
			case "transact":
				t.kind = 300;
				break;
			case "dow_int":
				t.kind = 301;
				break;
			case "substring":
				t.kind = 302;
				break;
			case "quoted_identifier":
				t.kind = 303;
				break;
			case "join_rules":
				t.kind = 304;
				break;
			case "year_day":
				t.kind = 305;
				break;
			case "seconds":
				t.kind = 307;
				break;
			case "point":
				t.kind = 308;
				break;
			case "time_text":
				t.kind = 309;
				break;
			case "session_date":
				t.kind = 310;
				break;
			case "trailing":
				t.kind = 311;
				break;
			case "distinctrow":
				t.kind = 312;
				break;
			case "window":
				t.kind = 313;
				break;
			case "sp_delay_pre_response":
				t.kind = 314;
				break;
			case "use_issue_finished":
				t.kind = 315;
				break;
			case "indexes":
				t.kind = 316;
				break;
			case "max":
				t.kind = 317;
				break;
			case "catalog_name":
				t.kind = 318;
				break;
			case "full_stoplist":
				t.kind = 319;
				break;
			case "table_name":
				t.kind = 320;
				break;
			case "convert_tz_text":
				t.kind = 321;
				break;
			case "serializable":
				t.kind = 322;
				break;
			case "access_func":
				t.kind = 324;
				break;
			case "replace_into":
				t.kind = 325;
				break;
			case "delimiter":
				t.kind = 326;
				break;
			case "out":
				t.kind = 327;
				break;
			case "sysdatetime":
				t.kind = 328;
				break;
			case "add_utc":
				t.kind = 329;
				break;
			case "identity":
				t.kind = 330;
				break;
			case "smalltalk":
				t.kind = 331;
				break;
			case "mediumint":
				t.kind = 332;
				break;
			case "collation_name":
				t.kind = 333;
				break;
			case "lock_name":
				t.kind = 334;
				break;
			case "json_arrayagg":
				t.kind = 335;
				break;
			case "domain":
				t.kind = 337;
				break;
			case "pattern":
				t.kind = 338;
				break;
			case "schema":
				t.kind = 339;
				break;
			case "oasys":
				t.kind = 340;
				break;
			case "border":
				t.kind = 341;
				break;
			case "transaction":
				t.kind = 342;
				break;
			case "else":
				t.kind = 343;
				break;
			case "float4":
				t.kind = 344;
				break;
			case "float8":
				t.kind = 345;
				break;
			case "sec":
				t.kind = 346;
				break;
			case "handle":
				t.kind = 347;
				break;
			case "catalog":
				t.kind = 348;
				break;
			case "restore":
				t.kind = 349;
				break;
			case "unique":
				t.kind = 350;
				break;
			case "integer4":
				t.kind = 351;
				break;
		}
	}

	/// <summary>
	/// Returns the static keywords array itself, so a caller that writes into it changes the list
	/// every instance returns.
	/// </summary>
	public override string[] GetKeywords() {
		return keywords;
	}

	/// <summary>
	/// Produces one token per call: a comment token, an end-of-input token, an ErrorKind token, or
	/// a token built by the state machine. Each carries its start position and the consumed text.
	/// Comment tokens are returned to the caller as well, marked by comment = true.
	/// </summary>
	public override Token NextToken() {
		// The -1 test comes before the ignore lookup, so the table is never indexed with -1.
		if (AllowSpaces)
			while (ch != -1 && ignore[ch]) NextCh();
		if (AllowComments && (ch == '/' || ch == '-')) {
			if (ch == '/')
			{
				var t0 = ReadBlockComment();
				if (t0 != null)
					return t0;
			}
			
			// Also reached after a failed block-comment attempt, but that reader has put ch back
			// to '/', so this test passes only when the token began with '-'.
			if (ch == '-')
			{
				var t1 = ReadLineComment();
				if (t1 != null)
					return t1;
			}
		}

		// A fresh buffer is used per call. Every state appends valCh before calling NextCh, so val
		// equals exactly the characters consumed, with quotes, brackets and prefixes included.
		StringBuilder buffer = new StringBuilder();
		Token t = new Token();
		// The position is recorded before any character is consumed, and col is 1-based. For
		// example, pos 14 with lineStart 10 gives column 5.
		t.pos.pos = pos; t.pos.col = pos-lineStart+1; t.pos.line = line;
		int state;
		// The start state is taken from the current character before NextCh moves on. That
		// character is appended in every case, so even an ErrorKind or end-of-input token carries
		// it in val.
		if (ch == Helpers.EOF)
			state = -1;
		else
			state = (int)start[ch];
		buffer.Append(valCh);
		NextCh();

		// The end-of-input token is built only after NextCh has already been called once; its kind
		// comes from Helpers.eofSym.
		if (state == -1) {
			t.kind = Helpers.eofSym;
			t.val = buffer.ToString();
			return t;
		}

		// Start state 0 marks a character that cannot begin any token. It is returned alone as
		// ErrorKind, and the next call resumes after it.
		if (state == 0) {
			t.kind = ErrorKind;
			t.val = buffer.ToString();
			return t;
		}

		// Inside the switch, break only leaves the switch, and the loop then dispatches on the
		// newly set state. Each state either sets state and breaks to continue, or sets kind and
		// val and returns.
		while (true) {
		switch (state) {
			// States 1 to 4 continue a number that began with '.' and a digit: more digits, then
			// an optional lowercase 'e' exponent with an optional sign. ".5" returns kind 2, while
			// ".5e" followed by a non-digit returns ErrorKind holding ".5e".
			case 1: {
				while (ch >= 48 && ch <= 57) { buffer.Append(valCh); NextCh(); }
				if (ch == 'e') { buffer.Append(valCh); NextCh(); state = 2; break; }
				t.kind = 2; t.val = buffer.ToString(); return t; }
			case 2: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 4; break; }
				else if (ch == '+' || ch=='-') { buffer.Append(valCh); NextCh(); state = 3; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 3: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 4; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 4: {
				while (ch >= 48 && ch <= 57) { buffer.Append(valCh); NextCh(); }
				t.kind = 2; t.val = buffer.ToString(); return t; }
			// States 5 to 7 finish an integer followed by 'e' (from state 48 or 49), and at least
			// one digit, optionally after a sign, is required. "12e5" and "12e-5" give kind 2, and
			// "12e" alone is ErrorKind. Uppercase 'E' is not matched, so "12E5" scans as kind 1
			// "12" and then the word "E5".
			case 5: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 7; break; }
				else if (ch == '+' || ch=='-') { buffer.Append(valCh); NextCh(); state = 6; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 6: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 7; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 7: {
				while (ch >= 48 && ch <= 57) { buffer.Append(valCh); NextCh(); }
				t.kind = 2; t.val = buffer.ToString(); return t; }
			// States 8 to 17 read a braced literal in this order: '{', optional whitespace, 'd' or
			// 't' (with an optional 's' after 't'), optional whitespace, an optional 'n', a
			// single-quoted string, optional whitespace and '}'. Each whitespace slot accepts
			// exactly one tab, line feed, carriage return or space. For example, "{d 'abc'}"
			// passes through states 8, 10, 11, 13, 14 and 17 and returns kind 3.
			case 8: {
				if ((ch >= 9 && ch <= 10) || ch == 13 || ch == 32) { buffer.Append(valCh); NextCh(); state = 9; break; }
				else if (ch == 't') { buffer.Append(valCh); NextCh(); state = 53; break; }
				else if (ch == 'd') { buffer.Append(valCh); NextCh(); state = 10; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 9: {
				if (ch == 't') { buffer.Append(valCh); NextCh(); state = 53; break; }
				else if (ch == 'd') { buffer.Append(valCh); NextCh(); state = 10; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// Reached after 'd' or "ts". Only one whitespace character is accepted before the
			// optional 'n' or the quote, so "{d  'x'}" with two spaces is ErrorKind.
			case 10: {
				if ((ch >= 9 && ch <= 10) || ch == 13 || ch == 32) { buffer.Append(valCh); NextCh(); state = 11; break; }
				else if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 13; break; }
				else if (ch == 'n') { buffer.Append(valCh); NextCh(); state = 12; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 11: {
				if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 13; break; }
				else if (ch == 'n') { buffer.Append(valCh); NextCh(); state = 12; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 12: {
				if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 13; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// Reading to the closing quote also stops at end of input, which yields ErrorKind with
			// the partial text; every quoted state below stops the same way.
			case 13: {
				while (ch != '\'' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 14; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// After a closing quote, a second quote directly following it (state 16) is a doubled
			// quote inside the string, as in 'it''s', and reading resumes. A single whitespace
			// character or '}' ends the string part instead.
			case 14: {
				if ((ch >= 9 && ch <= 10) || ch == 13 || ch == 32) { buffer.Append(valCh); NextCh(); state = 15; break; }
				else if (ch == '}') { buffer.Append(valCh); NextCh(); state = 17; break; }
				else if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 16; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 15: {
				if (ch == '}') { buffer.Append(valCh); NextCh(); state = 17; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 16: {
				while (ch != '\'' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 14; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 17: {
				t.kind = 3; t.val = buffer.ToString(); return t; }
			// Word state: consumes NUL, '#', '$', digits, '@', ASCII letters, '_' and every code
			// from 127 up, then returns kind 4 passed through CheckLiteral. "from" becomes kind
			// 32, while "from1" stays 4. Characters such as '.', '[' or '-' end the word, so "a.b"
			// is three tokens.
			case 18: {
				while (ch == 0 || (ch >= 35 && ch <= 36) || (ch >= 48 && ch <= 57) || (ch >= 64 && ch <= 90) || ch == '_' || (ch >= 97 && ch <= 122) || ch >= 127) { buffer.Append(valCh); NextCh(); }
				t.kind = 4; t.val = buffer.ToString(); CheckLiteral(t); return t; }
			// States 19 to 21 read a bracketed name, where "]]" stands for a literal bracket.
			// After each ']', state 20 checks the next character, and a second ']' sends reading
			// on through state 21. "[a]]b]" is one kind-5 token; CheckLiteral is not applied, so
			// "[select]" does not become a keyword.
			case 19: {
				while (ch != ']' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == ']') { buffer.Append(valCh); NextCh(); state = 20; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 20: {
				if (ch == ']') { buffer.Append(valCh); NextCh(); state = 21; break; }
				else {t.kind = 5; t.val = buffer.ToString(); return t; } }
			case 21: {
				while (ch != ']' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == ']') { buffer.Append(valCh); NextCh(); state = 20; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// States 22 to 24 follow the same rules for double-quoted names, where doubling '"'
			// embeds one, and return kind 6.
			case 22: {
				while (ch != '"' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '"') { buffer.Append(valCh); NextCh(); state = 23; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 23: {
				if (ch == '"') { buffer.Append(valCh); NextCh(); state = 24; break; }
				else {t.kind = 6; t.val = buffer.ToString(); return t; } }
			case 24: {
				while (ch != '"' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '"') { buffer.Append(valCh); NextCh(); state = 23; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// States 25 and 26 read the digits of a 0x literal, and only 0 to 9 and lowercase a to
			// f count. "0x1f" is kind 7, while "0x1F" ends at "0x1" and 'F' begins a word. "0x"
			// with no digit is ErrorKind.
			case 25: {
				if ((ch >= 48 && ch <= 57) || (ch >= 97 && ch <= 102)) { buffer.Append(valCh); NextCh(); state = 26; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 26: {
				while ((ch >= 48 && ch <= 57) || (ch >= 97 && ch <= 102)) { buffer.Append(valCh); NextCh(); }
				t.kind = 7; t.val = buffer.ToString(); return t; }
			// States 27 to 29 read a single-quoted string as kind 8, with '' standing for one
			// quote inside. For example, 'it''s' is one token whose val keeps all the quotes,
			// while an unclosed string reaches end of input and returns ErrorKind.
			case 27: {
				while (ch != '\'' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 28; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 28: {
				if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 29; break; }
				else {t.kind = 8; t.val = buffer.ToString(); return t; } }
			case 29: {
				while (ch != '\'' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 28; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// States 30 to 32 apply the same string rules after a leading lowercase n and return
			// kind 9, with the n kept in val.
			case 30: {
				while (ch != '\'' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 31; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 31: {
				if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 32; break; }
				else {t.kind = 9; t.val = buffer.ToString(); return t; } }
			case 32: {
				while (ch != '\'' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 31; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// States 33 to 39 finish a name introduced by '?', and every branch returns kind 10
			// with the '?' included. The name may continue as a word-like tail (33), a bracketed
			// tail (34 to 36) or a double-quoted tail (37 to 39). Unlike the plain word state,
			// these tokens are not run through CheckLiteral.
			case 33: {
				while (ch == 0 || (ch >= 35 && ch <= 36) || (ch >= 48 && ch <= 57) || (ch >= 64 && ch <= 90) || ch == '_' || (ch >= 97 && ch <= 122) || ch >= 127) { buffer.Append(valCh); NextCh(); }
				t.kind = 10; t.val = buffer.ToString(); return t; }
			case 34: {
				while (ch != ']' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == ']') { buffer.Append(valCh); NextCh(); state = 35; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 35: {
				if (ch == ']') { buffer.Append(valCh); NextCh(); state = 36; break; }
				else {t.kind = 10; t.val = buffer.ToString(); return t; } }
			case 36: {
				while (ch != ']' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == ']') { buffer.Append(valCh); NextCh(); state = 35; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 37: {
				while (ch != '"' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '"') { buffer.Append(valCh); NextCh(); state = 38; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 38: {
				if (ch == '"') { buffer.Append(valCh); NextCh(); state = 39; break; }
				else {t.kind = 10; t.val = buffer.ToString(); return t; } }
			case 39: {
				while (ch != '"' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '"') { buffer.Append(valCh); NextCh(); state = 38; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// States 40 to 46 do the same after a single '@' and return kind 11. State 40 uses the
			// full word set, so "@a1" continues after its first letter.
			case 40: {
				while (ch == 0 || (ch >= 35 && ch <= 36) || (ch >= 48 && ch <= 57) || (ch >= 64 && ch <= 90) || ch == '_' || (ch >= 97 && ch <= 122) || ch >= 127) { buffer.Append(valCh); NextCh(); }
				t.kind = 11; t.val = buffer.ToString(); return t; }
			case 41: {
				while (ch != ']' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == ']') { buffer.Append(valCh); NextCh(); state = 42; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 42: {
				if (ch == ']') { buffer.Append(valCh); NextCh(); state = 43; break; }
				else {t.kind = 11; t.val = buffer.ToString(); return t; } }
			case 43: {
				while (ch != ']' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == ']') { buffer.Append(valCh); NextCh(); state = 42; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 44: {
				while (ch != '"' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '"') { buffer.Append(valCh); NextCh(); state = 45; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 45: {
				if (ch == '"') { buffer.Append(valCh); NextCh(); state = 46; break; }
				else {t.kind = 11; t.val = buffer.ToString(); return t; } }
			case 46: {
				while (ch != '"' && ch != Helpers.EOF) { buffer.Append(valCh); NextCh(); }
				if (ch == '"') { buffer.Append(valCh); NextCh(); state = 45; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// State 47 follows "@@". It reads the word tail, sets kind 12 and calls CheckLiteral
			// on the whole text, including both '@' characters.
			case 47: {
				while (ch == 0 || (ch >= 35 && ch <= 36) || (ch >= 48 && ch <= 57) || (ch >= 64 && ch <= 90) || ch == '_' || (ch >= 97 && ch <= 122) || ch >= 127) { buffer.Append(valCh); NextCh(); }
				t.kind = 12; t.val = buffer.ToString(); CheckLiteral(t); return t; }
			// Integer part of a number starting with 1 to 9: more digits, then '.' moves to the
			// fraction states 54 to 61 and lowercase 'e' to the exponent states 5 to 7. Anything
			// else returns kind 1, so "42" is kind 1 and "42." is kind 2.
			case 48: {
				while (ch >= 48 && ch <= 57) { buffer.Append(valCh); NextCh(); }
				if (ch == '.') { buffer.Append(valCh); NextCh(); state = 54; break; }
				else if (ch == 'e') { buffer.Append(valCh); NextCh(); state = 5; break; }
				else {t.kind = 1; t.val = buffer.ToString(); return t; } }
			// After a leading '0', a digit continues as an ordinary integer, so "007" is kind 1.
			// 'x' is tried only here, which is why only numbers starting with 0 can be hex.
			case 49: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 48; break; }
				else if (ch == '.') { buffer.Append(valCh); NextCh(); state = 54; break; }
				else if (ch == 'e') { buffer.Append(valCh); NextCh(); state = 5; break; }
				else if (ch == 'x') { buffer.Append(valCh); NextCh(); state = 25; break; }
				else {t.kind = 1; t.val = buffer.ToString(); return t; } }
			// After a lowercase 'n', a word character continues in the plain word state 18 and a
			// quote begins the n-prefixed string. Anything else returns the one-letter word "n" as
			// kind 4.
			case 50: {
				if (ch == 0 || (ch >= 35 && ch <= 36) || (ch >= 48 && ch <= 57) || (ch >= 64 && ch <= 90) || ch == '_' || (ch >= 97 && ch <= 122) || ch >= 127) { buffer.Append(valCh); NextCh(); state = 18; break; }
				else if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 30; break; }
				else {
				t.kind = 4; t.val = buffer.ToString(); CheckLiteral(t); return t; } }
			// A bare '?' followed by anything else is still a valid kind-10 token, whereas a bare
			// '@' in state 52 is ErrorKind.
			case 51: {
				if (ch == 0 || (ch >= 35 && ch <= 36) || (ch >= 48 && ch <= 57) || (ch >= 64 && ch <= 90) || ch == '_' || (ch >= 97 && ch <= 122) || ch >= 127) { buffer.Append(valCh); NextCh(); state = 33; break; }
				else if (ch == '[') { buffer.Append(valCh); NextCh(); state = 34; break; }
				else if (ch == '"') { buffer.Append(valCh); NextCh(); state = 37; break; }
				else {t.kind = 10; t.val = buffer.ToString(); return t; } }
			// Only a letter, '_', '#', NUL or code 127 and up may follow a single '@'. Digits and
			// '$' here yield ErrorKind, so "@1" returns "@" as an error and then scans "1"
			// separately.
			case 52: {
				if (ch == 0 || ch == '#' || (ch >= 65 && ch <= 90) || ch == '_' || (ch >= 97 && ch <= 122) || ch >= 127) { buffer.Append(valCh); NextCh(); state = 40; break; }
				else if (ch == '[') { buffer.Append(valCh); NextCh(); state = 41; break; }
				else if (ch == '"') { buffer.Append(valCh); NextCh(); state = 44; break; }
				else if (ch == '@') { buffer.Append(valCh); NextCh(); state = 47; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// Follows "{t": an 's' continues as "{ts", and whitespace, 'n' or a quote may also
			// follow the 't' directly, just as after 'd'.
			case 53: {
				if ((ch >= 9 && ch <= 10) || ch == 13 || ch == 32) { buffer.Append(valCh); NextCh(); state = 11; break; }
				else if (ch == 's') { buffer.Append(valCh); NextCh(); state = 10; break; }
				else if (ch == '\'') { buffer.Append(valCh); NextCh(); state = 13; break; }
				else if (ch == 'n') { buffer.Append(valCh); NextCh(); state = 12; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// Fraction part after "digits.": "3.14" and "3." return kind 2. An 'e' goes to
			// exponent state 56 or 57, where a digit is required after the optional sign, so "3.e"
			// followed by a non-digit is ErrorKind.
			case 54: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 55; break; }
				else if (ch == 'e') { buffer.Append(valCh); NextCh(); state = 56; break; }
				else {t.kind = 2; t.val = buffer.ToString(); return t; } }
			case 55: {
				while (ch >= 48 && ch <= 57) { buffer.Append(valCh); NextCh(); }
				if (ch == 'e') { buffer.Append(valCh); NextCh(); state = 57; break; }
				else {t.kind = 2; t.val = buffer.ToString(); return t; } }
			case 56: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 58; break; }
				else if (ch == '+' || ch=='-') { buffer.Append(valCh); NextCh(); state = 59; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 57: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 60; break; }
				else if (ch == '+' || ch=='-') { buffer.Append(valCh); NextCh(); state = 61; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 58: {
				while (ch >= 48 && ch <= 57) { buffer.Append(valCh); NextCh(); }
				t.kind = 2; t.val = buffer.ToString(); return t; }
			case 59: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 58; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 60: {
				while (ch >= 48 && ch <= 57) { buffer.Append(valCh); NextCh(); }
				t.kind = 2; t.val = buffer.ToString(); return t; }
			case 61: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 60; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// States 62 to 75 end a single-character operator at once. The kind depends only on
			// the starting character per the start table, e.g. ';' gives 201 and ',' gives 203.
			case 62: {
				t.kind = 201; t.val = buffer.ToString(); return t; }
			case 63: {
				t.kind = 203; t.val = buffer.ToString(); return t; }
			case 64: {
				t.kind = 204; t.val = buffer.ToString(); return t; }
			case 65: {
				t.kind = 205; t.val = buffer.ToString(); return t; }
			case 66: {
				t.kind = 229; t.val = buffer.ToString(); return t; }
			case 67: {
				t.kind = 246; t.val = buffer.ToString(); return t; }
			case 68: {
				t.kind = 247; t.val = buffer.ToString(); return t; }
			case 69: {
				t.kind = 248; t.val = buffer.ToString(); return t; }
			case 70: {
				t.kind = 249; t.val = buffer.ToString(); return t; }
			case 71: {
				t.kind = 250; t.val = buffer.ToString(); return t; }
			case 72: {
				t.kind = 251; t.val = buffer.ToString(); return t; }
			case 73: {
				t.kind = 252; t.val = buffer.ToString(); return t; }
			case 74: {
				t.kind = 253; t.val = buffer.ToString(); return t; }
			case 75: {
				t.kind = 254; t.val = buffer.ToString(); return t; }
			// ':' must be followed by a second ':' to form the kind-256 token; a lone ':' is
			// returned as ErrorKind.
			case 76: {
				if (ch == ':') { buffer.Append(valCh); NextCh(); state = 77; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			case 77: {
				t.kind = 256; t.val = buffer.ToString(); return t; }
			// Reached from state 85 when '.' is followed by '*', so ".*" is one kind-266 token.
			case 78: {
				t.kind = 266; t.val = buffer.ToString(); return t; }
			// States 79 to 84 are the two-character comparison operators completed in states 86 to
			// 88.
			case 79: {
				t.kind = 352; t.val = buffer.ToString(); return t; }
			case 80: {
				t.kind = 353; t.val = buffer.ToString(); return t; }
			case 81: {
				t.kind = 354; t.val = buffer.ToString(); return t; }
			case 82: {
				t.kind = 355; t.val = buffer.ToString(); return t; }
			case 83: {
				t.kind = 357; t.val = buffer.ToString(); return t; }
			case 84: {
				t.kind = 358; t.val = buffer.ToString(); return t; }
			// '.' followed by a digit reads a number such as ".5", and followed by '*' it forms
			// ".*". Otherwise it is a lone '.' of kind 255.
			case 85: {
				if ((ch >= 48 && ch <= 57)) { buffer.Append(valCh); NextCh(); state = 1; break; }
				else if (ch == '*') { buffer.Append(valCh); NextCh(); state = 78; break; }
				else {t.kind = 255; t.val = buffer.ToString(); return t; } }
			// '<' extends with '>' (kind 352) or '=' (kind 354), and alone it is kind 356. The
			// longer form is always taken, so "<=" is one token rather than '<' followed by '='.
			case 86: {
				if (ch == '>') { buffer.Append(valCh); NextCh(); state = 79; break; }
				else if (ch == '=') { buffer.Append(valCh); NextCh(); state = 81; break; }
				else {t.kind = 356; t.val = buffer.ToString(); return t; } }
			// '!' must be followed by '=', '>' or '<' (kinds 353, 355 and 358); a lone '!' is
			// ErrorKind.
			case 87: {
				if (ch == '=') { buffer.Append(valCh); NextCh(); state = 80; break; }
				else if (ch == '>') { buffer.Append(valCh); NextCh(); state = 82; break; }
				else if (ch == '<') { buffer.Append(valCh); NextCh(); state = 84; break; }
				else {t.kind = ErrorKind; t.val = buffer.ToString(); return t; } }
			// '>' extends only with '=' (kind 357), and alone it is kind 359.
			case 88: {
				if (ch == '=') { buffer.Append(valCh); NextCh(); state = 83; break; }
				else {t.kind = 359; t.val = buffer.ToString(); return t; } }
			// A state number with no case returns the text without setting kind, so the token
			// keeps whatever kind the Token constructor gave it.
			default: {
				t.val = buffer.ToString(); return t; }
		} }
	}

	protected Token ReadBlockComment() {
		Token t = new Token();
		Token token = t;
		token.pos.pos = pos;
		token.pos.col = pos-lineStart+1;
		token.pos.line = line;
		t.kind = 199;
		t.comment = true;
		int level = 1, line0 = line;
		StringBuilder buffer = new StringBuilder();
		buffer.Append(valCh);
		// Saves the position, line start, underlying buffer position, current character and its
		// value, so a failed attempt can undo the single NextCh below.
		int lineStart0 = lineStart, pos0 = pos, fPos0 = fBuffer.Pos;
		int ch0 = ch;
		char valch0 = valCh;
		NextCh();
		if (ch == '*') {
			buffer.Append(valCh);
			NextCh();
			while (true) {
				if (ch == '*') {
					buffer.Append(valCh);
					NextCh();
					if (ch == '/') {
						level--;
						if (level == 0) {
							oldEols = line-line0;
							buffer.Append(valCh);
							NextCh();
							t.val = buffer.ToString();
							return t;
						} else {
							buffer.Append(valCh);
							NextCh();
						}
					}
				} else if (ch == '/') {
					buffer.Append(valCh);
					NextCh();
					if (ch == '*') {
						level++;
						buffer.Append(valCh);
						NextCh();
					}
				} else if (ch == Helpers.EOF) return null;
				else {
					buffer.Append(valCh);
					NextCh();
				}
			}
		} else {
			// Undoes the one character of lookahead. If that character was an end-of-line, line
			// and lineStart are set back as well, keeping them in step with the restored pos and
			// fBuffer.Pos.
			if (ch == Helpers.EOL) { line--; lineStart = lineStart0; }
			pos = pos0; fBuffer.Pos = fPos0;
		}
		// Restoring ch and valCh puts '/' back as the current character, which NextToken then
		// scans normally.
		ch = ch0; valCh = valch0;
		return null;
	}

	/// <summary>
	/// Follows the same protocol as ReadBlockComment for "--" comments. It returns a kind-200
	/// comment token running up to and including the first carriage return or line feed. When the
	/// next character is not '-', it restores the reader to the '-' and returns null.
	/// </summary>
	protected Token ReadLineComment() {
		Token t = new Token();
		Token token = t;
		token.pos.pos = pos;
		token.pos.col = pos-lineStart+1;
		token.pos.line = line;
		t.kind = 200;
		t.comment = true;
		// level starts at 1 and the first line break takes it to 0, so the comment ends at its
		// first '\r' or '\n'. For a "\r\n" pair only the '\r' is consumed, and the '\n' is left
		// for the whitespace skip of the next call.
		int level = 1, line0 = line;
		StringBuilder buffer = new StringBuilder();
		buffer.Append(valCh);
		int lineStart0 = lineStart, pos0 = pos, fPos0 = fBuffer.Pos;
		int ch0 = ch;
		char valch0 = valCh;
		NextCh();
		if (ch == '-') {
			buffer.Append(valCh);
			NextCh();
			while (true) {
				// A comment reaching end of input without a line break returns null and leaves the
				// reader there, so the next step yields the end-of-input token and the comment
				// text is not returned.
				if (ch == '\r' || ch == '\n') {
					level--;
					if (level == 0) { oldEols = line-line0;
						buffer.Append(valCh);
						NextCh();
						t.val = buffer.ToString();
						return t;
					} else {
						buffer.Append(valCh);
						NextCh();
					}
				} else if (ch == Helpers.EOF) return null;
				else {
					buffer.Append(valCh);
					NextCh();
				}
			}
		} else {
			// Rollback for a '-' not followed by '-', so "a-b" scans its '-' as the kind-250
			// operator.
			if (ch == Helpers.EOL) { line--; lineStart = lineStart0; }
			pos = pos0; fBuffer.Pos = fPos0;
		}
		ch = ch0; valCh = valch0;
		return null;
	}

}
}
