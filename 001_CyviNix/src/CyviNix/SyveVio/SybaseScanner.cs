/*
 * Turns a stream of characters into tokens for a SQL dialect. InitInternal fills two inherited
 * tables: ignore marks skippable characters, and start maps the first character of a token to a
 * numbered state. NextToken skips whitespace and comments, looks up that state and runs a switch
 * whose cases chain by goto, adding each accepted character to a buffer until it reaches a final
 * token kind. Only the identifier state passes its text through CheckLiteral, which turns keywords
 * into their own kinds. Comment0 and Comment1 either consume a whole comment or restore the shared
 * reader fields (ch, valCh, pos, line, lineStart, fBuffer) to where they were before the attempt.
 */
using System;

namespace CyviNix.SyveVio {
	/// <summary>
	/// The reader fields, the ignore and start tables and oldEols are not declared in this class,
	/// so they are inherited from BaseScanner; this class defines only the token rules for this
	/// dialect.
	/// </summary>
	internal class SybaseScanner : BaseScanner {
		/// <summary>
		/// Equals the number of distinct 16-bit char values.
		/// </summary>
		public const int charSetSize = 65536;
		/// <summary>
		/// Kind given to any character sequence that matches no token; it is one above 209, the
		/// highest kind NextToken assigns.
		/// </summary>
		public const int maxT =  210;
		public const int noSym =  210;

		/// <summary>
		/// Only kinds 0 to 16 have names; every other kind appears as a bare number in CheckLiteral
		/// and NextToken, and those numbers must stay in step with the parser that reads them.
		/// </summary>
		public const int _EOF = 0;
		public const int _integer = 1;
		public const int _Real = 2;
		public const int _ODBCDateTime = 3;
		public const int _NonQuotedIdentifier = 4;
		public const int _QuotedIdentifier = 5;
		public const int _HexLiteral = 6;
		public const int _ASCIIStringLiteral = 7;
		public const int _AVG = 8;
		public const int _SUM = 9;
		public const int _COUNT = 10;
		public const int _COUNTBIG = 11;
		public const int _MAX = 12;
		public const int _MIN = 13;
		public const int _LIKE = 14;
		public const int _BETWEEN = 15;
		public const int _IN = 16;

		public override void InitInternal() {
			// Control codes 1 to 32 count as skippable whitespace when spaces are allowed.
			// Character 0 is not listed, so it is not skipped.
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
			// The value 16 is used here as a state number, and case 16 in NextToken scans
			// identifiers; letters, '_', '#' and '~' get no entry of their own below and rely on
			// this default.
			start.DefaultState = _IN;
			// Control characters map to state 0, which yields maxT; this is reached only when
			// NextToken did not skip them, that is when AllowSpaces is false.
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
			// Each state number chosen here must match a case in the NextToken switch; for example
			// '!' goes to 55, which then looks at the next character for "!=", "!>" or "!<".
			start[(int)'!'] = 55;
			start[(int)'"'] = 18;
			// '$', '\\', ']', '`' and '}' cannot start a token, so each becomes a one-character
			// maxT token.
			start[(int)'$'] = 0;
			start[(int)'%'] = 40;
			start[(int)'&'] = 35;
			start[(int)'\''] = 22;
			start[(int)'('] = 30;
			start[(int)')'] = 31;
			start[(int)'*'] = 38;
			start[(int)'+'] = 33;
			start[(int)','] = 29;
			start[(int)'-'] = 34;
			start[(int)'.'] = 51;
			start[(int)'/'] = 39;
			// '0' gets its own state, 26, separate from 1 to 9, so that "0x" can begin a hex
			// literal.
			start[(int)'0'] = 26;
			start[(int)'1'] = 25;
			start[(int)'2'] = 25;
			start[(int)'3'] = 25;
			start[(int)'4'] = 25;
			start[(int)'5'] = 25;
			start[(int)'6'] = 25;
			start[(int)'7'] = 25;
			start[(int)'8'] = 25;
			start[(int)'9'] = 25;
			start[(int)':'] = 43;
			start[(int)';'] = 28;
			start[(int)'<'] = 54;
			start[(int)'='] = 32;
			start[(int)'>'] = 56;
			start[(int)'?'] = 42;
			start[(int)'@'] = 53;
			start[(int)'['] = 17;
			start[(int)'\\'] = 0;
			start[(int)']'] = 0;
			start[(int)'^'] = 36;
			start[(int)'`'] = 0;
			start[(int)'{'] = 6;
			start[(int)'|'] = 52;
			start[(int)'}'] = 0;
		}

