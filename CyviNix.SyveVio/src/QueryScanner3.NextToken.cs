/*
 * Turns a stream of characters into tokens for a query language. NextToken first skips characters
 * flagged in ignore. It then lets ScanBlockComment and ScanLineComment return a comment token, and
 * otherwise runs a state machine whose first state comes from the start table for the current
 * character. States append the current character, advance with NextCh, and either jump to another
 * state by goto case or stop and set the token kind. All three methods share the base scanner's
 * cursor fields ch, valCh, pos, line, lineStart and fBuffer.Pos; the comment scanners save these
 * and restore them when their one-character lookahead does not match, so NextToken can scan the
 * same character again.
 */
using System;
using System.Text;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{


internal partial class QueryScanner3 : BaseScanner
{
  /// <summary>
  /// Returns the LookupTable array unchanged.
  /// </summary>
  public override String [] GetKeywords()
  {
    return LookupTable;
  }

  /// <summary>
  /// Returns the next token: kind 0 at end of input, kind 458 for a character whose start entry is
  /// 0 or for a construct cut short, with val holding the text read in every case.
  /// </summary>
  public override Token NextToken()
  {
    // The ch != -1 test keeps the end-of-input marker from being used as an index into ignore.
    if (AllowSpaces)
    {
      while (ch != -1 && ignore [ch])
      {
        NextCh ();
      }
    }
    Token commentResult;
    // A '/' or '-' only starts a comment if the following character matches; on a mismatch the
    // helper restores the cursor and returns null, and the character is scanned below as an
    // ordinary token.
    if (AllowComments)
    {
      commentResult = null;
      if (ch == '/')
      {
        commentResult = ScanBlockComment ();
        if (commentResult != null)
        {
          return commentResult;
        }
      }
      if (ch == '-')
      {
        commentResult = ScanLineComment ();
        if (commentResult != null)
        {
          return commentResult;
        }
      }
    }
    // Position is taken before the first character is consumed, and col is 1-based: with lineStart
    // 10 and pos 13 the token starts in column 4.
    StringBuilder sbVal = new StringBuilder ();
    Token token = new Token ();
    token.pos.pos = pos;
    token.pos.col = pos - lineStart + 1;
    token.pos.line = line;
    // ch is -1 only at end of input; any other character indexes start to pick the first state,
    // and a 0 entry means no token begins with that character.
    int state = ch == -1 ? -1 : (int) start [ch];
    // The first character is appended and consumed here, so each case below starts by looking at
    // the token's second character.
    sbVal.Append (valCh);
    NextCh ();
    if (state == -1){token.kind = 0;}
    else if (state == 0){token.kind = 458;}
    else
    switch (state)
    {
      // Digit run entered from state 82; an 'e' moves on to the exponent in states 2 to 4,
      // anything else ends a kind 3 number.
      case 1:
      while (true)
      {
        if (ch < '0' || ch > '9')  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == 'e')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 2; 
      }
      token.kind = 3;
      break;
      // Exponent start: a digit goes straight to the digit run of state 4, a sign must be followed
      // by a digit in state 3, and with neither the token ends as kind 458 with the 'e' included.
      case 2:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 4; 
      }
      if (ch == '+' || ch == '-')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 3; 
      }
      token.kind = 458;
      break;
      case 3:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 4; 
      }
      token.kind = 458;
      break;
      case 4:
      while (true)
      {
        if (ch < '0' || ch > '9')  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      token.kind = 3;
      break;
      // States 5 to 7 repeat the exponent pattern of states 2 to 4 for numbers coming from states
      // 45 and 46.
      case 5:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 7; 
      }
      if (ch == '+' || ch == '-')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 6; 
      }
      token.kind = 458;
      break;
      case 6:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 7; 
      }
      token.kind = 458;
      break;
      case 7:
      while (true)
      {
        if (ch < '0' || ch > '9')  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      token.kind = 3;
      break;
      // The loop accepts char 0, '#', '$', digits, '@' to 'Z', '_', 'a' to 'z' and anything from
      // 127 up, and stops at any other character or at -1; states 23, 30, 37 and 44 use the same
      // class.
      case 8:
      while (true)
      {
        if (ch != 0 && (ch < '#' || ch > '$') && (ch < '0' || ch > '9') && (ch < '@' || ch > 'Z') && ch != '_' && (ch < 'a' || ch > 'z') && (ch < 127 || ch > (char) 65535 )) break;
        sbVal.Append (valCh);
        NextCh ();
      }
      // This state sets val and calls CheckLiteral before returning, so CheckLiteral sees the full
      // text; states 44 and 47 do the same.
      token.kind = 4;
      token.val = sbVal.ToString ();
      CheckLiteral (token);
      return token;
      // Takes everything up to the next ']'; end of input before it gives kind 458.
      case 9:
      while (true)
      {
        if (ch == ']' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 10; 
      }
      token.kind = 458;
      break;
      // After a ']', a second ']' is an escaped bracket and the text continues in state 11; any
      // other character ends a kind 5 token. For the text [a]]b], state 9 reads up to the first
      // ']', 10 sees the second, 11 reads b, and 10 ends after the last ']'.
      case 10:
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 11; 
      }
      token.kind = 5;
      break;
      case 11:
      while (true)
      {
        if (ch == ']' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 10; 
      }
      token.kind = 458;
      break;
      // Double-quoted text follows the same pattern: a doubled '"' stays inside, and a single
      // closing quote ends a kind 6 token in state 13.
      case 12:
      while (true)
      {
        if (ch == '"' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 13; 
      }
      token.kind = 458;
      break;
      case 13:
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 14; 
      }
      token.kind = 6;
      break;
      case 14:
      while (true)
      {
        if (ch == '"' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 13; 
      }
      token.kind = 458;
      break;
      // Hex digits are only 0-9 and lowercase a-f; an 'x' with no such digit after it gives kind
      // 458, and an uppercase letter ends the kind 7 token before it.
      case 15:
      if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 16; 
      }
      token.kind = 458;
      break;
      case 16:
      while (true)
      {
        if (!((ch >= '0' && ch <= '9') || ch >= 'a' && ch <= 'f')) break;
        sbVal.Append (valCh);
        NextCh ();
      }
      token.kind = 7;
      break;
      // Single-quoted text with doubled quotes, same pattern, ending as kind 8 in state 18.
      case 17:
      while (true)
      {
        if (ch == '\'' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '\'')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 18; 
      }
      token.kind = 458;
      break;
      case 18:
      if (ch == '\'')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 19; 
      }
      token.kind = 8;
      break;
      case 19:
      while (true)
      {
        if (ch == '\'' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '\'')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 18; 
      }
      token.kind = 458;
      break;
      // Quoted text reached from state 47 on a quote, ending as kind 9 in state 21, so the
      // character that led to state 47 directly before a quote gives kind 9 rather than kind 4.
      case 20:
      while (true)
      {
        if (ch == '\'' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '\'')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 21; 
      }
      token.kind = 458;
      break;
      case 21:
      if (ch == '\'')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 22; 
      }
      token.kind = 9;
      break;
      case 22:
      while (true)
      {
        if (ch == '\'' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '\'')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 21; 
      }
      token.kind = 458;
      break;
      // States 23 to 29 continue a token started in state 83 as an identifier run, bracketed text
      // or double-quoted text, each with doubled closing characters, and all end as kind 10.
      case 23:
      while (true)
      {
        if (ch != 0 && (ch < '#' || ch > '$') && (ch < '0' || ch > '9') && (ch < '@' || ch > 'Z') && ch != '_' && (ch < 'a' || ch > 'z') && (ch < 127 || ch > (char) 65535 )) break;
        sbVal.Append (valCh);
        NextCh ();
      }
      token.kind = 10;
      break;
      case 24:
      while (true)
      {
        if (ch == ']' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 25; 
      }
      token.kind = 458;
      break;
      case 25:
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 26; 
      }
      token.kind = 10;
      break;
      case 26:
      while (true)
      {
        if (ch == ']' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 25; 
      }
      token.kind = 458;
      break;
      case 27:
      while (true)
      {
        if (ch == '"' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 28; 
      }
      token.kind = 458;
      break;
      case 28:
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 29; 
      }
      token.kind = 10;
      break;
      case 29:
      while (true)
      {
        if (ch == '"' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 28; 
      }
      token.kind = 458;
      break;
      // States 30 to 36 are the same three forms after state 84, ending as kind 11.
      case 30:
      while (true)
      {
        if (ch != 0 && (ch < '#' || ch > '$') && (ch < '0' || ch > '9') && (ch < '@' || ch > 'Z') && ch != '_' && (ch < 'a' || ch > 'z') && (ch < 127 || ch > (char) 65535 )) break;
        sbVal.Append (valCh);
        NextCh ();
      }
      token.kind = 11;
      break;
      case 31:
      while (true)
      {
        if (ch == ']' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 32; 
      }
      token.kind = 458;
      break;
      case 32:
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 33; 
      }
      token.kind = 11;
      break;
      case 33:
      while (true)
      {
        if (ch == ']' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 32; 
      }
      token.kind = 458;
      break;
      case 34:
      while (true)
      {
        if (ch == '"' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 35; 
      }
      token.kind = 458;
      break;
      case 35:
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 36; 
      }
      token.kind = 11;
      break;
      case 36:
      while (true)
      {
        if (ch == '"' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 35; 
      }
      token.kind = 458;
      break;
      // States 37 to 43 are the same three forms after state 48, ending as kind 12.
      case 37:
      while (true)
      {
        if (ch != 0 && (ch < '#' || ch > '$') && (ch < '0' || ch > '9') && (ch < '@' || ch > 'Z') && ch != '_' && (ch < 'a' || ch > 'z') && (ch < 127 || ch > (char) 65535 )) break;
        sbVal.Append (valCh);
        NextCh ();
      }
      token.kind = 12;
      break;
      case 38:
      while (true)
      {
        if (ch == ']' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 39; 
      }
      token.kind = 458;
      break;
      case 39:
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 40; 
      }
      token.kind = 12;
      break;
      case 40:
      while (true)
      {
        if (ch == ']' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == ']')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 39; 
      }
      token.kind = 458;
      break;
      case 41:
      while (true)
      {
        if (ch == '"' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 42; 
      }
      token.kind = 458;
      break;
      case 42:
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 43; 
      }
      token.kind = 12;
      break;
      case 43:
      while (true)
      {
        if (ch == '"' || ch == -1)  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 42; 
      }
      token.kind = 458;
      break;
      // Identifier run entered from state 48 on '@'; the kind 13 token goes through CheckLiteral
      // like state 8.
      case 44:
      while (true)
      {
        if (ch != 0 && (ch < '#' || ch > '$') && (ch < '0' || ch > '9') && (ch < '@' || ch > 'Z') && ch != '_' && (ch < 'a' || ch > 'z') && (ch < 127 || ch > (char) 65535 )) break;
        sbVal.Append (valCh);
        NextCh ();
      }
      token.kind = 13;
      token.val = sbVal.ToString ();
      CheckLiteral (token);
      return token;
      // Integer digits: a '.' continues to the fraction in state 49, an 'e' to the exponent in
      // state 5, anything else ends a kind 2 integer.
      case 45:
      while (true)
      {
        if (ch < '0' || ch > '9')  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == '.')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 49; 
      }
      if (ch == 'e')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 5; 
      }
      token.kind = 2;
      break;
      // Differs from state 45 by also accepting 'x', which leads to the hex digits of states 15
      // and 16. Trace of 12.5e-3 when '1' led here: '2' to 45, '.' to 49, '5' to 50, 'e' to 52,
      // '-' to 56, '3' to 55, ending as kind 3 with val 12.5e-3.
      case 46:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 45; 
      }
      if (ch == '.')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 49; 
      }
      if (ch == 'e')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 5; 
      }
      if (ch == 'x')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 15; 
      }
      token.kind = 2;
      break;
      // An identifier character continues in state 8, a quote switches to the quoted form of state
      // 20, and otherwise the single character is a kind 4 token passed to CheckLiteral.
      case 47:
      if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 127 && ch <= (char) 65535 )
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 8; 
      }
      if (ch == '\'')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 20; 
      }
      token.kind = 4;
      token.val = sbVal.ToString ();
      CheckLiteral (token);
      return token;
      // Uses a narrower class than state 8 ('$' is left out and '@' goes to state 44), then picks
      // identifier, bracketed or quoted continuation; with none of these the single character is
      // kind 12.
      case 48:
      if (ch == 0 || ch == '#' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 127 && ch <= (char) 65535 )
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 37; 
      }
      if (ch == '[')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 38; 
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 41; 
      }
      if (ch == '@')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 44; 
      }
      token.kind = 12;
      break;
      // After the '.', digits go to state 50 and an 'e' straight to exponent state 51; a number
      // ending right after the '.' is still kind 3.
      case 49:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 50; 
      }
      if (ch == 'e')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 51; 
      }
      token.kind = 3;
      break;
      case 50:
      while (true)
      {
        if (ch < '0' || ch > '9')  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      if (ch == 'e')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 52; 
      }
      token.kind = 3;
      break;
      case 51:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 53; 
      }
      if (ch == '+' || ch == '-')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 54; 
      }
      token.kind = 458;
      break;
      // States 51, 54, 53 and 52, 56, 55 are the exponent after a bare '.' and after fraction
      // digits; both end as kind 3, and a sign without a digit after it gives 458.
      case 52:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 55; 
      }
      if (ch == '+' || ch == '-')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 56; 
      }
      token.kind = 458;
      break;
      case 53:
      while (true)
      {
        if (ch < '0' || ch > '9')  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      token.kind = 3;
      break;
      case 54:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 53; 
      }
      token.kind = 458;
      break;
      case 55:
      while (true)
      {
        if (ch < '0' || ch > '9')  break;
        sbVal.Append (valCh);
        NextCh ();
      }
      token.kind = 3;
      break;
      case 56:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 55; 
      }
      token.kind = 458;
      break;
      // States 57 to 81 are complete tokens whose characters are already consumed, so only the
      // kind is set.
      case 57:
      token.kind = 210;
      break;
      case 58:
      token.kind = 218;
      break;
      case 59:
      token.kind = 219;
      break;
      case 60:
      token.kind = 220;
      break;
      case 61:
      token.kind = 243;
      break;
      case 62:
      token.kind = 271;
      break;
      case 63:
      token.kind = 276;
      break;
      case 64:
      token.kind = 278;
      break;
      case 65:
      token.kind = 282;
      break;
      case 66:
      token.kind = 284;
      break;
      case 67:
      token.kind = 343;
      break;
      case 68:
      token.kind = 344;
      break;
      case 69:
      token.kind = 345;
      break;
      case 70:
      token.kind = 346;
      break;
      case 71:
      token.kind = 347;
      break;
      case 72:
      token.kind = 348;
      break;
      case 73:
      token.kind = 349;
      break;
      case 74:
      token.kind = 350;
      break;
      case 75:
      token.kind = 351;
      break;
      case 76:
      token.kind = 450;
      break;
      case 77:
      token.kind = 451;
      break;
      case 78:
      token.kind = 452;
      break;
      case 79:
      token.kind = 453;
      break;
      case 80:
      token.kind = 455;
      break;
      case 81:
      token.kind = 456;
      break;
      // A digit continues as a kind 3 number through state 1, a '*' forms a two-character token of
      // kind 343, otherwise the single character is kind 275.
      case 82:
      if (ch >= '0' && ch <= '9')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 1; 
      }
      if (ch == '*')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 67; 
      }
      token.kind = 275;
      break;
      // Identifier, bracketed or quoted text after this character becomes kind 10, '=' gives kind
      // 284, and the character alone is also kind 10.
      case 83:
      if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 127 && ch <= (char) 65535 )
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 23; 
      }
      if (ch == '[')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 24; 
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 27; 
      }
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 66; 
      }
      token.kind = 10;
      break;
      // Mirrors state 83 for kind 11, with ':' giving kind 276.
      case 84:
      if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 127 && ch <= (char) 65535 )
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 30; 
      }
      if (ch == '[')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 31; 
      }
      if (ch == '"')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 34; 
      }
      if (ch == ':')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 63; 
      }
      token.kind = 11;
      break;
      // States 85 to 92 each take an optional '=' that turns the one-character kind into a
      // two-character kind: here 263 alone or 346 with '='.
      case 85:
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 70; 
      }
      token.kind = 263;
      break;
      case 86:
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 74; 
      }
      token.kind = 264;
      break;
      case 87:
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 75; 
      }
      token.kind = 265;
      break;
      case 88:
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 68; 
      }
      token.kind = 266;
      break;
      case 89:
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 69; 
      }
      token.kind = 267;
      break;
      case 90:
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 73; 
      }
      token.kind = 268;
      break;
      case 91:
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 71; 
      }
      token.kind = 269;
      break;
      case 92:
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 72; 
      }
      token.kind = 270;
      break;
      // Two extensions, '>' to kind 450 and '=' to kind 452, otherwise kind 454.
      case 93:
      if (ch == '>')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 76; 
      }
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 78; 
      }
      token.kind = 454;
      break;
      // No single-character token exists here: without '=', '>' or '<' next, the result is kind
      // 458.
      case 94:
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 77; 
      }
      if (ch == '>')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 79; 
      }
      if (ch == '<')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 81; 
      }
      token.kind = 458;
      break;
      // Kind 457 alone or 455 with '='.
      case 95:
      if (ch == '=')
      {
      sbVal.Append (valCh);
      NextCh ();
      goto case 80;
      }
      token.kind = 457;
      break;
    }
    // Every path that leaves the switch with break sets val from the collected text, kind 458
    // results included.
    token.val = sbVal.ToString ();
    return token;
  }

  /// <summary>
  /// Tries to read a nested comment made of the current '/' and a following '*', returning a kind
  /// 208 comment token whose val includes both delimiters, or null.
  /// </summary>
  protected Token ScanBlockComment ()
  {
    Token commentResult = new Token ();
    commentResult.kind = 208;
    commentResult.pos.pos = pos;
    commentResult.pos.col = pos - lineStart + 1;
    commentResult.pos.line = line;
    commentResult.comment = true;
    int level = 1;
    // The starting line, line start, pos, buffer position and current character are kept so the
    // one-character lookahead can be undone.
    int b = line;
    StringBuilder sb = new StringBuilder ();
    sb.Append (valCh);
    int b1 = lineStart;
    int p1 = this.pos;
    int p = fBuffer.Pos;
    int chBack = ch;
    char chValBack = valCh;
    NextCh ();
    if (ch == '*')
    {
    sb.Append (valCh);
    NextCh ();
    while (true)
    {
      if (ch == '*')
      {
      sb.Append ('*');
      NextCh ();
      if (ch == '/')
      {
        level--;
        if (level == 0)
        {
          // oldEols records how many lines the comment spanned, counted from the line where it
          // started.
          this.oldEols = line - b;
          sb.Append ('/');
          NextCh ();
          commentResult.val = sb.ToString ();
          return commentResult;
        }
        sb.Append ('/');
        NextCh ();
      }
      }
      else
      if (ch == '/')
      {
      sb.Append ('/');
      NextCh ();
      if (ch == '*')
      {
        level++;
        sb.Append ('*');
        NextCh ();
      }
      }
      else
      if (ch == -1)
      {
      // End of input inside the comment returns null and yields no token.
      return null;
      }
      else
      {
      sb.Append (valCh);
      NextCh ();
      }
    }
    }
    else
    {
    // Not a comment: a '\r' lookahead also sets line and lineStart back before pos and the buffer
    // position are reset, so the '/' becomes the current character again.
    if (ch == '\r')
    {
      this.line--;
      this.lineStart = b1;
    }
    this.pos = p1;
    fBuffer.Pos = p;
    }
    // Restoring ch and valCh completes the undo of the lookahead for NextToken.
    ch = chBack;
    valCh = chValBack;
    return null;
  }

  /// <summary>
  /// Returns a comment token of kind 209 for "--" up to and including the next line break, or
  /// null if the second character is not '-'. A comment on the last line with no line break
  /// reaches end of input and yields null.
  /// </summary>
  protected Token ScanLineComment ()
  {
    Token commentResult = new Token ();
    commentResult.kind = 209;
    commentResult.pos.pos = pos;
    commentResult.pos.col = pos - lineStart + 1;
    commentResult.pos.line = line;
    commentResult.comment = true;
    // level and b follow the same scheme as ScanBlockComment, with b the line where the comment
    // starts.
    int level = 1;
    int b = line;
    StringBuilder sb = new StringBuilder ();
    sb.Append (valCh);
    int b1 = lineStart;
    int p1 = this.pos;
    // Saved so that a '-' not followed by another '-' can be given back to NextToken.
    int p = fBuffer.Pos;
    int chBack = ch;
    char chValBack = valCh;
    NextCh ();
    if (ch == '-')
    {
    sb.Append (valCh);
    NextCh ();
    while (true)
    {
      // A '\r' or a '\n' ends the comment; level starts at 1, so the first line break always closes
      // it and the nested branch is not reached.
      if (ch == '\r' || ch == '\n')
      {
      level--;
      if (level == 0)
      {
        this.oldEols = line - b;
        // Only the one break character is consumed and appended, so for a CR LF pair the LF is
        // left for the next call.
        sb.Append (valCh);
        NextCh ();
        commentResult.val = sb.ToString ();
        return commentResult;
      }
      sb.Append ('\r');
      NextCh ();
      }
      else
      if (ch == -1)
      {
      return null;
      }
      else
      {
      sb.Append (valCh);
      NextCh ();
      }
    }
    }
    else
    {
    // Same undo as in ScanBlockComment: line and lineStart are set back after a '\r' lookahead,
    // then pos and the buffer position.
    if (ch == '\r')
    {
      this.line--;
      this.lineStart = b1;
    }
    this.pos = p1;
    fBuffer.Pos = p;
    }
    ch = chBack;
    valCh = chValBack;
    return null;
  }
}
}
