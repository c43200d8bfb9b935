using System.Text;
using CyviNix.SyveVio;

internal class QueryScanner6 : BaseScanner
{
	public const int MaxBufferSize = 65536;

	/// <summary>
	/// Kind given to the text already consumed when the state machine reaches state 0. For example,
	/// "{x" stops after "{" because 'x' opens no branch of state 8, so the token is "{" with this
	/// kind.
	/// </summary>
	public const int InvalidTokenKind = 140;

	public const int UnknownTokenKind = 140;

	public const int State0 = 0;

	public const int State1 = 1;

	public const int State2 = 2;

	public const int State3 = 3;

	public const int State4 = 4;

	public const int State5 = 5;

	public const int State6 = 6;

	public const int State7 = 7;

	public const int State8 = 8;

	public const int State9 = 9;

	public const int State10 = 10;

	public const int State11 = 11;

	public const int State12 = 12;

	public const int State13 = 13;

	public const int State14 = 14;

	public const int State15 = 15;

	public const int State16 = 16;

	public const int State17 = 17;

	/// <summary>
	/// Returned by NextIdentifierState once the next character cannot continue an identifier.
	/// NextToken then stops at once, sets kind 4 and lets CheckLiteral replace it with a keyword
	/// kind.
	/// </summary>
	private const int IdentifierEndState = -2;

	/// <summary>
	/// Shared by every instance: the static constructor fills it once, and GetKeywords hands out
	/// this same array.
	/// </summary>
	private static string[] _keywords;

	/// <summary>
	/// Every literal entry here is also a case in CheckLiteral. The seven Decode entries use the
	/// same arguments as the comparisons in CheckLiteral's default branch. Adding a keyword
	/// therefore means changing both places.
	/// </summary>
	static QueryScanner6()
	{
		_keywords = new string[]
		{
			"datetime",
			"default",
			"delete",
			"end",
			"none",
			"print",
			"continue",
			"drop",
			"group",
			"fn",
			"inner",
			"objects",
			"out",
			"outer",
			"procedure",
			"clustered",
			"bit",
			"time",
			"yes",
			"begin",
			"date",
			"else",
			"exec",
			"any",
			"add",
			"all",
			"count",
			"coalesce",
			"avg",
			"case",
			"min",
			"when",
			"msg",
			"result",
			"xml",
			"set",
			"cube",
			"grant",
			"except",
			"exit",
			"into",
			"login",
			"merge",
			"null",
			"out-of",
			"email",
			"from",
			"rows",
			"args",
			"while",
			StringResolver.Decode("", 59536),
			"save",
			StringResolver.Decode("", 63526),
			"space",
			"to",
			"xml-auto",
			"password",
			"into-of",
			"order",
			"option",
			"while-end",
			"result-end",
			"object",
			"truncate",
			StringResolver.Decode("", 58087),
			"tables",
			"case-end",
			StringResolver.Decode("", 58039),
			"field",
			StringResolver.Decode("", 59414),
			"attachment",
			StringResolver.Decode("", 58932),
			StringResolver.Decode("", 58473),
			"datatype",
			"smallint",
			"int-sum"
		};
	}

	/// <summary>
	/// Fills the tables NextToken reads. A new token-starting character needs both an entry in
	/// start and a matching case in NextToken.
	/// </summary>
	public override void InitInternal()
	{
		// Codes 1 through 32 (control characters and the space) are skipped before a token when
		// AllowSpaces is set. Code 0 is not skipped; IsIdentifierChar counts it as an identifier
		// character.
		for (int i = 1; i <= 32; i++)
		{
			ignore[i] = true;
		}
		// State 18 is the identifier loop of NextToken. Codes given no entry below take this
		// default, such as uppercase letters, '$', '_' and the lowercase letters other than c, d,
		// m, r, s and t.
		start.DefaultState = 18;
		// Mapping codes 1 to 32 to state 0 means a control character or space that reaches the
		// state machine (AllowSpaces off) becomes an invalid one-character token.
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
		// '!' goes to state 259, which needs '=', '>' or '<' after it, so a lone '!' is invalid.
		start[33] = 259;
		// A double quote starts state 19. '#' on the next line is mapped to invalid, and '$' (36)
		// has no entry, so it starts an identifier.
		start[34] = 19;
		start[35] = 0;
		start[37] = 50;
		start[38] = 0;
		// A single quote starts the string states 24 to 26.
		start[39] = 24;
		start[40] = 40;
		start[41] = 41;
		start[42] = 42;
		start[43] = 45;
		start[44] = 39;
		// '.' goes to state 251, which decides between a fraction such as ".5", the pair ".*" and
		// a lone dot.
		start[45] = 46;
		start[46] = 251;
		start[47] = 49;
		// '0' has its own state 28 because only a leading zero may be followed by 'x' for a
		// hexadecimal literal. '1' to '9' go straight to the decimal state 27.
		start[48] = 28;
		start[49] = 27;
		start[50] = 27;
		start[51] = 27;
		start[52] = 27;
		start[53] = 27;
		start[54] = 27;
		start[55] = 27;
		start[56] = 27;
		start[57] = 27;
		start[58] = 52;
		start[59] = 38;
		// '<' and '>' (states 258 and 260) look at one more character for '=' and, for '<', also
		// '>'. A lone one gets its own kind.
		start[60] = 258;
		start[61] = 43;
		start[62] = 260;
		start[63] = 51;
		start[64] = 0;
		start[91] = 0;
		start[92] = 0;
		start[93] = 0;
		start[94] = 0;
		start[96] = 0;
		// These six lowercase letters start the trie (states 252 onward) that recognises
		// hyphenated multi-part names. At most points a mismatch falls back to ordinary identifier
		// scanning.
		start[99] = 252;
		start[100] = 253;
		start[109] = 254;
		start[114] = 255;
		start[115] = 256;
		start[116] = 257;
		// '{' starts the escape form read by states 8 to 17, '|' must be doubled, and a '}' on its
		// own is invalid.
		start[123] = 8;
		start[124] = 47;
		start[125] = 0;
	}