		/// <summary>
		/// Compares the lowercased text against the keyword list and overwrites the kind on a
		/// match; with no match the kind stays as set, which is 4 when called from the identifier
		/// state. For example "SeLeCt" becomes "select" and gets kind 33. Because only state 16
		/// calls this, a bracketed "[select]" stays a quoted identifier of kind 5.
		/// </summary>
		public override void CheckLiteral(Token t) {
			switch (t.val.ToLower()) {
				case "avg": t.kind = 8; break;
				case "sum": t.kind = 9; break;
				case "count": t.kind = _COUNT; break;
				case "count_big": t.kind = _COUNTBIG; break;
				case "max": t.kind = _MAX; break;
				case "min": t.kind = _MIN; break;
				case "like": t.kind = _LIKE; break;
				case "between": t.kind = _BETWEEN; break;
				case "in": t.kind = _IN; break;
				case "with": t.kind = 18; break;
				case "as": t.kind = 20; break;
				case "order": t.kind = 23; break;
				case "by": t.kind = 24; break;
				case "asc": t.kind = 25; break;
				case "desc": t.kind = 26; break;
				case "union": t.kind = 27; break;
				case "all": t.kind = 28; break;
				case "except": t.kind = 29; break;
				case "intersect": t.kind = 30; break;
				case "where": t.kind = 31; break;
				case "having": t.kind = 32; break;
				case "select": t.kind = 33; break;
				case "distinct": t.kind = 34; break;
				case "first": t.kind = 35; break;
				case "top": t.kind = 36; break;
				case "starting": t.kind = 37; break;
				case "at": t.kind = 38; break;
				case "group": t.kind = 39; break;
				case "option": t.kind = 40; break;
				case "hash": t.kind = 41; break;
				case "join": t.kind = 42; break;
				case "concat": t.kind = 43; break;
				case "merge": t.kind = 44; break;
				case "loop": t.kind = 45; break;
				case "fast": t.kind = 46; break;
				case "force": t.kind = 47; break;
				case "maxdop": t.kind = 48; break;
				case "robust": t.kind = 49; break;
				case "plan": t.kind = 50; break;
				case "keep": t.kind = 51; break;
				case "keepfixed": t.kind = 52; break;
				case "expand": t.kind = 53; break;
				case "views": t.kind = 54; break;
				case "for": t.kind = 55; break;
				case "browse": t.kind = 56; break;
				case "xml": t.kind = 57; break;
				case "raw": t.kind = 58; break;
				case "auto": t.kind = 59; break;
				case "explicit": t.kind = 60; break;
				case "xmldata": t.kind = 61; break;
				case "elements": t.kind = 62; break;
				case "binary": t.kind = 63; break;
				case "base64": t.kind = 64; break;
				case "or": t.kind = 65; break;
				case "and": t.kind = 66; break;
				case "not": t.kind = 67; break;
				case "true": t.kind = 69; break;
				case "false": t.kind = 70; break;
				case "is": t.kind = 71; break;
				case "null": t.kind = 72; break;
				case "unknown": t.kind = 73; break;
				case "escape": t.kind = 74; break;
				case "exists": t.kind = 75; break;
				case "some": t.kind = 76; break;
				case "any": t.kind = 77; break;
				// Reachable because '~' has no start entry and the identifier loop accepts
				// characters from '~' upward; "~" alone gets kind 87, while "~x" stays an
				// identifier of kind 4.
				case "~": t.kind = 87; break;
				case "bigint": t.kind = 92; break;
				case "int": t.kind = 93; break;
				case "integer": t.kind = 94; break;
				case "smallint": t.kind = 95; break;
				case "tinyint": t.kind = 96; break;
				case "bit": t.kind = 97; break;
				case "real": t.kind = 98; break;
				case "money": t.kind = 99; break;
				case "smallmoney": t.kind = 100; break;
				case "datetime": t.kind = 101; break;
				case "smalldatetime": t.kind = 102; break;
				case "text": t.kind = 103; break;
				case "ntext": t.kind = 104; break;
				case "national": t.kind = 105; break;
				case "image": t.kind = 106; break;
				case "cursor": t.kind = 107; break;
				case "double": t.kind = 108; break;
				case "precision": t.kind = 109; break;
				case "sql_variant": t.kind = 110; break;
				case "table": t.kind = 111; break;
				case "timestamp": t.kind = 112; break;
				case "rowversion": t.kind = 113; break;
				case "uniqueidentifier": t.kind = 114; break;
				case "float": t.kind = 115; break;
				case "nchar": t.kind = 116; break;
				case "nvarchar": t.kind = 117; break;
				case "varchar": t.kind = 118; break;
				case "char": t.kind = 119; break;
				case "character": t.kind = 120; break;
				case "varying": t.kind = 121; break;
				case "varbinary": t.kind = 122; break;
				case "decimal": t.kind = 123; break;
				case "dec": t.kind = 124; break;
				case "numeric": t.kind = 125; break;
				case "cast": t.kind = 126; break;
				case "convert": t.kind = 127; break;
				case "from": t.kind = 129; break;
				case "cross": t.kind = 130; break;
				case "inner": t.kind = 131; break;
				case "left": t.kind = 132; break;
				case "right": t.kind = 133; break;
				case "full": t.kind = 134; break;
				case "outer": t.kind = 135; break;
				case "on": t.kind = 136; break;
				case "remote": t.kind = 137; break;
				case "fastfirstrow": t.kind = 138; break;
				case "holdlock": t.kind = 139; break;
				case "nolock": t.kind = 140; break;
				case "paglock": t.kind = 141; break;
				case "readcommited": t.kind = 142; break;
				case "readpast": t.kind = 143; break;
				case "readuncommited": t.kind = 144; break;
				case "repeatableread": t.kind = 145; break;
				case "rowlock": t.kind = 146; break;
				case "serializable": t.kind = 147; break;
				case "tablock": t.kind = 148; break;
				case "tablockx": t.kind = 149; break;
				case "updlock": t.kind = 150; break;
				case "xlock": t.kind = 151; break;
				case "if": t.kind = 152; break;
				case "then": t.kind = 153; break;
				case "else": t.kind = 154; break;
				case "endif": t.kind = 155; break;
				case "case": t.kind = 156; break;
				case "when": t.kind = 157; break;
				case "end": t.kind = 158; break;
				case "identitycol": t.kind = 160; break;
				case "rowguidcol": t.kind = 161; break;
				case "f_connections": t.kind = 162; break;
				case "f_cpu_busy": t.kind = 163; break;
				case "f_cursor_rows": t.kind = 164; break;
				case "f_datefirst": t.kind = 165; break;
				case "f_dbts": t.kind = 166; break;
				case "f_error": t.kind = 167; break;
				case "f_fetch_status": t.kind = 168; break;
				case "f_identity": t.kind = 169; break;
				case "f_idle": t.kind = 170; break;
				case "f_io_busy": t.kind = 171; break;
				case "f_langid": t.kind = 172; break;
				case "f_language": t.kind = 173; break;
				case "f_lock_timeout": t.kind = 174; break;
				case "f_max_connections": t.kind = 175; break;
				case "f_max_precision": t.kind = 176; break;
				case "f_nestlevel": t.kind = 177; break;
				case "f_options": t.kind = 178; break;
				case "f_pack_received": t.kind = 179; break;
				case "f_pack_sent": t.kind = 180; break;
				case "f_packet_errors": t.kind = 181; break;
				case "f_procid": t.kind = 182; break;
				case "f_remserver": t.kind = 183; break;
				case "f_rowcount": t.kind = 184; break;
				case "f_servername": t.kind = 185; break;
				case "f_servicename": t.kind = 186; break;
				case "f_spid": t.kind = 187; break;
				case "f_textsize": t.kind = 188; break;
				case "f_timeticks": t.kind = 189; break;
				case "f_total_errors": t.kind = 190; break;
				case "f_total_read": t.kind = 191; break;
				case "f_total_write": t.kind = 192; break;
				case "f_trancount": t.kind = 193; break;
				case "f_version": t.kind = 194; break;
				case "cube": t.kind = 195; break;
				case "rollup": t.kind = 196; break;
				case "ties": t.kind = 197; break;
				case "current_timestamp": t.kind = 198; break;
				case "current_user": t.kind = 199; break;
				case "session_user": t.kind = 200; break;
				case "system_user": t.kind = 201; break;
			}
		}

