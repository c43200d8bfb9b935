/*
 * Turns query text into Token values, one per NextToken call, using a character table filled by
 * InitInternal and a state machine written as a switch. NextToken skips ignored characters and,
 * when comments are allowed, tries ReadLineComment and then ReadBlockComment. Each of these either
 * returns a comment token or rewinds the reader so that the '-' or '/' is scanned again as an
 * operator. Otherwise the start table picks a state for the first character, and the switch
 * consumes characters through goto jumps until a token kind is fixed. Identifiers pass through
 * CheckLiteral, which turns them into keyword kinds without regard to case.
 */
using System;
using System.Text;

namespace CyviNix.SyveVio
{
	#region Scanner [Methods]

	/// <summary>
	/// Reader state (ch, valCh, pos, line, lineStart, fBuffer, ignore, start, oldEols) is
	/// inherited; the methods here move it forward with NextCh, and the two comment readers also
	/// assign it directly when they rewind after a one-character peek.
	/// </summary>
	internal class QueryScanner7 : BaseScanner
	{
		public const int CharLimit = 65536;
		/// <summary>
		/// Both names hold 148, the kind NextToken gives to a character with no token of its own
		/// and to any literal left unfinished, such as an unclosed quote or "0x" with no hex digit;
		/// NextToken writes the literal 148 rather than these names.
		/// </summary>
		public const int ErrorKind = 148;
		public const int InvalidKind = 148;
		/// <summary>
		/// These name the integers 0 to 23 as they stand; NextToken assigns 1 to 13 to literals and
		/// operators, and the comment readers assign 22 and 23.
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
		public const int KindTwenty = 20;
		public const int KindTwentyOne = 21;
		public const int KindTwentyTwo = 22;
		public const int KindTwentyThree = 23;

		/// <summary>
		/// Upper-case list handed out by GetKeywords; it is kept apart from the switch in
		/// CheckLiteral, so adding a keyword means editing both places.
		/// </summary>
		static string[] Keywords = {
			"ACCESS"
			,"ADD"
			,"ALL"
			,"ALTER"
			,"AND"
			,"ANY"
			,"APPLICATION"
			,"AS"
			,"ASC"
			,"AT"
			,"AUDIT"
			,"BETWEEN"
			,"BY"
			,"CASE"
			,"CHAR"
			,"CHECK"
			,"CLUSTER"
			,"COLUMN"
			,"COMMENT"
			,"COMMIT"
			,"COMPRESS"
			,"CONNECT"
			,"CONSTRAINT"
			,"CONSTRAINTS"
			,"CREATE"
			,"CURRENT"
			,"DATABASE"
			,"DATE"
			,"DECLARE"
			,"DEFAULT"
			,"DELETE"
			,"DESC"
			,"DISTINCT"
			,"DROP"
			,"ELSE"
			,"END"
			,"EXCEPT"
			,"EXCLUSIVE"
			,"EXECUTE"
			,"EXISTS"
			,"EXPLAIN"
			,"FILE"
			,"FOR"
			,"FORMAT"
			,"FUNCTION"
			,"GRANT"
			,"GROUP"
			,"HAVING"
			,"IDENTIFIED"
			,"IF"
			,"IMMEDIATE"
			,"IN"
			,"INDEX"
			,"INDEXTYPE"
			,"INITIAL"
			,"INNER"
			,"INSERT"
			,"INTERSECT"
			,"INTO"
			,"IS"
			,"JOIN"
			,"LEFT"
			,"LIKE"
			,"LOCK"
			,"LONG"
			,"LOOP"
			,"MINUS"
			,"MODE"
			,"NEXT"
			,"NOAUDIT"
			,"NOT"
			,"NOWAIT"
			,"NULL"
			,"NUMBER"
			,"OF"
			,"OFFLINE"
			,"ON"
			,"ONLINE"
			,"OPTION"
			,"OR"
			,"ORDER"
			,"OUTER"
			,"PACKAGE"
			,"PARTITION"
			,"PCTFREE"
			,"PRIMARY"
			,"PRIOR"
			,"PRIVILEGES"
			,"PROCEDURE"
			,"PUBLIC"
			,"RAISE"
			,"RANGE"
			,"RENAME"
			,"RESOURCE"
			,"RETURN"
			,"REVOKE"
			,"RIGHT"
			,"ROLE"
			,"ROLLBACK"
			,"ROW"
			,"ROWS"
			,"SAVEPOINT"
			,"SCHEMA"
			,"SELECT"
			,"SESSION"
			,"SET"
			,"SHOW"
		};

