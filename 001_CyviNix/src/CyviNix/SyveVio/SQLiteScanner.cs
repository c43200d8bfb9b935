/*
 * Splits SQL text into numbered token kinds with a character-driven state machine. InitInternal
 * fills the two tables NextToken reads: ignore marks the characters to skip, and start picks a
 * state from a token's first character. NextToken skips ignorable characters and, when
 * AllowComments is set, comments through Comment0 and Comment1. It then follows the switch states,
 * appending each consumed character, until a character has no transition. Identifiers pass through
 * CheckLiteral, which gives keywords their own kinds. Every step reads and moves the cursor fields
 * ch, valCh, pos, line, lineStart and fBuffer.Pos inherited from BaseScanner.
 */
using System;
using System.Text;

namespace CyviNix.SyveVio
{
	internal class SQLiteScanner : BaseScanner
	{
		/// <summary>
		/// 65536 spans every UTF-16 code unit, which matches the 65535 upper bound tested in states
		/// 18 and 30.
		/// </summary>
		public const int charSetSize = 65536;
		/// <summary>
		/// maxT and noSym are both 145, one above the highest kind NextToken assigns (144 in state
		/// 62), and noSym marks text that no rule accepts.
		/// </summary>
		public const int maxT = 145;
		public const int noSym = 145;
		/// <summary>
		/// Only kinds 0 to 20 are named; the others appear as bare numbers in CheckLiteral and
		/// NextToken, for example 21 for ';' and 42 for "from".
		/// </summary>
		public const int _EOF = 0;
		public const int _integer = 1;
		public const int _Real = 2;
		public const int _ODBCDateTime = 3;
		public const int _NonQuotedIdentifier = 4;
		public const int _QuotedIdentifier = 5;
		public const int _HexLiteral = 6;
		public const int _ASCIIStringLiteral = 7;
		public const int _Variable = 8;
		public const int _Great = 9;
		public const int _Less = 10;
		public const int _LessEqual = 11;
		public const int _GreatEqual = 12;
		public const int _AVG = 13;
		public const int _MIN = 14;
		public const int _MAX = 15;
		public const int _SUM = 16;
		public const int _COUNT = 17;
		public const int _LIKE = 18;
		public const int _BETWEEN = 19;
		public const int _IN = 20;


		public override void InitInternal()
		{
			// Codes 1 to 32 include tab, line feed, carriage return and space, so these are what
			// NextToken skips when AllowSpaces is set; code 0 is not skipped and even counts as an
			// identifier character in state 18.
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

			// A character with no entry below, such as a letter, '_', '$', '~' or anything from
			// 126 up, starts an identifier in state 18.
			start.DefaultState = 18;
			// State 0 yields a one-character noSym token; codes 1 to 32 reach it only when
			// AllowSpaces is off, and '#', '\', ']', '^', '`' and '}' always reach it.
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
			// '!' and the comparison characters '<', '=' and '>' go to states 66, 65, 67 and 64,
			// which look one character ahead for two-character operators.
			start[33] = 66;
			// A double quote opens a quoted identifier (state 22), and a single quote at 39 opens
			// a string literal (state 27).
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
			// '.' goes to state 63, which chooses between a real such as ".5", the ".*" token and
			// a lone dot.
			start[46] = 63;
			start[47] = 56;
			// '0' gets its own state, 34, so that "0x" can begin a hex literal; the other digits
			// go straight to the integer state, 33.
			start[48] = 34;
			start[49] = 33;
			start[50] = 33;
			start[51] = 33;
			start[52] = 33;
			start[53] = 33;
			start[54] = 33;
			start[55] = 33;
			start[56] = 33;
			start[57] = 33;
			start[58] = 59;
			start[59] = 44;
			start[60] = 65;
			start[61] = 67;
			start[62] = 64;
			start[63] = 58;
			// '@' begins a variable (state 30), '[' a bracketed identifier (state 19) and '{' the
			// brace-escaped literal (state 8).
			start[64] = 30;
			start[91] = 19;
			start[92] = 0;
			start[93] = 0;
			start[94] = 0;
			start[96] = 0;
			start[123] = 8;
			start[124] = 51;
			start[125] = 0;
		}

