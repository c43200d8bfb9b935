/*
 * Turns the base scanner's character stream into tokens, one per NextToken call, using a
 * hand-written state machine. Each call first skips characters flagged in the ignore table when
 * AllowSpaces is set. Next, when AllowComments is set, it lets the dash and block comment scanners
 * claim the input. Only then does it look up a start state for the current character. The switch
 * moves between states with goto case, appending each consumed character to a buffer and calling
 * NextCh, until a state has no matching transition; that state's kind plus the buffered text
 * become the token. The shared ch, valCh, pos, line and lineStart are read and advanced along the
 * way, so tokens must be pulled strictly in order.
 */
using System.Text;

using CyviNix.SyveVio;


namespace CyviNix.SyveVio
{
internal partial class KeywordScanner : BaseScanner
{
	/// <summary>
	/// Kind given to the token returned once the input is exhausted, that is, when the current
	/// character is -1.
	/// </summary>
	const int eofSym = 0;
	/// <summary>
	/// Kind for text that matches no complete token. It is higher than every other kind this
	/// scanner assigns (the largest is 439), so it cannot be confused with a real token. The
	/// characters consumed before the failure are still kept in the token's val.
	/// </summary>
	const int noSym = 440;

	#region Scan Methods
	/// <summary>
	/// Produces the next token. It skips ignorable characters, tries comments, records the start
	/// position, then walks the switch from the state chosen by the start table. Identifier-like
	/// states set kind 4, store val, call CheckLiteral and return at once. Every other state breaks
	/// out of the switch, and val is filled from the buffer below. Each call consumes at least one
	/// character unless a comment scanner returns a token, so repeated calls always make progress.
	/// </summary>
	public override Token NextToken()
	{
		// Current character as the scanner left it; -1 means end of input.
		int startCh = ch;
		int eofCh = -1;
		// Whitespace skipping only happens when input remains and the base scanner allows spaces.
		// Otherwise a flagged character reaches the start table and becomes a token of its own.
		if (startCh != eofCh && AllowSpaces)
		{
			// The loop re-reads ch after every NextCh, so it stops at end of input even in the
			// middle of a run of ignorable characters.
			while (ch != eofCh)
			{
				// The ignore table is indexed by the character code, and ch is never -1 here
				// because of the loop condition.
				if (ignore[ch])
				{
					NextCh();
				}
				else
				{
					break;
				}
			}
		}

		// Comments are tried before the token position is recorded. A non-null result from a
		// comment scanner is returned as the token in its own right.
		if (AllowComments)
		{
			Token tmpToken = null;
			// Only a '-' (code 45) can start a dash comment. A null result means the text is not a
			// comment, and scanning continues to the block-comment check and then the state
			// machine.
			if (ch == 45) 	tmpToken = ScanDashComment();
			if (tmpToken != null) return tmpToken;
			// Only a '/' (code 47) can start a block comment. The test uses ch as it stands after
			// the dash attempt.
			if (ch == 47) 	tmpToken = ScanBlockComment();

			if (tmpToken != null) return tmpToken;
		}

		// Collects every consumed character of the token; it becomes token.val at the end or at an
		// early identifier return.
		StringBuilder currentStr = new StringBuilder();
		Token token = new Token();
		// The position is captured before the first character is consumed, so it points at the
		// token's first character rather than past it.
		token.pos.pos = pos;
		// Columns are 1-based: with pos 10 and lineStart 7, the token starts in column 4.
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;

		// Picks the start state; -1 is mapped directly because the start table cannot be indexed
		// with the end-of-input value.
		int state = ch == -1 ? -1 : (int)start[ch];

		// The first character is always taken, whatever the state. Even an unrecognised character
		// (state 0) is consumed and becomes a one-character noSym token, which keeps the scanner
		// from stalling on bad input.
		currentStr.Append(valCh);
		NextCh();

		switch (state)
		{
		// End of input; the token still carries the position where the input ended.
		case -1: { token.kind = eofSym; break; } // NextCh already done
		// No token can begin with this character; only that single character is consumed.
		case 0: { token.kind = noSym; break; } // NextCh already done
		// Digits following the state-96 start. A lowercase 'e' moves into an exponent. Any other
		// character ends a kind 3 number, so state 96 followed by "25" gives kind 3 with three
		// characters.
		case 1:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 1;}
			else if (ch == 101) {currentStr.Append(valCh);NextCh(); goto case 2;}
			else {token.kind = 3;break;}
		// After the 'e' an exponent needs a digit or a sign. "e" followed by a space leaves the
		// token as noSym, with the 'e' still inside val.
		case 2:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 4;}
			else if (ch == 43 || ch == 45) {currentStr.Append(valCh);NextCh(); goto case 3;}
			else {token.kind = noSym;break;}
		// A sign must be followed by at least one digit, or the token fails as noSym.
		case 3:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 4;}
			else {token.kind = noSym;break;}
		// Exponent digits repeat until a non-digit, which closes the kind 3 number.
		case 4:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 4;}
			else {token.kind = 3;break;}
		// Exponent states 5 to 7 mirror 2 to 4 but are entered from the integer states 41 and 42,
		// so "12e5" becomes kind 3 even though it has no dot.
		case 5:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 7;}
			else if (ch == 43 || ch == 45) {currentStr.Append(valCh);NextCh(); goto case 6;}
			else {token.kind = noSym;break;}
		case 6:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 7;}
			else {token.kind = noSym;break;}
		case 7:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 7;}
			else {token.kind = 3;break;}
		// Generic identifier continuation. It accepts the NUL code 0, ASCII digits, letters and
		// underscore, and every code from '~' upward. Hitting any other character finishes kind 4,
		// which is run through CheckLiteral and returned early with its val already set.
		case 8:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		// Reads up to the first ']' with no escape for a closing bracket. End of input before ']'
		// gives noSym with everything read so far.
		case 9:
			if (ch != ']' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 9;}
			else if (ch == ']') {currentStr.Append(valCh);NextCh(); goto case 10;}
			else {token.kind = noSym;break;}
		// The closing ']' has been consumed; the bracketed text including both brackets becomes
		// kind 5.
		case 10:
			{token.kind = 5;break;}
		// Backtick-delimited text. Every character except end of input is kept, until a backtick
		// moves to state 12.
		case 11:
			if (ch == '`') {currentStr.Append(valCh);NextCh(); goto case 12;}
			else if (ch != -1) {currentStr.Append(valCh);NextCh(); goto case 11;}
			else {token.kind = noSym;break;}
		// After a closing backtick, a second backtick means an escaped backtick and the text
		// continues. For the input `a``b` the states run 11, 12, 13, 13, 12 and end as kind 6.
		case 12:
			if (ch == '`') {currentStr.Append(valCh);NextCh(); goto case 13;}
			else {token.kind = 6;break;}
		// Inside the text again after a doubled backtick; the next single backtick returns to 12
		// to test for the end.
		case 13:
			if (ch == '`') {currentStr.Append(valCh);NextCh(); goto case 12;}
			else if (ch != -1) {currentStr.Append(valCh);NextCh(); goto case 13;}
			else {token.kind = noSym;break;}
		// Hex digits after 'x'. Only 0-9 and lowercase a-f are accepted, and at least one is
		// required; otherwise the token is noSym.
		case 14:
			if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f') {currentStr.Append(valCh);NextCh(); goto case 15;}
			else {token.kind = noSym;break;}
		case 15:
			// Further hex digits repeat; the first non-hex character ends a kind 7 token, so
			// "0xAB" stops before 'A'.
			if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f') {currentStr.Append(valCh);NextCh(); goto case 15;}
			else {token.kind = 7;break;}
		// Single-quoted text, read up to the next quote. End of input before the quote gives
		// noSym.
		case 16:
			if (ch != '\'' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 16;}
			else if (ch == '\'') {currentStr.Append(valCh);NextCh(); goto case 17;}
			else {token.kind = noSym;break;}
		// A quote right after a closing quote is a doubled quote and keeps the text open. For
		// 'it''s' the token runs to the final quote as kind 8.
		case 17:
			if (ch == '\'') {currentStr.Append(valCh);NextCh(); goto case 18;}
			else {token.kind = 8;break;}
		// Back inside the quoted text after a doubled quote; the next quote is tested again in 17.
		case 18:
			if (ch != '\'' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 18;}
			else if (ch == '\'') {currentStr.Append(valCh);NextCh(); goto case 17;}
			else {token.kind = noSym;break;}
		// Double-quoted text follows the same doubled-quote rule as states 16 to 18 and also
		// yields kind 8, so both quote styles share one kind.
		case 19:
			if (ch != '"' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 19;}
			else if (ch == '"') {currentStr.Append(valCh);NextCh(); goto case 20;}
			else {token.kind = noSym;break;}
		case 20:
			if (ch == '"') {currentStr.Append(valCh);NextCh(); goto case 21;}
			else {token.kind = 8;break;}
		case 21:
			if (ch != '"' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 21;}
			else if (ch == '"') {currentStr.Append(valCh);NextCh(); goto case 20;}
			else {token.kind = noSym;break;}
		// Text between '#' characters, with no escape. A missing closing '#' gives noSym.
		case 22:
			if (ch != '#' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 22;}
			else if (ch == '#') {currentStr.Append(valCh);NextCh(); goto case 23;}
			else {token.kind = noSym;break;}
		case 23:
			{token.kind = 9;break;}
		// Identifier characters after the state-97 prefix character. The run ends as kind 10
		// without CheckLiteral, so val is set after the switch.
		case 24:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 24;}
			else {token.kind = 10; break; }
		// Bracketed name after the state-97 prefix. Unlike state 9, a doubled ']' inside the
		// brackets is kept as part of the name.
		case 25:
			if (ch != ']' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 25;}
			else if (ch == ']') {currentStr.Append(valCh);NextCh(); goto case 26;}
			else {token.kind = noSym;break;}
		// After a ']', another ']' continues the name through 27. Any other character ends kind
		// 10, so "[a]]b]" after the prefix forms one token.
		case 26:
			if (ch == ']') {currentStr.Append(valCh);NextCh(); goto case 27;}
			else {token.kind = 10;break;}
		case 27:
			if (ch != ']' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 27;}
			else if (ch == ']') {currentStr.Append(valCh);NextCh(); goto case 26;}
			else {token.kind = noSym;break;}
		// Identifier run after the state-43 prefix, ending as kind 11.
		case 28:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 28;}
			else {token.kind = 11; break; }
		// Bracketed form for kind 11, with the same doubled ']' rule as states 25 to 27.
		case 29:
			if (ch != ']' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 29;}
			else if (ch == ']') {currentStr.Append(valCh);NextCh(); goto case 30;}
			else {token.kind = noSym;break;}
		case 30:
			if (ch == ']') {currentStr.Append(valCh);NextCh(); goto case 31;}
			else {token.kind = 11;break;}
		case 31:
			if (ch != ']' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 31;}
			else if (ch == ']') {currentStr.Append(valCh);NextCh(); goto case 30;}
			else {token.kind = noSym;break;}
		// Identifier run after the state-44 prefix, ending as kind 12.
		case 32:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 32;}
			else {token.kind = 12; break; }
		// Bracketed form for kind 12, with the same doubled ']' rule as states 25 to 27.
		case 33:
			if (ch != ']' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 33;}
			else if (ch == ']') {currentStr.Append(valCh);NextCh(); goto case 34;}
			else {token.kind = noSym;break;}
		case 34:
			if (ch == ']') {currentStr.Append(valCh);NextCh(); goto case 35;}
			else {token.kind = 12;break;}
		case 35:
			if (ch != ']' && ch != -1) {currentStr.Append(valCh);NextCh(); goto case 35;}
			else if (ch == ']') {currentStr.Append(valCh);NextCh(); goto case 34;}
			else {token.kind = noSym;break;}
		// Reached only from state 49 after a '-'. The letters e, x, e, c must follow exactly. Any
		// mismatch, including end of input, ends the token as noSym with the consumed text,
		// including the hyphen and the letters before it, kept in val.
		case 36:
			if (ch == 'e') {currentStr.Append(valCh);NextCh(); goto case 37;}
			else {token.kind = noSym;break;}
		case 37:
			if (ch == 'x') {currentStr.Append(valCh);NextCh(); goto case 38;}
			else {token.kind = noSym;break;}
		case 38:
			if (ch == 'e') {currentStr.Append(valCh);NextCh(); goto case 39;}
			else {token.kind = noSym;break;}
		case 39:
			if (ch == 'c') {currentStr.Append(valCh);NextCh(); goto case 40;}
			else {token.kind = noSym;break;}
		// The whole chain from state 98 through 46, 49 and 36 to 40 matched, giving kind 112.
		case 40:
			{token.kind = 112;break;}
		// Integer digits. A '.' moves to the fraction states, a lowercase 'e' to the exponent, and
		// anything else ends kind 2. From here, "2.5e+3" walks 41, 45, 47, 50, 54, 53 and ends as
		// kind 3.
		case 41:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 41;}
			else if (ch == 46) {currentStr.Append(valCh);NextCh(); goto case 45;}
			else if (ch == 101) {currentStr.Append(valCh);NextCh(); goto case 5;}
			else {token.kind = 2;break;}
		// Same as 41 but also accepts 'x' into the hex states. That is the only difference, so hex
		// is possible only from this start state.
		case 42:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 41;}
			else if (ch == 46) {currentStr.Append(valCh);NextCh(); goto case 45;}
			else if (ch == 101) {currentStr.Append(valCh);NextCh(); goto case 5;}
			else if (ch == 120) {currentStr.Append(valCh);NextCh(); goto case 14;}
			else {token.kind = 2;break;}
		// Prefix for kind 11. An identifier character continues in 28, '[' opens the bracketed
		// form in 29, and anything else yields a one-character kind 11 token.
		case 43:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 28;}
			else if (ch == '[') {currentStr.Append(valCh);NextCh(); goto case 29;}
			else {token.kind = 11;break;}
		// Prefix for kind 12, laid out like state 43: identifier run in 32, bracketed form in 33,
		// or a lone prefix as kind 12.
		case 44:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 32;}
			else if (ch == '[') {currentStr.Append(valCh);NextCh(); goto case 33;}
			else {token.kind = 12;break;}
		// A dot after integer digits. No fraction digits are needed, so "12." already ends as kind
		// 3.
		case 45:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 47;}
			else if (ch == 101) {currentStr.Append(valCh);NextCh(); goto case 48;}
			else {token.kind = 3;break;}
		// Keyword path after 'n'. Only 'd' stays on the path; other identifier characters drop to
		// the generic identifier in 8, and a non-identifier ends kind 4 through CheckLiteral.
		case 46:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'c' || ch >= 'e' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'd') {currentStr.Append(valCh);NextCh(); goto case 49;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		// Fraction digits repeat; a lowercase 'e' starts the exponent in 50, and anything else
		// ends kind 3.
		case 47:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 47;}
			else if (ch == 101) {currentStr.Append(valCh);NextCh(); goto case 50;}
			else {token.kind = 3;break;}
		// Exponent right after the dot. A digit or a sign is required, or the token is noSym.
		case 48:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 51;}
			else if (ch == 43 || ch == 45) {currentStr.Append(valCh);NextCh(); goto case 52;}
			else {token.kind = noSym;break;}
		// After "nd", a hyphen always enters the "-exec" chain. Identifier characters go on as a
		// plain identifier, and anything else ends kind 4 through CheckLiteral.
		case 49:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '-') {currentStr.Append(valCh);NextCh(); goto case 36;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		// Exponent after fraction digits, using the same sign-or-digit rule as state 48.
		case 50:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 53;}
			else if (ch == 43 || ch == 45) {currentStr.Append(valCh);NextCh(); goto case 54;}
			else {token.kind = noSym;break;}
		case 51:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 51;}
			else {token.kind = 3;break;}
		case 52:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 51;}
			else {token.kind = noSym;break;}
		case 53:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 53;}
			else {token.kind = 3;break;}
		case 54:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 53;}
			else {token.kind = noSym;break;}
		// States 55 to 95 are final. Each maps straight to one fixed kind without reading further,
		// and since their character was already consumed, val holds the full operator or keyword
		// text.
		case 55:
			{token.kind = 309;break;}
		case 56:
			{token.kind = 311;break;}
		case 57:
			{token.kind = 312;break;}
		case 58:
			{token.kind = 313;break;}
		case 59:
			{token.kind = 315;break;}
		case 60:
			{token.kind = 316;break;}
		case 61:
			{token.kind = 319;break;}
		case 62:
			{token.kind = 320;break;}
		case 63:
			{token.kind = 322;break;}
		case 64:
			{token.kind = 324;break;}
		case 65:
			{token.kind = 325;break;}
		case 66:
			{token.kind = 326;break;}
		case 67:
			{token.kind = 327;break;}
		case 68:
			{token.kind = 328;break;}
		case 69:
			{token.kind = 329;break;}
		case 70:
			{token.kind = 330;break;}
		case 71:
			{token.kind = 332;break;}
		case 72:
			{token.kind = 336;break;}
		case 73:
			{token.kind = 337;break;}
		case 74:
			{token.kind = 350;break;}
		case 75:
			{token.kind = 351;break;}
		case 76:
			{token.kind = 360;break;}
		case 77:
			{token.kind = 368;break;}
		case 78:
			{token.kind = 372;break;}
		case 79:
			{token.kind = 375;break;}
		case 80:
			{token.kind = 387;break;}
		case 81:
			{token.kind = 389;break;}
		case 82:
			{token.kind = 390;break;}
		case 83:
			{token.kind = 394;break;}
		case 84:
			{token.kind = 396;break;}
		case 85:
			{token.kind = 402;break;}
		case 86:
			{token.kind = 410;break;}
		case 87:
			{token.kind = 411;break;}
		case 88:
			{token.kind = 414;break;}
		case 89:
			{token.kind = 418;break;}
		case 90:
			{token.kind = 421;break;}
		case 91:
			{token.kind = 424;break;}
		case 92:
			{token.kind = 427;break;}
		case 93:
			{token.kind = 431;break;}
		case 94:
			{token.kind = 434;break;}
		case 95:
			{token.kind = 439;break;}
		// A digit here turns the token into a number with a fraction (state 1), '*' yields kind
		// 316 through state 60, and anything else leaves the single character as kind 438.
		case 96:
			if (ch >= 48 && ch <= 57) {currentStr.Append(valCh);NextCh(); goto case 1;}
			else if (ch == '*') {currentStr.Append(valCh);NextCh(); goto case 60;}
			else {token.kind = 438;break;}
		// The prefix character alone is kind 10. An identifier character or '[' starts a longer
		// kind 10 token, while '=' forms the two-character kind 337 through state 73.
		case 97:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 24;}
			else if (ch == '[') {currentStr.Append(valCh);NextCh(); goto case 25;}
			else if (ch == '=') {currentStr.Append(valCh);NextCh(); goto case 73;}
			else {token.kind = 10;break;}
		// States 98 and 101 to 172 form a keyword trie over identifier characters. Each one checks
		// for the letter that continues a keyword, sends any other identifier character to the
		// generic identifier in 8, and otherwise ends kind 4 through CheckLiteral.
		case 98:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'm' || ch >= 'o' && ch <= 'q' || ch >= 's' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'n') {currentStr.Append(valCh);NextCh(); goto case 46;}
			else if (ch == 'r') {currentStr.Append(valCh);NextCh(); goto case 112;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		// Longest match wins: '>' or '=' extends to the two-character kinds 320 or 322, and
		// otherwise the one character is kind 321.
		case 99:
			if (ch == '>') {currentStr.Append(valCh);NextCh(); goto case 62;}
			else if (ch == '=') {currentStr.Append(valCh);NextCh(); goto case 63;}
			else {token.kind = 321;break;}
		// '=' extends to kind 324; otherwise the single character is kind 323.
		case 100:
			if (ch == '=') {currentStr.Append(valCh);NextCh(); goto case 64;}
			else {token.kind = 323;break;}
		case 101:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'g' || ch >= 'i' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'h') {currentStr.Append(valCh);NextCh(); goto case 113;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 102:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'b' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'a') {currentStr.Append(valCh);NextCh(); goto case 114;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 103:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'n' || ch >= 'p' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'o') {currentStr.Append(valCh);NextCh(); goto case 115;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 104:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'd' || ch >= 'f' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'e') {currentStr.Append(valCh);NextCh(); goto case 116;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 105:
			// Three keyword branches split here. "eft$" walks 118, 135, 151 and 81 for kind 389,
			// and "eftb$" continues 151, 163, 82 for kind 390. "eftx" leaves the trie at 'x' into
			// state 8 and ends as kind 4.
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || (ch >= 'a' && ch <= 'b') || ch == 'd' || ch >= 'f' && ch <= 's' || ch >= 'u' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'c') {currentStr.Append(valCh);NextCh(); goto case 117;}
			else if (ch == 'e') {currentStr.Append(valCh);NextCh(); goto case 118;}
			else if (ch == 't') {currentStr.Append(valCh);NextCh(); goto case 119;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 106:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'h' || ch >= 'j' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'i') {currentStr.Append(valCh);NextCh(); goto case 120;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 107:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'b' || ch >= 'd' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'c') {currentStr.Append(valCh);NextCh(); goto case 121;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 108:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'h' || ch >= 'j' && ch <= 's' || ch >= 'u' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'i') {currentStr.Append(valCh);NextCh(); goto case 122;}
			else if (ch == 't') {currentStr.Append(valCh);NextCh(); goto case 123;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 109:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'o' || ch >= 'q' && ch <= 's' || ch >= 'u' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'p') {currentStr.Append(valCh);NextCh(); goto case 124;}
			else if (ch == 't') {currentStr.Append(valCh);NextCh(); goto case 125;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 110:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'h' || (ch >= 'j' && ch <= 'q') || ch >= 's' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'i') {currentStr.Append(valCh);NextCh(); goto case 126;}
			else if (ch == 'r') {currentStr.Append(valCh);NextCh(); goto case 127;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 111:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || (ch >= 'a' && ch <= 'b') || ch >= 'd' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'c') {currentStr.Append(valCh);NextCh(); goto case 128;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		// Continues the 'r' branch of state 98. "ror$" walks 129, 146, 160 and 77 to give kind
		// 368.
		case 112:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'q' || ch >= 's' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'r') {currentStr.Append(valCh);NextCh(); goto case 129;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 113:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'q' || ch >= 's' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'r') {currentStr.Append(valCh);NextCh(); goto case 130;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 114:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 's' || ch >= 'u' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 't') {currentStr.Append(valCh);NextCh(); goto case 131;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 115:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'q' || ch >= 's' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'r') {currentStr.Append(valCh);NextCh(); goto case 132;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 116:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'w' || ch >= 'y' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'x') {currentStr.Append(valCh);NextCh(); goto case 133;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 117:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'b' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'a') {currentStr.Append(valCh);NextCh(); goto case 134;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 118:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'e' || ch >= 'g' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'f') {currentStr.Append(valCh);NextCh(); goto case 135;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 119:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'q' || ch >= 's' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'r') {currentStr.Append(valCh);NextCh(); goto case 136;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 120:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'c' || ch >= 'e' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'd') {currentStr.Append(valCh);NextCh(); goto case 137;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 121:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 's' || ch >= 'u' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 't') {currentStr.Append(valCh);NextCh(); goto case 138;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 122:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'f' || ch >= 'h' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'g') {currentStr.Append(valCh);NextCh(); goto case 139;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 123:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'q' || ch >= 's' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'r') {currentStr.Append(valCh);NextCh(); goto case 140;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 124:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'b' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'a') {currentStr.Append(valCh);NextCh(); goto case 141;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 125:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'q' || ch >= 's' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'r') {currentStr.Append(valCh);NextCh(); goto case 142;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 126:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'l' || ch >= 'n' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'm') {currentStr.Append(valCh);NextCh(); goto case 143;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 127:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'h' || ch >= 'j' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'i') {currentStr.Append(valCh);NextCh(); goto case 144;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 128:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'b' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'a') {currentStr.Append(valCh);NextCh(); goto case 145;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 129:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'n' || ch >= 'p' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'o') {currentStr.Append(valCh);NextCh(); goto case 146;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		// '$' is accepted only at the trie positions that end a keyword. Here "$" gives kind 350
		// and "b$" gives kind 351. A '$' anywhere else stops the identifier before it.
		case 130:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch == 'a' || (ch >= 'c' && ch <= 'z') || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 74;}
			else if (ch == 'b') {currentStr.Append(valCh);NextCh(); goto case 147;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 131:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'd' || ch >= 'f' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'e') {currentStr.Append(valCh);NextCh(); goto case 148;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 132:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'l' || ch >= 'n' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'm') {currentStr.Append(valCh);NextCh(); goto case 149;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 133:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 79;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 134:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'r' || ch >= 't' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 's') {currentStr.Append(valCh);NextCh(); goto case 150;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 135:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 's' || ch >= 'u' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 't') {currentStr.Append(valCh);NextCh(); goto case 151;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 136:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'h' || ch >= 'j' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'i') {currentStr.Append(valCh);NextCh(); goto case 152;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 137:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 84;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 138:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 85;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 139:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'g' || ch >= 'i' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'h') {currentStr.Append(valCh);NextCh(); goto case 153;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 140:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'h' || ch >= 'j' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'i') {currentStr.Append(valCh);NextCh(); goto case 154;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 141:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'b' || ch >= 'd' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'c') {currentStr.Append(valCh);NextCh(); goto case 155;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 142:
			// A branching point: '$' closes kind 421, while 'i' continues toward "ing$" and kind
			// 424.
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'h' || ch >= 'j' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 90;}
			else if (ch == 'i') {currentStr.Append(valCh);NextCh(); goto case 156;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 143:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'd' || ch >= 'f' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'e') {currentStr.Append(valCh);NextCh(); goto case 157;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 144:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'l' || (ch >= 'n' && ch <= 'z') || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'm') {currentStr.Append(valCh);NextCh(); goto case 158;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 145:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'r' || ch >= 't' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 's') {currentStr.Append(valCh);NextCh(); goto case 159;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 146:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'q' || ch >= 's' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'r') {currentStr.Append(valCh);NextCh(); goto case 160;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 147:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 75;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 148:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 76;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 149:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'b' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'a') {currentStr.Append(valCh);NextCh(); goto case 161;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 150:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'd' || ch >= 'f' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'e') {currentStr.Append(valCh);NextCh(); goto case 162;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 151:
			// Like state 130, this state ends a keyword either directly with '$' (kind 389) or
			// after a 'b' through 163 (kind 390).
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch == 'a' || (ch >= 'c' && ch <= 'z') || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 81;}
			else if (ch == 'b') {currentStr.Append(valCh);NextCh(); goto case 163;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 152:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'l' || (ch >= 'n' && ch <= 'z') || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'm') {currentStr.Append(valCh);NextCh(); goto case 164;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 153:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 's' || ch >= 'u' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 't') {currentStr.Append(valCh);NextCh(); goto case 165;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 154:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'l' || (ch >= 'n' && ch <= 'z') || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'm') {currentStr.Append(valCh);NextCh(); goto case 166;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 155:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'd' || ch >= 'f' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'e') {currentStr.Append(valCh);NextCh(); goto case 167;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 156:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'm' || ch >= 'o' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'n') {currentStr.Append(valCh);NextCh(); goto case 168;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 157:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 92;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 158:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 93;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 159:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'd' || ch >= 'f' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'e') {currentStr.Append(valCh);NextCh(); goto case 169;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 160:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 77;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 161:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 's' || ch >= 'u' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 't') {currentStr.Append(valCh);NextCh(); goto case 170;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 162:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 80;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 163:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 82;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 164:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 83;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 165:
			// Another '$' or "b$" split: '$' gives kind 410, and 'b' then '$' through 171 gives
			// kind 411.
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch == 'a' || (ch >= 'c' && ch <= 'z') || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 86;}
			else if (ch == 'b') {currentStr.Append(valCh);NextCh(); goto case 171;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 166:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 88;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 167:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 89;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 168:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'f' || ch >= 'h' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == 'g') {currentStr.Append(valCh);NextCh(); goto case 172;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 169:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 94;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 170:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 78;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 171:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 87;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		case 172:
			if (ch == 0 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= '\uFFFF') {currentStr.Append(valCh);NextCh(); goto case 8;}
			else if (ch == '$') {currentStr.Append(valCh);NextCh(); goto case 91;}
			else {token.kind = 4; token.val = currentStr.ToString(); CheckLiteral(token); return token; }
		// Reached only when the start table yields a state with no case here. The token is
		// returned with its text but with whatever kind a new Token starts with.
		default: {token.val = currentStr.ToString();return token;}
		} // switch

		// Every state that breaks out of the switch lands here, so val holds all consumed
		// characters, including those of a failed noSym token.
		token.val = currentStr.ToString();

		return token;
	}
	#endregion
} // end KeywordScanner
} // end namespace
