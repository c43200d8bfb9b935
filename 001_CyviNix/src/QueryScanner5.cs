/*
 * Splits SQL-like text into tokens, one per NextToken call. NextToken skips ignorable characters,
 * offers the input to the comment readers, then looks up an entry state for the first character in
 * the start table that InitInternal fills. From there it walks a state machine whose steps are
 * chained with goto case until no transition fits. Identifier-shaped text goes through
 * CheckLiteral, which lowercases it and maps it to a keyword kind. A sequence the machine cannot
 * finish becomes kind 289 and keeps the characters it consumed, with no backtracking. The reader
 * state (ch, valCh, pos, line, lineStart and the buffer position) is inherited, so InitInternal
 * must fill the ignore and start tables before the first NextToken call.
 */
using System;
using System.Text;
using CyviNix.SyveVio;

/// <summary>
/// The inherited scanner supplies the character reader and the tables; this class adds the
/// SQL-specific entry states, transitions, keyword kinds and comment rules.
/// </summary>
internal class QueryScanner5 : BaseScanner
{
	public const int BufferCapacity = 65536;
	/// <summary>
	/// Both names carry 289, the kind NextToken gives to a character with entry state 0 and to any
	/// partial sequence that stops in a state with no accepting exit, so the two cannot be told
	/// apart by value.
	/// </summary>
	public const int InvalidKind = 289;
	public const int UnknownKind = 289;
	/// <summary>
	/// The series runs contiguously from 0 to 129, each value equal to its own suffix. CheckLiteral
	/// indexes the keyword array at 187 and 250, so these ids do not span the whole array.
	/// </summary>
	public const int KeywordId0 = 0;
	public const int KeywordId1 = 1;
	public const int KeywordId2 = 2;
	public const int KeywordId3 = 3;
	public const int KeywordId4 = 4;
	public const int KeywordId5 = 5;
	public const int KeywordId6 = 6;
	public const int KeywordId7 = 7;
	public const int KeywordId8 = 8;
	public const int KeywordId9 = 9;
	public const int KeywordId10 = 10;
	public const int KeywordId11 = 11;
	public const int KeywordId12 = 12;
	public const int KeywordId13 = 13;
	public const int KeywordId14 = 14;
	public const int KeywordId15 = 15;
	public const int KeywordId16 = 16;
	public const int KeywordId17 = 17;
	public const int KeywordId18 = 18;
	public const int KeywordId19 = 19;
	public const int KeywordId20 = 20;
	public const int KeywordId21 = 21;
	public const int KeywordId22 = 22;
	public const int KeywordId23 = 23;
	public const int KeywordId24 = 24;
	public const int KeywordId25 = 25;
	public const int KeywordId26 = 26;
	public const int KeywordId27 = 27;
	public const int KeywordId28 = 28;
	public const int KeywordId29 = 29;
	public const int KeywordId30 = 30;
	public const int KeywordId31 = 31;
	public const int KeywordId32 = 32;
	public const int KeywordId33 = 33;
	public const int KeywordId34 = 34;
	public const int KeywordId35 = 35;
	public const int KeywordId36 = 36;
	public const int KeywordId37 = 37;
	public const int KeywordId38 = 38;
	public const int KeywordId39 = 39;
	public const int KeywordId40 = 40;
	public const int KeywordId41 = 41;
	public const int KeywordId42 = 42;
	public const int KeywordId43 = 43;
	public const int KeywordId44 = 44;
	public const int KeywordId45 = 45;
	public const int KeywordId46 = 46;
	public const int KeywordId47 = 47;
	public const int KeywordId48 = 48;
	public const int KeywordId49 = 49;
	public const int KeywordId50 = 50;
	public const int KeywordId51 = 51;
	public const int KeywordId52 = 52;
	public const int KeywordId53 = 53;
	public const int KeywordId54 = 54;
	public const int KeywordId55 = 55;
	public const int KeywordId56 = 56;
	public const int KeywordId57 = 57;
	public const int KeywordId58 = 58;
	public const int KeywordId59 = 59;
	public const int KeywordId60 = 60;
	public const int KeywordId61 = 61;
	public const int KeywordId62 = 62;
	public const int KeywordId63 = 63;
	public const int KeywordId64 = 64;
	public const int KeywordId65 = 65;
	public const int KeywordId66 = 66;
	public const int KeywordId67 = 67;
	public const int KeywordId68 = 68;
	public const int KeywordId69 = 69;
	public const int KeywordId70 = 70;
	public const int KeywordId71 = 71;
	public const int KeywordId72 = 72;
	public const int KeywordId73 = 73;
	public const int KeywordId74 = 74;
	public const int KeywordId75 = 75;
	public const int KeywordId76 = 76;
	public const int KeywordId77 = 77;
	public const int KeywordId78 = 78;
	public const int KeywordId79 = 79;
	public const int KeywordId80 = 80;
	public const int KeywordId81 = 81;
	public const int KeywordId82 = 82;
	public const int KeywordId83 = 83;
	public const int KeywordId84 = 84;
	public const int KeywordId85 = 85;
	public const int KeywordId86 = 86;
	public const int KeywordId87 = 87;
	public const int KeywordId88 = 88;
	public const int KeywordId89 = 89;
	public const int KeywordId90 = 90;
	public const int KeywordId91 = 91;
	public const int KeywordId92 = 92;
	public const int KeywordId93 = 93;
	public const int KeywordId94 = 94;
	public const int KeywordId95 = 95;
	public const int KeywordId96 = 96;
	public const int KeywordId97 = 97;
	public const int KeywordId98 = 98;
	public const int KeywordId99 = 99;
	public const int KeywordId100 = 100;
	public const int KeywordId101 = 101;
	public const int KeywordId102 = 102;
	public const int KeywordId103 = 103;
	public const int KeywordId104 = 104;
	public const int KeywordId105 = 105;
	public const int KeywordId106 = 106;
	public const int KeywordId107 = 107;
	public const int KeywordId108 = 108;
	public const int KeywordId109 = 109;
	public const int KeywordId110 = 110;
	public const int KeywordId111 = 111;
	public const int KeywordId112 = 112;
	public const int KeywordId113 = 113;
	public const int KeywordId114 = 114;
	public const int KeywordId115 = 115;
	public const int KeywordId116 = 116;
	public const int KeywordId117 = 117;
	public const int KeywordId118 = 118;
	public const int KeywordId119 = 119;
	public const int KeywordId120 = 120;
	public const int KeywordId121 = 121;
	public const int KeywordId122 = 122;
	public const int KeywordId123 = 123;
	public const int KeywordId124 = 124;
	public const int KeywordId125 = 125;
	public const int KeywordId126 = 126;
	public const int KeywordId127 = 127;
	public const int KeywordId128 = 128;
	public const int KeywordId129 = 129;

