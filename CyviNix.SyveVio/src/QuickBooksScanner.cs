/*
 * Splits a character stream into tokens for a parser. InitInternal fills the ignore set and the
 * start table that NextToken reads, so it must run before scanning begins. Each NextToken call
 * skips ignored characters, lets ReadLineComment or ReadBlockComment claim a leading '-' or '/',
 * and then looks up the first character in start. From there it follows goto transitions between
 * numbered cases until a token kind is fixed. Identifier text is passed to CheckLiteral, which
 * hashes the lowercased text and reassigns keyword kinds. The position and character fields come
 * from BaseScanner and are shared by every method here; the comment readers save and restore them
 * when their one-character look-ahead finds no comment.
 */
using System;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Overrides InitInternal, CheckLiteral, GetKeywords and NextToken, and works directly on inherited
/// fields such as ch, valCh, pos, line, lineStart, fBuffer, oldEols, ignore, start, AllowSpaces and
/// AllowComments, so those must be in a consistent state whenever NextToken is entered.
/// </summary>
internal class QuickBooksScanner : CyviNix.SyveVio.BaseScanner
{
	/// <summary>
	/// One past the highest 16-bit code unit; the identifier loops in NextToken accept character
	/// codes up to 65535, which is just below this bound.
	/// </summary>
	public const int MaxBmpChar = 65536;
	/// <summary>
	/// Equal to UnknownKind, so a failed transition (written as the literal 275 in NextToken) and a
	/// character whose start entry is 0 (given UnknownKind) reach the parser as the same kind and
	/// can't be told apart by kind alone.
	/// </summary>
	public const int ErrorKind = 275;
	public const int UnknownKind = 275;
	/// <summary>
	/// Assigned when ch is -1 at the point a token would start, that is, when input is exhausted
	/// after skipping spaces and comments.
	/// </summary>
	public const int EndOfInputKind = 0;
	/// <summary>
	/// Each TokenKindN simply equals N. Kinds NextToken assigns from this range include 2 for
	/// integers, 3 for decimals and exponent forms, 4 for identifiers, 5 for bracketed names, 6 and
	/// 8 for double- and single-quoted text, 7 for hexadecimal, 9 to 11 for names prefixed by '?',
	/// ':' and '@', 12 for a lone '.', and 13 for ','.
	/// </summary>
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
	/// <summary>
	/// ReadLineComment stamps comment tokens with 241 and ReadBlockComment with 242.
	/// </summary>
	public const int TokenKind241 = 241;
	/// <summary>
	/// The named constants stop here; NextToken and CheckLiteral also assign numbers above 242
	/// directly as literals, for operators and for some keywords.
	/// </summary>
	public const int TokenKind242 = 242;

	/// <summary>
	/// Fills the two tables NextToken depends on: start maps the code of a token's first character
	/// to the case NextToken enters, and ignore marks the codes skipped before a token when
	/// AllowSpaces is set.
	/// </summary>
	public override void InitInternal()
	{
		// Codes 1 to 32, the control characters and the space, plus 160, the Unicode no-break
		// space, are skipped between tokens; a line feed or tab therefore never appears inside a
		// normal token's text.
		for (int i = 1; i <= 32; ++i) ignore[i] = true;
		ignore[160] = true;

		// Any code without an explicit entry below starts an identifier in state 8, which covers
		// uppercase letters, lowercase letters other than 'e', '$', '_', '~' and most non-ASCII
		// characters.
		start.DefaultState = 8;

		// These entries matter only when AllowSpaces is off; a whitespace character then reaches
		// state 0 and becomes a one-character UnknownKind token.
		for (int i = 1; i <= 32; ++i) start[i] = 0;
		// '!' opens the comparison states for '!=', '!>' and '!<'; on its own it ends as an error
		// kind.
		start[33] = 76;
		// A double quote starts a quoted literal in state 11.
		start[34] = 11;
		// '#' here, '&' below and the other codes set to 0 (92, 93, 94, 96 and 160) have no token
		// of their own and come back as single-character UnknownKind tokens.
		start[35] = 0;
		start[37] = 63;
		start[38] = 0;
		// A single quote starts the single-quoted literal states 16 to 18.
		start[39] = 16;
		// Punctuation maps straight to accepting states; '-' (45) and '/' (47) reach states 59 and
		// 62 only after the comment readers have returned null, and '.' (46) goes to 73 because it
		// may begin a number or '.*'.
		start[40] = 53;
		start[41] = 54;
		start[42] = 55;
		start[43] = 58;
		start[44] = 31;
		start[45] = 59;
		start[46] = 73;
		start[47] = 62;
		// '0' has its own state 38 so that '0x' can introduce a hexadecimal literal; the digits 1
		// to 9 go to state 37, which never accepts 'x'.
		start[48] = 38;
		for (int i = 49; i <= 57; ++i) start[i] = 37;
		// ':' (58), '?' (63) and '@' (64) each prefix a bare or quoted name with its own token
		// kind (10, 9 and 11).
		start[58] = 39;
		start[59] = 52;
		// '<' (60) and '>' (62) combine with a following '=' or, for '<', a '>'.
		start[60] = 75;
		start[61] = 56;
		start[62] = 77;
		start[63] = 74;
		start[64] = 40;
		// '[' opens a bracketed name that runs to the next ']'.
		start[91] = 9;
		start[92] = 0;
		start[93] = 0;
		start[94] = 0;
		start[96] = 0;
		// Only lowercase 'e' (101) gets state 41, the entry to the end-exec path; an uppercase 'E'
		// falls to the default identifier state, so that path is case-sensitive.
		start[101] = 41;
		start[123] = 64;
		// '|' (124) is accepted only when doubled.
		start[124] = 60;
		start[125] = 65;
		// 160 is already in the ignore set; this entry only takes effect when AllowSpaces is off.
		start[160] = 0;
	}
	