		/// <summary>
		/// Holds the words CheckLiteral matches, in the same order, apart from "~".
		/// </summary>
		private static string[] keywords = {
			"avg", "sum", "count", "count_big", "max", "min", "like", "between", "in", "with", "as", 
			"order", "by", "asc", "desc", "union", "all", "except", "intersect", "where", "having", "select", 
			"distinct", "first", "top", "starting", "at", "group", "option", "hash", "join", "concat", "merge", 
			"loop", "fast", "force", "maxdop", "robust", "plan", "keep", "keepfixed", "expand", "views", "for", 
			"browse", "xml", "raw", "auto", "explicit", "xmldata", "elements", "binary", "base64", "or", "and", 
			"not", "true", "false", "is", "null", "unknown", "escape", "exists", "some", "any", "bigint", 
			"int", "integer", "smallint", "tinyint", "bit", "real", "money", "smallmoney", "datetime", "smalldatetime", "text", 
			"ntext", "national", "image", "cursor", "double", "precision", "sql_variant", "table", "timestamp", "rowversion", "uniqueidentifier", 
			"float", "nchar", "nvarchar", "varchar", "char", "character", "varying", "varbinary", "decimal", "dec", "numeric", 
			"cast", "convert", "from", "cross", "inner", "left", "right", "full", "outer", "on", "remote", 
			"fastfirstrow", "holdlock", "nolock", "paglock", "readcommited", "readpast", "readuncommited", "repeatableread", "rowlock", "serializable", "tablock", 
			"tablockx", "updlock", "xlock", "if", "then", "else", "endif", "case", "when", "end", "identitycol", 
			"rowguidcol", "f_connections", "f_cpu_busy", "f_cursor_rows", "f_datefirst", "f_dbts", "f_error", "f_fetch_status", "f_identity", "f_idle", "f_io_busy", 
			"f_langid", "f_language", "f_lock_timeout", "f_max_connections", "f_max_precision", "f_nestlevel", "f_options", "f_pack_received", "f_pack_sent", "f_packet_errors", 
			"f_procid", "f_remserver", "f_rowcount", "f_servername", "f_servicename", "f_spid", "f_textsize", "f_timeticks", "f_total_errors", "f_total_read", 
			"f_total_write", "f_trancount", "f_version", "cube", "rollup", "ties", "current_timestamp", "current_user", "session_user", "system_user"
		};