	/// <summary>
	/// Built once when the type is initialized, with one StringResolver.Decode call per entry.
	/// CheckLiteral compares lowercased identifier text against the entries at positions 127, 128,
	/// 187 and 250, so the array needs at least 251 entries. An entry that holds any uppercase
	/// letter can never equal the lowercased text and so never matches.
	/// </summary>
	private static string[] keywords = new string[]
	{
		StringResolver.Decode("", 57386),
		StringResolver.Decode("", 60600),
		StringResolver.Decode("", 58339),
		StringResolver.Decode("", 60187),
		StringResolver.Decode("", 59105),
		StringResolver.Decode("", 59936),
		StringResolver.Decode("", 61970),
		StringResolver.Decode("", 61195),
		StringResolver.Decode("", 58650),
		StringResolver.Decode("", 57611),
		StringResolver.Decode("", 60232),
		StringResolver.Decode("", 60690),
		StringResolver.Decode("", 57436),
		StringResolver.Decode("", 59816),
		StringResolver.Decode("", 61694),
		StringResolver.Decode("", 57385),
		StringResolver.Decode("", 63525),
		StringResolver.Decode("", 62762),
		StringResolver.Decode("", 58827),
		StringResolver.Decode("", 58610),
		StringResolver.Decode("", 61210),
		StringResolver.Decode("", 59060),
		StringResolver.Decode("", 60837),
		StringResolver.Decode("", 62351),
		StringResolver.Decode("", 62569),
		StringResolver.Decode("", 60788),
		StringResolver.Decode("", 58552),
		StringResolver.Decode("", 59959),
		StringResolver.Decode("", 61967),
		StringResolver.Decode("", 60504),
		StringResolver.Decode("", 59098),
		StringResolver.Decode("", 60822),
		StringResolver.Decode("", 58074),
		StringResolver.Decode("", 57860),
		StringResolver.Decode("", 61568),
		StringResolver.Decode("", 60307),
		StringResolver.Decode("", 61133),
		StringResolver.Decode("", 57621),
		StringResolver.Decode("", 58494),
		StringResolver.Decode("", 60988),
		StringResolver.Decode("", 58944),
		StringResolver.Decode("", 59707),
		StringResolver.Decode("", 63658),
		StringResolver.Decode("", 62098),
		StringResolver.Decode("", 62571),
		StringResolver.Decode("", 61867),
		StringResolver.Decode("", 62535),
		StringResolver.Decode("", 57754),
		StringResolver.Decode("", 60207),
		StringResolver.Decode("", 60051),
		StringResolver.Decode("", 58598),
		StringResolver.Decode("", 58428),
		StringResolver.Decode("", 62001),
		StringResolver.Decode("", 59157),
		StringResolver.Decode("", 58899),
		StringResolver.Decode("", 62389),
		StringResolver.Decode("", 59038),
		StringResolver.Decode("", 62462),
		StringResolver.Decode("", 61618),
		StringResolver.Decode("", 58847),
		StringResolver.Decode("", 58321),
		StringResolver.Decode("", 61567),
		StringResolver.Decode("", 62488),
		StringResolver.Decode("", 59209),
		StringResolver.Decode("", 58740),
		StringResolver.Decode("", 61438),
		StringResolver.Decode("", 62955),
		StringResolver.Decode("", 62102),
		StringResolver.Decode("", 59014),
		StringResolver.Decode("", 63374),
		StringResolver.Decode("", 57497),
		StringResolver.Decode("", 63513),
		StringResolver.Decode("", 63434),
		StringResolver.Decode("", 62462),
		StringResolver.Decode("", 63324),
		StringResolver.Decode("", 63012),
		StringResolver.Decode("", 62832),
		StringResolver.Decode("", 63381),
		StringResolver.Decode("", 60013),
		StringResolver.Decode("", 62392),
		StringResolver.Decode("", 62968),
		StringResolver.Decode("", 60639),
		StringResolver.Decode("", 59268),
		StringResolver.Decode("", 61797),
		StringResolver.Decode("", 58283),
		StringResolver.Decode("", 60242),
		StringResolver.Decode("", 63466),
		StringResolver.Decode("", 61907),
		StringResolver.Decode("", 62484),
		StringResolver.Decode("", 61767),
		StringResolver.Decode("", 63189),
		StringResolver.Decode("", 57459),
		StringResolver.Decode("", 57738),
		StringResolver.Decode("", 59125),
		StringResolver.Decode("", 59844),
		StringResolver.Decode("", 60507),
		StringResolver.Decode("", 60098),
		StringResolver.Decode("", 60921),
		StringResolver.Decode("", 63564),
		StringResolver.Decode("", 62793),
		StringResolver.Decode("", 59664),
		StringResolver.Decode("", 63046),
		StringResolver.Decode("", 57964),
		StringResolver.Decode("", 60746),
		StringResolver.Decode("", 61802),
		StringResolver.Decode("", 62913),
		StringResolver.Decode("", 58186),
		StringResolver.Decode("", 57539),
		StringResolver.Decode("", 57507),
		StringResolver.Decode("", 62824),
		StringResolver.Decode("", 60001),
		StringResolver.Decode("", 62767),
		StringResolver.Decode("", 59179),
		StringResolver.Decode("", 57467),
		StringResolver.Decode("", 62706),
		StringResolver.Decode("", 60847),
		StringResolver.Decode("", 62899),
		StringResolver.Decode("", 58587),
		StringResolver.Decode("", 62111),
		StringResolver.Decode("", 63639),
		StringResolver.Decode("", 61611),
		StringResolver.Decode("", 57418),
		StringResolver.Decode("", 62862),
		StringResolver.Decode("", 63147),
		StringResolver.Decode("", 60364),
		StringResolver.Decode("", 58850),
		StringResolver.Decode("", 61118),
		StringResolver.Decode("", 58927),
		StringResolver.Decode("", 60535),
		StringResolver.Decode("", 61826),
		StringResolver.Decode("", 63128),
		StringResolver.Decode("", 61816),
		StringResolver.Decode("", 62908),
		StringResolver.Decode("", 60204),
		StringResolver.Decode("", 60418),
		StringResolver.Decode("", 58547),
		StringResolver.Decode("", 59513),
		StringResolver.Decode("", 58086),
		StringResolver.Decode("", 59380),
		StringResolver.Decode("", 59916),
		StringResolver.Decode("", 63607),
		StringResolver.Decode("", 62110),
		StringResolver.Decode("", 58445),
		StringResolver.Decode("", 62450),
		StringResolver.Decode("", 62979),
		StringResolver.Decode("", 59996),
		StringResolver.Decode("", 58260),
		StringResolver.Decode("", 63240),
		StringResolver.Decode("", 61762),
		StringResolver.Decode("", 60736),
		StringResolver.Decode("", 61944),
		StringResolver.Decode("", 60723),
		StringResolver.Decode("", 63186),
		StringResolver.Decode("", 58003),
		StringResolver.Decode("", 63528),
		StringResolver.Decode("", 62550),
		StringResolver.Decode("", 57665),
		StringResolver.Decode("", 59210),
		StringResolver.Decode("", 62513),
		StringResolver.Decode("", 58098),
		StringResolver.Decode("", 59797),
		StringResolver.Decode("", 63427),
		StringResolver.Decode("", 59183),
		StringResolver.Decode("", 59593),
		StringResolver.Decode("", 57768),
		StringResolver.Decode("", 63644),
		StringResolver.Decode("", 61072),
		StringResolver.Decode("", 63127),
		StringResolver.Decode("", 62637),
		StringResolver.Decode("", 61245),
		StringResolver.Decode("", 62953),
		StringResolver.Decode("", 62980),
		StringResolver.Decode("", 61755),
		StringResolver.Decode("", 62699),
		StringResolver.Decode("", 62414),
		StringResolver.Decode("", 60904),
		StringResolver.Decode("", 61337),
		StringResolver.Decode("", 63684),
		StringResolver.Decode("", 58291),
		StringResolver.Decode("", 59050),
		StringResolver.Decode("", 62940),
		StringResolver.Decode("", 60746),
		StringResolver.Decode("", 59082),
		StringResolver.Decode("", 58632),
		StringResolver.Decode("", 58291),
		StringResolver.Decode("", 58374),
		StringResolver.Decode("", 62941),
		StringResolver.Decode("", 58426),
		StringResolver.Decode("", 59536),
		StringResolver.Decode("", 62864),
		StringResolver.Decode("", 63199),
		StringResolver.Decode("", 59525),
		StringResolver.Decode("", 62049),
		StringResolver.Decode("", 59142),
		StringResolver.Decode("", 61043),
		StringResolver.Decode("", 61944),
		StringResolver.Decode("", 63475),
		StringResolver.Decode("", 59540),
		StringResolver.Decode("", 62763),
		StringResolver.Decode("", 60537),
		StringResolver.Decode("", 63650),
		StringResolver.Decode("", 61457),
		StringResolver.Decode("", 60222),
		StringResolver.Decode("", 63682),
		StringResolver.Decode("", 62391),
		StringResolver.Decode("", 61962),
		StringResolver.Decode("", 58151),
		StringResolver.Decode("", 57471),
		StringResolver.Decode("", 60893),
		StringResolver.Decode("", 59774),
		StringResolver.Decode("", 59224),
		StringResolver.Decode("", 63696),
		StringResolver.Decode("", 60443),
		StringResolver.Decode("", 58974),
		StringResolver.Decode("", 62078),
		StringResolver.Decode("", 61204),
		StringResolver.Decode("", 59331),
		StringResolver.Decode("", 57678),
		StringResolver.Decode("", 59595),
		StringResolver.Decode("", 58029),
		StringResolver.Decode("", 59682),
		StringResolver.Decode("", 59495),
		StringResolver.Decode("", 61616),
		StringResolver.Decode("", 62254),
		StringResolver.Decode("", 57935),
		StringResolver.Decode("", 57535),
		StringResolver.Decode("", 61609),
		StringResolver.Decode("", 57852),
		StringResolver.Decode("", 60926),
		StringResolver.Decode("", 60806),
		StringResolver.Decode("", 60766),
		StringResolver.Decode("", 61224),
		StringResolver.Decode("", 57817),
		StringResolver.Decode("", 60016),
		StringResolver.Decode("", 62636),
		StringResolver.Decode("", 62642),
		StringResolver.Decode("", 61165),
		StringResolver.Decode("", 61597),
		StringResolver.Decode("", 58294),
		StringResolver.Decode("", 58966),
		StringResolver.Decode("", 63229),
		StringResolver.Decode("", 62392),
		StringResolver.Decode("", 58380),
		StringResolver.Decode("", 62105),
		StringResolver.Decode("", 62779),
		StringResolver.Decode("", 59414),
		StringResolver.Decode("", 63598),
		StringResolver.Decode("", 59505),
		StringResolver.Decode("", 60731),
		StringResolver.Decode("", 62966),
		StringResolver.Decode("", 57428)
	};

