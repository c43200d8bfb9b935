/*
 * Splits source text into tokens with a hand-written state machine. InitInternal fills the start
 * table, which maps a token's first character to a state. NextToken then skips ignored characters,
 * tries the two comment scanners, and follows goto-chained switch cases from that state until a
 * kind is chosen. Identifier tokens go to CheckLiteral, which looks up the lowercased text in a
 * keyword table built once in the static constructor and turns the keyword's index into a kind.
 * Position, line, buffer and current-character state are inherited; NextCh advances them, and the
 * comment scanners save and restore them when the input is not a comment.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CyviNix.SyveVio;

/// <summary>
/// Overrides the BaseScanner hooks InitInternal, CheckLiteral, GetKeywords and NextToken, and works
/// directly on the inherited fields ch, valCh, pos, line, lineStart, fBuffer, oldEols, ignore and
/// start.
/// </summary>
internal class KeywordScanner : BaseScanner
{
	#region Constants

	public const int FlagCharLimit = 65536;
	/// <summary>
	/// 344 is the kind NextToken gives to input that matches no token: it is the initial recKind
	/// and the fallback of the '!' state.
	/// </summary>
	public const int ErrorToken = 344;
	public const int InvalidToken = 344;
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
	public const int TokenKind249 = 249;
	public const int TokenKind250 = 250;
	public const int TokenKind251 = 251;
	public const int TokenKind252 = 252;
	public const int TokenKind253 = 253;
	public const int TokenKind254 = 254;
	public const int TokenKind255 = 255;
	public const int TokenKind256 = 256;
	public const int TokenKind257 = 257;
	public const int TokenKind258 = 258;
	public const int TokenKind259 = 259;
	public const int TokenKind260 = 260;
	public const int TokenKind261 = 261;
	public const int TokenKind262 = 262;
	public const int TokenKind263 = 263;
	public const int TokenKind264 = 264;
	public const int TokenKind265 = 265;
	public const int TokenKind266 = 266;
	public const int TokenKind267 = 267;
	public const int TokenKind268 = 268;
	public const int TokenKind269 = 269;
	public const int TokenKind270 = 270;
	public const int TokenKind271 = 271;
	public const int TokenKind272 = 272;
	public const int TokenKind273 = 273;
	public const int TokenKind274 = 274;
	public const int TokenKind275 = 275;
	public const int TokenKind276 = 276;
	public const int TokenKind277 = 277;
	public const int TokenKind278 = 278;
	public const int TokenKind279 = 279;
	public const int TokenKind280 = 280;
	public const int TokenKind281 = 281;
	public const int TokenKind282 = 282;
	public const int TokenKind283 = 283;
	public const int TokenKind284 = 284;
	public const int TokenKind285 = 285;
	public const int TokenKind286 = 286;
	public const int TokenKind287 = 287;
	public const int TokenKind288 = 288;
	public const int TokenKind289 = 289;
	public const int TokenKind290 = 290;
	public const int TokenKind291 = 291;
	public const int TokenKind292 = 292;
	public const int TokenKind293 = 293;
	public const int TokenKind294 = 294;
	public const int TokenKind295 = 295;
	public const int TokenKind296 = 296;
	public const int TokenKind297 = 297;
	public const int TokenKind298 = 298;
	public const int TokenKind299 = 299;
	public const int TokenKind300 = 300;
	public const int TokenKind301 = 301;
	public const int TokenKind302 = 302;
	public const int TokenKind303 = 303;
	public const int TokenKind304 = 304;

	#endregion

	/// <summary>
	/// Keyword texts in table order; a keyword's position here is what CheckLiteral turns into a
	/// token kind.
	/// </summary>
	private static string[] keywords;

	/// <summary>
	/// Maps keyword text to its position in keywords; null until the first CheckLiteral call builds
	/// it, then shared by every instance.
	/// </summary>
	private static Dictionary<string, int> keywordIndex;

	#region Constructors

	/// <summary>
	/// Runs once for the type before first use, so keywords is filled before any instance can call
	/// CheckLiteral or GetKeywords.
	/// </summary>
	static KeywordScanner()
	{
		// Holds 309 entries in the same order as the resulting keywords array; CheckLiteral uses
		// an entry's index, not its value, to pick the kind.
		int[] keywordIds = new int[]
		{
			58822, 60998, 60232, 58645, 61225, 60690, 57436, 59816, 61694, 57385,
			63525, 62006, 59405, 61204, 61119, 57386, 59623, 63291, 57537, 57568,
			61874, 58827, 63684, 61397, 57588, 58610, 60427, 61780, 61210, 58291,
			59060, 58072, 57431, 62972, 61000, 62351, 59482, 60765, 57839, 59202,
			57480, 57963, 58552, 62763, 62076, 63575, 58339, 59959, 60158, 61967,
			62209, 63288, 58473, 61944, 63110, 60504, 59210, 61072, 58663, 58426,
			59098, 59775, 60822, 58074, 57860, 58846, 61008, 60805, 58376, 62608,
			61568, 58663, 59466, 60746, 60307, 61275, 63143, 61133, 58974, 59510,
			62110, 62244, 60024, 63522, 58494, 62307, 58925, 58315, 57720, 60988,
			63589, 58944, 59707, 59857, 57452, 57811, 63658, 60893, 61708, 57503,
			63657, 63590, 59012, 62098, 62571, 63414, 59180, 61867, 63044, 62513,
			60304, 57754, 60207, 60870, 58598, 57655, 58894, 61962, 62917, 61209,
			62001, 59050, 59157, 62389, 59038, 60676, 62213, 62391, 58626, 57417,
			61909, 58151, 63266, 58341, 62462, 61618, 58344, 57628, 57786, 58321,
			57761, 60187, 60068, 62760, 57473, 60766, 62210, 59105, 63253, 58098,
			61933, 57665, 61688, 58632, 58590, 62414, 62029, 62427, 59014, 57497,
			59536, 61513, 62225, 60101, 63434, 63324, 63475, 62073, 62832, 63381,
			60013, 59774, 62245, 57454, 59242, 57772, 59825, 60309, 62048, 62073,
			61434, 58033, 57578, 61597, 59082, 63133, 58193, 59839, 61041, 60639,
			59268, 62702, 59538, 59155, 59540, 62940, 63132, 59801, 57829, 57623,
			61726, 61301, 62150, 62908, 60944, 58179, 63466, 57471, 61038, 61519,
			62279, 62427, 63528, 63298, 61767, 57459, 59368, 59129, 59797, 62835,
			62553, 59125, 59844, 62695, 62450, 59161, 63090, 62010, 59667, 60072,
			63362, 58378, 61324, 57475, 63395, 58404, 60600, 59428, 62793, 62191,
			59664, 62864, 63199, 63046, 57942, 61762, 62324, 57964, 59414, 57727,
			61802, 62913, 58186, 57539, 60736, 61042, 62824, 60001, 61105, 58374,
			58909, 59179, 59380, 59029, 60443, 57467, 62706, 62586, 60847, 62245,
			63003, 62550, 57377, 57711, 60486, 63696, 63682, 60734, 58831, 59127,
			59633, 63686, 61857, 59733, 59254, 58776, 62484, 59310, 57391, 60507,
			61205, 58587, 62111, 63639, 63303, 59916, 63607, 57506, 57436, 63680,
			59316, 60127, 60723, 63186, 58003, 60441, 59892, 61043, 59224
		};

		string[] names = new string[keywordIds.Length];
		for (int i = 0; i < keywordIds.Length; i++)
		{
			// Each id is resolved through StringResolver.Decode and stored at the same index, so
			// positions in names line up with keywordIds.
			names[i] = StringResolver.Decode("", keywordIds[i]);
		}
		// Assigned only after every entry is resolved, so the static field never holds a partly
		// filled array.
		keywords = names;
	}

	public KeywordScanner()
		: base()
	{

	}

	#endregion

	#region Overrides

	/// <summary>
	/// Fills the two tables NextToken dispatches on: ignore marks characters skipped before a
	/// token, and start maps a token's first character to its first state.
	/// </summary>
	public override void InitInternal()
	{
		// Codes 1 through 32, the control characters and space, are skipped when AllowSpaces is
		// on; code 0 is outside this range and is not skipped.
		for (int i = 1; i <= 32; i++)
		{
			ignore[i] = true;
		}
		// Any character without an entry below starts in state 0 and becomes a one-character error
		// token. This includes uppercase letters, '#', '$', '%', '&' and '}'.
		start.DefaultState = 0;
		// '!' starts the two-character operators !<, !> and != (states 71, 72, 74); alone it is an
		// error.
		start[33] = 78;
		// Double quote: string read up to the next double quote, in state 19.
		start[34] = 19;
		// Single quote: quoted text where a doubled quote continues the literal, in states 23 to
		// 25.
		start[39] = 23;
		// ( ) * + , each go straight to a final state with a fixed kind. '-' does too, but only
		// after ScanLineComment has rejected it or when comments are off.
		start[40] = 58;
		start[41] = 59;
		start[42] = 65;
		start[43] = 61;
		start[44] = 57;
		start[45] = 62;
		// '.' can start a fractional number such as .5, the pair .* (kind 333), or stand alone
		// (kind 335).
		start[46] = 75;
		// Reached only when the slash did not open a block comment, or comments are off; becomes
		// kind 321.
		start[47] = 66;
		// A leading 0 goes to state 42, the only state that accepts the x of a hexadecimal prefix;
		// other digits go to state 41.
		start[48] = 42;
		start[49] = 41;
		start[50] = 41;
		start[51] = 41;
		start[52] = 41;
		start[53] = 41;
		start[54] = 41;
		start[55] = 41;
		start[56] = 41;
		start[57] = 41;
		// ':', '?' and '@' each start a prefixed name, plain or double-quoted, with kinds 10, 9
		// and 11; the bare character gets the same kind.
		start[58] = 45;
		start[59] = 56;
		// '<' may extend to <= or <>, and '>' to >=.
		start[60] = 76;
		start[61] = 60;
		start[62] = 77;
		start[63] = 44;
		start[64] = 46;
		// Lowercase letters start an identifier in state 18; uppercase letters have no entry here.
		start[97] = 18;
		start[98] = 18;
		start[99] = 18;
		start[100] = 18;
		start[101] = 18;
		start[102] = 18;
		start[103] = 18;
		start[104] = 18;
		start[105] = 18;
		start[106] = 18;
		start[107] = 18;
		start[108] = 18;
		start[109] = 18;
		start[110] = 18;
		start[111] = 18;
		start[112] = 18;
		start[113] = 18;
		start[114] = 18;
		start[115] = 18;
		start[116] = 18;
		start[117] = 18;
		start[118] = 18;
		start[119] = 18;
		// 'x' goes to state 43 instead, so that x followed by a quote becomes a quoted literal of
		// kind 8 rather than an identifier.
		start[120] = 43;
		start[121] = 18;
		start[122] = 18;
		// '{' starts a braced literal of the form {d '...'}, {t '...'} or {ts '...'}, optionally
		// with n before the quote, which ends as kind 3.
		start[123] = 8;
		// A single | is an error; only || forms a token.
		start[124] = 63;
		start[126] = 67;
	}

	/// <summary>
	/// Turns an identifier token into a keyword token when its lowercased text is in the keyword
	/// table; otherwise the kind set by the caller is left as it was.
	/// </summary>
	public override void CheckLiteral(Token t)
	{
		// Built lazily on first use; entries map text to index, the reverse of keywords.
		if (keywordIndex == null)
		{
			Dictionary<string, int> index = new Dictionary<string, int>(keywords.Length);
			for (int i = 0; i < keywords.Length; i++)
			{
				index.Add(keywords[i], i);
			}
			keywordIndex = index;
		}

		int keyword;
		// Lookup uses the lowercased text, so texts differing only in case reach the same entry;
		// t.val keeps its original case.
		if (!keywordIndex.TryGetValue(t.val.ToLowerInvariant(), out keyword))
		{
			return;
		}

		// Index ranges map to kind ranges with gaps: index 0 gives 12, 290 gives 302, 291 gives
		// 309, 295 gives 314, 298 gives 323 and 307 gives 332. The skipped kinds are exactly those
		// NextToken uses for other tokens: 303 to 308 (comments, ';', ',', parentheses), 313 ('=')
		// and 317 to 322 ('+', '-', '||', '*', '/', '~').
		if (keyword <= 290)
		{
			t.kind = keyword + 12;
		}
		else if (keyword <= 294)
		{
			t.kind = keyword + 18;
		}
		else if (keyword <= 297)
		{
			t.kind = keyword + 19;
		}
		else if (keyword <= 307)
		{
			t.kind = keyword + 25;
		}
		else
		{
			// With 309 keywords the highest index is 308, the only one reaching this branch; it
			// becomes 334, between 333 (.*) and 335 (.).
			t.kind = 334;
		}
	}

	/// <summary>
	/// Returns the shared static array itself, so a caller writing into it changes what every
	/// instance returns.
	/// </summary>
	public override string[] GetKeywords()
	{
		return keywords;
	}

	/// <summary>
	/// Each state case consumes a character by appending valCh and calling NextCh, then moves on
	/// with goto case. A case either sets a kind and breaks to the shared exit, or returns early
	/// for identifiers.
	/// </summary>
	public override Token NextToken()
	{
		// Kind used for every dead end; such a token's val still holds all characters consumed up
		// to that point, because nothing is given back.
		int recKind = 344;

		// ch is compared with -1 before it indexes ignore, since -1 would be an invalid array
		// index.
		while ((AllowSpaces) && (ch != -1) && (ignore[ch]))
		{
			NextCh();
		}

		// Each comment scanner returns a finished comment token or null. When the first character
		// did not open a comment it rewinds first, so that character is then scanned here as an
		// ordinary token.
		if (AllowComments)
		{
			Token t = null;

			if (ch == Convert.ToChar(47))
			{
				t = ScanBlockComment();
			}

			if (t != null)
			{
				return t;
			}

			// Hyphen, code 45, may open --.
			if (ch == Convert.ToChar(45))
			{
				t = ScanLineComment();
			}

			if (t != null)
			{
				return t;
			}
		}

		StringBuilder sbVal = new StringBuilder();
		Token t2 = new Token();
		// Position is captured before the first character is consumed; col is 1-based, so pos 10
		// with lineStart 7 gives col 4.
		t2.pos.pos = pos;
		t2.pos.col = pos - lineStart + 1;
		t2.pos.line = line;
		int state;
		if (ch == Helpers.EOF)
		{
			state = -1;
		}
		else
		{
			state = (int)start[ch];
		}
		// The first character is consumed unconditionally, so every call advances the input, even
		// in state 0 with an unknown character.
		sbVal.Append(valCh);
		NextCh();

		switch (state)
		{
			case -1:
			{
				t2.kind = Helpers.eofSym;
				break;
			}
			case 0:
			{
				// Unknown first character: a one-character error token.
				t2.kind = recKind;
				break;
			}
			case 1:
			{
				// Reached from '.' followed by a digit: reads the remaining fraction digits, then
				// an optional exponent; .5 and .5e3 both give kind 2.
				while ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 101))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 2;
				}

				t2.kind = 2;
				break;
			}
			case 2:
			{
				// Exponent after a fraction needs a digit, optionally after one sign. .5e and .5e+
				// end as error tokens holding the consumed text.
				if ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 4;
				}

				if (((ch == 43) || (ch == 45)))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 3;
				}

				t2.kind = recKind;
				break;
			}
			case 3:
			{
				if ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 4;
				}

				t2.kind = recKind;
				break;
			}
			case 4:
			{
				while ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				t2.kind = 2;
				break;
			}
			case 5:
			{
				// Exponent reached straight from integer digits (states 41 or 42): 1e5 and 1e-5
				// are kind 2, while 1e is an error token with val 1e.
				if ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 7;
				}

				if (((ch == 43) || (ch == 45)))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 6;
				}

				t2.kind = recKind;
				break;
			}
			case 6:
			{
				if ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 7;
				}

				t2.kind = recKind;
				break;
			}
			case 7:
			{
				while ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				t2.kind = 2;
				break;
			}
			case 8:
			{
				// Inside '{', at most one whitespace character (tab, LF, CR or space) may come
				// before the d or t tag, because state 9 accepts only the tag letters.
				if (((((ch >= 9 && ch <= 10) || ch == 13) || ch == 32)))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 9;
				}

				switch (ch)
				{
					case 't':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 47;
					}
					case 'd':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 10;
					}
					default:
						t2.kind = recKind;
						break;
				}
				break;
			}
			case 9:
			{
				switch (ch)
				{
					case 't':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 47;
					}
					case 'd':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 10;
					}
					default:
						t2.kind = recKind;
						break;
				}
				break;
			}
			case 10:
			{
				// After d or ts: one optional whitespace character, then either n followed by the
				// quote, or the quote directly.
				if (((((ch >= 9 && ch <= 10) || ch == 13) || ch == 32)))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 11;
				}

				switch (ch)
				{
					case '\'':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 13;
					}
					case 'n':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 12;
					}
					default:
						t2.kind = recKind;
						break;
				}
				break;
			}
			case 11:
			{
				switch (ch)
				{
					case '\'':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 13;
					}
					case 'n':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 12;
					}
					default:
						t2.kind = recKind;
						break;
				}
				break;
			}
			case 12:
			{
				// After n the opening quote must follow immediately.
				if ((ch == 39))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 13;
				}

				t2.kind = recKind;
				break;
			}
			case 13:
			{
				// Body of the braced literal: everything up to the next single quote, with no
				// escapes; reaching end of input gives an error token.
				while (!(ch == 39 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 39))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 14;
				}

				t2.kind = recKind;
				break;
			}
			case 14:
			{
				// After a closing quote, a second quote right away continues the body (state 16);
				// otherwise one optional whitespace character and '}' close it. Example: {d
				// 'a''b'} goes 8, 10, 11, 13, 14, 16, 14, 17 and ends as kind 3.
				if (((((ch >= 9 && ch <= 10) || ch == 13) || ch == 32)))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 15;
				}

				switch (ch)
				{
					case '}':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 17;
					}
					case '\'':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 16;
					}
					default:
						t2.kind = recKind;
						break;
				}
				break;
			}
			case 15:
			{
				// Only '}' may follow the single whitespace character; a second space ends in an
				// error token.
				switch (ch)
				{
					case '}':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 17;
					}
					default:
						t2.kind = recKind;
						break;
				}
				break;
			}
			case 16:
			{
				while (!(ch == 39 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 39))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 14;
				}

				t2.kind = recKind;
				break;
			}
			case 17:
			{
				t2.kind = 3;
				break;
			}
			case 18:
			{
				// Identifier body: '$', digits, '_' and lowercase letters, compared through ch
				// while the text comes from valCh. The token is kind 4 unless CheckLiteral finds a
				// keyword. val must be set before CheckLiteral reads it, and this case returns
				// early instead of using the shared exit.
				while (ch == 36 || ch >= 48 && ch <= 57 || ch == 95 || ch >= 97 && ch <= 122)
				{
					sbVal.Append(valCh);
					NextCh();
				}

				t2.kind = 4;
				t2.val = sbVal.ToString();
				CheckLiteral(t2);

				return t2;
			}
			case 19:
			{
				// Double-quoted string with no escapes: the first following double quote ends it
				// as kind 5; without one, all remaining input becomes an error token.
				while (!(ch == 34 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 34))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 20;
				}

				t2.kind = recKind;
				break;
			}
			case 20:
			{
				t2.kind = 5;
				break;
			}
			case 21:
			{
				// After 0x at least one digit or lowercase a to f is required: 0x1f is kind 6, and
				// 0x alone is an error token.
				if ((ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 22;
				}

				t2.kind = recKind;
				break;
			}
			case 22:
			{
				while (ch >= 48 && ch <= 57 || ch >= 97 && ch <= 102)
				{
					sbVal.Append(valCh);
					NextCh();
				}

				t2.kind = 6;
				break;
			}
			case 23:
			{
				// Single-quoted text: after each closing quote, state 24 checks for a second
				// quote, so 'it''s' is one kind 7 token.
				while (!(ch == 39 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 39))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 24;
				}

				t2.kind = recKind;
				break;
			}
			case 24:
			{
				if ((ch == 39))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 25;
				}

				t2.kind = 7;
				break;
			}
			case 25:
			{
				while (!(ch == 39 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 39))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 24;
				}

				t2.kind = recKind;
				break;
			}
			case 26:
			{
				// Same doubled-quote rule as states 23 to 25, but for the x'...' form, which ends
				// as kind 8.
				while (!(ch == 39 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 39))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 27;
				}

				t2.kind = recKind;
				break;
			}
			case 27:
			{
				if (ch == 39)
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 28;
				}
				else
				{
					t2.kind = 8;
					break;
				}
			}
			case 28:
			{
				while (!(ch == 39 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 39))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 27;
				}

				t2.kind = recKind;
				break;
			}
			case 29:
			{
				// Name after '?': '#', '$', digits, '_' and lowercase letters, giving kind 9.
				// States 33 and 37 do the same for ':' and '@' with kinds 10 and 11.
				while (ch >= 35 && ch <= 36 || ch >= 48 && ch <= 57 || ch == 95 || ch >= 97 && ch <= 122)
				{
					sbVal.Append(valCh);
					NextCh();
				}

				t2.kind = 9;
				break;
			}
			case 30:
			{
				// Double-quoted name after '?': a doubled double quote continues it through states
				// 31 and 32, so ?"a""b" is one kind 9 token; states 34 to 36 and 38 to 40 repeat
				// this for ':' and '@'.
				while (!(ch == 34 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 34))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 31;
				}

				t2.kind = recKind;
				break;
			}
			case 31:
			{
				if (ch == '"')
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 32;
				}
				else
				{
					t2.kind = 9;
					break;
				}
			}
			case 32:
			{
				while (!(ch == 34 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 34))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 31;
				}

				t2.kind = recKind;
				break;
			}
			case 33:
			{
				while (ch >= 35 && ch <= 36 || ch >= 48 && ch <= 57 || ch == 95 || ch >= 97 && ch <= 122)
				{
					sbVal.Append(valCh);
					NextCh();
				}

				t2.kind = 10;
				break;
			}
			case 34:
			{
				while (!(ch == 34 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 34))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 35;
				}

				t2.kind = recKind;
				break;
			}
			case 35:
			{
				if (ch == '"')
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 36;
				}
				else
				{
					t2.kind = 10;
					break;
				}
			}
			case 36:
			{
				while (!(ch == 34 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 34))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 35;
				}

				t2.kind = recKind;
				break;
			}
			case 37:
			{
				while (ch >= 35 && ch <= 36 || ch >= 48 && ch <= 57 || ch == 95 || ch >= 97 && ch <= 122)
				{
					sbVal.Append(valCh);
					NextCh();
				}

				t2.kind = 11;
				break;
			}
			case 38:
			{
				while (!(ch == 34 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 34))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 39;
				}

				t2.kind = recKind;
				break;
			}
			case 39:
			{
				if (ch == '"')
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 40;
				}
				else
				{
					t2.kind = 11;
					break;
				}
			}
			case 40:
			{
				while (!(ch == 34 || ch == Helpers.EOF))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 34))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 39;
				}

				t2.kind = recKind;
				break;
			}
			case 41:
			{
				// Decimal digits: '.' moves to the fraction states, 'e' to the exponent, and
				// anything else ends an integer of kind 1; 12. is kind 2 with no digits after the
				// point.
				while ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 46))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 48;
				}

				if ((ch == 101))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 5;
				}

				t2.kind = 1;
				break;
			}
			case 42:
			{
				// After a leading 0, more digits continue as a decimal, so 007 is kind 1.
				if (((ch >= 48 && ch <= 57)))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 41;
				}

				if ((ch == 46))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 48;
				}

				if ((ch == 101))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 5;
				}

				if ((ch == 120))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 21;
				}

				t2.kind = 1;
				break;
			}
			case 43:
			{
				// 'x' followed by an identifier character is an ordinary identifier such as xs;
				// followed by a quote it opens x'...'; alone it is the identifier x, which is also
				// checked against the keywords.
				if ((ch == 36 || ch >= 48 && ch <= 57 || ch == 95 || ch >= 97 && ch <= 122))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 18;
				}

				if ((ch == 39))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 26;
				}

				t2.kind = 4;
				t2.val = sbVal.ToString();
				CheckLiteral(t2);

				return t2;
			}
			case 44:
			{
				// '?' followed by a name character or double quote extends the token; '?' alone is
				// kind 9.
				if (((ch >= 35 && ch <= 36) || (ch >= 48 && ch <= 57) || (ch == 95 || (ch >= 97 && ch <= 122))))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 29;
				}

				if ((ch == 34))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 30;
				}

				t2.kind = 9;
				break;
			}
			case 45:
			{
				if (ch >= 35 && ch <= 36 || ch >= 48 && ch <= 57 || ch == 95 || ch >= 97 && ch <= 122)
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 33;
				}

				if ((ch == 34))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 34;
				}

				t2.kind = 10;
				break;
			}
			case 46:
			{
				if (((ch >= 35 && ch <= 36) || (ch >= 48 && ch <= 57) || (ch == 95 || (ch >= 97 && ch <= 122))))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 37;
				}

				if ((ch == 34))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 38;
				}

				t2.kind = 11;
				break;
			}
			case 47:
			{
				// After {t: whitespace leads on to the quote, 's' forms the ts tag, and a quote or
				// n may also follow directly.
				if (((((ch >= 9 && ch <= 10) || ch == 13) || ch == 32)))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 11;
				}

				switch (ch)
				{
					case 's':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 10;
					}
					case '\'':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 13;
					}
					case 'n':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 12;
					}
					default:
						t2.kind = recKind;
						break;
				}
				break;
			}
			case 48:
			{
				// After the decimal point, digits go to 49 and 'e' to the exponent in 50; with
				// neither, the number ends in '.' as kind 2.
				if ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 49;
				}
				else if ((ch == 101))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 50;
				}
				else
				{
					t2.kind = 2;
					break;
				}
			}
			case 49:
			{
				while ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				if ((ch == 101))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 51;
				}
				else
				{
					t2.kind = 2;
					break;
				}
			}
			case 50:
			{
				// States 50 and 53 (from 48), and 51 and 55 (from 49), read an exponent sign and
				// digits; both routes finish as kind 2 in 52 or 54.
				if ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 52;
				}

				if (((ch == 43) || (ch == 45)))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 53;
				}

				t2.kind = recKind;
				break;
			}
			case 51:
			{
				if ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 54;
				}

				if (((ch == 43) || (ch == 45)))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 55;
				}

				t2.kind = recKind;
				break;
			}
			case 52:
			{
				while ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				t2.kind = 2;
				break;
			}
			case 53:
			{
				if ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 52;
				}

				t2.kind = recKind;
				break;
			}
			case 54:
			{
				while ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
				}

				t2.kind = 2;
				break;
			}
			case 55:
			{
				if ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 54;
				}

				t2.kind = recKind;
				break;
			}
			case 56:
			{
				// States 56 to 74 are final: each assigns one fixed kind and consumes nothing
				// further.
				t2.kind = 305;
				break;
			}
			case 57:
			{
				t2.kind = 306;
				break;
			}
			case 58:
			{
				t2.kind = 307;
				break;
			}
			case 59:
			{
				t2.kind = 308;
				break;
			}
			case 60:
			{
				t2.kind = 313;
				break;
			}
			case 61:
			{
				t2.kind = 317;
				break;
			}
			case 62:
			{
				t2.kind = 318;
				break;
			}
			case 63:
			{
				// Only || is valid; '|' followed by anything else is an error token holding just
				// '|'.
				if ((ch == 124))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 64;
				}

				t2.kind = recKind;
				break;
			}
			case 64:
			{
				t2.kind = 319;
				break;
			}
			case 65:
			{
				t2.kind = 320;
				break;
			}
			case 66:
			{
				t2.kind = 321;
				break;
			}
			case 67:
			{
				t2.kind = 322;
				break;
			}
			case 68:
			{
				t2.kind = 333;
				break;
			}
			case 69:
			{
				t2.kind = 338;
				break;
			}
			case 70:
			{
				t2.kind = 339;
				break;
			}
			case 71:
			{
				t2.kind = 340;
				break;
			}
			case 72:
			{
				t2.kind = 341;
				break;
			}
			case 73:
			{
				t2.kind = 342;
				break;
			}
			case 74:
			{
				t2.kind = 343;
				break;
			}
			case 75:
			{
				// A period followed by a digit becomes a fractional number via state 1, followed
				// by '*' becomes kind 333, and otherwise is kind 335.
				if ((ch >= 48 && ch <= 57))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 1;
				}
				else if ((ch == 42))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 68;
				}
				else
				{
					t2.kind = 335;
					break;
				}
			}
			case 76:
			{
				// '<' extends to <= (338) or <> (342); otherwise it is kind 336.
				if ((ch == 61))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 69;
				}
				else if ((ch == 62))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 73;
				}
				else
				{
					t2.kind = 336;
					break;
				}
			}
			case 77:
			{
				if ((ch == 61))
				{
					sbVal.Append(valCh);
					NextCh();
					goto case 70;
				}
				else
				{
					t2.kind = 337;
					break;
				}
			}
			case 78:
			{
				// '!' must be followed by '<', '>' or '='; '!' alone gives kind 344 with val '!'.
				switch (ch)
				{
					case '<':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 71;
					}
					case '>':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 72;
					}
					case '=':
					{
						sbVal.Append(valCh);
						NextCh();
						goto case 74;
					}
					default:
						t2.kind = 344;
						break;
				}
				break;
			}
			default:
				break;
		}

		// Shared exit for every case that breaks: val is the whole consumed text, error tokens
		// included.
		t2.val = sbVal.ToString();

		return t2;
	}

	#endregion

	#region Comments

	protected Token ScanBlockComment()
	{
		Token t = new Token();
		t.kind = 303;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int level = 1;
		int startLine = line;
		StringBuilder sbVal = new StringBuilder();
		sbVal.Append(valCh);
		// Saved so that a lone slash can be rewound and scanned again by NextToken as an operator.
		int oldLineStart = lineStart;
		int oldPos = pos;
		int oldBufferPos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = valCh;
		NextCh();

		if (ch == 42)
		{
			sbVal.Append(valCh);
			NextCh();

			while (true)
			{
				if (ch == 42)
				{
					sbVal.Append(valCh);
					NextCh();

					if (ch == 47)
					{
						level--;

						if (level == 0)
						{
							oldEols = line - startLine;
							sbVal.Append(valCh);
							NextCh();
							t.val = sbVal.ToString();
							return t;
						}

						sbVal.Append(valCh);
						NextCh();
					}
				}
				else if (ch == 47)
				{
					sbVal.Append(valCh);
					NextCh();

					if (ch == 42)
					{
						level++;
						sbVal.Append(valCh);
						NextCh();
					}
				}
				else
				{
					if (ch == Helpers.EOF)
					{
						// Unterminated comment: null is returned with the reader left at end of
						// input, so NextToken then produces the end-of-file token and the comment
						// text is dropped.
						return null;
					}

					sbVal.Append(valCh);
					NextCh();
				}
			}
		}

		// If the character after the slash was a line end, line and lineStart are put back before
		// position, buffer and current character are restored.
		if (ch == Helpers.EOL)
		{
			line--;
			lineStart = oldLineStart;
		}

		pos = oldPos;
		fBuffer.Pos = oldBufferPos;
		ch = oldCh;
		valCh = oldValCh;

		return null;
	}

	/// <summary>
	/// Reads a comment from -- through the first CR or LF, which is included in val, as kind 304; a
	/// hyphen not followed by another is rewound and null is returned.
	/// </summary>
	protected Token ScanLineComment()
	{
		Token t = new Token();
		t.kind = 304;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int startLine = line;
		StringBuilder sbVal = new StringBuilder();
		sbVal.Append(valCh);
		int oldLineStart = lineStart;
		int oldPos = pos;
		int oldBufferPos = fBuffer.Pos;
		int oldCh = ch;
		char oldValCh = valCh;
		NextCh();

		if (ch == 45)
		{
			sbVal.Append(valCh);
			NextCh();

			while (true)
			{
				// Only one line-end character is consumed with the comment, and oldEols is
				// computed before it is consumed.
				if (ch == 13 || ch == 10)
				{
					oldEols = line - startLine;
					sbVal.Append(valCh);
					NextCh();
					t.val = sbVal.ToString();
					return t;
				}

				if (ch == Helpers.EOF)
				{
					// A line comment at end of input with no line end returns null without
					// rewinding, so NextToken yields end of file and the comment text is dropped.
					return null;
				}

				sbVal.Append(valCh);
				NextCh();
			}
		}

		if (ch == Helpers.EOL)
		{
			line--;
			lineStart = oldLineStart;
		}

		pos = oldPos;
		fBuffer.Pos = oldBufferPos;
		ch = oldCh;
		valCh = oldValCh;

		return null;
	}

	#endregion
}
