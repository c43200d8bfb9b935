/*
 * Turns PostgreSQL query text into tokens for a parser built on BaseScanner, reading characters
 * through the inherited ch, valCh, pos, line, lineStart and fBuffer state. InitInternal must fill
 * the ignore and start tables before NextToken runs. NextToken skips ignored characters and
 * comments, picks a state from start for the first character of each token, and follows a
 * hand-written state machine from there. Quoted and dollar-quoted strings are sent to
 * GetStringToken before the table lookup, and identifier or operator runs go through CheckLiteral
 * so that keywords get their own kinds. The comment readers and the dollar-string reader put the
 * shared position state back when they do not find a comment or a closed string.
 */
using System;
using System.Text;

namespace CyviNix.SyveVio
{
	/// <summary>
	///  Scanner definition for PostgreSQL
	/// </summary>
	class PostgreSQLScanner : BaseScanner
	{
		/// <summary>
		/// 65536 covers every UTF-16 code unit that a char can hold.
		/// </summary>
		public const int charSetSize = 65536;
		/// <summary>
		/// Token kinds in CheckLiteral run up to 215, so 216 is one past the last real kind. noSym
		/// reuses it as the kind for text that matches nothing.
		/// </summary>
		public const int maxT = 216;
		public const int noSym = 216;
		public const int _EOF = 0;
		public const int _NonQuotedIdentifier = 1;
		public const int _QuotedIdentifier = 2;
		public const int _integer = 3;
		public const int _Real = 4;
		public const int _HexString = 5;
		public const int _BitString = 6;
		public const int _EscapedStringLiteral = 7;
		public const int _UnicodeStringLiteral = 8;
		public const int _ASCIIStringLiteral = 9;
		/// <summary>
		/// This is the kind for an operator run that CheckLiteral does not map to a more specific
		/// kind, such as "&gt;=".
		/// </summary>
		public const int _operatorT = 10;
		public const int _Equals = 11;
		public const int _Great = 12;
		public const int _Less = 13;
		public const int _NotNull = 14;
		public const int _IsNull = 15;
		public const int _Is = 16;
		public const int _AVG = 17;
		public const int _MIN = 18;
		public const int _MAX = 19;
		public const int _SUM = 20;
		public const int _COUNT = 21;
		public const int _LIKE = 22;
		public const int _BETWEEN = 23;
		public const int _IN = 24;

		/// <summary>
		/// Fills the two tables that NextToken reads. ignore marks codes 1 to 32 (control
		/// characters and space) as skippable between tokens. start maps the character code that
		/// begins a token to a state of the NextToken switch, where 0 means the character alone
		/// becomes a noSym token.
		/// </summary>
		public override void InitInternal()
		{
			ignore[1] = true;
			ignore[2] = true;
			ignore[3] = true;
			ignore[4] = true;
			ignore[5] = true;
			ignore[6] = true;
			ignore[7] = true;
			ignore[8] = true;
			ignore[9] = true;
			ignore[10] = true;
			ignore[11] = true;
			ignore[12] = true;
			ignore[13] = true;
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
			ignore[32] = true;
			// DefaultState is set to the identifier state 1, and the entries below override it for
			// particular codes.
			start.DefaultState = 1;
			// Control codes map to 0. When AllowSpaces is off and they are not skipped, each one
			// becomes a one-character noSym token.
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
			// Operator characters map to state 30, the operator-run loop. These are '!', '#', '%',
			// '&', '*', '+', '-', '/', '<' to '@', '^', '|', '~' and code 145.
			start[33] = 30;
			// '"' starts a quoted identifier in state 2.
			start[34] = 2;
			start[35] = 30;
			start[37] = 30;
			start[38] = 30;
			// NextToken sends a quote to GetStringToken first, so it reaches this entry only when
			// GetStringToken declines.
			start[39] = 0;
			// '(' maps to state 43 and ')' to 44. ',' maps to 42, '.' to 49, ':' to 50 and ';' to
			// 41, each of which ends in a fixed punctuation kind.
			start[40] = 43;
			start[41] = 44;
			start[42] = 30;
			start[43] = 30;
			start[44] = 42;
			start[45] = 30;
			start[46] = 49;
			start[47] = 30;
			// '0' gets its own state 32 because it may begin a hex literal such as 0x'1f'. The
			// digits '1' to '9' go straight to the integer state 31.
			start[48] = 32;
			start[49] = 31;
			start[50] = 31;
			start[51] = 31;
			start[52] = 31;
			start[53] = 31;
			start[54] = 31;
			start[55] = 31;
			start[56] = 31;
			start[57] = 31;
			start[58] = 50;
			start[59] = 41;
			start[60] = 30;
			start[61] = 30;
			start[62] = 30;
			start[63] = 30;
			start[64] = 30;
			// '[' and ']' map to the fixed-kind states 46 and 47.
			start[91] = 46;
			start[92] = 0;
			start[93] = 47;
			start[94] = 30;
			// A backtick goes to state 27, which needs two more backticks to finish a token.
			start[96] = 27;
			// Lowercase 'b', 'e' and 'u' get states 33, 34 and 35. These states choose between an
			// ordinary identifier and a prefixed literal such as b'101', e'x' or u&'x'.
			start[98] = 33;
			start[101] = 34;
			start[117] = 35;
			start[123] = 0;
			start[124] = 30;
			start[125] = 0;
			start[126] = 30;
			start[145] = 30;
		}