	/// <summary>
	/// Runs on every finished identifier. The text is lowercased with the invariant culture, so
	/// "FROM", "From" and "from" all get kind 71. Text that matches nothing keeps kind 4, and
	/// token.val itself is not changed.
	/// </summary>
	public override void CheckLiteral(Token t)
	{
		string text = t.val.ToLowerInvariant();
		switch (text)
		{
		// The default branch holds the keywords whose spelling comes from StringResolver.Decode,
		// since a switch case label needs a constant. Each is tested in turn, and a miss leaves
		// the kind untouched.
		default:
			if (text == StringResolver.Decode("", 59536))
			{
				t.kind = 75;
			}
			else if (text == StringResolver.Decode("", 63526))
			{
				t.kind = 78;
			}
			else if (text == StringResolver.Decode("", 58087))
			{
				t.kind = 112;
			}
			else if (text == StringResolver.Decode("", 58039))
			{
				t.kind = 119;
			}
			else if (text == StringResolver.Decode("", 59414))
			{
				t.kind = 125;
			}
			else if (text == StringResolver.Decode("", 58932))
			{
				t.kind = 127;
			}
			else if (text == StringResolver.Decode("", 58473))
			{
				t.kind = 128;
			}
			return;
		case "datetime":
			t.kind = 8;
			return;
		case "default":
			t.kind = 9;
			return;
		case "delete":
			t.kind = 10;
			return;
		case "end":
			t.kind = 11;
			return;
		case "none":
			t.kind = 12;
			return;
		case "print":
			t.kind = 13;
			return;
		case "continue":
			t.kind = 14;
			return;
		case "drop":
			t.kind = 15;
			return;
		case "group":
			t.kind = 19;
			return;
		case "fn":
			t.kind = 20;
			return;
		case "inner":
			t.kind = 22;
			return;
		case "objects":
			t.kind = 23;
			return;
		case "out":
			t.kind = 24;
			return;
		case "outer":
			t.kind = 25;
			return;
		case "procedure":
			t.kind = 26;
			return;
		case "clustered":
			t.kind = 27;
			return;
		case "bit":
			t.kind = 30;
			return;
		case "time":
			t.kind = 31;
			return;
		case "yes":
			t.kind = 32;
			return;
		case "begin":
			t.kind = 33;
			return;
		case "date":
			t.kind = 34;
			return;
		case "else":
			t.kind = 38;
			return;
		case "exec":
			t.kind = 39;
			return;
		case "any":
			t.kind = 40;
			return;
		case "add":
			t.kind = 41;
			return;
		case "all":
			t.kind = 42;
			return;
		case "count":
			t.kind = 43;
			return;
		case "coalesce":
			t.kind = 44;
			return;
		case "avg":
			t.kind = 45;
			return;
		case "case":
			t.kind = 46;
			return;
		case "min":
			t.kind = 47;
			return;
		case "when":
			t.kind = 48;
			return;
		case "msg":
			t.kind = 49;
			return;
		case "result":
			t.kind = 50;
			return;
		case "int":
			t.kind = 56;
			return;
		case "xml":
			t.kind = 59;
			return;
		case "set":
			t.kind = 60;
			return;
		case "cube":
			t.kind = 61;
			return;
		case "grant":
			t.kind = 62;
			return;
		case "except":
			t.kind = 63;
			return;
		case "exit":
			t.kind = 64;
			return;
		case "into":
			t.kind = 65;
			return;
		case "login":
			t.kind = 66;
			return;
		case "merge":
			t.kind = 67;
			return;
		case "null":
			t.kind = 68;
			return;
		case "out-of":
			t.kind = 69;
			return;
		case "email":
			t.kind = 70;
			return;
		case "from":
			t.kind = 71;
			return;
		case "rows":
			t.kind = 72;
			return;
		case "args":
			t.kind = 73;
			return;
		case "while":
			t.kind = 74;
			return;
		case "save":
			t.kind = 76;
			return;
		case "space":
			t.kind = 79;
			return;
		case "to":
			t.kind = 85;
			return;
		case "xml-auto":
			t.kind = 91;
			return;
		case "password":
			t.kind = 98;
			return;
		case "into-of":
			t.kind = 102;
			return;
		case "order":
			t.kind = 103;
			return;
		case "option":
			t.kind = 107;
			return;
		case "while-end":
			t.kind = 108;
			return;
		case "result-end":
			t.kind = 109;
			return;
		case "object":
			t.kind = 110;
			return;
		case "truncate":
			t.kind = 111;
			return;
		case "tables":
			t.kind = 113;
			return;
		case "case-end":
			t.kind = 114;
			return;
		case "field":
			t.kind = 121;
			return;
		case "attachment":
			t.kind = 126;
			return;
		case "datatype":
			t.kind = 129;
			return;
		case "smallint":
			t.kind = 130;
			return;
		case "int-sum":
			t.kind = 131;
			return;
		}
	}

	/// <summary>
	/// Returns the shared static array itself, not a copy, so a caller that writes into it changes
	/// the list every scanner instance sees.
	/// </summary>
	public override string[] GetKeywords()
	{
		return _keywords;
	}