		/// <summary>
		/// NextToken calls this for kind-4 identifiers. The text is lower-cased before matching, so
		/// "Select" and "SELECT" both become 36, and a word with no case keeps kind 4.
		/// </summary>
		public override void CheckLiteral(CyviNix.SyveVio.Token t)
		{
			switch (t.val.ToLower())
			{
				case "avg":
					t.kind = 13;
					break;
				case "min":
					t.kind = 14;
					break;
				case "max":
					t.kind = 15;
					break;
				case "sum":
					t.kind = 16;
					break;
				case "count":
					t.kind = 17;
					break;
				case "like":
					t.kind = 18;
					break;
				case "between":
					t.kind = 19;
					break;
				case "in":
					t.kind = 20;
					break;
				case "order":
					t.kind = 22;
					break;
				case "by":
					t.kind = 23;
					break;
				case "collate":
					t.kind = 25;
					break;
				case "asc":
					t.kind = 26;
					break;
				case "desc":
					t.kind = 27;
					break;
				case "limit":
					t.kind = 28;
					break;
				case "offset":
					t.kind = 29;
					break;
				case "union":
					t.kind = 30;
					break;
				case "all":
					t.kind = 31;
					break;
				case "except":
					t.kind = 32;
					break;
				case "intersect":
					t.kind = 33;
					break;
				case "where":
					t.kind = 34;
					break;
				case "having":
					t.kind = 35;
					break;
				case "select":
					t.kind = 36;
					break;
				case "distinct":
					t.kind = 37;
					break;
				case "group":
					t.kind = 38;
					break;
				case "as":
					t.kind = 41;
					break;
				case "from":
					t.kind = 42;
					break;
				case "cross":
					t.kind = 45;
					break;
				case "join":
					t.kind = 46;
					break;
				case "inner":
					t.kind = 47;
					break;
				case "left":
					t.kind = 48;
					break;
				case "right":
					t.kind = 49;
					break;
				case "full":
					t.kind = 50;
					break;
				case "outer":
					t.kind = 51;
					break;
				case "on":
					t.kind = 52;
					break;
				case "or":
					t.kind = 53;
					break;
				case "and":
					t.kind = 54;
					break;
				case "not":
					t.kind = 55;
					break;
				case "is":
					t.kind = 56;
					break;
				case "null":
					t.kind = 57;
					break;
				case "glob":
					t.kind = 58;
					break;
				case "regexp":
					t.kind = 59;
					break;
				case "escape":
					t.kind = 60;
					break;
				case "notnull":
					t.kind = 61;
					break;
				case "isnull":
					t.kind = 62;
					break;
				// "~" and "$" arrive here only as whole identifiers, because their characters
				// start and continue state 18: "~" alone becomes 72, but "~a" stays an identifier.
				case "~":
					t.kind = 72;
					break;
				case "exists":
					t.kind = 73;
					break;
				case "$":
					t.kind = 76;
					break;
				case "case":
					t.kind = 77;
					break;
				case "when":
					t.kind = 78;
					break;
				case "then":
					t.kind = 79;
					break;
				case "else":
					t.kind = 80;
					break;
				case "end":
					t.kind = 81;
					break;
				case "bigint":
					t.kind = 82;
					break;
				case "int8":
					t.kind = 83;
					break;
				case "bigserial":
					t.kind = 84;
					break;
				case "serial8":
					t.kind = 85;
					break;
				case "int":
					t.kind = 86;
					break;
				case "int4":
					t.kind = 87;
					break;
				case "integer":
					t.kind = 88;
					break;
				case "bool":
					t.kind = 89;
					break;
				case "boolean":
					t.kind = 90;
					break;
				case "box":
					t.kind = 91;
					break;
				case "bytea":
					t.kind = 92;
					break;
				case "cidr":
					t.kind = 93;
					break;
				case "circle":
					t.kind = 94;
					break;
				case "date":
					t.kind = 95;
					break;
				case "double":
					t.kind = 96;
					break;
				case "precision":
					t.kind = 97;
					break;
				case "float8":
					t.kind = 98;
					break;
				case "inet":
					t.kind = 99;
					break;
				case "line":
					t.kind = 100;
					break;
				case "lseg":
					t.kind = 101;
					break;
				case "macaddr":
					t.kind = 102;
					break;
				case "money":
					t.kind = 103;
					break;
				case "path":
					t.kind = 104;
					break;
				case "point":
					t.kind = 105;
					break;
				case "polygon":
					t.kind = 106;
					break;
				case "real":
					t.kind = 107;
					break;
				case "float4":
					t.kind = 108;
					break;
				case "smallint":
					t.kind = 109;
					break;
				case "int2":
					t.kind = 110;
					break;
				case "serial":
					t.kind = 111;
					break;
				case "serial4":
					t.kind = 112;
					break;
				case "text":
					t.kind = 113;
					break;
				case "time":
					t.kind = 114;
					break;
				case "timetz":
					t.kind = 115;
					break;
				case "timestamp":
					t.kind = 116;
					break;
				case "timestamptz":
					t.kind = 117;
					break;
				case "bit":
					t.kind = 118;
					break;
				case "varying":
					t.kind = 119;
					break;
				case "varbit":
					t.kind = 120;
					break;
				case "char":
					t.kind = 121;
					break;
				case "character":
					t.kind = 122;
					break;
				case "varchar":
					t.kind = 123;
					break;
				case "interval":
					t.kind = 124;
					break;
				case "float":
					t.kind = 125;
					break;
				case "nchar":
					t.kind = 126;
					break;
				case "nvarchar":
					t.kind = 127;
					break;
				case "binary":
					t.kind = 128;
					break;
				case "varbinary":
					t.kind = 129;
					break;
				case "decimal":
					t.kind = 130;
					break;
				case "numeric":
					t.kind = 131;
					break;
				case "without":
					t.kind = 132;
					break;
				case "with":
					t.kind = 133;
					break;
				case "zone":
					t.kind = 134;
					break;
				case "cast":
					t.kind = 135;
					break;
				case "rowid":
					t.kind = 137;
					break;
				case "oid":
					t.kind = 138;
					break;
				case "_rowid_":
					t.kind = 139;
					break;
				case "datetime":
					t.kind = 140;
					break;
			}
		}

