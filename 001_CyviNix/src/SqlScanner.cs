/*
 * Splits SQL text into tokens, each with a numeric kind, a text value and a line and column
 * position. NextToken is the entry point. It skips whitespace and tries the two comment readers,
 * then hands '$' and single quotes to ReadQuotedToken. Any other first character is looked up in
 * the start table, which gives a state in a goto-linked state machine. Words and operator runs
 * then pass through CheckLiteral, which swaps in keyword kinds. All methods share the inherited
 * cursor fields ch, valCh, pos, line, lineStart and fBuffer. The lookahead readers save these
 * fields and put them back when they reject the input. The start and ignore tables filled by
 * InitInternal must be in place before NextToken runs.
 */
using System;
using System.Text;
using CyviNix.SyveVio;

/// <summary> Scanner description </summary>
internal class SqlScanner:BaseScanner
{
	public const int CharCountLimit = 65536;
	/// <summary>
	/// 244 is the kind given to characters whose start state is 0 and to malformed or unterminated
	/// literals. The methods write the number 244 directly rather than using this constant.
	/// </summary>
	public const int UnknownKind = 244;
	public const int InvalidKind = 244;
	/// <summary>
	/// In the methods, kind 1 marks words and 2 double-quoted names. Kind 3 marks integers and 4
	/// numbers with a fraction or exponent. Kinds 5 to 8 mark 0x'..', b'..', e'..' and u&amp;'..'
	/// literals. Kind 9 marks quoted strings and triple backticks, 10 operator runs, 25 line
	/// comments and 26 block comments.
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

	/// <summary>
	/// CheckLiteral does not consult this array, and the two lists do not hold the same words:
	/// "where", for example, is matched by CheckLiteral but is not listed here.
	/// </summary>
	private static string[] keywords = new string[] {   "ASC", "AVG", "BETWEEN", "BOTH", "CASE", "CAST", "COLLATE", "COUNT", "CROSS", "CURRENT_DATE", "DESC", "DISTINCT", "ELSE", "END", "EXISTS", "FLATTENED", "FOR", "FROM", "FULL", "GROUP", "HAVING", "IN", "INNER", "INTERVAL", "IS", "JOIN", "LEADING", "LEFT", "LIKE", "LIMIT", "LOCATE", "MAX", "MIN", "NULLS", "ON", "OR", "ORDER", "OUTER", "POSITIONED", "RIGHT", "SELECT", "SENSITIVE", "SORT", "STATIC", "STDDEV", "SUM", "SUBSTRING", "TEMPORARY", "TIMESTAMP", "TRAILING", "TRIM", "UNIQUE", "USING", "CURRENT_TIME", "UNION", "NULL", "TRUE", "FALSE", "UNKNOWN", "VARCHAR", "CHAR", "OBJECT", "VARYING", "CHARACTER", "BINARY", "TEXT", "BLOB", "FLOAT", "REAL", "DOUBLE", "PRECISION", "BOOLEAN", "DATE", "TIME", "INTERVAL_YEAR_MONTH", "INTERVAL_YEAR", "INTERVAL_MONTH", "INTERVAL_DAY_TIME", "DAY_TIME", "INTERVAL_DAY", "INTERVAL_HOUR", "INTERVAL_MINUTE", "INTERVAL_SECOND", "SETOF", "SET", "MULTISET", "INT", "INTEGER", "BYTEINT", "TINYINT", "VARBINARY", "SMALLINT", "ROWID", "DATETIME", "DECIMAL", "DEC", "NUMERIC", "NUMBER", "LONGTEXT", "TIMESPAN", "DATA_TYPE", "ALL", "TYPE", "RESULTSET", "BINDING", "READ", "ONLY", "ROWS", "PART", "UNSIGNED", "OUT", "EXEC", "END-EXEC", "ASCII", "SHOW", "FULL_TABLENAME", "SHOW_DBNAME", "SHOW_OWNER", "SHOW_TABLENAME", "LEVEL", "DETAIL", "TRY", "NEXT", "UNTIL", "CRON", "TRYOFF", "ANY", "ENCLOSING", "ITERATION", "PRESENT", "NEXT_EXC_STATE", "DEFAULT", "DEF", "INSERT", "UPDATE", "DELETE", "LEFT-OUT", "RIGHT-OUT", "FULL-OUT", "SPATIAL", "FLOAT4", "FLOAT8", "UNION_ALL", "MINUS", "INTERSECT", "INTERVAL_YEAR_TO_MONTH", "YEAR_TO_MONTH", "INTERVAL_YEAR_TO_DATE", "MONTH_TO_DAY", "MONTH_TO_DATE", "GEOMETRY", "ARRAY", "SHORTINT", "LONGINT", "LONGVARCHAR", "XMLTYPE", "XML", "CURRENCY", "INET", "MONEY", "UUID", "JSON", "ABSOLUTE", "ACTION", "ALIAS", "ANALYSE", "ANALYZE", "ANSI_VOODOO", "BIGINT", "BIT", "CONTINUE", "DETERMINISTIC", "ESCAPED", "FIRST", "FIXED", "FLOAT8SCALE", "FORWARD", "HOUR", "IGNORE", "ILIKE", "INOUT", "LAST", "LATERAL", "MINUTE", "MONTH", "NEXT_VALUE", "PARTITION", "RANGE", "RENAME", "REPLACE", "RESTRICT", "ROLLBACK", "SECOND", "SESSION", "SIMILAR", "SINGLE", "SKIPEXC", "SUCCEEDEXC", "TO", "TOPMOST", "UNSPECIFIED", "UPDATE_CSR_FETCH", "VALUE", "VARYINGARRAY", "WITH", "WITHCOUNTER", "WITHPROGRESS", "WITHSTATISTICS", "WITHIN"};