	/// <summary>
	/// Produces one token per call. Inside the loop, each case either sets state and continues, or
	/// sets token.kind and breaks out of both the switch and the loop. Only the identifier end
	/// returns early, after CheckLiteral. Example: for "&lt;= 3", the start table gives 258, Accept
	/// takes '=', state 247 sets kind 134, and val is "&lt;=".
	/// </summary>
	public override Token NextToken()
	{
		// Skips characters marked in ignore. With AllowSpaces off, a space reaches the start table
		// instead and becomes an invalid token.
		if (ch != -1 && AllowSpaces)
		{
			while (ch != -1 && ignore[ch])
			{
				NextCh();
			}
		}
		Token token;
		if (AllowComments)
		{
			token = null;
			if (ch == 45)
			{
				token = ReadLineComment();
			}
			if (token != null)
			{
				return token;
			}
			// Also reached after a failed '--' check, but ch is '-' again by then, so this test
			// fires only when the token really begins with '/'.
			if (ch == 47)
			{
				token = ReadBlockComment();
			}
			if (token != null)
			{
				return token;
			}
		}
		StringBuilder text = new StringBuilder();
		token = new Token();
		// Position is taken before the first character is consumed. col is 1-based, so pos 10 with
		// lineStart 7 gives column 4.
		token.pos.pos = pos;
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;
		int state;
		// At end of input the state is -1, which sets the end-of-input kind on the first pass of
		// the loop.
		if (ch != Helpers.EOF)
		{
			state = (int)start[ch];
		}
		else
		{
			state = -1;
		}
		// The first character is stored and consumed here for every state, so each case below
		// examines the second and later characters through ch.
		text.Append(valCh);
		NextCh();
		while (true)
		{
			switch (state)
			{
			case -1:
				token.kind = Helpers.eofSym;
				break;
			// Dead end for any path that cannot complete. The token keeps everything consumed so
			// far, for instance "12e" when no digit or sign follows the exponent marker.
			case 0:
				token.kind = InvalidTokenKind;
				break;
			// The only path that returns from inside the loop; CheckLiteral may turn kind 4 into a
			// keyword kind.
			case IdentifierEndState:
				token.kind = 4;
				token.val = text.ToString();
				CheckLiteral(token);
				return token;
			// Entered from state 251 after a dot and a digit, as in ".25". An 'e' moves to the
			// exponent states 2 to 4; otherwise the token has kind 2.
			case 1:
				while (IsDigit(ch))
				{
					AppendChar(text);
				}
				if (Accept(text, 101))
				{
					state = 2;
					continue;
				}
				token.kind = 2;
				break;
			// States 2, 3 and 4 read the exponent after a leading-dot fraction: one optional '+'
			// or '-', then at least one digit. So ".5e+3" has kind 2 and ".5e" is invalid.
			case 2:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 4;
				}
				else if (IsSign(ch))
				{
					AppendChar(text);
					state = 3;
				}
				else
				{
					state = 0;
				}
				continue;
			case 3:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 4;
				}
				else
				{
					state = 0;
				}
				continue;
			case 4:
				while (IsDigit(ch))
				{
					AppendChar(text);
				}
				token.kind = 2;
				break;
			// States 5, 6 and 7 do the same for an integer with an exponent, as in "12e5" or
			// "0e-1", which also get kind 2.
			case 5:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 7;
				}
				else if (IsSign(ch))
				{
					AppendChar(text);
					state = 6;
				}
				else
				{
					state = 0;
				}
				continue;
			case 6:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 7;
				}
				else
				{
					state = 0;
				}
				continue;
			case 7:
				while (IsDigit(ch))
				{
					AppendChar(text);
				}
				token.kind = 2;
				break;
			// States 8 to 17 read a brace escape in this order: '{', one optional blank, then 'd',
			// 't' or 'ts', one optional blank, an optional 'n', then a single-quoted body in which
			// '' stands for a quote, one optional blank, and '}'. For example, "{ts 'abc'}" goes
			// through 8, 29, 10, 11, 13, 14, 17 and gets kind 3. A second blank at any of these
			// spots sends the token to state 0.
			case 8:
				if (IsBlank(ch))
				{
					AppendChar(text);
					state = 9;
				}
				else if (Accept(text, 116))
				{
					state = 29;
				}
				else if (Accept(text, 100))
				{
					state = 10;
				}
				else
				{
					state = 0;
				}
				continue;
			case 9:
				if (Accept(text, 116))
				{
					state = 29;
				}
				else if (Accept(text, 100))
				{
					state = 10;
				}
				else
				{
					state = 0;
				}
				continue;
			case 10:
				if (IsBlank(ch))
				{
					AppendChar(text);
					state = 11;
				}
				else if (Accept(text, 39))
				{
					state = 13;
				}
				else if (Accept(text, 110))
				{
					state = 12;
				}
				else
				{
					state = 0;
				}
				continue;
			case 11:
				if (Accept(text, 39))
				{
					state = 13;
				}
				else if (Accept(text, 110))
				{
					state = 12;
				}
				else
				{
					state = 0;
				}
				continue;
			case 12:
				state = Accept(text, 39) ? 13 : 0;
				continue;
			// Reads the body up to the next quote. Reaching end of input first makes Accept fail
			// and the token invalid.
			case 13:
				while (ch != 39 && ch != Helpers.EOF)
				{
					AppendChar(text);
				}
				state = Accept(text, 39) ? 14 : 0;
				continue;
			// After a closing quote, another quote means the pair was an escaped quote inside the
			// body, and state 16 resumes reading. A blank or '}' moves toward the end instead.
			case 14:
				if (IsBlank(ch))
				{
					AppendChar(text);
					state = 15;
				}
				else if (Accept(text, 125))
				{
					state = 17;
				}
				else if (Accept(text, 39))
				{
					state = 16;
				}
				else
				{
					state = 0;
				}
				continue;
			case 15:
				state = Accept(text, 125) ? 17 : 0;
				continue;
			case 16:
				while (ch != 39 && ch != Helpers.EOF)
				{
					AppendChar(text);
				}
				state = Accept(text, 39) ? 14 : 0;
				continue;
			case 17:
				token.kind = 3;
				break;
			// Identifier loop: NextIdentifierState keeps returning 18 while characters qualify,
			// and returns IdentifierEndState at the first one that does not.
			case 18:
				state = NextIdentifierState(text);
				continue;
			// States 19 to 21 read a double-quoted token in which "" stands for one quote. "a""b"
			// stays one token of kind 5, and its value includes both outer quotes. An unterminated
			// one fails at end of input and becomes invalid.
			case 19:
				while (ch != 34 && ch != Helpers.EOF)
				{
					AppendChar(text);
				}
				state = Accept(text, 34) ? 20 : 0;
				continue;
			case 20:
				if (Accept(text, 34))
				{
					state = 21;
					continue;
				}
				token.kind = 5;
				break;
			case 21:
				while (ch != 34 && ch != Helpers.EOF)
				{
					AppendChar(text);
				}
				state = Accept(text, 34) ? 20 : 0;
				continue;
			// Reached from state 28 after "0x". At least one digit or lowercase a to f must
			// follow, so "0x1f" has kind 6, while "0xFF" stops at "0x" as an invalid token.
			case 22:
				if (IsHexDigit(ch))
				{
					AppendChar(text);
					state = 23;
				}
				else
				{
					state = 0;
				}
				continue;
			case 23:
				while (IsHexDigit(ch))
				{
					AppendChar(text);
				}
				token.kind = 6;
				break;
			// Same scheme as states 19 to 21 but with single quotes and kind 7, so 'it''s' is one
			// token.
			case 24:
				while (ch != 39 && ch != Helpers.EOF)
				{
					AppendChar(text);
				}
				state = Accept(text, 39) ? 25 : 0;
				continue;
			case 25:
				if (Accept(text, 39))
				{
					state = 26;
					continue;
				}
				token.kind = 7;
				break;
			case 26:
				while (ch != 39 && ch != Helpers.EOF)
				{
					AppendChar(text);
				}
				state = Accept(text, 39) ? 25 : 0;
				continue;
			// Digits after a non-zero first digit. A '.' leads to the fraction states 30 to 37 and
			// an 'e' to the exponent states 5 to 7. Plain integers such as "42" get kind 1.
			case 27:
				while (IsDigit(ch))
				{
					AppendChar(text);
				}
				if (Accept(text, 46))
				{
					state = 30;
					continue;
				}
				if (Accept(text, 101))
				{
					state = 5;
					continue;
				}
				token.kind = 1;
				break;
			// A leading '0' followed by a digit joins the decimal path, so "007" is kind 1. An 'x'
			// after the leading zero opens the hex states 22 and 23.
			case 28:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 27;
					continue;
				}
				if (Accept(text, 46))
				{
					state = 30;
					continue;
				}
				if (Accept(text, 101))
				{
					state = 5;
					continue;
				}
				if (Accept(text, 120))
				{
					state = 22;
					continue;
				}
				token.kind = 1;
				break;
			// Reached after "{t". An 's' here makes the "ts" selector; otherwise the same moves as
			// in state 10 apply.
			case 29:
				if (IsBlank(ch))
				{
					AppendChar(text);
					state = 11;
				}
				else if (Accept(text, 115))
				{
					state = 10;
				}
				else if (Accept(text, 39))
				{
					state = 13;
				}
				else if (Accept(text, 110))
				{
					state = 12;
				}
				else
				{
					state = 0;
				}
				continue;
			// After the dot of an integer, "5." alone already has kind 2. A digit continues the
			// fraction in state 31, and 'e' starts an exponent in state 32.
			case 30:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 31;
					continue;
				}
				if (Accept(text, 101))
				{
					state = 32;
					continue;
				}
				token.kind = 2;
				break;
			case 31:
				while (IsDigit(ch))
				{
					AppendChar(text);
				}
				if (Accept(text, 101))
				{
					state = 33;
					continue;
				}
				token.kind = 2;
				break;
			// States 32 to 37 read the exponent of a number with a dot and need a digit after an
			// optional sign. "1.5e+" ends invalid because state 37 sees no digit.
			case 32:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 34;
				}
				else if (IsSign(ch))
				{
					AppendChar(text);
					state = 35;
				}
				else
				{
					state = 0;
				}
				continue;
			case 33:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 36;
				}
				else if (IsSign(ch))
				{
					AppendChar(text);
					state = 37;
				}
				else
				{
					state = 0;
				}
				continue;
			case 34:
				while (IsDigit(ch))
				{
					AppendChar(text);
				}
				token.kind = 2;
				break;
			case 35:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 34;
				}
				else
				{
					state = 0;
				}
				continue;
			case 36:
				while (IsDigit(ch))
				{
					AppendChar(text);
				}
				token.kind = 2;
				break;
			case 37:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 36;
				}
				else
				{
					state = 0;
				}
				continue;
			// States 38 to 52 end punctuation tokens. State 47 needs a second '|' to form "||"
			// (kind 53), so a lone '|' is invalid, and state 44 is reached from '.' followed by
			// '*'.
			case 38:
				token.kind = 18;
				break;
			case 39:
				token.kind = 21;
				break;
			case 40:
				token.kind = 28;
				break;
			case 41:
				token.kind = 29;
				break;
			case 42:
				token.kind = 35;
				break;
			case 43:
				token.kind = 36;
				break;
			case 44:
				token.kind = 37;
				break;
			case 45:
				token.kind = 51;
				break;
			case 46:
				token.kind = 52;
				break;
			case 47:
				state = Accept(text, 124) ? 48 : 0;
				continue;
			case 48:
				token.kind = 53;
				break;
			case 49:
				token.kind = 54;
				break;
			case 50:
				token.kind = 55;
				break;
			case 51:
				token.kind = 57;
				break;
			case 52:
				token.kind = 58;
				break;
			// States 53 to 244 are the tails of hyphenated names entered through the trie below.
			// Each step accepts exactly one lowercase character, and any other character ends the
			// token as invalid. For example, states 53 to 57 read "name" and give kind 80.
			case 53:
				state = Accept(text, 110) ? 54 : 0;
				continue;
			case 54:
				state = Accept(text, 97) ? 55 : 0;
				continue;
			case 55:
				state = Accept(text, 109) ? 56 : 0;
				continue;
			case 56:
				state = Accept(text, 101) ? 57 : 0;
				continue;
			case 57:
				token.kind = 80;
				break;
			case 58:
				state = Accept(text, 97) ? 59 : 0;
				continue;
			case 59:
				state = Accept(text, 116) ? 60 : 0;
				continue;
			case 60:
				state = Accept(text, 97) ? 61 : 0;
				continue;
			case 61:
				state = Accept(text, 108) ? 62 : 0;
				continue;
			case 62:
				state = Accept(text, 111) ? 63 : 0;
				continue;
			case 63:
				state = Accept(text, 103) ? 64 : 0;
				continue;
			case 64:
				token.kind = 81;
				break;
			case 65:
				state = Accept(text, 97) ? 66 : 0;
				continue;
			case 66:
				state = Accept(text, 109) ? 67 : 0;
				continue;
			case 67:
				state = Accept(text, 101) ? 68 : 0;
				continue;
			case 68:
				token.kind = 82;
				break;
			case 69:
				state = Accept(text, 99) ? 70 : 0;
				continue;
			case 70:
				state = Accept(text, 104) ? 71 : 0;
				continue;
			case 71:
				state = Accept(text, 101) ? 72 : 0;
				continue;
			case 72:
				state = Accept(text, 109) ? 73 : 0;
				continue;
			case 73:
				state = Accept(text, 97) ? 74 : 0;
				continue;
			case 74:
				token.kind = 83;
				break;
			case 75:
				state = Accept(text, 111) ? 76 : 0;
				continue;
			case 76:
				state = Accept(text, 114) ? 77 : 0;
				continue;
			case 77:
				state = Accept(text, 105) ? 78 : 0;
				continue;
			case 78:
				state = Accept(text, 103) ? 79 : 0;
				continue;
			case 79:
				state = Accept(text, 105) ? 80 : 0;
				continue;
			case 80:
				state = Accept(text, 110) ? 81 : 0;
				continue;
			case 81:
				token.kind = 84;
				break;
			case 82:
				state = Accept(text, 97) ? 83 : 0;
				continue;
			case 83:
				state = Accept(text, 116) ? 84 : 0;
				continue;
			case 84:
				state = Accept(text, 97) ? 85 : 0;
				continue;
			case 85:
				state = Accept(text, 108) ? 86 : 0;
				continue;
			case 86:
				state = Accept(text, 111) ? 87 : 0;
				continue;
			case 87:
				state = Accept(text, 103) ? 88 : 0;
				continue;
			case 88:
				token.kind = 86;
				break;
			case 89:
				state = Accept(text, 97) ? 90 : 0;
				continue;
			case 90:
				state = Accept(text, 109) ? 91 : 0;
				continue;
			case 91:
				state = Accept(text, 101) ? 92 : 0;
				continue;
			case 92:
				token.kind = 87;
				break;
			case 93:
				state = Accept(text, 99) ? 94 : 0;
				continue;
			case 94:
				state = Accept(text, 104) ? 95 : 0;
				continue;
			case 95:
				state = Accept(text, 101) ? 96 : 0;
				continue;
			case 96:
				state = Accept(text, 109) ? 97 : 0;
				continue;
			case 97:
				state = Accept(text, 97) ? 98 : 0;
				continue;
			case 98:
				token.kind = 88;
				break;
			case 99:
				state = Accept(text, 110) ? 100 : 0;
				continue;
			case 100:
				state = Accept(text, 97) ? 101 : 0;
				continue;
			case 101:
				state = Accept(text, 109) ? 102 : 0;
				continue;
			case 102:
				state = Accept(text, 101) ? 103 : 0;
				continue;
			case 103:
				token.kind = 89;
				break;
			case 104:
				state = Accept(text, 102) ? 105 : 0;
				continue;
			case 105:
				state = Accept(text, 117) ? 106 : 0;
				continue;
			case 106:
				state = Accept(text, 110) ? 107 : 0;
				continue;
			case 107:
				state = Accept(text, 99) ? 108 : 0;
				continue;
			case 108:
				state = Accept(text, 116) ? 109 : 0;
				continue;
			case 109:
				state = Accept(text, 105) ? 110 : 0;
				continue;
			case 110:
				state = Accept(text, 111) ? 111 : 0;
				continue;
			case 111:
				state = Accept(text, 110) ? 112 : 0;
				continue;
			case 112:
				token.kind = 90;
				break;
			case 113:
				state = Accept(text, 110) ? 114 : 0;
				continue;
			case 114:
				state = Accept(text, 117) ? 115 : 0;
				continue;
			case 115:
				state = Accept(text, 109) ? 116 : 0;
				continue;
			case 116:
				state = Accept(text, 98) ? 117 : 0;
				continue;
			case 117:
				state = Accept(text, 101) ? 118 : 0;
				continue;
			case 118:
				state = Accept(text, 114) ? 119 : 0;
				continue;
			case 119:
				token.kind = 92;
				break;
			case 120:
				state = Accept(text, 110) ? 121 : 0;
				continue;
			case 121:
				state = Accept(text, 97) ? 122 : 0;
				continue;
			case 122:
				state = Accept(text, 109) ? 123 : 0;
				continue;
			case 123:
				state = Accept(text, 101) ? 124 : 0;
				continue;
			case 124:
				token.kind = 93;
				break;
			case 125:
				state = Accept(text, 97) ? 126 : 0;
				continue;
			case 126:
				state = Accept(text, 116) ? 127 : 0;
				continue;
			case 127:
				state = Accept(text, 97) ? 128 : 0;
				continue;
			case 128:
				state = Accept(text, 108) ? 129 : 0;
				continue;
			case 129:
				state = Accept(text, 111) ? 130 : 0;
				continue;
			case 130:
				state = Accept(text, 103) ? 131 : 0;
				continue;
			case 131:
				token.kind = 94;
				break;
			case 132:
				state = Accept(text, 97) ? 133 : 0;
				continue;
			case 133:
				state = Accept(text, 109) ? 134 : 0;
				continue;
			case 134:
				state = Accept(text, 101) ? 135 : 0;
				continue;
			case 135:
				token.kind = 95;
				break;
			case 136:
				state = Accept(text, 99) ? 137 : 0;
				continue;
			case 137:
				state = Accept(text, 104) ? 138 : 0;
				continue;
			case 138:
				state = Accept(text, 101) ? 139 : 0;
				continue;
			case 139:
				state = Accept(text, 109) ? 140 : 0;
				continue;
			case 140:
				state = Accept(text, 97) ? 141 : 0;
				continue;
			case 141:
				token.kind = 96;
				break;
			case 142:
				state = Accept(text, 110) ? 143 : 0;
				continue;
			case 143:
				state = Accept(text, 97) ? 144 : 0;
				continue;
			case 144:
				state = Accept(text, 109) ? 145 : 0;
				continue;
			case 145:
				state = Accept(text, 101) ? 146 : 0;
				continue;
			case 146:
				token.kind = 97;
				break;
			case 147:
				state = Accept(text, 111) ? 148 : 0;
				continue;
			case 148:
				state = Accept(text, 100) ? 149 : 0;
				continue;
			case 149:
				state = Accept(text, 101) ? 150 : 0;
				continue;
			case 150:
				token.kind = 99;
				break;
			case 151:
				state = Accept(text, 114) ? 152 : 0;
				continue;
			case 152:
				state = Accept(text, 101) ? 153 : 0;
				continue;
			case 153:
				state = Accept(text, 99) ? 154 : 0;
				continue;
			case 154:
				state = Accept(text, 105) ? 155 : 0;
				continue;
			case 155:
				state = Accept(text, 115) ? 156 : 0;
				continue;
			case 156:
				state = Accept(text, 105) ? 157 : 0;
				continue;
			case 157:
				state = Accept(text, 111) ? 158 : 0;
				continue;
			case 158:
				state = Accept(text, 110) ? 159 : 0;
				continue;
			case 159:
				token.kind = 100;
				break;
			case 160:
				state = Accept(text, 102) ? 161 : 0;
				continue;
			case 161:
				state = Accept(text, 117) ? 162 : 0;
				continue;
			case 162:
				state = Accept(text, 110) ? 163 : 0;
				continue;
			case 163:
				state = Accept(text, 99) ? 164 : 0;
				continue;
			case 164:
				state = Accept(text, 116) ? 165 : 0;
				continue;
			case 165:
				state = Accept(text, 105) ? 166 : 0;
				continue;
			case 166:
				state = Accept(text, 111) ? 167 : 0;
				continue;
			case 167:
				state = Accept(text, 110) ? 168 : 0;
				continue;
			case 168:
				token.kind = 101;
				break;
			case 169:
				state = Accept(text, 101) ? 170 : 0;
				continue;
			case 170:
				state = Accept(text, 110) ? 171 : 0;
				continue;
			case 171:
				state = Accept(text, 103) ? 172 : 0;
				continue;
			case 172:
				state = Accept(text, 116) ? 173 : 0;
				continue;
			case 173:
				state = Accept(text, 104) ? 174 : 0;
				continue;
			case 174:
				token.kind = 104;
				break;
			case 175:
				state = Accept(text, 99) ? 176 : 0;
				continue;
			case 176:
				state = Accept(text, 116) ? 177 : 0;
				continue;
			case 177:
				state = Accept(text, 101) ? 178 : 0;
				continue;
			case 178:
				state = Accept(text, 116) ? 179 : 0;
				continue;
			case 179:
				state = Accept(text, 45) ? 180 : 0;
				continue;
			case 180:
				state = Accept(text, 108) ? 181 : 0;
				continue;
			case 181:
				state = Accept(text, 101) ? 182 : 0;
				continue;
			case 182:
				state = Accept(text, 110) ? 183 : 0;
				continue;
			case 183:
				state = Accept(text, 103) ? 184 : 0;
				continue;
			case 184:
				state = Accept(text, 116) ? 185 : 0;
				continue;
			case 185:
				state = Accept(text, 104) ? 186 : 0;
				continue;
			case 186:
				token.kind = 105;
				break;
			case 187:
				state = Accept(text, 101) ? 188 : 0;
				continue;
			case 188:
				state = Accept(text, 120) ? 189 : 0;
				continue;
			case 189:
				state = Accept(text, 116) ? 190 : 0;
				continue;
			case 190:
				token.kind = 106;
				break;
			case 191:
				state = Accept(text, 101) ? 192 : 0;
				continue;
			case 192:
				state = Accept(text, 110) ? 193 : 0;
				continue;
			case 193:
				state = Accept(text, 103) ? 194 : 0;
				continue;
			case 194:
				state = Accept(text, 116) ? 195 : 0;
				continue;
			case 195:
				state = Accept(text, 104) ? 196 : 0;
				continue;
			case 196:
				token.kind = 115;
				break;
			case 197:
				state = Accept(text, 99) ? 198 : 0;
				continue;
			case 198:
				state = Accept(text, 116) ? 199 : 0;
				continue;
			case 199:
				state = Accept(text, 101) ? 200 : 0;
				continue;
			case 200:
				state = Accept(text, 116) ? 201 : 0;
				continue;
			case 201:
				state = Accept(text, 45) ? 202 : 0;
				continue;
			case 202:
				state = Accept(text, 108) ? 203 : 0;
				continue;
			case 203:
				state = Accept(text, 101) ? 204 : 0;
				continue;
			case 204:
				state = Accept(text, 110) ? 205 : 0;
				continue;
			case 205:
				state = Accept(text, 103) ? 206 : 0;
				continue;
			case 206:
				state = Accept(text, 116) ? 207 : 0;
				continue;
			case 207:
				state = Accept(text, 104) ? 208 : 0;
				continue;
			case 208:
				token.kind = 116;
				break;
			case 209:
				state = Accept(text, 113) ? 210 : 0;
				continue;
			case 210:
				state = Accept(text, 108) ? 211 : 0;
				continue;
			case 211:
				state = Accept(text, 115) ? 212 : 0;
				continue;
			case 212:
				state = Accept(text, 116) ? 213 : 0;
				continue;
			case 213:
				state = Accept(text, 97) ? 214 : 0;
				continue;
			case 214:
				state = Accept(text, 116) ? 215 : 0;
				continue;
			case 215:
				state = Accept(text, 101) ? 216 : 0;
				continue;
			case 216:
				token.kind = 117;
				break;
			case 217:
				state = Accept(text, 99) ? 218 : 0;
				continue;
			case 218:
				state = Accept(text, 111) ? 219 : 0;
				continue;
			case 219:
				state = Accept(text, 117) ? 220 : 0;
				continue;
			case 220:
				state = Accept(text, 110) ? 221 : 0;
				continue;
			case 221:
				state = Accept(text, 116) ? 222 : 0;
				continue;
			case 222:
				token.kind = 118;
				break;
			case 223:
				state = Accept(text, 110) ? 224 : 0;
				continue;
			case 224:
				state = Accept(text, 97) ? 225 : 0;
				continue;
			case 225:
				state = Accept(text, 109) ? 226 : 0;
				continue;
			case 226:
				state = Accept(text, 101) ? 227 : 0;
				continue;
			case 227:
				token.kind = 120;
				break;
			case 228:
				state = Accept(text, 110) ? 229 : 0;
				continue;
			case 229:
				state = Accept(text, 97) ? 230 : 0;
				continue;
			case 230:
				state = Accept(text, 109) ? 231 : 0;
				continue;
			case 231:
				state = Accept(text, 101) ? 232 : 0;
				continue;
			case 232:
				token.kind = 122;
				break;
			case 233:
				state = Accept(text, 111) ? 234 : 0;
				continue;
			case 234:
				state = Accept(text, 114) ? 235 : 0;
				continue;
			case 235:
				state = Accept(text, 105) ? 236 : 0;
				continue;
			case 236:
				state = Accept(text, 103) ? 237 : 0;
				continue;
			case 237:
				state = Accept(text, 105) ? 238 : 0;
				continue;
			case 238:
				state = Accept(text, 110) ? 239 : 0;
				continue;
			case 239:
				token.kind = 123;
				break;
			case 240:
				state = Accept(text, 110) ? 241 : 0;
				continue;
			case 241:
				state = Accept(text, 97) ? 242 : 0;
				continue;
			case 242:
				state = Accept(text, 109) ? 243 : 0;
				continue;
			case 243:
				state = Accept(text, 101) ? 244 : 0;
				continue;
			case 244:
				token.kind = 124;
				break;
			// States 245 to 250 finish the two-character comparison operators built from '<', '!'
			// and '>'.
			case 245:
				token.kind = 132;
				break;
			case 246:
				token.kind = 133;
				break;
			case 247:
				token.kind = 134;
				break;
			case 248:
				token.kind = 135;
				break;
			case 249:
				token.kind = 137;
				break;
			case 250:
				token.kind = 138;
				break;
			// Entered on '.': a digit makes a fraction like ".5" (state 1), '*' gives the pair
			// ".*" (state 44, kind 37), and anything else gives a lone dot of kind 77.
			case 251:
				if (IsDigit(ch))
				{
					AppendChar(text);
					state = 1;
					continue;
				}
				if (Accept(text, 42))
				{
					state = 44;
					continue;
				}
				token.kind = 77;
				break;
			// Trie for identifiers starting with 'c'. Each step takes one expected letter, and any
			// other character goes to NextIdentifierState, so words like "cost" or "c1" still scan
			// as ordinary identifiers. Example: "catalog-name" runs through 252, 261, 275, 291,
			// 309, 327, 343 and then 53 to 57, getting kind 80. "catalog" followed by a space ends
			// through IdentifierEndState as kind 4.
			case 252:
				if (Accept(text, 97))
				{
					state = 261;
				}
				else if (Accept(text, 104))
				{
					state = 262;
				}
				else if (Accept(text, 108))
				{
					state = 263;
				}
				else if (Accept(text, 111))
				{
					state = 264;
				}
				else if (Accept(text, 117))
				{
					state = 265;
				}
				else
				{
					state = NextIdentifierState(text);
				}
				continue;
			// Trie for 'd'. "datetime" followed by a space walks 253, 266, 282, 301, 319, 336,
			// 350, 360, then ends as an identifier, and CheckLiteral gives it kind 8. Only a
			// following '-' keeps it in the trie.
			case 253:
				if (Accept(text, 97))
				{
					state = 266;
				}
				else if (Accept(text, 121))
				{
					state = 267;
				}
				else
				{
					state = NextIdentifierState(text);
				}
				continue;
			case 254:
				state = Accept(text, 101) ? 268 : NextIdentifierState(text);
				continue;
			case 255:
				if (Accept(text, 101))
				{
					state = 269;
				}
				else if (Accept(text, 111))
				{
					state = 270;
				}
				else
				{
					state = NextIdentifierState(text);
				}
				continue;
			case 256:
				if (Accept(text, 99))
				{
					state = 271;
				}
				else if (Accept(text, 101))
				{
					state = 272;
				}
				else if (Accept(text, 117))
				{
					state = 273;
				}
				else
				{
					state = NextIdentifierState(text);
				}
				continue;
			case 257:
				state = Accept(text, 97) ? 274 : NextIdentifierState(text);
				continue;
			// '<' followed by '>' gives kind 132, and '<=' gives kind 134. Otherwise the lone '<'
			// has kind 136, and the next character is left for the following call.
			case 258:
				if (Accept(text, 62))
				{
					state = 245;
					continue;
				}
				if (Accept(text, 61))
				{
					state = 247;
					continue;
				}
				token.kind = 136;
				break;
			// '!' has no kind of its own: it must pair with '=', '>' or '<', or the token "!" is
			// invalid.
			case 259:
				if (Accept(text, 61))
				{
					state = 246;
				}
				else if (Accept(text, 62))
				{
					state = 248;
				}
				else if (Accept(text, 60))
				{
					state = 250;
				}
				else
				{
					state = 0;
				}
				continue;
			// '>=' gives kind 137, and a lone '>' gives kind 139.
			case 260:
				if (Accept(text, 61))
				{
					state = 249;
					continue;
				}
				token.kind = 139;
				break;
			case 261:
				state = Accept(text, 116) ? 275 : NextIdentifierState(text);
				continue;
			case 262:
				state = Accept(text, 97) ? 276 : NextIdentifierState(text);
				continue;
			case 263:
				state = Accept(text, 97) ? 277 : NextIdentifierState(text);
				continue;
			case 264:
				if (Accept(text, 108))
				{
					state = 278;
				}
				else if (Accept(text, 109))
				{
					state = 279;
				}
				else if (Accept(text, 110))
				{
					state = 280;
				}
				else
				{
					state = NextIdentifierState(text);
				}
				continue;
			case 265:
				state = Accept(text, 114) ? 281 : NextIdentifierState(text);
				continue;
			case 266:
				state = Accept(text, 116) ? 282 : NextIdentifierState(text);
				continue;
			case 267:
				state = Accept(text, 110) ? 283 : NextIdentifierState(text);
				continue;
			case 268:
				state = Accept(text, 115) ? 284 : NextIdentifierState(text);
				continue;
			case 269:
				state = Accept(text, 116) ? 285 : NextIdentifierState(text);
				continue;
			case 270:
				state = Accept(text, 119) ? 286 : NextIdentifierState(text);
				continue;
			case 271:
				state = Accept(text, 104) ? 287 : NextIdentifierState(text);
				continue;
			case 272:
				state = Accept(text, 114) ? 288 : NextIdentifierState(text);
				continue;
			case 273:
				state = Accept(text, 98) ? 289 : NextIdentifierState(text);
				continue;
			case 274:
				state = Accept(text, 98) ? 290 : NextIdentifierState(text);
				continue;
			case 275:
				state = Accept(text, 97) ? 291 : NextIdentifierState(text);
				continue;
			case 276:
				state = Accept(text, 114) ? 292 : NextIdentifierState(text);
				continue;
			case 277:
				state = Accept(text, 115) ? 293 : NextIdentifierState(text);
				continue;
			case 278:
				if (Accept(text, 108))
				{
					state = 294;
				}
				else if (Accept(text, 117))
				{
					state = 295;
				}
				else
				{
					state = NextIdentifierState(text);
				}
				continue;
			case 279:
				state = Accept(text, 109) ? 296 : NextIdentifierState(text);
				continue;
			case 280:
				if (Accept(text, 100))
				{
					state = 297;
				}
				else if (Accept(text, 110))
				{
					state = 298;
				}
				else if (Accept(text, 115))
				{
					state = 299;
				}
				else
				{
					state = NextIdentifierState(text);
				}
				continue;
			case 281:
				state = Accept(text, 115) ? 300 : NextIdentifierState(text);
				continue;
			case 282:
				state = Accept(text, 101) ? 301 : NextIdentifierState(text);
				continue;
			case 283:
				state = Accept(text, 97) ? 302 : NextIdentifierState(text);
				continue;
			case 284:
				state = Accept(text, 115) ? 303 : NextIdentifierState(text);
				continue;
			case 285:
				state = Accept(text, 117) ? 304 : NextIdentifierState(text);
				continue;
			case 286:
				state = Accept(text, 45) ? 217 : NextIdentifierState(text);
				continue;
			case 287:
				state = Accept(text, 101) ? 305 : NextIdentifierState(text);
				continue;
			case 288:
				state = Accept(text, 118) ? 306 : NextIdentifierState(text);
				continue;
			case 289:
				state = Accept(text, 99) ? 307 : NextIdentifierState(text);
				continue;
			case 290:
				state = Accept(text, 108) ? 308 : NextIdentifierState(text);
				continue;
			case 291:
				state = Accept(text, 108) ? 309 : NextIdentifierState(text);
				continue;
			case 292:
				state = Accept(text, 97) ? 310 : NextIdentifierState(text);
				continue;
			case 293:
				state = Accept(text, 115) ? 311 : NextIdentifierState(text);
				continue;
			case 294:
				state = Accept(text, 97) ? 312 : NextIdentifierState(text);
				continue;
			case 295:
				state = Accept(text, 109) ? 313 : NextIdentifierState(text);
				continue;
			case 296:
				state = Accept(text, 97) ? 314 : NextIdentifierState(text);
				continue;
			case 297:
				state = Accept(text, 105) ? 315 : NextIdentifierState(text);
				continue;
			case 298:
				state = Accept(text, 101) ? 316 : NextIdentifierState(text);
				continue;
			case 299:
				state = Accept(text, 116) ? 317 : NextIdentifierState(text);
				continue;
			case 300:
				state = Accept(text, 111) ? 318 : NextIdentifierState(text);
				continue;
			case 301:
				state = Accept(text, 116) ? 319 : NextIdentifierState(text);
				continue;
			case 302:
				state = Accept(text, 109) ? 320 : NextIdentifierState(text);
				continue;
			case 303:
				state = Accept(text, 97) ? 321 : NextIdentifierState(text);
				continue;
			case 304:
				state = Accept(text, 114) ? 322 : NextIdentifierState(text);
				continue;
			case 305:
				state = Accept(text, 109) ? 323 : NextIdentifierState(text);
				continue;
			case 306:
				state = Accept(text, 101) ? 324 : NextIdentifierState(text);
				continue;
			case 307:
				state = Accept(text, 108) ? 325 : NextIdentifierState(text);
				continue;
			case 308:
				state = Accept(text, 101) ? 326 : NextIdentifierState(text);
				continue;
			case 309:
				state = Accept(text, 111) ? 327 : NextIdentifierState(text);
				continue;
			case 310:
				state = Accept(text, 99) ? 328 : NextIdentifierState(text);
				continue;
			case 311:
				state = Accept(text, 45) ? 75 : NextIdentifierState(text);
				continue;
			case 312:
				state = Accept(text, 116) ? 329 : NextIdentifierState(text);
				continue;
			case 313:
				state = Accept(text, 110) ? 330 : NextIdentifierState(text);
				continue;
			case 314:
				state = Accept(text, 110) ? 331 : NextIdentifierState(text);
				continue;
			case 315:
				state = Accept(text, 116) ? 332 : NextIdentifierState(text);
				continue;
			case 316:
				state = Accept(text, 99) ? 333 : NextIdentifierState(text);
				continue;
			case 317:
				state = Accept(text, 114) ? 334 : NextIdentifierState(text);
				continue;
			case 318:
				state = Accept(text, 114) ? 335 : NextIdentifierState(text);
				continue;
			case 319:
				state = Accept(text, 105) ? 336 : NextIdentifierState(text);
				continue;
			case 320:
				state = Accept(text, 105) ? 337 : NextIdentifierState(text);
				continue;
			case 321:
				state = Accept(text, 103) ? 338 : NextIdentifierState(text);
				continue;
			case 322:
				state = Accept(text, 110) ? 339 : NextIdentifierState(text);
				continue;
			case 323:
				state = Accept(text, 97) ? 340 : NextIdentifierState(text);
				continue;
			case 324:
				state = Accept(text, 114) ? 341 : NextIdentifierState(text);
				continue;
			case 325:
				state = Accept(text, 97) ? 342 : NextIdentifierState(text);
				continue;
			case 326:
				state = Accept(text, 45) ? 240 : NextIdentifierState(text);
				continue;
			case 327:
				state = Accept(text, 103) ? 343 : NextIdentifierState(text);
				continue;
			case 328:
				state = Accept(text, 116) ? 344 : NextIdentifierState(text);
				continue;
			case 329:
				state = Accept(text, 105) ? 345 : NextIdentifierState(text);
				continue;
			case 330:
				state = Accept(text, 45) ? 99 : NextIdentifierState(text);
				continue;
			case 331:
				state = Accept(text, 100) ? 346 : NextIdentifierState(text);
				continue;
			case 332:
				state = Accept(text, 105) ? 347 : NextIdentifierState(text);
				continue;
			case 333:
				state = Accept(text, 116) ? 348 : NextIdentifierState(text);
				continue;
			case 334:
				state = Accept(text, 97) ? 349 : NextIdentifierState(text);
				continue;
			case 335:
				state = Accept(text, 45) ? 142 : NextIdentifierState(text);
				continue;
			case 336:
				state = Accept(text, 109) ? 350 : NextIdentifierState(text);
				continue;
			case 337:
				state = Accept(text, 99) ? 351 : NextIdentifierState(text);
				continue;
			case 338:
				state = Accept(text, 101) ? 352 : NextIdentifierState(text);
				continue;
			case 339:
				state = Accept(text, 101) ? 353 : NextIdentifierState(text);
				continue;
			case 340:
				state = Accept(text, 45) ? 223 : NextIdentifierState(text);
				continue;
			case 341:
				state = Accept(text, 45) ? 228 : NextIdentifierState(text);
				continue;
			case 342:
				state = Accept(text, 115) ? 354 : NextIdentifierState(text);
				continue;
			case 343:
				state = Accept(text, 45) ? 53 : NextIdentifierState(text);
				continue;
			case 344:
				state = Accept(text, 101) ? 355 : NextIdentifierState(text);
				continue;
			case 345:
				state = Accept(text, 111) ? 356 : NextIdentifierState(text);
				continue;
			case 346:
				state = Accept(text, 45) ? 104 : NextIdentifierState(text);
				continue;
			case 347:
				state = Accept(text, 111) ? 357 : NextIdentifierState(text);
				continue;
			case 348:
				state = Accept(text, 105) ? 358 : NextIdentifierState(text);
				continue;
			case 349:
				state = Accept(text, 105) ? 359 : NextIdentifierState(text);
				continue;
			case 350:
				state = Accept(text, 101) ? 360 : NextIdentifierState(text);
				continue;
			case 351:
				state = Accept(text, 45) ? 160 : NextIdentifierState(text);
				continue;
			case 352:
				state = Accept(text, 45) ? 361 : NextIdentifierState(text);
				continue;
			case 353:
				state = Accept(text, 100) ? 362 : NextIdentifierState(text);
				continue;
			case 354:
				state = Accept(text, 115) ? 363 : NextIdentifierState(text);
				continue;
			case 355:
				state = Accept(text, 114) ? 364 : NextIdentifierState(text);
				continue;
			case 356:
				state = Accept(text, 110) ? 365 : NextIdentifierState(text);
				continue;
			case 357:
				state = Accept(text, 110) ? 366 : NextIdentifierState(text);
				continue;
			case 358:
				state = Accept(text, 111) ? 367 : NextIdentifierState(text);
				continue;
			case 359:
				state = Accept(text, 110) ? 368 : NextIdentifierState(text);
				continue;
			case 360:
				state = Accept(text, 45) ? 369 : NextIdentifierState(text);
				continue;
			// After a hyphen inside a trie path, here and in every tail state, a mismatch goes to
			// state 0 instead of back to identifier scanning. IsIdentifierChar rejects '-', so the
			// text could not continue as an identifier anyway, and the invalid token holds all
			// text read so far.
			case 361:
				if (Accept(text, 108))
				{
					state = 169;
				}
				else if (Accept(text, 111))
				{
					state = 175;
				}
				else if (Accept(text, 116))
				{
					state = 187;
				}
				else
				{
					state = 0;
				}
				continue;
			case 362:
				state = Accept(text, 45) ? 370 : NextIdentifierState(text);
				continue;
			case 363:
				state = Accept(text, 45) ? 233 : NextIdentifierState(text);
				continue;
			case 364:
				state = Accept(text, 45) ? 371 : NextIdentifierState(text);
				continue;
			case 365:
				state = Accept(text, 45) ? 372 : NextIdentifierState(text);
				continue;
			case 366:
				state = Accept(text, 45) ? 113 : NextIdentifierState(text);
				continue;
			case 367:
				state = Accept(text, 110) ? 373 : NextIdentifierState(text);
				continue;
			case 368:
				state = Accept(text, 116) ? 374 : NextIdentifierState(text);
				continue;
			case 369:
				state = Accept(text, 105) ? 375 : 0;
				continue;
			// Branch points such as this one and states 361, 372, 377, 383 and 388 choose among
			// several tails by one letter after a shared hyphenated prefix.
			case 370:
				if (Accept(text, 108))
				{
					state = 191;
				}
				else if (Accept(text, 111))
				{
					state = 197;
				}
				else if (Accept(text, 115))
				{
					state = 209;
				}
				else
				{
					state = 0;
				}
				continue;
			case 371:
				state = Accept(text, 115) ? 376 : 0;
				continue;
			case 372:
				if (Accept(text, 99))
				{
					state = 82;
				}
				else if (Accept(text, 110))
				{
					state = 89;
				}
				else if (Accept(text, 115))
				{
					state = 93;
				}
				else
				{
					state = 0;
				}
				continue;
			case 373:
				state = Accept(text, 45) ? 120 : NextIdentifierState(text);
				continue;
			case 374:
				state = Accept(text, 45) ? 377 : NextIdentifierState(text);
				continue;
			case 375:
				state = Accept(text, 110) ? 378 : 0;
				continue;
			case 376:
				state = Accept(text, 101) ? 379 : 0;
				continue;
			case 377:
				if (Accept(text, 99))
				{
					state = 125;
				}
				else if (Accept(text, 110))
				{
					state = 132;
				}
				else if (Accept(text, 115))
				{
					state = 136;
				}
				else
				{
					state = 0;
				}
				continue;
			case 378:
				state = Accept(text, 116) ? 380 : 0;
				continue;
			case 379:
				state = Accept(text, 116) ? 381 : 0;
				continue;
			case 380:
				state = Accept(text, 101) ? 382 : 0;
				continue;
			case 381:
				state = Accept(text, 45) ? 383 : 0;
				continue;
			case 382:
				state = Accept(text, 114) ? 384 : 0;
				continue;
			case 383:
				if (Accept(text, 99))
				{
					state = 58;
				}
				else if (Accept(text, 110))
				{
					state = 65;
				}
				else if (Accept(text, 115))
				{
					state = 69;
				}
				else
				{
					state = 0;
				}
				continue;
			case 384:
				state = Accept(text, 118) ? 385 : 0;
				continue;
			case 385:
				state = Accept(text, 97) ? 386 : 0;
				continue;
			case 386:
				state = Accept(text, 108) ? 387 : 0;
				continue;
			case 387:
				state = Accept(text, 45) ? 388 : 0;
				continue;
			case 388:
				if (Accept(text, 99))
				{
					state = 147;
				}
				else if (Accept(text, 112))
				{
					state = 151;
				}
				else
				{
					state = 0;
				}
				continue;
			default:
				break;
			}
			// Reached by every case that set token.kind and used break, and also by the default
			// case for a state number with no case.
			break;
		}
		// For every kind except identifiers, which set val before CheckLiteral, the value is the
		// text consumed by this call.
		token.val = text.ToString();
		return token;
	}

	/// <summary>
	/// Called with ch on '-'. If the next character is also '-', it collects everything up to and
	/// including the first CR or LF into a kind-16 token marked as a comment, and records in
	/// oldEols how many lines it spanned. With CRLF only the CR is taken, and the LF is left for
	/// the ignore loop. If the second character is not '-', the saved reader fields are put back
	/// and null is returned. End of input inside the comment also returns null, but without
	/// rewinding, so NextToken continues from the end of input.
	/// </summary>
	protected Token ReadLineComment()
	{
		Token token = new Token();
		token.kind = 16;
		token.pos.pos = pos;
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;
		token.comment = true;
		// level starts at 1, and the first line end brings it to 0, which closes the comment.
		int level = 1;
		int startLine = line;
		StringBuilder text = new StringBuilder();
		text.Append(valCh);
		// Snapshot of the reader fields restored below, so a lone '-' can be rescanned as an
		// ordinary token.
		int savedLineStart = lineStart;
		int savedPos = pos;
		int savedBufferPos = fBuffer.Pos;
		int savedCh = ch;
		char savedValCh = valCh;
		NextCh();
		if (ch == 45)
		{
			text.Append(valCh);
			NextCh();
			while (true)
			{
				if (ch == 13 || ch == 10)
				{
					level--;
					if (level == 0)
					{
						oldEols = line - startLine;
						text.Append(valCh);
						NextCh();
						token.val = text.ToString();
						return token;
					}
					text.Append(valCh);
					NextCh();
				}
				else
				{
					if (ch == Helpers.EOF)
					{
						return null;
					}
					text.Append(valCh);
					NextCh();
				}
			}
		}
		// When the peeked character was a line end, stepping line back and restoring lineStart
		// keeps the position fields in step with the rewind below.
		if (ch == Helpers.EOL)
		{
			line--;
			lineStart = savedLineStart;
		}
		// Restoring fBuffer.Pos, ch and valCh together puts the reader back on the '-', so
		// NextToken sees it again.
		pos = savedPos;
		fBuffer.Pos = savedBufferPos;
		ch = savedCh;
		valCh = savedValCh;
		return null;
	}

	protected Token ReadBlockComment()
	{
		Token token = new Token();
		token.kind = 17;
		token.pos.pos = pos;
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;
		token.comment = true;
		int level = 1;
		int startLine = line;
		StringBuilder text = new StringBuilder();
		text.Append(valCh);
		int savedLineStart = lineStart;
		int savedPos = pos;
		int savedBufferPos = fBuffer.Pos;
		int savedCh = ch;
		char savedValCh = valCh;
		NextCh();
		if (ch == 42)
		{
			text.Append(valCh);
			NextCh();
			while (true)
			{
				if (ch == 42)
				{
					text.Append(valCh);
					NextCh();
					if (ch == 47)
					{
						level--;
						if (level == 0)
						{
							oldEols = line - startLine;
							text.Append(valCh);
							NextCh();
							token.val = text.ToString();
							return token;
						}
						text.Append(valCh);
						NextCh();
					}
				}
				else
				{
					if (ch == Helpers.EOF)
					{
						return null;
					}
					text.Append(valCh);
					NextCh();
				}
			}
		}
		if (ch == Helpers.EOL)
		{
			line--;
			lineStart = savedLineStart;
		}
		pos = savedPos;
		fBuffer.Pos = savedBufferPos;
		ch = savedCh;
		valCh = savedValCh;
		return null;
	}

	/// <summary>
	/// Stores the current character and advances. Every consuming step of the state machine goes
	/// through here, so text and reader position stay in step.
	/// </summary>
	private void AppendChar(StringBuilder text)
	{
		text.Append(valCh);
		NextCh();
	}

	/// <summary>
	/// Consumes ch only when it equals c exactly, so the comparison is case-sensitive. On a miss
	/// nothing is read, so the caller can try another character or end the token with ch still
	/// pending.
	/// </summary>
	private bool Accept(StringBuilder text, int c)
	{
		if (ch != c)
		{
			return false;
		}
		AppendChar(text);
		return true;
	}

	/// <summary>
	/// Either consumes one identifier character and stays in state 18, or returns
	/// IdentifierEndState without consuming, leaving the delimiter for the next token.
	/// </summary>
	private int NextIdentifierState(StringBuilder text)
	{
		if (IsIdentifierChar(ch))
		{
			AppendChar(text);
			return 18;
		}
		return IdentifierEndState;
	}

	private static bool IsDigit(int c)
	{
		return c >= 48 && c <= 57;
	}

	/// <summary>
	/// Only lowercase a to f count, so hexadecimal literals must use lowercase letter digits.
	/// </summary>
	private static bool IsHexDigit(int c)
	{
		return IsDigit(c) || (c >= 97 && c <= 102);
	}

	private static bool IsSign(int c)
	{
		return c == 43 || c == 45;
	}

	/// <summary>
	/// Tab, line feed, carriage return and space; codes 11 and 12 are not blanks here.
	/// </summary>
	private static bool IsBlank(int c)
	{
		return (c >= 9 && c <= 10) || c == 13 || c == 32;
	}

	/// <summary>
	/// Accepts code 0, '$', digits, ASCII letters, '_' and every code from 126 ('~') upward, which
	/// covers all non-ASCII characters. '-' and '.' are excluded, so a hyphenated name can only be
	/// read through the trie states.
	/// </summary>
	private static bool IsIdentifierChar(int c)
	{
		return c == 0 || c == 36 || IsDigit(c) || (c >= 65 && c <= 90) || c == 95 || (c >= 97 && c <= 122) || c >= 126;
	}
}
