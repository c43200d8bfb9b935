/*
 * Splits source text into tokens, one per call to NextToken. It skips ignored characters, then,
 * when comments are allowed, tries the two comment readers, and otherwise runs a state machine
 * whose first state comes from the start table. The scanning state (ch, valCh, pos, line,
 * lineStart and fBuffer.Pos) is shared with the base scanner and advanced by NextCh. The comment
 * readers save that state and put it back when the opening character does not begin a comment, so
 * the state machine reads that character again. Each token records where it starts, a numeric kind
 * and the text that was read.
 */
using System.Text;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class LiteralScanner: BaseScanner
{
	public override string[] GetKeywords()
	{
		return keywords;
	}

	/// <summary>
	/// Returns one token per call; comment tokens come back as ordinary results, so the caller sees
	/// them unless AllowComments is off.
	/// </summary>
	public override Token NextToken()
	{
		if (AllowSpaces)
		{
			// The check for -1 comes before the ignore lookup, so the end-of-input marker is never
			// used as an array index.
			while (ch != -1 && ignore[ch])
				NextCh();
		}

		if (AllowComments)
		{
			Token tc = null;

			switch (ch)
			{
				// Each reader returns null when the character does not begin a comment, and
				// scanning then falls through to the state machine with the character unchanged.
				case '-': tc = ReadLineComment();	break;
				case '/': tc = ReadBlockComment(); break;
			}

			if (tc != null)
				return tc;
		}

		StringBuilder sb = new StringBuilder();
		Token t = new Token();

		t.pos.pos = pos;
		// Columns count from 1; for example, pos 17 on a line starting at lineStart 10 gives
		// column 8.
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;

		// The start table maps the first character to an entry state, and -1 stands for end of
		// input.
		int state = (ch == -1 ? -1 : (int)start[ch]);
		// The first character is appended and consumed before the switch, so every case looks only
		// at the character after the one that led into it.
		sb.Append(valCh);
		NextCh();

		switch (state)
		{
			case -1: { t.kind = 0; break; } // NextCh already done
			case 0: { t.kind = 563; break; }   // NextCh already done
			// Cases 1 to 4 read a digit run with an optional exponent; an 'e' with no digit after
			// it, or a sign with no digit after it, ends as kind 563.
			case 1:
				while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
				if (ch == 'e') { sb.Append(valCh); NextCh(); goto case 2; }
				else {t.kind = 3; break;}
			case 2:
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 4;}
				else if (ch == '+' || ch == '-') {sb.Append(valCh); NextCh(); goto case 3;}
				else {t.kind = 563; break;}
			case 3:
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 4;}
				else {t.kind = 563; break;}
			case 4:
				while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
				t.kind = 3; break;
			// Cases 5 to 7 are the same exponent check, reached from case 0x1F when an 'e' follows
			// the integer digits directly.
			case 5:
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 7;}
				else if (ch == '+' || ch == '-') {sb.Append(valCh); NextCh(); goto case 6;}
				else {t.kind = 563; break;}
			case 6:
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 7;}
				else {t.kind = 563; break;}
			case 7:
				while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
				t.kind = 3; break;
			case 8:
				// An identifier run accepts only '#', '$', digits, '_' and lowercase letters; only
				// the kind-4 paths set val and pass the token to CheckLiteral before returning
				// early.
				while (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || ch >= 'a' && ch <= 'z') {sb.Append(valCh); NextCh();}
				t.kind = 4; t.val = sb.ToString(); CheckLiteral(t); return t;
			case 9:
				// Cases 9, 10 and 0xB read double-quoted text in which a doubled quote continues
				// the literal: for "a""b", case 9 reads a, the quote leads to 10, the second quote
				// leads to 0xB, which reads b, and the closing quote returns to 10, which ends as
				// kind 5 with the quotes kept in the text.
				while (ch != '"' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0xA; }
				else {t.kind = 563; break;}
			case 10:
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0xB; }
				else {t.kind = 5; break;}
			case 0xB:
				while (ch != '"' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0xA; }
				else {t.kind = 563; break;}
			case 0xC:
				// Same doubled-quote pattern as cases 9 to 0xB but ending as kind 6; it is entered
				// from case 0x28 after a '&' and a double quote.
				while (ch != '"' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0xD; }
				else {t.kind = 563; break;}
			case 0xD:
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0xE; }
				else {t.kind = 6; break;}
			case 0xE:
				while (ch != '"' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0xD; }
				else {t.kind = 563; break;}
			case 0xF:
				// Cases 0xF, 0x10 and 0x11 each read single-quoted text and pair with 0x24, 0x25
				// and 0x26, where a second quote continues the literal; they end as kinds 7, 8 and
				// 9.
				while (ch != '\'' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 0x24; }
				else {t.kind = 563; break;}
			case 0x10:
				while (ch != '\'' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 0x25; }
				else {t.kind = 563; break;}
			case 0x11:
				while (ch != '\'' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 0x26; }
				else {t.kind = 563; break;}
			case 0x12:
				// Cases 0x12 to 0x1D repeat the identifier-or-doubled-quote shapes for kinds 10,
				// 11 and 12, entered from 0x49, 0x22 and 0x23; unlike kind 4 they skip
				// CheckLiteral.
				while (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || ch >= 'a' && ch <= 'z') {sb.Append(valCh); NextCh();}
				t.kind = 10; break;
			case 0x13:
				while (ch != '"' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x14; }
				else {t.kind = 563; break;}
			case 0x14:
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x15; }
				else {t.kind = 10; break;}
			case 0x15:
				while (ch != '"' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x14; }
				else {t.kind = 563; break;}
			case 0x16:
				while (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || ch >= 'a' && ch <= 'z') {sb.Append(valCh); NextCh();}
				t.kind = 11; break;
			case 0x17:
				while (ch != '"' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x18; }
				else {t.kind = 563; break;}
			case 0x18:
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x19; }
				else {t.kind = 11; break;}
			case 0x19:
				while (ch != '"' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x18; }
				else {t.kind = 563; break;}
			case 0x1A:
				while (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || ch >= 'a' && ch <= 'z') {sb.Append(valCh); NextCh();}
				t.kind = 12; break;
			case 0x1B:
				while (ch != '"' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x1C; }
				else {t.kind = 563; break;}
			case 0x1C:
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x1D; }
				else {t.kind = 12; break;}
			case 0x1D:
				while (ch != '"' && ch != -1) {sb.Append(valCh); NextCh();}
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x1C; }
				else {t.kind = 563; break;}
			case 0x1E:
				t.kind = 14; break;
			case 0x1F:
				// Integer digits end as kind 2 unless a '.' or 'e' follows; for 12.5e-3 the path
				// runs 0x1F, then '.' to 0x27, '5' to 0x29, 'e' to 0x2B, '-' to 0x2F and '3' to
				// 0x2E, ending as kind 3.
				while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
				if (ch == '.') { sb.Append(valCh); NextCh(); goto case 0x27; }
				else if (ch == 'e') { sb.Append(valCh); NextCh(); goto case 5; }
				else {t.kind = 2; break;}
			case 0x20:
				// A single identifier character becomes kind 4 by itself unless more identifier
				// characters follow, which lead to case 8, or '&' follows, which leads to 0x28,
				// where a quote is required.
				if (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || ch >= 'a' && ch <= 'z') {sb.Append(valCh); NextCh(); goto case 8;}
				else if (ch == '&') { sb.Append(valCh); NextCh(); goto case 0x28; }
				else {t.kind = 4; t.val = sb.ToString(); CheckLiteral(t); return t; }
			case 0x21:
				// Another identifier character is followed by a quote here, which leads into the
				// single-quoted case 0x11 and finally kind 9.
				if (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || ch >= 'a' && ch <= 'z') {sb.Append(valCh); NextCh(); goto case 8;}
				else if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 0x11; }
				else {t.kind = 4; t.val = sb.ToString(); CheckLiteral(t); return t; }
			case 0x22:
				if (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || ch >= 'a' && ch <= 'z') {sb.Append(valCh); NextCh(); goto case 0x16;}
				else if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x17; }
				else {t.kind = 11; break;}
			case 0x23:
				if (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || ch >= 'a' && ch <= 'z') {sb.Append(valCh); NextCh(); goto case 0x1A;}
				else if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x1B; }
				else {t.kind = 12; break;}
			case 0x24:
				if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 0xF; }
				else {t.kind = 7; break;}
			case 0x25:
				if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 0x10; }
				else {t.kind = 8; break;}
			case 0x26:
				if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 0x11; }
				else {t.kind = 9; break;}
			case 0x27:
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 0x29;}
				else if (ch == 'e') { sb.Append(valCh); NextCh(); goto case 0x2A; }
				else {t.kind = 3; break;}
			case 0x28:
				// After '&' only a double or single quote is accepted; anything else leaves kind
				// 563 with the text read so far.
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0xC; }
				else if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 0x10; }
				else {t.kind = 563; break;}
			case 0x29:
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 0x29;}
				else if (ch == 'e') { sb.Append(valCh); NextCh(); goto case 0x2B; }
				else {t.kind = 3; break;}
			case 0x2A:
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 0x2C;}
				else if (ch == '+' || ch == '-') {sb.Append(valCh); NextCh(); goto case 0x2D;}
				else {t.kind = 563; break;}
			case 0x2B:
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 0x2E;}
				else if (ch == '+' || ch == '-') {sb.Append(valCh); NextCh(); goto case 0x2F;}
				else {t.kind = 563; break;}
			case 0x2C:
				while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
				t.kind = 3; break;
			case 0x2D:
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 0x2C;}
				else {t.kind = 563; break;}
			case 0x2E:
				while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
				t.kind = 3; break;
			case 0x2F:
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 0x2E;}
				else {t.kind = 563; break;}
			// Cases 0x30 to 0x47 are fixed symbols whose kind is decided once the entry or
			// follow-up character has been read.
			case 0x30:
				t.kind = 488; break;
			case 0x31:
				t.kind = 489; break;
			case 0x32:
				t.kind = 490; break;
			case 0x33:
				t.kind = 495; break;
			case 0x34:
				t.kind = 496; break;
			case 0x35:
				t.kind = 499; break;
			case 0x36:
				t.kind = 500; break;
			case 0x37:
				// This entry state has no meaning alone: without a following '|' the token is kind
				// 563.
				if (ch == '|') { sb.Append(valCh); NextCh(); goto case 0x38; }
				else {t.kind = 563; break;}
			case 0x38:
				t.kind = 501; break;
			case 0x39:
				t.kind = 502; break;
			case 0x3A:
				t.kind = 503; break;
			case 0x3B:
				t.kind = 504; break;
			case 0x3C:
				t.kind = 505; break;
			case 0x3D:
				t.kind = 507; break;
			case 0x3E:
				t.kind = 511; break;
			case 0x3F:
				t.kind = 513; break;
			case 0x40:
				t.kind = 555; break;
			case 0x41:
				// As with 0x37, the entry character needs a following '=' here, giving kind 556,
				// and otherwise kind 563.
				if (ch == '=') { sb.Append(valCh); NextCh(); goto case 0x42; }
				else {t.kind = 563; break;}
			case 0x42:
				t.kind = 556; break;
			case 0x43:
				t.kind = 557; break;
			case 0x44:
				t.kind = 559; break;
			case 0x45:
				t.kind = 561; break;
			case 0x46:
				if (ch == '=') { sb.Append(valCh); NextCh(); goto case 0x47; }
				else {t.kind = 563; break;}
			case 0x47:
				t.kind = 562; break;
			case 0x48:
				// A digit continues as a number through case 1, a '*' yields kind 495, and
				// anything else leaves the single character as kind 13.
				if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); goto case 1;}
				else if (ch == '*') { sb.Append(valCh); NextCh(); goto case 0x33; }
				else {t.kind = 13; break;}
			case 0x49:
				// The longest match wins: identifier characters, a quote or '=' each extend the
				// token, and only a lone character ends as kind 10.
				if (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || ch >= 'a' && ch <= 'z') {sb.Append(valCh); NextCh(); goto case 0x12;}
				else if (ch == '"') { sb.Append(valCh); NextCh(); goto case 0x13; }
				else if (ch == '=') { sb.Append(valCh); NextCh(); goto case 0x3F; }
				else {t.kind = 10; break;}
			case 0x4A:
				if (ch == '*') { sb.Append(valCh); NextCh(); goto case 0x3B; }
				else {t.kind = 494; break;}
			case 0x4B:
				// A following '>' gives kind 555 and '=' gives 557; otherwise the single character
				// is kind 558.
				if (ch == '>') { sb.Append(valCh); NextCh(); goto case 0x40; }
				else if (ch == '=') { sb.Append(valCh); NextCh(); goto case 0x43; }
				else {t.kind = 558; break;}
			case 0x4C:
				if (ch == '=') { sb.Append(valCh); NextCh(); goto case 0x44; }
				else {t.kind = 560; break;}
			case 0x4D:
				// Cases 0x4D to 0x4F follow one fixed spelling, with 'o' and then 't'; a following
				// '=' makes kind 561, while any other identifier character drops back to the
				// general identifier loop in case 8.
				if (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || (ch >= 'a' && ch <= 'n' || ch >= 'p' && ch <= 'z')) {sb.Append(valCh); NextCh(); goto case 8;}
				else if (ch == 'o') { sb.Append(valCh); NextCh(); goto case 0x4E; }
				else {t.kind = 4; t.val = sb.ToString(); CheckLiteral(t); return t; }
			case 0x4E:
				if (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || (ch >= 'a' && ch <= 's' || ch >= 'u' && ch <= 'z')) {sb.Append(valCh); NextCh(); goto case 8;}
				else if (ch == 't') { sb.Append(valCh); NextCh(); goto case 0x4F; }
				else {t.kind = 4; t.val = sb.ToString(); CheckLiteral(t); return t; }
			case 0x4F:
				if (ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch == '_' || ch >= 'a' && ch <= 'z') {sb.Append(valCh); NextCh(); goto case 8;}
				else if (ch == '=') { sb.Append(valCh); NextCh(); goto case 0x45; }
				else {t.kind = 4; t.val = sb.ToString(); CheckLiteral(t); return t; }
			default: break;
		}

		// Every case that breaks instead of returning gets its text here, including the kind-563
		// cases, which keep the partial input.
		t.val = sb.ToString();
		return t;
	}

	/// <summary>
	/// Reads a "--" comment up to the end of its line as kind 486; if the second character is not
	/// '-', it restores the saved scanning state and returns null.
	/// </summary>
	protected Token ReadLineComment()
	{
		Token t = new Token();
									t.kind = 486;
									t.pos.pos = pos;
									t.pos.col = pos - lineStart + 1;
									t.pos.line = line;
									t.comment = true;

						int level = 1, startLine = line;
						StringBuilder sb = new StringBuilder();
						sb.Append(valCh);
						int oldLineStart = lineStart;
						int oldPos = pos;
						// The buffer position, pos, lineStart, ch and valCh are saved so that a
						// lone '-' can be handed back to NextToken exactly as it was.
						int oldFFPos = fBuffer.Pos;
						int oldCh = ch;
						char oldVal = valCh;

						NextCh();
						if (ch == '-')
						{
							sb.Append(valCh);
							NextCh();
							for(;;)
							{
								// Character 13 or 10 ends the comment. Since level starts at 1, the
								// first line break always ends it, and the line break
								// becomes part of the token text.
								if (ch == 13 || ch == 10)
								{
									level--;
									if (level == 0)
									{
										// oldEols records how many lines the comment spanned. For
										// a line comment this is 1 when NextCh counted the
										// line feed, or 0 otherwise.
										oldEols = line - startLine;
										sb.Append(valCh);
										NextCh();
										t.val = sb.ToString();
										return t;
									}
									
									sb.Append(valCh);
									NextCh();
								}
								else if (ch == -1)
									return null;
								else
								{
									sb.Append(valCh);
									NextCh();
								}
							}
						}
						else
						{
							if (ch == 13)
							{
								// Reading a carriage return as the peeked character moved line and
								// lineStart forward, so both are set back before the buffer is
								// rewound.
								line--;
								lineStart = oldLineStart;	 
							}

							pos = oldPos;
							fBuffer.Pos = oldFFPos;
						}

						// Restoring ch and valCh last makes NextToken see the original first
						// character as if the reader had never run.
						ch = oldCh;
						valCh = oldVal;
						return null;
	}

	protected Token ReadBlockComment()
	{
		Token t = new Token();
									t.kind = 487;
									t.pos.pos = pos;
									t.pos.col = pos - lineStart + 1;
									t.pos.line = line;
									t.comment = true;

						int level = 1, startLine = line;
						StringBuilder sb = new StringBuilder();
						sb.Append(valCh);
						int oldLineStart = lineStart;
						int oldPos = pos;
						int oldFFPos = fBuffer.Pos;
						int oldCh = ch;
						char oldVal = valCh;

						NextCh();
						if (ch == '*')
						{
							sb.Append(valCh);
							NextCh();
							for(;;)
							{
								if (ch == '*')
								{
									sb.Append(valCh);
									NextCh();
									if (ch == '/')
									{
										level--;
										if (level == 0)
										{
											// oldEols holds how many lines the comment spanned,
											// measured from the line where the comment began.
											oldEols = line - startLine;
											sb.Append(valCh);
											 NextCh();
											t.val = sb.ToString();
											return t;
										}
										
										sb.Append(valCh);
										NextCh();
									}
								}
								else if (ch == -1)
									return null;
								else
								{
									sb.Append(valCh);
									NextCh();
								}
							}
						}
						else
						{
							if (ch == 13)
							{
								line--;
								lineStart = oldLineStart;	 
							}

							pos = oldPos;
							fBuffer.Pos = oldFFPos;
						}

						ch = oldCh;
						valCh = oldVal;
						return null;
	}
}
}