	/// <summary>
	/// Fills start, which maps the code of a token's first character to the NextToken state that
	/// lexes it. It also fills ignore, which marks the codes that count as whitespace.
	/// </summary>
	public override void InitInternal()
	{
		// Any code not assigned below starts a word in state 1. This covers letters other than b,
		// e and u, as well as '_', '$', code 0 and codes above 126 other than 145.
		start.DefaultState = 1;
		// Control codes 1 to 31 and the space map to state 0, so they become single kind-244
		// tokens when whitespace skipping is off.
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
		// '!' and the other punctuation sent to state 30 begins an operator run. The double quote
		// (34) opens a quoted name in state 2.
		start[33] = 30;
		start[34] = 2;
		start[35] = 30;
		start[37] = 30;
		start[38] = 30;
		// The single quote maps to 0 because NextToken hands it to ReadQuotedToken before it looks
		// at this table. It reaches state 0 only if ReadQuotedToken fails.
		start[39] = 0;
		// '(', ')' and ',' are single-character tokens. '.' goes to 49, which also starts
		// fractions such as .5 and the two-character token .*.
		start[40] = 43;
		start[41] = 44;
		start[42] = 30;
		start[43] = 30;
		start[44] = 42;
		start[45] = 30;
		start[46] = 49;
		start[47] = 30;
		// '0' has its own state so that 0x'..' can be recognised. The digits 1 to 9 start a plain
		// number in state 31.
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
		// ':' goes to state 50, which yields either ':' or '::'. ';' is a single-character token.
		start[58] = 50;
		start[59] = 41;
		start[60] = 30;
		start[61] = 30;
		start[62] = 30;
		start[63] = 30;
		start[64] = 30;
		// '[' and ']' are single-character tokens, while '\', '{' and '}' are invalid characters.
		start[91] = 46;
		start[92] = 0;
		start[93] = 47;
		start[94] = 30;
		// A backtick goes to state 27, which accepts exactly three backticks in a row.
		start[96] = 27;
		// 'b', 'e' and 'u' get prefix states that check for a following quote ('&' for 'u').
		// Without one, they fall back to ordinary words.
		start[98] = 33;
		start[101] = 34;
		start[117] = 35;
		start[123] = 0;
		start[124] = 30;
		start[125] = 0;
		start[126] = 30;
		// Code 145 counts as an operator character here and in state 30's loop. It is excluded
		// from the set of word characters.
		start[145] = 30;
		
		// Codes 1 to 32 are whitespace, both for NextToken's skip loop and for the gap allowed
		// between adjacent quoted strings. Code 0 is not ignored.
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
	}
	/// <summary>
	/// Matching is case-insensitive because the lowercased text is compared. A match overwrites
	/// kind with the keyword's number; anything else keeps the kind the caller set, which is 1 for
	/// words and 10 for operator runs. For example "Select" becomes kind 62. t.val keeps its
	/// original casing. The keyword numbers skip values used for punctuation, such as 27, 32, 42,
	/// 43 and 84 to 87.
	/// </summary>
	public override void CheckLiteral(Token t)
	{
		switch (t.val.ToLowerInvariant())
		{
			case "and" :  t.kind = 11; break;
			case "anti" :  t.kind = 12; break;
			case "as" :  t.kind = 13; break;
			case "asc" :  t.kind = 14; break;
			case "avg" :  t.kind = 15; break;
			case "between" :  t.kind = 16; break;
			case "both" :  t.kind = 17; break;
			case "case" :  t.kind = 18; break;
			case "cast" :  t.kind = 19; break;
			case "collate" :  t.kind = 20; break;
			case "count" :  t.kind = 21; break;
			case "cross" :  t.kind = 22; break;
			case "current_date" :  t.kind = 23; break;
			case "desc" :  t.kind = 24; break;
			case "distinct" :  t.kind = 28; break;
			case "else" :  t.kind = 29; break;
			case "end" :  t.kind = 30; break;
			case "exists" :  t.kind = 31; break;
			case "flattened" :  t.kind = 33; break;
			case "for" :  t.kind = 34; break;
			case "from" :  t.kind = 35; break;
			case "full" :  t.kind = 36; break;
			case "group" :  t.kind = 37; break;
			case "having" :  t.kind = 38; break;
			case "in" :  t.kind = 39; break;
			case "inner" :  t.kind = 40; break;
			case "interval" :  t.kind = 41; break;
			case "is" :  t.kind = 44; break;
			case "join" :  t.kind = 45; break;
			case "leading" :  t.kind = 46; break;
			case "left" :  t.kind = 47; break;
			case "like" :  t.kind = 48; break;
			case "limit" :  t.kind = 49; break;
			case "locate" :  t.kind = 50; break;
			case "max" :  t.kind = 51; break;
			case "min" :  t.kind = 52; break;
			case "not" :  t.kind = 53; break;
			case "nulls" :  t.kind = 55; break;
			case "on" :  t.kind = 56; break;
			case "or" :  t.kind = 57; break;
			case "order" :  t.kind = 58; break;
			case "outer" :  t.kind = 59; break;
			case "positioned" :  t.kind = 60; break;
			case "right" :  t.kind = 61; break;
			case "select" :  t.kind = 62; break;
			case "sensitive" :  t.kind = 63; break;
			case "sort" :  t.kind = 64; break;
			case "static" :  t.kind = 65; break;
			case "stddev" :  t.kind = 66; break;
			case "sum" :  t.kind = 67; break;
			case "substring" :  t.kind = 68; break;
			case "temporary" :  t.kind = 69; break;
			case "timestamp" :  t.kind = 70; break;
			case "trailing" :  t.kind = 71; break;
			case "trim" :  t.kind = 72; break;
			case "unique" :  t.kind = 73; break;
			case "using" :  t.kind = 74; break;
			case "current_time" :  t.kind = 75; break;
			case "union" :  t.kind = 76; break;
			case "when" :  t.kind = 77; break;
			case "where" :  t.kind = 78; break;
			case "key" :  t.kind = 79; break;
			case "escape" :  t.kind = 80; break;
			case "recursive" :  t.kind = 81; break;
			case "null" :  t.kind = 82; break;
			case "true" :  t.kind = 83; break;
			case "false" :  t.kind = 88; break;
			case "unknown" :  t.kind = 89; break;
			case "varchar" :  t.kind = 90; break;
			case "national" :  t.kind = 92; break;
			case "char" :  t.kind = 93; break;
			case "large" :  t.kind = 94; break;
			case "object" :  t.kind = 95; break;
			case "varying" :  t.kind = 96; break;
			case "character" :  t.kind = 97; break;
			case "binary" :  t.kind = 98; break;
			case "text" :  t.kind = 99; break;
			case "blob" :  t.kind = 100; break;
			case "float" :  t.kind = 101; break;
			case "real" :  t.kind = 102; break;
			case "double" :  t.kind = 103; break;
			case "precision" :  t.kind = 104; break;
			case "boolean" :  t.kind = 105; break;
			case "date" :  t.kind = 106; break;
			case "time" :  t.kind = 107; break;
			case "interval_year_month" :  t.kind = 108; break;
			case "interval_year" :  t.kind = 109; break;
			case "interval_month" :  t.kind = 110; break;
			case "interval_day_time" :  t.kind = 111; break;
			case "day_time" :  t.kind = 112; break;
			case "interval_day" :  t.kind = 113; break;
			case "interval_hour" :  t.kind = 114; break;
			case "interval_minute" :  t.kind = 115; break;
			case "interval_second" :  t.kind = 116; break;
			case "setof" :  t.kind = 117; break;
			case "set" :  t.kind = 118; break;
			case "multiset" :  t.kind = 119; break;
			case "int" :  t.kind = 120; break;
			case "integer" :  t.kind = 121; break;
			case "byteint" :  t.kind = 122; break;
			case "tinyint" :  t.kind = 123; break;
			case "varbinary" :  t.kind = 124; break;
			case "smallint" :  t.kind = 125; break;
			case "rowid" :  t.kind = 126; break;
			case "datetime" :  t.kind = 127; break;
			case "decimal" :  t.kind = 128; break;
			case "dec" :  t.kind = 129; break;
			case "numeric" :  t.kind = 130; break;
			case "number" :  t.kind = 131; break;
			case "longtext" :  t.kind = 132; break;
			case "timespan" :  t.kind = 133; break;
			case "data_type" :  t.kind = 134; break;
			case "all" :  t.kind = 135; break;
			case "type" :  t.kind = 136; break;
			case "resultset" :  t.kind = 137; break;
			case "binding" :  t.kind = 138; break;
			case "read" :  t.kind = 139; break;
			case "only" :  t.kind = 140; break;
			case "rows" :  t.kind = 141; break;
			case "part" :  t.kind = 142; break;
			case "unsigned" :  t.kind = 143; break;
			case "out" :  t.kind = 144; break;
			case "exec" :  t.kind = 145; break;
			case "end-exec" :  t.kind = 146; break;
			case "ascii" :  t.kind = 147; break;
			case "show" :  t.kind = 148; break;
			case "full_tablename" :  t.kind = 149; break;
			case "show_dbname" :  t.kind = 150; break;
			case "show_owner" :  t.kind = 151; break;
			case "show_tablename" :  t.kind = 152; break;
			case "level" :  t.kind = 153; break;
			case "detail" :  t.kind = 154; break;
			case "try" :  t.kind = 155; break;
			case "next" :  t.kind = 156; break;
			case "until" :  t.kind = 157; break;
			case "cron" :  t.kind = 158; break;
			case "tryoff" :  t.kind = 159; break;
			case "any" :  t.kind = 160; break;
			case "enclosing" :  t.kind = 161; break;
			case "iteration" :  t.kind = 162; break;
			case "present" :  t.kind = 163; break;
			case "next_exc_state" :  t.kind = 164; break;
			case "default" :  t.kind = 165; break;
			case "def" :  t.kind = 166; break;
			case "insert" :  t.kind = 167; break;
			case "update" :  t.kind = 168; break;
			case "delete" :  t.kind = 169; break;
			case "left-out" :  t.kind = 170; break;
			case "right-out" :  t.kind = 171; break;
			case "full-out" :  t.kind = 172; break;
			case "spatial" :  t.kind = 173; break;
			case "float4" :  t.kind = 174; break;
			case "float8" :  t.kind = 175; break;
			case "union_all" :  t.kind = 176; break;
			case "minus" :  t.kind = 177; break;
			case "intersect" :  t.kind = 178; break;
			case "interval_year_to_month" :  t.kind = 179; break;
			case "year_to_month" :  t.kind = 180; break;
			case "interval_year_to_date" :  t.kind = 181; break;
			case "month_to_day" :  t.kind = 182; break;
			case "month_to_date" :  t.kind = 183; break;
			case "geometry" :  t.kind = 184; break;
			case "array" :  t.kind = 185; break;
			case "shortint" :  t.kind = 186; break;
			case "longint" :  t.kind = 187; break;
			case "longvarchar" :  t.kind = 188; break;
			case "xmltype" :  t.kind = 189; break;
			case "xml" :  t.kind = 190; break;
			case "currency" :  t.kind = 191; break;
			case "inet" :  t.kind = 192; break;
			case "money" :  t.kind = 193; break;
			case "uuid" :  t.kind = 194; break;
			case "json" :  t.kind = 195; break;
			case "absolute" :  t.kind = 196; break;
			case "action" :  t.kind = 197; break;
			case "alias" :  t.kind = 198; break;
			case "analyse" :  t.kind = 199; break;
			case "analyze" :  t.kind = 200; break;
			case "ansi_voodoo" :  t.kind = 201; break;
			case "bigint" :  t.kind = 202; break;
			case "bit" :  t.kind = 203; break;
			case "continue" :  t.kind = 204; break;
			case "deterministic" :  t.kind = 205; break;
			case "escaped" :  t.kind = 206; break;
			case "first" :  t.kind = 207; break;
			case "fixed" :  t.kind = 208; break;
			case "float8scale" :  t.kind = 209; break;
			case "forward" :  t.kind = 210; break;
			case "hour" :  t.kind = 211; break;
			case "ignore" :  t.kind = 212; break;
			case "ilike" :  t.kind = 213; break;
			case "inout" :  t.kind = 214; break;
			case "last" :  t.kind = 215; break;
			case "lateral" :  t.kind = 216; break;
			case "minute" :  t.kind = 217; break;
			case "month" :  t.kind = 218; break;
			case "next_value" :  t.kind = 219; break;
			case "partition" :  t.kind = 220; break;
			case "range" :  t.kind = 221; break;
			case "rename" :  t.kind = 222; break;
			case "replace" :  t.kind = 223; break;
			case "restrict" :  t.kind = 224; break;
			case "rollback" :  t.kind = 225; break;
			case "second" :  t.kind = 226; break;
			case "session" :  t.kind = 227; break;
			case "similar" :  t.kind = 228; break;
			case "single" :  t.kind = 229; break;
			case "skipexc" :  t.kind = 230; break;
			case "succeedexc" :  t.kind = 231; break;
			case "to" :  t.kind = 232; break;
			case "topmost" :  t.kind = 233; break;
			case "unspecified" :  t.kind = 234; break;
			case "update_csr_fetch" :  t.kind = 235; break;
			case "value" :  t.kind = 236; break;
			case "varyingarray" :  t.kind = 237; break;
			case "with" :  t.kind = 238; break;
			case "withcounter" :  t.kind = 239; break;
			case "withprogress" :  t.kind = 240; break;
			case "withstatistics" :  t.kind = 241; break;
			case "within" :  t.kind = 242; break;
			
			default : break;
		}
	}
	/// <summary>
	/// Returns the same array instance on every call, so writing into the result changes what later
	/// calls return.
	/// </summary>
	public override string[] GetKeywords()
	{
		return keywords;
	}
	/// <summary>
	/// Produces one token per call and consumes exactly its characters, leaving ch on the first
	/// character of the next token. Comments come back as tokens with comment set, not skipped.
	/// </summary>
	public override Token NextToken()
	{
		// The test for -1 comes first so that end of input is never used as an index into ignore.
		while (AllowSpaces && ch != -1 && ignore[ch])
			NextCh();
		// A comment reader returns null and rewinds when the character after '-' or '/' does not
		// open a comment. The same character is then lexed normally, as an operator.
		if (AllowComments)
		{
			Token t = null;
			if (ch == '-')
				t = ReadLineComment();
			if (t != null)
				return t;
			if (ch == '/')
				t = ReadBlockComment();
			if (t != null)
				return t;
		}
		
		
		StringBuilder buf = new StringBuilder();
		Token t2 = new Token();
		// The position is recorded before the first character is consumed. The column is 1-based:
		// pos 14 with lineStart 10 gives column 5.
		t2.pos.pos = pos;
		t2.pos.col = (pos - lineStart) + 1;
		t2.pos.line = line;
		int state;
		if (ch != Helpers.EOF)
		{
			// Strings are tried before the start table. A failed dollar quote rewinds to the '$',
			// which then takes the default state and begins a word.
			if (ch == '$' || ch == '\'')
			{
				if (ReadQuotedToken(t2))
					return t2;
			}
			state = (int) start[ch];
		}
		else
		{
			state = -1;
		}
		// The first character is consumed for every state, end of input included, before the
		// switch examines what follows.
		buf.Append(valCh); NextCh();
		switch (state)
		{
			
			case -1:  t2.kind = Helpers.eofSym; break;
			
			case 0:  t2.kind = 244; break;
			
			
			// Word characters are code 0, '$', digits, ASCII letters, '_', codes 127 to 144 and
			// codes 146 upward. The word returns at once after CheckLiteral instead of reaching
			// the shared value assignment at the end.
			case 1: 
				while (true)
				{
					if (!((ch == 0 || ch == 36 || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == 95 || ch >= 97 && ch <= 122 || ch >= 127 && ch <= 144 || ch >= 146)))
						break;
					buf.Append(valCh); NextCh();
				}
				t2.kind = 1;
				t2.val = buf.ToString();
				CheckLiteral(t2);
				return t2;
			
			// Reads a double-quoted name, in which a doubled quote stands for a literal quote. For
			// "a""b", state 2 reads a and the quote; state 3 sees the second quote; state 4 reads
			// b and its quote; then state 3 ends with kind 2. An unterminated name yields kind
			// 244.
			case 2: 
				while (true)
				{
					if (ch == '"' || ch == Helpers.EOF)
						break;
					buf.Append(valCh); NextCh();
				}
				if (ch == '"')
				{
					buf.Append(valCh); NextCh(); goto case 3;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 3: 
				if (ch == '"')
				{
					buf.Append(valCh); NextCh(); goto case 4;
				}
				else
				{
					t2.kind = 2; break;
				}
			
			case 4: 
				while (true)
				{
					if (ch == '"' || ch == Helpers.EOF)
						break;
					buf.Append(valCh); NextCh();
				}
				if (ch == '"')
				{
					buf.Append(valCh); NextCh(); goto case 3;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			// Reached from '.' followed by a digit, so .25 is kind 4. Here and in every number
			// state, only a lowercase 'e' starts an exponent.
			case 5: 
				while (true)
				{
					if (!(ch >= 48 && ch <= 57))
						break;
					buf.Append(valCh); NextCh();
				}
				if (ch == 'e')
				{
					buf.Append(valCh); NextCh(); goto case 6;
				}
				else
				{
					t2.kind = 4; break;
				}
			
			// An exponent needs at least one digit, optionally after a single sign. Input such as
			// .5e+ ends as kind 244 carrying the text read so far.
			case 6: 
				if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 8;
				}
				else if (ch == '+' || ch == '-')
				{
					buf.Append(valCh); NextCh(); goto case 7;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 7: 
				if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 8;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 8: 
				while (true)
				{
					if (!(ch >= 48 && ch <= 57))
						break;
					buf.Append(valCh); NextCh();
				}
				t2.kind = 4; break;
			
			// States 9 to 11 handle an exponent directly after an integer, so 12e3 is kind 4.
			case 9: 
				if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 11;
				}
				else if (ch == '+' || ch == '-')
				{
					buf.Append(valCh); NextCh(); goto case 10;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 10: 
				if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 11;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 11: 
				while (true)
				{
					if (!(ch >= 48 && ch <= 57))
						break;
					buf.Append(valCh); NextCh();
				}
				t2.kind = 4; break;
			
			// States 12 to 14 handle an exponent after a trailing dot with no fraction digits, as
			// in 5.e2.
			case 12: 
				if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 14;
				}
				else if (ch == '+' || ch == '-')
				{
					buf.Append(valCh); NextCh(); goto case 13;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 13: 
				if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 14;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 14: 
				while (true)
				{
					if (!(ch >= 48 && ch <= 57))
						break;
					buf.Append(valCh); NextCh();
				}
				t2.kind = 4; break;
			
			// Reached from 0x. A quote must follow, so 0x1f yields a kind-244 token "0x" and
			// lexing resumes at '1'.
			case 15: 
				if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 16;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 16: 
				while (true)
				{
					// Only digits and lowercase a to f are accepted. In 0x'1F' the 'F' is not a
					// closing quote, so the token ends as kind 244.
					if (!(ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102))
						break;
					buf.Append(valCh); NextCh();
				}
				if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 17;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 17: 
				t2.kind = 5; break;
			
			// Reads a bit string: b'101' gives kind 6. Any character other than 0, 1 or the
			// closing quote ends the loop with kind 244.
			case 18: 
				while (true)
				{
					if (ch == '\'')
					{
						buf.Append(valCh); NextCh(); goto case 19;
					}
					else if (ch >= 48 && ch <= 49)
					{
						buf.Append(valCh); NextCh();
					}
					else
					{
						break;
					}
				}
				t2.kind = 244; break;
			
			case 19: 
				t2.kind = 6; break;
			
			// Reads e'..' strings, where a doubled quote continues the literal. e'it''s' is a
			// single kind-7 token; end of input before the closing quote gives 244.
			case 20: 
				while (true)
				{
					if (ch == '\'' || ch == Helpers.EOF)
						break;
					buf.Append(valCh); NextCh();
				}
				if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 21;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 21: 
				if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 22;
				}
				else
				{
					t2.kind = 7; break;
				}
			
			case 22: 
				while (true)
				{
					if (ch == '\'' || ch == Helpers.EOF)
						break;
					buf.Append(valCh); NextCh();
				}
				if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 21;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			// The u prefix must be followed by '&' and then a quote, otherwise the token is kind
			// 244.
			case 23: 
				if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 24;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 24: 
				while (true)
				{
					if (ch == '\'' || ch == Helpers.EOF)
						break;
					buf.Append(valCh); NextCh();
				}
				if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 25;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 25: 
				if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 26;
				}
				else
				{
					t2.kind = 8; break;
				}
			
			case 26: 
				while (true)
				{
					if (ch == '\'' || ch == Helpers.EOF)
						break;
					buf.Append(valCh); NextCh();
				}
				if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 25;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			// Needs three backticks in total. Fewer produce a kind-244 token of the backticks
			// read.
			case 27: 
				if (ch == '`')
				{
					buf.Append(valCh); NextCh(); goto case 28;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 28: 
				if (ch == '`')
				{
					buf.Append(valCh); NextCh(); goto case 29;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 29: 
				t2.kind = 9; break;
			
			case 30: 
				while (true)
				{
					// Adjacent operator characters join into one token, so <= or || is a single
					// kind-10 token. Brackets, commas, '.', ':' and ';' are not in this set and
					// end the run.
					if (!(ch == '!' || ch == '#' || (ch >= '%' && ch <= '&') || (ch >= '*' && ch <= '+') || ch == '-' || ch == '/' || (ch >= '<' && ch <= '@') || ch == '^' || ch == '|' || ch == '~' || ch == 145))
						break;
					buf.Append(valCh); NextCh();
				}
				t2.kind = 10;
				t2.val = buf.ToString();
				CheckLiteral(t2);
				return t2;
			
			
			// Integer digits, where '.' moves to the fraction states and 'e' to the exponent
			// states. 42 is kind 3 and 42.5 is kind 4.
			case 31: 
				while (true)
				{
					if (!(ch >= 48 && ch <= 57))
						break;
					buf.Append(valCh); NextCh();
				}
				if (ch == '.')
				{
					buf.Append(valCh); NextCh(); goto case 36;
				}
				else if (ch == 'e')
				{
					buf.Append(valCh); NextCh(); goto case 9;
				}
				else
				{
					t2.kind = 3; break;
				}
			
			// A leading zero is followed by more digits, a dot, an exponent or x for a hex
			// literal. A lone 0 is kind 3.
			case 32: 
				if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 31;
				}
				else if (ch == '.')
				{
					buf.Append(valCh); NextCh(); goto case 36;
				}
				else if (ch == 'e')
				{
					buf.Append(valCh); NextCh(); goto case 9;
				}
				else if (ch == 'x')
				{
					buf.Append(valCh); NextCh(); goto case 15;
				}
				else
				{
					t2.kind = 3; break;
				}
			
			case 33: 
				// A word character after the prefix continues an ordinary word through state 1. A
				// quote starts the prefixed literal. Anything else leaves the one-letter word.
				if (ch == 0 || ch == 36 || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == 95 || ch >= 97 && ch <= 122 || ch >= 127 && ch <= 144 || ch >= 146)
				{
					buf.Append(valCh); NextCh(); goto case 1;
				}
				else if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 18;
				}
				else
				{
					t2.kind = 1;
					t2.val = buf.ToString();
					CheckLiteral(t2);
					return t2;
				}
			
			case 34: 
				if (ch == 0 || ch == 36 || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == 95 || ch >= 97 && ch <= 122 || ch >= 127 && ch <= 144 || ch >= 146)
				{
					buf.Append(valCh); NextCh(); goto case 1;
				}
				else if (ch == '\'')
				{
					buf.Append(valCh); NextCh(); goto case 20;
				}
				else
				{
					t2.kind = 1;
					t2.val = buf.ToString();
					CheckLiteral(t2);
					return t2;
				}
			
			case 35: 
				if (ch == 0 || ch == 36 || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == 95 || ch >= 97 && ch <= 122 || ch >= 127 && ch <= 144 || ch >= 146)
				{
					buf.Append(valCh); NextCh(); goto case 1;
				}
				else if (ch == '&')
				{
					buf.Append(valCh); NextCh(); goto case 23;
				}
				else
				{
					t2.kind = 1;
					t2.val = buf.ToString();
					CheckLiteral(t2);
					return t2;
				}
			
			case 36: 
				// A trailing dot with nothing after it still makes a decimal, so 5. is kind 4.
				if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 37;
				}
				else if (ch == 'e')
				{
					buf.Append(valCh); NextCh(); goto case 12;
				}
				else
				{
					t2.kind = 4; break;
				}
			
			case 37: 
				while (true)
				{
					if (!(ch >= 48 && ch <= 57))
						break;
					buf.Append(valCh); NextCh();
				}
				if (ch == 'e')
				{
					buf.Append(valCh); NextCh(); goto case 38;
				}
				else
				{
					t2.kind = 4; break;
				}
			
			// Exponent after digits on both sides of the dot: 1.5e-3 passes through states 38, 40
			// and 39 and ends as kind 4.
			case 38: 
				if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 39;
				}
				else if (ch == '+' || ch == '-')
				{
					buf.Append(valCh); NextCh(); goto case 40;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 39: 
				while (true)
				{
					if (!(ch >= 48 && ch <= 57))
						break;
					buf.Append(valCh); NextCh();
				}
				t2.kind = 4; break;
			
			case 40: 
				if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 39;
				}
				else
				{
					t2.kind = 244; break;
				}
			
