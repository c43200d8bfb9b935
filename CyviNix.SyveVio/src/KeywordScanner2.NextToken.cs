namespace CyviNix.SyveVio
{
internal partial class KeywordScanner2 : CyviNix.SyveVio.BaseScanner {
    /// <summary>
    /// Hands the class's Keywords collection to callers of the base scanner as its keyword list.
    /// </summary>
    public override string[] GetKeywords() {
        return Keywords;
    }
    /// <summary>
    /// Produces one token per call, starting at the current character. The position is recorded
    /// before anything is consumed, text collects every consumed character, and the shared tail at
    /// the end turns text into val. The identifier paths instead set val, call CheckLiteral and
    /// return early.
    /// </summary>
    public override CyviNix.SyveVio.Token NextToken() {
        // Skipping runs only when AllowSpaces is set, and -1 is tested first so end of input is
        // never used as an index into ignore.
        if (ch != -1 && AllowSpaces) {
            while (ch != -1 && ignore[ch]) {
                NextCh();
            }
        }
        System.Text.StringBuilder text;
        CyviNix.SyveVio.Token token;
        int state;
        // Comments are tried only when AllowComments is set. A '-' (45) tries a line comment
        // first; when that returns null for a lone '-', the scanner state has been restored to
        // that '-', so the '/' test below fails and the character falls through to the state
        // machine.
        if (AllowComments) {
            CyviNix.SyveVio.Token comment = null;
            if (ch == 45) {
                comment = ReadLineComment();
            }
            if (comment != null) {
                return comment;
            }
            // A '/' (47) not followed by '*' is restored the same way and scanned normally. If an
            // unterminated line comment ran to end of input, ch is -1 here, neither test matches
            // and the state machine yields kind 0.
            if (ch == 47) {
                comment = ReadBlockComment();
            }
            if (comment != null) {
                return comment;
            }
        }
        text = new System.Text.StringBuilder();
        token = new CyviNix.SyveVio.Token();
        // The position is taken before the first character is consumed, and col is 1-based: with
        // pos 10 and lineStart 7 the token starts in column 4.
        token.pos.pos = pos;
        token.pos.col = pos - lineStart + 1;
        token.pos.line = line;
        // End of input maps to state -1 rather than indexing start with -1; every other character
        // takes its entry state from start.
        if (ch == -1) {
            state = -1;
        } else {
            state = (int)start[ch];
        }
        // The first character is consumed before the switch, so in every state below ch is already
        // the character after the token's first one; this happens at end of input too.
        text.Append(valCh);
        NextCh();
        switch (state) {
        // End of input yields kind 0.
        case -1:
            token.kind = 0;
            break;
        case 0:
            token.kind = 596;
            break;
        // Entered from state 88 after a digit: more digits, then an optional lowercase 'e' (101)
        // into the exponent states 2 to 4. Only lowercase e is accepted, so an 'E' ends the token
        // here with kind 3.
        case 1:
            while (true) {
                if (ch < 48 || ch > 57) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 101) {
                text.Append(valCh);
                NextCh();
                goto case 2;
            }
            token.kind = 3;
            break;
        // After 'e' the exponent needs a digit (to 4) or a sign (to 3, which then requires a
        // digit). Text that ends in 'e' or in 'e' plus a sign stops with kind 596 and keeps what
        // was read.
        case 2:
            if (ch >= 48 && ch <= 57) {
                text.Append(valCh);
                NextCh();
                goto case 4;
            }
            if (ch == 43 || ch == 45) {
                text.Append(valCh);
                NextCh();
                goto case 3;
            }
            token.kind = 596;
            break;
        case 3:
            if (ch >= 48 && ch <= 57) {
                text.Append(valCh);
                NextCh();
                goto case 4;
            }
            token.kind = 596;
            break;
        // Exponent digits; the first non-digit ends the token as kind 3.
        case 4:
            while (true) {
                if (ch < 48 || ch > 57) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            token.kind = 3;
            break;
        // Exponent states for an integer part read in state 47: 5 takes a digit or a sign, 6
        // requires a digit after the sign and 7 reads the remaining digits. After a leading digit,
        // '7e+2' runs 47, 5, 6, 7 and ends as kind 3, while '7e' followed by a space ends in 5
        // with kind 596.
        case 5:
            if (ch >= 48 && ch <= 57) {
                text.Append(valCh);
                NextCh();
                goto case 7;
            }
            if (ch == 43 || ch == 45) {
                text.Append(valCh);
                NextCh();
                goto case 6;
            }
            token.kind = 596;
            break;
        case 6:
            if (ch >= 48 && ch <= 57) {
                text.Append(valCh);
                NextCh();
                goto case 7;
            }
            token.kind = 596;
            break;
        case 7:
            while (true) {
                if (ch < 48 || ch > 57) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            token.kind = 3;
            break;
        // Identifier body. The loop continues while ch is 0, '#' or '$', a digit, '@' through 'Z',
        // '_', 'a' through 'z' or any code from 126 upward, and stops on anything else, including
        // -1. The token is returned here after CheckLiteral, so the shared tail is bypassed.
        case 8:
            while (true) {
                if (ch != 0 && ((ch < 35 || ch > 36) && ((ch < 48 || ch > 57) && ((ch < 64 || ch > 90) && (ch != 95 && ((ch < 97 || ch > 122) && (ch < 126 || ch > 65535))))))) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            token.kind = 4;
            token.val = text.ToString();
            CheckLiteral(token);
            return token;
        // Double-quoted text up to the next '"'. If input ends first, the unterminated text is
        // returned with kind 596.
        case 9:
            while (true) {
                if (ch == 34 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 10;
            }
            token.kind = 596;
            break;
        // A second quote directly after a closing quote keeps the literal going through state 11,
        // so the input "a""b" becomes one kind 5 token, and state 10 is left only after the last
        // quote.
        case 10:
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 11;
            }
            token.kind = 5;
            break;
        // Like 9, but it returns to 10 on the next quote, which is what lets doubled quotes repeat
        // any number of times.
        case 11:
            while (true) {
                if (ch == 34 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 10;
            }
            token.kind = 596;
            break;
        // Single-quoted text entered from state 48. Unlike the other quoted forms, state 13
        // finishes at once, so a doubled quote is not joined: the text up to the first closing
        // quote becomes kind 6 and the following quote starts the next token.
        case 12:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 13;
            }
            token.kind = 596;
            break;
        case 13:
            token.kind = 6;
            break;
        // Single-quoted text where doubled quotes are allowed; the 14/15/16 loop mirrors 9/10/11
        // and ends as kind 7 when a closing quote is not followed by another.
        case 14:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 15;
            }
            token.kind = 596;
            break;
        case 15:
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 16;
            }
            token.kind = 7;
            break;
        case 16:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 15;
            }
            token.kind = 596;
            break;
        // The same doubled-quote loop for kind 8, entered from state 56 after the 'x' step.
        case 17:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 18;
            }
            token.kind = 596;
            break;
        case 18:
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 19;
            }
            token.kind = 8;
            break;
        case 19:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 18;
            }
            token.kind = 596;
            break;
        // Three parallel loops all end as kind 9: 20 to 22 from state 50, 23 to 25 from state 51
        // and 26 to 28 from state 57. They differ only in the prefix that led to them.
        case 20:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 21;
            }
            token.kind = 596;
            break;
        case 21:
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 22;
            }
            token.kind = 9;
            break;
        case 22:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 21;
            }
            token.kind = 596;
            break;
        case 23:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 24;
            }
            token.kind = 596;
            break;
        case 24:
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 25;
            }
            token.kind = 9;
            break;
        case 25:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 24;
            }
            token.kind = 596;
            break;
        case 26:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 27;
            }
            token.kind = 596;
            break;
        case 27:
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 28;
            }
            token.kind = 9;
            break;
        case 28:
            while (true) {
                if (ch == 39 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 27;
            }
            token.kind = 596;
            break;
        // Identifier characters after the state 89 prefix give kind 10 without CheckLiteral; the
        // quoted variant is 30 to 32, with the same doubled-quote rule as 9 to 11.
        case 29:
            while (true) {
                if (ch != 0 && ((ch < 35 || ch > 36) && ((ch < 48 || ch > 57) && ((ch < 64 || ch > 90) && (ch != 95 && ((ch < 97 || ch > 122) && (ch < 126 || ch > 65535))))))) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            token.kind = 10;
            break;
        case 30:
            while (true) {
                if (ch == 34 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 31;
            }
            token.kind = 596;
            break;
        case 31:
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 32;
            }
            token.kind = 10;
            break;
        case 32:
            while (true) {
                if (ch == 34 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 31;
            }
            token.kind = 596;
            break;
        // Kind 11 (33, and 34 to 36 from state 52) and kind 12 (37, and 38 to 40 from state 53)
        // repeat the shape of 29 to 32. None of these paths goes through CheckLiteral.
        case 33:
            while (true) {
                if (ch != 0 && ((ch < 35 || ch > 36) && ((ch < 48 || ch > 57) && ((ch < 64 || ch > 90) && (ch != 95 && ((ch < 97 || ch > 122) && (ch < 126 || ch > 65535))))))) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            token.kind = 11;
            break;
        case 34:
            while (true) {
                if (ch == 34 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 35;
            }
            token.kind = 596;
            break;
        case 35:
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 36;
            }
            token.kind = 11;
            break;
        case 36:
            while (true) {
                if (ch == 34 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 35;
            }
            token.kind = 596;
            break;
        case 37:
            while (true) {
                if (ch != 0 && ((ch < 35 || ch > 36) && ((ch < 48 || ch > 57) && ((ch < 64 || ch > 90) && (ch != 95 && ((ch < 97 || ch > 122) && (ch < 126 || ch > 65535))))))) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            token.kind = 12;
            break;
        case 38:
            while (true) {
                if (ch == 34 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 39;
            }
            token.kind = 596;
            break;
        case 39:
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 40;
            }
            token.kind = 12;
            break;
        case 40:
            while (true) {
                if (ch == 34 || ch == -1) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 39;
            }
            token.kind = 596;
            break;
        case 41:
            token.kind = 14;
            break;
        // Tail of the chain started at 54: after n, d and '-', the letters e, x, e and c must
        // follow one by one. A mismatch from here on yields kind 596 with the partial text, hyphen
        // included, rather than an identifier.
        case 42:
            if (ch == 101) {
                text.Append(valCh);
                NextCh();
                goto case 43;
            }
            token.kind = 596;
            break;
        case 43:
            if (ch == 120) {
                text.Append(valCh);
                NextCh();
                goto case 44;
            }
            token.kind = 596;
            break;
        case 44:
            if (ch == 101) {
                text.Append(valCh);
                NextCh();
                goto case 45;
            }
            token.kind = 596;
            break;
        case 45:
            if (ch == 99) {
                text.Append(valCh);
                NextCh();
                goto case 46;
            }
            token.kind = 596;
            break;
        // The whole chain matched, giving kind 148. Nothing after the final c is examined, so
        // letters that follow start the next token.
        case 46:
            token.kind = 148;
            break;
        // Integer digits. A '.' moves to the fraction states from 55 and a lowercase 'e' to the
        // exponent states 5 to 7; otherwise the token is kind 2. So '42' followed by ';' is kind
        // 2, and '4.2' or even '4.' is kind 3.
        case 47:
            while (true) {
                if (ch < 48 || ch > 57) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 46) {
                text.Append(valCh);
                NextCh();
                goto case 55;
            }
            if (ch == 101) {
                text.Append(valCh);
                NextCh();
                goto case 5;
            }
            token.kind = 2;
            break;
        // A one-character prefix that may grow: an identifier character continues as an identifier
        // in 8, and a '\'' switches to the single-quoted form 12. Anything else leaves the lone
        // character as a kind 4 token checked by CheckLiteral.
        case 48:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 122 || ch >= 126 && ch <= 65535)))))) {
                text.Append(valCh);
                NextCh();
                goto case 8;
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 12;
            }
            token.kind = 4;
            token.val = text.ToString();
            CheckLiteral(token);
            return token;
        // Like 48, but 'x' (120) is cut out of the identifier range so that it leads to 56. State
        // 56 takes a quote into 17 or another identifier character back into 8, so prefix, 'x' and
        // a quote give kind 8, while prefix plus 'xy' is an ordinary identifier.
        case 49:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 119 || (ch >= 121 && ch <= 122 || ch >= 126 && ch <= 65535))))))) {
                text.Append(valCh);
                NextCh();
                goto case 8;
            }
            if (ch == 120) {
                text.Append(valCh);
                NextCh();
                goto case 56;
            }
            token.kind = 4;
            token.val = text.ToString();
            CheckLiteral(token);
            return token;
        // A prefix whose quoted form goes to 20 and ends as kind 9.
        case 50:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 122 || ch >= 126 && ch <= 65535)))))) {
                text.Append(valCh);
                NextCh();
                goto case 8;
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 20;
            }
            token.kind = 4;
            token.val = text.ToString();
            CheckLiteral(token);
            return token;
        // A prefix that accepts either a quote directly (to 23) or 'x' and then a quote (57 to
        // 26); both forms end as kind 9.
        case 51:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 119 || (ch >= 121 && ch <= 122 || ch >= 126 && ch <= 65535))))))) {
                text.Append(valCh);
                NextCh();
                goto case 8;
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 23;
            }
            if (ch == 120) {
                text.Append(valCh);
                NextCh();
                goto case 57;
            }
            token.kind = 4;
            token.val = text.ToString();
            CheckLiteral(token);
            return token;
        // Unlike 48 to 51, this prefix alone gets kind 11 with no CheckLiteral; identifier
        // characters go to 33 and a '"' to 34.
        case 52:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 122 || ch >= 126 && ch <= 65535)))))) {
                text.Append(valCh);
                NextCh();
                goto case 33;
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 34;
            }
            token.kind = 11;
            break;
        case 53:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 122 || ch >= 126 && ch <= 65535)))))) {
                text.Append(valCh);
                NextCh();
                goto case 37;
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 38;
            }
            token.kind = 12;
            break;
        // First step of a letter chain: 'n' is cut out of the identifier range and leads to 58,
        // then 'd' to 61, then '-' to 42. Stopping at 54, 58 or 61 returns the text read so far as
        // an identifier through CheckLiteral, and any other identifier character falls back to 8.
        case 54:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 109 || (ch >= 111 && ch <= 122 || ch >= 126 && ch <= 65535))))))) {
                text.Append(valCh);
                NextCh();
                goto case 8;
            }
            if (ch == 110) {
                text.Append(valCh);
                NextCh();
                goto case 58;
            }
            token.kind = 4;
            token.val = text.ToString();
            CheckLiteral(token);
            return token;
        // After the '.': a fraction digit goes to 59 and an 'e' straight to 60. With neither, text
        // such as '3.' still ends as kind 3.
        case 55:
            if (ch >= 48 && ch <= 57) {
                text.Append(valCh);
                NextCh();
                goto case 59;
            }
            if (ch == 101) {
                text.Append(valCh);
                NextCh();
                goto case 60;
            }
            token.kind = 3;
            break;
        case 56:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 122 || ch >= 126 && ch <= 65535)))))) {
                text.Append(valCh);
                NextCh();
                goto case 8;
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 17;
            }
            token.kind = 4;
            token.val = text.ToString();
            CheckLiteral(token);
            return token;
        case 57:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 122 || ch >= 126 && ch <= 65535)))))) {
                text.Append(valCh);
                NextCh();
                goto case 8;
            }
            if (ch == 39) {
                text.Append(valCh);
                NextCh();
                goto case 26;
            }
            token.kind = 4;
            token.val = text.ToString();
            CheckLiteral(token);
            return token;
        case 58:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 99 || (ch >= 101 && ch <= 122 || ch >= 126 && ch <= 65535))))))) {
                text.Append(valCh);
                NextCh();
                goto case 8;
            }
            if (ch == 100) {
                text.Append(valCh);
                NextCh();
                goto case 61;
            }
            token.kind = 4;
            token.val = text.ToString();
            CheckLiteral(token);
            return token;
        // Fraction digits, then an optional exponent through 62 (sign 66, digits 65). After an
        // integer part, '2.5e-3' runs 55, 59, 62, 66, 65 and ends as kind 3.
        case 59:
            while (true) {
                if (ch < 48 || ch > 57) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            if (ch == 101) {
                text.Append(valCh);
                NextCh();
                goto case 62;
            }
            token.kind = 3;
            break;
        // Exponent directly after the '.', as in '3.e5': a digit goes to 63, or a sign to 64,
        // which requires a digit; a bare 'e' gives kind 596.
        case 60:
            if (ch >= 48 && ch <= 57) {
                text.Append(valCh);
                NextCh();
                goto case 63;
            }
            if (ch == 43 || ch == 45) {
                text.Append(valCh);
                NextCh();
                goto case 64;
            }
            token.kind = 596;
            break;
        case 61:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 122 || ch >= 126 && ch <= 65535)))))) {
                text.Append(valCh);
                NextCh();
                goto case 8;
            }
            if (ch == 45) {
                text.Append(valCh);
                NextCh();
                goto case 42;
            }
            token.kind = 4;
            token.val = text.ToString();
            CheckLiteral(token);
            return token;
        case 62:
            if (ch >= 48 && ch <= 57) {
                text.Append(valCh);
                NextCh();
                goto case 65;
            }
            if (ch == 43 || ch == 45) {
                text.Append(valCh);
                NextCh();
                goto case 66;
            }
            token.kind = 596;
            break;
        case 63:
            while (true) {
                if (ch < 48 || ch > 57) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            token.kind = 3;
            break;
        case 64:
            if (ch >= 48 && ch <= 57) {
                text.Append(valCh);
                NextCh();
                goto case 63;
            }
            token.kind = 596;
            break;
        case 65:
            while (true) {
                if (ch < 48 || ch > 57) {
                    break;
                }
                text.Append(valCh);
                NextCh();
            }
            token.kind = 3;
            break;
        case 66:
            if (ch >= 48 && ch <= 57) {
                text.Append(valCh);
                NextCh();
                goto case 65;
            }
            token.kind = 596;
            break;
        // States 67 to 87 fix an operator kind without reading further; several are entered from
        // the multi-character states 75 and 88 to 92.
        case 67:
            token.kind = 515;
            break;
        case 68:
            token.kind = 524;
            break;
        case 69:
            token.kind = 525;
            break;
        case 70:
            token.kind = 530;
            break;
        case 71:
            token.kind = 531;
            break;
        case 72:
            token.kind = 532;
            break;
        case 73:
            token.kind = 537;
            break;
        case 74:
            token.kind = 538;
            break;
        // Only a second '|' (124) is accepted, giving kind 539; a single '|' ends as kind 596.
        case 75:
            if (ch == 124) {
                text.Append(valCh);
                NextCh();
                goto case 76;
            }
            token.kind = 596;
            break;
        case 76:
            token.kind = 539;
            break;
        case 77:
            token.kind = 540;
            break;
        case 78:
            token.kind = 541;
            break;
        case 79:
            token.kind = 544;
            break;
        case 80:
            token.kind = 548;
            break;
        case 81:
            token.kind = 550;
            break;
        case 82:
            token.kind = 588;
            break;
        case 83:
            token.kind = 589;
            break;
        case 84:
            token.kind = 590;
            break;
        case 85:
            token.kind = 591;
            break;
        case 86:
            token.kind = 593;
            break;
        case 87:
            token.kind = 594;
            break;
        // A digit continues as a number in state 1, and '*' completes the kind 532 token of state
        // 72; otherwise the single character is kind 13.
        case 88:
            if (ch >= 48 && ch <= 57) {
                text.Append(valCh);
                NextCh();
                goto case 1;
            }
            if (ch == 42) {
                text.Append(valCh);
                NextCh();
                goto case 72;
            }
            token.kind = 13;
            break;
        // Three ways on: identifier characters into 29 or a '"' into 30 (both kind 10), or '='
        // into 81 (kind 550). The lone character is also kind 10.
        case 89:
            if (ch == 0 || (ch >= 35 && ch <= 36 || (ch >= 48 && ch <= 57 || (ch >= 64 && ch <= 90 || (ch == 95 || (ch >= 97 && ch <= 122 || ch >= 126 && ch <= 65535)))))) {
                text.Append(valCh);
                NextCh();
                goto case 29;
            }
            if (ch == 34) {
                text.Append(valCh);
                NextCh();
                goto case 30;
            }
            if (ch == 61) {
                text.Append(valCh);
                NextCh();
                goto case 81;
            }
            token.kind = 10;
            break;
        // A following '>' gives state 82 (kind 588) and '=' gives state 84 (kind 590); the
        // character alone is kind 592.
        case 90:
            if (ch == 62) {
                text.Append(valCh);
                NextCh();
                goto case 82;
            }
            if (ch == 61) {
                text.Append(valCh);
                NextCh();
                goto case 84;
            }
            token.kind = 592;
            break;
        // Only '=', '>' or '<' may follow, each leading to its own state (83, 85, 87); the
        // character alone is kind 596.
        case 91:
            if (ch == 61) {
                text.Append(valCh);
                NextCh();
                goto case 83;
            }
            if (ch == 62) {
                text.Append(valCh);
                NextCh();
                goto case 85;
            }
            if (ch == 60) {
                text.Append(valCh);
                NextCh();
                goto case 87;
            }
            token.kind = 596;
            break;
        // Handled inline rather than through a further state: a following '=' gives kind 593, the
        // same kind as state 86, and the character alone is kind 595.
        case 92:
            if (ch == 61) {
                text.Append(valCh);
                NextCh();
                token.kind = 593;
            } else {
                token.kind = 595;
            }
            break;
        // A start value with no matching case leaves kind as the new Token had it; val is still
        // set below.
        default:
            break;
        }
        // Shared tail for every path that breaks out of the switch; the identifier paths have
        // already set val and returned.
        token.val = text.ToString();
        return token;
    }
    /// <summary>
    /// Reads a "--" comment up to and including the first line break and reports how many
    /// lines it spanned in oldEols. The scanner position is saved before looking past the first
    /// '-', so a lone minus sign can be handed back untouched and scanned as an ordinary token.
    /// </summary>
    protected CyviNix.SyveVio.Token ReadLineComment() {
        CyviNix.SyveVio.Token token = new CyviNix.SyveVio.Token();
        token.kind = 513;
        token.pos.pos = pos;
        token.pos.col = pos - lineStart + 1;
        token.pos.line = line;
        token.comment = true;
        int level = 1;
        int startLine = line;
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        text.Append(valCh);
        // Everything the character reader advances is captured here (pos, buffer position, ch,
        // valCh, lineStart). line itself is not saved, so a line change is undone separately
        // below.
        int savedLineStart = lineStart;
        int savedPos = pos;
        int savedBufferPos = fBuffer.Pos;
        int savedCh = ch;
        char savedValCh = valCh;
        NextCh();
        // Only a second '-' makes a comment, so its text always starts with "--".
        if (ch == 45) {
            text.Append(valCh);
            NextCh();
            while (true) {
                // A line break ends the comment, because level starts at 1 and the first
                // decrement reaches 0. The line break is kept in the token text.
                if (ch == 13 || ch == 10) {
                    level--;
                    if (level == 0) {
                        // oldEols is computed before NextCh moves past the line break.
                        oldEols = line - startLine;
                        text.Append(valCh);
                        NextCh();
                        token.val = text.ToString();
                        return token;
                    }
                    text.Append(valCh);
                    NextCh();
                } else {
                    // If input ends before a line break, no comment token is produced and the
                    // characters already consumed are not restored.
                    if (ch == -1) {
                        return null;
                    }
                    text.Append(valCh);
                    NextCh();
                }
            }
        }
        // The character after the '-' was read but is not part of a comment. If it was a carriage
        // return, line is decremented and lineStart restored, so line and column match the saved
        // '-' again.
        if (ch == 13) {
            line--;
            lineStart = savedLineStart;
        }
        // Restoring the buffer position together with ch and valCh makes the next NextCh continue
        // just after the '-', so the caller again sees '-' as the current character.
        pos = savedPos;
        fBuffer.Pos = savedBufferPos;
        ch = savedCh;
        valCh = savedValCh;
        return null;
    }
    protected CyviNix.SyveVio.Token ReadBlockComment() {
        CyviNix.SyveVio.Token token = new CyviNix.SyveVio.Token();
        token.kind = 514;
        token.pos.pos = pos;
        token.pos.col = pos - lineStart + 1;
        token.pos.line = line;
        token.comment = true;
        int level = 1;
        int startLine = line;
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        text.Append(valCh);
        int savedLineStart = lineStart;
        int savedPos = pos;
        int savedBufferPos = fBuffer.Pos;
        int savedCh = ch;
        char savedValCh = valCh;
        NextCh();
        if (ch == 42) {
            text.Append(valCh);
            NextCh();
            while (true) {
                if (ch == 42) {
                    text.Append(valCh);
                    NextCh();
                    if (ch == 47) {
                        level--;
                        if (level == 0) {
                            oldEols = line - startLine;
                            text.Append(valCh);
                            NextCh();
                            token.val = text.ToString();
                            return token;
                        }
                        text.Append(valCh);
                        NextCh();
                    }
                } else {
                    // An unterminated comment returns null after consuming the rest of the input,
                    // and the caller then finds ch at -1.
                    if (ch == -1) {
                        return null;
                    }
                    text.Append(valCh);
                    NextCh();
                }
            }
        }
        // The same restore as in ReadLineComment: undo a carriage-return line step, then reset
        // pos, buffer position, ch and valCh to the saved '/'.
        if (ch == 13) {
            line--;
            lineStart = savedLineStart;
        }
        pos = savedPos;
        fBuffer.Pos = savedBufferPos;
        ch = savedCh;
        valCh = savedValCh;
        return null;
    }
}
}
