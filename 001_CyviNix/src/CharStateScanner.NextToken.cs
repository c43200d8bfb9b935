/*
 * Splits character input into Token objects: first a table lookup picks a start state for the
 * current character, then a hand-written state machine reads the rest of the token. NextToken may
 * skip ignorable characters and try the two comment readers. It then records the token position,
 * looks up start[ch] and follows goto case jumps, adding each consumed character to the token
 * text, until a state sets a kind. The methods share the class's reader state: ch (tested against
 * EOF), valCh (the text appended), pos, line, lineStart, fBuffer.Pos and oldEols. The comment
 * readers save this state and put it back when the character after '-' or '/' does not open a
 * comment. Kind 590 marks text at which no state can go on, and name tokens of kind 4 pass through
 * CheckLiteral.
 */
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class CharStateScanner : BaseScanner
{
    /// <summary>
    /// Returns the keywords array itself; an array is returned by reference in C#, so a caller that
    /// writes into it changes the scanner's own list.
    /// </summary>
    public override string[] GetKeywords()
    {
        return keywords;
    }

    /// <summary>
    /// Produces one token per call: a comment token when comments are enabled and one starts here,
    /// otherwise the text the state machine below consumes greedily, never giving characters back.
    /// </summary>
    public override Token NextToken()
    {
        // Every path through this body ends in a return, so it runs once per call.
        while (true)
        {
            // The ch != Helpers.EOF test must come before ignore[ch], because EOF cannot index the table.
            // Spaces are skipped only when AllowSpaces is set; otherwise the first space becomes
            // the start of a token.
            while (AllowSpaces && ch != Helpers.EOF && ignore[ch])
                NextCh();

            // When '-' or '/' is not followed by its second comment character, the reader puts ch,
            // valCh, pos, line and the buffer position back and returns null, so the same
            // character is scanned below as the start of an ordinary token.
            if (AllowComments)
            {
                Token comment = null;
                // Only these two characters can start a comment; any other character leaves
                // comment null and falls through to normal scanning.
                switch (ch)
                {
                    case '-':
                        comment = ReadLineComment();
                        break;
                    case '/':
                        comment = ReadBlockComment();
                        break;
                }

                if (comment != null)
                {
                    return comment;
                }
            }

            StringBuilder sb = new StringBuilder();
            Token tok = new Token();

            // The position is taken before any character of the token is consumed; col is 1-based,
            // e.g. lineStart 10 and pos 13 give col 4.
            tok.pos.col = pos - lineStart + 1;
            tok.pos.pos = pos;
            tok.pos.line = line;

            int start_state;
            // End of input gets its own state, -1, which the switch turns into eofSym.
            if (ch == Helpers.EOF)
            {
                start_state = -1;
            }
            else
            {
                // For any other character, start gives the state that the first character leads
                // to; state 0 means no token begins with it.
                start_state = (int)start[ch];
            }

            // The first character is appended and consumed before the switch, so every state below
            // tests the character after the text already taken.
            sb.Append(valCh);
            NextCh();
            // Each state tests ch, and on a match appends valCh, advances with NextCh and jumps
            // with goto case to the next state; a state with no matching transition sets tok.kind
            // and breaks. Nothing is given back: if a state fails partway, all characters read so
            // far stay in the token, which then gets kind 590.
            switch (start_state)
            {
                case -1:
                    tok.kind = Helpers.eofSym;
                    break;
                // A character with no token of its own becomes a one-character token of kind 590
                // that is already consumed, so scanning always moves forward.
                case 0:
                    tok.kind = 590;
                    break;
                // Reads a run of digits (also entered from state 77 after one digit); an 'e' after
                // them requires an exponent through state 2, otherwise the token ends as kind 2.
                case 1:
                    while ((ch >= '0' & ch <= '9'))
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == 'e')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 2;
                    }

                    tok.kind = 2;
                    break;
                // Exponent start: a digit goes straight to the digit run in state 4, and a sign
                // must be followed by at least one digit (state 3); anything else gives kind 590,
                // so text ending in an 'e' with no digits after it keeps that 'e' and becomes kind
                // 590.
                case 2:
                    if (ch >= '0' && ch <= '9')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 4;
                    }
                    else if (ch == '+' || ch == '-')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 3;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 3:
                    if (ch >= '0' && ch <= '9')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 4;
                    }
                    else
                        tok.kind = 590;
                    break;
                // At least one exponent digit was taken before this state is entered, so the loop
                // may read zero more.
                case 4:
                    while ((ch >= '0' & ch <= '9'))
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    tok.kind = 2;
                    break;
                // States 5 to 7 apply the exponent rules of states 2 to 4 but are entered from the
                // integer states 37 and 40; they also end as kind 2, so an exponent always turns
                // an integer into kind 2.
                case 5:
                    if (ch >= '0' && ch <= '9')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 7;
                    }
                    else if (ch == '+' || ch == '-')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 6;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 6:
                    if (ch >= '0' && ch <= '9')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 7;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 7:
                    while ((ch >= '0' & ch <= '9'))
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    tok.kind = 2;
                    break;
                // Starts a sequence that must end in a quoted part followed by '}': one optional
                // whitespace character (tab, line feed, carriage return or space) may come first,
                // then 't' leads to state 42 and 'd' to state 10.
                case 8:
                    if (ch >= '\t' & ch <= '\n' || ch == '\r' || ch == ' ')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 9;
                    }
                    else if (ch == 't')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 42;
                    }
                    else if (ch == 'd')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 10;
                    }
                    else
                        tok.kind = 590;
                    break;
                // Only one whitespace character is allowed at this point; a second one leaves kind
                // 590.
                case 9:
                    if (ch == 't')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 42;
                    }
                    else if (ch == 'd')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 10;
                    }
                    else
                        tok.kind = 590;
                    break;
                // After 'd', or after the letters accepted in state 42: one optional whitespace
                // character, then either the opening quote or an 'n' that must be directly
                // followed by the quote (state 12).
                case 10:
                    if (ch >= '\t' & ch <= '\n' || ch == '\r' || ch == ' ')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 11;
                    }
                    else if (ch == '\'')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 13;
                    }
                    else if (ch == 'n')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 12;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 11:
                    if (ch == '\'')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 13;
                    }
                    else if (ch == 'n')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 12;
                    }
                    else
                        tok.kind = 590;
                    break;
                // After 'n' only the opening quote is accepted; there is no whitespace option
                // here.
                case 12:
                    if (ch == '\'')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 13;
                    }
                    else
                        tok.kind = 590;
                    break;
                // Takes everything up to the next single quote, line breaks included; reaching EOF
                // first gives kind 590 with all the text read.
                case 13:
                    while (ch != '\'' && ch != Helpers.EOF)
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '\'')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 14;
                    }
                    else
                        tok.kind = 590;
                    break;
                // After a closing quote, one optional whitespace character and then '}' complete
                // kind 3, while a second quote right after the first counts as a quote inside the
                // text and scanning resumes in state 16. Trace for a state-8 character followed by
                // d 'x''y'}: 'd' to 10, quote to 13, x, quote to 14, quote to 16, y, quote to 14,
                // '}' to 17.
                case 14:
                    if (ch >= '\t' & ch <= '\n' || ch == '\r' || ch == ' ')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 15;
                    }
                    else if (ch == '}')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 17;
                    }
                    else if (ch == '\'')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 16;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 15:
                    if (ch == '}')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 17;
                    }
                    else
                        tok.kind = 590;
                    break;
                // Continues the quoted text after a doubled quote and returns to state 14 at the
                // next quote.
                case 16:
                    while (ch != '\'' && ch != Helpers.EOF)
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '\'')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 14;
                    }
                    else
                        tok.kind = 590;
                    break;
                // The '}' has already been consumed, so the token is complete with no further
                // lookahead.
                case 17:
                    tok.kind = 3;
                    break;
                // Second part of a slash pair whose first part was a name (see state 44): reads
                // name characters and gives kind 6.
                case 18:
                    // Name characters are NUL, '#', '$', digits, '@' to 'Z', '_', 'a' to 'z' and
                    // every code from '~' up; so '-', '.', '/', quotes and spaces end the name.
                    while (ch == 0 || ch >= '#' && ch <= ('$') || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == ('_') || ch >= 'a' && ch <= ('z') || ch >= '~')
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    tok.kind = 6;
                    break;
                // Quoted second part after a name and '/': reads to the closing double quote, and
                // EOF first gives kind 590.
                case 19:
                    while (ch != '"' && ch != Helpers.EOF)
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 20;
                    }
                    else
                        tok.kind = 590;
                    break;
                // A double quote right after the closing one counts as an embedded quote and
                // continues the text (state 21); otherwise the token ends as kind 7.
                case 20:
                    if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 21;
                    }
                    else
                        tok.kind = 7;
                    break;
                case 21:
                    while (ch != '"' && ch != Helpers.EOF)
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 20;
                    }
                    else
                        tok.kind = 590;
                    break;
                // Name after a quoted first part and '/' (state 50), with the same character set
                // as state 18, giving kind 8.
                case 22:
                    while (ch == 0 || (ch >= '#' && ch <= ('$')) || (ch >= '0' && ch <= '9') || (ch >= '@' && ch <= 'Z') || ch == ('_') || (ch >= 'a' && ch <= ('z')) || ch >= '~')
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    tok.kind = 8;
                    break;
                // Quoted part after a quoted first part, kind 9 when closed; doubled double quotes
                // continue the text through state 25, as in states 19 to 21.
                case 23:
                    while (ch != '"' && ch != Helpers.EOF)
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 24;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 24:
                    if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 25;
                    }
                    else
                        tok.kind = 9;
                    break;
                case 25:
                    while (ch != '"' && ch != Helpers.EOF)
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 24;
                    }
                    else
                        tok.kind = 590;
                    break;
                // Needs at least one hex digit after the 'x' from state 40, else kind 590. Only
                // 0-9 and lowercase a-f are accepted, so in state 27 an uppercase letter just ends
                // the kind 10 token; for x1F the token stops before F.
                case 26:
                    if ((ch >= '0' & ch <= '9') || (ch >= 'a' & ch <= 'f'))
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 27;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 27:
                    while ((ch >= '0' & ch <= '9') || (ch >= 'a' & ch <= 'f'))
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    tok.kind = 10;
                    break;
                // Single-quoted text giving kind 11; as in states 19 to 21, a doubled quote
                // continues the text (state 30), and EOF before the closing quote gives kind 590.
                case 28:
                    while (ch != '\'' && ch != Helpers.EOF)
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '\'')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 29;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 29:
                    if (ch == '\'')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 30;
                    }
                    else
                        tok.kind = 11;
                    break;
                case 30:
                    while (ch != '\'' && ch != Helpers.EOF)
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '\'')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 29;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 31:
                    tok.kind = 13;
                    break;
                // States 32 to 35 accept exactly e, x, e, c in that order after the '-' from state
                // 51, ending in kind 147; any other character stops with kind 590 and keeps what
                // was read, so '-ex' followed by a space gives 590.
                case 32:
                    if (ch == 'e')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 33;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 33:
                    if (ch == 'x')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 34;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 34:
                    if (ch == 'e')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 35;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 35:
                    if (ch == 'c')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 36;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 36:
                    tok.kind = 147;
                    break;
                // Integer digits: '.' moves to the fraction states (43), 'e' to the exponent
                // states (5), and anything else ends the token as kind 1.
                case 37:
                    while ((ch >= '0' & ch <= '9'))
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '.')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 43;
                    }
                    else if (ch == 'e')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 5;
                    }
                    else
                        tok.kind = 1;
                    break;
                // Reads name characters (the same set as state 18); a '/' right after the name
                // starts a slash pair through state 44, otherwise the name becomes a kind 4 token.
                case 38:
                    while (ch == 0 || ch >= '#' && ch <= ('$') || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == ('_') || ch >= 'a' && ch <= ('z') || ch >= '~')
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '/')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 44;
                    }
                    else
                    {
                        // Name tokens go through CheckLiteral with their finished value and return
                        // here directly, skipping the shared tail after the switch.
                        tok.kind = 4;
                        tok.val = sb.ToString();
                        CheckLiteral(tok);
                        return tok;
                    }
                // Double-quoted text; at the closing quote, state 45 decides between a doubled
                // quote, a '/' pair or a plain kind 5 token.
                case 39:
                    while (ch != '"' && ch != Helpers.EOF)
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 45;
                    }
                    else
                        tok.kind = 590;
                    break;
                // Integer start with more choices than state 37: a digit continues in 37, '.' and
                // 'e' work as they do there, and 'x' opens a hex number (state 26); with none of
                // these, the start character alone is kind 1.
                case 40:
                    if (ch >= '0' && ch <= '9')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 37;
                    }
                    else if (ch == '.')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 43;
                    }
                    else if (ch == 'e')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 5;
                    }
                    else if (ch == 'x')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 26;
                    }
                    else
                        tok.kind = 1;
                    break;
                // States 41, 46 and 51 match the letters n and then d one at a time; any other
                // name character drops back to the general name loop in state 38, so only this
                // exact spelling reaches the '-' branch in state 51. The name checks in 41 and 46
                // leave out 'n' and 'd' so those letters take their own branch.
                case 41:
                    if (ch == 0 || ch >= '#' && ch <= ('$') || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == ('_') || ch >= 'a' && ch <= ('m') || ch >= 'o' && ch <= ('z') || ch >= '~')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 38;
                    }
                    else if (ch == '/')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 44;
                    }
                    else if (ch == 'n')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 46;
                    }
                    else
                    {
                        tok.kind = 4;
                        tok.val = sb.ToString();
                        CheckLiteral(tok);
                        return tok;
                    }
                // After 't' in the state 8 sequence: whitespace goes to 11, 's' to 10, a quote
                // straight into the quoted text, and 'n' to 12.
                case 42:
                    if (ch >= '\t' & ch <= '\n' || ch == '\r' || ch == ' ')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 11;
                    }
                    else if (ch == 's')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 10;
                    }
                    else if (ch == '\'')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 13;
                    }
                    else if (ch == 'n')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 12;
                    }
                    else
                        tok.kind = 590;
                    break;
                // After the '.', digits go to state 47 and 'e' goes straight to the exponent;
                // anything else ends the token at the dot, so text ending right after the dot is
                // still kind 2.
                case 43:
                    if (ch >= '0' && ch <= '9')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 47;
                    }
                    else if (ch == 'e')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 48;
                    }
                    else
                        tok.kind = 2;
                    break;
                // The second part after name and '/' must start with a name character other than a
                // digit (state 18) or with a double quote (state 19); a name, '/' and then '1'
                // gives kind 590, with the name and slash as the value.
                case 44:
                    if (ch == 0 || ch >= '#' && ch <= ('$') || ch >= '@' && ch <= 'Z' || ch == ('_') || ch >= 'a' && ch <= ('z') || ch >= '~')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 18;
                    }
                    else if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 19;
                    }
                    else
                        tok.kind = 590;
                    break;
                // After a closing double quote: another quote continues the text (49), '/' starts
                // a second part (50), and anything else ends a kind 5 token.
                case 45:
                    if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 49;
                    }
                    else if (ch == '/')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 50;
                    }
                    else
                        tok.kind = 5;
                    break;
                // The second letter has matched; a 'd' next leads to state 51, where a '-' can
                // follow.
                case 46:
                    if (ch == 0 || ch >= '#' && ch <= ('$') || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == ('_') || ch >= 'a' && ch <= ('c') || ch >= 'e' && ch <= ('z') || ch >= '~')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 38;
                    }
                    else if (ch == '/')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 44;
                    }
                    else if (ch == 'd')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 51;
                    }
                    else
                    {
                        tok.kind = 4;
                        tok.val = sb.ToString();
                        CheckLiteral(tok);
                        return tok;
                    }
                // Fraction digits; an 'e' after them requires an exponent through states 52 to 56,
                // otherwise the token is kind 2.
                case 47:
                    while ((ch >= '0' & ch <= '9'))
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == 'e')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 52;
                    }
                    else
                        tok.kind = 2;
                    break;
                // Exponent directly after the dot, with the same rules as state 2: a digit goes to
                // 53, a sign to 54.
                case 48:
                    if (ch >= '0' && ch <= '9')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 53;
                    }
                    else if (ch == '+' || ch == '-')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 54;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 49:
                    while (ch != '"' && ch != Helpers.EOF)
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 45;
                    }
                    else
                        tok.kind = 590;
                    break;
                // Matches state 44, but for a quoted first part: a non-digit name character gives
                // kind 8 through 22, and a quote gives kind 9 through 23.
                case 50:
                    if (ch == 0 || ch >= '#' && ch <= ('$') || ch >= '@' && ch <= 'Z' || ch == ('_') || ch >= 'a' && ch <= ('z') || ch >= '~')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 22;
                    }
                    else if (ch == '"')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 23;
                    }
                    else
                        tok.kind = 590;
                    break;
                // The third letter has matched; a '-' here, which is not a name character, leads
                // to states 32 to 35.
                case 51:
                    if (ch == 0 || ch >= '#' && ch <= ('$') || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == ('_') || ch >= 'a' && ch <= ('z') || ch >= '~')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 38;
                    }
                    else if (ch == '/')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 44;
                    }
                    else if (ch == '-')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 32;
                    }
                    else
                    {
                        tok.kind = 4;
                        tok.val = sb.ToString();
                        CheckLiteral(tok);
                        return tok;
                    }
                case 52:
                    if (ch >= '0' && ch <= '9')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 55;
                    }
                    else if (ch == '+' || ch == '-')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 56;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 53:
                    while ((ch >= '0' & ch <= '9'))
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    tok.kind = 2;
                    break;
                case 54:
                    if (ch >= '0' && ch <= '9')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 53;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 55:
                    while ((ch >= '0' & ch <= '9'))
                    {
                        sb.Append(valCh);
                        NextCh();
                    }

                    tok.kind = 2;
                    break;
                case 56:
                    if (ch >= '0' && ch <= '9')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 55;
                    }
                    else
                        tok.kind = 590;
                    break;
                // States 57 to 76 each end the token with a fixed kind and read nothing more;
                // several of them are also targets of goto case from states 65, 77, 78, 79 and 80.
                case 57:
                    tok.kind = 514;
                    break;
                case 58:
                    tok.kind = 523;
                    break;
                case 59:
                    tok.kind = 524;
                    break;
                case 60:
                    tok.kind = 530;
                    break;
                case 61:
                    tok.kind = 531;
                    break;
                case 62:
                    tok.kind = 532;
                    break;
                case 63:
                    tok.kind = 537;
                    break;
                case 64:
                    tok.kind = 538;
                    break;
                // A '|' is accepted only when doubled; the single character alone becomes kind
                // 590.
                case 65:
                    if (ch == '|')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 66;
                    }
                    else
                        tok.kind = 590;
                    break;
                case 66:
                    tok.kind = 539;
                    break;
                case 67:
                    tok.kind = 540;
                    break;
                case 68:
                    tok.kind = 541;
                    break;
                case 69:
                    tok.kind = 543;
                    break;
                case 70:
                    tok.kind = 544;
                    break;
                case 71:
                    tok.kind = 582;
                    break;
                case 72:
                    tok.kind = 583;
                    break;
                case 73:
                    tok.kind = 584;
                    break;
                case 74:
                    tok.kind = 585;
                    break;
                case 75:
                    {
                        tok.kind = 587;
                        break;
                    }
                case 76:
                    tok.kind = 588;
                    break;
                // A digit continues in the digit loop of state 1, '*' finishes as kind 532 through
                // state 62, and the character alone is kind 12.
                case 77:
                    if ((ch >= '0' & ch <= '9'))
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 1;
                    }
                    else if (ch == '*')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 62;
                    }
                    else
                        tok.kind = 12;
                    break;
                // A '>' next gives kind 582 and '=' gives 584; the character alone is 586.
                case 78:
                    if (ch == '>')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 71;
                    }
                    else if (ch == '=')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 73;
                    }
                    else
                        tok.kind = 586;
                    break;
                // Needs a second character: '=' gives 583, '>' gives 585 and '<' gives 588; alone
                // it is kind 590.
                case 79:
                    if (ch == '=')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 72;
                    }
                    else if (ch == '>')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 74;
                    }
                    else if (ch == '<')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 76;
                    }
                    else
                        tok.kind = 590;
                    break;
                // An '=' after it gives kind 587; alone it is 589.
                case 80:
                    if (ch == '=')
                    {
                        sb.Append(valCh);
                        NextCh();
                        goto case 75;
                    }
                    else
                        tok.kind = 589;
                    break;
            }

            // Every state that breaks lands here; the value is all the text consumed, including
            // characters read before a state that failed.
            tok.val = sb.ToString();
            return tok;
        }
    }

    /// <summary>
    /// Returns a line comment token (kind 512), from "--" up to and including the next '\r' or '\n'.
    /// Returns null if the text at the current position is not a comment.
    /// </summary>
    protected Token ReadLineComment()
    {
        Token tok = new Token();
        // Kind 512 marks line comments, while ReadBlockComment uses 513; both set tok.comment.
        tok.kind = 512;
        tok.pos.pos = pos;
        tok.pos.col = pos - lineStart + 1;
        tok.pos.line = line; tok.comment = true;
        // startLine holds the line at the start, so that this.oldEols receives the number of lines
        // the comment spans.
        int counter = 1; int startLine = line;
        StringBuilder sb = new StringBuilder();
        sb.Append(valCh);
        // The reader state is saved before peeking at the next character, so that it can be
        // restored if the second '-' is missing.
        int oldLineStart = lineStart;
        int oldPosPos = pos;
        int oldBufPos = fBuffer.Pos;
        int oldCh = ch;
        char oldValCh = valCh;
        // Consumes the first '-' to look at the character after it.
        NextCh();
        if (ch == '-')
        {
            sb.Append(valCh);
            // counter starts at 1 and is only decremented, so the first line break ends the
            // comment. Reaching EOF before any line break returns null straight from the loop.
            NextCh();
            // The comment ends at the first '\r' or '\n', and that character is included in the
            // token. With a "\r\n" line ending, the '\n' is left for the next token.
            while (true)
                if (ch == '\r' || ch == '\n') { --counter; if (counter == 0) { this.oldEols = line - startLine; sb.Append(valCh); NextCh(); tok.val = sb.ToString(); return tok; } else { sb.Append(valCh); NextCh(); } }
                else if (ch == Helpers.EOF) { return null; }
                else { sb.Append(valCh); NextCh(); }
        }
        // Undoes the peek: if the peeked character is EOL, line and lineStart return to their
        // earlier values, then pos, the buffer position, ch and valCh are restored, so NextToken
        // goes on with the first '-' as an ordinary token start.
        if (ch == Helpers.EOL) { line = line - 1; lineStart = oldLineStart; } pos = oldPosPos; fBuffer.Pos = oldBufPos;
        ch = oldCh;
        valCh = oldValCh;
        return null;
    }

    /// <summary>
    /// Reads a block comment that starts with '/' followed by '*' as a kind 513 token, up to and
    /// including the first closing star-slash; when the '/' is not followed by '*', it restores the
    /// reader state and returns null.
    /// </summary>
    protected Token ReadBlockComment()
    {
        Token tok = new Token();
        tok.kind = 513;
        tok.pos.pos = pos;
        tok.pos.col = pos - lineStart + 1;
        tok.pos.line = line; tok.comment = true;
        // counter is never incremented, so nested openers are not counted and the first closing
        // star-slash ends the comment; startLine lets oldEols receive the number of lines spanned.
        int counter = 1; int startLine = line;
        StringBuilder sb = new StringBuilder();
        sb.Append(valCh);
        int oldLineStart = lineStart;
        int oldPosPos = pos;
        int oldBufPos = fBuffer.Pos;
        int oldCh = ch;
        char oldValCh = valCh;
        NextCh();
        if (ch == '*')
        {
            sb.Append(valCh);
            NextCh();
            // After a '*', a next character that is not '/' is left unconsumed and tested again,
            // so two stars before the slash still close the comment: the first '*' is taken, then
            // the second is checked as a '*'. EOF before the closer returns null at once.
            while (true)
                if (ch == '*') { sb.Append(valCh); NextCh(); if (ch == '/') { --counter; if (counter == 0) { this.oldEols = line - startLine; sb.Append(valCh); NextCh(); tok.val = sb.ToString(); return tok; } else { sb.Append(valCh); NextCh(); } } }
                else if (ch == Helpers.EOF) { return null; }
                else { sb.Append(valCh); NextCh(); }
        }
        // The same undo as in ReadLineComment, so a lone '/' is then scanned by NextToken as an
        // ordinary token start.
        if (ch == Helpers.EOL) { line = line - 1; lineStart = oldLineStart; } pos = oldPosPos; fBuffer.Pos = oldBufPos;
        ch = oldCh;
        valCh = oldValCh;
        return null;
    }
}
}
