/*
 * Turns query text into tokens for a SQL-like grammar, one token per NextToken call. InitInternal
 * must run first: it marks control characters and space as skippable and fills the start table,
 * which maps a token's first character to a state of the goto-driven state machine in NextToken.
 * NextToken skips ignorable characters and tries the comment scanners for '/' and '-'. It then
 * walks states, appending each accepted character to the token text until no transition fits, and
 * sets the token's kind from the state where it stopped. Identifiers go through CheckLiteral,
 * which gives keywords their own kinds, and the static constructor fills the keyword list that
 * GetKeywords returns.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class QueryScanner8 : CyviNix.SyveVio.BaseScanner {
	public const int CharRangeLimit = 65536;
	/// <summary>
	/// Shares the value 213 with UnknownKind, which NextToken gives any character or sequence that
	/// no state accepts.
	/// </summary>
	public const int ErrorKind = 213;
	public const int UnknownKind = 213;
	/// <summary>
	/// NextToken and CheckLiteral assign kinds as integer literals rather than through these names;
	/// for example, kind 1 is an integer and kind 2 is a number with a fraction or exponent.
	/// </summary>
	public const int KindZero = 0;
	public const int KindOne = 1;
	public const int KindTwo = 2;
	public const int KindThree = 3;
	public const int KindFour = 4;
	public const int KindFive = 5;
	public const int KindSix = 6;
	public const int KindSeven = 7;
	public const int KindEight = 8;
	public const int KindNine = 9;
	public const int KindTen = 10;
	public const int KindEleven = 11;
	public const int KindTwelve = 12;
	public const int KindThirteen = 13;
	public const int KindFourteen = 14;
	public const int KindFifteen = 15;
	public const int KindSixteen = 16;
	public const int KindSeventeen = 17;
	public const int KindEighteen = 18;
	public const int KindNineteen = 19;

	/// <summary>
	/// Filled once by the static constructor and shared by every instance.
	/// </summary>
	private static string[] keywords;
	public override void InitInternal()  {
		int i;
		// Character codes 1 to 32 (control characters and space) are skipped between tokens only
		// while AllowSpaces is on.
		for (i = 1; i <= 32; ++i) ignore[i] = true;
		// The same codes also map to state 0, so when spaces are not skipped, each one becomes its
		// own UnknownKind token.
		for (i = 1; i <= 32; ++i) start[i] = 0;
		// '!' needs a following '=', '>' or '<' in state 56; on its own it is unknown.
		for (i = 33; i <= 33; ++i) start[i] = 56;
		for (i = 34; i <= 34; ++i) start[i] = 19;
		// A leading '$' is unknown, although state 16 accepts '$' inside an identifier.
		for (i = 36; i <= 36; ++i) start[i] = 0;
		for (i = 37; i <= 37; ++i) start[i] = 41;
		for (i = 38; i <= 38; ++i) start[i] = 36;
		for (i = 39; i <= 39; ++i) start[i] = 23;
		for (i = 40; i <= 40; ++i) start[i] = 31;
		for (i = 41; i <= 41; ++i) start[i] = 32;
		for (i = 42; i <= 42; ++i) start[i] = 39;
		for (i = 43; i <= 43; ++i) start[i] = 34;
		for (i = 44; i <= 44; ++i) start[i] = 30;
		for (i = 45; i <= 45; ++i) start[i] = 35;
		for (i = 46; i <= 46; ++i) start[i] = 52;
		for (i = 47; i <= 47; ++i) start[i] = 40;
		// '0' gets its own state so that "0x" can branch into hex; other digits go straight to the
		// integer state.
		for (i = 48; i <= 48; ++i) start[i] = 27;
		// Digits 1 to 9 enter the integer state 26.
		for (i = 49; i <= 57; ++i) start[i] = 26;
		for (i = 58; i <= 58; ++i) start[i] = 44;
		for (i = 59; i <= 59; ++i) start[i] = 29;
		for (i = 60; i <= 60; ++i) start[i] = 55;
		for (i = 61; i <= 61; ++i) start[i] = 33;
		for (i = 62; i <= 62; ++i) start[i] = 57;
		for (i = 63; i <= 63; ++i) start[i] = 43;
		for (i = 64; i <= 64; ++i) start[i] = 54;
		// '[' opens a bracketed identifier; '\\', ']', '`' and '}' cannot start a token.
		for (i = 91; i <= 91; ++i) start[i] = 17;
		for (i = 92; i <= 92; ++i) start[i] = 0;
		for (i = 93; i <= 93; ++i) start[i] = 0;
		for (i = 94; i <= 94; ++i) start[i] = 37;
		for (i = 96; i <= 96; ++i) start[i] = 0;
		// '{' starts the braced date/time literal handled by states 6 to 15.
		start[123] = 6;
		start[124] = 53;
		start[125] = 0;
		// Every character not set above, including letters, '_', '#' and anything past '}', starts
		// identifier state 16.
		start.DefaultState = 16;
	}
	
	/// <summary>
	/// Lowercases with the invariant culture, so "SELECT" and "Select" both become kind 117, while
	/// t.val keeps the original spelling. A word with no match keeps kind 4. Gaps in the numbering
	/// are kinds given to operator tokens in NextToken, such as 71 for '='.
	/// </summary>
	public override void CheckLiteral(Token t) {
		switch (t.val.ToLowerInvariant()) {
			case "expression": t.kind = 9; break;
			case "all": t.kind = 10; break;
			case "any": t.kind = 11; break;
			case "count": t.kind = 12; break;
			case "max": t.kind = 13; break;
			case "min": t.kind = 14; break;
			case "avg": t.kind = 15; break;
			case "sum": t.kind = 16; break;
			case "greatest": t.kind = 17; break;
			case "ulongvalue": t.kind = 21; break;
			case "ascii": t.kind = 23; break;
			case "binaryreal": t.kind = 26; break;
			case "binary_float": t.kind = 27; break;
			case "binary_double": t.kind = 28; break;
			case "bit": t.kind = 29; break;
			case "boolean": t.kind = 30; break;
			case "bytea": t.kind = 31; break;
			case "bfile": t.kind = 32; break;
			case "blob": t.kind = 33; break;
			case "binary": t.kind = 34; break;
			case "char": t.kind = 35; break;
			case "char2": t.kind = 36; break;
			case "character": t.kind = 37; break;
			case "clob": t.kind = 38; break;
			case "current": t.kind = 39; break;
			case "date": t.kind = 40; break;
			case "datetime": t.kind = 41; break;
			case "datetime2": t.kind = 42; break;
			case "dec": t.kind = 43; break;
			case "decimal": t.kind = 44; break;
			case "dopefloat": t.kind = 45; break;
			case "double": t.kind = 46; break;
			case "fixed": t.kind = 47; break;
			case "float": t.kind = 48; break;
			case "float4": t.kind = 49; break;
			case "float8": t.kind = 50; break;
			case "image": t.kind = 51; break;
			case "int": t.kind = 52; break;
			case "int2": t.kind = 53; break;
			case "int4": t.kind = 54; break;
			case "int8": t.kind = 55; break;
			case "interval": t.kind = 56; break;
			case "json": t.kind = 57; break;
			case "jsonb": t.kind = 58; break;
			case "long": t.kind = 59; break;
			case "long2": t.kind = 60; break;
			case "mediumint": t.kind = 61; break;
			case "memo": t.kind = 62; break;
			case "money": t.kind = 63; break;
			case "nchar": t.kind = 64; break;
			case "ntext": t.kind = 65; break;
			case "numeric": t.kind = 66; break;
			case "nvarchar": t.kind = 67; break;
			case "nvarchar2": t.kind = 68; break;
			case "otheroraclevalue": t.kind = 69; break;
			case "othersqlservervalue": t.kind = 70; break;
			case "pls_integer": t.kind = 72; break;
			case "raw": t.kind = 73; break;
			case "real": t.kind = 74; break;
			case "rowid": t.kind = 75; break;
			case "serial": t.kind = 76; break;
			case "smallint": t.kind = 77; break;
			case "smallmoney": t.kind = 78; break;
			case "sql_variant": t.kind = 79; break;
			case "string": t.kind = 80; break;
			case "varbinary": t.kind = 90; break;
			case "varchar": t.kind = 95; break;
			case "varchar2": t.kind = 96; break;
			case "void": t.kind = 97; break;
			case "xml": t.kind = 98; break;
			case "year": t.kind = 99; break;
			case "and": t.kind = 100; break;
			case "or": t.kind = 101; break;
			case "not": t.kind = 102; break;
			case "is": t.kind = 103; break;
			case "null": t.kind = 104; break;
			case "xor": t.kind = 105; break;
			case "in": t.kind = 106; break;
			case "mod": t.kind = 107; break;
			case "rem": t.kind = 108; break;
			case "div": t.kind = 109; break;
			case "intersect": t.kind = 110; break;
			case "minus": t.kind = 111; break;
			case "union": t.kind = 112; break;
			case "like": t.kind = 113; break;
			case "ilike": t.kind = 114; break;
			case "similar": t.kind = 115; break;
			case "between": t.kind = 116; break;
			case "select": t.kind = 117; break;
			case "exists": t.kind = 118; break;
			case "extract": t.kind = 119; break;
			case "strictly": t.kind = 120; break;
			case "case": t.kind = 121; break;
			case "when": t.kind = 122; break;
			case "then": t.kind = 123; break;
			case "else": t.kind = 124; break;
			case "end": t.kind = 125; break;
			case "as": t.kind = 126; break;
			case "try_cast": t.kind = 127; break;
			case "try_convert": t.kind = 128; break;
			case "unsigned": t.kind = 129; break;
			case "from": t.kind = 130; break;
			case "inner": t.kind = 132; break;
			case "right": t.kind = 133; break;
			case "left": t.kind = 134; break;
			case "full": t.kind = 135; break;
			case "semi": t.kind = 136; break;
			case "outer": t.kind = 137; break;
			case "cross": t.kind = 138; break;
			case "natural": t.kind = 139; break;
			case "join": t.kind = 140; break;
			case "on": t.kind = 141; break;
			case "using": t.kind = 142; break;
			case "where": t.kind = 143; break;
			case "group": t.kind = 144; break;
			case "by": t.kind = 145; break;
			case "over": t.kind = 146; break;
			case "partition": t.kind = 147; break;
			case "top": t.kind = 148; break;
			case "percent": t.kind = 149; break;
			case "start": t.kind = 150; break;
			case "with": t.kind = 151; break;
			case "connect": t.kind = 152; break;
			case "having": t.kind = 153; break;
			case "order": t.kind = 154; break;
			case "desc": t.kind = 155; break;
			case "asc": t.kind = 156; break;
			case "offset": t.kind = 157; break;
			case "fetch": t.kind = 158; break;
			case "first": t.kind = 159; break;
			case "next": t.kind = 160; break;
			case "row": t.kind = 161; break;
			case "only": t.kind = 163; break;
			case "charset": t.kind = 164; break;
			case "ties": t.kind = 165; break;
			case "union_all": t.kind = 166; break;
			case "distinct": t.kind = 167; break;
			case "all_fields": t.kind = 168; break;
			case "try_cast_distinct": t.kind = 169; break;
			case "try_convert_distinct": t.kind = 170; break;
			case "normal": t.kind = 171; break;
			case "fill": t.kind = 172; break;
			case "none": t.kind = 173; break;
			case "fields": t.kind = 174; break;
			case "sort": t.kind = 175; break;
			case "user": t.kind = 176; break;
			case "update": t.kind = 177; break;
			case "delete": t.kind = 178; break;
			case "insert": t.kind = 179; break;
			case "into": t.kind = 180; break;
			case "set": t.kind = 181; break;
			case "values": t.kind = 182; break;
			case "default": t.kind = 183; break;
			case "currentuser": t.kind = 184; break;
			case "currentschema": t.kind = 185; break;
			case "function": t.kind = 186; break;
			case "interface": t.kind = 187; break;
			case "procedure": t.kind = 188; break;
			case "package": t.kind = 189; break;
			case "body": t.kind = 190; break;
			case "begin": t.kind = 191; break;
			case "declare": t.kind = 192; break;
			case "all_columns": t.kind = 193; break;
			case "node": t.kind = 194; break;
			case "comment": t.kind = 195; break;
			case "global": t.kind = 196; break;
			case "temporary": t.kind = 197; break;
			case "external": t.kind = 198; break;
			case "charset_ignorecase_off": t.kind = 199; break;
			case "charset_ignorecase_on": t.kind = 200; break;
			case "create": t.kind = 201; break;
			case "view": t.kind = 202; break;
			case "if": t.kind = 203; break;
			case "force": t.kind = 204; break;
		}
	}

	/// <summary>
	/// Returns the shared static array itself, not a copy.
	/// </summary>
	public override string[] GetKeywords() {  return keywords; }

	/// <summary>
	/// Each case below either consumes the current character and jumps to the next state, or stops,
	/// leaving ch on the first character of the following token.
	/// </summary>
	public override Token NextToken() {
		while (AllowSpaces && ch != Helpers.EOF && ignore[ch]) NextCh();
		// When the text is not a comment, ScanBlockComment restores the reader and returns null,
		// so '/' is then lexed as kind 88.
		if (ch == '/' && AllowComments) {
			Token tt = ScanBlockComment();
			if (tt != null) return tt;
		}
		// As with '/', a lone '-' falls through to be lexed as kind 82.
		if (ch == '-' && AllowComments) {
			Token tt = ScanLineComment();
			if (tt != null) return tt;
		}
		
		System.Text.StringBuilder s = new System.Text.StringBuilder();
		Token t = new Token();
		// The column is 1-based: pos minus the offset where the current line starts, plus one.
		t.pos.pos = pos;  t.pos.col = pos - lineStart + 1;  t.pos.line = line; 
		int state;
		// State -1 marks end of input; any other character's state comes from the start table.
		if (ch == Helpers.EOF) state = -1;
		else state = (int)start[ch];
		// The first character is appended and consumed before the switch, so every state begins
		// with it already in s.
		s.Append(valCh);
		NextCh();
		
		// When no transition fits, a case breaks after setting the kind, and the text gathered so
		// far becomes t.val below.
		switch (state) {
			case -1: { t.kind = Helpers.eofSym; break; } // NextCh already done
			case 0: { t.kind = UnknownKind; break; }   // NextCh already done
			// After "digits." a digit is required; "12." followed by a space yields UnknownKind
			// with text "12.".
			case 1:
				if (ch >= '0' && ch <= '9') {s.Append(valCh);NextCh(); goto case 2;}
				else {t.kind = UnknownKind; break;}
			// Only lowercase 'e' starts an exponent: "1.5E3" stops at 'E', giving kind 2 "1.5"
			// followed by the identifier "E3".
			case 2:
				if (ch >= '0' && ch <= '9') {s.Append(valCh);NextCh(); goto case 2;}
				else if (ch == 'e') {s.Append(valCh);NextCh(); goto case 3;}
				else {t.kind = 2; break;}
			// The exponent needs at least one digit, with an optional sign before it; "1e+"
			// followed by a space ends as UnknownKind.
			case 3:
				if (ch >= '0' && ch <= '9') {s.Append(valCh);NextCh(); goto case 5;}
				else if (ch == '+' || ch == '-') {s.Append(valCh);NextCh(); goto case 4;}
				else {t.kind = UnknownKind; break;}
			case 4:
				if (ch >= '0' && ch <= '9') {s.Append(valCh);NextCh(); goto case 5;}
				else {t.kind = UnknownKind; break;}
			case 5:
				if (ch >= '0' && ch <= '9') {s.Append(valCh);NextCh(); goto case 5;}
				else {t.kind = 2; break;}
			// After '{' at most one whitespace character may appear before 'd' or 't'. Trace of
			// "{ts 'x'}": '{' goes to 6, 't' to 28, 's' to 8, ' ' to 9, the quote to 11, 'x' stays
			// in 11, the quote to 12, and '}' to 15, giving kind 3 with the whole text.
			case 6:
				if (ch >= 9 && ch <= 10 || ch == 13 || ch == ' ') {s.Append(valCh);NextCh(); goto case 7;}
				else if (ch == 't') {s.Append(valCh);NextCh(); goto case 28;}
				else if (ch == 'd') {s.Append(valCh);NextCh(); goto case 8;}
				else {t.kind = UnknownKind; break;}
			case 7:
				if (ch == 't') {s.Append(valCh);NextCh(); goto case 28;}
				else if (ch == 'd') {s.Append(valCh);NextCh(); goto case 8;}
				else {t.kind = UnknownKind; break;}
			// Between the letter and the opening quote there may be one whitespace character and
			// then an optional 'n'.
			case 8:
				if (ch >= 9 && ch <= 10 || ch == 13 || ch == ' ') {s.Append(valCh);NextCh(); goto case 9;}
				else if (ch == '\'') {s.Append(valCh);NextCh(); goto case 11;}
				else if (ch == 'n') {s.Append(valCh);NextCh(); goto case 10;}
				else {t.kind = UnknownKind; break;}
			case 9:
				if (ch == '\'') {s.Append(valCh);NextCh(); goto case 11;}
				else if (ch == 'n') {s.Append(valCh);NextCh(); goto case 10;}
				else {t.kind = UnknownKind; break;}
			case 10:
				if (ch == '\'') {s.Append(valCh);NextCh(); goto case 11;}
				else {t.kind = UnknownKind; break;}
			// The quoted text runs to the next quote; reaching end of input first gives
			// UnknownKind.
			case 11:
				if (ch != '\'' && ch != Helpers.EOF) {s.Append(valCh);NextCh(); goto case 11;}
				else if (ch == '\'') {s.Append(valCh);NextCh(); goto case 12;}
				else {t.kind = UnknownKind; break;}
			// A quote right after the closing quote continues into state 14, which reads another
			// quoted run and returns here, so "'a''b'" stays one literal. After that, one optional
			// whitespace character and a '}' are required.
			case 12:
				if (ch >= 9 && ch <= 10 || ch == 13 || ch == ' ') {s.Append(valCh);NextCh(); goto case 13;}
				else if (ch == '}') {s.Append(valCh);NextCh(); goto case 15;}
				else if (ch == '\'') {s.Append(valCh);NextCh(); goto case 14;}
				else {t.kind = UnknownKind; break;}
			case 13:
				if (ch == '}') {s.Append(valCh);NextCh(); goto case 15;}
				else {t.kind = UnknownKind; break;}
			case 14:
				if (ch != '\'' && ch != Helpers.EOF) {s.Append(valCh);NextCh(); goto case 14;}
				else if (ch == '\'') {s.Append(valCh);NextCh(); goto case 12;}
				else {t.kind = UnknownKind; break;}
			// The closing '}' has been consumed, so the braced literal is complete.
			case 15:
				{t.kind = 3; break;}
			// '.', '-' and most punctuation end an identifier, so "a.b" becomes three tokens. This
			// is the one path that sets val and runs the keyword lookup before returning.
			case 16:
				if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~') {s.Append(valCh);NextCh(); goto case 16;}
				else {t.kind = 4; t.val = s.ToString(); CheckLiteral(t); return t;}
			// A bracketed identifier runs to the first ']' and includes both brackets; end of
			// input before ']' gives UnknownKind.
			case 17:
				if (ch != ']' && ch != Helpers.EOF) {s.Append(valCh);NextCh(); goto case 17;}
				else if (ch == ']') {s.Append(valCh);NextCh(); goto case 18;}
				else {t.kind = UnknownKind; break;}
			case 18:
				{t.kind = 5; break;}
			// A double-quoted identifier runs to the next '"'; the quotes stay in t.val.
			case 19:
				if (ch != '"' && ch != Helpers.EOF) {s.Append(valCh);NextCh(); goto case 19;}
				else if (ch == '"') {s.Append(valCh);NextCh(); goto case 20;}
				else {t.kind = UnknownKind; break;}
			case 20:
				{t.kind = 6; break;}
			// "0x" needs at least one hex digit, and only lowercase a-f are accepted: "0xFF"
			// yields UnknownKind "0x" and then the identifier "FF".
			case 21:
				if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f') {s.Append(valCh);NextCh(); goto case 22;}
				else {t.kind = UnknownKind; break;}
			case 22:
				if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f') {s.Append(valCh);NextCh(); goto case 22;}
				else {t.kind = 7; break;}
			// Single-quoted string; the opening quote is already in s.
			case 23:
				if (ch != '\'' && ch != Helpers.EOF) {s.Append(valCh);NextCh(); goto case 23;}
				else if (ch == '\'') {s.Append(valCh);NextCh(); goto case 24;}
				else {t.kind = UnknownKind; break;}
			// A doubled quote keeps the string open. Trace of "'it''s'": the first quote is state
			// 23, "it" stays in 23, a quote goes to 24, the next quote to 25, 's' stays in 25, and
			// the last quote returns to 24, which ends with kind 8. The doubled quote is kept as
			// written in t.val.
			case 24:
				if (ch == '\'') {s.Append(valCh);NextCh(); goto case 25;}
				else {t.kind = 8; break;}
			case 25:
				if (ch != '\'' && ch != Helpers.EOF) {s.Append(valCh);NextCh(); goto case 25;}
				else if (ch == '\'') {s.Append(valCh);NextCh(); goto case 24;}
				else {t.kind = UnknownKind; break;}
			// Digits stay here for kind 1; a '.' moves to state 1, which demands a fraction digit.
			case 26:
				if (ch >= '0' && ch <= '9') {s.Append(valCh);NextCh(); goto case 26;}
				else if (ch == '.') {s.Append(valCh);NextCh(); goto case 1;}
				else {t.kind = 1; break;}
			// "0" alone is kind 1, "0.5" becomes a fraction, and "0x1f" becomes hex kind 7.
			case 27:
				if (ch >= '0' && ch <= '9') {s.Append(valCh);NextCh(); goto case 26;}
				else if (ch == '.') {s.Append(valCh);NextCh(); goto case 1;}
				else if (ch == 'x') {s.Append(valCh);NextCh(); goto case 21;}
				else {t.kind = 1; break;}
			// Reached after 't'; an 's' makes "ts" and rejoins state 8.
			case 28:
				if (ch >= 9 && ch <= 10 || ch == 13 || ch == ' ') {s.Append(valCh);NextCh(); goto case 9;}
				else if (ch == 's') {s.Append(valCh);NextCh(); goto case 8;}
				else if (ch == '\'') {s.Append(valCh);NextCh(); goto case 11;}
				else if (ch == 'n') {s.Append(valCh);NextCh(); goto case 10;}
				else {t.kind = UnknownKind; break;}
			// States 29 to 51 are final. The text is complete and only the kind is set: ';' is 20,
			// '(' is 24, '=' is 71, "||" is 86, "<>" is 205 and ">=" is 210.
			case 29:
				{t.kind = 20; break;}
			case 30:
				{t.kind = 22; break;}
			case 31:
				{t.kind = 24; break;}
			case 32:
				{t.kind = 25; break;}
			case 33:
				{t.kind = 71; break;}
			case 34:
				{t.kind = 81; break;}
			case 35:
				{t.kind = 82; break;}
			case 36:
				{t.kind = 83; break;}
			case 37:
				{t.kind = 84; break;}
			case 38:
				{t.kind = 86; break;}
			case 39:
				{t.kind = 87; break;}
			case 40:
				{t.kind = 88; break;}
			case 41:
				{t.kind = 89; break;}
			case 42:
				{t.kind = 91; break;}
			case 43:
				{t.kind = 92; break;}
			case 44:
				{t.kind = 93; break;}
			case 45:
				{t.kind = 131; break;}
			case 46:
				{t.kind = 205; break;}
			case 47:
				{t.kind = 206; break;}
			case 48:
				{t.kind = 207; break;}
			case 49:
				{t.kind = 208; break;}
			case 50:
				{t.kind = 210; break;}
			case 51:
				{t.kind = 211; break;}
			// A '.' followed by a digit continues as a fraction, so ".5" is kind 2; ".*" is 131,
			// and a lone '.' is 162.
			case 52:
				if (ch >= '0' && ch <= '9') {s.Append(valCh);NextCh(); goto case 2;}
				else if (ch == '*') {s.Append(valCh);NextCh(); goto case 45;}
				else {t.kind = 162; break;}
			// "||" goes to state 38 for kind 86; a single '|' is 85.
			case 53:
				if (ch == '|') {s.Append(valCh);NextCh(); goto case 38;}
				else {t.kind = 85; break;}
			// "@@" is kind 91; a single '@' is 94.
			case 54:
				if (ch == '@') {s.Append(valCh);NextCh(); goto case 42;}
				else {t.kind = 94; break;}
			// "<>" is 205, "<=" is 207, and a lone '<' is 209.
			case 55:
				if (ch == '>') {s.Append(valCh);NextCh(); goto case 46;}
				else if (ch == '=') {s.Append(valCh);NextCh(); goto case 48;}
				else {t.kind = 209; break;}
			// "!=" is 206, "!>" is 208 and "!<" is 211.
			case 56:
				if (ch == '=') {s.Append(valCh);NextCh(); goto case 47;}
				else if (ch == '>') {s.Append(valCh);NextCh(); goto case 49;}
				else if (ch == '<') {s.Append(valCh);NextCh(); goto case 51;}
				else {t.kind = UnknownKind; break;}
			// ">=" is 210 and a lone '>' is 212.
			case 57:
				if (ch == '=') {s.Append(valCh);NextCh(); goto case 50;}
				else {t.kind = 212; break;}

		}
		// Every path except the identifier path gets its text here, so unknown tokens also carry
		// the characters that were consumed.
		t.val = s.ToString();
		return t;
	}

	protected Token ScanBlockComment() {
		Token t = new Token();
		t.kind = 18;
		t.pos.pos = pos;  t.pos.col = pos - lineStart + 1;  t.pos.line = line;  t.comment = true;
		int level = 1, startLine = line;
		System.Text.StringBuilder s = new System.Text.StringBuilder();
		s.Append(valCh);
		// A snapshot of the reader state, so that a '/' which does not start a comment can be
		// un-read.
		int oldLineStart = lineStart;  int oldPos = pos;  int oldFPos = fBuffer.Pos;  int oldCh = ch; char oldValCh = valCh;
		NextCh();
		if (ch == '*') {
			s.Append(valCh);
			NextCh();
			for (;;) {
				if (ch == '*') {
					s.Append(valCh);
					NextCh();
					if (ch == '/') {
						level--;
						// oldEols records how many lines the comment spanned; the closing '/' is
						// appended and consumed before the token is returned.
						if (level == 0) { oldEols = line - startLine; s.Append(valCh); NextCh(); t.val = s.ToString(); return t; }
						s.Append(valCh);
						NextCh();
					}
				} else if (ch == '/') {
					s.Append(valCh);
					NextCh();
					if (ch == '*') {
						level++;
						s.Append(valCh);
						NextCh();
					}
				} else if (ch == Helpers.EOF) return null;
				else {s.Append(valCh); NextCh();}
			}
		} else {
			// If the single NextCh stepped onto a line end, the line counter and line start it
			// advanced are stepped back before the rest of the snapshot is restored.
			if (ch == Helpers.EOL) {line--; lineStart = oldLineStart;}
			pos = oldPos; fBuffer.Pos = oldFPos; ch = oldCh; valCh = oldValCh;
		}
		// Null tells NextToken to lex the current character as an ordinary token.
		return null;
	}

	/// <summary>
	/// Recognises "--" comments up to the end of the line and returns a token of kind 19 flagged as
	/// a comment.
	/// </summary>
	protected Token ScanLineComment() {
		Token t = new Token();
		t.kind = 19;
		t.pos.pos = pos;  t.pos.col = pos - lineStart + 1;  t.pos.line = line;  t.comment = true;
		int level = 1, startLine = line;
		System.Text.StringBuilder s = new System.Text.StringBuilder();
		s.Append(valCh);
		int oldLineStart = lineStart;  int oldPos = pos;  int oldFPos = fBuffer.Pos;  int oldCh = ch; char oldValCh = valCh;
		NextCh();
		// A single '-' is restored in the else branch, just like a lone '/' in ScanBlockComment.
		if (ch == '-') {
			s.Append(valCh);
			NextCh();
			// With text "\r\n" only the '\r' is taken into the token, and the '\n' is left for
			// whitespace skipping. A comment that reaches end of input without a line break
			// returns null, so NextToken then yields the end-of-file token.
			for (;;) {
				if (ch == '\r' || ch == '\n') {
					level--;
					// The first line break ends the comment; it is appended to t.val and consumed.
					if (level == 0) { oldEols = line - startLine; s.Append(valCh); NextCh(); t.val = s.ToString(); return t; }
					s.Append(valCh);
					NextCh();
				} else if (ch == Helpers.EOF) return null;
				else {s.Append(valCh); NextCh();}
			}
		} else {
			// Undoes the one-character lookahead, including any line count it advanced.
			if (ch == Helpers.EOL) {line--; lineStart = oldLineStart;}
			pos = oldPos; fBuffer.Pos = oldFPos; ch = oldCh; valCh = oldValCh;
		}
		return null;
	}

	/// <summary>
	/// Runs once before the type is first used and fills the shared array that GetKeywords returns.
	/// </summary>
	static QueryScanner8() {
		string[] k = {
		"expression", "all", "any", "count", "max", "min", "avg", 
		"sum", "greatest", "ulongvalue", "ascii", "binaryreal", "binary_float", "binary_double", 
		"bit", "boolean", "bytea", "bfile", "blob", "binary", "char", 
		"char2", "character", "clob", "current", "date", "datetime", "datetime2", 
		"dec", "decimal", "dopefloat", "double", "fixed", "float", "float4", 
		"float8", "image", "int", "int2", "int4", "int8", "interval", 
		"json", "jsonb", "long", "long2", "mediumint", "memo", "money", 
		"nchar", "ntext", "numeric", "nvarchar", "nvarchar2", "otheroraclevalue", "othersqlservervalue", 
		"pls_integer", "raw", "real", "rowid", "serial", "smallint", "smallmoney", 
		"sql_variant", "string", "varchar", "varchar2", 
		"void", "xml", "year", "and", "or", "not", "is", 
		"null", "xor", "in", "mod", "rem", "div", "intersect", 
		"minus", "union", "like", "ilike", "similar", "between", "select", 
		"exists", "extract", "strictly", "case", "when", "then", "else", 
		"end", "as", "try_cast", "try_convert", "unsigned", "from", "inner", 
		"right", "left", "full", "semi", "outer", "cross", "natural", 
		"join", "on", "using", "where", "group", "by", "over", 
		"partition", "top", "percent", "start", "with", "connect", "having", 
		"order", "desc", "asc", "offset", "fetch", "first", "next", 
		"row", "only", "charset", "ties", "union_all", "distinct", 
		"all_fields", "try_cast_distinct", "try_convert_distinct", "normal", "fill", "none", "fields", 
		"sort", "user", "update", "delete", "insert", "into", "set", 
		"values", "default", "currentuser", "currentschema", "function", "interface", "procedure", 
		"package", "body", "begin", "declare", "all_columns", "node", "comment", 
		"global", "temporary", "external", "charset_ignorecase_off", "charset_ignorecase_on", "create", "view", 
		"if", "force"};
		// Every instance shares this array.
		keywords = k;
	}
} // end QueryScanner8
}
