using System;
using System.Collections.Generic;
using System.Text;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Token kinds share one numbering. Kinds 2 to 14 come from the literal and name states, and 303
/// and 304 from the comment readers. The other kinds NextToken returns come from operator states or
/// from keyword lookup. A new kind must not reuse a value that NextToken or KeywordKinds already
/// yields.
/// </summary>
internal class SqlScanner5 : BaseScanner
{
	/// <summary>
	/// One past 65535, the highest char code that IsIdentChar accepts.
	/// </summary>
	public const int CharLimit = 65536;
	/// <summary>
	/// Kind given when the current state meets a character it has no transition for, when quoted
	/// text is unterminated, and when the first character's start entry is 0.
	/// </summary>
	public const int ErrorToken = 344;
	/// <summary>
	/// Same value as ErrorToken, so a test against either name matches the same tokens.
	/// </summary>
	public const int InvalidToken = 344;
	/// <summary>
	/// Kind returned when ch is -1 at the start of a token, including after an unterminated
	/// trailing comment.
	/// </summary>
	public const int EndOfInput = 0;
	/// <summary>
	/// NextToken and KeywordKinds use plain numbers rather than these names. Kind 2 is an unsigned
	/// integer and 3 a number with a fraction or exponent. Kind 4 is an identifier that matched no
	/// keyword, 5 double-quoted text and 6 single-quoted text. Kinds 7 to 9 are quoted text after
	/// n, u&amp; and x, and 10 to 12 are parameters after ?, : and @. Kind 13 is a lone period and
	/// 14 a comma.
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
	/// <summary>
	/// Produced only by the state machine, for the exact lower-case text end-exec. KeywordKinds
	/// skips 103, so no keyword string maps to it.
	/// </summary>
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
	/// <summary>
	/// Kind of the line comment token built by ReadLineComment.
	/// </summary>
	public const int TokenKind303 = 303;
	/// <summary>
	/// Kind of the block comment token built by ReadBlockComment.
	/// </summary>
	public const int TokenKind304 = 304;