	/// <summary>
	/// Fills the two lookup tables that NextToken reads on every call. Any character with no
	/// explicit start entry falls back to the default state, so editing an entry here changes which
	/// branch of NextToken's switch handles that first character.
	/// </summary>
	public override void InitInternal()
	{
		// Codes 1 through 32, meaning the control characters plus space, tab, CR and LF, are
		// skipped before a token when AllowSpaces is set. Code 0 is not marked, so a NUL character
		// is never skipped; it is also part of the identifier character class in NextToken.
		ignore[1] = true;
		ignore[2] = true;
		ignore[3] = true;
		ignore[4] = true;
		ignore[5] = true;
		ignore[6] = true;
		ignore[7] = true;
		ignore[8] = true;
		ignore[9] = true;
		ignore[10] = true;
		ignore[11] = true;
		ignore[12] = true;
		ignore[13] = true;
		ignore[14] = true;
		ignore[15] = true;
		ignore[16] = true;
		ignore[17] = true;
		ignore[18] = true;
		ignore[19] = true;
		ignore[20] = true;
		ignore[21] = true;
		ignore[22] = true;
		ignore[23] = true;
		ignore[24] = true;
		ignore[25] = true;
		ignore[26] = true;
		ignore[27] = true;
		ignore[28] = true;
		ignore[29] = true;
		ignore[30] = true;
		ignore[31] = true;
		ignore[32] = true;
		// Characters without an entry below start an identifier in state 18. That covers A–Z,
		// every lowercase letter except 'n', '~' and every code above it.
		start.DefaultState = 18;
		// Entry state 0 yields a single-character token of kind 289. When AllowSpaces is off, this
		// is what whitespace and control characters turn into, one token per character.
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
		start[32] = 0;
		// Operator and delimiter characters get their own entry states. '#', '$' and '%' (35–37)
		// map to 0, so '#' and '$' can continue an identifier but cannot start one.
		start[33] = 81;
		start[34] = 19;
		start[35] = 0;
		start[36] = 0;
		start[37] = 0;
		start[38] = 47;
		start[39] = 24;
		start[40] = 59;
		start[41] = 60;
		start[42] = 67;
		start[43] = 63;
		start[44] = 58;
		start[45] = 64;
		start[46] = 78;
		start[47] = 68;
		// '0' has its own state, apart from '1'–'9' (state 42), because only a leading zero can be
		// followed by 'x' to begin a hex literal.
		start[48] = 43;
		start[49] = 42;
		start[50] = 42;
		start[51] = 42;
		start[52] = 42;
		start[53] = 42;
		start[54] = 42;
		start[55] = 42;
		start[56] = 42;
		start[57] = 42;
		// ':' goes to state 46, '?' to 45 and '&' (set above) to 47. Each is a prefix that can be
		// followed by a bare name or by a double-quoted name.
		start[58] = 46;
		start[59] = 57;
		start[60] = 80;
		start[61] = 79;
		start[62] = 82;
		start[63] = 45;
		start[64] = 71;
		// '\\', '^', '_', '`' and '}' all map to 0. In particular an identifier cannot begin with
		// an underscore, even though an underscore may continue one.
		start[91] = 61;
		start[92] = 0;
		start[93] = 62;
		start[94] = 0;
		start[95] = 0;
		start[96] = 0;
		// Lowercase 'n' gets its own state so that n'...' can be read as a separate string kind,
		// while any other 'n' word still continues as a normal identifier.
		start[110] = 44;
		// '{' opens the brace-delimited escape forms handled by states 8 through 17.
		start[123] = 8;
		start[124] = 65;
		start[125] = 0;
	}