		/// <summary>
		/// Returns the shared static array itself, so a caller that writes into it changes it for
		/// every instance.
		/// </summary>
		public override String[] GetKeywords()
		{
			return keywords;
		}

		/// <summary>
		/// Holds CheckLiteral's words in the same order, but without "~", "$" and "_rowid_".
		/// </summary>
		private static string[] keywords = {
			"avg","min","max","sum","count","like","between","in","order","by","collate","asc","desc","limit","offset","union","all","except","intersect","where","having","select","distinct","group","as","from","cross","join","inner","left","right","full","outer","on","or","and","not","is","null","glob","regexp","escape","notnull","isnull","exists","case","when","then","else","end","bigint","int8","bigserial","serial8","int","int4","integer","bool","boolean","box","bytea","cidr","circle","date","double","precision","float8","inet","line","lseg","macaddr","money","path","point","polygon","real","float4","smallint","int2","serial","serial4","text","time","timetz","timestamp","timestamptz","bit","varying","varbit","char","character","varchar","interval","float","nchar","nvarchar","binary","varbinary","decimal","numeric","without","with","zone","cast","rowid","oid","datetime"
					 };

		/// <summary>
		/// Scans one token from ch and leaves ch on the first character after it; apart from the
		/// EOF case, each call consumes at least one character, including for noSym results.
		/// </summary>
		public override CyviNix.SyveVio.Token NextToken()
		{
			// EOF is tested before ignore[ch] so that the table is indexed only with real
			// characters.
			if (ch != Helpers.EOF && AllowSpaces)
				while (ch != Helpers.EOF && ignore[ch]) NextCh();
			// The short-circuit tries Comment1 only when ch is '-' (and Comment0 only on '/'). A
			// comment that matches is consumed and the scan restarts, which also skips whitespace
			// after it. An opener that fails restores the cursor, so the '/' or '-' is scanned as
			// an operator.
			if (AllowComments && ((ch == 47 && Comment0()) || (ch == 45 && Comment1()))) return NextToken();

			StringBuilder buf = new StringBuilder();
			Token t = new Token();
			// Columns are 1-based: a token whose pos equals lineStart gets col 1.
			t.pos.pos = pos; t.pos.col = pos - lineStart + 1; t.pos.line = line;
			int state;
			if (ch == Helpers.EOF) state = -1;
			else state = (int)start[ch];
			// The first character is taken before the switch, so state-0 tokens are exactly one
			// character long and every state below sees the second character in ch.
			buf.Append(valCh); NextCh();

			if (state == -1) { t.kind = Helpers.eofSym;
			}
			else if (state == 0) { t.kind = noSym; }
			else switch (state)
				{

					// Fraction after a leading dot, e.g. ".25": '.' goes to state 63, then '2' and
					// '5' loop in state 1, and the next character ends the token as kind 2; only a
					// lowercase 'e' starts an exponent.
					case 1: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 1; }
						else if (ch == 101) { buf.Append(valCh); NextCh(); goto case 2; }
						else { t.kind = 2; break; }
					// Start of an exponent; ".5e" with no digit or sign after it ends as noSym
					// with the value ".5e".
					case 2: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 4; }
						else if (ch == 43 || ch == 45) { buf.Append(valCh); NextCh(); goto case 3; }
						else { t.kind = noSym; break; }
					case 3: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 4; }
						else { t.kind = noSym; break; }
					case 4: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 4; }
						else { t.kind = 2; break; }
					// Exponent after integer digits, e.g. "12e3": state 33 takes both digits, 'e'
					// leads to 5 and '3' to 7, giving kind 2; "12e+" followed by a non-digit
					// becomes noSym via state 6.
					case 5: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 7; }
						else if (ch == 43 || ch == 45) { buf.Append(valCh); NextCh(); goto case 6; }
						else { t.kind = noSym; break; }
					case 6: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 7; }
						else { t.kind = noSym; break; }
					case 7: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 7; }
						else { t.kind = 2; break; }
					// Brace-escaped literal, e.g. "{ts 'x'}": '{' (8), 't' (35), 's' (10), ' '
					// (11), quote (13), 'x' (13), quote (14), '}' (17) gives kind 3. Each
					// whitespace spot takes a single tab, LF, CR or space, not a run, and the
					// letters must be lowercase.
					case 8: if ((ch >= 9 && ch <= 10) || ch == 13 || ch == 32) { buf.Append(valCh); NextCh(); goto case 9; }
						else if (ch == 116) { buf.Append(valCh); NextCh(); goto case 35; }
						else if (ch == 100) { buf.Append(valCh); NextCh(); goto case 10; }
						else { t.kind = noSym; break; }
					case 9: if (ch == 116) { buf.Append(valCh); NextCh(); goto case 35; }
						else if (ch == 100) { buf.Append(valCh); NextCh(); goto case 10; }
						else { t.kind = noSym; break; }
					// After "d" or "ts", there can be one whitespace character and then an
					// optional 'n' before the opening quote.
					case 10: if ((ch >= 9 && ch <= 10) || ch == 13 || ch == 32) { buf.Append(valCh); NextCh(); goto case 11; }
						else if (ch == 39) { buf.Append(valCh); NextCh(); goto case 13; }
						else if (ch == 110) { buf.Append(valCh); NextCh(); goto case 12; }
						else { t.kind = noSym; break; }
					case 11: if (ch == 39) { buf.Append(valCh); NextCh(); goto case 13; }
						else if (ch == 110) { buf.Append(valCh); NextCh(); goto case 12; }
						else { t.kind = noSym; break; }
					case 12: if (ch == 39) { buf.Append(valCh); NextCh(); goto case 13; }
						else { t.kind = noSym; break; }
					// The literal's body runs to the next quote; reaching EOF first makes the
					// whole token noSym.
					case 13: if (ch != 39 && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 13; }
						else if (ch == 39) { buf.Append(valCh); NextCh(); goto case 14; }
						else { t.kind = noSym; break; }
					// After a closing quote, a second quote sends the scan back into the body
					// through state 16, so "''" inside the literal is kept as part of it.
					case 14: if ((ch >= 9 && ch <= 10) || ch == 13 || ch == 32) { buf.Append(valCh); NextCh(); goto case 15; }
						else if (ch == 125) { buf.Append(valCh); NextCh(); goto case 17; }
						else if (ch == 39) { buf.Append(valCh); NextCh(); goto case 16; }
						else { t.kind = noSym; break; }
					case 15: if (ch == 125) { buf.Append(valCh); NextCh(); goto case 17; }
						else { t.kind = noSym; break; }
					case 16: if (ch != 39 && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 16; }
						else if (ch == 39) { buf.Append(valCh); NextCh(); goto case 14; }
						else { t.kind = noSym; break; }
					case 17: { t.kind = 3; break; }
					// Identifier loop. It returns early because t.val has to be filled before
					// CheckLiteral reads it, e.g. "from" becomes 42 while "x1" stays 4. Digits may
					// follow the first character, but a leading digit goes to state 33 instead.
					case 18: if ((ch == 0 || ch == 36 || (ch >= 48 && ch <= 57) || (ch >= 65 && ch <= 90) || ch == 95 || (ch >= 97 && ch <= 122) || (ch >= 126 && ch <= 65535))) { buf.Append(valCh); NextCh(); goto case 18; }
						else { t.kind = 4; t.val = buf.ToString(); CheckLiteral(t); return t; }
					// Bracketed identifier; the brackets stay in the value, and an unclosed
					// bracket at EOF gives noSym.
					case 19: if (ch != 93 && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 19; }
						else if (ch == 93) { buf.Append(valCh); NextCh(); goto case 20; }
						else { t.kind = noSym; break; }
					case 20: if (ch == 91) { buf.Append(valCh); NextCh(); goto case 21; }
						else { t.kind = 5; break; }
					case 21: if (ch != 93 && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 21; }
						else if (ch == 93) { buf.Append(valCh); NextCh(); goto case 20; }
						else { t.kind = noSym; break; }
					// Double-quoted identifier where a doubled quote continues the name, e.g.
					// "a""b" is one kind-5 token whose value keeps all the quotes.
					case 22: if (ch != 34 && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 22; }
						else if (ch == 34) { buf.Append(valCh); NextCh(); goto case 23; }
						else { t.kind = noSym; break; }
					case 23: if (ch == 34) { buf.Append(valCh); NextCh(); goto case 24; }
						else { t.kind = 5; break; }
					case 24: if (ch != 34 && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 24; }
						else if (ch == 34) { buf.Append(valCh); NextCh(); goto case 23; }
						else { t.kind = noSym; break; }
					// Hex digits after "0x" must be 0-9 or lowercase a-f; "0x" followed by
					// anything else, such as 'F', ends as a noSym token "0x".
					case 25: if ((ch >= 48 && ch <= 57) || (ch >= 97 && ch <= 102)) { buf.Append(valCh); NextCh(); goto case 26; }
						else { t.kind = noSym; break; }
					case 26: if ((ch >= 48 && ch <= 57) || (ch >= 97 && ch <= 102)) { buf.Append(valCh); NextCh(); goto case 26; }
						else { t.kind = 6; break; }
					// Single-quoted string where a doubled quote continues it, e.g. 'it''s' is one
					// kind-7 token; if EOF comes before the closing quote, the token is noSym.
					case 27: if (ch != 39 && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 27; }
						else if (ch == 39) { buf.Append(valCh); NextCh(); goto case 28; }
						else { t.kind = noSym; break; }
					case 28: if (ch == 39) { buf.Append(valCh); NextCh(); goto case 29; }
						else { t.kind = 7; break; }
					case 29: if (ch != 39 && ch != Helpers.EOF) { buf.Append(valCh); NextCh(); goto case 29; }
						else if (ch == 39) { buf.Append(valCh); NextCh(); goto case 28; }
						else { t.kind = noSym; break; }
					// Variable name after '@'; a bare "@" still becomes kind 8 with the value "@".
					case 30: if ((ch == 0 || ch == 36 || (ch >= 48 && ch <= 57) || (ch >= 65 && ch <= 90) || ch == 95 || (ch >= 97 && ch <= 122) || (ch >= 126 && ch <= 65535))) { buf.Append(valCh); NextCh(); goto case 30; }
						else { t.kind = 8; break; }
					case 31: { t.kind = 11; break; }
					case 32: { t.kind = 12; break; }
					// Integer digits, e.g. "42" gives kind 1; a '.' moves on to state 36, so "42."
					// already counts as a real.
					case 33: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 33; }
						else if (ch == 46) { buf.Append(valCh); NextCh(); goto case 36; }
						else if (ch == 101) { buf.Append(valCh); NextCh(); goto case 5; }
						else { t.kind = 1; break; }
					// Leading zero: "0x1f" passes through states 25 and 26 to kind 6, while "07"
					// continues in state 33 as an integer.
					case 34: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 33; }
						else if (ch == 46) { buf.Append(valCh); NextCh(); goto case 36; }
						else if (ch == 101) { buf.Append(valCh); NextCh(); goto case 5; }
						else if (ch == 120) { buf.Append(valCh); NextCh(); goto case 25; }
						else { t.kind = 1; break; }
					// After "{t", an 's' makes "{ts" and continues like "d" in state 10;
					// whitespace, a quote or 'n' here skips straight to the later states.
					case 35: if ((ch >= 9 && ch <= 10) || ch == 13 || ch == 32) { buf.Append(valCh); NextCh(); goto case 11; }
						else if (ch == 115) { buf.Append(valCh); NextCh(); goto case 10; }
						else if (ch == 39) { buf.Append(valCh); NextCh(); goto case 13; }
						else if (ch == 110) { buf.Append(valCh); NextCh(); goto case 12; }
						else { t.kind = noSym; break; }
					// After "12.", "12.5e-3" goes through states 37, 39, 43 and 42 to kind 2, and
					// "12.e5" goes through 38 and 40.
					case 36: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 37; }
						else if (ch == 101) { buf.Append(valCh); NextCh(); goto case 38; }
						else { t.kind = 2; break; }
					case 37: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 37; }
						else if (ch == 101) { buf.Append(valCh); NextCh(); goto case 39; }
						else { t.kind = 2; break; }
					case 38: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 40; }
						else if (ch == 43 || ch == 45) { buf.Append(valCh); NextCh(); goto case 41; }
						else { t.kind = noSym; break; }
					case 39: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 42; }
						else if (ch == 43 || ch == 45) { buf.Append(valCh); NextCh(); goto case 43; }
						else { t.kind = noSym; break; }
					case 40: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 40; }
						else { t.kind = 2; break; }
					case 41: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 40; }
						else { t.kind = noSym; break; }
					case 42: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 42; }
						else { t.kind = 2; break; }
					case 43: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 42; }
						else { t.kind = noSym; break; }
					// Fixed tokens: each state from here to 62 is entered from the start table or
					// a one-character lookahead and ends without reading further, e.g. ';' gives
					// 21.
					case 44: { t.kind = 21; break; }
					case 45: { t.kind = 24; break; }
					case 46: { t.kind = 39; break; }
					case 47: { t.kind = 40; break; }
					case 48: { t.kind = 43; break; }
					case 49: { t.kind = 44; break; }
					case 50: { t.kind = 63; break; }
					case 51: { t.kind = 64; break; }
					case 52: { t.kind = 65; break; }
					case 53: { t.kind = 66; break; }
					case 54: { t.kind = 67; break; }
					case 55: { t.kind = 68; break; }
					case 56: { t.kind = 69; break; }
					case 57: { t.kind = 70; break; }
					case 58: { t.kind = 74; break; }
					case 59: { t.kind = 75; break; }
					case 60: { t.kind = 142; break; }
					case 61: { t.kind = 143; break; }
					case 62: { t.kind = 144; break; }
					// A dot followed by a digit becomes a real through state 1, ".*" gives 40, and
					// a lone dot gives 136.
					case 63: if ((ch >= 48 && ch <= 57)) { buf.Append(valCh); NextCh(); goto case 1; }
						else if (ch == 42) { buf.Append(valCh); NextCh(); goto case 47; }
						else { t.kind = 136; break; }
					// ">=" gives 12, ">>" gives 66, and a lone '>' gives 9.
					case 64: if (ch == 61) { buf.Append(valCh); NextCh(); goto case 32; }
						else if (ch == 62) { buf.Append(valCh); NextCh(); goto case 53; }
						else { t.kind = 9; break; }
					// "<=" gives 11, "<<" gives 65, "<>" gives 143, and a lone '<' gives 10.
					case 65: if (ch == 61) { buf.Append(valCh); NextCh(); goto case 31; }
						else if (ch == 60) { buf.Append(valCh); NextCh(); goto case 52; }
						else if (ch == 62) { buf.Append(valCh); NextCh(); goto case 61; }
						else { t.kind = 10; break; }
					// "!=" gives 144 and a lone '!' gives 71.
					case 66: if (ch == 61) { buf.Append(valCh); NextCh(); goto case 62; }
						else { t.kind = 71; break; }
					// "==" gives 142 and a lone '=' gives 141.
					case 67: if (ch == 61) { buf.Append(valCh); NextCh(); goto case 60; }
						else { t.kind = 141; break; }

				}
			// The value holds every consumed character, so partial noSym tokens such as "0x" or
			// ".5e" keep their text.
			t.val = buf.ToString();
			return t;
		}

		protected bool Comment0()
		{
			// The cursor is saved so that a '/' not followed by '*' can be handed back unchanged.
			int level = 1, line0 = line, lineStart0 = lineStart, apx0 = fBuffer.Pos;
			int pos0 = pos;
			int ch0 = ch;
			char valCh0 = valCh;
			NextCh();
			if (ch == 42)
			{
				NextCh();
				for (; ; )
				{
					if (ch == 42)
					{
						NextCh();
						if (ch == 47)
						{
							--level;
							// oldEols records how many line breaks the comment spanned, and NextCh
							// steps past the closing '/'.
							if (level == 0) { oldEols = line - line0; NextCh(); return true; }
							NextCh();
						}
					}
					else if (ch == Helpers.EOF) return false;
					else NextCh();
				}
			}
			else
			{
				// If the character peeked after '/' was a line end, line is stepped back and
				// lineStart restored, so the peek leaves line tracking as it was.
				if (ch == Helpers.EOL)
				{
					line--;
					lineStart = lineStart0;
				}
				// With position, buffer offset, ch and valCh restored, NextToken sees the '/'
				// again and scans it as kind 69.
				pos = pos0; fBuffer.Pos = apx0; ch = ch0; valCh = valCh0;

			}
			return false;
		}

		/// <summary>
		/// Line comment "--" running up to a carriage return (13) or line feed (10). A comment that ends at EOF
		/// instead returns false and is not skipped.
		/// </summary>
		protected bool Comment1()
		{
			// Same save as in Comment0, so that a single '-' can be handed back.
			int level = 1, line0 = line, lineStart0 = lineStart, apx0 = fBuffer.Pos;
			int pos0 = pos;
			int ch0 = ch;
			char valCh0 = valCh;
			NextCh();
			// For "-5" the second character is '5', so the cursor is restored and '-' is scanned
			// as kind 68.
			if (ch == 45)
			{
				NextCh();
				for (; ; )
				{
					// CR or LF ends the comment; text with no line end after it runs to EOF and
					// returns false.
					if (ch == 13 || ch == Helpers.EOL)
					{
						--level;
						// Only the CR or LF itself is consumed, so the LF of a CR LF pair is left
						// for the whitespace skip; since level is never raised, the first line end
						// closes the comment.
						if (level == 0) { oldEols = line - line0; NextCh(); return true; }
						NextCh();
					}
					else if (ch == Helpers.EOF) return false;
					else NextCh();
				}
			}
			else
			{
				if (ch == Helpers.EOL)
				{
					line--;
					lineStart = lineStart0;
				}
				// The restore works as in Comment0, putting ch back on the '-'.
				pos = pos0; fBuffer.Pos = apx0; ch = ch0; valCh = valCh0;

			}
			return false;
		}

	} // end Scanner
}