	/// <summary>
	/// Keyword texts, fetched through ResourceStrings while the type is initialized. Entry i pairs
	/// with KeywordKinds[i], so an entry added or removed here needs the same change at the same
	/// position there. Several entries repeat the same lookup arguments. Where two entries yield
	/// equal text, only the earlier one's kind reaches KeywordKindMap.
	/// </summary>
	private static readonly string[] Keywords = new string[] {
		ResourceStrings.GetInternedString("", 60149), ResourceStrings.GetInternedString("", 57976), ResourceStrings.GetInternedString("", 60503), ResourceStrings.GetInternedString("", 58069), ResourceStrings.GetInternedString("", 59578), ResourceStrings.GetInternedString("", 62833), ResourceStrings.GetInternedString("", 60781), ResourceStrings.GetInternedString("", 62181), ResourceStrings.GetInternedString("", 59496), ResourceStrings.GetInternedString("", 59971),
		ResourceStrings.GetInternedString("", 62303), ResourceStrings.GetInternedString("", 58195), ResourceStrings.GetInternedString("", 61634), ResourceStrings.GetInternedString("", 58319), ResourceStrings.GetInternedString("", 57796), ResourceStrings.GetInternedString("", 57613), ResourceStrings.GetInternedString("", 62868), ResourceStrings.GetInternedString("", 61744), ResourceStrings.GetInternedString("", 61813), ResourceStrings.GetInternedString("", 63420),
		ResourceStrings.GetInternedString("", 63283), ResourceStrings.GetInternedString("", 62101), ResourceStrings.GetInternedString("", 59087), ResourceStrings.GetInternedString("", 59853), ResourceStrings.GetInternedString("", 58073), ResourceStrings.GetInternedString("", 61857), ResourceStrings.GetInternedString("", 57643), ResourceStrings.GetInternedString("", 59081), ResourceStrings.GetInternedString("", 58144), ResourceStrings.GetInternedString("", 58806),
		ResourceStrings.GetInternedString("", 57448), ResourceStrings.GetInternedString("", 62909), ResourceStrings.GetInternedString("", 58974), ResourceStrings.GetInternedString("", 62207), ResourceStrings.GetInternedString("", 61839), ResourceStrings.GetInternedString("", 57599), ResourceStrings.GetInternedString("", 62460), ResourceStrings.GetInternedString("", 58313), ResourceStrings.GetInternedString("", 58245), ResourceStrings.GetInternedString("", 58856),
		ResourceStrings.GetInternedString("", 59561), ResourceStrings.GetInternedString("", 58049), ResourceStrings.GetInternedString("", 60595), ResourceStrings.GetInternedString("", 59562), ResourceStrings.GetInternedString("", 61793), ResourceStrings.GetInternedString("", 57756), ResourceStrings.GetInternedString("", 63334), ResourceStrings.GetInternedString("", 59789), ResourceStrings.GetInternedString("", 59396), ResourceStrings.GetInternedString("", 62455),
		ResourceStrings.GetInternedString("", 62958), ResourceStrings.GetInternedString("", 62639), ResourceStrings.GetInternedString("", 62483), ResourceStrings.GetInternedString("", 61109), ResourceStrings.GetInternedString("", 63413), ResourceStrings.GetInternedString("", 57979), ResourceStrings.GetInternedString("", 57715), ResourceStrings.GetInternedString("", 58858), ResourceStrings.GetInternedString("", 63421), ResourceStrings.GetInternedString("", 57474),
		ResourceStrings.GetInternedString("", 61699), ResourceStrings.GetInternedString("", 58926), ResourceStrings.GetInternedString("", 62164), ResourceStrings.GetInternedString("", 59314), ResourceStrings.GetInternedString("", 60005), ResourceStrings.GetInternedString("", 57622), ResourceStrings.GetInternedString("", 58988), ResourceStrings.GetInternedString("", 58733), ResourceStrings.GetInternedString("", 58162), ResourceStrings.GetInternedString("", 62269),
		ResourceStrings.GetInternedString("", 59602), ResourceStrings.GetInternedString("", 62789), ResourceStrings.GetInternedString("", 61538), ResourceStrings.GetInternedString("", 57581), ResourceStrings.GetInternedString("", 62947), ResourceStrings.GetInternedString("", 57475), ResourceStrings.GetInternedString("", 58644), ResourceStrings.GetInternedString("", 59268), ResourceStrings.GetInternedString("", 62525), ResourceStrings.GetInternedString("", 58038),
		ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 63565), ResourceStrings.GetInternedString("", 58070), ResourceStrings.GetInternedString("", 58987), ResourceStrings.GetInternedString("", 61353), ResourceStrings.GetInternedString("", 61920), ResourceStrings.GetInternedString("", 58836), ResourceStrings.GetInternedString("", 58624),
		ResourceStrings.GetInternedString("", 60264), ResourceStrings.GetInternedString("", 57400), ResourceStrings.GetInternedString("", 62375), ResourceStrings.GetInternedString("", 60995), ResourceStrings.GetInternedString("", 58762), ResourceStrings.GetInternedString("", 58845), ResourceStrings.GetInternedString("", 62407), ResourceStrings.GetInternedString("", 63555), ResourceStrings.GetInternedString("", 63718), ResourceStrings.GetInternedString("", 59856),
		ResourceStrings.GetInternedString("", 60767), ResourceStrings.GetInternedString("", 61880), ResourceStrings.GetInternedString("", 61878), ResourceStrings.GetInternedString("", 61376), ResourceStrings.GetInternedString("", 58589), ResourceStrings.GetInternedString("", 60631), ResourceStrings.GetInternedString("", 61913), ResourceStrings.GetInternedString("", 60273), ResourceStrings.GetInternedString("", 62534), ResourceStrings.GetInternedString("", 61256),
		ResourceStrings.GetInternedString("", 61584), ResourceStrings.GetInternedString("", 60019), ResourceStrings.GetInternedString("", 62224), ResourceStrings.GetInternedString("", 57875), ResourceStrings.GetInternedString("", 58477), ResourceStrings.GetInternedString("", 59017), ResourceStrings.GetInternedString("", 59022), ResourceStrings.GetInternedString("", 58384), ResourceStrings.GetInternedString("", 58104), ResourceStrings.GetInternedString("", 58091),
		ResourceStrings.GetInternedString("", 60577), ResourceStrings.GetInternedString("", 59648), ResourceStrings.GetInternedString("", 57783), ResourceStrings.GetInternedString("", 57629), ResourceStrings.GetInternedString("", 57471), ResourceStrings.GetInternedString("", 63694), ResourceStrings.GetInternedString("", 63254), ResourceStrings.GetInternedString("", 58190), ResourceStrings.GetInternedString("", 63719), ResourceStrings.GetInternedString("", 57417),
		ResourceStrings.GetInternedString("", 63075), ResourceStrings.GetInternedString("", 61341), ResourceStrings.GetInternedString("", 59891), ResourceStrings.GetInternedString("", 58765), ResourceStrings.GetInternedString("", 61901), ResourceStrings.GetInternedString("", 61958), ResourceStrings.GetInternedString("", 59401), ResourceStrings.GetInternedString("", 62324), ResourceStrings.GetInternedString("", 63742), ResourceStrings.GetInternedString("", 57844),
		ResourceStrings.GetInternedString("", 61368), ResourceStrings.GetInternedString("", 59399), ResourceStrings.GetInternedString("", 63462), ResourceStrings.GetInternedString("", 63303), ResourceStrings.GetInternedString("", 60816), ResourceStrings.GetInternedString("", 59081), ResourceStrings.GetInternedString("", 57501), ResourceStrings.GetInternedString("", 60863), ResourceStrings.GetInternedString("", 57383), ResourceStrings.GetInternedString("", 62290),
		ResourceStrings.GetInternedString("", 62284), ResourceStrings.GetInternedString("", 58381), ResourceStrings.GetInternedString("", 59673), ResourceStrings.GetInternedString("", 59870), ResourceStrings.GetInternedString("", 62710), ResourceStrings.GetInternedString("", 61050), ResourceStrings.GetInternedString("", 59304), ResourceStrings.GetInternedString("", 63429), ResourceStrings.GetInternedString("", 59246), ResourceStrings.GetInternedString("", 61216),
		ResourceStrings.GetInternedString("", 63301), ResourceStrings.GetInternedString("", 58207), ResourceStrings.GetInternedString("", 61768), ResourceStrings.GetInternedString("", 57719), ResourceStrings.GetInternedString("", 61708), ResourceStrings.GetInternedString("", 62693), ResourceStrings.GetInternedString("", 58761), ResourceStrings.GetInternedString("", 62193), ResourceStrings.GetInternedString("", 63017), ResourceStrings.GetInternedString("", 60346),
		ResourceStrings.GetInternedString("", 61499), ResourceStrings.GetInternedString("", 58768), ResourceStrings.GetInternedString("", 58260), ResourceStrings.GetInternedString("", 60975), ResourceStrings.GetInternedString("", 59631), ResourceStrings.GetInternedString("", 58772), ResourceStrings.GetInternedString("", 60508), ResourceStrings.GetInternedString("", 57760), ResourceStrings.GetInternedString("", 58445), ResourceStrings.GetInternedString("", 58152),
		ResourceStrings.GetInternedString("", 62370), ResourceStrings.GetInternedString("", 62319), ResourceStrings.GetInternedString("", 63306), ResourceStrings.GetInternedString("", 62088), ResourceStrings.GetInternedString("", 60396), ResourceStrings.GetInternedString("", 62964), ResourceStrings.GetInternedString("", 57916), ResourceStrings.GetInternedString("", 62929), ResourceStrings.GetInternedString("", 60687), ResourceStrings.GetInternedString("", 59095),
		ResourceStrings.GetInternedString("", 61408), ResourceStrings.GetInternedString("", 58004), ResourceStrings.GetInternedString("", 62987), ResourceStrings.GetInternedString("", 58227), ResourceStrings.GetInternedString("", 57513), ResourceStrings.GetInternedString("", 57913), ResourceStrings.GetInternedString("", 59345), ResourceStrings.GetInternedString("", 62092), ResourceStrings.GetInternedString("", 62447), ResourceStrings.GetInternedString("", 57923),
		ResourceStrings.GetInternedString("", 61098), ResourceStrings.GetInternedString("", 58692), ResourceStrings.GetInternedString("", 61558), ResourceStrings.GetInternedString("", 61236), ResourceStrings.GetInternedString("", 61119), ResourceStrings.GetInternedString("", 60599), ResourceStrings.GetInternedString("", 60847), ResourceStrings.GetInternedString("", 60714), ResourceStrings.GetInternedString("", 61307), ResourceStrings.GetInternedString("", 61110),
		ResourceStrings.GetInternedString("", 61612), ResourceStrings.GetInternedString("", 59036), ResourceStrings.GetInternedString("", 61673), ResourceStrings.GetInternedString("", 62594), ResourceStrings.GetInternedString("", 61366), ResourceStrings.GetInternedString("", 62973), ResourceStrings.GetInternedString("", 62057), ResourceStrings.GetInternedString("", 57892), ResourceStrings.GetInternedString("", 59809), ResourceStrings.GetInternedString("", 62139),
		ResourceStrings.GetInternedString("", 58023), ResourceStrings.GetInternedString("", 61614), ResourceStrings.GetInternedString("", 62763), ResourceStrings.GetInternedString("", 59517), ResourceStrings.GetInternedString("", 63631), ResourceStrings.GetInternedString("", 61522), ResourceStrings.GetInternedString("", 59521), ResourceStrings.GetInternedString("", 59594), ResourceStrings.GetInternedString("", 59357), ResourceStrings.GetInternedString("", 60536),
		ResourceStrings.GetInternedString("", 63368), ResourceStrings.GetInternedString("", 60905), ResourceStrings.GetInternedString("", 60658), ResourceStrings.GetInternedString("", 63292), ResourceStrings.GetInternedString("", 58072), ResourceStrings.GetInternedString("", 60063), ResourceStrings.GetInternedString("", 63408), ResourceStrings.GetInternedString("", 62087), ResourceStrings.GetInternedString("", 61878), ResourceStrings.GetInternedString("", 61969),
		ResourceStrings.GetInternedString("", 59828), ResourceStrings.GetInternedString("", 62569), ResourceStrings.GetInternedString("", 59906), ResourceStrings.GetInternedString("", 57984), ResourceStrings.GetInternedString("", 61601), ResourceStrings.GetInternedString("", 62928), ResourceStrings.GetInternedString("", 61777), ResourceStrings.GetInternedString("", 59008), ResourceStrings.GetInternedString("", 61084), ResourceStrings.GetInternedString("", 62385),
		ResourceStrings.GetInternedString("", 63022), ResourceStrings.GetInternedString("", 63424), ResourceStrings.GetInternedString("", 61655), ResourceStrings.GetInternedString("", 58052), ResourceStrings.GetInternedString("", 62696), ResourceStrings.GetInternedString("", 60660), ResourceStrings.GetInternedString("", 60451), ResourceStrings.GetInternedString("", 59249), ResourceStrings.GetInternedString("", 63422), ResourceStrings.GetInternedString("", 62305),
		ResourceStrings.GetInternedString("", 62384), ResourceStrings.GetInternedString("", 62132), ResourceStrings.GetInternedString("", 61098), ResourceStrings.GetInternedString("", 57961), ResourceStrings.GetInternedString("", 57630), ResourceStrings.GetInternedString("", 63668), ResourceStrings.GetInternedString("", 58949), ResourceStrings.GetInternedString("", 58756), ResourceStrings.GetInternedString("", 60608), ResourceStrings.GetInternedString("", 59841),
		ResourceStrings.GetInternedString("", 63454), ResourceStrings.GetInternedString("", 61016), ResourceStrings.GetInternedString("", 62420), ResourceStrings.GetInternedString("", 58837), ResourceStrings.GetInternedString("", 60405), ResourceStrings.GetInternedString("", 58124), ResourceStrings.GetInternedString("", 59577), ResourceStrings.GetInternedString("", 61913), ResourceStrings.GetInternedString("", 63124), ResourceStrings.GetInternedString("", 62291),
		ResourceStrings.GetInternedString("", 59895), ResourceStrings.GetInternedString("", 60197), ResourceStrings.GetInternedString("", 58438), ResourceStrings.GetInternedString("", 59089), ResourceStrings.GetInternedString("", 60072), ResourceStrings.GetInternedString("", 62989), ResourceStrings.GetInternedString("", 59126), ResourceStrings.GetInternedString("", 60711), ResourceStrings.GetInternedString("", 61564),
		ResourceStrings.GetInternedString("", 57869), ResourceStrings.GetInternedString("", 61304), ResourceStrings.GetInternedString("", 59264), ResourceStrings.GetInternedString("", 60511), ResourceStrings.GetInternedString("", 62691),
		ResourceStrings.GetInternedString("", 61627), ResourceStrings.GetInternedString("", 59550), ResourceStrings.GetInternedString("", 61541), ResourceStrings.GetInternedString("", 61467), ResourceStrings.GetInternedString("", 58443), ResourceStrings.GetInternedString("", 62739), ResourceStrings.GetInternedString("", 59783), ResourceStrings.GetInternedString("", 61115), ResourceStrings.GetInternedString("", 60396), ResourceStrings.GetInternedString("", 60714),
		ResourceStrings.GetInternedString("", 61908), ResourceStrings.GetInternedString("", 58341), ResourceStrings.GetInternedString("", 57646)
	};

	// Token kind of each entry in Keywords, by position.
	private static readonly int[] KeywordKinds = new int[] {
		15, 16, 17, 18, 19, 20, 21, 22, 23, 24,
		25, 26, 27, 28, 29, 30, 31, 32, 33, 34,
		35, 36, 37, 38, 39, 40, 41, 42, 43, 44,
		45, 46, 47, 48, 49, 50, 51, 52, 53, 54,
		55, 56, 57, 58, 59, 60, 61, 62, 63, 64,
		65, 66, 67, 68, 69, 70, 71, 72, 73, 74,
		75, 76, 77, 78, 79, 80, 81, 82, 83, 84,
		85, 86, 87, 88, 89, 90, 91, 92, 93, 94,
		95, 96, 97, 98, 99, 100, 101, 102,
		104, 105, 106, 107, 108, 109, 110, 111, 112, 113,
		114, 115, 116, 117, 118, 119, 120, 121, 122, 123,
		124, 125, 126, 127, 128, 129, 130, 131, 132, 133,
		134, 135, 136, 137, 138, 139, 140, 141, 142, 143,
		144, 145, 146, 147, 148, 149, 150, 151, 152, 153,
		154, 155, 156, 157, 158, 159, 160, 161, 162, 163,
		164, 165, 166, 167, 168, 169, 170, 171, 172, 173,
		174, 175, 176, 177, 178, 179, 180, 181, 182, 183,
		184, 185, 186, 187, 188, 189, 190, 191, 192, 193,
		194, 195, 196, 197, 198, 199, 200, 201, 202, 203,
		204, 205, 206, 207, 208, 209, 210, 211, 212, 213,
		214, 215, 216, 217, 218, 219, 220, 221, 222, 223,
		224, 225, 226, 227, 228, 229, 230, 231, 232, 233,
		234, 235, 236, 237, 238, 239, 240, 241, 242, 243,
		244, 245, 246, 247, 248, 249, 250, 251, 252, 253,
		254, 255, 256, 257, 258, 259, 260, 261, 262, 263,
		264, 265, 266, 267, 268, 269, 270, 271, 272, 273,
		274, 275, 276, 277, 278, 279, 280, 281, 282, 283,
		284, 285, 286, 287, 288, 289, 290, 291, 292, 293,
		294, 295, 296, 297, 298, 299, 300, 301, 302,
		308, 309, 310, 311, 312,
		323, 324, 325, 327, 329, 330, 331, 332, 333, 334,
		335, 336, 337
	};

	/// <summary>
	/// C# runs static field initializers in textual order, so this must stay below Keywords and
	/// KeywordKinds. Moved above them, CreateKeywordKindMap would read null arrays and type
	/// initialization would fail.
	/// </summary>
	private static readonly Dictionary<string, int> KeywordKindMap = CreateKeywordKindMap();

	/// <summary>
	/// Nothing is set up per instance; the scanning tables are filled by InitInternal.
	/// </summary>
	public SqlScanner5()
	{
	}

	/// <summary>
	/// Pairs each keyword with the kind at the same index, then adds one extra entry. KeywordKinds
	/// runs 15 to 102 for the first 88 entries and resumes at 104. So Keywords[0] maps to 15,
	/// Keywords[87] to 102 and Keywords[88] to 104, and the skipped 103 belongs to end-exec.
	/// </summary>
	private static Dictionary<string, int> CreateKeywordKindMap()
	{
		// The default comparer is ordinal and case-sensitive. Since CheckLiteral looks up
		// lowercased text, a key holding an upper-case letter can never be matched.
		Dictionary<string, int> map = new Dictionary<string, int>();
		// KeywordKinds must be at least as long as Keywords, or this throws during type
		// initialization and the scanner type cannot be used at all.
		for (int i = 0; i < Keywords.Length; i++)
			AddKeyword(map, Keywords[i], KeywordKinds[i]);
		// recognized as a literal, but not listed by GetKeywords
		AddKeyword(map, ResourceStrings.GetInternedString("", 59917), 321);
		// After this the map is only read, by CheckLiteral.
		return map;
	}

	/// <summary>
	/// Skips null texts, since Dictionary.Add throws on a null key. A text already present keeps
	/// its first kind instead of throwing on the duplicate.
	/// </summary>
	private static void AddKeyword(Dictionary<string, int> map, string keyword, int kind)
	{
		if (keyword != null && !map.ContainsKey(keyword))
			map.Add(keyword, kind);
	}

	/// <summary>
	/// Sets up the two tables NextToken reads: ignore marks what the whitespace loop skips, and
	/// start gives each first character its entry state.
	/// </summary>
	public override void InitInternal()
	{
		// Codes 1 to 32 cover the control characters and the space, tab, LF and CR among them;
		// code 0 is not included.
		for (int i = 1; i <= 32; i++)
			ignore[i] = true;

		// Codes not set below take this default, state 8, the identifier state. These are the
		// upper-case letters, the lower-case letters other than e, n, u and x, '$', '_', code 0
		// and every code from 126 up.
		start.DefaultState = 8;
		// When AllowSpaces is off, these characters are not skipped and land in state 0. A lone
		// space then comes back as an ErrorToken whose text is that space.
		for (int i = 1; i <= 32; i++)
			start[i] = 0;
		// '!' goes to state 72, which only accepts '='. So "!=" gives kind 339 and a lone '!'
		// gives ErrorToken.
		start[33] = 72;
		// A double quote opens double-quoted text (kind 5); a doubled quote inside stays part of
		// it.
		start[34] = 9;
		// '#' and '&' have no token of their own and yield ErrorToken.
		start[35] = 0;
		start[37] = 67;
		start[38] = 0;
		// A single quote opens single-quoted text (kind 6).
		start[39] = 12;
		// '(', ')', '*', '+', ',' and '-' each finish at once in their own state. '-' only reaches
		// state 63 after ReadLineComment has declined or when AllowComments is off.
		start[40] = 57;
		start[41] = 58;
		start[42] = 59;
		start[43] = 62;
		start[44] = 29;
		start[45] = 63;
		// '.' goes to state 76, which tells a leading-period number, the two-character .* and a
		// lone period apart.
		start[46] = 76;
		// '/' reaches state 66 (kind 319) only after ReadBlockComment has declined or when
		// AllowComments is off.
		start[47] = 66;
		// Digits open a number in state 35.
		for (int i = 48; i <= 57; i++)
			start[i] = 35;
		// ':' opens a parameter name, bare or double-quoted, of kind 11.
		start[58] = 39;
		start[59] = 56;
		// '<' and '>' (states 78 and 79) may be followed by '='; '<' may also be followed by '>'.
		start[60] = 78;
		start[61] = 60;
		start[62] = 79;
		// '?' opens a kind 10 parameter and also the two-character ?= operator.
		start[63] = 77;
		// '@' works like ':' but yields kind 12 instead of 11.
		start[64] = 40;
		// Square brackets, backslash, '^' and the backtick are not accepted as token starts.
		start[91] = 0;
		start[92] = 0;
		start[93] = 0;
		start[94] = 0;
		start[96] = 0;
		// Only lower-case e, n, u and x get prefix states. An upper-case N or X falls to the
		// default identifier state, so N'abc' scans as identifier N followed by quoted text.
		start[101] = 41;
		start[110] = 36;
		start[117] = 37;
		start[120] = 38;
		// Braces give kinds 322 and 326.
		start[123] = 68;
		// '|' must be doubled: "||" gives kind 318, and a single '|' gives ErrorToken.
		start[124] = 64;
		start[125] = 69;
	}

	/// <summary>
	/// Replaces the kind with a keyword kind when the lowercased text is a key; otherwise the
	/// caller's kind, 4 from FinishIdentifier, stays. ToLowerInvariant keeps the result independent
	/// of the current culture, so "Abc" and "abc" look up the same key. token.val must already be
	/// set.
	/// </summary>
	public override void CheckLiteral(Token token)
	{
		String s = token.val.ToLowerInvariant();
		int kind;
		if (KeywordKindMap.TryGetValue(s, out kind))
			token.kind = kind;
	}

	/// <summary>
	/// Returns the shared static array itself, not a copy. KeywordKindMap was built at type
	/// initialization, so changing elements of the returned array alters what later callers see but
	/// not which words CheckLiteral recognizes.
	/// </summary>
	public override string[] GetKeywords()
	{
		return Keywords;
	}

	/// <summary>
	/// Produces one token per call, starting at the current character. A comment comes back as a
	/// token of its own rather than being skipped.
	/// </summary>
	public override Token NextToken()
	{
		if (AllowSpaces)
		{
			// Stops at end of input (-1) as well as at the first character not marked in ignore.
			while (ch != -1 && ignore[ch])
				NextCh();
		}

		// After ReadLineComment declines, ch is '-' again. The '/' test then fails and the '-'
		// falls through to state 63 as an operator.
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
		}

		StringBuilder buf = new StringBuilder();
		Token token = new Token();
		// The position is recorded before any character is consumed, so it points at the token's
		// first character.
		token.pos.pos = pos;
		// The column is 1-based: with pos 14 and lineStart 10, the token starts in column 5.
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;
		// At end of input the state is -1, which returns EndOfInput below; otherwise the entry
		// state comes from the start table.
		int state = ch == -1 ? -1 : (int)start[ch];
		// The first character is consumed before the loop, so each state looks at the character
		// after the text already in buf.
		AppendAndAdvance(buf);

		// Every case either returns a finished token or sets the next state and uses continue. In
		// C#, that continue applies to this for loop, not to the switch.
		for (;;)
		{
			switch (state)
			{
				case -1:
					return Finish(token, buf, EndOfInput);
				// State 0 returns just the one character that has no valid start, for example '#'.
				case 0:
					return Finish(token, buf, ErrorToken);
				// Reached from '.' plus a digit, as in .5. A following lower-case 'e' opens an
				// exponent.
				case 1:
					while (IsDigit(ch)) AppendAndAdvance(buf);
					if (ch == 'e') { AppendAndAdvance(buf); state = 2; continue; }
					return Finish(token, buf, 3);
				// Exponent after a leading-period number. .5e3 goes through states 1, 2 and 4 and
				// ends as kind 3. .5e followed by anything but a digit or sign is ErrorToken.
				case 2:
					if (IsDigit(ch)) { AppendAndAdvance(buf); state = 4; continue; }
					if (ch == '+' || ch == '-') { AppendAndAdvance(buf); state = 3; continue; }
					return Finish(token, buf, ErrorToken);
				case 3:
					if (IsDigit(ch)) { AppendAndAdvance(buf); state = 4; continue; }
					return Finish(token, buf, ErrorToken);
				// Shared tail for the exponent digits of every number form; the digit run ends the
				// token as kind 3.
				case 4:
				case 7:
				case 52:
				case 54:
					while (IsDigit(ch)) AppendAndAdvance(buf);
					return Finish(token, buf, 3);
				// Exponent directly after integer digits: 12e5 and 12e-5 are kind 3, while 12e
				// alone is ErrorToken with text 12e.
				case 5:
					if (IsDigit(ch)) { AppendAndAdvance(buf); state = 7; continue; }
					if (ch == '+' || ch == '-') { AppendAndAdvance(buf); state = 6; continue; }
					return Finish(token, buf, ErrorToken);
				case 6:
					if (IsDigit(ch)) { AppendAndAdvance(buf); state = 7; continue; }
					return Finish(token, buf, ErrorToken);
				// Identifier body. The digits allowed here cannot start an identifier, since
				// digits have their own start state.
				case 8:
					while (IsIdentChar(ch)) AppendAndAdvance(buf);
					return FinishIdentifier(token, buf);
				// Quoted text keeps its raw form. For "a""b" the path is 9, 10, 11, 10, and the
				// token text is the whole input, quotes included, with kind 5. No closing quote
				// before end of input gives ErrorToken.
				case 9:
				case 11:
					while (ch != '"' && ch != -1) AppendAndAdvance(buf);
					if (ch == '"') { AppendAndAdvance(buf); state = 10; continue; }
					return Finish(token, buf, ErrorToken);
				// A quote right after a closing quote is an escaped quote, so scanning goes back
				// into the text.
				case 10:
					if (ch == '"') { AppendAndAdvance(buf); state = 11; continue; }
					return Finish(token, buf, 5);
				// Same doubled-quote rule with single quotes: 'it''s' is one kind 6 token through
				// states 12, 42, 12, 42.
				case 12:
					while (ch != '\'' && ch != -1) AppendAndAdvance(buf);
					if (ch == '\'') { AppendAndAdvance(buf); state = 42; continue; }
					return Finish(token, buf, ErrorToken);
				// Body of n'...' text, reached from state 36.
				case 13:
					while (ch != '\'' && ch != -1) AppendAndAdvance(buf);
					if (ch == '\'') { AppendAndAdvance(buf); state = 43; continue; }
					return Finish(token, buf, ErrorToken);
				// After u& a single quote is required. u& followed by anything else returns
				// ErrorToken with text u&.
				case 14:
					if (ch == '\'') { AppendAndAdvance(buf); state = 15; continue; }
					return Finish(token, buf, ErrorToken);
				case 15:
					while (ch != '\'' && ch != -1) AppendAndAdvance(buf);
					if (ch == '\'') { AppendAndAdvance(buf); state = 44; continue; }
					return Finish(token, buf, ErrorToken);
				// Body of x'...' text, reached from state 38.
				case 16:
					while (ch != '\'' && ch != -1) AppendAndAdvance(buf);
					if (ch == '\'') { AppendAndAdvance(buf); state = 45; continue; }
					return Finish(token, buf, ErrorToken);
				// ?name parameter: '?' followed by identifier characters, kind 10. ?1 is accepted
				// too, since digits are identifier characters.
				case 17:
					while (IsIdentChar(ch)) AppendAndAdvance(buf);
					return Finish(token, buf, 10);
				// ?"..." parameter with the doubled-quote rule, also kind 10.
				case 18:
				case 20:
					while (ch != '"' && ch != -1) AppendAndAdvance(buf);
					if (ch == '"') { AppendAndAdvance(buf); state = 19; continue; }
					return Finish(token, buf, ErrorToken);
				case 19:
					if (ch == '"') { AppendAndAdvance(buf); state = 20; continue; }
					return Finish(token, buf, 10);
				// :name parameter, kind 11; states 22 to 24 handle :"...".
				case 21:
					while (IsIdentChar(ch)) AppendAndAdvance(buf);
					return Finish(token, buf, 11);
				case 22:
				case 24:
					while (ch != '"' && ch != -1) AppendAndAdvance(buf);
					if (ch == '"') { AppendAndAdvance(buf); state = 23; continue; }
					return Finish(token, buf, ErrorToken);
				case 23:
					if (ch == '"') { AppendAndAdvance(buf); state = 24; continue; }
					return Finish(token, buf, 11);
				// @name parameter, kind 12; states 26 to 28 handle @"...".
				case 25:
					while (IsIdentChar(ch)) AppendAndAdvance(buf);
					return Finish(token, buf, 12);
				case 26:
				case 28:
					while (ch != '"' && ch != -1) AppendAndAdvance(buf);
					if (ch == '"') { AppendAndAdvance(buf); state = 27; continue; }
					return Finish(token, buf, ErrorToken);
				case 27:
					if (ch == '"') { AppendAndAdvance(buf); state = 28; continue; }
					return Finish(token, buf, 12);
				case 29:
					return Finish(token, buf, 14);
				// States 30 to 34 accept exactly exec after end-. For end-x this state returns
				// ErrorToken with text end-, and the x starts the next token.
				case 30:
					if (ch == 'e') { AppendAndAdvance(buf); state = 31; continue; }
					return Finish(token, buf, ErrorToken);
				case 31:
					if (ch == 'x') { AppendAndAdvance(buf); state = 32; continue; }
					return Finish(token, buf, ErrorToken);
				case 32:
					if (ch == 'e') { AppendAndAdvance(buf); state = 33; continue; }
					return Finish(token, buf, ErrorToken);
				case 33:
					if (ch == 'c') { AppendAndAdvance(buf); state = 34; continue; }
					return Finish(token, buf, ErrorToken);
				// end-exec is complete once the c is read, even when identifier characters follow:
				// end-execs gives kind 103 and then identifier s.
				case 34:
					return Finish(token, buf, 103);
				// Integer part: 42 ends here as kind 2, 42. moves to state 46 and 42e to state 5.
				// Only lower-case 'e' counts, so 1E5 gives integer 1 and then identifier E5.
				case 35:
					while (IsDigit(ch)) AppendAndAdvance(buf);
					if (ch == '.') { AppendAndAdvance(buf); state = 46; continue; }
					if (ch == 'e') { AppendAndAdvance(buf); state = 5; continue; }
					return Finish(token, buf, 2);
				// After n, a quote opens n'...' text (kind 7) and another identifier character
				// makes an ordinary identifier. A lone n is an identifier checked against
				// keywords.
				case 36:
					if (IsIdentChar(ch)) { AppendAndAdvance(buf); state = 8; continue; }
					if (ch == '\'') { AppendAndAdvance(buf); state = 13; continue; }
					return FinishIdentifier(token, buf);
				// After u, '&' heads for u&'...' text (kind 8); otherwise this works as for n.
				case 37:
					if (IsIdentChar(ch)) { AppendAndAdvance(buf); state = 8; continue; }
					if (ch == '&') { AppendAndAdvance(buf); state = 14; continue; }
					return FinishIdentifier(token, buf);
				// After x, a quote opens x'...' text (kind 9); otherwise this works as for n.
				case 38:
					if (IsIdentChar(ch)) { AppendAndAdvance(buf); state = 8; continue; }
					if (ch == '\'') { AppendAndAdvance(buf); state = 16; continue; }
					return FinishIdentifier(token, buf);
				// A lone ':' is also kind 11, with the single character as its text.
				case 39:
					if (IsIdentChar(ch)) { AppendAndAdvance(buf); state = 21; continue; }
					if (ch == '"') { AppendAndAdvance(buf); state = 22; continue; }
					return Finish(token, buf, 11);
				case 40:
					if (IsIdentChar(ch)) { AppendAndAdvance(buf); state = 25; continue; }
					if (ch == '"') { AppendAndAdvance(buf); state = 26; continue; }
					return Finish(token, buf, 12);
				// States 41, 47 and 50 follow e, en and end while keeping the identifier path
				// open. So ending stays an ordinary identifier, while end followed directly by '-'
				// goes to state 30.
				case 41:
					if (ch == 'n') { AppendAndAdvance(buf); state = 47; continue; }
					if (IsIdentChar(ch)) { AppendAndAdvance(buf); state = 8; continue; }
					return FinishIdentifier(token, buf);
				// States 42 to 45 close the four single-quoted forms with kinds 6 to 9, unless
				// another quote follows.
				case 42:
					if (ch == '\'') { AppendAndAdvance(buf); state = 12; continue; }
					return Finish(token, buf, 6);
				case 43:
					if (ch == '\'') { AppendAndAdvance(buf); state = 13; continue; }
					return Finish(token, buf, 7);
				case 44:
					if (ch == '\'') { AppendAndAdvance(buf); state = 15; continue; }
					return Finish(token, buf, 8);
				case 45:
					if (ch == '\'') { AppendAndAdvance(buf); state = 16; continue; }
					return Finish(token, buf, 9);
				// After 12., a digit continues the fraction and 'e' starts an exponent; anything
				// else ends 12. as kind 3.
				case 46:
					if (IsDigit(ch)) { AppendAndAdvance(buf); state = 48; continue; }
					if (ch == 'e') { AppendAndAdvance(buf); state = 49; continue; }
					return Finish(token, buf, 3);
				case 47:
					if (ch == 'd') { AppendAndAdvance(buf); state = 50; continue; }
					if (IsIdentChar(ch)) { AppendAndAdvance(buf); state = 8; continue; }
					return FinishIdentifier(token, buf);
				// Fraction digits: 12.5e-3 goes through states 35, 46, 48, 51, 55 and 54 and ends
				// as kind 3.
				case 48:
					while (IsDigit(ch)) AppendAndAdvance(buf);
					if (ch == 'e') { AppendAndAdvance(buf); state = 51; continue; }
					return Finish(token, buf, 3);
				// Exponent right after the period, as in 12.e5; states 52 and 53 finish it.
				case 49:
					if (IsDigit(ch)) { AppendAndAdvance(buf); state = 52; continue; }
					if (ch == '+' || ch == '-') { AppendAndAdvance(buf); state = 53; continue; }
					return Finish(token, buf, ErrorToken);
				// end followed by a space or another non-identifier character is an identifier.
				// Only an adjacent '-' starts the end-exec path, so end-1 yields ErrorToken with
				// text end- followed by the integer 1.
				case 50:
					if (IsIdentChar(ch)) { AppendAndAdvance(buf); state = 8; continue; }
					if (ch == '-') { AppendAndAdvance(buf); state = 30; continue; }
					return FinishIdentifier(token, buf);
				// Exponent after fraction digits; state 55 requires a digit after the sign.
				case 51:
					if (IsDigit(ch)) { AppendAndAdvance(buf); state = 54; continue; }
					if (ch == '+' || ch == '-') { AppendAndAdvance(buf); state = 55; continue; }
					return Finish(token, buf, ErrorToken);
				case 53:
					if (IsDigit(ch)) { AppendAndAdvance(buf); state = 52; continue; }
					return Finish(token, buf, ErrorToken);
				case 55:
					if (IsDigit(ch)) { AppendAndAdvance(buf); state = 54; continue; }
					return Finish(token, buf, ErrorToken);
				// States 56 to 63 are complete after one character: ';' 305, '(' 306, ')' 307, '*'
				// 313, '=' 314, .* 315, '+' 316, '-' 317.
				case 56:
					return Finish(token, buf, 305);
				case 57:
					return Finish(token, buf, 306);
				case 58:
					return Finish(token, buf, 307);
				case 59:
					return Finish(token, buf, 313);
				case 60:
					return Finish(token, buf, 314);
				case 61:
					return Finish(token, buf, 315);
				case 62:
					return Finish(token, buf, 316);
				case 63:
					return Finish(token, buf, 317);
				case 64:
					if (ch == '|') { AppendAndAdvance(buf); state = 65; continue; }
					return Finish(token, buf, ErrorToken);
				case 65:
					return Finish(token, buf, 318);
				// '/' 319, '%' 320, '{' 322 and '}' 326 likewise finish after one character.
				case 66:
					return Finish(token, buf, 319);
				case 67:
					return Finish(token, buf, 320);
				case 68:
					return Finish(token, buf, 322);
				case 69:
					return Finish(token, buf, 326);
				// Two-character operators: ?= is 328 and <> is 338.
				case 70:
					return Finish(token, buf, 328);
				case 71:
					return Finish(token, buf, 338);
				// '!' alone is ErrorToken; != is 339.
				case 72:
					if (ch == '=') { AppendAndAdvance(buf); state = 73; continue; }
					return Finish(token, buf, ErrorToken);
				case 73:
					return Finish(token, buf, 339);
				// <= is 340 and >= is 342, while a lone '<' is 341 and a lone '>' is 343.
				case 74:
					return Finish(token, buf, 340);
				case 75:
					return Finish(token, buf, 342);
				// After '.', a digit gives a number such as .5 via state 1, and '*' gives .* (kind
				// 315) through state 61. Anything else is a lone period, kind 13.
				case 76:
					if (IsDigit(ch)) { AppendAndAdvance(buf); state = 1; continue; }
					if (ch == '*') { AppendAndAdvance(buf); state = 61; continue; }
					return Finish(token, buf, 13);
				// After '?', identifier characters give ?name, a double quote gives ?"...", and
				// '=' gives ?=; otherwise this is a lone ? of kind 10.
				case 77:
					if (IsIdentChar(ch)) { AppendAndAdvance(buf); state = 17; continue; }
					if (ch == '"') { AppendAndAdvance(buf); state = 18; continue; }
					if (ch == '=') { AppendAndAdvance(buf); state = 70; continue; }
					return Finish(token, buf, 10);
				// '<' checks '>' before '=', each leading to its own single-step state.
				case 78:
					if (ch == '>') { AppendAndAdvance(buf); state = 71; continue; }
					if (ch == '=') { AppendAndAdvance(buf); state = 74; continue; }
					return Finish(token, buf, 341);
				case 79:
					if (ch == '=') { AppendAndAdvance(buf); state = 75; continue; }
					return Finish(token, buf, 343);
				// Reached only for a state number with no case; the token keeps whatever kind the
				// new Token started with.
				default:
					token.val = buf.ToString();
					return token;
			}
		}
	}

	/// <summary>
	/// Reads a -- comment up to and including the first CR or LF. It peeks one character past the
	/// first '-'. When that is not a second '-', every reader field it touched is put back, and
	/// null tells NextToken to scan the '-' as an operator.
	/// </summary>
	protected Token ReadLineComment()
	{
		Token token = new Token();
		token.kind = 303;
		token.pos.pos = pos;
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;
		token.comment = true;
		// level starts at 1 and is only ever decremented, so the first line break always ends the
		// comment.
		int level = 1;
		int startLine = line;
		StringBuilder buf = new StringBuilder();
		// valCh is the first '-', already current when NextToken calls in, so the text starts with
		// it.
		buf.Append(valCh);
		// These fields are saved so a declined peek can be undone. fBuffer.Pos is restored
		// together with pos, ch and valCh, so the next read starts from the same character again.
		int savedLineStart = lineStart;
		int savedPos = pos;
		int savedBufferPos = fBuffer.Pos;
		int savedCh = ch;
		char savedValCh = valCh;
		NextCh();
		if (ch == '-')
		{
			AppendAndAdvance(buf);
			while (true)
			{
				// Codes 13 and 10 are CR and LF. With CRLF only the CR is taken into the comment,
				// and the LF is left as the current character for the next call.
				if (ch == 13 || ch == 10)
				{
					level--;
					if (level == 0)
					{
						// oldEols records how far line has moved since the comment started.
						oldEols = line - startLine;
						AppendAndAdvance(buf);
						token.val = buf.ToString();
						return token;
					}
					AppendAndAdvance(buf);
				}
				else
				{
					// End of input before any line break returns null without restoring. NextToken
					// then sees ch == -1 and returns EndOfInput, so a trailing -- comment without
					// a line break yields no comment token.
					if (ch == -1)
						return null;
					AppendAndAdvance(buf);
				}
			}
		}
		// Only a peeked CR needs this step. line is stepped back and lineStart restored so the
		// line bookkeeping matches the restored position.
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

	protected Token ReadBlockComment()
	{
		Token token = new Token();
		token.kind = 304;
		token.pos.pos = pos;
		token.pos.col = pos - lineStart + 1;
		token.pos.line = line;
		token.comment = true;
		int level = 1;
		int startLine = line;
		StringBuilder buf = new StringBuilder();
		buf.Append(valCh);
		int savedLineStart = lineStart;
		int savedPos = pos;
		int savedBufferPos = fBuffer.Pos;
		int savedCh = ch;
		char savedValCh = valCh;
		NextCh();
		if (ch == '*')
		{
			AppendAndAdvance(buf);
			while (true)
			{
				if (ch == '*')
				{
					AppendAndAdvance(buf);
					if (ch == '/')
					{
						level--;
						if (level == 0)
						{
							oldEols = line - startLine;
							AppendAndAdvance(buf);
							token.val = buf.ToString();
							return token;
						}
						AppendAndAdvance(buf);
					}
				}
				else
				{
					// An unclosed block comment returns null at end of input without restoring,
					// and NextToken then returns EndOfInput.
					if (ch == -1)
						return null;
					AppendAndAdvance(buf);
				}
			}
		}
		// Same CR bookkeeping as in ReadLineComment, for a '/' directly followed by CR.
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
	/// Stores valCh rather than ch, so token text is built from valCh while all state tests look at
	/// ch.
	/// </summary>
	private void AppendAndAdvance(StringBuilder buf)
	{
		buf.Append(valCh);
		NextCh();
	}

	/// <summary>
	/// Accepts ASCII digits only. -1 at end of input is false, which ends every digit loop there.
	/// </summary>
	private static bool IsDigit(int c)
	{
		return c >= '0' && c <= '9';
	}

	/// <summary>
	/// Accepts code 0, '$', ASCII digits and letters, '_' and every code from 126 to 65535, which
	/// covers '~' and all non-ASCII characters. -1 is false, which ends identifier loops at end of
	/// input.
	/// </summary>
	private static bool IsIdentChar(int c)
	{
		return c == 0 || c == '$' || IsDigit(c) || (c >= 'A' && c <= 'Z') || c == '_' || (c >= 'a' && c <= 'z') || (c >= 126 && c <= 65535);
	}

	/// <summary>
	/// Sets the kind and the text gathered in buf, with no keyword lookup.
	/// </summary>
	private static Token Finish(Token token, StringBuilder buf, int kind)
	{
		token.kind = kind;
		token.val = buf.ToString();
		return token;
	}

	/// <summary>
	/// Kind 4 is a default that CheckLiteral replaces when the text is a keyword. Every identifier
	/// path in NextToken ends here, including lone e, n, u and x.
	/// </summary>
	private Token FinishIdentifier(Token token, StringBuilder buf)
	{
		token.kind = 4;
		token.val = buf.ToString();
		CheckLiteral(token);
		return token;
	}
}
}
