/*
 * Splits query text into tokens with a state machine that is driven by tables. InitInternal fills
 * the ignore flags and the start table, which maps each first character to a starting state.
 * NextToken skips ignored characters and, when AllowComments is set, tries the three comment
 * readers first. It then walks the states from that starting state, appending each accepted
 * character to the token text. Word tokens pass through CheckLiteral, which swaps the word kind
 * for a keyword kind on a case-insensitive match against the same strings that the Keywords array
 * and GetKeywords hand out. The comment readers read and, when no comment opens, rewind the reader
 * state held in the base class (pos, fBuffer.Pos, ch, valCh, line, lineStart).
 */
namespace CyviNix.SyveVio
{
/// <summary>
/// NextToken sets kind on each token and fills val with every character it appended from valCh,
/// including quotes, brackets, the leading dot and exponent signs. Kind 196 marks a character that
/// starts no token, or a literal that end of input cut short. Kind 0 marks end of input.
/// </summary>
internal class QueryScanner5 : CyviNix.SyveVio.BaseScanner
{
	/// <summary>
	/// 196 is the kind NextToken gives to characters the start table sends to state 0, and also to
	/// numbers, names and strings left unfinished, so ErrorKind and MalformedKind name one and the
	/// same kind.
	/// </summary>
	public const int ExtendedFlag = 65536, ErrorKind = 196, MalformedKind = 196;
	public const int EndOfInputState = 0, DigitRunState = 1, ExponentSignState = 2, ExponentDigitState = 3, IdentifierState = 4, BracketIdentifierState = 5, QuotedIdentifierState = 6, HexDigitState = 7, StringLiteralState = 8, BracketStartState = 9, BracketEndState = 10, ParenOpenKind = 11, QuoteOpenState = 12, QuoteCloseState = 13, QuotedContinueState = 14, HexStartState = 15, HexRunState = 16, StringStartState = 17, StringCloseState = 18, StringContinueState = 19, DotState = 20, PlusState = 21, MinusState = 22, StarState = 23, SlashState = 24, PercentState = 25, EqualState = 26, NotEqualState = 27, LessState = 28, GreaterState = 29, LessEqualState = 30, GreaterEqualState = 31, ConcatState = 32, ParenCloseKind = 33, CommaKind = 34, SemicolonKind = 35, ColonKind = 36, AtKind = 37, HashKind = 38, DollarKind = 39, AmpersandKind = 40, PipeKind = 41, CaretKind = 42, TildeKind = 43, QuestionKind = 44, BangKind = 45, AssignKind = 46, ArrowKind = 47, DoubleColonKind = 48, WordStartState = 49, WordContinueState = 50, WordEndState = 51, AlphaStateA = 52, AlphaStateB = 53, AlphaStateC = 54, AlphaStateD = 55, AlphaStateE = 56, AlphaStateF = 57, AlphaStateG = 58, AlphaStateH = 59, AlphaStateI = 60, AlphaStateJ = 61, AlphaStateK = 62, AlphaStateL = 63, AlphaStateM = 64, AlphaStateN = 65, AlphaStateO = 66, AlphaStateP = 67, AlphaStateQ = 68, AlphaStateR = 69, AlphaStateS = 70, AlphaStateT = 71, AlphaStateU = 72, AlphaStateV = 73, AlphaStateW = 74, AlphaStateX = 75, AlphaStateY = 76, AlphaStateZ = 77, ReservedKindA = 78, ReservedKindB = 79, ReservedKindC = 80, ReservedKindD = 81, ReservedKindE = 82, ReservedKindF = 83, ReservedKindG = 84, ReservedKindH = 85, ReservedKindI = 86, ReservedKindJ = 87, ReservedKindK = 88, ReservedKindL = 89, ReservedKindM = 90, ReservedKindN = 91, ReservedKindO = 92, ReservedKindP = 93, ReservedKindQ = 94, ReservedKindR = 95, ReservedKindS = 96, ReservedKindT = 97, ReservedKindU = 98, ReservedKindV = 99, ReservedKindW = 100, ReservedKindX = 101, ReservedKindY = 102, ReservedKindZ = 103, LineCommentKind = 104, SlashCommentKind = 105, BlockCommentKind = 106;
	
	/// <summary>
	/// Fills the two tables that NextToken reads for every token: ignore, which says what to skip
	/// between tokens, and start, which gives the state for a token's first character. Characters
	/// with no entry of their own fall to DefaultState.
	/// </summary>
	public override void InitInternal()
	{
		// Codes 1 to 32 (control characters and space) are skipped before a token only when
		// AllowSpaces is set. Code 0 is not included, so a NUL is read as part of a word.
		for (int i = 1; i <= 32; ++i) ignore[i] = true;
		// Any character without its own entry, such as letters, '_', '$', '~', NUL and everything
		// above '~', starts a word in state 8.
		start.DefaultState = 8;
		// Control characters and space are mapped to state 0 as well, so when AllowSpaces is off
		// each one becomes its own one-character token of kind 196.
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
		start[(int)' '] = 0;
		// '!', '#', '@', '\\', ']' and '`' also map to state 0, so each yields a single-character
		// token of kind 196.
		start[(int)'!'] = 0;
		// '"', '\'' and '[' open the three delimited forms: a quoted name (kind 6), a string (kind
		// 8) and a bracketed name (kind 5), each of which accepts a doubled closing character
		// inside it.
		start[(int)'"'] = 12;
		start[(int)'#'] = 0;
		start[(int)'%'] = 45;
		start[(int)'&'] = 37;
		start[(int)'\''] = 17;
		// The states from here on that only set a fixed kind are listed where NextToken handles
		// cases 31 to 52.
		start[(int)'('] = 32;
		start[(int)')'] = 33;
		start[(int)'*'] = 34;
		start[(int)'+'] = 42;
		start[(int)','] = 20;
		start[(int)'-'] = 43;
		// '.' goes to state 53, which chooses between a bare dot, a number with a leading dot such
		// as ".5", and ".*".
		start[(int)'.'] = 53;
		start[(int)'/'] = 44;
		// '0' has its own state because only a leading zero may be followed by 'x' for a hex
		// number; '1' to '9' go straight to the decimal state 21.
		start[(int)'0'] = 22;
		start[(int)'1'] = 21;
		start[(int)'2'] = 21;
		start[(int)'3'] = 21;
		start[(int)'4'] = 21;
		start[(int)'5'] = 21;
		start[(int)'6'] = 21;
		start[(int)'7'] = 21;
		start[(int)'8'] = 21;
		start[(int)'9'] = 21;
		start[(int)':'] = 46;
		start[(int)';'] = 31;
		// '<', '>' and '?' go to states that look at one more character for the two-character
		// operators.
		start[(int)'<'] = 55;
		start[(int)'='] = 35;
		start[(int)'>'] = 54;
		start[(int)'?'] = 56;
		start[(int)'@'] = 0;
		start[(int)'['] = 9;
		start[(int)'\\'] = 0;
		start[(int)']'] = 0;
		start[(int)'^'] = 39;
		start[(int)'`'] = 0;
		start[(int)'{'] = 47;
		start[(int)'|'] = 38;
		start[(int)'}'] = 48;
	}
	