		/// <summary>
		/// Returns the static array itself, so every instance and every caller share the same
		/// array.
		/// </summary>
		public override string[] GetKeywords() {
			return keywords;
		}

		/// <summary>
		/// Produces one token per call from the shared reader fields, leaving ch on the first
		/// character after the token.
		/// </summary>
		public override Token NextToken() {
			// Whitespace is skipped only when AllowSpaces is set; otherwise each control character
			// becomes its own maxT token through state 0.
			if(ch != Helpers.EOF && AllowSpaces) {
				while(ch != Helpers.EOF && ignore[ch])
					NextCh();
			}
			if(AllowComments) {
				// A '-' or '/' is first tried as a comment start; on success the call recurses to
				// scan what follows, so several comments in a row each add one level. On failure
				// the comment method has restored the reader, and the character is scanned below
				// as an operator.
				if ((ch == 45 && Comment0()) || (ch == 47 && Comment1())) {  
					return NextToken();
				}
			}

			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			Token t = new Token();
			// Column is 1-based: with pos 10 and lineStart 7 the token starts in column 4.
			t.pos.pos = pos; t.pos.col = pos - lineStart + 1; t.pos.line = line; 
			int state;
			if (ch == Helpers.EOF) state = -1;	else state = (int) start[ch];
			// The first character is added before the state switch, so every case's text includes
			// it even when that character alone decides the kind.
			buf.Append(valCh);
			NextCh();

			if (state == -1)
				t.kind = Helpers.eofSym;		
			else {
				switch (state) {
					// Character already consumed above, so this yields a one-character maxT token.
					case 0: t.kind = maxT; break; // NextCh already done
					// Reached after a '.' that follows digits; a digit must come next, so "12."
					// followed by a space gives a maxT token with text "12.".
					case 1: if (ch >= '0' && ch <= '9') {buf.Append(valCh);NextCh();goto case 2;} 
						else {t.kind = maxT; break;}
					case 2: 
						while (ch >= '0' && ch <= '9') {buf.Append(valCh);NextCh();}
						// Only a lowercase 'e' starts an exponent: "1.5E3" gives the real "1.5"
						// and then the identifier "E3".
						if (ch == 'e') {buf.Append(valCh);NextCh();goto case 3;}
						t.kind = 2; break;
					// The exponent needs at least one digit after an optional sign: "1.5e+3" goes
					// through 3, 4 and 5 to kind 2, but "1.5e" followed by a space ends as maxT
					// with text "1.5e".
					case 3: if (ch >= '0' && ch <= '9') {buf.Append(valCh);NextCh();goto case 5;}
						else if (ch == '+' || ch == '-') {buf.Append(valCh);NextCh();goto case 4;}
						else {t.kind = maxT; break;}
					case 4: if (ch >= '0' && ch <= '9') {buf.Append(valCh);NextCh();goto case 5;}
						else {t.kind = maxT; break;}
					case 5: 
						while (ch >= '0' && ch <= '9') {buf.Append(valCh);NextCh();}
						t.kind = 2; break;
					// Scans an ODBC escape such as "{ts 'abc'}": '{' to 6, 't' to 27, 's' to 8,
					// space to 9, quote to 11, "abc" read in 11, quote to 12, '}' to 15 for kind
					// 3. Between the pieces at most one whitespace character is accepted, since no
					// state loops on whitespace, so "{  d" with two spaces ends as maxT.
					case 6: if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ') {buf.Append(valCh);NextCh();goto case 7;}
						else if (ch == 't') {buf.Append(valCh);NextCh();goto case 27;}
						else if (ch == 'd') {buf.Append(valCh);NextCh();goto case 8;}
						else {t.kind = maxT; break;}
					case 7: if (ch == 't') {buf.Append(valCh);NextCh();goto case 27;}
						else if (ch == 'd') {buf.Append(valCh);NextCh();goto case 8;}
						else {t.kind = maxT; break;}
					case 8: if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ') {buf.Append(valCh);NextCh();goto case 9;}
						else if (ch == '\'') {buf.Append(valCh);NextCh();goto case 11;}
						else if (ch == 'n') {buf.Append(valCh);NextCh();goto case 10;}
						else {t.kind = maxT; break;}
					case 9: if (ch == '\'') {buf.Append(valCh);NextCh();goto case 11;}
						else if (ch == 'n') {buf.Append(valCh);NextCh();goto case 10;}
						else {t.kind = maxT; break;}
					case 10: if (ch == '\'') {buf.Append(valCh);NextCh();goto case 11;}
						else {t.kind = maxT; break;}
					// Reads the quoted body up to the next quote; reaching EOF first gives maxT.
					case 11: 
						while (ch != '\'' && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
						if (ch == '\'') {buf.Append(valCh);NextCh();goto case 12;}
						else {t.kind = maxT; break;}
					// After a closing quote, an optional single whitespace character and then '}'
					// finish the escape; another quote enters 14, which reads one more quoted part
					// and comes back here, so "'a''b'" is accepted with all its quotes kept in the
					// text.
					case 12: if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ') {buf.Append(valCh);NextCh();goto case 13;}
						else if (ch == '}') {buf.Append(valCh);NextCh();goto case 15;}
						else if (ch == '\'') {buf.Append(valCh);NextCh();goto case 14;}
						else {t.kind = maxT; break;}
					case 13: if (ch == '}') {buf.Append(valCh);NextCh();goto case 15;}
						else {t.kind = maxT; break;}
					case 14: 
						while (ch != '\'' && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
						if (ch == '\'') {buf.Append(valCh);NextCh();goto case 12;}
						else {t.kind = maxT; break;}
					case 15:
						{t.kind = 3; break;}
					// The loop accepts char 0, '#', '$', digits, '@' to 'Z', '_', 'a' to 'z' and
					// every character from '~' up; the first character was already taken whether
					// or not it is in this set. This case sets val and returns itself because
					// CheckLiteral needs the text, e.g. "count_big" ends with kind 11.
					case 16: 
						while (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~') {buf.Append(valCh);NextCh();}
						t.kind = 4; 
						t.val = buf.ToString();
						CheckLiteral(t);
						return t;
					// Takes everything up to ']' with no escape, so "[a b]" is one kind 5 token
					// including both brackets; EOF before ']' gives maxT.
					case 17: 
						while (ch != ']' && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
						if (ch == ']') {buf.Append(valCh);NextCh();goto case 19;}
						else {t.kind = maxT; break;}
					// Same as the bracket form but closed by a double quote.
					case 18: 
						while (ch != '"' && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
						if (ch == '"') {buf.Append(valCh);NextCh();goto case 19;}
						else {t.kind = maxT; break;}
					case 19:
						{t.kind = 5; break;}
					// Only lowercase a to f count as hex digits, so "0xFF" gives a maxT token "0x"
					// followed by the identifier "FF".
					case 20: if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f') {buf.Append(valCh);NextCh();goto case 21;}
						else {t.kind = maxT; break;}
					case 21: 
						while (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f') {buf.Append(valCh);NextCh();}
						t.kind = 6; 
						break;
					// A doubled quote continues the string: 'it''s' runs 22 over "it", 23 sees the
					// second quote and goes to 24, which reads "s" and returns to 23, where the
					// next non-quote ends kind 7 with all quotes kept in the text.
					case 22: 
						while (ch != '\'' && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
						if (ch == '\'') {buf.Append(valCh);NextCh();goto case 23;}
						else {t.kind = maxT; break;}
					case 23: if (ch == '\'') {buf.Append(valCh);NextCh();goto case 24;}
						else {t.kind = 7; break;}
					case 24: 
						while (ch != '\'' && ch != Helpers.EOF) {buf.Append(valCh);NextCh();}
						if (ch == '\'') {buf.Append(valCh);NextCh();goto case 23;}
						else {t.kind = maxT; break;}
					// Digits run until a non-digit; a '.' switches to the fraction path through
					// state 1, otherwise the token is an integer.
					case 25: 
						while (ch >= '0' && ch <= '9') {buf.Append(valCh);NextCh();}
						if (ch == '.') {buf.Append(valCh);NextCh();goto case 1;}
						else {t.kind = 1;}
						break;
					// A lone "0" is an integer, "07" continues in 25, "0.5" goes through 1 to 2,
					// and "0x" goes to the hex states.
					case 26: if (ch >= '0' && ch <= '9') {buf.Append(valCh);NextCh();goto case 25;}
						else if (ch == '.') {buf.Append(valCh);NextCh();goto case 1;}
						else if (ch == 'x') {buf.Append(valCh);NextCh();goto case 20;}
						else {t.kind = 1; break;}
					// Reached after "{t": 's' makes "{ts", while whitespace, a quote or 'n'
					// continue as after "{d".
					case 27: if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ') {buf.Append(valCh);NextCh();goto case 9;}
						else if (ch == 's') {buf.Append(valCh);NextCh();goto case 8;}
						else if (ch == '\'') {buf.Append(valCh);NextCh();goto case 11;}
						else if (ch == 'n') {buf.Append(valCh);NextCh();goto case 10;}
						else {t.kind = maxT; break;}
					// Final states for single characters: ';' 17, ',' 19, '(' 21, ')' 22, '=' 68,
					// '+' 78, '-' 79, '&' 80, '^' 81.
					case 28: {t.kind = 17; break;}
					case 29: {t.kind = 19; break;}
					case 30: {t.kind = 21; break;}
					case 31: {t.kind = 22; break;}
					case 32: {t.kind = 68; break;}
					case 33: {t.kind = 78; break;}
					case 34: {t.kind = 79; break;}
					case 35: {t.kind = 80; break;}
					case 36: {t.kind = 81; break;}
					// Reached only from 52 when '|' follows '|', giving "||".
					case 37: {t.kind = 83; break;}
					case 38: {t.kind = 84; break;}
					case 39: {t.kind = 85; break;}
					case 40: {t.kind = 86; break;}
					// Reached from 53 for "@@".
					case 41: {t.kind = 88; break;}
					case 42: {t.kind = 89; break;}
					case 43: {t.kind = 90; break;}
					// Reached from 51 for ".*".
					case 44: {t.kind = 128; break;}
					// Two-character comparisons: "<>" 202, "!=" 203, "<=" 204, "!>" 205, ">=" 207,
					// "!<" 208.
					case 45: {t.kind = 202; break;}
					case 46: {t.kind = 203; break;}
					case 47: {t.kind = 204; break;}
					case 48: {t.kind = 205; break;}
					case 49: {t.kind = 207; break;}
					case 50: {t.kind = 208; break;}
					// A '.' followed by a digit starts a real such as ".5", ".*" goes to 44, and a
					// lone '.' gets kind 159.
					case 51: if (ch >= '0' && ch <= '9') {buf.Append(valCh);NextCh();goto case 2;}
						else if (ch == '*') {buf.Append(valCh);NextCh();goto case 44;}
						else {t.kind = 159; break;}
					case 52: if (ch == '|') {buf.Append(valCh);NextCh();goto case 37;}
						else {t.kind = 82; break;}
					case 53: if (ch == '@') {buf.Append(valCh);NextCh();goto case 41;}
						else {t.kind = 91; break;}
					// A lone '<' gets kind 206, a lone '>' kind 209.
					case 54: if (ch == '>') {buf.Append(valCh);NextCh();goto case 45;}
						else if (ch == '=') {buf.Append(valCh);NextCh();goto case 47;}
						else {t.kind = 206; break;}
					// '!' must be followed by '=', '>' or '<'; alone it gives maxT.
					case 55: if (ch == '=') {buf.Append(valCh);NextCh();goto case 46;}
						else if (ch == '>') {buf.Append(valCh);NextCh();goto case 48;}
						else if (ch == '<') {buf.Append(valCh);NextCh();goto case 50;}
						else {t.kind = maxT; break;}
					case 56: if (ch == '=') {buf.Append(valCh);NextCh();goto case 49;}
						else {t.kind = 209; break;}
				}
			}
			// Sets the text for every path except the identifier case, which returned earlier.
			t.val = buf.ToString();
			return t;
		}
		
		/// <summary>
		/// Tries to read a "--" comment that runs to the end of the line; returns true with the
		/// reader just past the line break, or false.
		/// </summary>
		protected bool Comment0() {
			int level = 1, pos0 = pos, line0 = line, lineStart0 = lineStart; 
			pos0 = pos;
			// The reader position, current character and its value are saved so a lone '-' can be
			// given back to NextToken untouched.
			int oldPos = fBuffer.Pos;
			int oldCh = ch;
			char oldValCh = valCh;
			NextCh();
			if (ch == 45) {
				NextCh();
				while (true) {
					// The comment ends at character 13, a carriage return, or at character 10, a
					// line feed, so both line ending styles stop it.
					// The level counter never rises above 1 here, so the first line break
					// always ends the comment.
					if (ch == 13 || ch == Helpers.EOL) {
						level--;
						// oldEols records how many lines the comment moved line by, measured from
						// line0.
						if (level == 0) { oldEols = line - line0; NextCh(); return true; }
						NextCh();
					} else if (ch == Helpers.EOF) return false;
					else NextCh();
				}
			} else {
				// When the peeked character was a line break, line and lineStart are stepped back
				// to their values from before the peek, then the rest of the saved reader state is
				// put back.
				if (ch == Helpers.EOL) {--line; lineStart = lineStart0;}
				pos = pos0; fBuffer.Pos = oldPos; ch = oldCh; valCh = oldValCh; 
				return false;
			}
		}

		protected bool Comment1() {
			int level = 1, pos0 = pos, line0 = line, lineStart0 = lineStart; 
			pos0 = pos;
			int oldPos = fBuffer.Pos;
			int oldCh = ch;
			char oldValCh = valCh;
			NextCh();
			if (ch == 42) {
				NextCh();
				while (true) {
					if (ch == 42) {
						NextCh();
						if (ch == 47) {
							level--;
							if (level == 0) { oldEols = line - line0; NextCh(); return true; }
							NextCh();
						}
					} else if (ch == 47) {
						// A '/' followed by '*' opens a nested comment and raises level by one.
						NextCh();
						if (ch == 42) {
							level++; NextCh();
						}
					} else if (ch == Helpers.EOF) return false;
					else NextCh();
				}
			} else {
				if (ch == Helpers.EOL) {--line; lineStart = lineStart0;}
				pos = pos0; fBuffer.Pos = oldPos; ch = oldCh; valCh = oldValCh; 
				return false;
			}
		}
	} // end SybaseScanner
} // end implementation