		/// <summary>
		/// Fills the two tables NextToken reads: ignore marks the characters skipped between
		/// tokens, and start maps a first character's code to the state where scanning begins (0
		/// means a lone invalid character); each index is the character's code, e.g. 40 is '('.
		/// </summary>
		public override void InitInternal()
		{
			// Codes 1 through 32 cover tab, newline, carriage return and space, so all of them are
			// skipped; code 0 is not flagged.
			for (int i = 1; i <= 32; ++i) ignore[i] = true;
			// Any code without an entry, including letters, digits above the set range, '$', '_',
			// '~' and all non-ASCII characters, starts state 18, the identifier and keyword path.
			start.DefaultState = 18;
			// If AllowSpaces is off these characters are not skipped, and each one becomes its own
			// kind-148 token through state 0.
			for (int i = 1; i <= 32; ++i) start[i] = 0;
			start[33] = 66;
			start[34] = 22;
			start[35] = 0;
			start[37] = 57;
			start[38] = 50;
			start[39] = 27;
			start[40] = 48;
			start[41] = 49;
			start[42] = 46;
			start[43] = 54;
			start[44] = 45;
			start[45] = 55;
			start[46] = 63;
			start[47] = 56;
			// '0' gets its own state because only a leading zero may be followed by 'x' for a hex
			// literal; '1' to '9' go straight to the decimal state 33.
			start[48] = 34;
			for (int i = 49; i <= 57; ++i) start[i] = 33;
			start[58] = 59;
			start[59] = 44;
			start[60] = 65;
			start[61] = 67;
			start[62] = 64;
			start[63] = 58;
			start[64] = 30;
			// '[' opens a bracketed name, '{' opens a brace-delimited quoted form, '@' opens a
			// prefixed name and '\'' or '"' open quoted tokens.
			start[91] = 19;
			// '\\', ']', '^', '`', '}' and '#' have no token of their own and come out as kind 148
			// holding that single character.
			start[92] = 0;
			start[93] = 0;
			start[94] = 0;
			start[96] = 0;
			start[123] = 8;
			start[124] = 51;
			start[125] = 0;
		}

