/*
 * Splits query text into tokens with a state machine on top of BaseScanner's character stream.
 * InitInternal fills two per-character tables: ignore marks characters NextToken skips, and start
 * maps the first character of a token to an entry state. NextToken skips ignored characters, tries
 * ReadLineComment and ReadBlockComment, then runs its switch from the entry state, appending each
 * consumed character to a buffer until a state fixes the kind. Tokens that end in the identifier
 * states, and single-quoted strings, go through CheckLiteral, which maps lowercased text to a
 * keyword kind. All methods share the base class cursor fields ch, valCh, pos, line, lineStart and
 * fBuffer.Pos.
 */
using System;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class QueryScanner : CyviNix.SyveVio.BaseScanner
{
  /// <summary>
  /// Equals 2 to the 16th, one more than 65535, the highest code IsIdentifierChar accepts.
  /// </summary>
  public const int CharRangeMax = 65536;
  /// <summary>
  /// NextToken writes the literal 254 rather than this name for every unrecognized or unterminated
  /// token; ErrorTokenAlt carries the same value.
  /// </summary>
  public const int ErrorToken = 254;
  public const int ErrorTokenAlt = 254;
  /// <summary>
  /// Names for kinds 0 through 102. NextToken assigns kinds with literals; only TokenKind101 and
  /// TokenKind102 are used by name, as the kinds of line and block comment tokens. Kinds above 102,
  /// such as the operator and keyword kinds, have no named constant.
  /// </summary>
  public const int TokenKind0 = 0;
  public const int TokenKind1 = 1;
  public const int TokenKind2 = 2;
  public const int TokenKind3 = 3;
  public const int TokenKind4 = 4;
  public const int TokenKind5 = 5;
  public const int TokenKind6 = 6;
  public const int TokenKind7 = 7;
  public const int TokenKind8 = 8;
  public const int TokenKind9 = 9;
  public const int TokenKind10 = 10;
  public const int TokenKind11 = 11;
  public const int TokenKind12 = 12;
  public const int TokenKind13 = 13;
  public const int TokenKind14 = 14;
  public const int TokenKind15 = 15;
  public const int TokenKind16 = 16;
  public const int TokenKind17 = 17;
  public const int TokenKind18 = 18;
  public const int TokenKind19 = 19;
  public const int TokenKind20 = 20;
  public const int TokenKind21 = 21;
  public const int TokenKind22 = 22;
  public const int TokenKind23 = 23;
  public const int TokenKind24 = 24;
  public const int TokenKind25 = 25;
  public const int TokenKind26 = 26;
  public const int TokenKind27 = 27;
  public const int TokenKind28 = 28;
  public const int TokenKind29 = 29;
  public const int TokenKind30 = 30;
  public const int TokenKind31 = 31;
  public const int TokenKind32 = 32;
  public const int TokenKind33 = 33;
  public const int TokenKind34 = 34;
  public const int TokenKind35 = 35;
  public const int TokenKind36 = 36;
  public const int TokenKind37 = 37;
  public const int TokenKind38 = 38;
  public const int TokenKind39 = 39;
  public const int TokenKind40 = 40;
  public const int TokenKind41 = 41;
  public const int TokenKind42 = 42;
  public const int TokenKind43 = 43;
  public const int TokenKind44 = 44;
  public const int TokenKind45 = 45;
  public const int TokenKind46 = 46;
  public const int TokenKind47 = 47;
  public const int TokenKind48 = 48;
  public const int TokenKind49 = 49;
  public const int TokenKind50 = 50;
  public const int TokenKind51 = 51;
  public const int TokenKind52 = 52;
  public const int TokenKind53 = 53;
  public const int TokenKind54 = 54;
  public const int TokenKind55 = 55;
  public const int TokenKind56 = 56;
  public const int TokenKind57 = 57;
  public const int TokenKind58 = 58;
  public const int TokenKind59 = 59;
  public const int TokenKind60 = 60;
  public const int TokenKind61 = 61;
  public const int TokenKind62 = 62;
  public const int TokenKind63 = 63;
  public const int TokenKind64 = 64;
  public const int TokenKind65 = 65;
  public const int TokenKind66 = 66;
  public const int TokenKind67 = 67;
  public const int TokenKind68 = 68;
  public const int TokenKind69 = 69;
  public const int TokenKind70 = 70;
  public const int TokenKind71 = 71;
  public const int TokenKind72 = 72;
  public const int TokenKind73 = 73;
  public const int TokenKind74 = 74;
  public const int TokenKind75 = 75;
  public const int TokenKind76 = 76;
  public const int TokenKind77 = 77;
  public const int TokenKind78 = 78;
  public const int TokenKind79 = 79;
  public const int TokenKind80 = 80;
  public const int TokenKind81 = 81;
  public const int TokenKind82 = 82;
  public const int TokenKind83 = 83;
  public const int TokenKind84 = 84;
  public const int TokenKind85 = 85;
  public const int TokenKind86 = 86;
  public const int TokenKind87 = 87;
  public const int TokenKind88 = 88;
  public const int TokenKind89 = 89;
  public const int TokenKind90 = 90;
  public const int TokenKind91 = 91;
  public const int TokenKind92 = 92;
  public const int TokenKind93 = 93;
  public const int TokenKind94 = 94;
  public const int TokenKind95 = 95;
  public const int TokenKind96 = 96;
  public const int TokenKind97 = 97;
  public const int TokenKind98 = 98;
  public const int TokenKind99 = 99;
  public const int TokenKind100 = 100;
  public const int TokenKind101 = 101;
  public const int TokenKind102 = 102;

  /// <summary>
  /// Keyword texts paired by position with KeywordKinds: index i here goes with KeywordKinds[i].
  /// CheckLiteral compares them with == against lowercased token text, so an entry matches only if
  /// it equals that lowercased form, and the first equal entry wins. Inserting or removing an entry
  /// shifts every later pairing unless KeywordKinds changes at the same index.
  /// </summary>
  private static string[] Keywords = new string[] {
    ResourceStrings.GetInternedString("", 57844), ResourceStrings.GetInternedString("", 62868), ResourceStrings.GetInternedString("", 57976), ResourceStrings.GetInternedString("", 58069), ResourceStrings.GetInternedString("", 59496),
    ResourceStrings.GetInternedString("", 57886), ResourceStrings.GetInternedString("", 57613), ResourceStrings.GetInternedString("", 62101), ResourceStrings.GetInternedString("", 59081), ResourceStrings.GetInternedString("", 62909),
    ResourceStrings.GetInternedString("", 59562), ResourceStrings.GetInternedString("", 61793), ResourceStrings.GetInternedString("", 61109), ResourceStrings.GetInternedString("", 63413), ResourceStrings.GetInternedString("", 63645),
    ResourceStrings.GetInternedString("", 58858), ResourceStrings.GetInternedString("", 60781), ResourceStrings.GetInternedString("", 58926), ResourceStrings.GetInternedString("", 62164), ResourceStrings.GetInternedString("", 60930),
    ResourceStrings.GetInternedString("", 60005), ResourceStrings.GetInternedString("", 62576), ResourceStrings.GetInternedString("", 58934), ResourceStrings.GetInternedString("", 60201), ResourceStrings.GetInternedString("", 59331),
    ResourceStrings.GetInternedString("", 57622), ResourceStrings.GetInternedString("", 61538), ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 58836), ResourceStrings.GetInternedString("", 61180),
    ResourceStrings.GetInternedString("", 58624), ResourceStrings.GetInternedString("", 62375), ResourceStrings.GetInternedString("", 62431), ResourceStrings.GetInternedString("", 60995), ResourceStrings.GetInternedString("", 59856),
    ResourceStrings.GetInternedString("", 58589), ResourceStrings.GetInternedString("", 60273), ResourceStrings.GetInternedString("", 62534), ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 59022),
    ResourceStrings.GetInternedString("", 59568), ResourceStrings.GetInternedString("", 60577), ResourceStrings.GetInternedString("", 57783), ResourceStrings.GetInternedString("", 57629), ResourceStrings.GetInternedString("", 63719),
    ResourceStrings.GetInternedString("", 61341), ResourceStrings.GetInternedString("", 59891), ResourceStrings.GetInternedString("", 58765), ResourceStrings.GetInternedString("", 62324), ResourceStrings.GetInternedString("", 63742),
    ResourceStrings.GetInternedString("", 57693), ResourceStrings.GetInternedString("", 59328), ResourceStrings.GetInternedString("", 61922), ResourceStrings.GetInternedString("", 59246), ResourceStrings.GetInternedString("", 61216),
    ResourceStrings.GetInternedString("", 63355), ResourceStrings.GetInternedString("", 58761), ResourceStrings.GetInternedString("", 58260), ResourceStrings.GetInternedString("", 60508), ResourceStrings.GetInternedString("", 57760),
    ResourceStrings.GetInternedString("", 58291), ResourceStrings.GetInternedString("", 61673), ResourceStrings.GetInternedString("", 62594), ResourceStrings.GetInternedString("", 60257), ResourceStrings.GetInternedString("", 62973),
    ResourceStrings.GetInternedString("", 57892), ResourceStrings.GetInternedString("", 60867), ResourceStrings.GetInternedString("", 59521), ResourceStrings.GetInternedString("", 59357), ResourceStrings.GetInternedString("", 60536),
    ResourceStrings.GetInternedString("", 60063), ResourceStrings.GetInternedString("", 59828), ResourceStrings.GetInternedString("", 58994), ResourceStrings.GetInternedString("", 63424), ResourceStrings.GetInternedString("", 59356),
    ResourceStrings.GetInternedString("", 63422), ResourceStrings.GetInternedString("", 57630), ResourceStrings.GetInternedString("", 58949), ResourceStrings.GetInternedString("", 60608), ResourceStrings.GetInternedString("", 58837),
    ResourceStrings.GetInternedString("", 61063), ResourceStrings.GetInternedString("", 58124), ResourceStrings.GetInternedString("", 59895), ResourceStrings.GetInternedString("", 58438), ResourceStrings.GetInternedString("", 57889),
    ResourceStrings.GetInternedString("", 62989), ResourceStrings.GetInternedString("", 59087), ResourceStrings.GetInternedString("", 57869), ResourceStrings.GetInternedString("", 61304), ResourceStrings.GetInternedString("", 59264),
    ResourceStrings.GetInternedString("", 60511), ResourceStrings.GetInternedString("", 62691), ResourceStrings.GetInternedString("", 60161), ResourceStrings.GetInternedString("", 58445), ResourceStrings.GetInternedString("", 58772),
    ResourceStrings.GetInternedString("", 59578), ResourceStrings.GetInternedString("", 62693), ResourceStrings.GetInternedString("", 60264), ResourceStrings.GetInternedString("", 58845), ResourceStrings.GetInternedString("", 62370),
    ResourceStrings.GetInternedString("", 60658), ResourceStrings.GetInternedString("", 62833), ResourceStrings.GetInternedString("", 59126), ResourceStrings.GetInternedString("", 58152), ResourceStrings.GetInternedString("", 62088),
    ResourceStrings.GetInternedString("", 58023), ResourceStrings.GetInternedString("", 58227), ResourceStrings.GetInternedString("", 62667), ResourceStrings.GetInternedString("", 60695), ResourceStrings.GetInternedString("", 58260),
    ResourceStrings.GetInternedString("", 57715), ResourceStrings.GetInternedString("", 59809), ResourceStrings.GetInternedString("", 60570), ResourceStrings.GetInternedString("", 57961), ResourceStrings.GetInternedString("", 62836),
    ResourceStrings.GetInternedString("", 59921), ResourceStrings.GetInternedString("", 57803), ResourceStrings.GetInternedString("", 63021), ResourceStrings.GetInternedString("", 57783), ResourceStrings.GetInternedString("", 60275),
    ResourceStrings.GetInternedString("", 61627), ResourceStrings.GetInternedString("", 59550), ResourceStrings.GetInternedString("", 61541), ResourceStrings.GetInternedString("", 61467), ResourceStrings.GetInternedString("", 59853),
    ResourceStrings.GetInternedString("", 58443), ResourceStrings.GetInternedString("", 63718), ResourceStrings.GetInternedString("", 60660), ResourceStrings.GetInternedString("", 60451), ResourceStrings.GetInternedString("", 61522),
    ResourceStrings.GetInternedString("", 61564), ResourceStrings.GetInternedString("", 61050), ResourceStrings.GetInternedString("", 58162), ResourceStrings.GetInternedString("", 58104), ResourceStrings.GetInternedString("", 58381),
    ResourceStrings.GetInternedString("", 61655), ResourceStrings.GetInternedString("", 62207), ResourceStrings.GetInternedString("", 58856), ResourceStrings.GetInternedString("", 62291), ResourceStrings.GetInternedString("", 63124),
    ResourceStrings.GetInternedString("", 61715), ResourceStrings.GetInternedString("", 61958), ResourceStrings.GetInternedString("", 62739), ResourceStrings.GetInternedString("", 62460), ResourceStrings.GetInternedString("", 63429),
    ResourceStrings.GetInternedString("", 63301), ResourceStrings.GetInternedString("", 61813), ResourceStrings.GetInternedString("", 63420), ResourceStrings.GetInternedString("", 63017), ResourceStrings.GetInternedString("", 62789),
    ResourceStrings.GetInternedString("", 59602), ResourceStrings.GetInternedString("", 60905), ResourceStrings.GetInternedString("", 58190), ResourceStrings.GetInternedString("", 63254), ResourceStrings.GetInternedString("", 61744),
    ResourceStrings.GetInternedString("", 61878), ResourceStrings.GetInternedString("", 59345), ResourceStrings.GetInternedString("", 63565), ResourceStrings.GetInternedString("", 59095), ResourceStrings.GetInternedString("", 59783),
    ResourceStrings.GetInternedString("", 61115), ResourceStrings.GetInternedString("", 60396), ResourceStrings.GetInternedString("", 60714), ResourceStrings.GetInternedString("", 61908), ResourceStrings.GetInternedString("", 63283),
    ResourceStrings.GetInternedString("", 58733), ResourceStrings.GetInternedString("", 58052), ResourceStrings.GetInternedString("", 62696), ResourceStrings.GetInternedString("", 58341), ResourceStrings.GetInternedString("", 57646),
    ResourceStrings.GetInternedString("", 63075), ResourceStrings.GetInternedString("", 62447), ResourceStrings.GetInternedString("", 62763), ResourceStrings.GetInternedString("", 62710), ResourceStrings.GetInternedString("", 58144),
    ResourceStrings.GetInternedString("", 62928), ResourceStrings.GetInternedString("", 58974), ResourceStrings.GetInternedString("", 61839), ResourceStrings.GetInternedString("", 60346), ResourceStrings.GetInternedString("", 61857),
    ResourceStrings.GetInternedString("", 60149), ResourceStrings.GetInternedString("", 59673), ResourceStrings.GetInternedString("", 61368), ResourceStrings.GetInternedString("", 62407), ResourceStrings.GetInternedString("", 60687),
    ResourceStrings.GetInternedString("", 61969), ResourceStrings.GetInternedString("", 61376), ResourceStrings.GetInternedString("", 58806), ResourceStrings.GetInternedString("", 57448), ResourceStrings.GetInternedString("", 59089),
    ResourceStrings.GetInternedString("", 61016), ResourceStrings.GetInternedString("", 60816), ResourceStrings.GetInternedString("", 63334), ResourceStrings.GetInternedString("", 62305), ResourceStrings.GetInternedString("", 62319),
    ResourceStrings.GetInternedString("", 61708), ResourceStrings.GetInternedString("", 57987), ResourceStrings.GetInternedString("", 63462), ResourceStrings.GetInternedString("", 63303), ResourceStrings.GetInternedString("", 62193),
    ResourceStrings.GetInternedString("", 58245), ResourceStrings.GetInternedString("", 57796), ResourceStrings.GetInternedString("", 57501), ResourceStrings.GetInternedString("", 62284), ResourceStrings.GetInternedString("", 61777),
    ResourceStrings.GetInternedString("", 62455), ResourceStrings.GetInternedString("", 63421), ResourceStrings.GetInternedString("", 57474), ResourceStrings.GetInternedString("", 61699), ResourceStrings.GetInternedString("", 59314),
    ResourceStrings.GetInternedString("", 62385), ResourceStrings.GetInternedString("", 62420), ResourceStrings.GetInternedString("", 60405), ResourceStrings.GetInternedString("", 59249)
  };

  /// <summary>
  /// Kind for each Keywords entry at the same index. The numbers run from 15 upward with gaps; the
  /// skipped values 101 to 105, 112 to 115, 117, 127 to 132, 151, 155 and 157, plus 248 to 254
  /// above the last entry, are the kinds produced by NextToken's punctuation states, the comment
  /// readers, the error state and CheckLiteral's two fallback strings, so keyword kinds do not
  /// collide with them.
  /// </summary>
  private static readonly int[] KeywordKinds = new int[] {
    15, 16, 17, 18, 19, 20, 21, 22, 23, 24,
    25, 26, 27, 28, 29, 30, 31, 32, 33, 34,
    35, 36, 37, 38, 39, 40, 41, 42, 43, 44,
    45, 46, 47, 48, 49, 50, 51, 52, 53, 54,
    55, 56, 57, 58, 59, 60, 61, 62, 63, 64,
    65, 66, 67, 68, 69, 70, 71, 72, 73, 74,
    75, 76, 77, 78, 79, 80, 81, 82, 83, 84,
    85, 86, 87, 88, 89, 90, 91, 92, 93, 94,
    95, 96, 97, 98, 99, 100,
    106, 107, 108, 109, 110, 111,
    116,
    118, 119, 120, 121, 122, 123, 124, 125, 126,
    133, 134, 135, 136, 137, 138, 139, 140, 141, 142,
    143, 144, 145, 146, 147, 148, 149, 150,
    152, 153, 154,
    156,
    158, 159, 160, 161, 162, 163, 164, 165, 166, 167,
    168, 169, 170, 171, 172, 173, 174, 175, 176, 177,
    178, 179, 180, 181, 182, 183, 184, 185, 186, 187,
    188, 189, 190, 191, 192, 193, 194, 195, 196, 197,
    198, 199, 200, 201, 202, 203, 204, 205, 206, 207,
    208, 209, 210, 211, 212, 213, 214, 215, 216, 217,
    218, 219, 220, 221, 222, 223, 224, 225, 226, 227,
    228, 229, 230, 231, 232, 233, 234, 235, 236, 237,
    238, 239, 240, 241, 242, 243, 244, 245, 246, 247
  };

  /// <summary>
  /// Fills ignore and start. Codes 1 to 32 and 160, the no-break space, are marked ignorable, but
  /// they also map to state 0, so when AllowSpaces is false NextToken turns each of them into a
  /// one-character error token of kind 254.
  /// </summary>
  public override void InitInternal()
  {
    // Code 0 is not ignorable and has no start entry; IsIdentifierChar accepts it, so it is read
    // as part of an identifier.
    for (int i = 1; i <= 32; ++i) ignore[i] = true;
    ignore[160] = true;

    // Characters with no explicit entry below, such as letters, '_', '$' and '~', begin in state
    // 8, the identifier loop.
    start.DefaultState = 8;
    // State 0 is the error state: the one character NextToken has already consumed becomes a token
    // of kind 254.
    for (int i = 1; i <= 32; ++i) start[i] = 0;
    // '!' enters state 64, which accepts only '!=' as kind 249; a lone '!' becomes an error token.
    start[33] = 64;
    // A double quote starts double-quoted text in state 9; the single quote below starts
    // single-quoted text in state 12.
    start[34] = 9;
    start[35] = 0;
    start[37] = 59;
    start[38] = 0;
    start[39] = 12;
    start[40] = 49;
    start[41] = 50;
    start[42] = 51;
    start[43] = 54;
    start[44] = 29;
    start[45] = 55;
    start[46] = 68;
    start[47] = 58;
    // Every digit enters state 30, the integer state, which can continue into a fraction or an
    // exponent.
    start[48] = 30;
    start[49] = 30;
    start[50] = 30;
    start[51] = 30;
    start[52] = 30;
    start[53] = 30;
    start[54] = 30;
    start[55] = 30;
    start[56] = 30;
    start[57] = 30;
    // ':' here, '?' (63) and '@' (64) each start a prefixed form: followed by an identifier
    // character or a double quote they read a name or a quoted name, and alone they still give a
    // token, of kinds 11, 10 and 12.
    start[58] = 34;
    start[59] = 48;
    // '<', '=' and '>' enter states that look one character further for two-character operators
    // such as '<>', '<=', '=>' and '>='.
    start[60] = 71;
    start[61] = 70;
    start[62] = 72;
    start[63] = 69;
    start[64] = 35;
    start[91] = 0;
    start[92] = 0;
    start[93] = 0;
    start[94] = 0;
    start[96] = 0;
    // Only lowercase 'n', 'u' and 'x' go to the prefixed-string states 31, 32 and 33; uppercase N,
    // U and X take the default identifier state.
    start[110] = 31;
    start[117] = 32;
    start[120] = 33;
    start[123] = 60;
    // A single '|' leads to state 56, where only '||' is accepted, as kind 129.
    start[124] = 56;
    start[125] = 61;
    start[160] = 0;
  }

  /// <summary>
  /// Turns an identifier-like token into a keyword kind: lowercases t.val with the invariant
  /// culture, scans Keywords linearly and copies the kind at the first matching index. If nothing
  /// matches, two more strings are tried, giving kinds 115 and 132; otherwise t.kind stays as the
  /// caller set it. t.val itself is not changed. NextToken calls this from states 8, 31, 32, 33 and
  /// 36 right after setting t.val, and for single-quoted strings the quotes are part of the
  /// compared text.
  /// </summary>
  public override void CheckLiteral(Token t)
  {
    string value = t.val.ToLowerInvariant();
    for (int i = 0; i < Keywords.Length; i++)
    {
      if (value == Keywords[i])
      {
        t.kind = KeywordKinds[i];
        return;
      }
    }
    // Reached only when no Keywords entry matched; the first of these two comparisons that
    // succeeds decides the kind.
    if (value == ResourceStrings.GetInternedString("", 60629)) t.kind = 115;
    else if (value == ResourceStrings.GetInternedString("", 59917)) t.kind = 132;
  }

  /// <summary>
  /// Returns the static array that CheckLiteral searches, not a copy.
  /// </summary>
  public override string[] GetKeywords()
  {
    return Keywords;
  }

  /// <summary>
  /// Accepts code 0, '$', ASCII digits and letters, '_', codes 126 to 159 and everything from 161
  /// to 65535. So '~' and most non-ASCII characters count as identifier characters, while the
  /// no-break space 160 and end of input -1 do not. Because digits pass, a name such as 'a1' stays
  /// one token once the identifier loop has started.
  /// </summary>
  private static bool IsIdentifierChar(int c)
  {
    return c == 0 || c == '$' || (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || c == '_' || (c >= 'a' && c <= 'z') || (c >= 126 && c <= 159) || (c >= 161 && c <= 65535);
  }

  /// <summary>
  /// Produces one token per call from the current position. It first skips ignorable characters and
  /// returns a comment token if one starts here. Otherwise it records the start position, consumes
  /// the first character and runs the state switch. Each case either consumes another character and
  /// jumps with continue, or sets token.kind and leaves the loop, and the text consumed so far
  /// becomes token.val. At end of input it returns kind 0.
  /// </summary>
  public override Token NextToken()
  {
    // The ch != -1 test comes first so that -1, the end-of-input value, is never looked up in
    // ignore.
    if (AllowSpaces)
    {
      while (ch != -1 && ignore[ch]) NextCh();
    }

    // Comments are returned as tokens, not skipped. Each reader restores the scanner position and
    // returns null when the look-ahead does not open a comment, so after a failed '-' check ch is
    // '-' again and the '/' test below is false.
    if (AllowComments)
    {
      Token tempToken = null;
      if (ch == '-') tempToken = ReadLineComment();
      if (tempToken != null) return tempToken;
      if (ch == '/') tempToken = ReadBlockComment();
      if (tempToken != null) return tempToken;
    }

    StringBuilder sb = new StringBuilder();
    Token token = new Token();
    token.pos.pos = pos;
    // The column is 1-based: with lineStart 10 and pos 13 the column is 4.
    token.pos.col = pos - lineStart + 1;
    token.pos.line = line;
    int state;
    // End of input goes to state -1; any other character takes its entry state from start.
    if (ch == -1) state = -1; else state = (int)start[ch];
    // The first character is appended and consumed before the switch, so every state sees ch as
    // the next unread character, and an error token from state 0 holds exactly one character.
    sb.Append(valCh);
    NextCh();

    // Inside the switch, continue restarts this loop with the new state, while break leaves the
    // switch and the break after it ends the loop, so each pass either moves to another state or
    // fixes the kind.
    for (;;)
    {
      switch (state)
      {
        case -1: { token.kind = 0; break; }
        case 0: { token.kind = 254; break; } // NextCh already done
        // Fraction digits after a leading '.', as in '.25'; an 'e' moves on to the exponent states
        // 2 to 4, all of which end in kind 3.
        case 1:
          while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
          if (ch == 'e') {sb.Append(valCh); NextCh(); state = 2; continue;}
          token.kind = 3; break;
        // Right after the 'e' a digit or a sign must follow; for '.5e' followed by 'x' the result
        // is an error token holding '.5e'.
        case 2:
          if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); state = 4; continue;}
          if (ch == '+' || ch == '-') {sb.Append(valCh); NextCh(); state = 3; continue;}
          token.kind = 254; break;
        case 3:
          if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); state = 4; continue;}
          token.kind = 254; break;
        case 4:
          while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
          token.kind = 3; break;
        // States 5 to 7 read the exponent of an integer with no fraction, so '3e5' and '3e-5' end
        // as kind 3, not the integer kind 2.
        case 5:
          if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); state = 7; continue;}
          if (ch == '+' || ch == '-') {sb.Append(valCh); NextCh(); state = 6; continue;}
          token.kind = 254; break;
        case 6:
          if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); state = 7; continue;}
          token.kind = 254; break;
        case 7:
          while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
          token.kind = 3; break;
        // Identifier loop: consumes every character IsIdentifierChar accepts, sets kind 4 and lets
        // CheckLiteral replace it with a keyword kind. It returns here because val is already set.
        case 8:
          while (IsIdentifierChar(ch)) {sb.Append(valCh); NextCh();}
          token.kind = 4; token.val = sb.ToString(); CheckLiteral(token); return token;
        // Double-quoted text, kind 5. State 10 follows a closing quote, and a second quote right
        // after it is a doubled quote inside the text, so state 11 reads on and "a""b" is one
        // token. If input ends before a closing quote, the token is kind 254 and holds everything
        // read.
        case 9:
          while (ch != '\"' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 10; continue;}
          token.kind = 254; break;
        case 10:
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 11; continue;}
          token.kind = 5; break;
        case 11:
          while (ch != '\"' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 10; continue;}
          token.kind = 254; break;
        // Single-quoted text that loops with state 36, where '' is an embedded quote; the finished
        // token is kind 6 and goes through CheckLiteral with its quotes.
        case 12:
          while (ch != '\'' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 36; continue;}
          token.kind = 254; break;
        // After n' the same quoted form is read, ending in state 37 with kind 7.
        case 13:
          while (ch != '\'' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 37; continue;}
          token.kind = 254; break;
        // After u& a single quote must follow or the token is an error; the quoted part then ends
        // in state 38 with kind 8.
        case 14:
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 15; continue;}
          token.kind = 254; break;
        case 15:
          while (ch != '\'' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 38; continue;}
          token.kind = 254; break;
        // After x' quoted text is read, ending in state 39 with kind 9.
        case 16:
          while (ch != '\'' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 39; continue;}
          token.kind = 254; break;
        // States 17 to 20 follow a '?': a name, or a double-quoted name with doubled quotes, both
        // of kind 10. States 21 to 24 do the same after ':' with kind 11, and states 25 to 28
        // after '@' with kind 12.
        case 17:
          while (IsIdentifierChar(ch)) {sb.Append(valCh); NextCh();}
          token.kind = 10; break;
        case 18:
          while (ch != '\"' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 19; continue;}
          token.kind = 254; break;
        case 19:
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 20; continue;}
          token.kind = 10; break;
        case 20:
          while (ch != '\"' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 19; continue;}
          token.kind = 254; break;
        case 21:
          while (IsIdentifierChar(ch)) {sb.Append(valCh); NextCh();}
          token.kind = 11; break;
        case 22:
          while (ch != '\"' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 23; continue;}
          token.kind = 254; break;
        case 23:
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 24; continue;}
          token.kind = 11; break;
        case 24:
          while (ch != '\"' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 23; continue;}
          token.kind = 254; break;
        case 25:
          while (IsIdentifierChar(ch)) {sb.Append(valCh); NextCh();}
          token.kind = 12; break;
        case 26:
          while (ch != '\"' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 27; continue;}
          token.kind = 254; break;
        case 27:
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 28; continue;}
          token.kind = 12; break;
        case 28:
          while (ch != '\"' && ch != -1) {sb.Append(valCh); NextCh();}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 27; continue;}
          token.kind = 254; break;
        // ',' is a one-character token of kind 14.
        case 29:
          {token.kind = 14; break;}
        // Integer state: digits alone give kind 2. A '.' moves to state 40 and a lowercase 'e' to
        // state 5, both leading to kind 3. For '12.5e-3' the path is 30, 40, 41, 43, 47, 46. An
        // uppercase 'E' ends the integer, so '12E3' gives 12 and then an identifier.
        case 30:
          while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
          if (ch == '.') {sb.Append(valCh); NextCh(); state = 40; continue;}
          if (ch == 'e') {sb.Append(valCh); NextCh(); state = 5; continue;}
          token.kind = 2; break;
        // After a lowercase 'n', an identifier character falls back to the identifier loop, so
        // 'name' is an identifier, while a single quote starts a prefixed string. 'n' alone still
        // goes through CheckLiteral. States 32 and 33 work the same way for 'u' and 'x'.
        case 31:
          if (IsIdentifierChar(ch)) {sb.Append(valCh); NextCh(); state = 8; continue;}
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 13; continue;}
          token.kind = 4; token.val = sb.ToString(); CheckLiteral(token); return token;
        case 32:
          if (IsIdentifierChar(ch)) {sb.Append(valCh); NextCh(); state = 8; continue;}
          if (ch == '&') {sb.Append(valCh); NextCh(); state = 14; continue;}
          token.kind = 4; token.val = sb.ToString(); CheckLiteral(token); return token;
        case 33:
          if (IsIdentifierChar(ch)) {sb.Append(valCh); NextCh(); state = 8; continue;}
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 16; continue;}
          token.kind = 4; token.val = sb.ToString(); CheckLiteral(token); return token;
        // ':' alone gives kind 11; '@' alone in state 35 gives kind 12.
        case 34:
          if (IsIdentifierChar(ch)) {sb.Append(valCh); NextCh(); state = 21; continue;}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 22; continue;}
          token.kind = 11; break;
        case 35:
          if (IsIdentifierChar(ch)) {sb.Append(valCh); NextCh(); state = 25; continue;}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 26; continue;}
          token.kind = 12; break;
        // A closing single quote has been read. A second quote right after it goes back to state
        // 12 as an embedded quote, so 'it''s' is one token of kind 6.
        case 36:
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 12; continue;}
          token.kind = 6; token.val = sb.ToString(); CheckLiteral(token); return token;
        case 37:
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 13; continue;}
          token.kind = 7; break;
        case 38:
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 15; continue;}
          token.kind = 8; break;
        case 39:
          if (ch == '\'') {sb.Append(valCh); NextCh(); state = 16; continue;}
          token.kind = 9; break;
        // After digits and a '.', a digit continues the fraction and an 'e' starts an exponent;
        // anything else still ends the token as kind 3, so '12.' is a real number.
        case 40:
          if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); state = 41; continue;}
          if (ch == 'e') {sb.Append(valCh); NextCh(); state = 42; continue;}
          token.kind = 3; break;
        case 41:
          while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
          if (ch == 'e') {sb.Append(valCh); NextCh(); state = 43; continue;}
          token.kind = 3; break;
        // States 42 to 47 mirror states 2 to 7 for exponents after a fraction: a sign must be
        // followed by a digit or the token is an error.
        case 42:
          if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); state = 44; continue;}
          if (ch == '+' || ch == '-') {sb.Append(valCh); NextCh(); state = 45; continue;}
          token.kind = 254; break;
        case 43:
          if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); state = 46; continue;}
          if (ch == '+' || ch == '-') {sb.Append(valCh); NextCh(); state = 47; continue;}
          token.kind = 254; break;
        case 44:
          while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
          token.kind = 3; break;
        case 45:
          if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); state = 44; continue;}
          token.kind = 254; break;
        case 46:
          while (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh();}
          token.kind = 3; break;
        case 47:
          if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); state = 46; continue;}
          token.kind = 254; break;
        // States 48 to 63 and 65 to 67 are finished punctuation: the character that led here is
        // already in the buffer, so they only set the kind.
        case 48:
          {token.kind = 103; break;}
        case 49:
          {token.kind = 104; break;}
        case 50:
          {token.kind = 105; break;}
        case 51:
          {token.kind = 112; break;}
        case 52:
          {token.kind = 114; break;}
        case 53:
          {token.kind = 117; break;}
        case 54:
          {token.kind = 127; break;}
        case 55:
          {token.kind = 128; break;}
        // Without a second '|' the single '|' becomes a token of kind 254.
        case 56:
          if (ch == '|') {sb.Append(valCh); NextCh(); state = 57; continue;}
          token.kind = 254; break;
        case 57:
          {token.kind = 129; break;}
        case 58:
          {token.kind = 130; break;}
        case 59:
          {token.kind = 131; break;}
        case 60:
          {token.kind = 151; break;}
        case 61:
          {token.kind = 155; break;}
        case 62:
          {token.kind = 157; break;}
        case 63:
          {token.kind = 248; break;}
        // '!' must be followed by '='; '!=' is kind 249.
        case 64:
          if (ch == '=') {sb.Append(valCh); NextCh(); state = 65; continue;}
          token.kind = 254; break;
        case 65:
          {token.kind = 249; break;}
        case 66:
          {token.kind = 250; break;}
        case 67:
          {token.kind = 252; break;}
        // After '.', a digit makes a real number such as '.5' through state 1, and '*' gives '.*'
        // as kind 114. Otherwise '.' alone is kind 13.
        case 68:
          if (ch >= '0' && ch <= '9') {sb.Append(valCh); NextCh(); state = 1; continue;}
          if (ch == '*') {sb.Append(valCh); NextCh(); state = 52; continue;}
          token.kind = 13; break;
        // After '?', a name, a double-quoted name or '=' may follow; '?=' is kind 157 and '?'
        // alone is kind 10.
        case 69:
          if (IsIdentifierChar(ch)) {sb.Append(valCh); NextCh(); state = 17; continue;}
          if (ch == '\"') {sb.Append(valCh); NextCh(); state = 18; continue;}
          if (ch == '=') {sb.Append(valCh); NextCh(); state = 62; continue;}
          token.kind = 10; break;
        // '=>' is kind 117, and '=' alone is 113.
        case 70:
          if (ch == '>') {sb.Append(valCh); NextCh(); state = 53; continue;}
          token.kind = 113; break;
        // '<>' is kind 248, '<=' is 250 and '<' alone is 251.
        case 71:
          if (ch == '>') {sb.Append(valCh); NextCh(); state = 63; continue;}
          if (ch == '=') {sb.Append(valCh); NextCh(); state = 66; continue;}
          token.kind = 251; break;
        // '>' sets the kind without another state: '>=' is 252 and '>' alone is 253.
        case 72:
          if (ch == '=') {sb.Append(valCh); NextCh(); token.kind = 252;}
          else token.kind = 253;
          break;
        default:
          break;
      }
      break;
    }

    // Every path that breaks out of the loop, errors included, takes its text from the buffer
    // here; the identifier paths returned earlier with val already set.
    token.val = sb.ToString();
    return token;
  }

  /// <summary>
  /// Tries to read a comment made of two '-' up to a line feed and returns it as a token of kind
  /// TokenKind101 with comment set. The cursor, read position, ch and valCh are saved first. If the
  /// second character is not '-' they are put back so the caller rescans from the first '-', and
  /// null is returned. If input ends before a line feed, null is returned with the characters
  /// already consumed, so NextToken goes on at end of input.
  /// </summary>
  protected Token ReadLineComment()
  {
    Token t = new Token();
    Token tempToken = t;
    tempToken.kind = TokenKind101;

    tempToken.pos.pos = pos;
    tempToken.pos.col = pos - lineStart + 1;
    tempToken.pos.line = line;
    tempToken.comment = true;

    // level starts at 1 and the first line feed brings it to 0, so the comment ends at the first
    // line feed, which is included in val.
    int level = 1, oldLine = line;
    StringBuilder sb = new StringBuilder();
    sb.Append(valCh);
    // Saved so that a failed look-ahead can be undone: pos and fBuffer.Pos rewind the stream, and
    // ch and valCh restore the current character.
    int currCharLineStart = lineStart, currCharPos = pos, currCharReadPos = fBuffer.Pos;
    int savedCh = ch;
    char savedValCh = valCh;
    NextCh();
    if (ch == '-')
    {
      sb.Append(valCh); NextCh();
      for (;;)
      {
        if (ch == 10)
        {
          level--;
          if (level == 0)
          {
            // oldEols is set to line minus the line on which the comment began.
            oldEols = line - oldLine;
            sb.Append(valCh); NextCh();
            tempToken.val = sb.ToString();
            return t;
          }
          sb.Append(valCh); NextCh();
        }
        else if (ch == -1)
        {
          // Input ended before a line feed, so no comment token is returned.
          return null;
        }
        else {sb.Append(valCh); NextCh();}
      }
    }
    else
    {
      // If the look-ahead character is a carriage return, line is decremented and the saved
      // lineStart put back, treating that read as having moved to a new line.
      if (ch == 13)
      {
        line--;
        lineStart = currCharLineStart;
      }
      pos = currCharPos; fBuffer.Pos = currCharReadPos;
    }
    // Reached only from the failed look-ahead branch; afterwards the caller sees ch back on the
    // first '-'.
    ch = savedCh;
    valCh = savedValCh;
    return null;
  }

  protected Token ReadBlockComment()
  {
    Token t = new Token();
    Token tempToken = t;
    tempToken.kind = TokenKind102;

    tempToken.pos.pos = pos;
    tempToken.pos.col = pos - lineStart + 1;
    tempToken.pos.line = line;
    tempToken.comment = true;

    int level = 1, oldLine = line;
    StringBuilder sb = new StringBuilder();
    sb.Append(valCh);
    int currCharLineStart = lineStart, currCharPos = pos, currCharReadPos = fBuffer.Pos;
    int savedCh = ch;
    char savedValCh = valCh;
    NextCh();
    if (ch == '*')
    {
      sb.Append(valCh); NextCh();
      for (;;)
      {
        if (ch == '*')
        {
          sb.Append(valCh); NextCh();
          if (ch == '/')
          {
            level--;
            if (level == 0)
            {
              // oldEols is set to line minus the line on which the comment began.
              oldEols = line - oldLine;
              sb.Append(valCh); NextCh();
              tempToken.val = sb.ToString();
              return t;
            }
            sb.Append(valCh); NextCh();
          }
        }
        else if (ch == -1)
        {
          return null;
        }
        else {sb.Append(valCh); NextCh();}
      }
    }
    else
    {
      // As in ReadLineComment, a carriage return read ahead makes this branch decrement line and
      // put back the saved lineStart before the stream position is rewound.
      if (ch == 13)
      {
        line--;
        lineStart = currCharLineStart;
      }
      pos = currCharPos; fBuffer.Pos = currCharReadPos;
    }
    ch = savedCh;
    valCh = savedValCh;
    return null;
  }
} // end scanner
}