	/// <summary>
	/// Reassigns the kind of an identifier token, which NextToken has already set to 4, from its
	/// text. Matching ignores case because the comparison uses a lowercase copy; t.val itself keeps
	/// the original spelling. Text that matches nothing here keeps kind 4.
	/// </summary>
	public override void CheckLiteral(Token t)
	{
		// ToLowerInvariant gives the same result under any culture, so for example "SELECT" and
		// "Select" both reach the "select" label and become kind 50.
		string keyword = t.val.ToLowerInvariant();
		switch (keyword)
		{
		// This branch is reached only for text that matches none of the case labels. Three array
		// entries map to kinds 145, 146 and 214. A match on entry 250 breaks out of the switch and
		// ends up as kind 280. Anything else returns and leaves kind 4.
		default:
			if (keyword == keywords[127])
			{
				t.kind = 145;
			}
			else if (keyword == keywords[128])
			{
				t.kind = 146;
			}
			else if (keyword == keywords[187])
			{
				t.kind = 214;
			}
			else if (keyword == keywords[250])
			{
				// This break is the only route to the assignment after the switch, because every
				// case label and every other path in this branch returns first.
				break;
			}
			return;
		// Each label returns as soon as it sets the kind. Because the switch runs on the
		// lowercased copy, every label must itself be written in lowercase to ever match.
		case "bit":
			t.kind = 12;
			return;
		case "tinyint":
			t.kind = 13;
			return;
		case "smallint":
			t.kind = 14;
			return;
		case "int":
			t.kind = 15;
			return;
		case "bigint":
			t.kind = 16;
			return;
		case "identity":
			t.kind = 17;
			return;
		case "decimal":
			t.kind = 18;
			return;
		case "numeric":
			t.kind = 19;
			return;
		case "money":
			t.kind = 20;
			return;
		case "smallmoney":
			t.kind = 21;
			return;
		case "float":
			t.kind = 22;
			return;
		case "double":
			t.kind = 23;
			return;
		case "real":
			t.kind = 24;
			return;
		case "datetime":
			t.kind = 25;
			return;
		case "smalldatetime":
			t.kind = 26;
			return;
		case "time":
			t.kind = 27;
			return;
		case "timestamp":
			t.kind = 28;
			return;
		case "date":
			t.kind = 29;
			return;
		case "char":
			t.kind = 30;
			return;
		case "varchar":
			t.kind = 31;
			return;
		case "blob":
			t.kind = 32;
			return;
		case "text":
			t.kind = 33;
			return;
		case "binary":
			t.kind = 34;
			return;
		case "varbinary":
			t.kind = 35;
			return;
		case "image":
			t.kind = 36;
			return;
		case "cursor":
			t.kind = 37;
			return;
		case "table":
			t.kind = 38;
			return;
		case "uniqueidentifier":
			t.kind = 39;
			return;
		case "sql_variant":
			t.kind = 40;
			return;
		case "unsigned":
			t.kind = 41;
			return;
		case "default":
			t.kind = 42;
			return;
		case "nchar":
			t.kind = 43;
			return;
		case "nvarchar":
			t.kind = 44;
			return;
		case "ntext":
			t.kind = 45;
			return;
		case "any":
			t.kind = 46;
			return;
		case "insert":
			t.kind = 47;
			return;
		case "into":
			t.kind = 48;
			return;
		case "set":
			t.kind = 49;
			return;
		case "select":
			t.kind = 50;
			return;
		case "from":
			t.kind = 51;
			return;
		case "where":
			t.kind = 52;
			return;
		case "group":
			t.kind = 53;
			return;
		case "by":
			t.kind = 54;
			return;
		case "having":
			t.kind = 55;
			return;
		case "union":
			t.kind = 56;
			return;
		case "update":
			t.kind = 57;
			return;
		case "delete":
			t.kind = 58;
			return;
		case "order":
			t.kind = 59;
			return;
		case "return":
			t.kind = 60;
			return;
		case "every":
			t.kind = 61;
			return;
		case "some":
			t.kind = 62;
			return;
		case "between":
			t.kind = 63;
			return;
		case "like":
			t.kind = 64;
			return;
		case "is":
			t.kind = 65;
			return;
		case "escape":
			t.kind = 66;
			return;
		case "exists":
			t.kind = 67;
			return;
		case "in":
			t.kind = 68;
			return;
		case "first":
			t.kind = 69;
			return;
		case "distinct":
			t.kind = 70;
			return;
		case "as":
			t.kind = 71;
			return;
		case "on":
			t.kind = 72;
			return;
		case "and":
			t.kind = 73;
			return;
		case "or":
			t.kind = 74;
			return;
		case "not":
			t.kind = 75;
			return;
		case "all":
			t.kind = 76;
			return;
		case "cube":
			t.kind = 77;
			return;
		case "collate":
			t.kind = 78;
			return;
		case "schema":
			t.kind = 79;
			return;
		case "null":
			t.kind = 80;
			return;
		case "procedure":
			t.kind = 81;
			return;
		case "begin":
			t.kind = 82;
			return;
		case "end":
			t.kind = 83;
			return;
		case "try":
			t.kind = 84;
			return;
		case "catch":
			t.kind = 85;
			return;
		case "transaction":
			t.kind = 86;
			return;
		case "work":
			t.kind = 87;
			return;
		case "commit":
			t.kind = 88;
			return;
		case "declare":
			t.kind = 89;
			return;
		case "exec":
			t.kind = 90;
			return;
		case "cascade":
			t.kind = 91;
			return;
		case "map":
			t.kind = 92;
			return;
		case "to":
			t.kind = 93;
			return;
		case "input":
			t.kind = 94;
			return;
		case "character":
			t.kind = 95;
			return;
		case "included":
			t.kind = 96;
			return;
		case "nested":
			t.kind = 97;
			return;
		case "columns":
			t.kind = 98;
			return;
		case "path":
			t.kind = 99;
			return;
		case "for":
			t.kind = 100;
			return;
		case "remove":
			t.kind = 101;
			return;
		case "precision":
			t.kind = 102;
			return;
		case "big":
			t.kind = 103;
			return;
		case "national":
			t.kind = 104;
			return;
		case "can":
			t.kind = 105;
			return;
		case "new":
			t.kind = 106;
			return;
		case "key":
			t.kind = 107;
			return;
		case "char_length":
			t.kind = 108;
			return;
		case "character_length":
			t.kind = 109;
			return;
		case "octet_length":
			t.kind = 110;
			return;
		case "bit_length":
			t.kind = 111;
			return;
		case "extract":
			t.kind = 112;
			return;
		case "year":
			t.kind = 113;
			return;
		case "month":
			t.kind = 114;
			return;
		case "day":
			t.kind = 115;
			return;
		case "if":
			t.kind = 116;
			return;
		case "output":
			t.kind = 117;
			return;
		case "out":
			t.kind = 118;
			return;
		case "reads":
			t.kind = 119;
			return;
		case "sql":
			t.kind = 120;
			return;
		case "data":
			t.kind = 121;
			return;
		case "modifies":
			t.kind = 122;
			return;
		case "languageopt":
			t.kind = 123;
			return;
		case "readonly":
			t.kind = 124;
			return;
		case "set_user":
			t.kind = 125;
			return;
		case "signal":
			t.kind = 126;
			return;
		case "call":
			t.kind = 127;
			return;
		case "top":
			t.kind = 134;
			return;
		case "percent":
			t.kind = 135;
			return;
		case "rows":
			t.kind = 136;
			return;
		case "join":
			t.kind = 137;
			return;
		case "left":
			t.kind = 138;
			return;
		case "right":
			t.kind = 139;
			return;
		case "inner":
			t.kind = 140;
			return;
		case "outer":
			t.kind = 141;
			return;
		case "full":
			t.kind = 142;
			return;
		case "cross":
			t.kind = 143;
			return;
		case "with":
			t.kind = 144;
			return;
		case "all_and_distinct":
			t.kind = 150;
			return;
		case "no_row_in_result":
			t.kind = 151;
			return;
		case "with_ties":
			t.kind = 152;
			return;
		case "only":
			t.kind = 153;
			return;
		case "having_count_distinct":
			t.kind = 154;
			return;
		case "order_by_one_of_sources":
			t.kind = 155;
			return;
		case "owner":
			t.kind = 156;
			return;
		case "from_schema":
			t.kind = 157;
			return;
		case "from_catalog":
			t.kind = 158;
			return;
		case "user":
			t.kind = 159;
			return;
		case "sdo_error":
			t.kind = 160;
			return;
		case "sdo_row_count":
			t.kind = 161;
			return;
		case "module":
			t.kind = 162;
			return;
		case "order_by_without_aliases":
			t.kind = 163;
			return;
		case "duplicate":
			t.kind = 164;
			return;
		case "procedure_return":
			t.kind = 171;
			return;
		case "collation_catalog":
			t.kind = 172;
			return;
		case "collation_name":
			t.kind = 173;
			return;
		case "collation_schema":
			t.kind = 174;
			return;
		case "constraint_catalog":
			t.kind = 175;
			return;
		case "constraint_name":
			t.kind = 176;
			return;
		case "constraint_schema":
			t.kind = 177;
			return;
		case "schema_name":
			t.kind = 178;
			return;
		case "table_name":
			t.kind = 179;
			return;
		case "column_name":
			t.kind = 180;
			return;
		case "column_list":
			t.kind = 181;
			return;
		case "constraint_list":
			t.kind = 182;
			return;
		case "constraints":
			t.kind = 183;
			return;
		case "constraints_from_schema":
			t.kind = 184;
			return;
		case "constraints_to_schema":
			t.kind = 185;
			return;
		case "info_from_schema":
			t.kind = 186;
			return;
		case "info_to_schema":
			t.kind = 187;
			return;
		case "open_byte":
			t.kind = 188;
			return;
		case "open_domain":
			t.kind = 189;
			return;
		case "owned_by":
			t.kind = 190;
			return;
		case "row_number":
			t.kind = 191;
			return;
		case "rowguid":
			t.kind = 192;
			return;
		case "sdo_parameters":
			t.kind = 193;
			return;
		case "segment":
			t.kind = 194;
			return;
		case "sequence":
			t.kind = 195;
			return;
		case "location":
			t.kind = 196;
			return;
		case "lob":
			t.kind = 197;
			return;
		case "tabname":
			t.kind = 198;
			return;
		case "tablist":
			t.kind = 199;
			return;
		case "trigger_name":
			t.kind = 200;
			return;
		case "trigger_schema":
			t.kind = 201;
			return;
		case "children":
			t.kind = 202;
			return;
		case "level":
			t.kind = 203;
			return;
		case "flush_after_rows":
			t.kind = 204;
			return;
		case "cache_size":
			t.kind = 205;
			return;
		case "max_value":
			t.kind = 206;
			return;
		case "min_value":
			t.kind = 207;
			return;
		case "row_count":
			t.kind = 208;
			return;
		case "server":
			t.kind = 209;
			return;
		case "temporary":
			t.kind = 210;
			return;
		case "temporary_generated":
			t.kind = 211;
			return;
		case "parameters":
			t.kind = 212;
			return;
		case "tablespace":
			t.kind = 213;
			return;
		case "label":
			t.kind = 215;
			return;
		case "statistics":
			t.kind = 216;
			return;
		case "before":
			t.kind = 217;
			return;
		case "after":
			t.kind = 218;
			return;
		case "language":
			t.kind = 219;
			return;
		case "contains":
			t.kind = 220;
			return;
		case "source":
			t.kind = 221;
			return;
		case "when":
			t.kind = 222;
			return;
		case "select_type":
			t.kind = 224;
			return;
		case "partition":
			t.kind = 225;
			return;
		case "rollup":
			t.kind = 226;
			return;
		case "http_method":
			t.kind = 227;
			return;
		case "rule":
			t.kind = 228;
			return;
		case "rules":
			t.kind = 229;
			return;
		case "ruleset":
			t.kind = 230;
			return;
		case "name":
			t.kind = 231;
			return;
		case "abort":
			t.kind = 232;
			return;
		case "return_type_mode":
			t.kind = 233;
			return;
		case "start_time":
			t.kind = 234;
			return;
		case "end_time":
			t.kind = 235;
			return;
		case "zone":
			t.kind = 236;
			return;
		case "description":
			t.kind = 237;
			return;
		case "unmatched":
			t.kind = 238;
			return;
		case "frequency":
			t.kind = 240;
			return;
		case "max_run_duration":
			t.kind = 241;
			return;
		case "max_failures":
			t.kind = 242;
			return;
		case "max_runs":
			t.kind = 243;
			return;
		case "weekdays":
			t.kind = 245;
			return;
		case "weeks":
			t.kind = 246;
			return;
		case "minutes":
			t.kind = 247;
			return;
		case "job":
			t.kind = 248;
			return;
		case "interval":
			t.kind = 249;
			return;
		case "sets":
			t.kind = 250;
			return;
		case "behavior":
			t.kind = 251;
			return;
		case "newtable":
			t.kind = 252;
			return;
		case "oldtable":
			t.kind = 253;
			return;
		case "non_default_sdo_name":
			t.kind = 254;
			return;
		case "abstract":
			t.kind = 255;
			return;
		case "modesdo_error":
			t.kind = 256;
			return;
		case "arguments":
			t.kind = 257;
			return;
		case "temporal_type":
			t.kind = 258;
			return;
		case "elementof":
			t.kind = 259;
			return;
		case "error_message":
			t.kind = 260;
			return;
		case "error_number":
			t.kind = 261;
			return;
		case "error_severity":
			t.kind = 262;
			return;
		case "error_state":
			t.kind = 263;
			return;
		case "hours":
			t.kind = 264;
			return;
		case "mark_duplicates":
			t.kind = 265;
			return;
		case "method":
			t.kind = 266;
			return;
		case "months":
			t.kind = 267;
			return;
		case "mutates":
			t.kind = 268;
			return;
		case "normalizer_form":
			t.kind = 269;
			return;
		case "normalizer_specification_form":
			t.kind = 270;
			return;
		case "ordering":
			t.kind = 271;
			return;
		case "order_category":
			t.kind = 272;
			return;
		case "precedence":
			t.kind = 273;
			return;
		case "sdo_tablespace":
			t.kind = 274;
			return;
		case "unknown_type_name":
			t.kind = 275;
			return;
		case "user_argument":
			t.kind = 276;
			return;
		case "windows_api":
			t.kind = 277;
			return;
		case "xml_schema":
			t.kind = 278;
			return;
		case "xml_schema_type":
			t.kind = 279;
			return;
		}
		// Reached only from the default branch, when the text equals keyword entry 250.
		t.kind = 280;
	}

