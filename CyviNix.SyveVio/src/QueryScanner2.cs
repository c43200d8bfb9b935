using System;
using System.Text;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Reads and updates ch, valCh, pos, line, lineStart, fBuffer, ignore, start and oldEols and calls
/// NextCh, none of which are declared in this class, so they come from BaseScanner.
/// </summary>
internal class QueryScanner2 : BaseScanner
{
	/// <summary>
	/// 65536 is the number of UTF-16 code unit values, 0 through 65535, which is the upper end of
	/// the identifier character tests in NextToken.
	/// </summary>
	public const int UnicodeLimit = 65536;

	/// <summary>
	/// NextToken assigns kind 146 in several cases: a character whose start entry is 0, an
	/// incomplete operator or exponent, and a quoted or bracketed token that reaches end of input
	/// before it closes. UnknownKind has the same value.
	/// </summary>
	public const int ErrorKind = 146;
	public const int UnknownKind = 146;

	/// <summary>
	/// The switch in NextToken uses literal case numbers from -1 to 91, not these constants. The
	/// code in each case, not a constant's name, defines what that state does.
	/// </summary>
	public const int StateNone = 0;
	public const int StateIntegerDigits = 1;
	public const int StateExponentStart = 2;
	public const int StateExponentDigits = 3;
	public const int StateExponentSignDigits = 4;
	public const int StateFloatExponentStart = 5;
	public const int StateFloatExponentSign = 6;
	public const int StateFloatExponentDigits = 7;
	public const int StateIdentifier = 8;
	public const int StateBracketStart = 9;
	public const int StateBracketEnd = 10;
	public const int StateBracketBody = 11;
	public const int StateQuoteStart = 12;
	public const int StateQuoteEnd = 13;
	public const int StateQuoteBody = 14;
	public const int StateBacktickStart = 15;
	public const int StateBacktickEnd = 16;
	public const int StateBacktickBody = 17;
	public const int StateHexStart = 18;
	public const int StateHexBody = 19;
	public const int StateSingleQuoteStart = 20;
	public const int StateSingleQuoteEnd = 21;
	public const int StateSingleQuoteBody = 22;
	public const int StateIdentifierBody = 23;
	public const int StateOperatorEnd = 24;

	/// <summary>
	/// Must have filled the tables before NextToken reads them. NextToken indexes ignore by the
	/// current character when skipping whitespace and indexes start by the first character of every
	/// token.
	/// </summary>
	public override void InitInternal()
	{
		// Marks control codes 1 to 31 and the space (32) as skippable. Character 0 is not marked,
		// and NextToken accepts it inside identifier runs.
		for (int i = 1; i <= 10; ++i) ignore.Set(i, true);
		for (int i = 11; i <= 32; ++i) ignore[i] = true;

		// State 8 reads an identifier run and passes it to CheckLiteral. Letters, digits past the
		// first, '_', '#', '~' and non-ASCII characters get no explicit entry below.
		start.DefaultState = 8;
		// With AllowSpaces off, the whitespace skip is bypassed, so a control character or space
		// reaches state 0 and becomes a one-character token of kind 146.
		for (int i = 1; i <= 32; ++i) start[i] = 0;
		// State 90 accepts only '!=', '!>' and '!<'. A lone '!' ends as kind 146.
		start[33] = 90;
		// Double quote (34) and apostrophe (39) start quoted tokens in states 12 and 20. In both,
		// a doubled delimiter inside the text continues the token instead of closing it.
		start[34] = 12;
		// '$', '&', '\\', ']' and '^' map to state 0 and are always kind 146 when they start a
		// token. '$' is still accepted after the first character of an identifier run.
		start[36] = 0;
		start[37] = 77;
		start[38] = 0;
		start[39] = 20;
		// Parentheses, '*', '+', ',', '-', '/', '%', ';', '=', '{' and '}' go to states that end
		// the token at once with a fixed kind. '-' and '/' only reach here when no comment was
		// read first.
		start[40] = 67;
		start[41] = 68;
		start[42] = 69;
		start[43] = 72;
		start[44] = 53;
		start[45] = 73;
		// State 87 decides between a bare '.', a fraction such as '.5', and the pair '.*'.
		start[46] = 87;
		start[47] = 76;
		// '0' has its own state 55 so that a following lowercase 'x' can start a hexadecimal
		// literal. The other digits go to state 54.
		start[48] = 55;
		start[49] = 54;
		start[50] = 54;
		start[51] = 54;
		start[52] = 54;
		start[53] = 54;
		start[54] = 54;
		start[55] = 54;
		start[56] = 54;
		start[57] = 54;
		// ':' (state 56) and '@' (state 57) start prefixed names, as '?' (state 88) does below.
		// Each prefix can be followed by an identifier run or a bracketed, double-quoted or
		// backticked name.
		start[58] = 56;
		start[59] = 66;
		// '<', '=' and '>' start comparison operators. '<' and '>' states look one character ahead
		// for '=' or '>'.
		start[60] = 89;
		start[61] = 70;
		start[62] = 91;
		start[63] = 88;
		start[64] = 57;
		// '[' (state 9) starts a bracket-delimited name, and '`' (state 15) a backtick-delimited
		// one. Both allow the closing delimiter to be doubled inside the name.
		start[91] = 9;
		start[92] = 0;
		start[93] = 0;
		start[94] = 0;
		start[96] = 15;
		start[123] = 78;
		// State 74 accepts only '||'. A single '|' becomes kind 146.
		start[124] = 74;
		start[125] = 79;
	}