	/// <summary>
	/// Re-kinds an identifier token whose text is a keyword. NextToken calls it after setting
	/// t.kind to 4, and when no case matches the kind stays 4.
	/// </summary>
	public override void CheckLiteral(CyviNix.SyveVio.Token t)
	{
		// The match uses a lowercased copy while t.val keeps the original spelling, so 'Select'
		// and 'SELECT' are looked up alike when the stored keyword is lowercase.
		string val = t.val.ToLowerInvariant();
		// Switching on the hash narrows the lookup to at most one case label; the string equality
		// inside that case confirms the match, so two texts that share a hash still can't be
		// mistaken for each other.
		uint hsh = HashHelper.ComputeHash(val);
		switch(hsh)
		{
		// Each case returns immediately after setting the kind; a hash hit whose string differs
		// falls out through break and the token keeps kind 4.
		case 510002283: if (val == ResourceStrings.GetInternedString("", 57796)) {t.kind = 14;return;} break;
		case 3381609815: if (val == ResourceStrings.GetInternedString("", 62284)) {t.kind = 15;return;} break;
		case 3617776409: if (val == ResourceStrings.GetInternedString("", 57501)) {t.kind = 16;return;} break;
		case 3712891560: if (val == ResourceStrings.GetInternedString("", 61777)) {t.kind = 17;return;} break;
		case 967958004: if (val == ResourceStrings.GetInternedString("", 62455)) {t.kind = 18;return;} break;
		case 231893180: if (val == ResourceStrings.GetInternedString("", 59123)) {t.kind = 19;return;} break;
		case 3294899967: if (val == ResourceStrings.GetInternedString("", 58363)) {t.kind = 20;return;} break;
		case 993596020: if (val == ResourceStrings.GetInternedString("", 59869)) {t.kind = 21;return;} break;
		case 321211332: if (val == ResourceStrings.GetInternedString("", 57976)) {t.kind = 22;return;} break;
		case 562999586: if (val == ResourceStrings.GetInternedString("", 60503)) {t.kind = 23;return;} break;
		case 583954283: if (val == ResourceStrings.GetInternedString("", 58069)) {t.kind = 24;return;} break;
		case 254395046: if (val == ResourceStrings.GetInternedString("", 59578)) {t.kind = 25;return;} break;
		case 740945997: if (val == ResourceStrings.GetInternedString("", 62833)) {t.kind = 26;return;} break;
		case 1081029709: if (val == ResourceStrings.GetInternedString("", 60781)) {t.kind = 27;return;} break;
		case 1579491469: if (val == ResourceStrings.GetInternedString("", 59496)) {t.kind = 28;return;} break;
		case 577951402: if (val == ResourceStrings.GetInternedString("", 57869)) {t.kind = 29;return;} break;
		case 871815759: if (val == ResourceStrings.GetInternedString("", 58321)) {t.kind = 30;return;} break;
		case 1462048136: if (val == ResourceStrings.GetInternedString("", 58195)) {t.kind = 31;return;} break;
		case 2436257726: if (val == ResourceStrings.GetInternedString("", 58319)) {t.kind = 32;return;} break;
		case 1748273790: if (val == ResourceStrings.GetInternedString("", 57613)) {t.kind = 33;return;} break;
		case 2767062895: if (val == ResourceStrings.GetInternedString("", 62868)) {t.kind = 34;return;} break;
		case 1623908912: if (val == ResourceStrings.GetInternedString("", 58815)) {t.kind = 35;return;} break;
		case 3310431389: if (val == ResourceStrings.GetInternedString("", 58241)) {t.kind = 36;return;} break;
		case 3934383778: if (val == ResourceStrings.GetInternedString("", 62101)) {t.kind = 37;return;} break;
		case 1412156564: if (val == ResourceStrings.GetInternedString("", 59087)) {t.kind = 38;return;} break;
		case 170209365: if (val == ResourceStrings.GetInternedString("", 63646)) {t.kind = 39;return;} break;
		case 696966435: if (val == ResourceStrings.GetInternedString("", 57643)) {t.kind = 40;return;} break;
		case 2602907825: if (val == ResourceStrings.GetInternedString("", 59081)) {t.kind = 41;return;} break;
		case 2854572110: if (val == ResourceStrings.GetInternedString("", 58144)) {t.kind = 42;return;} break;
		case 1979092248: if (val == ResourceStrings.GetInternedString("", 62514)) {t.kind = 43;return;} break;
		case 2823553821: if (val == ResourceStrings.GetInternedString("", 62909)) {t.kind = 44;return;} break;
		case 2335876880: if (val == ResourceStrings.GetInternedString("", 62207)) {t.kind = 45;return;} break;
		case 1267096050: if (val == ResourceStrings.GetInternedString("", 58974)) {t.kind = 46;return;} break;
		case 626901565: if (val == ResourceStrings.GetInternedString("", 61839)) {t.kind = 47;return;} break;
		case 3010534471: if (val == ResourceStrings.GetInternedString("", 57599)) {t.kind = 48;return;} break;
		case 667630371: if (val == ResourceStrings.GetInternedString("", 58313)) {t.kind = 49;return;} break;
		case 2250027674: if (val == ResourceStrings.GetInternedString("", 58245)) {t.kind = 50;return;} break;
		case 1119598965: if (val == ResourceStrings.GetInternedString("", 58856)) {t.kind = 51;return;} break;
		case 1773529548: if (val == ResourceStrings.GetInternedString("", 61612)) {t.kind = 52;return;} break;
		case 4126724647: if (val == ResourceStrings.GetInternedString("", 58049)) {t.kind = 53;return;} break;
		case 860606716: if (val == ResourceStrings.GetInternedString("", 60595)) {t.kind = 54;return;} break;
		case 2866859257: if (val == ResourceStrings.GetInternedString("", 61793)) {t.kind = 55;return;} break;
		case 951688921: if (val == ResourceStrings.GetInternedString("", 58957)) {t.kind = 56;return;} break;
		case 3089293914: if (val == ResourceStrings.GetInternedString("", 57756)) {t.kind = 57;return;} break;
		case 132777611: if (val == ResourceStrings.GetInternedString("", 58666)) {t.kind = 58;return;} break;
		case 2977070660: if (val == ResourceStrings.GetInternedString("", 63293)) {t.kind = 59;return;} break;
		case 1647949432: if (val == ResourceStrings.GetInternedString("", 63334)) {t.kind = 60;return;} break;
		case 3963706404: if (val == ResourceStrings.GetInternedString("", 59396)) {t.kind = 61;return;} break;
		case 649812317: if (val == ResourceStrings.GetInternedString("", 62483)) {t.kind = 62;return;} break;
		case 703928475: if (val == ResourceStrings.GetInternedString("", 61109)) {t.kind = 63;return;} break;
		case 3647323098: if (val == ResourceStrings.GetInternedString("", 57715)) {t.kind = 64;return;} break;
		case 4223661435: if (val == ResourceStrings.GetInternedString("", 58858)) {t.kind = 65;return;} break;
		case 928060270: if (val == ResourceStrings.GetInternedString("", 58926)) {t.kind = 66;return;} break;
		case 3895258317: if (val == ResourceStrings.GetInternedString("", 62164)) {t.kind = 67;return;} break;
		case 1647038156: if (val == ResourceStrings.GetInternedString("", 60005)) {t.kind = 68;return;} break;
		case 3811979791: if (val == ResourceStrings.GetInternedString("", 57622)) {t.kind = 69;return;} break;
		case 3564297305: if (val == ResourceStrings.GetInternedString("", 58733)) {t.kind = 70;return;} break;
		case 3830391293: if (val == ResourceStrings.GetInternedString("", 58162)) {t.kind = 71;return;} break;
		case 4117331353: if (val == ResourceStrings.GetInternedString("", 62269)) {t.kind = 72;return;} break;
		case 3260643795: if (val == ResourceStrings.GetInternedString("", 59602)) {t.kind = 73;return;} break;
		case 520654156: if (val == ResourceStrings.GetInternedString("", 62789)) {t.kind = 74;return;} break;
		case 958801413: if (val == ResourceStrings.GetInternedString("", 61538)) {t.kind = 75;return;} break;
		case 2470140894: if (val == ResourceStrings.GetInternedString("", 57581)) {t.kind = 76;return;} break;
		case 970103735: if (val == ResourceStrings.GetInternedString("", 60014)) {t.kind = 77;return;} break;
		case 133746346: if (val == ResourceStrings.GetInternedString("", 57834)) {t.kind = 78;return;} break;
		case 1740784714: if (val == ResourceStrings.GetInternedString("", 62947)) {t.kind = 79;return;} break;
		case 2198011936: if (val == ResourceStrings.GetInternedString("", 61304)) {t.kind = 80;return;} break;
		case 1360419304: if (val == ResourceStrings.GetInternedString("", 59268)) {t.kind = 81;return;} break;
		case 1059843136: if (val == ResourceStrings.GetInternedString("", 61957)) {t.kind = 82;return;} break;
		case 3917517815: if (val == ResourceStrings.GetInternedString("", 61640)) {t.kind = 83;return;} break;
		case 1172766443: if (val == ResourceStrings.GetInternedString("", 58038)) {t.kind = 84;return;} break;
		case 719363213: if (val == ResourceStrings.GetInternedString("", 58477)) {t.kind = 85;return;} break;
		case 3885209585: if (val == ResourceStrings.GetInternedString("", 62538)) {t.kind = 86;return;} break;
		case 2699759368: if (val == ResourceStrings.GetInternedString("", 63565)) {t.kind = 87;return;} break;
		case 2846199180: if (val == ResourceStrings.GetInternedString("", 58070)) {t.kind = 88;return;} break;
		case 3183434736: if (val == ResourceStrings.GetInternedString("", 58836)) {t.kind = 89;return;} break;
		case 1787721130: if (val == ResourceStrings.GetInternedString("", 58624)) {t.kind = 90;return;} break;
		// The assigned kinds jump from 90 to 92 here; 91 is produced only by NextToken's end-exec
		// path through states 32 to 36, never by this lookup.
		case 2652972038: if (val == ResourceStrings.GetInternedString("", 60264)) {t.kind = 92;return;} break;
		case 950914032: if (val == ResourceStrings.GetInternedString("", 62375)) {t.kind = 93;return;} break;
		case 626768054: if (val == ResourceStrings.GetInternedString("", 62431)) {t.kind = 94;return;} break;
		case 3742059100: if (val == ResourceStrings.GetInternedString("", 60995)) {t.kind = 95;return;} break;
		case 2686336408: if (val == ResourceStrings.GetInternedString("", 58762)) {t.kind = 96;return;} break;
		case 1002329533: if (val == ResourceStrings.GetInternedString("", 58845)) {t.kind = 97;return;} break;
		case 857568394: if (val == ResourceStrings.GetInternedString("", 63555)) {t.kind = 98;return;} break;
		case 2487481470: if (val == ResourceStrings.GetInternedString("", 63718)) {t.kind = 99;return;} break;
		case 184981848: if (val == ResourceStrings.GetInternedString("", 59856)) {t.kind = 100;return;} break;
		case 2910765027: if (val == ResourceStrings.GetInternedString("", 60767)) {t.kind = 101;return;} break;
		case 1216469057: if (val == ResourceStrings.GetInternedString("", 60511)) {t.kind = 102;return;} break;
		case 2797886853: if (val == ResourceStrings.GetInternedString("", 61878)) {t.kind = 103;return;} break;
		case 2901640080: if (val == ResourceStrings.GetInternedString("", 58589)) {t.kind = 104;return;} break;
		case 1389469171: if (val == ResourceStrings.GetInternedString("", 60631)) {t.kind = 105;return;} break;
		case 1694464927: if (val == ResourceStrings.GetInternedString("", 62347)) {t.kind = 106;return;} break;
		case 2513272949: if (val == ResourceStrings.GetInternedString("", 60273)) {t.kind = 107;return;} break;
		case 4286165820: if (val == ResourceStrings.GetInternedString("", 62534)) {t.kind = 108;return;} break;
		case 1410115415: if (val == ResourceStrings.GetInternedString("", 60019)) {t.kind = 109;return;} break;
		case 503252654: if (val == ResourceStrings.GetInternedString("", 62224)) {t.kind = 110;return;} break;
		case 1109423947: if (val == ResourceStrings.GetInternedString("", 57967)) {t.kind = 111;return;} break;
		case 4121104358: if (val == ResourceStrings.GetInternedString("", 59679)) {t.kind = 112;return;} break;
		case 2975164269: if (val == ResourceStrings.GetInternedString("", 57875)) {t.kind = 113;return;} break;
		case 1605967500: if (val == ResourceStrings.GetInternedString("", 58477)) {t.kind = 114;return;} break;
		case 3672956252: if (val == ResourceStrings.GetInternedString("", 59022)) {t.kind = 115;return;} break;
		case 3053661199: if (val == ResourceStrings.GetInternedString("", 58104)) {t.kind = 116;return;} break;
		case 2839884955: if (val == ResourceStrings.GetInternedString("", 58091)) {t.kind = 117;return;} break;
		case 4063372922: if (val == ResourceStrings.GetInternedString("", 60793)) {t.kind = 118;return;} break;
		case 1094220446: if (val == ResourceStrings.GetInternedString("", 60577)) {t.kind = 119;return;} break;
		case 78479710: if (val == ResourceStrings.GetInternedString("", 59648)) {t.kind = 120;return;} break;
		case 510506348: if (val == ResourceStrings.GetInternedString("", 58617)) {t.kind = 121;return;} break;
		case 3638454823: if (val == ResourceStrings.GetInternedString("", 57783)) {t.kind = 122;return;} break;
		case 4191711099: if (val == ResourceStrings.GetInternedString("", 61469)) {t.kind = 123;return;} break;
		case 957441506: if (val == ResourceStrings.GetInternedString("", 57471)) {t.kind = 124;return;} break;
		case 3332609576: if (val == ResourceStrings.GetInternedString("", 63694)) {t.kind = 125;return;} break;
		case 2515107422: if (val == ResourceStrings.GetInternedString("", 63254)) {t.kind = 126;return;} break;
		case 3218261061: if (val == ResourceStrings.GetInternedString("", 58190)) {t.kind = 127;return;} break;
		case 4032449254: if (val == ResourceStrings.GetInternedString("", 63719)) {t.kind = 128;return;} break;
		case 3470624120: if (val == ResourceStrings.GetInternedString("", 63075)) {t.kind = 129;return;} break;
		case 798074659: if (val == ResourceStrings.GetInternedString("", 61341)) {t.kind = 130;return;} break;
		case 1312329493: if (val == ResourceStrings.GetInternedString("", 59891)) {t.kind = 131;return;} break;
		case 943400567: if (val == ResourceStrings.GetInternedString("", 62539)) {t.kind = 132;return;} break;
		case 3374496889: if (val == ResourceStrings.GetInternedString("", 58765)) {t.kind = 133;return;} break;
		case 1746258028: if (val == ResourceStrings.GetInternedString("", 59393)) {t.kind = 134;return;} break;
		case 3119462523: if (val == ResourceStrings.GetInternedString("", 61901)) {t.kind = 135;return;} break;
		case 1675745305: if (val == ResourceStrings.GetInternedString("", 62691)) {t.kind = 136;return;} break;
		case 1359877577: if (val == ResourceStrings.GetInternedString("", 62324)) {t.kind = 137;return;} break;
		case 306900080: if (val == ResourceStrings.GetInternedString("", 63742)) {t.kind = 138;return;} break;
		case 2610554845: if (val == ResourceStrings.GetInternedString("", 59172)) {t.kind = 139;return;} break;
		case 199741238: if (val == ResourceStrings.GetInternedString("", 57844)) {t.kind = 140;return;} break;
		case 2621662984: if (val == ResourceStrings.GetInternedString("", 59399)) {t.kind = 141;return;} break;
		case 3038577850: if (val == ResourceStrings.GetInternedString("", 60816)) {t.kind = 142;return;} break;
		case 2116038550: if (val == ResourceStrings.GetInternedString("", 59081)) {t.kind = 143;return;} break;
		case 954666857: if (val == ResourceStrings.GetInternedString("", 58381)) {t.kind = 144;return;} break;
		case 3617558685: if (val == ResourceStrings.GetInternedString("", 62710)) {t.kind = 145;return;} break;
		case 3598321157: if (val == ResourceStrings.GetInternedString("", 61050)) {t.kind = 146;return;} break;
		case 3873796495: if (val == ResourceStrings.GetInternedString("", 60190)) {t.kind = 147;return;} break;
		case 1039132887: if (val == ResourceStrings.GetInternedString("", 63429)) {t.kind = 148;return;} break;
		case 3753552150: if (val == ResourceStrings.GetInternedString("", 59246)) {t.kind = 149;return;} break;
		case 3761451113: if (val == ResourceStrings.GetInternedString("", 61216)) {t.kind = 150;return;} break;
		case 1555467752: if (val == ResourceStrings.GetInternedString("", 60356)) {t.kind = 151;return;} break;
		case 1647734778: if (val == ResourceStrings.GetInternedString("", 61768)) {t.kind = 152;return;} break;
		case 699505802: if (val == ResourceStrings.GetInternedString("", 62693)) {t.kind = 153;return;} break;
		case 1996966820: if (val == ResourceStrings.GetInternedString("", 58761)) {t.kind = 154;return;} break;
		case 1807217155: if (val == ResourceStrings.GetInternedString("", 62193)) {t.kind = 155;return;} break;
		case 1761125480: if (val == ResourceStrings.GetInternedString("", 63017)) {t.kind = 156;return;} break;
		case 153371837: if (val == ResourceStrings.GetInternedString("", 60346)) {t.kind = 157;return;} break;
		case 1765031016: if (val == ResourceStrings.GetInternedString("", 61499)) {t.kind = 158;return;} break;
		case 1630810064: if (val == ResourceStrings.GetInternedString("", 58260)) {t.kind = 159;return;} break;
		case 2644412919: if (val == ResourceStrings.GetInternedString("", 60975)) {t.kind = 160;return;} break;
		case 3546203337: if (val == ResourceStrings.GetInternedString("", 59631)) {t.kind = 161;return;} break;
		case 3890322324: if (val == ResourceStrings.GetInternedString("", 62870)) {t.kind = 162;return;} break;
		case 1563699588: if (val == ResourceStrings.GetInternedString("", 58772)) {t.kind = 163;return;} break;
		case 1932267671: if (val == ResourceStrings.GetInternedString("", 60508)) {t.kind = 164;return;} break;
		case 2718680436: if (val == ResourceStrings.GetInternedString("", 58445)) {t.kind = 165;return;} break;
		case 2041138948: if (val == ResourceStrings.GetInternedString("", 62107)) {t.kind = 166;return;} break;
		case 2153800097: if (val == ResourceStrings.GetInternedString("", 62370)) {t.kind = 167;return;} break;
		case 1498807978: if (val == ResourceStrings.GetInternedString("", 58113)) {t.kind = 168;return;} break;
		case 3310188186: if (val == ResourceStrings.GetInternedString("", 62416)) {t.kind = 169;return;} break;
		case 2471448074: if (val == ResourceStrings.GetInternedString("", 62929)) {t.kind = 170;return;} break;
		case 2214008087: if (val == ResourceStrings.GetInternedString("", 59095)) {t.kind = 171;return;} break;
		case 1019769052: if (val == ResourceStrings.GetInternedString("", 61408)) {t.kind = 172;return;} break;
		case 3960873513: if (val == ResourceStrings.GetInternedString("", 58031)) {t.kind = 173;return;} break;
		case 1512988633: if (val == ResourceStrings.GetInternedString("", 58004)) {t.kind = 174;return;} break;
		case 507106743: if (val == ResourceStrings.GetInternedString("", 58291)) {t.kind = 175;return;} break;
		case 2550892013: if (val == ResourceStrings.GetInternedString("", 58854)) {t.kind = 176;return;} break;
		case 2800173518: if (val == ResourceStrings.GetInternedString("", 62987)) {t.kind = 177;return;} break;
		case 3432027008: if (val == ResourceStrings.GetInternedString("", 58994)) {t.kind = 178;return;} break;
		case 3470762949: if (val == ResourceStrings.GetInternedString("", 62099)) {t.kind = 179;return;} break;
		case 3604983901: if (val == ResourceStrings.GetInternedString("", 59345)) {t.kind = 180;return;} break;
		case 1670576075: if (val == ResourceStrings.GetInternedString("", 57923)) {t.kind = 181;return;} break;
		case 4236415261: if (val == ResourceStrings.GetInternedString("", 59646)) {t.kind = 182;return;} break;
		case 4258626277: if (val == ResourceStrings.GetInternedString("", 58823)) {t.kind = 183;return;} break;
		case 3691399731: if (val == ResourceStrings.GetInternedString("", 61366)) {t.kind = 184;return;} break;
		case 2028154341: if (val == ResourceStrings.GetInternedString("", 62973)) {t.kind = 185;return;} break;
		case 2093668477: if (val == ResourceStrings.GetInternedString("", 62057)) {t.kind = 186;return;} break;
		case 708293528: if (val == ResourceStrings.GetInternedString("", 58023)) {t.kind = 187;return;} break;
		case 1383924534: if (val == ResourceStrings.GetInternedString("", 58480)) {t.kind = 188;return;} break;
		case 3712926252: if (val == ResourceStrings.GetInternedString("", 59517)) {t.kind = 189;return;} break;
		case 2885211357: if (val == ResourceStrings.GetInternedString("", 61522)) {t.kind = 190;return;} break;
		case 4242345164: if (val == ResourceStrings.GetInternedString("", 62125)) {t.kind = 191;return;} break;
		case 297952813: if (val == ResourceStrings.GetInternedString("", 59521)) {t.kind = 192;return;} break;
		case 3277802743: if (val == ResourceStrings.GetInternedString("", 60182)) {t.kind = 193;return;} break;
		case 2835023355: if (val == ResourceStrings.GetInternedString("", 59357)) {t.kind = 194;return;} break;
		case 3324446467: if (val == ResourceStrings.GetInternedString("", 60536)) {t.kind = 195;return;} break;
		case 597743964: if (val == ResourceStrings.GetInternedString("", 58014)) {t.kind = 196;return;} break;
		case 2174562837: if (val == ResourceStrings.GetInternedString("", 60905)) {t.kind = 197;return;} break;
		case 4083227761: if (val == ResourceStrings.GetInternedString("", 60658)) {t.kind = 198;return;} break;
		case 894689925: if (val == ResourceStrings.GetInternedString("", 61890)) {t.kind = 199;return;} break;
		case 3192196991: if (val == ResourceStrings.GetInternedString("", 60063)) {t.kind = 200;return;} break;
		case 4232695310: if (val == ResourceStrings.GetInternedString("", 61697)) {t.kind = 201;return;} break;
		case 1417871087: if (val == ResourceStrings.GetInternedString("", 60518)) {t.kind = 202;return;} break;
		case 267547280: if (val == ResourceStrings.GetInternedString("", 62087)) {t.kind = 203;return;} break;
		case 2611590440: if (val == ResourceStrings.GetInternedString("", 62928)) {t.kind = 204;return;} break;
		case 3826957222: if (val == ResourceStrings.GetInternedString("", 62385)) {t.kind = 205;return;} break;
		case 1251777503: if (val == ResourceStrings.GetInternedString("", 63022)) {t.kind = 206;return;} break;
		case 985042684: if (val == ResourceStrings.GetInternedString("", 60157)) {t.kind = 207;return;} break;
		case 3844270454: if (val == ResourceStrings.GetInternedString("", 61655)) {t.kind = 208;return;} break;
		case 1564253156: if (val == ResourceStrings.GetInternedString("", 58052)) {t.kind = 209;return;} break;
		case 2994984227: if (val == ResourceStrings.GetInternedString("", 62696)) {t.kind = 210;return;} break;
		case 3972479857: if (val == ResourceStrings.GetInternedString("", 60660)) {t.kind = 211;return;} break;
		case 1715226951: if (val == ResourceStrings.GetInternedString("", 60451)) {t.kind = 212;return;} break;
		case 1111836708: if (val == ResourceStrings.GetInternedString("", 59249)) {t.kind = 213;return;} break;
		case 521485205: if (val == ResourceStrings.GetInternedString("", 63422)) {t.kind = 214;return;} break;
		case 1963546403: if (val == ResourceStrings.GetInternedString("", 60653)) {t.kind = 215;return;} break;
		case 2903429077: if (val == ResourceStrings.GetInternedString("", 62305)) {t.kind = 216;return;} break;
		case 3419592236: if (val == ResourceStrings.GetInternedString("", 62384)) {t.kind = 217;return;} break;
		case 1972648905: if (val == ResourceStrings.GetInternedString("", 57961)) {t.kind = 218;return;} break;
		case 1303515621: if (val == ResourceStrings.GetInternedString("", 57630)) {t.kind = 219;return;} break;
		case 3688814324: if (val == ResourceStrings.GetInternedString("", 58949)) {t.kind = 220;return;} break;
		case 1035877158: if (val == ResourceStrings.GetInternedString("", 58756)) {t.kind = 221;return;} break;
		case 2608177081: if (val == ResourceStrings.GetInternedString("", 60608)) {t.kind = 222;return;} break;
		case 672109684: if (val == ResourceStrings.GetInternedString("", 63454)) {t.kind = 223;return;} break;
		case 176974407: if (val == ResourceStrings.GetInternedString("", 61016)) {t.kind = 224;return;} break;
		case 3461590696: if (val == ResourceStrings.GetInternedString("", 57571)) {t.kind = 225;return;} break;
		case 1618501362: if (val == ResourceStrings.GetInternedString("", 62420)) {t.kind = 226;return;} break;
		case 1775113223: if (val == ResourceStrings.GetInternedString("", 58837)) {t.kind = 227;return;} break;
		case 1113510858: if (val == ResourceStrings.GetInternedString("", 60405)) {t.kind = 228;return;} break;
		case 877087803: if (val == ResourceStrings.GetInternedString("", 58124)) {t.kind = 229;return;} break;
		case 4163743794: if (val == ResourceStrings.GetInternedString("", 63124)) {t.kind = 230;return;} break;
		case 3774544763: if (val == ResourceStrings.GetInternedString("", 62291)) {t.kind = 231;return;} break;
		case 3685020920: if (val == ResourceStrings.GetInternedString("", 58722)) {t.kind = 232;return;} break;
		case 2138539289: if (val == ResourceStrings.GetInternedString("", 59895)) {t.kind = 233;return;} break;
		case 1640101137: if (val == ResourceStrings.GetInternedString("", 60197)) {t.kind = 234;return;} break;
		case 90969176: if (val == ResourceStrings.GetInternedString("", 58438)) {t.kind = 235;return;} break;
		case 206241385: if (val == ResourceStrings.GetInternedString("", 62989)) {t.kind = 236;return;} break;
		case 1536741984: if (val == ResourceStrings.GetInternedString("", 63011)) {t.kind = 237;return;} break;
		case 3190202204: if (val == ResourceStrings.GetInternedString("", 61286)) {t.kind = 238;return;} break;
		case 2927578396: if (val == ResourceStrings.GetInternedString("", 61564)) {t.kind = 239;return;} break;
		case 59825223: if (val == ResourceStrings.GetInternedString("", 58341)) {t.kind = 240;return;} break;
		// From here the kinds (246, 255 and up) lie above the named TokenKind constants and sit
		// between operator kinds that NextToken assigns, such as 245, 247 and 259.
		case 2802900028: if (val == ResourceStrings.GetInternedString("", 59356)) {t.kind = 246;return;} break;
		case 4211887457: if (val == ResourceStrings.GetInternedString("", 59917)) {t.kind = 255;return;} break;
		case 3876335077: if (val == ResourceStrings.GetInternedString("", 61738)) {t.kind = 256;return;} break;
		case 3909890315: if (val == ResourceStrings.GetInternedString("", 58389)) {t.kind = 257;return;} break;
		case 4044111267: if (val == ResourceStrings.GetInternedString("", 59550)) {t.kind = 258;return;} break;
		case 3775669363: if (val == ResourceStrings.GetInternedString("", 61627)) {t.kind = 260;return;} break;
		case 1178947184: if (val == ResourceStrings.GetInternedString("", 61541)) {t.kind = 261;return;} break;
		case 748388108: if (val == ResourceStrings.GetInternedString("", 61467)) {t.kind = 263;return;} break;
		case 3018949801: if (val == ResourceStrings.GetInternedString("", 59853)) {t.kind = 265;return;} break;
		case 1663232469: if (val == ResourceStrings.GetInternedString("", 58443)) {t.kind = 266;return;} break;
		}
	}
	