		/// <summary>
		/// Changes the kind of a token when its lowered text matches a keyword or a fixed operator.
		/// Any other text keeps the kind it came in with: 1 for identifiers, 10 for operator runs.
		/// Because matching uses the lowered text, "SELECT", "Select" and "select" all become kind
		/// 48. An operator run matches only as a whole, so "=" becomes _Equals while "&gt;=" stays
		/// _operatorT. ToLower follows the current culture.
		/// </summary>
		public override void CheckLiteral(Token t)
		{
			switch (t.val.ToLower())
			{
				case "=" :
					t.kind = _Equals;
					break;
				case ">" :
					t.kind = _Great;
					break;
				case "<" :
					t.kind = _Less;
					break;
				case "notnull" :
					t.kind = _NotNull;
					break;
				case "isnull" :
					t.kind = _IsNull;
					break;
				case "is" :
					t.kind = _Is;
					break;
				case "avg" :
					t.kind = _AVG;
					break;
				case "min" :
					t.kind = _MIN;
					break;
				case "max" :
					t.kind = _MAX;
					break;
				case "sum" :
					t.kind = _SUM;
					break;
				case "count" :
					t.kind = _COUNT;
					break;
				case "like" :
					t.kind = _LIKE;
					break;
				case "between" :
					t.kind = _BETWEEN;
					break;
				case "in" :
					t.kind = _IN;
					break;
				// Kinds 25, 30, 40, 41, 52 and 82 to 86 do not appear in this switch. NextToken
				// sets them directly for ';', ',', '(', ')', ".*", '[', ':', ']', "::" and '.'.
				case "limit" :
					t.kind = 26;
					break;
				case "offset" :
					t.kind = 27;
					break;
				case "order" :
					t.kind = 28;
					break;
				case "by" :
					t.kind = 29;
					break;
				case "asc" :
					t.kind = 31;
					break;
				case "desc" :
					t.kind = 32;
					break;
				case "nulls" :
					t.kind = 33;
					break;
				case "first" :
					t.kind = 34;
					break;
				case "last" :
					t.kind = 35;
					break;
				case "union" :
					t.kind = 36;
					break;
				case "except" :
					t.kind = 37;
					break;
				case "intersect" :
					t.kind = 38;
					break;
				case "all" :
					t.kind = 39;
					break;
				case "where" :
					t.kind = 42;
					break;
				case "having" :
					t.kind = 43;
					break;
				case "into" :
					t.kind = 44;
					break;
				case "temporary" :
					t.kind = 45;
					break;
				case "temp" :
					t.kind = 46;
					break;
				case "table" :
					t.kind = 47;
					break;
				case "select" :
					t.kind = 48;
					break;
				case "distinct" :
					t.kind = 49;
					break;
				case "group" :
					t.kind = 50;
					break;
				case "*" :
					t.kind = 51;
					break;
				case "as" :
					t.kind = 53;
					break;
				case "from" :
					t.kind = 54;
					break;
				case "cross" :
					t.kind = 55;
					break;
				case "join" :
					t.kind = 56;
					break;
				case "inner" :
					t.kind = 57;
					break;
				case "left" :
					t.kind = 58;
					break;
				case "right" :
					t.kind = 59;
					break;
				case "full" :
					t.kind = 60;
					break;
				case "outer" :
					t.kind = 61;
					break;
				case "on" :
					t.kind = 62;
					break;
				case "or" :
					t.kind = 63;
					break;
				case "and" :
					t.kind = 64;
					break;
				case "not" :
					t.kind = 65;
					break;
				case "ilike" :
					t.kind = 66;
					break;
				case "similar" :
					t.kind = 67;
					break;
				case "to" :
					t.kind = 68;
					break;
				case "escape" :
					t.kind = 69;
					break;
				case "overlaps" :
					t.kind = 70;
					break;
				case "true" :
					t.kind = 71;
					break;
				case "false" :
					t.kind = 72;
					break;
				case "null" :
					t.kind = 73;
					break;
				case "unknown" :
					t.kind = 74;
					break;
				case "+" :
					t.kind = 75;
					break;
				case "-" :
					t.kind = 76;
					break;
				case "/" :
					t.kind = 77;
					break;
				case "%" :
					t.kind = 78;
					break;
				case "^" :
					t.kind = 79;
					break;
				case "some" :
					t.kind = 80;
					break;
				case "any" :
					t.kind = 81;
					break;
				case "$" :
					t.kind = 87;
					break;
				case "exists" :
					t.kind = 88;
					break;
				case "?" :
					t.kind = 89;
					break;
				case "substring" :
					t.kind = 90;
					break;
				case "for" :
					t.kind = 91;
					break;
				case "array" :
					t.kind = 92;
					break;
				case "char_length" :
					t.kind = 93;
					break;
				case "character_length" :
					t.kind = 94;
					break;
				case "octet_length" :
					t.kind = 95;
					break;
				case "bit_length" :
					t.kind = 96;
					break;
				case "extract" :
					t.kind = 97;
					break;
				case "timezone_hour" :
					t.kind = 98;
					break;
				case "timezone_minute" :
					t.kind = 99;
					break;
				case "second" :
					t.kind = 100;
					break;
				case "year" :
					t.kind = 101;
					break;
				case "month" :
					t.kind = 102;
					break;
				case "day" :
					t.kind = 103;
					break;
				case "hour" :
					t.kind = 104;
					break;
				case "minute" :
					t.kind = 105;
					break;
				case "bigint" :
					t.kind = 106;
					break;
				case "int8" :
					t.kind = 107;
					break;
				case "bigserial" :
					t.kind = 108;
					break;
				case "serial8" :
					t.kind = 109;
					break;
				case "int" :
					t.kind = 110;
					break;
				case "int4" :
					t.kind = 111;
					break;
				case "integer" :
					t.kind = 112;
					break;
				case "bool" :
					t.kind = 113;
					break;
				case "boolean" :
					t.kind = 114;
					break;
				case "box" :
					t.kind = 115;
					break;
				case "bytea" :
					t.kind = 116;
					break;
				case "cidr" :
					t.kind = 117;
					break;
				case "circle" :
					t.kind = 118;
					break;
				case "date" :
					t.kind = 119;
					break;
				case "double" :
					t.kind = 120;
					break;
				case "precision" :
					t.kind = 121;
					break;
				case "float8" :
					t.kind = 122;
					break;
				case "inet" :
					t.kind = 123;
					break;
				case "line" :
					t.kind = 124;
					break;
				case "lseg" :
					t.kind = 125;
					break;
				case "macaddr" :
					t.kind = 126;
					break;
				case "money" :
					t.kind = 127;
					break;
				case "path" :
					t.kind = 128;
					break;
				case "point" :
					t.kind = 129;
					break;
				case "polygon" :
					t.kind = 130;
					break;
				case "real" :
					t.kind = 131;
					break;
				case "float4" :
					t.kind = 132;
					break;
				case "smallint" :
					t.kind = 133;
					break;
				case "int2" :
					t.kind = 134;
					break;
				case "serial" :
					t.kind = 135;
					break;
				case "serial4" :
					t.kind = 136;
					break;
				case "text" :
					t.kind = 137;
					break;
				case "time" :
					t.kind = 138;
					break;
				case "timetz" :
					t.kind = 139;
					break;
				case "timestamp" :
					t.kind = 140;
					break;
				case "timestamptz" :
					t.kind = 141;
					break;
				case "bit" :
					t.kind = 142;
					break;
				case "varying" :
					t.kind = 143;
					break;
				case "varbit" :
					t.kind = 144;
					break;
				case "char" :
					t.kind = 145;
					break;
				case "character" :
					t.kind = 146;
					break;
				case "interval" :
					t.kind = 147;
					break;
				case "float" :
					t.kind = 148;
					break;
				case "nchar" :
					t.kind = 149;
					break;
				case "nvarchar" :
					t.kind = 150;
					break;
				case "varchar" :
					t.kind = 151;
					break;
				case "binary" :
					t.kind = 152;
					break;
				case "varbinary" :
					t.kind = 153;
					break;
				case "decimal" :
					t.kind = 154;
					break;
				case "numeric" :
					t.kind = 155;
					break;
				case "without" :
					t.kind = 156;
					break;
				case "with" :
					t.kind = 157;
					break;
				case "zone" :
					t.kind = 158;
					break;
				case "operator" :
					t.kind = 159;
					break;
				case "case" :
					t.kind = 160;
					break;
				case "when" :
					t.kind = 161;
					break;
				case "then" :
					t.kind = 162;
					break;
				case "else" :
					t.kind = 163;
					break;
				case "end" :
					t.kind = 164;
					break;
				case "cast" :
					t.kind = 165;
					break;
				case "ada" :
					t.kind = 166;
					break;
				case "c" :
					t.kind = 167;
					break;
				case "catalog_name" :
					t.kind = 168;
					break;
				case "character_set_catalog" :
					t.kind = 169;
					break;
				case "character_set_name" :
					t.kind = 170;
					break;
				case "character_set_schema" :
					t.kind = 171;
					break;
				case "class_origin" :
					t.kind = 172;
					break;
				case "cobol" :
					t.kind = 173;
					break;
				case "collation_catalog" :
					t.kind = 174;
					break;
				case "collation_name" :
					t.kind = 175;
					break;
				case "collation_schema" :
					t.kind = 176;
					break;
				case "column_name" :
					t.kind = 177;
					break;
				case "command_function" :
					t.kind = 178;
					break;
				case "committed" :
					t.kind = 179;
					break;
				case "condition_number" :
					t.kind = 180;
					break;
				case "connection_name" :
					t.kind = 181;
					break;
				case "constraint_catalog" :
					t.kind = 182;
					break;
				case "constraint_name" :
					t.kind = 183;
					break;
				case "constraint_schema" :
					t.kind = 184;
					break;
				case "cursor_name" :
					t.kind = 185;
					break;
				case "data" :
					t.kind = 186;
					break;
				case "datetime_interval_code" :
					t.kind = 187;
					break;
				case "datetime_interval_precision" :
					t.kind = 188;
					break;
				case "dynamic_function" :
					t.kind = 189;
					break;
				case "fortran" :
					t.kind = 190;
					break;
				case "length" :
					t.kind = 191;
					break;
				case "message_length" :
					t.kind = 192;
					break;
				case "message_octet_length" :
					t.kind = 193;
					break;
				case "message_text" :
					t.kind = 194;
					break;
				case "more" :
					t.kind = 195;
					break;
				case "mumps" :
					t.kind = 196;
					break;
				case "name" :
					t.kind = 197;
					break;
				case "nullable" :
					t.kind = 198;
					break;
				case "number" :
					t.kind = 199;
					break;
				case "pascal" :
					t.kind = 200;
					break;
				case "pli" :
					t.kind = 201;
					break;
				case "repeatable" :
					t.kind = 202;
					break;
				case "returned_length" :
					t.kind = 203;
					break;
				case "returned_octet_length" :
					t.kind = 204;
					break;
				case "returned_sqlstate" :
					t.kind = 205;
					break;
				case "row_count" :
					t.kind = 206;
					break;
				case "scale" :
					t.kind = 207;
					break;
				case "schema_name" :
					t.kind = 208;
					break;
				case "serializable" :
					t.kind = 209;
					break;
				case "server_name" :
					t.kind = 210;
					break;
				case "subclass_origin" :
					t.kind = 211;
					break;
				case "table_name" :
					t.kind = 212;
					break;
				case "type" :
					t.kind = 213;
					break;
				case "uncommitted" :
					t.kind = 214;
					break;
				case "unnamed" :
					t.kind = 215;
					break;
			}
		}
		
