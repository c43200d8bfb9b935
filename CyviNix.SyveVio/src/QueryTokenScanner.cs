/*
 * Splits SQL-like query text into tokens using a table-driven state machine. InitInternal fills
 * the ignore and start tables. NextToken skips ignorable codes, tries the three comment readers,
 * then picks a start state from the first character and moves between states until a token kind is
 * fixed. Word-like tokens go through CheckLiteral, which gives matching keywords their own kinds;
 * GetKeywords exposes the same keyword strings. Every method works on the base scanner's shared
 * cursor (ch, valCh, pos, line, lineStart, fBuffer), which NextCh advances, and the '-' and '/'
 * comment readers save and restore that cursor when their lookahead fails.
 */
using System;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Scanner for SQL query text
/// </summary>
internal class QueryTokenScanner : BaseScanner
{
	#region token constants
	/// <summary>
	/// Token kinds as named numbers; most assignments in NextToken and CheckLiteral use bare
	/// numbers, so changing a value here does not renumber those.
	/// </summary>
	public const int
		CharCodeLimit = 65536,
		ErrorKind = 194,
		MalformedKind = 194,
		EndOfInputKind = 0,
		IntegerKind = 1,
		FloatKind = 2,
		ExponentKind = 3,
		StringKind = 4,
		QuotedNameKind = 5,
		HexKind = 6,
		CharLiteralKind = 7,
		NameKind = 8,
		QuotedStringKind = 9,
		UnicodeStringKind = 10,
		ParameterKind = 11,
		LeftParenKind = 12,
		RightParenKind = 13,
		CommaKind = 14,
		DotKind = 15,
		SemicolonKind = 16,
		ColonKind = 17,
		OperatorKind = 18,
		ConcatOperatorKind = 19,
		BracketKind = 20,
		CompareOperatorKind = 21,
		AssignOperatorKind = 22,
		ArithmeticOperatorKind = 23,
		LineCommentKind = 24,
		BlockCommentKind = 25,
		BraceCommentKind = 26;
	#endregion

	/// <summary>
	/// Fills the two tables NextToken relies on: ignore marks codes to skip between tokens, and
	/// start maps a token's first character to the state that scans the rest.
	/// </summary>
	public override void InitInternal()
	{
		int i;
		// Control characters and space (codes 1 to 32) are skipped when AllowSpaces is set; code 0
		// is not.
		for (i = 1; i <= 32; i++)
			ignore[i] = true;
		// Any code without its own entry, such as letters, '$', '_' and everything from 126 up,
		// starts state 8, the word scanner.
		start.DefaultState = 8;
		// If spaces are not skipped, a code from 1 to 32 reaching the state machine becomes a
		// one-character ErrorKind token.
		for (i = 1; i <= 32; i++)
			start[i] = 0;
		// '!' has no token of its own; state 69 accepts only !=, !> and !<.
		start[33] = 69;	// !
		start[34] = 9;	// "
		start[35] = 58;	// #
		// State 0 makes '%', '&', backslash, '^' and '`' one-character error tokens.
		start[37] = 0;	// %
		start[38] = 0;	// &
		start[39] = 14;	// '
		start[40] = 42;	// (
		start[41] = 43;	// )
		start[42] = 44;	// *
		start[43] = 47;	// +
		start[44] = 41;	// ,
		start[45] = 48;	// -
		// State 65 can start a fraction such as .5, form .* or stand alone.
		start[46] = 65;	// .
		start[47] = 49;	// /
		// '0' gets its own state so that 0x can begin a hex literal; the other digits go to state
		// 29.
		start[48] = 30;	// 0
		for (i = 49; i <= 57; i++)
			start[i] = 29;	// 1..9
		start[58] = 67;	// :
		start[59] = 40;	// ;
		start[60] = 68;	// <
		start[61] = 45;	// =
		start[62] = 70;	// >
		// '?', ':' and '@' each start a prefixed name, a quoted name or a two-character operator;
		// see states 66, 67 and 31.
		start[63] = 66;	// ?
		start[64] = 31;	// @
		start[91] = 53;	// [
		start[92] = 0;	// backslash
		start[93] = 54;	// ]
		start[94] = 0;	// ^
		start[96] = 0;	// `
		// '{' maps to a token state, but when AllowComments is on, NextToken hands '{' to
		// ReadBraceComment first.
		start[123] = 55;	// {
		start[124] = 50;	// |
		start[125] = 56;	// }
	}

