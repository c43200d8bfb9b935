/*
 * Turns a character stream into SQL-like tokens. InitInternal fills the ignore and start tables.
 * On each call NextToken skips ignorable characters and may return a comment token; otherwise it
 * runs a hand-written state machine chosen by the token's first character. Identifier words then
 * pass through CheckLiteral, which swaps in a keyword kind on a case-insensitive match.
 * ReadLineComment and ReadBlockComment share the position fields (pos, line, lineStart, ch, valCh,
 * fBuffer.Pos) with NextToken and rewind them when the text is not a comment, so both tables must
 * be filled before NextToken runs.
 */
using System;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class TokenScanner : BaseScanner
{
	public const int MaxCodePoint = 65536;
	/// <summary>
	/// ErrorKind and UnknownKind share 151. NextToken assigns it, through ErrorKind, to a character
	/// whose start entry is 0 and to a lexeme broken off before its end, such as an unclosed quote
	/// or a lone '|'.
	/// </summary>
	public const int ErrorKind = 151;
	public const int UnknownKind = 151;

	public const int NoneKind = 0;
	/// <summary>
	/// NextToken uses these kinds as follows: IntegerKind for integers such as 42 or 007,
	/// ExponentKind for numbers with a '.' or an exponent such as 1.5, .5 or 3e-2, SignKind for
	/// brace literals such as {d 'x'}, DigitKind for identifiers, StringKind for 0x hex numbers and
	/// SpaceKind for words starting with '@'. Quoted strings get the bare values 5 and 7.
	/// </summary>
	public const int IntegerKind = 1;
	public const int ExponentKind = 2;
	public const int SignKind = 3;
	public const int DigitKind = 4;
	public const int HexKind = 5;
	public const int StringKind = 6;
	public const int CharKind = 7;
	public const int SpaceKind = 8;
	public const int TabKind = 9;
	public const int NewlineKind = 10;
	public const int CarriageReturnKind = 11;
	public const int DoubleQuoteKind = 12;
	public const int QuoteKind = 13;
	public const int BraceKind = 14;
	public const int BracketKind = 15;
	public const int ParenKind = 16;
	public const int CommaKind = 17;
	public const int DotKind = 18;
	public const int ColonKind = 19;
	/// <summary>
	/// ReadLineComment and ReadBlockComment give these kinds to comment tokens, which also have
	/// Token.comment set.
	/// </summary>
	public const int LineCommentKind = 20;
	public const int BlockCommentKind = 21;

	/// <summary>
	/// Holds the same words, in the same order, as the cases of CheckLiteral, and GetKeywords hands
	/// this array out, so a word added in one place belongs in both.
	/// </summary>
	private static string[] Keywords = new string[] {
		"add",
		"all",
		"any",
		"as",
		"asc",
		"begin",
		"between",
		"by",
		"cascade",
		"check",
		"close",
		"column",
		"constraint",
		"correspondingby",
		"create",
		"cross",
		"current_date",
		"current_time",
		"current_timestamp",
		"default",
		"delete",
		"desc",
		"distinct",
		"drop",
		"else",
		"end",
		"except",
		"exists",
		"escape",
		"false",
		"fetch",
		"for",
		"foreign",
		"from",
		"full",
		"group",
		"having",
		"in",
		"index",
		"inner",
		"insert",
		"intersect",
		"into",
		"is",
		"join",
		"key",
		"left",
		"like",
		"max",
		"min",
		"natural",
		"new",
		"not",
		"null",
		"on",
		"open",
		"option",
		"or",
		"order",
		"outer",
		"primary",
		"references",
		"right",
		"rollup",
		"select",
		"set",
		"some",
		"table",
		"then",
		"true",
		"union",
		"unique",
		"update",
		"using",
		"values",
		"when",
		"where",
		"with",
		"countbig",
		"average",
		"dateasdatetime",
		"avg",
		"b__n2/2",
		"ble",
		"both",
		"boundaries",
		"class",
		"count",
		"data",
		"datetime",
		"deny",
		"dummy",
		"end_text",
		"escape_2",
		"filterkeepalerts",
		"filter_where",
		"filterwhere",
		"fromclause",
		"fromwhere",
		"headlines",
		"having_2",
		"include",
		"inner_",
		"intervalsregular",
		"intervalsseries",
		"locatorprediction",
		"logistic",
		"management",
		"notnull",
		"nullterm",
		"of",
		"on_2",
		"orderno",
		"outer_"};

	/// <summary>
	/// Fills the two tables NextToken reads: ignore marks characters skipped before a token, and
	/// start maps a token's first character to the state where NextToken's switch begins.
	/// </summary>
	public override void InitInternal()
	{
		// While AllowSpaces is on, codes 1 through 32 (the control characters and the space) are
		// skipped between tokens.
		for (int i = 1; i <= 32; i++)
			ignore[i] = true;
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

		// A character without its own entry, such as a letter, '_' or '$', starts in state 18, the
		// identifier loop. An entry of 0 makes the character an error token by itself, which also
		// happens to spaces and control characters when AllowSpaces is off.
		start.DefaultState = 18;
		for (int i = 1; i <= 32; i++)
			start[i] = 0;
		// '!' only begins the two-character operators '!=', '!>' and '!<'.
		start[33] = 65;
		// '"' starts state 19 and '\'' starts state 24. In both quoted forms a doubled quote stays
		// inside the token.
		start[34] = 19;
		start[35] = 55;
		start[37] = 0;
		start[38] = 0;
		start[39] = 24;
		start[40] = 41;
		start[41] = 42;
		start[42] = 43;
		start[43] = 46;
		start[44] = 40;
		start[45] = 47;
		// '.' goes to state 62, which either begins a number such as .5, pairs with a following
		// '*', or stands alone.
		start[46] = 62;
		start[47] = 48;
		// '0' has its own state 29 so that 0x can begin a hex number, while '1' to '9' go straight
		// to the integer loop in state 28.
		start[48] = 29;
		start[49] = 28;
		start[50] = 28;
		start[51] = 28;
		start[52] = 28;
		start[53] = 28;
		start[54] = 28;
		start[55] = 28;
		start[56] = 28;
		start[57] = 28;
		start[58] = 63;
		start[59] = 39;
		start[60] = 64;
		start[61] = 44;
		start[62] = 66;
		start[63] = 54;
		// '@' starts state 27, which reads the same characters as an identifier but keeps the
		// token out of the keyword check.
		start[64] = 27;
		start[91] = 52;
		start[92] = 0;
		start[93] = 53;
		start[94] = 0;
		start[96] = 0;
		// '{' opens state 8, the brace literal, as in {d 'x'} or {ts 'x'}.
		start[123] = 8;
		// '|' must be doubled, because a lone '|' becomes an error token.
		start[124] = 49;
		start[125] = 0;
	}

	/// <summary>
	/// Lowercases with the invariant culture, so SELECT, Select and select all get kind 92. A word
	/// with no case here keeps the kind it came in with, which NextToken has set to DigitKind.
	/// </summary>
	public override void CheckLiteral(Token t)
	{
		switch (t.val.ToLowerInvariant())
		{
			case "add": t.kind = 9; break;
			case "all": t.kind = 10; break;
			case "any": t.kind = 11; break;
			case "as": t.kind = 12; break;
			case "asc": t.kind = 13; break;
			case "begin": t.kind = 14; break;
			case "between": t.kind = 15; break;
			case "by": t.kind = 16; break;
			case "cascade": t.kind = 17; break;
			case "check": t.kind = 18; break;
			case "close": t.kind = 19; break;
			case "column": t.kind = 23; break;
			case "constraint": t.kind = 24; break;
			case "correspondingby": t.kind = 25; break;
			case "create": t.kind = 26; break;
			case "cross": t.kind = 27; break;
			case "current_date": t.kind = 29; break;
			case "current_time": t.kind = 30; break;
			case "current_timestamp": t.kind = 31; break;
			case "default": t.kind = 32; break;
			case "delete": t.kind = 33; break;
			case "desc": t.kind = 34; break;
			case "distinct": t.kind = 37; break;
			case "drop": t.kind = 38; break;
			case "else": t.kind = 39; break;
			case "end": t.kind = 40; break;
			case "except": t.kind = 41; break;
			case "exists": t.kind = 42; break;
			case "escape": t.kind = 43; break;
			case "false": t.kind = 44; break;
			case "fetch": t.kind = 45; break;
			case "for": t.kind = 46; break;
			case "foreign": t.kind = 50; break;
			case "from": t.kind = 51; break;
			case "full": t.kind = 52; break;
			case "group": t.kind = 53; break;
			case "having": t.kind = 54; break;
			case "in": t.kind = 55; break;
			case "index": t.kind = 56; break;
			case "inner": t.kind = 57; break;
			case "insert": t.kind = 58; break;
			case "intersect": t.kind = 59; break;
			case "into": t.kind = 60; break;
			case "is": t.kind = 61; break;
			case "join": t.kind = 62; break;
			case "key": t.kind = 63; break;
			case "left": t.kind = 64; break;
			case "like": t.kind = 65; break;
			case "max": t.kind = 66; break;
			case "min": t.kind = 67; break;
			case "natural": t.kind = 68; break;
			case "new": t.kind = 69; break;
			case "not": t.kind = 70; break;
			case "null": t.kind = 77; break;
			case "on": t.kind = 82; break;
			case "open": t.kind = 83; break;
			case "option": t.kind = 84; break;
			case "or": t.kind = 85; break;
			case "order": t.kind = 86; break;
			case "outer": t.kind = 87; break;
			case "primary": t.kind = 88; break;
			case "references": t.kind = 89; break;
			case "right": t.kind = 90; break;
			case "rollup": t.kind = 91; break;
			case "select": t.kind = 92; break;
			case "set": t.kind = 93; break;
			case "some": t.kind = 94; break;
			case "table": t.kind = 95; break;
			case "then": t.kind = 96; break;
			case "true": t.kind = 97; break;
			case "union": t.kind = 98; break;
			case "unique": t.kind = 99; break;
			case "update": t.kind = 100; break;
			case "using": t.kind = 101; break;
			case "values": t.kind = 102; break;
			case "when": t.kind = 103; break;
			case "where": t.kind = 104; break;
			case "with": t.kind = 105; break;
			case "countbig": t.kind = 106; break;
			case "average": t.kind = 107; break;
			case "dateasdatetime": t.kind = 108; break;
			case "avg": t.kind = 109; break;
			case "b__n2/2": t.kind = 110; break;
			case "ble": t.kind = 111; break;
			case "both": t.kind = 112; break;
			case "boundaries": t.kind = 113; break;
			case "class": t.kind = 114; break;
			case "count": t.kind = 115; break;
			case "data": t.kind = 116; break;
			case "datetime": t.kind = 117; break;
			case "deny": t.kind = 118; break;
			case "dummy": t.kind = 119; break;
			case "end_text": t.kind = 120; break;
			case "escape_2": t.kind = 121; break;
			case "filterkeepalerts": t.kind = 122; break;
			case "filter_where": t.kind = 123; break;
			case "filterwhere": t.kind = 124; break;
			case "fromclause": t.kind = 125; break;
			case "fromwhere": t.kind = 126; break;
			case "headlines": t.kind = 127; break;
			case "having_2": t.kind = 128; break;
			case "include": t.kind = 129; break;
			case "inner_": t.kind = 130; break;
			case "intervalsregular": t.kind = 132; break;
			case "intervalsseries": t.kind = 133; break;
			case "locatorprediction": t.kind = 134; break;
			case "logistic": t.kind = 135; break;
			case "management": t.kind = 136; break;
			case "notnull": t.kind = 137; break;
			case "nullterm": t.kind = 138; break;
			case "of": t.kind = 139; break;
			case "on_2": t.kind = 140; break;
			case "orderno": t.kind = 141; break;
			case "outer_": t.kind = 142; break;
			default: break;
		}
	}

	/// <summary>
	/// Returns the static array itself, not a copy, so a caller that writes into it changes the
	/// list seen by every scanner.
	/// </summary>
	public override string[] GetKeywords()
	{
		return Keywords;
	}

	/// <summary>
	/// Returns one token per call. When comments are allowed and one starts here, that is a comment
	/// token; otherwise it is the longest lexeme the state machine accepts, with its position taken
	/// before any of it is read.
	/// </summary>
	public override Token NextToken()
	{
		// Skipping runs before the comment check, so leading whitespace is never part of a comment
		// or a token.
		if (ch != Helpers.EOF && AllowSpaces)
			while (ch != Helpers.EOF && ignore[ch])
				NextCh();

		// When the '-' or '/' is not followed by its partner, both readers rewind and return null,
		// and the character is scanned below as an ordinary token. At end of input inside a
		// comment they also return null but do not rewind, so the switch below sees EOF.
		if (this.AllowComments)
		{
			if(this.ch == '-')
			{
				Token comment = this.ReadLineComment();

				if (comment != null)
				{
					return comment;
				}
			}

			if(this.ch == '/')
			{
				Token comment = this.ReadBlockComment();

				if (comment != null)
				{
					return comment;
				}
			}
		}

		StringBuilder buf = new StringBuilder();
		Token t = new Token();
		// col is 1-based: a token at the first character of a line has pos equal to lineStart and
		// col 1.
		t.pos.pos = pos; 
		t.pos.col = pos - lineStart + 1; 
		t.pos.line = line;
		int startState;

		// startState -1 is not a table entry; it selects the end-of-file case of the switch.
		if (ch == Helpers.EOF)
			startState = -1;
		else
			startState = (int)start[ch];

		// The first character is taken into buf before the switch, so every state is entered with
		// it already consumed, and single-character tokens need no further read.
		buf.Append(valCh);
		NextCh();

		// A state appends and advances only when it accepts the current character, then moves on
		// with goto case. On any other character it sets the kind and stops, leaving that
		// character for the next call. For example, 12.5e+3 passes through 28, 31, 32, 34, 38 and
		// 37 and ends as ExponentKind.
		switch (startState) {
			case -1: {
				t.kind = Helpers.eofSym; goto done;
			} // NextCh already done
			case 0: {
				t.kind = ErrorKind; goto done;
			} // NextCh already done
			// State 1 is reached from state 62 after '.' and a digit. States 2 to 4 handle the
			// exponent, where 'e' must be followed by a digit, or by a sign and a digit. Only a
			// lowercase e counts, so 1E5 ends the number before the E.
			case 1:
				while (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh();}
				if (ch == 101) {buf.Append(valCh);NextCh(); goto case 2;}
				else {t.kind = ExponentKind; goto done;}
			case 2:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 4;}
				else if (ch == 43 || ch == 45) {buf.Append(valCh);NextCh(); goto case 3;}
				else {t.kind = ErrorKind; goto done;}
			case 3:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 4;}
				else {t.kind = ErrorKind; goto done;}
			case 4:
				while (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh();}
				{t.kind = ExponentKind; goto done;}
			// State 5 is the exponent of an integer without a '.', as in 3e10. Any character after
			// the e other than a digit or sign makes the text read so far an error token, e.g. 3e
			// in 3ex.
			case 5:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 7;}
				else if (ch == 43 || ch == 45) {buf.Append(valCh);NextCh(); goto case 6;}
				else {t.kind = ErrorKind; goto done;}
			case 6:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 7;}
				else {t.kind = ErrorKind; goto done;}
			case 7:
				while (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh();}
				{t.kind = ExponentKind; goto done;}
			// State 8, the brace literal: after '{' come at most one whitespace character, then d,
			// t or ts (state 30 adds the s), then optional single whitespace or n, then a quoted
			// part in state 13. State 14 allows a doubled quote, at most one whitespace character
			// and the closing '}'. {ts 'x'} ends in state 17 as SignKind, and any other character
			// on the way gives an error token.
			case 8:
				if (ch >= 9 && ch <= 10 || ch == 13 || ch == 32) {buf.Append(valCh);NextCh(); goto case 9;}
				else if (ch == 116) {buf.Append(valCh);NextCh(); goto case 30;}
				else if (ch == 100) {buf.Append(valCh);NextCh(); goto case 10;}
				else {t.kind = ErrorKind; goto done;}
			case 9:
				if (ch == 116) {buf.Append(valCh);NextCh(); goto case 30;}
				else if (ch == 100) {buf.Append(valCh);NextCh(); goto case 10;}
				else {t.kind = ErrorKind; goto done;}
			case 10:
				if (ch >= 9 && ch <= 10 || ch == 13 || ch == 32) {buf.Append(valCh);NextCh(); goto case 11;}
				else if (ch == 39) {buf.Append(valCh);NextCh(); goto case 13;}
				else if (ch == 110) {buf.Append(valCh);NextCh(); goto case 12;}
				else {t.kind = ErrorKind; goto done;}
			case 11:
				if (ch == 39) {buf.Append(valCh);NextCh(); goto case 13;}
				else if (ch == 110) {buf.Append(valCh);NextCh(); goto case 12;}
				else {t.kind = ErrorKind; goto done;}
			case 12:
				if (ch == 39) {buf.Append(valCh);NextCh(); goto case 13;}
				else {t.kind = ErrorKind; goto done;}
			// Reads up to the closing quote. EOF before it gives an error token holding the
			// partial text.
			case 13:
				while (ch != 39 && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
				if (ch == 39) {buf.Append(valCh);NextCh(); goto case 14;}
				else {t.kind = ErrorKind; goto done;}
			case 14:
				if (ch >= 9 && ch <= 10 || ch == 13 || ch == 32) {buf.Append(valCh);NextCh(); goto case 15;}
				else if (ch == 125) {buf.Append(valCh);NextCh(); goto case 17;}
				else if (ch == 39) {buf.Append(valCh);NextCh(); goto case 16;}
				else {t.kind = ErrorKind; goto done;}
			case 15:
				if (ch == 125) {buf.Append(valCh);NextCh(); goto case 17;}
				else {t.kind = ErrorKind; goto done;}
			case 16:
				while (ch != 39 && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
				if (ch == 39) {buf.Append(valCh);NextCh(); goto case 14;}
				else {t.kind = ErrorKind; goto done;}
			case 17:
				{t.kind = SignKind; goto done;}
			// The identifier loop accepts NUL, '$', digits, ASCII letters, '_' and every code from
			// 126 up, so non-ASCII letters stay inside a word. This is the only state that returns
			// directly, after CheckLiteral may replace DigitKind with a keyword kind.
			case 18:
				while (ch == 0 || ch == 36 || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == 95 || ch >= 97 && ch <= 122 || ch >= 126) {buf.Append(valCh);NextCh();}
				{t.kind = DigitKind;
							  t.val = buf.ToString();
							  CheckLiteral(t);
							  return t;
				}
			// State 20 accepts the closing quote, and a second quote right after it goes to state
			// 21 and continues the same token, so "a""b" is one token of kind 5. EOF inside the
			// quotes gives an error token.
			case 19:
				while (ch != 34 && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
				if (ch == 34) {buf.Append(valCh);NextCh(); goto case 20;}
				else {t.kind = ErrorKind; goto done;}
			case 20:
				if (ch == 34) {buf.Append(valCh);NextCh(); goto case 21;}
				else {t.kind = 5; goto done;}
			case 21:
				while (ch != 34 && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
				if (ch == 34) {buf.Append(valCh);NextCh(); goto case 20;}
				else {t.kind = ErrorKind; goto done;}
			// After 0x, at least one digit or lowercase a to f is required. So 0x alone is an
			// error, and 0xAB stops at A with the error text 0x.
			case 22:
				if (ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102) {buf.Append(valCh);NextCh(); goto case 23;}
				else {t.kind = ErrorKind; goto done;}
			case 23:
				while (ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102) {buf.Append(valCh);NextCh();}
				{t.kind = StringKind; goto done;}
			// The single-quoted string follows the same doubling rule as states 19 to 21: 'it''s'
			// is one token of kind 7.
			case 24:
				while (ch != 39 && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
				if (ch == 39) {buf.Append(valCh);NextCh(); goto case 25;}
				else {t.kind = ErrorKind; goto done;}
			case 25:
				if (ch == 39) {buf.Append(valCh);NextCh(); goto case 26;}
				else {t.kind = 7; goto done;}
			case 26:
				while (ch != 39 && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
				if (ch == 39) {buf.Append(valCh);NextCh(); goto case 25;}
				else {t.kind = ErrorKind; goto done;}
			// This state reads the same character set as state 18, but the token skips
			// CheckLiteral and keeps SpaceKind, so @select is not a keyword.
			case 27:
				while (ch == 0 || ch == 36 || ch >= 48 && ch <= 57 || ch >= 65 && ch <= 90 || ch == 95 || ch >= 97 && ch <= 122 || ch >= 126) {buf.Append(valCh);NextCh();}
				{t.kind = SpaceKind; goto done;}
			// In the integer loop, '.' leads to the fraction states 31 and 32 and 'e' leads to the
			// exponent states 5 to 7. Anything else ends an IntegerKind token.
			case 28:
				while (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh();}
				if (ch == 46) {buf.Append(valCh);NextCh(); goto case 31;}
				else if (ch == 101) {buf.Append(valCh);NextCh(); goto case 5;}
				else {t.kind = IntegerKind; goto done;}
			// A leading 0 followed by a digit rejoins state 28, so 007 is an ordinary integer;
			// only 0x switches to hex.
			case 29:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 28;}
				else if (ch == 46) {buf.Append(valCh);NextCh(); goto case 31;}
				else if (ch == 101) {buf.Append(valCh);NextCh(); goto case 5;}
				else if (ch == 120) {buf.Append(valCh);NextCh(); goto case 22;}
				else {t.kind = IntegerKind; goto done;}
			// After t, an s makes ts and moves to state 10. Otherwise t is followed directly by
			// the same whitespace, n or quote choices.
			case 30:
				if (ch >= 9 && ch <= 10 || ch == 13 || ch == 32) {buf.Append(valCh);NextCh(); goto case 11;}
				else if (ch == 115) {buf.Append(valCh);NextCh(); goto case 10;}
				else if (ch == 39) {buf.Append(valCh);NextCh(); goto case 13;}
				else if (ch == 110) {buf.Append(valCh);NextCh(); goto case 12;}
				else {t.kind = ErrorKind; goto done;}
			// After the '.', 5. ends here as ExponentKind with no fraction digits. 5.e3 takes
			// state 33, and 5.2e3 takes 32 then 34; states 33, 36 and 35 repeat the
			// signed-exponent rule of 34, 38 and 37.
			case 31:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 32;}
				else if (ch == 101) {buf.Append(valCh);NextCh(); goto case 33;}
				else {t.kind = ExponentKind; goto done;}
			case 32:
				while (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh();}
				if (ch == 101) {buf.Append(valCh);NextCh(); goto case 34;}
				else {t.kind = ExponentKind; goto done;}
			case 33:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 35;}
				else if (ch == 43 || ch == 45) {buf.Append(valCh);NextCh(); goto case 36;}
				else {t.kind = ErrorKind; goto done;}
			case 34:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 37;}
				else if (ch == 43 || ch == 45) {buf.Append(valCh);NextCh(); goto case 38;}
				else {t.kind = ErrorKind; goto done;}
			case 35:
				while (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh();}
				{t.kind = ExponentKind; goto done;}
			case 36:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 35;}
				else {t.kind = ErrorKind; goto done;}
			case 37:
				while (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh();}
				{t.kind = ExponentKind; goto done;}
			case 38:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 37;}
				else {t.kind = ErrorKind; goto done;}
			// States 39 to 48 and 50 to 61 are complete one- or two-character tokens that only set
			// their kind.
			case 39:
				{t.kind = 22; goto done;}
			case 40:
				{t.kind = 28; goto done;}
			case 41:
				{t.kind = 35; goto done;}
			case 42:
				{t.kind = 36; goto done;}
			case 43:
				{t.kind = 47; goto done;}
			case 44:
				{t.kind = 48; goto done;}
			case 45:
				{t.kind = 49; goto done;}
			case 46:
				{t.kind = 71; goto done;}
			case 47:
				{t.kind = 72; goto done;}
			case 48:
				{t.kind = 73; goto done;}
			// '||' gives kind 74.
			case 49:
				if (ch == 124) {buf.Append(valCh);NextCh(); goto case 50;}
				else {t.kind = ErrorKind; goto done;}
			case 50:
				{t.kind = 74; goto done;}
			case 51:
				{t.kind = 75; goto done;}
			case 52:
				{t.kind = 78; goto done;}
			case 53:
				{t.kind = 79; goto done;}
			case 54:
				{t.kind = 80; goto done;}
			case 55:
				{t.kind = 131; goto done;}
			case 56:
				{t.kind = 143; goto done;}
			case 57:
				{t.kind = 144; goto done;}
			case 58:
				{t.kind = 145; goto done;}
			case 59:
				{t.kind = 146; goto done;}
			case 60:
				{t.kind = 148; goto done;}
			case 61:
				{t.kind = 149; goto done;}
			// '.' followed by a digit is a number such as .25, and '.*' is one token of kind 49.
			// Otherwise a lone '.' gets kind 76.
			case 62:
				if (ch >= 48 && ch <= 57) {buf.Append(valCh);NextCh(); goto case 1;}
				else if (ch == 42) {buf.Append(valCh);NextCh(); goto case 45;}
				else {t.kind = 76; goto done;}
			// '::' gives kind 75, and a single ':' gives kind 81.
			case 63:
				if (ch == 58) {buf.Append(valCh);NextCh(); goto case 51;}
				else {t.kind = 81; goto done;}
			// '<>' gives 143, '<=' gives 145 and '<' alone gives 147.
			case 64:
				if (ch == 62) {buf.Append(valCh);NextCh(); goto case 56;}
				else if (ch == 61) {buf.Append(valCh);NextCh(); goto case 58;}
				else {t.kind = 147; goto done;}
			// '!=' gives 144, '!>' gives 146 and '!<' gives 149. '!' alone is an error token.
			case 65:
				if (ch == 61) {buf.Append(valCh);NextCh(); goto case 57;}
				else if (ch == 62) {buf.Append(valCh);NextCh(); goto case 59;}
				else if (ch == 60) {buf.Append(valCh);NextCh(); goto case 61;}
				else {t.kind = ErrorKind; goto done;}
			// '>=' gives 148, and '>' alone gives 150.
			case 66:
				if (ch == 61) {
					buf.Append(valCh);
					NextCh(); goto case 60;
				}
				{t.kind = 150; goto done;
			}
		} //switch

		// Every path except state 18 ends here, so the text read, including an error token's
		// partial text, becomes the value.
		done:
			t.val = buf.ToString();
			return t;
	}

	/// <summary>
	/// Called with ch at '-'. When the next character is '-', reads a comment up to and including
	/// the first CR or end-of-line character. Otherwise it puts the scanner back where it was and
	/// returns null.
	/// </summary>
	protected Token ReadLineComment()
	{
		Token t = new Token(); Token comment=t;
		t.kind = LineCommentKind;
		t.pos.pos = pos; 
		t.pos.col = pos - lineStart + 1; 
		t.pos.line = line;
		t.comment = true;

		int nestedComment = 1;
		int oldline = line;

		StringBuilder val = new StringBuilder (); 
		val.Append(valCh);
		// These fields are saved before the lookahead so that a single '-' can be undone: the
		// rewind below puts back pos, the buffer position, ch, valCh and, on a line end, line and
		// lineStart.
		int oldLineStart = lineStart;
		int oldpos = pos;
		int fBuffer_Pos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = valCh;
		NextCh();

		if (ch == '-')
		{
			val.Append(valCh);
			NextCh();

			for(;;)
			{
				// The first CR or end-of-line character ends the comment, because nestedComment
				// starts at 1. Only that one character is consumed; a following one is left for
				// the next call, which skips it as whitespace while AllowSpaces is on.
				if(ch == 13 || ch == Helpers.EOL)
				{
					--nestedComment;

					if(nestedComment == 0)
					{
						// Records how far line has moved since the comment began, measured before
						// stepping past the terminator.
						this.oldEols = line - oldline;
						val.Append(valCh);
						NextCh();
						t.val = val.ToString();
						return comment;
					}
					else
					{
						val.Append(valCh);
						NextCh();
					}
				}
				else if(ch == Helpers.EOF)
				{
					// At end of input before a line end, nothing is rewound and no token is
					// returned, so NextToken continues at EOF.
					return null;
				}
				else
				{
					val.Append(valCh);
					NextCh();
				}
			}
		}
		else
		{
			// If the lookahead stepped onto a line end, line and lineStart are put back, so a '-'
			// at the end of a line keeps its own line number and column.
			if (ch == Helpers.EOL)
			{
				line--;
				lineStart = oldLineStart;
			}
			pos = oldpos;
			fBuffer.Pos = fBuffer_Pos;
		}

		// Only the rewind path reaches this point; the comment and EOF paths return earlier.
		ch = oldCh;
		valCh = oldValCh;			

		return null;
	}

	protected Token ReadBlockComment()
	{
		Token t = new Token(); Token comment=t;
		t.kind = BlockCommentKind;
		t.pos.pos = pos; 
		t.pos.col = pos - lineStart + 1; 
		t.pos.line = line;
		t.comment = true;

		int nestedComment = 1;
		int oldline = line;

		StringBuilder val = new StringBuilder (); 
		val.Append(valCh);
		int oldLineStart = lineStart;
		int oldpos = pos;
		int fBuffer_Pos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = valCh;
		NextCh();

		if (ch == '*')
		{
			val.Append(valCh);
			NextCh();

			for(;;)
			{
				if(ch == '*')
				{
					val.Append(valCh);
					NextCh();

					if(ch == '/')
					{
						--nestedComment;
						if(nestedComment == 0)
						{
							this.oldEols = line - oldline;
							val.Append(valCh);
							NextCh();
							t.val = val.ToString();
							return comment;
						}
						else
						{
							val.Append(valCh);
							NextCh();
						}
					}
				}
				else if(ch == Helpers.EOF)
				{
					// EOF inside the comment returns null without rewinding, as in
					// ReadLineComment.
					return null;
				}
				else
				{
					val.Append(valCh);
					NextCh();
				}
			}
		}
		else
		{
			if (ch == Helpers.EOL)
			{
				line--;
				lineStart = oldLineStart;
			}
			pos = oldpos;
			fBuffer.Pos = fBuffer_Pos;
		}

		ch = oldCh;
		valCh = oldValCh;			

		return null;
	}				
}
}