		/// <summary>
		/// Holds the word keywords that CheckLiteral recognizes, in the same order as its cases,
		/// without the punctuation entries. The array is static, so every scanner instance shares
		/// it.
		/// </summary>
		private static string[] keywords = new string[]
		{
			"notnull",
			"isnull",
			"is",
			"avg",
			"min",
			"max",
			"sum",
			"count",
			"like",
			"between",
			"in",
			"limit",
			"offset",
			"order",
			"by",
			"asc",
			"desc",
			"nulls",
			"first",
			"last",
			"union",
			"except",
			"intersect",
			"all",
			"where",
			"having",
			"into",
			"temporary",
			"temp",
			"table",
			"select",
			"distinct",
			"group",
			"as",
			"from",
			"cross",
			"join",
			"inner",
			"left",
			"right",
			"full",
			"outer",
			"on",
			"or",
			"and",
			"not",
			"ilike",
			"similar",
			"to",
			"escape",
			"overlaps",
			"true",
			"false",
			"null",
			"unknown",
			"some",
			"any",
			"exists",
			"substring",
			"for",
			"array",
			"char_length",
			"character_length",
			"octet_length",
			"bit_length",
			"extract",
			"timezone_hour",
			"timezone_minute",
			"second",
			"year",
			"month",
			"day",
			"hour",
			"minute",
			"bigint",
			"int8",
			"bigserial",
			"serial8",
			"int",
			"int4",
			"integer",
			"bool",
			"boolean",
			"box",
			"bytea",
			"cidr",
			"circle",
			"date",
			"double",
			"precision",
			"float8",
			"inet",
			"line",
			"lseg",
			"macaddr",
			"money",
			"path",
			"point",
			"polygon",
			"real",
			"float4",
			"smallint",
			"int2",
			"serial",
			"serial4",
			"text",
			"time",
			"timetz",
			"timestamp",
			"timestamptz",
			"bit",
			"varying",
			"varbit",
			"char",
			"character",
			"interval",
			"float",
			"nchar",
			"nvarchar",
			"varchar",
			"binary",
			"varbinary",
			"decimal",
			"numeric",
			"without",
			"with",
			"zone",
			"operator",
			"case",
			"when",
			"then",
			"else",
			"end",
			"cast",
			"ada",
			"c",
			"catalog_name",
			"character_set_catalog",
			"character_set_name",
			"character_set_schema",
			"class_origin",
			"cobol",
			"collation_catalog",
			"collation_name",
			"collation_schema",
			"column_name",
			"command_function",
			"committed",
			"condition_number",
			"connection_name",
			"constraint_catalog",
			"constraint_name",
			"constraint_schema",
			"cursor_name",
			"data",
			"datetime_interval_code",
			"datetime_interval_precision",
			"dynamic_function",
			"fortran",
			"length",
			"message_length",
			"message_octet_length",
			"message_text",
			"more",
			"mumps",
			"name",
			"nullable",
			"number",
			"pascal",
			"pli",
			"repeatable",
			"returned_length",
			"returned_octet_length",
			"returned_sqlstate",
			"row_count",
			"scale",
			"schema_name",
			"serializable",
			"server_name",
			"subclass_origin",
			"table_name",
			"type",
			"uncommitted",
			"unnamed"
		};
		