	/// <summary>
	/// Reclassifies a word token as a keyword kind when its text equals one of the kw0 strings; a
	/// token that matches nothing keeps the kind NextToken gave it. The text is lowercased into a
	/// local copy, so t.val keeps the input's spelling while the lookup sees the folded form.
	/// </summary>
	public override void CheckLiteral(CyviNix.SyveVio.Token t)
	{
		string val = t.val.ToLowerInvariant();
		// The hash only picks a case; the string equality inside each case decides, so a word that
		// merely shares a hash with a keyword is left unchanged.
		switch (HashHelper.ComputeHash(val))
		{
			// Each case pairs one hash, one stored string and one kind; a new keyword needs a case
			// here and the same string in kw0.
			case 510002283:
				if (val == ResourceStrings.GetInternedString("", 57796))
					t.kind = 11;
				break;
			case 3381609815:
				if (val == ResourceStrings.GetInternedString("", 62284))
					t.kind = 12;
				break;
			case 3617776409:
				if (val == ResourceStrings.GetInternedString("", 57501))
					t.kind = 13;
				break;
			case 3712891560:
				if (val == ResourceStrings.GetInternedString("", 61777))
					t.kind = 14;
				break;
			case 967958004:
				if (val == ResourceStrings.GetInternedString("", 62455))
					t.kind = 15;
				break;
			case 4208725202:
				if (val == ResourceStrings.GetInternedString("", 58227))
					t.kind = 16;
				break;
			case 2899453145:
				if (val == ResourceStrings.GetInternedString("", 61242))
					t.kind = 17;
				break;
			case 231780542:
				if (val == ResourceStrings.GetInternedString("", 59945))
					t.kind = 18;
				break;
			case 199741238:
				if (val == ResourceStrings.GetInternedString("", 57844))
					t.kind = 19;
				break;
			case 2767062895:
				if (val == ResourceStrings.GetInternedString("", 62868))
					t.kind = 20;
				break;
			case 1094220446:
				if (val == ResourceStrings.GetInternedString("", 60577))
					t.kind = 21;
				break;
			case 3218261061:
				if (val == ResourceStrings.GetInternedString("", 58190))
					t.kind = 22;
				break;
			case 3604983901:
				if (val == ResourceStrings.GetInternedString("", 59345))
					t.kind = 23;
				break;
			// The gap from 24 to 27 is filled outside this switch: 24 to 26 are the comment kinds
			// and 27 is what NextToken gives ';'.
			case 853203252:
				if (val == ResourceStrings.GetInternedString("", 57693))
					t.kind = 28;
				break;
			case 2901640080:
				if (val == ResourceStrings.GetInternedString("", 58589))
					t.kind = 29;
				break;
			case 3470762949:
				if (val == ResourceStrings.GetInternedString("", 62099))
					t.kind = 30;
				break;
			case 2644412919:
				if (val == ResourceStrings.GetInternedString("", 60975))
					t.kind = 31;
				break;
			case 672109684:
				if (val == ResourceStrings.GetInternedString("", 63454))
					t.kind = 32;
				break;
			case 1765031016:
				if (val == ResourceStrings.GetInternedString("", 61499))
					t.kind = 33;
				break;
			// Kind 34 is skipped here because NextToken uses it for ','.
			case 1932267671:
				if (val == ResourceStrings.GetInternedString("", 60508))
					t.kind = 35;
				break;
			case 1412156564:
				if (val == ResourceStrings.GetInternedString("", 59087))
					t.kind = 36;
				break;
			case 577951402:
				if (val == ResourceStrings.GetInternedString("", 57869))
					t.kind = 37;
				break;
			case 2198011936:
				if (val == ResourceStrings.GetInternedString("", 61304))
					t.kind = 38;
				break;
			case 3688814324:
				if (val == ResourceStrings.GetInternedString("", 58949))
					t.kind = 39;
				break;
			case 321211332:
				if (val == ResourceStrings.GetInternedString("", 57976))
					t.kind = 40;
				break;
			// Kinds 41 and 42 are '(' and ')' from NextToken.
			case 90969176:
				if (val == ResourceStrings.GetInternedString("", 58438))
					t.kind = 43;
				break;
			case 3672956252:
				if (val == ResourceStrings.GetInternedString("", 59022))
					t.kind = 44;
				break;
			case 297952813:
				if (val == ResourceStrings.GetInternedString("", 59521))
					t.kind = 45;
				break;
			case 1097563074:
				if (val == ResourceStrings.GetInternedString("", 62610))
					t.kind = 46;
				break;
			case 1216469057:
				if (val == ResourceStrings.GetInternedString("", 60511))
					t.kind = 47;
				break;
			case 3380782872:
				if (val == ResourceStrings.GetInternedString("", 62010))
					t.kind = 48;
				break;
			case 719363213:
				if (val == ResourceStrings.GetInternedString("", 58477))
					t.kind = 49;
				break;
			case 1035877158:
				if (val == ResourceStrings.GetInternedString("", 58756))
					t.kind = 50;
				break;
			case 1605967500:
				if (val == ResourceStrings.GetInternedString("", 58477))
					t.kind = 51;
				break;
			// Kinds 52 to 54 are '*', '=' and '.*' from NextToken.
			case 1579491469:
				if (val == ResourceStrings.GetInternedString("", 59496))
					t.kind = 55;
				break;
			case 2513272949:
				if (val == ResourceStrings.GetInternedString("", 60273))
					t.kind = 56;
				break;
			case 703928475:
				if (val == ResourceStrings.GetInternedString("", 61109))
					t.kind = 57;
				break;
			case 3374496889:
				if (val == ResourceStrings.GetInternedString("", 58765))
					t.kind = 58;
				break;
			case 3638454823:
				if (val == ResourceStrings.GetInternedString("", 57783))
					t.kind = 59;
				break;
			case 306900080:
				if (val == ResourceStrings.GetInternedString("", 63742))
					t.kind = 60;
				break;
			case 2028154341:
				if (val == ResourceStrings.GetInternedString("", 62973))
					t.kind = 61;
				break;
			case 4286165820:
				if (val == ResourceStrings.GetInternedString("", 62534))
					t.kind = 62;
				break;
			case 2718680436:
				if (val == ResourceStrings.GetInternedString("", 58445))
					t.kind = 63;
				break;
			case 1630810064:
				if (val == ResourceStrings.GetInternedString("", 58260))
					t.kind = 64;
				break;
			case 1563699588:
				if (val == ResourceStrings.GetInternedString("", 58772))
					t.kind = 65;
				break;
			case 254395046:
				if (val == ResourceStrings.GetInternedString("", 59578))
					t.kind = 66;
				break;
			case 699505802:
				if (val == ResourceStrings.GetInternedString("", 62693))
					t.kind = 67;
				break;
			case 1303515621:
				if (val == ResourceStrings.GetInternedString("", 57630))
					t.kind = 68;
				break;
			case 184981848:
				if (val == ResourceStrings.GetInternedString("", 59856))
					t.kind = 69;
				break;
			case 1312329493:
				if (val == ResourceStrings.GetInternedString("", 59891))
					t.kind = 70;
				break;
			case 1996966820:
				if (val == ResourceStrings.GetInternedString("", 58761))
					t.kind = 71;
				break;
			case 2652972038:
				if (val == ResourceStrings.GetInternedString("", 60264))
					t.kind = 72;
				break;
			case 1002329533:
				if (val == ResourceStrings.GetInternedString("", 58845))
					t.kind = 73;
				break;
			case 4083227761:
				if (val == ResourceStrings.GetInternedString("", 60658))
					t.kind = 74;
				break;
			case 740945997:
				if (val == ResourceStrings.GetInternedString("", 62833))
					t.kind = 75;
				break;
			// Kinds 76 to 81 are '+', '-', '/', '||', '::' and a lone '.' from NextToken.
			case 1707624374:
				if (val == ResourceStrings.GetInternedString("", 60867))
					t.kind = 82;
				break;
			// Kinds 83 to 85 are '[', ']' and '{' from NextToken.
			case 3775669363:
				if (val == ResourceStrings.GetInternedString("", 61627))
					t.kind = 86;
				break;
			case 4044111267:
				if (val == ResourceStrings.GetInternedString("", 59550))
					t.kind = 87;
				break;
			case 1178947184:
				if (val == ResourceStrings.GetInternedString("", 61541))
					t.kind = 88;
				break;
			// Kind 89 is '}' from NextToken.
			case 748388108:
				if (val == ResourceStrings.GetInternedString("", 61467))
					t.kind = 90;
				break;
			// Kind 91 is the '?=' pair from NextToken.
			case 3018949801:
				if (val == ResourceStrings.GetInternedString("", 59853))
					t.kind = 92;
				break;
			case 1663232469:
				if (val == ResourceStrings.GetInternedString("", 58443))
					t.kind = 93;
				break;
			case 1141775739:
				if (val == ResourceStrings.GetInternedString("", 59809))
					t.kind = 94;
				break;
			case 3324446467:
				if (val == ResourceStrings.GetInternedString("", 60536))
					t.kind = 95;
				break;
			case 2253011266:
				if (val == ResourceStrings.GetInternedString("", 59304))
					t.kind = 96;
				break;
			case 217798785:
				if (val == ResourceStrings.GetInternedString("", 57414))
					t.kind = 97;
				break;
			case 2602907825:
				if (val == ResourceStrings.GetInternedString("", 59081))
					t.kind = 98;
				break;
			case 2138539289:
				if (val == ResourceStrings.GetInternedString("", 59895))
					t.kind = 99;
				break;
			case 3844270454:
				if (val == ResourceStrings.GetInternedString("", 61655))
					t.kind = 100;
				break;
			case 3183434736:
				if (val == ResourceStrings.GetInternedString("", 58836))
					t.kind = 101;
				break;
			case 1787721130:
				if (val == ResourceStrings.GetInternedString("", 58624))
					t.kind = 102;
				break;
			case 2927578396:
				if (val == ResourceStrings.GetInternedString("", 61564))
					t.kind = 103;
				break;
			case 3598321157:
				if (val == ResourceStrings.GetInternedString("", 61050))
					t.kind = 104;
				break;
			case 3830391293:
				if (val == ResourceStrings.GetInternedString("", 58162))
					t.kind = 105;
				break;
			case 3053661199:
				if (val == ResourceStrings.GetInternedString("", 58104))
					t.kind = 106;
				break;
			case 954666857:
				if (val == ResourceStrings.GetInternedString("", 58381))
					t.kind = 107;
				break;
			case 2885211357:
				if (val == ResourceStrings.GetInternedString("", 61522))
					t.kind = 108;
				break;
			case 2218771011:
				if (val == ResourceStrings.GetInternedString("", 60028))
					t.kind = 109;
				break;
			case 2515107422:
				if (val == ResourceStrings.GetInternedString("", 63254))
					t.kind = 110;
				break;
			case 2174562837:
				if (val == ResourceStrings.GetInternedString("", 60905))
					t.kind = 111;
				break;
			case 1687288466:
				if (val == ResourceStrings.GetInternedString("", 60026))
					t.kind = 112;
				break;
			case 3044358030:
				if (val == ResourceStrings.GetInternedString("", 61261))
					t.kind = 113;
				break;
			case 3185987134:
				if (val == ResourceStrings.GetInternedString("", 60486))
					t.kind = 114;
				break;
			case 1683620383:
				if (val == ResourceStrings.GetInternedString("", 57490))
					t.kind = 115;
				break;
			case 3564297305:
				if (val == ResourceStrings.GetInternedString("", 58733))
					t.kind = 116;
				break;
			case 1710517951:
				if (val == ResourceStrings.GetInternedString("", 63283))
					t.kind = 117;
				break;
			case 1673310378:
				if (val == ResourceStrings.GetInternedString("", 63420))
					t.kind = 118;
				break;
			case 1293288119:
				if (val == ResourceStrings.GetInternedString("", 62460))
					t.kind = 119;
				break;
			case 2142078097:
				if (val == ResourceStrings.GetInternedString("", 61580))
					t.kind = 120;
				break;
			case 2823553821:
				if (val == ResourceStrings.GetInternedString("", 62909))
					t.kind = 121;
				break;
			case 2335876880:
				if (val == ResourceStrings.GetInternedString("", 62207))
					t.kind = 122;
				break;
			case 3761451113:
				if (val == ResourceStrings.GetInternedString("", 61216))
					t.kind = 123;
				break;
			case 771140828:
				if (val == ResourceStrings.GetInternedString("", 63341))
					t.kind = 124;
				break;
			case 3687697785:
				if (val == ResourceStrings.GetInternedString("", 61757))
					t.kind = 125;
				break;
			case 1174019411:
				if (val == ResourceStrings.GetInternedString("", 57972))
					t.kind = 126;
				break;
			case 2797886853:
				if (val == ResourceStrings.GetInternedString("", 61878))
					t.kind = 127;
				break;
			case 2699759368:
				if (val == ResourceStrings.GetInternedString("", 63565))
					t.kind = 128;
				break;
			case 2214008087:
				if (val == ResourceStrings.GetInternedString("", 59095))
					t.kind = 129;
				break;
			case 1539863742:
				if (val == ResourceStrings.GetInternedString("", 61715))
					t.kind = 130;
				break;
			case 4163743794:
				if (val == ResourceStrings.GetInternedString("", 63124))
					t.kind = 131;
				break;
			case 3774544763:
				if (val == ResourceStrings.GetInternedString("", 62291))
					t.kind = 132;
				break;
			case 520654156:
				if (val == ResourceStrings.GetInternedString("", 62789))
					t.kind = 133;
				break;
			case 3260643795:
				if (val == ResourceStrings.GetInternedString("", 59602))
					t.kind = 134;
				break;
			case 1761125480:
				if (val == ResourceStrings.GetInternedString("", 63017))
					t.kind = 135;
				break;
			case 3780168015:
				if (val == ResourceStrings.GetInternedString("", 60536))
					t.kind = 136;
				break;
			case 3470624120:
				if (val == ResourceStrings.GetInternedString("", 63075))
					t.kind = 137;
				break;
			case 3437915536:
				if (val == ResourceStrings.GetInternedString("", 62835))
					t.kind = 138;
				break;
			case 1111836708:
				if (val == ResourceStrings.GetInternedString("", 59249))
					t.kind = 139;
				break;
			case 2854572110:
				if (val == ResourceStrings.GetInternedString("", 58144))
					t.kind = 140;
				break;
			// Kind 141 is '#' from NextToken.
			case 2860349769:
				if (val == ResourceStrings.GetInternedString("", 63189))
					t.kind = 142;
				break;
			case 1415555063:
				if (val == ResourceStrings.GetInternedString("", 61521))
					t.kind = 143;
				break;
			case 4247915145:
				if (val == ResourceStrings.GetInternedString("", 61666))
					t.kind = 144;
				break;
			case 1505938151:
				if (val == ResourceStrings.GetInternedString("", 62198))
					t.kind = 145;
				break;
			case 1548496087:
				if (val == ResourceStrings.GetInternedString("", 58574))
					t.kind = 146;
				break;
			case 4094444124:
				if (val == ResourceStrings.GetInternedString("", 59699))
					t.kind = 147;
				break;
			case 1613635087:
				if (val == ResourceStrings.GetInternedString("", 58792))
					t.kind = 148;
				break;
			case 3893112696:
				if (val == ResourceStrings.GetInternedString("", 61115))
					t.kind = 149;
				break;
			case 1096074777:
				if (val == ResourceStrings.GetInternedString("", 58864))
					t.kind = 150;
				break;
			case 1344060350:
				if (val == ResourceStrings.GetInternedString("", 59716))
					t.kind = 151;
				break;
			case 4228665076:
				if (val == ResourceStrings.GetInternedString("", 57917))
					t.kind = 152;
				break;
			case 1562169397:
				if (val == ResourceStrings.GetInternedString("", 63233))
					t.kind = 153;
				break;
			case 3586561629:
				if (val == ResourceStrings.GetInternedString("", 57908))
					t.kind = 154;
				break;
			case 1715978087:
				if (val == ResourceStrings.GetInternedString("", 59724))
					t.kind = 155;
				break;
			case 1246204755:
				if (val == ResourceStrings.GetInternedString("", 61263))
					t.kind = 156;
				break;
			case 79360245:
				if (val == ResourceStrings.GetInternedString("", 59046))
					t.kind = 157;
				break;
			case 1243394636:
				if (val == ResourceStrings.GetInternedString("", 61343))
					t.kind = 158;
				break;
			case 1765472301:
				if (val == ResourceStrings.GetInternedString("", 61737))
					t.kind = 159;
				break;
			case 1546524611:
				if (val == ResourceStrings.GetInternedString("", 57451))
					t.kind = 160;
				break;
			case 3943445553:
				if (val == ResourceStrings.GetInternedString("", 60059))
					t.kind = 161;
				break;
			case 1179785827:
				if (val == ResourceStrings.GetInternedString("", 61564))
					t.kind = 162;
				break;
			case 4127999362:
				if (val == ResourceStrings.GetInternedString("", 62284))
					t.kind = 163;
				break;
			case 50083050:
				if (val == ResourceStrings.GetInternedString("", 58382))
					t.kind = 164;
				break;
			case 1445858897:
				if (val == ResourceStrings.GetInternedString("", 59209))
					t.kind = 165;
				break;
			case 3046639811:
				if (val == ResourceStrings.GetInternedString("", 57623))
					t.kind = 166;
				break;
			case 3433619958:
				if (val == ResourceStrings.GetInternedString("", 61649))
					t.kind = 167;
				break;
			case 618281111:
				if (val == ResourceStrings.GetInternedString("", 59383))
					t.kind = 168;
				break;
			case 1177961446:
				if (val == ResourceStrings.GetInternedString("", 59227))
					t.kind = 169;
				break;
			case 3745150904:
				if (val == ResourceStrings.GetInternedString("", 60674))
					t.kind = 170;
				break;
			case 1329945755:
				if (val == ResourceStrings.GetInternedString("", 63667))
					t.kind = 171;
				break;
			case 1714204803:
				if (val == ResourceStrings.GetInternedString("", 57813))
					t.kind = 172;
				break;
			case 1653135408:
				if (val == ResourceStrings.GetInternedString("", 60959))
					t.kind = 173;
				break;
			case 1586024932:
				if (val == ResourceStrings.GetInternedString("", 60101))
					t.kind = 174;
				break;
			case 3647323098:
				if (val == ResourceStrings.GetInternedString("", 57715))
					t.kind = 175;
				break;
			case 3220481995:
				if (val == ResourceStrings.GetInternedString("", 61699))
					t.kind = 176;
				break;
			case 283590455:
				if (val == ResourceStrings.GetInternedString("", 61934))
					t.kind = 177;
				break;
			case 406158819:
				if (val == ResourceStrings.GetInternedString("", 57840))
					t.kind = 178;
				break;
			case 4164363949:
				if (val == ResourceStrings.GetInternedString("", 58312))
					t.kind = 179;
				break;
			case 1107522238:
				if (val == ResourceStrings.GetInternedString("", 61623))
					t.kind = 180;
				break;
			case 1618501362:
				if (val == ResourceStrings.GetInternedString("", 62420))
					t.kind = 181;
				break;
			case 3373835420:
				if (val == ResourceStrings.GetInternedString("", 60924))
					t.kind = 182;
				break;
			case 1057798253:
				if (val == ResourceStrings.GetInternedString("", 60945))
					t.kind = 183;
				break;
			case 2334617388:
				if (val == ResourceStrings.GetInternedString("", 63318))
					t.kind = 184;
				break;
			// This is the last keyword kind; 186 to 193 are the comparison operators NextToken
			// builds from '<', '>' and '!', and 194 is ErrorKind.
			case 549887831:
				if (val == ResourceStrings.GetInternedString("", 63355))
					t.kind = 185;
				break;
		}
	}