	/// <summary>
	/// Only called for tokens produced by state 8. Compares the token text against strings fetched
	/// from ResourceStrings by numeric id and sets the kind of the first match. A token with no
	/// match keeps kind 4.
	/// </summary>
	public override void CheckLiteral(Token t)
	{
		// Lowercases a local copy with the invariant culture so matching ignores case and does not
		// depend on the current culture. t.val keeps the text exactly as it appeared in the input.
		string val = t.val.ToLowerInvariant();
		// The assigned kinds run from 15 to 137 with gaps. Kinds in the gaps, such as 23, 24, 25,
		// 34 and 35, are produced elsewhere for comments and punctuation.
		if (val == ResourceStrings.GetInternedString("", 57796)) t.kind = 15;
		else if (val == ResourceStrings.GetInternedString("", 62284)) t.kind = 16;
		else if (val == ResourceStrings.GetInternedString("", 57501)) t.kind = 17;
		else if (val == ResourceStrings.GetInternedString("", 61777)) t.kind = 18;
		else if (val == ResourceStrings.GetInternedString("", 62455)) t.kind = 19;
		else if (val == ResourceStrings.GetInternedString("", 57844)) t.kind = 20;
		else if (val == ResourceStrings.GetInternedString("", 62868)) t.kind = 21;
		else if (val == ResourceStrings.GetInternedString("", 60577)) t.kind = 22;
		else if (val == ResourceStrings.GetInternedString("", 60508)) t.kind = 26;
		else if (val == ResourceStrings.GetInternedString("", 59087)) t.kind = 27;
		else if (val == ResourceStrings.GetInternedString("", 57869)) t.kind = 28;
		else if (val == ResourceStrings.GetInternedString("", 61304)) t.kind = 29;
		else if (val == ResourceStrings.GetInternedString("", 58949)) t.kind = 30;
		else if (val == ResourceStrings.GetInternedString("", 62375)) t.kind = 31;
		else if (val == ResourceStrings.GetInternedString("", 63719)) t.kind = 32;
		else if (val == ResourceStrings.GetInternedString("", 57976)) t.kind = 33;
		else if (val == ResourceStrings.GetInternedString("", 58438)) t.kind = 36;
		else if (val == ResourceStrings.GetInternedString("", 59022)) t.kind = 37;
		else if (val == ResourceStrings.GetInternedString("", 59521)) t.kind = 38;
		else if (val == ResourceStrings.GetInternedString("", 58477)) t.kind = 39;
		else if (val == ResourceStrings.GetInternedString("", 58477)) t.kind = 40;
		else if (val == ResourceStrings.GetInternedString("", 59496)) t.kind = 44;
		else if (val == ResourceStrings.GetInternedString("", 60273)) t.kind = 45;
		else if (val == ResourceStrings.GetInternedString("", 61109)) t.kind = 46;
		else if (val == ResourceStrings.GetInternedString("", 58765)) t.kind = 47;
		else if (val == ResourceStrings.GetInternedString("", 57783)) t.kind = 48;
		else if (val == ResourceStrings.GetInternedString("", 63742)) t.kind = 49;
		else if (val == ResourceStrings.GetInternedString("", 62973)) t.kind = 50;
		else if (val == ResourceStrings.GetInternedString("", 62534)) t.kind = 51;
		else if (val == ResourceStrings.GetInternedString("", 58445)) t.kind = 52;
		else if (val == ResourceStrings.GetInternedString("", 58260)) t.kind = 53;
		else if (val == ResourceStrings.GetInternedString("", 58772)) t.kind = 54;
		else if (val == ResourceStrings.GetInternedString("", 59578)) t.kind = 55;
		else if (val == ResourceStrings.GetInternedString("", 62693)) t.kind = 56;
		else if (val == ResourceStrings.GetInternedString("", 57630)) t.kind = 57;
		else if (val == ResourceStrings.GetInternedString("", 59856)) t.kind = 58;
		else if (val == ResourceStrings.GetInternedString("", 59891)) t.kind = 59;
		else if (val == ResourceStrings.GetInternedString("", 58761)) t.kind = 60;
		else if (val == ResourceStrings.GetInternedString("", 60264)) t.kind = 61;
		else if (val == ResourceStrings.GetInternedString("", 58845)) t.kind = 62;
		else if (val == ResourceStrings.GetInternedString("", 60658)) t.kind = 63;
		else if (val == ResourceStrings.GetInternedString("", 62833)) t.kind = 64;
		else if (val == ResourceStrings.GetInternedString("", 59917)) t.kind = 70;
		else if (val == ResourceStrings.GetInternedString("", 61627)) t.kind = 72;
		else if (val == ResourceStrings.GetInternedString("", 59550)) t.kind = 73;
		else if (val == ResourceStrings.GetInternedString("", 61541)) t.kind = 74;
		else if (val == ResourceStrings.GetInternedString("", 61467)) t.kind = 76;
		else if (val == ResourceStrings.GetInternedString("", 59853)) t.kind = 78;
		else if (val == ResourceStrings.GetInternedString("", 58443)) t.kind = 79;
		else if (val == ResourceStrings.GetInternedString("", 61564)) t.kind = 80;
		else if (val == ResourceStrings.GetInternedString("", 61050)) t.kind = 81;
		else if (val == ResourceStrings.GetInternedString("", 58162)) t.kind = 82;
		else if (val == ResourceStrings.GetInternedString("", 58104)) t.kind = 83;
		else if (val == ResourceStrings.GetInternedString("", 58381)) t.kind = 84;
		else if (val == ResourceStrings.GetInternedString("", 59081)) t.kind = 85;
		else if (val == ResourceStrings.GetInternedString("", 59895)) t.kind = 86;
		else if (val == ResourceStrings.GetInternedString("", 61655)) t.kind = 87;
		else if (val == ResourceStrings.GetInternedString("", 58836)) t.kind = 88;
		else if (val == ResourceStrings.GetInternedString("", 58624)) t.kind = 89;
		else if (val == ResourceStrings.GetInternedString("", 63254)) t.kind = 90;
		else if (val == ResourceStrings.GetInternedString("", 58190)) t.kind = 91;
		else if (val == ResourceStrings.GetInternedString("", 60905)) t.kind = 92;
		else if (val == ResourceStrings.GetInternedString("", 59345)) t.kind = 93;
		else if (val == ResourceStrings.GetInternedString("", 63565)) t.kind = 94;
		else if (val == ResourceStrings.GetInternedString("", 59095)) t.kind = 95;
		else if (val == ResourceStrings.GetInternedString("", 58733)) t.kind = 96;
		else if (val == ResourceStrings.GetInternedString("", 63429)) t.kind = 97;
		else if (val == ResourceStrings.GetInternedString("", 62909)) t.kind = 98;
		else if (val == ResourceStrings.GetInternedString("", 62207)) t.kind = 99;
		else if (val == ResourceStrings.GetInternedString("", 62291)) t.kind = 100;
		else if (val == ResourceStrings.GetInternedString("", 63124)) t.kind = 101;
		else if (val == ResourceStrings.GetInternedString("", 61216)) t.kind = 102;
		else if (val == ResourceStrings.GetInternedString("", 58815)) t.kind = 103;
		else if (val == ResourceStrings.GetInternedString("", 61878)) t.kind = 104;
		else if (val == ResourceStrings.GetInternedString("", 62789)) t.kind = 105;
		else if (val == ResourceStrings.GetInternedString("", 59602)) t.kind = 106;
		else if (val == ResourceStrings.GetInternedString("", 63017)) t.kind = 107;
		else if (val == ResourceStrings.GetInternedString("", 58052)) t.kind = 108;
		else if (val == ResourceStrings.GetInternedString("", 62696)) t.kind = 109;
		else if (val == ResourceStrings.GetInternedString("", 62989)) t.kind = 110;
		else if (val == ResourceStrings.GetInternedString("", 58341)) t.kind = 111;
		else if (val == ResourceStrings.GetInternedString("", 63075)) t.kind = 112;
		else if (val == ResourceStrings.GetInternedString("", 59249)) t.kind = 113;
		else if (val == ResourceStrings.GetInternedString("", 61522)) t.kind = 114;
		else if (val == ResourceStrings.GetInternedString("", 58144)) t.kind = 115;
		else if (val == ResourceStrings.GetInternedString("", 62928)) t.kind = 116;
		else if (val == ResourceStrings.GetInternedString("", 58589)) t.kind = 117;
		else if (val == ResourceStrings.GetInternedString("", 62929)) t.kind = 118;
		else if (val == ResourceStrings.GetInternedString("", 58974)) t.kind = 119;
		else if (val == ResourceStrings.GetInternedString("", 61839)) t.kind = 120;
		else if (val == ResourceStrings.GetInternedString("", 60346)) t.kind = 121;
		else if (val == ResourceStrings.GetInternedString("", 58241)) t.kind = 122;
		else if (val == ResourceStrings.GetInternedString("", 63718)) t.kind = 123;
		else if (val == ResourceStrings.GetInternedString("", 61016)) t.kind = 124;
		else if (val == ResourceStrings.GetInternedString("", 60816)) t.kind = 125;
		else if (val == ResourceStrings.GetInternedString("", 63334)) t.kind = 126;
		else if (val == ResourceStrings.GetInternedString("", 62305)) t.kind = 127;
		else if (val == ResourceStrings.GetInternedString("", 57961)) t.kind = 128;
		else if (val == ResourceStrings.GetInternedString("", 57987)) t.kind = 129;
		else if (val == ResourceStrings.GetInternedString("", 58926)) t.kind = 130;
		else if (val == ResourceStrings.GetInternedString("", 62164)) t.kind = 131;
		else if (val == ResourceStrings.GetInternedString("", 57623)) t.kind = 132;
		else if (val == ResourceStrings.GetInternedString("", 62193)) t.kind = 133;
		else if (val == ResourceStrings.GetInternedString("", 58245)) t.kind = 134;
		else if (val == ResourceStrings.GetInternedString("", 60005)) t.kind = 135;
		else if (val == ResourceStrings.GetInternedString("", 59357)) t.kind = 136;
		else if (val == ResourceStrings.GetInternedString("", 62385)) t.kind = 137;
	}