		/// <summary>
		/// Returns the shared static array itself rather than a copy. A caller that writes into it
		/// changes the list for every instance.
		/// </summary>
		public override string[] GetKeywords()
		{
			return keywords;
		}
		
		/// <summary>
		/// Produces one token per call. It skips ignored characters and comments, records where the
		/// token starts, and sends '$' and '\'' to GetStringToken. Otherwise it consumes the first
		/// character and runs the state chosen by start, with states chaining through goto case
		/// until a kind is set. Unmatched or unfinished input gives noSym with the text read so
		/// far, and end of input gives Helpers.eofSym.
		/// </summary>
		public override Token NextToken()
		{
			// Skipping whitespace is optional. With AllowSpaces off, ignored codes reach the state
			// table and come out as noSym tokens.
			if (ch != Helpers.EOF && AllowSpaces)
			{
				while (ch != Helpers.EOF && ignore[ch])
					NextCh();
			}
			if (AllowComments)
			{
				// Short-circuit evaluation means Comment0 is tried only on '/' and Comment1 only
				// on '-'. When either one consumes a comment, the recursive call skips any
				// whitespace and further comments after it. When both decline, the '/' or '-'
				// falls through to the operator state.
				if (ch == 47 && Comment0() || ch == 45 && Comment1())
					return NextToken();
			}
			StringBuilder stringBuilder = new StringBuilder();
			Token token = new Token();
			// The column is 1-based: with pos 10 and lineStart 7, the token starts in column 4.
			token.pos.pos = pos;
			token.pos.col = pos - lineStart + 1;
			token.pos.line = line;
			int state;
			if (ch != Helpers.EOF)
			{
				// '$' and '\'' go to GetStringToken first. If it declines, the state lookup below
				// runs as for any other character.
				if (ch == 36 || ch == 39)
				{
					if (GetStringToken(token))
					{
						stringBuilder.Length = 0;
						stringBuilder.Append(token.val);
						token.val = stringBuilder.ToString();
						return token;
					}
				}
				state = (int)start[ch];
			}
			else
				state = -1;
			// The first character is appended and consumed before the switch, so each state below
			// looks at the character after the one that chose it. In state 0 the token is that
			// single character.
			stringBuilder.Append(valCh);
			NextCh();
			if (state == -1)
				token.kind = Helpers.eofSym;
			else if (state == 0)
			{
				token.kind = noSym;
				token.val = stringBuilder.ToString();
			}
			else
			{
				switch (state)
				{
					// The identifier run accepts digits, ASCII letters, '_', '$', code 0, and
					// codes 127 and above except 145. For example, "user_id2" is read whole, and
					// CheckLiteral may then turn it into a keyword kind.
					case 1:
						while (ch == 0 || ch == 36 || (ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90) || (ch == 95 || ch >= 97 && ch <= 122 || (ch >= 127 && ch <= 144 || ch >= 146)))
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						token.kind = 1;
						token.val = stringBuilder.ToString();
						CheckLiteral(token);
						return token;
					// A quoted identifier is read up to the next '"'. If no closing quote comes
					// before end of input, the whole rest of the text becomes noSym.
					case 2:
						while (ch != 34 && ch != Helpers.EOF)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 34)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 3;
					// A '"' right after a closing quote is a doubled quote inside the name, so
					// state 4 keeps reading. Otherwise the name ends as kind 2, and "a""b" stays
					// one token.
					case 3:
						if (ch == 34)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = 2;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 4;
					case 4:
						while (ch != 34 && ch != Helpers.EOF)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 34)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 3;
					// This state is reached from '.' followed by a digit. It reads fraction digits
					// and then an optional 'e' exponent: ".5" ends here as kind 4, while ".5e-3"
					// continues through states 6 and 7 to 8.
					case 5:
						while (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 101)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = 4;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 6;
					// At the start of an exponent, a digit goes straight to the digit loop in
					// state 8. A sign must be followed by at least one digit in state 7, so ".5e"
					// and ".5e+" end as noSym.
					case 6:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 8;
						}
						else if (ch == 43 || ch == 45)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 7;
					case 7:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 8;
					case 8:
						while (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						token.kind = 4;
						token.val = stringBuilder.ToString();
						break;
					// These are the same exponent steps as states 6 to 8, entered from an integer
					// followed by 'e', as in "12e3" or "12e-3".
					case 9:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 11;
						}
						else if (ch == 43 || ch == 45)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 10;
					case 10:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 11;
					case 11:
						while (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						token.kind = 4;
						token.val = stringBuilder.ToString();
						break;
					// The same exponent steps again, entered from "digits." followed by 'e'. For
					// example, "1.e5" passes through states 31, 36, 12 and 14.
					case 12:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 14;
						}
						else if (ch == 43 || ch == 45)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 13;
					case 13:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 14;
					case 14:
						while (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						token.kind = 4;
						token.val = stringBuilder.ToString();
						break;
					// A hex literal after "0x" needs a '\'', then digits and lowercase a to f,
					// then a closing '\''. "0x'1f'" becomes kind 5, while uppercase hex digits or
					// a missing quote give noSym.
					case 15:
						if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 16;
					case 16:
						while (ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 17;
					case 17:
						token.kind = 5;
						token.val = stringBuilder.ToString();
						break;
					// A bit string after "b'" accepts only '0' and '1' up to the closing quote.
					// "b'101'" becomes kind 6 and "b'12'" becomes noSym.
					case 18:
						while (ch >= 48 && ch <= 49)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 19;
					case 19:
						token.kind = 6;
						token.val = stringBuilder.ToString();
						break;
					// An escaped string after "e'" is read to the next quote. A quote that comes
					// right after it (checked in state 21) continues the literal in state 22, so
					// "e'it''s'" is one kind 7 token. A backslash gets no special handling in
					// these states.
					case 20:
						while (ch != 39 && ch != Helpers.EOF)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 21;
					case 21:
						if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = 7;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 22;
					case 22:
						while (ch != 39 && ch != Helpers.EOF)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 21;
					// After "u&", a quote must follow. The body is then read like the escaped
					// string, with doubled quotes kept inside, and the result is kind 8, as for
					// "u&'abc'".
					case 23:
						if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 24;
					case 24:
						while (ch != 39 && ch != Helpers.EOF)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 25;
					case 25:
						if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = 8;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 26;
					case 26:
						while (ch != 39 && ch != Helpers.EOF)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 25;
					// After one backtick, exactly two more must follow. The run of three backticks
					// becomes kind 9, and anything shorter is noSym.
					case 27:
						if (ch == 96)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 28;
					case 28:
						if (ch == 96)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 29;
					case 29:
						token.kind = 9;
						token.val = stringBuilder.ToString();
						break;
					// Collects consecutive operator characters, so "<>", "||" and even "=-" each
					// become one token. CheckLiteral then maps exact single-operator texts such as
					// "=" or "+" to their own kinds.
					case 30:
						while (ch == 33 || ch == 35 || (ch >= 37 && ch <= 38 || ch >= 42 && ch <= 43) || (ch == 45 || ch == 47 || (ch >= 60 && ch <= 64 || ch == 94) || (ch == 124 || ch == 126 || ch == 145)))
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						token.kind = 10;
						token.val = stringBuilder.ToString();
						CheckLiteral(token);
						return token;
					// Reads integer digits. A '.' moves to the fraction state 36 and an 'e' to the
					// exponent state 9; otherwise the text is an integer of kind 3.
					case 31:
						while (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 46)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 36;
						}
						else if (ch == 101)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 9;
						}
						else
						{
							token.kind = 3;
							token.val = stringBuilder.ToString();
							break;
						}
					// After a leading '0', another digit continues as an ordinary integer and 'x'
					// starts the hex literal. '.' and 'e' behave as in state 31, and a lone "0" is
					// an integer.
					case 32:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 31;
						}
						else if (ch == 46)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 36;
						}
						else if (ch == 101)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 9;
						}
						else if (ch == 120)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 15;
						}
						else
						{
							token.kind = 3;
							token.val = stringBuilder.ToString();
							break;
						}
					// A 'b' followed by an identifier character continues the identifier, as in
					// "bar". Followed by '\'', it starts a bit string; on its own it is the
					// identifier "b".
					case 33:
						if (ch == 0 || ch == 36 || (ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90) || (ch == 95 || ch >= 97 && ch <= 122 || (ch >= 127 && ch <= 144 || ch >= 146)))
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 1;
						}
						else if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 18;
						}
						else
						{
							token.kind = 1;
							token.val = stringBuilder.ToString();
							CheckLiteral(token);
							return token;
						}
					// 'e' makes the same choice, with '\'' leading to the escaped string state 20.
					case 34:
						if (ch == 0 || ch == 36 || (ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90) || (ch == 95 || ch >= 97 && ch <= 122 || (ch >= 127 && ch <= 144 || ch >= 146)))
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 1;
						}
						else if (ch == 39)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 20;
						}
						else
						{
							token.kind = 1;
							token.val = stringBuilder.ToString();
							CheckLiteral(token);
							return token;
						}
					// 'u' makes the same choice, except that the literal form starts with '&', as
					// in u&'x'.
					case 35:
						if (ch == 0 || ch == 36 || (ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90) || (ch == 95 || ch >= 97 && ch <= 122 || (ch >= 127 && ch <= 144 || ch >= 146)))
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 1;
						}
						else if (ch == 38)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 23;
						}
						else
						{
							token.kind = 1;
							token.val = stringBuilder.ToString();
							CheckLiteral(token);
							return token;
						}
					// After "digits.", a digit continues the fraction and 'e' starts an exponent.
					// Anything else ends a real number, so "12." is kind 4.
					case 36:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else if (ch == 101)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 12;
						}
						else
						{
							token.kind = 4;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 37;
					// Reads fraction digits, then an optional exponent whose sign, if present,
					// must be followed by a digit (state 40). "1.25e+2" ends as kind 4 in state
					// 39, and "1.25e" ends as noSym.
					case 37:
						while (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						if (ch == 101)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = 4;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 38;
					case 38:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else if (ch == 43 || ch == 45)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 40;
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 39;
					case 39:
						while (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						token.kind = 4;
						token.val = stringBuilder.ToString();
						break;
					case 40:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = noSym;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 39;
					// Each single-character punctuation state sets a fixed kind, with the one
					// character already in the builder.
					case 41:
						token.kind = 25;
						token.val = stringBuilder.ToString();
						break;
					case 42:
						token.kind = 30;
						token.val = stringBuilder.ToString();
						break;
					case 43:
						token.kind = 40;
						token.val = stringBuilder.ToString();
						break;
					case 44:
						token.kind = 41;
						token.val = stringBuilder.ToString();
						break;
					// This state holds ".*", reached from state 49.
					case 45:
						token.kind = 52;
						token.val = stringBuilder.ToString();
						break;
					case 46:
						token.kind = 82;
						token.val = stringBuilder.ToString();
						break;
					case 47:
						token.kind = 84;
						token.val = stringBuilder.ToString();
						break;
					// This state holds "::", reached from state 50.
					case 48:
						token.kind = 85;
						token.val = stringBuilder.ToString();
						break;
					// After '.', a digit starts a fraction such as ".5" and '*' forms ".*" (kind
					// 52). Otherwise a lone '.' is kind 86.
					case 49:
						if (ch >= 48 && ch <= 57)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 5;
						}
						else if (ch == 42)
						{
							stringBuilder.Append(valCh);
							NextCh();
							goto case 45;
						}
						else
						{
							token.kind = 86;
							token.val = stringBuilder.ToString();
							break;
						}
					// After ':', a second ':' forms "::" (kind 85). Otherwise a lone ':' is kind
					// 83.
					case 50:
						if (ch == 58)
						{
							stringBuilder.Append(valCh);
							NextCh();
						}
						else
						{
							token.kind = 83;
							token.val = stringBuilder.ToString();
							break;
						}
						goto case 48;
				}
			}
			// Paths that break out of the switch end here, along with the end-of-input and state-0
			// paths. The value is taken from the builder once more.
			token.val = stringBuilder.ToString();
			return token;
		}

		/// <summary>
		/// Searches s for subStr from offset onward, stopping where fewer than subStr.Length
		/// characters remain. At each position it compares the first character and then counts
		/// matching characters. For example, "$x$" in "$x$ab$x$" from offset 4 matches at index 5.
		/// The caller treats a return of 0 as no match.
		/// </summary>
		private int PosEx(string subStr, char[] s, uint offset)
		{
			int index = (int)offset;
			int length = subStr.Length;
			for (int lastStart = s.Length - length; index <= lastStart; ++index)
			{
				if (s[index] == subStr[0])
				{
					int matched = 0;
					while (matched < length && s[index + matched] == subStr[matched])
						++matched;
					if (matched == length)
						return index;
				}
			}
			return 0;
		}

		/// <summary>
		/// Reads a string literal that starts at '$' or '\''. On success it stores the text in t as
		/// kind 9 and returns true; otherwise it returns false with t.kind set to noSym. The '$'
		/// form is dollar-quoted: the tag between the first two '$' must appear again later in the
		/// buffer as "$tag$". The '\'' form reads quoted text with backslash escapes and joins
		/// quoted pieces separated only by ignored characters.
		/// </summary>
		public bool GetStringToken(Token t)
		{
			if (ch == 36)
			{
				// fBuffer.Pos - 1 is used as the buffer index of the current '$'. line, lineStart
				// and pos are saved so that a failed attempt can rewind.
				int startPos = fBuffer.Pos - 1;
				int savedLine = line;
				int savedLineStart = lineStart;
				int savedPos = pos;
				string val = "";
				NextCh();
				for (; ch != Helpers.EOF && ch != 36; NextCh())
					val += valCh;
				// If no second '$' comes before end of input, the scanner rewinds to the first '$'
				// and restores ch and valCh, so NextToken can treat it as an ordinary character.
				if (ch == Helpers.EOF)
				{
					fBuffer.Pos = startPos + 1;
					line = savedLine;
					lineStart = savedLineStart;
					pos = savedPos;
					valCh = '$';
					ch = 36;
					t.kind = noSym;
					return false;
				}
				if (ch == 36)
					NextCh();
				// The whole buffer text is searched for the closing "$tag$", starting after the
				// opening tag. With an empty tag the delimiter is "$$".
				int closingTagPos = PosEx("$" + val + "$", fBuffer.Buf.ToCharArray(), (uint) fBuffer.Pos);
				// If no closing delimiter exists, the scanner rewinds in the same way as when the
				// tag was unterminated.
				if (closingTagPos == 0)
				{
					fBuffer.Pos = startPos + 1;
					line = savedLine;
					lineStart = savedLineStart;
					pos = savedPos;
					valCh = '$';
					ch = 36;
					t.kind = noSym;
					return false;
				}
				// endPos lies just past the closing delimiter. For "$x$ab$x$" starting at 0, the
				// match is at 5 and endPos is 5 + 2 + 1 = 8. The buffer then moves there, and
				// NextCh loads the character after the literal.
				int endPos = closingTagPos + 2 + val.Length;
				string str = fBuffer.GetString(startPos, endPos);
				fBuffer.Pos = endPos;
				NextCh();
				t.val = str;
				t.kind = 9;
				return true;
			}
			// In the quoted form, the do loop copies characters from the opening quote up to the
			// next unescaped quote. A backslash copies the character after it as well, so "\'"
			// does not end the string.
			StringBuilder stringBuilder = new StringBuilder();
			while (true)
			{
				do
				{
					stringBuilder.Append(valCh);
					if (valCh == '\\')
					{
						NextCh();
						if (ch != Helpers.EOF)
							stringBuilder.Append(valCh);
					}
					NextCh();
					// End of input before a closing quote gives noSym and a return of false.
					if (ch == Helpers.EOF)
					{
						t.kind = noSym;
						return false;
					}
				} while (ch != 39);
				stringBuilder.Append(valCh);
				NextCh();
				// After the closing quote, ignored characters are skipped, and if another quote
				// follows, the loop continues into it. So "'it''s'" stays one token, and "'ab'
				// 'cd'" becomes one token with the value "'ab''cd'" and the space dropped.
				while (ch != Helpers.EOF && ignore[ch])
					NextCh();
				if (ch != 39)
					break;
			}
			t.val = stringBuilder.ToString();
			t.kind = 9;
			return true;
		}

		protected bool Comment0()
		{
			int level = 1;
			int startLine = line;
			// These locals copy the fields they shadow, so the this. prefixes below refer to the
			// scanner's own fields.
			int lineStart = this.lineStart;
			int pos = this.pos;
			int bufferPos = this.fBuffer.Pos;
			int ch = this.ch;
			char valCh = this.valCh;
			NextCh();
			if (this.ch == 42)
			{
				NextCh();
				while (true)
				{
					if (this.ch == 42)
					{
						NextCh();
						if (this.ch == 47)
						{
							--level;
							if (level == 0)
							{
								// oldEols records how many line breaks the comment spanned.
								oldEols = line - startLine;
								NextCh();
								return true;
							}
							NextCh();
						}
					}
					else if (this.ch == 47)
					{
						NextCh();
						if (this.ch == 42)
						{
							++level;
							NextCh();
						}
					}
					else
					{
						if (this.ch == Helpers.EOF)
							return false;
						NextCh();
					}
				}
			}
			else
			{
				// If the single NextCh stepped over a line end, line was advanced, so it is
				// stepped back and lineStart is restored. pos, the buffer position, ch and valCh
				// are then put back.
				if (this.ch == Helpers.EOL)
				{
					--line;
					this.lineStart = lineStart;
				}
				this.pos = pos;
				this.fBuffer.Pos = bufferPos;
				this.ch = ch;
				this.valCh = valCh;
				return false;
			}
		}

		/// <summary>
		/// Reads a "--" comment to the end of the line. level starts at 1 and drops at the first CR
		/// or EOL, so the comment ends there and that line-end character is consumed. A single '-'
		/// is put back in the same way as in Comment0, and end of input before any line end returns
		/// false.
		/// </summary>
		protected bool Comment1()
		{
			int level = 1;
			int startLine = line;
			int lineStart = this.lineStart;
			int pos = this.pos;
			int bufferPos = this.fBuffer.Pos;
			int ch = this.ch;
			char valCh = this.valCh;
			NextCh();
			if (this.ch == 45)
			{
				NextCh();
				while (true)
				{
					// Code 13 is a carriage return, so a CR or an EOL ends the comment, whichever
					// comes first.
					if (this.ch == 13 || this.ch == Helpers.EOL)
					{
						--level;
						if (level == 0)
						{
							oldEols = line - startLine;
							NextCh();
							return true;
						}
						NextCh();
					}
					else
					{
						if (this.ch == Helpers.EOF)
							return false;
						NextCh();
					}
				}
			}
			else
			{
				if (this.ch == Helpers.EOL)
				{
					--line;
					this.lineStart = lineStart;
				}
				this.pos = pos;
				this.fBuffer.Pos = bufferPos;
				this.ch = ch;
				this.valCh = valCh;
				return false;
			}
		}
	}
}