		/// <summary>
		/// Compares the lower-cased text with each keyword, so "Select", "SELECT" and "select" all
		/// get kind 138, while t.val keeps the text as written. A word that matches nothing keeps
		/// the kind it came in with (4 from NextToken). t.val has to be set first, because
		/// ToLowerInvariant is called on it.
		/// </summary>
		public override void CheckLiteral(Token t)
		{
			switch (t.val.ToLowerInvariant())
			{
				case "access":
					t.kind = 14; break;
				case "add":
					t.kind = 15; break;
				case "all":
					t.kind = 16; break;
				case "alter":
					t.kind = 17; break;
				case "and":
					t.kind = 18; break;
				case "any":
					t.kind = 19; break;
				case "application":
					t.kind = 20; break;
				case "as":
					t.kind = 21; break;
				case "asc":
					t.kind = 25; break;
				case "at":
					t.kind = 26; break;
				case "audit":
					t.kind = 28; break;
				case "between":
					t.kind = 29; break;
				case "by":
					t.kind = 30; break;
				case "case":
					t.kind = 31; break;
				case "char":
					t.kind = 32; break;
				case "check":
					t.kind = 33; break;
				case "cluster":
					t.kind = 34; break;
				case "column":
					t.kind = 35; break;
				case "comment":
					t.kind = 36; break;
				case "commit":
					t.kind = 37; break;
				case "compress":
					t.kind = 38; break;
				case "connect":
					t.kind = 39; break;
				case "constraint":
					t.kind = 40; break;
				case "constraints":
					t.kind = 41; break;
				case "create":
					t.kind = 44; break;
				case "current":
					t.kind = 45; break;
				case "database":
					t.kind = 48; break;
				case "date":
					t.kind = 49; break;
				case "declare":
					t.kind = 50; break;
				case "default":
					t.kind = 51; break;
				case "delete":
					t.kind = 52; break;
				case "desc":
					t.kind = 53; break;
				case "distinct":
					t.kind = 54; break;
				case "drop":
					t.kind = 55; break;
				case "else":
					t.kind = 56; break;
				case "end":
					t.kind = 57; break;
				case "except":
					t.kind = 58; break;
				case "exclusive":
					t.kind = 59; break;
				case "execute":
					t.kind = 60; break;
				case "exists":
					t.kind = 61; break;
				case "explain":
					t.kind = 62; break;
				case "file":
					t.kind = 63; break;
				case "for":
					t.kind = 64; break;
				case "format":
					t.kind = 65; break;
				case "from":
					t.kind = 75; break;
				case "function":
					t.kind = 76; break;
				case "goto":
					t.kind = 79; break;
				case "grant":
					t.kind = 80; break;
				case "group":
					t.kind = 81; break;
				case "having":
					t.kind = 82; break;
				case "identified":
					t.kind = 83; break;
				case "if":
					t.kind = 84; break;
				case "immediate":
					t.kind = 85; break;
				case "in":
					t.kind = 86; break;
				case "index":
					t.kind = 87; break;
				case "indextype":
					t.kind = 88; break;
				case "initial":
					t.kind = 89; break;
				case "inner":
					t.kind = 90; break;
				case "insert":
					t.kind = 91; break;
				case "intersect":
					t.kind = 92; break;
				case "into":
					t.kind = 93; break;
				case "is":
					t.kind = 94; break;
				case "join":
					t.kind = 95; break;
				case "left":
					t.kind = 96; break;
				case "like":
					t.kind = 97; break;
				case "lock":
					t.kind = 98; break;
				case "long":
					t.kind = 99; break;
				case "loop":
					t.kind = 100; break;
				case "minus":
					t.kind = 101; break;
				case "mode":
					t.kind = 102; break;
				case "next":
					t.kind = 103; break;
				case "noaudit":
					t.kind = 104; break;
				case "not":
					t.kind = 105; break;
				case "nowait":
					t.kind = 106; break;
				case "null":
					t.kind = 107; break;
				case "number":
					t.kind = 108; break;
				case "of":
					t.kind = 109; break;
				case "offline":
					t.kind = 110; break;
				case "on":
					t.kind = 111; break;
				case "online":
					t.kind = 112; break;
				case "option":
					t.kind = 113; break;
				case "or":
					t.kind = 114; break;
				case "order":
					t.kind = 115; break;
				case "outer":
					t.kind = 116; break;
				case "package":
					t.kind = 117; break;
				case "partition":
					t.kind = 118; break;
				case "pctfree":
					t.kind = 119; break;
				case "primary":
					t.kind = 120; break;
				case "prior":
					t.kind = 121; break;
				case "privileges":
					t.kind = 122; break;
				case "procedure":
					t.kind = 123; break;
				case "public":
					t.kind = 124; break;
				case "raise":
					t.kind = 125; break;
				case "range":
					t.kind = 126; break;
				case "rename":
					t.kind = 127; break;
				case "resource":
					t.kind = 128; break;
				case "return":
					t.kind = 129; break;
				case "revoke":
					t.kind = 130; break;
				case "right":
					t.kind = 131; break;
				case "role":
					t.kind = 132; break;
				case "rollback":
					t.kind = 133; break;
				case "row":
					t.kind = 134; break;
				case "rows":
					t.kind = 135; break;
				case "savepoint":
					t.kind = 136; break;
				case "schema":
					t.kind = 137; break;
				case "select":
					t.kind = 138; break;
				case "session":
					t.kind = 140; break;
				case "set":
					t.kind = 141; break;
				case "share":
					t.kind = 142; break;
				case "show":
					t.kind = 143; break;
			}
		}