	/// <summary>
	/// Holds the same ResourceStrings ids in the same order as the comparisons in CheckLiteral.
	/// Changing one list without the other makes GetKeywords disagree with what CheckLiteral
	/// recognizes.
	/// </summary>
	private static string[] keywords = new string[] {
		ResourceStrings.GetInternedString("", 57796),
		ResourceStrings.GetInternedString("", 62284),
		ResourceStrings.GetInternedString("", 57501),
		ResourceStrings.GetInternedString("", 61777),
		ResourceStrings.GetInternedString("", 62455),
		ResourceStrings.GetInternedString("", 57844),
		ResourceStrings.GetInternedString("", 62868),
		ResourceStrings.GetInternedString("", 60577),
		ResourceStrings.GetInternedString("", 60508),
		ResourceStrings.GetInternedString("", 59087),
		ResourceStrings.GetInternedString("", 57869),
		ResourceStrings.GetInternedString("", 61304),
		ResourceStrings.GetInternedString("", 58949),
		ResourceStrings.GetInternedString("", 62375),
		ResourceStrings.GetInternedString("", 63719),
		ResourceStrings.GetInternedString("", 57976),
		ResourceStrings.GetInternedString("", 58438),
		ResourceStrings.GetInternedString("", 59022),
		ResourceStrings.GetInternedString("", 59521),
		ResourceStrings.GetInternedString("", 58477),
		ResourceStrings.GetInternedString("", 58477),
		ResourceStrings.GetInternedString("", 59496),
		ResourceStrings.GetInternedString("", 60273),
		ResourceStrings.GetInternedString("", 61109),
		ResourceStrings.GetInternedString("", 58765),
		ResourceStrings.GetInternedString("", 57783),
		ResourceStrings.GetInternedString("", 63742),
		ResourceStrings.GetInternedString("", 62973),
		ResourceStrings.GetInternedString("", 62534),
		ResourceStrings.GetInternedString("", 58445),
		ResourceStrings.GetInternedString("", 58260),
		ResourceStrings.GetInternedString("", 58772),
		ResourceStrings.GetInternedString("", 59578),
		ResourceStrings.GetInternedString("", 62693),
		ResourceStrings.GetInternedString("", 57630),
		ResourceStrings.GetInternedString("", 59856),
		ResourceStrings.GetInternedString("", 59891),
		ResourceStrings.GetInternedString("", 58761),
		ResourceStrings.GetInternedString("", 60264),
		ResourceStrings.GetInternedString("", 58845),
		ResourceStrings.GetInternedString("", 60658),
		ResourceStrings.GetInternedString("", 62833),
		ResourceStrings.GetInternedString("", 61627),
		ResourceStrings.GetInternedString("", 59550),
		ResourceStrings.GetInternedString("", 61541),
		ResourceStrings.GetInternedString("", 61467),
		ResourceStrings.GetInternedString("", 59853),
		ResourceStrings.GetInternedString("", 58443),
		ResourceStrings.GetInternedString("", 61564),
		ResourceStrings.GetInternedString("", 61050),
		ResourceStrings.GetInternedString("", 58162),
		ResourceStrings.GetInternedString("", 58104),
		ResourceStrings.GetInternedString("", 58381),
		ResourceStrings.GetInternedString("", 59081),
		ResourceStrings.GetInternedString("", 59895),
		ResourceStrings.GetInternedString("", 61655),
		ResourceStrings.GetInternedString("", 58836),
		ResourceStrings.GetInternedString("", 58624),
		ResourceStrings.GetInternedString("", 63254),
		ResourceStrings.GetInternedString("", 58190),
		ResourceStrings.GetInternedString("", 60905),
		ResourceStrings.GetInternedString("", 59345),
		ResourceStrings.GetInternedString("", 63565),
		ResourceStrings.GetInternedString("", 59095),
		ResourceStrings.GetInternedString("", 58733),
		ResourceStrings.GetInternedString("", 63429),
		ResourceStrings.GetInternedString("", 62909),
		ResourceStrings.GetInternedString("", 62207),
		ResourceStrings.GetInternedString("", 62291),
		ResourceStrings.GetInternedString("", 63124),
		ResourceStrings.GetInternedString("", 61216),
		ResourceStrings.GetInternedString("", 58815),
		ResourceStrings.GetInternedString("", 61878),
		ResourceStrings.GetInternedString("", 62789),
		ResourceStrings.GetInternedString("", 59602),
		ResourceStrings.GetInternedString("", 63017),
		ResourceStrings.GetInternedString("", 58052),
		ResourceStrings.GetInternedString("", 62696),
		ResourceStrings.GetInternedString("", 62989),
		ResourceStrings.GetInternedString("", 58341),
		ResourceStrings.GetInternedString("", 63075),
		ResourceStrings.GetInternedString("", 59249),
		ResourceStrings.GetInternedString("", 61522),
		ResourceStrings.GetInternedString("", 58144),
		ResourceStrings.GetInternedString("", 62928),
		ResourceStrings.GetInternedString("", 58589),
		ResourceStrings.GetInternedString("", 62929),
		ResourceStrings.GetInternedString("", 58974),
		ResourceStrings.GetInternedString("", 61839),
		ResourceStrings.GetInternedString("", 60346),
		ResourceStrings.GetInternedString("", 58241),
		ResourceStrings.GetInternedString("", 63718),
		ResourceStrings.GetInternedString("", 61016),
		ResourceStrings.GetInternedString("", 60816),
		ResourceStrings.GetInternedString("", 63334),
		ResourceStrings.GetInternedString("", 62305),
		ResourceStrings.GetInternedString("", 57961),
		ResourceStrings.GetInternedString("", 57987),
		ResourceStrings.GetInternedString("", 58926),
		ResourceStrings.GetInternedString("", 62164),
		ResourceStrings.GetInternedString("", 57623),
		ResourceStrings.GetInternedString("", 62193),
		ResourceStrings.GetInternedString("", 58245),
		ResourceStrings.GetInternedString("", 60005),
		ResourceStrings.GetInternedString("", 59357),
		ResourceStrings.GetInternedString("", 62385)
	};

