/*
 * Splits SQL-style text into typed tokens: numbers, hex values, quoted strings and names,
 * parameter markers, keywords, operators and comments. InitInternal fills two inherited tables
 * first: the ignore set of characters skipped between tokens, and the start table that maps a
 * token's first character to a state. Each NextToken call skips ignorable characters and may
 * return a comment token. Otherwise it runs a state machine that appends characters to a buffer
 * until no transition applies. Identifier-shaped results go through CheckLiteral, which hashes the
 * lowercased text to turn known words into keyword kinds. The comment readers save the reader
 * position and restore it when no comment follows, so the same character can be scanned again.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Works on state inherited from BaseScanner. ch is the current character code, and the code treats
/// -1 as end of input. valCh is the matching char that is appended to token text. pos, line and
/// lineStart give the position, and NextCh advances all of them. Token kinds are plain ints; the
/// constants below name only some of them, and NextToken and CheckLiteral also assign kinds from
/// 130 to 328 as literal numbers.
/// </summary>
internal class SqlScanner4 : BaseScanner
{
  /// <summary>
  /// 65536 is one past the largest UTF-16 code unit; IsIdentifierChar accepts codes up to 65535,
  /// the top of that range.
  /// </summary>
  public const int CharCodeLimit = 65536;
  /// <summary>
  /// NextToken assigns 329 to text that reaches a state with no accepting exit, such as an unclosed
  /// quote, a lone '!' or a lone '|'. NoToken and InvalidToken both carry this value.
  /// </summary>
  public const int NoToken = 329;
  public const int InvalidToken = 329;
  /// <summary>
  /// Kind 0 is assigned only in the -1 state, which NextToken enters when it starts reading at end
  /// of input.
  /// </summary>
  public const int EndOfInput = 0;
  public const int NumberPrefixKind = 1;
  /// <summary>
  /// Kind 2 is what states 32 and 33 give a plain run of digits with no '.' and no exponent, for
  /// example "42", "0" or "007".
  /// </summary>
  public const int FloatLiteral = 2;
  /// <summary>
  /// Kind 3 covers every number with a decimal point or an exponent: "12.", ".5", "3.25", "1e9" and
  /// "1.5e-3" all end with this kind.
  /// </summary>
  public const int NumberLiteral = 3;
  /// <summary>
  /// Kind 4 is set by states 8 and 34 for identifier text; CheckLiteral then replaces it with a
  /// keyword kind when the lowered text matches a keyword.
  /// </summary>
  public const int IdentifierToken = 4;
  /// <summary>
  /// Kind 5 is double-quoted text. Two quotes in a row inside it are kept as content, so "a""b"
  /// stays one token, quotes included in its value.
  /// </summary>
  public const int StringLiteral = 5;
  /// <summary>
  /// Kind 6 is "0x" followed by one or more lowercase hex digits. "0x" alone, or followed first by
  /// an uppercase digit, gives kind 329 instead.
  /// </summary>
  public const int HexLiteral = 6;
  /// <summary>
  /// Kind 7 is single-quoted text, with a doubled single quote inside kept as content.
  /// </summary>
  public const int CharLiteral = 7;
  /// <summary>
  /// Kind 8 is single-quoted text prefixed by a lowercase n, as in n'abc'. Only code 110 is routed
  /// to state 34, so "N'abc'" scans as the identifier N followed by a kind 7 string.
  /// </summary>
  public const int NationalCharLiteral = 8;
  /// <summary>
  /// Kind 9 is produced for '?' alone, for '?' followed by identifier characters, and for '?'
  /// followed by a double-quoted name.
  /// </summary>
  public const int QuotedIdentifier = 9;
  /// <summary>
  /// Kind 10 is produced for ':' alone, for ':' with identifier characters, and for ':' with a
  /// double-quoted name.
  /// </summary>
  public const int BracketIdentifier = 10;
  /// <summary>
  /// Kind 11 is produced for '&amp;' alone, for '&amp;' with identifier characters, and for '&amp;'
  /// with a double-quoted name.
  /// </summary>
  public const int ParameterToken = 11;
  /// <summary>
  /// CheckLiteral gives the first 116 keywords kinds 12 through 127 in order. Later keywords take
  /// kinds between 134 and 320, leaving gaps that NextToken uses for punctuation, such as 151 for
  /// '=' and 179 for '/'.
  /// </summary>
  public const int KeywordKind12 = 12;
  public const int KeywordKind13 = 13;
  public const int KeywordKind14 = 14;
  public const int KeywordKind15 = 15;
  public const int KeywordKind16 = 16;
  public const int KeywordKind17 = 17;
  public const int KeywordKind18 = 18;
  public const int KeywordKind19 = 19;
  public const int KeywordKind20 = 20;
  public const int KeywordKind21 = 21;
  public const int KeywordKind22 = 22;
  public const int KeywordKind23 = 23;
  public const int KeywordKind24 = 24;
  public const int KeywordKind25 = 25;
  public const int KeywordKind26 = 26;
  public const int KeywordKind27 = 27;
  public const int KeywordKind28 = 28;
  public const int KeywordKind29 = 29;
  public const int KeywordKind30 = 30;
  public const int KeywordKind31 = 31;
  public const int KeywordKind32 = 32;
  public const int KeywordKind33 = 33;
  public const int KeywordKind34 = 34;
  public const int KeywordKind35 = 35;
  public const int KeywordKind36 = 36;
  public const int KeywordKind37 = 37;
  public const int KeywordKind38 = 38;
  public const int KeywordKind39 = 39;
  public const int KeywordKind40 = 40;
  public const int KeywordKind41 = 41;
  public const int KeywordKind42 = 42;
  public const int KeywordKind43 = 43;
  public const int KeywordKind44 = 44;
  public const int KeywordKind45 = 45;
  public const int KeywordKind46 = 46;
  public const int KeywordKind47 = 47;
  public const int KeywordKind48 = 48;
  public const int KeywordKind49 = 49;
  public const int KeywordKind50 = 50;
  public const int KeywordKind51 = 51;
  public const int KeywordKind52 = 52;
  public const int KeywordKind53 = 53;
  public const int KeywordKind54 = 54;
  public const int KeywordKind55 = 55;
  public const int KeywordKind56 = 56;
  public const int KeywordKind57 = 57;
  public const int KeywordKind58 = 58;
  public const int KeywordKind59 = 59;
  public const int KeywordKind60 = 60;
  public const int KeywordKind61 = 61;
  public const int KeywordKind62 = 62;
  public const int KeywordKind63 = 63;
  public const int KeywordKind64 = 64;
  public const int KeywordKind65 = 65;
  public const int KeywordKind66 = 66;
  public const int KeywordKind67 = 67;
  public const int KeywordKind68 = 68;
  public const int KeywordKind69 = 69;
  public const int KeywordKind70 = 70;
  public const int KeywordKind71 = 71;
  public const int KeywordKind72 = 72;
  public const int KeywordKind73 = 73;
  public const int KeywordKind74 = 74;
  public const int KeywordKind75 = 75;
  public const int KeywordKind76 = 76;
  public const int KeywordKind77 = 77;
  public const int KeywordKind78 = 78;
  public const int KeywordKind79 = 79;
  public const int KeywordKind80 = 80;
  public const int KeywordKind81 = 81;
  public const int KeywordKind82 = 82;
  public const int KeywordKind83 = 83;
  public const int KeywordKind84 = 84;
  public const int KeywordKind85 = 85;
  public const int KeywordKind86 = 86;
  public const int KeywordKind87 = 87;
  public const int KeywordKind88 = 88;
  public const int KeywordKind89 = 89;
  public const int KeywordKind90 = 90;
  public const int KeywordKind91 = 91;
  public const int KeywordKind92 = 92;
  public const int KeywordKind93 = 93;
  public const int KeywordKind94 = 94;
  public const int KeywordKind95 = 95;
  public const int KeywordKind96 = 96;
  public const int KeywordKind97 = 97;
  public const int KeywordKind98 = 98;
  public const int KeywordKind99 = 99;
  public const int KeywordKind100 = 100;
  public const int KeywordKind101 = 101;
  public const int KeywordKind102 = 102;
  public const int KeywordKind103 = 103;
  public const int KeywordKind104 = 104;
  public const int KeywordKind105 = 105;
  public const int KeywordKind106 = 106;
  public const int KeywordKind107 = 107;
  public const int KeywordKind108 = 108;
  public const int KeywordKind109 = 109;
  public const int KeywordKind110 = 110;
  public const int KeywordKind111 = 111;
  public const int KeywordKind112 = 112;
  public const int KeywordKind113 = 113;
  public const int KeywordKind114 = 114;
  public const int KeywordKind115 = 115;
  public const int KeywordKind116 = 116;
  public const int KeywordKind117 = 117;
  public const int KeywordKind118 = 118;
  public const int KeywordKind119 = 119;
  public const int KeywordKind120 = 120;
  public const int KeywordKind121 = 121;
  public const int KeywordKind122 = 122;
  public const int KeywordKind123 = 123;
  public const int KeywordKind124 = 124;
  public const int KeywordKind125 = 125;
  public const int KeywordKind126 = 126;
  public const int KeywordKind127 = 127;
  /// <summary>
  /// Kind of tokens from ReadBlockComment. That reader also sets the token's comment flag, which is
  /// how these tokens differ from code tokens of other kinds.
  /// </summary>
  public const int BlockCommentKind = 128;
  /// <summary>
  /// Kind of tokens from ReadLineComment, covering '--' up to and including the first line-break
  /// character.
  /// </summary>
  public const int LineCommentKind = 129;

  /// <summary>
  /// Keyword spellings returned by GetKeywords. They are fetched from ResourceStrings by the static
  /// initializer, before the class is first used. They follow the order of the cases in
  /// CheckLiteral, so the first entry is the word that receives kind 12 and the last the word that
  /// receives 320.
  /// </summary>
  private static string[] Keywords =
    {
      ResourceStrings.GetInternedString("", 57796), ResourceStrings.GetInternedString("", 61777), ResourceStrings.GetInternedString("", 62455),
      ResourceStrings.GetInternedString("", 57501), ResourceStrings.GetInternedString("", 62284), ResourceStrings.GetInternedString("", 61242),
      ResourceStrings.GetInternedString("", 60851), ResourceStrings.GetInternedString("", 58546), ResourceStrings.GetInternedString("", 58553),
      ResourceStrings.GetInternedString("", 61666), ResourceStrings.GetInternedString("", 59869), ResourceStrings.GetInternedString("", 57976),
      ResourceStrings.GetInternedString("", 58069), ResourceStrings.GetInternedString("", 59578), ResourceStrings.GetInternedString("", 62833),
      ResourceStrings.GetInternedString("", 59496), ResourceStrings.GetInternedString("", 57869), ResourceStrings.GetInternedString("", 62249),
      ResourceStrings.GetInternedString("", 62868), ResourceStrings.GetInternedString("", 59087), ResourceStrings.GetInternedString("", 62909),
      ResourceStrings.GetInternedString("", 57599), ResourceStrings.GetInternedString("", 62182), ResourceStrings.GetInternedString("", 58049),
      ResourceStrings.GetInternedString("", 61930), ResourceStrings.GetInternedString("", 59146), ResourceStrings.GetInternedString("", 61793),
      ResourceStrings.GetInternedString("", 62483), ResourceStrings.GetInternedString("", 57715), ResourceStrings.GetInternedString("", 58733),
      ResourceStrings.GetInternedString("", 62789), ResourceStrings.GetInternedString("", 57581), ResourceStrings.GetInternedString("", 62947),
      ResourceStrings.GetInternedString("", 61304), ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 58070),
      ResourceStrings.GetInternedString("", 58836), ResourceStrings.GetInternedString("", 60983), ResourceStrings.GetInternedString("", 58845),
      ResourceStrings.GetInternedString("", 59645), ResourceStrings.GetInternedString("", 61878), ResourceStrings.GetInternedString("", 58589),
      ResourceStrings.GetInternedString("", 60273), ResourceStrings.GetInternedString("", 57875), ResourceStrings.GetInternedString("", 58477),
      ResourceStrings.GetInternedString("", 59022), ResourceStrings.GetInternedString("", 57552), ResourceStrings.GetInternedString("", 60793),
      ResourceStrings.GetInternedString("", 60577), ResourceStrings.GetInternedString("", 62657), ResourceStrings.GetInternedString("", 60712),
      ResourceStrings.GetInternedString("", 58111), ResourceStrings.GetInternedString("", 63694), ResourceStrings.GetInternedString("", 58190),
      ResourceStrings.GetInternedString("", 63719), ResourceStrings.GetInternedString("", 61341), ResourceStrings.GetInternedString("", 59891),
      ResourceStrings.GetInternedString("", 59172), ResourceStrings.GetInternedString("", 57844), ResourceStrings.GetInternedString("", 63451),
      ResourceStrings.GetInternedString("", 62559), ResourceStrings.GetInternedString("", 59631), ResourceStrings.GetInternedString("", 61922),
      ResourceStrings.GetInternedString("", 62697), ResourceStrings.GetInternedString("", 62807), ResourceStrings.GetInternedString("", 59279),
      ResourceStrings.GetInternedString("", 63577), ResourceStrings.GetInternedString("", 61028), ResourceStrings.GetInternedString("", 62693),
      ResourceStrings.GetInternedString("", 58795), ResourceStrings.GetInternedString("", 58761), ResourceStrings.GetInternedString("", 63065),
      ResourceStrings.GetInternedString("", 61499), ResourceStrings.GetInternedString("", 63289), ResourceStrings.GetInternedString("", 58260),
      ResourceStrings.GetInternedString("", 61244), ResourceStrings.GetInternedString("", 62870), ResourceStrings.GetInternedString("", 58772),
      ResourceStrings.GetInternedString("", 60508), ResourceStrings.GetInternedString("", 60354), ResourceStrings.GetInternedString("", 58291),
      ResourceStrings.GetInternedString("", 58854), ResourceStrings.GetInternedString("", 58994), ResourceStrings.GetInternedString("", 58734),
      ResourceStrings.GetInternedString("", 63455), ResourceStrings.GetInternedString("", 58920), ResourceStrings.GetInternedString("", 61366),
      ResourceStrings.GetInternedString("", 59809), ResourceStrings.GetInternedString("", 58023), ResourceStrings.GetInternedString("", 59521),
      ResourceStrings.GetInternedString("", 60182), ResourceStrings.GetInternedString("", 60536), ResourceStrings.GetInternedString("", 61811),
      ResourceStrings.GetInternedString("", 58014), ResourceStrings.GetInternedString("", 60905), ResourceStrings.GetInternedString("", 59828),
      ResourceStrings.GetInternedString("", 60397), ResourceStrings.GetInternedString("", 60612), ResourceStrings.GetInternedString("", 59262),
      ResourceStrings.GetInternedString("", 63022), ResourceStrings.GetInternedString("", 61655), ResourceStrings.GetInternedString("", 59249),
      ResourceStrings.GetInternedString("", 61098), ResourceStrings.GetInternedString("", 61885), ResourceStrings.GetInternedString("", 58949),
      ResourceStrings.GetInternedString("", 58756), ResourceStrings.GetInternedString("", 63454), ResourceStrings.GetInternedString("", 62420),
      ResourceStrings.GetInternedString("", 59055), ResourceStrings.GetInternedString("", 58124), ResourceStrings.GetInternedString("", 63124),
      ResourceStrings.GetInternedString("", 63669), ResourceStrings.GetInternedString("", 58722), ResourceStrings.GetInternedString("", 60197),
      ResourceStrings.GetInternedString("", 58438), ResourceStrings.GetInternedString("", 62989), ResourceStrings.GetInternedString("", 63631),
      ResourceStrings.GetInternedString("", 63257), ResourceStrings.GetInternedString("", 61473), ResourceStrings.GetInternedString("", 60511),
      ResourceStrings.GetInternedString("", 59264), ResourceStrings.GetInternedString("", 62691), ResourceStrings.GetInternedString("", 58988),
      ResourceStrings.GetInternedString("", 59445), ResourceStrings.GetInternedString("", 59421), ResourceStrings.GetInternedString("", 63212),
      ResourceStrings.GetInternedString("", 58895), ResourceStrings.GetInternedString("", 58307), ResourceStrings.GetInternedString("", 60706),
      ResourceStrings.GetInternedString("", 58476), ResourceStrings.GetInternedString("", 61459), ResourceStrings.GetInternedString("", 58952),
      ResourceStrings.GetInternedString("", 63240), ResourceStrings.GetInternedString("", 60581), ResourceStrings.GetInternedString("", 58259),
      ResourceStrings.GetInternedString("", 58418), ResourceStrings.GetInternedString("", 61673), ResourceStrings.GetInternedString("", 60752),
      ResourceStrings.GetInternedString("", 62097), ResourceStrings.GetInternedString("", 60467), ResourceStrings.GetInternedString("", 63734),
      ResourceStrings.GetInternedString("", 63438), ResourceStrings.GetInternedString("", 58010), ResourceStrings.GetInternedString("", 57630),
      ResourceStrings.GetInternedString("", 59856), ResourceStrings.GetInternedString("", 60264), ResourceStrings.GetInternedString("", 60877),
      ResourceStrings.GetInternedString("", 60658), ResourceStrings.GetInternedString("", 58195), ResourceStrings.GetInternedString("", 59399),
      ResourceStrings.GetInternedString("", 58052), ResourceStrings.GetInternedString("", 58341), ResourceStrings.GetInternedString("", 59603),
      ResourceStrings.GetInternedString("", 62922), ResourceStrings.GetInternedString("", 57359), ResourceStrings.GetInternedString("", 59982),
      ResourceStrings.GetInternedString("", 60884), ResourceStrings.GetInternedString("", 61190), ResourceStrings.GetInternedString("", 58862),
      ResourceStrings.GetInternedString("", 60966), ResourceStrings.GetInternedString("", 58572), ResourceStrings.GetInternedString("", 61264),
      ResourceStrings.GetInternedString("", 60739), ResourceStrings.GetInternedString("", 61741), ResourceStrings.GetInternedString("", 62650),
      ResourceStrings.GetInternedString("", 62371), ResourceStrings.GetInternedString("", 61627), ResourceStrings.GetInternedString("", 59550),
      ResourceStrings.GetInternedString("", 61541), ResourceStrings.GetInternedString("", 61467), ResourceStrings.GetInternedString("", 59853),
      ResourceStrings.GetInternedString("", 58443), ResourceStrings.GetInternedString("", 57961), ResourceStrings.GetInternedString("", 62101),
      ResourceStrings.GetInternedString("", 62324), ResourceStrings.GetInternedString("", 63422), ResourceStrings.GetInternedString("", 63158),
      ResourceStrings.GetInternedString("", 58650), ResourceStrings.GetInternedString("", 58182), ResourceStrings.GetInternedString("", 60711),
      ResourceStrings.GetInternedString("", 59126), ResourceStrings.GetInternedString("", 57513), ResourceStrings.GetInternedString("", 57475),
      ResourceStrings.GetInternedString("", 60396), ResourceStrings.GetInternedString("", 61151), ResourceStrings.GetInternedString("", 62305),
      ResourceStrings.GetInternedString("", 58837), ResourceStrings.GetInternedString("", 57622), ResourceStrings.GetInternedString("", 63718),
      ResourceStrings.GetInternedString("", 60660), ResourceStrings.GetInternedString("", 60451), ResourceStrings.GetInternedString("", 61522),
      ResourceStrings.GetInternedString("", 61564), ResourceStrings.GetInternedString("", 61050), ResourceStrings.GetInternedString("", 58162),
      ResourceStrings.GetInternedString("", 58104), ResourceStrings.GetInternedString("", 58381), ResourceStrings.GetInternedString("", 58152),
      ResourceStrings.GetInternedString("", 58227), ResourceStrings.GetInternedString("", 62088), ResourceStrings.GetInternedString("", 62667),
      ResourceStrings.GetInternedString("", 60695), ResourceStrings.GetInternedString("", 58260), ResourceStrings.GetInternedString("", 57490),
      ResourceStrings.GetInternedString("", 57645), ResourceStrings.GetInternedString("", 58982), ResourceStrings.GetInternedString("", 61146),
      ResourceStrings.GetInternedString("", 58967), ResourceStrings.GetInternedString("", 60867), ResourceStrings.GetInternedString("", 61693),
      ResourceStrings.GetInternedString("", 61216), ResourceStrings.GetInternedString("", 62460), ResourceStrings.GetInternedString("", 63301),
      ResourceStrings.GetInternedString("", 63420), ResourceStrings.GetInternedString("", 59027), ResourceStrings.GetInternedString("", 63254),
      ResourceStrings.GetInternedString("", 59345), ResourceStrings.GetInternedString("", 63565), ResourceStrings.GetInternedString("", 59095),
      ResourceStrings.GetInternedString("", 63429), ResourceStrings.GetInternedString("", 62207), ResourceStrings.GetInternedString("", 62291),
      ResourceStrings.GetInternedString("", 58815), ResourceStrings.GetInternedString("", 59602), ResourceStrings.GetInternedString("", 63017),
      ResourceStrings.GetInternedString("", 62696), ResourceStrings.GetInternedString("", 63075), ResourceStrings.GetInternedString("", 58144),
      ResourceStrings.GetInternedString("", 59304), ResourceStrings.GetInternedString("", 60975), ResourceStrings.GetInternedString("", 62099),
      ResourceStrings.GetInternedString("", 57756), ResourceStrings.GetInternedString("", 61042), ResourceStrings.GetInternedString("", 62554),
      ResourceStrings.GetInternedString("", 59481), ResourceStrings.GetInternedString("", 59284), ResourceStrings.GetInternedString("", 61109),
      ResourceStrings.GetInternedString("", 58765), ResourceStrings.GetInternedString("", 57783), ResourceStrings.GetInternedString("", 63742),
      ResourceStrings.GetInternedString("", 62973), ResourceStrings.GetInternedString("", 62534), ResourceStrings.GetInternedString("", 58445),
      ResourceStrings.GetInternedString("", 62928), ResourceStrings.GetInternedString("", 59081), ResourceStrings.GetInternedString("", 59895),
      ResourceStrings.GetInternedString("", 58624), ResourceStrings.GetInternedString("", 60887), ResourceStrings.GetInternedString("", 59290),
      ResourceStrings.GetInternedString("", 61455), ResourceStrings.GetInternedString("", 61813), ResourceStrings.GetInternedString("", 58639),
      ResourceStrings.GetInternedString("", 63413), ResourceStrings.GetInternedString("", 60749), ResourceStrings.GetInternedString("", 60089),
      ResourceStrings.GetInternedString("", 61901), ResourceStrings.GetInternedString("", 63240), ResourceStrings.GetInternedString("", 58889),
      ResourceStrings.GetInternedString("", 60523), ResourceStrings.GetInternedString("", 58121), ResourceStrings.GetInternedString("", 62838),
      ResourceStrings.GetInternedString("", 59328), ResourceStrings.GetInternedString("", 61174), ResourceStrings.GetInternedString("", 57383),
      ResourceStrings.GetInternedString("", 58758), ResourceStrings.GetInternedString("", 59112), ResourceStrings.GetInternedString("", 61924),
      ResourceStrings.GetInternedString("", 59362), ResourceStrings.GetInternedString("", 62871), ResourceStrings.GetInternedString("", 63684),
      ResourceStrings.GetInternedString("", 62878), ResourceStrings.GetInternedString("", 58300), ResourceStrings.GetInternedString("", 57892),
      ResourceStrings.GetInternedString("", 61703), ResourceStrings.GetInternedString("", 57479), ResourceStrings.GetInternedString("", 60018),
      ResourceStrings.GetInternedString("", 61057), ResourceStrings.GetInternedString("", 60786), ResourceStrings.GetInternedString("", 62434),
      ResourceStrings.GetInternedString("", 57879), ResourceStrings.GetInternedString("", 58397), ResourceStrings.GetInternedString("", 61609),
      ResourceStrings.GetInternedString("", 57390), ResourceStrings.GetInternedString("", 63643), ResourceStrings.GetInternedString("", 58858),
      ResourceStrings.GetInternedString("", 58246), ResourceStrings.GetInternedString("", 62164), ResourceStrings.GetInternedString("", 63303)
    };

  /// <summary>
  /// Fills the two tables that NextToken reads: the ignore bit set and the start table, which picks
  /// the first state from the first character. It must run before the first NextToken call, because
  /// NextToken indexes start[ch] and ignore[ch] with no further checks.
  /// </summary>
  public override void InitInternal()
  {
    // Marks codes 1 through 32, the control characters and the space, as skippable. The loop sets
    // each bit before testing i == 32, so 32 is included. Code 0 stays unset, so a NUL is not
    // skipped and instead starts an identifier through the default state.
    BitArray ignore = this.ignore;
    for (int i = 1;;i++)
    {
      ignore[i] = true;
      if (i == 32)
      {
        break;
      }
    }
    // Any character not set below falls back to state 8, the identifier reader. This covers
    // letters, uppercase 'N', '~', DEL and every code above 127.
    start.DefaultState = 8;
    // Control characters and space reach this table only when AllowSpaces is off; they then enter
    // state 0 and come back one at a time as kind 329.
    for (int i = 1; i <= 32; i++)
    {
      start[i] = 0;
    }
    // '!' opens state 73, which requires a following '=', '>' or '<'.
    start[33] = 73;
    // A double quote opens the double-quoted string states starting at 9.
    start[34] = 9;
    // '#', '$' and '%' cannot begin a token and come back as kind 329. IsIdentifierChar still
    // accepts '#' and '$' after the first character, so "a#b" is one identifier.
    start[35] = 0;
    start[36] = 0;
    start[37] = 0;
    // '&' opens state 36, the '&' parameter forms.
    start[38] = 36;
    // A single quote opens the single-quoted string states starting at 14.
    start[39] = 14;
    // Parentheses, '*', '+', ',', '-' and '/' go to states that return one fixed kind each. By the
    // time this table is read, '-' and '/' have already failed as comment openers when comments
    // are enabled.
    start[40] = 47;
    start[41] = 48;
    start[42] = 55;
    start[43] = 51;
    start[44] = 46;
    start[45] = 52;
    // '.' opens state 69, which decides between a fraction like ".5", the ".*" token and a lone
    // dot.
    start[46] = 69;
    start[47] = 56;
    // '0' gets its own state 33 because only a leading zero may be followed by 'x' for a hex
    // literal; the digits 1 to 9 share state 32.
    start[48] = 33;
    for (int i = 49; i <= 57; i++)
    {
      start[i] = 32;
    }
    // ':' opens state 35 for the ':' parameter forms; ';' is a plain separator with kind 130.
    start[58] = 35;
    start[59] = 45;
    // '<', '=' and '>' open states that look one character ahead for the two-character operators
    // '<>', '<=', '=>' and '>='.
    start[60] = 72;
    start[61] = 71;
    start[62] = 74;
    // '?' opens state 70. '@' opens state 62, which returns kind 280 for the '@' alone, so "@x"
    // scans as '@' followed by the identifier x.
    start[63] = 70;
    start[64] = 62;
    // Brackets give kinds 152 and 153 as single characters, so a bracketed name comes back as '[',
    // the inner tokens, then ']'.
    start[91] = 49;
    // Backslash, '^', '_' and backtick are rejected as first characters with kind 329, although an
    // underscore may still continue an identifier.
    start[92] = 0;
    start[93] = 50;
    start[94] = 0;
    start[95] = 0;
    start[96] = 0;
    // Only lowercase 'n' goes to state 34, which checks for a quote that would form n'...';
    // otherwise the 'n' goes on as an ordinary identifier.
    start[110] = 34;
    // Braces give single kinds, and '|' opens state 53, which accepts only "||".
    start[123] = 57;
    start[124] = 53;
    start[125] = 58;
  }

  /// <summary>
  /// Reclassifies an identifier token whose lowercased text is a known keyword, and leaves kind 4
  /// in place when nothing matches. The hash picks one case, and the string comparison after it
  /// rejects a word that only shares the hash. t.val keeps its original casing; only the comparison
  /// uses the lowered copy. The method reads t.val, so NextToken stores the value before calling
  /// it.
  /// </summary>
  public override void CheckLiteral(Token t)
  {
    // ToLowerInvariant makes upper- and mixed-case spellings hash and compare the same whatever
    // the current culture is.
    string text = t.val.ToLowerInvariant();
    // Each case label has to equal what HashHelper.ComputeHash returns for the lowered form of its
    // keyword. Changing the hash function or a keyword string without new labels leaves that word
    // scanned as a plain identifier.
    switch (HashHelper.ComputeHash(text))
    {
      // Cases run in ascending kind order. The string compared here is the first entry of
      // Keywords, and it receives kind 12.
      case 510002283u:
        if (text == ResourceStrings.GetInternedString("", 57796)) t.kind = 12;
        break;
      case 3712891560u:
        if (text == ResourceStrings.GetInternedString("", 61777)) t.kind = 13;
        break;
      case 967958004u:
        if (text == ResourceStrings.GetInternedString("", 62455)) t.kind = 14;
        break;
      case 3617776409u:
        if (text == ResourceStrings.GetInternedString("", 57501)) t.kind = 15;
        break;
      case 3381609815u:
        if (text == ResourceStrings.GetInternedString("", 62284)) t.kind = 16;
        break;
      case 2899453145u:
        if (text == ResourceStrings.GetInternedString("", 61242)) t.kind = 17;
        break;
      case 3083843083u:
        if (text == ResourceStrings.GetInternedString("", 60851)) t.kind = 18;
        break;
      case 2317739966u:
        if (text == ResourceStrings.GetInternedString("", 58546)) t.kind = 19;
        break;
      case 1202448714u:
        if (text == ResourceStrings.GetInternedString("", 58553)) t.kind = 20;
        break;
      case 287754987u:
        if (text == ResourceStrings.GetInternedString("", 61666)) t.kind = 21;
        break;
      case 993596020u:
        if (text == ResourceStrings.GetInternedString("", 59869)) t.kind = 22;
        break;
      case 321211332u:
        if (text == ResourceStrings.GetInternedString("", 57976)) t.kind = 23;
        break;
      case 583954283u:
        if (text == ResourceStrings.GetInternedString("", 58069)) t.kind = 24;
        break;
      case 254395046u:
        if (text == ResourceStrings.GetInternedString("", 59578)) t.kind = 25;
        break;
      case 740945997u:
        if (text == ResourceStrings.GetInternedString("", 62833)) t.kind = 26;
        break;
      case 1579491469u:
        if (text == ResourceStrings.GetInternedString("", 59496)) t.kind = 27;
        break;
      case 577951402u:
        if (text == ResourceStrings.GetInternedString("", 57869)) t.kind = 28;
        break;
      case 4116798120u:
        if (text == ResourceStrings.GetInternedString("", 62249)) t.kind = 29;
        break;
      case 2767062895u:
        if (text == ResourceStrings.GetInternedString("", 62868)) t.kind = 30;
        break;
      case 1412156564u:
        if (text == ResourceStrings.GetInternedString("", 59087)) t.kind = 31;
        break;
      case 2823553821u:
        if (text == ResourceStrings.GetInternedString("", 62909)) t.kind = 32;
        break;
      case 3010534471u:
        if (text == ResourceStrings.GetInternedString("", 57599)) t.kind = 33;
        break;
      case 3217114957u:
        if (text == ResourceStrings.GetInternedString("", 62182)) t.kind = 34;
        break;
      case 4126724647u:
        if (text == ResourceStrings.GetInternedString("", 58049)) t.kind = 35;
        break;
      case 1738982494u:
        if (text == ResourceStrings.GetInternedString("", 61930)) t.kind = 36;
        break;
      case 2818084237u:
        if (text == ResourceStrings.GetInternedString("", 59146)) t.kind = 37;
        break;
      case 2866859257u:
        if (text == ResourceStrings.GetInternedString("", 61793)) t.kind = 38;
        break;
      case 649812317u:
        if (text == ResourceStrings.GetInternedString("", 62483)) t.kind = 39;
        break;
      case 3647323098u:
        if (text == ResourceStrings.GetInternedString("", 57715)) t.kind = 40;
        break;
      case 3564297305u:
        if (text == ResourceStrings.GetInternedString("", 58733)) t.kind = 41;
        break;
      case 520654156u:
        if (text == ResourceStrings.GetInternedString("", 62789)) t.kind = 42;
        break;
      case 2470140894u:
        if (text == ResourceStrings.GetInternedString("", 57581)) t.kind = 43;
        break;
      case 1740784714u:
        if (text == ResourceStrings.GetInternedString("", 62947)) t.kind = 44;
        break;
      case 2198011936u:
        if (text == ResourceStrings.GetInternedString("", 61304)) t.kind = 45;
        break;
      case 719363213u:
        if (text == ResourceStrings.GetInternedString("", 58477)) t.kind = 46;
        break;
      case 2846199180u:
        if (text == ResourceStrings.GetInternedString("", 58070)) t.kind = 47;
        break;
      case 3183434736u:
        if (text == ResourceStrings.GetInternedString("", 58836)) t.kind = 48;
        break;
      case 135217627u:
        if (text == ResourceStrings.GetInternedString("", 60983)) t.kind = 49;
        break;
      case 1002329533u:
        if (text == ResourceStrings.GetInternedString("", 58845)) t.kind = 50;
        break;
      case 2867484483u:
        if (text == ResourceStrings.GetInternedString("", 59645)) t.kind = 51;
        break;
      case 2797886853u:
        if (text == ResourceStrings.GetInternedString("", 61878)) t.kind = 52;
        break;
      case 2901640080u:
        if (text == ResourceStrings.GetInternedString("", 58589)) t.kind = 53;
        break;
      case 2513272949u:
        if (text == ResourceStrings.GetInternedString("", 60273)) t.kind = 54;
        break;
      case 2975164269u:
        if (text == ResourceStrings.GetInternedString("", 57875)) t.kind = 55;
        break;
      case 1605967500u:
        if (text == ResourceStrings.GetInternedString("", 58477)) t.kind = 56;
        break;
      case 3672956252u:
        if (text == ResourceStrings.GetInternedString("", 59022)) t.kind = 57;
        break;
      case 983942292u:
        if (text == ResourceStrings.GetInternedString("", 57552)) t.kind = 58;
        break;
      case 4063372922u:
        if (text == ResourceStrings.GetInternedString("", 60793)) t.kind = 59;
        break;
      case 1094220446u:
        if (text == ResourceStrings.GetInternedString("", 60577)) t.kind = 60;
        break;
      case 940762942u:
        if (text == ResourceStrings.GetInternedString("", 62657)) t.kind = 61;
        break;
      case 151693739u:
        if (text == ResourceStrings.GetInternedString("", 60712)) t.kind = 62;
        break;
      case 723852771u:
        if (text == ResourceStrings.GetInternedString("", 58111)) t.kind = 63;
        break;
      case 3332609576u:
        if (text == ResourceStrings.GetInternedString("", 63694)) t.kind = 64;
        break;
      case 3218261061u:
        if (text == ResourceStrings.GetInternedString("", 58190)) t.kind = 65;
        break;
      case 4032449254u:
        if (text == ResourceStrings.GetInternedString("", 63719)) t.kind = 66;
        break;
      case 798074659u:
        if (text == ResourceStrings.GetInternedString("", 61341)) t.kind = 67;
        break;
      case 1312329493u:
        if (text == ResourceStrings.GetInternedString("", 59891)) t.kind = 68;
        break;
      case 2610554845u:
        if (text == ResourceStrings.GetInternedString("", 59172)) t.kind = 69;
        break;
      case 199741238u:
        if (text == ResourceStrings.GetInternedString("", 57844)) t.kind = 70;
        break;
      case 4010637378u:
        if (text == ResourceStrings.GetInternedString("", 63451)) t.kind = 71;
        break;
      case 3270303571u:
        if (text == ResourceStrings.GetInternedString("", 62559)) t.kind = 72;
        break;
      case 181250818u:
        if (text == ResourceStrings.GetInternedString("", 59631)) t.kind = 73;
        break;
      case 4160372143u:
        if (text == ResourceStrings.GetInternedString("", 61922)) t.kind = 74;
        break;
      case 4260736101u:
        if (text == ResourceStrings.GetInternedString("", 62697)) t.kind = 75;
        break;
      case 3966689298u:
        if (text == ResourceStrings.GetInternedString("", 62807)) t.kind = 76;
        break;
      case 3164822915u:
        if (text == ResourceStrings.GetInternedString("", 59279)) t.kind = 77;
        break;
      case 3226601381u:
        if (text == ResourceStrings.GetInternedString("", 63577)) t.kind = 78;
        break;
      case 710140890u:
        if (text == ResourceStrings.GetInternedString("", 61028)) t.kind = 79;
        break;
      case 699505802u:
        if (text == ResourceStrings.GetInternedString("", 62693)) t.kind = 80;
        break;
      case 3158919935u:
        if (text == ResourceStrings.GetInternedString("", 58795)) t.kind = 81;
        break;
      case 1996966820u:
        if (text == ResourceStrings.GetInternedString("", 58761)) t.kind = 82;
        break;
      case 467038368u:
        if (text == ResourceStrings.GetInternedString("", 63065)) t.kind = 83;
        break;
      case 1765031016u:
        if (text == ResourceStrings.GetInternedString("", 61499)) t.kind = 84;
        break;
      case 3968571688u:
        if (text == ResourceStrings.GetInternedString("", 63289)) t.kind = 85;
        break;
      case 1630810064u:
        if (text == ResourceStrings.GetInternedString("", 58260)) t.kind = 86;
        break;
      case 2406690954u:
        if (text == ResourceStrings.GetInternedString("", 61244)) t.kind = 87;
        break;
      case 3890322324u:
        if (text == ResourceStrings.GetInternedString("", 62870)) t.kind = 88;
        break;
      case 1563699588u:
        if (text == ResourceStrings.GetInternedString("", 58772)) t.kind = 89;
        break;
      case 1932267671u:
        if (text == ResourceStrings.GetInternedString("", 60508)) t.kind = 90;
        break;
      case 1455005854u:
        if (text == ResourceStrings.GetInternedString("", 60354)) t.kind = 91;
        break;
      case 507106743u:
        if (text == ResourceStrings.GetInternedString("", 58291)) t.kind = 92;
        break;
      case 2550892013u:
        if (text == ResourceStrings.GetInternedString("", 58854)) t.kind = 93;
        break;
      case 3432027008u:
        if (text == ResourceStrings.GetInternedString("", 58994)) t.kind = 94;
        break;
      case 1140790001u:
        if (text == ResourceStrings.GetInternedString("", 58734)) t.kind = 95;
        break;
      case 2180167635u:
        if (text == ResourceStrings.GetInternedString("", 63455)) t.kind = 96;
        break;
      case 702513141u:
        if (text == ResourceStrings.GetInternedString("", 58920)) t.kind = 97;
        break;
      case 3691399731u:
        if (text == ResourceStrings.GetInternedString("", 61366)) t.kind = 98;
        break;
      case 1141775739u:
        if (text == ResourceStrings.GetInternedString("", 59809)) t.kind = 99;
        break;
      case 708293528u:
        if (text == ResourceStrings.GetInternedString("", 58023)) t.kind = 100;
        break;
      case 297952813u:
        if (text == ResourceStrings.GetInternedString("", 59521)) t.kind = 101;
        break;
      case 3277802743u:
        if (text == ResourceStrings.GetInternedString("", 60182)) t.kind = 102;
        break;
      case 3324446467u:
        if (text == ResourceStrings.GetInternedString("", 60536)) t.kind = 103;
        break;
      case 2848586808u:
        if (text == ResourceStrings.GetInternedString("", 61811)) t.kind = 104;
        break;
      case 597743964u:
        if (text == ResourceStrings.GetInternedString("", 58014)) t.kind = 105;
        break;
      case 2174562837u:
        if (text == ResourceStrings.GetInternedString("", 60905)) t.kind = 106;
        break;
      case 1697318111u:
        if (text == ResourceStrings.GetInternedString("", 59828)) t.kind = 107;
        break;
      case 1725297787u:
        if (text == ResourceStrings.GetInternedString("", 60397)) t.kind = 108;
        break;
      case 1360267914u:
        if (text == ResourceStrings.GetInternedString("", 60612)) t.kind = 109;
        break;
      case 590916354u:
        if (text == ResourceStrings.GetInternedString("", 59262)) t.kind = 110;
        break;
      case 1251777503u:
        if (text == ResourceStrings.GetInternedString("", 63022)) t.kind = 111;
        break;
      case 3844270454u:
        if (text == ResourceStrings.GetInternedString("", 61655)) t.kind = 112;
        break;
      case 1111836708u:
        if (text == ResourceStrings.GetInternedString("", 59249)) t.kind = 113;
        break;
      case 1967206915u:
        if (text == ResourceStrings.GetInternedString("", 61098)) t.kind = 114;
        break;
      case 1556604621u:
        if (text == ResourceStrings.GetInternedString("", 61885)) t.kind = 115;
        break;
      case 3688814324u:
        if (text == ResourceStrings.GetInternedString("", 58949)) t.kind = 116;
        break;
      case 1035877158u:
        if (text == ResourceStrings.GetInternedString("", 58756)) t.kind = 117;
        break;
      case 672109684u:
        if (text == ResourceStrings.GetInternedString("", 63454)) t.kind = 118;
        break;
      case 1618501362u:
        if (text == ResourceStrings.GetInternedString("", 62420)) t.kind = 119;
        break;
      case 2631132491u:
        if (text == ResourceStrings.GetInternedString("", 59055)) t.kind = 120;
        break;
      case 877087803u:
        if (text == ResourceStrings.GetInternedString("", 58124)) t.kind = 121;
        break;
      case 4163743794u:
        if (text == ResourceStrings.GetInternedString("", 63124)) t.kind = 122;
        break;
      case 2951483392u:
        if (text == ResourceStrings.GetInternedString("", 63669)) t.kind = 123;
        break;
      case 3685020920u:
        if (text == ResourceStrings.GetInternedString("", 58722)) t.kind = 124;
        break;
      case 1640101137u:
        if (text == ResourceStrings.GetInternedString("", 60197)) t.kind = 125;
        break;
      case 90969176u:
        if (text == ResourceStrings.GetInternedString("", 58438)) t.kind = 126;
        break;
      case 206241385u:
        if (text == ResourceStrings.GetInternedString("", 62989)) t.kind = 127;
        break;
      // Kinds 128 to 133 are skipped here: 128 and 129 are the comment kinds, and 130 to 133
      // belong to ';', ',', '(' and ')' in NextToken.
      case 2150836393u:
        if (text == ResourceStrings.GetInternedString("", 63631)) t.kind = 134;
        break;
      case 4269121258u:
        if (text == ResourceStrings.GetInternedString("", 63257)) t.kind = 135;
        break;
      case 2200258225u:
        if (text == ResourceStrings.GetInternedString("", 61473)) t.kind = 136;
        break;
      case 1216469057u:
        if (text == ResourceStrings.GetInternedString("", 60511)) t.kind = 137;
        break;
      case 930898805u:
        if (text == ResourceStrings.GetInternedString("", 59264)) t.kind = 138;
        break;
      case 1675745305u:
        if (text == ResourceStrings.GetInternedString("", 62691)) t.kind = 139;
        break;
      case 2663842801u:
        if (text == ResourceStrings.GetInternedString("", 58988)) t.kind = 140;
        break;
      case 2040672798u:
        if (text == ResourceStrings.GetInternedString("", 59445)) t.kind = 141;
        break;
      case 2733619172u:
        if (text == ResourceStrings.GetInternedString("", 59421)) t.kind = 142;
        break;
      case 2961925722u:
        if (text == ResourceStrings.GetInternedString("", 63212)) t.kind = 143;
        break;
      case 3935363592u:
        if (text == ResourceStrings.GetInternedString("", 58895)) t.kind = 144;
        break;
      case 2630859744u:
        if (text == ResourceStrings.GetInternedString("", 58307)) t.kind = 145;
        break;
      case 2475106722u:
        if (text == ResourceStrings.GetInternedString("", 60706)) t.kind = 146;
        break;
      case 1021017828u:
        if (text == ResourceStrings.GetInternedString("", 58476)) t.kind = 147;
        break;
      case 3152046373u:
        if (text == ResourceStrings.GetInternedString("", 61459)) t.kind = 148;
        break;
      case 2174323253u:
        if (text == ResourceStrings.GetInternedString("", 58952)) t.kind = 149;
        break;
      case 3132432719u:
        if (text == ResourceStrings.GetInternedString("", 63240)) t.kind = 150;
        break;
      // Kinds 151 to 153 are skipped because NextToken uses them for '=', '[' and ']'.
      case 1518465946u:
        if (text == ResourceStrings.GetInternedString("", 60581)) t.kind = 154;
        break;
      case 1728801507u:
        if (text == ResourceStrings.GetInternedString("", 58259)) t.kind = 155;
        break;
      case 150989508u:
        if (text == ResourceStrings.GetInternedString("", 58418)) t.kind = 156;
        break;
      case 2246981567u:
        if (text == ResourceStrings.GetInternedString("", 61673)) t.kind = 157;
        break;
      case 545658160u:
        if (text == ResourceStrings.GetInternedString("", 60752)) t.kind = 158;
        break;
      case 2118064195u:
        if (text == ResourceStrings.GetInternedString("", 62097)) t.kind = 159;
        break;
      case 395242994u:
        if (text == ResourceStrings.GetInternedString("", 60467)) t.kind = 160;
        break;
      case 4001076296u:
        if (text == ResourceStrings.GetInternedString("", 63734)) t.kind = 161;
        break;
      case 2133018345u:
        if (text == ResourceStrings.GetInternedString("", 63438)) t.kind = 162;
        break;
      case 2301512864u:
        if (text == ResourceStrings.GetInternedString("", 58010)) t.kind = 163;
        break;
      case 1303515621u:
        if (text == ResourceStrings.GetInternedString("", 57630)) t.kind = 164;
        break;
      case 184981848u:
        if (text == ResourceStrings.GetInternedString("", 59856)) t.kind = 165;
        break;
      case 2652972038u:
        if (text == ResourceStrings.GetInternedString("", 60264)) t.kind = 166;
        break;
      case 2520667830u:
        if (text == ResourceStrings.GetInternedString("", 60877)) t.kind = 167;
        break;
      case 4083227761u:
        if (text == ResourceStrings.GetInternedString("", 60658)) t.kind = 168;
        break;
      case 1462048136u:
        if (text == ResourceStrings.GetInternedString("", 58195)) t.kind = 169;
        break;
      case 2621662984u:
        if (text == ResourceStrings.GetInternedString("", 59399)) t.kind = 170;
        break;
      case 1564253156u:
        if (text == ResourceStrings.GetInternedString("", 58052)) t.kind = 171;
        break;
      case 59825223u:
        if (text == ResourceStrings.GetInternedString("", 58341)) t.kind = 172;
        break;
      case 2668707204u:
        if (text == ResourceStrings.GetInternedString("", 59603)) t.kind = 173;
        break;
      case 1245359400u:
        if (text == ResourceStrings.GetInternedString("", 62922)) t.kind = 174;
        break;
      // Kinds 175 to 180 are taken by '+', '-', '||', '*', '/' and '.', so keyword kinds resume at
      // 181.
      case 1717181196u:
        if (text == ResourceStrings.GetInternedString("", 57359)) t.kind = 181;
        break;
      case 2363473285u:
        if (text == ResourceStrings.GetInternedString("", 59982)) t.kind = 182;
        break;
      case 563185489u:
        if (text == ResourceStrings.GetInternedString("", 60884)) t.kind = 183;
        break;
      case 2682261920u:
        if (text == ResourceStrings.GetInternedString("", 61190)) t.kind = 184;
        break;
      case 1838558509u:
        if (text == ResourceStrings.GetInternedString("", 58862)) t.kind = 185;
        break;
      case 1451565213u:
        if (text == ResourceStrings.GetInternedString("", 60966)) t.kind = 186;
        break;
      case 2073286437u:
        if (text == ResourceStrings.GetInternedString("", 58572)) t.kind = 187;
        break;
      case 3424401868u:
        if (text == ResourceStrings.GetInternedString("", 61264)) t.kind = 188;
        break;
      case 972678143u:
        if (text == ResourceStrings.GetInternedString("", 60739)) t.kind = 189;
        break;
      case 962690802u:
        if (text == ResourceStrings.GetInternedString("", 61741)) t.kind = 190;
        break;
      case 3297282238u:
        if (text == ResourceStrings.GetInternedString("", 62650)) t.kind = 191;
        break;
      case 816186660u:
        if (text == ResourceStrings.GetInternedString("", 62371)) t.kind = 192;
        break;
      // Kind 193 is '{' in NextToken, so the numbering continues at 194.
      case 3775669363u:
        if (text == ResourceStrings.GetInternedString("", 61627)) t.kind = 194;
        break;
      case 4044111267u:
        if (text == ResourceStrings.GetInternedString("", 59550)) t.kind = 195;
        break;
      case 1178947184u:
        if (text == ResourceStrings.GetInternedString("", 61541)) t.kind = 196;
        break;
      // Kind 197 is '}' in NextToken.
      case 748388108u:
        if (text == ResourceStrings.GetInternedString("", 61467)) t.kind = 198;
        break;
      // Kind 199 is '?=' in NextToken.
      case 3018949801u:
        if (text == ResourceStrings.GetInternedString("", 59853)) t.kind = 200;
        break;
      case 1663232469u:
        if (text == ResourceStrings.GetInternedString("", 58443)) t.kind = 201;
        break;
      case 1972648905u:
        if (text == ResourceStrings.GetInternedString("", 57961)) t.kind = 202;
        break;
      case 3934383778u:
        if (text == ResourceStrings.GetInternedString("", 62101)) t.kind = 203;
        break;
      case 1359877577u:
        if (text == ResourceStrings.GetInternedString("", 62324)) t.kind = 204;
        break;
      case 521485205u:
        if (text == ResourceStrings.GetInternedString("", 63422)) t.kind = 205;
        break;
      case 1298667654u:
        if (text == ResourceStrings.GetInternedString("", 63158)) t.kind = 206;
        break;
      case 2572986219u:
        if (text == ResourceStrings.GetInternedString("", 58650)) t.kind = 207;
        break;
      case 1111263159u:
        if (text == ResourceStrings.GetInternedString("", 58182)) t.kind = 208;
        break;
      case 1072831971u:
        if (text == ResourceStrings.GetInternedString("", 60711)) t.kind = 209;
        break;
      case 835640106u:
        if (text == ResourceStrings.GetInternedString("", 59126)) t.kind = 210;
        break;
      case 2895879719u:
        if (text == ResourceStrings.GetInternedString("", 57513)) t.kind = 211;
        break;
      case 193026655u:
        if (text == ResourceStrings.GetInternedString("", 57475)) t.kind = 212;
        break;
      case 212451005u:
        if (text == ResourceStrings.GetInternedString("", 60396)) t.kind = 213;
        break;
      case 1805991203u:
        if (text == ResourceStrings.GetInternedString("", 61151)) t.kind = 214;
        break;
      case 2903429077u:
        if (text == ResourceStrings.GetInternedString("", 62305)) t.kind = 215;
        break;
      case 1775113223u:
        if (text == ResourceStrings.GetInternedString("", 58837)) t.kind = 216;
        break;
      case 3811979791u:
        if (text == ResourceStrings.GetInternedString("", 57622)) t.kind = 217;
        break;
      case 2487481470u:
        if (text == ResourceStrings.GetInternedString("", 63718)) t.kind = 218;
        break;
      case 3972479857u:
        if (text == ResourceStrings.GetInternedString("", 60660)) t.kind = 219;
        break;
      case 1715226951u:
        if (text == ResourceStrings.GetInternedString("", 60451)) t.kind = 220;
        break;
      case 2885211357u:
        if (text == ResourceStrings.GetInternedString("", 61522)) t.kind = 221;
        break;
      case 2927578396u:
        if (text == ResourceStrings.GetInternedString("", 61564)) t.kind = 222;
        break;
      case 3598321157u:
        if (text == ResourceStrings.GetInternedString("", 61050)) t.kind = 223;
        break;
      case 3830391293u:
        if (text == ResourceStrings.GetInternedString("", 58162)) t.kind = 224;
        break;
      case 3053661199u:
        if (text == ResourceStrings.GetInternedString("", 58104)) t.kind = 225;
        break;
      case 954666857u:
        if (text == ResourceStrings.GetInternedString("", 58381)) t.kind = 226;
        break;
      case 838226447u:
        if (text == ResourceStrings.GetInternedString("", 58152)) t.kind = 227;
        break;
      case 4208725202u:
        if (text == ResourceStrings.GetInternedString("", 58227)) t.kind = 228;
        break;
      case 3641267209u:
        if (text == ResourceStrings.GetInternedString("", 62088)) t.kind = 229;
        break;
      case 702514219u:
        if (text == ResourceStrings.GetInternedString("", 62667)) t.kind = 230;
        break;
      case 3726896370u:
        if (text == ResourceStrings.GetInternedString("", 60695)) t.kind = 231;
        break;
      case 2535512472u:
        if (text == ResourceStrings.GetInternedString("", 58260)) t.kind = 232;
        break;
      case 1683620383u:
        if (text == ResourceStrings.GetInternedString("", 57490)) t.kind = 233;
        break;
      case 143620196u:
        if (text == ResourceStrings.GetInternedString("", 57645)) t.kind = 234;
        break;
      case 2879659489u:
        if (text == ResourceStrings.GetInternedString("", 58982)) t.kind = 235;
        break;
      case 458179188u:
        if (text == ResourceStrings.GetInternedString("", 61146)) t.kind = 236;
        break;
      case 2746565130u:
        if (text == ResourceStrings.GetInternedString("", 58967)) t.kind = 237;
        break;
      case 1707624374u:
        if (text == ResourceStrings.GetInternedString("", 60867)) t.kind = 238;
        break;
      case 3476433209u:
        if (text == ResourceStrings.GetInternedString("", 61693)) t.kind = 239;
        break;
      case 3761451113u:
        if (text == ResourceStrings.GetInternedString("", 61216)) t.kind = 240;
        break;
      case 1293288119u:
        if (text == ResourceStrings.GetInternedString("", 62460)) t.kind = 241;
        break;
      case 1035177987u:
        if (text == ResourceStrings.GetInternedString("", 63301)) t.kind = 242;
        break;
      case 1673310378u:
        if (text == ResourceStrings.GetInternedString("", 63420)) t.kind = 243;
        break;
      case 2758854243u:
        if (text == ResourceStrings.GetInternedString("", 59027)) t.kind = 244;
        break;
      case 2515107422u:
        if (text == ResourceStrings.GetInternedString("", 63254)) t.kind = 245;
        break;
      case 3604983901u:
        if (text == ResourceStrings.GetInternedString("", 59345)) t.kind = 246;
        break;
      case 2699759368u:
        if (text == ResourceStrings.GetInternedString("", 63565)) t.kind = 247;
        break;
      case 2214008087u:
        if (text == ResourceStrings.GetInternedString("", 59095)) t.kind = 248;
        break;
      case 1039132887u:
        if (text == ResourceStrings.GetInternedString("", 63429)) t.kind = 249;
        break;
      case 2335876880u:
        if (text == ResourceStrings.GetInternedString("", 62207)) t.kind = 250;
        break;
      case 3774544763u:
        if (text == ResourceStrings.GetInternedString("", 62291)) t.kind = 251;
        break;
      case 1623908912u:
        if (text == ResourceStrings.GetInternedString("", 58815)) t.kind = 252;
        break;
      case 3260643795u:
        if (text == ResourceStrings.GetInternedString("", 59602)) t.kind = 253;
        break;
      case 1761125480u:
        if (text == ResourceStrings.GetInternedString("", 63017)) t.kind = 254;
        break;
      case 2994984227u:
        if (text == ResourceStrings.GetInternedString("", 62696)) t.kind = 255;
        break;
      case 3470624120u:
        if (text == ResourceStrings.GetInternedString("", 63075)) t.kind = 256;
        break;
      case 2854572110u:
        if (text == ResourceStrings.GetInternedString("", 58144)) t.kind = 257;
        break;
      case 2253011266u:
        if (text == ResourceStrings.GetInternedString("", 59304)) t.kind = 258;
        break;
      // Kind 259 is '.*' in NextToken.
      case 2644412919u:
        if (text == ResourceStrings.GetInternedString("", 60975)) t.kind = 260;
        break;
      case 3470762949u:
        if (text == ResourceStrings.GetInternedString("", 62099)) t.kind = 261;
        break;
      case 3089293914u:
        if (text == ResourceStrings.GetInternedString("", 57756)) t.kind = 262;
        break;
      case 1558991993u:
        if (text == ResourceStrings.GetInternedString("", 61042)) t.kind = 263;
        break;
      case 2531492519u:
        if (text == ResourceStrings.GetInternedString("", 62554)) t.kind = 264;
        break;
      case 3943480674u:
        if (text == ResourceStrings.GetInternedString("", 59481)) t.kind = 265;
        break;
      case 1346747564u:
        if (text == ResourceStrings.GetInternedString("", 59284)) t.kind = 266;
        break;
      case 703928475u:
        if (text == ResourceStrings.GetInternedString("", 61109)) t.kind = 267;
        break;
      case 3374496889u:
        if (text == ResourceStrings.GetInternedString("", 58765)) t.kind = 268;
        break;
      case 3638454823u:
        if (text == ResourceStrings.GetInternedString("", 57783)) t.kind = 269;
        break;
      case 306900080u:
        if (text == ResourceStrings.GetInternedString("", 63742)) t.kind = 270;
        break;
      case 2028154341u:
        if (text == ResourceStrings.GetInternedString("", 62973)) t.kind = 271;
        break;
      case 4286165820u:
        if (text == ResourceStrings.GetInternedString("", 62534)) t.kind = 272;
        break;
      case 2718680436u:
        if (text == ResourceStrings.GetInternedString("", 58445)) t.kind = 273;
        break;
      case 2611590440u:
        if (text == ResourceStrings.GetInternedString("", 62928)) t.kind = 274;
        break;
      // Kind 275 is '=>' in NextToken.
      case 2602907825u:
        if (text == ResourceStrings.GetInternedString("", 59081)) t.kind = 276;
        break;
      case 2138539289u:
        if (text == ResourceStrings.GetInternedString("", 59895)) t.kind = 277;
        break;
      case 1787721130u:
        if (text == ResourceStrings.GetInternedString("", 58624)) t.kind = 278;
        break;
      case 1029694425u:
        if (text == ResourceStrings.GetInternedString("", 60887)) t.kind = 279;
        break;
      // Kind 280 is '@' in NextToken.
      case 2453644182u:
        if (text == ResourceStrings.GetInternedString("", 59290)) t.kind = 281;
        break;
      case 4031671994u:
        if (text == ResourceStrings.GetInternedString("", 61455)) t.kind = 282;
        break;
      case 3716508924u:
        if (text == ResourceStrings.GetInternedString("", 61813)) t.kind = 283;
        break;
      case 4124019837u:
        if (text == ResourceStrings.GetInternedString("", 58639)) t.kind = 284;
        break;
      case 1804718368u:
        if (text == ResourceStrings.GetInternedString("", 63413)) t.kind = 285;
        break;
      case 1519694028u:
        if (text == ResourceStrings.GetInternedString("", 60749)) t.kind = 286;
        break;
      case 4160401121u:
        if (text == ResourceStrings.GetInternedString("", 60089)) t.kind = 287;
        break;
      case 1760006473u:
        if (text == ResourceStrings.GetInternedString("", 61901)) t.kind = 288;
        break;
      case 43254447u:
        if (text == ResourceStrings.GetInternedString("", 63240)) t.kind = 289;
        break;
      case 1984166609u:
        if (text == ResourceStrings.GetInternedString("", 58889)) t.kind = 290;
        break;
      case 2041153668u:
        if (text == ResourceStrings.GetInternedString("", 60523)) t.kind = 291;
        break;
      case 3469047761u:
        if (text == ResourceStrings.GetInternedString("", 58121)) t.kind = 292;
        break;
      case 4150106898u:
        if (text == ResourceStrings.GetInternedString("", 62838)) t.kind = 293;
        break;
      case 3723446379u:
        if (text == ResourceStrings.GetInternedString("", 59328)) t.kind = 294;
        break;
      case 2949220760u:
        if (text == ResourceStrings.GetInternedString("", 61174)) t.kind = 295;
        break;
      case 3111536167u:
        if (text == ResourceStrings.GetInternedString("", 57383)) t.kind = 296;
        break;
      case 4074993909u:
        if (text == ResourceStrings.GetInternedString("", 58758)) t.kind = 297;
        break;
      case 2239192224u:
        if (text == ResourceStrings.GetInternedString("", 59112)) t.kind = 298;
        break;
      case 303108781u:
        if (text == ResourceStrings.GetInternedString("", 61924)) t.kind = 299;
        break;
      case 3001541661u:
        if (text == ResourceStrings.GetInternedString("", 59362)) t.kind = 300;
        break;
      case 1174620598u:
        if (text == ResourceStrings.GetInternedString("", 62871)) t.kind = 301;
        break;
      case 3347937619u:
        if (text == ResourceStrings.GetInternedString("", 63684)) t.kind = 302;
        break;
      case 2352325990u:
        if (text == ResourceStrings.GetInternedString("", 62878)) t.kind = 303;
        break;
      case 2356098700u:
        if (text == ResourceStrings.GetInternedString("", 58300)) t.kind = 304;
        break;
      case 4274683539u:
        if (text == ResourceStrings.GetInternedString("", 57892)) t.kind = 305;
        break;
      case 78745172u:
        if (text == ResourceStrings.GetInternedString("", 61703)) t.kind = 306;
        break;
      case 433320530u:
        if (text == ResourceStrings.GetInternedString("", 57479)) t.kind = 307;
        break;
      case 1094014627u:
        if (text == ResourceStrings.GetInternedString("", 60018)) t.kind = 308;
        break;
      case 2180496065u:
        if (text == ResourceStrings.GetInternedString("", 61057)) t.kind = 309;
        break;
      case 1532081014u:
        if (text == ResourceStrings.GetInternedString("", 60786)) t.kind = 310;
        break;
      case 1361572173u:
        if (text == ResourceStrings.GetInternedString("", 62434)) t.kind = 311;
        break;
      case 1562428259u:
        if (text == ResourceStrings.GetInternedString("", 57879)) t.kind = 312;
        break;
      case 1336735441u:
        if (text == ResourceStrings.GetInternedString("", 58397)) t.kind = 313;
        break;
      case 3097521104u:
        if (text == ResourceStrings.GetInternedString("", 61609)) t.kind = 314;
        break;
      case 3664801462u:
        if (text == ResourceStrings.GetInternedString("", 57390)) t.kind = 315;
        break;
      case 2495447894u:
        if (text == ResourceStrings.GetInternedString("", 63643)) t.kind = 316;
        break;
      case 4223661435u:
        if (text == ResourceStrings.GetInternedString("", 58858)) t.kind = 317;
        break;
      case 1542088126u:
        if (text == ResourceStrings.GetInternedString("", 58246)) t.kind = 318;
        break;
      case 3895258317u:
        if (text == ResourceStrings.GetInternedString("", 62164)) t.kind = 319;
        break;
      // 320 is the highest keyword kind. Kinds 321 to 328 are the comparison operators built in
      // states 63 to 68 and 72 to 74.
      case 2305388120u:
        if (text == ResourceStrings.GetInternedString("", 63303)) t.kind = 320;
        break;
    }
  }

  /// <summary>
  /// Returns the shared static array itself rather than a copy, so a change a caller makes to an
  /// element is visible to every instance and to every later call.
  /// </summary>
  public override string[] GetKeywords()
  {
    return Keywords;
  }

  /// <summary>
  /// Accepts characters that may continue an identifier or parameter name: NUL, '#', '$', digits,
  /// ASCII letters, '_', and every code from '~' (126) to 65535, which includes all non-ASCII
  /// characters. It rejects -1, so every loop that calls it stops at end of input. For example,
  /// "ab#1 x" yields the identifier "ab#1" and stops at the space.
  /// </summary>
  private static bool IsIdentifierChar(int c)
  {
    return c == 0 || (c >= 35 && c <= 36) || (c >= 48 && c <= 57) || (c >= 65 && c <= 90) || c == 95 || (c >= 97 && c <= 122) || (c >= 126 && c <= 65535);
  }

  /// <summary>
  /// Returns the next token: a comment token when comments are enabled, a kind 0 token at end of
  /// input, or a token built by the state machine. Each state appends the current character before
  /// advancing, so b holds exactly the characters consumed. A case either moves to another state
  /// with continue, or sets a kind and breaks, after which the collected text becomes the value.
  /// Only the identifier paths in states 8 and 34 return early through CheckLiteral.
  /// </summary>
  public override CyviNix.SyveVio.Token NextToken()
  {
    // Skips codes 1 to 32 only when AllowSpaces is set. The ch != -1 test comes first because -1
    // cannot index the bit set.
    if (AllowSpaces)
    {
      while (ch != -1 && ignore[ch])
      {
        NextCh();
      }
    }
    // At most one comment is returned per call, and whitespace after it is skipped by the next
    // call. Each reader restores the position when no comment follows, so a lone '/' or '-' still
    // becomes an operator below.
    if (AllowComments)
    {
      CyviNix.SyveVio.Token comment = null;
      if (ch == 47)
      {
        // Both tests read the current ch. After a failed block-comment attempt, ch is the restored
        // '/', so the '-' test cannot also fire on that character.
        comment = ReadBlockComment();
      }
      if (comment != null)
      {
        return comment;
      }
      if (ch == 45)
      {
        // A '--' comment that reaches end of input without a line break makes the reader return
        // null with ch at -1, so this call goes on to return the kind 0 token.
        comment = ReadLineComment();
      }
      if (comment != null)
      {
        return comment;
      }
    }
    StringBuilder b = new StringBuilder();
    CyviNix.SyveVio.Token token = new CyviNix.SyveVio.Token();
    // The position is taken before the first character is consumed. col is 1-based, so a token at
    // the start of a line has col 1.
    token.pos.pos = pos;
    token.pos.col = pos - lineStart + 1;
    token.pos.line = line;
    int state;
    // End of input uses state -1, handled by the first case, because the start table cannot be
    // indexed with -1.
    if (ch == -1)
    {
      state = -1;
    }
    else
    {
      state = (int)start[ch];
    }
    // The first character is appended and consumed before the switch, so each state below examines
    // the second and later characters.
    b.Append(valCh);
    NextCh();
    // Each pass handles the current state: continue re-enters the switch with the new state, and
    // the break after the switch ends the loop once a case has set a kind.
    for (;;)
    {
      switch (state)
      {
        case -1:
          token.kind = 0;
          break;
        // State 0 means the first character cannot start any token; only that one character is
        // consumed, and it is returned with kind 329.
        case 0:
          token.kind = 329;
          break;
        // Reached from '.' plus a digit. Reads the remaining fraction digits: ".25" gives kind 3,
        // while ".25e" moves on to the exponent states 2 to 4.
        case 1:
          while (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 101)
          {
            b.Append(valCh);
            NextCh();
            state = 2;
            continue;
          }
          token.kind = 3;
          break;
        // Exponent of a number that began with '.'. A digit or a sign must follow the 'e', so
        // ".5e" or ".5ex" end as kind 329 with ".5e" as the value.
        case 2:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 4;
            continue;
          }
          if (ch == 43 || ch == 45)
          {
            b.Append(valCh);
            NextCh();
            state = 3;
            continue;
          }
          token.kind = 329;
          break;
        // After the exponent sign a digit is required; ".5e+" followed by a non-digit ends as kind
        // 329.
        case 3:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 4;
            continue;
          }
          token.kind = 329;
          break;
        // Remaining exponent digits; ".5e-12" completes here as kind 3.
        case 4:
          while (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
          }
          token.kind = 3;
          break;
        // States 5 to 7 apply the same exponent rules to numbers without a decimal point, entered
        // from states 32 and 33. "7e3" goes 32, 5, 7 and ends as kind 3, while "7e" ends as 329.
        case 5:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 7;
            continue;
          }
          if (ch == 43 || ch == 45)
          {
            b.Append(valCh);
            NextCh();
            state = 6;
            continue;
          }
          token.kind = 329;
          break;
        // A sign was read after the 'e', so at least one digit must follow; "7e-" alone is kind
        // 329.
        case 6:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 7;
            continue;
          }
          token.kind = 329;
          break;
        // Remaining exponent digits for the integer-based form; "7e-30" ends here as kind 3.
        case 7:
          while (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
          }
          token.kind = 3;
          break;
        // Identifier reader and default state. It consumes all identifier characters, then returns
        // directly through CheckLiteral rather than the common exit, because CheckLiteral needs
        // token.val already set.
        case 8:
          while (IsIdentifierChar(ch))
          {
            b.Append(valCh);
            NextCh();
          }
          token.kind = 4;
          token.val = b.ToString();
          CheckLiteral(token);
          return token;
        // Double-quoted string. Reads to the next double quote; if end of input comes first the
        // kind is 329, and all consumed text, opening quote included, becomes the value.
        case 9:
          while (ch != 34 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 10;
            continue;
          }
          token.kind = 329;
          break;
        // After a closing quote, an immediately following double quote is taken as an escaped
        // quote and scanning continues in state 11. Otherwise the string ends as kind 5, so "say
        // ""hi""" is one token.
        case 10:
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 11;
            continue;
          }
          token.kind = 5;
          break;
        // Continues the string after a doubled quote and returns to state 10 at the next double
        // quote, so any number of doubled quotes can appear.
        case 11:
          while (ch != 34 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 10;
            continue;
          }
          token.kind = 329;
          break;
        // After "0x", at least one digit or lowercase 'a' to 'f' must follow. Uppercase hex digits
        // are not accepted, so "0xFF" gives kind 329 with value "0x", and "FF" is scanned next as
        // an identifier.
        case 12:
          if (ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102)
          {
            b.Append(valCh);
            NextCh();
            state = 13;
            continue;
          }
          token.kind = 329;
          break;
        // Takes every following hex digit: "0x1f" gives kind 6, while "0x1F" stops after "0x1" and
        // leaves "F" for the next token.
        case 13:
          while (ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102)
          {
            b.Append(valCh);
            NextCh();
          }
          token.kind = 6;
          break;
        // Single-quoted string, states 14 to 16, with the same doubled-quote rule as the
        // double-quoted states: 'it''s' is one kind 7 token, and an unclosed quote gives 329.
        case 14:
          while (ch != 39 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 39)
          {
            b.Append(valCh);
            NextCh();
            state = 15;
            continue;
          }
          token.kind = 329;
          break;
        // A second single quote right after the closing one means an escaped quote, and scanning
        // goes on in state 16; anything else ends the string as kind 7.
        case 15:
          if (ch == 39)
          {
            b.Append(valCh);
            NextCh();
            state = 16;
            continue;
          }
          token.kind = 7;
          break;
        case 16:
          while (ch != 39 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 39)
          {
            b.Append(valCh);
            NextCh();
            state = 15;
            continue;
          }
          token.kind = 329;
          break;
        // States 17 to 19 read the quoted part of n'...' once state 34 has seen the quote. Doubled
        // single quotes are allowed inside, and the result is kind 8, or 329 when the closing
        // quote is missing.
        case 17:
          while (ch != 39 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 39)
          {
            b.Append(valCh);
            NextCh();
            state = 18;
            continue;
          }
          token.kind = 329;
          break;
        // Same doubled-quote check as state 15, but the accepted kind is 8 because the string
        // carried the n prefix.
        case 18:
          if (ch == 39)
          {
            b.Append(valCh);
            NextCh();
            state = 19;
            continue;
          }
          token.kind = 8;
          break;
        case 19:
          while (ch != 39 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 39)
          {
            b.Append(valCh);
            NextCh();
            state = 18;
            continue;
          }
          token.kind = 329;
          break;
        // '?' followed by identifier characters, such as "?p1", gives kind 9 with the '?' included
        // in the value.
        case 20:
          while (IsIdentifierChar(ch))
          {
            b.Append(valCh);
            NextCh();
          }
          token.kind = 9;
          break;
        // '?' followed by a double-quoted name. States 21 to 23 allow doubled quotes inside and
        // give kind 9, or 329 if the closing quote is missing.
        case 21:
          while (ch != 34 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 22;
            continue;
          }
          token.kind = 329;
          break;
        case 22:
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 23;
            continue;
          }
          token.kind = 9;
          break;
        case 23:
          while (ch != 34 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 22;
            continue;
          }
          token.kind = 329;
          break;
        // ':' followed by identifier characters, such as ":name", gives kind 10 with the colon in
        // the value.
        case 24:
          while (IsIdentifierChar(ch))
          {
            b.Append(valCh);
            NextCh();
          }
          token.kind = 10;
          break;
        // ':' followed by a double-quoted name. States 25 to 27 use the same doubled-quote
        // handling and give kind 10.
        case 25:
          while (ch != 34 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 26;
            continue;
          }
          token.kind = 329;
          break;
        case 26:
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 27;
            continue;
          }
          token.kind = 10;
          break;
        case 27:
          while (ch != 34 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 26;
            continue;
          }
          token.kind = 329;
          break;
        // '&' followed by identifier characters gives kind 11.
        case 28:
          while (IsIdentifierChar(ch))
          {
            b.Append(valCh);
            NextCh();
          }
          token.kind = 11;
          break;
        // '&' followed by a double-quoted name. States 29 to 31 allow doubled quotes and give kind
        // 11, or 329 when the name is unclosed.
        case 29:
          while (ch != 34 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 30;
            continue;
          }
          token.kind = 329;
          break;
        case 30:
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 31;
            continue;
          }
          token.kind = 11;
          break;
        case 31:
          while (ch != 34 && ch != -1)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 30;
            continue;
          }
          token.kind = 329;
          break;
        // Numbers starting 1 to 9, or 0 followed by another digit. After the digit run, '.' moves
        // to the fraction states, lowercase 'e' to the exponent states, and anything else ends the
        // number as kind 2. So "123" gives kind 2, "123.4" kind 3, and "7E3" kind 2 for "7"
        // followed by the identifier "E3".
        case 32:
          while (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 46)
          {
            b.Append(valCh);
            NextCh();
            state = 37;
            continue;
          }
          if (ch == 101)
          {
            b.Append(valCh);
            NextCh();
            state = 5;
            continue;
          }
          token.kind = 2;
          break;
        // A leading '0' behaves like state 32, except that 'x' starts a hex literal. "0" alone
        // gives kind 2, and "007" passes to state 32 and also gives kind 2.
        case 33:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 32;
            continue;
          }
          if (ch == 46)
          {
            b.Append(valCh);
            NextCh();
            state = 37;
            continue;
          }
          if (ch == 101)
          {
            b.Append(valCh);
            NextCh();
            state = 5;
            continue;
          }
          if (ch == 120)
          {
            b.Append(valCh);
            NextCh();
            state = 12;
            continue;
          }
          token.kind = 2;
          break;
        // 'n' followed by an identifier character becomes an ordinary identifier through state 8.
        // Followed by a single quote it starts n'...'. Alone it is still checked by CheckLiteral
        // as a possible keyword.
        case 34:
          if (IsIdentifierChar(ch))
          {
            b.Append(valCh);
            NextCh();
            state = 8;
            continue;
          }
          if (ch == 39)
          {
            b.Append(valCh);
            NextCh();
            state = 17;
            continue;
          }
          token.kind = 4;
          token.val = b.ToString();
          CheckLiteral(token);
          return token;
        // ':' alone is returned as kind 10, the same kind as ":name".
        case 35:
          if (IsIdentifierChar(ch))
          {
            b.Append(valCh);
            NextCh();
            state = 24;
            continue;
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 25;
            continue;
          }
          token.kind = 10;
          break;
        // '&' alone is returned as kind 11, the same kind as "&name".
        case 36:
          if (IsIdentifierChar(ch))
          {
            b.Append(valCh);
            NextCh();
            state = 28;
            continue;
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 29;
            continue;
          }
          token.kind = 11;
          break;
        // After digits and '.', a fraction digit goes to state 38 and 'e' to exponent state 39. A
        // trailing '.' with neither, as in "12.", already ends as kind 3.
        case 37:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 38;
            continue;
          }
          if (ch == 101)
          {
            b.Append(valCh);
            NextCh();
            state = 39;
            continue;
          }
          token.kind = 3;
          break;
        // Fraction digits. "3.25" ends here as kind 3, and "3.25e" continues in state 40.
        case 38:
          while (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
          }
          if (ch == 101)
          {
            b.Append(valCh);
            NextCh();
            state = 40;
            continue;
          }
          token.kind = 3;
          break;
        // Exponent directly after a '.', as in "12.e5", which goes 37, 39, 41 and ends as kind 3;
        // without a digit or sign the result is 329.
        case 39:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 41;
            continue;
          }
          if (ch == 43 || ch == 45)
          {
            b.Append(valCh);
            NextCh();
            state = 42;
            continue;
          }
          token.kind = 329;
          break;
        // Exponent after fraction digits. "3.2e-4" goes 38, 40, 44, 43 and ends as kind 3.
        case 40:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 43;
            continue;
          }
          if (ch == 43 || ch == 45)
          {
            b.Append(valCh);
            NextCh();
            state = 44;
            continue;
          }
          token.kind = 329;
          break;
        // Remaining exponent digits after "12.e", giving kind 3.
        case 41:
          while (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
          }
          token.kind = 3;
          break;
        // A sign after "12.e" must be followed by a digit, or the token is 329.
        case 42:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 41;
            continue;
          }
          token.kind = 329;
          break;
        // Remaining exponent digits after a fraction, giving kind 3.
        case 43:
          while (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
          }
          token.kind = 3;
          break;
        // A sign after "3.2e" must be followed by a digit, or the token is 329.
        case 44:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 43;
            continue;
          }
          token.kind = 329;
          break;
        // States 45 to 68 are accepting states for punctuation and operators; each returns one
        // fixed kind without reading further.
        case 45:
          token.kind = 130;
          break;
        case 46:
          token.kind = 131;
          break;
        case 47:
          token.kind = 132;
          break;
        case 48:
          token.kind = 133;
          break;
        case 49:
          token.kind = 152;
          break;
        case 50:
          token.kind = 153;
          break;
        case 51:
          token.kind = 175;
          break;
        case 52:
          token.kind = 176;
          break;
        // '|' is valid only doubled: "||" gives kind 177, while a single '|' gives 329 with only
        // '|' consumed.
        case 53:
          if (ch == 124)
          {
            b.Append(valCh);
            NextCh();
            state = 54;
            continue;
          }
          token.kind = 329;
          break;
        case 54:
          token.kind = 177;
          break;
        case 55:
          token.kind = 178;
          break;
        case 56:
          token.kind = 179;
          break;
        case 57:
          token.kind = 193;
          break;
        case 58:
          token.kind = 197;
          break;
        // Reached from state 70 for "?=", kind 199.
        case 59:
          token.kind = 199;
          break;
        // Reached from state 69 for ".*", kind 259.
        case 60:
          token.kind = 259;
          break;
        // Reached from state 71 for "=>", kind 275.
        case 61:
          token.kind = 275;
          break;
        // A lone '@' from the start table, kind 280.
        case 62:
          token.kind = 280;
          break;
        // Reached from state 72 for "<>", kind 321.
        case 63:
          token.kind = 321;
          break;
        // Reached from state 73 for "!=", kind 322.
        case 64:
          token.kind = 322;
          break;
        // Reached from state 72 for "<=", kind 323.
        case 65:
          token.kind = 323;
          break;
        // Reached from state 73 for "!>", kind 324.
        case 66:
          token.kind = 324;
          break;
        // Gives 326, the same kind that state 74 assigns to ">=".
        case 67:
          token.kind = 326;
          break;
        // Reached from state 73 for "!<", kind 327.
        case 68:
          token.kind = 327;
          break;
        // '.' followed by a digit is a fraction such as ".5"; followed by '*' it is the ".*"
        // token; alone it is kind 180.
        case 69:
          if (ch >= 48 && ch <= 57)
          {
            b.Append(valCh);
            NextCh();
            state = 1;
            continue;
          }
          if (ch == 42)
          {
            b.Append(valCh);
            NextCh();
            state = 60;
            continue;
          }
          token.kind = 180;
          break;
        // '?' alone is kind 9. With identifier characters, a quoted name or '=', it becomes one of
        // the longer forms in states 20, 21 or 59.
        case 70:
          if (IsIdentifierChar(ch))
          {
            b.Append(valCh);
            NextCh();
            state = 20;
            continue;
          }
          if (ch == 34)
          {
            b.Append(valCh);
            NextCh();
            state = 21;
            continue;
          }
          if (ch == 61)
          {
            b.Append(valCh);
            NextCh();
            state = 59;
            continue;
          }
          token.kind = 9;
          break;
        // '=' alone is kind 151, and "=>" is kind 275. "==" is not combined and scans as two kind
        // 151 tokens.
        case 71:
          if (ch == 62)
          {
            b.Append(valCh);
            NextCh();
            state = 61;
            continue;
          }
          token.kind = 151;
          break;
        // '<' alone is kind 325, "<>" is 321 and "<=" is 323.
        case 72:
          if (ch == 62)
          {
            b.Append(valCh);
            NextCh();
            state = 63;
            continue;
          }
          if (ch == 61)
          {
            b.Append(valCh);
            NextCh();
            state = 65;
            continue;
          }
          token.kind = 325;
          break;
        // '!' must combine with '=', '>' or '<'; a lone '!' is kind 329.
        case 73:
          if (ch == 61)
          {
            b.Append(valCh);
            NextCh();
            state = 64;
            continue;
          }
          if (ch == 62)
          {
            b.Append(valCh);
            NextCh();
            state = 66;
            continue;
          }
          if (ch == 60)
          {
            b.Append(valCh);
            NextCh();
            state = 68;
            continue;
          }
          token.kind = 329;
          break;
        // '>' alone is kind 328. ">=" consumes the '=' here directly, without a further state, and
        // is kind 326.
        case 74:
          if (ch != 61)
          {
            token.kind = 328;
            break;
          }
          b.Append(valCh);
          NextCh();
          token.kind = 326;
          break;
      }
      // Reached after any case sets a kind with break. The value is the text collected so far,
      // including the content of an unterminated string when the kind is 329.
      break;
    }
    token.val = b.ToString();
    return token;
  }

  protected CyviNix.SyveVio.Token ReadBlockComment()
  {
    CyviNix.SyveVio.Token t = new CyviNix.SyveVio.Token();
    t.kind = BlockCommentKind;
    // The token position is the '/' itself, captured before anything is consumed.
    t.pos.pos = pos;
    t.pos.col = pos - lineStart + 1;
    t.pos.line = line;
    t.comment = true;
    int level = 1;
    // startLine lets oldEols record how many line breaks the comment spans.
    int startLine = line;
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.Append(valCh);
    int savedLineStart = lineStart;
    int savedPos = pos;
    // Saving the buffer position together with pos, ch and valCh lets the restore at the end put
    // the reader back exactly on the '/', so the next read sees the same following character
    // again.
    int savedBufferPos = fBuffer.Pos;
    int savedCh = ch;
    char savedValCh = valCh;
    NextCh();
    if (ch == 42)
    {
      stringBuilder.Append(valCh);
      NextCh();
      for (;;)
      {
        if (ch == 42)
        {
          stringBuilder.Append(valCh);
          NextCh();
          if (ch == 47)
          {
            level--;
            if (level == 0)
            {
              oldEols = line - startLine;
              stringBuilder.Append(valCh);
              NextCh();
              t.val = stringBuilder.ToString();
              return t;
            }
            stringBuilder.Append(valCh);
            NextCh();
          }
        }
        else
        {
          // An unclosed comment returns null without restoring anything. All its text has been
          // consumed and ch is -1, so NextToken goes on to return the end-of-input token.
          if (ch == -1)
          {
            return null;
          }
          stringBuilder.Append(valCh);
          NextCh();
        }
      }
    }
    // If the peeked character was a carriage return, line is decremented and lineStart restored,
    // undoing the line change for that character before the other saved fields are restored.
    if (ch == 13)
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
  /// Tries to read a comment from "--" to the end of its line, using the same save-and-restore
  /// scheme as ReadBlockComment when the second character is not '-'. The value includes the first
  /// line-break character, CR or LF, and only that one is consumed. After CRLF the LF remains and
  /// is skipped as whitespace on the next call when AllowSpaces is set.
  /// </summary>
  protected CyviNix.SyveVio.Token ReadLineComment()
  {
    CyviNix.SyveVio.Token t = new CyviNix.SyveVio.Token();
    t.kind = LineCommentKind;
    t.pos.pos = pos;
    t.pos.col = pos - lineStart + 1;
    t.pos.line = line;
    t.comment = true;
    int level = 1;
    int startLine = line;
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.Append(valCh);
    int savedLineStart = lineStart;
    int savedPos = pos;
    int savedBufferPos = fBuffer.Pos;
    int savedCh = ch;
    char savedValCh = valCh;
    NextCh();
    // A single '-' not followed by another '-' falls through to the restore below, so NextToken
    // then returns it as kind 176.
    if (ch == 45)
    {
      stringBuilder.Append(valCh);
      NextCh();
      for (;;)
      {
        // The first CR or LF ends the comment; since level starts at 1, the branch that would
        // continue after a line break does not run.
        if (ch == 13 || ch == 10)
        {
          level--;
          if (level == 0)
          {
            oldEols = line - startLine;
            stringBuilder.Append(valCh);
            NextCh();
            t.val = stringBuilder.ToString();
            return t;
          }
          stringBuilder.Append(valCh);
          NextCh();
        }
        else
        {
          // Reaching end of input before a line break returns null with the comment text consumed.
          // A final "--" comment with no newline after it is therefore not returned as a token,
          // and NextToken yields the end-of-input token instead.
          if (ch == -1)
          {
            return null;
          }
          stringBuilder.Append(valCh);
          NextCh();
        }
      }
    }
    // Same rollback as in ReadBlockComment: when a single '-' is followed by a carriage return,
    // the line change for that character is undone before the saved fields are restored.
    if (ch == 13)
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
}
}