		/// <summary>
		/// Returns the shared static array itself, so a caller that writes into it changes it for
		/// every instance.
		/// </summary>
		public override string[] GetKeywords()
		{
			return Keywords;
		}

		/// <summary>
		/// Builds one token, recording its start position first and then appending each consumed
		/// character, valCh, to buf. Each case either loops over a run of characters, jumps with
		/// goto to the state that follows, or breaks with a final kind. On a break, buf holds
		/// exactly what was consumed, so a token that fails halfway (kind 148) still carries the
		/// text read so far, and scanning goes on after it.
		/// </summary>
		public override Token NextToken()
		{
			// Skipping happens only when AllowSpaces is set; the loop stops at EOF so that ignore
			// is never indexed with the EOF value.
			if (ch != Helpers.EOF && AllowSpaces)
				while (ch != Helpers.EOF && ignore[ch])
					NextCh();

			// The line comment is tried before the block comment. When ReadLineComment rewinds it
			// leaves ch at '-', which fails the '/' test, so at most one of the readers consumes
			// input. A comment that runs into EOF returns null, and the EOF token is produced
			// next.
			if (AllowComments)
			{
				Token comment = null;
				if (ch == '-')
					comment = ReadLineComment();

				if (comment != null)
					return comment;

				if (ch == '/')
					comment = ReadBlockComment();

				if (comment != null)
					return comment;
			}

			StringBuilder buf = new StringBuilder();
			Token t = new Token();
			t.pos.pos = pos;
			// The column is 1-based: a token at the first character of a line has pos equal to
			// lineStart and gets column 1.
			t.pos.col = pos - lineStart + 1;
			t.pos.line = line;
			int state;
			// EOF is tested before indexing start so that the EOF value is never used as a table
			// index; state -1 only marks it.
			if (ch == CyviNix.SyveVio.Helpers.EOF)
				state = -1;
			else
				state = (int)start[ch];

			// The first character is always taken into buf before any state runs, so every token,
			// even a kind-148 one, has at least one character of text.
			buf.Append(valCh);

			NextCh();

			if (state == -1)
			{
				t.kind = CyviNix.SyveVio.Helpers.eofSym;
			}
			else if (state == 0)
			{
				t.kind = 148;
			}
			else
				switch (state)
				{
					// Reached only from '.' followed by a digit, e.g. ".5e3": '.' goes to 63, '5'
					// to 1, 'e' to 2, '3' to 4, giving kind 2 with val ".5e3". Only lower-case 'e'
					// starts an exponent, here and in the other numeric states.
					case 1:
						for (; ch >= '0' && ch <= '9'; NextCh()) buf.Append(valCh);
						if (ch == 'e')
						{
							buf.Append(valCh); NextCh();
							goto case 2;
						}

						t.kind = 2; break;
					// An exponent needs a digit, or a sign followed by a digit; "1e" or "1e+" ends
					// as kind 148.
					case 2:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 4;
						}
						else if (ch == '+' || ch == '-')
						{
							buf.Append(valCh); NextCh();
							goto case 3;
						}

						t.kind = 148; break;
					case 3:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 4;
						}

						t.kind = 148; break;
					case 4:
						for (; ch >= '0' && ch <= '9'; NextCh()) buf.Append(valCh);

						t.kind = 2; break;
					// Exponent directly after an integer part with no '.', entered from 33 or 34,
					// e.g. "42e7" gives 33, 5, 7 and kind 2.
					case 5:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 7;
						}
						else if (ch == '+' || ch == '-')
						{
							buf.Append(valCh); NextCh();
							goto case 6;
						}