	/// <summary>
	/// Turns a word token (kind 4) into a keyword token when its text matches one of the stored
	/// keywords, ignoring case. Otherwise it leaves the token unchanged.
	/// </summary>
	public override void CheckLiteral(CyviNix.SyveVio.Token t)
	{
		// The comparison runs on a lowercased copy, so matching ignores case while t.val keeps the
		// case as written. ToLowerInvariant gives the same result under every current culture.
		string keyword = t.val.ToLowerInvariant();
		// The hash only selects one candidate. The string comparison inside each case decides the
		// match, so another word that shares a hash is not taken for a keyword.
		switch (HashHelper.ComputeHash(keyword))
		{
		// On a hash hit with different text, or when no case matches, the token keeps kind 4.
		// Keyword kinds lie between 11 and 190, and none of them equals a kind that NextToken or
		// the comment readers assign directly, so a new keyword needs a kind outside those too.
		case 510002283:
			if (keyword == ResourceStrings.GetInternedString("", 57796))
			{
				t.kind = 11;
			}
			break;
		case 967958004:
			if (keyword == ResourceStrings.GetInternedString("", 62455))
			{
				t.kind = 15;
			}
			break;
		case 993596020:
			if (keyword == ResourceStrings.GetInternedString("", 59869))
			{
				t.kind = 16;
			}
			break;
		case 321211332:
			if (keyword == ResourceStrings.GetInternedString("", 57976))
			{
				t.kind = 17;
			}
			break;
		case 583954283:
			if (keyword == ResourceStrings.GetInternedString("", 58069))
			{
				t.kind = 18;
			}
			break;
		case 254395046:
			if (keyword == ResourceStrings.GetInternedString("", 59578))
			{
				t.kind = 19;
			}
			break;
		case 740945997:
			if (keyword == ResourceStrings.GetInternedString("", 62833))
			{
				t.kind = 20;
			}
			break;
		case 1579491469:
			if (keyword == ResourceStrings.GetInternedString("", 59496))
			{
				t.kind = 21;
			}
			break;
		case 577951402:
			if (keyword == ResourceStrings.GetInternedString("", 57869))
			{
				t.kind = 22;
			}
			break;
		case 1462048136:
			if (keyword == ResourceStrings.GetInternedString("", 58195))
			{
				t.kind = 23;
			}
			break;
		case 1748273790:
			if (keyword == ResourceStrings.GetInternedString("", 57613))
			{
				t.kind = 24;
			}
			break;
		case 1412156564:
			if (keyword == ResourceStrings.GetInternedString("", 59087))
			{
				t.kind = 26;
			}
			break;
		case 667630371:
			if (keyword == ResourceStrings.GetInternedString("", 58313))
			{
				t.kind = 29;
			}
			break;
		case 860606716:
			if (keyword == ResourceStrings.GetInternedString("", 60595))
			{
				t.kind = 31;
			}
			break;
		case 1647949432:
			if (keyword == ResourceStrings.GetInternedString("", 63334))
			{
				t.kind = 33;
			}
			break;
		case 649812317:
			if (keyword == ResourceStrings.GetInternedString("", 62483))
			{
				t.kind = 34;
			}
			break;
		case 958801413:
			if (keyword == ResourceStrings.GetInternedString("", 61538))
			{
				t.kind = 36;
			}
			break;
		case 1740784714:
			if (keyword == ResourceStrings.GetInternedString("", 62947))
			{
				t.kind = 38;
			}
			break;
		case 719363213:
			if (keyword == ResourceStrings.GetInternedString("", 58477))
			{
				t.kind = 40;
			}
			break;
		case 1787721130:
			if (keyword == ResourceStrings.GetInternedString("", 58624))
			{
				t.kind = 43;
			}
			break;
		case 1002329533:
			if (keyword == ResourceStrings.GetInternedString("", 58845))
			{
				t.kind = 46;
			}
			break;
		case 184981848:
			if (keyword == ResourceStrings.GetInternedString("", 59856))
			{
				t.kind = 47;
			}
			break;
		case 1605967500:
			if (keyword == ResourceStrings.GetInternedString("", 58477))
			{
				t.kind = 53;
			}
			break;
		case 1094220446:
			if (keyword == ResourceStrings.GetInternedString("", 60577))
			{
				t.kind = 55;
			}
			break;
		case 151693739:
			if (keyword == ResourceStrings.GetInternedString("", 60712))
			{
				t.kind = 56;
			}
			break;
		case 798074659:
			if (keyword == ResourceStrings.GetInternedString("", 61341))
			{
				t.kind = 59;
			}
			break;
		case 1312329493:
			if (keyword == ResourceStrings.GetInternedString("", 59891))
			{
				t.kind = 60;
			}
			break;
		case 1746258028:
			if (keyword == ResourceStrings.GetInternedString("", 59393))
			{
				t.kind = 62;
			}
			break;
		case 306900080:
			if (keyword == ResourceStrings.GetInternedString("", 63742))
			{
				t.kind = 63;
			}
			break;
		case 199741238:
			if (keyword == ResourceStrings.GetInternedString("", 57844))
			{
				t.kind = 64;
			}
			break;
		case 699505802:
			if (keyword == ResourceStrings.GetInternedString("", 62693))
			{
				t.kind = 67;
			}
			break;
		case 1996966820:
			if (keyword == ResourceStrings.GetInternedString("", 58761))
			{
				t.kind = 68;
			}
			break;
		case 1765031016:
			if (keyword == ResourceStrings.GetInternedString("", 61499))
			{
				t.kind = 69;
			}
			break;
		case 1630810064:
			if (keyword == ResourceStrings.GetInternedString("", 58260))
			{
				t.kind = 70;
			}
			break;
		case 1563699588:
			if (keyword == ResourceStrings.GetInternedString("", 58772))
			{
				t.kind = 72;
			}
			break;
		case 1932267671:
			if (keyword == ResourceStrings.GetInternedString("", 60508))
			{
				t.kind = 73;
			}
			break;
		case 2041138948:
			if (keyword == ResourceStrings.GetInternedString("", 62107))
			{
				t.kind = 75;
			}
			break;
		case 1512988633:
			if (keyword == ResourceStrings.GetInternedString("", 58004))
			{
				t.kind = 76;
			}
			break;
		case 2028154341:
			if (keyword == ResourceStrings.GetInternedString("", 62973))
			{
				t.kind = 81;
			}
			break;
		case 2093668477:
			if (keyword == ResourceStrings.GetInternedString("", 62057))
			{
				t.kind = 82;
			}
			break;
		case 297952813:
			if (keyword == ResourceStrings.GetInternedString("", 59521))
			{
				t.kind = 84;
			}
			break;
		case 1251777503:
			if (keyword == ResourceStrings.GetInternedString("", 63022))
			{
				t.kind = 87;
			}
			break;
		case 1111836708:
			if (keyword == ResourceStrings.GetInternedString("", 59249))
			{
				t.kind = 89;
			}
			break;
		case 1963546403:
			if (keyword == ResourceStrings.GetInternedString("", 60653))
			{
				t.kind = 90;
			}
			break;
		case 1967206915:
			if (keyword == ResourceStrings.GetInternedString("", 61098))
			{
				t.kind = 91;
			}
			break;
		case 1303515621:
			if (keyword == ResourceStrings.GetInternedString("", 57630))
			{
				t.kind = 92;
			}
			break;
		case 1035877158:
			if (keyword == ResourceStrings.GetInternedString("", 58756))
			{
				t.kind = 94;
			}
			break;
		case 672109684:
			if (keyword == ResourceStrings.GetInternedString("", 63454))
			{
				t.kind = 95;
			}
			break;
		case 1618501362:
			if (keyword == ResourceStrings.GetInternedString("", 62420))
			{
				t.kind = 96;
			}
			break;
		case 1775113223:
			if (keyword == ResourceStrings.GetInternedString("", 58837))
			{
				t.kind = 97;
			}
			break;
		case 877087803:
			if (keyword == ResourceStrings.GetInternedString("", 58124))
			{
				t.kind = 98;
			}
			break;
		case 2138539289:
			if (keyword == ResourceStrings.GetInternedString("", 59895))
			{
				t.kind = 101;
			}
			break;
		case 90969176:
			if (keyword == ResourceStrings.GetInternedString("", 58438))
			{
				t.kind = 102;
			}
			break;
		case 1536741984:
			if (keyword == ResourceStrings.GetInternedString("", 63011))
			{
				t.kind = 103;
			}
			break;
		case 1979316826:
			if (keyword == ResourceStrings.GetInternedString("", 60246))
			{
				t.kind = 111;
			}
			break;
		case 1697318111:
			if (keyword == ResourceStrings.GetInternedString("", 59828))
			{
				t.kind = 112;
			}
			break;
		case 703928475:
			if (keyword == ResourceStrings.GetInternedString("", 61109))
			{
				t.kind = 116;
			}
			break;
		case 1825239352:
			if (keyword == ResourceStrings.GetInternedString("", 57376))
			{
				t.kind = 117;
			}
			break;
		case 1178947184:
			if (keyword == ResourceStrings.GetInternedString("", 61541))
			{
				t.kind = 134;
			}
			break;
		case 748388108:
			if (keyword == ResourceStrings.GetInternedString("", 61467))
			{
				t.kind = 136;
			}
			break;
		case 1663232469:
			if (keyword == ResourceStrings.GetInternedString("", 58443))
			{
				t.kind = 139;
			}
			break;
		case 1715226951:
			if (keyword == ResourceStrings.GetInternedString("", 60451))
			{
				t.kind = 143;
			}
			break;
		case 954666857:
			if (keyword == ResourceStrings.GetInternedString("", 58381))
			{
				t.kind = 149;
			}
			break;
		case 1039132887:
			if (keyword == ResourceStrings.GetInternedString("", 63429))
			{
				t.kind = 157;
			}
			break;
		case 1623908912:
			if (keyword == ResourceStrings.GetInternedString("", 58815))
			{
				t.kind = 162;
			}
			break;
		case 520654156:
			if (keyword == ResourceStrings.GetInternedString("", 62789))
			{
				t.kind = 164;
			}
			break;
		case 1761125480:
			if (keyword == ResourceStrings.GetInternedString("", 63017))
			{
				t.kind = 166;
			}
			break;
		case 1564253156:
			if (keyword == ResourceStrings.GetInternedString("", 58052))
			{
				t.kind = 167;
			}
			break;
		case 206241385:
			if (keyword == ResourceStrings.GetInternedString("", 62989))
			{
				t.kind = 169;
			}
			break;
		case 59825223:
			if (keyword == ResourceStrings.GetInternedString("", 58341))
			{
				t.kind = 170;
			}
			break;
		case 1267096050:
			if (keyword == ResourceStrings.GetInternedString("", 58974))
			{
				t.kind = 175;
			}
			break;
		case 626901565:
			if (keyword == ResourceStrings.GetInternedString("", 61839))
			{
				t.kind = 176;
			}
			break;
		case 153371837:
			if (keyword == ResourceStrings.GetInternedString("", 60346))
			{
				t.kind = 177;
			}
			break;
		case 176974407:
			if (keyword == ResourceStrings.GetInternedString("", 61016))
			{
				t.kind = 179;
			}
			break;
		case 1972648905:
			if (keyword == ResourceStrings.GetInternedString("", 57961))
			{
				t.kind = 182;
			}
			break;
		case 928060270:
			if (keyword == ResourceStrings.GetInternedString("", 58926))
			{
				t.kind = 184;
			}
			break;
		case 1807217155:
			if (keyword == ResourceStrings.GetInternedString("", 62193))
			{
				t.kind = 186;
			}
			break;
		case 1647038156:
			if (keyword == ResourceStrings.GetInternedString("", 60005))
			{
				t.kind = 188;
			}
			break;
		// The case labels from here on exceed int.MaxValue. C# accepts them only because the
		// switch value is not of type int, so any change to the type that ComputeHash returns must
		// keep these labels in range.
		case 2174562837:
			if (keyword == ResourceStrings.GetInternedString("", 60905))
			{
				t.kind = 152;
			}
			break;
		case 2198011936:
			if (keyword == ResourceStrings.GetInternedString("", 61304))
			{
				t.kind = 39;
			}
			break;
		case 2214008087:
			if (keyword == ResourceStrings.GetInternedString("", 59095))
			{
				t.kind = 155;
			}
			break;
		case 2246981567:
			if (keyword == ResourceStrings.GetInternedString("", 61673))
			{
				t.kind = 78;
			}
			break;
		case 2250027674:
			if (keyword == ResourceStrings.GetInternedString("", 58245))
			{
				t.kind = 187;
			}
			break;
		case 2335876880:
			if (keyword == ResourceStrings.GetInternedString("", 62207))
			{
				t.kind = 159;
			}
			break;
		case 2470140894:
			if (keyword == ResourceStrings.GetInternedString("", 57581))
			{
				t.kind = 37;
			}
			break;
		case 2471448074:
			if (keyword == ResourceStrings.GetInternedString("", 62929))
			{
				t.kind = 174;
			}
			break;
		case 2487481470:
			if (keyword == ResourceStrings.GetInternedString("", 63718))
			{
				t.kind = 141;
			}
			break;
		case 2513272949:
			if (keyword == ResourceStrings.GetInternedString("", 60273))
			{
				t.kind = 49;
			}
			break;
		case 2515107422:
			if (keyword == ResourceStrings.GetInternedString("", 63254))
			{
				t.kind = 150;
			}
			break;
		case 2515548707:
			if (keyword == ResourceStrings.GetInternedString("", 61577))
			{
				t.kind = 140;
			}
			break;
		case 2602907825:
			if (keyword == ResourceStrings.GetInternedString("", 59081))
			{
				t.kind = 27;
			}
			break;
		case 2611590440:
			if (keyword == ResourceStrings.GetInternedString("", 62928))
			{
				t.kind = 172;
			}
			break;
		case 2652972038:
			if (keyword == ResourceStrings.GetInternedString("", 60264))
			{
				t.kind = 44;
			}
			break;
		case 2664841801:
			if (keyword == ResourceStrings.GetInternedString("", 61256))
			{
				t.kind = 51;
			}
			break;
		case 2686336408:
			if (keyword == ResourceStrings.GetInternedString("", 58762))
			{
				t.kind = 45;
			}
			break;
		case 2699759368:
			if (keyword == ResourceStrings.GetInternedString("", 63565))
			{
				t.kind = 154;
			}
			break;
		case 2718029348:
			if (keyword == ResourceStrings.GetInternedString("", 62594))
			{
				t.kind = 79;
			}
			break;
		case 2718680436:
			if (keyword == ResourceStrings.GetInternedString("", 58445))
			{
				t.kind = 74;
			}
			break;
		case 2767062895:
			if (keyword == ResourceStrings.GetInternedString("", 62868))
			{
				t.kind = 25;
			}
			break;
		case 2797886853:
			if (keyword == ResourceStrings.GetInternedString("", 61878))
			{
				t.kind = 163;
			}
			break;
		case 2800173518:
			if (keyword == ResourceStrings.GetInternedString("", 62987))
			{
				t.kind = 77;
			}
			break;
		case 2802900028:
			if (keyword == ResourceStrings.GetInternedString("", 59356))
			{
				t.kind = 110;
			}
			break;
		case 2823553821:
			if (keyword == ResourceStrings.GetInternedString("", 62909))
			{
				t.kind = 158;
			}
			break;
		case 2835023355:
			if (keyword == ResourceStrings.GetInternedString("", 59357))
			{
				t.kind = 189;
			}
			break;
		case 2846199180:
			if (keyword == ResourceStrings.GetInternedString("", 58070))
			{
				t.kind = 41;
			}
			break;
		case 2847594078:
			if (keyword == ResourceStrings.GetInternedString("", 61614))
			{
				t.kind = 83;
			}
			break;
		case 2854572110:
			if (keyword == ResourceStrings.GetInternedString("", 58144))
			{
				t.kind = 28;
			}
			break;
		case 2885211357:
			if (keyword == ResourceStrings.GetInternedString("", 61522))
			{
				t.kind = 144;
			}
			break;
		case 2901640080:
			if (keyword == ResourceStrings.GetInternedString("", 58589))
			{
				t.kind = 173;
			}
			break;
		case 2903429077:
			if (keyword == ResourceStrings.GetInternedString("", 62305))
			{
				t.kind = 181;
			}
			break;
		case 2910765027:
			if (keyword == ResourceStrings.GetInternedString("", 60767))
			{
				t.kind = 48;
			}
			break;
		case 2927578396:
			if (keyword == ResourceStrings.GetInternedString("", 61564))
			{
				t.kind = 145;
			}
			break;
		case 2975164269:
			if (keyword == ResourceStrings.GetInternedString("", 57875))
			{
				t.kind = 52;
			}
			break;
		case 2994984227:
			if (keyword == ResourceStrings.GetInternedString("", 62696))
			{
				t.kind = 168;
			}
			break;
		case 3018949801:
			if (keyword == ResourceStrings.GetInternedString("", 59853))
			{
				t.kind = 138;
			}
			break;
		case 3038577850:
			if (keyword == ResourceStrings.GetInternedString("", 60816))
			{
				t.kind = 180;
			}
			break;
		case 3053661199:
			if (keyword == ResourceStrings.GetInternedString("", 58104))
			{
				t.kind = 148;
			}
			break;
		case 3089293914:
			if (keyword == ResourceStrings.GetInternedString("", 57756))
			{
				t.kind = 32;
			}
			break;
		case 3111536167:
			if (keyword == ResourceStrings.GetInternedString("", 57383))
			{
				t.kind = 66;
			}
			break;
		case 3183434736:
			if (keyword == ResourceStrings.GetInternedString("", 58836))
			{
				t.kind = 42;
			}
			break;
		case 3192196991:
			if (keyword == ResourceStrings.GetInternedString("", 60063))
			{
				t.kind = 86;
			}
			break;
		case 3218261061:
			if (keyword == ResourceStrings.GetInternedString("", 58190))
			{
				t.kind = 151;
			}
			break;
		case 3260643795:
			if (keyword == ResourceStrings.GetInternedString("", 59602))
			{
				t.kind = 165;
			}
			break;
		case 3310431389:
			if (keyword == ResourceStrings.GetInternedString("", 58241))
			{
				t.kind = 178;
			}
			break;
		case 3324446467:
			if (keyword == ResourceStrings.GetInternedString("", 60536))
			{
				t.kind = 85;
			}
			break;
		case 3332609576:
			if (keyword == ResourceStrings.GetInternedString("", 63694))
			{
				t.kind = 58;
			}
			break;
		case 3374496889:
			if (keyword == ResourceStrings.GetInternedString("", 58765))
			{
				t.kind = 61;
			}
			break;
		case 3381609815:
			if (keyword == ResourceStrings.GetInternedString("", 62284))
			{
				t.kind = 12;
			}
			break;
		case 3470624120:
			if (keyword == ResourceStrings.GetInternedString("", 63075))
			{
				t.kind = 171;
			}
			break;
		case 3546203337:
			if (keyword == ResourceStrings.GetInternedString("", 59631))
			{
				t.kind = 71;
			}
			break;
		case 3564297305:
			if (keyword == ResourceStrings.GetInternedString("", 58733))
			{
				t.kind = 156;
			}
			break;
		case 3598321157:
			if (keyword == ResourceStrings.GetInternedString("", 61050))
			{
				t.kind = 146;
			}
			break;
		case 3604983901:
			if (keyword == ResourceStrings.GetInternedString("", 59345))
			{
				t.kind = 153;
			}
			break;
		case 3617776409:
			if (keyword == ResourceStrings.GetInternedString("", 57501))
			{
				t.kind = 13;
			}
			break;
		case 3638454823:
			if (keyword == ResourceStrings.GetInternedString("", 57783))
			{
				t.kind = 57;
			}
			break;
		case 3672956252:
			if (keyword == ResourceStrings.GetInternedString("", 59022))
			{
				t.kind = 54;
			}
			break;
		case 3685020920:
			if (keyword == ResourceStrings.GetInternedString("", 58722))
			{
				t.kind = 100;
			}
			break;
		case 3688814324:
			if (keyword == ResourceStrings.GetInternedString("", 58949))
			{
				t.kind = 93;
			}
			break;
		case 3691399731:
			if (keyword == ResourceStrings.GetInternedString("", 61366))
			{
				t.kind = 80;
			}
			break;
		case 3712891560:
			if (keyword == ResourceStrings.GetInternedString("", 61777))
			{
				t.kind = 14;
			}
			break;
		case 3761451113:
			if (keyword == ResourceStrings.GetInternedString("", 61216))
			{
				t.kind = 161;
			}
			break;
		case 3774544763:
			if (keyword == ResourceStrings.GetInternedString("", 62291))
			{
				t.kind = 160;
			}
			break;
		case 3775669363:
			if (keyword == ResourceStrings.GetInternedString("", 61627))
			{
				t.kind = 132;
			}
			break;
		case 3811979791:
			if (keyword == ResourceStrings.GetInternedString("", 57622))
			{
				t.kind = 35;
			}
			break;
		case 3826957222:
			if (keyword == ResourceStrings.GetInternedString("", 62385))
			{
				t.kind = 190;
			}
			break;
		case 3830391293:
			if (keyword == ResourceStrings.GetInternedString("", 58162))
			{
				t.kind = 147;
			}
			break;
		case 3844270454:
			if (keyword == ResourceStrings.GetInternedString("", 61655))
			{
				t.kind = 88;
			}
			break;
		case 3891533335:
			if (keyword == ResourceStrings.GetInternedString("", 60882))
			{
				t.kind = 65;
			}
			break;
		case 3895258317:
			if (keyword == ResourceStrings.GetInternedString("", 62164))
			{
				t.kind = 185;
			}
			break;
		case 3972479857:
			if (keyword == ResourceStrings.GetInternedString("", 60660))
			{
				t.kind = 142;
			}
			break;
		case 4044111267:
			if (keyword == ResourceStrings.GetInternedString("", 59550))
			{
				t.kind = 133;
			}
			break;
		case 4083227761:
			if (keyword == ResourceStrings.GetInternedString("", 60658))
			{
				t.kind = 118;
			}
			break;
		case 4126724647:
			if (keyword == ResourceStrings.GetInternedString("", 58049))
			{
				t.kind = 30;
			}
			break;
		case 4163743794:
			if (keyword == ResourceStrings.GetInternedString("", 63124))
			{
				t.kind = 99;
			}
			break;
		case 4211887457:
			if (keyword == ResourceStrings.GetInternedString("", 59917))
			{
				t.kind = 128;
			}
			break;
		case 4223661435:
			if (keyword == ResourceStrings.GetInternedString("", 58858))
			{
				t.kind = 183;
			}
			break;
		case 4286165820:
			if (keyword == ResourceStrings.GetInternedString("", 62534))
			{
				t.kind = 50;
			}
			break;
		}
	}
	