			case 41: 
				t2.kind = 27; break;
			
			case 42: 
				t2.kind = 32; break;
			
			case 43: 
				t2.kind = 42; break;
			
			case 44: 
				t2.kind = 43; break;
			
			// ".*" gives kind 54.
			case 45: 
				t2.kind = 54; break;
			
			case 46: 
				t2.kind = 84; break;
			
			case 47: 
				t2.kind = 86; break;
			
			case 48: 
				t2.kind = 87; break;
			
			
			// A dot followed by a digit becomes a fraction and a dot followed by '*' becomes .*. A
			// bare dot is kind 91.
			case 49: if (ch >= 48 && ch <= 57)
				{
					buf.Append(valCh); NextCh(); goto case 5;
				}
				else if (ch == '*')
				{
					buf.Append(valCh); NextCh(); goto case 45;
				}
				else
				{
					t2.kind = 91; break;
				}
			
			// A single ':' is kind 85 and '::' is kind 87.
			case 50: if (ch == ':')
				{
					buf.Append(valCh);
					NextCh(); t2.kind = 87;
				}
				else
				{
					t2.kind = 85;
				}
				break;
			
			
			default: break;
		
		}
		// Every state that breaks out of the switch, errors and end of input included, gets the
		// consumed text as its value.
		t2.val = buf.ToString();
		return t2;
	}
	/// <summary>
	/// Searches source left to right from index start for pattern and returns the index of the
	/// first match, or 0 if there is none. The 0 result can mean "not found" only because
	/// ReadQuotedToken always starts searching past the opening tag. The pattern must not be empty,
	/// because pattern[0] is read. A pattern longer than the remaining text runs no iterations.
	/// </summary>
	private int stringMatch(string pattern, char[] source, uint start)
	{
		for (int i = (int) start; i <= source.Length - pattern.Length; i++)
		{
			if (source[i] != pattern[0])
			{
				continue;
			}
			
			var patternLen = pattern.Length;
			int j;
			for (j = 0; j < patternLen; j++)
			{
				if (source[i + j] != pattern[j])
				{
					break;
				}
			}
			
			if (j == patternLen)
			{
				return i;
			}
		}
		
		return 0;
	}
	/// <summary>
	/// Reads either a dollar-quoted literal ($tag$ ... $tag$) or a single-quoted one, setting kind
	/// 9 and returning true. On failure it sets kind 244 and returns false.
	/// </summary>
	public bool ReadQuotedToken(Token t)
	{
		int bigQuote = '$';
		if (ch == bigQuote)
		{
			// startpos is the buffer index of the '$' itself, one behind fBuffer.Pos. Both failure
			// paths restore the position to startpos + 1.
			int startpos = fBuffer.Pos - 1;
			string key = "";
			NextCh();
			// The tag is everything up to the next '$': $$ gives an empty key and $ab$ gives "ab".
			while (ch != Helpers.EOF && ch != bigQuote)
			{
				key = key + valCh;
				NextCh();
			}
			// There is no second '$'. The reader rewinds to just after the opening '$' and makes
			// '$' current again, so NextToken can lex it through the start table.
			if (ch == -1)
			{
				fBuffer.Pos = startpos + 1;
				valCh = '$'; ch = '$';
				t.kind = 244;
				return false;
			}
			else if (ch == bigQuote)
			{
				NextCh();
			}

			// Looks for the closing "$key$" starting after the opening tag. Because the search
			// begins past the tag, the opening tag itself is never matched.
			int i = stringMatch(System.Convert.ToString('$') + key + System.Convert.ToString((char) bigQuote), fBuffer.Buf.ToCharArray(), (uint)fBuffer.Pos);
			if (i == 0)
			{
				fBuffer.Pos = startpos + 1;
				valCh = '$'; ch = '$';
				t.kind = 244;
				return false;
			}
			else
			{
				// Converts the match index into the index just past the closing tag. For $ab$x$ab$
				// at buffer index 0, the match is at 5 and i becomes 5 + 2 + 2 = 9.
				i = i + 2 + key.Length;
			}
			
			// The value spans from the opening '$' to i, tags included. The buffer is then moved
			// to i and NextCh loads the character after the literal.
			string val = fBuffer.GetString(startpos, i);
			fBuffer.Pos = i;
			NextCh();
			
			t.val = val;
			t.kind = 9;
			return true;
		}
		
		// Single-quoted path. The first pass of the inner loop appends the opening quote held in
		// valCh.
		StringBuilder result = new StringBuilder();
		
		while (true)
		{
			while (true)
			{
				result.Append((char) valCh);
				// A backslash and the character after it are copied together, so \' does not end
				// the literal.
				if (valCh == '\\')
				{
					NextCh();
					if (ch != Helpers.EOF)
					{
						result.Append((char) valCh);
					}
				}
				
				NextCh();
				// End of input inside the literal fails with kind 244 and leaves ch at -1.
				if (ch == -1)
				{
					t.kind = 244;
					return false;
				}
				if (ch == '\'')
					break;
			}
			
			// After a closing quote, ignorable characters are skipped without checking
			// AllowSpaces. If another quote follows, reading continues in the same token. 'a' 'b'
			// becomes the single value 'a''b', and 'it''s' is kept with both quotes.
			result.Append((char) valCh);
			NextCh();
			while (ch != -1 && ignore[ch])
				NextCh();
			if (ch != '\'')
				break;
		}
		
		t.val = result.ToString();
		
		t.kind = 9;
		return true;
	}
	/// <summary>
	/// Called when ch is '-'. Returns a kind-25 token when a second '-' follows; otherwise it
	/// restores the cursor and returns null.
	/// </summary>
	protected Token ReadLineComment()
	{
		Token t = new Token();
		t.kind = 25;
		t.pos.pos = pos;
		t.pos.col = (pos - lineStart) + 1;
		t.pos.line = line;
		t.comment = true;
		int level = 1;
		int line0 = line;
		StringBuilder sb = new StringBuilder();
		sb.Append((char) valCh);
		// Saves the cursor fields so that a single '-' can be handed back untouched.
		int oldLineStart = lineStart;
		int oldPos = pos;
		int oldfPos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = (char) valCh;
		NextCh();
		if (ch == '-')
		{
			sb.Append((char) valCh);
			NextCh();
			while (true)
			{
				// The first CR or LF ends the comment, because level starts at 1. With CRLF only
				// the CR is included in the value, and the LF is left for the next whitespace
				// skip.
				if (ch == 13 || ch == 10)
				{
					level--;
					if (level == 0)
					{
						oldEols = line - line0; sb.Append((char) valCh); NextCh();
						t.val = sb.ToString();
						return t;
					}
					sb.Append((char) valCh);
					NextCh();
				}
				else if (ch == Helpers.EOF)
				{
					// End of input before a line break returns null without rewinding. NextToken
					// then produces the end-of-input token and the comment text is not returned.
					return null;
				}
				else
				{
					sb.Append((char) valCh);
					NextCh();
				}
			}
		}
		else
		{
			// NextCh may have advanced line and lineStart when the peeked character was a line
			// break, so they are put back along with the buffer position.
			if (ch == Helpers.EOL)
			{
				line--;
				lineStart = oldLineStart;
			}
			pos = oldPos;
			fBuffer.Pos = oldfPos;
		}
		ch = oldCh;
		valCh = (char) oldValCh;
		return null;
	}
	protected Token ReadBlockComment()
	{
		Token t = new Token();
		t.kind = 26;
		t.pos.pos = pos;
		t.pos.col = (pos - lineStart) + 1;
		t.pos.line = line;
		t.comment = true;
		int level = 1;
		int line0 = line;
		StringBuilder sb = new StringBuilder();
		sb.Append((char) valCh);
		int oldLineStart = lineStart;
		int oldPos = pos;
		int oldfPos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = (char) valCh;
		NextCh();
		if (ch == '*')
		{
			sb.Append((char) valCh);
			NextCh();
			while (true)
			{
				if (ch == '*')
				{
					sb.Append((char) valCh);
					NextCh();
					if (ch == '/')
					{
						level--;
						if (level == 0)
						{
							oldEols = line - line0; sb.Append((char) valCh); NextCh();
							t.val = sb.ToString();
							return t;
						}
						sb.Append((char) valCh);
						NextCh();
					}
				}
				else if (ch == '/')
				{
					sb.Append((char) valCh);
					NextCh();
					if (ch == '*')
					{
						level++; sb.Append((char) valCh); NextCh();
					}
				}
				else if (ch == Helpers.EOF)
				{
					// An unterminated block comment returns null without rewinding, so the rest of
					// the input is consumed and NextToken yields end of input.
					return null;
				}
				else
				{
					sb.Append((char) valCh);
					NextCh();
				}
			}
		}
		else
		{
			// Same restore as in ReadLineComment, so a lone '/' is lexed afterwards as an
			// operator.
			if (ch == Helpers.EOL)
			{
				line--;
				lineStart = oldLineStart;
			}
			pos = oldPos;
			fBuffer.Pos = oldfPos;
		}
		ch = oldCh;
		valCh = (char) oldValCh;
		return null;
	}
}