	/// <summary>
	/// Returns the static array itself rather than a copy, so every caller shares one instance and
	/// any change a caller makes to its elements is seen by all.
	/// </summary>
	public override string[] GetKeywords()
	{
		return keywords;
	}

	/// <summary>
	/// Builds one token, or a comment token when comments are enabled, and leaves ch on the first
	/// character after it. At end of input it returns kind 0; unrecognized or unterminated input
	/// yields kind 146 with the consumed text as its value.
	/// </summary>
	public override Token NextToken()
	{
		// Stops at end of input (-1) or at the first character not marked in ignore. With
		// AllowSpaces off, nothing is skipped and whitespace reaches the start table.
		while (ch != -1 && AllowSpaces && ignore[ch])
		{
			NextCh();
		}

		// With AllowComments off, '-' and '/' are always operators, so '--' scans as two kind 66
		// tokens.
		if (AllowComments)
		{
			Token retVal = null;
			// When '--' is not present, ReadDashComment restores ch to '-' and returns null, so
			// the '/' test below fails and '-' is scanned normally. An unterminated '--' at end of
			// input also returns null, but ch is then -1 and the token built below is kind 0.
			if (ch == 45)
				retVal = ReadDashComment();
			if (retVal != null)
				return retVal;
			// Like the dash case, a '/' not followed by '*' comes back as null with ch restored
			// and becomes an operator of kind 68.
			if (ch == 47)
				retVal = ReadBlockComment();
			if (retVal != null)
				return retVal;
		}

		StringBuilder buffer = new StringBuilder();
		Token t;
		t = new Token();
		// Records where the token starts before any character is consumed. The column is
		// one-based: with lineStart equal to pos it is 1.
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		int state;
		// The current character picks the first switch case from the start table, and end of input
		// picks case -1.
		if (ch == -1)
			state = -1;
		else
			state = (int)start[ch];
		// The first character is always taken into the token text before branching, so every case
		// only decides what follows it.
		buffer.Append(valCh);
		NextCh();

		// Cases jump to one another with goto as more characters match. Each path ends either by
		// breaking out with a kind set, leaving t.val to be filled below, or by returning
		// directly.
		switch (state)
		{
			// Kind 0 marks end of input. Callers can keep calling NextToken and get kind 0 again,
			// since no character is consumed once ch is -1.
			case -1: t.kind = 0; break;
			// State 0 yields a single-character token of kind 146.
			case 0: t.kind = 146; break;
			// Only reached from state 87 after '.' and a digit. It reads the rest of the fraction
			// and then an optional lowercase 'e' exponent. For '.5e3': state 87, then '5' into
			// case 1, 'e' into case 2, and '3' into case 4, giving kind 3.
			case 1:
				for(;;)
				{
					if (ch>='0' && ch<='9')
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				// Only a lowercase 'e' starts an exponent. For '.5E3', the token ends as '.5' with
				// kind 3, and 'E3' is scanned next as an identifier.
				if (ch == 101) { buffer.Append(valCh); NextCh(); goto case 2; }
				t.kind = 3; break;
			// After 'e', a digit goes straight to the exponent digits and a sign must be followed
			// by at least one digit. '.5e' and '.5e+' both end as kind 146.
			case 2:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 4;
				}
				else if (ch == '+' || ch == '-')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 3;
				}
				t.kind = 146; break;
			case 3:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 4;
				}
				t.kind = 146; break;
			case 4:
				for(;;)
				{
					if (ch>='0' && ch<='9')
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				t.kind = 3; break;
			// Reached from state 54 or 55 when an integer is followed by 'e'. The result is kind
			// 3, so '1e5' is a float, while '1e' and '1e-' are kind 146.
			case 5:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 7;
				}
				else if (ch == '+' || ch == '-')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 6;
				}
				t.kind = 146; break;
			case 6:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 7;
				}
				t.kind = 146; break;
			case 7:
				for(;;)
				{
					if (ch>='0' && ch<='9')
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				t.kind = 3; break;
			// Reads an identifier run, returns kind 4, or the kind CheckLiteral finds, and sets
			// t.val here because it returns before the common assignment at the end.
			case 8:
				for(;;)
				{
					// Accepts character 0, '#', '$', digits, '@', A-Z, '_', a-z and every code
					// unit from '~' (126) up to 65535, which includes all non-ASCII text.
					// Punctuation such as '.', '[', '(' and quotes ends the run.
					if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= 65535)
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				t.kind = 4; 
				t.val = buffer.ToString();
				CheckLiteral(t);
				return t;
			// Reads a bracketed name up to the first ']'. Reaching end of input first gives kind
			// 146 with everything read so far.
			case 9:
				for(;;)
				{
					if (ch == ']' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 10; }
				t.kind = 146; break;
			// A second ']' right after a closing ']' is an escaped bracket, so reading continues.
			// Anything else ends the name as kind 5. Example: '[a]]b]' goes 9, 10, 11, 10 and ends
			// as one kind 5 token.
			case 10:
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 11; }
				t.kind = 5; break;
			// Continues the bracketed name after a doubled ']' and returns to case 10 at the next
			// ']'.
			case 11:
				for(;;)
				{
					if (ch == ']' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 10; }
				t.kind = 146; break;
			// Double-quoted text uses the same close-or-escape pattern as brackets and ends as
			// kind 6. For '"a""b"', the doubled quote is kept in t.val and one token results.
			case 12:
				for(;;)
				{
					if (ch == '"' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 13; }
				t.kind = 146; break;
			case 13:
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 14; }
				t.kind = 6; break;
			case 14:
				for(;;)
				{
					if (ch == '"' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 13; }
				t.kind = 146; break;
			// Backtick-delimited text follows the same pattern and ends as kind 7.
			case 15:
				for(;;)
				{
					if (ch == '`' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 16; }
				t.kind = 146; break;
			case 16:
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 17; }
				t.kind = 7; break;
			case 17:
				for(;;)
				{
					if (ch == '`' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 16; }
				t.kind = 146; break;
			// Reached from '0x'. At least one hex digit is required, and only lowercase a-f count.
			// '0x' alone is kind 146, and '0x1F' scans as '0x1' (kind 8) followed by an identifier
			// 'F'.
			case 18:
				if (ch>='0' && ch<='9' || ch>='a' && ch<='f')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 19;
				}
				t.kind = 146; break;
			case 19:
				for(;;)
				{
					if (ch>='0' && ch<='9' || ch>='a' && ch<='f')
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				t.kind = 8; break;
			// Apostrophe-quoted text follows the same pattern and ends as kind 9. An embedded ''
			// stays inside the token.
			case 20:
				for(;;)
				{
					if (ch == '\'' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '\'') { buffer.Append(valCh); NextCh(); goto case 21; }
				t.kind = 146; break;
			case 21:
				if (ch == '\'') { buffer.Append(valCh); NextCh(); goto case 22; }
				t.kind = 9; break;
			case 22:
				for(;;)
				{
					if (ch == '\'' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '\'') { buffer.Append(valCh); NextCh(); goto case 21; }
				t.kind = 146; break;
			// Body of a '?' name. It uses the same character set as identifiers, so '?p1' is one
			// kind 10 token. Prefixed names never go through CheckLiteral.
			case 23:
				for(;;)
				{
					if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= 65535)
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				t.kind = 10; break;
			// States 24 to 32 are the bracket, double-quote and backtick forms of a '?' name, such
			// as '?[a b]'. They end as kind 10, or kind 146 when unterminated.
			case 24:
				for(;;)
				{
					if (ch == ']' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 25; }
				t.kind = 146; break;
			case 25:
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 26; }
				t.kind = 10; break;
			case 26:
				for(;;)
				{
					if (ch == ']' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 25; }
				t.kind = 146; break;
			case 27:
				for(;;)
				{
					if (ch == '"' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 28; }
				t.kind = 146; break;
			case 28:
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 29; }
				t.kind = 10; break;
			case 29:
				for(;;)
				{
					if (ch == '"' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 28; }
				t.kind = 146; break;
			case 30:
				for(;;)
				{
					if (ch == '`' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 31; }
				t.kind = 146; break;
			case 31:
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 32; }
				t.kind = 10; break;
			case 32:
				for(;;)
				{
					if (ch == '`' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 31; }
				t.kind = 146; break;
			// Body of a ':' name, kind 11. States 34 to 42 are its bracket, double-quote and
			// backtick forms.
			case 33:
				for(;;)
				{
					if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= 65535)
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				t.kind = 11; break;
			case 34:
				for(;;)
				{
					if (ch == ']' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 35; }
				t.kind = 146; break;
			case 35:
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 36; }
				t.kind = 11; break;
			case 36:
				for(;;)
				{
					if (ch == ']' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 35; }
				t.kind = 146; break;
			case 37:
				for(;;)
				{
					if (ch == '"' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 38; }
				t.kind = 146; break;
			case 38:
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 39; }
				t.kind = 11; break;
			case 39:
				for(;;)
				{
					if (ch == '"' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 38; }
				t.kind = 146; break;
			case 40:
				for(;;)
				{
					if (ch == '`' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 41; }
				t.kind = 146; break;
			case 41:
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 42; }
				t.kind = 11; break;
			case 42:
				for(;;)
				{
					if (ch == '`' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 41; }
				t.kind = 146; break;
			// Body of an '@' name, kind 12. States 44 to 52 are its bracket, double-quote and
			// backtick forms.
			case 43:
				for(;;)
				{
					if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= 65535)
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				t.kind = 12; break;
			case 44:
				for(;;)
				{
					if (ch == ']' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 45; }
				t.kind = 146; break;
			case 45:
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 46; }
				t.kind = 12; break;
			case 46:
				for(;;)
				{
					if (ch == ']' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == ']') { buffer.Append(valCh); NextCh(); goto case 45; }
				t.kind = 146; break;
			case 47:
				for(;;)
				{
					if (ch == '"' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 48; }
				t.kind = 146; break;
			case 48:
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 49; }
				t.kind = 12; break;
			case 49:
				for(;;)
				{
					if (ch == '"' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 48; }
				t.kind = 146; break;
			case 50:
				for(;;)
				{
					if (ch == '`' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 51; }
				t.kind = 146; break;
			case 51:
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 52; }
				t.kind = 12; break;
			case 52:
				for(;;)
				{
					if (ch == '`' || ch == -1) break;
					buffer.Append(valCh);
					NextCh();
				}
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 51; }
				t.kind = 146; break;
			// ',' ends immediately as kind 14.
			case 53:
				t.kind = 14; break;
			// Reads the integer digits after a leading 1 to 9. A '.' continues as a decimal and a
			// lowercase 'e' as an exponent; otherwise the result is kind 2. For '42', it reads '2'
			// and ends as kind 2.
			case 54:
				for(;;)
				{
					if (ch>='0' && ch<='9')
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				if (ch == '.') { buffer.Append(valCh); NextCh(); goto case 58; }
				else if (ch == 'e') { buffer.Append(valCh); NextCh(); goto case 5; }
				t.kind = 2; break;
			// After a leading '0', a digit continues as an ordinary integer. '.' and 'e' continue
			// as for other numbers, and 'x' starts a hex literal. A lone '0' is kind 2.
			case 55:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 54;
				}
				else if (ch == '.') { buffer.Append(valCh); NextCh(); goto case 58; }
				else if (ch == 'e') { buffer.Append(valCh); NextCh(); goto case 5; }
				else if (ch == 'x') { buffer.Append(valCh); NextCh(); goto case 18; }
				t.kind = 2; break;
			// ':' followed by an identifier character, '[', '"' or '`' becomes a name. Otherwise
			// the lone ':' is still kind 11, so '::' scans as two kind 11 tokens.
			case 56:
				if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= 65535)
				{
					buffer.Append(valCh);
					NextCh();
					goto case 33;
				}
				if (ch == '[') { buffer.Append(valCh); NextCh(); goto case 34; }
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 37; }
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 40; }
				t.kind = 11; break;
			// '@' follows the same rules as ':', and a lone '@' is kind 12.
			case 57:
				if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= 65535)
				{
					buffer.Append(valCh);
					NextCh();
					goto case 43;
				}
				if (ch == '[') { buffer.Append(valCh); NextCh(); goto case 44; }
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 47; }
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 50; }
				t.kind = 12; break;
			// After digits and '.'. A trailing '.' with nothing after it still makes a float, so
			// '7.' is kind 3, and '7.e5' continues through case 60.
			case 58:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 59;
				}
				else if (ch == 'e') { buffer.Append(valCh); NextCh(); goto case 60; }
				t.kind = 3; break;
			// Reads the fraction digits. For '12.5e-3': '1' in 54, '.' to 58, '5' to 59, 'e' to
			// 61, '-' to 65, and '3' to 64, giving kind 3.
			case 59:
				for(;;)
				{
					if (ch>='0' && ch<='9')
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				if (ch == 'e') { buffer.Append(valCh); NextCh(); goto case 61; }
				t.kind = 3; break;
			// Exponent directly after 'N.': a digit or a sign followed by a digit is required, and
			// anything else makes the token kind 146.
			case 60:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 62;
				}
				else if (ch == '+' || ch == '-')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 63;
				}
				t.kind = 146; break;
			// Exponent after fraction digits. It has the same rules as case 60 but continues in
			// states 64 and 65.
			case 61:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 64;
				}
				else if (ch == '+' || ch == '-')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 65;
				}
				t.kind = 146; break;
			case 62:
				for(;;)
				{
					if (ch>='0' && ch<='9')
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				t.kind = 3; break;
			case 63:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 62;
				}
				t.kind = 146; break;
			case 64:
				for(;;)
				{
					if (ch>='0' && ch<='9')
					{
						buffer.Append(valCh);
						NextCh();
					}
					else break;
				}
				t.kind = 3; break;
			case 65:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 64;
				}
				t.kind = 146; break;
			// These states are reached only from the start table or from a two-character operator
			// state, and end the token at once. Case 71 is reached only through '.*' and case 80
			// only through '?='.
			case 66: t.kind = 25; break;
			case 67: t.kind = 34; break;
			case 68: t.kind = 35; break;
			case 69: t.kind = 41; break;
			case 70: t.kind = 42; break;
			case 71: t.kind = 43; break;
			case 72: t.kind = 65; break;
			case 73: t.kind = 66; break;
			// A single '|' not followed by another '|' is kind 146.
			case 74:
				if (ch == '|') { buffer.Append(valCh); NextCh(); goto case 75; }
				t.kind = 146; break;
			case 75: t.kind = 67; break;
			case 76: t.kind = 68; break;
			case 77: t.kind = 69; break;
			case 78: t.kind = 71; break;
			case 79: t.kind = 75; break;
			case 80: t.kind = 77; break;
			case 81: t.kind = 138; break;
			case 82: t.kind = 139; break;
			case 83: t.kind = 140; break;
			case 84: t.kind = 141; break;
			case 85: t.kind = 143; break;
			case 86: t.kind = 144; break;
			// '.' followed by a digit becomes a float, and '.*' becomes kind 43. Otherwise the '.'
			// alone is kind 13.
			case 87:
				if (ch>='0' && ch<='9')
				{
					buffer.Append(valCh);
					NextCh();
					goto case 1;
				}
				else if (ch == '*') { buffer.Append(valCh); NextCh(); goto case 71; }
				t.kind = 13; break;
			// '?' is checked first for a name form and then for '?=' (kind 77). A lone '?' is kind
			// 10, the same kind as a '?' name.
			case 88:
				if (ch == 0 || ch >= '#' && ch <= '$' || ch >= '0' && ch <= '9' || ch >= '@' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~' && ch <= 65535)
				{
					buffer.Append(valCh);
					NextCh();
					goto case 23;
				}
				if (ch == '[') { buffer.Append(valCh); NextCh(); goto case 24; }
				if (ch == '"') { buffer.Append(valCh); NextCh(); goto case 27; }
				if (ch == '`') { buffer.Append(valCh); NextCh(); goto case 30; }
				if (ch == '=') { buffer.Append(valCh); NextCh(); goto case 80; }
				t.kind = 10; break;
			// '<>' gives kind 138, '<=' gives 140, and a lone '<' gives 142.
			case 89:
				if (ch == '>') { buffer.Append(valCh); NextCh(); goto case 81; }
				else if (ch == '=') { buffer.Append(valCh); NextCh(); goto case 83; }
				t.kind = 142; break;
			// '!=' gives kind 139, '!>' gives 141, and '!<' gives 144. No other '!' form exists.
			case 90:
				if (ch == '=') { buffer.Append(valCh); NextCh(); goto case 82; }
				else if (ch == '>') { buffer.Append(valCh); NextCh(); goto case 84; }
				else if (ch == '<') { buffer.Append(valCh); NextCh(); goto case 86; }
				t.kind = 146; break;
			// '>=' gives kind 143, and a lone '>' gives 145.
			case 91:
				if (ch == '=') { buffer.Append(valCh); NextCh(); goto case 85; }
				t.kind = 145; break;
			default: break;
		}
		// Every path except identifiers sets the token text here, including kind 146 tokens, so a
		// caller can report exactly what was consumed.
		t.val = buffer.ToString();
		return t;
	}

	/// <summary>
	/// Called with ch on '-'. It returns a kind 23 token for '--' through the end of the line, or
	/// null after restoring the reader when the next character is not '-'.
	/// </summary>
	protected Token ReadDashComment()
	{
		Token t = new Token(); t.kind = 23;
		t.pos.pos = pos; t.pos.col = pos - lineStart + 1; t.pos.line = line; t.comment = true;
		// Set to 1 and counted down at the first line break, so the comment always ends at the
		// first CR or LF.
		int nested = 1;
		int oldLine = line;
		var buf = new StringBuilder();
		buf.Append(valCh);
		int oldLineStart = lineStart;
		// Saves the reader state before looking one character ahead, so a lone '-' can be handed
		// back unchanged.
		int oldPosCh = pos;
		int oldIChBufferPos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = valCh;
		NextCh();
		if (ch == '-')
		{
			buf.Append(valCh);
			NextCh();
			for(;;)
			{
				// The line break character is included in the token. For '-- x' followed by CR and
				// LF, t.val ends with the CR, and the LF is left for the next call. At end of
				// input, null is returned without restoring the reader.
				if (ch == 13 || ch == 10)
				{
					nested--;
					if (nested == 0)
					{
						// Records how many lines the reader's line counter moved while the comment
						// was read.
						oldEols = line - oldLine;
						buf.Append(valCh);
						NextCh();
						t.val = buf.ToString();
						return t;
					}
				}
				else if (ch == -1) return null;
				buf.Append(valCh);
				NextCh();
			}
		}
		else
		{
			// Here ch is the character read after '-'. If it was a line feed, line and lineStart
			// are put back to their saved values, and pos and fBuffer.Pos are rewound, so the peek
			// leaves no trace.
			if (ch == 10)
			{
				--line;
				lineStart = oldLineStart;
			}
			pos = oldPosCh;
			fBuffer.Pos = oldIChBufferPos;
		}
		// Restores ch and valCh to the '-' so NextToken scans it as an ordinary character.
		ch = oldCh;
		valCh = oldValCh;
		return null;
	}

	protected Token ReadBlockComment()
	{
		Token t = new Token(); t.kind = 24;
		t.pos.pos = pos; t.pos.col = pos - lineStart + 1; t.pos.line = line; t.comment = true;
		int nested = 1;
		int oldLine = line;
		var buf = new StringBuilder();
		buf.Append(valCh);
		int oldLineStart = lineStart;
		int oldPosCh = pos;
		int oldIChBufferPos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = valCh;
		NextCh();
		// Only a '*' directly after '/' starts a comment. Any other character, including a line
		// feed, is rewound in the else branch below.
		if (ch == '*')
		{
			buf.Append(valCh);
			NextCh();
			for(;;)
			{
				if (ch == '*')
				{
					buf.Append(valCh);
					NextCh();
					if (ch == '/')
					{
						nested--;
						if (nested == 0)
						{
							oldEols = line - oldLine;
							buf.Append(valCh);
							NextCh();
							t.val = buf.ToString();
							return t;
						}
						buf.Append(valCh);
						NextCh();
					}
				}
				else
				{
					// An unterminated block comment returns null with the reader at end of input,
					// so NextToken then returns a kind 0 token and the comment text is dropped.
					if (ch == -1) return null;
					buf.Append(valCh);
					NextCh();
				}
			}
		}
		else
		{
			// Same rewind as in ReadDashComment: the character read after '/' is undone, including
			// any line counting it caused, before ch and valCh are restored.
			if (ch == 10)
			{
				--line;
				lineStart = oldLineStart;
			}
			pos = oldPosCh;
			fBuffer.Pos = oldIChBufferPos;
		}
		ch = oldCh;
		valCh = oldValCh;
		return null;
	}
} // end Scanner
}