	/// <summary>
	/// Gives callers the keyword list that CheckLiteral matches against.
	/// </summary>
	public override string[] GetKeywords()
	{
		// The static array itself is returned, not a copy, so a caller that writes into it changes
		// the list for every QueryScanner5.
		return Keywords;
	}
	
	/// <summary>
	/// Returns the next token from the current reader position. When AllowComments is set, the
	/// token may be a comment (comment set, kind 104, 105 or 106) rather than a real token, so
	/// callers that want only real tokens must skip those.
	/// </summary>
	public override CyviNix.SyveVio.Token NextToken()
	{
		while (AllowSpaces && ch != -1 && ignore[ch]) NextCh();
		// Comments are tried before the state machine because '-' and '/' are also operators. Each
		// reader returns null and rewinds when the second character does not open a comment, so
		// the state machine then sees the same '-' or '/' again.
		if (AllowComments)
		{
			CyviNix.SyveVio.Token comment = null;
			if (ch == '-')
			{
				comment = ReadDashComment();
				if (comment != null) return comment;
			}
			if (ch == '/')
			{
				comment = ReadSlashComment();
				if (comment != null) return comment;
			}
			if (ch == '/')
			{
				comment = ReadBlockComment();
				if (comment != null) return comment;
			}
		}
		var sb = new System.Text.StringBuilder();
		var token = new CyviNix.SyveVio.Token();
		// The position is taken before the first character is consumed. The column is 1-based: a
		// token whose pos equals lineStart gets col 1.
		token.pos.pos = pos;
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;
		// At end of input ch is -1, which cannot index start, so it is mapped to state -1
		// separately.
		int state = ch == -1 ? -1 : (int)start[ch];
		// For every state the first character is appended and consumed before the switch, so each
		// case begins by looking at the token's second character.
		sb.Append(valCh);
		NextCh();
		switch (state)
		{
			case -1:
				token.kind = 0;
				break;
			case 0:
				token.kind = 196;
				break;
			// Fraction digits after a leading dot, reached from state 53. Example: ".5e3" runs
			// '.'→53, '5'→1, 'e'→2, '3'→4, giving kind 3 with val ".5e3".
			case 1:
				while (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); }
				// Only a lowercase 'e' continues a number. In "1E5" the 'E' stops state 21, so the
				// result is "1" (kind 2) followed by the word "E5".
				if (ch == 'e') { sb.Append(valCh); NextCh(); goto case 2; }
				else { token.kind = 3; break; }
			// After an exponent 'e' a digit or a sign must follow. ".5e" followed by a space ends
			// here with kind 196 and val ".5e".
			case 2:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 4; }
				else if (ch == '+' || ch == '-') { sb.Append(valCh); NextCh(); goto case 3; }
				else { token.kind = 196; break; }
			case 3:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 4; }
				else { token.kind = 196; break; }
			case 4:
				while (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); }
				token.kind = 3;
				break;
			// Exponent of a number with no dot, reached from states 21 and 22. "7e-2" runs '7'→21,
			// 'e'→5, '-'→6, '2'→7, giving kind 3.
			case 5:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 7; }
				else if (ch == '+' || ch == '-') { sb.Append(valCh); NextCh(); goto case 6; }
				else { token.kind = 196; break; }
			case 6:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 7; }
				else { token.kind = 196; break; }
			case 7:
				while (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); }
				token.kind = 3;
				break;
			// Words take NUL, '$' (36), digits, letters, '_' and every code from '~' up. A
			// negative ch (end of input) fails every test, so the loop stops there. val is set
			// before CheckLiteral because CheckLiteral reads t.val, and this case returns on its
			// own instead of reaching the shared end.
			case 8:
				while (ch == 0 || ch == 36 || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= 65535) { sb.Append(valCh); NextCh(); }
				token.kind = 4;
				token.val = sb.ToString();
				CheckLiteral(token);
				return token;
			// A bracketed name runs to the next ']'. Without one, the rest of the input becomes a
			// single kind-196 token.
			case 9:
				while (ch != ']' && ch != -1) { sb.Append(valCh); NextCh(); }
				if (ch == ']') { sb.Append(valCh); NextCh(); goto case 10; }
				else { token.kind = 196; break; }
			case 10:
				// A ']' that is immediately followed by another ']' stands for a literal bracket
				// and scanning continues. Example: "[a]]b]" runs 9 on "[a", ']'→10, ']'→11 on "b",
				// ']'→10, then ends as kind 5 with val "[a]]b]".
				if (ch == ']') { sb.Append(valCh); NextCh(); goto case 11; }
				else { token.kind = 5; break; }
			case 11:
				while (ch != ']' && ch != -1) { sb.Append(valCh); NextCh(); }
				if (ch == ']') { sb.Append(valCh); NextCh(); goto case 10; }
				else { token.kind = 196; break; }
			// Quoted names follow the same scheme with '"': the text "\"a\"\"b\"" gives one kind-6
			// token that keeps its doubled quote in val.
			case 12:
				while (ch != '"' && ch != -1) { sb.Append(valCh); NextCh(); }
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 13; }
				else { token.kind = 196; break; }
			case 13:
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 14; }
				else { token.kind = 6; break; }
			case 14:
				while (ch != '"' && ch != -1) { sb.Append(valCh); NextCh(); }
				if (ch == '"') { sb.Append(valCh); NextCh(); goto case 13; }
				else { token.kind = 196; break; }
			// At least one hex digit must follow "0x", and only 0-9 and lowercase a-f count.
			// "0x1f" gives kind 7. "0xFF" gives "0x" with kind 196, then the word "FF".
			case 15:
				if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f') { sb.Append(valCh); NextCh(); goto case 16; }
				else { token.kind = 196; break; }
			case 16:
				while (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f') { sb.Append(valCh); NextCh(); }
				token.kind = 7;
				break;
			// Strings use the same scheme with '\'': "'it''s'" runs 17 on "'it", '\''→18, '\''→19
			// on "s", '\''→18, and ends as a single kind-8 token.
			case 17:
				while (ch != '\'' && ch != -1) { sb.Append(valCh); NextCh(); }
				if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 18; }
				else { token.kind = 196; break; }
			case 18:
				if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 19; }
				else { token.kind = 8; break; }
			case 19:
				while (ch != '\'' && ch != -1) { sb.Append(valCh); NextCh(); }
				if (ch == '\'') { sb.Append(valCh); NextCh(); goto case 18; }
				else { token.kind = 196; break; }
			// The comma gets kind 10.
			case 20:
				token.kind = 10;
				break;
			// The integer part of a number that starts with '1' to '9'. "42" gives kind 2. "42."
			// goes on to state 23 and gives kind 3 with val "42.".
			case 21:
				while (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); }
				if (ch == '.') { sb.Append(valCh); NextCh(); goto case 23; }
				else if (ch == 'e') { sb.Append(valCh); NextCh(); goto case 5; }
				else { token.kind = 2; break; }
			// A lone "0" gives kind 2. "07" continues in state 21, "0.5" in state 23, "0e1" in
			// state 5 and "0x" in the hex states.
			case 22:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 21; }
				else if (ch == '.') { sb.Append(valCh); NextCh(); goto case 23; }
				else if (ch == 'e') { sb.Append(valCh); NextCh(); goto case 5; }
				else if (ch == 'x') { sb.Append(valCh); NextCh(); goto case 15; }
				else { token.kind = 2; break; }
			// A trailing dot already makes the number kind 3. "3.e5" runs 21, 23, then 25 and 27,
			// giving kind 3. "3.x" ends at "3." and the 'x' starts a word.
			case 23:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 24; }
				else if (ch == 'e') { sb.Append(valCh); NextCh(); goto case 25; }
				else { token.kind = 3; break; }
			// Digits after the dot. A lowercase 'e' then moves to the exponent in state 26.
			case 24:
				while (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); }
				if (ch == 'e') { sb.Append(valCh); NextCh(); goto case 26; }
				else { token.kind = 3; break; }
			// States 25 and 26 accept the exponent's first digit or a sign. Anything else ends the
			// token as kind 196 with the text read so far, for example "3.e" or "3.5e".
			case 25:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 27; }
				else if (ch == '+' || ch == '-') { sb.Append(valCh); NextCh(); goto case 28; }
				else { token.kind = 196; break; }
			case 26:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 29; }
				else if (ch == '+' || ch == '-') { sb.Append(valCh); NextCh(); goto case 30; }
				else { token.kind = 196; break; }
			case 27:
				while (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); }
				token.kind = 3;
				break;
			// A sign must be followed by a digit: "3.5e+" followed by a space ends as kind 196.
			case 28:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 27; }
				else { token.kind = 196; break; }
			case 29:
				while (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); }
				token.kind = 3;
				break;
			case 30:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 29; }
				else { token.kind = 196; break; }
			// Cases 31 to 52 set a fixed kind. From the start table, ';'→107, '('→108, ')'→109,
			// '*'→113, '='→114, '&'→119, '|'→120, '^'→121, '+'→124, '-'→125, '/'→126, '%'→127,
			// ':'→130, '{'→131 and '}'→135. The two-character checks further down enter some of
			// these cases by goto.
			case 31:
				token.kind = 107;
				break;
			case 32:
				token.kind = 108;
				break;
			case 33:
				token.kind = 109;
				break;
			case 34:
				token.kind = 113;
				break;
			case 35:
				token.kind = 114;
				break;
			// Reached only by goto from state 53 for ".*".
			case 36:
				token.kind = 115;
				break;
			case 37:
				token.kind = 119;
				break;
			case 38:
				token.kind = 120;
				break;
			case 39:
				token.kind = 121;
				break;
			// Reached only by goto from state 54 for ">>".
			case 40:
				token.kind = 122;
				break;
			// Reached only by goto from state 55 for "<<".
			case 41:
				token.kind = 123;
				break;
			case 42:
				token.kind = 124;
				break;
			case 43:
				token.kind = 125;
				break;
			case 44:
				token.kind = 126;
				break;
			case 45:
				token.kind = 127;
				break;
			case 46:
				token.kind = 130;
				break;
			case 47:
				token.kind = 131;
				break;
			case 48:
				token.kind = 135;
				break;
			case 49:
				token.kind = 137;
				break;
			// Reached by goto from state 55: "<>" gives 191, and case 51 below gives "<=" kind
			// 192.
			case 50:
				token.kind = 191;
				break;
			case 51:
				token.kind = 192;
				break;
			// Reached by goto from state 54 for ">=".
			case 52:
				token.kind = 194;
				break;
			// In "t.*" the word "t" is read first, then ".*" gives kind 115. In "a.b" the dot is
			// followed by a letter and gives kind 9 alone. In ".5" the dot starts a number.
			case 53:
				if (ch >= '0' && ch <= '9') { sb.Append(valCh); NextCh(); goto case 1; }
				else if (ch == '*') { sb.Append(valCh); NextCh(); goto case 36; }
				else { token.kind = 9; break; }
			// A '>' followed by anything but '>' or '=' ends as kind 195 with the next character
			// left unread.
			case 54:
				if (ch == '>') { sb.Append(valCh); NextCh(); goto case 40; }
				else if (ch == '=') { sb.Append(valCh); NextCh(); goto case 52; }
				else { token.kind = 195; break; }
			// A lone '<' gives kind 193, while "<<", "<>" and "<=" each reach their own case.
			case 55:
				if (ch == '<') { sb.Append(valCh); NextCh(); goto case 41; }
				else if (ch == '>') { sb.Append(valCh); NextCh(); goto case 50; }
				else if (ch == '=') { sb.Append(valCh); NextCh(); goto case 51; }
				else { token.kind = 193; break; }
			// "?=" is finished here, with its '=' consumed, and gets kind 137. A lone '?' gets
			// kind 129.
			case 56:
				if (ch == '=') { sb.Append(valCh); NextCh(); token.kind = 137; break; }
				else { token.kind = 129; break; }
		}
		// Every case that breaks out of the switch gets its text here. Only the word case (8) has
		// returned already, with its own val.
		token.val = sb.ToString();
		return token;
	}
	
	/// <summary>
	/// Reads a "--" comment up to the end of its line as a kind-104 token. Returns null when the
	/// '-' is not followed by another '-', after rewinding the reader to the first '-'.
	/// </summary>
	protected CyviNix.SyveVio.Token ReadDashComment()
	{
		var t = new CyviNix.SyveVio.Token();
		t.kind = 104;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		// The comment flag lets callers tell comment tokens apart from real ones, since NextToken
		// returns them the same way.
		t.comment = true;
		// level starts at 1 and the first line break takes it to 0, so the comment always ends at
		// the first CR or LF.
		int level = 1;
		// This local holds the starting line. The field this.oldEols set on return is a different
		// variable.
		int oldEols = line;
		var sb = new System.Text.StringBuilder();
		sb.Append(valCh);
		// A snapshot of the reader state taken before the one-character lookahead, so that a
		// single '-' can be given back to NextToken unchanged.
		int oldLineStart = lineStart;
		int oldPos = pos;
		int oldbPos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = valCh;
		NextCh();
		if (ch == '-')
		{
			sb.Append(valCh);
			NextCh();
			// If end of input comes before a line break, the method returns null without
			// rewinding. The comment text is dropped, and NextToken goes on with ch at -1 to
			// produce the end-of-input token.
			for (;;)
			{
				// With a CR LF pair, the CR ends the comment and is kept in val. The LF stays
				// unread and is skipped before the next token when AllowSpaces is set.
				if (ch == 13 || ch == 10)
				{
					level--;
					if (level == 0)
					{
						// Stores in the base-class field how far line has moved since the comment
						// began.
						this.oldEols = line - oldEols;
						sb.Append(valCh);
						NextCh();
						t.val = sb.ToString();
						return t;
					}
					else
					{
						sb.Append(valCh);
						NextCh();
					}
				}
				else if (ch == -1) return null;
				else
				{
					sb.Append(valCh);
					NextCh();
				}
			}
		}
		else
		{
			// The code treats stepping onto a line feed as having advanced line and lineStart, so
			// both are wound back along with the position.
			if (ch == 10)
			{
				line--;
				lineStart = oldLineStart;
			}
			// Restoring pos, the buffer position, ch and valCh makes NextToken see the '-' again,
			// which then becomes the operator of kind 125.
			pos = oldPos;
			fBuffer.Pos = oldbPos;
			ch = oldCh;
			valCh = oldValCh;
		}
		return null;
	}
	
	/// <summary>
	/// Reads a "//" comment up to the end of its line as a kind-105 token, using the same
	/// lookahead, rewind and line-break rules as ReadDashComment.
	/// </summary>
	protected CyviNix.SyveVio.Token ReadSlashComment()
	{
		var t = new CyviNix.SyveVio.Token();
		t.kind = 105;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int level = 1;
		int oldEols = line;
		var sb = new System.Text.StringBuilder();
		sb.Append(valCh);
		int oldLineStart = lineStart;
		int oldPos = pos;
		int oldbPos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = valCh;
		NextCh();
		if (ch == '/')
		{
			sb.Append(valCh);
			NextCh();
			for (;;)
			{
				if (ch == 13 || ch == 10)
				{
					level--;
					if (level == 0)
					{
						this.oldEols = line - oldEols;
						sb.Append(valCh);
						NextCh();
						t.val = sb.ToString();
						return t;
					}
					else
					{
						sb.Append(valCh);
						NextCh();
					}
				}
				else if (ch == -1) return null;
				else
				{
					sb.Append(valCh);
					NextCh();
				}
			}
		}
		else
		{
			// The line counter is rewound only when the lookahead landed on a line feed, as in
			// ReadDashComment.
			if (ch == 10)
			{
				line--;
				lineStart = oldLineStart;
			}
			pos = oldPos;
			fBuffer.Pos = oldbPos;
			ch = oldCh;
			valCh = oldValCh;
		}
		return null;
	}
	
	protected CyviNix.SyveVio.Token ReadBlockComment()
	{
		var t = new CyviNix.SyveVio.Token();
		t.kind = 106;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int level = 1;
		int oldEols = line;
		var sb = new System.Text.StringBuilder();
		sb.Append(valCh);
		int oldLineStart = lineStart;
		int oldPos = pos;
		int oldbPos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = valCh;
		NextCh();
		if (ch == '*')
		{
			sb.Append(valCh);
			NextCh();
			for (;;)
			{
				if (ch == 42)
				{
					sb.Append(valCh);
					NextCh();
					if (ch == 47)
					{
						level--;
						if (level == 0)
						{
							// For block comments this count can be greater than zero, since the
							// text may cross several line breaks.
							this.oldEols = line - oldEols;
							sb.Append(valCh);
							NextCh();
							t.val = sb.ToString();
							return t;
						}
						else
						{
							sb.Append(valCh);
							NextCh();
						}
					}
				}
				else if (ch == -1) return null;
				else
				{
					sb.Append(valCh);
					NextCh();
				}
			}
		}
		else
		{
			// A '/' that opens neither kind of comment, as in "a / b", is rewound here so
			// NextToken can read it as operator 126.
			if (ch == 10)
			{
				line--;
				lineStart = oldLineStart;
			}
			pos = oldPos;
			fBuffer.Pos = oldbPos;
			ch = oldCh;
			valCh = oldValCh;
		}
		return null;
	}
	
	/// <summary>
	/// Nothing is set up here. The tables are filled by InitInternal.
	/// </summary>
	public QueryScanner5()
	{}
	
	/// <summary>
	/// Shared by all instances and handed out as-is by GetKeywords. The entries come from the same
	/// numbered lookups that CheckLiteral compares against, so a keyword added to CheckLiteral
	/// should also be added here to keep the two in step.
	/// </summary>
	private static string[] Keywords = new string[] {ResourceStrings.GetInternedString("", 57796), ResourceStrings.GetInternedString("", 62284), ResourceStrings.GetInternedString("", 57501), ResourceStrings.GetInternedString("", 61777), ResourceStrings.GetInternedString("", 62455), ResourceStrings.GetInternedString("", 59869), ResourceStrings.GetInternedString("", 57976), ResourceStrings.GetInternedString("", 58069), ResourceStrings.GetInternedString("", 59578), ResourceStrings.GetInternedString("", 62833), ResourceStrings.GetInternedString("", 59496), ResourceStrings.GetInternedString("", 57869), ResourceStrings.GetInternedString("", 58195), ResourceStrings.GetInternedString("", 57613), ResourceStrings.GetInternedString("", 62868), ResourceStrings.GetInternedString("", 59087), ResourceStrings.GetInternedString("", 59081), ResourceStrings.GetInternedString("", 58144), ResourceStrings.GetInternedString("", 58313), ResourceStrings.GetInternedString("", 58049), ResourceStrings.GetInternedString("", 60595), ResourceStrings.GetInternedString("", 57756), ResourceStrings.GetInternedString("", 63334), ResourceStrings.GetInternedString("", 62483), ResourceStrings.GetInternedString("", 57622), ResourceStrings.GetInternedString("", 61538), ResourceStrings.GetInternedString("", 57581), ResourceStrings.GetInternedString("", 62947), ResourceStrings.GetInternedString("", 61304), ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 58070), ResourceStrings.GetInternedString("", 58836), ResourceStrings.GetInternedString("", 58624), ResourceStrings.GetInternedString("", 60264), ResourceStrings.GetInternedString("", 58762), ResourceStrings.GetInternedString("", 58845), ResourceStrings.GetInternedString("", 59856), ResourceStrings.GetInternedString("", 60767), ResourceStrings.GetInternedString("", 60273), ResourceStrings.GetInternedString("", 62534), ResourceStrings.GetInternedString("", 61256), ResourceStrings.GetInternedString("", 57875), ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 59022), ResourceStrings.GetInternedString("", 60577), ResourceStrings.GetInternedString("", 60712), ResourceStrings.GetInternedString("", 57783), ResourceStrings.GetInternedString("", 63694), ResourceStrings.GetInternedString("", 61341), ResourceStrings.GetInternedString("", 59891), ResourceStrings.GetInternedString("", 58765), ResourceStrings.GetInternedString("", 59393), ResourceStrings.GetInternedString("", 63742), ResourceStrings.GetInternedString("", 57844), ResourceStrings.GetInternedString("", 60882), ResourceStrings.GetInternedString("", 57383), ResourceStrings.GetInternedString("", 62693), ResourceStrings.GetInternedString("", 58761), ResourceStrings.GetInternedString("", 61499), ResourceStrings.GetInternedString("", 58260), ResourceStrings.GetInternedString("", 59631), ResourceStrings.GetInternedString("", 58772), ResourceStrings.GetInternedString("", 60508), ResourceStrings.GetInternedString("", 58445), ResourceStrings.GetInternedString("", 62107), ResourceStrings.GetInternedString("", 58004), ResourceStrings.GetInternedString("", 62987), ResourceStrings.GetInternedString("", 61673), ResourceStrings.GetInternedString("", 62594), ResourceStrings.GetInternedString("", 61366), ResourceStrings.GetInternedString("", 62973), ResourceStrings.GetInternedString("", 62057), ResourceStrings.GetInternedString("", 61614), ResourceStrings.GetInternedString("", 59521), ResourceStrings.GetInternedString("", 60536), ResourceStrings.GetInternedString("", 60063), ResourceStrings.GetInternedString("", 63022), ResourceStrings.GetInternedString("", 61655), ResourceStrings.GetInternedString("", 59249), ResourceStrings.GetInternedString("", 60653), ResourceStrings.GetInternedString("", 61098), ResourceStrings.GetInternedString("", 57630), ResourceStrings.GetInternedString("", 58949), ResourceStrings.GetInternedString("", 58756), ResourceStrings.GetInternedString("", 63454), ResourceStrings.GetInternedString("", 62420), ResourceStrings.GetInternedString("", 58837), ResourceStrings.GetInternedString("", 58124), ResourceStrings.GetInternedString("", 63124), ResourceStrings.GetInternedString("", 58722), ResourceStrings.GetInternedString("", 59895), ResourceStrings.GetInternedString("", 58438), ResourceStrings.GetInternedString("", 63011), ResourceStrings.GetInternedString("", 59356), ResourceStrings.GetInternedString("", 60246), ResourceStrings.GetInternedString("", 59828), ResourceStrings.GetInternedString("", 61109), ResourceStrings.GetInternedString("", 57376), ResourceStrings.GetInternedString("", 60658), ResourceStrings.GetInternedString("", 61627), ResourceStrings.GetInternedString("", 59550), ResourceStrings.GetInternedString("", 61541), ResourceStrings.GetInternedString("", 61467), ResourceStrings.GetInternedString("", 59853), ResourceStrings.GetInternedString("", 58443), ResourceStrings.GetInternedString("", 61577), ResourceStrings.GetInternedString("", 63718), ResourceStrings.GetInternedString("", 60660), ResourceStrings.GetInternedString("", 60451), ResourceStrings.GetInternedString("", 61522), ResourceStrings.GetInternedString("", 61564), ResourceStrings.GetInternedString("", 61050), ResourceStrings.GetInternedString("", 58162), ResourceStrings.GetInternedString("", 58104), ResourceStrings.GetInternedString("", 58381), ResourceStrings.GetInternedString("", 63254), ResourceStrings.GetInternedString("", 58190), ResourceStrings.GetInternedString("", 60905), ResourceStrings.GetInternedString("", 59345), ResourceStrings.GetInternedString("", 63565), ResourceStrings.GetInternedString("", 59095), ResourceStrings.GetInternedString("", 58733), ResourceStrings.GetInternedString("", 63429), ResourceStrings.GetInternedString("", 62909), ResourceStrings.GetInternedString("", 62207), ResourceStrings.GetInternedString("", 62291), ResourceStrings.GetInternedString("", 61216), ResourceStrings.GetInternedString("", 58815), ResourceStrings.GetInternedString("", 61878), ResourceStrings.GetInternedString("", 62789), ResourceStrings.GetInternedString("", 59602), ResourceStrings.GetInternedString("", 63017), ResourceStrings.GetInternedString("", 58052), ResourceStrings.GetInternedString("", 62696), ResourceStrings.GetInternedString("", 62989), ResourceStrings.GetInternedString("", 58341), ResourceStrings.GetInternedString("", 63075), ResourceStrings.GetInternedString("", 62928), ResourceStrings.GetInternedString("", 58589), ResourceStrings.GetInternedString("", 62929), ResourceStrings.GetInternedString("", 58974), ResourceStrings.GetInternedString("", 61839), ResourceStrings.GetInternedString("", 60346), ResourceStrings.GetInternedString("", 58241), ResourceStrings.GetInternedString("", 61016), ResourceStrings.GetInternedString("", 60816), ResourceStrings.GetInternedString("", 62305), ResourceStrings.GetInternedString("", 57961), ResourceStrings.GetInternedString("", 58858), ResourceStrings.GetInternedString("", 58926), ResourceStrings.GetInternedString("", 62164), ResourceStrings.GetInternedString("", 62193), ResourceStrings.GetInternedString("", 58245), ResourceStrings.GetInternedString("", 60005), ResourceStrings.GetInternedString("", 59357), ResourceStrings.GetInternedString("", 62385)};
}
}