	/// <summary>
	/// Returns the shared static keywords array itself rather than a copy, so anything a caller
	/// writes into it is seen by every instance of this scanner.
	/// </summary>
	public override System.String[] GetKeywords() 
	{
		return keywords;
	}

	/// <summary>
	/// Produces exactly one token per call, starting at the current character ch. Each numbered
	/// case is a state; a transition appends valCh to states, advances with NextCh and jumps with
	/// goto case, and a case that breaks has fixed t.kind. Scanning is greedy: the longest run the
	/// states accept forms the token.
	/// </summary>
	public override CyviNix.SyveVio.Token NextToken()
	{
		// Whitespace is skipped only here, before a token; after a comment token is returned, the
		// next call skips again before looking for the following token.
		if (ch != -1 && AllowSpaces)
		{
			while (ch != -1 && ignore[ch]) NextCh();
		}
		// Comment detection runs before the start table, so with AllowComments set a '-' or '/' is
		// first offered to a comment reader; on null the reader has rewound and scanning goes on
		// as if nothing had been read.
		if ((AllowComments)) {
			CyviNix.SyveVio.Token comment = null;
			// A line comment opens with two '-' and runs to the next line feed; a lone '-' is
			// rewound here and later scanned as kind 251.
			if (ch == '-') {
				comment = ReadLineComment();
				if (comment != null) return comment;
			}
			if (ch == '/') {
				comment = ReadBlockComment();
				if (comment != null) return comment;
			}
		}
		// Collects every character accepted for this token; it becomes t.val, including quotes and
		// prefixes.
		System.Text.StringBuilder states = new System.Text.StringBuilder();
		CyviNix.SyveVio.Token t = new CyviNix.SyveVio.Token();
		// The position is taken before the first character is consumed; col is 1-based, so with
		// pos 25 and lineStart 20 the token is at column 6.
		t.pos.pos = pos; t.pos.col = pos - lineStart + 1; t.pos.line = line;
		int state;
		// At end of input ch is -1, which has no slot in start, so the state is forced to -1
		// instead of indexing the table.
		if (ch == -1) state = -1; else state = (int)start[ch];
		// The first character is appended and consumed before dispatch, so every case begins with
		// one character already in states and ch on the following character; even the end-of-input
		// and unknown cases advance once.
		states.Append(valCh);
		NextCh();
		switch (state) {
		case - 1: {
			// End-of-input token with kind 0; further calls keep returning it while ch stays -1.
			t.kind = EndOfInputKind; break;
		} // NextCh already done
		case 0: {
			// A character whose start entry is 0 becomes a one-character UnknownKind token, and
			// the next call starts on the following character.
			t.kind = UnknownKind; break;
		} // NextCh already done
		// Reached from '.' followed by a digit: reads the fraction digits; an 'e' moves to the
		// exponent states, otherwise '.5' ends as kind 3.
		case 1: {
			while (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == 'e')
			{
				states.Append(valCh);
				NextCh();
				goto case 2;
			}
			t.kind = 3; break;
		}
		// Exponent after a fraction that began with '.': a digit or sign must follow, otherwise
		// the token is kind 275 holding what was read, e.g. '.5e'.
		case 2: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 4;
			}
			else if (ch == '+' || ch == '-')
			{
				states.Append(valCh);
				NextCh();
				goto case 3;
			}
			else {t.kind = 275; break;}
		}
		// A sign must be followed by a digit, so '.5e+' ends as kind 275.
		case 3: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 4;
			}
			else {t.kind = 275; break;}
		}
		// Exponent digits; '.5e-3' ends here as kind 3.
		case 4: {
			while (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
			}
			t.kind = 3; break;
		}
		// Exponent after an integer, entered from states 37 and 38: '12e5' runs 37, 5, 7 and ends
		// as kind 3, the same kind as a decimal, while '12e' alone ends as kind 275.
		case 5: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 7;
			}
			else if (ch == '+' || ch == '-')
			{
				states.Append(valCh);
				NextCh();
				goto case 6;
			}
			else {t.kind = 275; break;}
		}
		// Sign seen in an integer's exponent; '12e-' without a digit ends as kind 275.
		case 6: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 7;
			}
			else {t.kind = 275; break;}
		}
		// Exponent digits after an integer; '12e-3' ends here as kind 3.
		case 7: {
			while (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
			}
			t.kind = 3; break;
		}
		// Consumes the longest run of identifier characters: code 0, '$', digits, ASCII letters,
		// '_', codes 126 to 159 and 161 to 65535; 160 is left out because it counts as space. The
		// text goes to CheckLiteral and the token is returned here, bypassing the shared t.val
		// assignment at the end.
		case 8: {
			while (ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 126 && ch <= 159 || ch >= 161 && ch <= 65535)
			{
				states.Append(valCh);
				NextCh();
			}
			t.kind = 4; t.val = states.ToString(); CheckLiteral(t); return t;
		}
		// Everything up to the next ']' belongs to the name, spaces and quotes included, with no
		// escape; '[a b]' is one kind 5 token, and input that ends before ']' gives kind 275
		// holding all the remaining text.
		case 9: {
			while (ch != ']' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == ']')
			{
				states.Append(valCh);
				NextCh();
				goto case 10;
			}
			else {t.kind = 275; break;}
		}
		case 10: {
			t.kind = 5; break;
		}
		// Reads up to the next double quote; that quote leads to state 12, which decides whether
		// it closes the literal or is the first half of a doubled quote. Input that ends first
		// gives kind 275.
		case 11: {
			while (ch != '"' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 12;
			}
			else {t.kind = 275; break;}
		}
		// A second '"' right after a closing one is an escaped quote, so scanning resumes in 13;
		// for "a""b" the states run 11, 12, 13, 12 and the result is one kind 6 token whose value
		// keeps every quote.
		case 12: {
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 13;
			}
			t.kind = 6; break;
		}
		// Inside a literal after an escaped quote; reads on to the next '"', which goes through
		// state 12 again, and running out of input here gives kind 275.
		case 13: {
			while (ch != '"' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 12;
			}
			else {t.kind = 275; break;}
		}
		// Reached after '0x'; only digits and lowercase a to f count as hex digits, so '0xff' ends
		// as kind 7 while '0xFF' stops as kind 275 holding '0x', and 'FF' is then scanned as an
		// identifier.
		case 14: {
			if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f')
			{
				states.Append(valCh);
				NextCh();
				goto case 15;
			}
			else {t.kind = 275; break;}
		}
		// Further hex digits; the token ends at the first character outside 0 to 9 and a to f.
		case 15: {
			while (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f')
			{
				states.Append(valCh);
				NextCh();
			}
			t.kind = 7; break;
		}
		// Single-quoted literal with the same doubling rule as the double-quoted one, so 'it''s'
		// is a single kind 8 token; unterminated input gives kind 275.
		case 16: {
			while (ch != '\'' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '\'')
			{
				states.Append(valCh);
				NextCh();
				goto case 17;
			}
			else {t.kind = 275; break;}
		}
		// A quote right after the closing one is an escaped quote and continues in 18; anything
		// else closes the literal as kind 8.
		case 17: {
			if (ch == '\'')
			{
				states.Append(valCh);
				NextCh();
				goto case 18;
			}
			else {t.kind = 8; break;}
		}
		// Inside a single-quoted literal after an escaped quote; the next quote goes through state
		// 17 again.
		case 18: {
			while (ch != '\'' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '\'')
			{
				states.Append(valCh);
				NextCh();
				goto case 17;
			}
			else {t.kind = 275; break;}
		}
		// Name after '?' using the identifier character set; it ends as kind 9 and, unlike state
		// 8, is not passed to CheckLiteral, so '?select' stays kind 9.
		case 19: {
			while (ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 126 && ch <= 159 || ch >= 161 && ch <= 65535)
			{
				states.Append(valCh);
				NextCh();
			}
			t.kind = 9; break;
		}
		// Quoted name after '?"', with the doubled-quote escape handled by states 21 and 22; it
		// also ends as kind 9.
		case 20: {
			while (ch != '"' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 21;
			}
			else {t.kind = 275; break;}
		}
		// A doubled quote continues the quoted name; otherwise the name closes as kind 9.
		case 21: {
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 22;
			}
			t.kind = 9; break;
		}
		// Inside a quoted name after an escaped quote; the next '"' returns to state 21.
		case 22: {
			while (ch != '"' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 21;
			}
			else {t.kind = 275; break;}
		}
		// Name after ':', kind 10; the text keeps the ':' prefix because it was appended before
		// dispatch.
		case 23: {
			while (ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 126 && ch <= 159 || ch >= 161 && ch <= 65535)
			{
				states.Append(valCh);
				NextCh();
			}
			t.kind = 10; break;
		}
		// Quoted name after ':"', following the same doubling scheme through states 25 and 26,
		// ending as kind 10.
		case 24: {
			while (ch != '"' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 25;
			}
			else {t.kind = 275; break;}
		}
		// A doubled quote continues the name; otherwise it closes as kind 10.
		case 25: {
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 26;
			}
			t.kind = 10; break;
		}
		// Inside a quoted ':' name after an escaped quote; the next '"' returns to state 25.
		case 26: {
			while (ch != '"' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 25;
			}
			else {t.kind = 275; break;}
		}
		// Name after '@', kind 11, again without a keyword check.
		case 27: {
			while (ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 126 && ch <= 159 || ch >= 161 && ch <= 65535)
			{
				states.Append(valCh);
				NextCh();
			}
			t.kind = 11; break;
		}
		// Quoted name after '@"', doubling handled by states 29 and 30, ending as kind 11.
		case 28: {
			while (ch != '"' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 29;
			}
			else {t.kind = 275; break;}
		}
		// A doubled quote continues the name; otherwise it closes as kind 11.
		case 29: {
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 30;
			}
			t.kind = 11; break;
		}
		// Inside a quoted '@' name after an escaped quote; the next '"' returns to state 29.
		case 30: {
			while (ch != '"' && ch != -1)
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 29;
			}
			else {t.kind = 275; break;}
		}
		// ',' is kind 13.
		case 31: {
			t.kind = 13; break;
		}
		// Tail of 'end-exec'. Once state 46 has taken the '-' there is no backing out: each state
		// needs one exact lowercase letter, and any other character ends the token as kind 275
		// with the partial text, so 'end-x' yields 275 for 'end-' and then an identifier 'x'.
		case 32: {
			if (ch == 'e')
			{
				states.Append(valCh);
				NextCh();
				goto case 33;
			}
			else {t.kind = 275; break;}
		}
		case 33: {
			if (ch == 'x')
			{
				states.Append(valCh);
				NextCh();
				goto case 34;
			}
			else {t.kind = 275; break;}
		}
		case 34: {
			if (ch == 'e')
			{
				states.Append(valCh);
				NextCh();
				goto case 35;
			}
			else {t.kind = 275; break;}
		}
		case 35: {
			if (ch == 'c')
			{
				states.Append(valCh);
				NextCh();
				goto case 36;
			}
			else {t.kind = 275; break;}
		}
		// All eight characters of 'end-exec' matched; kind 91 is assigned directly, without
		// CheckLiteral, even if the text continues with identifier characters.
		case 36: {
			t.kind = 91; break;
		}
		// Integer digits: '42' ends as kind 2, '42.' continues through state 42 and ends as kind
		// 3, and '42e' goes to the integer exponent states.
		case 37: {
			while (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == '.')
			{
				states.Append(valCh);
				NextCh();
				goto case 42;
			}
			else if (ch == 'e')
			{
				states.Append(valCh);
				NextCh();
				goto case 5;
			}
			else {t.kind = 2; break;}
		}
		// A leading '0': further digits continue as a plain integer ('007' is kind 2), '.' and 'e'
		// behave as in state 37, and 'x' begins a hex literal.
		case 38: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 37;
			}
			else if (ch == '.')
			{
				states.Append(valCh);
				NextCh();
				goto case 42;
			}
			else if (ch == 'e')
			{
				states.Append(valCh);
				NextCh();
				goto case 5;
			}
			else if (ch == 'x')
			{
				states.Append(valCh);
				NextCh();
				goto case 14;
			}
			else {t.kind = 2; break;}
		}
		// After ':' a name character continues in 23 and a '"' in 24; a lone ':' is itself kind
		// 10.
		case 39: {
			if (ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 126 && ch <= 159 || ch >= 161 && ch <= 65535)
			{
				states.Append(valCh);
				NextCh();
				goto case 23;
			}
			else if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 24;
			}
			else {t.kind = 10; break;}
		}
		// After '@' a name character continues in 27 and a '"' in 28; a lone '@' is itself kind
		// 11.
		case 40: {
			if (ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 126 && ch <= 159 || ch >= 161 && ch <= 65535)
			{
				states.Append(valCh);
				NextCh();
				goto case 27;
			}
			else if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 28;
			}
			else {t.kind = 11; break;}
		}
		// Lowercase 'e' begins both ordinary identifiers and 'end-exec'; any identifier character
		// other than 'n' falls back to state 8, and an 'e' standing alone is returned as an
		// identifier after CheckLiteral.
		case 41: {
			if (ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'm' || ch >= 'o' && ch <= 'z' || ch >= 126 && ch <= 159 || ch >= 161 && ch <= 65535)
			{
				states.Append(valCh);
				NextCh();
				goto case 8;
			}
			else if (ch == 'n')
			{
				states.Append(valCh);
				NextCh();
				goto case 43;
			}
			// Reached when 'e' is followed by a non-identifier character, so the one-letter text
			// is still offered to CheckLiteral.
			t.kind = 4; t.val = states.ToString(); CheckLiteral(t); return t;
		}
		// After digits and '.': '3.' with nothing further is kind 3, '3.1' continues in 44 and
		// '3.e2' goes to 45.
		case 42: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 44;
			}
			else if (ch == 'e')
			{
				states.Append(valCh);
				NextCh();
				goto case 45;
			}
			else {t.kind = 3; break;}
		}
		// 'en' so far: 'd' continues toward end-exec, while any other identifier character returns
		// to state 8, as for 'enum'; 'en' alone is returned as an identifier.
		case 43: {
			if (ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'c' || ch >= 'e' && ch <= 'z' || ch >= 126 && ch <= 159 || ch >= 161 && ch <= 65535)
			{
				states.Append(valCh);
				NextCh();
				goto case 8;
			}
			else if (ch == 'd')
			{
				states.Append(valCh);
				NextCh();
				goto case 46;
			}
			t.kind = 4; t.val = states.ToString(); CheckLiteral(t); return t;
		}
		// Fraction digits; an 'e' starts the exponent in 47, otherwise '3.14' ends as kind 3.
		case 44: {
			while (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
			}
			if (ch == 'e')
			{
				states.Append(valCh);
				NextCh();
				goto case 47;
			}
			else {t.kind = 3; break;}
		}
		// Exponent right after '.', as in '3.e': a digit or sign must follow or the token is kind
		// 275.
		case 45: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 48;
			}
			else if (ch == '+' || ch == '-')
			{
				states.Append(valCh);
				NextCh();
				goto case 49;
			}
			else {t.kind = 275; break;}
		}
		// 'end' so far: an identifier character such as in 'ending' returns to state 8, '-'
		// commits to the end-exec path, and anything else makes 'end' an identifier for
		// CheckLiteral.
		case 46: {
			if (ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 126 && ch <= 159 || ch >= 161 && ch <= 65535)
			{
				states.Append(valCh);
				NextCh();
				goto case 8;
			}
			else if (ch == '-')
			{
				states.Append(valCh);
				NextCh();
				goto case 32;
			}
			t.kind = 4; t.val = states.ToString(); CheckLiteral(t); return t;
		}
		// Exponent after fraction digits: '3.1e+2' runs 44, 47, 51, 50 and ends as kind 3; '3.1e'
		// alone is kind 275.
		case 47: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 50;
			}
			else if (ch == '+' || ch == '-')
			{
				states.Append(valCh);
				NextCh();
				goto case 51;
			}
			else {t.kind = 275; break;}
		}
		// Exponent digits after '3.e'; the token ends as kind 3.
		case 48: {
			while (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
			}
			t.kind = 3; break;
		}
		// After '3.e' and a sign a digit is required, else kind 275.
		case 49: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 48;
			}
			else {t.kind = 275; break;}
		}
		// Exponent digits after a fraction; the token ends as kind 3.
		case 50: {
			while (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
			}
			t.kind = 3; break;
		}
		// After a fraction's exponent sign a digit is required, else kind 275.
		case 51: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 50;
			}
			else {t.kind = 275; break;}
		}
		// Accepting states for single characters: ';' 243, '(' 244, ')' 245, '*' 247, '=' 248, '+'
		// 250 and '-' 251; 249 is reached only through '.*' via state 73.
		case 52: {
			t.kind = 243; break;
		}
		case 53: {
			t.kind = 244; break;
		}
		case 54: {
			t.kind = 245; break;
		}
		case 55: {
			t.kind = 247; break;
		}
		case 56: {
			t.kind = 248; break;
		}
		case 57: {
			t.kind = 249; break;
		}
		case 58: {
			t.kind = 250; break;
		}
		case 59: {
			t.kind = 251; break;
		}
		// '||' is kind 252; a single '|' is kind 275.
		case 60: {
			if (ch == '|')
			{
				states.Append(valCh);
				NextCh();
				goto case 61;
			}
			else {t.kind = 275; break;}
		}
		case 61: {
			t.kind = 252; break;
		}
		// '/' is kind 253 and '%' is kind 254.
		case 62: {
			t.kind = 253; break;
		}
		case 63: {
			t.kind = 254; break;
		}
		// '{' is kind 259 and '}' is kind 262.
		case 64: {
			t.kind = 259; break;
		}
		case 65: {
			t.kind = 262; break;
		}
		// Accepting states for two-character operators: '?=' 264, '<>' 267, '!=' 268, '<=' 269,
		// '!>' 270, '>=' 272 and '!<' 273.
		case 66: {
			t.kind = 264; break;
		}
		case 67: {
			t.kind = 267; break;
		}
		case 68: {
			t.kind = 268; break;
		}
		case 69: {
			t.kind = 269; break;
		}
		case 70: {
			t.kind = 270; break;
		}
		case 71: {
			t.kind = 272; break;
		}
		case 72: {
			t.kind = 273; break;
		}
		// '.' followed by a digit is a number such as '.5', followed by '*' it is the kind 249
		// token '.*', and otherwise a lone '.' is kind 12.
		case 73: {
			if (ch >= '0' && ch <= '9')
			{
				states.Append(valCh);
				NextCh();
				goto case 1;
			}
			else if (ch == '*')
			{
				states.Append(valCh);
				NextCh();
				goto case 57;
			}
			else {t.kind = 12; break;}
		}
		// After '?' a name character leads to 19, a '"' to 20 and '=' to the '?=' operator; the
		// checks are exclusive because '"' and '=' are not identifier characters.
		case 74: {
			if (ch == 0 || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= 126 && ch <= 159 || ch >= 161 && ch <= 65535)
			{
				states.Append(valCh);
				NextCh();
				goto case 19;
			}
			else if (ch == '"')
			{
				states.Append(valCh);
				NextCh();
				goto case 20;
			}
			else if (ch == '=')
			{
				states.Append(valCh);
				NextCh();
				goto case 66;
			}
			// A lone '?' is kind 9 with the value '?', the same kind as a '?' name.
			t.kind = 9; break;
		}
		// '<' combines with '>' into '<>' and with '=' into '<='; alone it is kind 271.
		case 75: {
			if (ch == '>')
			{
				states.Append(valCh);
				NextCh();
				goto case 67;
			}
			else if (ch == '=')
			{
				states.Append(valCh);
				NextCh();
				goto case 69;
			}
			else {t.kind = 271; break;}
		}
		// '!' needs '=', '>' or '<' after it; alone it is kind 275 with the value '!'.
		case 76: {
			if (ch == '=')
			{
				states.Append(valCh);
				NextCh();
				goto case 68;
			}
			else if (ch == '>')
			{
				states.Append(valCh);
				NextCh();
				goto case 70;
			}
			else if (ch == '<')
			{
				states.Append(valCh);
				NextCh();
				goto case 72;
			}
			else {t.kind = 275; break;}
		}
		// '>=' is kind 272; '>' alone is kind 274.
		case 77: {
			if (ch == '=')
			{
				states.Append(valCh);
				NextCh();
				goto case 71;
			}
			else {t.kind = 274; break;}
		}
		}
		// Shared exit for every case that breaks: the collected text becomes the value. States 8,
		// 41, 43 and 46 have already returned after setting t.val themselves.
		t.val = states.ToString();
		return t;
	}
	
	
	/// <summary>
	/// Tries to read a line comment at the current '-'. It returns a kind 241 token on success; it
	/// returns null after rewinding when the second character isn't '-', and also returns null
	/// without rewinding when input ends inside the comment, so NextToken then reaches end of
	/// input.
	/// </summary>
	protected CyviNix.SyveVio.Token ReadLineComment() 
	{
		CyviNix.SyveVio.Token t1 = new CyviNix.SyveVio.Token();
    t1.pos.pos = pos; 
    t1.pos.col = pos - lineStart + 1; 
    t1.pos.line = line;
    t1.kind = 241;
    t1.comment = true;

    // nested starts at 1 and the first line feed brings it to 0, so the comment ends at the first
    // line feed; there is no nesting.
    int nested = 1;
    // lc keeps the starting line so oldEols can report how many lines the comment advanced.
    int lc = line;
    System.Text.StringBuilder states = new System.Text.StringBuilder();
    states.Append(valCh);

    // The scanner state is saved before the look-ahead so a failed match can be rewound:
    // lineStart, pos, the file buffer position, ch and valCh.
    int olds1LineStart = lineStart;

    int oldsBufferPos = pos;
    int oldsFileBufferPos = fBuffer.Pos;
    int oldsMainCh = ch;
    char oldsValCh = valCh;

    // move forward one char
    NextCh();

    // is it comment "--"?
    if(ch == '-') 
    { 
    	// copy "--" to value string
    	states.Append(valCh); 
    	// Past the '--'; from here every character up to the line feed is part of the comment.
    	NextCh();

    	// find end of comment
    	while(true) 
    	{
    	  // Line feed (10) ends the comment; it is included in the value and consumed, so the next
    	  // token starts on the following line. A carriage return before it is kept as an ordinary
    	  // character of the text.
    	  if(ch == 10)
    	  {
    		nested--;
    		if(nested == 0)
    		{
    		  // oldEols is set to line minus lc, the lines advanced while the comment was read.
    		  oldEols = line - lc;
    		  states.Append(valCh);
    		  NextCh();
    		  t1.val = states.ToString();
    		  return t1;
    		}
    		states.Append(valCh);
    		NextCh();
    	  }
    	  else if(ch == -1) 
    	    return null;
    	  else 
    	  { 
    	    // Any other character, including '-' and '/', is simply part of the comment text.
    	    states.Append(valCh); 
    	    NextCh(); 
    	  }
    	}
    }
    else
    {
    		// Only one character was read past the '-'; when it is a carriage return (13), line is
    		// decremented and lineStart put back, and then pos, the buffer position, ch and valCh
    		// are restored so the next scan begins again at the '-'.
    		if(ch == 13)
    		{
    			line--;
    			lineStart = olds1LineStart;
    		}
    		pos = oldsBufferPos;
    		fBuffer.Pos = oldsFileBufferPos;
    		ch = oldsMainCh;
    		valCh = oldsValCh;
    	return null;
    }
	}

	protected CyviNix.SyveVio.Token ReadBlockComment() 
	{
		CyviNix.SyveVio.Token t1 = new CyviNix.SyveVio.Token();
    t1.pos.pos = pos; 
    t1.pos.col = pos - lineStart + 1; 
    t1.pos.line = line;
    t1.kind = 242;
    t1.comment = true;

    int nested = 1;
    int lc = line;
    System.Text.StringBuilder states = new System.Text.StringBuilder();
    states.Append(valCh);

    // Saved for the rewind taken when '/' isn't followed by '*'.
    int olds1LineStart = lineStart;

    int oldsBufferPos = pos;
    int oldsFileBufferPos = fBuffer.Pos;
    int oldsMainCh = ch;
    char oldsValCh = valCh;

    // move forward one char
    NextCh();

    // is it comment "/*"?
    if(ch == '*') 
    { 
    	// copy "/*" to value string
    	states.Append(valCh); 
    	NextCh();

    	// find end of comment
    	while(true) 
    	{
    	  if(ch == '*')
    	  {
    		states.Append(valCh);
    		NextCh();
    		if(ch == '/')
    		{
    		  nested--;
    		  if(nested == 0)
    		  {
            // oldEols records how many lines the block comment spanned, taken as line minus lc.
            oldEols = line - lc;
    		  	states.Append(valCh);
    		  	NextCh();
    		  	t1.val = states.ToString();
    		  	return t1;
    		  }
    		  states.Append(valCh);
    		  NextCh();
    		}
    	  }
    	  else if(ch == -1) 
    	    return null;
    	  else 
    	  { 
    	    // Everything other than '*', including line breaks, is copied into the comment text.
    	    states.Append(valCh); 
    	    NextCh(); 
    	  }
    	}
    }
    else
    {
    		// Only one character was read past the '/'; the same rewind as in ReadLineComment puts
    		// the scanner back on the '/'.
    		if(ch == 13)
    		{
    			line--;
    			lineStart = olds1LineStart;
    		}
    		pos = oldsBufferPos;
    		fBuffer.Pos = oldsFileBufferPos;
    		ch = oldsMainCh;
    		valCh = oldsValCh;
    	return null;
    }
	}

	/// <summary>
	/// Does no setup itself; the start and ignore tables that NextToken reads are filled only in
	/// InitInternal.
	/// </summary>
	public QuickBooksScanner() 
	{
	}
	
	/// <summary>
	/// Keyword list returned by GetKeywords; it draws on the same ResourceStrings ids as
	/// CheckLiteral, in the same order, and is built once for all instances.
	/// </summary>
	static System.String[] keywords = {
		ResourceStrings.GetInternedString("", 57796), ResourceStrings.GetInternedString("", 62284), ResourceStrings.GetInternedString("", 57501), ResourceStrings.GetInternedString("", 61777),
		ResourceStrings.GetInternedString("", 62455), ResourceStrings.GetInternedString("", 59123), ResourceStrings.GetInternedString("", 58363), ResourceStrings.GetInternedString("", 59869),
		ResourceStrings.GetInternedString("", 57976), ResourceStrings.GetInternedString("", 60503), ResourceStrings.GetInternedString("", 58069), ResourceStrings.GetInternedString("", 59578),
		ResourceStrings.GetInternedString("", 62833), ResourceStrings.GetInternedString("", 60781), ResourceStrings.GetInternedString("", 59496), ResourceStrings.GetInternedString("", 57869),
		ResourceStrings.GetInternedString("", 58321), ResourceStrings.GetInternedString("", 58195), ResourceStrings.GetInternedString("", 58319), ResourceStrings.GetInternedString("", 57613),
		ResourceStrings.GetInternedString("", 62868), ResourceStrings.GetInternedString("", 58815), ResourceStrings.GetInternedString("", 58241), ResourceStrings.GetInternedString("", 62101),
		ResourceStrings.GetInternedString("", 59087), ResourceStrings.GetInternedString("", 63646), ResourceStrings.GetInternedString("", 57643), ResourceStrings.GetInternedString("", 59081),
		ResourceStrings.GetInternedString("", 58144), ResourceStrings.GetInternedString("", 62514), ResourceStrings.GetInternedString("", 62909), ResourceStrings.GetInternedString("", 62207),
		ResourceStrings.GetInternedString("", 58974), ResourceStrings.GetInternedString("", 61839), ResourceStrings.GetInternedString("", 57599), ResourceStrings.GetInternedString("", 58313),
		ResourceStrings.GetInternedString("", 58245), ResourceStrings.GetInternedString("", 58856), ResourceStrings.GetInternedString("", 61612), ResourceStrings.GetInternedString("", 58049),
		ResourceStrings.GetInternedString("", 60595), ResourceStrings.GetInternedString("", 61793), ResourceStrings.GetInternedString("", 58957), ResourceStrings.GetInternedString("", 57756),
		ResourceStrings.GetInternedString("", 58666), ResourceStrings.GetInternedString("", 63293), ResourceStrings.GetInternedString("", 63334), ResourceStrings.GetInternedString("", 59396),
		ResourceStrings.GetInternedString("", 62483), ResourceStrings.GetInternedString("", 61109), ResourceStrings.GetInternedString("", 57715), ResourceStrings.GetInternedString("", 58858),
		ResourceStrings.GetInternedString("", 58926), ResourceStrings.GetInternedString("", 62164), ResourceStrings.GetInternedString("", 60005), ResourceStrings.GetInternedString("", 57622),
		ResourceStrings.GetInternedString("", 58733), ResourceStrings.GetInternedString("", 58162), ResourceStrings.GetInternedString("", 62269), ResourceStrings.GetInternedString("", 59602),
		ResourceStrings.GetInternedString("", 62789), ResourceStrings.GetInternedString("", 61538), ResourceStrings.GetInternedString("", 57581), ResourceStrings.GetInternedString("", 60014),
		ResourceStrings.GetInternedString("", 57834), ResourceStrings.GetInternedString("", 62947), ResourceStrings.GetInternedString("", 61304), ResourceStrings.GetInternedString("", 59268),
		ResourceStrings.GetInternedString("", 61957), ResourceStrings.GetInternedString("", 61640), ResourceStrings.GetInternedString("", 58038), ResourceStrings.GetInternedString("", 58477),
		ResourceStrings.GetInternedString("", 62538), ResourceStrings.GetInternedString("", 63565), ResourceStrings.GetInternedString("", 58070), ResourceStrings.GetInternedString("", 58836),
		ResourceStrings.GetInternedString("", 58624), ResourceStrings.GetInternedString("", 60264), ResourceStrings.GetInternedString("", 62375), ResourceStrings.GetInternedString("", 62431),
		ResourceStrings.GetInternedString("", 60995), ResourceStrings.GetInternedString("", 58762), ResourceStrings.GetInternedString("", 58845), ResourceStrings.GetInternedString("", 63555),
		ResourceStrings.GetInternedString("", 63718), ResourceStrings.GetInternedString("", 59856), ResourceStrings.GetInternedString("", 60767), ResourceStrings.GetInternedString("", 60511),
		ResourceStrings.GetInternedString("", 61878), ResourceStrings.GetInternedString("", 58589), ResourceStrings.GetInternedString("", 60631), ResourceStrings.GetInternedString("", 62347),
		ResourceStrings.GetInternedString("", 60273), ResourceStrings.GetInternedString("", 62534), ResourceStrings.GetInternedString("", 60019), ResourceStrings.GetInternedString("", 62224),
		ResourceStrings.GetInternedString("", 57967), ResourceStrings.GetInternedString("", 59679), ResourceStrings.GetInternedString("", 57875), ResourceStrings.GetInternedString("", 58477),
		ResourceStrings.GetInternedString("", 59022), ResourceStrings.GetInternedString("", 58104), ResourceStrings.GetInternedString("", 58091), ResourceStrings.GetInternedString("", 60793),
		ResourceStrings.GetInternedString("", 60577), ResourceStrings.GetInternedString("", 59648), ResourceStrings.GetInternedString("", 58617), ResourceStrings.GetInternedString("", 57783),
		ResourceStrings.GetInternedString("", 61469), ResourceStrings.GetInternedString("", 57471), ResourceStrings.GetInternedString("", 63694), ResourceStrings.GetInternedString("", 63254),
		ResourceStrings.GetInternedString("", 58190), ResourceStrings.GetInternedString("", 63719), ResourceStrings.GetInternedString("", 63075), ResourceStrings.GetInternedString("", 61341),
		ResourceStrings.GetInternedString("", 59891), ResourceStrings.GetInternedString("", 62539), ResourceStrings.GetInternedString("", 58765), ResourceStrings.GetInternedString("", 59393),
		ResourceStrings.GetInternedString("", 61901), ResourceStrings.GetInternedString("", 62691), ResourceStrings.GetInternedString("", 62324), ResourceStrings.GetInternedString("", 63742),
		ResourceStrings.GetInternedString("", 59172), ResourceStrings.GetInternedString("", 57844), ResourceStrings.GetInternedString("", 59399), ResourceStrings.GetInternedString("", 60816),
		ResourceStrings.GetInternedString("", 59081), ResourceStrings.GetInternedString("", 58381), ResourceStrings.GetInternedString("", 62710), ResourceStrings.GetInternedString("", 61050),
		ResourceStrings.GetInternedString("", 60190), ResourceStrings.GetInternedString("", 63429), ResourceStrings.GetInternedString("", 59246), ResourceStrings.GetInternedString("", 61216),
		ResourceStrings.GetInternedString("", 60356), ResourceStrings.GetInternedString("", 61768), ResourceStrings.GetInternedString("", 62693), ResourceStrings.GetInternedString("", 58761),
		ResourceStrings.GetInternedString("", 62193), ResourceStrings.GetInternedString("", 63017), ResourceStrings.GetInternedString("", 60346), ResourceStrings.GetInternedString("", 61499),
		ResourceStrings.GetInternedString("", 58260), ResourceStrings.GetInternedString("", 60975), ResourceStrings.GetInternedString("", 59631), ResourceStrings.GetInternedString("", 62870),
		ResourceStrings.GetInternedString("", 58772), ResourceStrings.GetInternedString("", 60508), ResourceStrings.GetInternedString("", 58445), ResourceStrings.GetInternedString("", 62107),
		ResourceStrings.GetInternedString("", 62370), ResourceStrings.GetInternedString("", 58113), ResourceStrings.GetInternedString("", 62416), ResourceStrings.GetInternedString("", 62929),
		ResourceStrings.GetInternedString("", 59095), ResourceStrings.GetInternedString("", 61408), ResourceStrings.GetInternedString("", 58031), ResourceStrings.GetInternedString("", 58004),
		ResourceStrings.GetInternedString("", 58291), ResourceStrings.GetInternedString("", 58854), ResourceStrings.GetInternedString("", 62987), ResourceStrings.GetInternedString("", 58994),
		ResourceStrings.GetInternedString("", 62099), ResourceStrings.GetInternedString("", 59345), ResourceStrings.GetInternedString("", 57923), ResourceStrings.GetInternedString("", 59646),
		ResourceStrings.GetInternedString("", 58823), ResourceStrings.GetInternedString("", 61366), ResourceStrings.GetInternedString("", 62973), ResourceStrings.GetInternedString("", 62057),
		ResourceStrings.GetInternedString("", 58023), ResourceStrings.GetInternedString("", 58480), ResourceStrings.GetInternedString("", 59517), ResourceStrings.GetInternedString("", 61522),
		ResourceStrings.GetInternedString("", 62125), ResourceStrings.GetInternedString("", 59521), ResourceStrings.GetInternedString("", 60182), ResourceStrings.GetInternedString("", 59357),
		ResourceStrings.GetInternedString("", 60536), ResourceStrings.GetInternedString("", 58014), ResourceStrings.GetInternedString("", 60905), ResourceStrings.GetInternedString("", 60658),
		ResourceStrings.GetInternedString("", 61890), ResourceStrings.GetInternedString("", 60063), ResourceStrings.GetInternedString("", 61697), ResourceStrings.GetInternedString("", 60518),
		ResourceStrings.GetInternedString("", 62087), ResourceStrings.GetInternedString("", 62928), ResourceStrings.GetInternedString("", 62385), ResourceStrings.GetInternedString("", 63022),
		ResourceStrings.GetInternedString("", 60157), ResourceStrings.GetInternedString("", 61655), ResourceStrings.GetInternedString("", 58052), ResourceStrings.GetInternedString("", 62696),
		ResourceStrings.GetInternedString("", 60660), ResourceStrings.GetInternedString("", 60451), ResourceStrings.GetInternedString("", 59249), ResourceStrings.GetInternedString("", 63422),
		ResourceStrings.GetInternedString("", 60653), ResourceStrings.GetInternedString("", 62305), ResourceStrings.GetInternedString("", 62384), ResourceStrings.GetInternedString("", 57961),
		ResourceStrings.GetInternedString("", 57630), ResourceStrings.GetInternedString("", 58949), ResourceStrings.GetInternedString("", 58756), ResourceStrings.GetInternedString("", 60608),
		ResourceStrings.GetInternedString("", 63454), ResourceStrings.GetInternedString("", 61016), ResourceStrings.GetInternedString("", 57571), ResourceStrings.GetInternedString("", 62420),
		ResourceStrings.GetInternedString("", 58837), ResourceStrings.GetInternedString("", 60405), ResourceStrings.GetInternedString("", 58124), ResourceStrings.GetInternedString("", 63124),
		ResourceStrings.GetInternedString("", 62291), ResourceStrings.GetInternedString("", 58722), ResourceStrings.GetInternedString("", 59895), ResourceStrings.GetInternedString("", 60197),
		ResourceStrings.GetInternedString("", 58438), ResourceStrings.GetInternedString("", 62989), ResourceStrings.GetInternedString("", 63011), ResourceStrings.GetInternedString("", 61286),
		ResourceStrings.GetInternedString("", 61564), ResourceStrings.GetInternedString("", 58341), ResourceStrings.GetInternedString("", 59356), ResourceStrings.GetInternedString("", 61738),
		ResourceStrings.GetInternedString("", 58389), ResourceStrings.GetInternedString("", 59550), ResourceStrings.GetInternedString("", 61627), ResourceStrings.GetInternedString("", 61541),
		ResourceStrings.GetInternedString("", 61467), ResourceStrings.GetInternedString("", 59853), ResourceStrings.GetInternedString("", 58443)
	};
	
}
}
