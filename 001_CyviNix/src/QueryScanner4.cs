/// <summary>
/// Splits query text into tokens, one token for each NextToken call. InitInternal must run first,
/// because it fills the ignore set and the start table that NextToken reads. NextToken skips
/// ignored characters and tries the slash, dash and hash comment readers in that order. It then
/// picks a start state from the current character and walks goto-linked switch cases, appending
/// each accepted character, until a case sets a kind. Word-like tokens go through CheckLiteral,
/// which reassigns their kind from a lazily built static dictionary shared by every instance, while
/// GetKeywords hands out a separate static string array.
/// </summary>
internal class QueryScanner4
	: CyviNix.SyveVio.BaseScanner
{
	public const int MaxFlag = 65536;
	/// <summary>
	/// NextToken writes the literal 364 in every path that fails, rather than naming this constant,
	/// so changing its value here leaves the scanner's output as it is.
	/// </summary>
	public const int ErrorToken = 364;
	/// <summary>
	/// Has the same value as ErrorToken, so a caller comparing a token's kind against either name
	/// gets the same answer.
	/// </summary>
	public const int InvalidToken = 364;
	/// <summary>
	/// Each TokenKindN equals N. NextToken itself gives kind 1 to plain digit runs, 2 to numbers
	/// with a '.' or 'e' part, 3 to brace-delimited forms, 4 to word-like tokens, 5 to
	/// backtick-quoted text, 6 to hex after "0x", 7 to single- or double-quoted text, and 8, 9 and
	/// 10 to names after '?', ':' and '@'. Kinds 11 to 248 are assigned in this file only through
	/// the CheckLiteral table.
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
	public const int TokenKind103 = 103;
	public const int TokenKind104 = 104;
	public const int TokenKind105 = 105;
	public const int TokenKind106 = 106;
	public const int TokenKind107 = 107;
	public const int TokenKind108 = 108;
	public const int TokenKind109 = 109;
	public const int TokenKind110 = 110;
	public const int TokenKind111 = 111;
	public const int TokenKind112 = 112;
	public const int TokenKind113 = 113;
	public const int TokenKind114 = 114;
	public const int TokenKind115 = 115;
	public const int TokenKind116 = 116;
	public const int TokenKind117 = 117;
	public const int TokenKind118 = 118;
	public const int TokenKind119 = 119;
	public const int TokenKind120 = 120;
	public const int TokenKind121 = 121;
	public const int TokenKind122 = 122;
	public const int TokenKind123 = 123;
	public const int TokenKind124 = 124;
	public const int TokenKind125 = 125;
	public const int TokenKind126 = 126;
	public const int TokenKind127 = 127;
	public const int TokenKind128 = 128;
	public const int TokenKind129 = 129;
	public const int TokenKind130 = 130;
	public const int TokenKind131 = 131;
	public const int TokenKind132 = 132;
	public const int TokenKind133 = 133;
	public const int TokenKind134 = 134;
	public const int TokenKind135 = 135;
	public const int TokenKind136 = 136;
	public const int TokenKind137 = 137;
	public const int TokenKind138 = 138;
	public const int TokenKind139 = 139;
	public const int TokenKind140 = 140;
	public const int TokenKind141 = 141;
	public const int TokenKind142 = 142;
	public const int TokenKind143 = 143;
	public const int TokenKind144 = 144;
	public const int TokenKind145 = 145;
	public const int TokenKind146 = 146;
	public const int TokenKind147 = 147;
	public const int TokenKind148 = 148;
	public const int TokenKind149 = 149;
	public const int TokenKind150 = 150;
	public const int TokenKind151 = 151;
	public const int TokenKind152 = 152;
	public const int TokenKind153 = 153;
	public const int TokenKind154 = 154;
	public const int TokenKind155 = 155;
	public const int TokenKind156 = 156;
	public const int TokenKind157 = 157;
	public const int TokenKind158 = 158;
	public const int TokenKind159 = 159;
	public const int TokenKind160 = 160;
	public const int TokenKind161 = 161;
	public const int TokenKind162 = 162;
	public const int TokenKind163 = 163;
	public const int TokenKind164 = 164;
	public const int TokenKind165 = 165;
	public const int TokenKind166 = 166;
	public const int TokenKind167 = 167;
	public const int TokenKind168 = 168;
	public const int TokenKind169 = 169;
	public const int TokenKind170 = 170;
	public const int TokenKind171 = 171;
	public const int TokenKind172 = 172;
	public const int TokenKind173 = 173;
	public const int TokenKind174 = 174;
	public const int TokenKind175 = 175;
	public const int TokenKind176 = 176;
	public const int TokenKind177 = 177;
	public const int TokenKind178 = 178;
	public const int TokenKind179 = 179;
	public const int TokenKind180 = 180;
	public const int TokenKind181 = 181;
	public const int TokenKind182 = 182;
	public const int TokenKind183 = 183;
	public const int TokenKind184 = 184;
	public const int TokenKind185 = 185;
	public const int TokenKind186 = 186;
	public const int TokenKind187 = 187;
	public const int TokenKind188 = 188;
	public const int TokenKind189 = 189;
	public const int TokenKind190 = 190;
	public const int TokenKind191 = 191;
	public const int TokenKind192 = 192;
	public const int TokenKind193 = 193;
	public const int TokenKind194 = 194;
	public const int TokenKind195 = 195;
	public const int TokenKind196 = 196;
	public const int TokenKind197 = 197;
	public const int TokenKind198 = 198;
	public const int TokenKind199 = 199;
	public const int TokenKind200 = 200;
	public const int TokenKind201 = 201;
	public const int TokenKind202 = 202;
	public const int TokenKind203 = 203;
	public const int TokenKind204 = 204;
	public const int TokenKind205 = 205;
	public const int TokenKind206 = 206;
	public const int TokenKind207 = 207;
	public const int TokenKind208 = 208;
	public const int TokenKind209 = 209;
	public const int TokenKind210 = 210;
	public const int TokenKind211 = 211;
	public const int TokenKind212 = 212;
	public const int TokenKind213 = 213;
	public const int TokenKind214 = 214;
	public const int TokenKind215 = 215;
	public const int TokenKind216 = 216;
	public const int TokenKind217 = 217;
	public const int TokenKind218 = 218;
	public const int TokenKind219 = 219;
	public const int TokenKind220 = 220;
	public const int TokenKind221 = 221;
	public const int TokenKind222 = 222;
	public const int TokenKind223 = 223;
	public const int TokenKind224 = 224;
	public const int TokenKind225 = 225;
	public const int TokenKind226 = 226;
	public const int TokenKind227 = 227;
	public const int TokenKind228 = 228;
	public const int TokenKind229 = 229;
	public const int TokenKind230 = 230;
	public const int TokenKind231 = 231;
	public const int TokenKind232 = 232;
	public const int TokenKind233 = 233;
	public const int TokenKind234 = 234;
	public const int TokenKind235 = 235;
	public const int TokenKind236 = 236;
	public const int TokenKind237 = 237;
	public const int TokenKind238 = 238;
	public const int TokenKind239 = 239;
	public const int TokenKind240 = 240;
	public const int TokenKind241 = 241;
	public const int TokenKind242 = 242;
	public const int TokenKind243 = 243;
	public const int TokenKind244 = 244;
	public const int TokenKind245 = 245;
	public const int TokenKind246 = 246;
	public const int TokenKind247 = 247;
	public const int TokenKind248 = 248;
	/// <summary>
	/// These three values match the kinds that ReadSlashComment, ReadDashComment and
	/// ReadHashComment write into their tokens. Kinds 252 to 255 right after them are produced by
	/// the switch for ';', ',', '(' and ')'.
	/// </summary>
	public const int SlashCommentKind = 249;
	public const int DashCommentKind = 250;
	public const int HashCommentKind = 251;
	/// <summary>
	/// Null until the first CheckLiteral call builds it. It is static, so every scanner instance
	/// shares the one table once it exists.
	/// </summary>
	private static System.Collections.Generic.Dictionary<string, int> literalKinds;
	/// <summary>
	/// Builds the two lookups NextToken relies on: ignore decides which characters are skipped
	/// before a token, and start maps a token's first character to a switch case in NextToken.
	/// </summary>
	public override void InitInternal()
	{
		// Codes 1 to 32 (control characters and space) are skipped only when AllowSpaces is on.
		// Code 0 is not in the set, and it is also an identifier character in the word states.
		for (int c = 1; c <= 32; c++) {
			this.ignore[c] = true;
		}
		// State 18 scans word-like tokens. Letters, digits other than those listed below, '$',
		// '_', '~' and higher codes get no explicit entry here and rely on this default.
		this.start.DefaultState = 18;
		// With AllowSpaces off, whitespace is not skipped and reaches state 0, so a lone space
		// comes back as a kind-364 token whose value is that space.
		for (int c = 1; c <= 32; c++) {
			this.start[c] = 0;
		}
		// '!' only leads to "!=", "!>" and "!<" in state 83. A bare '!' ends as kind 364.
		this.start[33] = 83;
		// '"' and '\'' (code 39 below) open quoted text that ends as kind 7, each with its own
		// doubled-quote escape states.
		this.start[34] = 27;
		// '#' gets error state 0 here, so it produces a hash comment only when AllowComments is on
		// and ReadHashComment has already taken it.
		this.start[35] = 0;
		this.start[37] = 68;
		this.start[38] = 80;
		this.start[39] = 24;
		this.start[40] = 58;
		this.start[41] = 59;
		this.start[42] = 60;
		this.start[43] = 65;
		this.start[44] = 57;
		// '-' and '/' reach these operator states only after the dash and slash comment readers
		// have declined the character and rewound.
		this.start[45] = 66;
		this.start[46] = 78;
		this.start[47] = 67;
		// '0' gets its own state (43) because only a leading zero can be followed by 'x' for hex.
		// '1' to '9' start the plain number state 42.
		this.start[48] = 43;
		this.start[49] = 42;
		this.start[50] = 42;
		this.start[51] = 42;
		this.start[52] = 42;
		this.start[53] = 42;
		this.start[54] = 42;
		this.start[55] = 42;
		this.start[56] = 42;
		this.start[57] = 42;
		// ':', '?' and '@' each begin a name that may be a run of identifier characters or a
		// backtick-quoted part, giving kinds 9, 8 and 10.
		this.start[58] = 45;
		this.start[59] = 56;
		this.start[60] = 81;
		this.start[61] = 64;
		this.start[62] = 82;
		this.start[63] = 44;
		this.start[64] = 46;
		// '[', '\\', ']' and '}' are mapped to error state 0, so on their own they give kind 364.
		// '}' is accepted only inside the brace form begun by '{'.
		this.start[91] = 0;
		this.start[92] = 0;
		this.start[93] = 0;
		this.start[94] = 71;
		this.start[96] = 19;
		// '{' begins a brace form such as "{d 'v'}", "{t 'v'}" or "{ts 'v'}", handled by states 8
		// to 17 and 47.
		this.start[123] = 8;
		this.start[124] = 79;
		this.start[125] = 0;
	}
	/// <summary>
	/// Runs only for tokens finished by state 18. If the token's text, lowercased with the
	/// invariant culture, is a key in the table, the kind 4 set by state 18 is replaced by the
	/// mapped kind. Otherwise the token stays kind 4. t.val keeps its original casing either way.
	/// </summary>
	public override void CheckLiteral(CyviNix.SyveVio.Token t)
	{
		string literal = t.val.ToLowerInvariant();
		// The table is built on first use rather than in a static initializer, so the Decode calls
		// run only when a word-like token is first checked.
		if (literalKinds == null) {
			literalKinds = CreateLiteralKinds();
		}
		int kind;
		// TryGetValue leaves t.kind untouched on a miss, so a miss needs no separate branch.
		if (literalKinds.TryGetValue(literal, out kind)) {
			t.kind = kind;
		}
	}
	/// <summary>
	/// Maps Decode results to token kinds. Each call pairs one Decode argument with one kind, and
	/// the kinds rise through the list.
	/// </summary>
	private static System.Collections.Generic.Dictionary<string, int> CreateLiteralKinds()
	{
		// The capacity equals the entry count: kinds 11 to 248 give 238 entries, and 256–264, 267,
		// 271–273, 283–309, 311–351 and 361–363 add 9 + 1 + 3 + 27 + 41 + 3 = 84, for 322 in all.
		System.Collections.Generic.Dictionary<string, int> kinds = new System.Collections.Generic.Dictionary<string, int>(322);
		kinds.Add(StringResolver.Decode("", 57386), 11);
		kinds.Add(StringResolver.Decode("", 59236), 12);
		kinds.Add(StringResolver.Decode("", 59105), 13);
		kinds.Add(StringResolver.Decode("", 60187), 14);
		kinds.Add(StringResolver.Decode("", 60600), 15);
		kinds.Add(StringResolver.Decode("", 58762), 16);
		kinds.Add(StringResolver.Decode("", 60787), 17);
		kinds.Add(StringResolver.Decode("", 61747), 18);
		kinds.Add(StringResolver.Decode("", 63682), 19);
		kinds.Add(StringResolver.Decode("", 59800), 20);
		kinds.Add(StringResolver.Decode("", 60179), 21);
		kinds.Add(StringResolver.Decode("", 60765), 22);
		kinds.Add(StringResolver.Decode("", 61314), 23);
		kinds.Add(StringResolver.Decode("", 60001), 24);
		kinds.Add(StringResolver.Decode("", 57761), 25);
		kinds.Add(StringResolver.Decode("", 58339), 26);
		kinds.Add(StringResolver.Decode("", 60232), 27);
		kinds.Add(StringResolver.Decode("", 60690), 28);
		kinds.Add(StringResolver.Decode("", 57436), 29);
		kinds.Add(StringResolver.Decode("", 63444), 30);
		kinds.Add(StringResolver.Decode("", 59816), 31);
		kinds.Add(StringResolver.Decode("", 57385), 32);
		kinds.Add(StringResolver.Decode("", 63525), 33);
		kinds.Add(StringResolver.Decode("", 57622), 34);
		kinds.Add(StringResolver.Decode("", 57568), 35);
		kinds.Add(StringResolver.Decode("", 58827), 36);
		kinds.Add(StringResolver.Decode("", 57711), 37);
		kinds.Add(StringResolver.Decode("", 57678), 38);
		kinds.Add(StringResolver.Decode("", 63684), 39);
		kinds.Add(StringResolver.Decode("", 60486), 40);
		kinds.Add(StringResolver.Decode("", 58610), 41);
		kinds.Add(StringResolver.Decode("", 58323), 42);
		kinds.Add(StringResolver.Decode("", 61780), 43);
		kinds.Add(StringResolver.Decode("", 63696), 44);
		kinds.Add(StringResolver.Decode("", 58408), 45);
		kinds.Add(StringResolver.Decode("", 61210), 46);
		kinds.Add(StringResolver.Decode("", 58291), 47);
		kinds.Add(StringResolver.Decode("", 59060), 48);
		kinds.Add(StringResolver.Decode("", 62972), 49);
		kinds.Add(StringResolver.Decode("", 62351), 50);
		kinds.Add(StringResolver.Decode("", 62162), 51);
		kinds.Add(StringResolver.Decode("", 62763), 52);
		kinds.Add(StringResolver.Decode("", 63575), 53);
		kinds.Add(StringResolver.Decode("", 57806), 54);
		kinds.Add(StringResolver.Decode("", 59959), 55);
		kinds.Add(StringResolver.Decode("", 63682), 56);
		kinds.Add(StringResolver.Decode("", 61944), 57);
		kinds.Add(StringResolver.Decode("", 63110), 58);
		kinds.Add(StringResolver.Decode("", 59188), 59);
		kinds.Add(StringResolver.Decode("", 60637), 60);
		kinds.Add(StringResolver.Decode("", 61150), 61);
		kinds.Add(StringResolver.Decode("", 60150), 62);
		kinds.Add(StringResolver.Decode("", 58817), 63);
		kinds.Add(StringResolver.Decode("", 58426), 64);
		kinds.Add(StringResolver.Decode("", 59098), 65);
		kinds.Add(StringResolver.Decode("", 59775), 66);
		kinds.Add(StringResolver.Decode("", 60822), 67);
		kinds.Add(StringResolver.Decode("", 61139), 68);
		kinds.Add(StringResolver.Decode("", 58074), 69);
		kinds.Add(StringResolver.Decode("", 57860), 70);
		kinds.Add(StringResolver.Decode("", 61008), 71);
		kinds.Add(StringResolver.Decode("", 59909), 72);
		kinds.Add(StringResolver.Decode("", 61568), 73);
		kinds.Add(StringResolver.Decode("", 61377), 74);
		kinds.Add(StringResolver.Decode("", 59779), 75);
		kinds.Add(StringResolver.Decode("", 60746), 76);
		kinds.Add(StringResolver.Decode("", 60307), 77);
		kinds.Add(StringResolver.Decode("", 60023), 78);
		kinds.Add(StringResolver.Decode("", 60086), 79);
		kinds.Add(StringResolver.Decode("", 61133), 80);
		kinds.Add(StringResolver.Decode("", 61129), 81);
		kinds.Add(StringResolver.Decode("", 57691), 82);
		kinds.Add(StringResolver.Decode("", 61941), 83);
		kinds.Add(StringResolver.Decode("", 58494), 84);
		kinds.Add(StringResolver.Decode("", 62307), 85);
		kinds.Add(StringResolver.Decode("", 61478), 86);
		kinds.Add(StringResolver.Decode("", 63607), 87);
		kinds.Add(StringResolver.Decode("", 57720), 88);
		kinds.Add(StringResolver.Decode("", 58944), 89);
		kinds.Add(StringResolver.Decode("", 63046), 90);
		kinds.Add(StringResolver.Decode("", 60327), 91);
		kinds.Add(StringResolver.Decode("", 59707), 92);
		kinds.Add(StringResolver.Decode("", 57535), 93);
		kinds.Add(StringResolver.Decode("", 59857), 94);
		kinds.Add(StringResolver.Decode("", 63658), 95);
		kinds.Add(StringResolver.Decode("", 60376), 96);
		kinds.Add(StringResolver.Decode("", 62098), 97);
		kinds.Add(StringResolver.Decode("", 62571), 98);
		kinds.Add(StringResolver.Decode("", 61867), 99);
		kinds.Add(StringResolver.Decode("", 61954), 100);
		kinds.Add(StringResolver.Decode("", 59943), 101);
		kinds.Add(StringResolver.Decode("", 60611), 102);
		kinds.Add(StringResolver.Decode("", 58423), 103);
		kinds.Add(StringResolver.Decode("", 60418), 104);
		kinds.Add(StringResolver.Decode("", 60207), 105);
		kinds.Add(StringResolver.Decode("", 58598), 106);
		kinds.Add(StringResolver.Decode("", 59042), 107);
		kinds.Add(StringResolver.Decode("", 61962), 108);
		kinds.Add(StringResolver.Decode("", 59558), 109);
		kinds.Add(StringResolver.Decode("", 63686), 110);
		kinds.Add(StringResolver.Decode("", 62001), 111);
		kinds.Add(StringResolver.Decode("", 59050), 112);
		kinds.Add(StringResolver.Decode("", 58277), 113);
		kinds.Add(StringResolver.Decode("", 58353), 114);
		kinds.Add(StringResolver.Decode("", 57697), 115);
		kinds.Add(StringResolver.Decode("", 62810), 116);
		kinds.Add(StringResolver.Decode("", 57802), 117);
		kinds.Add(StringResolver.Decode("", 59157), 118);
		kinds.Add(StringResolver.Decode("", 59142), 119);
		kinds.Add(StringResolver.Decode("", 62389), 120);
		kinds.Add(StringResolver.Decode("", 59038), 121);
		kinds.Add(StringResolver.Decode("", 58927), 122);
		kinds.Add(StringResolver.Decode("", 62391), 123);
		kinds.Add(StringResolver.Decode("", 58626), 124);
		kinds.Add(StringResolver.Decode("", 59278), 125);
		kinds.Add(StringResolver.Decode("", 63393), 126);
		kinds.Add(StringResolver.Decode("", 61857), 127);
		kinds.Add(StringResolver.Decode("", 59700), 128);
		kinds.Add(StringResolver.Decode("", 58151), 129);
		kinds.Add(StringResolver.Decode("", 61618), 130);
		kinds.Add(StringResolver.Decode("", 58652), 131);
		kinds.Add(StringResolver.Decode("", 62676), 132);
		kinds.Add(StringResolver.Decode("", 57391), 133);
		kinds.Add(StringResolver.Decode("", 58847), 134);
		kinds.Add(StringResolver.Decode("", 58321), 135);
		kinds.Add(StringResolver.Decode("", 60774), 136);
		kinds.Add(StringResolver.Decode("", 63065), 137);
		kinds.Add(StringResolver.Decode("", 60926), 138);
		kinds.Add(StringResolver.Decode("", 61241), 139);
		kinds.Add(StringResolver.Decode("", 57662), 140);
		kinds.Add(StringResolver.Decode("", 63459), 141);
		kinds.Add(StringResolver.Decode("", 62427), 142);
		kinds.Add(StringResolver.Decode("", 62314), 143);
		kinds.Add(StringResolver.Decode("", 61079), 144);
		kinds.Add(StringResolver.Decode("", 57507), 145);
		kinds.Add(StringResolver.Decode("", 61529), 146);
		kinds.Add(StringResolver.Decode("", 58404), 147);
		kinds.Add(StringResolver.Decode("", 61194), 148);
		kinds.Add(StringResolver.Decode("", 58590), 149);
		kinds.Add(StringResolver.Decode("", 59014), 150);
		kinds.Add(StringResolver.Decode("", 58207), 151);
		kinds.Add(StringResolver.Decode("", 57497), 152);
		kinds.Add(StringResolver.Decode("", 59536), 153);
		kinds.Add(StringResolver.Decode("", 63324), 154);
		kinds.Add(StringResolver.Decode("", 61183), 155);
		kinds.Add(StringResolver.Decode("", 62832), 156);
		kinds.Add(StringResolver.Decode("", 60871), 157);
		kinds.Add(StringResolver.Decode("", 63381), 158);
		kinds.Add(StringResolver.Decode("", 60013), 159);
		kinds.Add(StringResolver.Decode("", 61246), 160);
		kinds.Add(StringResolver.Decode("", 59774), 161);
		kinds.Add(StringResolver.Decode("", 63208), 162);
		kinds.Add(StringResolver.Decode("", 59082), 163);
		kinds.Add(StringResolver.Decode("", 61041), 164);
		kinds.Add(StringResolver.Decode("", 58193), 165);
		kinds.Add(StringResolver.Decode("", 60950), 166);
		kinds.Add(StringResolver.Decode("", 63630), 167);
		kinds.Add(StringResolver.Decode("", 59540), 168);
		kinds.Add(StringResolver.Decode("", 57870), 169);
		kinds.Add(StringResolver.Decode("", 62940), 170);
		kinds.Add(StringResolver.Decode("", 59801), 171);
		kinds.Add(StringResolver.Decode("", 63620), 172);
		kinds.Add(StringResolver.Decode("", 57829), 173);
		kinds.Add(StringResolver.Decode("", 58283), 174);
		kinds.Add(StringResolver.Decode("", 60239), 175);
		kinds.Add(StringResolver.Decode("", 62946), 176);
		kinds.Add(StringResolver.Decode("", 62150), 177);
		kinds.Add(StringResolver.Decode("", 61301), 178);
		kinds.Add(StringResolver.Decode("", 62908), 179);
		kinds.Add(StringResolver.Decode("", 63466), 180);
		kinds.Add(StringResolver.Decode("", 57471), 181);
		kinds.Add(StringResolver.Decode("", 58887), 182);
		kinds.Add(StringResolver.Decode("", 62427), 183);
		kinds.Add(StringResolver.Decode("", 60737), 184);
		kinds.Add(StringResolver.Decode("", 63397), 185);
		kinds.Add(StringResolver.Decode("", 61767), 186);
		kinds.Add(StringResolver.Decode("", 57391), 187);
		kinds.Add(StringResolver.Decode("", 59591), 188);
		kinds.Add(StringResolver.Decode("", 57459), 189);
		kinds.Add(StringResolver.Decode("", 62835), 190);
		kinds.Add(StringResolver.Decode("", 59844), 191);
		kinds.Add(StringResolver.Decode("", 60636), 192);
		kinds.Add(StringResolver.Decode("", 58034), 193);
		kinds.Add(StringResolver.Decode("", 61096), 194);
		kinds.Add(StringResolver.Decode("", 57948), 195);
		kinds.Add(StringResolver.Decode("", 62242), 196);
		kinds.Add(StringResolver.Decode("", 60068), 197);
		kinds.Add(StringResolver.Decode("", 59667), 198);
		kinds.Add(StringResolver.Decode("", 58632), 199);
		kinds.Add(StringResolver.Decode("", 59774), 200);
		kinds.Add(StringResolver.Decode("", 58997), 201);
		kinds.Add(StringResolver.Decode("", 62109), 202);
		kinds.Add(StringResolver.Decode("", 63362), 203);
		kinds.Add(StringResolver.Decode("", 63351), 204);
		kinds.Add(StringResolver.Decode("", 62793), 205);
		kinds.Add(StringResolver.Decode("", 58449), 206);
		kinds.Add(StringResolver.Decode("", 59664), 207);
		kinds.Add(StringResolver.Decode("", 57538), 208);
		kinds.Add(StringResolver.Decode("", 58382), 209);
		kinds.Add(StringResolver.Decode("", 57828), 210);
		kinds.Add(StringResolver.Decode("", 63046), 211);
		kinds.Add(StringResolver.Decode("", 61205), 212);
		kinds.Add(StringResolver.Decode("", 57964), 213);
		kinds.Add(StringResolver.Decode("", 59916), 214);
		kinds.Add(StringResolver.Decode("", 61236), 215);
		kinds.Add(StringResolver.Decode("", 61802), 216);
		kinds.Add(StringResolver.Decode("", 62913), 217);
		kinds.Add(StringResolver.Decode("", 59778), 218);
		kinds.Add(StringResolver.Decode("", 61394), 219);
		kinds.Add(StringResolver.Decode("", 58186), 220);
		kinds.Add(StringResolver.Decode("", 62869), 221);
		kinds.Add(StringResolver.Decode("", 62953), 222);
		kinds.Add(StringResolver.Decode("", 60736), 223);
		kinds.Add(StringResolver.Decode("", 58215), 224);
		kinds.Add(StringResolver.Decode("", 61510), 225);
		kinds.Add(StringResolver.Decode("", 59474), 226);
		kinds.Add(StringResolver.Decode("", 62824), 227);
		kinds.Add(StringResolver.Decode("", 62670), 228);
		kinds.Add(StringResolver.Decode("", 60001), 229);
		kinds.Add(StringResolver.Decode("", 62156), 230);
		kinds.Add(StringResolver.Decode("", 58374), 231);
		kinds.Add(StringResolver.Decode("", 60443), 232);
		kinds.Add(StringResolver.Decode("", 62706), 233);
		kinds.Add(StringResolver.Decode("", 62586), 234);
		kinds.Add(StringResolver.Decode("", 60847), 235);
		kinds.Add(StringResolver.Decode("", 63003), 236);
		kinds.Add(StringResolver.Decode("", 63138), 237);
		kinds.Add(StringResolver.Decode("", 61434), 238);
		kinds.Add(StringResolver.Decode("", 61466), 239);
		kinds.Add(StringResolver.Decode("", 60246), 240);
		kinds.Add(StringResolver.Decode("", 58822), 241);
		kinds.Add(StringResolver.Decode("", 62941), 242);
		kinds.Add(StringResolver.Decode("", 60504), 243);
		kinds.Add(StringResolver.Decode("", 57403), 244);
		kinds.Add(StringResolver.Decode("", 62029), 245);
		kinds.Add(StringResolver.Decode("", 60978), 246);
		kinds.Add(StringResolver.Decode("", 62864), 247);
		kinds.Add(StringResolver.Decode("", 63199), 248);
		// From here the kinds skip the values that NextToken's switch assigns directly (252–255,
		// 265–266, 268–270, 274–282, 310, 352–360), so kinds from this table and kinds from
		// operator states share no value.
		kinds.Add(StringResolver.Decode("", 57738), 256);
		kinds.Add(StringResolver.Decode("", 58740), 257);
		kinds.Add(StringResolver.Decode("", 59615), 258);
		kinds.Add(StringResolver.Decode("", 59905), 259);
		kinds.Add(StringResolver.Decode("", 61077), 260);
		kinds.Add(StringResolver.Decode("", 63247), 261);
		kinds.Add(StringResolver.Decode("", 62489), 262);
		kinds.Add(StringResolver.Decode("", 62735), 263);
		kinds.Add(StringResolver.Decode("", 58966), 264);
		kinds.Add(StringResolver.Decode("", 60893), 267);
		kinds.Add(StringResolver.Decode("", 62110), 271);
		kinds.Add(StringResolver.Decode("", 62450), 272);
		kinds.Add(StringResolver.Decode("", 61694), 273);
		kinds.Add(StringResolver.Decode("", 60916), 283);
		kinds.Add(StringResolver.Decode("", 60637), 284);
		kinds.Add(StringResolver.Decode("", 58993), 285);
		kinds.Add(StringResolver.Decode("", 63528), 286);
		kinds.Add(StringResolver.Decode("", 58098), 287);
		kinds.Add(StringResolver.Decode("", 62513), 288);
		kinds.Add(StringResolver.Decode("", 59210), 289);
		kinds.Add(StringResolver.Decode("", 60724), 290);
		kinds.Add(StringResolver.Decode("", 57665), 291);
		kinds.Add(StringResolver.Decode("", 58546), 292);
		kinds.Add(StringResolver.Decode("", 62550), 293);
		kinds.Add(StringResolver.Decode("", 58974), 294);
		kinds.Add(StringResolver.Decode("", 60634), 295);
		kinds.Add(StringResolver.Decode("", 63387), 296);
		kinds.Add(StringResolver.Decode("", 63133), 297);
		kinds.Add(StringResolver.Decode("", 61358), 298);
		kinds.Add(StringResolver.Decode("", 58043), 299);
		kinds.Add(StringResolver.Decode("", 60563), 300);
		kinds.Add(StringResolver.Decode("", 62384), 301);
		kinds.Add(StringResolver.Decode("", 61985), 302);
		kinds.Add(StringResolver.Decode("", 59486), 303);
		kinds.Add(StringResolver.Decode("", 58811), 304);
		kinds.Add(StringResolver.Decode("", 62414), 305);
		kinds.Add(StringResolver.Decode("", 59783), 306);
		kinds.Add(StringResolver.Decode("", 58632), 307);
		kinds.Add(StringResolver.Decode("", 61806), 308);
		kinds.Add(StringResolver.Decode("", 61043), 309);
		kinds.Add(StringResolver.Decode("", 59849), 311);
		kinds.Add(StringResolver.Decode("", 61909), 312);
		kinds.Add(StringResolver.Decode("", 61359), 313);
		kinds.Add(StringResolver.Decode("", 63251), 314);
		kinds.Add(StringResolver.Decode("", 61562), 315);
		kinds.Add(StringResolver.Decode("", 60145), 316);
		kinds.Add(StringResolver.Decode("", 60743), 317);
		kinds.Add(StringResolver.Decode("", 63627), 318);
		kinds.Add(StringResolver.Decode("", 58153), 319);
		kinds.Add(StringResolver.Decode("", 58825), 320);
		kinds.Add(StringResolver.Decode("", 62453), 321);
		kinds.Add(StringResolver.Decode("", 58607), 322);
		kinds.Add(StringResolver.Decode("", 63715), 323);
		kinds.Add(StringResolver.Decode("", 60261), 324);
		kinds.Add(StringResolver.Decode("", 60305), 325);
		kinds.Add(StringResolver.Decode("", 63324), 326);
		kinds.Add(StringResolver.Decode("", 63392), 327);
		kinds.Add(StringResolver.Decode("", 58791), 328);
		kinds.Add(StringResolver.Decode("", 63264), 329);
		kinds.Add(StringResolver.Decode("", 59400), 330);
		kinds.Add(StringResolver.Decode("", 62948), 331);
		kinds.Add(StringResolver.Decode("", 61651), 332);
		kinds.Add(StringResolver.Decode("", 58876), 333);
		kinds.Add(StringResolver.Decode("", 63147), 334);
		kinds.Add(StringResolver.Decode("", 60652), 335);
		kinds.Add(StringResolver.Decode("", 58295), 336);
		kinds.Add(StringResolver.Decode("", 59065), 337);
		kinds.Add(StringResolver.Decode("", 59044), 338);
		kinds.Add(StringResolver.Decode("", 62693), 339);
		kinds.Add(StringResolver.Decode("", 63543), 340);
		kinds.Add(StringResolver.Decode("", 58472), 341);
		kinds.Add(StringResolver.Decode("", 63386), 342);
		kinds.Add(StringResolver.Decode("", 63072), 343);
		kinds.Add(StringResolver.Decode("", 59936), 344);
		kinds.Add(StringResolver.Decode("", 61975), 345);
		kinds.Add(StringResolver.Decode("", 62209), 346);
		kinds.Add(StringResolver.Decode("", 63288), 347);
		kinds.Add(StringResolver.Decode("", 58473), 348);
		kinds.Add(StringResolver.Decode("", 59633), 349);
		kinds.Add(StringResolver.Decode("", 59668), 350);
		kinds.Add(StringResolver.Decode("", 59234), 351);
		kinds.Add(StringResolver.Decode("", 60723), 361);
		kinds.Add(StringResolver.Decode("", 63186), 362);
		kinds.Add(StringResolver.Decode("", 58003), 363);
		return kinds;
	}
	/// <summary>
	/// Built from Decode arguments that also key CreateLiteralKinds, in the same order. It is a
	/// separate static array and is never read by CheckLiteral.
	/// </summary>
	private static string[] keywords = new string[]{
		StringResolver.Decode("", 57386),
		StringResolver.Decode("", 59236),
		StringResolver.Decode("", 59105),
		StringResolver.Decode("", 60187),
		StringResolver.Decode("", 60600),
		StringResolver.Decode("", 58762),
		StringResolver.Decode("", 60787),
		StringResolver.Decode("", 61747),
		StringResolver.Decode("", 63682),
		StringResolver.Decode("", 59800),
		StringResolver.Decode("", 60179),
		StringResolver.Decode("", 60765),
		StringResolver.Decode("", 61314),
		StringResolver.Decode("", 60001),
		StringResolver.Decode("", 57761),
		StringResolver.Decode("", 58339),
		StringResolver.Decode("", 60232),
		StringResolver.Decode("", 60690),
		StringResolver.Decode("", 57436),
		StringResolver.Decode("", 63444),
		StringResolver.Decode("", 59816),
		StringResolver.Decode("", 57385),
		StringResolver.Decode("", 63525),
		StringResolver.Decode("", 57622),
		StringResolver.Decode("", 57568),
		StringResolver.Decode("", 58827),
		StringResolver.Decode("", 57711),
		StringResolver.Decode("", 57678),
		StringResolver.Decode("", 63684),
		StringResolver.Decode("", 60486),
		StringResolver.Decode("", 58610),
		StringResolver.Decode("", 58323),
		StringResolver.Decode("", 61780),
		StringResolver.Decode("", 63696),
		StringResolver.Decode("", 58408),
		StringResolver.Decode("", 61210),
		StringResolver.Decode("", 58291),
		StringResolver.Decode("", 59060),
		StringResolver.Decode("", 62972),
		StringResolver.Decode("", 62351),
		StringResolver.Decode("", 62162),
		StringResolver.Decode("", 62763),
		StringResolver.Decode("", 63575),
		StringResolver.Decode("", 57806),
		StringResolver.Decode("", 59959),
		StringResolver.Decode("", 63682),
		StringResolver.Decode("", 61944),
		StringResolver.Decode("", 63110),
		StringResolver.Decode("", 59188),
		StringResolver.Decode("", 60637),
		StringResolver.Decode("", 61150),
		StringResolver.Decode("", 60150),
		StringResolver.Decode("", 58817),
		StringResolver.Decode("", 58426),
		StringResolver.Decode("", 59098),
		StringResolver.Decode("", 59775),
		StringResolver.Decode("", 60822),
		StringResolver.Decode("", 61139),
		StringResolver.Decode("", 58074),
		StringResolver.Decode("", 57860),
		StringResolver.Decode("", 61008),
		StringResolver.Decode("", 59909),
		StringResolver.Decode("", 61568),
		StringResolver.Decode("", 61377),
		StringResolver.Decode("", 59779),
		StringResolver.Decode("", 60746),
		StringResolver.Decode("", 60307),
		StringResolver.Decode("", 60023),
		StringResolver.Decode("", 60086),
		StringResolver.Decode("", 61133),
		StringResolver.Decode("", 61129),
		StringResolver.Decode("", 57691),
		StringResolver.Decode("", 61941),
		StringResolver.Decode("", 58494),
		StringResolver.Decode("", 62307),
		StringResolver.Decode("", 61478),
		StringResolver.Decode("", 63607),
		StringResolver.Decode("", 57720),
		StringResolver.Decode("", 58944),
		StringResolver.Decode("", 63046),
		StringResolver.Decode("", 60327),
		StringResolver.Decode("", 59707),
		StringResolver.Decode("", 57535),
		StringResolver.Decode("", 59857),
		StringResolver.Decode("", 63658),
		StringResolver.Decode("", 60376),
		StringResolver.Decode("", 62098),
		StringResolver.Decode("", 62571),
		StringResolver.Decode("", 61867),
		StringResolver.Decode("", 61954),
		StringResolver.Decode("", 59943),
		StringResolver.Decode("", 60611),
		StringResolver.Decode("", 58423),
		StringResolver.Decode("", 60418),
		StringResolver.Decode("", 60207),
		StringResolver.Decode("", 58598),
		StringResolver.Decode("", 59042),
		StringResolver.Decode("", 61962),
		StringResolver.Decode("", 59558),
		StringResolver.Decode("", 63686),
		StringResolver.Decode("", 62001),
		StringResolver.Decode("", 59050),
		StringResolver.Decode("", 58277),
		StringResolver.Decode("", 58353),
		StringResolver.Decode("", 57697),
		StringResolver.Decode("", 62810),
		StringResolver.Decode("", 57802),
		StringResolver.Decode("", 59157),
		StringResolver.Decode("", 59142),
		StringResolver.Decode("", 62389),
		StringResolver.Decode("", 59038),
		StringResolver.Decode("", 58927),
		StringResolver.Decode("", 62391),
		StringResolver.Decode("", 58626),
		StringResolver.Decode("", 59278),
		StringResolver.Decode("", 63393),
		StringResolver.Decode("", 61857),
		StringResolver.Decode("", 59700),
		StringResolver.Decode("", 58151),
		StringResolver.Decode("", 61618),
		StringResolver.Decode("", 58652),
		StringResolver.Decode("", 62676),
		StringResolver.Decode("", 57391),
		StringResolver.Decode("", 58847),
		StringResolver.Decode("", 58321),
		StringResolver.Decode("", 60774),
		StringResolver.Decode("", 63065),
		StringResolver.Decode("", 60926),
		StringResolver.Decode("", 61241),
		StringResolver.Decode("", 57662),
		StringResolver.Decode("", 63459),
		StringResolver.Decode("", 62427),
		StringResolver.Decode("", 62314),
		StringResolver.Decode("", 61079),
		StringResolver.Decode("", 57507),
		StringResolver.Decode("", 61529),
		StringResolver.Decode("", 58404),
		StringResolver.Decode("", 61194),
		StringResolver.Decode("", 58590),
		StringResolver.Decode("", 59014),
		StringResolver.Decode("", 58207),
		StringResolver.Decode("", 57497),
		StringResolver.Decode("", 59536),
		StringResolver.Decode("", 63324),
		StringResolver.Decode("", 61183),
		StringResolver.Decode("", 62832),
		StringResolver.Decode("", 60871),
		StringResolver.Decode("", 63381),
		StringResolver.Decode("", 60013),
		StringResolver.Decode("", 61246),
		StringResolver.Decode("", 59774),
		StringResolver.Decode("", 63208),
		StringResolver.Decode("", 59082),
		StringResolver.Decode("", 61041),
		StringResolver.Decode("", 58193),
		StringResolver.Decode("", 60950),
		StringResolver.Decode("", 63630),
		StringResolver.Decode("", 59540),
		StringResolver.Decode("", 57870),
		StringResolver.Decode("", 62940),
		StringResolver.Decode("", 59801),
		StringResolver.Decode("", 63620),
		StringResolver.Decode("", 57829),
		StringResolver.Decode("", 58283),
		StringResolver.Decode("", 60239),
		StringResolver.Decode("", 62946),
		StringResolver.Decode("", 62150),
		StringResolver.Decode("", 61301),
		StringResolver.Decode("", 62908),
		StringResolver.Decode("", 63466),
		StringResolver.Decode("", 57471),
		StringResolver.Decode("", 58887),
		StringResolver.Decode("", 62427),
		StringResolver.Decode("", 60737),
		StringResolver.Decode("", 63397),
		StringResolver.Decode("", 61767),
		StringResolver.Decode("", 57391),
		StringResolver.Decode("", 59591),
		StringResolver.Decode("", 57459),
		StringResolver.Decode("", 62835),
		StringResolver.Decode("", 59844),
		StringResolver.Decode("", 60636),
		StringResolver.Decode("", 58034),
		StringResolver.Decode("", 61096),
		StringResolver.Decode("", 57948),
		StringResolver.Decode("", 62242),
		StringResolver.Decode("", 60068),
		StringResolver.Decode("", 59667),
		StringResolver.Decode("", 58632),
		StringResolver.Decode("", 59774),
		StringResolver.Decode("", 58997),
		StringResolver.Decode("", 62109),
		StringResolver.Decode("", 63362),
		StringResolver.Decode("", 63351),
		StringResolver.Decode("", 62793),
		StringResolver.Decode("", 58449),
		StringResolver.Decode("", 59664),
		StringResolver.Decode("", 57538),
		StringResolver.Decode("", 58382),
		StringResolver.Decode("", 57828),
		StringResolver.Decode("", 63046),
		StringResolver.Decode("", 61205),
		StringResolver.Decode("", 57964),
		StringResolver.Decode("", 59916),
		StringResolver.Decode("", 61236),
		StringResolver.Decode("", 61802),
		StringResolver.Decode("", 62913),
		StringResolver.Decode("", 59778),
		StringResolver.Decode("", 61394),
		StringResolver.Decode("", 58186),
		StringResolver.Decode("", 62869),
		StringResolver.Decode("", 62953),
		StringResolver.Decode("", 60736),
		StringResolver.Decode("", 58215),
		StringResolver.Decode("", 61510),
		StringResolver.Decode("", 59474),
		StringResolver.Decode("", 62824),
		StringResolver.Decode("", 62670),
		StringResolver.Decode("", 60001),
		StringResolver.Decode("", 62156),
		StringResolver.Decode("", 58374),
		StringResolver.Decode("", 60443),
		StringResolver.Decode("", 62706),
		StringResolver.Decode("", 62586),
		StringResolver.Decode("", 60847),
		StringResolver.Decode("", 63003),
		StringResolver.Decode("", 63138),
		StringResolver.Decode("", 61434),
		StringResolver.Decode("", 61466),
		StringResolver.Decode("", 60246),
		StringResolver.Decode("", 58822),
		StringResolver.Decode("", 62941),
		StringResolver.Decode("", 60504),
		StringResolver.Decode("", 57403),
		StringResolver.Decode("", 62029),
		StringResolver.Decode("", 60978),
		StringResolver.Decode("", 62864),
		StringResolver.Decode("", 63199),
		StringResolver.Decode("", 57738),
		StringResolver.Decode("", 58740),
		StringResolver.Decode("", 59615),
		StringResolver.Decode("", 59905),
		StringResolver.Decode("", 61077),
		StringResolver.Decode("", 63247),
		StringResolver.Decode("", 62489),
		StringResolver.Decode("", 62735),
		StringResolver.Decode("", 58966),
		StringResolver.Decode("", 60893),
		StringResolver.Decode("", 62110),
		StringResolver.Decode("", 62450),
		StringResolver.Decode("", 61694),
		StringResolver.Decode("", 60637),
		StringResolver.Decode("", 58993),
		StringResolver.Decode("", 63528),
		StringResolver.Decode("", 58098),
		StringResolver.Decode("", 62513),
		StringResolver.Decode("", 59210),
		StringResolver.Decode("", 60724),
		StringResolver.Decode("", 57665),
		StringResolver.Decode("", 58546),
		StringResolver.Decode("", 62550),
		StringResolver.Decode("", 58974),
		StringResolver.Decode("", 60634),
		StringResolver.Decode("", 63387),
		StringResolver.Decode("", 63133),
		StringResolver.Decode("", 61358),
		StringResolver.Decode("", 58043),
		StringResolver.Decode("", 60563),
		StringResolver.Decode("", 62384),
		StringResolver.Decode("", 61985),
		StringResolver.Decode("", 59486),
		StringResolver.Decode("", 58811),
		StringResolver.Decode("", 62414),
		StringResolver.Decode("", 59783),
		StringResolver.Decode("", 58632),
		StringResolver.Decode("", 61806),
		StringResolver.Decode("", 61043),
		StringResolver.Decode("", 59849),
		StringResolver.Decode("", 61909),
		StringResolver.Decode("", 61359),
		StringResolver.Decode("", 63251),
		StringResolver.Decode("", 61562),
		StringResolver.Decode("", 60145),
		StringResolver.Decode("", 60743),
		StringResolver.Decode("", 63627),
		StringResolver.Decode("", 58153),
		StringResolver.Decode("", 58825),
		StringResolver.Decode("", 62453),
		StringResolver.Decode("", 58607),
		StringResolver.Decode("", 63715),
		StringResolver.Decode("", 60261),
		StringResolver.Decode("", 60305),
		StringResolver.Decode("", 63324),
		StringResolver.Decode("", 63392),
		StringResolver.Decode("", 58791),
		StringResolver.Decode("", 63264),
		StringResolver.Decode("", 59400),
		StringResolver.Decode("", 62948),
		StringResolver.Decode("", 61651),
		StringResolver.Decode("", 58876),
		StringResolver.Decode("", 63147),
		StringResolver.Decode("", 60652),
		StringResolver.Decode("", 58295),
		StringResolver.Decode("", 59065),
		StringResolver.Decode("", 59044),
		StringResolver.Decode("", 62693),
		StringResolver.Decode("", 63543),
		StringResolver.Decode("", 58472),
		StringResolver.Decode("", 63386),
		StringResolver.Decode("", 63072),
		StringResolver.Decode("", 59936),
		StringResolver.Decode("", 61975),
		StringResolver.Decode("", 62209),
		StringResolver.Decode("", 63288),
		StringResolver.Decode("", 58473),
		StringResolver.Decode("", 59633),
		StringResolver.Decode("", 59668),
		StringResolver.Decode("", 59234),
		StringResolver.Decode("", 60723),
		StringResolver.Decode("", 63186),
		StringResolver.Decode("", 58003)}
	;
	/// <summary>
	/// Returns the static array itself, not a copy, so any change a caller makes to its elements is
	/// seen by every later caller.
	/// </summary>
	public override string[] GetKeywords()
	{
		return keywords;
	}
	/// <summary>
	/// Produces one token for each call. It skips ignored characters, tries the comment readers,
	/// records the start position, and then runs the state machine. Each step appends valCh to the
	/// token text and advances, while the tests inspect ch. A case either jumps to the next state
	/// with goto or sets a kind and breaks, so the token ends at the first character that no
	/// transition accepts. That character is left as the start of the next token.
	/// </summary>
	public override CyviNix.SyveVio.Token NextToken()
	{
		// The loop stops at code -1 before indexing ignore, so end of input is never used as an
		// index.
		if (this.ch != -1 && this.AllowSpaces) {
			while (this.ch != -1 && this.ignore[this.ch]) {
				this.NextCh();
			}
		}
		CyviNix.SyveVio.Token result;
		// Each reader returns null when the current character does not start its comment, so the
		// next reader is tried. A non-null result is returned at once as a token with comment set.
		if (this.AllowComments) {
			result = null;
			// ReadSlashComment rewinds when '/' is not followed by '*', so ch is '/' again here
			// and the checks for '-' and '#' fail, letting the '/' reach operator state 67.
			if (this.ch == (char)47) {
				result = this.ReadSlashComment();
			}
			if (result != null) {
				return result;
			}
			if (this.ch == (char)45) {
				result = this.ReadDashComment();
			}
			if (result != null) {
				return result;
			}
			if (this.ch == (char)35) {
				result = this.ReadHashComment();
			}
			if (result != null) {
				return result;
			}
		}
		// Position is recorded before the first character is consumed, so line, col and pos point
		// at the token's first character.
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		CyviNix.SyveVio.Token t = new CyviNix.SyveVio.Token();
		t.pos.pos = this.pos;
		// Columns are 1-based. With pos 10 and lineStart 7 the token starts in column 4.
		t.pos.col = this.pos - this.lineStart + 1;
		t.pos.line = this.line;
		int state;
		// End of input gets state -1 so that start is not indexed with it. The switch then yields
		// eofSym, and the appended valCh becomes the token text.
		if (this.ch == CyviNix.SyveVio.Helpers.EOF) {
			state = -1;
		} else {
			state = (int)this.start[this.ch];
		}
		// Every state below is entered with the first character already appended and consumed.
		// Cases test only what follows.
		sb.Append(this.valCh);
		this.NextCh();
		switch (state) {
			case -1:
				t.kind = CyviNix.SyveVio.Helpers.eofSym;
				break;
			// Error state for characters mapped to 0: the token is just that one character with
			// kind 364.
			case 0:
				t.kind = 364;
				break;
			// Reached from state 78 after ".digit": takes the rest of the fraction digits, and a
			// lowercase 'e' moves to the exponent states. ".5" ends here as kind 2, and ".5e"
			// continues in state 2.
			case 1: {
					while (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					if (this.ch == (char)101) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 2;
					}
					t.kind = 2;
				}
				break;
			// Just after 'e': a digit or a sign must follow. ".5e" followed by anything else ends
			// as kind 364 with value ".5e".
			case 2: {
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 4;
					}
					if (this.ch == (char)43 || this.ch == (char)45) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 3;
					}
					t.kind = 364;
				}
				break;
			// A sign was taken, so at least one digit must come next. ".5e+" alone is kind 364.
			case 3: {
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 4;
					}
					t.kind = 364;
				}
				break;
			// Accepting state for the exponent digits: takes every further digit and ends as kind
			// 2.
			case 4: {
					while (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					t.kind = 2;
				}
				break;
			// The same exponent check for integers: reached from states 42 and 43 when 'e' follows
			// the digits directly, e.g. "12e3" takes 1, 2, then e, then 3 in state 7 for kind 2.
			case 5: {
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 7;
					}
					if (this.ch == (char)43 || this.ch == (char)45) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 6;
					}
					t.kind = 364;
				}
				break;
			// Sign after an integer's 'e'. "12e-" with no digit after it ends as kind 364.
			case 6: {
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 7;
					}
					t.kind = 364;
				}
				break;
			// Exponent digits after an integer mantissa, accepted as kind 2.
			case 7: {
					while (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					t.kind = 2;
				}
				break;
			// After '{': at most one whitespace character (tab, LF, CR or space) is allowed before
			// the 't' or 'd' tag. State 9 does not loop on whitespace, so "{  d" with two spaces
			// fails with kind 364.
			case 8: {
					if (this.ch >= (char)9 && this.ch <= (char)10 || this.ch == (char)13 || this.ch == (char)32) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 9;
					}
					//test t
					if (this.ch == (char)116) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 47;
					}
					//test d
					if (this.ch == (char)100) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 10;
					}
					t.kind = 364;
				}
				break;
			// After the single whitespace character, the tag letter must come next.
			case 9: {
					//test t
					if (this.ch == (char)116) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 47;
					}
					//test d
					if (this.ch == (char)100) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 10;
					}
					t.kind = 364;
				}
				break;
			// Reached after "d" or "ts". One optional whitespace character, then either the
			// opening quote or an 'n' prefix before it.
			case 10: {
					if (this.ch >= (char)9 && this.ch <= (char)10 || this.ch == (char)13 || this.ch == (char)32) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 11;
					}
					//test '
					if (this.ch == (char)39) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 13;
					}
					//test n
					if (this.ch == (char)110) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 12;
					}
					t.kind = 364;
				}
				break;
			// Whitespace has been taken, so only the quote or the 'n' prefix may follow.
			case 11: {
					//test '
					if (this.ch == (char)39) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 13;
					}
					//test n
					if (this.ch == (char)110) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 12;
					}
					t.kind = 364;
				}
				break;
			// After the 'n' prefix the quote must follow at once.
			case 12: {
					//test '
					if (this.ch == (char)39) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 13;
					}
					t.kind = 364;
				}
				break;
			// Body of the quoted value: takes every character up to the next '\''. If input ends
			// first, the token is kind 364 holding all that was read.
			case 13: {
					while (this.ch != (char)39 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test '
					if (this.ch == (char)39) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 14;
					}
					t.kind = 364;
				}
				break;
			// After a closing quote: one optional whitespace character before '}', the '}' itself,
			// or a second quote. The doubled quote goes to state 16, so "{d 'a''b'}" stays one
			// token.
			case 14: {
					if (this.ch >= (char)9 && this.ch <= (char)10 || this.ch == (char)13 || this.ch == (char)32) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 15;
					}
					//test }
					if (this.ch == (char)125) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 17;
					}
					//test '
					if (this.ch == (char)39) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 16;
					}
					t.kind = 364;
				}
				break;
			// Whitespace has already followed the closing quote, so only '}' can end the form
			// here.
			case 15: {
					//test }
					if (this.ch == (char)125) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 17;
					}
					t.kind = 364;
				}
				break;
			// Continues the value after a doubled quote and returns to state 14 at the next quote,
			// so any number of doubled quotes can appear.
			case 16: {
					while (this.ch != (char)39 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test '
					if (this.ch == (char)39) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 14;
					}
					t.kind = 364;
				}
				break;
			// Full brace form read, e.g. "{ts 'x'}": '{' → 8, 't' → 47, 's' → 10, ' ' → 11, '\'' →
			// 13, 'x', '\'' → 14, '}' → 17, kind 3.
			case 17: {
					t.kind = 3;
				}
				break;
			// Word-like token: takes code 0, '$', digits, A–Z, '_', a–z and every code from 126
			// up, which includes '~' and all non-ASCII characters. A token starting with any other
			// default-mapped character still begins here, since the first character is not tested.
			case 18: {
					while (this.ch == (char)0 || this.ch == (char)36 || this.ch >= (char)48 && this.ch <= (char)57 || this.ch >= (char)65 && this.ch <= (char)90 || this.ch == (char)95 || this.ch >= (char)97 && this.ch <= (char)122 || this.ch >= (char)126) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					t.kind = 4;
					t.val = sb.ToString();
					// CheckLiteral may replace kind 4 with a table kind when the lowercased text
					// is a key.
					this.CheckLiteral(t);
					// Returns here instead of breaking, because t.val is already set and
					// CheckLiteral has run. The shared t.val assignment after the switch is
					// skipped.
					return t;
				}
			// Backtick-quoted text: reads to the next '`'. If input ends before it, the token is
			// kind 364.
			case 19: {
					while (this.ch != (char)96 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 20;
					}
					t.kind = 364;
				}
				break;
			// A second backtick right after a closing one is a doubled backtick, so reading goes
			// on in state 21. Any other character ends the token as kind 5 with both backticks
			// kept in the value, e.g. "`a``b`" is a single token.
			case 20: {
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 21;
					}
					t.kind = 5;
				}
				break;
			// Continues backtick text after a doubled backtick and goes back to state 20 at the
			// next '`'.
			case 21: {
					while (this.ch != (char)96 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 20;
					}
					t.kind = 364;
				}
				break;
			// After "0x" at least one hex digit must follow. Only digits and lowercase a–f are
			// accepted, so "0x" alone or "0xG" ends as kind 364 with value "0x".
			case 22: {
					if (this.ch >= (char)48 && this.ch <= (char)57 || this.ch >= (char)97 && this.ch <= (char)102) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 23;
					}
					t.kind = 364;
				}
				break;
			// Hex digits run to the first character outside 0–9 and a–f. "0x1F" gives "0x1" as
			// kind 6, and "F" then starts a new word token.
			case 23: {
					while (this.ch >= (char)48 && this.ch <= (char)57 || this.ch >= (char)97 && this.ch <= (char)102) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					t.kind = 6;
				}
				break;
			// Single-quoted text with the same close-then-check pattern as the backtick states:
			// state 25 ends the token as kind 7 unless another '\'' follows, and state 26 reads
			// the text after a doubled quote. "'it''s'" is one kind-7 token.
			case 24: {
					while (this.ch != (char)39 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test '
					if (this.ch == (char)39) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 25;
					}
					t.kind = 364;
				}
				break;
			case 25: {
					//test '
					if (this.ch == (char)39) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 26;
					}
					t.kind = 7;
				}
				break;
			case 26: {
					while (this.ch != (char)39 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test '
					if (this.ch == (char)39) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 25;
					}
					t.kind = 364;
				}
				break;
			// Double-quoted text follows the same three-state pattern and also ends as kind 7, so
			// a caller cannot tell the two quote styles apart by kind alone.
			case 27: {
					while (this.ch != (char)34 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test "
					if (this.ch == (char)34) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 28;
					}
					t.kind = 364;
				}
				break;
			case 28: {
					//test "
					if (this.ch == (char)34) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 29;
					}
					t.kind = 7;
				}
				break;
			case 29: {
					while (this.ch != (char)34 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test "
					if (this.ch == (char)34) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 28;
					}
					t.kind = 364;
				}
				break;
			// Name after '?' made of identifier characters, using the same character set as state
			// 18. It ends as kind 8, and CheckLiteral is not applied.
			case 30: {
					while (this.ch == (char)0 || this.ch == (char)36 || this.ch >= (char)48 && this.ch <= (char)57 || this.ch >= (char)65 && this.ch <= (char)90 || this.ch == (char)95 || this.ch >= (char)97 && this.ch <= (char)122 || this.ch >= (char)126) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					t.kind = 8;
				}
				break;
			// Backtick-quoted name after '?', e.g. "?`a b`", with the same doubled-backtick
			// handling. It ends as kind 8 once no further backtick follows.
			case 31: {
					while (this.ch != (char)96 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 32;
					}
					t.kind = 364;
				}
				break;
			case 32: {
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 33;
					}
					t.kind = 8;
				}
				break;
			case 33: {
					while (this.ch != (char)96 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 32;
					}
					t.kind = 364;
				}
				break;
			// Name after ':' with identifier characters, giving kind 9. The same set as state 18,
			// without the CheckLiteral step.
			case 34: {
					while (this.ch == (char)0 || this.ch == (char)36 || this.ch >= (char)48 && this.ch <= (char)57 || this.ch >= (char)65 && this.ch <= (char)90 || this.ch == (char)95 || this.ch >= (char)97 && this.ch <= (char)122 || this.ch >= (char)126) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					t.kind = 9;
				}
				break;
			// Backtick-quoted name after ':', ending as kind 9 in state 36.
			case 35: {
					while (this.ch != (char)96 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 36;
					}
					t.kind = 364;
				}
				break;
			case 36: {
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 37;
					}
					t.kind = 9;
				}
				break;
			case 37: {
					while (this.ch != (char)96 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 36;
					}
					t.kind = 364;
				}
				break;
			// Name after '@' with identifier characters, giving kind 10.
			case 38: {
					while (this.ch == (char)0 || this.ch == (char)36 || this.ch >= (char)48 && this.ch <= (char)57 || this.ch >= (char)65 && this.ch <= (char)90 || this.ch == (char)95 || this.ch >= (char)97 && this.ch <= (char)122 || this.ch >= (char)126) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					t.kind = 10;
				}
				break;
			// Backtick-quoted name after '@', ending as kind 10 in state 40.
			case 39: {
					while (this.ch != (char)96 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 40;
					}
					t.kind = 364;
				}
				break;
			case 40: {
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 41;
					}
					t.kind = 10;
				}
				break;
			case 41: {
					while (this.ch != (char)96 && this.ch != CyviNix.SyveVio.Helpers.EOF) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 40;
					}
					t.kind = 364;
				}
				break;
			// Integer digits. A '.' moves to the fraction states, and a lowercase 'e' to the
			// exponent states. Otherwise the token is kind 1, e.g. "42". "12." with no digit after
			// the dot ends in state 48 as kind 2.
			case 42: {
					while (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					if (this.ch == (char)46) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 48;
					}
					if (this.ch == (char)101) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 5;
					}
					t.kind = 1;
				}
				break;
			// After a leading '0': another digit continues as a plain integer (so "007" is kind
			// 1), and 'x' starts hex. A lone "0" is kind 1. An uppercase 'X' is not accepted and
			// ends the number at "0".
			case 43: {
					//test d
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 42;
					}
					//test .
					if (this.ch == (char)46) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 48;
					}
					if (this.ch == (char)101) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 5;
					}
					//test x
					if (this.ch == (char)120) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 22;
					}
					t.kind = 1;
				}
				break;
			// After '?': an identifier character, a backtick or nothing at all. A bare "?" is
			// still accepted as kind 8.
			case 44: {
					if (this.ch == (char)0 || this.ch == (char)36 || this.ch >= (char)48 && this.ch <= (char)57 || this.ch >= (char)65 && this.ch <= (char)90 || this.ch == (char)95 || this.ch >= (char)97 && this.ch <= (char)122 || this.ch >= (char)126) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 30;
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 31;
					}
					t.kind = 8;
				}
				break;
			// After ':': the same choice as for '?', so a bare ":" is kind 9.
			case 45: {
					if (this.ch == (char)0 || this.ch == (char)36 || this.ch >= (char)48 && this.ch <= (char)57 || this.ch >= (char)65 && this.ch <= (char)90 || this.ch == (char)95 || this.ch >= (char)97 && this.ch <= (char)122 || this.ch >= (char)126) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 34;
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 35;
					}
					t.kind = 9;
				}
				break;
			// After '@': the same choice, so a bare "@" is kind 10.
			case 46: {
					if (this.ch == (char)0 || this.ch == (char)36 || this.ch >= (char)48 && this.ch <= (char)57 || this.ch >= (char)65 && this.ch <= (char)90 || this.ch == (char)95 || this.ch >= (char)97 && this.ch <= (char)122 || this.ch >= (char)126) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 38;
					}
					//test `
					if (this.ch == (char)96) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 39;
					}
					t.kind = 10;
				}
				break;
			// After "{t": one whitespace character, an 's' making the "ts" tag, the quote, or the
			// 'n' prefix. "{t'v'}" with no space is also accepted.
			case 47: {
					if (this.ch >= (char)9 && this.ch <= (char)10 || this.ch == (char)13 || this.ch == (char)32) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 11;
					}
					//test s
					if (this.ch == (char)115) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 10;
					}
					//test '
					if (this.ch == (char)39) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 13;
					}
					//test n
					if (this.ch == (char)110) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 12;
					}
					t.kind = 364;
				}
				break;
			// Just after the dot of a number: more digits, an 'e', or an end as kind 2 (so "3." is
			// a complete kind-2 token).
			case 48: {
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 49;
					}
					if (this.ch == (char)101) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 50;
					}
					t.kind = 2;
				}
				break;
			// Fraction digits. A following lowercase 'e' starts the exponent, e.g. "12.5e-3" runs
			// 42 → 48 → 49 → 51 → 55 → 54 and ends as kind 2.
			case 49: {
					while (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					if (this.ch == (char)101) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 51;
					}
					t.kind = 2;
				}
				break;
			// "digits.e": the exponent needs a digit or a sign. "3.e" alone is kind 364.
			case 50: {
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 52;
					}
					if (this.ch == (char)43 || this.ch == (char)45) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 53;
					}
					t.kind = 364;
				}
				break;
			// "digits.digits e": the same exponent rule. "1.5e" alone is kind 364.
			case 51: {
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 54;
					}
					if (this.ch == (char)43 || this.ch == (char)45) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 55;
					}
					t.kind = 364;
				}
				break;
			// States 52 and 54 below take the remaining exponent digits and accept the token as
			// kind 2. States 53 and 55 require one digit after the sign.
			case 52: {
					while (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					t.kind = 2;
				}
				break;
			case 53: {
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 52;
					}
					t.kind = 364;
				}
				break;
			case 54: {
					while (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
					}
					t.kind = 2;
				}
				break;
			case 55: {
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 54;
					}
					t.kind = 364;
				}
				break;
			// States 56 to 77 accept a finished one-, two- or three-character operator or
			// punctuation mark and only set its kind. The multi-character ones are reached by goto
			// from states 78 to 84.
			case 56: {
					t.kind = 252;
				}
				break;
			case 57: {
					t.kind = 253;
				}
				break;
			case 58: {
					t.kind = 254;
				}
				break;
			case 59: {
					t.kind = 255;
				}
				break;
			case 60: {
					t.kind = 265;
				}
				break;
			case 61: {
					t.kind = 266;
				}
				break;
			case 62: {
					t.kind = 268;
				}
				break;
			case 63: {
					t.kind = 269;
				}
				break;
			case 64: {
					t.kind = 270;
				}
				break;
			case 65: {
					t.kind = 274;
				}
				break;
			case 66: {
					t.kind = 275;
				}
				break;
			case 67: {
					t.kind = 276;
				}
				break;
			case 68: {
					t.kind = 277;
				}
				break;
			case 69: {
					t.kind = 280;
				}
				break;
			case 70: {
					t.kind = 281;
				}
				break;
			case 71: {
					t.kind = 282;
				}
				break;
			case 72: {
					t.kind = 352;
				}
				break;
			case 73: {
					t.kind = 353;
				}
				break;
			case 74: {
					t.kind = 355;
				}
				break;
			case 75: {
					t.kind = 357;
				}
				break;
			case 76: {
					t.kind = 358;
				}
				break;
			case 77: {
					t.kind = 360;
				}
				break;
			// After '.': a digit makes a fraction like ".5" (state 1), and '*' makes the
			// two-character token ".*" with kind 266. A lone '.' is kind 310.
			case 78: {
					//test d
					if (this.ch >= (char)48 && this.ch <= (char)57) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 1;
					}
					//test *
					if (this.ch == (char)42) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 61;
					}
					t.kind = 310;
				}
				break;
			// "||" becomes kind 268, and a single '|' kind 278.
			case 79: {
					//test |
					if (this.ch == (char)124) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 62;
					}
					t.kind = 278;
				}
				break;
			// "&&" becomes kind 269, and a single '&' kind 279.
			case 80: {
					//test &
					if (this.ch == (char)38) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 63;
					}
					t.kind = 279;
				}
				break;
			// After '<': "<<" gives 280, "<>" gives 352, and "<=" goes on to state 84. A lone '<'
			// is kind 356.
			case 81: {
					//test <
					if (this.ch == (char)60) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 69;
					}
					//test >
					if (this.ch == (char)62) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 72;
					}
					//test =
					if (this.ch == (char)61) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 84;
					}
					t.kind = 356;
				}
				break;
			// After '>': ">>" gives 281 and ">=" gives 357. A lone '>' is kind 359.
			case 82: {
					//test >
					if (this.ch == (char)62) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 70;
					}
					//test =
					if (this.ch == (char)61) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 75;
					}
					t.kind = 359;
				}
				break;
			// After '!': "!=" gives 353, "!>" gives 355 and "!<" gives 358. Any other follower
			// leaves "!" as kind 364.
			case 83: {
					//test =
					if (this.ch == (char)61) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 73;
					}
					//test >
					if (this.ch == (char)62) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 74;
					}
					//test <
					if (this.ch == (char)60) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 76;
					}
					t.kind = 364;
				}
				break;
			// After "<=": a further '>' makes the three-character "<=>" with kind 360. Otherwise
			// "<=" is kind 354.
			case 84: {
					//test >
					if (this.ch == (char)62) {
						sb.Append(this.valCh);
						this.NextCh();
						goto case 77;
					}
					t.kind = 354;
				}
				break;
			// Every value the start table holds has its own case, so this branch leaves the kind
			// unset only if start yields some other number.
			default:
				break;
		}
		// Shared exit for all cases except state 18: the value is whatever was appended, including
		// the partial text of failed tokens.
		t.val = sb.ToString();
		return t;
	}
	protected CyviNix.SyveVio.Token ReadSlashComment()
	{
		CyviNix.SyveVio.Token t = new CyviNix.SyveVio.Token();
		t.kind = 249;
		t.pos.pos = this.pos;
		t.pos.col = this.pos - this.lineStart + 1;
		t.pos.line = this.line;
		t.comment = true;
		int level = 1;
		int line0 = this.line;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append(this.valCh);
		// Saved so that a lone '/' can be undone. The buffer position, pos, ch, valCh and, when a
		// line break was crossed, line and lineStart are put back.
		int oldLineStart = this.lineStart;
		int oldPos = this.pos;
		int oldBufferPos = this.fBuffer.Pos;
		int oldCh = this.ch;
		char oldValCh = this.valCh;
		this.NextCh();
		if (this.ch == '*') {
			sb.Append(this.valCh);
			this.NextCh();
			for (; ; ) {
				if (this.ch == '*') {
					sb.Append(this.valCh);
					this.NextCh();
					if (this.ch == '/') {
						level--;
						if (level == 0) {
							// Records how many line breaks the comment spanned, as the difference
							// between the current and starting line numbers.
							this.oldEols = this.line - line0;
							sb.Append(this.valCh);
							this.NextCh();
							t.val = sb.ToString();
							return t;
						} else {
							sb.Append(this.valCh);
							this.NextCh();
						}
					}
				} else if (this.ch == '/') {
					// A '/' that is not followed by '*' stays plain comment text. The character
					// after it is consumed here as well, unless it opens a nested level.
					sb.Append(this.valCh);
					this.NextCh();
					if (this.ch == '*') {
						level++;
						sb.Append(this.valCh);
						this.NextCh();
					}
				} else if (this.ch == CyviNix.SyveVio.Helpers.EOF) {
					return null;
				} else {
					sb.Append(this.valCh);
					this.NextCh();
				}
			}
		} else {
			// NextCh moved past a line break, so the line counter and line start are wound back to
			// the values they had at the '/'.
			if (this.ch == CyviNix.SyveVio.Helpers.EOL) {
				this.line--;
				this.lineStart = oldLineStart;
			}
			this.pos = oldPos;
			this.fBuffer.Pos = oldBufferPos;
		}
		// ch and valCh are restored after both branches. On the rewind path this leaves the reader
		// exactly on the '/' again.
		this.ch = oldCh;
		this.valCh = oldValCh;
		return null;
	}
	/// <summary>
	/// Reads a "--" comment up to and including the first '\r' or '\n'. A single '-' is rewound and
	/// null returned, so it can become the minus operator.
	/// </summary>
	protected CyviNix.SyveVio.Token ReadDashComment()
	{
		CyviNix.SyveVio.Token t = new CyviNix.SyveVio.Token();
		t.kind = 250;
		t.pos.pos = this.pos;
		t.pos.col = this.pos - this.lineStart + 1;
		t.pos.line = this.line;
		t.comment = true;
		int level = 1;
		int line0 = this.line;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append(this.valCh);
		int oldLineStart = this.lineStart;
		int oldPos = this.pos;
		int oldBufferPos = this.fBuffer.Pos;
		int oldCh = this.ch;
		char oldValCh = this.valCh;
		this.NextCh();
		// Only a second '-' starts the comment. "-5" rewinds and is then scanned as '-' followed
		// by a number.
		if (this.ch == '-') {
			sb.Append(this.valCh);
			this.NextCh();
			for (; ; ) {
				// The depth starts at 1, so the first CR or LF ends the comment. For "\r\n" only
				// the '\r' is part of the token, and the '\n' is left for the whitespace skip on
				// the next call.
				if (this.ch == '\r' || this.ch == '\n') {
					level--;
					if (level == 0) {
						this.oldEols = this.line - line0;
						sb.Append(this.valCh);
						this.NextCh();
						t.val = sb.ToString();
						return t;
					} else {
						sb.Append(this.valCh);
						this.NextCh();
					}
				} else if (this.ch == CyviNix.SyveVio.Helpers.EOF) {
					return null;
				} else {
					sb.Append(this.valCh);
					this.NextCh();
				}
			}
		} else {
			// Same rewind as in ReadSlashComment: it undoes the line advance if NextCh crossed a
			// line break.
			if (this.ch == CyviNix.SyveVio.Helpers.EOL) {
				this.line--;
				this.lineStart = oldLineStart;
			}
			this.pos = oldPos;
			this.fBuffer.Pos = oldBufferPos;
		}
		this.ch = oldCh;
		this.valCh = oldValCh;
		return null;
	}
	/// <summary>
	/// Reads a '#' comment up to and including the first carriage return. Unlike the other readers,
	/// it checks no second character and saves no position, because '#' alone already starts the
	/// comment.
	/// </summary>
	protected CyviNix.SyveVio.Token ReadHashComment()
	{
		CyviNix.SyveVio.Token t = new CyviNix.SyveVio.Token();
		t.kind = 251;
		t.pos.pos = this.pos;
		t.pos.col = this.pos - this.lineStart + 1;
		t.pos.line = this.line;
		t.comment = true;
		int level = 1;
		int line0 = this.line;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append(this.valCh);
		// '#' has been taken. A lone "#" at end of input therefore returns null with the reader
		// past it.
		this.NextCh();
		// Only '\r' ends this comment. A bare '\n' is read as comment text, so with LF-only line
		// breaks the comment runs on across lines until a '\r' or end of input.
		while (this.ch != '\r') {
			if (this.ch == CyviNix.SyveVio.Helpers.EOF) {
				// No '\r' before end of input: null is returned and NextToken yields eofSym, so
				// the comment text is not delivered as a token.
				return null;
			}
			sb.Append(this.valCh);
			this.NextCh();
		}
		level--;
		if (level == 0) {
			// Counts the line breaks crossed while reading, which can be more than zero here
			// because '\n' characters are consumed inside the comment.
			this.oldEols = this.line - line0;
			sb.Append(this.valCh);
			this.NextCh();
			t.val = sb.ToString();
			return t;
		} else {
			sb.Append(this.valCh);
			this.NextCh();
		}
		return null;
	}
}
