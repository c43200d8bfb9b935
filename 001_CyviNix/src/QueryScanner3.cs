/*
 * Turns query text into tokens for the parser through a hand-coded state machine. NextToken skips
 * ignored characters and tries the three comment readers first. It then uses the start table
 * filled in by InitInternal to choose an entry state for the first character, and follows goto
 * transitions through the switch cases until a token kind is fixed. Identifier tokens pass through
 * CheckLiteral, which builds a keyword dictionary on first use from _keywordKindIds and may
 * replace the kind with a keyword kind. Every reader shares the base scanner's cursor (ch,
 * this.valCh, pos, line, lineStart, fBuffer), so each one leaves that cursor on the first
 * character after what it consumed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CyviNix.SyveVio;

/// <summary>
/// Отвечает за разбор кода.
/// </summary>
internal class QueryScanner3 : BaseScanner
{
	public const int CodeLimit = 65536;
	/// <summary>
	/// The kind NextToken gives to a character with no start state, a lone '!', and any literal cut
	/// short before its closing part; NextToken writes it as the literal 365.
	/// </summary>
	public const int UnknownToken = 365;
	public const int InvalidToken = 365;
	/// <summary>
	/// Named token kinds run from 0 to 252 only, while NextToken and the keyword table use literal
	/// numbers up to 365 and never refer to these names.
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
	public const int TokenKind249 = 249;
	public const int TokenKind250 = 250;
	public const int TokenKind251 = 251;
	public const int TokenKind252 = 252;

	/// <summary>
	/// Keyword texts, each produced by StringResolver.Decode from a numeric id when the type is
	/// initialized; the ids are the ones that also head rows of _keywordKindIds. GetKeywords hands
	/// out this array itself, so a caller that writes into it changes what later callers see.
	/// </summary>
	private static string[] _keywords =
	{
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
		StringResolver.Decode("", 58003),
	};

	// Pairs of keyword string id and the token kind assigned to it.
	private static readonly int[,] _keywordKindIds =
	{
		{ 57386, 12 },
		{ 59236, 13 },
		{ 59105, 14 },
		{ 60187, 15 },
		{ 60600, 16 },
		{ 58762, 17 },
		{ 60787, 18 },
		{ 61747, 19 },
		{ 63682, 20 },
		{ 59800, 21 },
		{ 60179, 22 },
		{ 60765, 23 },
		{ 61314, 24 },
		{ 60001, 25 },
		{ 57761, 26 },
		{ 58339, 27 },
		{ 60232, 28 },
		{ 60690, 29 },
		{ 57436, 30 },
		{ 63444, 31 },
		{ 59816, 32 },
		{ 57385, 33 },
		{ 63525, 34 },
		{ 57622, 35 },
		{ 57568, 36 },
		{ 58827, 37 },
		{ 57711, 38 },
		{ 57678, 39 },
		{ 63684, 40 },
		{ 60486, 41 },
		{ 58610, 42 },
		{ 58323, 43 },
		{ 61780, 44 },
		{ 63696, 45 },
		{ 58408, 46 },
		{ 61210, 47 },
		{ 58291, 48 },
		{ 59060, 49 },
		{ 62972, 50 },
		{ 62351, 51 },
		{ 62162, 52 },
		{ 62763, 53 },
		{ 63575, 54 },
		{ 57806, 55 },
		{ 59959, 56 },
		{ 63682, 57 },
		{ 61944, 58 },
		{ 63110, 59 },
		{ 59188, 60 },
		{ 60637, 61 },
		{ 61150, 62 },
		{ 60150, 63 },
		{ 58817, 64 },
		{ 58426, 65 },
		{ 59098, 66 },
		{ 59775, 67 },
		{ 60822, 68 },
		{ 61139, 69 },
		{ 58074, 70 },
		{ 57860, 71 },
		{ 61008, 72 },
		{ 59909, 73 },
		{ 61568, 74 },
		{ 61377, 75 },
		{ 59779, 76 },
		{ 60746, 77 },
		{ 60307, 78 },
		{ 60023, 79 },
		{ 60086, 80 },
		{ 61133, 81 },
		{ 61129, 82 },
		{ 57691, 83 },
		{ 61941, 84 },
		{ 58494, 85 },
		{ 62307, 86 },
		{ 61478, 87 },
		{ 63607, 88 },
		{ 57720, 89 },
		{ 58944, 90 },
		{ 63046, 91 },
		{ 60327, 92 },
		{ 59707, 93 },
		{ 57535, 94 },
		{ 59857, 95 },
		{ 63658, 96 },
		{ 60376, 97 },
		{ 62098, 98 },
		{ 62571, 99 },
		{ 61867, 100 },
		{ 61954, 101 },
		{ 59943, 102 },
		{ 60611, 103 },
		{ 58423, 104 },
		{ 60418, 105 },
		{ 60207, 106 },
		{ 58598, 107 },
		{ 59042, 108 },
		{ 61962, 109 },
		{ 59558, 110 },
		{ 63686, 111 },
		{ 62001, 112 },
		{ 59050, 113 },
		{ 58277, 114 },
		{ 58353, 115 },
		{ 57697, 116 },
		{ 62810, 117 },
		{ 57802, 118 },
		{ 59157, 119 },
		{ 59142, 120 },
		{ 62389, 121 },
		{ 59038, 122 },
		{ 58927, 123 },
		{ 62391, 124 },
		{ 58626, 125 },
		{ 59278, 126 },
		{ 63393, 127 },
		{ 61857, 128 },
		{ 59700, 129 },
		{ 58151, 130 },
		{ 61618, 131 },
		{ 58652, 132 },
		{ 62676, 133 },
		{ 57391, 134 },
		{ 58847, 135 },
		{ 58321, 136 },
		{ 60774, 137 },
		{ 63065, 138 },
		{ 60926, 139 },
		{ 61241, 140 },
		{ 57662, 141 },
		{ 63459, 142 },
		{ 62427, 143 },
		{ 62314, 144 },
		{ 61079, 145 },
		{ 57507, 146 },
		{ 61529, 147 },
		{ 58404, 148 },
		{ 61194, 149 },
		{ 58590, 150 },
		{ 59014, 151 },
		{ 58207, 152 },
		{ 57497, 153 },
		{ 59536, 154 },
		{ 63324, 155 },
		{ 61183, 156 },
		{ 62832, 157 },
		{ 60871, 158 },
		{ 63381, 159 },
		{ 60013, 160 },
		{ 61246, 161 },
		{ 59774, 162 },
		{ 63208, 163 },
		{ 59082, 164 },
		{ 61041, 165 },
		{ 58193, 166 },
		{ 60950, 167 },
		{ 63630, 168 },
		{ 59540, 169 },
		{ 57870, 170 },
		{ 62940, 171 },
		{ 59801, 172 },
		{ 63620, 173 },
		{ 57829, 174 },
		{ 58283, 175 },
		{ 60239, 176 },
		{ 62946, 177 },
		{ 62150, 178 },
		{ 61301, 179 },
		{ 62908, 180 },
		{ 63466, 181 },
		{ 57471, 182 },
		{ 58887, 183 },
		{ 62427, 184 },
		{ 60737, 185 },
		{ 63397, 186 },
		{ 61767, 187 },
		{ 57391, 188 },
		{ 59591, 189 },
		{ 57459, 190 },
		{ 62835, 191 },
		{ 59844, 192 },
		{ 60636, 193 },
		{ 58034, 194 },
		{ 61096, 195 },
		{ 57948, 196 },
		{ 62242, 197 },
		{ 60068, 198 },
		{ 59667, 199 },
		{ 58632, 200 },
		{ 59774, 201 },
		{ 58997, 202 },
		{ 62109, 203 },
		{ 63362, 204 },
		{ 63351, 205 },
		{ 62793, 206 },
		{ 58449, 207 },
		{ 59664, 208 },
		{ 57538, 209 },
		{ 58382, 210 },
		{ 57828, 211 },
		{ 63046, 212 },
		{ 61205, 213 },
		{ 57964, 214 },
		{ 59916, 215 },
		{ 61236, 216 },
		{ 61802, 217 },
		{ 62913, 218 },
		{ 59778, 219 },
		{ 61394, 220 },
		{ 58186, 221 },
		{ 62869, 222 },
		{ 62953, 223 },
		{ 60736, 224 },
		{ 58215, 225 },
		{ 61510, 226 },
		{ 59474, 227 },
		{ 62824, 228 },
		{ 62670, 229 },
		{ 60001, 230 },
		{ 62156, 231 },
		{ 58374, 232 },
		{ 60443, 233 },
		{ 62706, 234 },
		{ 62586, 235 },
		{ 60847, 236 },
		{ 63003, 237 },
		{ 63138, 238 },
		{ 61434, 239 },
		{ 61466, 240 },
		{ 60246, 241 },
		{ 58822, 242 },
		{ 62941, 243 },
		{ 60504, 244 },
		{ 57403, 245 },
		{ 62029, 246 },
		{ 60978, 247 },
		{ 62864, 248 },
		{ 63199, 249 },
		{ 57738, 257 },
		{ 58740, 258 },
		{ 59615, 259 },
		{ 59905, 260 },
		{ 61077, 261 },
		{ 63247, 262 },
		{ 62489, 263 },
		{ 62735, 264 },
		{ 58966, 265 },
		{ 60893, 268 },
		{ 62110, 272 },
		{ 62450, 273 },
		{ 61694, 274 },
		{ 60916, 284 },
		{ 60637, 285 },
		{ 58993, 286 },
		{ 63528, 287 },
		{ 58098, 288 },
		{ 62513, 289 },
		{ 59210, 290 },
		{ 60724, 291 },
		{ 57665, 292 },
		{ 58546, 293 },
		{ 62550, 294 },
		{ 58974, 295 },
		{ 60634, 296 },
		{ 63387, 297 },
		{ 63133, 298 },
		{ 61358, 299 },
		{ 58043, 300 },
		{ 60563, 301 },
		{ 62384, 302 },
		{ 61985, 303 },
		{ 59486, 304 },
		{ 58811, 305 },
		{ 62414, 306 },
		{ 59783, 307 },
		{ 58632, 308 },
		{ 61806, 309 },
		{ 61043, 310 },
		{ 59849, 312 },
		{ 61909, 313 },
		{ 61359, 314 },
		{ 63251, 315 },
		{ 61562, 316 },
		{ 60145, 317 },
		{ 60743, 318 },
		{ 63627, 319 },
		{ 58153, 320 },
		{ 58825, 321 },
		{ 62453, 322 },
		{ 58607, 323 },
		{ 63715, 324 },
		{ 60261, 325 },
		{ 60305, 326 },
		{ 63324, 327 },
		{ 63392, 328 },
		{ 58791, 329 },
		{ 63264, 330 },
		{ 59400, 331 },
		{ 62948, 332 },
		{ 61651, 333 },
		{ 58876, 334 },
		{ 63147, 335 },
		{ 60652, 336 },
		{ 58295, 337 },
		{ 59065, 338 },
		{ 59044, 339 },
		{ 62693, 340 },
		{ 63543, 341 },
		{ 58472, 342 },
		{ 63386, 343 },
		{ 63072, 344 },
		{ 59936, 345 },
		{ 61975, 346 },
		{ 62209, 347 },
		{ 63288, 348 },
		{ 58473, 349 },
		{ 59633, 350 },
		{ 59668, 351 },
		{ 59234, 352 },
		{ 60723, 362 },
		{ 63186, 363 },
		{ 58003, 364 },
	};

	/// <summary>
	/// Maps a keyword text to its token kind. It is null until the first CheckLiteral call fills it
	/// and is then shared by every instance of the scanner.
	/// </summary>
	private static Dictionary<string, int> _keywordKinds;

	/// <summary>
	/// Fills the two lookup tables that NextToken relies on. ignore says which character codes are
	/// skipped between tokens, and start gives the entry state of the switch in NextToken for the
	/// first character of a token.
	/// </summary>
	public override void InitInternal()
	{
		// Codes 1 through 32, which are the control characters and the space, are skipped before a
		// token starts. NextToken only looks at this table when AllowSpaces is set.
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

		// A character that has no entry of its own starts an identifier in state 18. This covers
		// letters, '$', '_' and every code from '~' upward.
		start.DefaultState = 18;
		// Codes 1 to 32 map to state 0. When AllowSpaces is off, each such character becomes a
		// one-character token of kind 365 instead of being skipped.
		start[(int)(01)] =  0;
		start[(int)(02)] =  0;
		start[(int)(03)] =  0;
		start[(int)(04)] =  0;
		start[(int)(05)] =  0;
		start[(int)(06)] =  0;
		start[(int)(07)] =  0;
		start[(int)(08)] =  0;
		start[(int)(09)] =  0;
		start[(int)(10)] =  0;
		start[(int)(11)] =  0;
		start[(int)(12)] =  0;
		start[(int)(13)] =  0;
		start[(int)(14)] =  0;
		start[(int)(15)] =  0;
		start[(int)(16)] =  0;
		start[(int)(17)] =  0;
		start[(int)(18)] =  0;
		start[(int)(19)] =  0;
		start[(int)(20)] =  0;
		start[(int)(21)] =  0;
		start[(int)(22)] =  0;
		start[(int)(23)] =  0;
		start[(int)(24)] =  0;
		start[(int)(25)] =  0;
		start[(int)(26)] =  0;
		start[(int)(27)] =  0;
		start[(int)(28)] =  0;
		start[(int)(29)] =  0;
		start[(int)(30)] =  0;
		start[(int)(31)] =  0;
		start[(int)(32)] =  0;
		// '!' goes to state 92, which only produces a token when '=', '>' or '<' follows it.
		start[(int)('!')] =  92;
		// Each of the three quote characters has its own reader. '"' and '\'' start quoted
		// literals of kinds 6 and 8, and '`' (mapped further down) starts a quoted literal of kind
		// 5.
		start[(int)('"')] =  22;
		// '#' maps to state 0, so it only becomes a comment while AllowComments is on. Otherwise
		// it is a kind-365 token. '[', '\\', ']' and '}' map to state 0 in the same way.
		start[(int)('#')] =  0;
		start[(int)('%')] =  77;
		start[(int)('&')] =  89;
		start[(int)('\'')] =  27;
		start[(int)('(')] =  67;
		start[(int)(')')] =  68;
		start[(int)('*')] =  69;
		start[(int)('+')] =  74;
		start[(int)(',')] =  66;
		start[(int)('-')] =  75;
		// '.' on its own is kind 311. State 87 also starts a fraction when a digit follows, or the
		// two-character token ".*".
		start[(int)('.')] =  87;
		start[(int)('/')] =  76;
		// '0' has a state separate from the other digits so that the "0x" hexadecimal prefix can
		// be recognized. The digits 1 to 9 start a plain decimal number in state 51.
		start[(int)('0')] =  52;
		start[(int)('1')] =  51;
		start[(int)('2')] =  51;
		start[(int)('3')] =  51;
		start[(int)('4')] =  51;
		start[(int)('5')] =  51;
		start[(int)('6')] =  51;
		start[(int)('7')] =  51;
		start[(int)('8')] =  51;
		start[(int)('9')] =  51;
		// ':' (state 54), '?' (state 53) and '@' (state 55) each start a prefixed name. The name
		// may be bare, backquoted or double-quoted, and the token kinds are 10, 9 and 11.
		start[(int)(':')] =  54;
		start[(int)(';')] =  65;
		// '<' and '>' go to states that look one character ahead to form the two- and
		// three-character comparison and shift operators.
		start[(int)('<')] =  90;
		start[(int)('=')] =  73;
		start[(int)('>')] =  91;
		start[(int)('?')] =  53;
		start[(int)('@')] =  55;
		start[(int)('[')] =  0;
		start[(int)('\\')] =  0;
		start[(int)(']')] =  0;
		start[(int)('^')] =  80;
		start[(int)('`')] =  19;
		// '{' starts the brace-enclosed form handled by cases 8 to 17, such as {d '...'} or {ts
		// '...'}.
		start[(int)('{')] =  8;
		start[(int)('|')] =  88;
		start[(int)('}')] =  0;
	}

	/// <summary>
	/// Replaces an identifier's kind with a keyword kind when its text is in the keyword
	/// dictionary; otherwise the kind stays 4. NextToken calls it only from state 18, after t.val
	/// has been set.
	/// </summary>
	public override void  CheckLiteral(Token t)
	{
		// Builds the dictionary on the first call. The entry texts come from the same Decode call,
		// with an empty first argument, that is used for _keywords.
		if (_keywordKinds == null)
		{
			// The capacity is set up front so the dictionary does not grow while the rows are
			// being added.
			Dictionary<string, int> kinds = new Dictionary<string, int>(322);
			for (int i = 0; i < _keywordKindIds.GetLength(0); i++)
			{
				kinds.Add(StringResolver.Decode("", _keywordKindIds[i, 0]), _keywordKindIds[i, 1]);
			}
			_keywordKinds = kinds;
		}
		int kind;
		// The lookup uses the lowercased token text, so matching ignores case as long as the
		// stored keyword texts are lowercase. For example, "Select", "SELECT" and "select" all
		// look up the same key. Tokens that are not found keep kind 4.
		if (_keywordKinds.TryGetValue(t.val.ToLowerInvariant(), out kind))
		{
			t.kind = kind;
		}
	}

	/// <summary>
	/// Returns the shared _keywords array itself, not a copy.
	/// </summary>
	public override string[] GetKeywords()
	{
		return _keywords;
	}

	/// <summary>
	/// Определяет позиции лексем в написанном коде. По сути, логика лексического анализатора находится здесь :).
	/// </summary>
	public override Token NextToken()
	{
		// With AllowSpaces on, all characters marked in ignore are consumed before the token
		// position is recorded, so the reported column points at the token's first real character.
		if (AllowSpaces)
		{
			while (ch != -1 && ignore[ch]) { NextCh(); }
		}
		// Each comment reader either returns a comment token or returns null. On null the scanner
		// is rewound when the opening text turned out not to be a comment, or left at end of input
		// when the comment never closed. The checks are ordered '/', '-', '#', and the first
		// reader that returns a token ends the call.
		if (AllowComments)
		{
			Token tmpToken = null;
			if (ch == '/')
			{
				tmpToken = ReadBlockComment();
			}
			if (tmpToken != null)
			{
				return tmpToken;
			}
			if (ch == '-')
			{
				tmpToken = ReadDashComment();
			}
			if (tmpToken != null)
			{
				return tmpToken;
			}

			if (ch == '#')
			{
				tmpToken = ReadHashComment();
			}
			if (tmpToken != null)
			{
				return tmpToken;
			}
		}
		// This local builder hides the base field of the same name. Below, this.valCh is the
		// current character as text and valCh is the token text being collected.
		StringBuilder valCh = new StringBuilder();

		Token t = new Token();
		// Position data is taken before the first character is consumed. col is 1-based: a token
		// starting right at lineStart gets column 1.
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		int apx;
		// At end of input the entry state is -1, which is handled as the end-of-file kind. Any
		// other character uses its start-table entry, or DefaultState 18 if it has none.
		if (ch == Helpers.EOF)
			apx = -1;
		else
			apx = (int)start[ch];
		// Every path first appends the current character and advances. Each switch case therefore
		// begins with ch already on the second character of the token.
		valCh.Append(this.valCh);
		NextCh();
		if (apx == -1)
		{
			t.kind = Helpers.eofSym;
		}
		else if (apx == 0)
		{
			// A character with no start state becomes a one-character token of kind 365, and the
			// scanner goes on with the next character.
			t.kind = 365;
		}
		else
			switch (apx)
			{
				// Fraction digits after a leading '.', reached from state 87. For example ".25"
				// collects "25" and gives kind 2, while ".25e" moves on to the exponent in state
				// 2.
				case 1:
					while ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == 'e'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 2;
					}
					t.kind = 2;
					break;
				// Exponent after a fraction: a digit goes to state 4, and a sign goes to state 3,
				// which must be followed by a digit. ".5e" followed by anything else is kind 365,
				// and the text so far stays in the token.
				case 2:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 4;
					}
					if ((ch == '+' || ch == '-'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 3;
					}
					t.kind = 365;
					break;
				case 3:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 4;
					}
					t.kind = 365;
					break;
				// Exponent digits are consumed greedily, and the whole number is kind 2: for
				// example ".5e+10".
				case 4:
					while ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					t.kind = 2;
					break;
				// States 5 to 7 are the exponent of an integer with no dot, so "12e3" and "12e-3"
				// are kind 2. A bare "12e" followed by something other than a digit or sign
				// becomes kind 365.
				case 5:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 7;
					}
					if ((ch == '+' || ch == '-'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 6;
					}
					t.kind = 365;
					break;
				case 6:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 7;
					}
					t.kind = 365;
					break;
				case 7:
					while ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					t.kind = 2;
					break;
				// The brace form. After '{' at most one whitespace character (tab, LF, CR or
				// space) may appear, and then 't' or 'd'. Trace for "{ts 'abc'}": '{' gives 8, ' '
				// gives 9, 't' gives 56, 's' gives 10, ' ' gives 11, the quote gives 13, which
				// reads abc, the closing quote gives 14, and '}' gives 17, so the kind is 3.
				case 8:
					if (((ch >= 9 && ch <= 10) || ch == 13 || ch == ' '))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 9;
					}
					if ((ch == 't'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 56;
					}
					if ((ch == 'd'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 10;
					}
					t.kind = 365;
					break;
				// Only one whitespace character is allowed here. "{  d" with two spaces reaches
				// this state on the second space and gives kind 365.
				case 9:
					if ((ch == 't'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 56;
					}
					if ((ch == 'd'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 10;
					}
					t.kind = 365;
					break;
				// After "{d" or "{ts": one optional whitespace, then either the opening quote or
				// an 'n' that must itself be followed directly by the quote.
				case 10:
					if (((ch >= 9 && ch <= 10) || ch == 13 || ch == ' '))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 11;
					}
					if ((ch == '\''))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 13;
					}
					if ((ch == 'n'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 12;
					}
					t.kind = 365;
					break;
				case 11:
					if ((ch == '\''))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 13;
					}
					if ((ch == 'n'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 12;
					}
					t.kind = 365;
					break;
				case 12:
					if ((ch == '\''))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 13;
					}
					t.kind = 365;
					break;
				// Reads the quoted body up to the next single quote. If the input ends first, the
				// token becomes kind 365 and holds the whole text read so far.
				case 13:
					while (!(ch == '\'' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '\''))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 14;
					}
					t.kind = 365;
					break;
				// After a closing quote: one optional whitespace and then '}' (code 125) ends the
				// form. Another quote right away is a doubled quote inside the body, and state 16
				// keeps reading the body.
				case 14:
					if (((ch >= 9 && ch <= 10) || ch == 13 || ch == ' '))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 15;
					}
					if ((ch == 125))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 17;
					}
					if ((ch == '\''))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 16;
					}
					t.kind = 365;
					break;
				case 15:
					if ((ch == 125))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 17;
					}
					t.kind = 365;
					break;
				// Goes on reading the body after a doubled quote and returns to state 14 at the
				// next quote. This lets a body such as 'it''s' pass through whole.
				case 16:
					while (!(ch == '\'' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '\''))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 14;
					}
					t.kind = 365;
					break;
				// Reached only on the closing '}', so every kind-3 token has both braces in its
				// text.
				case 17:
					t.kind = 3;
					break;
				// Identifier body: NUL, '$', digits, ASCII letters, '_' and every code from '~'
				// up. This case sets t.val and returns on its own, because CheckLiteral needs the
				// text to look up a keyword kind.
				case 18:
					while ((ch == 0x0000 || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= '~')))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					t.kind = 4;
					t.val = valCh.ToString();
					CheckLiteral(t);
					return t;
				// Backquoted literal. A doubled backquote is kept as part of the text. For
				// "`a``b`": 19 reads a, the backquote gives 20, the next backquote gives 21, which
				// reads b, the last backquote gives 20, and because no backquote follows, the kind
				// is 5. An unclosed literal is kind 365.
				case 19:
					while (!(ch == '`' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 20;
					}
					t.kind = 365;
					break;
				case 20:
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 21;
					}
					t.kind = 5;
					break;
				case 21:
					while (!(ch == '`' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 20;
					}
					t.kind = 365;
					break;
				// Double-quoted literal, with a doubled '"' inside it, works like the backquoted
				// one and gives kind 6.
				case 22:
					while (!(ch == '"' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 23;
					}
					t.kind = 365;
					break;
				case 23:
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 24;
					}
					t.kind = 6;
					break;
				case 24:
					while (!(ch == '"' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 23;
					}
					t.kind = 365;
					break;
				// Hexadecimal digits after "0x". Only 0-9 and lowercase a-f are accepted, and at
				// least one is required. "0xAB" stops at 'A' with kind 365 and text "0x", and "AB"
				// is then scanned as an identifier.
				case 25:
					if ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 26;
					}
					t.kind = 365;
					break;
				// Any further lowercase hex digits are consumed, and the literal is kind 7, for
				// example "0x1f".
				case 26:
					while ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f'))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					t.kind = 7;
					break;
				// Single-quoted literal with '' as an embedded quote, kind 8. For "'it''s'", state
				// 27 reads it, the quote gives 28, the next quote gives 29, which reads s, and the
				// last quote gives 28, so the kind is 8.
				case 27:
					while (!(ch == '\'' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '\''))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 28;
					}
					t.kind = 365;
					break;
				case 28:
					if ((ch == '\''))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 29;
					}
					t.kind = 8;
					break;
				case 29:
					while (!(ch == '\'' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '\''))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 28;
					}
					t.kind = 365;
					break;
				// States 30 to 36 finish a name that started with '?'. A bare name, a backquoted
				// name or a double-quoted name all give kind 9, and the '?' stays in the token
				// text.
				case 30:
					while ((ch == 0x0000 || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= '~')))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					t.kind = 9;
					break;
				case 31:
					while (!(ch == '`' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 32;
					}
					t.kind = 365;
					break;
				case 32:
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 33;
					}
					t.kind = 9;
					break;
				case 33:
					while (!(ch == '`' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 32;
					}
					t.kind = 365;
					break;
				case 34:
					while (!(ch == '"' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 35;
					}
					t.kind = 365;
					break;
				case 35:
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 36;
					}
					t.kind = 9;
					break;
				case 36:
					while (!(ch == '"' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 35;
					}
					t.kind = 365;
					break;
				// States 37 to 43 are the ':'-prefixed forms, laid out like the '?' states but
				// giving kind 10.
				case 37:
					while ((ch == 0x0000 || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= '~')))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					t.kind = 10;
					break;
				case 38:
					while (!(ch == '`' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 39;
					}
					t.kind = 365;
					break;
				case 39:
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 40;
					}
					t.kind = 10;
					break;
				case 40:
					while (!(ch == '`' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 39;
					}
					t.kind = 365;
					break;
				case 41:
					while (!(ch == '"' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 42;
					}
					t.kind = 365;
					break;
				case 42:
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 43;
					}
					t.kind = 10;
					break;
				case 43:
					while (!(ch == '"' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 42;
					}
					t.kind = 365;
					break;
				// States 44 to 50 are the '@'-prefixed forms, giving kind 11. "@x", "@`x`" and
				// "@\"x\"" all reach this kind.
				case 44:
					while ((ch == 0x0000 || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= '~')))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					t.kind = 11;
					break;
				case 45:
					while (!(ch == '`' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 46;
					}
					t.kind = 365;
					break;
				case 46:
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 47;
					}
					t.kind = 11;
					break;
				case 47:
					while (!(ch == '`' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 46;
					}
					t.kind = 365;
					break;
				case 48:
					while (!(ch == '"' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 49;
					}
					t.kind = 365;
					break;
				case 49:
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 50;
					}
					t.kind = 11;
					break;
				case 50:
					while (!(ch == '"' || ch == Helpers.EOF))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 49;
					}
					t.kind = 365;
					break;
				// Decimal number. Trace for "12.5e-3": '1' gives 51, which reads 2, '.' gives 57,
				// '5' gives 58, 'e' gives 60, '-' gives 64, and '3' gives 63, so the kind is 2.
				// Digits alone, such as "42", stay kind 1.
				case 51:
					while ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == '.'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 57;
					}
					if ((ch == 'e'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 5;
					}
					t.kind = 1;
					break;
				// A leading '0' followed by digits goes on as a decimal in state 51, so "007" is
				// kind 1. "0x" goes to the hex states and "0" alone is kind 1.
				case 52:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 51;
					}
					if ((ch == '.'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 57;
					}
					if ((ch == 'e'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 5;
					}
					if ((ch == 'x'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 25;
					}
					t.kind = 1;
					break;
				// A '?' followed by none of the name starters is a token of kind 9 on its own.
				case 53:
					if (ch == 0x0000 || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= '~'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 30;
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 31;
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 34;
					}
					t.kind = 9;
					break;
				// A ':' that starts no name is kind 10 on its own. A following ':' is not a name
				// character, so "::" gives two ':' tokens.
				case 54:
					if (ch == 0x0000 || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= '~'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 37;
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 38;
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 41;
					}
					t.kind = 10;
					break;
				// A lone '@' is kind 11, the same kind as the '@'-prefixed names.
				case 55:
					if (ch == 0x0000 || ch == '$' || (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= '~'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 44;
					}
					if ((ch == '`'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 45;
					}
					if ((ch == '"'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 48;
					}
					t.kind = 11;
					break;
				// After "{t": whitespace, a quote or 'n' act as in state 10, and 's' moves to
				// state 10 for "{ts". Any other letter, such as the second letter of "{tx", gives
				// kind 365.
				case 56:
					if (((ch >= 9 && ch <= 10) || ch == 13 || ch == ' '))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 11;
					}
					if ((ch == 's'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 10;
					}
					if ((ch == '\''))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 13;
					}
					if ((ch == 'n'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 12;
					}
					t.kind = 365;
					break;
				// Right after "digits.": more digits or an exponent may follow, and otherwise
				// "12." on its own is already kind 2.
				case 57:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 58;
					}
					if ((ch == 'e'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 59;
					}
					t.kind = 2;
					break;
				case 58:
					while ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					if ((ch == 'e'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 60;
					}
					t.kind = 2;
					break;
				// States 59 and 60 need a digit, or a sign and then a digit, after 'e'. "1.e" or
				// "1.5e+" followed by anything else gives kind 365.
				case 59:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 61;
					}
					if ((ch == '+' || ch == '-'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 62;
					}
					t.kind = 365;
					break;
				case 60:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 63;
					}
					if ((ch == '+' || ch == '-'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 64;
					}
					t.kind = 365;
					break;
				case 61:
					while ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					t.kind = 2;
					break;
				case 62:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 61;
					}
					t.kind = 365;
					break;
				case 63:
					while ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
					}
					t.kind = 2;
					break;
				case 64:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 63;
					}
					t.kind = 365;
					break;
				// States 65 to 86 are complete operators and punctuation. Each one only sets its
				// kind, and the characters have already been consumed by the state that led here.
				case 65:
					t.kind = 253;
					break;
				case 66:
					t.kind = 254;
					break;
				case 67:
					t.kind = 255;
					break;
				case 68:
					t.kind = 256;
					break;
				// A '*' on its own is kind 266. The two-character ".*" comes here through state 70
				// instead and is kind 267.
				case 69:
					t.kind = 266;
					break;
				case 70:
					t.kind = 267;
					break;
				case 71:
					t.kind = 269;
					break;
				case 72:
					t.kind = 270;
					break;
				case 73:
					t.kind = 271;
					break;
				case 74:
					t.kind = 275;
					break;
				case 75:
					t.kind = 276;
					break;
				case 76:
					t.kind = 277;
					break;
				case 77:
					t.kind = 278;
					break;
				case 78:
					t.kind = 281;
					break;
				case 79:
					t.kind = 282;
					break;
				case 80:
					t.kind = 283;
					break;
				case 81:
					t.kind = 353;
					break;
				case 82:
					t.kind = 354;
					break;
				case 83:
					t.kind = 356;
					break;
				case 84:
					t.kind = 358;
					break;
				case 85:
					t.kind = 359;
					break;
				case 86:
					t.kind = 361;
					break;
				// After '.': a digit starts a fraction in state 1 (".5" is kind 2), '*' gives ".*"
				// with kind 267, and otherwise the dot is kind 311.
				case 87:
					if ((ch >= '0' && ch <= '9'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 1;
					}
					if ((ch == '*'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 70;
					}
					t.kind = 311;
					break;
				// "||" is kind 269 and a single '|' is kind 279. "&&" and '&' follow the same
				// pattern with kinds 270 and 280.
				case 88:
					if ((ch == '|'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 71;
					}
					t.kind = 279;
					break;
				case 89:
					if ((ch == '&'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 72;
					}
					t.kind = 280;
					break;
				// After '<': "<<" is 281, "<>" is 353, "<=" goes on to state 93, and '<' alone is
				// 357.
				case 90:
					if ((ch == '<'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 78;
					}
					if ((ch == '>'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 81;
					}
					if ((ch == '='))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 93;
					}
					t.kind = 357;
					break;
				// After '>': ">>" is 282, ">=" is 358, and '>' alone is 360.
				case 91:
					if ((ch == '>'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 79;
					}
					if ((ch == '='))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 84;
					}
					t.kind = 360;
					break;
				// "!=" is 354, "!>" is 356 and "!<" is 359. A '!' with none of these after it is
				// kind 365.
				case 92:
					if ((ch == '='))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 82;
					}
					if ((ch == '>'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 83;
					}
					if ((ch == '<'))
					{
						valCh.Append(this.valCh);
						NextCh();
						goto case 85;
					}
					t.kind = 365;
					break;
				// "<=>" takes three characters and is kind 361, and "<=" is 355. The inner break
				// leaves the switch directly, as the outer one would.
				case 93:
					if ((ch == '>'))
					{
						valCh.Append(this.valCh);
						NextCh();
						t.kind = 361;
						break;
					}
					t.kind = 355;
					break;
				default: break;
			}
		// Every token except identifiers gets its text here, including kind-365 tokens, which keep
		// whatever partial text was read.
		t.val = valCh.ToString();
		return t;
	}

	protected Token ReadBlockComment()
	{
		Token t = new Token();
		t.kind = 250;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		// Cursor state is saved before looking past '/', so that a '/' not followed by '*' can be
		// handed back to NextToken to be read as division (kind 277).
		int nested = 1;
		int oldLine = line;
		StringBuilder valCh = new StringBuilder();
		valCh.Append(this.valCh);
		int old_lineStart = lineStart;
		int old_pos = pos;
		int old_fBuffer_Pos = fBuffer.Pos;
		int old_ch = ch;
		char old_valCh = this.valCh;
		NextCh();
		if (ch == '*')
		{
			valCh.Append(this.valCh);
			NextCh();
			while (true)
			{
				if (ch == '*')
				{
					valCh.Append(this.valCh);
					NextCh();
					if (ch == '/')
					{
						nested--;
						if (nested == 0)
						{
							// Stores in oldEols how many lines the comment spanned, taken as the
							// current line minus the line where it started.
							oldEols = line - oldLine;
							valCh.Append(this.valCh);
							NextCh();
							t.val = valCh.ToString();
							return t;
						}
						else
						{
							valCh.Append(this.valCh);
							NextCh();
						}
					}
				}
				else if (ch == '/')
				{
					valCh.Append(this.valCh);
					NextCh();
					if (ch == '*')
					{
						nested++;
						valCh.Append(this.valCh);
						NextCh();
					}
				}
				else if (ch == Helpers.EOF)
					return null;
				else
				{
					valCh.Append(this.valCh);
					NextCh();
				}
			}
		}
		else
		{
			// When the character after '/' is an end-of-line, line and lineStart are put back to
			// their values from before the lookahead, together with the position restore below.
			if (ch == Helpers.EOL)
			{
				line--;
				lineStart = old_lineStart;
			}
		}
		// Restores the position, buffer offset and current character, so the '/' is read again by
		// the start table.
		pos = old_pos;
		fBuffer.Pos = old_fBuffer_Pos;
		ch = old_ch;
		this.valCh = old_valCh;
		return null; //это не комментарий - возвращаем null;
	}

	/// <summary>
	/// Reads a "--" comment as a kind-251 comment token. It ends at the first CR or LF, which is
	/// consumed and kept in the text. With CRLF endings only the CR is taken, and the LF is left
	/// for the next call.
	/// </summary>
	protected Token ReadDashComment()
	{
		Token t = new Token();
		t.kind = 251;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int nested = 1;
		int oldLine = line;
		StringBuilder valCh = new StringBuilder();
		valCh.Append(this.valCh);
		int old_lineStart = lineStart;
		int old_pos = pos;
		int old_fBuffer_Pos = fBuffer.Pos;
		int old_ch = ch;
		char old_valCh = this.valCh;
		// A single '-' is not a comment. The saved state is restored below so that NextToken scans
		// it as minus (kind 276).
		NextCh();
		if (ch == '-')
		{
			valCh.Append(this.valCh);
			NextCh();
			while (true)
			{
				if (ch == 13 || ch == 10)
				{
					nested--;
					if (nested == 0)
					{
						oldEols = line - oldLine;
						valCh.Append(this.valCh);
						NextCh();
						t.val = valCh.ToString();
						return t;
					}
					else
					{
						valCh.Append(this.valCh);
						NextCh();
					}
				}
				else if (ch == Helpers.EOF)
					return null;
				else
				{
					valCh.Append(this.valCh);
					NextCh();
				}
			}
		}
		else
		{
			if (ch == Helpers.EOL)
			{
				line--;
				lineStart = old_lineStart;
			}
		}
		pos = old_pos;
		fBuffer.Pos = old_fBuffer_Pos;
		ch = old_ch;
		this.valCh = old_valCh;
		return null; //это не комментарий - возвращаем null;
	}

	/// <summary>
	/// Reads a '#' comment as a kind-252 comment token. No lookahead is done, so any '#' starts one
	/// when comments are allowed. Only a carriage return (13) ends it; an LF alone stays inside the
	/// text, and reaching the end of input first returns null.
	/// </summary>
	protected Token ReadHashComment()
	{
		Token t = new Token();
		t.kind = 252;
		t.pos.pos = pos;
		t.pos.col = pos - lineStart + 1;
		t.pos.line = line;
		t.comment = true;
		int nested = 1;
		int oldLine = line;
		StringBuilder valCh = new StringBuilder();
		valCh.Append(this.valCh);
		NextCh();
		while (true)
		{
			if (ch == 13)
			{
				nested--;
				if (nested == 0)
				{
					// Stores in oldEols the number of lines the comment covered, counted as the
					// current line minus the starting line, before the closing CR is taken in.
					oldEols = line - oldLine;
					valCh.Append(this.valCh);
					NextCh();
					t.val = valCh.ToString();
					return t;
				}
				else
				{
					valCh.Append(this.valCh);
					NextCh();
				}
			}
			else if (ch == Helpers.EOF)
				return null;
			else
			{
				valCh.Append(this.valCh);
				NextCh();
			}
		}
	}
}
