/*
 * Splits the scanner's input into tokens. NextToken skips ignored characters and may hand a '-' or
 * '/' to the two comment readers. It then runs a state machine, started from a table, that
 * recognises numbers, identifiers, quoted strings and short operators, and tags each token with an
 * integer kind. The start table maps the first character to a state. Each state appends valCh to
 * the token text, advances with NextCh, and then either moves on or settles a kind. The comment
 * readers save the scanner's position first and put it back when the text is not a comment, so
 * NextToken can then scan it normally.
 */
using System.Linq;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class TeradataScanner : BaseScanner
{
    /// <summary>
    /// Returns one token per call, starting at the current character ch. It shares ch, valCh, pos,
    /// line and lineStart with NextCh and the comment readers, and leaves them on the first
    /// character after the token. Characters are tested through ch, while the token text collects
    /// valCh. Kind 553 is what state 0 and every dead-end path settle on, so a partly matched
    /// sequence, such as digits ending in a bare 'e', comes back as that kind with the consumed
    /// text.
    /// </summary>
    public override Token NextToken()
    {
        // Skipping only runs when spaces are not significant; the ignore table is indexed by
        // character code, so it alone decides which characters are skipped.
        if (this.ch != Helpers.EOF && this.AllowSpaces)
        {
            while (this.ch != Helpers.EOF && this.ignore[this.ch])
            {
                this.NextCh();
            }
        }
        // Comments are tried before the token start is recorded, so a comment token carries its
        // own position and text and is returned in place of the next real token.
        if (this.AllowComments)
        {
            Token comment = null;
            // A '-' (45) may open a line comment. If the second character is not '-',
            // ReadLineComment restores the position and returns null, and the '-' is scanned below
            // as an ordinary token.
            if (this.ch == 45)
            {
                comment = this.ReadLineComment();
            }
            if (comment != null)
            {
                return comment;
            }
            // Likewise a '/' (47) is only a block comment when followed by '*'; otherwise the
            // position is restored and scanning continues here.
            if (this.ch == 47)
            {
                comment = this.ReadBlockComment();
            }
            if (comment != null)
            {
                return comment;
            }
        }
        StringBuilder val = new StringBuilder();
        Token token = new Token();
        // The position is captured before the first character is consumed; col is 1-based, so a
        // token starting exactly at lineStart gets column 1.
        token.pos.pos = this.pos;
        token.pos.col = this.pos - this.lineStart + 1;
        token.pos.line = this.line;
        // At end of input there is no table entry to read, so state -1 is used and yields the
        // end-of-file kind.
        int state = ((this.ch != Helpers.EOF) ? ((int)this.start[this.ch]) : (-1));
        // The first character is always taken into the text before the loop, so every state below
        // starts with at least one character consumed.
        val.Append(this.valCh);
        this.NextCh();
        // Each pass runs one state. "continue" moves to the next state after taking a character,
        // "break" leaves the switch with a kind set, and the trailing break then leaves the loop.
        while (true)
        {
            switch (state)
            {
                case -1:
                    token.kind = Helpers.eofSym;
                    break;
                // State 0 is a start character that begins no token; that single character becomes
                // a kind 553 token.
                case 0:
                    token.kind = 553;
                    break;
                // Digits after a leading character (state 57 leads here on a digit). An 'e' opens
                // an exponent; otherwise the text is a kind 2 number.
                case 1:
                    while (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    if (this.ch == 101)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 2;
                        continue;
                    }
                    token.kind = 2;
                    break;
                // Exponent start: a digit goes straight to the exponent digits, and a '+' or '-'
                // (43/45) must be followed by a digit. An 'e' with neither after it settles kind
                // 553.
                case 2:
                    if (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 4;
                        continue;
                    }
                    if (this.ch == 43 || this.ch == 45)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 3;
                        continue;
                    }
                    token.kind = 553;
                    break;
                case 3:
                    if (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 4;
                        continue;
                    }
                    token.kind = 553;
                    break;
                // Exponent digits end the number as kind 2.
                case 4:
                    while (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    token.kind = 2;
                    break;
                // Exponent after an integer part (from state 19), shaped like states 2-4. "12e5",
                // "12e+5" and "12e-5" all end as kind 2, while "12e" or "12e+" give kind 553.
                case 5:
                    if (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 7;
                        continue;
                    }
                    if (this.ch == 43 || this.ch == 45)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 6;
                        continue;
                    }
                    token.kind = 553;
                    break;
                case 6:
                    if (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 7;
                        continue;
                    }
                    token.kind = 553;
                    break;
                case 7:
                    while (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    token.kind = 2;
                    break;
                // Identifier tail: '#', '$' (35-36), digits, '_' and 'a'-'z' continue it.
                // Identifier tokens set val and return here rather than at the end, because
                // CheckLiteral is handed the finished text.
                case 8:
                    while ((this.ch >= 35 && this.ch <= 36) || (this.ch >= 48 && this.ch <= 57) || this.ch == 95 || (this.ch >= 97 && this.ch <= 122))
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    token.kind = 3;
                    token.val = val.ToString();
                    this.CheckLiteral(token);
                    return token;
                // Double-quoted text (34): everything up to the next '"' is kept, line breaks
                // included. End of input before the closing quote settles kind 553.
                case 9:
                    while (this.ch != 34 && this.ch != Helpers.EOF)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    if (this.ch == 34)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 10;
                        continue;
                    }
                    token.kind = 553;
                    break;
                // After a closing quote, a second '"' is a doubled quote inside the text and
                // scanning resumes in state 11; any other character ends a kind 4 token. Example:
                // "a""b" passes states 9, 10, 11 and 10, and ends as kind 4 with all quotes kept
                // in val.
                case 10:
                    if (this.ch == 34)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 11;
                        continue;
                    }
                    token.kind = 4;
                    break;
                case 11:
                    while (this.ch != 34 && this.ch != Helpers.EOF)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    if (this.ch == 34)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 10;
                        continue;
                    }
                    token.kind = 553;
                    break;
                // Same doubled-quote scheme as states 9-11, reached only through state 26 after
                // '&', and ending as kind 5.
                case 12:
                    while (this.ch != 34 && this.ch != Helpers.EOF)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    if (this.ch == 34)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 13;
                        continue;
                    }
                    token.kind = 553;
                    break;
                case 13:
                    if (this.ch == 34)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 14;
                        continue;
                    }
                    token.kind = 5;
                    break;
                case 14:
                    while (this.ch != 34 && this.ch != Helpers.EOF)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    if (this.ch == 34)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 13;
                        continue;
                    }
                    token.kind = 553;
                    break;
                // Single-quoted text (39) with '' doubling, paired with state 22; it ends as kind
                // 6.
                case 15:
                    while (this.ch != 39 && this.ch != Helpers.EOF)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    if (this.ch == 39)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 22;
                        continue;
                    }
                    token.kind = 553;
                    break;
                // Single-quoted text reached from state 26 after '&'; it is paired with state 23
                // and ends as kind 7.
                case 16:
                    while (this.ch != 39 && this.ch != Helpers.EOF)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    if (this.ch == 39)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 23;
                        continue;
                    }
                    token.kind = 553;
                    break;
                // Single-quoted text reached from state 21; it is paired with state 24 and ends as
                // kind 8.
                case 17:
                    while (this.ch != 39 && this.ch != Helpers.EOF)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    if (this.ch == 39)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 24;
                        continue;
                    }
                    token.kind = 553;
                    break;
                case 18:
                    token.kind = 10;
                    break;
                // Integer part: digits continue it, '.' (46) moves to the fraction, 'e' to the
                // exponent, and anything else ends a kind 1 integer. "42" is kind 1, while "42."
                // and "42.5" are kind 2. "42.5e-1" passes states 25, 27, 29, 33 and 32, and is
                // kind 2.
                case 19:
                    while (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    if (this.ch == 46)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 25;
                        continue;
                    }
                    if (this.ch == 101)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 5;
                        continue;
                    }
                    token.kind = 1;
                    break;
                // One-character identifier that may be followed by '&' (38), which must then be
                // followed by a quote (state 26). An identifier character moves on to the general
                // identifier state 8; otherwise the single character is an identifier.
                case 20:
                    if ((this.ch >= 35 && this.ch <= 36) || (this.ch >= 48 && this.ch <= 57) || this.ch == 95 || (this.ch >= 97 && this.ch <= 122))
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 8;
                        continue;
                    }
                    if (this.ch == 38)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 26;
                        continue;
                    }
                    token.kind = 3;
                    token.val = val.ToString();
                    this.CheckLiteral(token);
                    return token;
                // One-character identifier that may be directly followed by a single quote, which
                // switches to the kind 8 string in state 17. Other identifier characters continue
                // it as a plain identifier.
                case 21:
                    if ((this.ch >= 35 && this.ch <= 36) || (this.ch >= 48 && this.ch <= 57) || this.ch == 95 || (this.ch >= 97 && this.ch <= 122))
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 8;
                        continue;
                    }
                    if (this.ch == 39)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 17;
                        continue;
                    }
                    token.kind = 3;
                    token.val = val.ToString();
                    this.CheckLiteral(token);
                    return token;
                // A quote right after the closing one is a doubled quote and returns to state 15;
                // otherwise the kind 6 string is complete. Example: 'it''s' ends as kind 6.
                case 22:
                    if (this.ch == 39)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 15;
                        continue;
                    }
                    token.kind = 6;
                    break;
                case 23:
                    if (this.ch == 39)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 16;
                        continue;
                    }
                    token.kind = 7;
                    break;
                case 24:
                    if (this.ch == 39)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 17;
                        continue;
                    }
                    token.kind = 8;
                    break;
                // Right after the decimal point, a digit leads to more fraction digits and 'e'
                // leads straight to an exponent. Anything else leaves "42." as a kind 2 number.
                case 25:
                    if (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 27;
                        continue;
                    }
                    if (this.ch == 101)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 28;
                        continue;
                    }
                    token.kind = 2;
                    break;
                // After '&', only a double or a single quote is accepted; anything else leaves the
                // consumed characters as kind 553.
                case 26:
                    if (this.ch == 34)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 12;
                        continue;
                    }
                    if (this.ch == 39)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 16;
                        continue;
                    }
                    token.kind = 553;
                    break;
                // Fraction digits; an 'e' here moves to state 29, a separate exponent path from
                // state 28 with the same rules.
                case 27:
                    while (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    if (this.ch == 101)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 29;
                        continue;
                    }
                    token.kind = 2;
                    break;
                // Exponent start after digits and a point with no fraction digits, as in "4.e3" or
                // "4.e+3"; a digit goes to 30 and a sign to 31.
                case 28:
                    if (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 30;
                        continue;
                    }
                    if (this.ch == 43 || this.ch == 45)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 31;
                        continue;
                    }
                    token.kind = 553;
                    break;
                // Exponent start after fraction digits; a digit goes to 32, and a sign goes to 33,
                // which must then see a digit.
                case 29:
                    if (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 32;
                        continue;
                    }
                    if (this.ch == 43 || this.ch == 45)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 33;
                        continue;
                    }
                    token.kind = 553;
                    break;
                case 30:
                    while (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    token.kind = 2;
                    break;
                case 31:
                    if (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 30;
                        continue;
                    }
                    token.kind = 553;
                    break;
                case 32:
                    while (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                    token.kind = 2;
                    break;
                case 33:
                    if (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 32;
                        continue;
                    }
                    token.kind = 553;
                    break;
                // States with no test, such as 34-40, are complete one- or two-character tokens;
                // the kind is fixed and no more characters are read.
                case 34:
                    token.kind = 484;
                    break;
                case 35:
                    token.kind = 485;
                    break;
                case 36:
                    token.kind = 486;
                    break;
                case 37:
                    token.kind = 491;
                    break;
                case 38:
                    token.kind = 492;
                    break;
                case 39:
                    token.kind = 495;
                    break;
                case 40:
                    token.kind = 496;
                    break;
                // This character must be followed by '|' (124) to form kind 497; alone it ends as
                // kind 553.
                case 41:
                    if (this.ch == 124)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 42;
                        continue;
                    }
                    token.kind = 553;
                    break;
                case 42:
                    token.kind = 497;
                    break;
                case 43:
                    token.kind = 498;
                    break;
                case 44:
                    token.kind = 499;
                    break;
                case 45:
                    token.kind = 500;
                    break;
                case 46:
                    token.kind = 501;
                    break;
                case 47:
                    token.kind = 503;
                    break;
                case 48:
                    token.kind = 504;
                    break;
                case 49:
                    token.kind = 545;
                    break;
                // This state needs '=' (61) next to give kind 546; without it the consumed
                // character is kind 553.
                case 50:
                    if (this.ch == 61)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 51;
                        continue;
                    }
                    token.kind = 553;
                    break;
                case 51:
                    token.kind = 546;
                    break;
                case 52:
                    token.kind = 547;
                    break;
                case 53:
                    token.kind = 549;
                    break;
                case 54:
                    token.kind = 551;
                    break;
                // Same pattern as state 50: '=' completes kind 552, and anything else gives kind
                // 553.
                case 55:
                    if (this.ch == 61)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 56;
                        continue;
                    }
                    token.kind = 553;
                    break;
                case 56:
                    token.kind = 552;
                    break;
                // One character consumed so far. A digit turns it into a number with no integer
                // part (state 1), and '*' (42) gives kind 491 through state 37. Alone it is kind
                // 9.
                case 57:
                    if (this.ch >= 48 && this.ch <= 57)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 1;
                        continue;
                    }
                    if (this.ch == 42)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 37;
                        continue;
                    }
                    token.kind = 9;
                    break;
                // A following '*' gives kind 500 through state 45; alone the character is kind
                // 490.
                case 58:
                    if (this.ch == 42)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 45;
                        continue;
                    }
                    token.kind = 490;
                    break;
                // Longest match among three kinds: '>' (62) gives 545, '=' gives 547, and the
                // character alone gives 548.
                case 59:
                    if (this.ch == 62)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 49;
                        continue;
                    }
                    if (this.ch == 61)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 52;
                        continue;
                    }
                    token.kind = 548;
                    break;
                // A following '=' gives kind 549; otherwise the single character is kind 550.
                case 60:
                    if (this.ch == 61)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 53;
                        continue;
                    }
                    token.kind = 550;
                    break;
                // Word start that can grow into one token: 'o' (111) leads to state 62, then 't'
                // (116) to 63, then '=' to kind 551 in state 54. The ranges here leave out 'o' so
                // that letter takes that path. Any other identifier character moves on to state 8,
                // so a longer word stays an identifier.
                case 61:
                    if ((this.ch >= 35 && this.ch <= 36) || (this.ch >= 48 && this.ch <= 57) || this.ch == 95 || (this.ch >= 97 && this.ch <= 110) || (this.ch >= 112 && this.ch <= 122))
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 8;
                        continue;
                    }
                    if (this.ch == 111)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 62;
                        continue;
                    }
                    token.kind = 3;
                    token.val = val.ToString();
                    this.CheckLiteral(token);
                    return token;
                // Second step of that path; the range leaves out 't' for the same reason. If the
                // word ends here, the two characters are an identifier passed to CheckLiteral.
                case 62:
                    if ((this.ch >= 35 && this.ch <= 36) || (this.ch >= 48 && this.ch <= 57) || this.ch == 95 || (this.ch >= 97 && this.ch <= 115) || (this.ch >= 117 && this.ch <= 122))
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 8;
                        continue;
                    }
                    if (this.ch == 116)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 63;
                        continue;
                    }
                    token.kind = 3;
                    token.val = val.ToString();
                    this.CheckLiteral(token);
                    return token;
                // Third step: '=' completes kind 551, identifier characters continue a plain
                // identifier, and anything else returns the three characters as an identifier.
                case 63:
                    if ((this.ch >= 35 && this.ch <= 36) || (this.ch >= 48 && this.ch <= 57) || this.ch == 95 || (this.ch >= 97 && this.ch <= 122))
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 8;
                        continue;
                    }
                    if (this.ch == 61)
                    {
                        val.Append(this.valCh);
                        this.NextCh();
                        state = 54;
                        continue;
                    }
                    token.kind = 3;
                    token.val = val.ToString();
                    this.CheckLiteral(token);
                    return token;
            }
            break;
        }
        // Only non-identifier tokens reach here, since identifier states return early; val holds
        // every consumed character, including quotes and signs.
        token.val = val.ToString();
        return token;
    }

    /// <summary>
    /// Returns LiteralNames directly; no copy is made here.
    /// </summary>
    public override string[] GetKeywords()
    {
        return TeradataScanner.LiteralNames;
    }

    /// <summary>
    /// Tries to read a "--" comment starting at the current '-'. The position is saved before the
    /// first NextCh, so if the second character is not '-', everything is wound back and null is
    /// returned. On success the token is kind 482, marked as a comment, and its text runs from the
    /// first '-' through the line break.
    /// </summary>
    protected Token ReadLineComment()
    {
        Token token = new Token();
        token.kind = 482;
        token.pos.pos = this.pos;
        token.pos.col = this.pos - this.lineStart + 1;
        token.pos.line = this.line;
        token.comment = true;
        int level = 1;
        int line = this.line;
        StringBuilder val = new StringBuilder();
        val.Append(this.valCh);
        int lineStart = this.lineStart;
        int pos = this.pos;
        // Saving fBuffer.Pos alongside pos lets both be put back together at the end.
        int bufferPos = this.fBuffer.Pos;
        int ch = this.ch;
        char valCh = this.valCh;
        this.NextCh();
        if (this.ch == 45)
        {
            val.Append(this.valCh);
            this.NextCh();
            while (true)
            {
                // A carriage return (13) or line feed (10) ends a line comment, and that character
                // is kept in the token text. level starts at 1 and is never raised, so the first
                // line break always closes the comment.
                if (this.ch == 13 || this.ch == Helpers.EOL)
                {
                    level--;
                    if (level == 0)
                    {
                        // oldEols records how many lines the comment spanned, measured before the
                        // ending break is consumed.
                        this.oldEols = this.line - line;
                        val.Append(this.valCh);
                        this.NextCh();
                        token.val = val.ToString();
                        return token;
                    }
                    val.Append(this.valCh);
                }
                else
                {
                    if (this.ch == Helpers.EOF)
                    {
                        // When input ends before a line break, null is returned and the
                        // scanner is left at end of input. In that case the caller scans the text
                        // as ordinary tokens.
                        return null;
                    }
                    val.Append(this.valCh);
                }
                this.NextCh();
            }
        }
        // Not a comment. If the peeked character was a line feed, the line counter and lineStart
        // are put back so line bookkeeping matches the restored position. Then pos, buffer
        // position, ch and valCh are restored, so NextToken sees the original '-'.
        if (this.ch == Helpers.EOL)
        {
            this.line--;
            this.lineStart = lineStart;
        }
        this.pos = pos;
        this.fBuffer.Pos = bufferPos;
        this.ch = ch;
        this.valCh = valCh;
        return null;
    }

    protected Token ReadBlockComment()
    {
        Token token = new Token();
        token.kind = 483;
        token.pos.pos = this.pos;
        token.pos.col = this.pos - this.lineStart + 1;
        token.pos.line = this.line;
        token.comment = true;
        int level = 1;
        int line = this.line;
        StringBuilder val = new StringBuilder();
        val.Append(this.valCh);
        int lineStart = this.lineStart;
        int pos = this.pos;
        int bufferPos = this.fBuffer.Pos;
        int ch = this.ch;
        char valCh = this.valCh;
        this.NextCh();
        if (this.ch == 42)
        {
            val.Append(this.valCh);
            this.NextCh();
            while (true)
            {
                if (this.ch == 42)
                {
                    val.Append(this.valCh);
                    this.NextCh();
                    if (this.ch == 47)
                    {
                        level--;
                        if (level == 0)
                        {
                            this.oldEols = this.line - line;
                            val.Append(this.valCh);
                            this.NextCh();
                            token.val = val.ToString();
                            return token;
                        }
                        val.Append(this.valCh);
                        this.NextCh();
                    }
                }
                else
                {
                    // End of input inside the comment returns null, and the position is not
                    // restored.
                    if (this.ch == Helpers.EOF)
                    {
                        return null;
                    }
                    val.Append(this.valCh);
                    this.NextCh();
                }
            }
        }
        // Not followed by '*': the position is wound back exactly as in ReadLineComment, so the
        // '/' is scanned as an ordinary token.
        if (this.ch == Helpers.EOL)
        {
            this.line--;
            this.lineStart = lineStart;
        }
        this.pos = pos;
        this.fBuffer.Pos = bufferPos;
        this.ch = ch;
        this.valCh = valCh;
        return null;
    }
}
}