	/// <summary>
	/// Hands out the static keyword array itself rather than a copy, so a caller that writes into
	/// it changes what CheckLiteral compares against for every instance.
	/// </summary>
	public override string[] GetKeywords()
	{
		return keywords;
	}

	/// <summary>
	/// Returns the next token, or a comment token when AllowComments is set and a comment starts
	/// here. Each switch case reads ch, appends valCh to the text and calls NextCh before jumping
	/// to the next state with goto case. When no transition fits, the case assigns a kind and
	/// breaks. The last character is never consumed unless it belonged to the token, so ch is
	/// already the first character of the following token when this returns.
	/// </summary>
	public override Token NextToken()
	{
		// Skipping stops at end of input, so the loop cannot run past it. NUL is not in the ignore
		// table and stops the skip.
		if (AllowSpaces)
		{
			while (ch != Helpers.EOF && ignore[ch])
			{
				NextCh();
			}
		}
		// Comments are returned as tokens with comment set, not dropped, so the caller decides
		// whether to discard them. Whitespace after a comment is skipped on the next call.
		if (AllowComments)
		{
			Token result = null;
			if (ch == '/')
			{
				result = ReadBlockComment();
			}
			if (result != null)
			{
				return result;
			}
			// If the '/' check fails, the block reader restores ch to '/', so this test only
			// succeeds when the current character really is '-'.
			if (ch == '-')
			{
				result = ReadLineComment();
			}
			if (result != null)
			{
				return result;
			}
		}
		StringBuilder stringBuilder = new StringBuilder();
		Token token = new Token();
		// The column is 1-based. For example, pos 10 with lineStart 7 gives column 4.
		token.pos.pos = pos;
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;
		// End of input takes the -1 branch instead of indexing the start table with the
		// end-of-file value.
		int state = ((ch != Helpers.EOF) ? (int)start[ch] : (-1));
		// The first character is appended and consumed before the switch, even at end of input, so
		// the end-of-file token's text holds whatever valCh contained. The tests below read ch,
		// while the token text is built from valCh.
		stringBuilder.Append(valCh);
		NextCh();
		switch (state)
		{
		// The end-of-file kind comes from Helpers.eofSym rather than from this scanner's
		// numbering.
		case -1:
			token.kind = Helpers.eofSym;
			break;
		// Only the one character is consumed. For example, "%" produces a kind 289 token with text
		// "%".
		case 0:
			token.kind = 289;
			break;
		// Reached from state 78 after ".digit", so ".5" ends here as kind 2 with text ".5".
		case 1:
			while (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			// Only a lowercase 'e' starts an exponent. With ".5E3" the scan stops at 'E', giving
			// ".5" as kind 2, and "E3" then scans as an identifier.
			if (ch == 'e')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 2;
			}
			token.kind = 2;
			break;
		// An exponent needs a digit, either right away or after one sign. ".5e" followed by a
		// letter stops here as kind 289 with text ".5e".
		case 2:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 4;
			}
			if (ch == '+' || ch == '-')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 3;
			}
			token.kind = 289;
			break;
		case 3:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 4;
			}
			token.kind = 289;
			break;
		case 4:
			while (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			token.kind = 2;
			break;
		// This is the exponent path for integers reached from state 42, as in "12e3". With "1e+x",
		// state 6 fails and the token is kind 289 with text "1e+", because nothing is pushed back.
		case 5:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 7;
			}
			if (ch == '+' || ch == '-')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 6;
			}
			token.kind = 289;
			break;
		case 6:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 7;
			}
			token.kind = 289;
			break;
		case 7:
			while (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			token.kind = 2;
			break;
		// Brace escape forms: '{', an optional whitespace character, then 'd', 't' or 'ts', an
		// optional whitespace character, an optional 'n', a quoted body, an optional whitespace
		// character and '}'. For example "{ts 'x'}" becomes kind 3. Any other character after '{'
		// gives kind 289 with just the text read so far.
		case 8:
			// Each whitespace slot takes exactly one character, because the next state does not
			// accept whitespace again. "{  d" with two spaces fails in state 9 and returns kind
			// 289 with text "{ ".
			if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 9;
			}
			if (ch == 't')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 48;
			}
			if (ch == 'd')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 10;
			}
			token.kind = 289;
			break;
		// Same as state 8 without the whitespace option, which enforces the one-character limit.
		case 9:
			if (ch == 't')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 48;
			}
			if (ch == 'd')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 10;
			}
			token.kind = 289;
			break;
		// State 10 is reached after 'd', or after "ts" via state 48. From here an optional
		// whitespace character or 'n' may precede the opening quote.
		case 10:
			if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 11;
			}
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 13;
			}
			if (ch == 'n')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 12;
			}
			token.kind = 289;
			break;
		case 11:
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 13;
			}
			if (ch == 'n')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 12;
			}
			token.kind = 289;
			break;
		// After 'n' the opening quote must follow at once.
		case 12:
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 13;
			}
			token.kind = 289;
			break;
		// The body runs to the next quote and may contain braces or line breaks. If input ends
		// first, everything read so far is returned as kind 289.
		case 13:
			while (ch != '\'' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 14;
			}
			token.kind = 289;
			break;
		// A quote right after a closing quote continues the body through state 16, so a doubled
		// quote stays inside the literal, as in {d 'a''b'}. A whitespace character moves to state
		// 15, after which only '}' is accepted.
		case 14:
			if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 15;
			}
			if (ch == '}')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 17;
			}
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 16;
			}
			token.kind = 289;
			break;
		case 15:
			if (ch == '}')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 17;
			}
			token.kind = 289;
			break;
		case 16:
			while (ch != '\'' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 14;
			}
			token.kind = 289;
			break;
		// The whole brace form, braces included, is the token text. No part of it is parsed
		// further here.
		case 17:
			token.kind = 3;
			break;
		// Identifier scanning. Like state 44, this returns directly after setting val so that
		// CheckLiteral sees the full text before the token leaves.
		case 18:
			// The identifier character class is NUL, '#', '$', digits, ASCII letters, '_' and
			// every code from '~' upward, which includes all non-ASCII characters. The same test
			// appears in states 30, 34, 38 and 44–47, so a change here has to be repeated there to
			// keep them consistent.
			while (ch == '\0' || (ch >= '#' && ch <= '$') || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || ch >= '~')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			token.kind = 4;
			token.val = stringBuilder.ToString();
			// Only identifiers reached through states 18 and 44 are checked against the keywords.
			// Quoted identifiers (kind 5) and prefixed names keep their kinds even when the text
			// matches a keyword.
			CheckLiteral(token);
			return token;
		// Double-quoted identifier: the text keeps the quotes and any doubled quotes unchanged. An
		// unterminated one consumes input up to the end and becomes kind 289.
		case 19:
			while (ch != '"' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 20;
			}
			token.kind = 289;
			break;
		// A quote right after the closing quote is an escaped quote and resumes the body through
		// state 21. For "a""b", the path is 19, 20, 21, 20, ending as kind 5.
		case 20:
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 21;
			}
			token.kind = 5;
			break;
		case 21:
			while (ch != '"' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 20;
			}
			token.kind = 289;
			break;
		// Hex digits after "0x" must be 0–9 or lowercase a–f. "0x" alone is kind 289 with text
		// "0x".
		case 22:
			if ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f'))
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 23;
			}
			token.kind = 289;
			break;
		// The run stops at the first character outside the class, so "0x1F" gives kind 6 with text
		// "0x1", and "F" starts the next token.
		case 23:
			while ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f'))
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			token.kind = 6;
			break;
		// Single-quoted string with the same doubled-quote rule as the identifier states, ending
		// as kind 7. An unterminated string becomes kind 289 holding all remaining input.
		case 24:
			while (ch != '\'' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 25;
			}
			token.kind = 289;
			break;
		case 25:
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 26;
			}
			token.kind = 7;
			break;
		case 26:
			while (ch != '\'' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 25;
			}
			token.kind = 289;
			break;
		// Entered after "n'" and gives kind 8. It has the same quoting rules as state 24, and the
		// text keeps the leading 'n'.
		case 27:
			while (ch != '\'' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 28;
			}
			token.kind = 289;
			break;
		case 28:
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 29;
			}
			token.kind = 8;
			break;
		case 29:
			while (ch != '\'' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 28;
			}
			token.kind = 289;
			break;
		// A '?' followed by a bare name, as in "?x", gives kind 9. States 34 and 38 do the same
		// for ':' (kind 10) and '&' (kind 11).
		case 30:
			while (ch == '\0' || (ch >= '#' && ch <= '$') || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || ch >= '~')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			token.kind = 9;
			break;
		// A '?' followed by a double-quoted name also gives kind 9, using the same doubled-quote
		// rule as state 19.
		case 31:
			while (ch != '"' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 32;
			}
			token.kind = 289;
			break;
		case 32:
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 33;
			}
			token.kind = 9;
			break;
		case 33:
			while (ch != '"' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 32;
			}
			token.kind = 289;
			break;
		// The ':' prefix with a bare name gives kind 10. For example ":name" becomes kind 10 with
		// text ":name".
		case 34:
			while (ch == '\0' || (ch >= '#' && ch <= '$') || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || ch >= '~')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			token.kind = 10;
			break;
		case 35:
			while (ch != '"' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 36;
			}
			token.kind = 289;
			break;
		case 36:
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 37;
			}
			token.kind = 10;
			break;
		case 37:
			while (ch != '"' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 36;
			}
			token.kind = 289;
			break;
		// The '&' prefix with a bare name gives kind 11.
		case 38:
			while (ch == '\0' || (ch >= '#' && ch <= '$') || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || ch >= '~')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			token.kind = 11;
			break;
		case 39:
			while (ch != '"' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 40;
			}
			token.kind = 289;
			break;
		case 40:
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 41;
			}
			token.kind = 11;
			break;
		case 41:
			while (ch != '"' && ch != Helpers.EOF)
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 40;
			}
			token.kind = 289;
			break;
		// Digits only give kind 1. A '.' moves on to the fraction states and a lowercase 'e' to
		// the exponent states. "00x" ends here as kind 1 with text "00", because only state 43
		// accepts 'x'.
		case 42:
			while (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == '.')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 49;
			}
			if (ch == 'e')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 5;
			}
			token.kind = 1;
			break;
		// The single-character lookahead after a leading zero decides between a longer number, a
		// fraction, an exponent, hex, or the lone "0" as kind 1.
		case 43:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 42;
			}
			if (ch == '.')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 49;
			}
			if (ch == 'e')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 5;
			}
			if (ch == 'x')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 22;
			}
			token.kind = 1;
			break;
		// A lone 'n' that is not followed by a name character or a quote is still an identifier
		// and is passed to CheckLiteral.
		case 44:
			if (ch == '\0' || (ch >= '#' && ch <= '$') || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || ch >= '~')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 18;
			}
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 27;
			}
			token.kind = 4;
			token.val = stringBuilder.ToString();
			CheckLiteral(token);
			return token;
		// A bare '?' with nothing attached is still kind 9, the same kind as a named "?x".
		case 45:
			if (ch == '\0' || (ch >= '#' && ch <= '$') || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || ch >= '~')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 30;
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 31;
			}
			token.kind = 9;
			break;
		// A bare ':' is kind 10.
		case 46:
			if (ch == '\0' || (ch >= '#' && ch <= '$') || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || ch >= '~')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 34;
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 35;
			}
			token.kind = 10;
			break;
		// A bare '&' is kind 11.
		case 47:
			if (ch == '\0' || (ch >= '#' && ch <= '$') || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || ch >= '~')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 38;
			}
			if (ch == '"')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 39;
			}
			token.kind = 11;
			break;
		// After "{t", an 's' makes "{ts" and continues at state 10. Whitespace, 'n' or a quote
		// instead continue the "{t" form directly.
		case 48:
			if (ch >= '\t' && ch <= '\n' || ch == '\r' || ch == ' ')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 11;
			}
			if (ch == 's')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 10;
			}
			if (ch == '\'')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 13;
			}
			if (ch == 'n')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 12;
			}
			token.kind = 289;
			break;
		// A trailing point is enough for kind 2, so "12." becomes kind 2 with text "12.", and
		// "12.e" followed by a non-digit becomes kind 289.
		case 49:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 50;
			}
			if (ch == 'e')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 51;
			}
			token.kind = 2;
			break;
		// For example "1.25e-3" runs through 42, 49, 50, 52, 56 and 55 and ends as kind 2.
		case 50:
			while (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			if (ch == 'e')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 52;
			}
			token.kind = 2;
			break;
		// This is the exponent directly after the point, as in "1.e5". It has the same
		// digit-or-one-sign rule as state 52.
		case 51:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 53;
			}
			if (ch == '+' || ch == '-')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 54;
			}
			token.kind = 289;
			break;
		case 52:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 55;
			}
			if (ch == '+' || ch == '-')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 56;
			}
			token.kind = 289;
			break;
		case 53:
			while (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			token.kind = 2;
			break;
		case 54:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 53;
			}
			token.kind = 289;
			break;
		case 55:
			while (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
			}
			token.kind = 2;
			break;
		case 56:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 55;
			}
			token.kind = 289;
			break;
		// States 57–77 take no further input and map straight to single- or double-character
		// punctuation kinds.
		case 57:
			token.kind = 130;
			break;
		case 58:
			token.kind = 131;
			break;
		case 59:
			token.kind = 132;
			break;
		case 60:
			token.kind = 133;
			break;
		case 61:
			token.kind = 148;
			break;
		case 62:
			token.kind = 149;
			break;
		case 63:
			token.kind = 165;
			break;
		case 64:
			token.kind = 166;
			break;
		// Only "||" is a token here. A single '|' gives kind 289 with text "|".
		case 65:
			if (ch == '|')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 66;
			}
			token.kind = 289;
			break;
		case 66:
			token.kind = 167;
			break;
		case 67:
			token.kind = 168;
			break;
		case 68:
			token.kind = 169;
			break;
		// This is reached from ".*", which gives kind 223 as one token, so "t.*" scans as "t"
		// followed by ".*".
		case 69:
			token.kind = 223;
			break;
		case 70:
			token.kind = 239;
			break;
		case 71:
			token.kind = 244;
			break;
		case 72:
			token.kind = 281;
			break;
		case 73:
			token.kind = 282;
			break;
		case 74:
			token.kind = 283;
			break;
		case 75:
			token.kind = 284;
			break;
		case 77:
			token.kind = 287;
			break;
		// A '.' followed by a digit starts a number with no integer part, '*' makes ".*", and
		// anything else leaves a lone '.' as kind 170.
		case 78:
			if (ch >= '0' && ch <= '9')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 1;
			}
			if (ch == '*')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 69;
			}
			token.kind = 170;
			break;
		// "=>" gives kind 239 and a lone '=' gives kind 147.
		case 79:
			if (ch == '>')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 70;
			}
			token.kind = 147;
			break;
		// "<>" gives 281, "<=" gives 283 and a lone '<' gives 285. Only one following character is
		// examined, so "<=>" scans as "<=" and then ">".
		case 80:
			if (ch == '>')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 72;
			}
			if (ch == '=')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 74;
			}
			token.kind = 285;
			break;
		// "!=" gives 282, "!>" gives 284 and "!<" gives 287. A lone '!' gives kind 289.
		case 81:
			if (ch == '=')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 73;
			}
			if (ch == '>')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 75;
			}
			if (ch == '<')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 77;
			}
			token.kind = 289;
			break;
		// ">=" gives 286 and a lone '>' gives 288.
		case 82:
			if (ch == '=')
			{
				stringBuilder.Append(valCh);
				NextCh();
				goto case 76;
			}
			token.kind = 288;
			break;
		// Labels in a C# switch can appear in any order, so state 76 sitting after 82 has no
		// effect on which jumps reach it.
		case 76:
			token.kind = 286;
			break;
		}
		// Every state that breaks out of the switch, accepted or failed, gets its text here. Only
		// the identifier states set val earlier and return on their own.
		token.val = stringBuilder.ToString();
		return token;
	}

	protected Token ReadBlockComment()
	{
		Token result = new Token();
		result.kind = 128;
		result.pos.pos = pos;
		result.pos.col = pos - lineStart + 1;
		result.pos.line = line;
		result.comment = true;
		int level = 1;
		int startLine = line;
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(valCh);
		// The reader state is saved before the one-character look-ahead so that a '/' which turns
		// out not to open a comment can be handed back untouched. The line counter is not saved
		// and is handled separately below.
		int savedLineStart = this.lineStart;
		int savedPos = this.pos;
		int savedBufferPos = fBuffer.Pos;
		int savedCh = this.ch;
		char savedValCh = this.valCh;
		NextCh();
		if (this.ch == '*')
		{
			stringBuilder.Append(this.valCh);
			NextCh();
			while (true)
			{
				if (this.ch == '*')
				{
					stringBuilder.Append(this.valCh);
					NextCh();
					if (this.ch != '/')
					{
						continue;
					}
					level--;
					if (level == 0)
					{
						// oldEols receives the number of lines the reader advanced between the
						// comment's start and its closing '/'.
						oldEols = line - startLine;
						stringBuilder.Append(this.valCh);
						NextCh();
						result.val = stringBuilder.ToString();
						return result;
					}
					stringBuilder.Append(this.valCh);
					NextCh();
				}
				else
				{
					// An unterminated comment leaves its characters consumed.
					if (this.ch == Helpers.EOF)
					{
						return null;
					}
					stringBuilder.Append(this.valCh);
					NextCh();
				}
			}
		}
		// When the look-ahead character was an end of line, the line count is stepped back and
		// lineStart restored to undo that advance. The position, buffer position and current
		// character are restored in every case.
		if (this.ch == Helpers.EOL)
		{
			line--;
			this.lineStart = savedLineStart;
		}
		this.pos = savedPos;
		fBuffer.Pos = savedBufferPos;
		this.ch = savedCh;
		this.valCh = savedValCh;
		return null;
	}

	/// <summary>
	/// Called when ch is '-'. When the next character is also '-', it reads to the first '\r' or
	/// '\n', consumes that one character, and returns the comment as a kind 129 token. For "\r\n",
	/// the '\n' stays and is later skipped as whitespace. A lone '-' is restored and left for
	/// NextToken to scan as kind 166. A "--" comment that reaches end of input without a line break
	/// returns null at end of input, so no comment token is produced for it.
	/// </summary>
	protected Token ReadLineComment()
	{
		Token result = new Token();
		result.kind = 129;
		result.pos.pos = pos;
		result.pos.col = pos - lineStart + 1;
		result.pos.line = line;
		result.comment = true;
		int level = 1;
		int startLine = line;
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(valCh);
		int savedLineStart = this.lineStart;
		int savedPos = this.pos;
		int savedBufferPos = fBuffer.Pos;
		int savedCh = this.ch;
		char savedValCh = this.valCh;
		NextCh();
		// Both dashes are in the text before the loop, so "--" directly followed by a newline
		// gives the comment text "--" plus that newline character.
		if (this.ch == '-')
		{
			stringBuilder.Append(this.valCh);
			NextCh();
			while (true)
			{
				// The counter starts at 1 and only decreases, so the first CR or LF always ends
				// the comment.
				if (this.ch == '\r' || this.ch == '\n')
				{
					level--;
					if (level == 0)
					{
						oldEols = line - startLine;
						stringBuilder.Append(this.valCh);
						NextCh();
						result.val = stringBuilder.ToString();
						return result;
					}
					stringBuilder.Append(this.valCh);
					NextCh();
				}
				else
				{
					// Null is returned with the comment text already consumed and nothing
					// restored.
					if (this.ch == Helpers.EOF)
					{
						return null;
					}
					stringBuilder.Append(this.valCh);
					NextCh();
				}
			}
		}
		// This is the same restore as in the block reader. It undoes the look-ahead when the
		// character after the first '-' is not a second '-'.
		if (this.ch == Helpers.EOL)
		{
			line--;
			this.lineStart = savedLineStart;
		}
		this.pos = savedPos;
		fBuffer.Pos = savedBufferPos;
		this.ch = savedCh;
		this.valCh = savedValCh;
		return null;
	}
}