	/// <summary>
	/// Returns the static array itself, so a caller that writes into it changes what every later
	/// caller, and nothing in CheckLiteral, sees.
	/// </summary>
	public override string[] GetKeywords()
	{
		return kw0;
	}

	/// <summary>
	/// Produces the next token by skipping ignorable codes, trying comments, then running the state
	/// machine. Inside the loop a state either moves on with continue or fixes t.kind and leaves
	/// the switch with break, after which the break at the end leaves the loop.
	/// </summary>
	public override Token NextToken()
	{
		// Skipping stops at end of input (-1) and at the first code not marked in ignore.
		if (ch != -1 && AllowSpaces)
		{
			while (ch != -1 && ignore[ch])
				NextCh();
		}

		// A reader returns a comment token or null. The '-' and '/' readers rewind when the next
		// character doesn't start a comment, so a lone '-' or '/' is scanned below as an operator;
		// a rewind restores ch, so at most one reader can succeed.
		if (AllowComments)
		{
			Token comment = null;
			if (ch == '-')
				comment = ReadLineComment();
			if (comment != null)
				return comment;
			if (ch == '/')
				comment = ReadBlockComment();
			if (comment != null)
				return comment;
			if (ch == '{')
				comment = ReadBraceComment();
			if (comment != null)
				return comment;
		}

		// val collects the token text; t.val is set from it at the end, or just before
		// CheckLiteral for the states that return early.
		StringBuilder val = new StringBuilder();
		Token t = new Token();
		// The position is taken before the first character is consumed; col counts from 1 at the
		// current line's start.
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		// At end of input ch is -1, which must not index start, so state -1 is used and yields the
		// end token. The first character is appended and consumed here, so each state begins by
		// testing the second character.
		int state = ch == -1 ? -1 : (int)start[ch];
		val.Append(valCh);
		NextCh();

		for (; ; )
		{
			switch (state)
			{
				case -1:
					t.kind = EndOfInputKind;
					break;
				case 0:
					t.kind = ErrorKind;
					break;
				// Fraction digits after a decimal point, reached from 29 via '.' or from 65 when a
				// digit follows '.'; an 'e' moves to the exponent, otherwise the number ends as
				// kind 3.
				case 1:
				case 32:
				case 33:
					while (IsDigit(ch))
						CopyChToVal(val);
					if (ch == 'e')
					{
						CopyChToVal(val);
						state = 2;
						continue;
					}
					t.kind = 3;
					break;
				// The character after 'e' must be a digit or a sign; anything else gives an error
				// token, e.g. 1e followed by a space.
				case 2:
				case 5:
				case 34:
				case 35:
					if (IsDigit(ch))
					{
						CopyChToVal(val);
						state = 4;
						continue;
					}
					if (ch == '+' || ch == '-')
					{
						CopyChToVal(val);
						state = 3;
						continue;
					}
					t.kind = ErrorKind;
					break;
				// After the sign a digit is still required, so 1e+ with nothing after it is an
				// error token.
				case 3:
				case 6:
				case 37:
				case 39:
					if (IsDigit(ch))
					{
						CopyChToVal(val);
						state = 4;
						continue;
					}
					t.kind = ErrorKind;
					break;
				// Exponent digits, ending as kind 3; e.g. 1.5e-3 runs through states 29, 32, 2, 3
				// and 4.
				case 4:
				case 7:
				case 36:
				case 38:
					while (IsDigit(ch))
						CopyChToVal(val);
					t.kind = 3;
					break;
				// Word made of identifier codes, kind 4 unless CheckLiteral finds a keyword; t.val
				// must be set first because CheckLiteral reads it.
				case 8:
					while (IsIdentChar(ch))
						CopyChToVal(val);
					t.kind = 4;
					t.val = val.ToString();
					CheckLiteral(t);
					return t;
				// Double-quoted text up to the closing quote; reaching end of input first gives an
				// error token holding the text read so far.
				case 9:
				case 11:
					while (ch != '"' && ch != -1)
						CopyChToVal(val);
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 10;
						continue;
					}
					t.kind = ErrorKind;
					break;
				// A quote right after the closing one is a doubled quote inside the text, so
				// scanning resumes in state 11; e.g. "a""b" ends as one kind 5 token.
				case 10:
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 11;
						continue;
					}
					t.kind = 5;
					break;
				// After 0x at least one hex digit is required, otherwise the token is an error
				// holding just 0x.
				case 12:
					if (IsHexDigit(ch))
					{
						CopyChToVal(val);
						state = 13;
						continue;
					}
					t.kind = ErrorKind;
					break;
				case 13:
					while (IsHexDigit(ch))
						CopyChToVal(val);
					t.kind = 6;
					break;
				// Single-quoted literal with the same doubled-quote rule, e.g. 'it''s' runs 14,
				// 15, 16, 15 and ends as one kind 7 token.
				case 14:
				case 16:
					while (ch != '\'' && ch != -1)
						CopyChToVal(val);
					if (ch == '\'')
					{
						CopyChToVal(val);
						state = 15;
						continue;
					}
					t.kind = ErrorKind;
					break;
				case 15:
					if (ch == '\'')
					{
						CopyChToVal(val);
						state = 16;
						continue;
					}
					t.kind = 7;
					break;
				// Name after '?', kind 8.
				case 17:
					while (IsIdentChar(ch))
						CopyChToVal(val);
					t.kind = 8;
					break;
				// '?' followed by a double-quoted name, with doubled quotes handled as in states 9
				// to 11; it also ends as kind 8.
				case 18:
				case 20:
					while (ch != '"' && ch != -1)
						CopyChToVal(val);
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 19;
						continue;
					}
					t.kind = ErrorKind;
					break;
				case 19:
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 20;
						continue;
					}
					t.kind = 8;
					break;
				// Name after ':', kind 9; this form, the quoted form and a bare ':' all go through
				// CheckLiteral.
				case 21:
					while (IsIdentChar(ch))
						CopyChToVal(val);
					t.kind = 9;
					t.val = val.ToString();
					CheckLiteral(t);
					return t;
				// ':' followed by a double-quoted name, with doubled quotes kept in the text.
				case 22:
				case 24:
					while (ch != '"' && ch != -1)
						CopyChToVal(val);
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 23;
						continue;
					}
					t.kind = ErrorKind;
					break;
				case 23:
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 24;
						continue;
					}
					t.kind = 9;
					t.val = val.ToString();
					CheckLiteral(t);
					return t;
				// Name after '@', kind 10; the '@' plus double-quoted form is states 26 to 28.
				case 25:
					while (IsIdentChar(ch))
						CopyChToVal(val);
					t.kind = 10;
					break;
				case 26:
				case 28:
					while (ch != '"' && ch != -1)
						CopyChToVal(val);
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 27;
						continue;
					}
					t.kind = ErrorKind;
					break;
				case 27:
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 28;
						continue;
					}
					t.kind = 10;
					break;
				// Integer part for a leading 1 to 9: '.' moves to the fraction, 'e' to the
				// exponent, otherwise kind 2, e.g. 42.
				case 29:
					while (IsDigit(ch))
						CopyChToVal(val);
					if (ch == '.')
					{
						CopyChToVal(val);
						state = 32;
						continue;
					}
					if (ch == 'e')
					{
						CopyChToVal(val);
						state = 5;
						continue;
					}
					t.kind = 2;
					break;
				// After a leading 0: a digit continues as state 29, 'x' starts hex (0x1f ends as
				// kind 6 via 12 and 13), and a bare 0 is kind 2.
				case 30:
					if (IsDigit(ch))
					{
						CopyChToVal(val);
						state = 29;
						continue;
					}
					if (ch == '.')
					{
						CopyChToVal(val);
						state = 32;
						continue;
					}
					if (ch == 'e')
					{
						CopyChToVal(val);
						state = 5;
						continue;
					}
					if (ch == 'x')
					{
						CopyChToVal(val);
						state = 12;
						continue;
					}
					t.kind = 2;
					break;
				// A lone '@' is also kind 10, with text "@".
				case 31:
					if (IsIdentChar(ch))
					{
						CopyChToVal(val);
						state = 25;
						continue;
					}
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 26;
						continue;
					}
					t.kind = 10;
					break;
				// Single-character tokens: the state already fixes the kind and nothing more is
				// consumed.
				case 40:
					t.kind = 27;
					break;
				case 41:
					t.kind = 34;
					break;
				case 42:
					t.kind = 41;
					break;
				case 43:
					t.kind = 42;
					break;
				case 44:
					t.kind = 52;
					break;
				case 45:
					t.kind = 53;
					break;
				case 46:
					t.kind = 54;
					break;
				case 47:
					t.kind = 76;
					break;
				case 48:
					t.kind = 77;
					break;
				case 49:
					t.kind = 78;
					break;
				// A single '|' is an error; only '||' forms a token, kind 79.
				case 50:
					if (ch == '|')
					{
						CopyChToVal(val);
						state = 51;
						continue;
					}
					t.kind = ErrorKind;
					break;
				case 51:
					t.kind = 79;
					break;
				case 52:
					t.kind = 80;
					break;
				case 53:
					t.kind = 83;
					break;
				case 54:
					t.kind = 84;
					break;
				case 55:
					t.kind = 85;
					break;
				case 56:
					t.kind = 89;
					break;
				case 57:
					t.kind = 91;
					break;
				case 58:
					t.kind = 141;
					break;
				case 59:
					t.kind = 186;
					break;
				case 60:
					t.kind = 187;
					break;
				case 61:
					t.kind = 188;
					break;
				case 62:
					t.kind = 189;
					break;
				case 63:
					t.kind = 191;
					break;
				case 64:
					t.kind = 192;
					break;
				// '.' plus a digit becomes a number such as .5 (kind 3 via state 1), '.*' is kind
				// 54, a lone '.' is kind 81.
				case 65:
					if (IsDigit(ch))
					{
						CopyChToVal(val);
						state = 1;
						continue;
					}
					if (ch == '*')
					{
						CopyChToVal(val);
						state = 46;
						continue;
					}
					t.kind = 81;
					break;
				// '?' alone, or followed by a name, a quoted name or '='; the '?=' pair is kind
				// 91.
				case 66:
					if (IsIdentChar(ch))
					{
						CopyChToVal(val);
						state = 17;
						continue;
					}
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 18;
						continue;
					}
					if (ch == '=')
					{
						CopyChToVal(val);
						state = 57;
						continue;
					}
					t.kind = 8;
					break;
				// '::' is kind 80; a lone ':' is kind 9 and still passes through CheckLiteral.
				case 67:
					if (IsIdentChar(ch))
					{
						CopyChToVal(val);
						state = 21;
						continue;
					}
					if (ch == '"')
					{
						CopyChToVal(val);
						state = 22;
						continue;
					}
					if (ch == ':')
					{
						CopyChToVal(val);
						state = 52;
						continue;
					}
					t.kind = 9;
					t.val = val.ToString();
					CheckLiteral(t);
					return t;
				// '<>' is 186, '<=' is 188 and a lone '<' is 190; one character of lookahead picks
				// the longest operator.
				case 68:
					if (ch == '>')
					{
						CopyChToVal(val);
						state = 59;
						continue;
					}
					if (ch == '=')
					{
						CopyChToVal(val);
						state = 61;
						continue;
					}
					t.kind = 190;
					break;
				// '!=' is 187, '!>' is 189 and '!<' is 192; a bare '!' is an error.
				case 69:
					if (ch == '=')
					{
						CopyChToVal(val);
						state = 60;
						continue;
					}
					if (ch == '>')
					{
						CopyChToVal(val);
						state = 62;
						continue;
					}
					if (ch == '<')
					{
						CopyChToVal(val);
						state = 64;
						continue;
					}
					t.kind = ErrorKind;
					break;
				// '>=' is 191 and a lone '>' is 193.
				case 70:
					if (ch == '=')
					{
						CopyChToVal(val);
						state = 63;
						continue;
					}
					t.kind = 193;
					break;
				// No start entry or transition shown here leads to an unlisted state; such a state
				// would leave t.kind untouched by this loop.
				default:
					break;
			}
			// Reached only after a switch break, that is once a kind is fixed.
			break;
		}

		// Early-returning states have already set t.val; every other token takes the collected
		// text here.
		t.val = val.ToString();
		return t;
	}

	/// <summary>
	/// Reads a -- comment through the first line break and returns it as a comment token, or
	/// returns null when the '-' isn't followed by another '-'. The line-break character is part of
	/// t.val.
	/// </summary>
	protected Token ReadLineComment()
	{
		Token t = new Token();
		t.kind = LineCommentKind;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int depth = 1;
		int startline = line;
		StringBuilder val = new StringBuilder();
		val.Append(valCh);
		// Cursor state is saved so that a lone '-' can be put back and scanned as the minus
		// operator.
		int oLS = lineStart;
		int oP = pos;
		int ofB = fBuffer.Pos;
		int oCh = ch;
		char oldChVal = valCh;
		NextCh();
		if (ch == '-')
		{
			CopyChToVal(val);
			for (; ; )
			{
				// depth starts at 1, so the first \r or \n ends the comment; with \r\n only the \r
				// is taken, and the \n is left for whitespace skipping.
				if (ch == '\r' || ch == '\n')
				{
					depth--;
					if (depth == 0)
					{
						// oldEols is the number of lines passed, measured before the closing
						// character is consumed.
						oldEols = line - startline;
						CopyChToVal(val);
						t.val = val.ToString();
						return t;
					}
					CopyChToVal(val);
				}
				else
				{
					// End of input before a line break returns null without restoring the cursor.
					if (ch == -1)
						return null;
					CopyChToVal(val);
				}
			} //for
		}
		// Undoes the single NextCh: pos, buffer position and both character fields are restored,
		// and when the peeked character is \r, line and lineStart are put back too.
		if (ch == '\r') { line--; lineStart = oLS; }
		pos = oP; fBuffer.Pos = ofB;
		ch = oCh; valCh = oldChVal;
		return null;
	}

	protected Token ReadBlockComment()
	{
		Token t = new Token();
		t.kind = BlockCommentKind;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int depth = 1;
		int startline = line;
		var val = new StringBuilder();
		val.Append(valCh);
		int oLS = lineStart;
		int oP = pos;
		int ofB = fBuffer.Pos;
		int oCh = ch;
		char oldChVal = valCh;
		NextCh();
		if (ch == '*')
		{
			CopyChToVal(val);
			for (; ; )
			{
				if (ch == '*')
				{
					CopyChToVal(val);
					if (ch == '/')
					{
						depth--;
						if (depth == 0)
						{
							// oldEols is the number of lines the comment passed before its final
							// '/'.
							oldEols = line - startline;
							CopyChToVal(val);
							t.val = val.ToString();
							return t;
						}
						else { CopyChToVal(val); }
					} //if
				}
				else if (ch == '/')
				{
					// A '/' opens a nested level only when '*' follows it.
					CopyChToVal(val);
					if (ch == '*')
					{
						depth++;
						CopyChToVal(val);
					}
				}
				else
				{
					// Unterminated comment: null at end of input, with the consumed text not put
					// back.
					if (ch == -1)
						return null;
					CopyChToVal(val);
				} //if
			} //for
		}
		// Restores the cursor to the '/' so NextToken scans it as the division operator.
		if (ch == '\r') { line--; lineStart = oLS; }
		pos = oP; fBuffer.Pos = ofB;
		ch = oCh; valCh = oldChVal;
		return null;
	}

	/// <summary>
	/// Reads a { } comment with nesting counted as in block comments, e.g. { a { b } c } reaches
	/// depth 2 and ends at the second '}'. There is no lookahead or rewind: the '{' is always
	/// consumed, and end of input before the matching '}' returns null.
	/// </summary>
	protected Token ReadBraceComment()
	{
		Token t = new Token();
		t.kind = BraceCommentKind;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int depth = 1;
		int startline = line;
		var val = new StringBuilder();
		val.Append(valCh);
		NextCh();
		for (; ; )
		{
			if (ch == '}')
			{
				depth--;
				if (depth == 0)
				{
					oldEols = line - startline;
					CopyChToVal(val);
					t.val = val.ToString();
					return t;
				}
				CopyChToVal(val);
			}
			else if (ch == '{')
			{
				depth++;
				CopyChToVal(val);
			}
			else
			{
				if (ch == -1)
					return null;
				CopyChToVal(val);
			}
		} //for
	}

	/// <summary>
	/// Appends valCh, the text form of the current character, and advances; the tests look at ch,
	/// but the token text comes only from valCh.
	/// </summary>
	private void CopyChToVal(StringBuilder val)
	{
		val.Append(valCh);
		NextCh();
	}

	/// <summary>
	/// ASCII digits only; since c is an int, -1 for end of input is simply false.
	/// </summary>
	private static bool IsDigit(int c)
	{
		return c >= '0' && c <= '9';
	}

	/// <summary>
	/// Besides digits, only lowercase a to f are accepted, as ch holds them.
	/// </summary>
	private static bool IsHexDigit(int c)
	{
		return IsDigit(c) || (c >= 'a' && c <= 'f');
	}

	/// <summary>
	/// Accepts code 0, '$', '_', ASCII letters and digits, and every code from 126 to 65535, so any
	/// non-ASCII character continues a name while -1 stops it.
	/// </summary>
	private static bool IsIdentChar(int c)
	{
		return c == 0 || c == '$' || IsDigit(c) || (c >= 'A' && c <= 'Z') || c == '_'
			|| (c >= 'a' && c <= 'z') || (c >= 126 && c <= CharCodeLimit - 1);
	}

	public QueryTokenScanner()
	{
	}

	/// <summary>
	/// Keyword strings fetched once at type initialization, in the same order as the CheckLiteral
	/// cases; a keyword added to one must be added to the other.
	/// </summary>
	static string[] kw0 = new string[] { ResourceStrings.GetInternedString("", 57796), ResourceStrings.GetInternedString("", 62284), ResourceStrings.GetInternedString("", 57501), ResourceStrings.GetInternedString("", 61777), ResourceStrings.GetInternedString("", 62455), ResourceStrings.GetInternedString("", 58227), ResourceStrings.GetInternedString("", 61242), ResourceStrings.GetInternedString("", 59945), ResourceStrings.GetInternedString("", 57844), ResourceStrings.GetInternedString("", 62868), ResourceStrings.GetInternedString("", 60577), ResourceStrings.GetInternedString("", 58190), ResourceStrings.GetInternedString("", 59345), ResourceStrings.GetInternedString("", 57693), ResourceStrings.GetInternedString("", 58589), ResourceStrings.GetInternedString("", 62099), ResourceStrings.GetInternedString("", 60975), ResourceStrings.GetInternedString("", 63454), ResourceStrings.GetInternedString("", 61499), ResourceStrings.GetInternedString("", 60508), ResourceStrings.GetInternedString("", 59087), ResourceStrings.GetInternedString("", 57869), ResourceStrings.GetInternedString("", 61304), ResourceStrings.GetInternedString("", 58949), ResourceStrings.GetInternedString("", 57976), ResourceStrings.GetInternedString("", 58438), ResourceStrings.GetInternedString("", 59022), ResourceStrings.GetInternedString("", 59521), ResourceStrings.GetInternedString("", 62610), ResourceStrings.GetInternedString("", 60511), ResourceStrings.GetInternedString("", 62010), ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 58756), ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 59496), ResourceStrings.GetInternedString("", 60273), ResourceStrings.GetInternedString("", 61109), ResourceStrings.GetInternedString("", 58765), ResourceStrings.GetInternedString("", 57783), ResourceStrings.GetInternedString("", 63742), ResourceStrings.GetInternedString("", 62973), ResourceStrings.GetInternedString("", 62534), ResourceStrings.GetInternedString("", 58445), ResourceStrings.GetInternedString("", 58260), ResourceStrings.GetInternedString("", 58772), ResourceStrings.GetInternedString("", 59578), ResourceStrings.GetInternedString("", 62693), ResourceStrings.GetInternedString("", 57630), ResourceStrings.GetInternedString("", 59856), ResourceStrings.GetInternedString("", 59891), ResourceStrings.GetInternedString("", 58761), ResourceStrings.GetInternedString("", 60264), ResourceStrings.GetInternedString("", 58845), ResourceStrings.GetInternedString("", 60658), ResourceStrings.GetInternedString("", 62833), ResourceStrings.GetInternedString("", 60867), ResourceStrings.GetInternedString("", 61627), ResourceStrings.GetInternedString("", 59550), ResourceStrings.GetInternedString("", 61541), ResourceStrings.GetInternedString("", 61467), ResourceStrings.GetInternedString("", 59853), ResourceStrings.GetInternedString("", 58443), ResourceStrings.GetInternedString("", 59809), ResourceStrings.GetInternedString("", 60536), ResourceStrings.GetInternedString("", 59304), ResourceStrings.GetInternedString("", 57414), ResourceStrings.GetInternedString("", 59081), ResourceStrings.GetInternedString("", 59895), ResourceStrings.GetInternedString("", 61655), ResourceStrings.GetInternedString("", 58836), ResourceStrings.GetInternedString("", 58624), ResourceStrings.GetInternedString("", 61564), ResourceStrings.GetInternedString("", 61050), ResourceStrings.GetInternedString("", 58162), ResourceStrings.GetInternedString("", 58104), ResourceStrings.GetInternedString("", 58381), ResourceStrings.GetInternedString("", 61522), ResourceStrings.GetInternedString("", 60028), ResourceStrings.GetInternedString("", 63254), ResourceStrings.GetInternedString("", 60905), ResourceStrings.GetInternedString("", 60026), ResourceStrings.GetInternedString("", 61261), ResourceStrings.GetInternedString("", 60486), ResourceStrings.GetInternedString("", 57490), ResourceStrings.GetInternedString("", 58733), ResourceStrings.GetInternedString("", 63283), ResourceStrings.GetInternedString("", 63420), ResourceStrings.GetInternedString("", 62460), ResourceStrings.GetInternedString("", 61580), ResourceStrings.GetInternedString("", 62909), ResourceStrings.GetInternedString("", 62207), ResourceStrings.GetInternedString("", 61216), ResourceStrings.GetInternedString("", 63341), ResourceStrings.GetInternedString("", 61757), ResourceStrings.GetInternedString("", 57972), ResourceStrings.GetInternedString("", 61878), ResourceStrings.GetInternedString("", 63565), ResourceStrings.GetInternedString("", 59095), ResourceStrings.GetInternedString("", 61715), ResourceStrings.GetInternedString("", 63124), ResourceStrings.GetInternedString("", 62291), ResourceStrings.GetInternedString("", 62789), ResourceStrings.GetInternedString("", 59602), ResourceStrings.GetInternedString("", 63017), ResourceStrings.GetInternedString("", 60536), ResourceStrings.GetInternedString("", 63075), ResourceStrings.GetInternedString("", 62835), ResourceStrings.GetInternedString("", 59249), ResourceStrings.GetInternedString("", 58144), ResourceStrings.GetInternedString("", 63189), ResourceStrings.GetInternedString("", 61521), ResourceStrings.GetInternedString("", 61666), ResourceStrings.GetInternedString("", 62198), ResourceStrings.GetInternedString("", 58574), ResourceStrings.GetInternedString("", 59699), ResourceStrings.GetInternedString("", 58792), ResourceStrings.GetInternedString("", 61115), ResourceStrings.GetInternedString("", 58864), ResourceStrings.GetInternedString("", 59716), ResourceStrings.GetInternedString("", 57917), ResourceStrings.GetInternedString("", 63233), ResourceStrings.GetInternedString("", 57908), ResourceStrings.GetInternedString("", 59724), ResourceStrings.GetInternedString("", 61263), ResourceStrings.GetInternedString("", 59046), ResourceStrings.GetInternedString("", 61343), ResourceStrings.GetInternedString("", 61737), ResourceStrings.GetInternedString("", 57451), ResourceStrings.GetInternedString("", 60059), ResourceStrings.GetInternedString("", 61564), ResourceStrings.GetInternedString("", 62284), ResourceStrings.GetInternedString("", 58382), ResourceStrings.GetInternedString("", 59209), ResourceStrings.GetInternedString("", 57623), ResourceStrings.GetInternedString("", 61649), ResourceStrings.GetInternedString("", 59383), ResourceStrings.GetInternedString("", 59227), ResourceStrings.GetInternedString("", 60674), ResourceStrings.GetInternedString("", 63667), ResourceStrings.GetInternedString("", 57813), ResourceStrings.GetInternedString("", 60959), ResourceStrings.GetInternedString("", 60101), ResourceStrings.GetInternedString("", 57715), ResourceStrings.GetInternedString("", 61699), ResourceStrings.GetInternedString("", 61934), ResourceStrings.GetInternedString("", 57840), ResourceStrings.GetInternedString("", 58312), ResourceStrings.GetInternedString("", 61623), ResourceStrings.GetInternedString("", 62420), ResourceStrings.GetInternedString("", 60924), ResourceStrings.GetInternedString("", 63318), ResourceStrings.GetInternedString("", 63355) };
}
}