						t.kind = 148; break;
					case 6:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 7;
						}

						t.kind = 148; break;
					case 7:
						for (; ch >= '0' && ch <= '9'; NextCh()) buf.Append(valCh);

						t.kind = 2; break;
					// Brace form. After '{', at most one whitespace character may come before 't'
					// or 'd'. After 't' comes 's' or nothing; after the letters, one optional
					// whitespace and an optional 'n' come before the quote. Then a quoted body
					// follows in which '' stands for a quote, then one optional whitespace and
					// '}'. For "{ts 'v'}": '{' goes to 8, 't' to 35, 's' to 10, ' ' to 11, '\'' to
					// 13, 'v' is read, '\'' goes to 14 and '}' to 17, giving kind 3. Any other
					// character ends the token as kind 148.
					case 8:
						if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ')
						{
							buf.Append(valCh); NextCh();
							goto case 9;
						}
						else if (ch == 't')
						{
							buf.Append(valCh); NextCh();
							goto case 35;
						}
						else if (ch == 'd')
						{
							buf.Append(valCh); NextCh();
							goto case 10;
						}

						t.kind = 148; break;
					case 9:
						if (ch == 't')
						{
							buf.Append(valCh); NextCh();
							goto case 35;
						}
						else if (ch == 'd')
						{
							buf.Append(valCh); NextCh();
							goto case 10;
						}

						t.kind = 148; break;
					case 10:
						if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ')
						{
							buf.Append(valCh); NextCh();
							goto case 11;
						}
						else if (ch == '\'')
						{
							buf.Append(valCh); NextCh();
							goto case 13;
						}
						else if (ch == 'n')
						{
							buf.Append(valCh); NextCh();
							goto case 12;
						}

						t.kind = 148; break;
					case 11:
						if (ch == '\'')
						{
							buf.Append(valCh); NextCh();
							goto case 13;
						}
						else if (ch == 'n')
						{
							buf.Append(valCh); NextCh();
							goto case 12;
						}

						t.kind = 148; break;
					case 12:
						if (ch == '\'')
						{
							buf.Append(valCh); NextCh();
							goto case 13;
						}

						t.kind = 148; break;
					case 13:
						// Reads the quoted body up to the next quote; hitting EOF first leaves the
						// token as kind 148.
						for (; ch != '\'' && ch != CyviNix.SyveVio.Helpers.EOF; NextCh()) buf.Append(valCh);
						if (ch == '\'')
						{
							buf.Append(valCh); NextCh();
							goto case 14;
						}

						t.kind = 148; break;
					// After a closing quote, a second quote means a doubled quote inside the text
					// (state 16 reads on and returns here); otherwise only one whitespace
					// character and then '}' may follow.
					case 14:
						if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ')
						{
							buf.Append(valCh); NextCh();
							goto case 15;
						}
						else if (ch == '}')
						{
							buf.Append(valCh); NextCh();
							goto case 17;
						}
						else if (ch == '\'')
						{
							buf.Append(valCh); NextCh();
							goto case 16;
						}

						t.kind = 148; break;
					case 15:
						if (ch == '}')
						{
							buf.Append(valCh); NextCh();
							goto case 17;
						}

						t.kind = 148; break;
					case 16:
						for (; ch != '\'' && ch != CyviNix.SyveVio.Helpers.EOF; NextCh()) buf.Append(valCh);
						if (ch == '\'')
						{
							buf.Append(valCh); NextCh();
							goto case 14;
						}

						t.kind = 148; break;
					case 17:
						t.kind = 3; break;
					// Identifier run: NUL, '$', digits, ASCII letters, '_' and every code from '~'
					// upward continue it. This is the only state that returns directly: it sets
					// val itself before CheckLiteral, which needs the text to map keywords.
					case 18:
						for (; ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~'; NextCh()) buf.Append(valCh);
						t.kind = 4;
						t.val = buf.ToString();
						CheckLiteral(t);
						return t;
					// Bracketed name, read up to ']'; no EOF before ']' is allowed, and an
					// unclosed name becomes kind 148.
					case 19:
						for (; ch != ']' && ch != CyviNix.SyveVio.Helpers.EOF; NextCh()) buf.Append(valCh);
						if (ch == ']')
						{
							buf.Append(valCh); NextCh();
							goto case 20;
						}

						t.kind = 148; break;
					// A '[' right after ']' continues the same token, so "[a][b]" comes out as one
					// kind-5 token rather than two.
					case 20:
						if (ch == '[')
						{
							buf.Append(valCh); NextCh();
							goto case 21;
						}

						t.kind = 5; break;
					case 21:
						for (; ch != ']' && ch != CyviNix.SyveVio.Helpers.EOF; NextCh()) buf.Append(valCh);
						if (ch == ']')
						{
							buf.Append(valCh); NextCh();
							goto case 20;
						}

						t.kind = 148; break;
					// Double-quoted text, in which two quotes in a row stand for one quote: "a""b"
					// goes 22, 23, 24, 23 and gives one kind-6 token.
					case 22:
						for (; ch != '"' && ch != CyviNix.SyveVio.Helpers.EOF; NextCh()) buf.Append(valCh);
						if (ch == '"')
						{
							buf.Append(valCh); NextCh();
							goto case 23;
						}

						t.kind = 148; break;
					case 23:
						if (ch == '"')
						{
							buf.Append(valCh); NextCh();
							goto case 24;
						}

						t.kind = 6; break;
					case 24:
						for (; ch != '"' && ch != CyviNix.SyveVio.Helpers.EOF; NextCh()) buf.Append(valCh);
						if (ch == '"')
						{
							buf.Append(valCh); NextCh();
							goto case 23;
						}

						t.kind = 148; break;
					// Hex digits after "0x" must be 0-9 or lower-case a-f; "0x1f" gives kind 7,
					// while "0xF" stops at 'F' as kind 148 with val "0x".
					case 25:
						if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f')
						{
							buf.Append(valCh); NextCh();
							goto case 26;
						}

						t.kind = 148; break;
					case 26:
						for (; ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f'; NextCh()) buf.Append(valCh);

						t.kind = 7; break;
					// Single-quoted text with the same doubling rule as state 22, e.g. 'it''s' is
					// one kind-8 token.
					case 27:
						for (; ch != '\'' && ch != CyviNix.SyveVio.Helpers.EOF; NextCh()) buf.Append(valCh);
						if (ch == '\'')
						{
							buf.Append(valCh); NextCh();
							goto case 28;
						}

						t.kind = 148; break;
					case 28:
						if (ch == '\'')
						{
							buf.Append(valCh); NextCh();
							goto case 29;
						}

						t.kind = 8; break;
					case 29:
						for (; ch != '\'' && ch != CyviNix.SyveVio.Helpers.EOF; NextCh()) buf.Append(valCh);
						if (ch == '\'')
						{
							buf.Append(valCh); NextCh();
							goto case 28;
						}

						t.kind = 148; break;
					// '@' followed by the identifier run gives kind 9, and a lone "@" also gives
					// kind 9; no keyword lookup is done here.
					case 30:
						for (; ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~'; NextCh()) buf.Append(valCh);
						t.kind = 9; break;
					case 31:
						t.kind = 12; break;
					case 32:
						t.kind = 13; break;
					// Decimal integer: "42" gives kind 1; "42.5" goes on to 36 and 37, and "42."
					// also ends as kind 2, because state 36 accepts a bare trailing dot.
					case 33:
						for (; ch >= '0' && ch <= '9'; NextCh()) buf.Append(valCh);
						if (ch == '.')
						{
							buf.Append(valCh); NextCh();
							goto case 36;
						}
						else if (ch == 'e')
						{
							buf.Append(valCh); NextCh();
							goto case 5;
						}

						t.kind = 1; break;
					// A leading zero may go on as a longer integer ("007" moves to 33), a
					// fraction, an exponent or a hex literal; "0" alone is kind 1.
					case 34:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 33;
						}
						else if (ch == '.')
						{
							buf.Append(valCh); NextCh();
							goto case 36;
						}
						else if (ch == 'e')
						{
							buf.Append(valCh); NextCh();
							goto case 5;
						}
						else if (ch == 'x')
						{
							buf.Append(valCh); NextCh();
							goto case 25;
						}

						t.kind = 1; break;
					case 35:
						if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ')
						{
							buf.Append(valCh); NextCh();
							goto case 11;
						}
						else if (ch == 's')
						{
							buf.Append(valCh); NextCh();
							goto case 10;
						}
						else if (ch == '\'')
						{
							buf.Append(valCh); NextCh();
							goto case 13;
						}
						else if (ch == 'n')
						{
							buf.Append(valCh); NextCh();
							goto case 12;
						}

						t.kind = 148; break;
					// After the dot, digits or a lower-case 'e' may follow; with neither, the
					// token ends as kind 2 including the dot.
					case 36:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 37;
						}
						else if (ch == 'e')
						{
							buf.Append(valCh); NextCh();
							goto case 38;
						}

						t.kind = 2; break;
					case 37:
						for (; ch >= '0' && ch <= '9'; NextCh()) buf.Append(valCh);
						if (ch == 'e')
						{
							buf.Append(valCh); NextCh();
							goto case 39;
						}

						t.kind = 2; break;
					case 38:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 40;
						}
						else if (ch == '+' || ch == '-')
						{
							buf.Append(valCh); NextCh();
							goto case 41;
						}

						t.kind = 148; break;
					case 39:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 42;
						}
						else if (ch == '+' || ch == '-')
						{
							buf.Append(valCh); NextCh();
							goto case 43;
						}

						t.kind = 148; break;
					case 40:
						for (; ch >= '0' && ch <= '9'; NextCh()) buf.Append(valCh);

						t.kind = 2; break;
					case 41:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 40;
						}

						t.kind = 148; break;
					case 42:
						for (; ch >= '0' && ch <= '9'; NextCh()) buf.Append(valCh);

						t.kind = 2; break;
					case 43:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 42;
						}

						t.kind = 148; break;
					// States 44 to 62 are single- or double-character operators whose kind is
					// fixed once reached, e.g. ';' is 24 and ',' is 27.
					case 44:
						t.kind = 24; break;
					case 45:
						t.kind = 27; break;
					case 46:
						t.kind = 42; break;
					case 47:
						t.kind = 43; break;
					case 48:
						t.kind = 46; break;
					case 49:
						t.kind = 47; break;
					case 50:
						t.kind = 66; break;
					case 51:
						t.kind = 67; break;
					case 52:
						t.kind = 68; break;
					case 53:
						t.kind = 69; break;
					case 54:
						t.kind = 70; break;
					case 55:
						t.kind = 71; break;
					case 56:
						t.kind = 72; break;
					case 57:
						t.kind = 73; break;
					case 58:
						t.kind = 77; break;
					case 59:
						t.kind = 78; break;
					case 60:
						t.kind = 145; break;
					case 61:
						t.kind = 146; break;
					case 62:
						t.kind = 147; break;
					// A '.' followed by a digit is a number with no integer part, ".*" gives kind
					// 43 and a lone '.' gives kind 139.
					case 63:
						if (ch >= '0' && ch <= '9')
						{
							buf.Append(valCh); NextCh();
							goto case 1;
						}
						else if (ch == '*')
						{
							buf.Append(valCh); NextCh();
							goto case 47;
						}

						t.kind = 139; break;
					// Longest match: ">=" gives 13, ">>" gives 69 and '>' alone gives 10; '<'
					// likewise accepts "<=", "<<" and "<>", and both '!' and '=' may take a
					// following '='.
					case 64:
						if (ch == '=')
						{
							buf.Append(valCh); NextCh();
							goto case 32;
						}
						else if (ch == '>')
						{
							buf.Append(valCh); NextCh();
							goto case 53;
						}

						t.kind = 10; break;
					case 65:
						if (ch == '=')
						{
							buf.Append(valCh); NextCh();
							goto case 31;
						}
						else if (ch == '<')
						{
							buf.Append(valCh); NextCh();
							goto case 52;
						}
						else if (ch == '>')
						{
							buf.Append(valCh); NextCh();
							goto case 61;
						}

						t.kind = 11; break;
					case 66:
						if (ch == '=')
						{
							buf.Append(valCh); NextCh();
							goto case 62;
						}

						t.kind = 74; break;
					case 67:
						if (ch == '=')
						{
							buf.Append(valCh); NextCh();
							goto case 60;
						}

						t.kind = 144; break;
				}
			// Every state that ends with break comes here, as do states -1 and 0, so val is set
			// from buf for all of them; state 18 has already returned.
			t.val = buf.ToString();

			return t;
		}

		/// <summary>
		/// Called when ch is '-'. It peeks at the next character and saves the reader position so
		/// it can undo the peek if that character is not a second '-'. For "--x\n" it returns kind
		/// 22 with val "--x\n". level starts at 1 and the first '\r' or '\n' brings it to 0, so the
		/// first line break always ends the comment. Only that one character is consumed, so the
		/// '\n' of "\r\n" is left for the whitespace skip.
		/// </summary>
		protected Token ReadLineComment()
		{
			Token t = new Token();
			t.kind = 22;
			t.pos.pos = pos;
			t.pos.col = pos - lineStart + 1;
			t.pos.line = line;

			t.comment = true;
			int level = 1;
			int startLine = line;
			StringBuilder buf = new StringBuilder();

			buf.Append(valCh);

			// These copies let a failed peek restore pos, the buffer position, ch and valCh, so
			// NextToken sees the '-' again.
			int oldLineStart = lineStart;
			int oldPos = pos;
			int oldBufferPos = fBuffer.Pos;

			int oldCh = ch;
			char oldValCh = valCh;

			NextCh();

			// Not a comment: the line counter and lineStart are put back when the peeked character
			// was EOL, so the peek leaves the reported position unchanged, and the lone '-' is
			// then scanned as kind 71.
			if (ch != '-')
			{
				if (ch == CyviNix.SyveVio.Helpers.EOL)
				{
					--line; lineStart = oldLineStart;
				}
				pos = oldPos; fBuffer.Pos = oldBufferPos;
			}
			else
			{
				buf.Append(valCh);

				NextCh();
				// Runs to the end of the line. If EOF comes first it returns null with the text
				// already consumed, so a final comment with no line break is dropped and NextToken
				// returns the EOF token.
				while (true)
				{
					if (ch == '\r' || ch == '\n')
					{
						--level;
						if (level == 0)
						{
							oldEols = line - startLine;
							buf.Append(valCh);
							NextCh();

							t.val = buf.ToString();
							return t;
						}
						else
						{
							buf.Append(valCh);
							NextCh();
						}
					}
					else if (ch == CyviNix.SyveVio.Helpers.EOF)
						return null; // EOF
					else
					{
						buf.Append(valCh);
						NextCh();
					}
				}
			}
			// Reached only after the rewind branch; restoring ch and valCh makes NextCh's effect
			// on them vanish as well.
			ch = oldCh;
			valCh = oldValCh;

			return null;
		}

		protected Token ReadBlockComment()
		{
			Token t = new Token();
			t.kind = 23;
			t.pos.pos = pos;
			t.pos.col = pos - lineStart + 1;
			t.pos.line = line;

			t.comment = true;
			int level = 1;
			int startLine = line;
			StringBuilder buf = new StringBuilder();

			buf.Append(valCh);

			int oldLineStart = lineStart;
			int oldPos = pos;
			int oldBufferPos = fBuffer.Pos;

			int oldCh = ch;
			char oldValCh = valCh;

			NextCh();

			if (ch != '*')
			{
				if (ch == CyviNix.SyveVio.Helpers.EOL)
				{
					--line; lineStart = oldLineStart;
				}
				pos = oldPos; fBuffer.Pos = oldBufferPos;
			}
			else
			{
				buf.Append(valCh);

				NextCh();
				while (true)
				{
					if (ch == '*')
					{
						buf.Append(valCh);
						NextCh();
						if (ch == '/')
						{
							--level;
							if (level == 0)
							{
								oldEols = line - startLine;
								buf.Append(valCh);
								NextCh();

								t.val = buf.ToString();
								return t;
							}
							else
							{
								buf.Append(valCh);
								NextCh();
							}
						}
					}
					else
						if (ch == CyviNix.SyveVio.Helpers.EOF)
							return null; // EOF
						else
						{
							buf.Append(valCh);
							NextCh();
						}
				}
			}
			// Only the rewind branch reaches this, putting back the '/' so that NextToken scans it
			// as an operator.
			ch = oldCh;
			valCh = oldValCh;

			return null;
		}
	}
	#endregion

}
